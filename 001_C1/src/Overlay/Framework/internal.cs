/*
 * Declares internal enums, interfaces, a two-field struct and event delegates, none with logic of
 * its own. Several enums are byte-backed and match public panel enums name for name and number for
 * number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Overlay.Framework {
    internal enum AutoSizeElement {
        None,
        Width,
        Height,
        Both
    }
    /// <summary>
    /// Strikeout and underline each have one bit to turn on and one to turn off, so None (0) asks
    /// for neither change; for example, Underline | NoStrikeout is 0x6.
    /// </summary>
    [Flags]
    internal enum FontFlags {
        None = 0x0,
        Strikeout = 0x1,
        NoStrikeout = 0x2,
        Underline = 0x4,
        NoUnderline = 0x8
    }
    /// <summary>
    /// As a struct it is copied on assignment, so setting First on a copy leaves the original
    /// unchanged; a default instance holds 0 and 0.
    /// </summary>
    internal struct IntPair {
        internal int First;
        internal int Second;
    }
    /// <summary>
    /// Has the same seven names at 0 to 6 as ToolTipGradient.
    /// </summary>
    internal enum ToolTipGradientKind {
        None,
        Automatic,
        Silver,
        Blue,
        Gold,
        Olive,
        Vista
    }
    internal interface IHostControl {
        Control Owner();
        void Reset();
    }
    internal interface IPaintTheme {
        bool MustDisposeBrush();
        Brush GetBrush(Rectangle bounds);
        Color GetColor();
    }
    internal interface IReadyCheck {
        bool IsReady();
    }
    internal interface ITitled {
        string GetToolTipText();
    }
    internal enum ChoiceKind {
        Choice1,
        Choice2,
        Choice3,
        Choice4,
        Choice5,
        Choice6
    }
    /// <summary>
    /// Byte-backed; its implicit values 0 to 4 equal the explicit ones of ContentAlignment and
    /// InputContentAlignment.
    /// </summary>
    internal enum BoxAlignment : byte {
        NotSet,
        Near,
        Far,
        Center,
        Spread
    }
    internal delegate void StateChangedEventHandler(object sender, StateChangedEventArgs e);
    /// <summary>
    /// None comes last at 7, so a default ImageScaling is Clip, not None; members 0 to 6 match
    /// InputImageScaling.
    /// </summary>
    internal enum ImageScaling : byte {
        Clip,
        Stretch,
        Scale,
        Tile,
        TileStretch,
        TileStretchHorizontal,
        TileStretchVertical,
        None
    }
    /// <summary>
    /// Has the same nine members in the same order as InputImageAlignment, so a cast maps each
    /// member to its namesake.
    /// </summary>
    internal enum ImageAlignment : byte {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
    internal enum TextOrientation : byte {
        Horizontal,
        VerticalUp,
        VerticalDown
    }
    internal enum GradientStyle : byte {
        Solid,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal,
        Radial
    }
    internal delegate void LinkClickEventHandler(object sender, LinkClickEventArgs e);
    internal enum PrintScaleMode {
        None,
        FitWidth,
        FitPage,
        LayoutToWidth
    }
}
