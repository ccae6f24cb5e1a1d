#pragma warning disable 1591

namespace C1.Win.ImportServices.ReportingService4 {

    public partial class ListSecureMethodsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Raw positional payload that every typed getter below reads one fixed slot from; here
        /// slot 0 must hold a string array and slot 1 a ServerInfoHeader for both casts to succeed.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Hands the exception, the cancellation flag and the user state to
        /// AsyncCompletedEventArgs, which exposes them as Error, Cancelled and UserState; only the
        /// results array is kept by this type.
        /// </summary>
        public ListSecureMethodsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the caller's array reference, not a copy, so any later write by whoever owns
            // that array shows through every getter of this object.
            this.results = results;
        }

        public string[] ListSecureMethodsResult {
            // RaiseExceptionIfNecessary runs before any slot is touched. A non-null Error makes it
            // throw a TargetInvocationException wrapping that error; otherwise a true Cancelled
            // makes it throw InvalidOperationException. So a failed or cancelled call never
            // reaches the cast. Past the check, a null slot returns null and a slot of another
            // type throws InvalidCastException.
            get { base.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // The header sits in the last slot: with results = { names, header } of length 2 this
            // reads index 1. A shorter array throws IndexOutOfRangeException, but only after the
            // error and cancel checks pass.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CreateBatchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots are read in this class, a string first and the header second; nothing checks
        /// the array's length when it is stored, only when a getter indexes into it.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Does no validation of its own; a null results array is accepted here and fails with
        /// NullReferenceException only when a getter reads it after the completion checks pass.
        /// </summary>
        public CreateBatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string BatchID {
            // A null slot 0 yields a null string rather than an exception, because casting null to
            // a reference type succeeds.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Reads index 1: with results = { "id", header }, BatchID returns "id" and this getter
            // returns header.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CancelBatchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Only slot 0 is ever read here, so a one-element array is enough and any extra elements
        /// are ignored.
        /// </summary>
        private object[] results;

        public CancelBatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // With no value before it, the header moves down to index 0; filling this type with a
            // two-slot layout would make this cast hit the first element instead of the header.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class ExecuteBatchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same single-slot layout as CancelBatchCompletedEventArgs; the array must not be null, or
        /// the first getter read after a successful completion throws.
        /// </summary>
        private object[] results;

        public ExecuteBatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Even when the header is the only value, the base check still runs first, so reading
            // Result after a failed call throws instead of returning null.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetSystemPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Property array at 0 and the header at 1.
        /// </summary>
        private object[] results;

        public GetSystemPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Property[] Values {
            // Returns the stored Property array by reference, so a handler that changes its
            // elements changes what every later read of Values sees.
            get { base.RaiseExceptionIfNecessary(); return ((Property[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1, as in every class here whose other getter reads slot 0: one payload value
            // first, then the header.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class SetSystemPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single-slot layout; the constructor keeps the array exactly as passed, including a null
        /// reference.
        /// </summary>
        private object[] results;

        public SetSystemPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Each read repeats the completion check; its outcome cannot change between reads
            // because Error and Cancelled are fixed when the base constructor runs.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class DeleteItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Holds only the header, at index 0.
        /// </summary>
        private object[] results;

        public DeleteItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // A slot holding some other type throws InvalidCastException here, after the
            // completion checks have already passed.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class MoveItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single-slot layout, identical to DeleteItemCompletedEventArgs.
        /// </summary>
        private object[] results;

        public MoveItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // A null slot 0 gives a null header, not an exception; only a missing slot or a
            // mismatched type throws.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class ListChildrenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a CatalogItem array, then the header.
        /// </summary>
        private object[] results;

        public ListChildrenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CatalogItem[] CatalogItems {
            // An empty array and a null slot both pass through unchanged, so a handler can tell
            // "no items" apart from "no value stored".
            get { base.RaiseExceptionIfNecessary(); return ((CatalogItem[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1 follows the CatalogItem array.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListDependentItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Laid out like ListChildrenCompletedEventArgs, with the same getter names and slot order,
        /// yet a separate type with no shared base beyond AsyncCompletedEventArgs.
        /// </summary>
        private object[] results;

        public ListDependentItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CatalogItem[] CatalogItems {
            // Casts slot 0 to CatalogItem[]; an array of a derived element type would also pass
            // this cast, by array covariance.
            get { base.RaiseExceptionIfNecessary(); return ((CatalogItem[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Header at index 1, the same position as in the two-slot list classes above.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class GetPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Shares its two-slot layout and property names with
        /// GetSystemPropertiesCompletedEventArgs, but is a distinct type, so a handler written for
        /// one cannot receive the other.
        /// </summary>
        private object[] results;

        public GetPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Property[] Values {
            // Reads the Property array at slot 0 by reference, not as a copy.
            get { base.RaiseExceptionIfNecessary(); return ((Property[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class SetPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot holding the header.
        /// </summary>
        private object[] results;

        public SetPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Slot 0 is the only index read, so the array needs at least one element.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetItemTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a boxed ItemTypeEnum at 0 and the header at 1.
        /// </summary>
        private object[] results;

        public GetItemTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ItemTypeEnum Type {
            // Unboxes slot 0: a null slot throws NullReferenceException instead of returning a
            // default value, and a boxed value of an unrelated type throws InvalidCastException.
            // Both happen only after the completion checks pass.
            get { base.RaiseExceptionIfNecessary(); return ((ItemTypeEnum)(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1; reading Result does not depend on Type having been read first, since no
            // getter changes any state.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CreateFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single-slot layout with the header at 0.
        /// </summary>
        private object[] results;

        public CreateFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Throws the same way as every other getter here when the completion carried an error
            // or a cancellation.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class CreateReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Warning array, then the header.
        /// </summary>
        private object[] results;

        public CreateReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Warning[] Warnings {
            // A null slot returns null; the getter does not substitute an empty array.
            get { base.RaiseExceptionIfNecessary(); return ((Warning[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1, after the warnings.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class GetReportDefinitionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: raw bytes at 0 and the header at 1.
        /// </summary>
        private object[] results;

        public GetReportDefinitionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public byte[] Definition {
            // Returns the stored byte array itself; writing into it alters the bytes every later
            // read of Definition returns.
            get { base.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class SetReportDefinitionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same slot order as CreateReportCompletedEventArgs: warnings first, header second.
        /// </summary>
        private object[] results;

        public SetReportDefinitionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Warning[] Warnings {
            // Casts slot 0 to Warning[]; there is no fallback when the slot holds another type.
            get { base.RaiseExceptionIfNecessary(); return ((Warning[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CreateResourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot with the header.
        /// </summary>
        private object[] results;

        public CreateResourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Reads index 0 only.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class SetResourceContentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single-slot layout.
        /// </summary>
        private object[] results;

        public SetResourceContentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0 holds the header because no other value is returned ahead of it.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetResourceContentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Three slots: bytes at 0, a string at 1 and the header at 2, so the array needs at least
        /// three elements before Result can be read.
        /// </summary>
        private object[] results;

        public GetResourceContentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public byte[] Contents {
            // Slot 0; with results = { data, "text/plain", header }, Contents returns data.
            get { base.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); }
        }

        public string MimeType {
            // Slot 1, which in that example returns "text/plain"; a null slot returns null.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); }
        }

        public ServerInfoHeader Result {
            // Index 2, moved up by one because two values precede it.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[2])); }
        }
    }

    public partial class GetReportParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a ReportParameter array and the header.
        /// </summary>
        private object[] results;

        public GetReportParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ReportParameter[] Parameters {
            // Returns the ReportParameter array by reference from slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((ReportParameter[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class SetReportParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetReportParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class CreateLinkedReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public CreateLinkedReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0; an empty results array throws IndexOutOfRangeException here once the
            // completion checks pass.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetReportLinkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a string at 0 and the header at 1.
        /// </summary>
        private object[] results;

        public GetReportLinkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Link {
            // A null slot 0 yields a null Link without error.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class SetReportLinkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetReportLinkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetRenderResourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same three-slot layout as GetResourceContentsCompletedEventArgs (bytes, string, header);
        /// only the first getter's name differs.
        /// </summary>
        private object[] results;

        public GetRenderResourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public byte[] Result1 {
            // Result1 reads the byte array at slot 0, while Result reads the header at slot 2; the
            // two names refer to different slots and types.
            get { base.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); }
        }

        public string MimeType {
            // Slot 1 holds the string.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); }
        }

        public ServerInfoHeader Result {
            // Index 2.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[2])); }
        }
    }

    public partial class SetExecutionOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetExecutionOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetExecutionOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Three slots: a boxed ExecutionSettingEnum, a ScheduleDefinitionOrReference, then the
        /// header.
        /// </summary>
        private object[] results;

        public GetExecutionOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExecutionSettingEnum ExecutionSetting {
            // Unboxes slot 0, so a null slot throws rather than yielding the enum's zero value.
            get { base.RaiseExceptionIfNecessary(); return ((ExecutionSettingEnum)(this.results[0])); }
        }

        public ScheduleDefinitionOrReference Item {
            // Slot 1 is a reference type, so a null slot returns null here, unlike the enum getter
            // above.
            get { base.RaiseExceptionIfNecessary(); return ((ScheduleDefinitionOrReference)(this.results[1])); }
        }

        public ServerInfoHeader Result {
            // Index 2.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[2])); }
        }
    }

    public partial class SetCacheOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetCacheOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetCacheOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Three slots: a boxed bool, an ExpirationDefinition, then the header.
        /// </summary>
        private object[] results;

        public GetCacheOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool CacheReport {
            // Unboxes slot 0 to bool: results = { true, expiration, header } gives true, while a
            // null slot throws NullReferenceException.
            get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }

        public ExpirationDefinition Item {
            // Item here is typed ExpirationDefinition, whereas the Item getter of
            // GetExecutionOptionsCompletedEventArgs returns ScheduleDefinitionOrReference; the
            // same name maps to different types.
            get { base.RaiseExceptionIfNecessary(); return ((ExpirationDefinition)(this.results[1])); }
        }

        public ServerInfoHeader Result {
            // Index 2.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[2])); }
        }
    }

    public partial class UpdateReportExecutionSnapshotCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public UpdateReportExecutionSnapshotCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class FlushCacheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public FlushCacheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class ListJobsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Job array, then the header.
        /// </summary>
        private object[] results;

        public ListJobsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Job[] Jobs {
            // Returns slot 0 as a Job array, by reference.
            get { base.RaiseExceptionIfNecessary(); return ((Job[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CancelJobCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a boxed bool, then the header.
        /// </summary>
        private object[] results;

        public CancelJobCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool CancelJobResult {
            // A null slot 0 throws on unboxing, so this getter never returns a default false for a
            // missing value.
            get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CreateDataSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public CreateDataSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetDataSourceContentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a single DataSourceDefinition object, not an array, then the header.
        /// </summary>
        private object[] results;

        public GetDataSourceContentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public DataSourceDefinition Definition {
            // Casts slot 0 to DataSourceDefinition; null passes through as null.
            get { base.RaiseExceptionIfNecessary(); return ((DataSourceDefinition)(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class SetDataSourceContentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetDataSourceContentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class EnableDataSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public EnableDataSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class DisableDataSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public DisableDataSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class SetItemDataSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetItemDataSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetItemDataSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a DataSource array, then the header.
        /// </summary>
        private object[] results;

        public GetItemDataSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public DataSource[] DataSources {
            // Returns the DataSource array from slot 0 unchanged.
            get { base.RaiseExceptionIfNecessary(); return ((DataSource[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class GetItemDataSourcePromptsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a DataSourcePrompt array, then the header.
        /// </summary>
        private object[] results;

        public GetItemDataSourcePromptsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public DataSourcePrompt[] DataSourcePrompts {
            // Casts slot 0 to DataSourcePrompt[].
            get { base.RaiseExceptionIfNecessary(); return ((DataSourcePrompt[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CreateReportHistorySnapshotCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Three slots: a string, a Warning array, then the header.
        /// </summary>
        private object[] results;

        public CreateReportHistorySnapshotCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string HistoryID {
            // Slot 0; with results = { "h1", warnings, header } this returns "h1".
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }

        public Warning[] Warnings {
            // Slot 1, so the warnings sit after the string identifier here, unlike
            // CreateReportCompletedEventArgs where they take slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Warning[])(this.results[1])); }
        }

        public ServerInfoHeader Result {
            // Index 2.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[2])); }
        }
    }

    public partial class SetReportHistoryOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetReportHistoryOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetReportHistoryOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Four slots: two boxed bools, a ScheduleDefinitionOrReference, then the header.
        /// </summary>
        private object[] results;

        public GetReportHistoryOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool EnableManualSnapshotCreation {
            // Slot 0, unboxed; results = { true, false, schedule, header } gives true here.
            get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }

        public bool KeepExecutionSnapshots {
            // Slot 1, which gives false in that example; swapping the two bools in the array would
            // swap these getters silently, since both casts still succeed.
            get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); }
        }

        public ScheduleDefinitionOrReference Item {
            // Slot 2, a reference type, so null is returned as is.
            get { base.RaiseExceptionIfNecessary(); return ((ScheduleDefinitionOrReference)(this.results[2])); }
        }

        public ServerInfoHeader Result {
            // Index 3.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[3])); }
        }
    }

    public partial class SetReportHistoryLimitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetReportHistoryLimitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetReportHistoryLimitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Four slots: int, bool, int, header.
        /// </summary>
        private object[] results;

        public GetReportHistoryLimitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int HistoryLimit {
            // Slot 0, unboxed to int: results = { 5, false, 10, header } gives 5. A boxed long
            // would throw InvalidCastException, since unboxing needs the exact type.
            get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); }
        }

        public bool IsSystem {
            // Slot 1; that example gives false.
            get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); }
        }

        public int SystemLimit {
            // Slot 2; that example gives 10.
            get { base.RaiseExceptionIfNecessary(); return ((int)(this.results[2])); }
        }

        public ServerInfoHeader Result {
            // Index 3.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[3])); }
        }
    }

    public partial class ListReportHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a ReportHistorySnapshot array, then the header.
        /// </summary>
        private object[] results;

        public ListReportHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ReportHistorySnapshot[] ReportHistory {
            // Returns slot 0 as stored.
            get { base.RaiseExceptionIfNecessary(); return ((ReportHistorySnapshot[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class DeleteReportHistorySnapshotCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public DeleteReportHistorySnapshotCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class FindItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a CatalogItem array at 0, the same element type as
        /// ListChildrenCompletedEventArgs, then the header.
        /// </summary>
        private object[] results;

        public FindItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CatalogItem[] Items {
            // The getter here is named Items, while the same slot type is exposed as CatalogItems
            // elsewhere.
            get { base.RaiseExceptionIfNecessary(); return ((CatalogItem[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CreateScheduleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a string, then the header.
        /// </summary>
        private object[] results;

        public CreateScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string ScheduleID {
            // Slot 0; a null slot gives a null ScheduleID.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class DeleteScheduleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public DeleteScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class SetSchedulePropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetSchedulePropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetSchedulePropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a single Schedule object, then the header.
        /// </summary>
        private object[] results;

        public GetSchedulePropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Schedule Schedule {
            // The property is named after its own type, Schedule; inside this class the name
            // refers to the property, while in the cast it is the type.
            get { base.RaiseExceptionIfNecessary(); return ((Schedule)(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListScheduledReportsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a CatalogItem array, then the header.
        /// </summary>
        private object[] results;

        public ListScheduledReportsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CatalogItem[] Reports {
            // Exposes slot 0 as Reports.
            get { base.RaiseExceptionIfNecessary(); return ((CatalogItem[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListSchedulesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Schedule array, then the header.
        /// </summary>
        private object[] results;

        public ListSchedulesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Schedule[] Schedules {
            // Casts slot 0 to Schedule[], unlike GetSchedulePropertiesCompletedEventArgs, which
            // reads a single Schedule.
            get { base.RaiseExceptionIfNecessary(); return ((Schedule[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class PauseScheduleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public PauseScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class ResumeScheduleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public ResumeScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class CreateSubscriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a string, then the header.
        /// </summary>
        private object[] results;

        public CreateSubscriptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string SubscriptionID {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CreateDataDrivenSubscriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same two-slot layout and getter names as CreateSubscriptionCompletedEventArgs.
        /// </summary>
        private object[] results;

        public CreateDataDrivenSubscriptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string SubscriptionID {
            // Slot 0; null yields null.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class SetSubscriptionPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetSubscriptionPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class SetDataDrivenSubscriptionPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetDataDrivenSubscriptionPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetSubscriptionPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Nine slots, read in order: Owner, ExtensionSettings, Description, Active, Status,
        /// EventType, MatchData, Parameters, then the header at 8; every getter depends on this
        /// exact order.
        /// </summary>
        private object[] results;

        public GetSubscriptionPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Owner {
            // Slot 0, a string.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }

        public ExtensionSettings ExtensionSettings {
            // Slot 1.
            get { base.RaiseExceptionIfNecessary(); return ((ExtensionSettings)(this.results[1])); }
        }

        public string Description {
            // Slot 2; the string Description comes after ExtensionSettings, not before it.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); }
        }

        public ActiveState Active {
            // Slot 3, unboxed to ActiveState: a null slot throws here, although the neighbouring
            // string getters return null.
            get { base.RaiseExceptionIfNecessary(); return ((ActiveState)(this.results[3])); }
        }

        public string Status {
            // Slot 4.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[4])); }
        }

        public string EventType {
            // Slot 5.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[5])); }
        }

        public string MatchData {
            // Slot 6.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[6])); }
        }

        public ParameterValue[] Parameters {
            // Slot 7, a ParameterValue array returned by reference.
            get { base.RaiseExceptionIfNecessary(); return ((ParameterValue[])(this.results[7])); }
        }

        public ServerInfoHeader Result {
            // Index 8, so results must hold at least nine elements before the header can be read.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[8])); }
        }
    }

    public partial class GetDataDrivenSubscriptionPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Ten slots: the layout of GetSubscriptionPropertiesCompletedEventArgs with a
        /// DataRetrievalPlan inserted at 2, which moves every later getter up by one.
        /// </summary>
        private object[] results;

        public GetDataDrivenSubscriptionPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Owner {
            // Slot 0, as in the non-data-driven type.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }

        public ExtensionSettings ExtensionSettings {
            // Slot 1.
            get { base.RaiseExceptionIfNecessary(); return ((ExtensionSettings)(this.results[1])); }
        }

        public DataRetrievalPlan DataRetrievalPlan {
            // Slot 2, the slot that has no counterpart in
            // GetSubscriptionPropertiesCompletedEventArgs.
            get { base.RaiseExceptionIfNecessary(); return ((DataRetrievalPlan)(this.results[2])); }
        }

        public string Description {
            // Slot 3 here against slot 2 there; code that fills both types by shared index would
            // misalign from this getter on.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[3])); }
        }

        public ActiveState Active {
            // Slot 4, unboxed to ActiveState.
            get { base.RaiseExceptionIfNecessary(); return ((ActiveState)(this.results[4])); }
        }

        public string Status {
            // Slot 5.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[5])); }
        }

        public string EventType {
            // Slot 6.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[6])); }
        }

        public string MatchData {
            // Slot 7.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[7])); }
        }

        public ParameterValueOrFieldReference[] Parameters {
            // Slot 8, typed ParameterValueOrFieldReference[] rather than the ParameterValue[] of
            // the other subscription type.
            get { base.RaiseExceptionIfNecessary(); return ((ParameterValueOrFieldReference[])(this.results[8])); }
        }

        public ServerInfoHeader Result {
            // Index 9, so the array needs ten elements.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[9])); }
        }
    }

    public partial class DeleteSubscriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public DeleteSubscriptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class PrepareQueryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Four slots: a DataSetDefinition, a boxed bool, a string array, then the header.
        /// </summary>
        private object[] results;

        public PrepareQueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public DataSetDefinition DataSettings {
            // Slot 0; the property name DataSettings differs from its type name DataSetDefinition.
            get { base.RaiseExceptionIfNecessary(); return ((DataSetDefinition)(this.results[0])); }
        }

        public bool Changed {
            // Slot 1, unboxed, so a null slot throws.
            get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); }
        }

        public string[] ParameterNames {
            // Slot 2; with results = { def, true, new[] { "p1" }, header } this returns the
            // one-name array.
            get { base.RaiseExceptionIfNecessary(); return ((string[])(this.results[2])); }
        }

        public ServerInfoHeader Result {
            // Index 3.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[3])); }
        }
    }

    public partial class GetExtensionSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: an ExtensionParameter array, then the header.
        /// </summary>
        private object[] results;

        public GetExtensionSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExtensionParameter[] ExtensionParameters {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((ExtensionParameter[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ValidateExtensionSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same slot types as GetExtensionSettingsCompletedEventArgs; only the first getter's name
        /// differs.
        /// </summary>
        private object[] results;

        public ValidateExtensionSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExtensionParameter[] ParameterErrors {
            // Returns slot 0 as ParameterErrors.
            get { base.RaiseExceptionIfNecessary(); return ((ExtensionParameter[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListSubscriptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Subscription array, then the header.
        /// </summary>
        private object[] results;

        public ListSubscriptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Subscription[] SubscriptionItems {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Subscription[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListSubscriptionsUsingDataSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Laid out exactly like ListSubscriptionsCompletedEventArgs.
        /// </summary>
        private object[] results;

        public ListSubscriptionsUsingDataSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Subscription[] SubscriptionItems {
            // Slot 0, with the same getter name as in ListSubscriptionsCompletedEventArgs.
            get { base.RaiseExceptionIfNecessary(); return ((Subscription[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListExtensionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: an Extension array, then the header.
        /// </summary>
        private object[] results;

        public ListExtensionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Extension[] Extensions {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Extension[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListEventsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: an Event array, then the header.
        /// </summary>
        private object[] results;

        public ListEventsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Event[] Events {
            // Slot 0 cast to Event[].
            get { base.RaiseExceptionIfNecessary(); return ((Event[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class FireEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public FireEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class ListTasksCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Task array, then the header.
        /// </summary>
        private object[] results;

        public ListTasksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Task[] Tasks {
            // Task here is the type in this namespace, resolved by the enclosing namespace ahead
            // of any imported one.
            get { base.RaiseExceptionIfNecessary(); return ((Task[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListRolesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Role array, then the header.
        /// </summary>
        private object[] results;

        public ListRolesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Role[] Roles {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Role[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class CreateRoleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public CreateRoleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class DeleteRoleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public DeleteRoleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetRolePropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Three slots: a Task array, a string, then the header.
        /// </summary>
        private object[] results;

        public GetRolePropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Task[] Tasks {
            // Slot 0, the same type as the Tasks getter of ListTasksCompletedEventArgs.
            get { base.RaiseExceptionIfNecessary(); return ((Task[])(this.results[0])); }
        }

        public string Description {
            // Slot 1; the string comes after the array here.
            get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); }
        }

        public ServerInfoHeader Result {
            // Index 2.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[2])); }
        }
    }

    public partial class SetRolePropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetRolePropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetSystemPoliciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Policy array, then the header.
        /// </summary>
        private object[] results;

        public GetSystemPoliciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Policy[] Policies {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Policy[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class SetSystemPoliciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetSystemPoliciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetPoliciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Three slots: a Policy array, a boxed bool, then the header.
        /// </summary>
        private object[] results;

        public GetPoliciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Policy[] Policies {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Policy[])(this.results[0])); }
        }

        public bool InheritParent {
            // Slot 1, unboxed; results = { policies, true, header } gives true.
            get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); }
        }

        public ServerInfoHeader Result {
            // Index 2.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[2])); }
        }
    }

    public partial class SetPoliciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetPoliciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class InheritParentSecurityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public InheritParentSecurityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class GetSystemPermissionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a string array, then the header.
        /// </summary>
        private object[] results;

        public GetSystemPermissionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Permissions {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class GetPermissionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same layout and getter names as GetSystemPermissionsCompletedEventArgs.
        /// </summary>
        private object[] results;

        public GetPermissionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Permissions {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class LogonUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public LogonUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class LogoffCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public LogoffCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class CreateModelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Warning array, then the header.
        /// </summary>
        private object[] results;

        public CreateModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Warning[] Warnings {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Warning[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class GetModelDefinitionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: bytes, then the header.
        /// </summary>
        private object[] results;

        public GetModelDefinitionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public byte[] Definition {
            // Returns the byte array from slot 0 by reference.
            get { base.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class SetModelDefinitionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Warning array, then the header.
        /// </summary>
        private object[] results;

        public SetModelDefinitionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Warning[] Warnings {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Warning[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListModelPerspectivesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a ModelCatalogItem array, then the header.
        /// </summary>
        private object[] results;

        public ListModelPerspectivesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ModelCatalogItem[] ModelCatalogItems {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((ModelCatalogItem[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class GetUserModelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same layout as GetModelDefinitionCompletedEventArgs: bytes, then the header.
        /// </summary>
        private object[] results;

        public GetUserModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public byte[] Definition {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class ListModelItemChildrenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a ModelItem array, then the header.
        /// </summary>
        private object[] results;

        public ListModelItemChildrenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ModelItem[] ModelItems {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((ModelItem[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class GetModelItemPermissionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a string array, then the header.
        /// </summary>
        private object[] results;

        public GetModelItemPermissionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Permissions {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class GetModelItemPoliciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same three-slot layout as GetPoliciesCompletedEventArgs: a Policy array, a boxed bool,
        /// then the header.
        /// </summary>
        private object[] results;

        public GetModelItemPoliciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Policy[] Policies {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Policy[])(this.results[0])); }
        }

        public bool InheritParent {
            // Slot 1, unboxed to bool.
            get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); }
        }

        public ServerInfoHeader Result {
            // Index 2.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[2])); }
        }
    }

    public partial class SetModelItemPoliciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetModelItemPoliciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class InheritModelItemParentSecurityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public InheritModelItemParentSecurityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class RemoveAllModelItemPoliciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public RemoveAllModelItemPoliciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class SetModelDrillthroughReportsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Single slot.
        /// </summary>
        private object[] results;

        public SetModelDrillthroughReportsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServerInfoHeader Result {
            // Index 0.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[0])); }
        }
    }

    public partial class ListModelDrillthroughReportsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a ModelDrillthroughReport array, then the header.
        /// </summary>
        private object[] results;

        public ListModelDrillthroughReportsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ModelDrillthroughReport[] Reports {
            // Slot 0, exposed as Reports, the same getter name
            // ListScheduledReportsCompletedEventArgs uses for a CatalogItem array.
            get { base.RaiseExceptionIfNecessary(); return ((ModelDrillthroughReport[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class GenerateModelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Two slots: a Warning array, then the header.
        /// </summary>
        private object[] results;

        public GenerateModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Warning[] Warnings {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Warning[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }

    public partial class RegenerateModelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Same layout as GenerateModelCompletedEventArgs.
        /// </summary>
        private object[] results;

        public RegenerateModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Warning[] Warnings {
            // Slot 0.
            get { base.RaiseExceptionIfNecessary(); return ((Warning[])(this.results[0])); }
        }

        public ServerInfoHeader Result {
            // Index 1, the last getter in this namespace block.
            get { base.RaiseExceptionIfNecessary(); return ((ServerInfoHeader)(this.results[1])); }
        }
    }
}
#pragma warning restore 1591
