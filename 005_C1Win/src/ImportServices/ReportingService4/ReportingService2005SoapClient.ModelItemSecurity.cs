/*
 * Wraps the report server's model-item security, drill-through and model-generation SOAP
 * operations so callers pass plain arguments instead of request messages. Each public method packs
 * its arguments into a request object and casts this to the service interface to reach an explicit
 * implementation that forwards to the channel ClientBase holds. The response is then split into a
 * ServerInfoHeader return value plus out parameters. Begin/End methods split that chain across the
 * IAsyncResult pattern. The event-based form hands positional object arrays to
 * ClientBase.InvokeAsync through lazily cached delegates, and raises a Completed event once the
 * End half has run.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    using System;
    
    
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>, C1.Win.ImportServices.ReportingService4.ReportingService2005Soap {
        /// <summary>
        /// Finishes an asynchronous GetModelItemPolicies and must receive the IAsyncResult returned
        /// by the matching Begin call. The response message is split three ways: the policy array
        /// and the inherit flag go to the out parameters, and the server header is the return
        /// value. An error from the server is thrown here, when the result is collected, not when
        /// the call was started.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetModelItemPolicies(System.IAsyncResult result, out Policy[] Policies, out bool InheritParent) {
            // The single-argument End is an explicit interface member, so it can only be called
            // through the interface type. The cast reaches it rather than this out-parameter
            // overload.
            GetModelItemPoliciesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGetModelItemPolicies(result);
            Policies = retVal.Policies;
            InheritParent = retVal.InheritParent;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Adapter for InvokeAsync that unpacks, by position, the array built in
        /// GetModelItemPoliciesAsync: index 0 is the model path and index 1 the item ID. Both are
        /// strings, so swapping them on one side only would not fail a cast; it would just query
        /// the wrong item.
        /// </summary>
        private System.IAsyncResult OnBeginGetModelItemPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Model = ((string)(inValues[0]));
            string ModelItemID = ((string)(inValues[1]));
            return this.BeginGetModelItemPolicies(Model, ModelItemID, callback, asyncState);
        }
        
        /// <summary>
        /// Run by InvokeAsync once the channel reports completion. It calls the public End overload
        /// and flattens the out values and the return value into one array that becomes the Results
        /// of the completed event.
        /// </summary>
        private object[] OnEndGetModelItemPolicies(System.IAsyncResult result) {
            // Both locals start as default values (a null array and false), only to be overwritten
            // by the out parameters of the End call on the next line.
            Policy[] Policies = this.GetDefaultValueForInitialization<Policy[]>();
            bool InheritParent = this.GetDefaultValueForInitialization<bool>();
            ServerInfoHeader retVal = this.EndGetModelItemPolicies(result, out Policies, out InheritParent);
            // The order is Policies at 0, InheritParent at 1 and the server header at 2. This
            // array is handed as e.Results to GetModelItemPoliciesCompletedEventArgs, so the
            // position order is the contract between the two.
            return new object[] {
                    Policies,
                    InheritParent,
                    retVal};
        }
        
        /// <summary>
        /// Posted back by InvokeAsync after the End adapter has run or thrown. The state object is
        /// the InvokeAsyncCompletedEventArgs carrying the results, the error, the cancel flag and
        /// the caller's userState.
        /// </summary>
        private void OnGetModelItemPoliciesCompleted(object state) {
            // With no subscriber the results are dropped and nothing reports an error, so a caller
            // must attach GetModelItemPoliciesCompleted before calling GetModelItemPoliciesAsync.
            if ((this.GetModelItemPoliciesCompleted != null)) {
                // On success e.Results is the three-element array from OnEndGetModelItemPolicies.
                // When the call failed, e.Error is set instead and the results are not meaningful.
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetModelItemPoliciesCompleted(this, new GetModelItemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so completions of overlapping calls
        /// cannot be told apart by their state.
        /// </summary>
        public void GetModelItemPoliciesAsync(string Model, string ModelItemID) {
            this.GetModelItemPoliciesAsync(Model, ModelItemID, null);
        }

        /// <summary>
        /// Returns at once; the outcome arrives only through GetModelItemPoliciesCompleted.
        /// userState is passed to the event args untouched, which lets a caller match a completion
        /// to the request that started it.
        /// </summary>
        public void GetModelItemPoliciesAsync(string Model, string ModelItemID, object userState) {
            // The three delegates are built on first use and kept in fields, so later calls on
            // this client reuse them instead of allocating new ones. Each field is only ever set
            // to the one handler it names.
            if ((this.onBeginGetModelItemPoliciesDelegate == null)) {
                this.onBeginGetModelItemPoliciesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetModelItemPolicies);
            }
            if ((this.onEndGetModelItemPoliciesDelegate == null)) {
                this.onEndGetModelItemPoliciesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetModelItemPolicies);
            }
            if ((this.onGetModelItemPoliciesCompletedDelegate == null)) {
                this.onGetModelItemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModelItemPoliciesCompleted);
            }
            // InvokeAsync calls the begin delegate with this array and runs the end delegate when
            // the channel completes. It then posts the completion delegate through the
            // synchronization context captured at this call, so a Windows Forms caller gets the
            // event on its UI thread.
            base.InvokeAsync(this.onBeginGetModelItemPoliciesDelegate, new object[] {
                        Model,
                        ModelItemID}, this.onEndGetModelItemPoliciesDelegate, this.onGetModelItemPoliciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that sends the wrapped request on the channel ClientBase
        /// manages. It is reachable only through the interface, which is why the public overloads
        /// cast this before calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.SetModelItemPolicies(C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesRequest request) {
            return base.Channel.SetModelItemPolicies(request);
        }
        
        /// <summary>
        /// Blocking write of one item's policy list. The four arguments become a single request
        /// message, the call waits for the reply, and only the server header comes back.
        /// BatchHeader is copied in as given, null included.
        /// </summary>
        public ServerInfoHeader SetModelItemPolicies(BatchHeader BatchHeader, string Model, string ModelItemID, Policy[] Policies) {
            C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            // Nothing here checks for null or empty policy arrays; the value is forwarded exactly
            // as the caller supplied it.
            inValue.Policies = Policies;
            C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).SetModelItemPolicies(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginSetModelItemPolicies(C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetModelItemPolicies(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the same write without blocking. callback and asyncState are forwarded unchanged
        /// to the channel, and the returned IAsyncResult must later go to EndSetModelItemPolicies
        /// to obtain the server header or the server's error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetModelItemPolicies(BatchHeader BatchHeader, string Model, string ModelItemID, Policy[] Policies, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            inValue.Policies = Policies;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginSetModelItemPolicies(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel-level asynchronous call and returns the raw response message,
        /// which the public End overload below reduces to its server header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndSetModelItemPolicies(System.IAsyncResult result) {
            return base.Channel.EndSetModelItemPolicies(result);
        }
        
        /// <summary>
        /// Public counterpart of BeginSetModelItemPolicies. The operation returns no data besides
        /// the header, so the rest of the response is not read.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetModelItemPolicies(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.SetModelItemPoliciesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndSetModelItemPolicies(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Indexes 0 to 3 mirror the array built in SetModelItemPoliciesAsync: header, model, item
        /// ID, policies. Model and item ID share a type, so swapping them there would compile and
        /// run but target the wrong item.
        /// </summary>
        private System.IAsyncResult OnBeginSetModelItemPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Model = ((string)(inValues[1]));
            string ModelItemID = ((string)(inValues[2]));
            Policy[] Policies = ((Policy[])(inValues[3]));
            return this.BeginSetModelItemPolicies(BatchHeader, Model, ModelItemID, Policies, callback, asyncState);
        }
        
        /// <summary>
        /// A one-element array because the header is the only result; the completed event's Results
        /// therefore hold the header at index 0.
        /// </summary>
        private object[] OnEndSetModelItemPolicies(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetModelItemPolicies(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds SetModelItemPoliciesCompletedEventArgs from the InvokeAsync state, carrying over
        /// results, error, cancellation flag and userState unchanged. The whole step is skipped
        /// when no handler is attached.
        /// </summary>
        private void OnSetModelItemPoliciesCompleted(object state) {
            if ((this.SetModelItemPoliciesCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetModelItemPoliciesCompleted(this, new SetModelItemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetModelItemPoliciesAsync(BatchHeader BatchHeader, string Model, string ModelItemID, Policy[] Policies) {
            this.SetModelItemPoliciesAsync(BatchHeader, Model, ModelItemID, Policies, null);
        }
        
        /// <summary>
        /// The order of the array passed to InvokeAsync below is the order
        /// OnBeginSetModelItemPolicies reads. A new parameter therefore has to be added at the same
        /// index in both places.
        /// </summary>
        public void SetModelItemPoliciesAsync(BatchHeader BatchHeader, string Model, string ModelItemID, Policy[] Policies, object userState) {
            if ((this.onBeginSetModelItemPoliciesDelegate == null)) {
                this.onBeginSetModelItemPoliciesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetModelItemPolicies);
            }
            if ((this.onEndSetModelItemPoliciesDelegate == null)) {
                this.onEndSetModelItemPoliciesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetModelItemPolicies);
            }
            if ((this.onSetModelItemPoliciesCompletedDelegate == null)) {
                this.onSetModelItemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetModelItemPoliciesCompleted);
            }
            base.InvokeAsync(this.onBeginSetModelItemPoliciesDelegate, new object[] {
                        BatchHeader,
                        Model,
                        ModelItemID,
                        Policies}, this.onEndSetModelItemPoliciesDelegate, this.onSetModelItemPoliciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that sends the inherit-parent request on the channel.
        /// ClientBase creates that channel the first time Channel is read.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.InheritModelItemParentSecurity(C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityRequest request) {
            return base.Channel.InheritModelItemParentSecurity(request);
        }
        
        /// <summary>
        /// Blocking call that asks the server to have the item take its security from its parent.
        /// It sends no policy list, only the batch header, model path and item ID, and returns the
        /// server header.
        /// </summary>
        public ServerInfoHeader InheritModelItemParentSecurity(BatchHeader BatchHeader, string Model, string ModelItemID) {
            C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityRequest inValue = new C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).InheritModelItemParentSecurity(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginInheritModelItemParentSecurity(C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInheritModelItemParentSecurity(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start of the inherit request. It packs the same three values as the
        /// blocking form, then hands callback and asyncState through to the channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInheritModelItemParentSecurity(BatchHeader BatchHeader, string Model, string ModelItemID, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityRequest inValue = new C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginInheritModelItemParentSecurity(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndInheritModelItemParentSecurity(System.IAsyncResult result) {
            return base.Channel.EndInheritModelItemParentSecurity(result);
        }
        
        /// <summary>
        /// Ends the inherit request begun by BeginInheritModelItemParentSecurity. The response
        /// holds nothing the caller can read here besides the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndInheritModelItemParentSecurity(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.InheritModelItemParentSecurityResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndInheritModelItemParentSecurity(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the three values in the order InheritModelItemParentSecurityAsync stores them:
        /// header at 0, model at 1, item ID at 2.
        /// </summary>
        private System.IAsyncResult OnBeginInheritModelItemParentSecurity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Model = ((string)(inValues[1]));
            string ModelItemID = ((string)(inValues[2]));
            return this.BeginInheritModelItemParentSecurity(BatchHeader, Model, ModelItemID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the lone header result so InvokeAsync can pass it on as Results[0].
        /// </summary>
        private object[] OnEndInheritModelItemParentSecurity(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndInheritModelItemParentSecurity(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises InheritModelItemParentSecurityCompleted with the values from InvokeAsync, or does
        /// nothing when there is no subscriber.
        /// </summary>
        private void OnInheritModelItemParentSecurityCompleted(object state) {
            if ((this.InheritModelItemParentSecurityCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.InheritModelItemParentSecurityCompleted(this, new InheritModelItemParentSecurityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InheritModelItemParentSecurityAsync(BatchHeader BatchHeader, string Model, string ModelItemID) {
            this.InheritModelItemParentSecurityAsync(BatchHeader, Model, ModelItemID, null);
        }
        
        /// <summary>
        /// Uses the same lazy delegate caching and InvokeAsync hand-off as the other event-based
        /// methods, with a three-element input array.
        /// </summary>
        public void InheritModelItemParentSecurityAsync(BatchHeader BatchHeader, string Model, string ModelItemID, object userState) {
            if ((this.onBeginInheritModelItemParentSecurityDelegate == null)) {
                this.onBeginInheritModelItemParentSecurityDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginInheritModelItemParentSecurity);
            }
            if ((this.onEndInheritModelItemParentSecurityDelegate == null)) {
                this.onEndInheritModelItemParentSecurityDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndInheritModelItemParentSecurity);
            }
            if ((this.onInheritModelItemParentSecurityCompletedDelegate == null)) {
                this.onInheritModelItemParentSecurityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInheritModelItemParentSecurityCompleted);
            }
            base.InvokeAsync(this.onBeginInheritModelItemParentSecurityDelegate, new object[] {
                        BatchHeader,
                        Model,
                        ModelItemID}, this.onEndInheritModelItemParentSecurityDelegate, this.onInheritModelItemParentSecurityCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that forwards the remove-all request on the channel and
        /// returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.RemoveAllModelItemPolicies(C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesRequest request) {
            return base.Channel.RemoveAllModelItemPolicies(request);
        }
        
        /// <summary>
        /// Blocking call whose request carries only the batch header and the model path, with no
        /// item ID, so it addresses the model as a whole rather than one item. The server header is
        /// returned.
        /// </summary>
        public ServerInfoHeader RemoveAllModelItemPolicies(BatchHeader BatchHeader, string Model) {
            C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).RemoveAllModelItemPolicies(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginRemoveAllModelItemPolicies(C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAllModelItemPolicies(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begins the remove-all request. The returned IAsyncResult is the token
        /// EndRemoveAllModelItemPolicies expects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveAllModelItemPolicies(BatchHeader BatchHeader, string Model, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginRemoveAllModelItemPolicies(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndRemoveAllModelItemPolicies(System.IAsyncResult result) {
            return base.Channel.EndRemoveAllModelItemPolicies(result);
        }
        
        /// <summary>
        /// Collects the remove-all result. Only the header is read from the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndRemoveAllModelItemPolicies(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.RemoveAllModelItemPoliciesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndRemoveAllModelItemPolicies(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Two inputs only: the header at index 0 and the model at index 1, matching the array in
        /// RemoveAllModelItemPoliciesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveAllModelItemPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Model = ((string)(inValues[1]));
            return this.BeginRemoveAllModelItemPolicies(BatchHeader, Model, callback, asyncState);
        }
        
        private object[] OnEndRemoveAllModelItemPolicies(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndRemoveAllModelItemPolicies(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises RemoveAllModelItemPoliciesCompleted from the InvokeAsync state. A server error
        /// arrives as e.Error rather than as an exception thrown on this thread.
        /// </summary>
        private void OnRemoveAllModelItemPoliciesCompleted(object state) {
            if ((this.RemoveAllModelItemPoliciesCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveAllModelItemPoliciesCompleted(this, new RemoveAllModelItemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveAllModelItemPoliciesAsync(BatchHeader BatchHeader, string Model) {
            this.RemoveAllModelItemPoliciesAsync(BatchHeader, Model, null);
        }
        
        /// <summary>
        /// As with every Async method here, a failure is reported only through the event's Error
        /// property, so a caller that checks just Results can miss it.
        /// </summary>
        public void RemoveAllModelItemPoliciesAsync(BatchHeader BatchHeader, string Model, object userState) {
            if ((this.onBeginRemoveAllModelItemPoliciesDelegate == null)) {
                this.onBeginRemoveAllModelItemPoliciesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginRemoveAllModelItemPolicies);
            }
            if ((this.onEndRemoveAllModelItemPoliciesDelegate == null)) {
                this.onEndRemoveAllModelItemPoliciesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndRemoveAllModelItemPolicies);
            }
            if ((this.onRemoveAllModelItemPoliciesCompletedDelegate == null)) {
                this.onRemoveAllModelItemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveAllModelItemPoliciesCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveAllModelItemPoliciesDelegate, new object[] {
                        BatchHeader,
                        Model}, this.onEndRemoveAllModelItemPoliciesDelegate, this.onRemoveAllModelItemPoliciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the drill-through write request to the channel through the service interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.SetModelDrillthroughReports(C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsRequest request) {
            return base.Channel.SetModelDrillthroughReports(request);
        }
        
        /// <summary>
        /// Blocking replacement of the drill-through report list for one model item. The report
        /// array is forwarded as given, and only the server header is returned.
        /// </summary>
        public ServerInfoHeader SetModelDrillthroughReports(BatchHeader BatchHeader, string Model, string ModelItemID, ModelDrillthroughReport[] Reports) {
            C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsRequest inValue = new C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            inValue.Reports = Reports;
            C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).SetModelDrillthroughReports(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginSetModelDrillthroughReports(C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetModelDrillthroughReports(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the drill-through write without blocking. The four values go into one request
        /// message exactly as in the blocking form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetModelDrillthroughReports(BatchHeader BatchHeader, string Model, string ModelItemID, ModelDrillthroughReport[] Reports, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsRequest inValue = new C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            inValue.Reports = Reports;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginSetModelDrillthroughReports(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndSetModelDrillthroughReports(System.IAsyncResult result) {
            return base.Channel.EndSetModelDrillthroughReports(result);
        }
        
        /// <summary>
        /// Finishes the drill-through write. The caller must pass the IAsyncResult from
        /// BeginSetModelDrillthroughReports.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetModelDrillthroughReports(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.SetModelDrillthroughReportsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndSetModelDrillthroughReports(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Positions mirror SetModelDrillthroughReportsAsync: header at 0, model at 1, item ID at
        /// 2, reports at 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetModelDrillthroughReports(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Model = ((string)(inValues[1]));
            string ModelItemID = ((string)(inValues[2]));
            ModelDrillthroughReport[] Reports = ((ModelDrillthroughReport[])(inValues[3]));
            return this.BeginSetModelDrillthroughReports(BatchHeader, Model, ModelItemID, Reports, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element result array holding the header at index 0.
        /// </summary>
        private object[] OnEndSetModelDrillthroughReports(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetModelDrillthroughReports(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Relays the outcome to SetModelDrillthroughReportsCompleted subscribers; nothing is
        /// raised without one.
        /// </summary>
        private void OnSetModelDrillthroughReportsCompleted(object state) {
            if ((this.SetModelDrillthroughReportsCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetModelDrillthroughReportsCompleted(this, new SetModelDrillthroughReportsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetModelDrillthroughReportsAsync(BatchHeader BatchHeader, string Model, string ModelItemID, ModelDrillthroughReport[] Reports) {
            this.SetModelDrillthroughReportsAsync(BatchHeader, Model, ModelItemID, Reports, null);
        }
        
        /// <summary>
        /// Event-based drill-through write. It builds the handler delegates on first use and passes
        /// a four-element array whose order OnBeginSetModelDrillthroughReports relies on.
        /// </summary>
        public void SetModelDrillthroughReportsAsync(BatchHeader BatchHeader, string Model, string ModelItemID, ModelDrillthroughReport[] Reports, object userState) {
            if ((this.onBeginSetModelDrillthroughReportsDelegate == null)) {
                this.onBeginSetModelDrillthroughReportsDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetModelDrillthroughReports);
            }
            if ((this.onEndSetModelDrillthroughReportsDelegate == null)) {
                this.onEndSetModelDrillthroughReportsDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetModelDrillthroughReports);
            }
            if ((this.onSetModelDrillthroughReportsCompletedDelegate == null)) {
                this.onSetModelDrillthroughReportsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetModelDrillthroughReportsCompleted);
            }
            base.InvokeAsync(this.onBeginSetModelDrillthroughReportsDelegate, new object[] {
                        BatchHeader,
                        Model,
                        ModelItemID,
                        Reports}, this.onEndSetModelDrillthroughReportsDelegate, this.onSetModelDrillthroughReportsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the list request to the channel. The response carries both the reports and the
        /// server header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListModelDrillthroughReports(C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsRequest request) {
            return base.Channel.ListModelDrillthroughReports(request);
        }
        
        /// <summary>
        /// Blocking read of the drill-through reports set on one model item; unlike the writes, it
        /// sends no batch header. The reports come back through the out parameter and the header as
        /// the return value.
        /// </summary>
        public ServerInfoHeader ListModelDrillthroughReports(string Model, string ModelItemID, out ModelDrillthroughReport[] Reports) {
            C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsRequest inValue = new C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsRequest();
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ListModelDrillthroughReports(inValue);
            // Nothing here replaces a null report array with an empty one, so a caller should
            // handle both.
            Reports = retVal.Reports;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListModelDrillthroughReports(C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListModelDrillthroughReports(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the list call without blocking; only the model path and item ID are sent.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListModelDrillthroughReports(string Model, string ModelItemID, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsRequest inValue = new C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsRequest();
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginListModelDrillthroughReports(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListModelDrillthroughReports(System.IAsyncResult result) {
            return base.Channel.EndListModelDrillthroughReports(result);
        }
        
        /// <summary>
        /// Ends the list call and splits the response into the out array and the returned header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListModelDrillthroughReports(System.IAsyncResult result, out ModelDrillthroughReport[] Reports) {
            C1.Win.ImportServices.ReportingService4.ListModelDrillthroughReportsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndListModelDrillthroughReports(result);
            Reports = retVal.Reports;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 0 is the model path and index 1 the item ID, as stored by
        /// ListModelDrillthroughReportsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListModelDrillthroughReports(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Model = ((string)(inValues[0]));
            string ModelItemID = ((string)(inValues[1]));
            return this.BeginListModelDrillthroughReports(Model, ModelItemID, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the End results as Reports at 0 and the header at 1.
        /// ListModelDrillthroughReportsCompletedEventArgs receives this array as its Results.
        /// </summary>
        private object[] OnEndListModelDrillthroughReports(System.IAsyncResult result) {
            // Starts as the default (null) and is overwritten by the out parameter of the End call
            // below.
            ModelDrillthroughReport[] Reports = this.GetDefaultValueForInitialization<ModelDrillthroughReport[]>();
            ServerInfoHeader retVal = this.EndListModelDrillthroughReports(result, out Reports);
            return new object[] {
                    Reports,
                    retVal};
        }
        
        /// <summary>
        /// Relays the InvokeAsync outcome to ListModelDrillthroughReportsCompleted subscribers;
        /// nothing is raised without one.
        /// </summary>
        private void OnListModelDrillthroughReportsCompleted(object state) {
            if ((this.ListModelDrillthroughReportsCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListModelDrillthroughReportsCompleted(this, new ListModelDrillthroughReportsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListModelDrillthroughReportsAsync(string Model, string ModelItemID) {
            this.ListModelDrillthroughReportsAsync(Model, ModelItemID, null);
        }
        
        /// <summary>
        /// Event-based list call. userState is carried untouched to the completed event, so
        /// concurrent list requests can be told apart.
        /// </summary>
        public void ListModelDrillthroughReportsAsync(string Model, string ModelItemID, object userState) {
            if ((this.onBeginListModelDrillthroughReportsDelegate == null)) {
                this.onBeginListModelDrillthroughReportsDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginListModelDrillthroughReports);
            }
            if ((this.onEndListModelDrillthroughReportsDelegate == null)) {
                this.onEndListModelDrillthroughReportsDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndListModelDrillthroughReports);
            }
            if ((this.onListModelDrillthroughReportsCompletedDelegate == null)) {
                this.onListModelDrillthroughReportsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListModelDrillthroughReportsCompleted);
            }
            base.InvokeAsync(this.onBeginListModelDrillthroughReportsDelegate, new object[] {
                        Model,
                        ModelItemID}, this.onEndListModelDrillthroughReportsDelegate, this.onListModelDrillthroughReportsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the model-generation request to the channel and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GenerateModelResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GenerateModel(C1.Win.ImportServices.ReportingService4.GenerateModelRequest request) {
            return base.Channel.GenerateModel(request);
        }
        
        /// <summary>
        /// Blocking model generation. The data source path, model name, parent path and property
        /// list go into one request; warnings come back through the out parameter and the header is
        /// returned. Model and Parent are both strings, so their order is not checked here.
        /// </summary>
        public ServerInfoHeader GenerateModel(BatchHeader BatchHeader, string DataSource, string Model, string Parent, Property[] Properties, out Warning[] Warnings) {
            C1.Win.ImportServices.ReportingService4.GenerateModelRequest inValue = new C1.Win.ImportServices.ReportingService4.GenerateModelRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            inValue.Model = Model;
            inValue.Parent = Parent;
            inValue.Properties = Properties;
            C1.Win.ImportServices.ReportingService4.GenerateModelResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GenerateModel(inValue);
            // Warnings are copied out before the header is returned. Nothing here turns a null
            // array into an empty one.
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGenerateModel(C1.Win.ImportServices.ReportingService4.GenerateModelRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateModel(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts model generation without blocking. All five values are packed into the request
        /// before the channel call, and callback and asyncState pass through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerateModel(BatchHeader BatchHeader, string DataSource, string Model, string Parent, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.GenerateModelRequest inValue = new C1.Win.ImportServices.ReportingService4.GenerateModelRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            inValue.Model = Model;
            inValue.Parent = Parent;
            inValue.Properties = Properties;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGenerateModel(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GenerateModelResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGenerateModel(System.IAsyncResult result) {
            return base.Channel.EndGenerateModel(result);
        }
        
        /// <summary>
        /// Ends model generation, returning the warnings through the out parameter and the server
        /// header as the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGenerateModel(System.IAsyncResult result, out Warning[] Warnings) {
            C1.Win.ImportServices.ReportingService4.GenerateModelResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGenerateModel(result);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads five values by position: header at 0, data source at 1, model at 2, parent at 3,
        /// properties at 4. The input array has to follow the same order.
        /// </summary>
        private System.IAsyncResult OnBeginGenerateModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string DataSource = ((string)(inValues[1]));
            string Model = ((string)(inValues[2]));
            string Parent = ((string)(inValues[3]));
            Property[] Properties = ((Property[])(inValues[4]));
            return this.BeginGenerateModel(BatchHeader, DataSource, Model, Parent, Properties, callback, asyncState);
        }
        
        /// <summary>
        /// Returns Warnings at 0 and the header at 1 as the Results array of the completed event.
        /// </summary>
        private object[] OnEndGenerateModel(System.IAsyncResult result) {
            Warning[] Warnings = this.GetDefaultValueForInitialization<Warning[]>();
            ServerInfoHeader retVal = this.EndGenerateModel(result, out Warnings);
            return new object[] {
                    Warnings,
                    retVal};
        }
        
        /// <summary>
        /// Raises GenerateModelCompleted with the results, error, cancellation flag and userState
        /// from InvokeAsync. The step is skipped when no handler is attached.
        /// </summary>
        private void OnGenerateModelCompleted(object state) {
            if ((this.GenerateModelCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateModelCompleted(this, new GenerateModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorter overload that supplies a null userState and otherwise starts the same
        /// event-based model generation.
        /// </summary>
        public void GenerateModelAsync(BatchHeader BatchHeader, string DataSource, string Model, string Parent, Property[] Properties) {
            this.GenerateModelAsync(BatchHeader, DataSource, Model, Parent, Properties, null);
        }
    }
}
