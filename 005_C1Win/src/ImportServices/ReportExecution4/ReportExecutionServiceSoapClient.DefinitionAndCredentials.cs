namespace C1.Win.ImportServices.ReportExecution4 {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.ComponentModel;


    public partial class ReportExecutionServiceSoapClient : System.ServiceModel.ClientBase<ReportExecutionServiceSoap>, ReportExecutionServiceSoap {
        /// <summary>
        /// Starts LoadReport2 without blocking. The three flat arguments are copied into a
        /// LoadReport2Request and passed to the explicit interface Begin member, which hands it to
        /// the channel. The callback and asyncState travel through unchanged, so the caller's
        /// callback receives the IAsyncResult that must later go to EndLoadReport2 on this same
        /// client instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadReport2(TrustedUserHeader TrustedUserHeader, string Report, string HistoryID, System.AsyncCallback callback, object asyncState) {
            LoadReport2Request inValue = new LoadReport2Request();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Report = Report;
            inValue.HistoryID = HistoryID;
            // The cast is required because the request-taking Begin member is an explicit
            // interface implementation, reachable only through the interface type; without the
            // cast no accessible overload on this class accepts a request object.
            return ((ReportExecutionServiceSoap)(this)).BeginLoadReport2(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the whole response message. A fault returned by
        /// the service is thrown when this End call runs, so callers of the flat End overload see
        /// it there.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadReport2Response ReportExecutionServiceSoap.EndLoadReport2(System.IAsyncResult result) {
            return base.Channel.EndLoadReport2(result);
        }
        
        /// <summary>
        /// Splits the response message into parts. ServerInfoHeader and ExecutionInfo2 go to out
        /// parameters, and the ExecutionHeader is returned. ExecutionHeader is also the type that
        /// SetExecutionCredentials and SetExecutionParameters take as their first argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ExecutionHeader EndLoadReport2(System.IAsyncResult result, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo2 executionInfo) {
            LoadReport2Response retVal = ((ReportExecutionServiceSoap)(this)).EndLoadReport2(result);
            ServerInfoHeader = retVal.ServerInfoHeader;
            executionInfo = retVal.executionInfo;
            return retVal.ExecutionHeader;
        }
        
        /// <summary>
        /// BeginOperationDelegate target used by LoadReport2Async. It reads the argument array by
        /// position: [0] TrustedUserHeader, [1] Report, [2] HistoryID. A non-null value of the
        /// wrong type in slot 0 throws InvalidCastException, but swapping slots 1 and 2 would go
        /// unnoticed because both are strings.
        /// </summary>
        private System.IAsyncResult OnBeginLoadReport2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            string HistoryID = ((string)(inValues[2]));
            return this.BeginLoadReport2(TrustedUserHeader, Report, HistoryID, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate target. The locals are seeded with GetDefaultValueForInitialization
        /// even though the out call assigns both. The array puts out values first and the return
        /// value last: Results[0] is ServerInfoHeader, [1] is ExecutionInfo2 and [2] is
        /// ExecutionHeader. LoadReport2CompletedEventArgs receives this layout as its results.
        /// </summary>
        private object[] OnEndLoadReport2(System.IAsyncResult result) {
            ServerInfoHeader ServerInfoHeader = this.GetDefaultValueForInitialization<ServerInfoHeader>();
            ExecutionInfo2 executionInfo = this.GetDefaultValueForInitialization<ExecutionInfo2>();
            ExecutionHeader ExecutionHeader = this.EndLoadReport2(result, out ServerInfoHeader, out executionInfo);
            return new object[] {
                    ServerInfoHeader,
                    executionInfo,
                    ExecutionHeader};
        }
        
        /// <summary>
        /// SendOrPostCallback target that ClientBase runs once the operation finishes, passing an
        /// InvokeAsyncCompletedEventArgs as state. If nothing is subscribed to
        /// LoadReport2Completed, the outcome, including any error, is dropped without notice.
        /// </summary>
        private void OnLoadReport2Completed(object state) {
            if ((this.LoadReport2Completed != null)) {
                System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the typed event args, so
                // a handler should check Error before reading the results.
                this.LoadReport2Completed(this, new LoadReport2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell overlapping LoadReport2 calls apart by
        /// UserState.
        /// </summary>
        public void LoadReport2Async(TrustedUserHeader TrustedUserHeader, string Report, string HistoryID) {
            this.LoadReport2Async(TrustedUserHeader, Report, HistoryID, null);
        }
        
        /// <summary>
        /// Event-based entry point that returns at once; the result is delivered only through
        /// LoadReport2Completed. The three delegates are built on first use, stored in fields, and
        /// reused by later calls on this client.
        /// </summary>
        public void LoadReport2Async(TrustedUserHeader TrustedUserHeader, string Report, string HistoryID, object userState) {
            if ((this.onBeginLoadReport2Delegate == null)) {
                this.onBeginLoadReport2Delegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate(this.OnBeginLoadReport2);
            }
            if ((this.onEndLoadReport2Delegate == null)) {
                this.onEndLoadReport2Delegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate(this.OnEndLoadReport2);
            }
            if ((this.onLoadReport2CompletedDelegate == null)) {
                this.onLoadReport2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadReport2Completed);
            }
            // InvokeAsync runs the begin delegate with the packed array, then the end delegate
            // when the channel completes. It posts the completed delegate through the
            // synchronization context captured for this call, so a call made on a Windows Forms UI
            // thread gets its event on that thread. The element order here must match the casts in
            // OnBeginLoadReport2.
            base.InvokeAsync(this.onBeginLoadReport2Delegate, new object[] {
                        TrustedUserHeader,
                        Report,
                        HistoryID}, this.onEndLoadReport2Delegate, this.onLoadReport2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: the calling thread waits until the channel returns the
        /// LoadReportDefinitionResponse or throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadReportDefinitionResponse ReportExecutionServiceSoap.LoadReportDefinition(LoadReportDefinitionRequest request) {
            return base.Channel.LoadReportDefinition(request);
        }
        
        /// <summary>
        /// Loads a report from its definition bytes rather than from a name. Definition is placed
        /// in the request as given, with no checks here. The response supplies the ExecutionHeader
        /// as the return value and the ServerInfoHeader, ExecutionInfo and Warning array as outs.
        /// </summary>
        public ExecutionHeader LoadReportDefinition(TrustedUserHeader TrustedUserHeader, byte[] Definition, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo executionInfo, out Warning[] warnings) {
            LoadReportDefinitionRequest inValue = new LoadReportDefinitionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Definition = Definition;
            LoadReportDefinitionResponse retVal = ((ReportExecutionServiceSoap)(this)).LoadReportDefinition(inValue);
            ServerInfoHeader = retVal.ServerInfoHeader;
            executionInfo = retVal.executionInfo;
            warnings = retVal.warnings;
            return retVal.ExecutionHeader;
        }
        
        /// <summary>
        /// Hands the request, callback and state straight to the channel. The IAsyncResult it
        /// returns is the one EndLoadReportDefinition expects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginLoadReportDefinition(LoadReportDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadReportDefinition(request, callback, asyncState);
        }
        
        /// <summary>
        /// Flat-parameter Begin form. It fills the request exactly as the blocking
        /// LoadReportDefinition does, so both paths send the same message for the same arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadReportDefinition(TrustedUserHeader TrustedUserHeader, byte[] Definition, System.AsyncCallback callback, object asyncState) {
            LoadReportDefinitionRequest inValue = new LoadReportDefinitionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Definition = Definition;
            return ((ReportExecutionServiceSoap)(this)).BeginLoadReportDefinition(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the channel operation started by BeginLoadReportDefinition and returns the full
        /// response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadReportDefinitionResponse ReportExecutionServiceSoap.EndLoadReportDefinition(System.IAsyncResult result) {
            return base.Channel.EndLoadReportDefinition(result);
        }
        
        /// <summary>
        /// Unpacks the response the same way as the blocking LoadReportDefinition, including the
        /// Warning array, so switching calling styles yields the same four values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ExecutionHeader EndLoadReportDefinition(System.IAsyncResult result, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo executionInfo, out Warning[] warnings) {
            LoadReportDefinitionResponse retVal = ((ReportExecutionServiceSoap)(this)).EndLoadReportDefinition(result);
            ServerInfoHeader = retVal.ServerInfoHeader;
            executionInfo = retVal.executionInfo;
            warnings = retVal.warnings;
            return retVal.ExecutionHeader;
        }
        
        /// <summary>
        /// Reads [0] TrustedUserHeader and [1] Definition, matching the two-element array built by
        /// LoadReportDefinitionAsync; a longer array would have its extra slots ignored.
        /// </summary>
        private System.IAsyncResult OnBeginLoadReportDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            byte[] Definition = ((byte[])(inValues[1]));
            return this.BeginLoadReportDefinition(TrustedUserHeader, Definition, callback, asyncState);
        }
        
        /// <summary>
        /// Packs four outputs: Results[0] ServerInfoHeader, [1] ExecutionInfo, [2] Warning[], [3]
        /// ExecutionHeader. For example, LoadReportDefinitionAsync(h, bytes, "a") builds {h,
        /// bytes}, OnBeginLoadReportDefinition reads them back, and on completion this array
        /// reaches LoadReportDefinitionCompletedEventArgs with UserState "a".
        /// </summary>
        private object[] OnEndLoadReportDefinition(System.IAsyncResult result) {
            ServerInfoHeader ServerInfoHeader = this.GetDefaultValueForInitialization<ServerInfoHeader>();
            ExecutionInfo executionInfo = this.GetDefaultValueForInitialization<ExecutionInfo>();
            Warning[] warnings = this.GetDefaultValueForInitialization<Warning[]>();
            ExecutionHeader ExecutionHeader = this.EndLoadReportDefinition(result, out ServerInfoHeader, out executionInfo, out warnings);
            return new object[] {
                    ServerInfoHeader,
                    executionInfo,
                    warnings,
                    ExecutionHeader};
        }
        
        /// <summary>
        /// Relays completion as LoadReportDefinitionCompletedEventArgs, using the same
        /// null-subscriber check as the other operations; with no handler attached, nothing is
        /// reported.
        /// </summary>
        private void OnLoadReportDefinitionCompleted(object state) {
            if ((this.LoadReportDefinitionCompleted != null)) {
                System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadReportDefinitionCompleted(this, new LoadReportDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes null as userState.
        /// </summary>
        public void LoadReportDefinitionAsync(TrustedUserHeader TrustedUserHeader, byte[] Definition) {
            this.LoadReportDefinitionAsync(TrustedUserHeader, Definition, null);
        }
        
        /// <summary>
        /// Starts the definition load without blocking. Each of the three delegate fields is filled
        /// only when null, so repeated calls reuse the same delegate objects.
        /// </summary>
        public void LoadReportDefinitionAsync(TrustedUserHeader TrustedUserHeader, byte[] Definition, object userState) {
            if ((this.onBeginLoadReportDefinitionDelegate == null)) {
                this.onBeginLoadReportDefinitionDelegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate(this.OnBeginLoadReportDefinition);
            }
            if ((this.onEndLoadReportDefinitionDelegate == null)) {
                this.onEndLoadReportDefinitionDelegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate(this.OnEndLoadReportDefinition);
            }
            if ((this.onLoadReportDefinitionCompletedDelegate == null)) {
                this.onLoadReportDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadReportDefinitionCompleted);
            }
            // The two-element array here is what OnBeginLoadReportDefinition indexes as [0] and
            // [1].
            base.InvokeAsync(this.onBeginLoadReportDefinitionDelegate, new object[] {
                        TrustedUserHeader,
                        Definition}, this.onEndLoadReportDefinitionDelegate, this.onLoadReportDefinitionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the version-2 definition request to the channel. The request carries the same
        /// two fields as LoadReportDefinition, but the response holds ExecutionInfo2 instead of
        /// ExecutionInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadReportDefinition2Response ReportExecutionServiceSoap.LoadReportDefinition2(LoadReportDefinition2Request request) {
            return base.Channel.LoadReportDefinition2(request);
        }
        
        /// <summary>
        /// Blocking version-2 load from definition bytes. It returns the ExecutionHeader and fills
        /// ServerInfoHeader, ExecutionInfo2 and the Warning array from the response.
        /// </summary>
        public ExecutionHeader LoadReportDefinition2(TrustedUserHeader TrustedUserHeader, byte[] Definition, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo2 executionInfo, out Warning[] warnings) {
            LoadReportDefinition2Request inValue = new LoadReportDefinition2Request();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Definition = Definition;
            LoadReportDefinition2Response retVal = ((ReportExecutionServiceSoap)(this)).LoadReportDefinition2(inValue);
            ServerInfoHeader = retVal.ServerInfoHeader;
            executionInfo = retVal.executionInfo;
            warnings = retVal.warnings;
            return retVal.ExecutionHeader;
        }
        
        /// <summary>
        /// Passes the version-2 request through to the channel's Begin operation along with the
        /// caller's callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginLoadReportDefinition2(LoadReportDefinition2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadReportDefinition2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a LoadReportDefinition2Request from flat arguments and starts it through the
        /// explicit interface member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadReportDefinition2(TrustedUserHeader TrustedUserHeader, byte[] Definition, System.AsyncCallback callback, object asyncState) {
            LoadReportDefinition2Request inValue = new LoadReportDefinition2Request();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Definition = Definition;
            return ((ReportExecutionServiceSoap)(this)).BeginLoadReportDefinition2(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the version-2 channel operation and returns its response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadReportDefinition2Response ReportExecutionServiceSoap.EndLoadReportDefinition2(System.IAsyncResult result) {
            return base.Channel.EndLoadReportDefinition2(result);
        }
        
        /// <summary>
        /// Copies the three out values and returns the ExecutionHeader, mirroring the blocking
        /// LoadReportDefinition2.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ExecutionHeader EndLoadReportDefinition2(System.IAsyncResult result, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo2 executionInfo, out Warning[] warnings) {
            LoadReportDefinition2Response retVal = ((ReportExecutionServiceSoap)(this)).EndLoadReportDefinition2(result);
            ServerInfoHeader = retVal.ServerInfoHeader;
            executionInfo = retVal.executionInfo;
            warnings = retVal.warnings;
            return retVal.ExecutionHeader;
        }
        
        /// <summary>
        /// Unpacks [0] TrustedUserHeader and [1] Definition in the order LoadReportDefinition2Async
        /// packs them.
        /// </summary>
        private System.IAsyncResult OnBeginLoadReportDefinition2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            byte[] Definition = ((byte[])(inValues[1]));
            return this.BeginLoadReportDefinition2(TrustedUserHeader, Definition, callback, asyncState);
        }
        
        /// <summary>
        /// Uses the same four-slot layout as OnEndLoadReportDefinition, except that Results[1]
        /// holds an ExecutionInfo2.
        /// </summary>
        private object[] OnEndLoadReportDefinition2(System.IAsyncResult result) {
            ServerInfoHeader ServerInfoHeader = this.GetDefaultValueForInitialization<ServerInfoHeader>();
            ExecutionInfo2 executionInfo = this.GetDefaultValueForInitialization<ExecutionInfo2>();
            Warning[] warnings = this.GetDefaultValueForInitialization<Warning[]>();
            ExecutionHeader ExecutionHeader = this.EndLoadReportDefinition2(result, out ServerInfoHeader, out executionInfo, out warnings);
            return new object[] {
                    ServerInfoHeader,
                    executionInfo,
                    warnings,
                    ExecutionHeader};
        }
        
        /// <summary>
        /// Raises LoadReportDefinition2Completed on the posted context, or does nothing when no
        /// handler is attached.
        /// </summary>
        private void OnLoadReportDefinition2Completed(object state) {
            if ((this.LoadReportDefinition2Completed != null)) {
                System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadReportDefinition2Completed(this, new LoadReportDefinition2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void LoadReportDefinition2Async(TrustedUserHeader TrustedUserHeader, byte[] Definition) {
            this.LoadReportDefinition2Async(TrustedUserHeader, Definition, null);
        }
        
        /// <summary>
        /// Event-based version-2 definition load. The delegates are created lazily, and the outcome
        /// is reported only through LoadReportDefinition2Completed.
        /// </summary>
        public void LoadReportDefinition2Async(TrustedUserHeader TrustedUserHeader, byte[] Definition, object userState) {
            if ((this.onBeginLoadReportDefinition2Delegate == null)) {
                this.onBeginLoadReportDefinition2Delegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate(this.OnBeginLoadReportDefinition2);
            }
            if ((this.onEndLoadReportDefinition2Delegate == null)) {
                this.onEndLoadReportDefinition2Delegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate(this.OnEndLoadReportDefinition2);
            }
            if ((this.onLoadReportDefinition2CompletedDelegate == null)) {
                this.onLoadReportDefinition2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadReportDefinition2Completed);
            }
            // Array order, header first and bytes second, must match the casts in
            // OnBeginLoadReportDefinition2.
            base.InvokeAsync(this.onBeginLoadReportDefinition2Delegate, new object[] {
                        TrustedUserHeader,
                        Definition}, this.onEndLoadReportDefinition2Delegate, this.onLoadReportDefinition2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking channel call for the credentials request; it returns the whole response
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionCredentialsResponse ReportExecutionServiceSoap.SetExecutionCredentials(SetExecutionCredentialsRequest request) {
            return base.Channel.SetExecutionCredentials(request);
        }
        
        /// <summary>
        /// Sends data-source credentials for an execution identified by an ExecutionHeader, such as
        /// one returned by the Load methods. The roles are reversed compared with those methods:
        /// ExecutionHeader is an input, ServerInfoHeader is the return value, and ExecutionInfo is
        /// the only out. The Credentials array is placed in the request as given.
        /// </summary>
        public ServerInfoHeader SetExecutionCredentials(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, DataSourceCredentials[] Credentials, out ExecutionInfo executionInfo) {
            SetExecutionCredentialsRequest inValue = new SetExecutionCredentialsRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Credentials = Credentials;
            SetExecutionCredentialsResponse retVal = ((ReportExecutionServiceSoap)(this)).SetExecutionCredentials(inValue);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the credentials request on the channel without blocking.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginSetExecutionCredentials(SetExecutionCredentialsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExecutionCredentials(request, callback, asyncState);
        }
        
        /// <summary>
        /// Flat-parameter Begin form that fills all three request fields before delegating through
        /// the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExecutionCredentials(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, DataSourceCredentials[] Credentials, System.AsyncCallback callback, object asyncState) {
            SetExecutionCredentialsRequest inValue = new SetExecutionCredentialsRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Credentials = Credentials;
            return ((ReportExecutionServiceSoap)(this)).BeginSetExecutionCredentials(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the credentials request and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionCredentialsResponse ReportExecutionServiceSoap.EndSetExecutionCredentials(System.IAsyncResult result) {
            return base.Channel.EndSetExecutionCredentials(result);
        }
        
        /// <summary>
        /// Returns ServerInfoHeader and sets ExecutionInfo from the response; no ExecutionHeader
        /// comes back, because it was an input.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetExecutionCredentials(System.IAsyncResult result, out ExecutionInfo executionInfo) {
            SetExecutionCredentialsResponse retVal = ((ReportExecutionServiceSoap)(this)).EndSetExecutionCredentials(result);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Positions are [0] ExecutionHeader, [1] TrustedUserHeader, [2] Credentials. Swapping the
        /// two headers with non-null values would throw InvalidCastException here.
        /// </summary>
        private System.IAsyncResult OnBeginSetExecutionCredentials(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader ExecutionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            DataSourceCredentials[] Credentials = ((DataSourceCredentials[])(inValues[2]));
            return this.BeginSetExecutionCredentials(ExecutionHeader, TrustedUserHeader, Credentials, callback, asyncState);
        }
        
        /// <summary>
        /// Packs two outputs: Results[0] ExecutionInfo and [1] ServerInfoHeader. The out value
        /// again comes before the return value, as in the Load operations.
        /// </summary>
        private object[] OnEndSetExecutionCredentials(System.IAsyncResult result) {
            ExecutionInfo executionInfo = this.GetDefaultValueForInitialization<ExecutionInfo>();
            ServerInfoHeader ServerInfoHeader = this.EndSetExecutionCredentials(result, out executionInfo);
            return new object[] {
                    executionInfo,
                    ServerInfoHeader};
        }
        
        /// <summary>
        /// Turns the ClientBase completion state into SetExecutionCredentialsCompletedEventArgs and
        /// raises the event only if a handler is attached.
        /// </summary>
        private void OnSetExecutionCredentialsCompleted(object state) {
            if ((this.SetExecutionCredentialsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExecutionCredentialsCompleted(this, new SetExecutionCredentialsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState; it passes null.
        /// </summary>
        public void SetExecutionCredentialsAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, DataSourceCredentials[] Credentials) {
            this.SetExecutionCredentialsAsync(ExecutionHeader, TrustedUserHeader, Credentials, null);
        }
        
        /// <summary>
        /// Event-based credentials call. The three delegate fields are initialised on first use,
        /// and the three-element array below feeds OnBeginSetExecutionCredentials.
        /// </summary>
        public void SetExecutionCredentialsAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, DataSourceCredentials[] Credentials, object userState) {
            if ((this.onBeginSetExecutionCredentialsDelegate == null)) {
                this.onBeginSetExecutionCredentialsDelegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate(this.OnBeginSetExecutionCredentials);
            }
            if ((this.onEndSetExecutionCredentialsDelegate == null)) {
                this.onEndSetExecutionCredentialsDelegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate(this.OnEndSetExecutionCredentials);
            }
            if ((this.onSetExecutionCredentialsCompletedDelegate == null)) {
                this.onSetExecutionCredentialsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExecutionCredentialsCompleted);
            }
            // Array order must stay ExecutionHeader, TrustedUserHeader, Credentials to match the
            // indexes read in OnBeginSetExecutionCredentials.
            base.InvokeAsync(this.onBeginSetExecutionCredentialsDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        Credentials}, this.onEndSetExecutionCredentialsDelegate, this.onSetExecutionCredentialsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the version-2 credentials request to the channel and blocks for its response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionCredentials2Response ReportExecutionServiceSoap.SetExecutionCredentials2(SetExecutionCredentials2Request request) {
            return base.Channel.SetExecutionCredentials2(request);
        }
        
        /// <summary>
        /// Same inputs as SetExecutionCredentials, but the out value is an ExecutionInfo2 taken
        /// from the version-2 response.
        /// </summary>
        public ServerInfoHeader SetExecutionCredentials2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, DataSourceCredentials[] Credentials, out ExecutionInfo2 executionInfo) {
            SetExecutionCredentials2Request inValue = new SetExecutionCredentials2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Credentials = Credentials;
            SetExecutionCredentials2Response retVal = ((ReportExecutionServiceSoap)(this)).SetExecutionCredentials2(inValue);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begins the version-2 credentials request on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginSetExecutionCredentials2(SetExecutionCredentials2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExecutionCredentials2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the version-2 credentials request from the three flat arguments and starts it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExecutionCredentials2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, DataSourceCredentials[] Credentials, System.AsyncCallback callback, object asyncState) {
            SetExecutionCredentials2Request inValue = new SetExecutionCredentials2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Credentials = Credentials;
            return ((ReportExecutionServiceSoap)(this)).BeginSetExecutionCredentials2(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the version-2 credentials request and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionCredentials2Response ReportExecutionServiceSoap.EndSetExecutionCredentials2(System.IAsyncResult result) {
            return base.Channel.EndSetExecutionCredentials2(result);
        }
        
        /// <summary>
        /// Extracts ExecutionInfo2 as the out value and returns ServerInfoHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetExecutionCredentials2(System.IAsyncResult result, out ExecutionInfo2 executionInfo) {
            SetExecutionCredentials2Response retVal = ((ReportExecutionServiceSoap)(this)).EndSetExecutionCredentials2(result);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Same three-slot layout as OnBeginSetExecutionCredentials, feeding the version-2 Begin
        /// form.
        /// </summary>
        private System.IAsyncResult OnBeginSetExecutionCredentials2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader ExecutionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            DataSourceCredentials[] Credentials = ((DataSourceCredentials[])(inValues[2]));
            return this.BeginSetExecutionCredentials2(ExecutionHeader, TrustedUserHeader, Credentials, callback, asyncState);
        }
        
        /// <summary>
        /// Results[0] is ExecutionInfo2 and [1] is ServerInfoHeader.
        /// </summary>
        private object[] OnEndSetExecutionCredentials2(System.IAsyncResult result) {
            ExecutionInfo2 executionInfo = this.GetDefaultValueForInitialization<ExecutionInfo2>();
            ServerInfoHeader ServerInfoHeader = this.EndSetExecutionCredentials2(result, out executionInfo);
            return new object[] {
                    executionInfo,
                    ServerInfoHeader};
        }
        
        /// <summary>
        /// Raises SetExecutionCredentials2Completed with the copied results, error, cancel flag and
        /// user state, if subscribed.
        /// </summary>
        private void OnSetExecutionCredentials2Completed(object state) {
            if ((this.SetExecutionCredentials2Completed != null)) {
                System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExecutionCredentials2Completed(this, new SetExecutionCredentials2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calls the full overload with a null userState.
        /// </summary>
        public void SetExecutionCredentials2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, DataSourceCredentials[] Credentials) {
            this.SetExecutionCredentials2Async(ExecutionHeader, TrustedUserHeader, Credentials, null);
        }
        
        /// <summary>
        /// Event-based version-2 credentials call, sharing the lazy delegate setup used by the
        /// other Async methods.
        /// </summary>
        public void SetExecutionCredentials2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, DataSourceCredentials[] Credentials, object userState) {
            if ((this.onBeginSetExecutionCredentials2Delegate == null)) {
                this.onBeginSetExecutionCredentials2Delegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate(this.OnBeginSetExecutionCredentials2);
            }
            if ((this.onEndSetExecutionCredentials2Delegate == null)) {
                this.onEndSetExecutionCredentials2Delegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate(this.OnEndSetExecutionCredentials2);
            }
            if ((this.onSetExecutionCredentials2CompletedDelegate == null)) {
                this.onSetExecutionCredentials2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExecutionCredentials2Completed);
            }
            // This three-element array is read back by OnBeginSetExecutionCredentials2 in the same
            // order.
            base.InvokeAsync(this.onBeginSetExecutionCredentials2Delegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        Credentials}, this.onEndSetExecutionCredentials2Delegate, this.onSetExecutionCredentials2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking channel call that sends the parameter request and returns the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionParametersResponse ReportExecutionServiceSoap.SetExecutionParameters(SetExecutionParametersRequest request) {
            return base.Channel.SetExecutionParameters(request);
        }
        
        /// <summary>
        /// Sets report parameter values on an execution identified by ExecutionHeader.
        /// ParameterLanguage travels in the same request as the ParameterValue array and is passed
        /// through without checks. Like the credentials calls, it returns ServerInfoHeader and
        /// reports ExecutionInfo as an out.
        /// </summary>
        public ServerInfoHeader SetExecutionParameters(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, ParameterValue[] Parameters, string ParameterLanguage, out ExecutionInfo executionInfo) {
            SetExecutionParametersRequest inValue = new SetExecutionParametersRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Parameters = Parameters;
            inValue.ParameterLanguage = ParameterLanguage;
            SetExecutionParametersResponse retVal = ((ReportExecutionServiceSoap)(this)).SetExecutionParameters(inValue);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the parameter request on the channel with the caller's callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginSetExecutionParameters(SetExecutionParametersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExecutionParameters(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills all four request fields, including ParameterLanguage, then starts the call through
        /// the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExecutionParameters(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, ParameterValue[] Parameters, string ParameterLanguage, System.AsyncCallback callback, object asyncState) {
            SetExecutionParametersRequest inValue = new SetExecutionParametersRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Parameters = Parameters;
            inValue.ParameterLanguage = ParameterLanguage;
            return ((ReportExecutionServiceSoap)(this)).BeginSetExecutionParameters(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the parameter request and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionParametersResponse ReportExecutionServiceSoap.EndSetExecutionParameters(System.IAsyncResult result) {
            return base.Channel.EndSetExecutionParameters(result);
        }
        
        /// <summary>
        /// Splits the response into the ExecutionInfo out value and the returned ServerInfoHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetExecutionParameters(System.IAsyncResult result, out ExecutionInfo executionInfo) {
            SetExecutionParametersResponse retVal = ((ReportExecutionServiceSoap)(this)).EndSetExecutionParameters(result);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Four slots: [0] ExecutionHeader, [1] TrustedUserHeader, [2] ParameterValue[] and [3]
        /// ParameterLanguage. Slot 3 is the only string, so a misplaced array there would throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSetExecutionParameters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader ExecutionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            ParameterValue[] Parameters = ((ParameterValue[])(inValues[2]));
            string ParameterLanguage = ((string)(inValues[3]));
            return this.BeginSetExecutionParameters(ExecutionHeader, TrustedUserHeader, Parameters, ParameterLanguage, callback, asyncState);
        }
        
        /// <summary>
        /// Packs Results[0] ExecutionInfo and [1] ServerInfoHeader for
        /// SetExecutionParametersCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetExecutionParameters(System.IAsyncResult result) {
            ExecutionInfo executionInfo = this.GetDefaultValueForInitialization<ExecutionInfo>();
            ServerInfoHeader ServerInfoHeader = this.EndSetExecutionParameters(result, out executionInfo);
            return new object[] {
                    executionInfo,
                    ServerInfoHeader};
        }
        
        /// <summary>
        /// Completion relay for the parameter call; when no handler is attached, the result and any
        /// error are discarded.
        /// </summary>
        private void OnSetExecutionParametersCompleted(object state) {
            if ((this.SetExecutionParametersCompleted != null)) {
                System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExecutionParametersCompleted(this, new SetExecutionParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState through to the full overload.
        /// </summary>
        public void SetExecutionParametersAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, ParameterValue[] Parameters, string ParameterLanguage) {
            this.SetExecutionParametersAsync(ExecutionHeader, TrustedUserHeader, Parameters, ParameterLanguage, null);
        }
        
        /// <summary>
        /// Event-based parameter call. The delegate fields are filled once and reused, and the
        /// outcome arrives through SetExecutionParametersCompleted.
        /// </summary>
        public void SetExecutionParametersAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, ParameterValue[] Parameters, string ParameterLanguage, object userState) {
            if ((this.onBeginSetExecutionParametersDelegate == null)) {
                this.onBeginSetExecutionParametersDelegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate(this.OnBeginSetExecutionParameters);
            }
            if ((this.onEndSetExecutionParametersDelegate == null)) {
                this.onEndSetExecutionParametersDelegate = new System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate(this.OnEndSetExecutionParameters);
            }
            if ((this.onSetExecutionParametersCompletedDelegate == null)) {
                this.onSetExecutionParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExecutionParametersCompleted);
            }
            // The four-element array must keep this order to line up with the indexes read in
            // OnBeginSetExecutionParameters.
            base.InvokeAsync(this.onBeginSetExecutionParametersDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        Parameters,
                        ParameterLanguage}, this.onEndSetExecutionParametersDelegate, this.onSetExecutionParametersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the version-2 parameter request to the channel and blocks until its response
        /// message arrives or the call throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionParameters2Response ReportExecutionServiceSoap.SetExecutionParameters2(SetExecutionParameters2Request request) {
            return base.Channel.SetExecutionParameters2(request);
        }
    }
}
