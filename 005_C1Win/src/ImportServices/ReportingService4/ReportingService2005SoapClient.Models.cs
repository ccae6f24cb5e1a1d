/*
 * Wraps the report server's SOAP contract so that each model operation can be called in three
 * ways: blocking, as a Begin/End pair, or as an ...Async method that later raises a completion
 * event. Public methods take flat parameters, pack them into a request message object, and call
 * the matching explicit interface member, which hands the message to the WCF channel that
 * ClientBase holds. On the way back, each response is unpacked into out parameters and its
 * ServerInfoHeader becomes the return value. The event style runs on ClientBase.InvokeAsync. It
 * chains an OnBegin handler, an OnEnd handler and an OnCompleted handler, whose delegates are
 * created once per client and cached in fields.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;

    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>, C1.Win.ImportServices.ReportingService4.ReportingService2005Soap {
        
        /// <summary>
        /// Starts creating a model without blocking. The IAsyncResult it returns must later be
        /// passed to EndCreateModel on this same client, which waits for the call if it is still
        /// running and yields the server header and warnings. The EditorBrowsable Advanced
        /// attribute only hides the member from IntelliSense by default; it stays callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateModel(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Model, string Parent, byte[] Definition, C1.Win.ImportServices.ReportingService4.Property[] Properties, System.AsyncCallback callback, object asyncState) {
            // The flat arguments become one request message, because the contract's Begin member
            // accepts only the message type. Every field is copied as given, so null or empty
            // values are sent unchanged and any check on them is left to the service.
            C1.Win.ImportServices.ReportingService4.CreateModelRequest inValue = new C1.Win.ImportServices.ReportingService4.CreateModelRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            inValue.Parent = Parent;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            // Casting this to the contract interface is what reaches the explicit interface
            // implementation. Without the cast, the call would bind to a public overload of the
            // same name, and this method would call itself.
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginCreateModel(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit contract member that collects the raw CreateModelResponse from the channel. It
        /// is reachable only through an interface-typed reference, so callers normally use the
        /// public overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.CreateModelResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndCreateModel(System.IAsyncResult result) {
            // Following the usual Begin/End pattern, the channel's End call blocks until the
            // operation finishes. A fault or transport error raised by the call surfaces here as
            // an exception.
            return base.Channel.EndCreateModel(result);
        }
        
        /// <summary>
        /// Finishes a BeginCreateModel call and splits the response: the warnings go to the out
        /// parameter and the ServerInfoHeader is returned. OnEndCreateModel, on the event path,
        /// also completes the call through this method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndCreateModel(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Warning[] Warnings) {
            // The interface cast routes to the explicit End member above. Without it, overload
            // resolution would pick this same two-argument method and fail.
            C1.Win.ImportServices.ReportingService4.CreateModelResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndCreateModel(result);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin handler that InvokeAsync calls. It reads the inputs by position, so indexes 0 to 4
        /// must match the order in which CreateModelAsync builds its array: BatchHeader, Model,
        /// Parent, Definition, Properties.
        /// </summary>
        private System.IAsyncResult OnBeginCreateModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Each element is cast back to its declared type. This always succeeds here, because
            // the array is built only from CreateModelAsync's typed parameters, so the worst case
            // is a null element passing through as null.
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            string Model = ((string)(inValues[1]));
            string Parent = ((string)(inValues[2]));
            byte[] Definition = ((byte[])(inValues[3]));
            C1.Win.ImportServices.ReportingService4.Property[] Properties = ((C1.Win.ImportServices.ReportingService4.Property[])(inValues[4]));
            return this.BeginCreateModel(BatchHeader, Model, Parent, Definition, Properties, callback, asyncState);
        }
        
        /// <summary>
        /// End handler for the event path. It completes the call and returns the outputs as an
        /// object array, whose positions are what the completed-event arguments receive as Results.
        /// </summary>
        private object[] OnEndCreateModel(System.IAsyncResult result) {
            // Starts at the type's default value, which is null for an array. The out argument on
            // the next line overwrites it.
            C1.Win.ImportServices.ReportingService4.Warning[] Warnings = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.Warning[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndCreateModel(result, out Warnings);
            // Order matters: the warnings are at index 0 and the ServerInfoHeader at index 1.
            // Swapping them would hand each value to the wrong reader of Results.
            return new object[] {
                    Warnings,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback passed to InvokeAsync as a SendOrPostCallback. It receives the
        /// InvokeAsyncCompletedEventArgs carrying Results, Error, Cancelled and the caller's
        /// UserState, and it runs through the synchronization context captured when the call
        /// started, which in a Windows Forms app is normally the UI thread.
        /// </summary>
        private void OnCreateModelCompleted(object state) {
            // With no subscriber the outcome is dropped silently, including any error held in
            // e.Error, so a caller must attach a handler before starting the call to learn
            // anything.
            if ((this.CreateModelCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                // The generic completion data is rewrapped in an operation-specific args type. The
                // Results array from OnEndCreateModel and any Error pass through unchanged.
                this.CreateModelCompleted(this, new CreateModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null user state, so its completion cannot be told
        /// apart by UserState from another call started the same way.
        /// </summary>
        public void CreateModelAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Model, string Parent, byte[] Definition, C1.Win.ImportServices.ReportingService4.Property[] Properties) {
            this.CreateModelAsync(BatchHeader, Model, Parent, Definition, Properties, null);
        }
        
        /// <summary>
        /// Starts the event-based call. userState is returned untouched in the completion event's
        /// UserState, which lets a caller tell concurrent CreateModel calls apart.
        /// </summary>
        public void CreateModelAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Model, string Parent, byte[] Definition, C1.Win.ImportServices.ReportingService4.Property[] Properties, object userState) {
            // The three handler delegates are created only on the first call and reused for later
            // calls on this instance, so repeated calls do not allocate new delegates.
            if ((this.onBeginCreateModelDelegate == null)) {
                this.onBeginCreateModelDelegate = new BeginOperationDelegate(this.OnBeginCreateModel);
            }
            if ((this.onEndCreateModelDelegate == null)) {
                this.onEndCreateModelDelegate = new EndOperationDelegate(this.OnEndCreateModel);
            }
            if ((this.onCreateModelCompletedDelegate == null)) {
                this.onCreateModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateModelCompleted);
            }
            // InvokeAsync drives the sequence: it calls the Begin handler with this array, then
            // the End handler when the channel finishes, then posts the completed handler. An
            // exception thrown inside the Begin or End handler is delivered as the event's Error
            // rather than thrown here.
            base.InvokeAsync(this.onBeginCreateModelDelegate, new object[] {
                        BatchHeader,
                        Model,
                        Parent,
                        Definition,
                        Properties}, this.onEndCreateModelDelegate, this.onCreateModelCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetModelDefinitionResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetModelDefinition(C1.Win.ImportServices.ReportingService4.GetModelDefinitionRequest request) {
            // Sends the request on the channel and blocks the calling thread until the response or
            // a fault arrives.
            return base.Channel.GetModelDefinition(request);
        }
        
        /// <summary>
        /// Blocking read of a model definition: the definition bytes come back through the out
        /// parameter and the ServerInfoHeader is the return value. The bytes are passed through as
        /// received, with no parsing here.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader GetModelDefinition(string Model, out byte[] Definition) {
            C1.Win.ImportServices.ReportingService4.GetModelDefinitionRequest inValue = new C1.Win.ImportServices.ReportingService4.GetModelDefinitionRequest();
            inValue.Model = Model;
            // The interface cast reaches the explicit member with the message signature. A call on
            // this without it would bind back to this two-argument overload.
            C1.Win.ImportServices.ReportingService4.GetModelDefinitionResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GetModelDefinition(inValue);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetModelDefinition(C1.Win.ImportServices.ReportingService4.GetModelDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
            // Forwards directly to the channel. callback and asyncState are passed through, so the
            // callback fires when the channel completes and asyncState is available on the
            // returned IAsyncResult.
            return base.Channel.BeginGetModelDefinition(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous counterpart of GetModelDefinition. It only packs Model into a request, so
        /// it takes no batch header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModelDefinition(string Model, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.GetModelDefinitionRequest inValue = new C1.Win.ImportServices.ReportingService4.GetModelDefinitionRequest();
            inValue.Model = Model;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGetModelDefinition(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Raw End member. It must receive the IAsyncResult from the matching
        /// BeginGetModelDefinition; a result from another operation is not valid here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetModelDefinitionResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetModelDefinition(System.IAsyncResult result) {
            return base.Channel.EndGetModelDefinition(result);
        }
        
        /// <summary>
        /// Completes the read and splits the response into the definition bytes (out) and the
        /// ServerInfoHeader (returned), the same shape as the blocking GetModelDefinition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndGetModelDefinition(System.IAsyncResult result, out byte[] Definition) {
            C1.Win.ImportServices.ReportingService4.GetModelDefinitionResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGetModelDefinition(result);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// The single input sits at index 0, matching the one-element array built by
        /// GetModelDefinitionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetModelDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Model = ((string)(inValues[0]));
            return this.BeginGetModelDefinition(Model, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the results for the completion event. For example, a returned definition D with
        /// header H becomes { D, H }: the bytes at index 0 and the header at index 1.
        /// </summary>
        private object[] OnEndGetModelDefinition(System.IAsyncResult result) {
            byte[] Definition = this.GetDefaultValueForInitialization<byte[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndGetModelDefinition(result, out Definition);
            return new object[] {
                    Definition,
                    retVal};
        }
        
        /// <summary>
        /// Runs only when GetModelDefinitionCompleted has a subscriber. Otherwise the fetched bytes
        /// and any error are discarded.
        /// </summary>
        private void OnGetModelDefinitionCompleted(object state) {
            if ((this.GetModelDefinitionCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetModelDefinitionCompleted(this, new GetModelDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; it forwards null as userState.
        /// </summary>
        public void GetModelDefinitionAsync(string Model) {
            this.GetModelDefinitionAsync(Model, null);
        }
        
        /// <summary>
        /// Same delegate caching and InvokeAsync flow as the other ...Async methods, with Model as
        /// the only input passed to the Begin handler.
        /// </summary>
        public void GetModelDefinitionAsync(string Model, object userState) {
            if ((this.onBeginGetModelDefinitionDelegate == null)) {
                this.onBeginGetModelDefinitionDelegate = new BeginOperationDelegate(this.OnBeginGetModelDefinition);
            }
            if ((this.onEndGetModelDefinitionDelegate == null)) {
                this.onEndGetModelDefinitionDelegate = new EndOperationDelegate(this.OnEndGetModelDefinition);
            }
            if ((this.onGetModelDefinitionCompletedDelegate == null)) {
                this.onGetModelDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModelDefinitionCompleted);
            }
            base.InvokeAsync(this.onBeginGetModelDefinitionDelegate, new object[] {
                        Model}, this.onEndGetModelDefinitionDelegate, this.onGetModelDefinitionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetModelDefinitionResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.SetModelDefinition(C1.Win.ImportServices.ReportingService4.SetModelDefinitionRequest request) {
            // Blocking channel call for replacing a model definition.
            return base.Channel.SetModelDefinition(request);
        }
        
        /// <summary>
        /// Sends a new definition for an existing model. BatchHeader is copied into the request as
        /// given, and any server warnings about the new definition come back through the out
        /// parameter.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader SetModelDefinition(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Model, byte[] Definition, out C1.Win.ImportServices.ReportingService4.Warning[] Warnings) {
            C1.Win.ImportServices.ReportingService4.SetModelDefinitionRequest inValue = new C1.Win.ImportServices.ReportingService4.SetModelDefinitionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            inValue.Definition = Definition;
            // Through the interface cast, the request goes to the explicit member and from there
            // to the channel. Warnings and the header are then read from the same response object.
            C1.Win.ImportServices.ReportingService4.SetModelDefinitionResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).SetModelDefinition(inValue);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginSetModelDefinition(C1.Win.ImportServices.ReportingService4.SetModelDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
            // Passes callback and state straight to the channel, as every explicit Begin member in
            // this client does.
            return base.Channel.BeginSetModelDefinition(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the definition update without blocking. The three inputs are copied into the
        /// request message in the same way as the blocking SetModelDefinition does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetModelDefinition(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Model, byte[] Definition, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.SetModelDefinitionRequest inValue = new C1.Win.ImportServices.ReportingService4.SetModelDefinitionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            inValue.Definition = Definition;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginSetModelDefinition(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetModelDefinitionResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndSetModelDefinition(System.IAsyncResult result) {
            return base.Channel.EndSetModelDefinition(result);
        }
        
        /// <summary>
        /// Finishes the update and yields the warnings (out) and the ServerInfoHeader (returned).
        /// Both the event path and direct Begin callers end here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndSetModelDefinition(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Warning[] Warnings) {
            C1.Win.ImportServices.ReportingService4.SetModelDefinitionResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndSetModelDefinition(result);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Indexes 0 to 2 correspond to BatchHeader, Model and Definition in the array built by
        /// SetModelDefinitionAsync. Adding a parameter means updating both places in the same
        /// order.
        /// </summary>
        private System.IAsyncResult OnBeginSetModelDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            string Model = ((string)(inValues[1]));
            byte[] Definition = ((byte[])(inValues[2]));
            return this.BeginSetModelDefinition(BatchHeader, Model, Definition, callback, asyncState);
        }
        
        /// <summary>
        /// The outputs leave in the order warnings, then header. The completion args for this
        /// operation see them at indexes 0 and 1.
        /// </summary>
        private object[] OnEndSetModelDefinition(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.Warning[] Warnings = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.Warning[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndSetModelDefinition(result, out Warnings);
            return new object[] {
                    Warnings,
                    retVal};
        }
        
        /// <summary>
        /// Raises SetModelDefinitionCompleted. If the call failed, e.Error carries the exception
        /// and the Results set by OnEndSetModelDefinition are absent.
        /// </summary>
        private void OnSetModelDefinitionCompleted(object state) {
            if ((this.SetModelDefinitionCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetModelDefinitionCompleted(this, new SetModelDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SetModelDefinitionAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Model, byte[] Definition) {
            this.SetModelDefinitionAsync(BatchHeader, Model, Definition, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three SetModelDefinition delegates, then hands the inputs
        /// to InvokeAsync in the order the Begin handler reads them.
        /// </summary>
        public void SetModelDefinitionAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Model, byte[] Definition, object userState) {
            if ((this.onBeginSetModelDefinitionDelegate == null)) {
                this.onBeginSetModelDefinitionDelegate = new BeginOperationDelegate(this.OnBeginSetModelDefinition);
            }
            if ((this.onEndSetModelDefinitionDelegate == null)) {
                this.onEndSetModelDefinitionDelegate = new EndOperationDelegate(this.OnEndSetModelDefinition);
            }
            if ((this.onSetModelDefinitionCompletedDelegate == null)) {
                this.onSetModelDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetModelDefinitionCompleted);
            }
            base.InvokeAsync(this.onBeginSetModelDefinitionDelegate, new object[] {
                        BatchHeader,
                        Model,
                        Definition}, this.onEndSetModelDefinitionDelegate, this.onSetModelDefinitionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListModelPerspectivesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListModelPerspectives(C1.Win.ImportServices.ReportingService4.ListModelPerspectivesRequest request) {
            // Blocking channel call that lists the perspectives of a model.
            return base.Channel.ListModelPerspectives(request);
        }
        
        /// <summary>
        /// Returns the perspectives as ModelCatalogItem entries through the out parameter. An empty
        /// or null array from the service is passed on unchanged, so callers should allow for both.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader ListModelPerspectives(string Model, out C1.Win.ImportServices.ReportingService4.ModelCatalogItem[] ModelCatalogItems) {
            C1.Win.ImportServices.ReportingService4.ListModelPerspectivesRequest inValue = new C1.Win.ImportServices.ReportingService4.ListModelPerspectivesRequest();
            inValue.Model = Model;
            C1.Win.ImportServices.ReportingService4.ListModelPerspectivesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ListModelPerspectives(inValue);
            ModelCatalogItems = retVal.ModelCatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListModelPerspectives(C1.Win.ImportServices.ReportingService4.ListModelPerspectivesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListModelPerspectives(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking form of ListModelPerspectives. Only the model path goes into the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListModelPerspectives(string Model, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.ListModelPerspectivesRequest inValue = new C1.Win.ImportServices.ReportingService4.ListModelPerspectivesRequest();
            inValue.Model = Model;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginListModelPerspectives(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListModelPerspectivesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListModelPerspectives(System.IAsyncResult result) {
            return base.Channel.EndListModelPerspectives(result);
        }
        
        /// <summary>
        /// Completes the listing and hands back the catalog items (out) and the ServerInfoHeader
        /// (returned).
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndListModelPerspectives(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.ModelCatalogItem[] ModelCatalogItems) {
            C1.Win.ImportServices.ReportingService4.ListModelPerspectivesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndListModelPerspectives(result);
            ModelCatalogItems = retVal.ModelCatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the model path from index 0, the only entry ListModelPerspectivesAsync supplies.
        /// </summary>
        private System.IAsyncResult OnBeginListModelPerspectives(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Model = ((string)(inValues[0]));
            return this.BeginListModelPerspectives(Model, callback, asyncState);
        }
        
        /// <summary>
        /// Same packing as the other End handlers: the catalog items at index 0 and the header at
        /// index 1.
        /// </summary>
        private object[] OnEndListModelPerspectives(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.ModelCatalogItem[] ModelCatalogItems = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.ModelCatalogItem[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndListModelPerspectives(result, out ModelCatalogItems);
            return new object[] {
                    ModelCatalogItems,
                    retVal};
        }
        
        /// <summary>
        /// Forwards completion to ListModelPerspectivesCompleted when a handler is attached.
        /// </summary>
        private void OnListModelPerspectivesCompleted(object state) {
            if ((this.ListModelPerspectivesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListModelPerspectivesCompleted(this, new ListModelPerspectivesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListModelPerspectivesAsync(string Model) {
            this.ListModelPerspectivesAsync(Model, null);
        }
        
        /// <summary>
        /// Starts the listing through InvokeAsync. userState comes back on the completion event.
        /// </summary>
        public void ListModelPerspectivesAsync(string Model, object userState) {
            if ((this.onBeginListModelPerspectivesDelegate == null)) {
                this.onBeginListModelPerspectivesDelegate = new BeginOperationDelegate(this.OnBeginListModelPerspectives);
            }
            if ((this.onEndListModelPerspectivesDelegate == null)) {
                this.onEndListModelPerspectivesDelegate = new EndOperationDelegate(this.OnEndListModelPerspectives);
            }
            if ((this.onListModelPerspectivesCompletedDelegate == null)) {
                this.onListModelPerspectivesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListModelPerspectivesCompleted);
            }
            base.InvokeAsync(this.onBeginListModelPerspectivesDelegate, new object[] {
                        Model}, this.onEndListModelPerspectivesDelegate, this.onListModelPerspectivesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetUserModelResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetUserModel(C1.Win.ImportServices.ReportingService4.GetUserModelRequest request) {
            // Blocking channel call that fetches a model as seen through a perspective.
            return base.Channel.GetUserModel(request);
        }
        
        /// <summary>
        /// Fetches the model definition narrowed to one perspective; Model and Perspective are both
        /// copied into the request. The resulting bytes are returned through Definition and the
        /// header is the return value.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader GetUserModel(string Model, string Perspective, out byte[] Definition) {
            C1.Win.ImportServices.ReportingService4.GetUserModelRequest inValue = new C1.Win.ImportServices.ReportingService4.GetUserModelRequest();
            inValue.Model = Model;
            inValue.Perspective = Perspective;
            C1.Win.ImportServices.ReportingService4.GetUserModelResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GetUserModel(inValue);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetUserModel(C1.Win.ImportServices.ReportingService4.GetUserModelRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserModel(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the perspective-specific fetch. Both strings go into the request as given,
        /// including null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserModel(string Model, string Perspective, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.GetUserModelRequest inValue = new C1.Win.ImportServices.ReportingService4.GetUserModelRequest();
            inValue.Model = Model;
            inValue.Perspective = Perspective;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGetUserModel(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetUserModelResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetUserModel(System.IAsyncResult result) {
            return base.Channel.EndGetUserModel(result);
        }
        
        /// <summary>
        /// Completes the fetch, splitting the response into the definition bytes and the
        /// ServerInfoHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndGetUserModel(System.IAsyncResult result, out byte[] Definition) {
            C1.Win.ImportServices.ReportingService4.GetUserModelResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGetUserModel(result);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// The two inputs are read by position. For example, GetUserModelAsync("m", "p") builds {
        /// "m", "p" }, so Model is index 0 and Perspective is index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetUserModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Model = ((string)(inValues[0]));
            string Perspective = ((string)(inValues[1]));
            return this.BeginGetUserModel(Model, Perspective, callback, asyncState);
        }
        
        /// <summary>
        /// Same layout as the definition read: the bytes at index 0 and the header at index 1.
        /// </summary>
        private object[] OnEndGetUserModel(System.IAsyncResult result) {
            byte[] Definition = this.GetDefaultValueForInitialization<byte[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndGetUserModel(result, out Definition);
            return new object[] {
                    Definition,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetUserModelCompleted when a handler is attached; otherwise the result is
        /// dropped.
        /// </summary>
        private void OnGetUserModelCompleted(object state) {
            if ((this.GetUserModelCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserModelCompleted(this, new GetUserModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetUserModelAsync(string Model, string Perspective) {
            this.GetUserModelAsync(Model, Perspective, null);
        }
        
        /// <summary>
        /// Caches the three GetUserModel delegates on first use, then passes Model and Perspective
        /// to InvokeAsync in the order the Begin handler expects.
        /// </summary>
        public void GetUserModelAsync(string Model, string Perspective, object userState) {
            if ((this.onBeginGetUserModelDelegate == null)) {
                this.onBeginGetUserModelDelegate = new BeginOperationDelegate(this.OnBeginGetUserModel);
            }
            if ((this.onEndGetUserModelDelegate == null)) {
                this.onEndGetUserModelDelegate = new EndOperationDelegate(this.OnEndGetUserModel);
            }
            if ((this.onGetUserModelCompletedDelegate == null)) {
                this.onGetUserModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserModelCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserModelDelegate, new object[] {
                        Model,
                        Perspective}, this.onEndGetUserModelDelegate, this.onGetUserModelCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListModelItemChildrenResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListModelItemChildren(C1.Win.ImportServices.ReportingService4.ListModelItemChildrenRequest request) {
            // Blocking channel call that lists the child items of a model item.
            return base.Channel.ListModelItemChildren(request);
        }
        
        /// <summary>
        /// Lists the children of one item. Recursive is sent to the service as given, and the
        /// resulting ModelItem array comes back through the out parameter.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader ListModelItemChildren(string Model, string ModelItemID, bool Recursive, out C1.Win.ImportServices.ReportingService4.ModelItem[] ModelItems) {
            C1.Win.ImportServices.ReportingService4.ListModelItemChildrenRequest inValue = new C1.Win.ImportServices.ReportingService4.ListModelItemChildrenRequest();
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            inValue.Recursive = Recursive;
            C1.Win.ImportServices.ReportingService4.ListModelItemChildrenResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ListModelItemChildren(inValue);
            ModelItems = retVal.ModelItems;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListModelItemChildren(C1.Win.ImportServices.ReportingService4.ListModelItemChildrenRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListModelItemChildren(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking listing of child items. Model, ModelItemID and Recursive are copied into
        /// the request before it is sent.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListModelItemChildren(string Model, string ModelItemID, bool Recursive, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.ListModelItemChildrenRequest inValue = new C1.Win.ImportServices.ReportingService4.ListModelItemChildrenRequest();
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            inValue.Recursive = Recursive;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginListModelItemChildren(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListModelItemChildrenResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListModelItemChildren(System.IAsyncResult result) {
            return base.Channel.EndListModelItemChildren(result);
        }
        
        /// <summary>
        /// Finishes the listing: the ModelItem array goes out and the ServerInfoHeader is returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndListModelItemChildren(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.ModelItem[] ModelItems) {
            C1.Win.ImportServices.ReportingService4.ListModelItemChildrenResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndListModelItemChildren(result);
            ModelItems = retVal.ModelItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads Model, ModelItemID and Recursive from indexes 0 to 2.
        /// </summary>
        private System.IAsyncResult OnBeginListModelItemChildren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Model = ((string)(inValues[0]));
            string ModelItemID = ((string)(inValues[1]));
            // Unboxes the flag. The cast to bool would throw on null or another type, but the
            // array is built from ListModelItemChildrenAsync's bool parameter, so index 2 always
            // holds a boxed bool.
            bool Recursive = ((bool)(inValues[2]));
            return this.BeginListModelItemChildren(Model, ModelItemID, Recursive, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the child items at index 0 and the header at index 1.
        /// </summary>
        private object[] OnEndListModelItemChildren(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.ModelItem[] ModelItems = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.ModelItem[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndListModelItemChildren(result, out ModelItems);
            return new object[] {
                    ModelItems,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListModelItemChildrenCompleted only when a handler is attached.
        /// </summary>
        private void OnListModelItemChildrenCompleted(object state) {
            if ((this.ListModelItemChildrenCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListModelItemChildrenCompleted(this, new ListModelItemChildrenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListModelItemChildrenAsync(string Model, string ModelItemID, bool Recursive) {
            this.ListModelItemChildrenAsync(Model, ModelItemID, Recursive, null);
        }
        
        /// <summary>
        /// Boxes Recursive into the object array passed to InvokeAsync. The Begin handler unboxes
        /// it again by position.
        /// </summary>
        public void ListModelItemChildrenAsync(string Model, string ModelItemID, bool Recursive, object userState) {
            if ((this.onBeginListModelItemChildrenDelegate == null)) {
                this.onBeginListModelItemChildrenDelegate = new BeginOperationDelegate(this.OnBeginListModelItemChildren);
            }
            if ((this.onEndListModelItemChildrenDelegate == null)) {
                this.onEndListModelItemChildrenDelegate = new EndOperationDelegate(this.OnEndListModelItemChildren);
            }
            if ((this.onListModelItemChildrenCompletedDelegate == null)) {
                this.onListModelItemChildrenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListModelItemChildrenCompleted);
            }
            base.InvokeAsync(this.onBeginListModelItemChildrenDelegate, new object[] {
                        Model,
                        ModelItemID,
                        Recursive}, this.onEndListModelItemChildrenDelegate, this.onListModelItemChildrenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetModelItemPermissions(C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsRequest request) {
            // Blocking channel call for the permissions on a model item.
            return base.Channel.GetModelItemPermissions(request);
        }
        
        /// <summary>
        /// Returns the permission names for the item as a string array through Permissions. The
        /// strings are passed through as the service sends them, with no interpretation here.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader GetModelItemPermissions(string Model, string ModelItemID, out string[] Permissions) {
            C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsRequest inValue = new C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsRequest();
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GetModelItemPermissions(inValue);
            Permissions = retVal.Permissions;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetModelItemPermissions(C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModelItemPermissions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking permissions query. Model and ModelItemID go into the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModelItemPermissions(string Model, string ModelItemID, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsRequest inValue = new C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsRequest();
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGetModelItemPermissions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetModelItemPermissions(System.IAsyncResult result) {
            return base.Channel.EndGetModelItemPermissions(result);
        }
        
        /// <summary>
        /// Completes the query: the permission strings go out and the ServerInfoHeader is returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndGetModelItemPermissions(System.IAsyncResult result, out string[] Permissions) {
            C1.Win.ImportServices.ReportingService4.GetModelItemPermissionsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGetModelItemPermissions(result);
            Permissions = retVal.Permissions;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 0 is Model and index 1 is ModelItemID, matching GetModelItemPermissionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetModelItemPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Model = ((string)(inValues[0]));
            string ModelItemID = ((string)(inValues[1]));
            return this.BeginGetModelItemPermissions(Model, ModelItemID, callback, asyncState);
        }
        
        /// <summary>
        /// The permissions array starts as null (its default value) and is then filled by the End
        /// call. It is packed at index 0, ahead of the header.
        /// </summary>
        private object[] OnEndGetModelItemPermissions(System.IAsyncResult result) {
            string[] Permissions = this.GetDefaultValueForInitialization<string[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndGetModelItemPermissions(result, out Permissions);
            return new object[] {
                    Permissions,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetModelItemPermissionsCompleted when a handler is attached.
        /// </summary>
        private void OnGetModelItemPermissionsCompleted(object state) {
            if ((this.GetModelItemPermissionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetModelItemPermissionsCompleted(this, new GetModelItemPermissionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetModelItemPermissionsAsync(string Model, string ModelItemID) {
            this.GetModelItemPermissionsAsync(Model, ModelItemID, null);
        }
        
        /// <summary>
        /// Reuses the cached permission delegates and starts the call through InvokeAsync with the
        /// item's model and ID.
        /// </summary>
        public void GetModelItemPermissionsAsync(string Model, string ModelItemID, object userState) {
            if ((this.onBeginGetModelItemPermissionsDelegate == null)) {
                this.onBeginGetModelItemPermissionsDelegate = new BeginOperationDelegate(this.OnBeginGetModelItemPermissions);
            }
            if ((this.onEndGetModelItemPermissionsDelegate == null)) {
                this.onEndGetModelItemPermissionsDelegate = new EndOperationDelegate(this.OnEndGetModelItemPermissions);
            }
            if ((this.onGetModelItemPermissionsCompletedDelegate == null)) {
                this.onGetModelItemPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModelItemPermissionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetModelItemPermissionsDelegate, new object[] {
                        Model,
                        ModelItemID}, this.onEndGetModelItemPermissionsDelegate, this.onGetModelItemPermissionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetModelItemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetModelItemPolicies(C1.Win.ImportServices.ReportingService4.GetModelItemPoliciesRequest request) {
            // Blocking channel call for the security policies on a model item.
            return base.Channel.GetModelItemPolicies(request);
        }
        
        /// <summary>
        /// The only operation here with two out values: the Policy array and an InheritParent flag,
        /// both copied from the same response before its ServerInfoHeader is returned.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader GetModelItemPolicies(string Model, string ModelItemID, out C1.Win.ImportServices.ReportingService4.Policy[] Policies, out bool InheritParent) {
            C1.Win.ImportServices.ReportingService4.GetModelItemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetModelItemPoliciesRequest();
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            C1.Win.ImportServices.ReportingService4.GetModelItemPoliciesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GetModelItemPolicies(inValue);
            Policies = retVal.Policies;
            // InheritParent is a bool, so it always receives a value, false at the least, even
            // when Policies comes back null.
            InheritParent = retVal.InheritParent;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetModelItemPolicies(C1.Win.ImportServices.ReportingService4.GetModelItemPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModelItemPolicies(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking policies query that packs the item's model and ID into the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModelItemPolicies(string Model, string ModelItemID, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.GetModelItemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetModelItemPoliciesRequest();
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGetModelItemPolicies(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Raw End member for the policies query. It needs the IAsyncResult from
        /// BeginGetModelItemPolicies, and any fault from the call is raised here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetModelItemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetModelItemPolicies(System.IAsyncResult result) {
            return base.Channel.EndGetModelItemPolicies(result);
        }
    }
}
