/*
 * Wraps a WCF channel to a report execution SOAP service and offers each operation in three forms:
 * a blocking call, a Begin/End pair, and an event-based Async call. Every header-based call packs
 * its headers and arguments into a request message and sends it through an explicit interface
 * member that forwards to the channel. The response is then split into a return value plus out or
 * ref parameters. The Async forms go through ClientBase.InvokeAsync with three cached delegates
 * per operation: one starts the Begin call from an object array, one turns the End outputs into an
 * object array, and one raises the Completed event.
 */
namespace C1.Win.ImportServices.ReportExecution4 {
    public partial class ReportExecutionServiceSoapClient : System.ServiceModel.ClientBase<ReportExecutionServiceSoap>, ReportExecutionServiceSoap {
        
        /// <summary>
        /// Blocking call. The request carries both headers, and the reply is split so the
        /// ServerInfoHeader is the return value and the execution details go to the out parameter.
        /// </summary>
        public ServerInfoHeader GetExecutionInfo(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, out ExecutionInfo executionInfo) {
            GetExecutionInfoRequest inValue = new GetExecutionInfoRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            // The cast is required because the message-level overload is an explicit interface
            // implementation, which can only be reached through the interface type; without the
            // cast this line would not resolve to it.
            GetExecutionInfoResponse retVal = ((ReportExecutionServiceSoap)(this)).GetExecutionInfo(inValue);
            // Both outputs are read from the same response object, so they always describe a
            // single server reply.
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Hands the prebuilt request straight to the channel. The Advanced attribute keeps this
        /// member out of default IntelliSense lists, so callers see the header-based overload
        /// first.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginGetExecutionInfo(GetExecutionInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExecutionInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the call without blocking and returns the channel's IAsyncResult. That same
        /// object must later be passed to EndGetExecutionInfo to get the data; callback and
        /// asyncState go through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExecutionInfo(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            GetExecutionInfoRequest inValue = new GetExecutionInfoRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportExecutionServiceSoap)(this)).BeginGetExecutionInfo(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call begun in BeginGetExecutionInfo, so a fault in the reply is
        /// thrown here rather than from the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExecutionInfoResponse ReportExecutionServiceSoap.EndGetExecutionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetExecutionInfo(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetExecutionInfo(System.IAsyncResult result, out ExecutionInfo executionInfo) {
            GetExecutionInfoResponse retVal = ((ReportExecutionServiceSoap)(this)).EndGetExecutionInfo(result);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin delegate for InvokeAsync. inValues is the array built in GetExecutionInfoAsync, so
        /// index 0 must be the ExecutionHeader and index 1 the TrustedUserHeader. Null entries cast
        /// without error, but a swapped order throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetExecutionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader ExecutionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            return this.BeginGetExecutionInfo(ExecutionHeader, TrustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate for InvokeAsync. The array it returns becomes e.Results in the completed
        /// handler, with the ExecutionInfo at index 0 and the ServerInfoHeader at index 1.
        /// </summary>
        private object[] OnEndGetExecutionInfo(System.IAsyncResult result) {
            ExecutionInfo executionInfo;
            ServerInfoHeader retVal = this.EndGetExecutionInfo(result, out executionInfo);
            return new object[] {
                    executionInfo,
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts to the synchronization context
        /// captured when the call started, so on a UI thread the handlers run on that thread. With
        /// no subscriber, the outcome, including any error, is not reported anywhere.
        /// </summary>
        private void OnGetExecutionInfoCompleted(object state) {
            if ((this.GetExecutionInfoCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by ClientBase. Its Results,
                // Error, Cancelled flag and user state are passed on unchanged in the
                // operation-specific args.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetExecutionInfoCompleted(this, new GetExecutionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with no user state. Handlers then see null as UserState and cannot use it to
        /// tell overlapping calls apart.
        /// </summary>
        public void GetExecutionInfoAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader) {
            this.GetExecutionInfoAsync(ExecutionHeader, TrustedUserHeader, null);
        }
        
        /// <summary>
        /// Event-based entry point. It returns at once, and the result arrives later through
        /// GetExecutionInfoCompleted.
        /// </summary>
        public void GetExecutionInfoAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls
            // reuse the same instances instead of allocating new ones.
            if ((this.onBeginGetExecutionInfoDelegate == null)) {
                this.onBeginGetExecutionInfoDelegate = new BeginOperationDelegate(this.OnBeginGetExecutionInfo);
            }
            if ((this.onEndGetExecutionInfoDelegate == null)) {
                this.onEndGetExecutionInfoDelegate = new EndOperationDelegate(this.OnEndGetExecutionInfo);
            }
            if ((this.onGetExecutionInfoCompletedDelegate == null)) {
                this.onGetExecutionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExecutionInfoCompleted);
            }
            // The array order here, ExecutionHeader then TrustedUserHeader, must match the indexes
            // read in OnBeginGetExecutionInfo. userState travels with the call and comes back in
            // the completed event args.
            base.InvokeAsync(this.onBeginGetExecutionInfoDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader}, this.onEndGetExecutionInfoDelegate, this.onGetExecutionInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Works the same way as GetExecutionInfo, but the response carries an ExecutionInfo2. The
        /// request message is forwarded to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExecutionInfo2Response ReportExecutionServiceSoap.GetExecutionInfo2(GetExecutionInfo2Request request) {
            return base.Channel.GetExecutionInfo2(request);
        }
        
        /// <summary>
        /// Header-based wrapper. It builds the request, sends it through the interface member, and
        /// splits the reply into the ServerInfoHeader as the return value and the ExecutionInfo2 as
        /// the out parameter.
        /// </summary>
        public ServerInfoHeader GetExecutionInfo2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, out ExecutionInfo2 executionInfo) {
            GetExecutionInfo2Request inValue = new GetExecutionInfo2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            // Needs the interface cast for the same reason as the GetExecutionInfo wrapper: the
            // message-level member is an explicit implementation.
            GetExecutionInfo2Response retVal = ((ReportExecutionServiceSoap)(this)).GetExecutionInfo2(inValue);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginGetExecutionInfo2(GetExecutionInfo2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExecutionInfo2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking start. The returned IAsyncResult is the only handle that
        /// EndGetExecutionInfo2 accepts for this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExecutionInfo2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            GetExecutionInfo2Request inValue = new GetExecutionInfo2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportExecutionServiceSoap)(this)).BeginGetExecutionInfo2(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExecutionInfo2Response ReportExecutionServiceSoap.EndGetExecutionInfo2(System.IAsyncResult result) {
            return base.Channel.EndGetExecutionInfo2(result);
        }
        
        /// <summary>
        /// Pairs with BeginGetExecutionInfo2 and returns the same two values as the blocking form,
        /// read from one response object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetExecutionInfo2(System.IAsyncResult result, out ExecutionInfo2 executionInfo) {
            GetExecutionInfo2Response retVal = ((ReportExecutionServiceSoap)(this)).EndGetExecutionInfo2(result);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks the argument array from GetExecutionInfo2Async by position: index 0 is the
        /// ExecutionHeader and index 1 the TrustedUserHeader.
        /// </summary>
        private System.IAsyncResult OnBeginGetExecutionInfo2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader ExecutionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            return this.BeginGetExecutionInfo2(ExecutionHeader, TrustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// Results order for GetExecutionInfo2Completed is the ExecutionInfo2 at index 0 and the
        /// ServerInfoHeader at index 1, the same layout as the first execution-info operation.
        /// </summary>
        private object[] OnEndGetExecutionInfo2(System.IAsyncResult result) {
            ExecutionInfo2 executionInfo;
            ServerInfoHeader retVal = this.EndGetExecutionInfo2(result, out executionInfo);
            return new object[] {
                    executionInfo,
                    retVal};
        }
        
        /// <summary>
        /// Raised on the context captured at the start of the Async call. If the event has no
        /// handlers, nothing happens.
        /// </summary>
        private void OnGetExecutionInfo2Completed(object state) {
            if ((this.GetExecutionInfo2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetExecutionInfo2Completed(this, new GetExecutionInfo2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetExecutionInfo2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader) {
            this.GetExecutionInfo2Async(ExecutionHeader, TrustedUserHeader, null);
        }
        
        /// <summary>
        /// Lazily builds this operation's own three delegates and then queues the call. Each
        /// operation keeps a separate set, so one operation's completion never raises another
        /// operation's event.
        /// </summary>
        public void GetExecutionInfo2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginGetExecutionInfo2Delegate == null)) {
                this.onBeginGetExecutionInfo2Delegate = new BeginOperationDelegate(this.OnBeginGetExecutionInfo2);
            }
            if ((this.onEndGetExecutionInfo2Delegate == null)) {
                this.onEndGetExecutionInfo2Delegate = new EndOperationDelegate(this.OnEndGetExecutionInfo2);
            }
            if ((this.onGetExecutionInfo2CompletedDelegate == null)) {
                this.onGetExecutionInfo2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExecutionInfo2Completed);
            }
            // The argument order must match OnBeginGetExecutionInfo2, which reads the
            // ExecutionHeader at index 0 and the TrustedUserHeader at index 1.
            base.InvokeAsync(this.onBeginGetExecutionInfo2Delegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader}, this.onEndGetExecutionInfo2Delegate, this.onGetExecutionInfo2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the document map request message to the channel and returns the reply as
        /// received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentMapResponse ReportExecutionServiceSoap.GetDocumentMap(GetDocumentMapRequest request) {
            return base.Channel.GetDocumentMap(request);
        }
        
        /// <summary>
        /// Returns the ServerInfoHeader and passes back the DocumentMapNode from the response
        /// through the result out parameter. Both headers are sent exactly as the caller gives
        /// them.
        /// </summary>
        public ServerInfoHeader GetDocumentMap(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, out DocumentMapNode result) {
            GetDocumentMapRequest inValue = new GetDocumentMapRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            GetDocumentMapResponse retVal = ((ReportExecutionServiceSoap)(this)).GetDocumentMap(inValue);
            result = retVal.result;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginGetDocumentMap(GetDocumentMapRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDocumentMap(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the document map call without blocking. Pass the returned IAsyncResult to
        /// EndGetDocumentMap to collect the map.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDocumentMap(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            GetDocumentMapRequest inValue = new GetDocumentMapRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportExecutionServiceSoap)(this)).BeginGetDocumentMap(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentMapResponse ReportExecutionServiceSoap.EndGetDocumentMap(System.IAsyncResult result) {
            return base.Channel.EndGetDocumentMap(result);
        }
        
        /// <summary>
        /// The IAsyncResult must be the one returned by BeginGetDocumentMap. The DocumentMapNode
        /// comes back through result1 and the ServerInfoHeader as the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetDocumentMap(System.IAsyncResult result, out DocumentMapNode result1) {
            GetDocumentMapResponse retVal = ((ReportExecutionServiceSoap)(this)).EndGetDocumentMap(result);
            result1 = retVal.result;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin delegate for GetDocumentMapAsync. It reads the two headers by position in the same
        /// order they were packed.
        /// </summary>
        private System.IAsyncResult OnBeginGetDocumentMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader ExecutionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            return this.BeginGetDocumentMap(ExecutionHeader, TrustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// Results order for GetDocumentMapCompleted is the DocumentMapNode at index 0 and the
        /// ServerInfoHeader at index 1.
        /// </summary>
        private object[] OnEndGetDocumentMap(System.IAsyncResult result) {
            DocumentMapNode result1;
            ServerInfoHeader retVal = this.EndGetDocumentMap(result, out result1);
            return new object[] {
                    result1,
                    retVal};
        }
        
        /// <summary>
        /// Turns ClientBase's generic completion args into GetDocumentMapCompletedEventArgs and
        /// raises the event, if anyone is listening.
        /// </summary>
        private void OnGetDocumentMapCompleted(object state) {
            if ((this.GetDocumentMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDocumentMapCompleted(this, new GetDocumentMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDocumentMapAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader) {
            this.GetDocumentMapAsync(ExecutionHeader, TrustedUserHeader, null);
        }
        
        /// <summary>
        /// Queues the document map call on the first-use-cached delegates; the map is delivered
        /// through GetDocumentMapCompleted.
        /// </summary>
        public void GetDocumentMapAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginGetDocumentMapDelegate == null)) {
                this.onBeginGetDocumentMapDelegate = new BeginOperationDelegate(this.OnBeginGetDocumentMap);
            }
            if ((this.onEndGetDocumentMapDelegate == null)) {
                this.onEndGetDocumentMapDelegate = new EndOperationDelegate(this.OnEndGetDocumentMap);
            }
            if ((this.onGetDocumentMapCompletedDelegate == null)) {
                this.onGetDocumentMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentMapCompleted);
            }
            // Packs ExecutionHeader then TrustedUserHeader; OnBeginGetDocumentMap depends on this
            // order.
            base.InvokeAsync(this.onBeginGetDocumentMapDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader}, this.onEndGetDocumentMapDelegate, this.onGetDocumentMapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the drill-through request message to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadDrillthroughTargetResponse ReportExecutionServiceSoap.LoadDrillthroughTarget(LoadDrillthroughTargetRequest request) {
            return base.Channel.LoadDrillthroughTarget(request);
        }
        
        /// <summary>
        /// ExecutionHeader is passed by ref. After the call, the caller's variable holds the header
        /// from the response, so calls made with that variable afterwards send the returned header
        /// rather than the one passed in.
        /// </summary>
        public ServerInfoHeader LoadDrillthroughTarget(ref ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string DrillthroughID, out ExecutionInfo ExecutionInfo) {
            LoadDrillthroughTargetRequest inValue = new LoadDrillthroughTargetRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            // DrillthroughID is copied into the request exactly as given.
            inValue.DrillthroughID = DrillthroughID;
            LoadDrillthroughTargetResponse retVal = ((ReportExecutionServiceSoap)(this)).LoadDrillthroughTarget(inValue);
            // Overwrites the caller's header with the one from the response, before the
            // ExecutionInfo is handed back.
            ExecutionHeader = retVal.ExecutionHeader;
            ExecutionInfo = retVal.ExecutionInfo;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginLoadDrillthroughTarget(LoadDrillthroughTargetRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadDrillthroughTarget(request, callback, asyncState);
        }
        
        /// <summary>
        /// This Begin form takes the header by value. The replacement header is delivered later as
        /// the return value of EndLoadDrillthroughTarget.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadDrillthroughTarget(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string DrillthroughID, System.AsyncCallback callback, object asyncState) {
            LoadDrillthroughTargetRequest inValue = new LoadDrillthroughTargetRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DrillthroughID = DrillthroughID;
            return ((ReportExecutionServiceSoap)(this)).BeginLoadDrillthroughTarget(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadDrillthroughTargetResponse ReportExecutionServiceSoap.EndLoadDrillthroughTarget(System.IAsyncResult result) {
            return base.Channel.EndLoadDrillthroughTarget(result);
        }
        
        /// <summary>
        /// The output shape differs from the blocking call: the new ExecutionHeader is the return
        /// value and the ServerInfoHeader becomes an out parameter. Code that switches between the
        /// two forms must change where it reads each value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ExecutionHeader EndLoadDrillthroughTarget(System.IAsyncResult result, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo ExecutionInfo) {
            LoadDrillthroughTargetResponse retVal = ((ReportExecutionServiceSoap)(this)).EndLoadDrillthroughTarget(result);
            ServerInfoHeader = retVal.ServerInfoHeader;
            ExecutionInfo = retVal.ExecutionInfo;
            return retVal.ExecutionHeader;
        }
        
        /// <summary>
        /// Begin delegate with three positional arguments. Index 2 must be the DrillthroughID
        /// string; a null there casts without error and is sent as null.
        /// </summary>
        private System.IAsyncResult OnBeginLoadDrillthroughTarget(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader ExecutionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            string DrillthroughID = ((string)(inValues[2]));
            return this.BeginLoadDrillthroughTarget(ExecutionHeader, TrustedUserHeader, DrillthroughID, callback, asyncState);
        }
        
        /// <summary>
        /// Results order for LoadDrillthroughTargetCompleted is ServerInfoHeader, ExecutionInfo,
        /// ExecutionHeader. For example, with server header s, info i and returned header h, the
        /// array is {s, i, h}, so the new header sits at index 2.
        /// </summary>
        private object[] OnEndLoadDrillthroughTarget(System.IAsyncResult result) {
            ServerInfoHeader ServerInfoHeader;
            ExecutionInfo ExecutionInfo;
            ExecutionHeader retVal = this.EndLoadDrillthroughTarget(result, out ServerInfoHeader, out ExecutionInfo);
            return new object[] {
                    ServerInfoHeader,
                    ExecutionInfo,
                    retVal};
        }
        
        /// <summary>
        /// Raises LoadDrillthroughTargetCompleted on the captured context with the three-element
        /// Results array built above.
        /// </summary>
        private void OnLoadDrillthroughTargetCompleted(object state) {
            if ((this.LoadDrillthroughTargetCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadDrillthroughTargetCompleted(this, new LoadDrillthroughTargetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with no user state, so UserState in the completed args is null.
        /// </summary>
        public void LoadDrillthroughTargetAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string DrillthroughID) {
            this.LoadDrillthroughTargetAsync(ExecutionHeader, TrustedUserHeader, DrillthroughID, null);
        }
        
        /// <summary>
        /// Unlike the blocking form, this call cannot update the caller's header variable. The
        /// returned header is only available from the event args.
        /// </summary>
        public void LoadDrillthroughTargetAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string DrillthroughID, object userState) {
            if ((this.onBeginLoadDrillthroughTargetDelegate == null)) {
                this.onBeginLoadDrillthroughTargetDelegate = new BeginOperationDelegate(this.OnBeginLoadDrillthroughTarget);
            }
            if ((this.onEndLoadDrillthroughTargetDelegate == null)) {
                this.onEndLoadDrillthroughTargetDelegate = new EndOperationDelegate(this.OnEndLoadDrillthroughTarget);
            }
            if ((this.onLoadDrillthroughTargetCompletedDelegate == null)) {
                this.onLoadDrillthroughTargetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadDrillthroughTargetCompleted);
            }
            // The argument order ExecutionHeader, TrustedUserHeader, DrillthroughID must match the
            // indexes read in OnBeginLoadDrillthroughTarget.
            base.InvokeAsync(this.onBeginLoadDrillthroughTargetDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        DrillthroughID}, this.onEndLoadDrillthroughTargetDelegate, this.onLoadDrillthroughTargetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the second drill-through request message to the channel. The response carries
        /// an ExecutionInfo2.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadDrillthroughTarget2Response ReportExecutionServiceSoap.LoadDrillthroughTarget2(LoadDrillthroughTarget2Request request) {
            return base.Channel.LoadDrillthroughTarget2(request);
        }
        
        /// <summary>
        /// Same flow as LoadDrillthroughTarget: the ref header is replaced by the response's
        /// header, and the execution details arrive as an ExecutionInfo2.
        /// </summary>
        public ServerInfoHeader LoadDrillthroughTarget2(ref ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string DrillthroughID, out ExecutionInfo2 ExecutionInfo) {
            LoadDrillthroughTarget2Request inValue = new LoadDrillthroughTarget2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DrillthroughID = DrillthroughID;
            LoadDrillthroughTarget2Response retVal = ((ReportExecutionServiceSoap)(this)).LoadDrillthroughTarget2(inValue);
            // Replaces the caller's header. Later calls made with that variable send the header
            // returned by this drill-through.
            ExecutionHeader = retVal.ExecutionHeader;
            ExecutionInfo = retVal.ExecutionInfo;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginLoadDrillthroughTarget2(LoadDrillthroughTarget2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadDrillthroughTarget2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the header by value. EndLoadDrillthroughTarget2 returns the replacement.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadDrillthroughTarget2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string DrillthroughID, System.AsyncCallback callback, object asyncState) {
            LoadDrillthroughTarget2Request inValue = new LoadDrillthroughTarget2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DrillthroughID = DrillthroughID;
            return ((ReportExecutionServiceSoap)(this)).BeginLoadDrillthroughTarget2(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadDrillthroughTarget2Response ReportExecutionServiceSoap.EndLoadDrillthroughTarget2(System.IAsyncResult result) {
            return base.Channel.EndLoadDrillthroughTarget2(result);
        }
        
        /// <summary>
        /// Returns the new ExecutionHeader and passes the ServerInfoHeader and the ExecutionInfo2
        /// out, in the same arrangement as EndLoadDrillthroughTarget.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ExecutionHeader EndLoadDrillthroughTarget2(System.IAsyncResult result, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo2 ExecutionInfo) {
            LoadDrillthroughTarget2Response retVal = ((ReportExecutionServiceSoap)(this)).EndLoadDrillthroughTarget2(result);
            ServerInfoHeader = retVal.ServerInfoHeader;
            ExecutionInfo = retVal.ExecutionInfo;
            return retVal.ExecutionHeader;
        }
        
        /// <summary>
        /// Unpacks the header, trusted-user header and DrillthroughID from indexes 0, 1 and 2 of
        /// the array built in LoadDrillthroughTarget2Async.
        /// </summary>
        private System.IAsyncResult OnBeginLoadDrillthroughTarget2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader ExecutionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            string DrillthroughID = ((string)(inValues[2]));
            return this.BeginLoadDrillthroughTarget2(ExecutionHeader, TrustedUserHeader, DrillthroughID, callback, asyncState);
        }
        
        /// <summary>
        /// Results order for LoadDrillthroughTarget2Completed is ServerInfoHeader, ExecutionInfo2,
        /// ExecutionHeader, matching the first drill-through operation's layout.
        /// </summary>
        private object[] OnEndLoadDrillthroughTarget2(System.IAsyncResult result) {
            ServerInfoHeader ServerInfoHeader;
            ExecutionInfo2 ExecutionInfo;
            ExecutionHeader retVal = this.EndLoadDrillthroughTarget2(result, out ServerInfoHeader, out ExecutionInfo);
            return new object[] {
                    ServerInfoHeader,
                    ExecutionInfo,
                    retVal};
        }
        
        /// <summary>
        /// Raises LoadDrillthroughTarget2Completed only when a handler is attached; otherwise the
        /// reply is not reported anywhere.
        /// </summary>
        private void OnLoadDrillthroughTarget2Completed(object state) {
            if ((this.LoadDrillthroughTarget2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadDrillthroughTarget2Completed(this, new LoadDrillthroughTarget2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoadDrillthroughTarget2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string DrillthroughID) {
            this.LoadDrillthroughTarget2Async(ExecutionHeader, TrustedUserHeader, DrillthroughID, null);
        }
        
        /// <summary>
        /// Lazily creates this operation's delegates on first use, then queues the call through
        /// ClientBase.InvokeAsync.
        /// </summary>
        public void LoadDrillthroughTarget2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string DrillthroughID, object userState) {
            if ((this.onBeginLoadDrillthroughTarget2Delegate == null)) {
                this.onBeginLoadDrillthroughTarget2Delegate = new BeginOperationDelegate(this.OnBeginLoadDrillthroughTarget2);
            }
            if ((this.onEndLoadDrillthroughTarget2Delegate == null)) {
                this.onEndLoadDrillthroughTarget2Delegate = new EndOperationDelegate(this.OnEndLoadDrillthroughTarget2);
            }
            if ((this.onLoadDrillthroughTarget2CompletedDelegate == null)) {
                this.onLoadDrillthroughTarget2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadDrillthroughTarget2Completed);
            }
            // Packs three arguments in the order that OnBeginLoadDrillthroughTarget2 reads them
            // back.
            base.InvokeAsync(this.onBeginLoadDrillthroughTarget2Delegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        DrillthroughID}, this.onEndLoadDrillthroughTarget2Delegate, this.onLoadDrillthroughTarget2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the toggle request message to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ToggleItemResponse ReportExecutionServiceSoap.ToggleItem(ToggleItemRequest request) {
            return base.Channel.ToggleItem(request);
        }
        
        /// <summary>
        /// Sends ToggleID for the execution named by the header. Found reports the boolean from the
        /// response for that ID. The header is passed by value and is not replaced, unlike in the
        /// drill-through calls.
        /// </summary>
        public ServerInfoHeader ToggleItem(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string ToggleID, out bool Found) {
            ToggleItemRequest inValue = new ToggleItemRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ToggleID = ToggleID;
            ToggleItemResponse retVal = ((ReportExecutionServiceSoap)(this)).ToggleItem(inValue);
            // Found is copied from the same response that supplies the returned ServerInfoHeader.
            Found = retVal.Found;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginToggleItem(ToggleItemRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginToggleItem(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking start for a toggle. Pass the returned IAsyncResult to EndToggleItem to read
        /// Found.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginToggleItem(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string ToggleID, System.AsyncCallback callback, object asyncState) {
            ToggleItemRequest inValue = new ToggleItemRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ToggleID = ToggleID;
            return ((ReportExecutionServiceSoap)(this)).BeginToggleItem(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ToggleItemResponse ReportExecutionServiceSoap.EndToggleItem(System.IAsyncResult result) {
            return base.Channel.EndToggleItem(result);
        }
        
        /// <summary>
        /// Returns the ServerInfoHeader and passes Found out, the same shape as the blocking
        /// ToggleItem.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndToggleItem(System.IAsyncResult result, out bool Found) {
            ToggleItemResponse retVal = ((ReportExecutionServiceSoap)(this)).EndToggleItem(result);
            Found = retVal.Found;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin delegate that reads the ToggleID string from index 2, after the two headers.
        /// </summary>
        private System.IAsyncResult OnBeginToggleItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader ExecutionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            string ToggleID = ((string)(inValues[2]));
            return this.BeginToggleItem(ExecutionHeader, TrustedUserHeader, ToggleID, callback, asyncState);
        }
        
        /// <summary>
        /// Found is boxed into the object array. For example, a true reply gives {true,
        /// serverInfo}, so Results[0] is a boxed bool and the ServerInfoHeader is at index 1.
        /// </summary>
        private object[] OnEndToggleItem(System.IAsyncResult result) {
            bool Found;
            ServerInfoHeader retVal = this.EndToggleItem(result, out Found);
            return new object[] {
                    Found,
                    retVal};
        }
        
        /// <summary>
        /// Raises ToggleItemCompleted on the captured synchronization context with the results
        /// built in OnEndToggleItem.
        /// </summary>
        private void OnToggleItemCompleted(object state) {
            if ((this.ToggleItemCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ToggleItemCompleted(this, new ToggleItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ToggleItemAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string ToggleID) {
            this.ToggleItemAsync(ExecutionHeader, TrustedUserHeader, ToggleID, null);
        }
        
        /// <summary>
        /// Event-based toggle. It returns at once, and Found arrives through ToggleItemCompleted.
        /// </summary>
        public void ToggleItemAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string ToggleID, object userState) {
            if ((this.onBeginToggleItemDelegate == null)) {
                this.onBeginToggleItemDelegate = new BeginOperationDelegate(this.OnBeginToggleItem);
            }
            if ((this.onEndToggleItemDelegate == null)) {
                this.onEndToggleItemDelegate = new EndOperationDelegate(this.OnEndToggleItem);
            }
            if ((this.onToggleItemCompletedDelegate == null)) {
                this.onToggleItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnToggleItemCompleted);
            }
            // The argument order ExecutionHeader, TrustedUserHeader, ToggleID must match the
            // indexes read in OnBeginToggleItem.
            base.InvokeAsync(this.onBeginToggleItemDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        ToggleID}, this.onEndToggleItemDelegate, this.onToggleItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the NavigateDocumentMapRequest to the channel and returns its response as is.
        /// As an explicit implementation, it is called through the interface type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NavigateDocumentMapResponse ReportExecutionServiceSoap.NavigateDocumentMap(NavigateDocumentMapRequest request) {
            return base.Channel.NavigateDocumentMap(request);
        }
    }
}
