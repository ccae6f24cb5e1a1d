/*
 * Wraps a reporting server's execution service in a client that offers each operation in three
 * forms: a blocking call, a Begin/End pair, and an event-based call that reports through a
 * Completed event. All forms travel one path: the public overloads pack loose arguments (an
 * execution header, a trusted-user header and the operation's own fields) into a request message
 * and call the request-message member through a cast of this to the service interface, which
 * forwards to the base Channel; the response is then unpacked into out parameters, and its
 * ServerInfoHeader is returned. The event-based form runs through the base InvokeAsync, which
 * calls a private OnBegin method with the arguments in a fixed-position object array, then an
 * OnEnd method that repacks the outputs into another array, then an On...Completed method that
 * raises the event. Outputs of a Begin call are only available by passing its IAsyncResult to the
 * matching End call.
 */
namespace C1.Win.ImportServices.ReportExecution4 {
    using System;
    using System.ServiceModel;
    
    public partial class ReportExecutionServiceSoapClient : System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap>, C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap {
        /// <summary>
        /// Blocking call: builds a NavigateDocumentMapRequest from the two headers and DocMapID,
        /// waits for the reply, returns the reply's ServerInfoHeader and sets PageNumber from it.
        /// If the channel throws, the exception reaches the caller and PageNumber is never
        /// assigned.
        /// </summary>
        public ServerInfoHeader NavigateDocumentMap(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string DocMapID, out int PageNumber) {
            C1.Win.ImportServices.ReportExecution4.NavigateDocumentMapRequest inValue = new C1.Win.ImportServices.ReportExecution4.NavigateDocumentMapRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DocMapID = DocMapID;
            // The cast makes the call resolve to the interface's request-message member rather
            // than to this parameter-list overload, so the response arrives as one message whose
            // fields are copied out below.
            C1.Win.ImportServices.ReportExecution4.NavigateDocumentMapResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).NavigateDocumentMap(inValue);
            PageNumber = retVal.PageNumber;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the request on the underlying channel without blocking and returns its
        /// IAsyncResult. Because it is an explicit interface member, code in this class can reach
        /// it only through a cast to the interface, as the public overload below does. The
        /// attribute keeps it out of IntelliSense unless advanced members are shown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.BeginNavigateDocumentMap(C1.Win.ImportServices.ReportExecution4.NavigateDocumentMapRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNavigateDocumentMap(request, callback, asyncState);
        }

