/*
 * Classifies report fields, as returned by ISCRField.Kind, so a caller can tell database, formula,
 * parameter, summary and other fields apart.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("78F74B34-14AE-11D4-9DFC-00902741EE80")]
    public enum CrFieldKindEnum
    {
        crFieldKindDBField = 1,
        crFieldKindFormulaField = 2,
        crFieldKindGroupNameField = 6,
        crFieldKindParameterField = 3,
        crFieldKindRunningTotalField = 7,
        crFieldKindSpecialField = 4,
        crFieldKindSummaryField = 5,
        /// <summary>
        /// Unknown is 0, the value of an unset or default-initialized kind.
        /// </summary>
        crFieldKindUnknownField = 0
    }
}
