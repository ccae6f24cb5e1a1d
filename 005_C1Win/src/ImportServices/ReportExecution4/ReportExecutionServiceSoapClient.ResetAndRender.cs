/*
 * Exposes report-execution operations over a WCF channel supplied by ClientBase: setting
 * parameters, resetting an execution, rendering with or without a pagination mode, fetching a
 * rendered stream and reading execution info. Each blocking call copies its flat arguments into a
 * request message and passes it to the contract member that takes the whole message. That member
 * forwards to base.Channel, and the response fields are then spread into out parameters while the
 * ServerInfoHeader is returned. Begin/End pairs split that round trip, and each End call must
 * receive the IAsyncResult its Begin returned. The event-style methods cache three delegates per
 * operation and hand them to ClientBase.InvokeAsync, which drives OnBegin, OnEnd and OnCompleted,
 * matching the object arrays passed between these steps only by index.
 */
namespace C1.Win.ImportServices.ReportExecution4 {
    using System;
    
    
    public partial class ReportExecutionServiceSoapClient : System.ServiceModel.ClientBase<ReportExecutionServiceSoap>, ReportExecutionServiceSoap {
        
        /// <summary>
        /// Blocking call that builds a SetExecutionParameters2Request from the four arguments and
        /// sends it. It returns only the ServerInfoHeader, so the execution state in the reply
        /// reaches the caller solely through executionInfo.
        /// </summary>
        public ServerInfoHeader SetExecutionParameters2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, ParameterValue[] Parameters, string ParameterLanguage, out ExecutionInfo2 executionInfo) {
            SetExecutionParameters2Request inValue = new SetExecutionParameters2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Parameters = Parameters;
            inValue.ParameterLanguage = ParameterLanguage;
            // The cast makes the call go through the contract's request-message member, the same
            // path the Begin/End pair uses, rather than through this flat-parameter method of the
            // same name.
            SetExecutionParameters2Response retVal = ((ReportExecutionServiceSoap)(this)).SetExecutionParameters2(inValue);
            // Both outputs come from the one response object, and executionInfo is handed over
            // exactly as the reply holds it, with no null check.
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit contract member for the asynchronous start. It only forwards to base.Channel,
        /// which ClientBase creates on first access, so the first call made through this client
        /// also sets up the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginSetExecutionParameters2(SetExecutionParameters2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExecutionParameters2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request exactly as the blocking overload does. callback and asyncState pass
        /// through untouched, so the callback gets the returned IAsyncResult with AsyncState equal
        /// to asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExecutionParameters2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, ParameterValue[] Parameters, string ParameterLanguage, System.AsyncCallback callback, object asyncState) {
            SetExecutionParameters2Request inValue = new SetExecutionParameters2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Parameters = Parameters;
            inValue.ParameterLanguage = ParameterLanguage;
            return ((ReportExecutionServiceSoap)(this)).BeginSetExecutionParameters2(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the round trip begun by BeginSetExecutionParameters2 and returns the raw
        /// response message. A fault from the service is raised here, not at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionParameters2Response ReportExecutionServiceSoap.EndSetExecutionParameters2(System.IAsyncResult result) {
            return base.Channel.EndSetExecutionParameters2(result);
        }
        
        /// <summary>
        /// Unwraps the response the same way the blocking call does. It needs the IAsyncResult from
        /// the matching Begin call and blocks until that call finishes if it is still running.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetExecutionParameters2(System.IAsyncResult result, out ExecutionInfo2 executionInfo) {
            SetExecutionParameters2Response retVal = ((ReportExecutionServiceSoap)(this)).EndSetExecutionParameters2(result);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Called by InvokeAsync with the array built in SetExecutionParameters2Async. Each cast
        /// depends on positions 0 to 3 matching that array: a value of the wrong type at an index
        /// throws InvalidCastException, while a null at any index is passed on as null.
        /// </summary>
        private System.IAsyncResult OnBeginSetExecutionParameters2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader executionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            ParameterValue[] parameters = ((ParameterValue[])(inValues[2]));
            string parameterLanguage = ((string)(inValues[3]));
            return this.BeginSetExecutionParameters2(executionHeader, trustedUserHeader, parameters, parameterLanguage, callback, asyncState);
        }
        
