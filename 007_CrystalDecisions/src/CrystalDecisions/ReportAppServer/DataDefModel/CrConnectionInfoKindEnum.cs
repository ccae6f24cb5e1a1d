/*
 * Lists the kinds of data connection that a connection info reports through its Kind property,
 * from SQL to query and OLAP sources.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("AD5C0FA1-A4B7-4207-8B8F-DD5CF091F517")]
    public enum CrConnectionInfoKindEnum
    {
        crConnectionInfoKindBICS = 9,
        crConnectionInfoKindCRQE = 5,
        crConnectionInfoKindDBFile = 4,
        crConnectionInfoKindDSL = 8,
        crConnectionInfoKindMetaData = 3,
        crConnectionInfoKindOLAP = 6,
        crConnectionInfoKindPQuery = 10,
        crConnectionInfoKindQuery = 2,
        crConnectionInfoKindSQL = 1,
        crConnectionInfoKindUniverse = 7,
        /// <summary>
        /// Unknown is 0, the value an unset or default-initialized kind holds.
        /// </summary>
        crConnectionInfoKindUnknown = 0
    }
}
