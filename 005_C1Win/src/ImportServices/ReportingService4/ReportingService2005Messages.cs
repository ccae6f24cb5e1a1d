/*
 * Defines the SOAP messages for the ReportingService4 operations. Each operation has a Request
 * type and a Response type. Their MessageContract wrapper names match the operation and its reply.
 * The message layer reads these attributes to build and read envelopes: MessageHeader fields go
 * into the SOAP header, and MessageBodyMember fields go inside the wrapper element in ascending
 * Order. Many requests carry a BatchHeader, GetPropertiesRequest alone carries an
 * ItemNamespaceHeader, and each response type carries a ServerInfoHeader. No Name is set, so
 * element names come from the field names. Renaming a field or wrapper therefore changes the wire
 * format.
 */
#pragma warning disable 1591

namespace C1.Win.ImportServices.ReportingService4 {

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListSecureMethods", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListSecureMethodsRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListSecureMethodsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListSecureMethodsResponse {

        /// <summary>
        /// Read from the SOAP header of the reply, not from inside the ListSecureMethodsResponse
        /// wrapper element; the field name doubles as the header element name.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// The only body member, so Order 0 makes the string array the single child of the wrapper;
        /// its element name is the field name ListSecureMethodsResult.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string[] ListSecureMethodsResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateBatch", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateBatchRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateBatchResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateBatchResponse {

        /// <summary>
        /// Header field, named on the wire after the field because the attribute sets only
        /// Namespace.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// BatchID is the one body value of the CreateBatch reply, read as a plain string inside
        /// the CreateBatchResponse wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string BatchID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CancelBatch", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CancelBatchRequest {

        /// <summary>
        /// CancelBatch sends only this header; with no body members the IsWrapped wrapper element
        /// goes out empty.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CancelBatchResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CancelBatchResponse {

        /// <summary>
        /// The reply has no body members, so this header is the only data it returns.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ExecuteBatch", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ExecuteBatchRequest {

        /// <summary>
        /// ExecuteBatch has the same shape as CancelBatch: a BatchHeader header and an empty
        /// wrapper; only WrapperName tells the two apart.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ExecuteBatchResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ExecuteBatchResponse {

        /// <summary>
        /// Header-only reply: no result value arrives in the ExecuteBatchResponse body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSystemProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSystemPropertiesRequest {

        /// <summary>
        /// Property array as the single body child; this request sets no header field.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSystemPropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSystemPropertiesResponse {

        /// <summary>
        /// ServerInfoHeader from the reply's SOAP header, separate from the Values body below.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Values returns a Property array, the same element type the request sent in Properties,
        /// but under a different element name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Property[] Values;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetSystemProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetSystemPropertiesRequest {

        /// <summary>
        /// Same body shape as GetSystemPropertiesRequest, one Property array at Order 0; the
        /// SetSystemProperties wrapper name is what makes the server treat it as a different
        /// operation.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetSystemPropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetSystemPropertiesResponse {

        /// <summary>
        /// Header-only reply to SetSystemProperties; an empty wrapper with no body children.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteItem", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteItemRequest {

        /// <summary>
        /// DeleteItem puts its BatchHeader in the SOAP header, outside the wrapper that holds Item.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Item string at Order 0, the only body child of the DeleteItem wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteItemResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteItemResponse {

        /// <summary>
        /// Header-only reply; DeleteItem returns no body value.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "MoveItem", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class MoveItemRequest {

        /// <summary>
        /// MoveItem carries a BatchHeader header in addition to its two body strings.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Item is written first; because Order values set the sequence, swapping 0 and 1 here and
        /// on Target would put Target ahead of Item on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;

        /// <summary>
        /// Target follows Item at Order 1 inside the MoveItem wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Target;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "MoveItemResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class MoveItemResponse {

        /// <summary>
        /// Header-only reply to MoveItem.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListChildren", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListChildrenRequest {

        /// <summary>
        /// ListChildren sends no header; Item is the first body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;

        /// <summary>
        /// bool body member at Order 1; as a value type it is false unless the caller sets it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public bool Recursive;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListChildrenResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListChildrenResponse {

        /// <summary>
        /// Reply header, read apart from the CatalogItems body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// CatalogItem array returned as the sole body child of ListChildrenResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public CatalogItem[] CatalogItems;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListDependentItems", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListDependentItemsRequest {

        /// <summary>
        /// Single string body member; no BatchHeader on this request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListDependentItemsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListDependentItemsResponse {

        /// <summary>
        /// Reply header for ListDependentItems.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Same element type and field name as ListChildrenResponse.CatalogItems; only the wrapper
        /// name differs between the two replies.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public CatalogItem[] CatalogItems;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetPropertiesRequest {

        /// <summary>
        /// The only request in this set with an ItemNamespaceHeader; it rides in the SOAP header,
        /// not in the GetProperties body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ItemNamespaceHeader ItemNamespaceHeader;

        /// <summary>
        /// Item string, first body child at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;

        /// <summary>
        /// Property array written after Item at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetPropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetPropertiesResponse {

        /// <summary>
        /// Reply header, separate from Values.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Values carries the Property array returned for GetProperties; the body shape matches
        /// GetSystemPropertiesResponse under another wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Property[] Values;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetPropertiesRequest {

        /// <summary>
        /// SetProperties uses BatchHeader, not the ItemNamespaceHeader that GetPropertiesRequest
        /// uses.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Item string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;

        /// <summary>
        /// Property array at Order 1, after Item.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetPropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetPropertiesResponse {

        /// <summary>
        /// Header-only reply to SetProperties.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetItemType", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetItemTypeRequest {

        /// <summary>
        /// Single string body member naming the item to look up; no header is sent.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetItemTypeResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetItemTypeResponse {

