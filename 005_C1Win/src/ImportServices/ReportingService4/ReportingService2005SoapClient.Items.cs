/*
 * Wraps the report server's SOAP operations in a WCF client, so callers can pass plain arguments
 * and get plain results instead of building message objects. For each operation there is an
 * explicitly implemented interface member that hands a request object straight to base.Channel,
 * plus public blocking or Begin/End overloads that build that request from their arguments and
 * split the response into a ServerInfoHeader return value and out parameters. The event-based path
 * runs XxxAsync, then ClientBase.InvokeAsync, then OnBeginXxx, then the public BeginXxx; on
 * completion it runs OnEndXxx, then the public EndXxx, and last OnXxxCompleted, which raises the
 * Completed event. The argument and result arrays passed between these steps are positional, so
 * each writer and reader must agree on element order. The three callback delegates of each
 * operation are cached in per-operation fields after their first use.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    using System;
    
    
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        /// <summary>
        /// Builds the GetSystemProperties request from the caller's array and starts the call
        /// without blocking. The returned IAsyncResult must later be passed to
        /// EndGetSystemProperties on this same client. The EditorBrowsable Advanced attribute only
        /// hides the member from some IntelliSense listings; it stays fully callable.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemProperties(Property[] Properties, System.AsyncCallback callback, object asyncState) {
            // The request keeps the array reference as given. Nothing here checks for null, so a
            // null array is passed on to the service call unchanged.
            GetSystemPropertiesRequest inValue = new GetSystemPropertiesRequest();
            inValue.Properties = Properties;
            // The request-taking Begin member is implemented explicitly, so it can be reached only
            // through the interface type. Without this cast, only the public loose-argument
            // overloads on the class would be visible.
            return ((ReportingService2005Soap)(this)).BeginGetSystemProperties(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the message-level call on the channel. WCF raises any fault or communication
        /// error from the service here, at the End call, not at Begin.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemPropertiesResponse ReportingService2005Soap.EndGetSystemProperties(System.IAsyncResult result) {
            return base.Channel.EndGetSystemProperties(result);
        }
        
        /// <summary>
        /// Finishes a call started by BeginGetSystemProperties and splits the response: the
        /// property values go out through Values, and the ServerInfoHeader is the return value. If
        /// the End call throws, Values is never assigned and the exception reaches the caller.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetSystemProperties(System.IAsyncResult result, out Property[] Values) {
            GetSystemPropertiesResponse retVal = ((ReportingService2005Soap)(this)).EndGetSystemProperties(result);
            Values = retVal.Values;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step of the event-based path. ClientBase.InvokeAsync calls it with the array built
        /// in GetSystemPropertiesAsync, whose only element, at index 0, is the Property[].
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Property[] Properties = ((Property[])(inValues[0]));
            return this.BeginGetSystemProperties(Properties, callback, asyncState);
        }
        
        /// <summary>
        /// End step of the event-based path. It packs the results with Values at index 0 and the
        /// ServerInfoHeader at index 1. This array becomes the Results of the completed event
        /// arguments, so reordering it changes what the event consumer finds at each index.
        /// </summary>
        private object[] OnEndGetSystemProperties(System.IAsyncResult result) {
            Property[] Values;
            ServerInfoHeader retVal = this.EndGetSystemProperties(result, out Values);
            return new object[] {
                    Values,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback. It receives the InvokeAsyncCompletedEventArgs that ClientBase
        /// builds after the End step, copies Results, Error, Cancelled and UserState into a
        /// GetSystemPropertiesCompletedEventArgs, and raises GetSystemPropertiesCompleted. When no
        /// handler is subscribed, the outcome, including any Error, is dropped without notice.
        /// </summary>
        private void OnGetSystemPropertiesCompleted(object state) {
            if ((this.getSystemPropertiesCompletedHandler != null)) {
                // The state passed to this SendOrPostCallback is the completion object ClientBase
                // posts for this operation, so the cast matches every call started through
                // GetSystemPropertiesAsync.
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.getSystemPropertiesCompletedHandler(this, new GetSystemPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shorter overload that passes a null userState. Callers that need to tell overlapping
        /// calls apart in the Completed handler should supply their own userState instead.
        /// </summary>
        public void GetSystemPropertiesAsync(Property[] Properties) {
            this.GetSystemPropertiesAsync(Properties, null);
        }
        
        /// <summary>
        /// Starts GetSystemProperties without blocking and reports the outcome only through
        /// GetSystemPropertiesCompleted. ClientBase posts the completion callback through the
        /// operation context captured when InvokeAsync is called, so a call started on a Windows
        /// Forms UI thread reports back on that thread. userState comes back as UserState in the
        /// event arguments.
        /// </summary>
        public void GetSystemPropertiesAsync(Property[] Properties, object userState) {
            // Each delegate is created only while its field is still null and then kept. Every
            // later call on this client instance reuses the same three delegates.
            if ((this.onBeginGetSystemPropertiesDelegate == null)) {
                this.onBeginGetSystemPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetSystemProperties);
            }
            if ((this.onEndGetSystemPropertiesDelegate == null)) {
                this.onEndGetSystemPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetSystemProperties);
            }
            if ((this.onGetSystemPropertiesCompletedDelegate == null)) {
                this.onGetSystemPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemPropertiesCompleted);
            }
            // The one-element argument array is read back by OnBeginGetSystemProperties at index
            // 0.
            base.InvokeAsync(this.onBeginGetSystemPropertiesDelegate, new object[] {
                        Properties}, this.onEndGetSystemPropertiesDelegate, this.onGetSystemPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Message-level blocking call: it sends the request object on the channel that ClientBase
        /// manages and returns the raw response. ClientBase opens the channel on first use if the
        /// client was not opened explicitly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSystemPropertiesResponse ReportingService2005Soap.SetSystemProperties(SetSystemPropertiesRequest request) {
            return base.Channel.SetSystemProperties(request);
        }
        
        /// <summary>
        /// Blocking wrapper: it puts the property array into a SetSystemPropertiesRequest, waits
        /// for the reply, and returns only the ServerInfoHeader taken from the response.
        /// </summary>
        public ServerInfoHeader SetSystemProperties(Property[] Properties) {
            SetSystemPropertiesRequest inValue = new SetSystemPropertiesRequest();
            inValue.Properties = Properties;
            // The cast reaches the explicit request-taking member. Calling SetSystemProperties on
            // this without it would bind back to this same loose-argument overload.
            SetSystemPropertiesResponse retVal = ((ReportingService2005Soap)(this)).SetSystemProperties(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the message-level call on the channel without blocking. When the reply arrives,
        /// WCF runs callback (if one is given) and exposes asyncState as the result's AsyncState.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetSystemProperties(SetSystemPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSystemProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Loose-argument Begin overload: it builds the request the same way the blocking
        /// SetSystemProperties does, so both paths send the same message.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSystemProperties(Property[] Properties, System.AsyncCallback callback, object asyncState) {
            SetSystemPropertiesRequest inValue = new SetSystemPropertiesRequest();
            inValue.Properties = Properties;
            return ((ReportingService2005Soap)(this)).BeginSetSystemProperties(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSystemPropertiesResponse ReportingService2005Soap.EndSetSystemProperties(System.IAsyncResult result) {
            return base.Channel.EndSetSystemProperties(result);
        }
        
        /// <summary>
        /// Returns the ServerInfoHeader of a call started by BeginSetSystemProperties. It is the
        /// only value this wrapper takes from the response, so the event-based path packs just this
        /// header.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetSystemProperties(System.IAsyncResult result) {
            SetSystemPropertiesResponse retVal = ((ReportingService2005Soap)(this)).EndSetSystemProperties(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks the one-element array built by SetSystemPropertiesAsync. The cast accepts a
        /// Property[] or null and throws InvalidCastException for anything else in index 0.
        /// </summary>
        private System.IAsyncResult OnBeginSetSystemProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Property[] Properties = ((Property[])(inValues[0]));
            return this.BeginSetSystemProperties(Properties, callback, asyncState);
        }
        
        /// <summary>
        /// The result array has a single element, the ServerInfoHeader at index 0. The Get and List
        /// operations instead produce two-element arrays with the header second.
        /// </summary>
        private object[] OnEndSetSystemProperties(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetSystemProperties(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetSystemPropertiesCompleted with the posted completion data. A failed call is
        /// reported through Error on the event arguments rather than thrown, so handlers must check
        /// Error.
        /// </summary>
        private void OnSetSystemPropertiesCompleted(object state) {
            if ((this.setSystemPropertiesCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.setSystemPropertiesCompletedHandler(this, new SetSystemPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSystemPropertiesAsync(Property[] Properties) {
            this.SetSystemPropertiesAsync(Properties, null);
        }
        
        /// <summary>
        /// Event-based form of SetSystemProperties. It uses the same lazy delegate setup as
        /// GetSystemPropertiesAsync, but in this operation's own three fields, and the property
        /// array is the only argument.
        /// </summary>
        public void SetSystemPropertiesAsync(Property[] Properties, object userState) {
            if ((this.onBeginSetSystemPropertiesDelegate == null)) {
                this.onBeginSetSystemPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetSystemProperties);
            }
            if ((this.onEndSetSystemPropertiesDelegate == null)) {
                this.onEndSetSystemPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetSystemProperties);
            }
            if ((this.onSetSystemPropertiesCompletedDelegate == null)) {
                this.onSetSystemPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSystemPropertiesCompleted);
            }
            // ClientBase hands this array to OnBeginSetSystemProperties and later gives the
            // OnEndSetSystemProperties result array to OnSetSystemPropertiesCompleted.
            base.InvokeAsync(this.onBeginSetSystemPropertiesDelegate, new object[] {
                        Properties}, this.onEndSetSystemPropertiesDelegate, this.onSetSystemPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Message-level DeleteItem: forwards the request, which carries both the BatchHeader and
        /// the item path, to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteItemResponse ReportingService2005Soap.DeleteItem(DeleteItemRequest request) {
            return base.Channel.DeleteItem(request);
        }
        
        /// <summary>
        /// Sends a DeleteItem request for the item path in Item and blocks until the reply arrives.
        /// The BatchHeader is copied into the request beside the path; a null header is passed on
        /// unchanged, because nothing here checks it.
        /// </summary>
        public ServerInfoHeader DeleteItem(BatchHeader BatchHeader, string Item) {
            DeleteItemRequest inValue = new DeleteItemRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Item = Item;
            DeleteItemResponse retVal = ((ReportingService2005Soap)(this)).DeleteItem(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginDeleteItem(DeleteItemRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteItem(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of DeleteItem. It fills the request field for field like the blocking
        /// overload, so both paths send the same message.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteItem(BatchHeader BatchHeader, string Item, System.AsyncCallback callback, object asyncState) {
            DeleteItemRequest inValue = new DeleteItemRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Item = Item;
            return ((ReportingService2005Soap)(this)).BeginDeleteItem(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteItemResponse ReportingService2005Soap.EndDeleteItem(System.IAsyncResult result) {
            return base.Channel.EndDeleteItem(result);
        }
        
        /// <summary>
        /// Ends a DeleteItem call and keeps only the ServerInfoHeader from the response. Service
        /// errors for the delete are thrown from here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndDeleteItem(System.IAsyncResult result) {
            DeleteItemResponse retVal = ((ReportingService2005Soap)(this)).EndDeleteItem(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads BatchHeader from index 0 and Item from index 1, the order DeleteItemAsync writes
        /// them. If the order were swapped in only one of the two methods, the casts would throw
        /// InvalidCastException for non-null values, because the two types differ.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Item = ((string)(inValues[1]));
            return this.BeginDeleteItem(BatchHeader, Item, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array with the header at index 0, read later from the event
        /// arguments' Results.
        /// </summary>
        private object[] OnEndDeleteItem(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndDeleteItem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps the completion data into DeleteItemCompletedEventArgs and raises
        /// DeleteItemCompleted, but only when a handler is attached.
        /// </summary>
        private void OnDeleteItemCompleted(object state) {
            if ((this.deleteItemCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteItemCompletedHandler(this, new DeleteItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteItemAsync(BatchHeader BatchHeader, string Item) {
            this.DeleteItemAsync(BatchHeader, Item, null);
        }
        
        /// <summary>
        /// Event-based DeleteItem: packs BatchHeader first and Item second for OnBeginDeleteItem.
        /// Its delegates are cached in this operation's own fields, separate from every other
        /// operation's fields.
        /// </summary>
        public void DeleteItemAsync(BatchHeader BatchHeader, string Item, object userState) {
            if ((this.onBeginDeleteItemDelegate == null)) {
                this.onBeginDeleteItemDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginDeleteItem);
            }
            if ((this.onEndDeleteItemDelegate == null)) {
                this.onEndDeleteItemDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndDeleteItem);
            }
            if ((this.onDeleteItemCompletedDelegate == null)) {
                this.onDeleteItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteItemCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteItemDelegate, new object[] {
                        BatchHeader,
                        Item}, this.onEndDeleteItemDelegate, this.onDeleteItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Message-level MoveItem: the request carries the BatchHeader, the source path and the
        /// target path to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveItemResponse ReportingService2005Soap.MoveItem(MoveItemRequest request) {
            return base.Channel.MoveItem(request);
        }
        
        /// <summary>
        /// Sends a MoveItem request taking the item at Item to the destination in Target, blocks
        /// for the reply, and returns its ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader MoveItem(BatchHeader BatchHeader, string Item, string Target) {
            MoveItemRequest inValue = new MoveItemRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Item = Item;
            inValue.Target = Target;
            MoveItemResponse retVal = ((ReportingService2005Soap)(this)).MoveItem(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginMoveItem(MoveItemRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveItem(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of MoveItem. It builds the same three-field request as the blocking overload
        /// and starts it through the explicit interface member.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMoveItem(BatchHeader BatchHeader, string Item, string Target, System.AsyncCallback callback, object asyncState) {
            MoveItemRequest inValue = new MoveItemRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Item = Item;
            inValue.Target = Target;
            return ((ReportingService2005Soap)(this)).BeginMoveItem(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveItemResponse ReportingService2005Soap.EndMoveItem(System.IAsyncResult result) {
            return base.Channel.EndMoveItem(result);
        }
        
        /// <summary>
        /// Ends a MoveItem call started by BeginMoveItem and returns only the header. A fault from
        /// the move surfaces here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndMoveItem(System.IAsyncResult result) {
            MoveItemResponse retVal = ((ReportingService2005Soap)(this)).EndMoveItem(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Example: MoveItemAsync(header, "/A/r1", "/B/r1") builds {header, "/A/r1", "/B/r1"}, so
        /// here index 0 becomes BatchHeader, index 1 the source and index 2 the Target. Item and
        /// Target are both strings, so swapping their order in only one of the two methods would
        /// still cast without error and would quietly send the paths the other way round.
        /// </summary>
        private System.IAsyncResult OnBeginMoveItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Item = ((string)(inValues[1]));
            string Target = ((string)(inValues[2]));
            return this.BeginMoveItem(BatchHeader, Item, Target, callback, asyncState);
        }
        
        /// <summary>
        /// Result array for MoveItemCompleted: just the header at index 0.
        /// </summary>
        private object[] OnEndMoveItem(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndMoveItem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises MoveItemCompleted with the posted results, error, cancel flag and user state.
        /// Nothing is raised when no handler is attached.
        /// </summary>
        private void OnMoveItemCompleted(object state) {
            if ((this.moveItemCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.moveItemCompletedHandler(this, new MoveItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void MoveItemAsync(BatchHeader BatchHeader, string Item, string Target) {
            this.MoveItemAsync(BatchHeader, Item, Target, null);
        }
        
        /// <summary>
        /// Event-based MoveItem: the array order BatchHeader, Item, Target must match the indexes
        /// read in OnBeginMoveItem.
        /// </summary>
        public void MoveItemAsync(BatchHeader BatchHeader, string Item, string Target, object userState) {
            if ((this.onBeginMoveItemDelegate == null)) {
                this.onBeginMoveItemDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginMoveItem);
            }
            if ((this.onEndMoveItemDelegate == null)) {
                this.onEndMoveItemDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndMoveItem);
            }
            if ((this.onMoveItemCompletedDelegate == null)) {
                this.onMoveItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMoveItemCompleted);
            }
            base.InvokeAsync(this.onBeginMoveItemDelegate, new object[] {
                        BatchHeader,
                        Item,
                        Target}, this.onEndMoveItemDelegate, this.onMoveItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Message-level ListChildren: returns the raw response, which holds both the catalog items
        /// and the ServerInfoHeader.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ListChildrenResponse ReportingService2005Soap.ListChildren(ListChildrenRequest request) {
            return base.Channel.ListChildren(request);
        }
        
        /// <summary>
        /// Lists the catalog items under Item. Recursive is copied into the request as given, so
        /// the depth of the listing is left to the service. The items come back through
        /// CatalogItems and the header as the return value.
        /// </summary>
        public ServerInfoHeader ListChildren(string Item, bool Recursive, out CatalogItem[] CatalogItems) {
            ListChildrenRequest inValue = new ListChildrenRequest();
            inValue.Item = Item;
            inValue.Recursive = Recursive;
            ListChildrenResponse retVal = ((ReportingService2005Soap)(this)).ListChildren(inValue);
            CatalogItems = retVal.CatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginListChildren(ListChildrenRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListChildren(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of ListChildren. Its results must be collected with EndListChildren, which
        /// also splits out the CatalogItems array.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListChildren(string Item, bool Recursive, System.AsyncCallback callback, object asyncState) {
            ListChildrenRequest inValue = new ListChildrenRequest();
            inValue.Item = Item;
            inValue.Recursive = Recursive;
            return ((ReportingService2005Soap)(this)).BeginListChildren(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ListChildrenResponse ReportingService2005Soap.EndListChildren(System.IAsyncResult result) {
            return base.Channel.EndListChildren(result);
        }
        
        /// <summary>
        /// Splits the ListChildren response: CatalogItems receives the item array, and the
        /// ServerInfoHeader is returned. If the End call throws, CatalogItems stays unassigned and
        /// the exception propagates.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListChildren(System.IAsyncResult result, out CatalogItem[] CatalogItems) {
            ListChildrenResponse retVal = ((ReportingService2005Soap)(this)).EndListChildren(result);
            CatalogItems = retVal.CatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Recursive arrives boxed in the object array. The (bool) unboxing succeeds because
        /// ListChildrenAsync always stores a bool in index 1; a null or any other type in that slot
        /// would throw.
        /// </summary>
        private System.IAsyncResult OnBeginListChildren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Item = ((string)(inValues[0]));
            bool Recursive = ((bool)(inValues[1]));
            return this.BeginListChildren(Item, Recursive, callback, asyncState);
        }
        
        /// <summary>
        /// Example: ListChildrenAsync("/Reports", true, token) packs {"/Reports", true}.
        /// OnBeginListChildren starts the call, and this method then returns {items, header}.
        /// OnListChildrenCompleted passes that array on as Results, with the item array at index 0
        /// and the header at index 1.
        /// </summary>
        private object[] OnEndListChildren(System.IAsyncResult result) {
            CatalogItem[] CatalogItems;
            ServerInfoHeader retVal = this.EndListChildren(result, out CatalogItems);
            return new object[] {
                    CatalogItems,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListChildrenCompleted, passing e.Results and the other completion fields on
        /// unchanged through ListChildrenCompletedEventArgs.
        /// </summary>
        private void OnListChildrenCompleted(object state) {
            if ((this.listChildrenCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.listChildrenCompletedHandler(this, new ListChildrenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ListChildrenAsync(string Item, bool Recursive) {
            this.ListChildrenAsync(Item, Recursive, null);
        }
        
        /// <summary>
        /// Event-based ListChildren. The bool Recursive is boxed into the argument array next to
        /// the item path, in the order OnBeginListChildren unpacks.
        /// </summary>
        public void ListChildrenAsync(string Item, bool Recursive, object userState) {
            if ((this.onBeginListChildrenDelegate == null)) {
                this.onBeginListChildrenDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginListChildren);
            }
            if ((this.onEndListChildrenDelegate == null)) {
                this.onEndListChildrenDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndListChildren);
            }
            if ((this.onListChildrenCompletedDelegate == null)) {
                this.onListChildrenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListChildrenCompleted);
            }
            base.InvokeAsync(this.onBeginListChildrenDelegate, new object[] {
                        Item,
                        Recursive}, this.onEndListChildrenDelegate, this.onListChildrenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Message-level ListDependentItems: forwards the request carrying only the item path.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ListDependentItemsResponse ReportingService2005Soap.ListDependentItems(ListDependentItemsRequest request) {
            return base.Channel.ListDependentItems(request);
        }
        
        /// <summary>
        /// Sends a ListDependentItems request for the path in Item and blocks for the reply. The
        /// returned items go out through CatalogItems, and the header is the return value.
        /// </summary>
        public ServerInfoHeader ListDependentItems(string Item, out CatalogItem[] CatalogItems) {
            ListDependentItemsRequest inValue = new ListDependentItemsRequest();
            inValue.Item = Item;
            ListDependentItemsResponse retVal = ((ReportingService2005Soap)(this)).ListDependentItems(inValue);
            CatalogItems = retVal.CatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginListDependentItems(ListDependentItemsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListDependentItems(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of ListDependentItems. The only input is the item path, copied into a new
        /// request.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListDependentItems(string Item, System.AsyncCallback callback, object asyncState) {
            ListDependentItemsRequest inValue = new ListDependentItemsRequest();
            inValue.Item = Item;
            return ((ReportingService2005Soap)(this)).BeginListDependentItems(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ListDependentItemsResponse ReportingService2005Soap.EndListDependentItems(System.IAsyncResult result) {
            return base.Channel.EndListDependentItems(result);
        }
        
        /// <summary>
        /// Ends a ListDependentItems call and splits its response in the same way EndListChildren
        /// does.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListDependentItems(System.IAsyncResult result, out CatalogItem[] CatalogItems) {
            ListDependentItemsResponse retVal = ((ReportingService2005Soap)(this)).EndListDependentItems(result);
            CatalogItems = retVal.CatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// This operation takes one argument, so index 0 holds the item path written by
        /// ListDependentItemsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListDependentItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Item = ((string)(inValues[0]));
            return this.BeginListDependentItems(Item, callback, asyncState);
        }
        
        /// <summary>
        /// Results use the same layout as ListChildren: CatalogItems at index 0 and the header at
        /// index 1.
        /// </summary>
        private object[] OnEndListDependentItems(System.IAsyncResult result) {
            CatalogItem[] CatalogItems;
            ServerInfoHeader retVal = this.EndListDependentItems(result, out CatalogItems);
            return new object[] {
                    CatalogItems,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListDependentItemsCompleted when subscribed. Otherwise the completed data,
        /// including any Error, is discarded.
        /// </summary>
        private void OnListDependentItemsCompleted(object state) {
            if ((this.listDependentItemsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.listDependentItemsCompletedHandler(this, new ListDependentItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ListDependentItemsAsync(string Item) {
            this.ListDependentItemsAsync(Item, null);
        }
        
        /// <summary>
        /// Event-based ListDependentItems: packs the single item path and uses this operation's
        /// cached delegates.
        /// </summary>
        public void ListDependentItemsAsync(string Item, object userState) {
            if ((this.onBeginListDependentItemsDelegate == null)) {
                this.onBeginListDependentItemsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginListDependentItems);
            }
            if ((this.onEndListDependentItemsDelegate == null)) {
                this.onEndListDependentItemsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndListDependentItems);
            }
            if ((this.onListDependentItemsCompletedDelegate == null)) {
                this.onListDependentItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListDependentItemsCompleted);
            }
            base.InvokeAsync(this.onBeginListDependentItemsDelegate, new object[] {
                        Item}, this.onEndListDependentItemsDelegate, this.onListDependentItemsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Message-level GetProperties: the request carries the ItemNamespaceHeader, the item path
        /// and the properties to read.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPropertiesResponse ReportingService2005Soap.GetProperties(GetPropertiesRequest request) {
            return base.Channel.GetProperties(request);
        }
        
        /// <summary>
        /// Reads properties of Item. The Properties array names what to fetch, and Values receives
        /// what the response returns. ItemNamespaceHeader is copied into the request beside them,
        /// where the write operations in this class take a BatchHeader instead.
        /// </summary>
        public ServerInfoHeader GetProperties(ItemNamespaceHeader ItemNamespaceHeader, string Item, Property[] Properties, out Property[] Values) {
            GetPropertiesRequest inValue = new GetPropertiesRequest();
            inValue.ItemNamespaceHeader = ItemNamespaceHeader;
            inValue.Item = Item;
            inValue.Properties = Properties;
            GetPropertiesResponse retVal = ((ReportingService2005Soap)(this)).GetProperties(inValue);
            Values = retVal.Values;
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetProperties(GetPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of GetProperties. It builds the same three-field request as the blocking
        /// overload.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProperties(ItemNamespaceHeader ItemNamespaceHeader, string Item, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            GetPropertiesRequest inValue = new GetPropertiesRequest();
            inValue.ItemNamespaceHeader = ItemNamespaceHeader;
            inValue.Item = Item;
            inValue.Properties = Properties;
            return ((ReportingService2005Soap)(this)).BeginGetProperties(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPropertiesResponse ReportingService2005Soap.EndGetProperties(System.IAsyncResult result) {
            return base.Channel.EndGetProperties(result);
        }
        
        /// <summary>
        /// Ends a GetProperties call: the returned values go out through Values, and the
        /// ServerInfoHeader is the return value.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetProperties(System.IAsyncResult result, out Property[] Values) {
            GetPropertiesResponse retVal = ((ReportingService2005Soap)(this)).EndGetProperties(result);
            Values = retVal.Values;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks the three arguments in the order GetPropertiesAsync writes them: namespace
        /// header, item path, then property array. Each slot has a different type, so a misordered
        /// non-null value fails its cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ItemNamespaceHeader ItemNamespaceHeader = ((ItemNamespaceHeader)(inValues[0]));
            string Item = ((string)(inValues[1]));
            Property[] Properties = ((Property[])(inValues[2]));
            return this.BeginGetProperties(ItemNamespaceHeader, Item, Properties, callback, asyncState);
        }
        
        /// <summary>
        /// Results: Values at index 0 and the header at index 1, the same layout as
        /// GetSystemProperties.
        /// </summary>
        private object[] OnEndGetProperties(System.IAsyncResult result) {
            Property[] Values;
            ServerInfoHeader retVal = this.EndGetProperties(result, out Values);
            return new object[] {
                    Values,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPropertiesCompleted with the posted completion data, but only when a handler
        /// is attached.
        /// </summary>
        private void OnGetPropertiesCompleted(object state) {
            if ((this.getPropertiesCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.getPropertiesCompletedHandler(this, new GetPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetPropertiesAsync(ItemNamespaceHeader ItemNamespaceHeader, string Item, Property[] Properties) {
            this.GetPropertiesAsync(ItemNamespaceHeader, Item, Properties, null);
        }
        
        /// <summary>
        /// Event-based GetProperties. The argument array order must match OnBeginGetProperties, and
        /// the delegates are cached once per client instance.
        /// </summary>
        public void GetPropertiesAsync(ItemNamespaceHeader ItemNamespaceHeader, string Item, Property[] Properties, object userState) {
            if ((this.onBeginGetPropertiesDelegate == null)) {
                this.onBeginGetPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetProperties);
            }
            if ((this.onEndGetPropertiesDelegate == null)) {
                this.onEndGetPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetProperties);
            }
            if ((this.onGetPropertiesCompletedDelegate == null)) {
                this.onGetPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginGetPropertiesDelegate, new object[] {
                        ItemNamespaceHeader,
                        Item,
                        Properties}, this.onEndGetPropertiesDelegate, this.onGetPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Message-level SetProperties: forwards the request carrying the BatchHeader, the item
        /// path and the new property values.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetPropertiesResponse ReportingService2005Soap.SetProperties(SetPropertiesRequest request) {
            return base.Channel.SetProperties(request);
        }
        
        /// <summary>
        /// Writes the given Properties to Item, blocking until the reply arrives. Only the
        /// ServerInfoHeader is returned, as the wrapper takes nothing else from the response.
        /// </summary>
        public ServerInfoHeader SetProperties(BatchHeader BatchHeader, string Item, Property[] Properties) {
            SetPropertiesRequest inValue = new SetPropertiesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Item = Item;
            inValue.Properties = Properties;
            SetPropertiesResponse retVal = ((ReportingService2005Soap)(this)).SetProperties(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetProperties(SetPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of SetProperties. It fills BatchHeader, Item and Properties exactly as the
        /// blocking overload does.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetProperties(BatchHeader BatchHeader, string Item, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            SetPropertiesRequest inValue = new SetPropertiesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Item = Item;
            inValue.Properties = Properties;
            return ((ReportingService2005Soap)(this)).BeginSetProperties(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetPropertiesResponse ReportingService2005Soap.EndSetProperties(System.IAsyncResult result) {
            return base.Channel.EndSetProperties(result);
        }
        
        /// <summary>
        /// Ends a SetProperties call and returns the header. A fault from the write is thrown here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetProperties(System.IAsyncResult result) {
            SetPropertiesResponse retVal = ((ReportingService2005Soap)(this)).EndSetProperties(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads BatchHeader, Item and Properties from indexes 0, 1 and 2, which is the order the
        /// event-based SetProperties call must pack them.
        /// </summary>
        private System.IAsyncResult OnBeginSetProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Item = ((string)(inValues[1]));
            Property[] Properties = ((Property[])(inValues[2]));
            return this.BeginSetProperties(BatchHeader, Item, Properties, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array holding the header, read later from the completed event
        /// arguments.
        /// </summary>
        private object[] OnEndSetProperties(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetProperties(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetPropertiesCompleted when subscribed, copying Results, Error, Cancelled and
        /// UserState into SetPropertiesCompletedEventArgs.
        /// </summary>
        private void OnSetPropertiesCompleted(object state) {
            if ((this.setPropertiesCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.setPropertiesCompletedHandler(this, new SetPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shorter overload that forwards to the userState overload with null, so the Completed
        /// handler cannot tell this call apart by UserState.
        /// </summary>
        public void SetPropertiesAsync(BatchHeader BatchHeader, string Item, Property[] Properties) {
            this.SetPropertiesAsync(BatchHeader, Item, Properties, null);
        }
    }
}
