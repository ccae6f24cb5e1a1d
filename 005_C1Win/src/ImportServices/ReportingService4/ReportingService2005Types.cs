/*
 * Declares the XML-serializable types whose elements are placed in the namespace given by
 * ServiceNamespace.Value, with warning 1591 (missing XML doc comment) turned off for the file and
 * restored at its end. Most classes and enums here are declared with no members. Only
 * ParameterValue, ReportParameter and ValidValue carry data: a ReportParameter holds ValidValue
 * entries, and ParameterValue derives from ParameterValueOrFieldReference. XmlInclude on a base
 * type lets XmlSerializer write and read the derived type wherever the base is declared. XmlRoot
 * with IsNullable = false lets the three header classes be serialized as root elements.
 */
#pragma warning disable 1591

namespace C1.Win.ImportServices.ReportingService4 {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ActiveState {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = ServiceNamespace.Value, IsNullable = false)]
    public partial class BatchHeader {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public enum BooleanOperatorEnum {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class CatalogItem {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class DataRetrievalPlan {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class DataSetDefinition {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class DataSource {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class DataSourceCredentials {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class DataSourceDefinition {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class DataSourcePrompt {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Event {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public enum ExecutionSettingEnum {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ExpirationDefinition {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Extension {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ExtensionParameter {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ExtensionSettings {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public enum ExtensionTypeEnum {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = ServiceNamespace.Value, IsNullable = false)]
    public partial class ItemNamespaceHeader {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public enum ItemTypeEnum {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Job {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ModelCatalogItem {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ModelDrillthroughReport {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ModelItem {
    }

    /// <summary>
    /// XmlSerializer writes and reads these members by name, so the names must match the element
    /// text exactly. The member order sets only the integer values, which never appear in the XML.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public enum ParameterStateEnum {
        /// <summary>
        /// Value 0, so it is also the default for State. A ReportParameter read without a State
        /// element has State == HasValidValue and StateSpecified == false.
        /// </summary>
        HasValidValue,
        MissingValidValue,
        HasOutstandingDependencies,
        DynamicValuesUnavailable,
    }

    /// <summary>
    /// As with ParameterStateEnum, the XML carries the member name, such as "Integer", not its
    /// number.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public enum ParameterTypeEnum {
        /// <summary>
        /// Value 0 and the default for ReportParameter.Type, so Boolean is what Type holds when no
        /// Type element was read. Check TypeSpecified to tell the two cases apart.
        /// </summary>
        Boolean,
        DateTime,
        Integer,
        Float,
        String,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ParameterValue : ParameterValueOrFieldReference {
        /// <summary>
        /// XmlSerializer leaves out a null string member when writing. A ParameterValue with only
        /// Name and Value set is therefore written without a Label element.
        /// </summary>
        public string Name { get; set; }
        public string Value { get; set; }
        public string Label { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParameterValue))]
    public partial class ParameterValueOrFieldReference {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Policy {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Property {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ReportHistorySnapshot {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ReportParameter {
        /// <summary>
        /// Each value-typed member below has a paired XXXSpecified flag. Under the XmlSerializer
        /// convention, the flag decides whether the member is written and is set to true when the
        /// member is read.
        /// </summary>
        public string Name { get; set; }
        public ParameterTypeEnum Type { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag from being written as an element of its own. Setting Type =
        /// ParameterTypeEnum.Integer while TypeSpecified stays false leaves Type out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified { get; set; }
        /// <summary>
        /// A bool left at false and one explicitly sent as false read the same here. Only
        /// NullableSpecified shows which of the two came in.
        /// </summary>
        public bool Nullable { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NullableSpecified { get; set; }
        public bool AllowBlank { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowBlankSpecified { get; set; }
        public bool MultiValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultiValueSpecified { get; set; }
        public bool QueryParameter { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueryParameterSpecified { get; set; }
        /// <summary>
        /// Prompt has no Specified flag because it is a reference type: a null string is simply not
        /// written.
        /// </summary>
        public string Prompt { get; set; }
        /// <summary>
        /// PromptUser has its own flag, so it is written only when PromptUserSpecified is true,
        /// even if Prompt holds text.
        /// </summary>
        public bool PromptUser { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PromptUserSpecified { get; set; }
        /// <summary>
        /// XmlArrayItem names the items, so the array is written as a Dependencies element with one
        /// Dependency child per string. A null array writes no element at all.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Dependency")]
        public string[] Dependencies { get; set; }
        public bool ValidValuesQueryBased { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidValuesQueryBasedSpecified { get; set; }
        /// <summary>
        /// With no XmlArrayItem here, each entry is written under its type name, giving a
        /// ValidValues element holding ValidValue children.
        /// </summary>
        public ValidValue[] ValidValues { get; set; }
        /// <summary>
        /// Like ValidValuesQueryBased, this bool reaches the XML only when its flag is set.
        /// </summary>
        public bool DefaultValuesQueryBased { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultValuesQueryBasedSpecified { get; set; }
        /// <summary>
        /// Items are written as Value children inside a DefaultValues element. A multi-value
        /// default of "1" and "2" therefore gives two Value elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Value")]
        public string[] DefaultValues { get; set; }
        /// <summary>
        /// See ParameterStateEnum for what State reads as when StateSpecified is false.
        /// </summary>
        public ParameterStateEnum State { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateSpecified { get; set; }
        /// <summary>
        /// A plain string with no flag, so it appears in the output only when it is not null.
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Role {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Schedule {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ScheduleDefinition : ScheduleDefinitionOrReference {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduleDefinition))]
    public partial class ScheduleDefinitionOrReference {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class SearchCondition {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public enum SecurityScopeEnum {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = ServiceNamespace.Value, IsNullable = false)]
    public partial class ServerInfoHeader {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Subscription {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Task {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class ValidValue {
        /// <summary>
        /// Label and Value are both strings, so each one is written only when it is not null.
        /// </summary>
        public string Label { get; set; }
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = ServiceNamespace.Value)]
    public partial class Warning {
    }
}
#pragma warning restore 1591