        /// <summary>
        /// Reply header for GetItemType.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Type is the one body value of the reply, typed as ItemTypeEnum.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ItemTypeEnum Type;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateFolder", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateFolderRequest {

        /// <summary>
        /// CreateFolder carries a BatchHeader in the SOAP header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Folder string, first body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Folder;

        /// <summary>
        /// Parent string, written second at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Parent;

        /// <summary>
        /// Property array written last at Order 2; the three body members go out as Folder, Parent,
        /// Properties in that order.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateFolderResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateFolderResponse {

        /// <summary>
        /// Header-only reply to CreateFolder.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateReport", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateReportRequest {

        /// <summary>
        /// CreateReport carries a BatchHeader header alongside five body members.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// Parent string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Parent;

        /// <summary>
        /// Overwrite is a bool value type, so it goes out as false when not assigned.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public bool Overwrite;

        /// <summary>
        /// byte array at Order 3; XML serialization writes byte arrays as base64 text, so a 3-byte
        /// Definition becomes 4 characters and a 300-byte one becomes 400.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public byte[] Definition;

        /// <summary>
        /// Property array last at Order 4; the body sequence is Report, Parent, Overwrite,
        /// Definition, Properties.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateReportResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateReportResponse {

        /// <summary>
        /// Reply header for CreateReport.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Warning array returned in the body of CreateReportResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Warning[] Warnings;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportDefinition", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportDefinitionRequest {

        /// <summary>
        /// Single Report string body member; GetReportDefinition sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportDefinitionResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportDefinitionResponse {

        /// <summary>
        /// Reply header, apart from the Definition bytes.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Definition comes back as a byte array, carried as base64 text inside the wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public byte[] Definition;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportDefinition", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportDefinitionRequest {

        /// <summary>
        /// SetReportDefinition carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// Definition bytes at Order 1, base64-encoded on the wire like
        /// CreateReportRequest.Definition.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public byte[] Definition;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportDefinitionResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportDefinitionResponse {

        /// <summary>
        /// Reply header for SetReportDefinition.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Warning array, the same body shape as CreateReportResponse under another wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Warning[] Warnings;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateResource", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateResourceRequest {

        /// <summary>
        /// CreateResource carries a BatchHeader header and six body members.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Resource string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Resource;

        /// <summary>
        /// Parent string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Parent;

        /// <summary>
        /// bool at Order 2; false unless assigned.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public bool Overwrite;

        /// <summary>
        /// Contents byte array at Order 3, written as base64 text.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public byte[] Contents;

        /// <summary>
        /// MimeType string at Order 4, after the bytes it describes.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public string MimeType;

        /// <summary>
        /// Property array last at Order 5; the body runs Resource, Parent, Overwrite, Contents,
        /// MimeType, Properties.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 5)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateResourceResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateResourceResponse {

        /// <summary>
        /// Header-only reply to CreateResource.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetResourceContents", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetResourceContentsRequest {

        /// <summary>
        /// SetResourceContents carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Resource string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Resource;

        /// <summary>
        /// Contents bytes at Order 1, base64 on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public byte[] Contents;

        /// <summary>
        /// MimeType at Order 2, after Contents; unlike CreateResource there is no Parent, Overwrite
        /// or Properties.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public string MimeType;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetResourceContentsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetResourceContentsResponse {

        /// <summary>
        /// Header-only reply to SetResourceContents.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetResourceContents", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetResourceContentsRequest {

        /// <summary>
        /// Single Resource string; no header on GetResourceContents.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Resource;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetResourceContentsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetResourceContentsResponse {

        /// <summary>
        /// Reply header, separate from the two body values.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Contents returned as bytes at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public byte[] Contents;

        /// <summary>
        /// MimeType returned at Order 1, after Contents.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string MimeType;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportParameters", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportParametersRequest {

        /// <summary>
        /// GetReportParameters sends no header; Report is the first of five body members.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// HistoryID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string HistoryID;

        /// <summary>
        /// ForRendering bool at Order 2; false when not set.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public bool ForRendering;

        /// <summary>
        /// ParameterValue array at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public ParameterValue[] Values;

        /// <summary>
        /// DataSourceCredentials array last at Order 4; the body runs Report, HistoryID,
        /// ForRendering, Values, Credentials.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public DataSourceCredentials[] Credentials;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportParametersResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportParametersResponse {

        /// <summary>
        /// Reply header for GetReportParameters.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// ReportParameter array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ReportParameter[] Parameters;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportParameters", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportParametersRequest {

        /// <summary>
        /// SetReportParameters carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// Sends ReportParameter, the element type GetReportParametersResponse returns, not the
        /// ParameterValue type that GetReportParametersRequest sends.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ReportParameter[] Parameters;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportParametersResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportParametersResponse {

        /// <summary>
        /// Header-only reply to SetReportParameters.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateLinkedReport", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateLinkedReportRequest {

        /// <summary>
        /// CreateLinkedReport carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// Parent string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Parent;

        /// <summary>
        /// Link string at Order 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public string Link;

        /// <summary>
        /// Property array last at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateLinkedReportResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateLinkedReportResponse {

        /// <summary>
        /// Header-only reply to CreateLinkedReport.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportLink", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportLinkRequest {

        /// <summary>
        /// Single Report string; no header on GetReportLink.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportLinkResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportLinkResponse {

        /// <summary>
        /// Reply header for GetReportLink.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Link string returned as the one body value.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Link;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportLink", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportLinkRequest {

        /// <summary>
        /// SetReportLink carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// Link string at Order 1, after Report.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Link;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportLinkResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportLinkResponse {

        /// <summary>
        /// Header-only reply to SetReportLink.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetRenderResource", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetRenderResourceRequest {

        /// <summary>
        /// Format string at Order 0; GetRenderResource sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Format;

        /// <summary>
        /// DeviceInfo is typed as a plain string, so it is sent as text content, not as a
        /// structured element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string DeviceInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetRenderResourceResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetRenderResourceResponse {

        /// <summary>
        /// Reply header for GetRenderResource.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Result bytes at Order 0, base64 on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public byte[] Result;

        /// <summary>
        /// MimeType string at Order 1, after Result.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string MimeType;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetExecutionOptions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetExecutionOptionsRequest {

        /// <summary>
        /// SetExecutionOptions carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// ExecutionSetting value at Order 1, typed as ExecutionSettingEnum.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ExecutionSettingEnum ExecutionSetting;

        /// <summary>
        /// ScheduleDefinitionOrReference at Order 2; the field is named Item here, unlike the Item
        /// strings in other requests.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public ScheduleDefinitionOrReference Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetExecutionOptionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetExecutionOptionsResponse {

        /// <summary>
        /// Header-only reply to SetExecutionOptions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetExecutionOptions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetExecutionOptionsRequest {

        /// <summary>
        /// Single Report string; no header on GetExecutionOptions.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetExecutionOptionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetExecutionOptionsResponse {

        /// <summary>
        /// Reply header for GetExecutionOptions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// ExecutionSetting returned at Order 0, the same type and name as the request field in
        /// SetExecutionOptionsRequest.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ExecutionSettingEnum ExecutionSetting;

        /// <summary>
        /// ScheduleDefinitionOrReference returned at Order 1 as Item, mirroring
        /// SetExecutionOptionsRequest.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ScheduleDefinitionOrReference Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetCacheOptions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetCacheOptionsRequest {

        /// <summary>
        /// SetCacheOptions carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// CacheReport bool at Order 1; false unless assigned.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public bool CacheReport;

        /// <summary>
        /// ExpirationDefinition at Order 2, under the element name Item.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public ExpirationDefinition Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetCacheOptionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetCacheOptionsResponse {

        /// <summary>
        /// Header-only reply to SetCacheOptions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetCacheOptions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetCacheOptionsRequest {

        /// <summary>
        /// Single Report string; no header on GetCacheOptions.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetCacheOptionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetCacheOptionsResponse {

        /// <summary>
        /// Reply header for GetCacheOptions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// CacheReport bool returned at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public bool CacheReport;

        /// <summary>
        /// ExpirationDefinition returned at Order 1 as Item; the body mirrors
        /// SetCacheOptionsRequest without Report.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ExpirationDefinition Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "UpdateReportExecutionSnapshot", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class UpdateReportExecutionSnapshotRequest {

        /// <summary>
        /// UpdateReportExecutionSnapshot carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "UpdateReportExecutionSnapshotResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class UpdateReportExecutionSnapshotResponse {

        /// <summary>
        /// Header-only reply to UpdateReportExecutionSnapshot.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "FlushCache", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class FlushCacheRequest {

        /// <summary>
        /// FlushCache carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string, the only body member; the shape matches
        /// UpdateReportExecutionSnapshotRequest under another wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "FlushCacheResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class FlushCacheResponse {

        /// <summary>
        /// Header-only reply to FlushCache.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListJobs", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListJobsRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListJobsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListJobsResponse {

        /// <summary>
        /// Reply header for ListJobs, whose request has no members at all.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Job array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Job[] Jobs;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CancelJob", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CancelJobRequest {

        /// <summary>
        /// JobID string, the only body member; CancelJob sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string JobID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CancelJobResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CancelJobResponse {

        /// <summary>
        /// Reply header for CancelJob.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// CancelJobResult bool, the only body value returned; it reads as false if the reply sets
        /// it so.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public bool CancelJobResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateDataSource", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateDataSourceRequest {

        /// <summary>
        /// CreateDataSource carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// DataSource name string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string DataSource;

        /// <summary>
        /// Parent string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Parent;

        /// <summary>
        /// Overwrite bool at Order 2; false unless assigned.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public bool Overwrite;

        /// <summary>
        /// Definition here is a DataSourceDefinition object, not the byte array that Definition
        /// fields carry in the report and model messages.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public DataSourceDefinition Definition;

        /// <summary>
        /// Property array last at Order 4.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateDataSourceResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateDataSourceResponse {

        /// <summary>
        /// Header-only reply to CreateDataSource.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetDataSourceContents", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetDataSourceContentsRequest {

        /// <summary>
        /// Single DataSource string; no header on GetDataSourceContents.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string DataSource;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetDataSourceContentsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetDataSourceContentsResponse {

        /// <summary>
        /// Reply header for GetDataSourceContents.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// DataSourceDefinition returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public DataSourceDefinition Definition;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetDataSourceContents", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetDataSourceContentsRequest {

        /// <summary>
        /// SetDataSourceContents carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// DataSource string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string DataSource;

        /// <summary>
        /// DataSourceDefinition at Order 1, the same type that GetDataSourceContentsResponse
        /// returns.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public DataSourceDefinition Definition;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetDataSourceContentsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetDataSourceContentsResponse {

        /// <summary>
        /// Header-only reply to SetDataSourceContents.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "EnableDataSource", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class EnableDataSourceRequest {

        /// <summary>
        /// EnableDataSource carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// DataSource string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string DataSource;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "EnableDataSourceResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class EnableDataSourceResponse {

        /// <summary>
        /// Header-only reply to EnableDataSource.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DisableDataSource", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DisableDataSourceRequest {

        /// <summary>
        /// DisableDataSource carries a BatchHeader header; the message differs from
        /// EnableDataSource only in its wrapper name.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// DataSource string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string DataSource;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DisableDataSourceResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DisableDataSourceResponse {

        /// <summary>
        /// Header-only reply to DisableDataSource.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetItemDataSources", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetItemDataSourcesRequest {

        /// <summary>
        /// SetItemDataSources carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Item string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;

        /// <summary>
        /// Array of the DataSource type at Order 1; here DataSource is an element type, not the
        /// string field of the same name used elsewhere.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public DataSource[] DataSources;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetItemDataSourcesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetItemDataSourcesResponse {

        /// <summary>
        /// Header-only reply to SetItemDataSources.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetItemDataSources", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetItemDataSourcesRequest {

        /// <summary>
        /// Single Item string; no header on GetItemDataSources.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetItemDataSourcesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetItemDataSourcesResponse {

        /// <summary>
        /// Reply header for GetItemDataSources.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// DataSource array returned, the same type SetItemDataSourcesRequest sends.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public DataSource[] DataSources;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetItemDataSourcePrompts", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetItemDataSourcePromptsRequest {

        /// <summary>
        /// Single Item string; no header on GetItemDataSourcePrompts.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetItemDataSourcePromptsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetItemDataSourcePromptsResponse {

        /// <summary>
        /// Reply header for GetItemDataSourcePrompts.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// DataSourcePrompt array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public DataSourcePrompt[] DataSourcePrompts;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateReportHistorySnapshot", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateReportHistorySnapshotRequest {

        /// <summary>
        /// CreateReportHistorySnapshot carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateReportHistorySnapshotResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateReportHistorySnapshotResponse {

        /// <summary>
        /// Reply header for CreateReportHistorySnapshot.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// HistoryID string at Order 0; the same field name appears in GetReportParametersRequest
        /// and DeleteReportHistorySnapshotRequest.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string HistoryID;

        /// <summary>
        /// Warning array at Order 1, after HistoryID.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public Warning[] Warnings;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportHistoryOptions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportHistoryOptionsRequest {

        /// <summary>
        /// SetReportHistoryOptions carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// EnableManualSnapshotCreation bool at Order 1; false unless assigned.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public bool EnableManualSnapshotCreation;

        /// <summary>
        /// KeepExecutionSnapshots bool at Order 2; false unless assigned.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public bool KeepExecutionSnapshots;

        /// <summary>
        /// ScheduleDefinitionOrReference at Order 3, named Item.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public ScheduleDefinitionOrReference Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportHistoryOptionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportHistoryOptionsResponse {

        /// <summary>
        /// Header-only reply to SetReportHistoryOptions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportHistoryOptions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportHistoryOptionsRequest {

        /// <summary>
        /// Single Report string; no header on GetReportHistoryOptions.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportHistoryOptionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportHistoryOptionsResponse {

        /// <summary>
        /// Reply header for GetReportHistoryOptions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// EnableManualSnapshotCreation returned at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public bool EnableManualSnapshotCreation;

        /// <summary>
        /// KeepExecutionSnapshots returned at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public bool KeepExecutionSnapshots;

        /// <summary>
        /// ScheduleDefinitionOrReference returned at Order 2 as Item; the body mirrors
        /// SetReportHistoryOptionsRequest minus Report.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public ScheduleDefinitionOrReference Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportHistoryLimit", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportHistoryLimitRequest {

        /// <summary>
        /// SetReportHistoryLimit carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// UseSystem bool at Order 1; false unless assigned.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public bool UseSystem;

        /// <summary>
        /// HistoryLimit is a 32-bit int at Order 2, so it can hold values from -2147483648 to
        /// 2147483647.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public int HistoryLimit;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetReportHistoryLimitResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetReportHistoryLimitResponse {

        /// <summary>
        /// Header-only reply to SetReportHistoryLimit.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportHistoryLimit", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportHistoryLimitRequest {

        /// <summary>
        /// Single Report string; no header on GetReportHistoryLimit.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReportHistoryLimitResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetReportHistoryLimitResponse {

        /// <summary>
        /// Reply header for GetReportHistoryLimit.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// HistoryLimit int returned at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public int HistoryLimit;

        /// <summary>
        /// IsSystem bool at Order 1; the request side names its flag UseSystem instead.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public bool IsSystem;

        /// <summary>
        /// SystemLimit int at Order 2, returned alongside HistoryLimit.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public int SystemLimit;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListReportHistory", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListReportHistoryRequest {

        /// <summary>
        /// Single Report string; no header on ListReportHistory.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListReportHistoryResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListReportHistoryResponse {

        /// <summary>
        /// Reply header for ListReportHistory.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// ReportHistorySnapshot array returned under the element name ReportHistory.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ReportHistorySnapshot[] ReportHistory;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteReportHistorySnapshot", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteReportHistorySnapshotRequest {

        /// <summary>
        /// DeleteReportHistorySnapshot carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// HistoryID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string HistoryID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteReportHistorySnapshotResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteReportHistorySnapshotResponse {

        /// <summary>
        /// Header-only reply to DeleteReportHistorySnapshot.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "FindItems", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class FindItemsRequest {

        /// <summary>
        /// Folder string at Order 0; FindItems sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Folder;

        /// <summary>
        /// BooleanOperator at Order 1, typed as BooleanOperatorEnum.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public BooleanOperatorEnum BooleanOperator;

        /// <summary>
        /// SearchCondition array last at Order 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public SearchCondition[] Conditions;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "FindItemsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class FindItemsResponse {

        /// <summary>
        /// Reply header for FindItems.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// CatalogItem array returned, named Items here and not CatalogItems as in the listing
        /// replies.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public CatalogItem[] Items;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateSchedule", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateScheduleRequest {

        /// <summary>
        /// CreateSchedule carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Name string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Name;

        /// <summary>
        /// ScheduleDefinition at Order 1; the field has the same name as its type.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ScheduleDefinition ScheduleDefinition;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateScheduleResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateScheduleResponse {

        /// <summary>
        /// Reply header for CreateSchedule.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// ScheduleID string returned as the one body value.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string ScheduleID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteSchedule", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteScheduleRequest {

        /// <summary>
        /// DeleteSchedule carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// ScheduleID string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string ScheduleID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteScheduleResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteScheduleResponse {

        /// <summary>
        /// Header-only reply to DeleteSchedule.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetScheduleProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetSchedulePropertiesRequest {

