/*
 * Exposes SOAP operations for query preparation, extension settings, subscription, extension and
 * event listing, and event firing, each in three calling styles over one WCF channel. Explicit
 * interface members pass a request message straight to base.Channel. Public wrappers build that
 * request from loose arguments, call the interface member through a cast of this, and split the
 * response into out parameters plus a returned ServerInfoHeader. Each XAsync method gives
 * ClientBase.InvokeAsync a packed argument array and three cached delegates, so OnBeginX, OnEndX
 * and then OnXCompleted run in turn. The packing in XAsync, the unpacking in OnBeginX and the
 * result order in OnEndX must stay in step.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Security.Permissions;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>, C1.Win.ImportServices.ReportingService4.ReportingService2005Soap {
        
        /// <summary>
        /// Begin step handed to InvokeAsync. It unpacks the argument array in the order
        /// PrepareQueryAsync packs it (index 0 BatchHeader, 1 DataSource, 2 DataSet) and starts the
        /// call in Begin/End style. A reordered array fails these casts with InvalidCastException,
        /// unless the misplaced values happen to be null.
        /// </summary>
        private System.IAsyncResult OnBeginPrepareQuery(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            C1.Win.ImportServices.ReportingService4.DataSource DataSource = ((C1.Win.ImportServices.ReportingService4.DataSource)(inValues[1]));
            C1.Win.ImportServices.ReportingService4.DataSetDefinition DataSet = ((C1.Win.ImportServices.ReportingService4.DataSetDefinition)(inValues[2]));
            return this.BeginPrepareQuery(BatchHeader, DataSource, DataSet, callback, asyncState);
        }
        
        /// <summary>
        /// End step handed to InvokeAsync; its returned array becomes Results on the completion
        /// arguments. The array has four elements: 0 PreparedQuery, 1 AlwaysReturnsData boxed as
        /// bool, 2 dependencies, and 3 the ServerInfoHeader. Any code that reads Results by index
        /// depends on this order.
        /// </summary>
        private object[] OnEndPrepareQuery(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.DataSetDefinition PreparedQuery;
            bool AlwaysReturnsData;
            string[] dependencies;
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndPrepareQuery(result, out PreparedQuery, out AlwaysReturnsData, out dependencies);
            return new object[] {
                    PreparedQuery,
                    AlwaysReturnsData,
                    dependencies,
                    retVal};
        }
        
        /// <summary>
        /// Runs when InvokeAsync posts the completion. The state object is ClientBase's completion
        /// record, whose Results, Error, Cancelled and UserState are passed into the arguments type
        /// for this operation.
        /// </summary>
        private void OnPrepareQueryCompleted(object state) {
            // This operation and the two extension-settings operations call a handler field rather
            // than a public event. When the field is null, the outcome, including any Error, is
            // not delivered anywhere.
            if ((this.prepareQueryCompletedHandler != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.prepareQueryCompletedHandler(this, new C1.Win.ImportServices.ReportingService4.PrepareQueryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void PrepareQueryAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, C1.Win.ImportServices.ReportingService4.DataSource DataSource, C1.Win.ImportServices.ReportingService4.DataSetDefinition DataSet) {
            // Overload without user state: it passes null, so handlers cannot use UserState to
            // tell concurrent PrepareQuery calls apart.
            this.PrepareQueryAsync(BatchHeader, DataSource, DataSet, null);
        }
        
        /// <remarks/>
        public void PrepareQueryAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, C1.Win.ImportServices.ReportingService4.DataSource DataSource, C1.Win.ImportServices.ReportingService4.DataSetDefinition DataSet, object userState) {
            // The three delegates are created on first use and stored in fields, so later calls
            // reuse the same instances instead of allocating new ones.
            if ((this.onBeginPrepareQueryDelegate == null)) {
                this.onBeginPrepareQueryDelegate = new BeginOperationDelegate(this.OnBeginPrepareQuery);
            }
            if ((this.onEndPrepareQueryDelegate == null)) {
                this.onEndPrepareQueryDelegate = new EndOperationDelegate(this.OnEndPrepareQuery);
            }
            if ((this.onPrepareQueryCompletedDelegate == null)) {
                this.onPrepareQueryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrepareQueryCompleted);
            }
            // The order of this array is the contract with OnBeginPrepareQuery. userState travels
            // through InvokeAsync to the completion record's UserState, which lets a caller match
            // a result to its request.
            base.InvokeAsync(this.onBeginPrepareQueryDelegate, new object[] {
                        BatchHeader,
                        DataSource,
                        DataSet}, this.onEndPrepareQueryDelegate, this.onPrepareQueryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member, reachable only through a ReportingService2005Soap reference.
        /// It sends the request message unchanged over the channel proxy. The Advanced browsable
        /// state keeps it out of default IntelliSense lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetExtensionSettingsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetExtensionSettings(C1.Win.ImportServices.ReportingService4.GetExtensionSettingsRequest request) {
            return base.Channel.GetExtensionSettings(request);
        }

        /// <remarks/>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader GetExtensionSettings(string Extension, out C1.Win.ImportServices.ReportingService4.ExtensionParameter[] ExtensionParameters) {
            // Wraps the single argument in a request message, then unwraps the response:
            // ExtensionParameters goes to the out parameter and only the header is returned.
            C1.Win.ImportServices.ReportingService4.GetExtensionSettingsRequest inValue = new C1.Win.ImportServices.ReportingService4.GetExtensionSettingsRequest();
            inValue.Extension = Extension;
            // The cast to the interface routes this call to the explicit member above, rather than
            // back into this overload.
            C1.Win.ImportServices.ReportingService4.GetExtensionSettingsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GetExtensionSettings(inValue);
            ExtensionParameters = retVal.ExtensionParameters;
            return retVal.ServerInfoHeader;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetExtensionSettings(C1.Win.ImportServices.ReportingService4.GetExtensionSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the call on the channel, passing callback and asyncState straight through.
            // The response can be obtained only by calling the matching End member with the
            // returned IAsyncResult.
            return base.Channel.BeginGetExtensionSettings(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExtensionSettings(string Extension, System.AsyncCallback callback, object asyncState) {
            // Builds the same request as the synchronous wrapper. The extension parameters are not
            // available until EndGetExtensionSettings is called with the IAsyncResult returned
            // here.
            C1.Win.ImportServices.ReportingService4.GetExtensionSettingsRequest inValue = new C1.Win.ImportServices.ReportingService4.GetExtensionSettingsRequest();
            inValue.Extension = Extension;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGetExtensionSettings(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetExtensionSettingsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetExtensionSettings(System.IAsyncResult result) {
            // Completes the pending channel call and returns the whole response message, unsplit.
            return base.Channel.EndGetExtensionSettings(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndGetExtensionSettings(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.ExtensionParameter[] ExtensionParameters) {
            // If the channel's End call throws, the exception propagates before
            // ExtensionParameters is assigned. On success, the response is split the same way as
            // in the synchronous wrapper.
            C1.Win.ImportServices.ReportingService4.GetExtensionSettingsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGetExtensionSettings(result);
            ExtensionParameters = retVal.ExtensionParameters;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Single-argument unpack: index 0 must be the Extension string that
        /// GetExtensionSettingsAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginGetExtensionSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Extension = ((string)(inValues[0]));
            return this.BeginGetExtensionSettings(Extension, callback, asyncState);
        }
        
        /// <summary>
        /// Results holds two elements: 0 the ExtensionParameter array, 1 the ServerInfoHeader.
        /// </summary>
        private object[] OnEndGetExtensionSettings(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.ExtensionParameter[] ExtensionParameters;
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndGetExtensionSettings(result, out ExtensionParameters);
            return new object[] {
                    ExtensionParameters,
                    retVal};
        }
        
        /// <summary>
        /// Like PrepareQuery, this calls a handler field rather than a public event. With no
        /// handler set, the completed result is dropped.
        /// </summary>
        private void OnGetExtensionSettingsCompleted(object state) {
            if ((this.getExtensionSettingsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                // The arguments object wraps the record's Results array as
                // OnEndGetExtensionSettings built it, with the parameters at index 0 and the
                // header at index 1.
                this.getExtensionSettingsCompletedHandler(this, new C1.Win.ImportServices.ReportingService4.GetExtensionSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetExtensionSettingsAsync(string Extension) {
            // Forwards with a null user state.
            this.GetExtensionSettingsAsync(Extension, null);
        }
        
        /// <remarks/>
        public void GetExtensionSettingsAsync(string Extension, object userState) {
            // Lazy creation here mirrors PrepareQueryAsync. The cached delegates are bound to this
            // instance's begin, end and completion methods.
            if ((this.onBeginGetExtensionSettingsDelegate == null)) {
                this.onBeginGetExtensionSettingsDelegate = new BeginOperationDelegate(this.OnBeginGetExtensionSettings);
            }
            if ((this.onEndGetExtensionSettingsDelegate == null)) {
                this.onEndGetExtensionSettingsDelegate = new EndOperationDelegate(this.OnEndGetExtensionSettings);
            }
            if ((this.onGetExtensionSettingsCompletedDelegate == null)) {
                this.onGetExtensionSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExtensionSettingsCompleted);
            }
            // A one-element array even for a single argument, because OnBeginGetExtensionSettings
            // reads it by index.
            base.InvokeAsync(this.onBeginGetExtensionSettingsDelegate, new object[] {
                        Extension}, this.onEndGetExtensionSettingsDelegate, this.onGetExtensionSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the validation request unchanged over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ValidateExtensionSettings(C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsRequest request) {
            return base.Channel.ValidateExtensionSettings(request);
        }
        
        /// <remarks/>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader ValidateExtensionSettings(string Extension, C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] ParameterValues, out C1.Win.ImportServices.ReportingService4.ExtensionParameter[] ParameterErrors) {
            // ParameterValues is placed in the request as given, including null. Whatever the
            // service returns in ParameterErrors is handed back through the out parameter; this
            // wrapper does not inspect it.
            C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsRequest inValue = new C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsRequest();
            inValue.Extension = Extension;
            inValue.ParameterValues = ParameterValues;
            // The interface cast reaches the explicit member, which sends the request over
            // base.Channel.
            C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ValidateExtensionSettings(inValue);
            ParameterErrors = retVal.ParameterErrors;
            return retVal.ServerInfoHeader;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginValidateExtensionSettings(C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            // Begin half for validation; pair it with EndValidateExtensionSettings using the
            // returned IAsyncResult.
            return base.Channel.BeginValidateExtensionSettings(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateExtensionSettings(string Extension, C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] ParameterValues, System.AsyncCallback callback, object asyncState) {
            // Packs both arguments into the request message before starting the call, so the
            // caller does not need to build the message.
            C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsRequest inValue = new C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsRequest();
            inValue.Extension = Extension;
            inValue.ParameterValues = ParameterValues;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginValidateExtensionSettings(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndValidateExtensionSettings(System.IAsyncResult result) {
            // Returns the raw response message for the pending validation call.
            return base.Channel.EndValidateExtensionSettings(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndValidateExtensionSettings(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.ExtensionParameter[] ParameterErrors) {
            // If the channel's End call throws, the exception propagates and ParameterErrors stays
            // unassigned. Otherwise only the header is returned, and the errors go out through the
            // parameter.
            C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndValidateExtensionSettings(result);
            ParameterErrors = retVal.ParameterErrors;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Two-argument unpack: index 0 is Extension and index 1 is ParameterValues, matching the
        /// array built in ValidateExtensionSettingsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginValidateExtensionSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Extension = ((string)(inValues[0]));
            C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] ParameterValues = ((C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[])(inValues[1]));
            return this.BeginValidateExtensionSettings(Extension, ParameterValues, callback, asyncState);
        }
        
        /// <summary>
        /// Results holds 0 ParameterErrors and 1 ServerInfoHeader; the header again comes last.
        /// </summary>
        private object[] OnEndValidateExtensionSettings(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.ExtensionParameter[] ParameterErrors;
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndValidateExtensionSettings(result, out ParameterErrors);
            return new object[] {
                    ParameterErrors,
                    retVal};
        }
        
        /// <summary>
        /// Also calls a handler field, so validation results reach only a handler assigned to it.
        /// </summary>
        private void OnValidateExtensionSettingsCompleted(object state) {
            if ((this.validateExtensionSettingsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.validateExtensionSettingsCompletedHandler(this, new C1.Win.ImportServices.ReportingService4.ValidateExtensionSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ValidateExtensionSettingsAsync(string Extension, C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] ParameterValues) {
            // Forwards with a null user state.
            this.ValidateExtensionSettingsAsync(Extension, ParameterValues, null);
        }
        
        /// <remarks/>
        public void ValidateExtensionSettingsAsync(string Extension, C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] ParameterValues, object userState) {
            // Each delegate is created only when its field is still null, so repeated calls share
            // one set.
            if ((this.onBeginValidateExtensionSettingsDelegate == null)) {
                this.onBeginValidateExtensionSettingsDelegate = new BeginOperationDelegate(this.OnBeginValidateExtensionSettings);
            }
            if ((this.onEndValidateExtensionSettingsDelegate == null)) {
                this.onEndValidateExtensionSettingsDelegate = new EndOperationDelegate(this.OnEndValidateExtensionSettings);
            }
            if ((this.onValidateExtensionSettingsCompletedDelegate == null)) {
                this.onValidateExtensionSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateExtensionSettingsCompleted);
            }
            // Extension must come before ParameterValues, because OnBeginValidateExtensionSettings
            // reads them by position.
            base.InvokeAsync(this.onBeginValidateExtensionSettingsDelegate, new object[] {
                        Extension,
                        ParameterValues}, this.onEndValidateExtensionSettingsDelegate, this.onValidateExtensionSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the listing request unchanged over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListSubscriptionsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListSubscriptions(C1.Win.ImportServices.ReportingService4.ListSubscriptionsRequest request) {
            return base.Channel.ListSubscriptions(request);
        }

        /// <remarks/>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader ListSubscriptions(string Report, string Owner, out C1.Win.ImportServices.ReportingService4.Subscription[] SubscriptionItems) {
            // Report and Owner are placed in the request unchecked; null or empty strings go to
            // the service as given.
            C1.Win.ImportServices.ReportingService4.ListSubscriptionsRequest inValue = new C1.Win.ImportServices.ReportingService4.ListSubscriptionsRequest();
            inValue.Report = Report;
            inValue.Owner = Owner;
            // The interface cast makes the call go through the explicit member to base.Channel.
            C1.Win.ImportServices.ReportingService4.ListSubscriptionsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ListSubscriptions(inValue);
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListSubscriptions(C1.Win.ImportServices.ReportingService4.ListSubscriptionsRequest request, System.AsyncCallback callback, object asyncState) {
            // Begin half of the subscription listing; the caller must later pass the returned
            // IAsyncResult to the End member.
            return base.Channel.BeginListSubscriptions(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListSubscriptions(string Report, string Owner, System.AsyncCallback callback, object asyncState) {
            // Builds the same two-field request as the synchronous wrapper before starting the
            // call.
            C1.Win.ImportServices.ReportingService4.ListSubscriptionsRequest inValue = new C1.Win.ImportServices.ReportingService4.ListSubscriptionsRequest();
            inValue.Report = Report;
            inValue.Owner = Owner;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginListSubscriptions(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListSubscriptionsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListSubscriptions(System.IAsyncResult result) {
            // Returns the raw response message for the pending listing call.
            return base.Channel.EndListSubscriptions(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndListSubscriptions(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Subscription[] SubscriptionItems) {
            // Splits the response: the SubscriptionItems array goes to the out parameter and the
            // header is returned.
            C1.Win.ImportServices.ReportingService4.ListSubscriptionsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndListSubscriptions(result);
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks index 0 as Report and 1 as Owner. Both are strings, so swapping them in
        /// ListSubscriptionsAsync would not fail a cast; it would silently send each value in the
        /// wrong field.
        /// </summary>
        private System.IAsyncResult OnBeginListSubscriptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Report = ((string)(inValues[0]));
            string Owner = ((string)(inValues[1]));
            return this.BeginListSubscriptions(Report, Owner, callback, asyncState);
        }
        
        /// <summary>
        /// Results holds 0 SubscriptionItems and 1 ServerInfoHeader.
        /// </summary>
        private object[] OnEndListSubscriptions(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.Subscription[] SubscriptionItems;
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndListSubscriptions(result, out SubscriptionItems);
            return new object[] {
                    SubscriptionItems,
                    retVal};
        }
        
        /// <summary>
        /// From this operation on, completions raise a public event instead of calling a handler
        /// field.
        /// </summary>
        private void OnListSubscriptionsCompleted(object state) {
            // Null means no subscribers, in which case the Results and any Error of the completed
            // call are dropped.
            if ((this.ListSubscriptionsCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListSubscriptionsCompleted(this, new C1.Win.ImportServices.ReportingService4.ListSubscriptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ListSubscriptionsAsync(string Report, string Owner) {
            // Forwards with a null user state.
            this.ListSubscriptionsAsync(Report, Owner, null);
        }
        
        /// <remarks/>
        public void ListSubscriptionsAsync(string Report, string Owner, object userState) {
            // Creates the delegates lazily and caches them, as the other Async methods do.
            if ((this.onBeginListSubscriptionsDelegate == null)) {
                this.onBeginListSubscriptionsDelegate = new BeginOperationDelegate(this.OnBeginListSubscriptions);
            }
            if ((this.onEndListSubscriptionsDelegate == null)) {
                this.onEndListSubscriptionsDelegate = new EndOperationDelegate(this.OnEndListSubscriptions);
            }
            if ((this.onListSubscriptionsCompletedDelegate == null)) {
                this.onListSubscriptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListSubscriptionsCompleted);
            }
            // Report must come before Owner in this array.
            base.InvokeAsync(this.onBeginListSubscriptionsDelegate, new object[] {
                        Report,
                        Owner}, this.onEndListSubscriptionsDelegate, this.onListSubscriptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the data-source listing request unchanged over the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListSubscriptionsUsingDataSource(C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceRequest request) {
            return base.Channel.ListSubscriptionsUsingDataSource(request);
        }

        /// <remarks/>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader ListSubscriptionsUsingDataSource(string DataSource, out C1.Win.ImportServices.ReportingService4.Subscription[] SubscriptionItems) {
            // Places the DataSource string in the request, then returns the header and hands
            // SubscriptionItems back through the out parameter.
            C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceRequest inValue = new C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceRequest();
            inValue.DataSource = DataSource;
            C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ListSubscriptionsUsingDataSource(inValue);
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListSubscriptionsUsingDataSource(C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the data-source listing on the channel, passing callback and asyncState
            // straight through.
            return base.Channel.BeginListSubscriptionsUsingDataSource(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListSubscriptionsUsingDataSource(string DataSource, System.AsyncCallback callback, object asyncState) {
            // Builds the one-field request before starting the call.
            C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceRequest inValue = new C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceRequest();
            inValue.DataSource = DataSource;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginListSubscriptionsUsingDataSource(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListSubscriptionsUsingDataSource(System.IAsyncResult result) {
            // Returns the raw response message for the pending data-source listing.
            return base.Channel.EndListSubscriptionsUsingDataSource(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndListSubscriptionsUsingDataSource(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Subscription[] SubscriptionItems) {
            // Splits the response exactly as the synchronous data-source wrapper does.
            C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndListSubscriptionsUsingDataSource(result);
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Single unpack: index 0 must be the DataSource string.
        /// </summary>
        private System.IAsyncResult OnBeginListSubscriptionsUsingDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string DataSource = ((string)(inValues[0]));
            return this.BeginListSubscriptionsUsingDataSource(DataSource, callback, asyncState);
        }
        
        /// <summary>
        /// Results holds 0 SubscriptionItems and 1 ServerInfoHeader, the same layout as
        /// OnEndListSubscriptions.
        /// </summary>
        private object[] OnEndListSubscriptionsUsingDataSource(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.Subscription[] SubscriptionItems;
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndListSubscriptionsUsingDataSource(result, out SubscriptionItems);
            return new object[] {
                    SubscriptionItems,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListSubscriptionsUsingDataSourceCompleted only when it has subscribers.
        /// </summary>
        private void OnListSubscriptionsUsingDataSourceCompleted(object state) {
            if ((this.ListSubscriptionsUsingDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListSubscriptionsUsingDataSourceCompleted(this, new C1.Win.ImportServices.ReportingService4.ListSubscriptionsUsingDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ListSubscriptionsUsingDataSourceAsync(string DataSource) {
            // Forwards with a null user state.
            this.ListSubscriptionsUsingDataSourceAsync(DataSource, null);
        }
        
        /// <remarks/>
        public void ListSubscriptionsUsingDataSourceAsync(string DataSource, object userState) {
            // Uses its own cached delegate set, separate from ListSubscriptions, because the
            // argument layouts differ.
            if ((this.onBeginListSubscriptionsUsingDataSourceDelegate == null)) {
                this.onBeginListSubscriptionsUsingDataSourceDelegate = new BeginOperationDelegate(this.OnBeginListSubscriptionsUsingDataSource);
            }
            if ((this.onEndListSubscriptionsUsingDataSourceDelegate == null)) {
                this.onEndListSubscriptionsUsingDataSourceDelegate = new EndOperationDelegate(this.OnEndListSubscriptionsUsingDataSource);
            }
            if ((this.onListSubscriptionsUsingDataSourceCompletedDelegate == null)) {
                this.onListSubscriptionsUsingDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListSubscriptionsUsingDataSourceCompleted);
            }
            // Packs DataSource as the only element, read back at index 0.
            base.InvokeAsync(this.onBeginListSubscriptionsUsingDataSourceDelegate, new object[] {
                        DataSource}, this.onEndListSubscriptionsUsingDataSourceDelegate, this.onListSubscriptionsUsingDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the extension listing request unchanged over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListExtensionsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListExtensions(C1.Win.ImportServices.ReportingService4.ListExtensionsRequest request) {
            return base.Channel.ListExtensions(request);
        }

        /// <remarks/>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader ListExtensions(C1.Win.ImportServices.ReportingService4.ExtensionTypeEnum ExtensionType, out C1.Win.ImportServices.ReportingService4.Extension[] Extensions) {
            // ExtensionType is an enum value type stored directly in the request here. On the
            // Async path it is boxed into object[] and unboxed again in OnBeginListExtensions.
            C1.Win.ImportServices.ReportingService4.ListExtensionsRequest inValue = new C1.Win.ImportServices.ReportingService4.ListExtensionsRequest();
            inValue.ExtensionType = ExtensionType;
            C1.Win.ImportServices.ReportingService4.ListExtensionsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ListExtensions(inValue);
            Extensions = retVal.Extensions;
            return retVal.ServerInfoHeader;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListExtensions(C1.Win.ImportServices.ReportingService4.ListExtensionsRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the extension listing on the channel.
            return base.Channel.BeginListExtensions(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListExtensions(C1.Win.ImportServices.ReportingService4.ExtensionTypeEnum ExtensionType, System.AsyncCallback callback, object asyncState) {
            // Builds the request from the enum value before starting the call.
            C1.Win.ImportServices.ReportingService4.ListExtensionsRequest inValue = new C1.Win.ImportServices.ReportingService4.ListExtensionsRequest();
            inValue.ExtensionType = ExtensionType;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginListExtensions(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListExtensionsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListExtensions(System.IAsyncResult result) {
            // Returns the raw response message for the pending extension listing.
            return base.Channel.EndListExtensions(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndListExtensions(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Extension[] Extensions) {
            // The Extensions array goes to the out parameter and the header is returned.
            C1.Win.ImportServices.ReportingService4.ListExtensionsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndListExtensions(result);
            Extensions = retVal.Extensions;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step for the extension listing; it reads only index 0.
        /// </summary>
        private System.IAsyncResult OnBeginListExtensions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // This unboxing cast needs the element to be a boxed ExtensionTypeEnum or its
            // underlying integral type. A null element throws instead of yielding a default value.
            C1.Win.ImportServices.ReportingService4.ExtensionTypeEnum ExtensionType = ((C1.Win.ImportServices.ReportingService4.ExtensionTypeEnum)(inValues[0]));
            return this.BeginListExtensions(ExtensionType, callback, asyncState);
        }
        
        /// <summary>
        /// Results holds 0 Extensions and 1 ServerInfoHeader.
        /// </summary>
        private object[] OnEndListExtensions(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.Extension[] Extensions;
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndListExtensions(result, out Extensions);
            return new object[] {
                    Extensions,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListExtensionsCompleted if anything is subscribed; otherwise the result is
        /// dropped.
        /// </summary>
        private void OnListExtensionsCompleted(object state) {
            if ((this.ListExtensionsCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListExtensionsCompleted(this, new C1.Win.ImportServices.ReportingService4.ListExtensionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ListExtensionsAsync(C1.Win.ImportServices.ReportingService4.ExtensionTypeEnum ExtensionType) {
            // Forwards with a null user state.
            this.ListExtensionsAsync(ExtensionType, null);
        }
        
        /// <remarks/>
        public void ListExtensionsAsync(C1.Win.ImportServices.ReportingService4.ExtensionTypeEnum ExtensionType, object userState) {
            // Lazily creates and caches the three delegates for the extension listing.
            if ((this.onBeginListExtensionsDelegate == null)) {
                this.onBeginListExtensionsDelegate = new BeginOperationDelegate(this.OnBeginListExtensions);
            }
            if ((this.onEndListExtensionsDelegate == null)) {
                this.onEndListExtensionsDelegate = new EndOperationDelegate(this.OnEndListExtensions);
            }
            if ((this.onListExtensionsCompletedDelegate == null)) {
                this.onListExtensionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListExtensionsCompleted);
            }
            // The enum is boxed into the single-element array here.
            base.InvokeAsync(this.onBeginListExtensionsDelegate, new object[] {
                        ExtensionType}, this.onEndListExtensionsDelegate, this.onListExtensionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the event listing request unchanged over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListEventsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListEvents(C1.Win.ImportServices.ReportingService4.ListEventsRequest request) {
            return base.Channel.ListEvents(request);
        }

        /// <remarks/>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader ListEvents(out C1.Win.ImportServices.ReportingService4.Event[] Events) {
            // ListEvents takes no input, so an empty request message is sent; only the Events
            // array and the header come back.
            C1.Win.ImportServices.ReportingService4.ListEventsRequest inValue = new C1.Win.ImportServices.ReportingService4.ListEventsRequest();
            C1.Win.ImportServices.ReportingService4.ListEventsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ListEvents(inValue);
            Events = retVal.Events;
            return retVal.ServerInfoHeader;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListEvents(C1.Win.ImportServices.ReportingService4.ListEventsRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the event listing on the channel.
            return base.Channel.BeginListEvents(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListEvents(System.AsyncCallback callback, object asyncState) {
            // Sends the same empty request as the synchronous wrapper.
            C1.Win.ImportServices.ReportingService4.ListEventsRequest inValue = new C1.Win.ImportServices.ReportingService4.ListEventsRequest();
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginListEvents(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListEventsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListEvents(System.IAsyncResult result) {
            // Returns the raw response message for the pending event listing.
            return base.Channel.EndListEvents(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndListEvents(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Event[] Events) {
            // The Events array goes to the out parameter and the header is returned.
            C1.Win.ImportServices.ReportingService4.ListEventsResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndListEvents(result);
            Events = retVal.Events;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Ignores inValues entirely, which is why ListEventsAsync can pass null for the argument
        /// array.
        /// </summary>
        private System.IAsyncResult OnBeginListEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginListEvents(callback, asyncState);
        }
        
        /// <summary>
        /// Results holds 0 Events and 1 ServerInfoHeader.
        /// </summary>
        private object[] OnEndListEvents(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.Event[] Events;
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndListEvents(result, out Events);
            return new object[] {
                    Events,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListEventsCompleted only when it has subscribers.
        /// </summary>
        private void OnListEventsCompleted(object state) {
            if ((this.ListEventsCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListEventsCompleted(this, new C1.Win.ImportServices.ReportingService4.ListEventsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ListEventsAsync() {
            // Forwards with a null user state.
            this.ListEventsAsync(null);
        }
        
        /// <remarks/>
        public void ListEventsAsync(object userState) {
            // Lazily creates and caches the delegates for the event listing.
            if ((this.onBeginListEventsDelegate == null)) {
                this.onBeginListEventsDelegate = new BeginOperationDelegate(this.OnBeginListEvents);
            }
            if ((this.onEndListEventsDelegate == null)) {
                this.onEndListEventsDelegate = new EndOperationDelegate(this.OnEndListEvents);
            }
            if ((this.onListEventsCompletedDelegate == null)) {
                this.onListEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListEventsCompleted);
            }
            // Passes null in place of the argument array; nothing needs packing because
            // OnBeginListEvents reads no elements.
            base.InvokeAsync(this.onBeginListEventsDelegate, null, this.onEndListEventsDelegate, this.onListEventsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the fire-event request unchanged over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.FireEventResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.FireEvent(C1.Win.ImportServices.ReportingService4.FireEventRequest request) {
            return base.Channel.FireEvent(request);
        }

        /// <remarks/>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader FireEvent(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string EventType, string EventData) {
            // FireEvent has no output besides the header, so this wrapper has no out parameter and
            // returns the header directly.
            C1.Win.ImportServices.ReportingService4.FireEventRequest inValue = new C1.Win.ImportServices.ReportingService4.FireEventRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.EventType = EventType;
            inValue.EventData = EventData;
            C1.Win.ImportServices.ReportingService4.FireEventResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).FireEvent(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginFireEvent(C1.Win.ImportServices.ReportingService4.FireEventRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the fire-event call on the channel.
            return base.Channel.BeginFireEvent(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFireEvent(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string EventType, string EventData, System.AsyncCallback callback, object asyncState) {
            // Packs BatchHeader, EventType and EventData into the request before starting the
            // call.
            C1.Win.ImportServices.ReportingService4.FireEventRequest inValue = new C1.Win.ImportServices.ReportingService4.FireEventRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.EventType = EventType;
            inValue.EventData = EventData;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginFireEvent(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.FireEventResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndFireEvent(System.IAsyncResult result) {
            // Returns the raw response message for the pending fire-event call.
            return base.Channel.EndFireEvent(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndFireEvent(System.IAsyncResult result) {
            // Returns only the header, since the response carries nothing else that this wrapper
            // reads.
            C1.Win.ImportServices.ReportingService4.FireEventResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndFireEvent(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks index 0 as BatchHeader, 1 as EventType and 2 as EventData. EventType and
        /// EventData are both strings, so the casts cannot catch their order being swapped.
        /// </summary>
        private System.IAsyncResult OnBeginFireEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            string EventType = ((string)(inValues[1]));
            string EventData = ((string)(inValues[2]));
            return this.BeginFireEvent(BatchHeader, EventType, EventData, callback, asyncState);
        }
        
        /// <summary>
        /// Results is a one-element array holding just the ServerInfoHeader at index 0.
        /// </summary>
        private object[] OnEndFireEvent(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndFireEvent(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FireEventCompleted if anything is subscribed; its Results contains only the
        /// header.
        /// </summary>
        private void OnFireEventCompleted(object state) {
            if ((this.FireEventCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.FireEventCompleted(this, new C1.Win.ImportServices.ReportingService4.FireEventCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FireEventAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string EventType, string EventData) {
            // Convenience overload: forwards the three values with null as the user state, so
            // UserState cannot be used to match concurrent FireEvent calls.
            this.FireEventAsync(BatchHeader, EventType, EventData, null);
        }
    }
}