        /// <summary>
        /// Non-blocking counterpart of NavigateDocumentMap: builds the same request and returns at
        /// once. The callback runs when the reply is in, and asyncState rides along on the returned
        /// IAsyncResult. PageNumber is only obtainable by handing that IAsyncResult to
        /// EndNavigateDocumentMap.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNavigateDocumentMap(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string DocMapID, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.NavigateDocumentMapRequest inValue = new C1.Win.ImportServices.ReportExecution4.NavigateDocumentMapRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DocMapID = DocMapID;
            return ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).BeginNavigateDocumentMap(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the channel call started by BeginNavigateDocumentMap and returns the whole
        /// response message. It must be given the IAsyncResult from that Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.NavigateDocumentMapResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.EndNavigateDocumentMap(System.IAsyncResult result) {
            return base.Channel.EndNavigateDocumentMap(result);
        }
        
        /// <summary>
        /// Finishes the call begun by BeginNavigateDocumentMap, copies PageNumber out of the
        /// response and returns the header. Under the Begin/End pattern a failure of the call is
        /// raised here, not at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndNavigateDocumentMap(System.IAsyncResult result, out int PageNumber) {
            C1.Win.ImportServices.ReportExecution4.NavigateDocumentMapResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).EndNavigateDocumentMap(result);
            PageNumber = retVal.PageNumber;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step that InvokeAsync calls: reads the array built in NavigateDocumentMapAsync by
        /// position (0 execution header, 1 trusted-user header, 2 DocMapID) and starts the call.
        /// The positions and casts must stay in step with that array, or a cast throws
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginNavigateDocumentMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader = ((C1.Win.ImportServices.ReportExecution4.ExecutionHeader)(inValues[0]));
            C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader = ((C1.Win.ImportServices.ReportExecution4.TrustedUserHeader)(inValues[1]));
            string DocMapID = ((string)(inValues[2]));
            return this.BeginNavigateDocumentMap(ExecutionHeader, TrustedUserHeader, DocMapID, callback, asyncState);
        }
        
        /// <summary>
        /// End step that InvokeAsync calls: finishes the call and packs its outputs into the array
        /// that becomes Results on the completion arguments, PageNumber at index 0 and the server
        /// header at index 1. Anything that reads Results depends on this order.
        /// </summary>
        private object[] OnEndNavigateDocumentMap(System.IAsyncResult result) {
            // Starts at default(int), 0; the out argument below overwrites it before it is packed.
            int PageNumber = base.GetDefaultValueForInitialization<int>();
            C1.Win.ImportServices.ReportExecution4.ServerInfoHeader retVal = this.EndNavigateDocumentMap(result, out PageNumber);
            return new object[] {
                    PageNumber,
                    retVal};
        }
        
        /// <summary>
        /// Completion step that InvokeAsync posts through the synchronization context that was
        /// current when NavigateDocumentMapAsync was called, so in a Windows Forms app started on
        /// the UI thread the event fires on that thread. With no subscriber, the outcome, including
        /// any error, is dropped.
        /// </summary>
        private void OnNavigateDocumentMapCompleted(object state) {
            if ((this.NavigateDocumentMapCompleted != null)) {
                // state carries the InvokeAsyncCompletedEventArgs built by InvokeAsync: Results
                // from OnEndNavigateDocumentMap, any exception from the begin or end step in
                // Error, and the caller's userState.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.NavigateDocumentMapCompleted(this, new NavigateDocumentMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Event-based call without a user state. It passes null, so e.UserState is null in the
        /// handler.
        /// </summary>
        public void NavigateDocumentMapAsync(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string DocMapID) {
            this.NavigateDocumentMapAsync(ExecutionHeader, TrustedUserHeader, DocMapID, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once; the outcome arrives through
        /// NavigateDocumentMapCompleted. The three delegates are created on the first call and kept
        /// in fields, so later calls reuse them rather than allocate new ones.
        /// </summary>
        public void NavigateDocumentMapAsync(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string DocMapID, object userState) {
            if ((this.onBeginNavigateDocumentMapDelegate == null)) {
                this.onBeginNavigateDocumentMapDelegate = new BeginOperationDelegate(this.OnBeginNavigateDocumentMap);
            }
            if ((this.onEndNavigateDocumentMapDelegate == null)) {
                this.onEndNavigateDocumentMapDelegate = new EndOperationDelegate(this.OnEndNavigateDocumentMap);
            }
            if ((this.onNavigateDocumentMapCompletedDelegate == null)) {
                this.onNavigateDocumentMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNavigateDocumentMapCompleted);
            }
            // The arguments go in the fixed order that OnBeginNavigateDocumentMap reads back by
            // index. userState comes back unchanged as e.UserState, which lets a caller with
            // several calls in flight tell their completions apart.
            base.InvokeAsync(this.onBeginNavigateDocumentMapDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        DocMapID}, this.onEndNavigateDocumentMapDelegate, this.onNavigateDocumentMapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of the bookmark operation: sends the message straight over the base
        /// Channel and blocks until the response arrives. Being explicit, it is reachable from this
        /// class only through the interface cast used in NavigateBookmark below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.NavigateBookmarkResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.NavigateBookmark(C1.Win.ImportServices.ReportExecution4.NavigateBookmarkRequest request) {
            return base.Channel.NavigateBookmark(request);
        }
        
        /// <summary>
        /// Same flow as NavigateDocumentMap, but the request carries a BookmarkID, and the response
        /// yields two outputs, PageNumber and UniqueName, both taken from the one reply.
        /// </summary>
        public ServerInfoHeader NavigateBookmark(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string BookmarkID, out int PageNumber, out string UniqueName) {
            C1.Win.ImportServices.ReportExecution4.NavigateBookmarkRequest inValue = new C1.Win.ImportServices.ReportExecution4.NavigateBookmarkRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.BookmarkID = BookmarkID;
            // The cast selects the explicit request-message member above. Without it the compiler
            // cannot see that member through the class type.
            C1.Win.ImportServices.ReportExecution4.NavigateBookmarkResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).NavigateBookmark(inValue);
            PageNumber = retVal.PageNumber;
            UniqueName = retVal.UniqueName;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Hands the bookmark request to the channel's asynchronous begin call and returns its
        /// IAsyncResult unchanged; callback and asyncState pass straight through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.BeginNavigateBookmark(C1.Win.ImportServices.ReportExecution4.NavigateBookmarkRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNavigateBookmark(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the bookmark request from loose arguments and starts it without blocking.
        /// PageNumber and UniqueName come back only from EndNavigateBookmark called with the
        /// returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNavigateBookmark(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string BookmarkID, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.NavigateBookmarkRequest inValue = new C1.Win.ImportServices.ReportExecution4.NavigateBookmarkRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.BookmarkID = BookmarkID;
            return ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).BeginNavigateBookmark(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call for a bookmark request and returns the raw response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.NavigateBookmarkResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.EndNavigateBookmark(System.IAsyncResult result) {
            return base.Channel.EndNavigateBookmark(result);
        }
        
        /// <summary>
        /// Unpacks the finished bookmark response into PageNumber and UniqueName and returns the
        /// header. The IAsyncResult must come from BeginNavigateBookmark.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndNavigateBookmark(System.IAsyncResult result, out int PageNumber, out string UniqueName) {
            C1.Win.ImportServices.ReportExecution4.NavigateBookmarkResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).EndNavigateBookmark(result);
            PageNumber = retVal.PageNumber;
            UniqueName = retVal.UniqueName;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads BookmarkID from index 2, where NavigateBookmarkAsync put it after the two headers.
        /// </summary>
        private System.IAsyncResult OnBeginNavigateBookmark(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader = ((C1.Win.ImportServices.ReportExecution4.ExecutionHeader)(inValues[0]));
            C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader = ((C1.Win.ImportServices.ReportExecution4.TrustedUserHeader)(inValues[1]));
            string BookmarkID = ((string)(inValues[2]));
            return this.BeginNavigateBookmark(ExecutionHeader, TrustedUserHeader, BookmarkID, callback, asyncState);
        }
        
        /// <summary>
        /// Packs three outputs: PageNumber at 0, UniqueName at 1, server header at 2. For example,
        /// a reply naming page 4 and item "x" yields {4, "x", header} as e.Results.
        /// </summary>
        private object[] OnEndNavigateBookmark(System.IAsyncResult result) {
            int PageNumber = base.GetDefaultValueForInitialization<int>();
            // default(string) is null; the out argument replaces it.
            string UniqueName = base.GetDefaultValueForInitialization<string>();
            C1.Win.ImportServices.ReportExecution4.ServerInfoHeader retVal = this.EndNavigateBookmark(result, out PageNumber, out UniqueName);
            return new object[] {
                    PageNumber,
                    UniqueName,
                    retVal};
        }
        
        /// <summary>
        /// Raises NavigateBookmarkCompleted on the posting context, wrapping Results, Error,
        /// Cancelled and UserState in the operation's own event-args type. Nothing happens when no
        /// handler is attached.
        /// </summary>
        private void OnNavigateBookmarkCompleted(object state) {
            if ((this.NavigateBookmarkCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.NavigateBookmarkCompleted(this, new NavigateBookmarkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null user state.
        /// </summary>
        public void NavigateBookmarkAsync(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string BookmarkID) {
            this.NavigateBookmarkAsync(ExecutionHeader, TrustedUserHeader, BookmarkID, null);
        }
        
        /// <summary>
        /// Event-based bookmark navigation. The begin, end and completion delegates are built
        /// lazily once and reused by every later call on this client.
        /// </summary>
        public void NavigateBookmarkAsync(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string BookmarkID, object userState) {
            if ((this.onBeginNavigateBookmarkDelegate == null)) {
                this.onBeginNavigateBookmarkDelegate = new BeginOperationDelegate(this.OnBeginNavigateBookmark);
            }
            if ((this.onEndNavigateBookmarkDelegate == null)) {
                this.onEndNavigateBookmarkDelegate = new EndOperationDelegate(this.OnEndNavigateBookmark);
            }
            if ((this.onNavigateBookmarkCompletedDelegate == null)) {
                this.onNavigateBookmarkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNavigateBookmarkCompleted);
            }
            // Array order (headers, then BookmarkID) must match the indexes
            // OnBeginNavigateBookmark reads.
            base.InvokeAsync(this.onBeginNavigateBookmarkDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        BookmarkID}, this.onEndNavigateBookmarkDelegate, this.onNavigateBookmarkCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of the text search, sent directly over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.FindStringResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.FindString(C1.Win.ImportServices.ReportExecution4.FindStringRequest request) {
            return base.Channel.FindString(request);
        }
        
        /// <summary>
        /// Blocking text search: sends StartPage, EndPage and FindValue with the two headers,
        /// returns the header and sets PageNumber from the response. No range check is done here,
        /// so the page bounds pass to the service exactly as given.
        /// </summary>
        public ServerInfoHeader FindString(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, int StartPage, int EndPage, string FindValue, out int PageNumber) {
            C1.Win.ImportServices.ReportExecution4.FindStringRequest inValue = new C1.Win.ImportServices.ReportExecution4.FindStringRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.StartPage = StartPage;
            inValue.EndPage = EndPage;
            inValue.FindValue = FindValue;
            // Goes through the interface so the request-message member is called rather than this
            // overload.
            C1.Win.ImportServices.ReportExecution4.FindStringResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).FindString(inValue);
            // Only PageNumber is taken from the response. The search text and page range are not
            // echoed back.
            PageNumber = retVal.PageNumber;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the search request on the channel and returns the channel's IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.BeginFindString(C1.Win.ImportServices.ReportExecution4.FindStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindString(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same search request as FindString and starts it without blocking. The page
        /// number found is read later through EndFindString.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindString(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, int StartPage, int EndPage, string FindValue, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.FindStringRequest inValue = new C1.Win.ImportServices.ReportExecution4.FindStringRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.StartPage = StartPage;
            inValue.EndPage = EndPage;
            inValue.FindValue = FindValue;
            return ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).BeginFindString(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's search call and returns the raw FindStringResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.FindStringResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.EndFindString(System.IAsyncResult result) {
            return base.Channel.EndFindString(result);
        }
        
        /// <summary>
        /// Takes the search response and copies its PageNumber out, returning the header. A failed
        /// call raises its exception here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndFindString(System.IAsyncResult result, out int PageNumber) {
            C1.Win.ImportServices.ReportExecution4.FindStringResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).EndFindString(result);
            PageNumber = retVal.PageNumber;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks five arguments by position. For example, FindStringAsync(h, t, 1, 5, "total")
        /// builds {h, t, 1, 5, "total"}, so StartPage reads 1 from index 2 and EndPage reads 5 from
        /// index 3.
        /// </summary>
        private System.IAsyncResult OnBeginFindString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader = ((C1.Win.ImportServices.ReportExecution4.ExecutionHeader)(inValues[0]));
            C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader = ((C1.Win.ImportServices.ReportExecution4.TrustedUserHeader)(inValues[1]));
            // The page numbers arrive boxed. Unboxing with (int) works because FindStringAsync
            // boxed them as int; a value boxed as another numeric type would throw here.
            int StartPage = ((int)(inValues[2]));
            int EndPage = ((int)(inValues[3]));
            string FindValue = ((string)(inValues[4]));
            return this.BeginFindString(ExecutionHeader, TrustedUserHeader, StartPage, EndPage, FindValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns {PageNumber, header} as the completion Results.
        /// </summary>
        private object[] OnEndFindString(System.IAsyncResult result) {
            int PageNumber = base.GetDefaultValueForInitialization<int>();
            C1.Win.ImportServices.ReportExecution4.ServerInfoHeader retVal = this.EndFindString(result, out PageNumber);
            return new object[] {
                    PageNumber,
                    retVal};
        }
        
        /// <summary>
        /// Forwards the completion to FindStringCompleted subscribers wrapped in
        /// FindStringCompletedEventArgs. With no subscriber, both the result and any error are
        /// discarded.
        /// </summary>
        private void OnFindStringCompleted(object state) {
            if ((this.FindStringCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindStringCompleted(this, new FindStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Search without a user state; the handler sees null in e.UserState.
        /// </summary>
        public void FindStringAsync(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, int StartPage, int EndPage, string FindValue) {
            this.FindStringAsync(ExecutionHeader, TrustedUserHeader, StartPage, EndPage, FindValue, null);
        }
        
        /// <summary>
        /// Event-based search. It returns immediately, and the outcome comes through
        /// FindStringCompleted. The delegates are made once per client and reused.
        /// </summary>
        public void FindStringAsync(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, int StartPage, int EndPage, string FindValue, object userState) {
            if ((this.onBeginFindStringDelegate == null)) {
                this.onBeginFindStringDelegate = new BeginOperationDelegate(this.OnBeginFindString);
            }
            if ((this.onEndFindStringDelegate == null)) {
                this.onEndFindStringDelegate = new EndOperationDelegate(this.OnEndFindString);
            }
            if ((this.onFindStringCompletedDelegate == null)) {
                this.onFindStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindStringCompleted);
            }
            // StartPage and EndPage are placed at indexes 2 and 3 in that order; swapping them
            // here or in OnBeginFindString would silently swap the range.
            base.InvokeAsync(this.onBeginFindStringDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        StartPage,
                        EndPage,
                        FindValue}, this.onEndFindStringDelegate, this.onFindStringCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of the sort operation, forwarded straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.SortResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.Sort(C1.Win.ImportServices.ReportExecution4.SortRequest request) {
            return base.Channel.Sort(request);
        }
        
        /// <summary>
        /// Blocking sort: sends SortItem, Direction and the Clear flag with both headers. Three
        /// outputs come from the one response: PageNumber, ReportItem and NumPages. None of them is
        /// assigned if the call throws.
        /// </summary>
        public ServerInfoHeader Sort(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string SortItem, C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction, bool Clear, out int PageNumber, out string ReportItem, out int NumPages) {
            C1.Win.ImportServices.ReportExecution4.SortRequest inValue = new C1.Win.ImportServices.ReportExecution4.SortRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SortItem = SortItem;
            inValue.Direction = Direction;
            inValue.Clear = Clear;
            // The cast reaches the explicit request-message member above, which sends over the
            // channel.
            C1.Win.ImportServices.ReportExecution4.SortResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).Sort(inValue);
            PageNumber = retVal.PageNumber;
            ReportItem = retVal.ReportItem;
            NumPages = retVal.NumPages;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the sort request on the channel and returns the channel's IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.BeginSort(C1.Win.ImportServices.ReportExecution4.SortRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSort(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking sort with the same inputs as Sort. The three outputs are read through
        /// EndSort with the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSort(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string SortItem, C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction, bool Clear, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.SortRequest inValue = new C1.Win.ImportServices.ReportExecution4.SortRequest();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SortItem = SortItem;
            inValue.Direction = Direction;
            inValue.Clear = Clear;
            return ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).BeginSort(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's sort call and returns the raw SortResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.SortResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.EndSort(System.IAsyncResult result) {
            return base.Channel.EndSort(result);
        }
        
        /// <summary>
        /// Unpacks the finished sort response into PageNumber, ReportItem and NumPages in that
        /// order and returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSort(System.IAsyncResult result, out int PageNumber, out string ReportItem, out int NumPages) {
            C1.Win.ImportServices.ReportExecution4.SortResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).EndSort(result);
            PageNumber = retVal.PageNumber;
            ReportItem = retVal.ReportItem;
            NumPages = retVal.NumPages;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the five sort arguments by index in the order SortAsync stored them.
        /// </summary>
        private System.IAsyncResult OnBeginSort(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader = ((C1.Win.ImportServices.ReportExecution4.ExecutionHeader)(inValues[0]));
            C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader = ((C1.Win.ImportServices.ReportExecution4.TrustedUserHeader)(inValues[1]));
            string SortItem = ((string)(inValues[2]));
            // The enum arrives boxed, and the unboxing cast needs the exact SortDirectionEnum type
            // that SortAsync placed at index 3.
            C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction = ((C1.Win.ImportServices.ReportExecution4.SortDirectionEnum)(inValues[3]));
            // Clear was boxed as bool at index 4. Any other boxed type there would make this cast
            // throw.
            bool Clear = ((bool)(inValues[4]));
            return this.BeginSort(ExecutionHeader, TrustedUserHeader, SortItem, Direction, Clear, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the three sort outputs plus the header for InvokeAsync. Each local starts at
        /// its type's default (0, null, 0) and is overwritten by the out arguments.
        /// </summary>
        private object[] OnEndSort(System.IAsyncResult result) {
            int PageNumber = base.GetDefaultValueForInitialization<int>();
            string ReportItem = base.GetDefaultValueForInitialization<string>();
            int NumPages = base.GetDefaultValueForInitialization<int>();
            C1.Win.ImportServices.ReportExecution4.ServerInfoHeader retVal = this.EndSort(result, out PageNumber, out ReportItem, out NumPages);
            // Results order is PageNumber, ReportItem, NumPages, header. For example, a reply of
            // page 2, item "tb1" and 7 pages gives {2, "tb1", 7, header}.
            return new object[] {
                    PageNumber,
                    ReportItem,
                    NumPages,
                    retVal};
        }
        
        /// <summary>
        /// Raises SortCompleted with the InvokeAsync outcome wrapped in SortCompletedEventArgs. It
        /// is skipped entirely when there is no subscriber.
        /// </summary>
        private void OnSortCompleted(object state) {
            if ((this.SortCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SortCompleted(this, new SortCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Sort without a user state; null is passed on as userState.
        /// </summary>
        public void SortAsync(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string SortItem, C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction, bool Clear) {
            this.SortAsync(ExecutionHeader, TrustedUserHeader, SortItem, Direction, Clear, null);
        }
        
        /// <summary>
        /// Event-based sort. The three delegates are created only when their fields are still null,
        /// so one client keeps a single set across calls.
        /// </summary>
        public void SortAsync(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string SortItem, C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction, bool Clear, object userState) {
            if ((this.onBeginSortDelegate == null)) {
                this.onBeginSortDelegate = new BeginOperationDelegate(this.OnBeginSort);
            }
            if ((this.onEndSortDelegate == null)) {
                this.onEndSortDelegate = new EndOperationDelegate(this.OnEndSort);
            }
            if ((this.onSortCompletedDelegate == null)) {
                this.onSortCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSortCompleted);
            }
            // The argument order must match OnBeginSort's indexes 0 to 4; Direction and Clear stay
            // boxed in their own types for the casts there.
            base.InvokeAsync(this.onBeginSortDelegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        SortItem,
                        Direction,
                        Clear}, this.onEndSortDelegate, this.onSortCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of the paginated sort, passed straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.Sort2Response C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.Sort2(C1.Win.ImportServices.ReportExecution4.Sort2Request request) {
            return base.Channel.Sort2(request);
        }
        
        /// <summary>
        /// Blocking sort that also sends a PaginationMode. In place of Sort's NumPages it returns
        /// an ExecutionInfo2 object, alongside PageNumber and ReportItem, all taken from the one
        /// response.
        /// </summary>
        public ServerInfoHeader Sort2(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string SortItem, C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction, bool Clear, C1.Win.ImportServices.ReportExecution4.PageCountMode PaginationMode, out int PageNumber, out string ReportItem, out C1.Win.ImportServices.ReportExecution4.ExecutionInfo2 ExecutionInfo) {
            C1.Win.ImportServices.ReportExecution4.Sort2Request inValue = new C1.Win.ImportServices.ReportExecution4.Sort2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SortItem = SortItem;
            inValue.Direction = Direction;
            inValue.Clear = Clear;
            inValue.PaginationMode = PaginationMode;
            // The cast selects the explicit Sort2 request-message member above.
            C1.Win.ImportServices.ReportExecution4.Sort2Response retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).Sort2(inValue);
            PageNumber = retVal.PageNumber;
            ReportItem = retVal.ReportItem;
            ExecutionInfo = retVal.ExecutionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the Sort2 request on the channel and returns its IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.BeginSort2(C1.Win.ImportServices.ReportExecution4.Sort2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSort2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the Sort2 request, including PaginationMode, and starts it without blocking.
        /// Outputs come from EndSort2.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSort2(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string SortItem, C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction, bool Clear, C1.Win.ImportServices.ReportExecution4.PageCountMode PaginationMode, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.Sort2Request inValue = new C1.Win.ImportServices.ReportExecution4.Sort2Request();
            inValue.ExecutionHeader = ExecutionHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SortItem = SortItem;
            inValue.Direction = Direction;
            inValue.Clear = Clear;
            inValue.PaginationMode = PaginationMode;
            return ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).BeginSort2(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's Sort2 call and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.Sort2Response C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.EndSort2(System.IAsyncResult result) {
            return base.Channel.EndSort2(result);
        }
        
        /// <summary>
        /// Copies PageNumber, ReportItem and ExecutionInfo from the finished Sort2 response and
        /// returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSort2(System.IAsyncResult result, out int PageNumber, out string ReportItem, out C1.Win.ImportServices.ReportExecution4.ExecutionInfo2 ExecutionInfo) {
            C1.Win.ImportServices.ReportExecution4.Sort2Response retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).EndSort2(result);
            PageNumber = retVal.PageNumber;
            ReportItem = retVal.ReportItem;
            ExecutionInfo = retVal.ExecutionInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks six arguments. Indexes 0 to 4 match OnBeginSort, and index 5 adds
        /// PaginationMode.
        /// </summary>
        private System.IAsyncResult OnBeginSort2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader = ((C1.Win.ImportServices.ReportExecution4.ExecutionHeader)(inValues[0]));
            C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader = ((C1.Win.ImportServices.ReportExecution4.TrustedUserHeader)(inValues[1]));
            string SortItem = ((string)(inValues[2]));
            C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction = ((C1.Win.ImportServices.ReportExecution4.SortDirectionEnum)(inValues[3]));
            bool Clear = ((bool)(inValues[4]));
            // PageCountMode must have been boxed as that exact enum type by Sort2Async, or this
            // unboxing cast throws.
            C1.Win.ImportServices.ReportExecution4.PageCountMode PaginationMode = ((C1.Win.ImportServices.ReportExecution4.PageCountMode)(inValues[5]));
            return this.BeginSort2(ExecutionHeader, TrustedUserHeader, SortItem, Direction, Clear, PaginationMode, callback, asyncState);
        }
        
        /// <summary>
        /// Results are {PageNumber, ReportItem, ExecutionInfo, header}, in the order the out
        /// parameters are listed.
        /// </summary>
        private object[] OnEndSort2(System.IAsyncResult result) {
            int PageNumber = base.GetDefaultValueForInitialization<int>();
            string ReportItem = base.GetDefaultValueForInitialization<string>();
            // Starts at the default for ExecutionInfo2 and is replaced by the out argument.
            C1.Win.ImportServices.ReportExecution4.ExecutionInfo2 ExecutionInfo = base.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportExecution4.ExecutionInfo2>();
            C1.Win.ImportServices.ReportExecution4.ServerInfoHeader retVal = this.EndSort2(result, out PageNumber, out ReportItem, out ExecutionInfo);
            return new object[] {
                    PageNumber,
                    ReportItem,
                    ExecutionInfo,
                    retVal};
        }
        
        /// <summary>
        /// Raises Sort2Completed on the posting context with Sort2CompletedEventArgs. A missing
        /// subscriber drops the outcome.
        /// </summary>
        private void OnSort2Completed(object state) {
            if ((this.Sort2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Sort2Completed(this, new Sort2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Sort2 without a user state.
        /// </summary>
        public void Sort2Async(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string SortItem, C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction, bool Clear, C1.Win.ImportServices.ReportExecution4.PageCountMode PaginationMode) {
            this.Sort2Async(ExecutionHeader, TrustedUserHeader, SortItem, Direction, Clear, PaginationMode, null);
        }
        
        /// <summary>
        /// Event-based paginated sort, sharing the lazy create-once pattern for its three
        /// delegates.
        /// </summary>
        public void Sort2Async(C1.Win.ImportServices.ReportExecution4.ExecutionHeader ExecutionHeader, C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string SortItem, C1.Win.ImportServices.ReportExecution4.SortDirectionEnum Direction, bool Clear, C1.Win.ImportServices.ReportExecution4.PageCountMode PaginationMode, object userState) {
            if ((this.onBeginSort2Delegate == null)) {
                this.onBeginSort2Delegate = new BeginOperationDelegate(this.OnBeginSort2);
            }
            if ((this.onEndSort2Delegate == null)) {
                this.onEndSort2Delegate = new EndOperationDelegate(this.OnEndSort2);
            }
            if ((this.onSort2CompletedDelegate == null)) {
                this.onSort2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSort2Completed);
            }
            // PaginationMode goes last, at index 5, matching OnBeginSort2.
            base.InvokeAsync(this.onBeginSort2Delegate, new object[] {
                        ExecutionHeader,
                        TrustedUserHeader,
                        SortItem,
                        Direction,
                        Clear,
                        PaginationMode}, this.onEndSort2Delegate, this.onSort2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of the render-resource fetch, sent straight over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.GetRenderResourceResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.GetRenderResource(C1.Win.ImportServices.ReportExecution4.GetRenderResourceRequest request) {
            return base.Channel.GetRenderResource(request);
        }
        
        /// <summary>
        /// Blocking fetch of a rendering resource for a Format and DeviceInfo. Unlike the report
        /// operations above, the request carries only the trusted-user header and no execution
        /// header. The resource bytes come back in Result and their MIME type in MimeType.
        /// </summary>
        public ServerInfoHeader GetRenderResource(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, out byte[] Result, out string MimeType) {
            C1.Win.ImportServices.ReportExecution4.GetRenderResourceRequest inValue = new C1.Win.ImportServices.ReportExecution4.GetRenderResourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Format = Format;
            inValue.DeviceInfo = DeviceInfo;
            // The cast reaches the explicit request-message member above.
            C1.Win.ImportServices.ReportExecution4.GetRenderResourceResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).GetRenderResource(inValue);
            // The byte array from the response is handed to the caller as is.
            Result = retVal.Result;
            MimeType = retVal.MimeType;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the render-resource request on the channel and returns its IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.BeginGetRenderResource(C1.Win.ImportServices.ReportExecution4.GetRenderResourceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRenderResource(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking form of GetRenderResource; the bytes and MIME type come back through
        /// EndGetRenderResource.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRenderResource(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.GetRenderResourceRequest inValue = new C1.Win.ImportServices.ReportExecution4.GetRenderResourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Format = Format;
            inValue.DeviceInfo = DeviceInfo;
            return ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).BeginGetRenderResource(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's render-resource call and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.GetRenderResourceResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.EndGetRenderResource(System.IAsyncResult result) {
            return base.Channel.EndGetRenderResource(result);
        }
        
        /// <summary>
        /// Result1 receives the response's Result bytes and MimeType its type string; the header is
        /// returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetRenderResource(System.IAsyncResult result, out byte[] Result1, out string MimeType) {
            C1.Win.ImportServices.ReportExecution4.GetRenderResourceResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).EndGetRenderResource(result);
            Result1 = retVal.Result;
            MimeType = retVal.MimeType;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Indexes start with the trusted-user header at 0 because this operation's array has no
        /// execution header. Reading them with the offsets the other operations use would break the
        /// casts.
        /// </summary>
        private System.IAsyncResult OnBeginGetRenderResource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader = ((C1.Win.ImportServices.ReportExecution4.TrustedUserHeader)(inValues[0]));
            string Format = ((string)(inValues[1]));
            string DeviceInfo = ((string)(inValues[2]));
            return this.BeginGetRenderResource(TrustedUserHeader, Format, DeviceInfo, callback, asyncState);
        }
        
        /// <summary>
        /// Results are {Result bytes, MimeType, header}. Both locals start at null and are replaced
        /// by the out arguments.
        /// </summary>
        private object[] OnEndGetRenderResource(System.IAsyncResult result) {
            byte[] Result = base.GetDefaultValueForInitialization<byte[]>();
            string MimeType = base.GetDefaultValueForInitialization<string>();
            C1.Win.ImportServices.ReportExecution4.ServerInfoHeader retVal = this.EndGetRenderResource(result, out Result, out MimeType);
            return new object[] {
                    Result,
                    MimeType,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetRenderResourceCompleted with GetRenderResourceCompletedEventArgs. If nobody
        /// listens, the fetched bytes and any error are dropped.
        /// </summary>
        private void OnGetRenderResourceCompleted(object state) {
            if ((this.GetRenderResourceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRenderResourceCompleted(this, new GetRenderResourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Fetch without a user state; e.UserState will be null.
        /// </summary>
        public void GetRenderResourceAsync(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo) {
            this.GetRenderResourceAsync(TrustedUserHeader, Format, DeviceInfo, null);
        }
        
        /// <summary>
        /// Event-based render-resource fetch. The delegates are created on the first call and
        /// reused afterwards.
        /// </summary>
        public void GetRenderResourceAsync(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string Format, string DeviceInfo, object userState) {
            if ((this.onBeginGetRenderResourceDelegate == null)) {
                this.onBeginGetRenderResourceDelegate = new BeginOperationDelegate(this.OnBeginGetRenderResource);
            }
            if ((this.onEndGetRenderResourceDelegate == null)) {
                this.onEndGetRenderResourceDelegate = new EndOperationDelegate(this.OnEndGetRenderResource);
            }
            if ((this.onGetRenderResourceCompletedDelegate == null)) {
                this.onGetRenderResourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRenderResourceCompleted);
            }
            // Three arguments only, trusted-user header first, matching OnBeginGetRenderResource.
            base.InvokeAsync(this.onBeginGetRenderResourceDelegate, new object[] {
                        TrustedUserHeader,
                        Format,
                        DeviceInfo}, this.onEndGetRenderResourceDelegate, this.onGetRenderResourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of the rendering-extension listing, forwarded straight to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.ListRenderingExtensions(C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsRequest request) {
            return base.Channel.ListRenderingExtensions(request);
        }
        
        /// <summary>
        /// Blocking call that lists the server's rendering extensions. The request holds only the
        /// trusted-user header, and the list comes back through Extensions.
        /// </summary>
        public ServerInfoHeader ListRenderingExtensions(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, out C1.Win.ImportServices.ReportExecution4.Extension[] Extensions) {
            C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsRequest inValue = new C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            // The cast reaches the explicit request-message member above, which sends over the
            // channel.
            C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).ListRenderingExtensions(inValue);
            // The array from the response is handed to the caller as is, without copying or
            // filtering.
            Extensions = retVal.Extensions;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.BeginListRenderingExtensions(C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListRenderingExtensions(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListRenderingExtensions(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsRequest inValue = new C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).BeginListRenderingExtensions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.EndListRenderingExtensions(System.IAsyncResult result) {
            return base.Channel.EndListRenderingExtensions(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportExecution4.ServerInfoHeader EndListRenderingExtensions(System.IAsyncResult result, out C1.Win.ImportServices.ReportExecution4.Extension[] Extensions) {
            C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).EndListRenderingExtensions(result);
            Extensions = retVal.Extensions;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginListRenderingExtensions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader = ((C1.Win.ImportServices.ReportExecution4.TrustedUserHeader)(inValues[0]));
            return this.BeginListRenderingExtensions(TrustedUserHeader, callback, asyncState);
        }
        
        private object[] OnEndListRenderingExtensions(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportExecution4.Extension[] Extensions = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportExecution4.Extension[]>();
            C1.Win.ImportServices.ReportExecution4.ServerInfoHeader retVal = this.EndListRenderingExtensions(result, out Extensions);
            return new object[] {
                    Extensions,
                    retVal};
        }
        
        private void OnListRenderingExtensionsCompleted(object state) {
            if ((this.ListRenderingExtensionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListRenderingExtensionsCompleted(this, new C1.Win.ImportServices.ReportExecution4.ListRenderingExtensionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListRenderingExtensionsAsync(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader) {
            this.ListRenderingExtensionsAsync(TrustedUserHeader, null);
        }
        
        public void ListRenderingExtensionsAsync(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListRenderingExtensionsDelegate == null)) {
                this.onBeginListRenderingExtensionsDelegate = new BeginOperationDelegate(this.OnBeginListRenderingExtensions);
            }
            if ((this.onEndListRenderingExtensionsDelegate == null)) {
                this.onEndListRenderingExtensionsDelegate = new EndOperationDelegate(this.OnEndListRenderingExtensions);
            }
            if ((this.onListRenderingExtensionsCompletedDelegate == null)) {
                this.onListRenderingExtensionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListRenderingExtensionsCompleted);
            }
            base.InvokeAsync(this.onBeginListRenderingExtensionsDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListRenderingExtensionsDelegate, this.onListRenderingExtensionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.LogonUserResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.LogonUser(C1.Win.ImportServices.ReportExecution4.LogonUserRequest request) {
            return base.Channel.LogonUser(request);
        }
        
        public C1.Win.ImportServices.ReportExecution4.ServerInfoHeader LogonUser(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string userName, string password, string authority) {
            C1.Win.ImportServices.ReportExecution4.LogonUserRequest inValue = new C1.Win.ImportServices.ReportExecution4.LogonUserRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.userName = userName;
            inValue.password = password;
            inValue.authority = authority;
            C1.Win.ImportServices.ReportExecution4.LogonUserResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).LogonUser(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.BeginLogonUser(C1.Win.ImportServices.ReportExecution4.LogonUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogonUser(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogonUser(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string userName, string password, string authority, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.LogonUserRequest inValue = new C1.Win.ImportServices.ReportExecution4.LogonUserRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.userName = userName;
            inValue.password = password;
            inValue.authority = authority;
            return ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).BeginLogonUser(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.LogonUserResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.EndLogonUser(System.IAsyncResult result) {
            return base.Channel.EndLogonUser(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportExecution4.ServerInfoHeader EndLogonUser(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportExecution4.LogonUserResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).EndLogonUser(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginLogonUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader = ((C1.Win.ImportServices.ReportExecution4.TrustedUserHeader)(inValues[0]));
            string userName = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            string authority = ((string)(inValues[3]));
            return this.BeginLogonUser(TrustedUserHeader, userName, password, authority, callback, asyncState);
        }
        
        private object[] OnEndLogonUser(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportExecution4.ServerInfoHeader retVal = this.EndLogonUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLogonUserCompleted(object state) {
            if ((this.LogonUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LogonUserCompleted(this, new C1.Win.ImportServices.ReportExecution4.LogonUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogonUserAsync(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string userName, string password, string authority) {
            this.LogonUserAsync(TrustedUserHeader, userName, password, authority, null);
        }
        
        public void LogonUserAsync(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, string userName, string password, string authority, object userState) {
            if ((this.onBeginLogonUserDelegate == null)) {
                this.onBeginLogonUserDelegate = new BeginOperationDelegate(this.OnBeginLogonUser);
            }
            if ((this.onEndLogonUserDelegate == null)) {
                this.onEndLogonUserDelegate = new EndOperationDelegate(this.OnEndLogonUser);
            }
            if ((this.onLogonUserCompletedDelegate == null)) {
                this.onLogonUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogonUserCompleted);
            }
            base.InvokeAsync(this.onBeginLogonUserDelegate, new object[] {
                        TrustedUserHeader,
                        userName,
                        password,
                        authority}, this.onEndLogonUserDelegate, this.onLogonUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.LogoffResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.Logoff(C1.Win.ImportServices.ReportExecution4.LogoffRequest request) {
            return base.Channel.Logoff(request);
        }
        
        public C1.Win.ImportServices.ReportExecution4.ServerInfoHeader Logoff(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader) {
            C1.Win.ImportServices.ReportExecution4.LogoffRequest inValue = new C1.Win.ImportServices.ReportExecution4.LogoffRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            C1.Win.ImportServices.ReportExecution4.LogoffResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).Logoff(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.BeginLogoff(C1.Win.ImportServices.ReportExecution4.LogoffRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogoff(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogoff(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.LogoffRequest inValue = new C1.Win.ImportServices.ReportExecution4.LogoffRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).BeginLogoff(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportExecution4.LogoffResponse C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap.EndLogoff(System.IAsyncResult result) {
            return base.Channel.EndLogoff(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportExecution4.ServerInfoHeader EndLogoff(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportExecution4.LogoffResponse retVal = ((C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap)(this)).EndLogoff(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginLogoff(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader = ((C1.Win.ImportServices.ReportExecution4.TrustedUserHeader)(inValues[0]));
            return this.BeginLogoff(TrustedUserHeader, callback, asyncState);
        }
        
        private object[] OnEndLogoff(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportExecution4.ServerInfoHeader retVal = this.EndLogoff(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLogoffCompleted(object state) {
            if ((this.LogoffCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LogoffCompleted(this, new C1.Win.ImportServices.ReportExecution4.LogoffCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogoffAsync(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader) {
            this.LogoffAsync(TrustedUserHeader, null);
        }
        
        public void LogoffAsync(C1.Win.ImportServices.ReportExecution4.TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginLogoffDelegate == null)) {
                this.onBeginLogoffDelegate = new BeginOperationDelegate(this.OnBeginLogoff);
            }
            if ((this.onEndLogoffDelegate == null)) {
                this.onEndLogoffDelegate = new EndOperationDelegate(this.OnEndLogoff);
            }
            if ((this.onLogoffCompletedDelegate == null)) {
                this.onLogoffCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoffCompleted);
            }
            base.InvokeAsync(this.onBeginLogoffDelegate, new object[] {
                        TrustedUserHeader}, this.onEndLogoffDelegate, this.onLogoffCompletedDelegate, userState);
        }
    }
}
