/*
 * Gives a sort's direction: plain ascending or descending, no sort, or a top or bottom N selection
 * by count or percentage.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("48F376C9-3E12-11D3-9169-00902741EE7C")]
    public enum CrSortDirectionEnum
    {
        /// <summary>
        /// Ascending is 0, so a default-initialized direction reads as ascending, not as no sort.
        /// </summary>
        crSortDirectionAscendingOrder = 0,
        crSortDirectionBottomNOrder = 5,
        crSortDirectionBottomNPercentage = 7,
        crSortDirectionDescendingOrder = 1,
        crSortDirectionNoSortOrder = 2,
        crSortDirectionTopNOrder = 4,
        crSortDirectionTopNPercentage = 6
    }
}
