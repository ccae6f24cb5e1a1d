/*
 * Declares the public completion events of the client, one for each of these asynchronous
 * operations: report links, render resources, execution and cache options, execution snapshots,
 * cache flushing, jobs, data sources and report history. Each event is typed with its own
 * EventHandler<T>, so a handler receives an arguments object specific to that operation rather
 * than a shared base type. The class is partial, so these events belong to the same
 * ClientBase-derived client whose other part holds the operation methods and completion callbacks.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        /// <summary>
        /// A field-like event is null until a handler is attached. Whatever raises one of these
        /// events must therefore test it for null first, as the completion callbacks in the other
        /// part of the class do for their own events.
        /// </summary>
        public event System.EventHandler<GetReportLinkCompletedEventArgs> GetReportLinkCompleted;
        
        public event System.EventHandler<SetReportLinkCompletedEventArgs> SetReportLinkCompleted;
        
        public event System.EventHandler<GetRenderResourceCompletedEventArgs> GetRenderResourceCompleted;
        
        public event System.EventHandler<SetExecutionOptionsCompletedEventArgs> SetExecutionOptionsCompleted;
        
        public event System.EventHandler<GetExecutionOptionsCompletedEventArgs> GetExecutionOptionsCompleted;
        
        public event System.EventHandler<SetCacheOptionsCompletedEventArgs> SetCacheOptionsCompleted;
        
        public event System.EventHandler<GetCacheOptionsCompletedEventArgs> GetCacheOptionsCompleted;
        
        public event System.EventHandler<UpdateReportExecutionSnapshotCompletedEventArgs> UpdateReportExecutionSnapshotCompleted;
        
        public event System.EventHandler<FlushCacheCompletedEventArgs> FlushCacheCompleted;
        
        public event System.EventHandler<ListJobsCompletedEventArgs> ListJobsCompleted;
        
        public event System.EventHandler<CancelJobCompletedEventArgs> CancelJobCompleted;
        
        public event System.EventHandler<CreateDataSourceCompletedEventArgs> CreateDataSourceCompleted;
        
        public event System.EventHandler<GetDataSourceContentsCompletedEventArgs> GetDataSourceContentsCompleted;
        
        public event System.EventHandler<SetDataSourceContentsCompletedEventArgs> SetDataSourceContentsCompleted;
        
        public event System.EventHandler<EnableDataSourceCompletedEventArgs> EnableDataSourceCompleted;
        
        public event System.EventHandler<DisableDataSourceCompletedEventArgs> DisableDataSourceCompleted;
        
        public event System.EventHandler<SetItemDataSourcesCompletedEventArgs> SetItemDataSourcesCompleted;
        
        public event System.EventHandler<GetItemDataSourcesCompletedEventArgs> GetItemDataSourcesCompleted;
        
        public event System.EventHandler<GetItemDataSourcePromptsCompletedEventArgs> GetItemDataSourcePromptsCompleted;
        
        public event System.EventHandler<CreateReportHistorySnapshotCompletedEventArgs> CreateReportHistorySnapshotCompleted;
        
        public event System.EventHandler<SetReportHistoryOptionsCompletedEventArgs> SetReportHistoryOptionsCompleted;
        
        public event System.EventHandler<GetReportHistoryOptionsCompletedEventArgs> GetReportHistoryOptionsCompleted;

        /// <summary>
        /// Attach a handler before starting the matching asynchronous call. Under the null-check
        /// pattern that the completion callbacks use, a completion that arrives while no handler is
        /// attached has nothing to deliver its result to.
        /// </summary>
        public event System.EventHandler<SetReportHistoryLimitCompletedEventArgs> SetReportHistoryLimitCompleted;
    }
}
