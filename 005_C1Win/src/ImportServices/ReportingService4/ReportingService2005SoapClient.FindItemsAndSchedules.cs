/*
 * Wraps a set of report server SOAP operations in a WCF client proxy: listing report history,
 * deleting a history snapshot, searching catalog items, and creating, deleting, updating and
 * reading schedules. Most operations are layered the same way. A message-contract method forwards
 * a request object to base.Channel, and a flat-parameter overload packs arguments into that
 * request and splits the response into out values plus a returned ServerInfoHeader. Begin/End
 * pairs do the same over the IAsyncResult pattern, and event-style XxxAsync methods drive those
 * pairs through ClientBase.InvokeAsync. The event path relies on per-operation delegate fields
 * that are created on first use, and on positional object arrays whose order must match between
 * the packing and unpacking sides.
 */
namespace C1.Win.ImportServices.ReportingService4 {
  public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
    /// <summary>
    /// Event-style entry for the report history limit call. The three delegate fields are filled
    /// only when still null, so later calls on the same client reuse the same instances. The report
    /// path travels as the only element of the argument array, and userState rides along so a
    /// handler can tell overlapping calls apart.
    /// </summary>
    public void GetReportHistoryLimitAsync(string Report, object userState) {
      if ((this.onBeginGetReportHistoryLimitDelegate == null)) {
        this.onBeginGetReportHistoryLimitDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetReportHistoryLimit);
      }
      if ((this.onEndGetReportHistoryLimitDelegate == null)) {
        this.onEndGetReportHistoryLimitDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetReportHistoryLimit);
      }
      if ((this.onGetReportHistoryLimitCompletedDelegate == null)) {
        this.onGetReportHistoryLimitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportHistoryLimitCompleted);
      }
      // InvokeAsync calls the begin delegate, then the end delegate once the channel completes. It
      // then posts the completed callback through the synchronization context captured at the
      // start of the call, so a call started on a UI thread raises its event on that thread.
      base.InvokeAsync(this.onBeginGetReportHistoryLimitDelegate, new object[] {
              Report}, this.onEndGetReportHistoryLimitDelegate, this.onGetReportHistoryLimitCompletedDelegate, userState);
    }
    /// <summary>
    /// Message-contract form of the operation, reachable only through the interface type because it
    /// is an explicit implementation. It hands the request straight to the channel, which blocks
    /// until the response message arrives.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    ListReportHistoryResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListReportHistory(ListReportHistoryRequest request) {
      return base.Channel.ListReportHistory(request);
    }
    /// <summary>
    /// Synchronous flat-parameter form. It wraps the report path in a request message and calls
    /// through the interface cast, since the explicit member cannot be named on the class directly.
    /// It then splits the response into the out array and the returned header. If the channel call
    /// throws, the exception reaches the caller before ReportHistory is assigned.
    /// </summary>
    public ServerInfoHeader ListReportHistory(string Report, out ReportHistorySnapshot[] ReportHistory) {
      ListReportHistoryRequest inValue = new ListReportHistoryRequest();
      inValue.Report = Report;
      ListReportHistoryResponse retVal = ((ReportingService2005Soap)(this)).ListReportHistory(inValue);
      ReportHistory = retVal.ReportHistory;
      return retVal.ServerInfoHeader;
    }
    /// <summary>
    /// Starts the call on the channel. The returned IAsyncResult must later be handed to
    /// EndListReportHistory on this same client to obtain the response.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListReportHistory(ListReportHistoryRequest request, System.AsyncCallback callback, object asyncState) {
      return base.Channel.BeginListReportHistory(request, callback, asyncState);
    }
    /// <summary>
    /// Builds the same request as the synchronous overload but only starts the call. The callback
    /// and asyncState pass through unchanged to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginListReportHistory(string Report, System.AsyncCallback callback, object asyncState) {
      ListReportHistoryRequest inValue = new ListReportHistoryRequest();
      inValue.Report = Report;
      return ((ReportingService2005Soap)(this)).BeginListReportHistory(inValue, callback, asyncState);
    }
    /// <summary>
    /// Completes a call begun with BeginListReportHistory and returns the whole response message.
    /// Under the IAsyncResult pattern, a failure of the call surfaces here rather than in Begin.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    ListReportHistoryResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListReportHistory(System.IAsyncResult result) {
      return base.Channel.EndListReportHistory(result);
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ServerInfoHeader EndListReportHistory(System.IAsyncResult result, out ReportHistorySnapshot[] ReportHistory) {
      ListReportHistoryResponse retVal = ((ReportingService2005Soap)(this)).EndListReportHistory(result);
      ReportHistory = retVal.ReportHistory;
      return retVal.ServerInfoHeader;
    }
    /// <summary>
    /// Begin handler given to InvokeAsync. inValues is the array built in ListReportHistoryAsync,
    /// so index 0 is the report path. Adding or reordering arguments there means changing these
    /// casts as well.
    /// </summary>
    private System.IAsyncResult OnBeginListReportHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
      string Report = ((string)(inValues[0]));
      return this.BeginListReportHistory(Report, callback, asyncState);
    }
    /// <summary>
    /// End handler given to InvokeAsync. GetDefaultValueForInitialization yields default(T), null
    /// for an array, and only gives the local a value before the out call overwrites it. The
    /// returned order, history first and header second, is what e.Results carries into the
    /// completed event arguments.
    /// </summary>
    private object[] OnEndListReportHistory(System.IAsyncResult result) {
      ReportHistorySnapshot[] ReportHistory = this.GetDefaultValueForInitialization<ReportHistorySnapshot[]>();
      ServerInfoHeader retVal = this.EndListReportHistory(result, out ReportHistory);
      return new object[] {
              ReportHistory,
              retVal};
    }
    /// <summary>
    /// Runs through the posted callback after the call has finished. With no subscriber the result
    /// is dropped without notice. state is the InvokeAsyncCompletedEventArgs that ClientBase
    /// builds: Results holds the array from OnEndListReportHistory, and Error carries any exception
    /// from the begin or end step instead of throwing it to the caller.
    /// </summary>
    private void OnListReportHistoryCompleted(object state) {
      if ((this.listReportHistoryCompletedHandler != null)) {
        System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
        this.listReportHistoryCompletedHandler(this, new ListReportHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
      }
    }
    /// <summary>
    /// Convenience overload that passes a null userState. Without a token, a handler cannot tell
    /// which of several overlapping calls has completed.
    /// </summary>
    public void ListReportHistoryAsync(string Report) {
      this.ListReportHistoryAsync(Report, null);
    }
    /// <summary>
    /// The delegates live in instance fields and are built once per client rather than once per
    /// call. The report path is boxed into a one-element array that OnBeginListReportHistory reads
    /// back at index 0.
    /// </summary>
    public void ListReportHistoryAsync(string Report, object userState) {
      if ((this.onBeginListReportHistoryDelegate == null)) {
        this.onBeginListReportHistoryDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginListReportHistory);
      }
      if ((this.onEndListReportHistoryDelegate == null)) {
        this.onEndListReportHistoryDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndListReportHistory);
      }
      if ((this.onListReportHistoryCompletedDelegate == null)) {
        this.onListReportHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListReportHistoryCompleted);
      }
      base.InvokeAsync(this.onBeginListReportHistoryDelegate, new object[] {
              Report}, this.onEndListReportHistoryDelegate, this.onListReportHistoryCompletedDelegate, userState);
    }
    /// <summary>
    /// Message-level delete of a history snapshot, forwarded straight to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    DeleteReportHistorySnapshotResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.DeleteReportHistorySnapshot(DeleteReportHistorySnapshotRequest request) {
      return base.Channel.DeleteReportHistorySnapshot(request);
    }
    /// <summary>
    /// Packs the batch header, report path and history id into the request. The response carries
    /// only a ServerInfoHeader, so this overload has no out parameter and returns just that header.
    /// </summary>
    public ServerInfoHeader DeleteReportHistorySnapshot(BatchHeader BatchHeader, string Report, string HistoryID) {
      DeleteReportHistorySnapshotRequest inValue = new DeleteReportHistorySnapshotRequest();
      inValue.BatchHeader = BatchHeader;
      inValue.Report = Report;
      inValue.HistoryID = HistoryID;
      DeleteReportHistorySnapshotResponse retVal = ((ReportingService2005Soap)(this)).DeleteReportHistorySnapshot(inValue);
      return retVal.ServerInfoHeader;
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginDeleteReportHistorySnapshot(DeleteReportHistorySnapshotRequest request, System.AsyncCallback callback, object asyncState) {
      return base.Channel.BeginDeleteReportHistorySnapshot(request, callback, asyncState);
    }
    /// <summary>
    /// Begin form of the snapshot delete. It fills the request fields exactly as the synchronous
    /// overload does, then starts the call through the interface cast.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginDeleteReportHistorySnapshot(BatchHeader BatchHeader, string Report, string HistoryID, System.AsyncCallback callback, object asyncState) {
      DeleteReportHistorySnapshotRequest inValue = new DeleteReportHistorySnapshotRequest();
      inValue.BatchHeader = BatchHeader;
      inValue.Report = Report;
      inValue.HistoryID = HistoryID;
      return ((ReportingService2005Soap)(this)).BeginDeleteReportHistorySnapshot(inValue, callback, asyncState);
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    DeleteReportHistorySnapshotResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndDeleteReportHistorySnapshot(System.IAsyncResult result) {
      return base.Channel.EndDeleteReportHistorySnapshot(result);
    }
    /// <summary>
    /// Returns only the header because the delete response has no other payload to unpack.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ServerInfoHeader EndDeleteReportHistorySnapshot(System.IAsyncResult result) {
      DeleteReportHistorySnapshotResponse retVal = ((ReportingService2005Soap)(this)).EndDeleteReportHistorySnapshot(result);
      return retVal.ServerInfoHeader;
    }
    /// <summary>
    /// Positions 0, 1 and 2 hold BatchHeader, Report and HistoryID, matching the array built in
    /// DeleteReportHistorySnapshotAsync. Report and HistoryID are both strings, so a swapped order
    /// would still cast and would send the id as the report path.
    /// </summary>
    private System.IAsyncResult OnBeginDeleteReportHistorySnapshot(object[] inValues, System.AsyncCallback callback, object asyncState) {
      BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
      string Report = ((string)(inValues[1]));
      string HistoryID = ((string)(inValues[2]));
      return this.BeginDeleteReportHistorySnapshot(BatchHeader, Report, HistoryID, callback, asyncState);
    }
    /// <summary>
    /// The result array holds only the header at index 0, since this operation has no out value.
    /// </summary>
    private object[] OnEndDeleteReportHistorySnapshot(System.IAsyncResult result) {
      ServerInfoHeader retVal = this.EndDeleteReportHistorySnapshot(result);
      return new object[] {
              retVal};
    }
    /// <summary>
    /// Wraps the ClientBase completion data in the operation's own event-args type and raises the
    /// delete-completed event, but only when a handler is attached.
    /// </summary>
    private void OnDeleteReportHistorySnapshotCompleted(object state) {
      if ((this.deleteReportHistorySnapshotCompletedHandler != null)) {
        System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
        this.deleteReportHistorySnapshotCompletedHandler(this, new DeleteReportHistorySnapshotCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
      }
    }
    public void DeleteReportHistorySnapshotAsync(BatchHeader BatchHeader, string Report, string HistoryID) {
      this.DeleteReportHistorySnapshotAsync(BatchHeader, Report, HistoryID, null);
    }
    /// <summary>
    /// Builds the begin, end and completed delegates lazily. It then queues the three arguments in
    /// the order OnBeginDeleteReportHistorySnapshot expects.
    /// </summary>
    public void DeleteReportHistorySnapshotAsync(BatchHeader BatchHeader, string Report, string HistoryID, object userState) {
      if ((this.onBeginDeleteReportHistorySnapshotDelegate == null)) {
        this.onBeginDeleteReportHistorySnapshotDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginDeleteReportHistorySnapshot);
      }
      if ((this.onEndDeleteReportHistorySnapshotDelegate == null)) {
        this.onEndDeleteReportHistorySnapshotDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndDeleteReportHistorySnapshot);
      }
      if ((this.onDeleteReportHistorySnapshotCompletedDelegate == null)) {
        this.onDeleteReportHistorySnapshotCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteReportHistorySnapshotCompleted);
      }
      base.InvokeAsync(this.onBeginDeleteReportHistorySnapshotDelegate, new object[] {
              BatchHeader,
              Report,
              HistoryID}, this.onEndDeleteReportHistorySnapshotDelegate, this.onDeleteReportHistorySnapshotCompletedDelegate, userState);
    }
    /// <summary>
    /// Message-level catalog search, forwarded to the channel unchanged.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    FindItemsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.FindItems(FindItemsRequest request) {
      return base.Channel.FindItems(request);
    }
    /// <summary>
    /// Search form. Folder, operator and condition array go into the request as given, Items
    /// receives the array held by the response, and the header is returned. The conditions array is
    /// stored by reference, not copied, before the call is made.
    /// </summary>
    public ServerInfoHeader FindItems(string Folder, BooleanOperatorEnum BooleanOperator, SearchCondition[] Conditions, out CatalogItem[] Items) {
      FindItemsRequest inValue = new FindItemsRequest();
      inValue.Folder = Folder;
      inValue.BooleanOperator = BooleanOperator;
      inValue.Conditions = Conditions;
      FindItemsResponse retVal = ((ReportingService2005Soap)(this)).FindItems(inValue);
      Items = retVal.Items;
      return retVal.ServerInfoHeader;
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginFindItems(FindItemsRequest request, System.AsyncCallback callback, object asyncState) {
      return base.Channel.BeginFindItems(request, callback, asyncState);
    }
    /// <summary>
    /// Begin form of the search. It fills the same three request fields as the synchronous overload
    /// and leaves Items to be collected by EndFindItems.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginFindItems(string Folder, BooleanOperatorEnum BooleanOperator, SearchCondition[] Conditions, System.AsyncCallback callback, object asyncState) {
      FindItemsRequest inValue = new FindItemsRequest();
      inValue.Folder = Folder;
      inValue.BooleanOperator = BooleanOperator;
      inValue.Conditions = Conditions;
      return ((ReportingService2005Soap)(this)).BeginFindItems(inValue, callback, asyncState);
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    FindItemsResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndFindItems(System.IAsyncResult result) {
      return base.Channel.EndFindItems(result);
    }
    /// <summary>
    /// Collects the search response and splits it into the out Items array and the returned header.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ServerInfoHeader EndFindItems(System.IAsyncResult result, out CatalogItem[] Items) {
      FindItemsResponse retVal = ((ReportingService2005Soap)(this)).EndFindItems(result);
      Items = retVal.Items;
      return retVal.ServerInfoHeader;
    }
    /// <summary>
    /// Index 1 holds the BooleanOperatorEnum value that FindItemsAsync boxed into the object array;
    /// the cast here unboxes it. Index 2 is the condition array, which is passed on as is.
    /// </summary>
    private System.IAsyncResult OnBeginFindItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
      string Folder = ((string)(inValues[0]));
      BooleanOperatorEnum BooleanOperator = ((BooleanOperatorEnum)(inValues[1]));
      SearchCondition[] Conditions = ((SearchCondition[])(inValues[2]));
      return this.BeginFindItems(Folder, BooleanOperator, Conditions, callback, asyncState);
    }
    /// <summary>
    /// Items starts as default (null) only to satisfy the out call. The array returned to
    /// InvokeAsync is ordered items first and header second.
    /// </summary>
    private object[] OnEndFindItems(System.IAsyncResult result) {
      CatalogItem[] Items = this.GetDefaultValueForInitialization<CatalogItem[]>();
      ServerInfoHeader retVal = this.EndFindItems(result, out Items);
      return new object[] {
              Items,
              retVal};
    }
    /// <summary>
    /// Raises the find-completed event with the result array, error, cancel flag and user state
    /// from ClientBase, or does nothing when no handler is attached.
    /// </summary>
    private void OnFindItemsCompleted(object state) {
      if ((this.findItemsCompletedHandler != null)) {
        System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
        this.findItemsCompletedHandler(this, new FindItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
      }
    }
    public void FindItemsAsync(string Folder, BooleanOperatorEnum BooleanOperator, SearchCondition[] Conditions) {
      this.FindItemsAsync(Folder, BooleanOperator, Conditions, null);
    }
    /// <summary>
    /// The argument array order here, folder, operator, conditions, must match the casts in
    /// OnBeginFindItems.
    /// </summary>
    public void FindItemsAsync(string Folder, BooleanOperatorEnum BooleanOperator, SearchCondition[] Conditions, object userState) {
      if ((this.onBeginFindItemsDelegate == null)) {
        this.onBeginFindItemsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginFindItems);
      }
      if ((this.onEndFindItemsDelegate == null)) {
        this.onEndFindItemsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndFindItems);
      }
      if ((this.onFindItemsCompletedDelegate == null)) {
        this.onFindItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindItemsCompleted);
      }
      base.InvokeAsync(this.onBeginFindItemsDelegate, new object[] {
              Folder,
              BooleanOperator,
              Conditions}, this.onEndFindItemsDelegate, this.onFindItemsCompletedDelegate, userState);
    }
    /// <summary>
    /// Message-level schedule creation, forwarded to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    CreateScheduleResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.CreateSchedule(CreateScheduleRequest request) {
      return base.Channel.CreateSchedule(request);
    }
    /// <summary>
    /// Sends the batch header, name and definition. The out ScheduleID is read from the response,
    /// so a caller gets the identifier needed later by DeleteSchedule, SetScheduleProperties and
    /// GetScheduleProperties.
    /// </summary>
    public ServerInfoHeader CreateSchedule(BatchHeader BatchHeader, string Name, ScheduleDefinition ScheduleDefinition, out string ScheduleID) {
      CreateScheduleRequest inValue = new CreateScheduleRequest();
      inValue.BatchHeader = BatchHeader;
      inValue.Name = Name;
      inValue.ScheduleDefinition = ScheduleDefinition;
      CreateScheduleResponse retVal = ((ReportingService2005Soap)(this)).CreateSchedule(inValue);
      ScheduleID = retVal.ScheduleID;
      return retVal.ServerInfoHeader;
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginCreateSchedule(CreateScheduleRequest request, System.AsyncCallback callback, object asyncState) {
      return base.Channel.BeginCreateSchedule(request, callback, asyncState);
    }
    /// <summary>
    /// Begin form of schedule creation. The new identifier is only available from EndCreateSchedule
    /// once the call completes.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginCreateSchedule(BatchHeader BatchHeader, string Name, ScheduleDefinition ScheduleDefinition, System.AsyncCallback callback, object asyncState) {
      CreateScheduleRequest inValue = new CreateScheduleRequest();
      inValue.BatchHeader = BatchHeader;
      inValue.Name = Name;
      inValue.ScheduleDefinition = ScheduleDefinition;
      return ((ReportingService2005Soap)(this)).BeginCreateSchedule(inValue, callback, asyncState);
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    CreateScheduleResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndCreateSchedule(System.IAsyncResult result) {
      return base.Channel.EndCreateSchedule(result);
    }
    /// <summary>
    /// Returns the header and reads ScheduleID from the completed response, mirroring the
    /// synchronous overload.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ServerInfoHeader EndCreateSchedule(System.IAsyncResult result, out string ScheduleID) {
      CreateScheduleResponse retVal = ((ReportingService2005Soap)(this)).EndCreateSchedule(result);
      ScheduleID = retVal.ScheduleID;
      return retVal.ServerInfoHeader;
    }
    /// <summary>
    /// Reads BatchHeader, Name and ScheduleDefinition back from positions 0 to 2, in the order
    /// CreateScheduleAsync packed them.
    /// </summary>
    private System.IAsyncResult OnBeginCreateSchedule(object[] inValues, System.AsyncCallback callback, object asyncState) {
      BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
      string Name = ((string)(inValues[1]));
      ScheduleDefinition ScheduleDefinition = ((ScheduleDefinition)(inValues[2]));
      return this.BeginCreateSchedule(BatchHeader, Name, ScheduleDefinition, callback, asyncState);
    }
    /// <summary>
    /// ScheduleID starts as default(string), which is null, until the out call fills it. The
    /// identifier is placed before the header in the result array.
    /// </summary>
    private object[] OnEndCreateSchedule(System.IAsyncResult result) {
      string ScheduleID = this.GetDefaultValueForInitialization<string>();
      ServerInfoHeader retVal = this.EndCreateSchedule(result, out ScheduleID);
      return new object[] {
              ScheduleID,
              retVal};
    }
    /// <summary>
    /// Passes the completion data, including the new identifier in Results, to the create-completed
    /// event when a handler is attached.
    /// </summary>
    private void OnCreateScheduleCompleted(object state) {
      if ((this.createScheduleCompletedHandler != null)) {
        System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
        this.createScheduleCompletedHandler(this, new CreateScheduleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
      }
    }
    public void CreateScheduleAsync(BatchHeader BatchHeader, string Name, ScheduleDefinition ScheduleDefinition) {
      this.CreateScheduleAsync(BatchHeader, Name, ScheduleDefinition, null);
    }
    /// <summary>
    /// Packs the three arguments in the order OnBeginCreateSchedule reads them, after making sure
    /// all three delegates exist.
    /// </summary>
    public void CreateScheduleAsync(BatchHeader BatchHeader, string Name, ScheduleDefinition ScheduleDefinition, object userState) {
      if ((this.onBeginCreateScheduleDelegate == null)) {
        this.onBeginCreateScheduleDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateSchedule);
      }
      if ((this.onEndCreateScheduleDelegate == null)) {
        this.onEndCreateScheduleDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateSchedule);
      }
      if ((this.onCreateScheduleCompletedDelegate == null)) {
        this.onCreateScheduleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateScheduleCompleted);
      }
      base.InvokeAsync(this.onBeginCreateScheduleDelegate, new object[] {
              BatchHeader,
              Name,
              ScheduleDefinition}, this.onEndCreateScheduleDelegate, this.onCreateScheduleCompletedDelegate, userState);
    }
    /// <summary>
    /// Message-level schedule deletion, forwarded to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    DeleteScheduleResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.DeleteSchedule(DeleteScheduleRequest request) {
      return base.Channel.DeleteSchedule(request);
    }
    /// <summary>
    /// Sends the batch header and schedule identifier. The response has no payload beyond the
    /// header, which is returned.
    /// </summary>
    public ServerInfoHeader DeleteSchedule(BatchHeader BatchHeader, string ScheduleID) {
      DeleteScheduleRequest inValue = new DeleteScheduleRequest();
      inValue.BatchHeader = BatchHeader;
      inValue.ScheduleID = ScheduleID;
      DeleteScheduleResponse retVal = ((ReportingService2005Soap)(this)).DeleteSchedule(inValue);
      return retVal.ServerInfoHeader;
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginDeleteSchedule(DeleteScheduleRequest request, System.AsyncCallback callback, object asyncState) {
      return base.Channel.BeginDeleteSchedule(request, callback, asyncState);
    }
    /// <summary>
    /// Begin form of the delete. It fills the same two request fields as the synchronous overload.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginDeleteSchedule(BatchHeader BatchHeader, string ScheduleID, System.AsyncCallback callback, object asyncState) {
      DeleteScheduleRequest inValue = new DeleteScheduleRequest();
      inValue.BatchHeader = BatchHeader;
      inValue.ScheduleID = ScheduleID;
      return ((ReportingService2005Soap)(this)).BeginDeleteSchedule(inValue, callback, asyncState);
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    DeleteScheduleResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndDeleteSchedule(System.IAsyncResult result) {
      return base.Channel.EndDeleteSchedule(result);
    }
    /// <summary>
    /// Returns only the header once the delete has completed.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ServerInfoHeader EndDeleteSchedule(System.IAsyncResult result) {
      DeleteScheduleResponse retVal = ((ReportingService2005Soap)(this)).EndDeleteSchedule(result);
      return retVal.ServerInfoHeader;
    }
    /// <summary>
    /// Index 0 is the batch header and index 1 the schedule identifier, as packed by
    /// DeleteScheduleAsync.
    /// </summary>
    private System.IAsyncResult OnBeginDeleteSchedule(object[] inValues, System.AsyncCallback callback, object asyncState) {
      BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
      string ScheduleID = ((string)(inValues[1]));
      return this.BeginDeleteSchedule(BatchHeader, ScheduleID, callback, asyncState);
    }
    /// <summary>
    /// A single-element result array, because the delete yields no out value.
    /// </summary>
    private object[] OnEndDeleteSchedule(System.IAsyncResult result) {
      ServerInfoHeader retVal = this.EndDeleteSchedule(result);
      return new object[] {
              retVal};
    }
    /// <summary>
    /// Raises the delete-schedule-completed event only when a handler is attached; any error from
    /// the call arrives through e.Error.
    /// </summary>
    private void OnDeleteScheduleCompleted(object state) {
      if ((this.deleteScheduleCompletedHandler != null)) {
        System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
        this.deleteScheduleCompletedHandler(this, new DeleteScheduleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
      }
    }
    public void DeleteScheduleAsync(BatchHeader BatchHeader, string ScheduleID) {
      this.DeleteScheduleAsync(BatchHeader, ScheduleID, null);
    }
    /// <summary>
    /// Two-argument packing; the order must match OnBeginDeleteSchedule.
    /// </summary>
    public void DeleteScheduleAsync(BatchHeader BatchHeader, string ScheduleID, object userState) {
      if ((this.onBeginDeleteScheduleDelegate == null)) {
        this.onBeginDeleteScheduleDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginDeleteSchedule);
      }
      if ((this.onEndDeleteScheduleDelegate == null)) {
        this.onEndDeleteScheduleDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndDeleteSchedule);
      }
      if ((this.onDeleteScheduleCompletedDelegate == null)) {
        this.onDeleteScheduleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteScheduleCompleted);
      }
      base.InvokeAsync(this.onBeginDeleteScheduleDelegate, new object[] {
              BatchHeader,
              ScheduleID}, this.onEndDeleteScheduleDelegate, this.onDeleteScheduleCompletedDelegate, userState);
    }
    /// <summary>
    /// Message-level update of a schedule's properties, forwarded to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    SetSchedulePropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.SetScheduleProperties(SetSchedulePropertiesRequest request) {
      return base.Channel.SetScheduleProperties(request);
    }
    /// <summary>
    /// Copies all four arguments into the request. Name and ScheduleID are both strings, so passing
    /// them in the wrong order compiles and sends each into the other's field.
    /// </summary>
    public ServerInfoHeader SetScheduleProperties(BatchHeader BatchHeader, string Name, string ScheduleID, ScheduleDefinition ScheduleDefinition) {
      SetSchedulePropertiesRequest inValue = new SetSchedulePropertiesRequest();
      inValue.BatchHeader = BatchHeader;
      inValue.Name = Name;
      inValue.ScheduleID = ScheduleID;
      inValue.ScheduleDefinition = ScheduleDefinition;
      SetSchedulePropertiesResponse retVal = ((ReportingService2005Soap)(this)).SetScheduleProperties(inValue);
      return retVal.ServerInfoHeader;
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginSetScheduleProperties(SetSchedulePropertiesRequest request, System.AsyncCallback callback, object asyncState) {
      return base.Channel.BeginSetScheduleProperties(request, callback, asyncState);
    }
    /// <summary>
    /// Begin form of the update, filling the same four request fields as the synchronous overload.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginSetScheduleProperties(BatchHeader BatchHeader, string Name, string ScheduleID, ScheduleDefinition ScheduleDefinition, System.AsyncCallback callback, object asyncState) {
      SetSchedulePropertiesRequest inValue = new SetSchedulePropertiesRequest();
      inValue.BatchHeader = BatchHeader;
      inValue.Name = Name;
      inValue.ScheduleID = ScheduleID;
      inValue.ScheduleDefinition = ScheduleDefinition;
      return ((ReportingService2005Soap)(this)).BeginSetScheduleProperties(inValue, callback, asyncState);
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    SetSchedulePropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndSetScheduleProperties(System.IAsyncResult result) {
      return base.Channel.EndSetScheduleProperties(result);
    }
    /// <summary>
    /// Returns only the header because the update response carries nothing else.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ServerInfoHeader EndSetScheduleProperties(System.IAsyncResult result) {
      SetSchedulePropertiesResponse retVal = ((ReportingService2005Soap)(this)).EndSetScheduleProperties(result);
      return retVal.ServerInfoHeader;
    }
    /// <summary>
    /// Name at index 1 and ScheduleID at index 2 are both strings, so these casts cannot catch a
    /// swapped order in the array built by SetSchedulePropertiesAsync.
    /// </summary>
    private System.IAsyncResult OnBeginSetScheduleProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
      BatchHeader BatchHeader = ((BatchHeader)(inValues[0]));
      string Name = ((string)(inValues[1]));
      string ScheduleID = ((string)(inValues[2]));
      ScheduleDefinition ScheduleDefinition = ((ScheduleDefinition)(inValues[3]));
      return this.BeginSetScheduleProperties(BatchHeader, Name, ScheduleID, ScheduleDefinition, callback, asyncState);
    }
    /// <summary>
    /// Only the header comes back, at index 0 of the result array.
    /// </summary>
    private object[] OnEndSetScheduleProperties(System.IAsyncResult result) {
      ServerInfoHeader retVal = this.EndSetScheduleProperties(result);
      return new object[] {
              retVal};
    }
    /// <summary>
    /// Forwards the completion data to the set-properties-completed event when a handler is
    /// attached, and otherwise discards it.
    /// </summary>
    private void OnSetSchedulePropertiesCompleted(object state) {
      if ((this.setSchedulePropertiesCompletedHandler != null)) {
        System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
        this.setSchedulePropertiesCompletedHandler(this, new SetSchedulePropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
      }
    }
    public void SetSchedulePropertiesAsync(BatchHeader BatchHeader, string Name, string ScheduleID, ScheduleDefinition ScheduleDefinition) {
      this.SetSchedulePropertiesAsync(BatchHeader, Name, ScheduleID, ScheduleDefinition, null);
    }
    /// <summary>
    /// Packs four arguments in the order BatchHeader, Name, ScheduleID, ScheduleDefinition, which
    /// is the order OnBeginSetScheduleProperties reads them.
    /// </summary>
    public void SetSchedulePropertiesAsync(BatchHeader BatchHeader, string Name, string ScheduleID, ScheduleDefinition ScheduleDefinition, object userState) {
      if ((this.onBeginSetSchedulePropertiesDelegate == null)) {
        this.onBeginSetSchedulePropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetScheduleProperties);
      }
      if ((this.onEndSetSchedulePropertiesDelegate == null)) {
        this.onEndSetSchedulePropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetScheduleProperties);
      }
      if ((this.onSetSchedulePropertiesCompletedDelegate == null)) {
        this.onSetSchedulePropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSchedulePropertiesCompleted);
      }
      base.InvokeAsync(this.onBeginSetSchedulePropertiesDelegate, new object[] {
              BatchHeader,
              Name,
              ScheduleID,
              ScheduleDefinition}, this.onEndSetSchedulePropertiesDelegate, this.onSetSchedulePropertiesCompletedDelegate, userState);
    }
    /// <summary>
    /// Message-level read of a schedule's properties, forwarded to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetSchedulePropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetScheduleProperties(GetSchedulePropertiesRequest request) {
      return base.Channel.GetScheduleProperties(request);
    }
    /// <summary>
    /// Sends only the schedule identifier. The out Schedule is read from the response and the
    /// header is returned.
    /// </summary>
    public ServerInfoHeader GetScheduleProperties(string ScheduleID, out Schedule Schedule) {
      GetSchedulePropertiesRequest inValue = new GetSchedulePropertiesRequest();
      inValue.ScheduleID = ScheduleID;
      GetSchedulePropertiesResponse retVal = ((ReportingService2005Soap)(this)).GetScheduleProperties(inValue);
      Schedule = retVal.Schedule;
      return retVal.ServerInfoHeader;
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetScheduleProperties(GetSchedulePropertiesRequest request, System.AsyncCallback callback, object asyncState) {
      return base.Channel.BeginGetScheduleProperties(request, callback, asyncState);
    }
    /// <summary>
    /// Begin form of the read. The schedule itself is only available through
    /// EndGetScheduleProperties.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetScheduleProperties(string ScheduleID, System.AsyncCallback callback, object asyncState) {
      GetSchedulePropertiesRequest inValue = new GetSchedulePropertiesRequest();
      inValue.ScheduleID = ScheduleID;
      return ((ReportingService2005Soap)(this)).BeginGetScheduleProperties(inValue, callback, asyncState);
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetSchedulePropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetScheduleProperties(System.IAsyncResult result) {
      return base.Channel.EndGetScheduleProperties(result);
    }
    /// <summary>
    /// Splits the completed response into the out Schedule and the returned header.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ServerInfoHeader EndGetScheduleProperties(System.IAsyncResult result, out Schedule Schedule) {
      GetSchedulePropertiesResponse retVal = ((ReportingService2005Soap)(this)).EndGetScheduleProperties(result);
      Schedule = retVal.Schedule;
      return retVal.ServerInfoHeader;
    }
    /// <summary>
    /// Index 0 is the schedule identifier, the only argument this operation takes.
    /// </summary>
    private System.IAsyncResult OnBeginGetScheduleProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
      string ScheduleID = ((string)(inValues[0]));
      return this.BeginGetScheduleProperties(ScheduleID, callback, asyncState);
    }
    /// <summary>
    /// Schedule starts as default(Schedule) only so the out call has an assigned local. The result
    /// array puts the schedule before the header.
    /// </summary>
    private object[] OnEndGetScheduleProperties(System.IAsyncResult result) {
      Schedule Schedule = this.GetDefaultValueForInitialization<Schedule>();
      ServerInfoHeader retVal = this.EndGetScheduleProperties(result, out Schedule);
      return new object[] {
              Schedule,
              retVal};
    }
    /// <summary>
    /// Raises the get-properties-completed event with the result array, error, cancel flag and user
    /// state, or drops the result when nobody is subscribed.
    /// </summary>
    private void OnGetSchedulePropertiesCompleted(object state) {
      if ((this.getSchedulePropertiesCompletedHandler != null)) {
        System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
        this.getSchedulePropertiesCompletedHandler(this, new GetSchedulePropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
      }
    }
    /// <summary>
    /// Convenience overload that forwards with a null userState.
    /// </summary>
    public void GetSchedulePropertiesAsync(string ScheduleID) {
      this.GetSchedulePropertiesAsync(ScheduleID, null);
    }
  }
}
