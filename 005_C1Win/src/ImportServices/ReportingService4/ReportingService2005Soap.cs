#pragma warning disable 1591

namespace C1.Win.ImportServices.ReportingService4 {
    internal static class ServiceNamespace {
        internal const string Value = "http://schemas.microsoft.com/sqlserver/2005/06/30/reporting/reportingservices";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = ServiceNamespace.Value, ConfigurationName = "ReportingService4.ReportingService2005Soap")]
    public interface ReportingService2005Soap {

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListSecureMethods", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListSecureMethodsResponse ListSecureMethods(ListSecureMethodsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListSecureMethods", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListSecureMethods(ListSecureMethodsRequest request, System.AsyncCallback callback, object asyncState);

        ListSecureMethodsResponse EndListSecureMethods(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateBatch", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateBatchResponse CreateBatch(CreateBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateBatch", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateBatch(CreateBatchRequest request, System.AsyncCallback callback, object asyncState);

        CreateBatchResponse EndCreateBatch(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CancelBatch", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CancelBatchResponse CancelBatch(CancelBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CancelBatch", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCancelBatch(CancelBatchRequest request, System.AsyncCallback callback, object asyncState);

        CancelBatchResponse EndCancelBatch(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ExecuteBatch", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ExecuteBatchResponse ExecuteBatch(ExecuteBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ExecuteBatch", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginExecuteBatch(ExecuteBatchRequest request, System.AsyncCallback callback, object asyncState);

        ExecuteBatchResponse EndExecuteBatch(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetSystemProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetSystemPropertiesResponse GetSystemProperties(GetSystemPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetSystemProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetSystemProperties(GetSystemPropertiesRequest request, System.AsyncCallback callback, object asyncState);

        GetSystemPropertiesResponse EndGetSystemProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetSystemProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetSystemPropertiesResponse SetSystemProperties(SetSystemPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetSystemProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetSystemProperties(SetSystemPropertiesRequest request, System.AsyncCallback callback, object asyncState);

        SetSystemPropertiesResponse EndSetSystemProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/DeleteItem", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DeleteItemResponse DeleteItem(DeleteItemRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/DeleteItem", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginDeleteItem(DeleteItemRequest request, System.AsyncCallback callback, object asyncState);

        DeleteItemResponse EndDeleteItem(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/MoveItem", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        MoveItemResponse MoveItem(MoveItemRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/MoveItem", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginMoveItem(MoveItemRequest request, System.AsyncCallback callback, object asyncState);

        MoveItemResponse EndMoveItem(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListChildren", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListChildrenResponse ListChildren(ListChildrenRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListChildren", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListChildren(ListChildrenRequest request, System.AsyncCallback callback, object asyncState);

        ListChildrenResponse EndListChildren(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListDependentItems", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListDependentItemsResponse ListDependentItems(ListDependentItemsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListDependentItems", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListDependentItems(ListDependentItemsRequest request, System.AsyncCallback callback, object asyncState);

        ListDependentItemsResponse EndListDependentItems(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetPropertiesResponse GetProperties(GetPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetProperties(GetPropertiesRequest request, System.AsyncCallback callback, object asyncState);

        GetPropertiesResponse EndGetProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetPropertiesResponse SetProperties(SetPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetProperties(SetPropertiesRequest request, System.AsyncCallback callback, object asyncState);

        SetPropertiesResponse EndSetProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetItemType", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetItemTypeResponse GetItemType(GetItemTypeRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetItemType", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetItemType(GetItemTypeRequest request, System.AsyncCallback callback, object asyncState);

        GetItemTypeResponse EndGetItemType(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateFolder", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateFolderResponse CreateFolder(CreateFolderRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateFolder", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateFolder(CreateFolderRequest request, System.AsyncCallback callback, object asyncState);

        CreateFolderResponse EndCreateFolder(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateReport", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateReportResponse CreateReport(CreateReportRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateReport", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateReport(CreateReportRequest request, System.AsyncCallback callback, object asyncState);

        CreateReportResponse EndCreateReport(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetReportDefinition", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetReportDefinitionResponse GetReportDefinition(GetReportDefinitionRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetReportDefinition", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetReportDefinition(GetReportDefinitionRequest request, System.AsyncCallback callback, object asyncState);

        GetReportDefinitionResponse EndGetReportDefinition(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetReportDefinition", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetReportDefinitionResponse SetReportDefinition(SetReportDefinitionRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetReportDefinition", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetReportDefinition(SetReportDefinitionRequest request, System.AsyncCallback callback, object asyncState);

        SetReportDefinitionResponse EndSetReportDefinition(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateResource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateResourceResponse CreateResource(CreateResourceRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateResource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateResource(CreateResourceRequest request, System.AsyncCallback callback, object asyncState);

        CreateResourceResponse EndCreateResource(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetResourceContents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetResourceContentsResponse SetResourceContents(SetResourceContentsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetResourceContents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetResourceContents(SetResourceContentsRequest request, System.AsyncCallback callback, object asyncState);

        SetResourceContentsResponse EndSetResourceContents(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetResourceContents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetResourceContentsResponse GetResourceContents(GetResourceContentsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetResourceContents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetResourceContents(GetResourceContentsRequest request, System.AsyncCallback callback, object asyncState);

        GetResourceContentsResponse EndGetResourceContents(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetReportParameters", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetReportParametersResponse GetReportParameters(GetReportParametersRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetReportParameters", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetReportParameters(GetReportParametersRequest request, System.AsyncCallback callback, object asyncState);

        GetReportParametersResponse EndGetReportParameters(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetReportParameters", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetReportParametersResponse SetReportParameters(SetReportParametersRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetReportParameters", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetReportParameters(SetReportParametersRequest request, System.AsyncCallback callback, object asyncState);

        SetReportParametersResponse EndSetReportParameters(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateLinkedReport", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateLinkedReportResponse CreateLinkedReport(CreateLinkedReportRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateLinkedReport", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateLinkedReport(CreateLinkedReportRequest request, System.AsyncCallback callback, object asyncState);

        CreateLinkedReportResponse EndCreateLinkedReport(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetReportLink", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetReportLinkResponse GetReportLink(GetReportLinkRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetReportLink", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetReportLink(GetReportLinkRequest request, System.AsyncCallback callback, object asyncState);

        GetReportLinkResponse EndGetReportLink(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetReportLink", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetReportLinkResponse SetReportLink(SetReportLinkRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetReportLink", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetReportLink(SetReportLinkRequest request, System.AsyncCallback callback, object asyncState);

        SetReportLinkResponse EndSetReportLink(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetRenderResource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetRenderResourceResponse GetRenderResource(GetRenderResourceRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetRenderResource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetRenderResource(GetRenderResourceRequest request, System.AsyncCallback callback, object asyncState);

        GetRenderResourceResponse EndGetRenderResource(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetExecutionOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetExecutionOptionsResponse SetExecutionOptions(SetExecutionOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetExecutionOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetExecutionOptions(SetExecutionOptionsRequest request, System.AsyncCallback callback, object asyncState);

        SetExecutionOptionsResponse EndSetExecutionOptions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetExecutionOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetExecutionOptionsResponse GetExecutionOptions(GetExecutionOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetExecutionOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetExecutionOptions(GetExecutionOptionsRequest request, System.AsyncCallback callback, object asyncState);

        GetExecutionOptionsResponse EndGetExecutionOptions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetCacheOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetCacheOptionsResponse SetCacheOptions(SetCacheOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetCacheOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetCacheOptions(SetCacheOptionsRequest request, System.AsyncCallback callback, object asyncState);

        SetCacheOptionsResponse EndSetCacheOptions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetCacheOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetCacheOptionsResponse GetCacheOptions(GetCacheOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetCacheOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetCacheOptions(GetCacheOptionsRequest request, System.AsyncCallback callback, object asyncState);

        GetCacheOptionsResponse EndGetCacheOptions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/UpdateReportExecutionSnapshot", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        UpdateReportExecutionSnapshotResponse UpdateReportExecutionSnapshot(UpdateReportExecutionSnapshotRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/UpdateReportExecutionSnapshot", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginUpdateReportExecutionSnapshot(UpdateReportExecutionSnapshotRequest request, System.AsyncCallback callback, object asyncState);

        UpdateReportExecutionSnapshotResponse EndUpdateReportExecutionSnapshot(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/FlushCache", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        FlushCacheResponse FlushCache(FlushCacheRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/FlushCache", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginFlushCache(FlushCacheRequest request, System.AsyncCallback callback, object asyncState);

        FlushCacheResponse EndFlushCache(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListJobs", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListJobsResponse ListJobs(ListJobsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListJobs", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListJobs(ListJobsRequest request, System.AsyncCallback callback, object asyncState);

        ListJobsResponse EndListJobs(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CancelJob", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CancelJobResponse CancelJob(CancelJobRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CancelJob", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCancelJob(CancelJobRequest request, System.AsyncCallback callback, object asyncState);

        CancelJobResponse EndCancelJob(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateDataSource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateDataSourceResponse CreateDataSource(CreateDataSourceRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateDataSource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateDataSource(CreateDataSourceRequest request, System.AsyncCallback callback, object asyncState);

        CreateDataSourceResponse EndCreateDataSource(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetDataSourceContents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetDataSourceContentsResponse GetDataSourceContents(GetDataSourceContentsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetDataSourceContents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetDataSourceContents(GetDataSourceContentsRequest request, System.AsyncCallback callback, object asyncState);

        GetDataSourceContentsResponse EndGetDataSourceContents(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetDataSourceContents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetDataSourceContentsResponse SetDataSourceContents(SetDataSourceContentsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetDataSourceContents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetDataSourceContents(SetDataSourceContentsRequest request, System.AsyncCallback callback, object asyncState);

        SetDataSourceContentsResponse EndSetDataSourceContents(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/EnableDataSource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        EnableDataSourceResponse EnableDataSource(EnableDataSourceRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/EnableDataSource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginEnableDataSource(EnableDataSourceRequest request, System.AsyncCallback callback, object asyncState);

        EnableDataSourceResponse EndEnableDataSource(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/DisableDataSource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DisableDataSourceResponse DisableDataSource(DisableDataSourceRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/DisableDataSource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginDisableDataSource(DisableDataSourceRequest request, System.AsyncCallback callback, object asyncState);

        DisableDataSourceResponse EndDisableDataSource(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetItemDataSources", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetItemDataSourcesResponse SetItemDataSources(SetItemDataSourcesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetItemDataSources", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetItemDataSources(SetItemDataSourcesRequest request, System.AsyncCallback callback, object asyncState);

        SetItemDataSourcesResponse EndSetItemDataSources(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetItemDataSources", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetItemDataSourcesResponse GetItemDataSources(GetItemDataSourcesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetItemDataSources", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetItemDataSources(GetItemDataSourcesRequest request, System.AsyncCallback callback, object asyncState);

        GetItemDataSourcesResponse EndGetItemDataSources(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetItemDataSourcePrompts", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetItemDataSourcePromptsResponse GetItemDataSourcePrompts(GetItemDataSourcePromptsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetItemDataSourcePrompts", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetItemDataSourcePrompts(GetItemDataSourcePromptsRequest request, System.AsyncCallback callback, object asyncState);

        GetItemDataSourcePromptsResponse EndGetItemDataSourcePrompts(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateReportHistorySnapshot", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateReportHistorySnapshotResponse CreateReportHistorySnapshot(CreateReportHistorySnapshotRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateReportHistorySnapshot", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateReportHistorySnapshot(CreateReportHistorySnapshotRequest request, System.AsyncCallback callback, object asyncState);

        CreateReportHistorySnapshotResponse EndCreateReportHistorySnapshot(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetReportHistoryOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetReportHistoryOptionsResponse SetReportHistoryOptions(SetReportHistoryOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetReportHistoryOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetReportHistoryOptions(SetReportHistoryOptionsRequest request, System.AsyncCallback callback, object asyncState);

        SetReportHistoryOptionsResponse EndSetReportHistoryOptions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetReportHistoryOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetReportHistoryOptionsResponse GetReportHistoryOptions(GetReportHistoryOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetReportHistoryOptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetReportHistoryOptions(GetReportHistoryOptionsRequest request, System.AsyncCallback callback, object asyncState);

        GetReportHistoryOptionsResponse EndGetReportHistoryOptions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetReportHistoryLimit", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetReportHistoryLimitResponse SetReportHistoryLimit(SetReportHistoryLimitRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetReportHistoryLimit", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetReportHistoryLimit(SetReportHistoryLimitRequest request, System.AsyncCallback callback, object asyncState);

        SetReportHistoryLimitResponse EndSetReportHistoryLimit(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetReportHistoryLimit", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetReportHistoryLimitResponse GetReportHistoryLimit(GetReportHistoryLimitRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetReportHistoryLimit", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetReportHistoryLimit(GetReportHistoryLimitRequest request, System.AsyncCallback callback, object asyncState);

        GetReportHistoryLimitResponse EndGetReportHistoryLimit(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListReportHistory", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListReportHistoryResponse ListReportHistory(ListReportHistoryRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListReportHistory", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListReportHistory(ListReportHistoryRequest request, System.AsyncCallback callback, object asyncState);

        ListReportHistoryResponse EndListReportHistory(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/DeleteReportHistorySnapshot", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DeleteReportHistorySnapshotResponse DeleteReportHistorySnapshot(DeleteReportHistorySnapshotRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/DeleteReportHistorySnapshot", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginDeleteReportHistorySnapshot(DeleteReportHistorySnapshotRequest request, System.AsyncCallback callback, object asyncState);

        DeleteReportHistorySnapshotResponse EndDeleteReportHistorySnapshot(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/FindItems", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        FindItemsResponse FindItems(FindItemsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/FindItems", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginFindItems(FindItemsRequest request, System.AsyncCallback callback, object asyncState);

        FindItemsResponse EndFindItems(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateSchedule", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateScheduleResponse CreateSchedule(CreateScheduleRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateSchedule", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateSchedule(CreateScheduleRequest request, System.AsyncCallback callback, object asyncState);

        CreateScheduleResponse EndCreateSchedule(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/DeleteSchedule", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DeleteScheduleResponse DeleteSchedule(DeleteScheduleRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/DeleteSchedule", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginDeleteSchedule(DeleteScheduleRequest request, System.AsyncCallback callback, object asyncState);

        DeleteScheduleResponse EndDeleteSchedule(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetScheduleProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetSchedulePropertiesResponse SetScheduleProperties(SetSchedulePropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetScheduleProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetScheduleProperties(SetSchedulePropertiesRequest request, System.AsyncCallback callback, object asyncState);

        SetSchedulePropertiesResponse EndSetScheduleProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetScheduleProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetSchedulePropertiesResponse GetScheduleProperties(GetSchedulePropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetScheduleProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetScheduleProperties(GetSchedulePropertiesRequest request, System.AsyncCallback callback, object asyncState);

        GetSchedulePropertiesResponse EndGetScheduleProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListScheduledReports", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListScheduledReportsResponse ListScheduledReports(ListScheduledReportsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListScheduledReports", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListScheduledReports(ListScheduledReportsRequest request, System.AsyncCallback callback, object asyncState);

        ListScheduledReportsResponse EndListScheduledReports(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListSchedules", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListSchedulesResponse ListSchedules(ListSchedulesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListSchedules", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListSchedules(ListSchedulesRequest request, System.AsyncCallback callback, object asyncState);

        ListSchedulesResponse EndListSchedules(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/PauseSchedule", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        PauseScheduleResponse PauseSchedule(PauseScheduleRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/PauseSchedule", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginPauseSchedule(PauseScheduleRequest request, System.AsyncCallback callback, object asyncState);

        PauseScheduleResponse EndPauseSchedule(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ResumeSchedule", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ResumeScheduleResponse ResumeSchedule(ResumeScheduleRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ResumeSchedule", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginResumeSchedule(ResumeScheduleRequest request, System.AsyncCallback callback, object asyncState);

        ResumeScheduleResponse EndResumeSchedule(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateSubscription", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateSubscriptionResponse CreateSubscription(CreateSubscriptionRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateSubscription", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateSubscription(CreateSubscriptionRequest request, System.AsyncCallback callback, object asyncState);

        CreateSubscriptionResponse EndCreateSubscription(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateDataDrivenSubscription", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateDataDrivenSubscriptionResponse CreateDataDrivenSubscription(CreateDataDrivenSubscriptionRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateDataDrivenSubscription", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateDataDrivenSubscription(CreateDataDrivenSubscriptionRequest request, System.AsyncCallback callback, object asyncState);

        CreateDataDrivenSubscriptionResponse EndCreateDataDrivenSubscription(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetSubscriptionProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetSubscriptionPropertiesResponse SetSubscriptionProperties(SetSubscriptionPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetSubscriptionProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetSubscriptionProperties(SetSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState);

        SetSubscriptionPropertiesResponse EndSetSubscriptionProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetDataDrivenSubscriptionProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetDataDrivenSubscriptionPropertiesResponse SetDataDrivenSubscriptionProperties(SetDataDrivenSubscriptionPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetDataDrivenSubscriptionProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetDataDrivenSubscriptionProperties(SetDataDrivenSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState);

        SetDataDrivenSubscriptionPropertiesResponse EndSetDataDrivenSubscriptionProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetSubscriptionProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetSubscriptionPropertiesResponse GetSubscriptionProperties(GetSubscriptionPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetSubscriptionProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetSubscriptionProperties(GetSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState);

        GetSubscriptionPropertiesResponse EndGetSubscriptionProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetDataDrivenSubscriptionProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetDataDrivenSubscriptionPropertiesResponse GetDataDrivenSubscriptionProperties(GetDataDrivenSubscriptionPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetDataDrivenSubscriptionProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetDataDrivenSubscriptionProperties(GetDataDrivenSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState);

        GetDataDrivenSubscriptionPropertiesResponse EndGetDataDrivenSubscriptionProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/DeleteSubscription", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DeleteSubscriptionResponse DeleteSubscription(DeleteSubscriptionRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/DeleteSubscription", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginDeleteSubscription(DeleteSubscriptionRequest request, System.AsyncCallback callback, object asyncState);

        DeleteSubscriptionResponse EndDeleteSubscription(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/PrepareQuery", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        PrepareQueryResponse PrepareQuery(PrepareQueryRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/PrepareQuery", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginPrepareQuery(PrepareQueryRequest request, System.AsyncCallback callback, object asyncState);

        PrepareQueryResponse EndPrepareQuery(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetExtensionSettings", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetExtensionSettingsResponse GetExtensionSettings(GetExtensionSettingsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetExtensionSettings", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetExtensionSettings(GetExtensionSettingsRequest request, System.AsyncCallback callback, object asyncState);

        GetExtensionSettingsResponse EndGetExtensionSettings(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ValidateExtensionSettings", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ValidateExtensionSettingsResponse ValidateExtensionSettings(ValidateExtensionSettingsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ValidateExtensionSettings", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginValidateExtensionSettings(ValidateExtensionSettingsRequest request, System.AsyncCallback callback, object asyncState);

        ValidateExtensionSettingsResponse EndValidateExtensionSettings(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListSubscriptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListSubscriptionsResponse ListSubscriptions(ListSubscriptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListSubscriptions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListSubscriptions(ListSubscriptionsRequest request, System.AsyncCallback callback, object asyncState);

        ListSubscriptionsResponse EndListSubscriptions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListSubscriptionsUsingDataSource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListSubscriptionsUsingDataSourceResponse ListSubscriptionsUsingDataSource(ListSubscriptionsUsingDataSourceRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListSubscriptionsUsingDataSource", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListSubscriptionsUsingDataSource(ListSubscriptionsUsingDataSourceRequest request, System.AsyncCallback callback, object asyncState);

        ListSubscriptionsUsingDataSourceResponse EndListSubscriptionsUsingDataSource(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListExtensions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListExtensionsResponse ListExtensions(ListExtensionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListExtensions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListExtensions(ListExtensionsRequest request, System.AsyncCallback callback, object asyncState);

        ListExtensionsResponse EndListExtensions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListEvents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListEventsResponse ListEvents(ListEventsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListEvents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListEvents(ListEventsRequest request, System.AsyncCallback callback, object asyncState);

        ListEventsResponse EndListEvents(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/FireEvent", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        FireEventResponse FireEvent(FireEventRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/FireEvent", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginFireEvent(FireEventRequest request, System.AsyncCallback callback, object asyncState);

        FireEventResponse EndFireEvent(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListTasks", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListTasksResponse ListTasks(ListTasksRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListTasks", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListTasks(ListTasksRequest request, System.AsyncCallback callback, object asyncState);

        ListTasksResponse EndListTasks(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListRoles", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListRolesResponse ListRoles(ListRolesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListRoles", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListRoles(ListRolesRequest request, System.AsyncCallback callback, object asyncState);

        ListRolesResponse EndListRoles(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateRole", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateRoleResponse CreateRole(CreateRoleRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateRole", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateRole(CreateRoleRequest request, System.AsyncCallback callback, object asyncState);

        CreateRoleResponse EndCreateRole(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/DeleteRole", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DeleteRoleResponse DeleteRole(DeleteRoleRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/DeleteRole", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginDeleteRole(DeleteRoleRequest request, System.AsyncCallback callback, object asyncState);

        DeleteRoleResponse EndDeleteRole(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetRoleProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetRolePropertiesResponse GetRoleProperties(GetRolePropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetRoleProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetRoleProperties(GetRolePropertiesRequest request, System.AsyncCallback callback, object asyncState);

        GetRolePropertiesResponse EndGetRoleProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetRoleProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetRolePropertiesResponse SetRoleProperties(SetRolePropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetRoleProperties", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetRoleProperties(SetRolePropertiesRequest request, System.AsyncCallback callback, object asyncState);

        SetRolePropertiesResponse EndSetRoleProperties(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetSystemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetSystemPoliciesResponse GetSystemPolicies(GetSystemPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetSystemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetSystemPolicies(GetSystemPoliciesRequest request, System.AsyncCallback callback, object asyncState);

        GetSystemPoliciesResponse EndGetSystemPolicies(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetSystemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetSystemPoliciesResponse SetSystemPolicies(SetSystemPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetSystemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetSystemPolicies(SetSystemPoliciesRequest request, System.AsyncCallback callback, object asyncState);

        SetSystemPoliciesResponse EndSetSystemPolicies(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetPoliciesResponse GetPolicies(GetPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetPolicies(GetPoliciesRequest request, System.AsyncCallback callback, object asyncState);

        GetPoliciesResponse EndGetPolicies(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetPoliciesResponse SetPolicies(SetPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetPolicies(SetPoliciesRequest request, System.AsyncCallback callback, object asyncState);

        SetPoliciesResponse EndSetPolicies(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/InheritParentSecurity", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        InheritParentSecurityResponse InheritParentSecurity(InheritParentSecurityRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/InheritParentSecurity", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginInheritParentSecurity(InheritParentSecurityRequest request, System.AsyncCallback callback, object asyncState);

        InheritParentSecurityResponse EndInheritParentSecurity(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetSystemPermissions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetSystemPermissionsResponse GetSystemPermissions(GetSystemPermissionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetSystemPermissions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetSystemPermissions(GetSystemPermissionsRequest request, System.AsyncCallback callback, object asyncState);

        GetSystemPermissionsResponse EndGetSystemPermissions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetPermissions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetPermissionsResponse GetPermissions(GetPermissionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetPermissions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetPermissions(GetPermissionsRequest request, System.AsyncCallback callback, object asyncState);

        GetPermissionsResponse EndGetPermissions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/LogonUser", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        LogonUserResponse LogonUser(LogonUserRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/LogonUser", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginLogonUser(LogonUserRequest request, System.AsyncCallback callback, object asyncState);

        LogonUserResponse EndLogonUser(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/Logoff", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        LogoffResponse Logoff(LogoffRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/Logoff", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginLogoff(LogoffRequest request, System.AsyncCallback callback, object asyncState);

        LogoffResponse EndLogoff(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/CreateModel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateModelResponse CreateModel(CreateModelRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/CreateModel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginCreateModel(CreateModelRequest request, System.AsyncCallback callback, object asyncState);

        CreateModelResponse EndCreateModel(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetModelDefinition", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetModelDefinitionResponse GetModelDefinition(GetModelDefinitionRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetModelDefinition", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetModelDefinition(GetModelDefinitionRequest request, System.AsyncCallback callback, object asyncState);

        GetModelDefinitionResponse EndGetModelDefinition(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetModelDefinition", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetModelDefinitionResponse SetModelDefinition(SetModelDefinitionRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetModelDefinition", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetModelDefinition(SetModelDefinitionRequest request, System.AsyncCallback callback, object asyncState);

        SetModelDefinitionResponse EndSetModelDefinition(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListModelPerspectives", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListModelPerspectivesResponse ListModelPerspectives(ListModelPerspectivesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListModelPerspectives", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListModelPerspectives(ListModelPerspectivesRequest request, System.AsyncCallback callback, object asyncState);

        ListModelPerspectivesResponse EndListModelPerspectives(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetUserModel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetUserModelResponse GetUserModel(GetUserModelRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetUserModel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetUserModel(GetUserModelRequest request, System.AsyncCallback callback, object asyncState);

        GetUserModelResponse EndGetUserModel(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListModelItemChildren", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListModelItemChildrenResponse ListModelItemChildren(ListModelItemChildrenRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListModelItemChildren", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListModelItemChildren(ListModelItemChildrenRequest request, System.AsyncCallback callback, object asyncState);

        ListModelItemChildrenResponse EndListModelItemChildren(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetModelItemPermissions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetModelItemPermissionsResponse GetModelItemPermissions(GetModelItemPermissionsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetModelItemPermissions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetModelItemPermissions(GetModelItemPermissionsRequest request, System.AsyncCallback callback, object asyncState);

        GetModelItemPermissionsResponse EndGetModelItemPermissions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GetModelItemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GetModelItemPoliciesResponse GetModelItemPolicies(GetModelItemPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GetModelItemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGetModelItemPolicies(GetModelItemPoliciesRequest request, System.AsyncCallback callback, object asyncState);

        GetModelItemPoliciesResponse EndGetModelItemPolicies(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetModelItemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetModelItemPoliciesResponse SetModelItemPolicies(SetModelItemPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetModelItemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetModelItemPolicies(SetModelItemPoliciesRequest request, System.AsyncCallback callback, object asyncState);

        SetModelItemPoliciesResponse EndSetModelItemPolicies(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/InheritModelItemParentSecurity", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        InheritModelItemParentSecurityResponse InheritModelItemParentSecurity(InheritModelItemParentSecurityRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/InheritModelItemParentSecurity", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginInheritModelItemParentSecurity(InheritModelItemParentSecurityRequest request, System.AsyncCallback callback, object asyncState);

        InheritModelItemParentSecurityResponse EndInheritModelItemParentSecurity(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/RemoveAllModelItemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        RemoveAllModelItemPoliciesResponse RemoveAllModelItemPolicies(RemoveAllModelItemPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/RemoveAllModelItemPolicies", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginRemoveAllModelItemPolicies(RemoveAllModelItemPoliciesRequest request, System.AsyncCallback callback, object asyncState);

        RemoveAllModelItemPoliciesResponse EndRemoveAllModelItemPolicies(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/SetModelDrillthroughReports", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SetModelDrillthroughReportsResponse SetModelDrillthroughReports(SetModelDrillthroughReportsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/SetModelDrillthroughReports", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSetModelDrillthroughReports(SetModelDrillthroughReportsRequest request, System.AsyncCallback callback, object asyncState);

        SetModelDrillthroughReportsResponse EndSetModelDrillthroughReports(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/ListModelDrillthroughReports", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ListModelDrillthroughReportsResponse ListModelDrillthroughReports(ListModelDrillthroughReportsRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/ListModelDrillthroughReports", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginListModelDrillthroughReports(ListModelDrillthroughReportsRequest request, System.AsyncCallback callback, object asyncState);

        ListModelDrillthroughReportsResponse EndListModelDrillthroughReports(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/GenerateModel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        GenerateModelResponse GenerateModel(GenerateModelRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/GenerateModel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginGenerateModel(GenerateModelRequest request, System.AsyncCallback callback, object asyncState);

        GenerateModelResponse EndGenerateModel(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = ServiceNamespace.Value + "/RegenerateModel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        RegenerateModelResponse RegenerateModel(RegenerateModelRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = ServiceNamespace.Value + "/RegenerateModel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginRegenerateModel(RegenerateModelRequest request, System.AsyncCallback callback, object asyncState);

        RegenerateModelResponse EndRegenerateModel(System.IAsyncResult result);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ReportingService2005SoapChannel : ReportingService2005Soap, System.ServiceModel.IClientChannel {
    }
}
#pragma warning restore 1591
