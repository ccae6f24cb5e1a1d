/*
 * Declares internal enums and an image-property interface for the panel. PanelFlags gives each
 * option its own bit so options combine with OR; for example, NoHeight | NoWidth is 0x3, and None
 * (0) sets no option.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace C1.Win.C1InputPanel {
    internal enum TextUpdateKind {
        User,
        ValueChanged,
        TextOnly
    }
    [Flags]
    internal enum PanelFlags {
        None = 0x0,
        NoHeight = 0x1,
        NoWidth = 0x2,
        NoPadding = 0x4,
        NoBreak = 0x8,
        NoTabStop = 0x10,
        NoText = 0x20,
        NoFont = 0x40,
        NoDisableOnNoData = 0x80
    }
    internal interface IImageProperties {
        Size GetImageSize();
        InputImageAlignment GetImageAlignment();
        InputImageScaling GetImageScaling();
    }
    internal enum SegmentKeyResult {
        NotHandled,
        Accepted,
        Completed
    }
}