        /// <summary>
        /// SetScheduleProperties carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Name string at Order 0, ahead of ScheduleID.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Name;

        /// <summary>
        /// ScheduleID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string ScheduleID;

        /// <summary>
        /// ScheduleDefinition at Order 2, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public ScheduleDefinition ScheduleDefinition;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetSchedulePropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetSchedulePropertiesResponse {

        /// <summary>
        /// Header-only reply to SetScheduleProperties.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetScheduleProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSchedulePropertiesRequest {

        /// <summary>
        /// Single ScheduleID string; no header on GetScheduleProperties.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string ScheduleID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSchedulePropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSchedulePropertiesResponse {

        /// <summary>
        /// Reply header for GetScheduleProperties.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// One Schedule object returned; ListSchedulesResponse returns an array of the same type.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Schedule Schedule;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListScheduledReports", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListScheduledReportsRequest {

        /// <summary>
        /// Single ScheduleID string; no header on ListScheduledReports.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string ScheduleID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListScheduledReportsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListScheduledReportsResponse {

        /// <summary>
        /// Reply header for ListScheduledReports.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// CatalogItem array returned under the element name Reports.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public CatalogItem[] Reports;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListSchedules", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListSchedulesRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListSchedulesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListSchedulesResponse {

        /// <summary>
        /// Reply header for ListSchedules, whose request has no members.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Schedule array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Schedule[] Schedules;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "PauseSchedule", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class PauseScheduleRequest {

        /// <summary>
        /// PauseSchedule carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// ScheduleID string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string ScheduleID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "PauseScheduleResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class PauseScheduleResponse {

        /// <summary>
        /// Header-only reply to PauseSchedule.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ResumeSchedule", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ResumeScheduleRequest {

        /// <summary>
        /// ResumeSchedule carries a BatchHeader header; the message matches PauseSchedule except
        /// for the wrapper name.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// ScheduleID string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string ScheduleID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ResumeScheduleResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ResumeScheduleResponse {

        /// <summary>
        /// Header-only reply to ResumeSchedule.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateSubscription", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateSubscriptionRequest {

        /// <summary>
        /// CreateSubscription carries a BatchHeader header and six body members.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// ExtensionSettings at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ExtensionSettings ExtensionSettings;

        /// <summary>
        /// Description string at Order 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public string Description;

        /// <summary>
        /// EventType string at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public string EventType;

        /// <summary>
        /// MatchData string at Order 4.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public string MatchData;

