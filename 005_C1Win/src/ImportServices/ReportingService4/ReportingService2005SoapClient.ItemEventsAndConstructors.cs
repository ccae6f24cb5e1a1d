#pragma warning disable 1591

namespace C1.Win.ImportServices.ReportingService4 {
    using System.Xml.Serialization;
    
    
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        
        /// <summary>
        /// Explicit accessors keep subscribers in listSecureMethodsCompletedHandler instead of an
        /// implicit backing field. The += combines delegates, so subscribing the same handler twice
        /// makes it run twice, and -= removes only its last occurrence, doing nothing if that
        /// handler was never added.
        /// </summary>
        public event System.EventHandler<ListSecureMethodsCompletedEventArgs> ListSecureMethodsCompleted {
            add { listSecureMethodsCompletedHandler += value; }
            remove { listSecureMethodsCompletedHandler -= value; }
        }
        
        /// <summary>
        /// Every event below follows the same pattern, and each accessor touches only its own
        /// handler field, so subscribing here leaves every other event's subscriber list unchanged.
        /// </summary>
        public event System.EventHandler<CreateBatchCompletedEventArgs> CreateBatchCompleted {
            add { createBatchCompletedHandler += value; }
            remove { createBatchCompletedHandler -= value; }
        }
        
        public event System.EventHandler<CancelBatchCompletedEventArgs> CancelBatchCompleted {
            add { cancelBatchCompletedHandler += value; }
            remove { cancelBatchCompletedHandler -= value; }
        }
        
        public event System.EventHandler<ExecuteBatchCompletedEventArgs> ExecuteBatchCompleted {
            add { executeBatchCompletedHandler += value; }
            remove { executeBatchCompletedHandler -= value; }
        }
        
        public event System.EventHandler<GetSystemPropertiesCompletedEventArgs> GetSystemPropertiesCompleted {
            add { getSystemPropertiesCompletedHandler += value; }
            remove { getSystemPropertiesCompletedHandler -= value; }
        }
        
        public event System.EventHandler<SetSystemPropertiesCompletedEventArgs> SetSystemPropertiesCompleted {
            add { setSystemPropertiesCompletedHandler += value; }
            remove { setSystemPropertiesCompletedHandler -= value; }
        }
        
        /// <summary>
        /// Passing null to add leaves the list as it was, because combining with null returns the
        /// original delegate. Removing the last remaining subscriber sets the field back to null.
        /// </summary>
        public event System.EventHandler<DeleteItemCompletedEventArgs> DeleteItemCompleted {
            add { deleteItemCompletedHandler += value; }
            remove { deleteItemCompletedHandler -= value; }
        }
        
        public event System.EventHandler<MoveItemCompletedEventArgs> MoveItemCompleted {
            add { moveItemCompletedHandler += value; }
            remove { moveItemCompletedHandler -= value; }
        }
        
        public event System.EventHandler<ListChildrenCompletedEventArgs> ListChildrenCompleted {
            add { listChildrenCompletedHandler += value; }
            remove { listChildrenCompletedHandler -= value; }
        }
        
        public event System.EventHandler<ListDependentItemsCompletedEventArgs> ListDependentItemsCompleted {
            add { listDependentItemsCompletedHandler += value; }
            remove { listDependentItemsCompletedHandler -= value; }
        }
        
        public event System.EventHandler<GetPropertiesCompletedEventArgs> GetPropertiesCompleted {
            add { getPropertiesCompletedHandler += value; }
            remove { getPropertiesCompletedHandler -= value; }
        }
        
        public event System.EventHandler<SetPropertiesCompletedEventArgs> SetPropertiesCompleted {
            add { setPropertiesCompletedHandler += value; }
            remove { setPropertiesCompletedHandler -= value; }
        }
        
        public event System.EventHandler<GetItemTypeCompletedEventArgs> GetItemTypeCompleted {
            add { getItemTypeCompletedHandler += value; }
            remove { getItemTypeCompletedHandler -= value; }
        }
        
        public event System.EventHandler<CreateFolderCompletedEventArgs> CreateFolderCompleted {
            add { createFolderCompletedHandler += value; }
            remove { createFolderCompletedHandler -= value; }
        }
        
        public event System.EventHandler<CreateReportCompletedEventArgs> CreateReportCompleted {
            add { createReportCompletedHandler += value; }
            remove { createReportCompletedHandler -= value; }
        }
        
        public event System.EventHandler<GetReportDefinitionCompletedEventArgs> GetReportDefinitionCompleted {
            add { getReportDefinitionCompletedHandler += value; }
            remove { getReportDefinitionCompletedHandler -= value; }
        }
        
        public event System.EventHandler<SetReportDefinitionCompletedEventArgs> SetReportDefinitionCompleted {
            add { setReportDefinitionCompletedHandler += value; }
            remove { setReportDefinitionCompletedHandler -= value; }
        }
        
        public event System.EventHandler<CreateResourceCompletedEventArgs> CreateResourceCompleted {
            add { createResourceCompletedHandler += value; }
            remove { createResourceCompletedHandler -= value; }
        }
        
        public event System.EventHandler<SetResourceContentsCompletedEventArgs> SetResourceContentsCompleted {
            add { setResourceContentsCompletedHandler += value; }
            remove { setResourceContentsCompletedHandler -= value; }
        }
        
        public event System.EventHandler<GetResourceContentsCompletedEventArgs> GetResourceContentsCompleted {
            add { getResourceContentsCompletedHandler += value; }
            remove { getResourceContentsCompletedHandler -= value; }
        }
        
        public event System.EventHandler<GetReportParametersCompletedEventArgs> GetReportParametersCompleted {
            add { getReportParametersCompletedHandler += value; }
            remove { getReportParametersCompletedHandler -= value; }
        }
        
        public event System.EventHandler<SetReportParametersCompletedEventArgs> SetReportParametersCompleted {
            add { setReportParametersCompletedHandler += value; }
            remove { setReportParametersCompletedHandler -= value; }
        }
        
        public event System.EventHandler<CreateLinkedReportCompletedEventArgs> CreateLinkedReportCompleted {
            add { createLinkedReportCompletedHandler += value; }
            remove { createLinkedReportCompletedHandler -= value; }
        }
        
        /// <summary>
        /// Relies on ClientBase to read the endpoint for this contract from the application
        /// configuration file. Creation fails if the configuration defines no endpoint for the
        /// contract, or defines more than one without a name to choose between them.
        /// </summary>
        public ReportingService2005SoapClient() {
        }
        
        /// <summary>
        /// endpointConfigurationName must match the name of a client endpoint element configured
        /// for this contract, and both the binding and the address come from that element.
        /// </summary>
        public ReportingService2005SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The string is parsed as a URI and replaces the configured address while keeping the
        /// configured binding. For example, the same settings can be pointed at a different server.
        /// A malformed URI string throws when the client is built.
        /// </summary>
        public ReportingService2005SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// This is the same override as the string form, but an EndpointAddress can carry identity
        /// or headers as well as the URI.
        /// </summary>
        public ReportingService2005SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration file; the caller supplies the binding, such as a BasicHttpBinding
        /// for SOAP, and the service address directly.
        /// </summary>
        public ReportingService2005SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    }
}

#pragma warning restore 1591
