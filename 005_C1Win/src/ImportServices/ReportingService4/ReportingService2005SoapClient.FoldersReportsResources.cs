/*
 * Wraps the report server's SOAP contract so callers can pass plain arguments instead of building
 * request and response message objects. Every operation follows one path: a public method copies
 * its arguments into a request object, calls the explicit interface member, which forwards it to
 * the channel, and then unpacks the response into out parameters and a returned ServerInfoHeader.
 * The event-based forms sit on top of the begin/end pair: private adapters turn positional object
 * arrays into typed arguments and back. The base InvokeAsync drives them, and the Completed events
 * report the outcome. Each operation lazily caches its three delegates in instance fields so
 * repeated calls reuse them.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        
        /// <summary>
        /// Starts the set-properties call without blocking. The three delegates are created on
        /// first use and kept in fields, so later calls reuse the same instances.
        /// </summary>
        public void SetPropertiesAsync(BatchHeader BatchHeader, string Item, Property[] Properties, object userState) {
            // Each delegate is created only when its field is still null, so each one is built
            // once per client instance.
            if ((this.onBeginSetPropertiesDelegate == null)) {
                this.onBeginSetPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetProperties);
            }
            if ((this.onEndSetPropertiesDelegate == null)) {
                this.onEndSetPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetProperties);
            }
            if ((this.onSetPropertiesCompletedDelegate == null)) {
                this.onSetPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPropertiesCompleted);
            }
            // The positions in this array are the contract with OnBeginSetProperties, which reads
            // the values back by index: BatchHeader at 0, Item at 1, Properties at 2. Reordering
            // either side would cast the wrong value.
            base.InvokeAsync(this.onBeginSetPropertiesDelegate, new object[] {
                        BatchHeader,
                        Item,
                        Properties}, this.onEndSetPropertiesDelegate, this.onSetPropertiesCompletedDelegate, userState);
        }
        /// <summary>
        /// Explicit interface implementation that hands the request message straight to the
        /// channel. It can only be reached through a ReportingService2005Soap reference, which is
        /// why the public overloads cast this before calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemTypeResponse ReportingService2005Soap.GetItemType(GetItemTypeRequest request) {
            return base.Channel.GetItemType(request);
        }
        
        /// <summary>
        /// Blocking convenience form: it wraps Item in a GetItemTypeRequest, sends it, and splits
        /// the response into the out Type and the returned ServerInfoHeader. Channel faults and
        /// communication errors surface as exceptions from this call.
        /// </summary>
        public ServerInfoHeader GetItemType(string Item, out ItemTypeEnum Type) {
            GetItemTypeRequest inValue = new GetItemTypeRequest();
            inValue.Item = Item;
            // The cast selects the explicit interface member. Without it, no overload of
            // GetItemType taking a GetItemTypeRequest would be visible on this class and the call
            // would not compile.
            GetItemTypeResponse retVal = ((ReportingService2005Soap)(this)).GetItemType(inValue);
            // The item type comes back through the out parameter, because the return value is
            // reserved for the server header, as in every wrapper here.
            Type = retVal.Type;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous call with the already-built request. The IAsyncResult
        /// it returns must later go to EndGetItemType on this same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetItemType(GetItemTypeRequest request, System.AsyncCallback callback, 
                object asyncState) {
            return base.Channel.BeginGetItemType(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the manual async pattern. It builds the request like the blocking form,
        /// and callback and asyncState pass through untouched, so the caller gets asyncState back
        /// in the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemType(string Item, System.AsyncCallback callback, object asyncState) {
            GetItemTypeRequest inValue = new GetItemTypeRequest();
            inValue.Item = Item;
            return ((ReportingService2005Soap)(this)).BeginGetItemType(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call started by BeginGetItemType. Any fault raised by the server
        /// or the transport is thrown here, not at begin time.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemTypeResponse ReportingService2005Soap.EndGetItemType(System.IAsyncResult result) {
            return base.Channel.EndGetItemType(result);
        }
        
        /// <summary>
        /// Pairs with the public BeginGetItemType. It finishes the call and unpacks Type and the
        /// header exactly as the blocking form does, so both paths yield identical results.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetItemType(System.IAsyncResult result, out ItemTypeEnum Type) {
            GetItemTypeResponse retVal = ((ReportingService2005Soap)(this)).EndGetItemType(result);
            Type = retVal.Type;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Adapter invoked by InvokeAsync. It reads Item from index 0, the only element of the
        /// array built in GetItemTypeAsync, and restarts the typed begin call.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Item = ((string)(inValues[0]));
            return this.BeginGetItemType(Item, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter invoked by InvokeAsync once the channel call finishes. It packs the out value
        /// and the header into the Results array that the completed event receives.
        /// </summary>
        private object[] OnEndGetItemType(System.IAsyncResult result) {
            // Gives the local variable its initial default value, which the out argument of
            // EndGetItemType then replaces. If the end call throws, this array is never built and
            // InvokeAsync reports the exception as the event's Error instead.
            ItemTypeEnum Type = this.GetDefaultValueForInitialization<ItemTypeEnum>();
            ServerInfoHeader retVal = this.EndGetItemType(result, out Type);
            // Order matters: Type goes first and the header second. This is the order in which the
            // values reach GetItemTypeCompletedEventArgs as e.Results.
            return new object[] {
                    Type,
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts through the captured
        /// synchronization context, so in a Windows Forms app started from the UI thread handlers
        /// run on that thread.
        /// </summary>
        private void OnGetItemTypeCompleted(object state) {
            // With no subscribers, nothing happens: the results and any error from the call are
            // silently dropped.
            if ((this.getItemTypeCompletedHandler != null)) {
                // InvokeAsync always passes its own InvokeAsyncCompletedEventArgs as the state, so
                // this cast matches what the base class posts.
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.getItemTypeCompletedHandler(this, new GetItemTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand that passes a null userState. Handlers then see null in UserState.
        /// </summary>
        public void GetItemTypeAsync(string Item) {
            this.GetItemTypeAsync(Item, null);
        }
        
        /// <summary>
        /// Event-based form. It returns at once, and the result arrives later through
        /// GetItemTypeCompleted with Results, Error, Cancelled and the given userState.
        /// </summary>
        public void GetItemTypeAsync(string Item, object userState) {
            if ((this.onBeginGetItemTypeDelegate == null)) {
                this.onBeginGetItemTypeDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetItemType);
            }
            if ((this.onEndGetItemTypeDelegate == null)) {
                this.onEndGetItemTypeDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetItemType);
            }
            if ((this.onGetItemTypeCompletedDelegate == null)) {
                this.onGetItemTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemTypeCompleted);
            }
            // A single-element array. Its position 0 is what OnBeginGetItemType reads back as
            // Item.
            base.InvokeAsync(this.onBeginGetItemTypeDelegate, new object[] {
                        Item}, this.onEndGetItemTypeDelegate, this.onGetItemTypeCompletedDelegate, userState);
        }
        /// <summary>
        /// Explicit interface member forwarding the folder-creation request to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateFolderResponse ReportingService2005Soap.CreateFolder(CreateFolderRequest request) {
            return base.Channel.CreateFolder(request);
        }
        
        /// <summary>
        /// Blocking folder creation. The response carries nothing beyond the server header, so
        /// there are no out parameters; Folder is the new name and Parent is where it is placed,
        /// both sent as given.
        /// </summary>
        public ServerInfoHeader CreateFolder(BatchHeader BatchHeader, string Folder, string Parent, Property[] Properties) {
            CreateFolderRequest inValue = new CreateFolderRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Folder = Folder;
            inValue.Parent = Parent;
            inValue.Properties = Properties;
            // Goes through the interface cast so the request-object member, rather than this
            // overload, is invoked.
            CreateFolderResponse retVal = ((ReportingService2005Soap)(this)).CreateFolder(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Channel-level begin for folder creation. The returned IAsyncResult belongs to this
        /// channel and must be finished with EndCreateFolder.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginCreateFolder(CreateFolderRequest request, System.AsyncCallback callback, 
                object asyncState) {
            return base.Channel.BeginCreateFolder(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking form, then starts the call. callback fires when
        /// the channel finishes, and asyncState is carried along.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateFolder(BatchHeader BatchHeader, string Folder, string Parent, Property[] Properties, 
                System.AsyncCallback callback, object asyncState) {
            CreateFolderRequest inValue = new CreateFolderRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Folder = Folder;
            inValue.Parent = Parent;
            inValue.Properties = Properties;
            return ((ReportingService2005Soap)(this)).BeginCreateFolder(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the channel call and rethrows any fault raised during the operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateFolderResponse ReportingService2005Soap.EndCreateFolder(System.IAsyncResult result) {
            return base.Channel.EndCreateFolder(result);
        }
        
        /// <summary>
        /// Unwraps only the header, because CreateFolderResponse exposes no other value that this
        /// wrapper returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateFolder(System.IAsyncResult result) {
            CreateFolderResponse retVal = ((ReportingService2005Soap)(this)).EndCreateFolder(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reverses the packing in CreateFolderAsync: BatchHeader from 0, Folder from 1, Parent
        /// from 2, Properties from 3. A null element casts to null for these reference types rather
        /// than failing.
        /// </summary>
        private System.IAsyncResult OnBeginCreateFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Folder = ((string)(inValues[1]));
            string Parent = ((string)(inValues[2]));
            Property[] Properties = ((Property[])(inValues[3]));
            return this.BeginCreateFolder(BatchHeader, Folder, Parent, Properties, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the header alone. CreateFolderCompletedEventArgs therefore receives a one-element
        /// Results array.
        /// </summary>
        private object[] OnEndCreateFolder(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndCreateFolder(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the posted completion. An exception from the call appears in Error, not as a
        /// throw.
        /// </summary>
        private void OnCreateFolderCompleted(object state) {
            if ((this.createFolderCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.createFolderCompletedHandler(this, new CreateFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with no userState, so UserState is null in the completed event.
        /// </summary>
        public void CreateFolderAsync(BatchHeader BatchHeader, string Folder, string Parent, Property[] Properties) {
            this.CreateFolderAsync(BatchHeader, Folder, Parent, Properties, null);
        }
        
        /// <summary>
        /// Non-blocking folder creation. It reuses the cached delegates after the first call and
        /// returns before the server answers.
        /// </summary>
        public void CreateFolderAsync(BatchHeader BatchHeader, string Folder, string Parent, Property[] Properties, object userState) {
            if ((this.onBeginCreateFolderDelegate == null)) {
                this.onBeginCreateFolderDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateFolder);
            }
            if ((this.onEndCreateFolderDelegate == null)) {
                this.onEndCreateFolderDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateFolder);
            }
            if ((this.onCreateFolderCompletedDelegate == null)) {
                this.onCreateFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateFolderCompleted);
            }
            // The array order BatchHeader, Folder, Parent, Properties must stay in step with the
            // indexes read in OnBeginCreateFolder.
            base.InvokeAsync(this.onBeginCreateFolderDelegate, new object[] {
                        BatchHeader,
                        Folder,
                        Parent,
                        Properties}, this.onEndCreateFolderDelegate, this.onCreateFolderCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the report-creation request message to the channel as built.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateReportResponse ReportingService2005Soap.CreateReport(CreateReportRequest request) {
            return base.Channel.CreateReport(request);
        }
        
        /// <summary>
        /// Blocking report upload. The Definition bytes and the Overwrite flag are copied into the
        /// request as given. Any warnings the server returns come back through Warnings, and the
        /// header is the return value.
        /// </summary>
        public ServerInfoHeader CreateReport(BatchHeader BatchHeader, string Report, string Parent, bool Overwrite, byte[] Definition, 
                Property[] Properties, out Warning[] Warnings) {
            CreateReportRequest inValue = new CreateReportRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Parent = Parent;
            inValue.Overwrite = Overwrite;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            // The cast is needed to reach the explicit interface member, since only the interface
            // exposes the request-taking form.
            CreateReportResponse retVal = ((ReportingService2005Soap)(this)).CreateReport(inValue);
            // Warnings is assigned whatever the response holds, whether that is an array or null,
            // without any check.
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Channel-level begin for report creation. It must be paired with EndCreateReport on the
        /// same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginCreateReport(CreateReportRequest request, System.AsyncCallback callback, 
                object asyncState) {
            return base.Channel.BeginCreateReport(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of the report upload. The request is filled in the same field order as the
        /// blocking form, so both paths send identical messages.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateReport(BatchHeader BatchHeader, string Report, string Parent, bool Overwrite, byte[] Definition, 
                Property[] Properties, System.AsyncCallback callback, object asyncState) {
            CreateReportRequest inValue = new CreateReportRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Parent = Parent;
            inValue.Overwrite = Overwrite;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            return ((ReportingService2005Soap)(this)).BeginCreateReport(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and throws any fault raised by the upload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateReportResponse ReportingService2005Soap.EndCreateReport(System.IAsyncResult result) {
            return base.Channel.EndCreateReport(result);
        }
        
        /// <summary>
        /// Finishes the upload started by BeginCreateReport, returning the warnings through the out
        /// parameter and the header as the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateReport(System.IAsyncResult result, out Warning[] Warnings) {
            CreateReportResponse retVal = ((ReportingService2005Soap)(this)).EndCreateReport(result);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks six positional values. For example, CreateReportAsync places Overwrite at index
        /// 3, so a boxed true there is unboxed here with the (bool) cast. A value of another type
        /// at that index would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginCreateReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            string Parent = ((string)(inValues[2]));
            bool Overwrite = ((bool)(inValues[3]));
            byte[] Definition = ((byte[])(inValues[4]));
            Property[] Properties = ((Property[])(inValues[5]));
            return this.BeginCreateReport(BatchHeader, Report, Parent, Overwrite, Definition, Properties, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the outcome of the upload for the event-based path, warnings first and then the
        /// header.
        /// </summary>
        private object[] OnEndCreateReport(System.IAsyncResult result) {
            // This placeholder is overwritten by the out argument below; it exists only to
            // initialize the local.
            Warning[] Warnings = this.GetDefaultValueForInitialization<Warning[]>();
            ServerInfoHeader retVal = this.EndCreateReport(result, out Warnings);
            // The order Warnings then header is the order in which CreateReportCompletedEventArgs
            // receives e.Results; swapping them would hand each value to the wrong slot.
            return new object[] {
                    Warnings,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for CreateReportAsync. It converts the base event data into the
        /// operation-specific args, but only when handlers are attached.
        /// </summary>
        private void OnCreateReportCompleted(object state) {
            if ((this.createReportCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.createReportCompletedHandler(this, new CreateReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that forwards with a null userState.
        /// </summary>
        public void CreateReportAsync(BatchHeader BatchHeader, string Report, string Parent, bool Overwrite, byte[] Definition, 
                Property[] Properties) {
            this.CreateReportAsync(BatchHeader, Report, Parent, Overwrite, Definition, Properties, null);
        }
        
        /// <summary>
        /// Event-based report upload. It returns immediately, and warnings, header or error arrive
        /// through CreateReportCompleted.
        /// </summary>
        public void CreateReportAsync(BatchHeader BatchHeader, string Report, string Parent, bool Overwrite, byte[] Definition, 
                Property[] Properties, object userState) {
            if ((this.onBeginCreateReportDelegate == null)) {
                this.onBeginCreateReportDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateReport);
            }
            if ((this.onEndCreateReportDelegate == null)) {
                this.onEndCreateReportDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateReport);
            }
            if ((this.onCreateReportCompletedDelegate == null)) {
                this.onCreateReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateReportCompleted);
            }
            // Six values in the order BatchHeader, Report, Parent, Overwrite, Definition,
            // Properties. Overwrite is boxed here, and OnBeginCreateReport unboxes it from index
            // 3.
            base.InvokeAsync(this.onBeginCreateReportDelegate, new object[] {
                        BatchHeader,
                        Report,
                        Parent,
                        Overwrite,
                        Definition,
                        Properties}, this.onEndCreateReportDelegate, this.onCreateReportCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the definition-download request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportDefinitionResponse ReportingService2005Soap.GetReportDefinition(GetReportDefinitionRequest request) {
            return base.Channel.GetReportDefinition(request);
        }
        
        /// <summary>
        /// Blocking download of a report's definition. The bytes come back through the out
        /// Definition and the server header is returned.
        /// </summary>
        public ServerInfoHeader GetReportDefinition(string Report, out byte[] Definition) {
            GetReportDefinitionRequest inValue = new GetReportDefinitionRequest();
            inValue.Report = Report;
            GetReportDefinitionResponse retVal = ((ReportingService2005Soap)(this)).GetReportDefinition(inValue);
            // The byte array is taken straight from the response object, without conversion or a
            // length check.
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Channel-level begin for the definition download.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetReportDefinition(GetReportDefinitionRequest request, System.AsyncCallback callback, 
                object asyncState) {
            return base.Channel.BeginGetReportDefinition(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of the definition download. It sends only the Report path, just as the
        /// blocking form does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReportDefinition(string Report, System.AsyncCallback callback, object asyncState) {
            GetReportDefinitionRequest inValue = new GetReportDefinitionRequest();
            inValue.Report = Report;
            return ((ReportingService2005Soap)(this)).BeginGetReportDefinition(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call, throwing any fault raised while fetching the definition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportDefinitionResponse ReportingService2005Soap.EndGetReportDefinition(System.IAsyncResult result) {
            return base.Channel.EndGetReportDefinition(result);
        }
        
        /// <summary>
        /// Finishes a BeginGetReportDefinition call and unpacks the bytes and the header like the
        /// blocking form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetReportDefinition(System.IAsyncResult result, out byte[] Definition) {
            GetReportDefinitionResponse retVal = ((ReportingService2005Soap)(this)).EndGetReportDefinition(result);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads Report from index 0, the single element packed in GetReportDefinitionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetReportDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Report = ((string)(inValues[0]));
            return this.BeginGetReportDefinition(Report, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the Results array for the completed event from the finished download.
        /// </summary>
        private object[] OnEndGetReportDefinition(System.IAsyncResult result) {
            // Default-initialized only so the local starts with a value; EndGetReportDefinition
            // assigns the real bytes through the out argument.
            byte[] Definition = this.GetDefaultValueForInitialization<byte[]>();
            ServerInfoHeader retVal = this.EndGetReportDefinition(result, out Definition);
            // Definition is first and the header second, matching the order in which
            // GetReportDefinitionCompletedEventArgs receives e.Results.
            return new object[] {
                    Definition,
                    retVal};
        }
        
        /// <summary>
        /// Posted completion for GetReportDefinitionAsync. Handlers receive the downloaded bytes,
        /// or an Error if the call failed.
        /// </summary>
        private void OnGetReportDefinitionCompleted(object state) {
            if ((this.getReportDefinitionCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.getReportDefinitionCompletedHandler(this, new GetReportDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState through.
        /// </summary>
        public void GetReportDefinitionAsync(string Report) {
            this.GetReportDefinitionAsync(Report, null);
        }
        
        /// <summary>
        /// Event-based download of a report definition, completed through
        /// GetReportDefinitionCompleted.
        /// </summary>
        public void GetReportDefinitionAsync(string Report, object userState) {
            if ((this.onBeginGetReportDefinitionDelegate == null)) {
                this.onBeginGetReportDefinitionDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetReportDefinition);
            }
            if ((this.onEndGetReportDefinitionDelegate == null)) {
                this.onEndGetReportDefinitionDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetReportDefinition);
            }
            if ((this.onGetReportDefinitionCompletedDelegate == null)) {
                this.onGetReportDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportDefinitionCompleted);
            }
            // Index 0 holds Report, which OnBeginGetReportDefinition casts back to string.
            base.InvokeAsync(this.onBeginGetReportDefinitionDelegate, new object[] {
                        Report}, this.onEndGetReportDefinitionDelegate, this.onGetReportDefinitionCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the request that replaces a report's definition to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetReportDefinitionResponse ReportingService2005Soap.SetReportDefinition(SetReportDefinitionRequest request) {
            return base.Channel.SetReportDefinition(request);
        }
        
        /// <summary>
        /// Blocking replacement of an existing report's definition. Unlike CreateReport, it sends
        /// no parent, overwrite flag or properties, only the target Report and the new bytes.
        /// Server warnings come back through the out parameter.
        /// </summary>
        public ServerInfoHeader SetReportDefinition(BatchHeader BatchHeader, string Report, byte[] Definition, out Warning[] Warnings) {
            SetReportDefinitionRequest inValue = new SetReportDefinitionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Definition = Definition;
            // The interface cast routes this call to the explicit request-taking member.
            SetReportDefinitionResponse retVal = ((ReportingService2005Soap)(this)).SetReportDefinition(inValue);
            // Warnings is copied unchanged from the response, exactly as it is in CreateReport.
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Channel-level begin for replacing a definition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetReportDefinition(SetReportDefinitionRequest request, System.AsyncCallback callback, 
                object asyncState) {
            return base.Channel.BeginSetReportDefinition(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form that builds the same three-field request as the blocking SetReportDefinition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetReportDefinition(BatchHeader BatchHeader, string Report, byte[] Definition, 
                System.AsyncCallback callback, object asyncState) {
            SetReportDefinitionRequest inValue = new SetReportDefinitionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.Definition = Definition;
            return ((ReportingService2005Soap)(this)).BeginSetReportDefinition(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and throws any fault from the update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetReportDefinitionResponse ReportingService2005Soap.EndSetReportDefinition(System.IAsyncResult result) {
            return base.Channel.EndSetReportDefinition(result);
        }
        
        /// <summary>
        /// Finishes BeginSetReportDefinition, returning warnings through the out parameter and the
        /// header as the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetReportDefinition(System.IAsyncResult result, out Warning[] Warnings) {
            SetReportDefinitionResponse retVal = ((ReportingService2005Soap)(this)).EndSetReportDefinition(result);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads BatchHeader at 0, Report at 1 and Definition at 2, in the order packed by
        /// SetReportDefinitionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetReportDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            byte[] Definition = ((byte[])(inValues[2]));
            return this.BeginSetReportDefinition(BatchHeader, Report, Definition, callback, asyncState);
        }
        
        /// <summary>
        /// Produces the completed-event Results for the definition update, warnings first.
        /// </summary>
        private object[] OnEndSetReportDefinition(System.IAsyncResult result) {
            // Initial value only; the out argument of EndSetReportDefinition replaces it.
            Warning[] Warnings = this.GetDefaultValueForInitialization<Warning[]>();
            ServerInfoHeader retVal = this.EndSetReportDefinition(result, out Warnings);
            // The order matches the one CreateReport uses, Warnings then header, as expected by
            // SetReportDefinitionCompletedEventArgs.
            return new object[] {
                    Warnings,
                    retVal};
        }
        
        /// <summary>
        /// Posted completion for SetReportDefinitionAsync. Nothing is raised when there are no
        /// subscribers.
        /// </summary>
        private void OnSetReportDefinitionCompleted(object state) {
            if ((this.setReportDefinitionCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.setReportDefinitionCompletedHandler(this, new SetReportDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SetReportDefinitionAsync(BatchHeader BatchHeader, string Report, byte[] Definition) {
            this.SetReportDefinitionAsync(BatchHeader, Report, Definition, null);
        }
        
        /// <summary>
        /// Event-based definition update. The three delegates are cached on first use just as for
        /// the other operations.
        /// </summary>
        public void SetReportDefinitionAsync(BatchHeader BatchHeader, string Report, byte[] Definition, object userState) {
            if ((this.onBeginSetReportDefinitionDelegate == null)) {
                this.onBeginSetReportDefinitionDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetReportDefinition);
            }
            if ((this.onEndSetReportDefinitionDelegate == null)) {
                this.onEndSetReportDefinitionDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetReportDefinition);
            }
            if ((this.onSetReportDefinitionCompletedDelegate == null)) {
                this.onSetReportDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetReportDefinitionCompleted);
            }
            // Array order BatchHeader, Report, Definition, mirrored by the indexes in
            // OnBeginSetReportDefinition.
            base.InvokeAsync(this.onBeginSetReportDefinitionDelegate, new object[] {
                        BatchHeader,
                        Report,
                        Definition}, this.onEndSetReportDefinitionDelegate, this.onSetReportDefinitionCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the resource-creation request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateResourceResponse ReportingService2005Soap.CreateResource(CreateResourceRequest request) {
            return base.Channel.CreateResource(request);
        }
        
        /// <summary>
        /// Blocking upload of a new resource. Contents and MimeType are sent as given alongside the
        /// usual name, parent, overwrite flag and properties; only the server header comes back.
        /// </summary>
        public ServerInfoHeader CreateResource(BatchHeader BatchHeader, string Resource, string Parent, bool Overwrite, byte[] Contents, 
                string MimeType, Property[] Properties) {
            CreateResourceRequest inValue = new CreateResourceRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Resource = Resource;
            inValue.Parent = Parent;
            inValue.Overwrite = Overwrite;
            inValue.Contents = Contents;
            inValue.MimeType = MimeType;
            inValue.Properties = Properties;
            // The cast reaches the explicit interface member, because no public overload accepts a
            // CreateResourceRequest.
            CreateResourceResponse retVal = ((ReportingService2005Soap)(this)).CreateResource(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Channel-level begin for resource creation. It must be finished with EndCreateResource.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginCreateResource(CreateResourceRequest request, System.AsyncCallback callback, 
                object asyncState) {
            return base.Channel.BeginCreateResource(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of the resource upload. It fills the request in the same order as the
        /// blocking form, then starts the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateResource(BatchHeader BatchHeader, string Resource, string Parent, bool Overwrite, 
                byte[] Contents, string MimeType, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            CreateResourceRequest inValue = new CreateResourceRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Resource = Resource;
            inValue.Parent = Parent;
            inValue.Overwrite = Overwrite;
            inValue.Contents = Contents;
            inValue.MimeType = MimeType;
            inValue.Properties = Properties;
            return ((ReportingService2005Soap)(this)).BeginCreateResource(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and throws any fault from the upload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateResourceResponse ReportingService2005Soap.EndCreateResource(System.IAsyncResult result) {
            return base.Channel.EndCreateResource(result);
        }
        
        /// <summary>
        /// Returns just the header, since resource creation yields no other value through this
        /// wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateResource(System.IAsyncResult result) {
            CreateResourceResponse retVal = ((ReportingService2005Soap)(this)).EndCreateResource(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks seven positional values. Overwrite at index 3 is unboxed to bool, and MimeType
        /// at index 5 is a string placed after the byte array at index 4; the layout follows the
        /// order in CreateResourceAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCreateResource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Resource = ((string)(inValues[1]));
            string Parent = ((string)(inValues[2]));
            bool Overwrite = ((bool)(inValues[3]));
            byte[] Contents = ((byte[])(inValues[4]));
            string MimeType = ((string)(inValues[5]));
            Property[] Properties = ((Property[])(inValues[6]));
            return this.BeginCreateResource(BatchHeader, Resource, Parent, Overwrite, Contents, MimeType, Properties, callback, 
                    asyncState);
        }
        
        /// <summary>
        /// Wraps the header as the only element of Results for CreateResourceCompletedEventArgs.
        /// </summary>
        private object[] OnEndCreateResource(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndCreateResource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion for CreateResourceAsync. Failures reach handlers through Error rather
        /// than as a thrown exception.
        /// </summary>
        private void OnCreateResourceCompleted(object state) {
            if ((this.createResourceCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.createResourceCompletedHandler(this, new CreateResourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload passing a null userState.
        /// </summary>
        public void CreateResourceAsync(BatchHeader BatchHeader, string Resource, string Parent, bool Overwrite, byte[] Contents, 
                string MimeType, Property[] Properties) {
            this.CreateResourceAsync(BatchHeader, Resource, Parent, Overwrite, Contents, MimeType, Properties, null);
        }
        
        /// <summary>
        /// Event-based resource upload. It returns at once and reports through
        /// CreateResourceCompleted.
        /// </summary>
        public void CreateResourceAsync(BatchHeader BatchHeader, string Resource, string Parent, bool Overwrite, byte[] Contents, 
                string MimeType, Property[] Properties, object userState) {
            if ((this.onBeginCreateResourceDelegate == null)) {
                this.onBeginCreateResourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateResource);
            }
            if ((this.onEndCreateResourceDelegate == null)) {
                this.onEndCreateResourceDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateResource);
            }
            if ((this.onCreateResourceCompletedDelegate == null)) {
                this.onCreateResourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateResourceCompleted);
            }
            // The longest packed array here, seven entries. Inserting a parameter means shifting
            // every later index in OnBeginCreateResource to match.
            base.InvokeAsync(this.onBeginCreateResourceDelegate, new object[] {
                        BatchHeader,
                        Resource,
                        Parent,
                        Overwrite,
                        Contents,
                        MimeType,
                        Properties}, this.onEndCreateResourceDelegate, this.onCreateResourceCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the request that replaces a resource's contents to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetResourceContentsResponse ReportingService2005Soap.SetResourceContents(SetResourceContentsRequest request) {
            return base.Channel.SetResourceContents(request);
        }
        
        /// <summary>
        /// Blocking replacement of an existing resource's bytes and MimeType. No parent, overwrite
        /// flag or properties are sent, and only the header is returned.
        /// </summary>
        public ServerInfoHeader SetResourceContents(BatchHeader BatchHeader, string Resource, byte[] Contents, string MimeType) {
            SetResourceContentsRequest inValue = new SetResourceContentsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Resource = Resource;
            inValue.Contents = Contents;
            inValue.MimeType = MimeType;
            // The interface cast routes this call to the request-taking member.
            SetResourceContentsResponse retVal = ((ReportingService2005Soap)(this)).SetResourceContents(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Channel-level begin for replacing resource contents.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetResourceContents(SetResourceContentsRequest request, System.AsyncCallback callback, 
                object asyncState) {
            return base.Channel.BeginSetResourceContents(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form that builds the same four-field request as the blocking SetResourceContents.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetResourceContents(BatchHeader BatchHeader, string Resource, byte[] Contents, string MimeType, 
                System.AsyncCallback callback, object asyncState) {
            SetResourceContentsRequest inValue = new SetResourceContentsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Resource = Resource;
            inValue.Contents = Contents;
            inValue.MimeType = MimeType;
            return ((ReportingService2005Soap)(this)).BeginSetResourceContents(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and throws any fault from the update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetResourceContentsResponse ReportingService2005Soap.EndSetResourceContents(System.IAsyncResult result) {
            return base.Channel.EndSetResourceContents(result);
        }
        
        /// <summary>
        /// Unwraps only the server header from the finished update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetResourceContents(System.IAsyncResult result) {
            SetResourceContentsResponse retVal = ((ReportingService2005Soap)(this)).EndSetResourceContents(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads BatchHeader at 0, Resource at 1, Contents at 2 and MimeType at 3. These indexes
        /// must match the array passed to InvokeAsync by the event-based form.
        /// </summary>
        private System.IAsyncResult OnBeginSetResourceContents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
            string Resource = ((string)(inValues[1]));
            byte[] Contents = ((byte[])(inValues[2]));
            string MimeType = ((string)(inValues[3]));
            return this.BeginSetResourceContents(BatchHeader, Resource, Contents, MimeType, callback, asyncState);
        }
        
        /// <summary>
        /// A one-element Results array holding the header for
        /// SetResourceContentsCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetResourceContents(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetResourceContents(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion for the event-based contents update. The event is raised only when
        /// handlers are attached.
        /// </summary>
        private void OnSetResourceContentsCompleted(object state) {
            if ((this.setResourceContentsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.setResourceContentsCompletedHandler(this, new SetResourceContentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload that also takes a userState, passing null.
        /// </summary>
        public void SetResourceContentsAsync(BatchHeader BatchHeader, string Resource, byte[] Contents, string MimeType) {
            this.SetResourceContentsAsync(BatchHeader, Resource, Contents, MimeType, null);
        }
    }
}
