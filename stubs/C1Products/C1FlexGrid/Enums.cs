// Stand-in for C1.Win.C1FlexGrid (the maker's grid library, not served): the enums GardeRel uses.
namespace C1.Win.C1FlexGrid
{
    public enum AllowResizingEnum
    {
        None,
        Columns,
        Rows,
        Both
    }

    public enum AggregateEnum
    {
        Clear,
        Sum
    }

    public enum ClearFlags
    {
        Content
    }

    public enum SelectionModeEnum
    {
        Cell,
        CellRange,
        Row,
        Column
    }

    public enum FocusRectEnum
    {
        None,
        Light,
        Solid
    }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum
    {
        None,
        FixedSingle
    }
}
