// Stand-in for the C1.C1Report report engine library: the enumerations its callers use.
using System;

namespace C1.C1Report
{
    /// <summary>Page orientation of a report.</summary>
    public enum OrientationEnum
    {
        Portrait,
        Landscape
    }

    /// <summary>Sort order of a group.</summary>
    public enum SortEnum
    {
        NoSort,
        Ascending,
        Descending
    }

    /// <summary>
    /// Section types. Group sections follow the fixed ones: the header of group N is 3 + 2N,
    /// its footer 4 + 2N (callers cast numbers beyond the named members).
    /// </summary>
    public enum SectionTypeEnum
    {
        Detail = 0,
        Header = 1,
        Footer = 2,
        PageHeader = 3,
        PageFooter = 4,
        GroupHeader1 = 5,
        GroupFooter1 = 6
    }

    /// <summary>Alignment of a field's content.</summary>
    public enum FieldAlignEnum
    {
        General,
        LeftBottom,
        CenterBottom,
        RightBottom,
        JustBottom
    }

    /// <summary>Style of a field's border or line.</summary>
    public enum BorderStyleEnum
    {
        Transparent,
        Solid,
        Dash,
        Dot
    }

    /// <summary>Page breaks forced around a section.</summary>
    [Flags]
    public enum ForcePageBreakEnum
    {
        None = 0,
        Before = 1,
        After = 2
    }

    /// <summary>Scope of a running sum.</summary>
    public enum RunningSumEnum
    {
        None,
        Group,
        Report
    }

    /// <summary>Direction of a line shape; NoSlant draws a rectangle.</summary>
    public enum LineSlantEnum
    {
        NoSlant,
        Forward
    }

    /// <summary>Edge of the section a field stays anchored to.</summary>
    public enum AnchorEnum
    {
        None,
        Bottom
    }
}
