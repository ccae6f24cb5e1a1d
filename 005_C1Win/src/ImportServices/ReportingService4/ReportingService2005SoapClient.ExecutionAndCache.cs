/*
 * Sends a report server's management calls for execution and cache settings, snapshot refresh,
 * cache flushing and listing or cancelling jobs, over a WCF channel. Each operation has an
 * explicit contract member that passes a request message to the channel. Public wrappers build
 * that message from loose arguments and unpack the response into a return value and out
 * parameters. Blocking calls and Begin/End pairs use these wrappers directly. The Async methods
 * instead go through ClientBase.InvokeAsync with three cached delegates per operation: one unpacks
 * an object array of inputs, one packs outputs into an object array, and one raises the matching
 * Completed event. The order of values in those arrays is a contract shared by each Async method,
 * its OnBegin, its OnEnd and the event arguments it builds.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        
        /// <summary>
        /// Explicit contract member, hidden from the default completion list by the Advanced
        /// attribute. It forwards the request message unchanged to the channel that ClientBase
        /// supplies. A service fault or communication failure surfaces here as an exception, and so
        /// from every wrapper that calls it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionOptionsResponse ReportingService2005Soap.SetExecutionOptions(SetExecutionOptionsRequest request) {
            return base.Channel.SetExecutionOptions(request);
        }
        
        /// <summary>
        /// Blocking call that copies the four arguments into a new request message, sends it, and
        /// returns only the server info header, because this operation has no other output. No
        /// argument is checked here, so null values reach the channel as they are.
        /// </summary>
        public ServerInfoHeader SetExecutionOptions(BatchHeader BatchHeader, string Report, ExecutionSettingEnum ExecutionSetting, ScheduleDefinitionOrReference Item) {
            SetExecutionOptionsRequest inValue = new SetExecutionOptionsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.ExecutionSetting = ExecutionSetting;
            inValue.Item = Item;
            // The cast is required because the request-message overload is an explicit interface
            // member, reachable only through the interface type; no public overload takes a
            // request.
            SetExecutionOptionsResponse retVal = ((ReportingService2005Soap)(this)).SetExecutionOptions(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel call and returns at once. The reply is collected only by passing the
        /// returned result to EndSetExecutionOptions, and any fault is thrown there rather than
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetExecutionOptions(SetExecutionOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExecutionOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the public asynchronous pair. It builds the same request as the blocking
        /// call and gives callback and asyncState to the channel, which calls back when the reply
        /// arrives. Each Begin must be matched by exactly one EndSetExecutionOptions call with the
        /// IAsyncResult it returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExecutionOptions(BatchHeader BatchHeader, string Report, ExecutionSettingEnum ExecutionSetting, ScheduleDefinitionOrReference Item, System.AsyncCallback callback, object asyncState) {
            SetExecutionOptionsRequest inValue = new SetExecutionOptionsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.ExecutionSetting = ExecutionSetting;
            inValue.Item = Item;
            return ((ReportingService2005Soap)(this)).BeginSetExecutionOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call started by the matching Begin, and blocks until the reply has arrived
        /// if it has not yet come.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionOptionsResponse ReportingService2005Soap.EndSetExecutionOptions(System.IAsyncResult result) {
            return base.Channel.EndSetExecutionOptions(result);
        }
        
        /// <summary>
        /// Unwraps the header from the finished response; this is the only value the operation
        /// yields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetExecutionOptions(System.IAsyncResult result) {
            SetExecutionOptionsResponse retVal = ((ReportingService2005Soap)(this)).EndSetExecutionOptions(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin delegate handed to InvokeAsync. It receives the object array built in
        /// SetExecutionOptionsAsync and recovers the inputs by position: index 0 the batch header,
        /// 1 the report, 2 the execution setting and 3 the schedule item. If that array is
        /// reordered without changing these casts, a cast fails at run time.
        /// </summary>
        private System.IAsyncResult OnBeginSetExecutionOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            // The enum cast is an unboxing conversion, so index 2 must hold a boxed
            // ExecutionSettingEnum. A null in that slot throws instead of yielding a default
            // value.
            ExecutionSettingEnum ExecutionSetting = ((ExecutionSettingEnum)(inValues[2]));
            ScheduleDefinitionOrReference Item = ((ScheduleDefinitionOrReference)(inValues[3]));
            return this.BeginSetExecutionOptions(BatchHeader, Report, ExecutionSetting, Item, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate that finishes the call and wraps the single output in a one-element array.
        /// InvokeAsync passes that array as Results to the completion callback. An exception thrown
        /// here is caught by InvokeAsync and reported as the event's Error, not thrown to the code
        /// that called SetExecutionOptionsAsync.
        /// </summary>
        private object[] OnEndSetExecutionOptions(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetExecutionOptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts through the operation's synchronization
        /// context. In a Windows Forms application, handlers therefore normally run on the UI
        /// thread that started the call. When no handler is attached, the result and any error are
        /// dropped without notice.
        /// </summary>
        private void OnSetExecutionOptionsCompleted(object state) {
            if ((this.SetExecutionOptionsCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase passes in. Its
                // Results field is the array from OnEndSetExecutionOptions, and Error is set
                // instead when the end delegate threw.
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExecutionOptionsCompleted(this, new SetExecutionOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state. Handlers see a null UserState, so overlapping calls cannot
        /// be told apart by it.
        /// </summary>
        public void SetExecutionOptionsAsync(BatchHeader BatchHeader, string Report, ExecutionSettingEnum ExecutionSetting, ScheduleDefinitionOrReference Item) {
            this.SetExecutionOptionsAsync(BatchHeader, Report, ExecutionSetting, Item, null);
        }
        
        /// <summary>
        /// Event-based entry point that returns immediately and reports through
        /// SetExecutionOptionsCompleted. userState reaches that event unchanged, which lets a
        /// caller match each reply to its request when several calls overlap.
        /// </summary>
        public void SetExecutionOptionsAsync(BatchHeader BatchHeader, string Report, ExecutionSettingEnum ExecutionSetting, ScheduleDefinitionOrReference Item, object userState) {
            // The three delegates are created on the first call and kept in fields, and later
            // calls reuse them. Each one is bound to a method of this instance, so reusing them is
            // equivalent to creating new ones.
            if ((this.onBeginSetExecutionOptionsDelegate == null)) {
                this.onBeginSetExecutionOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetExecutionOptions);
            }
            if ((this.onEndSetExecutionOptionsDelegate == null)) {
                this.onEndSetExecutionOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetExecutionOptions);
            }
            if ((this.onSetExecutionOptionsCompletedDelegate == null)) {
                this.onSetExecutionOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExecutionOptionsCompleted);
            }
            // OnBeginSetExecutionOptions reads this array by index, so the order of its elements
            // and those casts must change together.
            base.InvokeAsync(this.onBeginSetExecutionOptionsDelegate, new object[] {
                        BatchHeader,
                        Report,
                        ExecutionSetting,
                        Item}, this.onEndSetExecutionOptionsDelegate, this.onSetExecutionOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the request to read a report's execution options to the channel; a failure
        /// surfaces as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExecutionOptionsResponse ReportingService2005Soap.GetExecutionOptions(GetExecutionOptionsRequest request) {
            return base.Channel.GetExecutionOptions(request);
        }
        
        /// <summary>
        /// Blocking read that returns the header and sets ExecutionSetting and Item from the
        /// response. The out values are assigned only after the call succeeds; if it throws, the
        /// caller receives nothing.
        /// </summary>
        public ServerInfoHeader GetExecutionOptions(string Report, out ExecutionSettingEnum ExecutionSetting, out ScheduleDefinitionOrReference Item) {
            GetExecutionOptionsRequest inValue = new GetExecutionOptionsRequest();
            inValue.Report = Report;
            // The request holds only the report; both outputs come back as fields of the response.
            GetExecutionOptionsResponse retVal = ((ReportingService2005Soap)(this)).GetExecutionOptions(inValue);
            ExecutionSetting = retVal.ExecutionSetting;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the read on the channel; the outputs stay in the response until
        /// EndGetExecutionOptions is called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetExecutionOptions(GetExecutionOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExecutionOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the read. Only the report is sent, and the outputs are collected by
        /// EndGetExecutionOptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExecutionOptions(string Report, System.AsyncCallback callback, object asyncState) {
            GetExecutionOptionsRequest inValue = new GetExecutionOptionsRequest();
            inValue.Report = Report;
            return ((ReportingService2005Soap)(this)).BeginGetExecutionOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExecutionOptionsResponse ReportingService2005Soap.EndGetExecutionOptions(System.IAsyncResult result) {
            return base.Channel.EndGetExecutionOptions(result);
        }
        
        /// <summary>
        /// End half that copies both response fields into the out parameters before returning the
        /// header, the same way the blocking GetExecutionOptions does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetExecutionOptions(System.IAsyncResult result, out ExecutionSettingEnum ExecutionSetting, out ScheduleDefinitionOrReference Item) {
            GetExecutionOptionsResponse retVal = ((ReportingService2005Soap)(this)).EndGetExecutionOptions(result);
            ExecutionSetting = retVal.ExecutionSetting;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the single input at index 0, matching the one-element array built in
        /// GetExecutionOptionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetExecutionOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Report = ((string)(inValues[0]));
            return this.BeginGetExecutionOptions(Report, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate for the event path. It gathers both outputs and the header into one array
        /// in a fixed order: index 0 the execution setting, 1 the schedule item, 2 the header. That
        /// array becomes Results for GetExecutionOptionsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetExecutionOptions(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(T). The out arguments of the next
            // call overwrite both values, so they are only initial values.
            ExecutionSettingEnum ExecutionSetting = this.GetDefaultValueForInitialization<ExecutionSettingEnum>();
            ScheduleDefinitionOrReference Item = this.GetDefaultValueForInitialization<ScheduleDefinitionOrReference>();
            ServerInfoHeader retVal = this.EndGetExecutionOptions(result, out ExecutionSetting, out Item);
            return new object[] {
                    ExecutionSetting,
                    Item,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetExecutionOptionsCompleted only when a handler is attached; otherwise the
        /// outputs are discarded.
        /// </summary>
        private void OnGetExecutionOptionsCompleted(object state) {
            if ((this.GetExecutionOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetExecutionOptionsCompleted(this, new GetExecutionOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetExecutionOptionsAsync(string Report) {
            this.GetExecutionOptionsAsync(Report, null);
        }
        
        /// <summary>
        /// Event-based read. The report travels through InvokeAsync as a one-element array, and the
        /// setting, the schedule item and userState arrive on GetExecutionOptionsCompleted.
        /// </summary>
        public void GetExecutionOptionsAsync(string Report, object userState) {
            if ((this.onBeginGetExecutionOptionsDelegate == null)) {
                this.onBeginGetExecutionOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetExecutionOptions);
            }
            if ((this.onEndGetExecutionOptionsDelegate == null)) {
                this.onEndGetExecutionOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetExecutionOptions);
            }
            if ((this.onGetExecutionOptionsCompletedDelegate == null)) {
                this.onGetExecutionOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExecutionOptionsCompleted);
            }
            // The single-element array matches the index 0 read in OnBeginGetExecutionOptions.
            base.InvokeAsync(this.onBeginGetExecutionOptionsDelegate, new object[] {
                        Report}, this.onEndGetExecutionOptionsDelegate, this.onGetExecutionOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes a change to cache settings to the channel; a failure surfaces as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCacheOptionsResponse ReportingService2005Soap.SetCacheOptions(SetCacheOptionsRequest request) {
            return base.Channel.SetCacheOptions(request);
        }
        
        /// <summary>
        /// Blocking update that sends the batch header, the report, the CacheReport flag and the
        /// ExpirationDefinition item exactly as given. The header is its only output.
        /// </summary>
        public ServerInfoHeader SetCacheOptions(BatchHeader BatchHeader, string Report, bool CacheReport, ExpirationDefinition Item) {
            SetCacheOptionsRequest inValue = new SetCacheOptionsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.CacheReport = CacheReport;
            inValue.Item = Item;
            SetCacheOptionsResponse retVal = ((ReportingService2005Soap)(this)).SetCacheOptions(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the cache-settings change on the channel; the result must be passed to
        /// EndSetCacheOptions to finish it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetCacheOptions(SetCacheOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCacheOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half that builds the same four-field request as the blocking call. It must be
        /// paired with one EndSetCacheOptions call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCacheOptions(BatchHeader BatchHeader, string Report, bool CacheReport, ExpirationDefinition Item, System.AsyncCallback callback, object asyncState) {
            SetCacheOptionsRequest inValue = new SetCacheOptionsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.CacheReport = CacheReport;
            inValue.Item = Item;
            return ((ReportingService2005Soap)(this)).BeginSetCacheOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCacheOptionsResponse ReportingService2005Soap.EndSetCacheOptions(System.IAsyncResult result) {
            return base.Channel.EndSetCacheOptions(result);
        }
        
        /// <summary>
        /// Finishes the change and returns the header, the operation's only output.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetCacheOptions(System.IAsyncResult result) {
            SetCacheOptionsResponse retVal = ((ReportingService2005Soap)(this)).EndSetCacheOptions(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks the inputs by position. The bool cast at index 2 is an unboxing conversion, so
        /// that slot must hold a boxed bool and never null, or it throws.
        /// </summary>
        private System.IAsyncResult OnBeginSetCacheOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            bool CacheReport = ((bool)(inValues[2]));
            ExpirationDefinition Item = ((ExpirationDefinition)(inValues[3]));
            return this.BeginSetCacheOptions(BatchHeader, Report, CacheReport, Item, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the header as the sole element of Results for SetCacheOptionsCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetCacheOptions(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetCacheOptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetCacheOptionsCompleted through the synchronization context of the operation;
        /// nothing happens when no handler is attached.
        /// </summary>
        private void OnSetCacheOptionsCompleted(object state) {
            if ((this.SetCacheOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetCacheOptionsCompleted(this, new SetCacheOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetCacheOptionsAsync(BatchHeader BatchHeader, string Report, bool CacheReport, ExpirationDefinition Item) {
            this.SetCacheOptionsAsync(BatchHeader, Report, CacheReport, Item, null);
        }
        
        /// <summary>
        /// Event-based change that returns at once; completion or failure is reported only through
        /// SetCacheOptionsCompleted.
        /// </summary>
        public void SetCacheOptionsAsync(BatchHeader BatchHeader, string Report, bool CacheReport, ExpirationDefinition Item, object userState) {
            if ((this.onBeginSetCacheOptionsDelegate == null)) {
                this.onBeginSetCacheOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetCacheOptions);
            }
            if ((this.onEndSetCacheOptionsDelegate == null)) {
                this.onEndSetCacheOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetCacheOptions);
            }
            if ((this.onSetCacheOptionsCompletedDelegate == null)) {
                this.onSetCacheOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCacheOptionsCompleted);
            }
            // CacheReport is boxed into this array, which is why OnBeginSetCacheOptions unboxes
            // it. The element order must match that method's indices.
            base.InvokeAsync(this.onBeginSetCacheOptionsDelegate, new object[] {
                        BatchHeader,
                        Report,
                        CacheReport,
                        Item}, this.onEndSetCacheOptionsDelegate, this.onSetCacheOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the request to read cache settings to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCacheOptionsResponse ReportingService2005Soap.GetCacheOptions(GetCacheOptionsRequest request) {
            return base.Channel.GetCacheOptions(request);
        }
        
        /// <summary>
        /// Blocking read that sets CacheReport and Item from the response and returns the header.
        /// It uses the same single-input, two-output pattern as GetExecutionOptions.
        /// </summary>
        public ServerInfoHeader GetCacheOptions(string Report, out bool CacheReport, out ExpirationDefinition Item) {
            GetCacheOptionsRequest inValue = new GetCacheOptionsRequest();
            inValue.Report = Report;
            GetCacheOptionsResponse retVal = ((ReportingService2005Soap)(this)).GetCacheOptions(inValue);
            CacheReport = retVal.CacheReport;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetCacheOptions(GetCacheOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCacheOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the read. Only the report is sent, and both outputs wait for
        /// EndGetCacheOptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCacheOptions(string Report, System.AsyncCallback callback, object asyncState) {
            GetCacheOptionsRequest inValue = new GetCacheOptionsRequest();
            inValue.Report = Report;
            return ((ReportingService2005Soap)(this)).BeginGetCacheOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCacheOptionsResponse ReportingService2005Soap.EndGetCacheOptions(System.IAsyncResult result) {
            return base.Channel.EndGetCacheOptions(result);
        }
        
        /// <summary>
        /// Copies both cache fields out of the response and returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetCacheOptions(System.IAsyncResult result, out bool CacheReport, out ExpirationDefinition Item) {
            GetCacheOptionsResponse retVal = ((ReportingService2005Soap)(this)).EndGetCacheOptions(result);
            CacheReport = retVal.CacheReport;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// The single input sits at index 0, as built in GetCacheOptionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCacheOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Report = ((string)(inValues[0]));
            return this.BeginGetCacheOptions(Report, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the outputs into Results as index 0 CacheReport (boxed), 1 Item and 2 the header.
        /// </summary>
        private object[] OnEndGetCacheOptions(System.IAsyncResult result) {
            // These defaults are false and null, and the out arguments below replace them.
            bool CacheReport = this.GetDefaultValueForInitialization<bool>();
            ExpirationDefinition Item = this.GetDefaultValueForInitialization<ExpirationDefinition>();
            ServerInfoHeader retVal = this.EndGetCacheOptions(result, out CacheReport, out Item);
            return new object[] {
                    CacheReport,
                    Item,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCacheOptionsCompleted only when it has subscribers.
        /// </summary>
        private void OnGetCacheOptionsCompleted(object state) {
            if ((this.GetCacheOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCacheOptionsCompleted(this, new GetCacheOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCacheOptionsAsync(string Report) {
            this.GetCacheOptionsAsync(Report, null);
        }
        
        /// <summary>
        /// Event-based read that reports both cache values through GetCacheOptionsCompleted along
        /// with userState.
        /// </summary>
        public void GetCacheOptionsAsync(string Report, object userState) {
            if ((this.onBeginGetCacheOptionsDelegate == null)) {
                this.onBeginGetCacheOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetCacheOptions);
            }
            if ((this.onEndGetCacheOptionsDelegate == null)) {
                this.onEndGetCacheOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetCacheOptions);
            }
            if ((this.onGetCacheOptionsCompletedDelegate == null)) {
                this.onGetCacheOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCacheOptionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCacheOptionsDelegate, new object[] {
                        Report}, this.onEndGetCacheOptionsDelegate, this.onGetCacheOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the snapshot update request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateReportExecutionSnapshotResponse ReportingService2005Soap.UpdateReportExecutionSnapshot(UpdateReportExecutionSnapshotRequest request) {
            return base.Channel.UpdateReportExecutionSnapshot(request);
        }
        
        /// <summary>
        /// Blocking call that asks the server to refresh the report's stored execution snapshot.
        /// Only the batch header and the report are sent, and only the header comes back.
        /// </summary>
        public ServerInfoHeader UpdateReportExecutionSnapshot(BatchHeader BatchHeader, string Report) {
            UpdateReportExecutionSnapshotRequest inValue = new UpdateReportExecutionSnapshotRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            UpdateReportExecutionSnapshotResponse retVal = ((ReportingService2005Soap)(this)).UpdateReportExecutionSnapshot(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginUpdateReportExecutionSnapshot(UpdateReportExecutionSnapshotRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateReportExecutionSnapshot(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the snapshot refresh; it must be paired with one
        /// EndUpdateReportExecutionSnapshot call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateReportExecutionSnapshot(BatchHeader BatchHeader, string Report, System.AsyncCallback callback, object asyncState) {
            UpdateReportExecutionSnapshotRequest inValue = new UpdateReportExecutionSnapshotRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            return ((ReportingService2005Soap)(this)).BeginUpdateReportExecutionSnapshot(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateReportExecutionSnapshotResponse ReportingService2005Soap.EndUpdateReportExecutionSnapshot(System.IAsyncResult result) {
            return base.Channel.EndUpdateReportExecutionSnapshot(result);
        }
        
        /// <summary>
        /// Finishes the refresh and returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndUpdateReportExecutionSnapshot(System.IAsyncResult result) {
            UpdateReportExecutionSnapshotResponse retVal = ((ReportingService2005Soap)(this)).EndUpdateReportExecutionSnapshot(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 0 is the batch header and index 1 the report, matching the two-element array built
        /// in UpdateReportExecutionSnapshotAsync.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateReportExecutionSnapshot(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            return this.BeginUpdateReportExecutionSnapshot(BatchHeader, Report, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the header alone into Results for UpdateReportExecutionSnapshotCompletedEventArgs.
        /// </summary>
        private object[] OnEndUpdateReportExecutionSnapshot(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndUpdateReportExecutionSnapshot(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateReportExecutionSnapshotCompleted(object state) {
            if ((this.UpdateReportExecutionSnapshotCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateReportExecutionSnapshotCompleted(this, new UpdateReportExecutionSnapshotCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateReportExecutionSnapshotAsync(BatchHeader BatchHeader, string Report) {
            this.UpdateReportExecutionSnapshotAsync(BatchHeader, Report, null);
        }
        
        /// <summary>
        /// Event-based refresh that returns at once. Any service error appears as the Error of
        /// UpdateReportExecutionSnapshotCompleted and only reaches the caller when a handler is
        /// attached.
        /// </summary>
        public void UpdateReportExecutionSnapshotAsync(BatchHeader BatchHeader, string Report, object userState) {
            if ((this.onBeginUpdateReportExecutionSnapshotDelegate == null)) {
                this.onBeginUpdateReportExecutionSnapshotDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginUpdateReportExecutionSnapshot);
            }
            if ((this.onEndUpdateReportExecutionSnapshotDelegate == null)) {
                this.onEndUpdateReportExecutionSnapshotDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndUpdateReportExecutionSnapshot);
            }
            if ((this.onUpdateReportExecutionSnapshotCompletedDelegate == null)) {
                this.onUpdateReportExecutionSnapshotCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateReportExecutionSnapshotCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateReportExecutionSnapshotDelegate, new object[] {
                        BatchHeader,
                        Report}, this.onEndUpdateReportExecutionSnapshotDelegate, this.onUpdateReportExecutionSnapshotCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the cache flush request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FlushCacheResponse ReportingService2005Soap.FlushCache(FlushCacheRequest request) {
            return base.Channel.FlushCache(request);
        }
        
        /// <summary>
        /// Blocking call that clears the report's cache on the server, with the same two inputs as
        /// the snapshot refresh and the header as its only result.
        /// </summary>
        public ServerInfoHeader FlushCache(BatchHeader BatchHeader, string Report) {
            FlushCacheRequest inValue = new FlushCacheRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            FlushCacheResponse retVal = ((ReportingService2005Soap)(this)).FlushCache(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginFlushCache(FlushCacheRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFlushCache(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the flush; the result must be passed to EndFlushCache.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFlushCache(BatchHeader BatchHeader, string Report, System.AsyncCallback callback, object asyncState) {
            FlushCacheRequest inValue = new FlushCacheRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            return ((ReportingService2005Soap)(this)).BeginFlushCache(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FlushCacheResponse ReportingService2005Soap.EndFlushCache(System.IAsyncResult result) {
            return base.Channel.EndFlushCache(result);
        }
        
        /// <summary>
        /// Finishes the flush and returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndFlushCache(System.IAsyncResult result) {
            FlushCacheResponse retVal = ((ReportingService2005Soap)(this)).EndFlushCache(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 0 is the batch header and index 1 the report, matching FlushCacheAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFlushCache(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            return this.BeginFlushCache(BatchHeader, Report, callback, asyncState);
        }
        
        /// <summary>
        /// One-element Results holding the header for FlushCacheCompletedEventArgs.
        /// </summary>
        private object[] OnEndFlushCache(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndFlushCache(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFlushCacheCompleted(object state) {
            if ((this.FlushCacheCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.FlushCacheCompleted(this, new FlushCacheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FlushCacheAsync(BatchHeader BatchHeader, string Report) {
            this.FlushCacheAsync(BatchHeader, Report, null);
        }
        
        /// <summary>
        /// Event-based flush that reports through FlushCacheCompleted, carrying userState
        /// unchanged.
        /// </summary>
        public void FlushCacheAsync(BatchHeader BatchHeader, string Report, object userState) {
            if ((this.onBeginFlushCacheDelegate == null)) {
                this.onBeginFlushCacheDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginFlushCache);
            }
            if ((this.onEndFlushCacheDelegate == null)) {
                this.onEndFlushCacheDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndFlushCache);
            }
            if ((this.onFlushCacheCompletedDelegate == null)) {
                this.onFlushCacheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFlushCacheCompleted);
            }
            base.InvokeAsync(this.onBeginFlushCacheDelegate, new object[] {
                        BatchHeader,
                        Report}, this.onEndFlushCacheDelegate, this.onFlushCacheCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the job listing request, which has no fields, to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobsResponse ReportingService2005Soap.ListJobs(ListJobsRequest request) {
            return base.Channel.ListJobs(request);
        }
        
        /// <summary>
        /// Blocking listing of server jobs. The request carries nothing, and Jobs receives the
        /// response's array as is, with no copy or null check made here.
        /// </summary>
        public ServerInfoHeader ListJobs(out Job[] Jobs) {
            ListJobsRequest inValue = new ListJobsRequest();
            ListJobsResponse retVal = ((ReportingService2005Soap)(this)).ListJobs(inValue);
            Jobs = retVal.Jobs;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginListJobs(ListJobsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListJobs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half that takes only the callback and state, because the request is empty.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListJobs(System.AsyncCallback callback, object asyncState) {
            ListJobsRequest inValue = new ListJobsRequest();
            return ((ReportingService2005Soap)(this)).BeginListJobs(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobsResponse ReportingService2005Soap.EndListJobs(System.IAsyncResult result) {
            return base.Channel.EndListJobs(result);
        }
        
        /// <summary>
        /// Copies the response's job array into Jobs and returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListJobs(System.IAsyncResult result, out Job[] Jobs) {
            ListJobsResponse retVal = ((ReportingService2005Soap)(this)).EndListJobs(result);
            Jobs = retVal.Jobs;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// inValues is ignored here; it is null because ListJobsAsync passes no input array.
        /// </summary>
        private System.IAsyncResult OnBeginListJobs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginListJobs(callback, asyncState);
        }
        
        /// <summary>
        /// Packs Results as index 0 the Jobs array and index 1 the header. The initial default
        /// value is null and is replaced by the out argument.
        /// </summary>
        private object[] OnEndListJobs(System.IAsyncResult result) {
            Job[] Jobs = this.GetDefaultValueForInitialization<Job[]>();
            ServerInfoHeader retVal = this.EndListJobs(result, out Jobs);
            return new object[] {
                    Jobs,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListJobsCompleted only when it has subscribers.
        /// </summary>
        private void OnListJobsCompleted(object state) {
            if ((this.ListJobsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListJobsCompleted(this, new ListJobsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListJobsAsync() {
            this.ListJobsAsync(null);
        }
        
        /// <summary>
        /// Event-based listing that returns at once; the job array arrives through
        /// ListJobsCompleted.
        /// </summary>
        public void ListJobsAsync(object userState) {
            if ((this.onBeginListJobsDelegate == null)) {
                this.onBeginListJobsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginListJobs);
            }
            if ((this.onEndListJobsDelegate == null)) {
                this.onEndListJobsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndListJobs);
            }
            if ((this.onListJobsCompletedDelegate == null)) {
                this.onListJobsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListJobsCompleted);
            }
            // Null is passed for the input array because this operation takes no inputs, and
            // OnBeginListJobs never reads it.
            base.InvokeAsync(this.onBeginListJobsDelegate, null, this.onEndListJobsDelegate, this.onListJobsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the cancel request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelJobResponse ReportingService2005Soap.CancelJob(CancelJobRequest request) {
            return base.Channel.CancelJob(request);
        }
        
        /// <summary>
        /// Blocking cancel of the job named by JobID. CancelJobResult receives the boolean from the
        /// response, and the header is returned. A failed call throws before CancelJobResult is
        /// set.
        /// </summary>
        public ServerInfoHeader CancelJob(string JobID, out bool CancelJobResult) {
            CancelJobRequest inValue = new CancelJobRequest();
            inValue.JobID = JobID;
            CancelJobResponse retVal = ((ReportingService2005Soap)(this)).CancelJob(inValue);
            CancelJobResult = retVal.CancelJobResult;
            return retVal.ServerInfoHeader;
        }
    }
}
