/*
 * Wraps a report server's SOAP management operations (listing scheduled reports and shared
 * schedules, pausing and resuming schedules, creating and changing subscriptions) in three calling
 * styles on one client. For every operation, an explicit interface member forwards a request
 * message object to the WCF channel. Public flattened methods build that message from loose
 * arguments and unpack the response into a return value plus out parameters. Begin/End pairs do
 * the same around an IAsyncResult. The event-based Async methods route through
 * ClientBase.InvokeAsync, using lazily cached per-operation delegates that pack arguments into an
 * object array, unpack them again, and raise a Completed event.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    
    
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        
        /// <summary>
        /// Event-based form of the schedule-properties call, following the same steps as every
        /// other Async method here. It builds the three delegates on first use, stores them in
        /// instance fields and reuses them on later calls. It then hands InvokeAsync a one-element
        /// argument array holding ScheduleID, which the begin delegate reads back by position.
        /// </summary>
        public void GetSchedulePropertiesAsync(string ScheduleID, object userState) {
            // Each delegate field is only assigned while it is still null, so repeated calls on
            // this client create no new delegate objects.
            if ((this.onBeginGetSchedulePropertiesDelegate == null)) {
                this.onBeginGetSchedulePropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetScheduleProperties);
            }
            if ((this.onEndGetSchedulePropertiesDelegate == null)) {
                this.onEndGetSchedulePropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetScheduleProperties);
            }
            if ((this.onGetSchedulePropertiesCompletedDelegate == null)) {
                this.onGetSchedulePropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSchedulePropertiesCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, passes the finished
            // IAsyncResult to the end delegate, and posts the completion callback through the
            // synchronization context captured at this call. When called from a Windows Forms UI
            // thread, the Completed event is therefore raised on that thread.
            base.InvokeAsync(this.onBeginGetSchedulePropertiesDelegate, new object[] {
                        ScheduleID}, this.onEndGetSchedulePropertiesDelegate, this.onGetSchedulePropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, reachable only through a ReportingService2005Soap
        /// reference. It sends the message-contract request unchanged over the channel and returns
        /// the response object whole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListScheduledReportsResponse ReportingService2005Soap.ListScheduledReports(ListScheduledReportsRequest request) {
            return base.Channel.ListScheduledReports(request);
        }
        
        /// <summary>
        /// Flattened synchronous form: it wraps ScheduleID in a request message, blocks on the
        /// channel call, and splits the response into the Reports out parameter and the returned
        /// header. A null ScheduleID is copied into the request as it is, with no check here.
        /// </summary>
        public ServerInfoHeader ListScheduledReports(string ScheduleID, out CatalogItem[] Reports) {
            ListScheduledReportsRequest inValue = new ListScheduledReportsRequest();
            inValue.ScheduleID = ScheduleID;
            // The cast to the interface is required to reach the explicit implementation above.
            // Without it the name resolves only to the public overloads, which take different
            // parameters.
            ListScheduledReportsResponse retVal = ((ReportingService2005Soap)(this)).ListScheduledReports(inValue);
            // Reports is taken straight from the response, so whatever the response holds,
            // including null, is what the caller receives.
            Reports = retVal.Reports;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Asynchronous half of the explicit interface pair. The channel keeps callback and
        /// asyncState and hands them back through the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginListScheduledReports(ListScheduledReportsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListScheduledReports(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of the flattened call; it builds the same request as the synchronous method
        /// and starts the channel operation without waiting. The returned IAsyncResult must later
        /// go to EndListScheduledReports on this same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListScheduledReports(string ScheduleID, System.AsyncCallback callback, object asyncState) {
            ListScheduledReportsRequest inValue = new ListScheduledReportsRequest();
            inValue.ScheduleID = ScheduleID;
            // Goes through the interface cast for the same reason as the synchronous form: the
            // message-based overload is only visible as an explicit interface member.
            return ((ReportingService2005Soap)(this)).BeginListScheduledReports(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel operation started by the explicit Begin member and returns the raw
        /// response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListScheduledReportsResponse ReportingService2005Soap.EndListScheduledReports(System.IAsyncResult result) {
            return base.Channel.EndListScheduledReports(result);
        }
        
        /// <summary>
        /// Ends a ListScheduledReports call and unpacks it the same way as the synchronous form.
        /// Any fault raised by the channel surfaces here, not at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListScheduledReports(System.IAsyncResult result, out CatalogItem[] Reports) {
            ListScheduledReportsResponse retVal = ((ReportingService2005Soap)(this)).EndListScheduledReports(result);
            Reports = retVal.Reports;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin delegate for the event-based path; it receives the object array that
        /// ListScheduledReportsAsync built.
        /// </summary>
        private System.IAsyncResult OnBeginListScheduledReports(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 must match the position ScheduleID was given in ListScheduledReportsAsync.
            // Reordering one side without the other would make the cast fail or pass the wrong
            // value.
            string ScheduleID = ((string)(inValues[0]));
            return this.BeginListScheduledReports(ScheduleID, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate for the event-based path; it turns the typed End call into the untyped
        /// result array that InvokeAsync stores in InvokeAsyncCompletedEventArgs.Results.
        /// </summary>
        private object[] OnEndListScheduledReports(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(T), here a null array. The out
            // argument of the next call overwrites it.
            CatalogItem[] Reports = this.GetDefaultValueForInitialization<CatalogItem[]>();
            ServerInfoHeader retVal = this.EndListScheduledReports(result, out Reports);
            // The out value comes first and the header second. This order is the layout of
            // e.Results handed to ListScheduledReportsCompletedEventArgs, so any reader of those
            // results depends on it.
            return new object[] {
                    Reports,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback, run through the captured synchronization context with the
        /// InvokeAsyncCompletedEventArgs as its state.
        /// </summary>
        private void OnListScheduledReportsCompleted(object state) {
            // With no subscriber nothing is raised, so the results, and any error the call
            // produced, are dropped without notice.
            if ((this.listScheduledReportsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Re-wraps the generic completion data in the operation's own event-args type,
                // passing results, error, cancellation flag and the caller's userState through
                // unchanged.
                this.listScheduledReportsCompletedHandler(this, new ListScheduledReportsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null userState.
        /// </summary>
        public void ListScheduledReportsAsync(string ScheduleID) {
            this.ListScheduledReportsAsync(ScheduleID, null);
        }
        
        /// <summary>
        /// userState comes back as UserState in the Completed event args, which lets a handler tell
        /// apart overlapping calls made through this one client.
        /// </summary>
        public void ListScheduledReportsAsync(string ScheduleID, object userState) {
            if ((this.onBeginListScheduledReportsDelegate == null)) {
                this.onBeginListScheduledReportsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginListScheduledReports);
            }
            if ((this.onEndListScheduledReportsDelegate == null)) {
                this.onEndListScheduledReportsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndListScheduledReports);
            }
            if ((this.onListScheduledReportsCompletedDelegate == null)) {
                this.onListScheduledReportsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListScheduledReportsCompleted);
            }
            // The single-element array is the contract with OnBeginListScheduledReports, which
            // reads ScheduleID from index 0.
            base.InvokeAsync(this.onBeginListScheduledReportsDelegate, new object[] {
                        ScheduleID}, this.onEndListScheduledReportsDelegate, this.onListScheduledReportsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for listing shared schedules; it sends the request over the
        /// channel as it is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSchedulesResponse ReportingService2005Soap.ListSchedules(ListSchedulesRequest request) {
            return base.Channel.ListSchedules(request);
        }
        
        /// <summary>
        /// The request carries no fields, so this only creates an empty message, sends it, and
        /// unpacks Schedules and the header from the response.
        /// </summary>
        public ServerInfoHeader ListSchedules(out Schedule[] Schedules) {
            // An empty request object is still needed, because the channel operation takes a
            // message contract and not a parameterless call.
            ListSchedulesRequest inValue = new ListSchedulesRequest();
            ListSchedulesResponse retVal = ((ReportingService2005Soap)(this)).ListSchedules(inValue);
            Schedules = retVal.Schedules;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginListSchedules(ListSchedulesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListSchedules(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of ListSchedules; with no input arguments, only the callback and state are
        /// passed through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListSchedules(System.AsyncCallback callback, object asyncState) {
            ListSchedulesRequest inValue = new ListSchedulesRequest();
            return ((ReportingService2005Soap)(this)).BeginListSchedules(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSchedulesResponse ReportingService2005Soap.EndListSchedules(System.IAsyncResult result) {
            return base.Channel.EndListSchedules(result);
        }
        
        /// <summary>
        /// Ends a ListSchedules call and splits the response into the Schedules out parameter and
        /// the returned header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListSchedules(System.IAsyncResult result, out Schedule[] Schedules) {
            ListSchedulesResponse retVal = ((ReportingService2005Soap)(this)).EndListSchedules(result);
            Schedules = retVal.Schedules;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Ignores inValues entirely, because ListSchedulesAsync passes null for the argument
        /// array; indexing it here would throw.
        /// </summary>
        private System.IAsyncResult OnBeginListSchedules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginListSchedules(callback, asyncState);
        }
        
        /// <summary>
        /// Uses the same layout as the other list operation: the out array is first in the result
        /// array and the header second.
        /// </summary>
        private object[] OnEndListSchedules(System.IAsyncResult result) {
            Schedule[] Schedules = this.GetDefaultValueForInitialization<Schedule[]>();
            ServerInfoHeader retVal = this.EndListSchedules(result, out Schedules);
            return new object[] {
                    Schedules,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListSchedulesCompleted only when a handler is attached; otherwise the outcome is
        /// discarded.
        /// </summary>
        private void OnListSchedulesCompleted(object state) {
            if ((this.listSchedulesCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.listSchedulesCompletedHandler(this, new ListSchedulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null userState.
        /// </summary>
        public void ListSchedulesAsync() {
            this.ListSchedulesAsync(null);
        }
        
        /// <summary>
        /// Builds the three cached delegates on first use, then starts the call with no argument
        /// array.
        /// </summary>
        public void ListSchedulesAsync(object userState) {
            if ((this.onBeginListSchedulesDelegate == null)) {
                this.onBeginListSchedulesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginListSchedules);
            }
            if ((this.onEndListSchedulesDelegate == null)) {
                this.onEndListSchedulesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndListSchedules);
            }
            if ((this.onListSchedulesCompletedDelegate == null)) {
                this.onListSchedulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListSchedulesCompleted);
            }
            // The argument array is null here, not empty. That works only because
            // OnBeginListSchedules never reads inValues.
            base.InvokeAsync(this.onBeginListSchedulesDelegate, null, this.onEndListSchedulesDelegate, this.onListSchedulesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for pausing a schedule; it forwards the request message to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PauseScheduleResponse ReportingService2005Soap.PauseSchedule(PauseScheduleRequest request) {
            return base.Channel.PauseSchedule(request);
        }
        
        /// <summary>
        /// Copies the batch header and schedule id into the request. The response carries nothing
        /// but ServerInfoHeader, so that header is the whole return value.
        /// </summary>
        public ServerInfoHeader PauseSchedule(BatchHeader BatchHeader, string ScheduleID) {
            PauseScheduleRequest inValue = new PauseScheduleRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.ScheduleID = ScheduleID;
            PauseScheduleResponse retVal = ((ReportingService2005Soap)(this)).PauseSchedule(inValue);
            // No out parameters exist for this operation, so only the header is taken from the
            // response.
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginPauseSchedule(PauseScheduleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPauseSchedule(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of PauseSchedule; it fills the request with the same two fields as the
        /// synchronous method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPauseSchedule(BatchHeader BatchHeader, string ScheduleID, System.AsyncCallback callback, object asyncState) {
            PauseScheduleRequest inValue = new PauseScheduleRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.ScheduleID = ScheduleID;
            return ((ReportingService2005Soap)(this)).BeginPauseSchedule(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PauseScheduleResponse ReportingService2005Soap.EndPauseSchedule(System.IAsyncResult result) {
            return base.Channel.EndPauseSchedule(result);
        }
        
        /// <summary>
        /// Ends a PauseSchedule call; a fault from the server surfaces from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndPauseSchedule(System.IAsyncResult result) {
            PauseScheduleResponse retVal = ((ReportingService2005Soap)(this)).EndPauseSchedule(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks the two arguments in the order PauseScheduleAsync packed them: BatchHeader at 0
        /// and ScheduleID at 1.
        /// </summary>
        private System.IAsyncResult OnBeginPauseSchedule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string ScheduleID = ((string)(inValues[1]));
            return this.BeginPauseSchedule(BatchHeader, ScheduleID, callback, asyncState);
        }
        
        /// <summary>
        /// The result array holds only the header, so e.Results for this operation has a single
        /// element.
        /// </summary>
        private object[] OnEndPauseSchedule(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndPauseSchedule(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards completion to PauseScheduleCompleted subscribers; nothing happens when there
        /// are none.
        /// </summary>
        private void OnPauseScheduleCompleted(object state) {
            if ((this.pauseScheduleCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.pauseScheduleCompletedHandler(this, new PauseScheduleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a pause with a null userState.
        /// </summary>
        public void PauseScheduleAsync(BatchHeader BatchHeader, string ScheduleID) {
            this.PauseScheduleAsync(BatchHeader, ScheduleID, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other Async methods, with delegate fields of its own for
        /// this operation.
        /// </summary>
        public void PauseScheduleAsync(BatchHeader BatchHeader, string ScheduleID, object userState) {
            if ((this.onBeginPauseScheduleDelegate == null)) {
                this.onBeginPauseScheduleDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginPauseSchedule);
            }
            if ((this.onEndPauseScheduleDelegate == null)) {
                this.onEndPauseScheduleDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndPauseSchedule);
            }
            if ((this.onPauseScheduleCompletedDelegate == null)) {
                this.onPauseScheduleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPauseScheduleCompleted);
            }
            // Element order here must stay in step with the indices read in OnBeginPauseSchedule.
            base.InvokeAsync(this.onBeginPauseScheduleDelegate, new object[] {
                        BatchHeader,
                        ScheduleID}, this.onEndPauseScheduleDelegate, this.onPauseScheduleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for resuming a schedule; it mirrors the pause operation, with
        /// its own request and response types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResumeScheduleResponse ReportingService2005Soap.ResumeSchedule(ResumeScheduleRequest request) {
            return base.Channel.ResumeSchedule(request);
        }
        
        /// <summary>
        /// Same shape as PauseSchedule: two inputs go in, and only the returned header comes back.
        /// </summary>
        public ServerInfoHeader ResumeSchedule(BatchHeader BatchHeader, string ScheduleID) {
            ResumeScheduleRequest inValue = new ResumeScheduleRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.ScheduleID = ScheduleID;
            ResumeScheduleResponse retVal = ((ReportingService2005Soap)(this)).ResumeSchedule(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginResumeSchedule(ResumeScheduleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResumeSchedule(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of ResumeSchedule; it builds the request in the same way as the synchronous
        /// form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResumeSchedule(BatchHeader BatchHeader, string ScheduleID, System.AsyncCallback callback, object asyncState) {
            ResumeScheduleRequest inValue = new ResumeScheduleRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.ScheduleID = ScheduleID;
            return ((ReportingService2005Soap)(this)).BeginResumeSchedule(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResumeScheduleResponse ReportingService2005Soap.EndResumeSchedule(System.IAsyncResult result) {
            return base.Channel.EndResumeSchedule(result);
        }
        
        /// <summary>
        /// Ends a ResumeSchedule call and returns only the header, since the response carries
        /// nothing else.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndResumeSchedule(System.IAsyncResult result) {
            ResumeScheduleResponse retVal = ((ReportingService2005Soap)(this)).EndResumeSchedule(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads BatchHeader from index 0 and ScheduleID from index 1, matching
        /// ResumeScheduleAsync.
        /// </summary>
        private System.IAsyncResult OnBeginResumeSchedule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string ScheduleID = ((string)(inValues[1]));
            return this.BeginResumeSchedule(BatchHeader, ScheduleID, callback, asyncState);
        }
        
        /// <summary>
        /// Produces a one-element result array holding the header.
        /// </summary>
        private object[] OnEndResumeSchedule(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndResumeSchedule(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ResumeScheduleCompleted when it has subscribers; without them, errors go unseen.
        /// </summary>
        private void OnResumeScheduleCompleted(object state) {
            if ((this.resumeScheduleCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.resumeScheduleCompletedHandler(this, new ResumeScheduleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a resume with a null userState.
        /// </summary>
        public void ResumeScheduleAsync(BatchHeader BatchHeader, string ScheduleID) {
            this.ResumeScheduleAsync(BatchHeader, ScheduleID, null);
        }
        
        /// <summary>
        /// Caches this operation's three delegates on first use and then starts the call through
        /// InvokeAsync.
        /// </summary>
        public void ResumeScheduleAsync(BatchHeader BatchHeader, string ScheduleID, object userState) {
            if ((this.onBeginResumeScheduleDelegate == null)) {
                this.onBeginResumeScheduleDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginResumeSchedule);
            }
            if ((this.onEndResumeScheduleDelegate == null)) {
                this.onEndResumeScheduleDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndResumeSchedule);
            }
            if ((this.onResumeScheduleCompletedDelegate == null)) {
                this.onResumeScheduleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResumeScheduleCompleted);
            }
            base.InvokeAsync(this.onBeginResumeScheduleDelegate, new object[] {
                        BatchHeader,
                        ScheduleID}, this.onEndResumeScheduleDelegate, this.onResumeScheduleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for creating a subscription; it forwards the request message
        /// to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSubscriptionResponse ReportingService2005Soap.CreateSubscription(CreateSubscriptionRequest request) {
            return base.Channel.CreateSubscription(request);
        }
        
        /// <summary>
        /// Copies all seven inputs into the request one for one, sends it synchronously, and
        /// returns the new subscription's id through SubscriptionID alongside the header. No
        /// argument is checked or defaulted here; null fields travel as they are.
        /// </summary>
        public ServerInfoHeader CreateSubscription(BatchHeader BatchHeader, string Report, ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, ParameterValue[] Parameters, out string SubscriptionID) {
            CreateSubscriptionRequest inValue = new CreateSubscriptionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            // The interface cast is required, because the message-based overload exists only as an
            // explicit interface member.
            CreateSubscriptionResponse retVal = ((ReportingService2005Soap)(this)).CreateSubscription(inValue);
            // The id is read from the response, not built on the client, so the caller only has it
            // once the server has answered.
            SubscriptionID = retVal.SubscriptionID;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginCreateSubscription(CreateSubscriptionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSubscription(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of CreateSubscription; the request is filled field by field exactly as in the
        /// synchronous method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSubscription(BatchHeader BatchHeader, string Report, ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, ParameterValue[] Parameters, System.AsyncCallback callback, object asyncState) {
            CreateSubscriptionRequest inValue = new CreateSubscriptionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            return ((ReportingService2005Soap)(this)).BeginCreateSubscription(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSubscriptionResponse ReportingService2005Soap.EndCreateSubscription(System.IAsyncResult result) {
            return base.Channel.EndCreateSubscription(result);
        }
        
        /// <summary>
        /// Ends a CreateSubscription call and unpacks the new id and the header, in the same way as
        /// the synchronous form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateSubscription(System.IAsyncResult result, out string SubscriptionID) {
            CreateSubscriptionResponse retVal = ((ReportingService2005Soap)(this)).EndCreateSubscription(result);
            SubscriptionID = retVal.SubscriptionID;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads seven arguments back by position. For example, Description sits at index 3 because
        /// CreateSubscriptionAsync places it after BatchHeader, Report and ExtensionSettings.
        /// </summary>
        private System.IAsyncResult OnBeginCreateSubscription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            ExtensionSettings ExtensionSettings = ((ExtensionSettings)(inValues[2]));
            string Description = ((string)(inValues[3]));
            string EventType = ((string)(inValues[4]));
            string MatchData = ((string)(inValues[5]));
            // Parameters is the last element, at index 6; adding an argument in
            // CreateSubscriptionAsync means renumbering these reads to match.
            ParameterValue[] Parameters = ((ParameterValue[])(inValues[6]));
            return this.BeginCreateSubscription(BatchHeader, Report, ExtensionSettings, Description, EventType, MatchData, Parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Turns the typed End call into the untyped result array for the Completed event.
        /// </summary>
        private object[] OnEndCreateSubscription(System.IAsyncResult result) {
            string SubscriptionID = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndCreateSubscription(result, out SubscriptionID);
            // SubscriptionID comes first and the header second, which is the order of e.Results
            // passed to CreateSubscriptionCompletedEventArgs.
            return new object[] {
                    SubscriptionID,
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateSubscriptionCompleted when it has subscribers; with none, the new id is
        /// lost to the caller even though the server call completed.
        /// </summary>
        private void OnCreateSubscriptionCompleted(object state) {
            if ((this.createSubscriptionCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.createSubscriptionCompletedHandler(this, new CreateSubscriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null userState.
        /// </summary>
        public void CreateSubscriptionAsync(BatchHeader BatchHeader, string Report, ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, ParameterValue[] Parameters) {
            this.CreateSubscriptionAsync(BatchHeader, Report, ExtensionSettings, Description, EventType, MatchData, Parameters, null);
        }
        
        /// <summary>
        /// Sets up the cached delegates on first use and then queues the call, packing all seven
        /// arguments.
        /// </summary>
        public void CreateSubscriptionAsync(BatchHeader BatchHeader, string Report, ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, ParameterValue[] Parameters, object userState) {
            if ((this.onBeginCreateSubscriptionDelegate == null)) {
                this.onBeginCreateSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateSubscription);
            }
            if ((this.onEndCreateSubscriptionDelegate == null)) {
                this.onEndCreateSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateSubscription);
            }
            if ((this.onCreateSubscriptionCompletedDelegate == null)) {
                this.onCreateSubscriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSubscriptionCompleted);
            }
            // The packing order must line up with indices 0 to 6 in OnBeginCreateSubscription.
            base.InvokeAsync(this.onBeginCreateSubscriptionDelegate, new object[] {
                        BatchHeader,
                        Report,
                        ExtensionSettings,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndCreateSubscriptionDelegate, this.onCreateSubscriptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for creating a data-driven subscription; it forwards the
        /// request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDataDrivenSubscriptionResponse ReportingService2005Soap.CreateDataDrivenSubscription(CreateDataDrivenSubscriptionRequest request) {
            return base.Channel.CreateDataDrivenSubscription(request);
        }
        
        /// <summary>
        /// Works like CreateSubscription, but takes a DataRetrievalPlan and an array of
        /// ParameterValueOrFieldReference in place of plain parameter values. It returns the new id
        /// through SubscriptionID together with the header.
        /// </summary>
        public ServerInfoHeader CreateDataDrivenSubscription(BatchHeader BatchHeader, string Report, ExtensionSettings ExtensionSettings, DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, ParameterValueOrFieldReference[] Parameters, out string SubscriptionID) {
            CreateDataDrivenSubscriptionRequest inValue = new CreateDataDrivenSubscriptionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.ExtensionSettings = ExtensionSettings;
            // DataRetrievalPlan is the only request field with no counterpart in the plain
            // CreateSubscription request.
            inValue.DataRetrievalPlan = DataRetrievalPlan;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            CreateDataDrivenSubscriptionResponse retVal = ((ReportingService2005Soap)(this)).CreateDataDrivenSubscription(inValue);
            SubscriptionID = retVal.SubscriptionID;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginCreateDataDrivenSubscription(CreateDataDrivenSubscriptionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDataDrivenSubscription(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of the data-driven create; it builds the same eight-field request as the
        /// synchronous method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateDataDrivenSubscription(BatchHeader BatchHeader, string Report, ExtensionSettings ExtensionSettings, DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, ParameterValueOrFieldReference[] Parameters, System.AsyncCallback callback, object asyncState) {
            CreateDataDrivenSubscriptionRequest inValue = new CreateDataDrivenSubscriptionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.DataRetrievalPlan = DataRetrievalPlan;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            return ((ReportingService2005Soap)(this)).BeginCreateDataDrivenSubscription(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDataDrivenSubscriptionResponse ReportingService2005Soap.EndCreateDataDrivenSubscription(System.IAsyncResult result) {
            return base.Channel.EndCreateDataDrivenSubscription(result);
        }
        
        /// <summary>
        /// Ends a data-driven create and unpacks the new id and the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateDataDrivenSubscription(System.IAsyncResult result, out string SubscriptionID) {
            CreateDataDrivenSubscriptionResponse retVal = ((ReportingService2005Soap)(this)).EndCreateDataDrivenSubscription(result);
            SubscriptionID = retVal.SubscriptionID;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads eight arguments by position. Because DataRetrievalPlan sits at index 3,
        /// Description, EventType, MatchData and Parameters each fall one index later than in
        /// OnBeginCreateSubscription: 4, 5, 6 and 7 instead of 3, 4, 5 and 6.
        /// </summary>
        private System.IAsyncResult OnBeginCreateDataDrivenSubscription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            ExtensionSettings ExtensionSettings = ((ExtensionSettings)(inValues[2]));
            DataRetrievalPlan DataRetrievalPlan = ((DataRetrievalPlan)(inValues[3]));
            string Description = ((string)(inValues[4]));
            string EventType = ((string)(inValues[5]));
            string MatchData = ((string)(inValues[6]));
            // Parameters at index 7 is cast to ParameterValueOrFieldReference[]; passing a plain
            // ParameterValue[] array into the async path would make this cast fail.
            ParameterValueOrFieldReference[] Parameters = ((ParameterValueOrFieldReference[])(inValues[7]));
            return this.BeginCreateDataDrivenSubscription(BatchHeader, Report, ExtensionSettings, DataRetrievalPlan, Description, EventType, MatchData, Parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Produces the same two-element result layout as the plain create: subscription id first,
        /// header second.
        /// </summary>
        private object[] OnEndCreateDataDrivenSubscription(System.IAsyncResult result) {
            string SubscriptionID = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndCreateDataDrivenSubscription(result, out SubscriptionID);
            return new object[] {
                    SubscriptionID,
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateDataDrivenSubscriptionCompleted only when it has subscribers.
        /// </summary>
        private void OnCreateDataDrivenSubscriptionCompleted(object state) {
            if ((this.createDataDrivenSubscriptionCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.createDataDrivenSubscriptionCompletedHandler(this, new CreateDataDrivenSubscriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null userState.
        /// </summary>
        public void CreateDataDrivenSubscriptionAsync(BatchHeader BatchHeader, string Report, ExtensionSettings ExtensionSettings, DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, ParameterValueOrFieldReference[] Parameters) {
            this.CreateDataDrivenSubscriptionAsync(BatchHeader, Report, ExtensionSettings, DataRetrievalPlan, Description, EventType, MatchData, Parameters, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching and InvokeAsync hand-off as the other Async methods, using
        /// this operation's own fields.
        /// </summary>
        public void CreateDataDrivenSubscriptionAsync(BatchHeader BatchHeader, string Report, ExtensionSettings ExtensionSettings, DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, ParameterValueOrFieldReference[] Parameters, object userState) {
            if ((this.onBeginCreateDataDrivenSubscriptionDelegate == null)) {
                this.onBeginCreateDataDrivenSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateDataDrivenSubscription);
            }
            if ((this.onEndCreateDataDrivenSubscriptionDelegate == null)) {
                this.onEndCreateDataDrivenSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateDataDrivenSubscription);
            }
            if ((this.onCreateDataDrivenSubscriptionCompletedDelegate == null)) {
                this.onCreateDataDrivenSubscriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateDataDrivenSubscriptionCompleted);
            }
            // The eight elements are packed in the exact order OnBeginCreateDataDrivenSubscription
            // reads them.
            base.InvokeAsync(this.onBeginCreateDataDrivenSubscriptionDelegate, new object[] {
                        BatchHeader,
                        Report,
                        ExtensionSettings,
                        DataRetrievalPlan,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndCreateDataDrivenSubscriptionDelegate, this.onCreateDataDrivenSubscriptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for changing an existing subscription; it forwards the request
        /// message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSubscriptionPropertiesResponse ReportingService2005Soap.SetSubscriptionProperties(SetSubscriptionPropertiesRequest request) {
            return base.Channel.SetSubscriptionProperties(request);
        }
        
        /// <summary>
        /// Looks like CreateSubscription, but names an existing subscription by SubscriptionID in
        /// place of a report path. Only the header comes back, because the response carries no new
        /// id.
        /// </summary>
        public ServerInfoHeader SetSubscriptionProperties(BatchHeader BatchHeader, string SubscriptionID, ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, ParameterValue[] Parameters) {
            SetSubscriptionPropertiesRequest inValue = new SetSubscriptionPropertiesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.SubscriptionID = SubscriptionID;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            SetSubscriptionPropertiesResponse retVal = ((ReportingService2005Soap)(this)).SetSubscriptionProperties(inValue);
            // Nothing else is read from the response, so the header is the only result of the
            // update.
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Asynchronous half of the explicit interface pair for updating a subscription; callback
        /// and asyncState pass straight through to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetSubscriptionProperties(SetSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSubscriptionProperties(request, callback, asyncState);
        }
    }
}
