using System;
using System.Drawing;
using System.Windows.Forms;
namespace C1.Win.C1InputPanel {
    internal enum PanelPartKind {
        Part1,
        Part2,
        Part3
    }
    [Flags]
    internal enum PanelFlags {
        None = 0x0,
        Flag1 = 0x1,
        Flag2 = 0x2,
        Flag3 = 0x4,
        Flag4 = 0x8,
        Flag5 = 0x10,
        Flag6 = 0x20,
        Flag7 = 0x40,
        Flag8 = 0x80,
        // the same flags under the names the image component uses: no tab stop, no text, no font
        Location2 = Flag5,
        Default2 = Flag6,
        Appearance = Flag7
    }
    internal interface IImageProperties {
        Size IsEnabled();
        InputImageAlignment GetColor();
        InputImageScaling ImageScaling();
    }
    internal enum ViewKind {
        First,
        Second,
        Third
    }
}