        /// <summary>
        /// Called by InvokeAsync once the channel signals completion.
        /// GetDefaultValueForInitialization gives null for ExecutionInfo2, and the out argument of
        /// EndSetExecutionParameters2 always overwrites it. The returned array becomes the event's
        /// Results, with executionInfo at 0 and serverInfo at 1.
        /// </summary>
        private object[] OnEndSetExecutionParameters2(System.IAsyncResult result) {
            ExecutionInfo2 executionInfo = this.GetDefaultValueForInitialization<ExecutionInfo2>();
            ServerInfoHeader serverInfo = this.EndSetExecutionParameters2(result, out executionInfo);
            return new object[] {
                    executionInfo,
                    serverInfo};
        }
        
        /// <summary>
        /// Receives the InvokeAsyncCompletedEventArgs that InvokeAsync posts. When nothing is
        /// subscribed to SetExecutionParameters2Completed, the results and any error are dropped;
        /// otherwise errors and cancellation reach handlers through e.Error and e.Cancelled instead
        /// of being thrown.
        /// </summary>
        private void OnSetExecutionParameters2Completed(object state) {
            if ((this.SetExecutionParameters2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetExecutionParameters2Completed(this, new SetExecutionParameters2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot use UserState to tell apart overlapping
        /// calls started through this overload.
        /// </summary>
        public void SetExecutionParameters2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, ParameterValue[] Parameters, string ParameterLanguage) {
            this.SetExecutionParameters2Async(ExecutionHeader, TrustedUserHeader, Parameters, ParameterLanguage, null);
        }
        
        /// <summary>
        /// Each of the three delegates is created on the first call for this client instance and
        /// reused afterwards; the null checks only stop them from being created again.
        /// </summary>
        public void SetExecutionParameters2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, ParameterValue[] Parameters, string ParameterLanguage, object userState) {
            if ((this.onBeginSetExecutionParameters2Delegate == null)) {
                this.onBeginSetExecutionParameters2Delegate = new BeginOperationDelegate(this.OnBeginSetExecutionParameters2);
            }
            if ((this.onEndSetExecutionParameters2Delegate == null)) {
                this.onEndSetExecutionParameters2Delegate = new EndOperationDelegate(this.OnEndSetExecutionParameters2);
            }
            if ((this.onSetExecutionParameters2CompletedDelegate == null)) {
                this.onSetExecutionParameters2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExecutionParameters2Completed);
            }
            // InvokeAsync calls the begin delegate with this array, then the end delegate when the
            // channel completes. It then posts the completion delegate through the synchronization
            // context captured for this call, so a call started on a UI thread raises its event on
            // that thread. The array order must stay in step with the indices read in
            // OnBeginSetExecutionParameters2.
            base.InvokeAsync(this.onBeginSetExecutionParameters2Delegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        Parameters,
                        ParameterLanguage}, this.onEndSetExecutionParameters2Delegate, this.onSetExecutionParameters2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member for the blocking reset; it passes the request message straight
        /// to the channel and returns the raw ResetExecutionResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetExecutionResponse ReportExecutionServiceSoap.ResetExecution(ResetExecutionRequest request) {
            return base.Channel.ResetExecution(request);
        }
        
        /// <summary>
        /// Blocking reset whose request carries only the execution and trusted-user headers. The
        /// reply's ExecutionInfo, not the ExecutionInfo2 that ResetExecution2 yields, comes back
        /// through executionInfo, and the ServerInfoHeader is returned.
        /// </summary>
        public ServerInfoHeader ResetExecution(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, out ExecutionInfo executionInfo) {
            ResetExecutionRequest inValue = new ResetExecutionRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            ResetExecutionResponse retVal = ((ReportExecutionServiceSoap)(this)).ResetExecution(inValue);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Forwards the non-blocking reset to the channel, which ClientBase supplies on first
        /// access.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginResetExecution(ResetExecutionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetExecution(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts a reset without blocking; the returned IAsyncResult must be given to
        /// EndResetExecution to get the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetExecution(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ResetExecutionRequest inValue = new ResetExecutionRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportExecutionServiceSoap)(this)).BeginResetExecution(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the reset on the channel; any fault from the service surfaces here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetExecutionResponse ReportExecutionServiceSoap.EndResetExecution(System.IAsyncResult result) {
            return base.Channel.EndResetExecution(result);
        }
        
        /// <summary>
        /// Splits the reply of a reset started with BeginResetExecution into executionInfo and the
        /// returned header, as the blocking overload does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndResetExecution(System.IAsyncResult result, out ExecutionInfo executionInfo) {
            ResetExecutionResponse retVal = ((ReportExecutionServiceSoap)(this)).EndResetExecution(result);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the two headers at indices 0 and 1 of the array built in ResetExecutionAsync; this
        /// operation has no other arguments.
        /// </summary>
        private System.IAsyncResult OnBeginResetExecution(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader executionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            return this.BeginResetExecution(executionHeader, trustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// Result layout for ResetExecutionCompleted is executionInfo at 0 and serverInfo at 1, the
        /// same as the other execution-info operations in this class. The null from
        /// GetDefaultValueForInitialization is always replaced by the out value.
        /// </summary>
        private object[] OnEndResetExecution(System.IAsyncResult result) {
            ExecutionInfo executionInfo = this.GetDefaultValueForInitialization<ExecutionInfo>();
            ServerInfoHeader serverInfo = this.EndResetExecution(result, out executionInfo);
            return new object[] {
                    executionInfo,
                    serverInfo};
        }
        
        /// <summary>
        /// Raises ResetExecutionCompleted only when a handler is attached; otherwise the outcome,
        /// failure included, is discarded.
        /// </summary>
        private void OnResetExecutionCompleted(object state) {
            if ((this.ResetExecutionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResetExecutionCompleted(this, new ResetExecutionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetExecutionAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader) {
            this.ResetExecutionAsync(ExecutionHeader, TrustedUserHeader, null);
        }
        
        /// <summary>
        /// Uses the same lazy caching as the parameter call but with separate fields, so starting a
        /// reset never replaces another operation's delegates.
        /// </summary>
        public void ResetExecutionAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginResetExecutionDelegate == null)) {
                this.onBeginResetExecutionDelegate = new BeginOperationDelegate(this.OnBeginResetExecution);
            }
            if ((this.onEndResetExecutionDelegate == null)) {
                this.onEndResetExecutionDelegate = new EndOperationDelegate(this.OnEndResetExecution);
            }
            if ((this.onResetExecutionCompletedDelegate == null)) {
                this.onResetExecutionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetExecutionCompleted);
            }
            // Passes the two headers by position; any change to this order needs the same change
            // in OnBeginResetExecution.
            base.InvokeAsync(this.onBeginResetExecutionDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader}, this.onEndResetExecutionDelegate, this.onResetExecutionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member that forwards the ResetExecution2 request unchanged and returns
        /// the raw reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetExecution2Response ReportExecutionServiceSoap.ResetExecution2(ResetExecution2Request request) {
            return base.Channel.ResetExecution2(request);
        }
        
        /// <summary>
        /// Sends the same two headers as ResetExecution but is answered with ExecutionInfo2, the
        /// same type SetExecutionParameters2 reports.
        /// </summary>
        public ServerInfoHeader ResetExecution2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, out ExecutionInfo2 executionInfo) {
            ResetExecution2Request inValue = new ResetExecution2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            ResetExecution2Response retVal = ((ReportExecutionServiceSoap)(this)).ResetExecution2(inValue);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginResetExecution2(ResetExecution2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetExecution2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking form of ResetExecution2; the returned IAsyncResult goes to
        /// EndResetExecution2.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetExecution2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ResetExecution2Request inValue = new ResetExecution2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportExecutionServiceSoap)(this)).BeginResetExecution2(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetExecution2Response ReportExecutionServiceSoap.EndResetExecution2(System.IAsyncResult result) {
            return base.Channel.EndResetExecution2(result);
        }
        
        /// <summary>
        /// Splits a ResetExecution2Response into executionInfo and the returned ServerInfoHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndResetExecution2(System.IAsyncResult result, out ExecutionInfo2 executionInfo) {
            ResetExecution2Response retVal = ((ReportExecutionServiceSoap)(this)).EndResetExecution2(result);
            executionInfo = retVal.executionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Indices 0 and 1 must match the array order in ResetExecution2Async.
        /// </summary>
        private System.IAsyncResult OnBeginResetExecution2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader executionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            return this.BeginResetExecution2(executionHeader, trustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// Packs executionInfo at 0 and serverInfo at 1 for ResetExecution2CompletedEventArgs.
        /// </summary>
        private object[] OnEndResetExecution2(System.IAsyncResult result) {
            ExecutionInfo2 executionInfo = this.GetDefaultValueForInitialization<ExecutionInfo2>();
            ServerInfoHeader serverInfo = this.EndResetExecution2(result, out executionInfo);
            return new object[] {
                    executionInfo,
                    serverInfo};
        }
        
        /// <summary>
        /// Fires ResetExecution2Completed only when it has subscribers; errors are delivered
        /// through e.Error.
        /// </summary>
        private void OnResetExecution2Completed(object state) {
            if ((this.ResetExecution2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResetExecution2Completed(this, new ResetExecution2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetExecution2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader) {
            this.ResetExecution2Async(ExecutionHeader, TrustedUserHeader, null);
        }
        
        /// <summary>
        /// Starts ResetExecution2 through InvokeAsync with its own cached begin, end and completion
        /// delegates. userState comes back as e.UserState in ResetExecution2Completed.
        /// </summary>
        public void ResetExecution2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginResetExecution2Delegate == null)) {
                this.onBeginResetExecution2Delegate = new BeginOperationDelegate(this.OnBeginResetExecution2);
            }
            if ((this.onEndResetExecution2Delegate == null)) {
                this.onEndResetExecution2Delegate = new EndOperationDelegate(this.OnEndResetExecution2);
            }
            if ((this.onResetExecution2CompletedDelegate == null)) {
                this.onResetExecution2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetExecution2Completed);
            }
            base.InvokeAsync(this.onBeginResetExecution2Delegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader}, this.onEndResetExecution2Delegate, this.onResetExecution2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member that passes the render request straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RenderResponse ReportExecutionServiceSoap.Render(RenderRequest request) {
            return base.Channel.Render(request);
        }
        
        /// <summary>
        /// Blocking render that sends Format and DeviceInfo as given and spreads the reply over six
        /// out values: the rendered bytes in Result, then Extension, MimeType, Encoding, Warnings
        /// and StreamIds. Each value is exactly the matching response field, with no null check,
        /// and the ServerInfoHeader is returned.
        /// </summary>
        public ServerInfoHeader Render(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, out byte[] Result, out string Extension, out string MimeType, out string Encoding, out Warning[] Warnings, out string[] StreamIds) {
            RenderRequest inValue = new RenderRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Format = Format;
            inValue.DeviceInfo = DeviceInfo;
            RenderResponse retVal = ((ReportExecutionServiceSoap)(this)).Render(inValue);
            Result = retVal.Result;
            Extension = retVal.Extension;
            MimeType = retVal.MimeType;
            Encoding = retVal.Encoding;
            Warnings = retVal.Warnings;
            StreamIds = retVal.StreamIds;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginRender(RenderRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRender(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts a render without blocking; the rendered output is available only after this
        /// IAsyncResult is passed to EndRender.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRender(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, System.AsyncCallback callback, object asyncState) {
            RenderRequest inValue = new RenderRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Format = Format;
            inValue.DeviceInfo = DeviceInfo;
            return ((ReportExecutionServiceSoap)(this)).BeginRender(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the render on the channel; faults from the service are raised here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RenderResponse ReportExecutionServiceSoap.EndRender(System.IAsyncResult result) {
            return base.Channel.EndRender(result);
        }
        
        /// <summary>
        /// Copies the six response fields into out parameters, with Result1 receiving the rendered
        /// bytes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndRender(System.IAsyncResult result, out byte[] Result1, out string Extension, out string MimeType, out string Encoding, out Warning[] Warnings, out string[] StreamIds) {
            RenderResponse retVal = ((ReportExecutionServiceSoap)(this)).EndRender(result);
            Result1 = retVal.Result;
            Extension = retVal.Extension;
            MimeType = retVal.MimeType;
            Encoding = retVal.Encoding;
            Warnings = retVal.Warnings;
            StreamIds = retVal.StreamIds;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Format at index 2 and DeviceInfo at index 3 are both strings. If they were swapped here
        /// or in RenderAsync, the casts would still succeed and the device information would be
        /// sent as the format, so keep both orders identical.
        /// </summary>
        private System.IAsyncResult OnBeginRender(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader executionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            string format = ((string)(inValues[2]));
            string deviceInfo = ((string)(inValues[3]));
            return this.BeginRender(executionHeader, trustedUserHeader, format, deviceInfo, callback, asyncState);
        }
        
        /// <summary>
        /// Results for RenderCompletedEventArgs has seven entries: bytes at 0, extension 1,
        /// mimeType 2, encoding 3, warnings 4, streamIds 5 and serverInfo 6. Each local starts as
        /// null and is set by EndRender.
        /// </summary>
        private object[] OnEndRender(System.IAsyncResult result) {
            byte[] resultBytes = this.GetDefaultValueForInitialization<byte[]>();
            string extension = this.GetDefaultValueForInitialization<string>();
            string mimeType = this.GetDefaultValueForInitialization<string>();
            string encoding = this.GetDefaultValueForInitialization<string>();
            Warning[] warnings = this.GetDefaultValueForInitialization<Warning[]>();
            string[] streamIds = this.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader serverInfo = this.EndRender(result, out resultBytes, out extension, out mimeType, out encoding, out warnings, out streamIds);
            return new object[] {
                    resultBytes,
                    extension,
                    mimeType,
                    encoding,
                    warnings,
                    streamIds,
                    serverInfo};
        }
        
        /// <summary>
        /// Raises RenderCompleted only when a handler is attached; without one the rendered bytes
        /// and any error are discarded.
        /// </summary>
        private void OnRenderCompleted(object state) {
            if ((this.RenderCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RenderCompleted(this, new RenderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RenderAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo) {
            this.RenderAsync(ExecutionHeader, TrustedUserHeader, Format, DeviceInfo, null);
        }
        
        /// <summary>
        /// Event-based render whose rendered bytes reach RenderCompleted subscribers inside the
        /// event's Results, with userState returned as e.UserState.
        /// </summary>
        public void RenderAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, object userState) {
            if ((this.onBeginRenderDelegate == null)) {
                this.onBeginRenderDelegate = new BeginOperationDelegate(this.OnBeginRender);
            }
            if ((this.onEndRenderDelegate == null)) {
                this.onEndRenderDelegate = new EndOperationDelegate(this.OnEndRender);
            }
            if ((this.onRenderCompletedDelegate == null)) {
                this.onRenderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRenderCompleted);
            }
            // Four arguments by position, matching indices 0 to 3 in OnBeginRender.
            base.InvokeAsync(this.onBeginRenderDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        Format,
                        DeviceInfo}, this.onEndRenderDelegate, this.onRenderCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member that forwards the Render2 request unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Render2Response ReportExecutionServiceSoap.Render2(Render2Request request) {
            return base.Channel.Render2(request);
        }
        
        /// <summary>
        /// Blocking render that also sends PaginationMode. Apart from that field, the request and
        /// the six out values are the same as for Render, but the reply is a Render2Response.
        /// </summary>
        public ServerInfoHeader Render2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, PageCountMode PaginationMode, out byte[] Result, out string Extension, out string MimeType, out string Encoding, out Warning[] Warnings, out string[] StreamIds) {
            Render2Request inValue = new Render2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Format = Format;
            inValue.DeviceInfo = DeviceInfo;
            inValue.PaginationMode = PaginationMode;
            Render2Response retVal = ((ReportExecutionServiceSoap)(this)).Render2(inValue);
            Result = retVal.Result;
            Extension = retVal.Extension;
            MimeType = retVal.MimeType;
            Encoding = retVal.Encoding;
            Warnings = retVal.Warnings;
            StreamIds = retVal.StreamIds;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginRender2(Render2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRender2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking Render2; PaginationMode is placed on the request alongside Format and
        /// DeviceInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRender2(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, PageCountMode PaginationMode, System.AsyncCallback callback, object asyncState) {
            Render2Request inValue = new Render2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Format = Format;
            inValue.DeviceInfo = DeviceInfo;
            inValue.PaginationMode = PaginationMode;
            return ((ReportExecutionServiceSoap)(this)).BeginRender2(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Render2Response ReportExecutionServiceSoap.EndRender2(System.IAsyncResult result) {
            return base.Channel.EndRender2(result);
        }
        
        /// <summary>
        /// Unpacks a Render2Response into the same outputs EndRender produces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndRender2(System.IAsyncResult result, out byte[] Result1, out string Extension, out string MimeType, out string Encoding, out Warning[] Warnings, out string[] StreamIds) {
            Render2Response retVal = ((ReportExecutionServiceSoap)(this)).EndRender2(result);
            Result1 = retVal.Result;
            Extension = retVal.Extension;
            MimeType = retVal.MimeType;
            Encoding = retVal.Encoding;
            Warnings = retVal.Warnings;
            StreamIds = retVal.StreamIds;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 4 carries PaginationMode, the only argument Render2 adds to Render's four, and it
        /// must stay last in the array built by Render2Async.
        /// </summary>
        private System.IAsyncResult OnBeginRender2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader executionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            string format = ((string)(inValues[2]));
            string deviceInfo = ((string)(inValues[3]));
            PageCountMode paginationMode = ((PageCountMode)(inValues[4]));
            return this.BeginRender2(executionHeader, trustedUserHeader, format, deviceInfo, paginationMode, callback, asyncState);
        }
        
        /// <summary>
        /// Uses the same seven-entry result layout as OnEndRender, so Render2CompletedEventArgs
        /// sees values at the same positions.
        /// </summary>
        private object[] OnEndRender2(System.IAsyncResult result) {
            byte[] resultBytes = this.GetDefaultValueForInitialization<byte[]>();
            string extension = this.GetDefaultValueForInitialization<string>();
            string mimeType = this.GetDefaultValueForInitialization<string>();
            string encoding = this.GetDefaultValueForInitialization<string>();
            Warning[] warnings = this.GetDefaultValueForInitialization<Warning[]>();
            string[] streamIds = this.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader serverInfo = this.EndRender2(result, out resultBytes, out extension, out mimeType, out encoding, out warnings, out streamIds);
            return new object[] {
                    resultBytes,
                    extension,
                    mimeType,
                    encoding,
                    warnings,
                    streamIds,
                    serverInfo};
        }
        
        /// <summary>
        /// Fires Render2Completed only when it has subscribers.
        /// </summary>
        private void OnRender2Completed(object state) {
            if ((this.Render2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Render2Completed(this, new Render2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Render2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, PageCountMode PaginationMode) {
            this.Render2Async(ExecutionHeader, TrustedUserHeader, Format, DeviceInfo, PaginationMode, null);
        }
        
        /// <summary>
        /// Passes five arguments, one more than RenderAsync. The Render2 delegates are cached in
        /// fields separate from the Render ones.
        /// </summary>
        public void Render2Async(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, PageCountMode PaginationMode, object userState) {
            if ((this.onBeginRender2Delegate == null)) {
                this.onBeginRender2Delegate = new BeginOperationDelegate(this.OnBeginRender2);
            }
            if ((this.onEndRender2Delegate == null)) {
                this.onEndRender2Delegate = new EndOperationDelegate(this.OnEndRender2);
            }
            if ((this.onRender2CompletedDelegate == null)) {
                this.onRender2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRender2Completed);
            }
            base.InvokeAsync(this.onBeginRender2Delegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        Format,
                        DeviceInfo,
                        PaginationMode}, this.onEndRender2Delegate, this.onRender2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member that passes the stream request straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RenderStreamResponse ReportExecutionServiceSoap.RenderStream(RenderStreamRequest request) {
            return base.Channel.RenderStream(request);
        }
        
        /// <summary>
        /// Fetches one stream by StreamID for the given Format and DeviceInfo. The reply gives only
        /// the bytes, Encoding and MimeType, with no extension, warnings or stream list. The out
        /// order is Result, Encoding, MimeType, which differs from Render's
        /// MimeType-before-Encoding order.
        /// </summary>
        public ServerInfoHeader RenderStream(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string StreamID, string DeviceInfo, out byte[] Result, out string Encoding, out string MimeType) {
            RenderStreamRequest inValue = new RenderStreamRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Format = Format;
            inValue.StreamID = StreamID;
            inValue.DeviceInfo = DeviceInfo;
            RenderStreamResponse retVal = ((ReportExecutionServiceSoap)(this)).RenderStream(inValue);
            Result = retVal.Result;
            Encoding = retVal.Encoding;
            MimeType = retVal.MimeType;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginRenderStream(RenderStreamRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRenderStream(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts a stream fetch without blocking; pass the returned IAsyncResult to
        /// EndRenderStream.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRenderStream(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string StreamID, string DeviceInfo, System.AsyncCallback callback, object asyncState) {
            RenderStreamRequest inValue = new RenderStreamRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Format = Format;
            inValue.StreamID = StreamID;
            inValue.DeviceInfo = DeviceInfo;
            return ((ReportExecutionServiceSoap)(this)).BeginRenderStream(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RenderStreamResponse ReportExecutionServiceSoap.EndRenderStream(System.IAsyncResult result) {
            return base.Channel.EndRenderStream(result);
        }
        
        /// <summary>
        /// Copies the bytes, Encoding and MimeType of the reply into out parameters and returns the
        /// header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndRenderStream(System.IAsyncResult result, out byte[] Result1, out string Encoding, out string MimeType) {
            RenderStreamResponse retVal = ((ReportExecutionServiceSoap)(this)).EndRenderStream(result);
            Result1 = retVal.Result;
            Encoding = retVal.Encoding;
            MimeType = retVal.MimeType;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Format, StreamID and DeviceInfo sit at indices 2, 3 and 4. Because all three are
        /// strings, a mismatch with RenderStreamAsync would not fail a cast and would send the
        /// wrong values.
        /// </summary>
        private System.IAsyncResult OnBeginRenderStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExecutionHeader executionHeader = ((ExecutionHeader)(inValues[0]));
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            string format = ((string)(inValues[2]));
            string streamId = ((string)(inValues[3]));
            string deviceInfo = ((string)(inValues[4]));
            return this.BeginRenderStream(executionHeader, trustedUserHeader, format, streamId, deviceInfo, callback, asyncState);
        }
        
        /// <summary>
        /// Results has four entries: bytes at 0, encoding 1, mimeType 2 and serverInfo 3. Encoding
        /// comes before mimeType here, unlike OnEndRender, so code reading Results by index must
        /// not reuse Render's positions.
        /// </summary>
        private object[] OnEndRenderStream(System.IAsyncResult result) {
            byte[] resultBytes = this.GetDefaultValueForInitialization<byte[]>();
            string encoding = this.GetDefaultValueForInitialization<string>();
            string mimeType = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader serverInfo = this.EndRenderStream(result, out resultBytes, out encoding, out mimeType);
            return new object[] {
                    resultBytes,
                    encoding,
                    mimeType,
                    serverInfo};
        }
        
        /// <summary>
        /// Raises RenderStreamCompleted only when a handler is attached; errors arrive in e.Error.
        /// </summary>
        private void OnRenderStreamCompleted(object state) {
            if ((this.RenderStreamCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RenderStreamCompleted(this, new RenderStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RenderStreamAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string StreamID, string DeviceInfo) {
            this.RenderStreamAsync(ExecutionHeader, TrustedUserHeader, Format, StreamID, DeviceInfo, null);
        }
        
        /// <summary>
        /// Starts RenderStream through InvokeAsync with its own cached delegates; userState becomes
        /// e.UserState of RenderStreamCompleted.
        /// </summary>
        public void RenderStreamAsync(ExecutionHeader ExecutionHeader, TrustedUserHeader TrustedUserHeader, string Format, string StreamID, string DeviceInfo, object userState) {
            if ((this.onBeginRenderStreamDelegate == null)) {
                this.onBeginRenderStreamDelegate = new BeginOperationDelegate(this.OnBeginRenderStream);
            }
            if ((this.onEndRenderStreamDelegate == null)) {
                this.onEndRenderStreamDelegate = new EndOperationDelegate(this.OnEndRenderStream);
            }
            if ((this.onRenderStreamCompletedDelegate == null)) {
                this.onRenderStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRenderStreamCompleted);
            }
            base.InvokeAsync(this.onBeginRenderStreamDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        Format,
                        StreamID,
                        DeviceInfo}, this.onEndRenderStreamDelegate, this.onRenderStreamCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes and returns the message objects unchanged. Because the member is implemented
        /// explicitly, it is reachable only through the ReportExecutionServiceSoap interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExecutionInfoResponse ReportExecutionServiceSoap.GetExecutionInfo(GetExecutionInfoRequest request) {
            return base.Channel.GetExecutionInfo(request);
        }
    }
}
