/*
 * Wraps the ListSecureMethods, LoadReport and LoadReport2 operations of the report execution SOAP
 * service for callers of this WCF client. Each operation has several layers. An explicit interface
 * member forwards a request message to base.Channel. A public overload builds that message from
 * loose arguments and splits the response into a return value and out parameters. A Begin/End pair
 * follows the IAsyncResult pattern. An Async method uses the event-based pattern:
 * ClientBase.InvokeAsync runs the OnBegin helper, then the OnEnd helper, then the OnCompleted
 * helper, which raises the matching Completed event.
 */
namespace C1.Win.ImportServices.ReportExecution4 {
    public partial class ReportExecutionServiceSoapClient : System.ServiceModel.ClientBase<ReportExecutionServiceSoap>, ReportExecutionServiceSoap {
        /// <summary>
        /// Explicit implementations like this one can only be reached through a cast to
        /// ReportExecutionServiceSoap, which is how every public overload in this class calls them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSecureMethodsResponse ReportExecutionServiceSoap.ListSecureMethods(ListSecureMethodsRequest request) {
            return base.Channel.ListSecureMethods(request);
        }

        public ServerInfoHeader ListSecureMethods(TrustedUserHeader TrustedUserHeader, out string[] ListSecureMethodsResult) {
            ListSecureMethodsRequest inValue = new ListSecureMethodsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            // The cast selects the explicit member above, so the call goes to base.Channel instead
            // of resolving back to this public overload.
            ListSecureMethodsResponse retVal = ((ReportExecutionServiceSoap)(this)).ListSecureMethods(inValue);
            ListSecureMethodsResult = retVal.ListSecureMethodsResult;
            // The response holds two values; the server info header becomes the return value, and
            // the method list is handed back through the out parameter.
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginListSecureMethods(ListSecureMethodsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListSecureMethods(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListSecureMethods(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListSecureMethodsRequest inValue = new ListSecureMethodsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            // The callback and state pass through unchanged; the caller must later hand the
            // returned IAsyncResult to EndListSecureMethods to get the result or the error.
            return ((ReportExecutionServiceSoap)(this)).BeginListSecureMethods(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSecureMethodsResponse ReportExecutionServiceSoap.EndListSecureMethods(System.IAsyncResult result) {
            return base.Channel.EndListSecureMethods(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListSecureMethods(System.IAsyncResult result, out string[] ListSecureMethodsResult) {
            // Blocks until the channel call finishes if it has not already completed, then unpacks
            // the response the same way as the synchronous overload.
            ListSecureMethodsResponse retVal = ((ReportExecutionServiceSoap)(this)).EndListSecureMethods(result);
            ListSecureMethodsResult = retVal.ListSecureMethodsResult;
            return retVal.ServerInfoHeader;
        }

        private System.IAsyncResult OnBeginListSecureMethods(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is the array built in ListSecureMethodsAsync, so index 0 must hold the
            // header; a different order or type would throw InvalidCastException here.
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListSecureMethods(TrustedUserHeader, callback, asyncState);
        }

        private object[] OnEndListSecureMethods(System.IAsyncResult result) {
            // Starts at the type's default value; the End call overwrites it through the out
            // argument.
            string[] ListSecureMethodsResult = base.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader retVal = this.EndListSecureMethods(result, out ListSecureMethodsResult);
            // The completed event args receive this array as Results, so the order matters: the
            // method list is at index 0 and the server info header at index 1.
            return new object[] {
                    ListSecureMethodsResult,
                    retVal};
        }

        private void OnListSecureMethodsCompleted(object state) {
            // If nothing is subscribed, the results and any error from the call are discarded
            // without notice.
            if ((this.ListSecureMethodsCompleted != null)) {
                // InvokeAsync hands over this state through the SendOrPostCallback after the OnEnd
                // helper has run, or after a failure, which then appears in Error.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListSecureMethodsCompleted(this, new ListSecureMethodsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ListSecureMethodsAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListSecureMethodsAsync(TrustedUserHeader, null);
        }

        public void ListSecureMethodsAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            // The three delegates are created on the first call, stored in fields and reused by
            // every later call.
            if ((this.onBeginListSecureMethodsDelegate == null)) {
                this.onBeginListSecureMethodsDelegate = new BeginOperationDelegate(this.OnBeginListSecureMethods);
            }
            if ((this.onEndListSecureMethodsDelegate == null)) {
                this.onEndListSecureMethodsDelegate = new EndOperationDelegate(this.OnEndListSecureMethods);
            }
            if ((this.onListSecureMethodsCompletedDelegate == null)) {
                this.onListSecureMethodsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListSecureMethodsCompleted);
            }
            // The argument array's order must match the indexes that OnBeginListSecureMethods
            // reads back.
            base.InvokeAsync(this.onBeginListSecureMethodsDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListSecureMethodsDelegate, this.onListSecureMethodsCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadReportResponse ReportExecutionServiceSoap.LoadReport(LoadReportRequest request) {
            return base.Channel.LoadReport(request);
        }

        /// <summary>
        /// Copies Report and HistoryID into the request unchanged. The call returns the
        /// ExecutionHeader, and the server info and execution info come back as out parameters.
        /// </summary>
        public ExecutionHeader LoadReport(TrustedUserHeader TrustedUserHeader, string Report, string HistoryID, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo executionInfo) {
            LoadReportRequest inValue = new LoadReportRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Report = Report;
            inValue.HistoryID = HistoryID;
            LoadReportResponse retVal = ((ReportExecutionServiceSoap)(this)).LoadReport(inValue);
            ServerInfoHeader = retVal.ServerInfoHeader;
            executionInfo = retVal.executionInfo;
            return retVal.ExecutionHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginLoadReport(LoadReportRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadReport(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadReport(TrustedUserHeader TrustedUserHeader, string Report, string HistoryID, System.AsyncCallback callback, object asyncState) {
            // Builds the same request as the synchronous LoadReport, but returns at once with an
            // IAsyncResult instead of waiting for the response.
            LoadReportRequest inValue = new LoadReportRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Report = Report;
            inValue.HistoryID = HistoryID;
            return ((ReportExecutionServiceSoap)(this)).BeginLoadReport(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadReportResponse ReportExecutionServiceSoap.EndLoadReport(System.IAsyncResult result) {
            return base.Channel.EndLoadReport(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ExecutionHeader EndLoadReport(System.IAsyncResult result, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo executionInfo) {
            // The values are split out in the same order as in the synchronous LoadReport: the two
            // headers and the execution info.
            LoadReportResponse retVal = ((ReportExecutionServiceSoap)(this)).EndLoadReport(result);
            ServerInfoHeader = retVal.ServerInfoHeader;
            executionInfo = retVal.executionInfo;
            return retVal.ExecutionHeader;
        }

        private System.IAsyncResult OnBeginLoadReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The indexes mirror the array built in LoadReportAsync. For example, with the
            // arguments (h, "r", null), index 0 gives h, index 1 gives "r" and index 2 gives a
            // null HistoryID.
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            string HistoryID = ((string)(inValues[2]));
            return this.BeginLoadReport(TrustedUserHeader, Report, HistoryID, callback, asyncState);
        }

        private object[] OnEndLoadReport(System.IAsyncResult result) {
            // Both out targets start at their default values and are overwritten by EndLoadReport.
            ServerInfoHeader ServerInfoHeader = base.GetDefaultValueForInitialization<ServerInfoHeader>();
            ExecutionInfo executionInfo = base.GetDefaultValueForInitialization<ExecutionInfo>();
            ExecutionHeader retVal = this.EndLoadReport(result, out ServerInfoHeader, out executionInfo);
            // The Results order is ServerInfoHeader, then executionInfo, then the ExecutionHeader
            // last, even though the ExecutionHeader is the method's return value.
            return new object[] {
                    ServerInfoHeader,
                    executionInfo,
                    retVal};
        }

        private void OnLoadReportCompleted(object state) {
            // Raises the event on whatever thread or context InvokeAsync posts to. With no
            // subscriber, the outcome of the load is dropped.
            if ((this.LoadReportCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadReportCompleted(this, new LoadReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LoadReportAsync(TrustedUserHeader TrustedUserHeader, string Report, string HistoryID) {
            // A null userState leaves nothing on the event args to tell overlapping
            // LoadReportAsync calls apart.
            this.LoadReportAsync(TrustedUserHeader, Report, HistoryID, null);
        }

        public void LoadReportAsync(TrustedUserHeader TrustedUserHeader, string Report, string HistoryID, object userState) {
            // The delegate fields are filled on first use and reused afterwards, so repeated calls
            // don't allocate new delegates.
            if ((this.onBeginLoadReportDelegate == null)) {
                this.onBeginLoadReportDelegate = new BeginOperationDelegate(this.OnBeginLoadReport);
            }
            if ((this.onEndLoadReportDelegate == null)) {
                this.onEndLoadReportDelegate = new EndOperationDelegate(this.OnEndLoadReport);
            }
            if ((this.onLoadReportCompletedDelegate == null)) {
                this.onLoadReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadReportCompleted);
            }
            // The array holds the header, Report and HistoryID in that order, which is the order
            // OnBeginLoadReport reads them by position.
            base.InvokeAsync(this.onBeginLoadReportDelegate, new object[] {
                        TrustedUserHeader,
                        Report,
                        HistoryID}, this.onEndLoadReportDelegate, this.onLoadReportCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadReport2Response ReportExecutionServiceSoap.LoadReport2(LoadReport2Request request) {
            return base.Channel.LoadReport2(request);
        }

        /// <summary>
        /// Follows the LoadReport pattern, but uses the LoadReport2 messages, whose response gives
        /// back an ExecutionInfo2 instead of an ExecutionInfo.
        /// </summary>
        public ExecutionHeader LoadReport2(TrustedUserHeader TrustedUserHeader, string Report, string HistoryID, out ServerInfoHeader ServerInfoHeader, out ExecutionInfo2 executionInfo) {
            LoadReport2Request inValue = new LoadReport2Request();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Report = Report;
            inValue.HistoryID = HistoryID;
            LoadReport2Response retVal = ((ReportExecutionServiceSoap)(this)).LoadReport2(inValue);
            ServerInfoHeader = retVal.ServerInfoHeader;
            executionInfo = retVal.executionInfo;
            return retVal.ExecutionHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportExecutionServiceSoap.BeginLoadReport2(LoadReport2Request request, System.AsyncCallback callback, object asyncState) {
            // Starts the LoadReport2 call on the channel and returns its IAsyncResult; the
            // callback and state are passed through unchanged.
            return base.Channel.BeginLoadReport2(request, callback, asyncState);
        }
    }
}