        /// <summary>
        /// ParameterValue array last at Order 5; the data-driven variant below uses
        /// ParameterValueOrFieldReference instead.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 5)]
        public ParameterValue[] Parameters;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateSubscriptionResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateSubscriptionResponse {

        /// <summary>
        /// Reply header for CreateSubscription.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// SubscriptionID string returned as the one body value.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string SubscriptionID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateDataDrivenSubscription", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateDataDrivenSubscriptionRequest {

        /// <summary>
        /// CreateDataDrivenSubscription carries a BatchHeader header and seven body members.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Report string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// ExtensionSettings at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ExtensionSettings ExtensionSettings;

        /// <summary>
        /// DataRetrievalPlan at Order 2; it pushes Description, EventType and MatchData one
        /// position later than in CreateSubscriptionRequest.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public DataRetrievalPlan DataRetrievalPlan;

        /// <summary>
        /// Description at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public string Description;

        /// <summary>
        /// EventType at Order 4.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public string EventType;

        /// <summary>
        /// MatchData at Order 5.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 5)]
        public string MatchData;

        /// <summary>
        /// ParameterValueOrFieldReference array last at Order 6.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 6)]
        public ParameterValueOrFieldReference[] Parameters;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateDataDrivenSubscriptionResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateDataDrivenSubscriptionResponse {

        /// <summary>
        /// Reply header for CreateDataDrivenSubscription.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// SubscriptionID string returned, with the same field name as CreateSubscriptionResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string SubscriptionID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetSubscriptionProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetSubscriptionPropertiesRequest {

        /// <summary>
        /// SetSubscriptionProperties carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// SubscriptionID string at Order 0, taking the place Report holds in
        /// CreateSubscriptionRequest.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string SubscriptionID;

        /// <summary>
        /// ExtensionSettings at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ExtensionSettings ExtensionSettings;

        /// <summary>
        /// Description at Order 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public string Description;

        /// <summary>
        /// EventType at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public string EventType;

        /// <summary>
        /// MatchData at Order 4.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public string MatchData;

        /// <summary>
        /// ParameterValue array at Order 5, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 5)]
        public ParameterValue[] Parameters;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetSubscriptionPropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetSubscriptionPropertiesResponse {

        /// <summary>
        /// Header-only reply to SetSubscriptionProperties.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetDataDrivenSubscriptionProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetDataDrivenSubscriptionPropertiesRequest {

        /// <summary>
        /// SetDataDrivenSubscriptionProperties carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// DataDrivenSubscriptionID string at Order 0; the name differs from SubscriptionID, so the
        /// element name differs too.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string DataDrivenSubscriptionID;

        /// <summary>
        /// ExtensionSettings at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ExtensionSettings ExtensionSettings;

        /// <summary>
        /// DataRetrievalPlan at Order 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public DataRetrievalPlan DataRetrievalPlan;

        /// <summary>
        /// Description at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public string Description;

        /// <summary>
        /// EventType at Order 4.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public string EventType;

        /// <summary>
        /// MatchData at Order 5.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 5)]
        public string MatchData;

        /// <summary>
        /// ParameterValueOrFieldReference array at Order 6, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 6)]
        public ParameterValueOrFieldReference[] Parameters;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetDataDrivenSubscriptionPropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetDataDrivenSubscriptionPropertiesResponse {

        /// <summary>
        /// Header-only reply to SetDataDrivenSubscriptionProperties.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSubscriptionProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSubscriptionPropertiesRequest {

        /// <summary>
        /// Single SubscriptionID string; no header on GetSubscriptionProperties.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string SubscriptionID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSubscriptionPropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSubscriptionPropertiesResponse {

        /// <summary>
        /// Reply header for GetSubscriptionProperties.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Owner string at Order 0; the set request has no Owner field.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Owner;

        /// <summary>
        /// ExtensionSettings at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ExtensionSettings ExtensionSettings;

        /// <summary>
        /// Description at Order 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public string Description;

        /// <summary>
        /// Active at Order 3, typed as ActiveState.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public ActiveState Active;

        /// <summary>
        /// Status string at Order 4.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public string Status;

        /// <summary>
        /// EventType at Order 5.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 5)]
        public string EventType;

        /// <summary>
        /// MatchData at Order 6.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 6)]
        public string MatchData;

        /// <summary>
        /// ParameterValue array at Order 7, last of eight body values.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 7)]
        public ParameterValue[] Parameters;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetDataDrivenSubscriptionProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetDataDrivenSubscriptionPropertiesRequest {

        /// <summary>
        /// Single DataDrivenSubscriptionID string; no header on
        /// GetDataDrivenSubscriptionProperties.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string DataDrivenSubscriptionID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetDataDrivenSubscriptionPropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetDataDrivenSubscriptionPropertiesResponse {

        /// <summary>
        /// Reply header for GetDataDrivenSubscriptionProperties.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Owner string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Owner;

        /// <summary>
        /// ExtensionSettings at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ExtensionSettings ExtensionSettings;

        /// <summary>
        /// DataRetrievalPlan at Order 2; it shifts each later field one position later than in
        /// GetSubscriptionPropertiesResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public DataRetrievalPlan DataRetrievalPlan;

        /// <summary>
        /// Description at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public string Description;

        /// <summary>
        /// Active at Order 4, typed as ActiveState.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 4)]
        public ActiveState Active;

        /// <summary>
        /// Status string at Order 5.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 5)]
        public string Status;

        /// <summary>
        /// EventType at Order 6.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 6)]
        public string EventType;

        /// <summary>
        /// MatchData at Order 7.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 7)]
        public string MatchData;

        /// <summary>
        /// ParameterValueOrFieldReference array at Order 8, last of nine body values.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 8)]
        public ParameterValueOrFieldReference[] Parameters;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteSubscription", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteSubscriptionRequest {

        /// <summary>
        /// DeleteSubscription carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// SubscriptionID string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string SubscriptionID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteSubscriptionResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteSubscriptionResponse {

        /// <summary>
        /// Header-only reply to DeleteSubscription.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "PrepareQuery", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class PrepareQueryRequest {

        /// <summary>
        /// PrepareQuery carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// DataSource object at Order 0; here the type is DataSource, not a string name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public DataSource DataSource;

        /// <summary>
        /// DataSetDefinition at Order 1, under the element name DataSet.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public DataSetDefinition DataSet;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "PrepareQueryResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class PrepareQueryResponse {

        /// <summary>
        /// Reply header for PrepareQuery.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// DataSetDefinition returned at Order 0 as DataSettings, a different element name from the
        /// request's DataSet.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public DataSetDefinition DataSettings;

        /// <summary>
        /// Changed bool at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public bool Changed;

        /// <summary>
        /// ParameterNames string array at Order 2, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public string[] ParameterNames;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetExtensionSettings", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetExtensionSettingsRequest {

        /// <summary>
        /// Single Extension string; no header on GetExtensionSettings.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Extension;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetExtensionSettingsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetExtensionSettingsResponse {

        /// <summary>
        /// Reply header for GetExtensionSettings.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// ExtensionParameter array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ExtensionParameter[] ExtensionParameters;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ValidateExtensionSettings", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ValidateExtensionSettingsRequest {

        /// <summary>
        /// Extension string at Order 0; ValidateExtensionSettings sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Extension;

        /// <summary>
        /// ParameterValueOrFieldReference array at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public ParameterValueOrFieldReference[] ParameterValues;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ValidateExtensionSettingsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ValidateExtensionSettingsResponse {

        /// <summary>
        /// Reply header for ValidateExtensionSettings.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// ExtensionParameter array returned under ParameterErrors, the same element type as
        /// GetExtensionSettingsResponse.ExtensionParameters.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ExtensionParameter[] ParameterErrors;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListSubscriptions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListSubscriptionsRequest {

        /// <summary>
        /// Report string at Order 0; ListSubscriptions sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Report;

        /// <summary>
        /// Owner string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Owner;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListSubscriptionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListSubscriptionsResponse {

        /// <summary>
        /// Reply header for ListSubscriptions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Subscription array returned under SubscriptionItems.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Subscription[] SubscriptionItems;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListSubscriptionsUsingDataSource", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListSubscriptionsUsingDataSourceRequest {

        /// <summary>
        /// Single DataSource string; no header on ListSubscriptionsUsingDataSource.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string DataSource;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListSubscriptionsUsingDataSourceResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListSubscriptionsUsingDataSourceResponse {

        /// <summary>
        /// Reply header for ListSubscriptionsUsingDataSource.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Subscription array with the same field name as ListSubscriptionsResponse, under a
        /// different wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Subscription[] SubscriptionItems;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListExtensions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListExtensionsRequest {

        /// <summary>
        /// ExtensionType at Order 0, typed as ExtensionTypeEnum; the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ExtensionTypeEnum ExtensionType;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListExtensionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListExtensionsResponse {

        /// <summary>
        /// Reply header for ListExtensions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Extension array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Extension[] Extensions;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListEvents", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListEventsRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListEventsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListEventsResponse {

        /// <summary>
        /// Reply header for ListEvents, whose request has no members.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Event array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Event[] Events;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "FireEvent", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class FireEventRequest {

        /// <summary>
        /// FireEvent carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// EventType string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string EventType;

        /// <summary>
        /// EventData string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string EventData;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "FireEventResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class FireEventResponse {

        /// <summary>
        /// Header-only reply to FireEvent.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListTasks", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListTasksRequest {

        /// <summary>
        /// SecurityScope at Order 0, typed as SecurityScopeEnum; the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public SecurityScopeEnum SecurityScope;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListTasksResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListTasksResponse {

        /// <summary>
        /// Reply header for ListTasks.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Task array returned as the sole body child; this Task type is resolved within the
        /// enclosing namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Task[] Tasks;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListRoles", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListRolesRequest {

        /// <summary>
        /// SecurityScope, the same single-member body as ListTasksRequest under the ListRoles
        /// wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public SecurityScopeEnum SecurityScope;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListRolesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListRolesResponse {

        /// <summary>
        /// Reply header for ListRoles.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Role array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Role[] Roles;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateRole", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateRoleRequest {

        /// <summary>
        /// CreateRole carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Name string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Name;

        /// <summary>
        /// Description string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Description;

        /// <summary>
        /// Task array at Order 2, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public Task[] Tasks;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateRoleResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateRoleResponse {

        /// <summary>
        /// Header-only reply to CreateRole.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteRole", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteRoleRequest {

        /// <summary>
        /// DeleteRole carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Name string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Name;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteRoleResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class DeleteRoleResponse {

        /// <summary>
        /// Header-only reply to DeleteRole.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetRoleProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetRolePropertiesRequest {

        /// <summary>
        /// Single Name string; no header on GetRoleProperties.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Name;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetRolePropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetRolePropertiesResponse {

        /// <summary>
        /// Reply header for GetRoleProperties.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Task array at Order 0; the reply puts Tasks before Description, the reverse of
        /// SetRolePropertiesRequest.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Task[] Tasks;

        /// <summary>
        /// Description string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Description;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetRoleProperties", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetRolePropertiesRequest {

        /// <summary>
        /// SetRoleProperties carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Name string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Name;

        /// <summary>
        /// Description string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Description;

        /// <summary>
        /// Task array at Order 2, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public Task[] Tasks;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetRolePropertiesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetRolePropertiesResponse {

        /// <summary>
        /// Header-only reply to SetRoleProperties.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSystemPolicies", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSystemPoliciesRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSystemPoliciesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSystemPoliciesResponse {

        /// <summary>
        /// Reply header for GetSystemPolicies, whose request has no members.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Policy array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Policy[] Policies;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetSystemPolicies", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetSystemPoliciesRequest {

        /// <summary>
        /// SetSystemPolicies carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Policy array, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Policy[] Policies;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetSystemPoliciesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetSystemPoliciesResponse {

        /// <summary>
        /// Header-only reply to SetSystemPolicies.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetPolicies", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetPoliciesRequest {

        /// <summary>
        /// Single Item string; no header on GetPolicies.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetPoliciesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetPoliciesResponse {

        /// <summary>
        /// Reply header for GetPolicies.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Policy array at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Policy[] Policies;

        /// <summary>
        /// InheritParent bool at Order 1, returned with the policies.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public bool InheritParent;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetPolicies", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetPoliciesRequest {

        /// <summary>
        /// SetPolicies carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Item string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;

        /// <summary>
        /// Policy array at Order 1; the request has no InheritParent flag.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public Policy[] Policies;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetPoliciesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetPoliciesResponse {

        /// <summary>
        /// Header-only reply to SetPolicies.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "InheritParentSecurity", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class InheritParentSecurityRequest {

        /// <summary>
        /// InheritParentSecurity carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Item string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "InheritParentSecurityResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class InheritParentSecurityResponse {

        /// <summary>
        /// Header-only reply to InheritParentSecurity.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSystemPermissions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSystemPermissionsRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSystemPermissionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetSystemPermissionsResponse {

        /// <summary>
        /// Reply header for GetSystemPermissions, whose request has no members.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Permissions string array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string[] Permissions;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetPermissions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetPermissionsRequest {

        /// <summary>
        /// Single Item string; no header on GetPermissions.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Item;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetPermissionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetPermissionsResponse {

        /// <summary>
        /// Reply header for GetPermissions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Permissions string array, the same shape as GetSystemPermissionsResponse under another
        /// wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string[] Permissions;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "LogonUser", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class LogonUserRequest {

        /// <summary>
        /// Lower-case field names here become lower-case element names, so userName, password and
        /// authority keep that casing on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string userName;

        /// <summary>
        /// password at Order 1, sent as a plain string body element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string password;

        /// <summary>
        /// authority string at Order 2, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public string authority;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "LogonUserResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class LogonUserResponse {

        /// <summary>
        /// Header-only reply to LogonUser.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "Logoff", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class LogoffRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "LogoffResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class LogoffResponse {

        /// <summary>
        /// Header-only reply to Logoff, whose request has no members.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateModel", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateModelRequest {

        /// <summary>
        /// CreateModel carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Model string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// Parent string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Parent;

        /// <summary>
        /// Definition bytes at Order 2, base64 on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public byte[] Definition;

        /// <summary>
        /// Property array at Order 3, last; unlike CreateReport there is no Overwrite flag.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateModelResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class CreateModelResponse {

        /// <summary>
        /// Reply header for CreateModel.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Warning array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Warning[] Warnings;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetModelDefinition", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetModelDefinitionRequest {

        /// <summary>
        /// Single Model string; no header on GetModelDefinition.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetModelDefinitionResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetModelDefinitionResponse {

        /// <summary>
        /// Reply header for GetModelDefinition.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Definition returned as bytes.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public byte[] Definition;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetModelDefinition", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetModelDefinitionRequest {

        /// <summary>
        /// SetModelDefinition carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Model string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// Definition bytes at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public byte[] Definition;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetModelDefinitionResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetModelDefinitionResponse {

        /// <summary>
        /// Reply header for SetModelDefinition.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Warning array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Warning[] Warnings;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListModelPerspectives", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListModelPerspectivesRequest {

        /// <summary>
        /// Single Model string; no header on ListModelPerspectives.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListModelPerspectivesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListModelPerspectivesResponse {

        /// <summary>
        /// Reply header for ListModelPerspectives.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// ModelCatalogItem array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ModelCatalogItem[] ModelCatalogItems;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetUserModel", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetUserModelRequest {

        /// <summary>
        /// Model string at Order 0; GetUserModel sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// Perspective string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Perspective;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetUserModelResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetUserModelResponse {

        /// <summary>
        /// Reply header for GetUserModel.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Definition returned as bytes, the same field as GetModelDefinitionResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public byte[] Definition;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListModelItemChildren", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListModelItemChildrenRequest {

        /// <summary>
        /// Model string at Order 0; ListModelItemChildren sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// ModelItemID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string ModelItemID;

        /// <summary>
        /// Recursive bool at Order 2; false unless assigned.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public bool Recursive;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListModelItemChildrenResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListModelItemChildrenResponse {

        /// <summary>
        /// Reply header for ListModelItemChildren.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// ModelItem array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ModelItem[] ModelItems;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetModelItemPermissions", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetModelItemPermissionsRequest {

        /// <summary>
        /// Model string at Order 0; GetModelItemPermissions sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// ModelItemID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string ModelItemID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetModelItemPermissionsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetModelItemPermissionsResponse {

        /// <summary>
        /// Reply header for GetModelItemPermissions.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Permissions string array, matching the shape of GetPermissionsResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string[] Permissions;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetModelItemPolicies", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetModelItemPoliciesRequest {

        /// <summary>
        /// Model string at Order 0; GetModelItemPolicies sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// ModelItemID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string ModelItemID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetModelItemPoliciesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GetModelItemPoliciesResponse {

        /// <summary>
        /// Reply header for GetModelItemPolicies.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Policy array at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Policy[] Policies;

        /// <summary>
        /// InheritParent bool at Order 1; the body matches GetPoliciesResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public bool InheritParent;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetModelItemPolicies", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetModelItemPoliciesRequest {

        /// <summary>
        /// SetModelItemPolicies carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Model string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// ModelItemID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string ModelItemID;

        /// <summary>
        /// Policy array at Order 2, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public Policy[] Policies;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetModelItemPoliciesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetModelItemPoliciesResponse {

        /// <summary>
        /// Header-only reply to SetModelItemPolicies.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "InheritModelItemParentSecurity", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class InheritModelItemParentSecurityRequest {

        /// <summary>
        /// InheritModelItemParentSecurity carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Model string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// ModelItemID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string ModelItemID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "InheritModelItemParentSecurityResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class InheritModelItemParentSecurityResponse {

        /// <summary>
        /// Header-only reply to InheritModelItemParentSecurity.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "RemoveAllModelItemPolicies", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class RemoveAllModelItemPoliciesRequest {

        /// <summary>
        /// RemoveAllModelItemPolicies carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Model string, the only body member; no ModelItemID is sent.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "RemoveAllModelItemPoliciesResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class RemoveAllModelItemPoliciesResponse {

        /// <summary>
        /// Header-only reply to RemoveAllModelItemPolicies.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetModelDrillthroughReports", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetModelDrillthroughReportsRequest {

        /// <summary>
        /// SetModelDrillthroughReports carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Model string at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// ModelItemID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string ModelItemID;

        /// <summary>
        /// ModelDrillthroughReport array at Order 2, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public ModelDrillthroughReport[] Reports;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetModelDrillthroughReportsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class SetModelDrillthroughReportsResponse {

        /// <summary>
        /// Header-only reply to SetModelDrillthroughReports.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListModelDrillthroughReports", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListModelDrillthroughReportsRequest {

        /// <summary>
        /// Model string at Order 0; ListModelDrillthroughReports sends no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;

        /// <summary>
        /// ModelItemID string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string ModelItemID;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "ListModelDrillthroughReportsResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class ListModelDrillthroughReportsResponse {

        /// <summary>
        /// Reply header for ListModelDrillthroughReports.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// ModelDrillthroughReport array, the same type and name that
        /// SetModelDrillthroughReportsRequest sends.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public ModelDrillthroughReport[] Reports;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GenerateModel", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GenerateModelRequest {

        /// <summary>
        /// GenerateModel carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// DataSource string at Order 0, ahead of Model.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string DataSource;

        /// <summary>
        /// Model string at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 1)]
        public string Model;

        /// <summary>
        /// Parent string at Order 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 2)]
        public string Parent;

        /// <summary>
        /// Property array at Order 3, last.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 3)]
        public Property[] Properties;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GenerateModelResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class GenerateModelResponse {

        /// <summary>
        /// Reply header for GenerateModel.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Warning array returned as the sole body child.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Warning[] Warnings;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "RegenerateModel", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class RegenerateModelRequest {

        /// <summary>
        /// RegenerateModel carries a BatchHeader header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public BatchHeader BatchHeader;

        /// <summary>
        /// Model string, the only body member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public string Model;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "RegenerateModelResponse", WrapperNamespace = ServiceNamespace.Value, IsWrapped = true)]
    public partial class RegenerateModelResponse {

        /// <summary>
        /// Reply header for RegenerateModel.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace = ServiceNamespace.Value)]
        public ServerInfoHeader ServerInfoHeader;

        /// <summary>
        /// Warning array returned, the same body shape as GenerateModelResponse under another
        /// wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = ServiceNamespace.Value, Order = 0)]
        public Warning[] Warnings;
    }
}
#pragma warning restore 1591
