/*
 * Each report-server operation is wrapped three ways. An explicit interface member passes a
 * request object straight to the WCF channel. A public method builds that request from plain
 * arguments and unpacks the response into out parameters and a returned ServerInfoHeader. An Async
 * method drives the begin/end pair through ClientBase.InvokeAsync: its argument array is unpacked
 * by position in an OnBegin helper, outputs are repacked by an OnEnd helper, and an OnCompleted
 * helper raises the Completed event. Helper delegates are created on first use, stored in instance
 * fields and then reused. The header always comes last in each results array.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;

namespace C1.Win.ImportServices.ReportingService4
{
    public partial class ReportingService2005SoapClient
    {
        /// <summary>
        /// Finishes a GetItemDataSources call started with the matching Begin method; result must
        /// be the IAsyncResult that Begin returned. EditorBrowsable Advanced hides it from default
        /// IntelliSense listings, steering callers toward the Async form.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetItemDataSources(IAsyncResult result, out DataSource[] DataSources)
        {
            // The cast forces the explicit interface member, which returns the raw response
            // wrapper; calling the public overload here would recurse into this method instead.
            GetItemDataSourcesResponse retVal = ((ReportingService2005Soap)(this)).EndGetItemDataSources(result);
            // The out parameter is filled before the return, so callers get both the data sources
            // and the header from one response.
            DataSources = retVal.DataSources;
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Adapter matching ClientBase.BeginOperationDelegate; InvokeAsync calls it with the same
        /// object array that GetItemDataSourcesAsync built.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemDataSources(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Position 0 holds the item path, e.g. inValues = ["/Sales/Q1"] gives item
            // "/Sales/Q1"; the cast fails if the array's layout changes.
            string item = ((string)(inValues[0]));
            return this.BeginGetItemDataSources(item, callback, asyncState);
        }
        /// <summary>
        /// Adapter matching ClientBase.EndOperationDelegate; its returned array becomes e.Results
        /// in the completion callback.
        /// </summary>
        private object[] OnEndGetItemDataSources(System.IAsyncResult result)
        {
            // GetDefaultValueForInitialization<T> yields default(T), null for this array, and the
            // End call below overwrites it.
            DataSource[] dataSources = this.GetDefaultValueForInitialization<DataSource[]>();
            ServerInfoHeader retVal = this.EndGetItemDataSources(result, out dataSources);
            // Data sources first, header second; any code reading these results by position
            // depends on this order.
            return new object[] {
                    dataSources,
                    retVal};
        }
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts, so handlers fire on the
        /// caller's synchronization context when one was captured.
        /// </summary>
        private void OnGetItemDataSourcesCompleted(object state)
        {
            // With no subscriber the results are dropped silently; the call itself has still
            // completed.
            if ((this.GetItemDataSourcesCompleted != null))
            {
                // The state object is always InvokeAsyncCompletedEventArgs here, because
                // InvokeAsync builds it after running the end delegate, capturing any exception in
                // Error.
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are forwarded unchanged into the
                // operation-specific event args.
                this.GetItemDataSourcesCompleted(this, new GetItemDataSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Overload without caller state: passes null, so the completed event's UserState is null.
        /// </summary>
        public void GetItemDataSourcesAsync(string Item)
        {
            this.GetItemDataSourcesAsync(Item, null);
        }
        /// <summary>
        /// Event-based form: returns at once, and the outcome arrives through the
        /// GetItemDataSourcesCompleted event.
        /// </summary>
        public void GetItemDataSourcesAsync(string Item, object userState)
        {
            // Delegates are built lazily once per client instance and reused by every later call
            // of this operation.
            if ((this.onBeginGetItemDataSourcesDelegate == null))
            {
                this.onBeginGetItemDataSourcesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetItemDataSources);
            }
            if ((this.onEndGetItemDataSourcesDelegate == null))
            {
                this.onEndGetItemDataSourcesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetItemDataSources);
            }
            if ((this.onGetItemDataSourcesCompletedDelegate == null))
            {
                this.onGetItemDataSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemDataSourcesCompleted);
            }
            // The item is boxed into a one-element array whose position must match what
            // OnBeginGetItemDataSources reads.
            this.InvokeAsync(this.onBeginGetItemDataSourcesDelegate, new object[] {
                        Item}, this.onEndGetItemDataSourcesDelegate, this.onGetItemDataSourcesCompletedDelegate, userState);
        }


        /// <summary>
        /// Explicit interface member, reachable only through a ReportingService2005Soap reference;
        /// it sends the wrapped request over the channel with no translation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetItemDataSourcePromptsResponse ReportingService2005Soap.GetItemDataSourcePrompts(GetItemDataSourcePromptsRequest request)
        {
            // base.Channel is the proxy ClientBase creates for the service contract, and opens the
            // connection when first needed.
            return base.Channel.GetItemDataSourcePrompts(request);
        }
        
        /// <summary>
        /// Blocking form: builds a request holding only the item path, waits for the reply and
        /// splits it into the out array plus the returned header.
        /// </summary>
        public ServerInfoHeader GetItemDataSourcePrompts(string Item, out DataSourcePrompt[] DataSourcePrompts)
        {
            GetItemDataSourcePromptsRequest inValue = new GetItemDataSourcePromptsRequest();
            inValue.Item = Item;
            // Going through the interface cast reaches the wrapper-typed member above rather than
            // this overload.
            GetItemDataSourcePromptsResponse retVal = ((ReportingService2005Soap)(this)).GetItemDataSourcePrompts(inValue);
            DataSourcePrompts = retVal.DataSourcePrompts;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin half of the wrapper-typed pair; the public Begin overload below feeds it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetItemDataSourcePrompts(GetItemDataSourcePromptsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetItemDataSourcePrompts(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin overload: wraps the item path in a request object; pair it with
        /// EndGetItemDataSourcePrompts on the IAsyncResult it returns.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemDataSourcePrompts(string Item, System.AsyncCallback callback, object asyncState)
        {
            GetItemDataSourcePromptsRequest inValue = new GetItemDataSourcePromptsRequest();
            inValue.Item = Item;
            return ((ReportingService2005Soap)(this)).BeginGetItemDataSourcePrompts(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the wrapper-typed pair; it returns the raw response, which the public End
        /// overload then unpacks.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetItemDataSourcePromptsResponse ReportingService2005Soap.EndGetItemDataSourcePrompts(System.IAsyncResult result)
        {
            return base.Channel.EndGetItemDataSourcePrompts(result);
        }
        /// <summary>
        /// Unpacks the finished response into the prompts array and returns the header; any fault
        /// raised by the channel's End call propagates from here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetItemDataSourcePrompts(IAsyncResult result, out DataSourcePrompt[] DataSourcePrompts)
        {
            GetItemDataSourcePromptsResponse retVal = ((ReportingService2005Soap)(this)).EndGetItemDataSourcePrompts(result);
            DataSourcePrompts = retVal.DataSourcePrompts;
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Reads the item path from position 0 of the array built in GetItemDataSourcePromptsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemDataSourcePrompts(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string item = ((string)(inValues[0]));
            return this.BeginGetItemDataSourcePrompts(item, callback, asyncState);
        }
        /// <summary>
        /// Bridges InvokeAsync to EndGetItemDataSourcePrompts, turning its out parameter and return
        /// value into one object array.
        /// </summary>
        private object[] OnEndGetItemDataSourcePrompts(System.IAsyncResult result)
        {
            // Starts from default(T), null for this array, which the End call replaces.
            DataSourcePrompt[] dataSourcePrompts = this.GetDefaultValueForInitialization<DataSourcePrompt[]>();
            ServerInfoHeader retVal = this.EndGetItemDataSourcePrompts(result, out dataSourcePrompts);
            // Results layout is [prompts, header]; the header stays last, as in every other
            // operation here.
            return new object[] {
                    dataSourcePrompts,
                    retVal};
        }
        /// <summary>
        /// Raises GetItemDataSourcePromptsCompleted only when a handler is attached; otherwise the
        /// results are discarded.
        /// </summary>
        private void OnGetItemDataSourcePromptsCompleted(object state)
        {
            if ((this.GetItemDataSourcePromptsCompleted != null))
            {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItemDataSourcePromptsCompleted(this, new GetItemDataSourcePromptsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Same as the two-argument overload with a null user state.
        /// </summary>
        public void GetItemDataSourcePromptsAsync(string Item)
        {
            this.GetItemDataSourcePromptsAsync(Item, null);
        }
        /// <summary>
        /// Starts the prompts request without blocking; the Completed event reports results, errors
        /// or cancellation.
        /// </summary>
        public void GetItemDataSourcePromptsAsync(string Item, object userState)
        {
            if ((this.onBeginGetItemDataSourcePromptsDelegate == null))
            {
                this.onBeginGetItemDataSourcePromptsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetItemDataSourcePrompts);
            }
            if ((this.onEndGetItemDataSourcePromptsDelegate == null))
            {
                this.onEndGetItemDataSourcePromptsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetItemDataSourcePrompts);
            }
            if ((this.onGetItemDataSourcePromptsCompletedDelegate == null))
            {
                this.onGetItemDataSourcePromptsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemDataSourcePromptsCompleted);
            }
            // The one-element array must stay in step with the index read in
            // OnBeginGetItemDataSourcePrompts.
            this.InvokeAsync(this.onBeginGetItemDataSourcePromptsDelegate, new object[] {
                        Item}, this.onEndGetItemDataSourcePromptsDelegate, this.onGetItemDataSourcePromptsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends a snapshot-creation request as is; the public overload below builds it from plain
        /// arguments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CreateReportHistorySnapshotResponse ReportingService2005Soap.CreateReportHistorySnapshot(CreateReportHistorySnapshotRequest request)
        {
            return base.Channel.CreateReportHistorySnapshot(request);
        }
        
        /// <summary>
        /// Blocking form: copies the batch header and report path into the request, then returns
        /// two outputs through out parameters plus the header as the return value.
        /// </summary>
        public ServerInfoHeader CreateReportHistorySnapshot(BatchHeader BatchHeader, string Report, out string HistoryID, out Warning[] Warnings)
        {
            CreateReportHistorySnapshotRequest inValue = new CreateReportHistorySnapshotRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            // The interface cast selects the wrapper-typed member, so the whole response object
            // comes back for unpacking.
            CreateReportHistorySnapshotResponse retVal = ((ReportingService2005Soap)(this)).CreateReportHistorySnapshot(inValue);
            // The server's history identifier and warnings are copied out before the header is
            // returned; warnings may be null if the response carries none.
            HistoryID = retVal.HistoryID;
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin half of the snapshot request pair, fed by the public Begin overload.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginCreateReportHistorySnapshot(CreateReportHistorySnapshotRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateReportHistorySnapshot(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking form but returns an IAsyncResult; finish it with
        /// EndCreateReportHistorySnapshot.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateReportHistorySnapshot(BatchHeader BatchHeader, string Report, System.AsyncCallback callback, object asyncState)
        {
            CreateReportHistorySnapshotRequest inValue = new CreateReportHistorySnapshotRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            return ((ReportingService2005Soap)(this)).BeginCreateReportHistorySnapshot(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the wrapper-typed snapshot pair; the public End overload reads its response.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CreateReportHistorySnapshotResponse ReportingService2005Soap.EndCreateReportHistorySnapshot(System.IAsyncResult result)
        {
            return base.Channel.EndCreateReportHistorySnapshot(result);
        }
        /// <summary>
        /// Completes a snapshot request, handing back the history identifier and warnings through
        /// out parameters and the header as the return value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateReportHistorySnapshot(IAsyncResult result, out string HistoryID, out Warning[] Warnings)
        {
            CreateReportHistorySnapshotResponse retVal = ((ReportingService2005Soap)(this)).EndCreateReportHistorySnapshot(result);
            HistoryID = retVal.HistoryID;
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Unpacks the two arguments packed by CreateReportHistorySnapshotAsync: batch header at 0,
        /// report path at 1.
        /// </summary>
        private System.IAsyncResult OnBeginCreateReportHistorySnapshot(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            BatchHeader batchHeader = ((BatchHeader)(inValues[0]));
            string report = ((string)(inValues[1]));
            return this.BeginCreateReportHistorySnapshot(batchHeader, report, callback, asyncState);
        }
        /// <summary>
        /// Gathers both out values and the header from EndCreateReportHistorySnapshot into one
        /// results array.
        /// </summary>
        private object[] OnEndCreateReportHistorySnapshot(System.IAsyncResult result)
        {
            // Defaults are null for both the string and the array until the End call fills them.
            string historyID = this.GetDefaultValueForInitialization<string>();
            Warning[] warnings = this.GetDefaultValueForInitialization<Warning[]>();
            ServerInfoHeader retVal = this.EndCreateReportHistorySnapshot(result, out historyID, out warnings);
            // Results layout is [historyID, warnings, header]; code reading e.Results by index
            // relies on this order.
            return new object[] {
                    historyID,
                    warnings,
                    retVal};
        }
        /// <summary>
        /// Forwards the completion to CreateReportHistorySnapshotCompleted when it has subscribers.
        /// </summary>
        private void OnCreateReportHistorySnapshotCompleted(object state)
        {
            if ((this.CreateReportHistorySnapshotCompleted != null))
            {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateReportHistorySnapshotCompleted(this, new CreateReportHistorySnapshotCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Convenience overload that passes a null user state.
        /// </summary>
        public void CreateReportHistorySnapshotAsync(BatchHeader BatchHeader, string Report)
        {
            this.CreateReportHistorySnapshotAsync(BatchHeader, Report, null);
        }
        /// <summary>
        /// Non-blocking snapshot creation; outcome arrives through
        /// CreateReportHistorySnapshotCompleted.
        /// </summary>
        public void CreateReportHistorySnapshotAsync(BatchHeader BatchHeader, string Report, object userState)
        {
            if ((this.onBeginCreateReportHistorySnapshotDelegate == null))
            {
                this.onBeginCreateReportHistorySnapshotDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateReportHistorySnapshot);
            }
            if ((this.onEndCreateReportHistorySnapshotDelegate == null))
            {
                this.onEndCreateReportHistorySnapshotDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateReportHistorySnapshot);
            }
            if ((this.onCreateReportHistorySnapshotCompletedDelegate == null))
            {
                this.onCreateReportHistorySnapshotCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateReportHistorySnapshotCompleted);
            }
            // Array order, batch header then report, must match the indices
            // OnBeginCreateReportHistorySnapshot reads.
            this.InvokeAsync(this.onBeginCreateReportHistorySnapshotDelegate, new object[] {
                        BatchHeader,
                        Report}, this.onEndCreateReportHistorySnapshotDelegate, this.onCreateReportHistorySnapshotCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the history-options request object straight to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetReportHistoryOptionsResponse ReportingService2005Soap.SetReportHistoryOptions(SetReportHistoryOptionsRequest request)
        {
            return base.Channel.SetReportHistoryOptions(request);
        }
        
        /// <summary>
        /// Blocking form: copies all five arguments into the request; the response carries only the
        /// header, which is returned.
        /// </summary>
        public ServerInfoHeader SetReportHistoryOptions(BatchHeader BatchHeader, string Report, bool EnableManualSnapshotCreation, bool KeepExecutionSnapshots, ScheduleDefinitionOrReference Item)
        {
            SetReportHistoryOptionsRequest inValue = new SetReportHistoryOptionsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.EnableManualSnapshotCreation = EnableManualSnapshotCreation;
            inValue.KeepExecutionSnapshots = KeepExecutionSnapshots;
            inValue.Item = Item;
            // Called through the interface so the wrapper-typed member handles the request.
            SetReportHistoryOptionsResponse retVal = ((ReportingService2005Soap)(this)).SetReportHistoryOptions(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin half of the history-options pair, fed by the public Begin overload.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetReportHistoryOptions(SetReportHistoryOptionsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetReportHistoryOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Same request building as the blocking form, returning an IAsyncResult for
        /// EndSetReportHistoryOptions.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetReportHistoryOptions(BatchHeader BatchHeader, string Report, bool EnableManualSnapshotCreation, bool KeepExecutionSnapshots, ScheduleDefinitionOrReference Item, System.AsyncCallback callback, object asyncState)
        {
            SetReportHistoryOptionsRequest inValue = new SetReportHistoryOptionsRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.EnableManualSnapshotCreation = EnableManualSnapshotCreation;
            inValue.KeepExecutionSnapshots = KeepExecutionSnapshots;
            inValue.Item = Item;
            return ((ReportingService2005Soap)(this)).BeginSetReportHistoryOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the history-options pair; its response holds only a header.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetReportHistoryOptionsResponse ReportingService2005Soap.EndSetReportHistoryOptions(System.IAsyncResult result)
        {
            return base.Channel.EndSetReportHistoryOptions(result);
        }
        /// <summary>
        /// Finishes a history-options update and returns the header, the response's only output.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetReportHistoryOptions(IAsyncResult result)
        {
            SetReportHistoryOptionsResponse retVal = ((ReportingService2005Soap)(this)).EndSetReportHistoryOptions(result);
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Unpacks five arguments by position: batch header 0, report 1, the two flags 2 and 3,
        /// schedule item 4.
        /// </summary>
        private System.IAsyncResult OnBeginSetReportHistoryOptions(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            BatchHeader batchHeader = ((BatchHeader)(inValues[0]));
            string report = ((string)(inValues[1]));
            // Unboxing needs the stored value to be exactly bool; a value of another type at this
            // index throws InvalidCastException.
            bool enableManualSnapshotCreation = ((bool)(inValues[2]));
            bool keepExecutionSnapshots = ((bool)(inValues[3]));
            ScheduleDefinitionOrReference item = ((ScheduleDefinitionOrReference)(inValues[4]));
            return this.BeginSetReportHistoryOptions(batchHeader, report, enableManualSnapshotCreation, keepExecutionSnapshots, item, callback, asyncState);
        }
        /// <summary>
        /// No out values exist for this operation, so the results array holds just the header.
        /// </summary>
        private object[] OnEndSetReportHistoryOptions(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndSetReportHistoryOptions(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Forwards completion to SetReportHistoryOptionsCompleted when a handler is attached.
        /// </summary>
        private void OnSetReportHistoryOptionsCompleted(object state)
        {
            if ((this.SetReportHistoryOptionsCompleted != null))
            {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetReportHistoryOptionsCompleted(this, new SetReportHistoryOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Overload that passes a null user state to the full Async method.
        /// </summary>
        public void SetReportHistoryOptionsAsync(BatchHeader BatchHeader, string Report, bool EnableManualSnapshotCreation, bool KeepExecutionSnapshots, ScheduleDefinitionOrReference Item)
        {
            this.SetReportHistoryOptionsAsync(BatchHeader, Report, EnableManualSnapshotCreation, KeepExecutionSnapshots, Item, null);
        }
        /// <summary>
        /// Non-blocking update of the history options; completion comes through
        /// SetReportHistoryOptionsCompleted.
        /// </summary>
        public void SetReportHistoryOptionsAsync(BatchHeader BatchHeader, string Report, bool EnableManualSnapshotCreation, bool KeepExecutionSnapshots, ScheduleDefinitionOrReference Item, object userState)
        {
            if ((this.onBeginSetReportHistoryOptionsDelegate == null))
            {
                this.onBeginSetReportHistoryOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetReportHistoryOptions);
            }
            if ((this.onEndSetReportHistoryOptionsDelegate == null))
            {
                this.onEndSetReportHistoryOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetReportHistoryOptions);
            }
            if ((this.onSetReportHistoryOptionsCompletedDelegate == null))
            {
                this.onSetReportHistoryOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetReportHistoryOptionsCompleted);
            }
            // The two bools are boxed into the array; order must match
            // OnBeginSetReportHistoryOptions, which reads positions 0 to 4.
            this.InvokeAsync(this.onBeginSetReportHistoryOptionsDelegate, new object[] {
                        BatchHeader,
                        Report,
                        EnableManualSnapshotCreation,
                        KeepExecutionSnapshots,
                        Item}, this.onEndSetReportHistoryOptionsDelegate, this.onSetReportHistoryOptionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the history-options read request unchanged to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetReportHistoryOptionsResponse ReportingService2005Soap.GetReportHistoryOptions(GetReportHistoryOptionsRequest request)
        {
            return base.Channel.GetReportHistoryOptions(request);
        }
        
        /// <summary>
        /// Blocking read: sends only the report path and returns both flags and the schedule item
        /// through out parameters, with the header as the return value.
        /// </summary>
        public ServerInfoHeader GetReportHistoryOptions(string Report, out bool EnableManualSnapshotCreation, out bool KeepExecutionSnapshots, out ScheduleDefinitionOrReference Item)
        {
            GetReportHistoryOptionsRequest inValue = new GetReportHistoryOptionsRequest();
            inValue.Report = Report;
            // The interface cast reaches the wrapper-typed member, yielding the full response.
            GetReportHistoryOptionsResponse retVal = ((ReportingService2005Soap)(this)).GetReportHistoryOptions(inValue);
            EnableManualSnapshotCreation = retVal.EnableManualSnapshotCreation;
            KeepExecutionSnapshots = retVal.KeepExecutionSnapshots;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin half of the history-options read pair.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetReportHistoryOptions(GetReportHistoryOptionsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetReportHistoryOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the report path and starts the read; finish with EndGetReportHistoryOptions.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReportHistoryOptions(string Report, System.AsyncCallback callback, object asyncState)
        {
            GetReportHistoryOptionsRequest inValue = new GetReportHistoryOptionsRequest();
            inValue.Report = Report;
            return ((ReportingService2005Soap)(this)).BeginGetReportHistoryOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the history-options read pair, returning the raw response.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetReportHistoryOptionsResponse ReportingService2005Soap.EndGetReportHistoryOptions(System.IAsyncResult result)
        {
            return base.Channel.EndGetReportHistoryOptions(result);
        }
        /// <summary>
        /// Unpacks the finished read into the two flags and the schedule item, returning the
        /// header.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetReportHistoryOptions(IAsyncResult result, out bool EnableManualSnapshotCreation, out bool KeepExecutionSnapshots, out ScheduleDefinitionOrReference Item)
        {
            GetReportHistoryOptionsResponse retVal = ((ReportingService2005Soap)(this)).EndGetReportHistoryOptions(result);
            EnableManualSnapshotCreation = retVal.EnableManualSnapshotCreation;
            KeepExecutionSnapshots = retVal.KeepExecutionSnapshots;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Reads the report path from position 0 of the array built by
        /// GetReportHistoryOptionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetReportHistoryOptions(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string report = ((string)(inValues[0]));
            return this.BeginGetReportHistoryOptions(report, callback, asyncState);
        }
        /// <summary>
        /// Collects three out values and the header from EndGetReportHistoryOptions into a results
        /// array.
        /// </summary>
        private object[] OnEndGetReportHistoryOptions(System.IAsyncResult result)
        {
            // Both flags start false and the item starts null, then the End call replaces all
            // three.
            bool enableManualSnapshotCreation = this.GetDefaultValueForInitialization<bool>();
            bool keepExecutionSnapshots = this.GetDefaultValueForInitialization<bool>();
            ScheduleDefinitionOrReference item = this.GetDefaultValueForInitialization<ScheduleDefinitionOrReference>();
            ServerInfoHeader retVal = this.EndGetReportHistoryOptions(result, out enableManualSnapshotCreation, out keepExecutionSnapshots, out item);
            // Results layout is [manualFlag, keepFlag, item, header]; the booleans are boxed into
            // the object array.
            return new object[] {
                    enableManualSnapshotCreation,
                    keepExecutionSnapshots,
                    item,
                    retVal};
        }
        /// <summary>
        /// Raises GetReportHistoryOptionsCompleted with the results when subscribers exist.
        /// </summary>
        private void OnGetReportHistoryOptionsCompleted(object state)
        {
            if ((this.GetReportHistoryOptionsCompleted != null))
            {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReportHistoryOptionsCompleted(this, new GetReportHistoryOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Overload passing a null user state.
        /// </summary>
        public void GetReportHistoryOptionsAsync(string Report)
        {
            this.GetReportHistoryOptionsAsync(Report, null);
        }
        /// <summary>
        /// Starts the history-options read without blocking; results come via
        /// GetReportHistoryOptionsCompleted.
        /// </summary>
        public void GetReportHistoryOptionsAsync(string Report, object userState)
        {
            if ((this.onBeginGetReportHistoryOptionsDelegate == null))
            {
                this.onBeginGetReportHistoryOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetReportHistoryOptions);
            }
            if ((this.onEndGetReportHistoryOptionsDelegate == null))
            {
                this.onEndGetReportHistoryOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetReportHistoryOptions);
            }
            if ((this.onGetReportHistoryOptionsCompletedDelegate == null))
            {
                this.onGetReportHistoryOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportHistoryOptionsCompleted);
            }
            // The single report path sits at position 0, where OnBeginGetReportHistoryOptions
            // reads it.
            this.InvokeAsync(this.onBeginGetReportHistoryOptionsDelegate, new object[] {
                        Report}, this.onEndGetReportHistoryOptionsDelegate, this.onGetReportHistoryOptionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the history-limit update request unchanged to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetReportHistoryLimitResponse ReportingService2005Soap.SetReportHistoryLimit(SetReportHistoryLimitRequest request)
        {
            return base.Channel.SetReportHistoryLimit(request);
        }
        
        /// <summary>
        /// Blocking form: copies the batch header, report path, UseSystem flag and limit into the
        /// request; only the header comes back.
        /// </summary>
        public ServerInfoHeader SetReportHistoryLimit(BatchHeader BatchHeader, string Report, bool UseSystem, int HistoryLimit)
        {
            SetReportHistoryLimitRequest inValue = new SetReportHistoryLimitRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.UseSystem = UseSystem;
            inValue.HistoryLimit = HistoryLimit;
            // Routed through the interface so the wrapper-typed member sends the request.
            SetReportHistoryLimitResponse retVal = ((ReportingService2005Soap)(this)).SetReportHistoryLimit(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin half of the history-limit update pair.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginSetReportHistoryLimit(SetReportHistoryLimitRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetReportHistoryLimit(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking form and returns an IAsyncResult for
        /// EndSetReportHistoryLimit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetReportHistoryLimit(BatchHeader BatchHeader, string Report, bool UseSystem, int HistoryLimit, System.AsyncCallback callback, object asyncState)
        {
            SetReportHistoryLimitRequest inValue = new SetReportHistoryLimitRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Report = Report;
            inValue.UseSystem = UseSystem;
            inValue.HistoryLimit = HistoryLimit;
            return ((ReportingService2005Soap)(this)).BeginSetReportHistoryLimit(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the history-limit update pair.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetReportHistoryLimitResponse ReportingService2005Soap.EndSetReportHistoryLimit(System.IAsyncResult result)
        {
            return base.Channel.EndSetReportHistoryLimit(result);
        }
        /// <summary>
        /// Finishes a limit update, returning only the header.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetReportHistoryLimit(IAsyncResult result)
        {
            SetReportHistoryLimitResponse retVal = ((ReportingService2005Soap)(this)).EndSetReportHistoryLimit(result);
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Unpacks four arguments by position: batch header 0, report 1, UseSystem 2, limit 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetReportHistoryLimit(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            BatchHeader batchHeader = ((BatchHeader)(inValues[0]));
            string report = ((string)(inValues[1]));
            bool useSystem = ((bool)(inValues[2]));
            // Unboxing requires a boxed int; e.g. a boxed long at index 3 would throw
            // InvalidCastException.
            int historyLimit = ((int)(inValues[3]));
            return this.BeginSetReportHistoryLimit(batchHeader, report, useSystem, historyLimit, callback, asyncState);
        }
        /// <summary>
        /// Results hold only the header, because the update returns nothing else.
        /// </summary>
        private object[] OnEndSetReportHistoryLimit(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndSetReportHistoryLimit(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Forwards completion to SetReportHistoryLimitCompleted when a handler is attached.
        /// </summary>
        private void OnSetReportHistoryLimitCompleted(object state)
        {
            if ((this.SetReportHistoryLimitCompleted != null))
            {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetReportHistoryLimitCompleted(this, new SetReportHistoryLimitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Overload passing a null user state.
        /// </summary>
        public void SetReportHistoryLimitAsync(BatchHeader BatchHeader, string Report, bool UseSystem, int HistoryLimit)
        {
            this.SetReportHistoryLimitAsync(BatchHeader, Report, UseSystem, HistoryLimit, null);
        }
        /// <summary>
        /// Non-blocking limit update; completion comes through SetReportHistoryLimitCompleted.
        /// </summary>
        public void SetReportHistoryLimitAsync(BatchHeader BatchHeader, string Report, bool UseSystem, int HistoryLimit, object userState)
        {
            if ((this.onBeginSetReportHistoryLimitDelegate == null))
            {
                this.onBeginSetReportHistoryLimitDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetReportHistoryLimit);
            }
            if ((this.onEndSetReportHistoryLimitDelegate == null))
            {
                this.onEndSetReportHistoryLimitDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetReportHistoryLimit);
            }
            if ((this.onSetReportHistoryLimitCompletedDelegate == null))
            {
                this.onSetReportHistoryLimitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetReportHistoryLimitCompleted);
            }
            // The flag and the int are boxed here; positions must match
            // OnBeginSetReportHistoryLimit.
            this.InvokeAsync(this.onBeginSetReportHistoryLimitDelegate, new object[] {
                        BatchHeader,
                        Report,
                        UseSystem,
                        HistoryLimit}, this.onEndSetReportHistoryLimitDelegate, this.onSetReportHistoryLimitCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the history-limit read request unchanged to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetReportHistoryLimitResponse ReportingService2005Soap.GetReportHistoryLimit(GetReportHistoryLimitRequest request)
        {
            return base.Channel.GetReportHistoryLimit(request);
        }
        
        /// <summary>
        /// Blocking read: sends only the report path and returns the three limit values through out
        /// parameters, with the header as the return value.
        /// </summary>
        public ServerInfoHeader GetReportHistoryLimit(string Report, out int HistoryLimit, out bool IsSystem, out int SystemLimit)
        {
            GetReportHistoryLimitRequest inValue = new GetReportHistoryLimitRequest();
            inValue.Report = Report;
            // The interface cast selects the wrapper-typed member for the full response.
            GetReportHistoryLimitResponse retVal = ((ReportingService2005Soap)(this)).GetReportHistoryLimit(inValue);
            HistoryLimit = retVal.HistoryLimit;
            IsSystem = retVal.IsSystem;
            SystemLimit = retVal.SystemLimit;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin half of the history-limit read pair.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2005Soap.BeginGetReportHistoryLimit(GetReportHistoryLimitRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetReportHistoryLimit(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the report path and starts the read; finish with EndGetReportHistoryLimit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReportHistoryLimit(string Report, System.AsyncCallback callback, object asyncState)
        {
            GetReportHistoryLimitRequest inValue = new GetReportHistoryLimitRequest();
            inValue.Report = Report;
            return ((ReportingService2005Soap)(this)).BeginGetReportHistoryLimit(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the history-limit read pair.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetReportHistoryLimitResponse ReportingService2005Soap.EndGetReportHistoryLimit(System.IAsyncResult result)
        {
            return base.Channel.EndGetReportHistoryLimit(result);
        }
        /// <summary>
        /// Copies the three response values into the out parameters and returns the header.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetReportHistoryLimit(IAsyncResult result, out int HistoryLimit, out bool IsSystem, out int SystemLimit)
        {
            GetReportHistoryLimitResponse retVal = ((ReportingService2005Soap)(this)).EndGetReportHistoryLimit(result);
            HistoryLimit = retVal.HistoryLimit;
            IsSystem = retVal.IsSystem;
            SystemLimit = retVal.SystemLimit;
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Reads the report path from position 0 of the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetReportHistoryLimit(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string report = ((string)(inValues[0]));
            return this.BeginGetReportHistoryLimit(report, callback, asyncState);
        }
        /// <summary>
        /// Collects three out values and the header from EndGetReportHistoryLimit into a results
        /// array.
        /// </summary>
        private object[] OnEndGetReportHistoryLimit(System.IAsyncResult result)
        {
            // Both ints start at 0 and the flag at false, and all are overwritten by the End call.
            int historyLimit = this.GetDefaultValueForInitialization<int>();
            bool isSystem = this.GetDefaultValueForInitialization<bool>();
            int systemLimit = this.GetDefaultValueForInitialization<int>();
            ServerInfoHeader retVal = this.EndGetReportHistoryLimit(result, out historyLimit, out isSystem, out systemLimit);
            // Results layout is [HistoryLimit, IsSystem, SystemLimit, header]; e.g. a reply of 10,
            // false and 60 yields [10, false, 60, header].
            return new object[] {
                    historyLimit,
                    isSystem,
                    systemLimit,
                    retVal};
        }
        /// <summary>
        /// Raises GetReportHistoryLimitCompleted with the results when subscribers exist.
        /// </summary>
        private void OnGetReportHistoryLimitCompleted(object state)
        {
            if ((this.getReportHistoryLimitCompletedHandler != null))
            {
                System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.getReportHistoryLimitCompletedHandler(this, new GetReportHistoryLimitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Starts the limit read without blocking; its outcome is reported through
        /// GetReportHistoryLimitCompleted.
        /// </summary>
        public void GetReportHistoryLimitAsync(string Report)
        {
            this.GetReportHistoryLimitAsync(Report, null);
        }
    }
}
