#pragma warning disable 1591

namespace C1.Win.ImportServices.ReportingService4 {
    using System.Xml.Serialization;
    
    
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        
        /// <summary>
        /// Each Completed event forwards add and remove to a backing delegate field declared
        /// elsewhere in this partial class. Every event has its own field, so a handler added here
        /// is never raised for another operation. Removing a handler that was never added leaves
        /// the field unchanged, since delegate removal ignores a missing entry.
        /// </summary>
        public event System.EventHandler<ListSecureMethodsCompletedEventArgs> ListSecureMethodsCompleted {
            add { wf += value; }
            remove { wf -= value; }
        }
        
        /// <summary>
        /// The batch events (create, cancel, execute) are separate: subscribing to one does not
        /// report completion of the other two.
        /// </summary>
        public event System.EventHandler<CreateBatchCompletedEventArgs> CreateBatchCompleted {
            add { wg += value; }
            remove { wg -= value; }
        }
        
        public event System.EventHandler<CancelBatchCompletedEventArgs> CancelBatchCompleted {
            add { wh += value; }
            remove { wh -= value; }
        }
        
        public event System.EventHandler<ExecuteBatchCompletedEventArgs> ExecuteBatchCompleted {
            add { wi += value; }
            remove { wi -= value; }
        }
        
        public event System.EventHandler<GetSystemPropertiesCompletedEventArgs> GetSystemPropertiesCompleted {
            add { wj += value; }
            remove { wj -= value; }
        }
        
        public event System.EventHandler<SetSystemPropertiesCompletedEventArgs> SetSystemPropertiesCompleted {
            add { wk += value; }
            remove { wk -= value; }
        }
        
        public event System.EventHandler<DeleteItemCompletedEventArgs> DeleteItemCompleted {
            add { wl += value; }
            remove { wl -= value; }
        }
        
        public event System.EventHandler<MoveItemCompletedEventArgs> MoveItemCompleted {
            add { wm += value; }
            remove { wm -= value; }
        }
        
        public event System.EventHandler<ListChildrenCompletedEventArgs> ListChildrenCompleted {
            add { wn += value; }
            remove { wn -= value; }
        }
        
        public event System.EventHandler<ListDependentItemsCompletedEventArgs> ListDependentItemsCompleted {
            add { wo += value; }
            remove { wo -= value; }
        }
        
        /// <summary>
        /// Get and set pairs have distinct fields; a SetPropertiesCompleted subscriber does not
        /// hear GetPropertiesCompleted.
        /// </summary>
        public event System.EventHandler<GetPropertiesCompletedEventArgs> GetPropertiesCompleted {
            add { wp += value; }
            remove { wp -= value; }
        }
        
        public event System.EventHandler<SetPropertiesCompletedEventArgs> SetPropertiesCompleted {
            add { wq += value; }
            remove { wq -= value; }
        }
        
        public event System.EventHandler<GetItemTypeCompletedEventArgs> GetItemTypeCompleted {
            add { wr += value; }
            remove { wr -= value; }
        }
        
        public event System.EventHandler<CreateFolderCompletedEventArgs> CreateFolderCompleted {
            add { ws += value; }
            remove { ws -= value; }
        }
        
        public event System.EventHandler<CreateReportCompletedEventArgs> CreateReportCompleted {
            add { wt += value; }
            remove { wt -= value; }
        }
        
        public event System.EventHandler<GetReportDefinitionCompletedEventArgs> GetReportDefinitionCompleted {
            add { wu += value; }
            remove { wu -= value; }
        }
        
        public event System.EventHandler<SetReportDefinitionCompletedEventArgs> SetReportDefinitionCompleted {
            add { wv += value; }
            remove { wv -= value; }
        }
        
        public event System.EventHandler<CreateResourceCompletedEventArgs> CreateResourceCompleted {
            add { ww += value; }
            remove { ww -= value; }
        }
        
        public event System.EventHandler<SetResourceContentsCompletedEventArgs> SetResourceContentsCompleted {
            add { wx += value; }
            remove { wx -= value; }
        }
        
        public event System.EventHandler<GetResourceContentsCompletedEventArgs> GetResourceContentsCompleted {
            add { wy += value; }
            remove { wy -= value; }
        }
        
        public event System.EventHandler<GetReportParametersCompletedEventArgs> GetReportParametersCompleted {
            add { wz += value; }
            remove { wz -= value; }
        }
        
        /// <summary>
        /// The backing field names continue past the earlier sequence here; keep each event paired
        /// with its own field when adding or reordering events.
        /// </summary>
        public event System.EventHandler<SetReportParametersCompletedEventArgs> SetReportParametersCompleted {
            add { xa += value; }
            remove { xa -= value; }
        }
        
        public event System.EventHandler<CreateLinkedReportCompletedEventArgs> CreateLinkedReportCompleted {
            add { xb += value; }
            remove { xb -= value; }
        }
        
        /// <summary>
        /// Uses the default endpoint from the application's configuration; WCF throws if the
        /// configuration holds no endpoint for this contract, or more than one.
        /// </summary>
        public ReportingService2005SoapClient() {
        }
        
        /// <summary>
        /// The name must match an endpoint element in configuration, or construction fails.
        /// </summary>
        public ReportingService2005SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The address string overrides the configured address while the binding still comes from
        /// the named configuration.
        /// </summary>
        public ReportingService2005SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ReportingService2005SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration file, so the caller must give a binding whose message settings
        /// match the server's SOAP endpoint.
        /// </summary>
        public ReportingService2005SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    }
}

#pragma warning restore 1591
