/*
 * Gives callers typed access to the report server's operations for listing secure methods and for
 * creating, cancelling and executing batches, plus the start of an asynchronous system-properties
 * read. Each operation comes in three forms: a blocking call, a Begin/End pair and an event-based
 * Async method. All three reach one explicit interface member that passes a request message to
 * base.Channel. The event-based path goes through ClientBase.InvokeAsync, which runs the private
 * OnBegin and OnEnd methods and then posts the OnCompleted method, using delegates cached in
 * instance fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace C1.Win.ImportServices.ReportingService4
{
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap
    {
        /// <summary>
        /// This is an explicit interface implementation, so it is visible only through a
        /// ReportingService2005Soap reference. It forwards the request message unchanged to the
        /// channel proxy, which sends the SOAP call and blocks until the reply or a fault arrives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSecureMethodsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListSecureMethods(ListSecureMethodsRequest request)
        {
            return base.Channel.ListSecureMethods(request);
        }

        /// <summary>
        /// The operation takes no inputs, so the request is built empty. The method returns the
        /// server's ServerInfoHeader and hands the method list back through the out parameter.
        /// </summary>
        public ServerInfoHeader ListSecureMethods(out string[] ListSecureMethodsResult)
        {
            ListSecureMethodsRequest inValue = new ListSecureMethodsRequest();
            // The cast is required because the explicit member taking a ListSecureMethodsRequest
            // cannot be reached through this directly. Without it the call would not bind to the
            // channel-forwarding implementation.
            ListSecureMethodsResponse retVal = ((ReportingService2005Soap)(this)).ListSecureMethods(inValue);
            ListSecureMethodsResult = retVal.ListSecureMethodsResult;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// This follows the APM pattern: the channel starts the call and invokes callback when it
        /// finishes, and asyncState comes back as the IAsyncResult's AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListSecureMethods(ListSecureMethodsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginListSecureMethods(request, callback, asyncState);
        }

        /// <summary>
        /// The returned IAsyncResult must later be passed to EndListSecureMethods, which yields the
        /// results and surfaces any fault from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListSecureMethods(System.AsyncCallback callback, object asyncState)
        {
            ListSecureMethodsRequest inValue = new ListSecureMethodsRequest();
            return ((ReportingService2005Soap)(this)).BeginListSecureMethods(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSecureMethodsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListSecureMethods(System.IAsyncResult result)
        {
            return base.Channel.EndListSecureMethods(result);
        }

        /// <summary>
        /// This unwraps the response from the explicit End member into the out array and the
        /// returned header. An exception from the call is thrown here, not from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListSecureMethods(System.IAsyncResult result, out string[] ListSecureMethodsResult)
        {
            ListSecureMethodsResponse retVal = ((ReportingService2005Soap)(this)).EndListSecureMethods(result);
            ListSecureMethodsResult = retVal.ListSecureMethodsResult;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// InvokeAsync supplies null for inValues, because ListSecureMethodsAsync packs no
        /// arguments, so the parameter is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginListSecureMethods(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginListSecureMethods(callback, asyncState);
        }

        /// <summary>
        /// InvokeAsync runs this when the channel completes. It packs the results as { method list,
        /// header }, and that position order is what e.Results carries into
        /// ListSecureMethodsCompletedEventArgs.
        /// </summary>
        private object[] OnEndListSecureMethods(System.IAsyncResult result)
        {
            // This default is only a starting value; the out argument of EndListSecureMethods
            // overwrites it.
            string[] ListSecureMethodsResult = this.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader retVal = this.EndListSecureMethods(result, out ListSecureMethodsResult);
            return new object[] { ListSecureMethodsResult, retVal };
        }

        /// <summary>
        /// InvokeAsync posts this through the captured synchronization context with an
        /// InvokeAsyncCompletedEventArgs as state. It re-wraps results, error, cancellation flag
        /// and user state into the typed args. With no handler attached, the outcome is dropped.
        /// </summary>
        private void OnListSecureMethodsCompleted(object state)
        {
            if ((this.listSecureMethodsCompletedHandler != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.listSecureMethodsCompletedHandler(this, new ListSecureMethodsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ListSecureMethodsAsync()
        {
            this.ListSecureMethodsAsync(null);
        }

        /// <summary>
        /// Each delegate is created on first use and stored in its field, so repeated calls reuse
        /// the same three instances. userState is echoed back in the completed args, which lets a
        /// caller match overlapping calls to their results.
        /// </summary>
        public void ListSecureMethodsAsync(object userState)
        {
            if ((this.onBeginListSecureMethodsDelegate == null))
            {
                this.onBeginListSecureMethodsDelegate = new BeginOperationDelegate(this.OnBeginListSecureMethods);
            }
            if ((this.onEndListSecureMethodsDelegate == null))
            {
                this.onEndListSecureMethodsDelegate = new EndOperationDelegate(this.OnEndListSecureMethods);
            }
            if ((this.onListSecureMethodsCompletedDelegate == null))
            {
                this.onListSecureMethodsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListSecureMethodsCompleted);
            }
            // null stands in for the inputs array because this operation has no arguments to carry
            // to OnBeginListSecureMethods.
            base.InvokeAsync(this.onBeginListSecureMethodsDelegate, null, this.onEndListSecureMethodsDelegate, this.onListSecureMethodsCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateBatchResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.CreateBatch(CreateBatchRequest request)
        {
            return base.Channel.CreateBatch(request);
        }

        /// <summary>
        /// The server's batch identifier comes back only through BatchID; the return value is the
        /// ServerInfoHeader, like the other wrappers.
        /// </summary>
        public ServerInfoHeader CreateBatch(out string BatchID)
        {
            CreateBatchRequest inValue = new CreateBatchRequest();
            CreateBatchResponse retVal = ((ReportingService2005Soap)(this)).CreateBatch(inValue);
            BatchID = retVal.BatchID;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginCreateBatch(CreateBatchRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateBatch(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateBatch(System.AsyncCallback callback, object asyncState)
        {
            CreateBatchRequest inValue = new CreateBatchRequest();
            return ((ReportingService2005Soap)(this)).BeginCreateBatch(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateBatchResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndCreateBatch(System.IAsyncResult result)
        {
            return base.Channel.EndCreateBatch(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateBatch(System.IAsyncResult result, out string BatchID)
        {
            CreateBatchResponse retVal = ((ReportingService2005Soap)(this)).EndCreateBatch(result);
            BatchID = retVal.BatchID;
            return retVal.ServerInfoHeader;
        }

        private System.IAsyncResult OnBeginCreateBatch(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginCreateBatch(callback, asyncState);
        }

        /// <summary>
        /// This packs { BatchID, header } in that order. Index 0 is the identifier and index 1 the
        /// header inside the completed event args.
        /// </summary>
        private object[] OnEndCreateBatch(System.IAsyncResult result)
        {
            // The default value is overwritten by EndCreateBatch's out argument before it is
            // packed.
            string BatchID = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndCreateBatch(result, out BatchID);
            return new object[] { BatchID, retVal };
        }

        private void OnCreateBatchCompleted(object state)
        {
            if ((this.createBatchCompletedHandler != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.createBatchCompletedHandler(this, new CreateBatchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CreateBatchAsync()
        {
            this.CreateBatchAsync(null);
        }

        /// <summary>
        /// This uses the same lazy-delegate and InvokeAsync sequence as ListSecureMethodsAsync,
        /// again with no inputs packed.
        /// </summary>
        public void CreateBatchAsync(object userState)
        {
            if ((this.onBeginCreateBatchDelegate == null))
            {
                this.onBeginCreateBatchDelegate = new BeginOperationDelegate(this.OnBeginCreateBatch);
            }
            if ((this.onEndCreateBatchDelegate == null))
            {
                this.onEndCreateBatchDelegate = new EndOperationDelegate(this.OnEndCreateBatch);
            }
            if ((this.onCreateBatchCompletedDelegate == null))
            {
                this.onCreateBatchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateBatchCompleted);
            }
            base.InvokeAsync(this.onBeginCreateBatchDelegate, null, this.onEndCreateBatchDelegate, this.onCreateBatchCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelBatchResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.CancelBatch(CancelBatchRequest request)
        {
            return base.Channel.CancelBatch(request);
        }

        /// <summary>
        /// The caller's BatchHeader is placed on the request. The response carries no payload
        /// beyond the ServerInfoHeader, so nothing comes back through out parameters.
        /// </summary>
        public ServerInfoHeader CancelBatch(BatchHeader BatchHeader)
        {
            CancelBatchRequest inValue = new CancelBatchRequest();
            inValue.BatchHeader = BatchHeader;
            CancelBatchResponse retVal = ((ReportingService2005Soap)(this)).CancelBatch(inValue);
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginCancelBatch(CancelBatchRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCancelBatch(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelBatch(BatchHeader BatchHeader, System.AsyncCallback callback, object asyncState)
        {
            CancelBatchRequest inValue = new CancelBatchRequest();
            inValue.BatchHeader = BatchHeader;
            return ((ReportingService2005Soap)(this)).BeginCancelBatch(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelBatchResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndCancelBatch(System.IAsyncResult result)
        {
            return base.Channel.EndCancelBatch(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCancelBatch(System.IAsyncResult result)
        {
            CancelBatchResponse retVal = ((ReportingService2005Soap)(this)).EndCancelBatch(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// This unpacks the one-element array built in CancelBatchAsync. If index 0 holds anything
        /// but a BatchHeader, the cast throws InvalidCastException, although a null entry passes
        /// through.
        /// </summary>
        private System.IAsyncResult OnBeginCancelBatch(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            return this.BeginCancelBatch(BatchHeader, callback, asyncState);
        }

        /// <summary>
        /// With no out values, the results array holds only the header at index 0.
        /// </summary>
        private object[] OnEndCancelBatch(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndCancelBatch(result);
            return new object[] { retVal };
        }

        private void OnCancelBatchCompleted(object state)
        {
            if ((this.cancelBatchCompletedHandler != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.cancelBatchCompletedHandler(this, new CancelBatchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CancelBatchAsync(BatchHeader BatchHeader)
        {
            this.CancelBatchAsync(BatchHeader, null);
        }

        /// <summary>
        /// The header is packed as the single element of inValues, and OnBeginCancelBatch reads it
        /// back from position 0.
        /// </summary>
        public void CancelBatchAsync(BatchHeader BatchHeader, object userState)
        {
            if ((this.onBeginCancelBatchDelegate == null))
            {
                this.onBeginCancelBatchDelegate = new BeginOperationDelegate(this.OnBeginCancelBatch);
            }
            if ((this.onEndCancelBatchDelegate == null))
            {
                this.onEndCancelBatchDelegate = new EndOperationDelegate(this.OnEndCancelBatch);
            }
            if ((this.onCancelBatchCompletedDelegate == null))
            {
                this.onCancelBatchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelBatchCompleted);
            }
            base.InvokeAsync(this.onBeginCancelBatchDelegate, new object[] {
                        BatchHeader}, this.onEndCancelBatchDelegate, this.onCancelBatchCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteBatchResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ExecuteBatch(ExecuteBatchRequest request)
        {
            return base.Channel.ExecuteBatch(request);
        }

        /// <summary>
        /// This mirrors CancelBatch: the BatchHeader goes into the request, and only the
        /// ServerInfoHeader is returned.
        /// </summary>
        public ServerInfoHeader ExecuteBatch(BatchHeader BatchHeader)
        {
            ExecuteBatchRequest inValue = new ExecuteBatchRequest();
            inValue.BatchHeader = BatchHeader;
            ExecuteBatchResponse retVal = ((ReportingService2005Soap)(this)).ExecuteBatch(inValue);
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginExecuteBatch(ExecuteBatchRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginExecuteBatch(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExecuteBatch(BatchHeader BatchHeader, System.AsyncCallback callback, object asyncState)
        {
            ExecuteBatchRequest inValue = new ExecuteBatchRequest();
            inValue.BatchHeader = BatchHeader;
            return ((ReportingService2005Soap)(this)).BeginExecuteBatch(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteBatchResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndExecuteBatch(System.IAsyncResult result)
        {
            return base.Channel.EndExecuteBatch(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndExecuteBatch(System.IAsyncResult result)
        {
            ExecuteBatchResponse retVal = ((ReportingService2005Soap)(this)).EndExecuteBatch(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// This reads the BatchHeader that ExecuteBatchAsync placed at index 0 and starts the Begin
        /// call with it.
        /// </summary>
        private System.IAsyncResult OnBeginExecuteBatch(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            return this.BeginExecuteBatch(BatchHeader, callback, asyncState);
        }

        /// <summary>
        /// The results array has one element, the header, because the operation returns nothing
        /// else.
        /// </summary>
        private object[] OnEndExecuteBatch(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndExecuteBatch(result);
            return new object[] { retVal };
        }

        private void OnExecuteBatchCompleted(object state)
        {
            if ((this.executeBatchCompletedHandler != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.executeBatchCompletedHandler(this, new ExecuteBatchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExecuteBatchAsync(BatchHeader BatchHeader)
        {
            this.ExecuteBatchAsync(BatchHeader, null);
        }

        /// <summary>
        /// As in the other Async methods, the three delegates are cached on first use, and the
        /// header travels to OnBeginExecuteBatch inside a one-element array.
        /// </summary>
        public void ExecuteBatchAsync(BatchHeader BatchHeader, object userState)
        {
            if ((this.onBeginExecuteBatchDelegate == null))
            {
                this.onBeginExecuteBatchDelegate = new BeginOperationDelegate(this.OnBeginExecuteBatch);
            }
            if ((this.onEndExecuteBatchDelegate == null))
            {
                this.onEndExecuteBatchDelegate = new EndOperationDelegate(this.OnEndExecuteBatch);
            }
            if ((this.onExecuteBatchCompletedDelegate == null))
            {
                this.onExecuteBatchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExecuteBatchCompleted);
            }
            base.InvokeAsync(this.onBeginExecuteBatchDelegate, new object[] {
                        BatchHeader}, this.onEndExecuteBatchDelegate, this.onExecuteBatchCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemPropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetSystemProperties(GetSystemPropertiesRequest request)
        {
            return base.Channel.GetSystemProperties(request);
        }

        /// <summary>
        /// The requested Property array is sent in the request, and the server's Property array
        /// comes back through Values alongside the returned header.
        /// </summary>
        public ServerInfoHeader GetSystemProperties(Property[] Properties, out Property[] Values)
        {
            GetSystemPropertiesRequest inValue = new GetSystemPropertiesRequest();
            inValue.Properties = Properties;
            GetSystemPropertiesResponse retVal = ((ReportingService2005Soap)(this)).GetSystemProperties(inValue);
            Values = retVal.Values;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// This starts the asynchronous system-properties call on the channel with the prepared
        /// request message; completion is signalled through callback.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetSystemProperties(GetSystemPropertiesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSystemProperties(request, callback, asyncState);
        }

        /// <summary>
        /// Events of the event-based pattern for the model operations. Each one is typed with that
        /// operation's CompletedEventArgs, which carries the results, the error, the cancellation
        /// flag and the user state.
        /// </summary>
        public event System.EventHandler<GetUserModelCompletedEventArgs> GetUserModelCompleted;
        public event System.EventHandler<ListModelItemChildrenCompletedEventArgs> ListModelItemChildrenCompleted;
        public event System.EventHandler<GetModelItemPermissionsCompletedEventArgs> GetModelItemPermissionsCompleted;
        public event System.EventHandler<GetModelItemPoliciesCompletedEventArgs> GetModelItemPoliciesCompleted;
        public event System.EventHandler<SetModelItemPoliciesCompletedEventArgs> SetModelItemPoliciesCompleted;
        public event System.EventHandler<InheritModelItemParentSecurityCompletedEventArgs> InheritModelItemParentSecurityCompleted;
        public event System.EventHandler<RemoveAllModelItemPoliciesCompletedEventArgs> RemoveAllModelItemPoliciesCompleted;
        public event System.EventHandler<SetModelDrillthroughReportsCompletedEventArgs> SetModelDrillthroughReportsCompleted;
        public event System.EventHandler<ListModelDrillthroughReportsCompletedEventArgs> ListModelDrillthroughReportsCompleted;
        public event System.EventHandler<GenerateModelCompletedEventArgs> GenerateModelCompleted;
        public event System.EventHandler<RegenerateModelCompletedEventArgs> RegenerateModelCompleted;
    }
}
