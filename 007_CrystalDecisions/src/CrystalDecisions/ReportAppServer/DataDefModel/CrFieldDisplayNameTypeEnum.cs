/*
 * Names the forms a field's display name can take, such as short, long, description, formula or
 * heading text.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("9CDC8842-E43E-11D3-90CC-00A0C9E71419")]
    public enum CrFieldDisplayNameTypeEnum
    {
        crFieldDisplayNameDescription = 3,
        crFieldDisplayNameFormula = 4,
        crFieldDisplayNameHeadingText = 5,
        crFieldDisplayNameLong = 2,
        /// <summary>
        /// Name is 0, so it is also the default value.
        /// </summary>
        crFieldDisplayNameName = 0,
        crFieldDisplayNameShort = 1
    }
}
