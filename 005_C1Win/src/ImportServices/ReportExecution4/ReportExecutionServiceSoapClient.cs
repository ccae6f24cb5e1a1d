namespace C1.Win.ImportServices.ReportExecution4 {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ReportExecutionServiceSoapClient : System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap>, C1.Win.ImportServices.ReportExecution4.ReportExecutionServiceSoap {
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginListSecureMethodsDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndListSecureMethodsDelegate;
        
        private System.Threading.SendOrPostCallback onListSecureMethodsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginLoadReportDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndLoadReportDelegate;
        
        private System.Threading.SendOrPostCallback onLoadReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginLoadReport2Delegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndLoadReport2Delegate;
        
        private System.Threading.SendOrPostCallback onLoadReport2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginLoadReportDefinitionDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndLoadReportDefinitionDelegate;
        
        private System.Threading.SendOrPostCallback onLoadReportDefinitionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginLoadReportDefinition2Delegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndLoadReportDefinition2Delegate;
        
        private System.Threading.SendOrPostCallback onLoadReportDefinition2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginSetExecutionCredentialsDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndSetExecutionCredentialsDelegate;
        
        private System.Threading.SendOrPostCallback onSetExecutionCredentialsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginSetExecutionCredentials2Delegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndSetExecutionCredentials2Delegate;
        
        private System.Threading.SendOrPostCallback onSetExecutionCredentials2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginSetExecutionParametersDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndSetExecutionParametersDelegate;
        
        private System.Threading.SendOrPostCallback onSetExecutionParametersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginSetExecutionParameters2Delegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndSetExecutionParameters2Delegate;
        
        private System.Threading.SendOrPostCallback onSetExecutionParameters2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginResetExecutionDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndResetExecutionDelegate;
        
        private System.Threading.SendOrPostCallback onResetExecutionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginResetExecution2Delegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndResetExecution2Delegate;
        
        private System.Threading.SendOrPostCallback onResetExecution2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginRenderDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndRenderDelegate;
        
        private System.Threading.SendOrPostCallback onRenderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginRender2Delegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndRender2Delegate;
        
        private System.Threading.SendOrPostCallback onRender2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginRenderStreamDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndRenderStreamDelegate;
        
        private System.Threading.SendOrPostCallback onRenderStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginGetExecutionInfoDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndGetExecutionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetExecutionInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginGetExecutionInfo2Delegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndGetExecutionInfo2Delegate;
        
        private System.Threading.SendOrPostCallback onGetExecutionInfo2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginGetDocumentMapDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndGetDocumentMapDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentMapCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginLoadDrillthroughTargetDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndLoadDrillthroughTargetDelegate;
        
        private System.Threading.SendOrPostCallback onLoadDrillthroughTargetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginLoadDrillthroughTarget2Delegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndLoadDrillthroughTarget2Delegate;
        
        private System.Threading.SendOrPostCallback onLoadDrillthroughTarget2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginToggleItemDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndToggleItemDelegate;
        
        private System.Threading.SendOrPostCallback onToggleItemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginNavigateDocumentMapDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndNavigateDocumentMapDelegate;
        
        private System.Threading.SendOrPostCallback onNavigateDocumentMapCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginNavigateBookmarkDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndNavigateBookmarkDelegate;
        
        private System.Threading.SendOrPostCallback onNavigateBookmarkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginFindStringDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndFindStringDelegate;
        
        private System.Threading.SendOrPostCallback onFindStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginSortDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndSortDelegate;
        
        private System.Threading.SendOrPostCallback onSortCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginSort2Delegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndSort2Delegate;
        
        private System.Threading.SendOrPostCallback onSort2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginGetRenderResourceDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndGetRenderResourceDelegate;
        
        private System.Threading.SendOrPostCallback onGetRenderResourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginListRenderingExtensionsDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndListRenderingExtensionsDelegate;
        
        private System.Threading.SendOrPostCallback onListRenderingExtensionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginLogonUserDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndLogonUserDelegate;
        
        private System.Threading.SendOrPostCallback onLogonUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.BeginOperationDelegate onBeginLogoffDelegate;
        
        private System.ServiceModel.ClientBase<ReportExecutionServiceSoap>.EndOperationDelegate onEndLogoffDelegate;
        
        private System.Threading.SendOrPostCallback onLogoffCompletedDelegate;
        
        public ReportExecutionServiceSoapClient() {
        }
        
        public ReportExecutionServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ReportExecutionServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ReportExecutionServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ReportExecutionServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

		public event System.EventHandler<ListSecureMethodsCompletedEventArgs> ListSecureMethodsCompleted;

		public event System.EventHandler<LoadReportCompletedEventArgs> LoadReportCompleted;

		public event System.EventHandler<LoadReport2CompletedEventArgs> LoadReport2Completed;

		public event System.EventHandler<LoadReportDefinitionCompletedEventArgs> LoadReportDefinitionCompleted;

		public event System.EventHandler<LoadReportDefinition2CompletedEventArgs> LoadReportDefinition2Completed;

		public event System.EventHandler<SetExecutionCredentialsCompletedEventArgs> SetExecutionCredentialsCompleted;

		public event System.EventHandler<SetExecutionCredentials2CompletedEventArgs> SetExecutionCredentials2Completed;

		public event System.EventHandler<SetExecutionParametersCompletedEventArgs> SetExecutionParametersCompleted;

		public event System.EventHandler<SetExecutionParameters2CompletedEventArgs> SetExecutionParameters2Completed;

		public event System.EventHandler<ResetExecutionCompletedEventArgs> ResetExecutionCompleted;

		public event System.EventHandler<ResetExecution2CompletedEventArgs> ResetExecution2Completed;

		public event System.EventHandler<RenderCompletedEventArgs> RenderCompleted;

		public event System.EventHandler<Render2CompletedEventArgs> Render2Completed;

		public event System.EventHandler<RenderStreamCompletedEventArgs> RenderStreamCompleted;

		public event System.EventHandler<GetExecutionInfoCompletedEventArgs> GetExecutionInfoCompleted;

		public event System.EventHandler<GetExecutionInfo2CompletedEventArgs> GetExecutionInfo2Completed;

		public event System.EventHandler<GetDocumentMapCompletedEventArgs> GetDocumentMapCompleted;

		public event System.EventHandler<LoadDrillthroughTargetCompletedEventArgs> LoadDrillthroughTargetCompleted;

		public event System.EventHandler<LoadDrillthroughTarget2CompletedEventArgs> LoadDrillthroughTarget2Completed;

		public event System.EventHandler<ToggleItemCompletedEventArgs> ToggleItemCompleted;

		public event System.EventHandler<NavigateDocumentMapCompletedEventArgs> NavigateDocumentMapCompleted;

		public event System.EventHandler<NavigateBookmarkCompletedEventArgs> NavigateBookmarkCompleted;

		public event System.EventHandler<FindStringCompletedEventArgs> FindStringCompleted;

		public event System.EventHandler<SortCompletedEventArgs> SortCompleted;

		public event System.EventHandler<Sort2CompletedEventArgs> Sort2Completed;

		public event System.EventHandler<GetRenderResourceCompletedEventArgs> GetRenderResourceCompleted;

		public event System.EventHandler<ListRenderingExtensionsCompletedEventArgs> ListRenderingExtensionsCompleted;

		public event System.EventHandler<LogonUserCompletedEventArgs> LogonUserCompleted;

		public event System.EventHandler<LogoffCompletedEventArgs> LogoffCompleted;
	}
}
