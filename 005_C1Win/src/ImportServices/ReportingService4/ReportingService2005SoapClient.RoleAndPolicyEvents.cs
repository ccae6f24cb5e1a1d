/*
 * Declares public completion events on the partial SOAP client class, one per service operation,
 * each a generic EventHandler over an EventArgs class named after that operation, covering
 * subscriptions, extensions, events, tasks, roles, policies, permissions, logon and logoff, and
 * models. Warning 1591, which flags public members without XML documentation, is switched off for
 * these declarations and restored after the namespace closes.
 */
#pragma warning disable 1591

namespace C1.Win.ImportServices.ReportingService4 {
    
    
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
        
        /// <summary>
        /// These are field-like events, so each stays null until a handler is added, and code that
        /// raises one has to check for subscribers first.
        /// </summary>
        public event System.EventHandler<ListSubscriptionsCompletedEventArgs> ListSubscriptionsCompleted;
        
        public event System.EventHandler<ListSubscriptionsUsingDataSourceCompletedEventArgs> ListSubscriptionsUsingDataSourceCompleted;
        
        public event System.EventHandler<ListExtensionsCompletedEventArgs> ListExtensionsCompleted;
        
        public event System.EventHandler<ListEventsCompletedEventArgs> ListEventsCompleted;
        
        public event System.EventHandler<FireEventCompletedEventArgs> FireEventCompleted;
        
        public event System.EventHandler<ListTasksCompletedEventArgs> ListTasksCompleted;
        
        public event System.EventHandler<ListRolesCompletedEventArgs> ListRolesCompleted;
        
        /// <summary>
        /// Every operation has its own event and args type, so a handler on CreateRoleCompleted
        /// gets no notice of DeleteRoleCompleted.
        /// </summary>
        public event System.EventHandler<CreateRoleCompletedEventArgs> CreateRoleCompleted;
        
        public event System.EventHandler<DeleteRoleCompletedEventArgs> DeleteRoleCompleted;
        
        public event System.EventHandler<GetRolePropertiesCompletedEventArgs> GetRolePropertiesCompleted;
        
        public event System.EventHandler<SetRolePropertiesCompletedEventArgs> SetRolePropertiesCompleted;
        
        public event System.EventHandler<GetSystemPoliciesCompletedEventArgs> GetSystemPoliciesCompleted;
        
        public event System.EventHandler<SetSystemPoliciesCompletedEventArgs> SetSystemPoliciesCompleted;
        
        public event System.EventHandler<GetPoliciesCompletedEventArgs> GetPoliciesCompleted;
        
        public event System.EventHandler<SetPoliciesCompletedEventArgs> SetPoliciesCompleted;
        
        public event System.EventHandler<InheritParentSecurityCompletedEventArgs> InheritParentSecurityCompleted;
        
        public event System.EventHandler<GetSystemPermissionsCompletedEventArgs> GetSystemPermissionsCompleted;
        
        public event System.EventHandler<GetPermissionsCompletedEventArgs> GetPermissionsCompleted;
        
        /// <summary>
        /// Logon and logoff are separate events, so a caller that tracks session state needs a
        /// handler on both.
        /// </summary>
        public event System.EventHandler<LogonUserCompletedEventArgs> LogonUserCompleted;
        
        public event System.EventHandler<LogoffCompletedEventArgs> LogoffCompleted;
        
        public event System.EventHandler<CreateModelCompletedEventArgs> CreateModelCompleted;
        
        public event System.EventHandler<GetModelDefinitionCompletedEventArgs> GetModelDefinitionCompleted;
        
        public event System.EventHandler<SetModelDefinitionCompletedEventArgs> SetModelDefinitionCompleted;
        
        /// <summary>
        /// The client keeps a reference to each attached handler until it is removed with -=, so
        /// subscribers stay reachable for as long as the client does.
        /// </summary>
        public event System.EventHandler<ListModelPerspectivesCompletedEventArgs> ListModelPerspectivesCompleted;
    }
}
#pragma warning restore 1591
