/*
 * Exposes report server operations for reading resource contents, getting and setting report
 * parameters, creating linked reports, reading and changing a report's link, and fetching render
 * resources. It also includes the event-based start for writing resource contents. Each operation
 * ends at an explicit interface member that passes a request message to base.Channel. Public
 * overloads build that message from plain arguments and spread the response over out parameters
 * plus the returned ServerInfoHeader. The Async methods pack their arguments into an object array
 * that the matching OnBegin method unpacks by position, so the packing order and the unpacking
 * order must stay in step.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        
        /// <summary>
        /// The four inputs are packed as { BatchHeader, Resource, Contents, MimeType }. The OnBegin
        /// delegate that receives them reads them back by these positions, so reordering the
        /// packing alone would mismatch the data.
        /// </summary>
        public void SetResourceContentsAsync(BatchHeader BatchHeader, string Resource, byte[] Contents, string MimeType, object userState) {
            // Each of the three delegates is built once and kept in its field, so later calls skip
            // reallocation and pass the same instances to InvokeAsync.
            if ((this.onBeginSetResourceContentsDelegate == null)) {
                this.onBeginSetResourceContentsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetResourceContents);
            }
            if ((this.onEndSetResourceContentsDelegate == null)) {
                this.onEndSetResourceContentsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetResourceContents);
            }
            if ((this.onSetResourceContentsCompletedDelegate == null)) {
                this.onSetResourceContentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetResourceContentsCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, runs the end delegate when the
            // channel completes, and then posts the completed callback with userState attached.
            base.InvokeAsync(this.onBeginSetResourceContentsDelegate, new object[] {
                        BatchHeader,
                        Resource,
                        Contents,
                        MimeType}, this.onEndSetResourceContentsDelegate, this.onSetResourceContentsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This explicit member is the single point where GetResourceContents reaches the channel
        /// proxy. It is used by both the blocking wrapper below and, through the cast, by any
        /// caller holding the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResourceContentsResponse ReportingService2005Soap.GetResourceContents(GetResourceContentsRequest request) {
            return base.Channel.GetResourceContents(request);
        }
        
        /// <summary>
        /// Only the resource path goes out. The reply is split into the byte contents, its MIME
        /// type and the returned header.
        /// </summary>
        public ServerInfoHeader GetResourceContents(string Resource, out byte[] Contents, out string MimeType) {
            GetResourceContentsRequest inValue = new GetResourceContentsRequest();
            inValue.Resource = Resource;
            // The cast selects the explicit interface implementation, which is not callable on
            // this without it.
            GetResourceContentsResponse retVal = ((ReportingService2005Soap)(this)).GetResourceContents(inValue);
            Contents = retVal.Contents;
            MimeType = retVal.MimeType;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetResourceContents(GetResourceContentsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetResourceContents(request, callback, asyncState);
        }
        
        /// <summary>
        /// The request carries only Resource. Results are collected later with
        /// EndGetResourceContents using the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetResourceContents(string Resource, System.AsyncCallback callback, object asyncState) {
            GetResourceContentsRequest inValue = new GetResourceContentsRequest();
            inValue.Resource = Resource;
            return ((ReportingService2005Soap)(this)).BeginGetResourceContents(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResourceContentsResponse ReportingService2005Soap.EndGetResourceContents(System.IAsyncResult result) {
            return base.Channel.EndGetResourceContents(result);
        }
        
        /// <summary>
        /// This unpacks the response in the same way as the blocking overload. Faults from the
        /// asynchronous call are raised here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetResourceContents(System.IAsyncResult result, out byte[] Contents, out string MimeType) {
            GetResourceContentsResponse retVal = ((ReportingService2005Soap)(this)).EndGetResourceContents(result);
            Contents = retVal.Contents;
            MimeType = retVal.MimeType;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// This reads the single Resource string packed by GetResourceContentsAsync at position 0.
        /// A non-string value there would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetResourceContents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Resource = ((string)(inValues[0]));
            return this.BeginGetResourceContents(Resource, callback, asyncState);
        }
        
        /// <summary>
        /// The results come out in the order { Contents, MimeType, header }, so for e.Results index
        /// 0 is the bytes, 1 the MIME type and 2 the header.
        /// </summary>
        private object[] OnEndGetResourceContents(System.IAsyncResult result) {
            // Both defaults are placeholders that the out arguments of EndGetResourceContents
            // overwrite.
            byte[] Contents = this.GetDefaultValueForInitialization<byte[]>();
            string MimeType = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndGetResourceContents(result, out Contents, out MimeType);
            return new object[] {
                    Contents,
                    MimeType,
                    retVal};
        }
        
        /// <summary>
        /// This runs on the synchronization context captured when the async call began. It converts
        /// the untyped state into GetResourceContentsCompletedEventArgs only when a handler is
        /// attached.
        /// </summary>
        private void OnGetResourceContentsCompleted(object state) {
            if ((this.getResourceContentsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.getResourceContentsCompletedHandler(this, new GetResourceContentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetResourceContentsAsync(string Resource) {
            this.GetResourceContentsAsync(Resource, null);
        }
        
        /// <summary>
        /// Resource is the only packed input, so the array has length 1 and
        /// OnBeginGetResourceContents reads index 0.
        /// </summary>
        public void GetResourceContentsAsync(string Resource, object userState) {
            if ((this.onBeginGetResourceContentsDelegate == null)) {
                this.onBeginGetResourceContentsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetResourceContents);
            }
            if ((this.onEndGetResourceContentsDelegate == null)) {
                this.onEndGetResourceContentsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetResourceContents);
            }
            if ((this.onGetResourceContentsCompletedDelegate == null)) {
                this.onGetResourceContentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetResourceContentsCompleted);
            }
            base.InvokeAsync(this.onBeginGetResourceContentsDelegate, new object[] {
                        Resource}, this.onEndGetResourceContentsDelegate, this.onGetResourceContentsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportParametersResponse ReportingService2005Soap.GetReportParameters(GetReportParametersRequest request) {
            return base.Channel.GetReportParameters(request);
        }
        
        /// <summary>
        /// All five inputs are copied onto the request: the report path, a history identifier, the
        /// rendering flag, parameter values and data source credentials. The resulting
        /// ReportParameter array comes back through Parameters.
        /// </summary>
        public ServerInfoHeader GetReportParameters(string Report, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials, out ReportParameter[] Parameters) {
            GetReportParametersRequest inValue = new GetReportParametersRequest();
            inValue.Report = Report;
            inValue.HistoryID = HistoryID;
            inValue.ForRendering = ForRendering;
            inValue.Values = Values;
            inValue.Credentials = Credentials;
            // The explicit member forwards to the channel, and the call blocks until the server
            // replies.
            GetReportParametersResponse retVal = ((ReportingService2005Soap)(this)).GetReportParameters(inValue);
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetReportParameters(GetReportParametersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReportParameters(request, callback, asyncState);
        }
        
        /// <summary>
        /// The request is filled from the same five inputs as the blocking overload. Pairing with
        /// EndGetReportParameters returns the parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReportParameters(string Report, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials, System.AsyncCallback callback, object asyncState) {
            GetReportParametersRequest inValue = new GetReportParametersRequest();
            inValue.Report = Report;
            inValue.HistoryID = HistoryID;
            inValue.ForRendering = ForRendering;
            inValue.Values = Values;
            inValue.Credentials = Credentials;
            return ((ReportingService2005Soap)(this)).BeginGetReportParameters(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportParametersResponse ReportingService2005Soap.EndGetReportParameters(System.IAsyncResult result) {
            return base.Channel.EndGetReportParameters(result);
        }
        
        /// <summary>
        /// Parameters is taken from the response, and the header becomes the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetReportParameters(System.IAsyncResult result, out ReportParameter[] Parameters) {
            GetReportParametersResponse retVal = ((ReportingService2005Soap)(this)).EndGetReportParameters(result);
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// This unpacks by position the array packed in GetReportParametersAsync: 0 Report, 1
        /// HistoryID, 2 ForRendering, 3 Values, 4 Credentials. Both Report and HistoryID are
        /// strings, so swapping them in either place would still compile but send wrong values.
        /// </summary>
        private System.IAsyncResult OnBeginGetReportParameters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Report = ((string)(inValues[0]));
            string HistoryID = ((string)(inValues[1]));
            // ForRendering travels boxed inside the object array, and this cast unboxes it. A null
            // at index 2 would throw, but the packing side always boxes a bool there.
            bool ForRendering = ((bool)(inValues[2]));
            ParameterValue[] Values = ((ParameterValue[])(inValues[3]));
            DataSourceCredentials[] Credentials = ((DataSourceCredentials[])(inValues[4]));
            return this.BeginGetReportParameters(Report, HistoryID, ForRendering, Values, Credentials, callback, asyncState);
        }
        
        /// <summary>
        /// The results are packed as { Parameters, header }, with the ReportParameter array at
        /// index 0 of e.Results.
        /// </summary>
        private object[] OnEndGetReportParameters(System.IAsyncResult result) {
            ReportParameter[] Parameters = this.GetDefaultValueForInitialization<ReportParameter[]>();
            ServerInfoHeader retVal = this.EndGetReportParameters(result, out Parameters);
            return new object[] {
                    Parameters,
                    retVal};
        }
        
        /// <summary>
        /// The typed args are built only when the handler field is set; otherwise the completion is
        /// ignored.
        /// </summary>
        private void OnGetReportParametersCompleted(object state) {
            if ((this.getReportParametersCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.getReportParametersCompletedHandler(this, new GetReportParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReportParametersAsync(string Report, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials) {
            this.GetReportParametersAsync(Report, HistoryID, ForRendering, Values, Credentials, null);
        }
        
        /// <summary>
        /// The delegates are lazily cached as for the other operations, and then the five inputs
        /// are packed in the order OnBeginGetReportParameters expects.
        /// </summary>
        public void GetReportParametersAsync(string Report, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials, object userState) {
            if ((this.onBeginGetReportParametersDelegate == null)) {
                this.onBeginGetReportParametersDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetReportParameters);
            }
            if ((this.onEndGetReportParametersDelegate == null)) {
                this.onEndGetReportParametersDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetReportParameters);
            }
            if ((this.onGetReportParametersCompletedDelegate == null)) {
                this.onGetReportParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportParametersCompleted);
            }
            // The bool ForRendering is boxed into the object array here; it is unboxed again at
            // index 2 in OnBeginGetReportParameters.
            base.InvokeAsync(this.onBeginGetReportParametersDelegate, new object[] {
                        Report,
                        HistoryID,
                        ForRendering,
                        Values,
                        Credentials}, this.onEndGetReportParametersDelegate, this.onGetReportParametersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetReportParametersResponse ReportingService2005Soap.SetReportParameters(SetReportParametersRequest request) {
            return base.Channel.SetReportParameters(request);
        }
        
        /// <summary>
        /// The request takes the batch header, the report path and the new parameter definitions.
        /// The response yields only the ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader SetReportParameters(BatchHeader BatchHeader, string Report, ReportParameter[] Parameters) {
            SetReportParametersRequest inValue = new SetReportParametersRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Parameters = Parameters;
            SetReportParametersResponse retVal = ((ReportingService2005Soap)(this)).SetReportParameters(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetReportParameters(SetReportParametersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetReportParameters(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of SetReportParameters: it fills the same three request fields before
        /// starting the channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetReportParameters(BatchHeader BatchHeader, string Report, ReportParameter[] Parameters, System.AsyncCallback callback, object asyncState) {
            SetReportParametersRequest inValue = new SetReportParametersRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Parameters = Parameters;
            return ((ReportingService2005Soap)(this)).BeginSetReportParameters(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetReportParametersResponse ReportingService2005Soap.EndSetReportParameters(System.IAsyncResult result) {
            return base.Channel.EndSetReportParameters(result);
        }
        
        /// <summary>
        /// There is no payload to unpack, so only the header is returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetReportParameters(System.IAsyncResult result) {
            SetReportParametersResponse retVal = ((ReportingService2005Soap)(this)).EndSetReportParameters(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// This unpacks { BatchHeader, Report, Parameters } from positions 0 to 2, matching the
        /// array built in SetReportParametersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetReportParameters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            ReportParameter[] Parameters = ((ReportParameter[])(inValues[2]));
            return this.BeginSetReportParameters(BatchHeader, Report, Parameters, callback, asyncState);
        }
        
        /// <summary>
        /// The single-element results hold just the header.
        /// </summary>
        private object[] OnEndSetReportParameters(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetReportParameters(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The handler field is checked first, so without a subscriber the results and any error
        /// are discarded.
        /// </summary>
        private void OnSetReportParametersCompleted(object state) {
            if ((this.setReportParametersCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.setReportParametersCompletedHandler(this, new SetReportParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetReportParametersAsync(BatchHeader BatchHeader, string Report, ReportParameter[] Parameters) {
            this.SetReportParametersAsync(BatchHeader, Report, Parameters, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use, and then the three inputs are packed as
        /// OnBeginSetReportParameters reads them.
        /// </summary>
        public void SetReportParametersAsync(BatchHeader BatchHeader, string Report, ReportParameter[] Parameters, object userState) {
            if ((this.onBeginSetReportParametersDelegate == null)) {
                this.onBeginSetReportParametersDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetReportParameters);
            }
            if ((this.onEndSetReportParametersDelegate == null)) {
                this.onEndSetReportParametersDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetReportParameters);
            }
            if ((this.onSetReportParametersCompletedDelegate == null)) {
                this.onSetReportParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetReportParametersCompleted);
            }
            base.InvokeAsync(this.onBeginSetReportParametersDelegate, new object[] {
                        BatchHeader,
                        Report,
                        Parameters}, this.onEndSetReportParametersDelegate, this.onSetReportParametersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateLinkedReportResponse ReportingService2005Soap.CreateLinkedReport(CreateLinkedReportRequest request) {
            return base.Channel.CreateLinkedReport(request);
        }
        
        /// <summary>
        /// Five inputs fill the request: the batch header, the new report path, its parent, the
        /// link target and the property array. Only the ServerInfoHeader comes back.
        /// </summary>
        public ServerInfoHeader CreateLinkedReport(BatchHeader BatchHeader, string Report, string Parent, string Link, Property[] Properties) {
            CreateLinkedReportRequest inValue = new CreateLinkedReportRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Parent = Parent;
            inValue.Link = Link;
            inValue.Properties = Properties;
            CreateLinkedReportResponse retVal = ((ReportingService2005Soap)(this)).CreateLinkedReport(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginCreateLinkedReport(CreateLinkedReportRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateLinkedReport(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form that fills the same five request fields; EndCreateLinkedReport completes it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateLinkedReport(BatchHeader BatchHeader, string Report, string Parent, string Link, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            CreateLinkedReportRequest inValue = new CreateLinkedReportRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Parent = Parent;
            inValue.Link = Link;
            inValue.Properties = Properties;
            return ((ReportingService2005Soap)(this)).BeginCreateLinkedReport(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateLinkedReportResponse ReportingService2005Soap.EndCreateLinkedReport(System.IAsyncResult result) {
            return base.Channel.EndCreateLinkedReport(result);
        }
        
        /// <summary>
        /// There are no out values, so the response is reduced to its header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateLinkedReport(System.IAsyncResult result) {
            CreateLinkedReportResponse retVal = ((ReportingService2005Soap)(this)).EndCreateLinkedReport(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Positions are 0 BatchHeader, 1 Report, 2 Parent, 3 Link and 4 Properties. Report, Parent
        /// and Link are all strings, so a change in order on either side would compile and silently
        /// pass one path as another.
        /// </summary>
        private System.IAsyncResult OnBeginCreateLinkedReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            string Parent = ((string)(inValues[2]));
            string Link = ((string)(inValues[3]));
            Property[] Properties = ((Property[])(inValues[4]));
            return this.BeginCreateLinkedReport(BatchHeader, Report, Parent, Link, Properties, callback, asyncState);
        }
        
        /// <summary>
        /// The results array holds only the header, at index 0.
        /// </summary>
        private object[] OnEndCreateLinkedReport(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndCreateLinkedReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// State is cast to ClientBase's completed args before the typed
        /// CreateLinkedReportCompletedEventArgs is created for the handler.
        /// </summary>
        private void OnCreateLinkedReportCompleted(object state) {
            if ((this.createLinkedReportCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.createLinkedReportCompletedHandler(this, new CreateLinkedReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateLinkedReportAsync(BatchHeader BatchHeader, string Report, string Parent, string Link, Property[] Properties) {
            this.CreateLinkedReportAsync(BatchHeader, Report, Parent, Link, Properties, null);
        }
        
        /// <summary>
        /// The delegates are built once. The five inputs are then packed in the order that
        /// OnBeginCreateLinkedReport indexes.
        /// </summary>
        public void CreateLinkedReportAsync(BatchHeader BatchHeader, string Report, string Parent, string Link, Property[] Properties, object userState) {
            if ((this.onBeginCreateLinkedReportDelegate == null)) {
                this.onBeginCreateLinkedReportDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateLinkedReport);
            }
            if ((this.onEndCreateLinkedReportDelegate == null)) {
                this.onEndCreateLinkedReportDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateLinkedReport);
            }
            if ((this.onCreateLinkedReportCompletedDelegate == null)) {
                this.onCreateLinkedReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateLinkedReportCompleted);
            }
            base.InvokeAsync(this.onBeginCreateLinkedReportDelegate, new object[] {
                        BatchHeader,
                        Report,
                        Parent,
                        Link,
                        Properties}, this.onEndCreateLinkedReportDelegate, this.onCreateLinkedReportCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportLinkResponse ReportingService2005Soap.GetReportLink(GetReportLinkRequest request) {
            return base.Channel.GetReportLink(request);
        }
        
        /// <summary>
        /// The report path goes out, and the link comes back through the Link out parameter next to
        /// the returned header.
        /// </summary>
        public ServerInfoHeader GetReportLink(string Report, out string Link) {
            GetReportLinkRequest inValue = new GetReportLinkRequest();
            inValue.Report = Report;
            GetReportLinkResponse retVal = ((ReportingService2005Soap)(this)).GetReportLink(inValue);
            Link = retVal.Link;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetReportLink(GetReportLinkRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReportLink(request, callback, asyncState);
        }
        
        /// <summary>
        /// The request holds only Report; the link is read later via EndGetReportLink.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReportLink(string Report, System.AsyncCallback callback, object asyncState) {
            GetReportLinkRequest inValue = new GetReportLinkRequest();
            inValue.Report = Report;
            return ((ReportingService2005Soap)(this)).BeginGetReportLink(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportLinkResponse ReportingService2005Soap.EndGetReportLink(System.IAsyncResult result) {
            return base.Channel.EndGetReportLink(result);
        }
        
        /// <summary>
        /// This unwraps Link from the completed response and returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetReportLink(System.IAsyncResult result, out string Link) {
            GetReportLinkResponse retVal = ((ReportingService2005Soap)(this)).EndGetReportLink(result);
            Link = retVal.Link;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// This reads the report path that GetReportLinkAsync placed at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetReportLink(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Report = ((string)(inValues[0]));
            return this.BeginGetReportLink(Report, callback, asyncState);
        }
        
        /// <summary>
        /// Results are { Link, header }; the default given to Link here is replaced by the out
        /// value.
        /// </summary>
        private object[] OnEndGetReportLink(System.IAsyncResult result) {
            string Link = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndGetReportLink(result, out Link);
            return new object[] {
                    Link,
                    retVal};
        }
        
        /// <summary>
        /// This checks and raises the public GetReportLinkCompleted event itself, where the earlier
        /// operations use private handler fields.
        /// </summary>
        private void OnGetReportLinkCompleted(object state) {
            if ((this.GetReportLinkCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReportLinkCompleted(this, new GetReportLinkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReportLinkAsync(string Report) {
            this.GetReportLinkAsync(Report, null);
        }
        
        /// <summary>
        /// The same cached-delegate setup is used here, with a one-element array carrying Report.
        /// </summary>
        public void GetReportLinkAsync(string Report, object userState) {
            if ((this.onBeginGetReportLinkDelegate == null)) {
                this.onBeginGetReportLinkDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetReportLink);
            }
            if ((this.onEndGetReportLinkDelegate == null)) {
                this.onEndGetReportLinkDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetReportLink);
            }
            if ((this.onGetReportLinkCompletedDelegate == null)) {
                this.onGetReportLinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportLinkCompleted);
            }
            base.InvokeAsync(this.onBeginGetReportLinkDelegate, new object[] {
                        Report}, this.onEndGetReportLinkDelegate, this.onGetReportLinkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetReportLinkResponse ReportingService2005Soap.SetReportLink(SetReportLinkRequest request) {
            return base.Channel.SetReportLink(request);
        }
        
        /// <summary>
        /// The request takes the batch header, the report path and the new link. The reply contains
        /// only the ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader SetReportLink(BatchHeader BatchHeader, string Report, string Link) {
            SetReportLinkRequest inValue = new SetReportLinkRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Link = Link;
            SetReportLinkResponse retVal = ((ReportingService2005Soap)(this)).SetReportLink(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetReportLink(SetReportLinkRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetReportLink(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form that fills BatchHeader, Report and Link before the channel call starts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetReportLink(BatchHeader BatchHeader, string Report, string Link, System.AsyncCallback callback, object asyncState) {
            SetReportLinkRequest inValue = new SetReportLinkRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Link = Link;
            return ((ReportingService2005Soap)(this)).BeginSetReportLink(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetReportLinkResponse ReportingService2005Soap.EndSetReportLink(System.IAsyncResult result) {
            return base.Channel.EndSetReportLink(result);
        }
        
        /// <summary>
        /// The result reduces to the header because there are no out values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetReportLink(System.IAsyncResult result) {
            SetReportLinkResponse retVal = ((ReportingService2005Soap)(this)).EndSetReportLink(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Report sits at index 1 and Link at 2. Both are strings, so this order must match
        /// SetReportLinkAsync exactly or the values would swap without any error.
        /// </summary>
        private System.IAsyncResult OnBeginSetReportLink(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            string Link = ((string)(inValues[2]));
            return this.BeginSetReportLink(BatchHeader, Report, Link, callback, asyncState);
        }
        
        /// <summary>
        /// A one-element results array holding the header.
        /// </summary>
        private object[] OnEndSetReportLink(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetReportLink(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This raises the public SetReportLinkCompleted event directly when it has subscribers.
        /// </summary>
        private void OnSetReportLinkCompleted(object state) {
            if ((this.SetReportLinkCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetReportLinkCompleted(this, new SetReportLinkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetReportLinkAsync(BatchHeader BatchHeader, string Report, string Link) {
            this.SetReportLinkAsync(BatchHeader, Report, Link, null);
        }
        
        /// <summary>
        /// Three inputs are packed in the order that OnBeginSetReportLink unpacks, after the
        /// delegates are created on first use.
        /// </summary>
        public void SetReportLinkAsync(BatchHeader BatchHeader, string Report, string Link, object userState) {
            if ((this.onBeginSetReportLinkDelegate == null)) {
                this.onBeginSetReportLinkDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetReportLink);
            }
            if ((this.onEndSetReportLinkDelegate == null)) {
                this.onEndSetReportLinkDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetReportLink);
            }
            if ((this.onSetReportLinkCompletedDelegate == null)) {
                this.onSetReportLinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetReportLinkCompleted);
            }
            base.InvokeAsync(this.onBeginSetReportLinkDelegate, new object[] {
                        BatchHeader,
                        Report,
                        Link}, this.onEndSetReportLinkDelegate, this.onSetReportLinkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRenderResourceResponse ReportingService2005Soap.GetRenderResource(GetRenderResourceRequest request) {
            return base.Channel.GetRenderResource(request);
        }
        
        /// <summary>
        /// Format and DeviceInfo go out in the request. The resource bytes return through Result
        /// and their MIME type through MimeType, with the header as the return value.
        /// </summary>
        public ServerInfoHeader GetRenderResource(string Format, string DeviceInfo, out byte[] Result, out string MimeType) {
            GetRenderResourceRequest inValue = new GetRenderResourceRequest();
            inValue.Format = Format;
            inValue.DeviceInfo = DeviceInfo;
            GetRenderResourceResponse retVal = ((ReportingService2005Soap)(this)).GetRenderResource(inValue);
            Result = retVal.Result;
            MimeType = retVal.MimeType;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetRenderResource(GetRenderResourceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRenderResource(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form that sends Format and DeviceInfo; EndGetRenderResource yields the bytes and
        /// the MIME type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRenderResource(string Format, string DeviceInfo, System.AsyncCallback callback, object asyncState) {
            GetRenderResourceRequest inValue = new GetRenderResourceRequest();
            inValue.Format = Format;
            inValue.DeviceInfo = DeviceInfo;
            return ((ReportingService2005Soap)(this)).BeginGetRenderResource(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRenderResourceResponse ReportingService2005Soap.EndGetRenderResource(System.IAsyncResult result) {
            return base.Channel.EndGetRenderResource(result);
        }
        
        /// <summary>
        /// The out parameter named Result1 receives the response's Result bytes, and MimeType is
        /// copied alongside.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetRenderResource(System.IAsyncResult result, out byte[] Result1, out string MimeType) {
            GetRenderResourceResponse retVal = ((ReportingService2005Soap)(this)).EndGetRenderResource(result);
            Result1 = retVal.Result;
            MimeType = retVal.MimeType;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Format is read from index 0 and DeviceInfo from index 1. Both are strings, so the order
        /// must match GetRenderResourceAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRenderResource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Format = ((string)(inValues[0]));
            string DeviceInfo = ((string)(inValues[1]));
            return this.BeginGetRenderResource(Format, DeviceInfo, callback, asyncState);
        }
        
        /// <summary>
        /// Results are packed as { Result, MimeType, header }, at indices 0 to 2 of e.Results.
        /// </summary>
        private object[] OnEndGetRenderResource(System.IAsyncResult result) {
            // These placeholders are overwritten by the out arguments of EndGetRenderResource
            // before packing.
            byte[] Result = this.GetDefaultValueForInitialization<byte[]>();
            string MimeType = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndGetRenderResource(result, out Result, out MimeType);
            return new object[] {
                    Result,
                    MimeType,
                    retVal};
        }
        
        /// <summary>
        /// This raises the public GetRenderResourceCompleted event with typed args when it has
        /// subscribers.
        /// </summary>
        private void OnGetRenderResourceCompleted(object state) {
            if ((this.GetRenderResourceCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRenderResourceCompleted(this, new GetRenderResourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRenderResourceAsync(string Format, string DeviceInfo) {
            this.GetRenderResourceAsync(Format, DeviceInfo, null);
        }
        
        /// <summary>
        /// The three delegates are cached on first use. Format and DeviceInfo are then packed in
        /// the order OnBeginGetRenderResource reads them.
        /// </summary>
        public void GetRenderResourceAsync(string Format, string DeviceInfo, object userState) {
            if ((this.onBeginGetRenderResourceDelegate == null)) {
                this.onBeginGetRenderResourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetRenderResource);
            }
            if ((this.onEndGetRenderResourceDelegate == null)) {
                this.onEndGetRenderResourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetRenderResource);
            }
            if ((this.onGetRenderResourceCompletedDelegate == null)) {
                this.onGetRenderResourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRenderResourceCompleted);
            }
            // InvokeAsync runs begin and end, then posts OnGetRenderResourceCompleted with
            // userState carried through to the event args.
            base.InvokeAsync(this.onBeginGetRenderResourceDelegate, new object[] {
                        Format,
                        DeviceInfo}, this.onEndGetRenderResourceDelegate, this.onGetRenderResourceCompletedDelegate, userState);
        }
    }
}
