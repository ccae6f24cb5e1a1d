/*
 * Wraps a SOAP reporting-server channel so that model regeneration can be called three ways:
 * synchronously, as a Begin/End pair, or event-based through InvokeAsync. Each public wrapper
 * packs its arguments into a request object and reaches the channel through the explicit interface
 * member. The event-based path runs the begin handler, then the end handler, then the completed
 * handler. Arguments and results travel between them as positional object arrays, so the index
 * order must match on both sides. The three delegates are created on first use and cached in
 * fields.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    
    
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {

        /// <remarks/>
        public void GenerateModelAsync(BatchHeader BatchHeader, string DataSource, string Model, string Parent, Property[] Properties, object userState) {
            // Each delegate is built once and reused; later calls skip creation because the field
            // is no longer null.
            if ((this.onBeginGenerateModelDelegate == null)) {
                this.onBeginGenerateModelDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGenerateModel);
            }
            if ((this.onEndGenerateModelDelegate == null)) {
                this.onEndGenerateModelDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGenerateModel);
            }
            if ((this.onGenerateModelCompletedDelegate == null)) {
                this.onGenerateModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateModelCompleted);
            }
            // The five inputs are passed by position, so the begin handler must unpack them in
            // this same order.
            base.InvokeAsync(this.onBeginGenerateModelDelegate, new object[] {
                        BatchHeader,
                        DataSource,
                        Model,
                        Parent,
                        Properties}, this.onEndGenerateModelDelegate, this.onGenerateModelCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegenerateModelResponse ReportingService2005Soap.RegenerateModel(RegenerateModelRequest request) {
            return base.Channel.RegenerateModel(request);
        }
        
        /// <remarks/>
        public ServerInfoHeader RegenerateModel(BatchHeader BatchHeader, string Model, out Warning[] Warnings) {
            RegenerateModelRequest inValue = new RegenerateModelRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            // The cast is required because the request overload is an explicit interface member,
            // reachable only through the interface type; that member forwards to the channel.
            RegenerateModelResponse retVal = ((ReportingService2005Soap)(this)).RegenerateModel(inValue);
            // The out parameter is filled from the response before the header is returned, so both
            // come from the same server reply.
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginRegenerateModel(RegenerateModelRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegenerateModel(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegenerateModel(BatchHeader BatchHeader, string Model, System.AsyncCallback callback, object asyncState) {
            RegenerateModelRequest inValue = new RegenerateModelRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Model = Model;
            return ((ReportingService2005Soap)(this)).BeginRegenerateModel(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegenerateModelResponse ReportingService2005Soap.EndRegenerateModel(System.IAsyncResult result) {
            return base.Channel.EndRegenerateModel(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndRegenerateModel(System.IAsyncResult result, out Warning[] Warnings) {
            // Mirrors the synchronous wrapper: the response is split into the out warnings and the
            // returned header.
            RegenerateModelResponse retVal = ((ReportingService2005Soap)(this)).EndRegenerateModel(result);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginRegenerateModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0 and 1 match the array built in RegenerateModelAsync; reordering either
            // side would cast the wrong value and fail at run time.
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Model = ((string)(inValues[1]));
            return this.BeginRegenerateModel(BatchHeader, Model, callback, asyncState);
        }
        
        private object[] OnEndRegenerateModel(System.IAsyncResult result) {
            Warning[] Warnings;
            ServerInfoHeader retVal = this.EndRegenerateModel(result, out Warnings);
            // Warnings come first and the header second; this array reaches the completed event
            // args as e.Results, so their readers depend on this order.
            return new object[] {
                    Warnings,
                    retVal};
        }
        
        private void OnRegenerateModelCompleted(object state) {
            // When RegenerateModelCompleted has no handlers the completed result is discarded and no event is raised.
            if ((this.RegenerateModelCompleted != null)) {
                // The state is the completion args produced by InvokeAsync, carrying the results
                // array, any error, the cancel flag and the caller's user state.
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.RegenerateModelCompleted(this, new RegenerateModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void RegenerateModelAsync(BatchHeader BatchHeader, string Model) {
            // Passes a null user state, so callers of this overload cannot tell overlapping calls
            // apart by UserState.
            this.RegenerateModelAsync(BatchHeader, Model, null);
        }
        
        /// <remarks/>
        public void RegenerateModelAsync(BatchHeader BatchHeader, string Model, object userState) {
            if ((this.onBeginRegenerateModelDelegate == null)) {
                this.onBeginRegenerateModelDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginRegenerateModel);
            }
            if ((this.onEndRegenerateModelDelegate == null)) {
                this.onEndRegenerateModelDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndRegenerateModel);
            }
            if ((this.onRegenerateModelCompletedDelegate == null)) {
                this.onRegenerateModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegenerateModelCompleted);
            }
            // InvokeAsync posts the completion through the synchronization context captured at
            // call time, so in a Windows Forms app the handler runs on the calling UI thread.
            base.InvokeAsync(this.onBeginRegenerateModelDelegate, new object[] {
                        BatchHeader,
                        Model}, this.onEndRegenerateModelDelegate, this.onRegenerateModelCompletedDelegate, userState);
        }
    }
}
