/*
 * Declares the themes' alignment, gradient, picture-mode and border enums. Alignment is
 * byte-backed with explicit values 0 to 4 matching the panel's content alignments, and
 * BackgroundGradient has ToolTipGradient's seven names in the same order.
 */
namespace C1.Win.C1Themes.Shared {
    internal enum AlignHorzEnum {
        General,
        Near,
        Center,
        Far,
        Justify
    }
    internal enum AlignVertEnum {
        Top,
        Center,
        Bottom
    }
    internal enum Alignment : byte {
        NotSet = 0,
        Near = 1,
        Far = 2,
        Center = 3,
        Spread = 4
    }
    internal enum BackgroundGradient {
        None,
        Automatic,
        Silver,
        Blue,
        Gold,
        Olive,
        Vista
    }
    internal enum BackgroundPictureDrawModeEnum {
        Center,
        Stretch,
        Tile
    }
    internal enum BorderType {
        None,
        Flat,
        Raised,
        Inset,
        Groove,
        Fillet,
        RaisedBevel,
        InsetBevel
    }
}
