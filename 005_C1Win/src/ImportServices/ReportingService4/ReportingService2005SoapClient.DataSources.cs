/*
 * Wraps the report server's SOAP operations for cancelling a job and handling data sources in
 * three calling styles on top of a WCF ClientBase channel. For each operation, an explicit
 * ReportingService2005Soap member hands a request message object straight to base.Channel. Public
 * methods with flat parameters build that request, call the explicit member through a cast to the
 * interface, and unpack the response into a ServerInfoHeader return value plus any out values. The
 * event-based XxxAsync methods pass an object[] of arguments to ClientBase.InvokeAsync, which
 * calls the private OnBeginXxx and OnEndXxx helpers and then OnXxxCompleted to raise the matching
 * Completed event. Array positions tie these helpers together, so the order in which arguments are
 * packed must match the order in which they are unpacked.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    
    
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        
        /// <summary>
        /// Advanced browsability only lets editors that honor EditorBrowsableAttribute hide the
        /// member from default completion lists; it changes nothing at run time. The member below
        /// is an explicit interface implementation, reachable only through a
        /// ReportingService2005Soap reference, which is why the public overloads cast this before
        /// calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginCancelJob(CancelJobRequest request, System.AsyncCallback callback, object asyncState) {
            // base.Channel is the proxy ClientBase builds for the contract; callback and
            // asyncState go through untouched, so the caller's callback runs when the reply
            // arrives and sees its own state in the IAsyncResult.
            return base.Channel.BeginCancelJob(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelJob(string JobID, System.AsyncCallback callback, object asyncState) {
            // Wraps the single JobID into the request message the contract expects; a null JobID
            // is not checked here and goes into the request unchanged.
            CancelJobRequest inValue = new CancelJobRequest();
            inValue.JobID = JobID;
            // The cast is needed because the CancelJobRequest overload is an explicit interface
            // member; without it overload resolution sees only this public string overload and the
            // call would not compile.
            return ((ReportingService2005Soap)(this)).BeginCancelJob(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelJobResponse ReportingService2005Soap.EndCancelJob(System.IAsyncResult result) {
            // Must be given the IAsyncResult returned by the matching Begin call; in the begin/end
            // pattern any fault or communication error from the call is rethrown here rather than
            // in Begin.
            return base.Channel.EndCancelJob(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCancelJob(System.IAsyncResult result, out bool CancelJobResult) {
            // Splits the response message: the bool result goes to the out parameter and the
            // ServerInfoHeader becomes the return value, the same shape every flattened End method
            // in this class uses.
            CancelJobResponse retVal = ((ReportingService2005Soap)(this)).EndCancelJob(result);
            CancelJobResult = retVal.CancelJobResult;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginCancelJob(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // BeginOperationDelegate target used by InvokeAsync: index 0 holds the JobID exactly
            // as packed in CancelJobAsync, and the cast to string also accepts null.
            string JobID = ((string)(inValues[0]));
            return this.BeginCancelJob(JobID, callback, asyncState);
        }
        
        private object[] OnEndCancelJob(System.IAsyncResult result) {
            // For bool this yields false; the value is only a starting point and is always
            // overwritten by the out argument of the next call.
            bool CancelJobResult = this.GetDefaultValueForInitialization<bool>();
            ServerInfoHeader retVal = this.EndCancelJob(result, out CancelJobResult);
            // Result order is CancelJobResult at index 0, then ServerInfoHeader at index 1;
            // InvokeAsync hands this array on as e.Results to CancelJobCompletedEventArgs, so
            // reordering it would shift which value each index holds.
            return new object[] {
                    CancelJobResult,
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback once InvokeAsync has finished the call; when nothing is
        /// subscribed to CancelJobCompleted the results, including any error, are dropped without
        /// notice.
        /// </summary>
        private void OnCancelJobCompleted(object state) {
            if ((this.CancelJobCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase passes to this
                // callback; when the call failed, Error carries the exception, and Cancelled and
                // UserState are forwarded as they came.
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelJobCompleted(this, new CancelJobCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CancelJobAsync(string JobID) {
            // Same as the two-argument form with a null userState, so handlers cannot tell
            // concurrent calls apart by UserState.
            this.CancelJobAsync(JobID, null);
        }
        
        /// <remarks/>
        public void CancelJobAsync(string JobID, object userState) {
            // The three delegates are built on the first CancelJobAsync call and kept in instance
            // fields, so later calls on the same client reuse them instead of allocating new ones.
            if ((this.onBeginCancelJobDelegate == null)) {
                this.onBeginCancelJobDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCancelJob);
            }
            if ((this.onEndCancelJobDelegate == null)) {
                this.onEndCancelJobDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCancelJob);
            }
            if ((this.onCancelJobCompletedDelegate == null)) {
                this.onCancelJobCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelJobCompleted);
            }
            // InvokeAsync calls OnBeginCancelJob with this one-element array, OnEndCancelJob when
            // the reply arrives, and then OnCancelJobCompleted with userState carried along; the
            // element order here must match the index read in OnBeginCancelJob.
            base.InvokeAsync(this.onBeginCancelJobDelegate, new object[] {
                        JobID}, this.onEndCancelJobDelegate, this.onCancelJobCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDataSourceResponse ReportingService2005Soap.CreateDataSource(CreateDataSourceRequest request) {
            return base.Channel.CreateDataSource(request);
        }
        
        public ServerInfoHeader CreateDataSource(BatchHeader BatchHeader, string DataSource, string Parent, bool Overwrite, DataSourceDefinition Definition, Property[] Properties) {
            // Copies all six arguments into the request and returns only the ServerInfoHeader,
            // since that is the only member of the response read here.
            CreateDataSourceRequest inValue = new CreateDataSourceRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            inValue.Parent = Parent;
            // Overwrite is sent to the server as given; this client does not check whether a data
            // source named DataSource already exists under Parent.
            inValue.Overwrite = Overwrite;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            CreateDataSourceResponse retVal = ((ReportingService2005Soap)(this)).CreateDataSource(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginCreateDataSource(CreateDataSourceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDataSource(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateDataSource(BatchHeader BatchHeader, string DataSource, string Parent, bool Overwrite, DataSourceDefinition Definition, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            // Same packing as the blocking CreateDataSource, so a field added to the request must
            // be set in both methods or the async path would send it empty.
            CreateDataSourceRequest inValue = new CreateDataSourceRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            inValue.Parent = Parent;
            inValue.Overwrite = Overwrite;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            return ((ReportingService2005Soap)(this)).BeginCreateDataSource(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDataSourceResponse ReportingService2005Soap.EndCreateDataSource(System.IAsyncResult result) {
            return base.Channel.EndCreateDataSource(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateDataSource(System.IAsyncResult result) {
            // Only the ServerInfoHeader is taken from the response; errors from the call surface
            // as an exception from the End call above.
            CreateDataSourceResponse retVal = ((ReportingService2005Soap)(this)).EndCreateDataSource(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginCreateDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unpacks by position: 0 BatchHeader, 1 DataSource, 2 Parent, 3 Overwrite, 4
            // Definition, 5 Properties, mirroring the array built in CreateDataSourceAsync.
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string DataSource = ((string)(inValues[1]));
            string Parent = ((string)(inValues[2]));
            // Unboxing cast: index 3 always holds a boxed bool because CreateDataSourceAsync takes
            // Overwrite as bool; any other object at this position would throw
            // InvalidCastException.
            bool Overwrite = ((bool)(inValues[3]));
            DataSourceDefinition Definition = ((DataSourceDefinition)(inValues[4]));
            Property[] Properties = ((Property[])(inValues[5]));
            return this.BeginCreateDataSource(BatchHeader, DataSource, Parent, Overwrite, Definition, Properties, callback, asyncState);
        }
        
        private object[] OnEndCreateDataSource(System.IAsyncResult result) {
            // Operations without out values return a one-element array with the ServerInfoHeader
            // at index 0, which becomes e.Results for the Completed event.
            ServerInfoHeader retVal = this.EndCreateDataSource(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateDataSourceCompleted(object state) {
            // Raised on the callback InvokeAsync posts; with no subscribers the outcome of the
            // create is not reported anywhere.
            if ((this.CreateDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateDataSourceCompleted(this, new CreateDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CreateDataSourceAsync(BatchHeader BatchHeader, string DataSource, string Parent, bool Overwrite, DataSourceDefinition Definition, Property[] Properties) {
            // Convenience overload that forwards with a null userState.
            this.CreateDataSourceAsync(BatchHeader, DataSource, Parent, Overwrite, Definition, Properties, null);
        }
        
        /// <remarks/>
        public void CreateDataSourceAsync(BatchHeader BatchHeader, string DataSource, string Parent, bool Overwrite, DataSourceDefinition Definition, Property[] Properties, object userState) {
            // Delegates are created once per client instance on first use; every later
            // CreateDataSourceAsync call reuses the same three.
            if ((this.onBeginCreateDataSourceDelegate == null)) {
                this.onBeginCreateDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateDataSource);
            }
            if ((this.onEndCreateDataSourceDelegate == null)) {
                this.onEndCreateDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateDataSource);
            }
            if ((this.onCreateDataSourceCompletedDelegate == null)) {
                this.onCreateDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateDataSourceCompleted);
            }
            // The array order must match OnBeginCreateDataSource; for example, swapping DataSource
            // and Parent here would send the parent path as the data source name without any
            // error, since both are strings and the casts still succeed.
            base.InvokeAsync(this.onBeginCreateDataSourceDelegate, new object[] {
                        BatchHeader,
                        DataSource,
                        Parent,
                        Overwrite,
                        Definition,
                        Properties}, this.onEndCreateDataSourceDelegate, this.onCreateDataSourceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDataSourceContentsResponse ReportingService2005Soap.GetDataSourceContents(GetDataSourceContentsRequest request) {
            // Message-form call on the channel proxy; it returns the full response, from which the
            // flattened overload below extracts Definition and ServerInfoHeader.
            return base.Channel.GetDataSourceContents(request);
        }
        
        public ServerInfoHeader GetDataSourceContents(string DataSource, out DataSourceDefinition Definition) {
            // The request carries only the DataSource path; the definition comes back through the
            // out parameter next to the returned ServerInfoHeader.
            GetDataSourceContentsRequest inValue = new GetDataSourceContentsRequest();
            inValue.DataSource = DataSource;
            GetDataSourceContentsResponse retVal = ((ReportingService2005Soap)(this)).GetDataSourceContents(inValue);
            // Assigned straight from the response with no null check, so callers get whatever
            // definition the response deserialized to.
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetDataSourceContents(GetDataSourceContentsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataSourceContents(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataSourceContents(string DataSource, System.AsyncCallback callback, object asyncState) {
            // Builds the same single-field request as the blocking form; the definition is only
            // available later from EndGetDataSourceContents.
            GetDataSourceContentsRequest inValue = new GetDataSourceContentsRequest();
            inValue.DataSource = DataSource;
            return ((ReportingService2005Soap)(this)).BeginGetDataSourceContents(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDataSourceContentsResponse ReportingService2005Soap.EndGetDataSourceContents(System.IAsyncResult result) {
            return base.Channel.EndGetDataSourceContents(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetDataSourceContents(System.IAsyncResult result, out DataSourceDefinition Definition) {
            // Unpacks the response in the same way as the blocking GetDataSourceContents, out
            // Definition first and header as the return value.
            GetDataSourceContentsResponse retVal = ((ReportingService2005Soap)(this)).EndGetDataSourceContents(result);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginGetDataSourceContents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the only argument packed by GetDataSourceContentsAsync.
            string DataSource = ((string)(inValues[0]));
            return this.BeginGetDataSourceContents(DataSource, callback, asyncState);
        }
        
        private object[] OnEndGetDataSourceContents(System.IAsyncResult result) {
            // For a reference type this starting value is null; the out argument of the next call
            // replaces it.
            DataSourceDefinition Definition = this.GetDefaultValueForInitialization<DataSourceDefinition>();
            ServerInfoHeader retVal = this.EndGetDataSourceContents(result, out Definition);
            // Definition sits at index 0 and the header at index 1, the same out-value-then-header
            // order used by OnEndCancelJob.
            return new object[] {
                    Definition,
                    retVal};
        }
        
        private void OnGetDataSourceContentsCompleted(object state) {
            // Null check avoids invoking an event with no handlers; the wrapped results are passed
            // on exactly as InvokeAsync produced them.
            if ((this.GetDataSourceContentsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataSourceContentsCompleted(this, new GetDataSourceContentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetDataSourceContentsAsync(string DataSource) {
            // Forwards with a null userState.
            this.GetDataSourceContentsAsync(DataSource, null);
        }
        
        /// <remarks/>
        public void GetDataSourceContentsAsync(string DataSource, object userState) {
            // Lazy creation of the three delegates, kept for reuse by later calls on this client.
            if ((this.onBeginGetDataSourceContentsDelegate == null)) {
                this.onBeginGetDataSourceContentsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetDataSourceContents);
            }
            if ((this.onEndGetDataSourceContentsDelegate == null)) {
                this.onEndGetDataSourceContentsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetDataSourceContents);
            }
            if ((this.onGetDataSourceContentsCompletedDelegate == null)) {
                this.onGetDataSourceContentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataSourceContentsCompleted);
            }
            // The single DataSource element lands at index 0, which is where
            // OnBeginGetDataSourceContents reads it.
            base.InvokeAsync(this.onBeginGetDataSourceContentsDelegate, new object[] {
                        DataSource}, this.onEndGetDataSourceContentsDelegate, this.onGetDataSourceContentsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDataSourceContentsResponse ReportingService2005Soap.SetDataSourceContents(SetDataSourceContentsRequest request) {
            // Explicit contract member; the flattened overloads reach it only through a cast to
            // ReportingService2005Soap.
            return base.Channel.SetDataSourceContents(request);
        }
        
        public ServerInfoHeader SetDataSourceContents(BatchHeader BatchHeader, string DataSource, DataSourceDefinition Definition) {
            // Sends a new Definition for the data source at DataSource together with the
            // BatchHeader; the response carries back only a ServerInfoHeader.
            SetDataSourceContentsRequest inValue = new SetDataSourceContentsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            inValue.Definition = Definition;
            SetDataSourceContentsResponse retVal = ((ReportingService2005Soap)(this)).SetDataSourceContents(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetDataSourceContents(SetDataSourceContentsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDataSourceContents(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDataSourceContents(BatchHeader BatchHeader, string DataSource, DataSourceDefinition Definition, System.AsyncCallback callback, object asyncState) {
            // Same three request fields as the blocking SetDataSourceContents, so both must be
            // kept in step when the request changes.
            SetDataSourceContentsRequest inValue = new SetDataSourceContentsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            inValue.Definition = Definition;
            return ((ReportingService2005Soap)(this)).BeginSetDataSourceContents(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDataSourceContentsResponse ReportingService2005Soap.EndSetDataSourceContents(System.IAsyncResult result) {
            return base.Channel.EndSetDataSourceContents(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetDataSourceContents(System.IAsyncResult result) {
            // Returns only the header; a failed update shows up as an exception thrown from this
            // End call.
            SetDataSourceContentsResponse retVal = ((ReportingService2005Soap)(this)).EndSetDataSourceContents(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginSetDataSourceContents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indices 0 to 2 are BatchHeader, DataSource and Definition, in the order
            // SetDataSourceContentsAsync packs them.
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string DataSource = ((string)(inValues[1]));
            DataSourceDefinition Definition = ((DataSourceDefinition)(inValues[2]));
            return this.BeginSetDataSourceContents(BatchHeader, DataSource, Definition, callback, asyncState);
        }
        
        private object[] OnEndSetDataSourceContents(System.IAsyncResult result) {
            // One-element result array holding only the header, since this operation has no out
            // values.
            ServerInfoHeader retVal = this.EndSetDataSourceContents(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetDataSourceContentsCompleted(object state) {
            // Raises SetDataSourceContentsCompleted only when a handler is attached; otherwise the
            // result is discarded.
            if ((this.SetDataSourceContentsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDataSourceContentsCompleted(this, new SetDataSourceContentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetDataSourceContentsAsync(BatchHeader BatchHeader, string DataSource, DataSourceDefinition Definition) {
            // Null userState overload.
            this.SetDataSourceContentsAsync(BatchHeader, DataSource, Definition, null);
        }
        
        /// <remarks/>
        public void SetDataSourceContentsAsync(BatchHeader BatchHeader, string DataSource, DataSourceDefinition Definition, object userState) {
            // Delegates are built on first use and reused afterwards.
            if ((this.onBeginSetDataSourceContentsDelegate == null)) {
                this.onBeginSetDataSourceContentsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetDataSourceContents);
            }
            if ((this.onEndSetDataSourceContentsDelegate == null)) {
                this.onEndSetDataSourceContentsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetDataSourceContents);
            }
            if ((this.onSetDataSourceContentsCompletedDelegate == null)) {
                this.onSetDataSourceContentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDataSourceContentsCompleted);
            }
            // Element order here is what OnBeginSetDataSourceContents reads by index, so it must
            // stay BatchHeader, DataSource, Definition.
            base.InvokeAsync(this.onBeginSetDataSourceContentsDelegate, new object[] {
                        BatchHeader,
                        DataSource,
                        Definition}, this.onEndSetDataSourceContentsDelegate, this.onSetDataSourceContentsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnableDataSourceResponse ReportingService2005Soap.EnableDataSource(EnableDataSourceRequest request) {
            // Message-form call on the proxy; blocks until the reply arrives.
            return base.Channel.EnableDataSource(request);
        }
        
        public ServerInfoHeader EnableDataSource(BatchHeader BatchHeader, string DataSource) {
            // Takes only the batch header and data source path; nothing but the ServerInfoHeader
            // comes back, so success means returning without an exception.
            EnableDataSourceRequest inValue = new EnableDataSourceRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            EnableDataSourceResponse retVal = ((ReportingService2005Soap)(this)).EnableDataSource(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginEnableDataSource(EnableDataSourceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableDataSource(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnableDataSource(BatchHeader BatchHeader, string DataSource, System.AsyncCallback callback, object asyncState) {
            // Builds the same two-field request as the blocking EnableDataSource before starting
            // the call.
            EnableDataSourceRequest inValue = new EnableDataSourceRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            return ((ReportingService2005Soap)(this)).BeginEnableDataSource(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnableDataSourceResponse ReportingService2005Soap.EndEnableDataSource(System.IAsyncResult result) {
            return base.Channel.EndEnableDataSource(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndEnableDataSource(System.IAsyncResult result) {
            // Ends the call and keeps only the header from the response.
            EnableDataSourceResponse retVal = ((ReportingService2005Soap)(this)).EndEnableDataSource(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginEnableDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is BatchHeader and index 1 is DataSource, matching EnableDataSourceAsync.
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string DataSource = ((string)(inValues[1]));
            return this.BeginEnableDataSource(BatchHeader, DataSource, callback, asyncState);
        }
        
        private object[] OnEndEnableDataSource(System.IAsyncResult result) {
            // Header-only result array for the Completed event args.
            ServerInfoHeader retVal = this.EndEnableDataSource(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEnableDataSourceCompleted(object state) {
            // Forwards the outcome to EnableDataSourceCompleted handlers, if any are attached.
            if ((this.EnableDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.EnableDataSourceCompleted(this, new EnableDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void EnableDataSourceAsync(BatchHeader BatchHeader, string DataSource) {
            // Null userState overload.
            this.EnableDataSourceAsync(BatchHeader, DataSource, null);
        }
        
        /// <remarks/>
        public void EnableDataSourceAsync(BatchHeader BatchHeader, string DataSource, object userState) {
            // One-time creation of the three delegates for this operation.
            if ((this.onBeginEnableDataSourceDelegate == null)) {
                this.onBeginEnableDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginEnableDataSource);
            }
            if ((this.onEndEnableDataSourceDelegate == null)) {
                this.onEndEnableDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndEnableDataSource);
            }
            if ((this.onEnableDataSourceCompletedDelegate == null)) {
                this.onEnableDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnableDataSourceCompleted);
            }
            // Two elements, BatchHeader then DataSource, read back by position in
            // OnBeginEnableDataSource.
            base.InvokeAsync(this.onBeginEnableDataSourceDelegate, new object[] {
                        BatchHeader,
                        DataSource}, this.onEndEnableDataSourceDelegate, this.onEnableDataSourceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DisableDataSourceResponse ReportingService2005Soap.DisableDataSource(DisableDataSourceRequest request) {
            // Explicit contract member for disabling; the flattened overloads reach it through a
            // cast to the interface.
            return base.Channel.DisableDataSource(request);
        }
        
        public ServerInfoHeader DisableDataSource(BatchHeader BatchHeader, string DataSource) {
            // Mirrors EnableDataSource with the Disable request and response types; the two differ
            // only in the operation invoked on the channel.
            DisableDataSourceRequest inValue = new DisableDataSourceRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            DisableDataSourceResponse retVal = ((ReportingService2005Soap)(this)).DisableDataSource(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginDisableDataSource(DisableDataSourceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableDataSource(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDisableDataSource(BatchHeader BatchHeader, string DataSource, System.AsyncCallback callback, object asyncState) {
            // Same two request fields as the blocking DisableDataSource.
            DisableDataSourceRequest inValue = new DisableDataSourceRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            return ((ReportingService2005Soap)(this)).BeginDisableDataSource(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DisableDataSourceResponse ReportingService2005Soap.EndDisableDataSource(System.IAsyncResult result) {
            return base.Channel.EndDisableDataSource(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndDisableDataSource(System.IAsyncResult result) {
            // Only the ServerInfoHeader is read from the response.
            DisableDataSourceResponse retVal = ((ReportingService2005Soap)(this)).EndDisableDataSource(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginDisableDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unpacks BatchHeader at index 0 and DataSource at index 1, as DisableDataSourceAsync
            // packed them; both casts also pass null values.
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string DataSource = ((string)(inValues[1]));
            return this.BeginDisableDataSource(BatchHeader, DataSource, callback, asyncState);
        }
        
        private object[] OnEndDisableDataSource(System.IAsyncResult result) {
            // One-element result array with the header.
            ServerInfoHeader retVal = this.EndDisableDataSource(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDisableDataSourceCompleted(object state) {
            // Raises DisableDataSourceCompleted when handlers exist; Error in the args carries any
            // failure.
            if ((this.DisableDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.DisableDataSourceCompleted(this, new DisableDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DisableDataSourceAsync(BatchHeader BatchHeader, string DataSource) {
            // Null userState overload.
            this.DisableDataSourceAsync(BatchHeader, DataSource, null);
        }
        
        /// <remarks/>
        public void DisableDataSourceAsync(BatchHeader BatchHeader, string DataSource, object userState) {
            // Delegates for this operation are created once and then reused.
            if ((this.onBeginDisableDataSourceDelegate == null)) {
                this.onBeginDisableDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginDisableDataSource);
            }
            if ((this.onEndDisableDataSourceDelegate == null)) {
                this.onEndDisableDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndDisableDataSource);
            }
            if ((this.onDisableDataSourceCompletedDelegate == null)) {
                this.onDisableDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDisableDataSourceCompleted);
            }
            // Order BatchHeader, DataSource must match the indices used in
            // OnBeginDisableDataSource.
            base.InvokeAsync(this.onBeginDisableDataSourceDelegate, new object[] {
                        BatchHeader,
                        DataSource}, this.onEndDisableDataSourceDelegate, this.onDisableDataSourceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetItemDataSourcesResponse ReportingService2005Soap.SetItemDataSources(SetItemDataSourcesRequest request) {
            // Message-form call that sets the data sources used by an item.
            return base.Channel.SetItemDataSources(request);
        }
        
        public ServerInfoHeader SetItemDataSources(BatchHeader BatchHeader, string Item, DataSource[] DataSources) {
            // The DataSources array goes into the request as the caller passed it, null or empty
            // included; only the header is returned.
            SetItemDataSourcesRequest inValue = new SetItemDataSourcesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Item = Item;
            inValue.DataSources = DataSources;
            SetItemDataSourcesResponse retVal = ((ReportingService2005Soap)(this)).SetItemDataSources(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetItemDataSources(SetItemDataSourcesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetItemDataSources(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetItemDataSources(BatchHeader BatchHeader, string Item, DataSource[] DataSources, System.AsyncCallback callback, object asyncState) {
            // Packs the same three fields as the blocking SetItemDataSources.
            SetItemDataSourcesRequest inValue = new SetItemDataSourcesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Item = Item;
            inValue.DataSources = DataSources;
            return ((ReportingService2005Soap)(this)).BeginSetItemDataSources(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetItemDataSourcesResponse ReportingService2005Soap.EndSetItemDataSources(System.IAsyncResult result) {
            return base.Channel.EndSetItemDataSources(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetItemDataSources(System.IAsyncResult result) {
            // Ends the call and returns the header; errors are rethrown here.
            SetItemDataSourcesResponse retVal = ((ReportingService2005Soap)(this)).EndSetItemDataSources(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginSetItemDataSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indices 0 to 2 hold BatchHeader, Item and DataSources, in the order
            // SetItemDataSourcesAsync packs them.
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Item = ((string)(inValues[1]));
            // A null DataSources element passes this cast, so it reaches the request unchanged.
            DataSource[] DataSources = ((DataSource[])(inValues[2]));
            return this.BeginSetItemDataSources(BatchHeader, Item, DataSources, callback, asyncState);
        }
        
        private object[] OnEndSetItemDataSources(System.IAsyncResult result) {
            // Header-only result array, since the operation has no out values.
            ServerInfoHeader retVal = this.EndSetItemDataSources(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetItemDataSourcesCompleted(object state) {
            // Raises SetItemDataSourcesCompleted only when a handler is attached.
            if ((this.SetItemDataSourcesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetItemDataSourcesCompleted(this, new SetItemDataSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetItemDataSourcesAsync(BatchHeader BatchHeader, string Item, DataSource[] DataSources) {
            // Null userState overload.
            this.SetItemDataSourcesAsync(BatchHeader, Item, DataSources, null);
        }
        
        /// <remarks/>
        public void SetItemDataSourcesAsync(BatchHeader BatchHeader, string Item, DataSource[] DataSources, object userState) {
            // Lazy one-time creation of the three delegates for this operation.
            if ((this.onBeginSetItemDataSourcesDelegate == null)) {
                this.onBeginSetItemDataSourcesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetItemDataSources);
            }
            if ((this.onEndSetItemDataSourcesDelegate == null)) {
                this.onEndSetItemDataSourcesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetItemDataSources);
            }
            if ((this.onSetItemDataSourcesCompletedDelegate == null)) {
                this.onSetItemDataSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetItemDataSourcesCompleted);
            }
            // Three elements in the order OnBeginSetItemDataSources reads them; swapping Item with
            // another argument would fail its cast at run time rather than at compile time.
            base.InvokeAsync(this.onBeginSetItemDataSourcesDelegate, new object[] {
                        BatchHeader,
                        Item,
                        DataSources}, this.onEndSetItemDataSourcesDelegate, this.onSetItemDataSourcesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemDataSourcesResponse ReportingService2005Soap.GetItemDataSources(GetItemDataSourcesRequest request) {
            // Message-form call that reads the data sources an item uses.
            return base.Channel.GetItemDataSources(request);
        }
        
        public ServerInfoHeader GetItemDataSources(string Item, out DataSource[] DataSources) {
            // The request carries only the Item path and no batch header; the item's data sources
            // come back through the out array beside the returned ServerInfoHeader.
            GetItemDataSourcesRequest inValue = new GetItemDataSourcesRequest();
            inValue.Item = Item;
            GetItemDataSourcesResponse retVal = ((ReportingService2005Soap)(this)).GetItemDataSources(inValue);
            // Assigned straight from the response, so the caller receives the array the response
            // holds without copying or null checking.
            DataSources = retVal.DataSources;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetItemDataSources(GetItemDataSourcesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItemDataSources(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemDataSources(string Item, System.AsyncCallback callback, object asyncState) {
            // Builds the single-field request; the data sources are available only once the
            // matching End call returns.
            GetItemDataSourcesRequest inValue = new GetItemDataSourcesRequest();
            inValue.Item = Item;
            return ((ReportingService2005Soap)(this)).BeginGetItemDataSources(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemDataSourcesResponse ReportingService2005Soap.EndGetItemDataSources(System.IAsyncResult result) {
            // Returns the whole response message; callers of this form read DataSources and
            // ServerInfoHeader from it themselves.
            return base.Channel.EndGetItemDataSources(result);
        }
    }
}
