/*
 * Names how two linked tables are joined: equal, outer, left or right outer, a comparison join, or
 * the advanced kind.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("CAF5FB46-4061-11D3-9169-00902741EE7C")]
    public enum CrTableJoinTypeEnum
    {
        crTableJoinTypeAdvance = 9,
        /// <summary>
        /// EqualJoin is 0, so an unset join type reads as an equal join, not as an outer one.
        /// </summary>
        crTableJoinTypeEqualJoin = 0,
        crTableJoinTypeGreaterOrEqualJoin = 6,
        crTableJoinTypeGreaterThanJoin = 4,
        crTableJoinTypeLeftOuterJoin = 1,
        crTableJoinTypeLessOrEqualJoin = 7,
        crTableJoinTypeLessThanJoin = 5,
        crTableJoinTypeNotEqualJoin = 8,
        crTableJoinTypeOuterJoin = 3,
        crTableJoinTypeRightOuterJoin = 2
    }
}
