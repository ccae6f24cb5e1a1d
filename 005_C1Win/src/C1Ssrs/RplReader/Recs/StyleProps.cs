/*
 * Declares the property codes a style can carry, 0 to 38 and 42, and maps each to the record type
 * that reads it and to its default. The codes fall into border color, style and width, padding,
 * font, text layout, background, numerals and calendar. The table is private, built once in the
 * static constructor and exposed only through the Table override.
 */
using System;
using C1.Win.Interop;
using C1.Win.C1Ssrs.RplReader.Recs;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class StyleProps : RplContainerRec
    {
        // Border properties
        public const byte c_BorderColor = 0;
        /// <summary>
        /// Within each border group, the side codes follow the group's general code in the order
        /// left, right, top, bottom.
        /// </summary>
        public const byte c_BorderColorLeft = 1;
        public const byte c_BorderColorRight = 2;
        public const byte c_BorderColorTop = 3;
        public const byte c_BorderColorBottom = 4;
        public const byte c_BorderStyle = 5;
        public const byte c_BorderStyleLeft = 6;
        public const byte c_BorderStyleRight = 7;
        public const byte c_BorderStyleTop = 8;
        public const byte c_BorderStyleBottom = 9;
        /// <summary>
        /// Border widths are read with RplSizeRec, as are padding, font size and line height.
        /// </summary>
        public const byte c_BorderWidth = 10;
        public const byte c_BorderWidthLeft = 11;
        public const byte c_BorderWidthRight = 12;
        public const byte c_BorderWidthTop = 13;
        public const byte c_BorderWidthBottom = 14;

        // Padding properties
        public const byte c_PaddingLeft = 15;
        /// <summary>
        /// Padding has no general code, only the four sides, 15 to 18, in the same side order as
        /// the borders.
        /// </summary>
        public const byte c_PaddingRight = 16;
        public const byte c_PaddingTop = 17;
        public const byte c_PaddingBottom = 18;

        // Font properties
        public const byte c_FontStyle = 19;
        /// <summary>
        /// Font style, family, size and weight are codes 19 to 22, read as an enum, a string, a
        /// size and an enum.
        /// </summary>
        public const byte c_FontFamily = 20;
        public const byte c_FontSize = 21;
        public const byte c_FontWeight = 22;

        public const byte c_Format = 23; // a .NET format string

        public const byte c_TextDecoration = 24;
        public const byte c_TextAlign = 25;
        public const byte c_VerticalAlign = 26;
        public const byte c_Color = 27; // The color for the contents of the element (used for Text)
        public const byte c_LineHeight = 28;
        public const byte c_Direction = 29;
        public const byte c_WritingMode = 30;
        public const byte c_UnicodeBiDi = 31;
        public const byte c_Language = 32;

        /// <summary>
        /// Background codes 33 to 35 are an image record, a color and a repeat mode.
        /// </summary>
        public const byte c_BackgroundImage = 33;
        public const byte c_BackgroundColor = 34;
        public const byte c_BackgroundRepeat = 35;

        public const byte c_NumeralLanguage = 36;
        public const byte c_NumeralVariant = 37;

        public const byte c_Calendar = 38;

        /// <summary>
        /// Codes 39 to 41 are not declared here and are not added to the table.
        /// </summary>
        public const byte c_ImageDataProperties = 42;


        /// <summary>
        /// Private, unlike the public ChildTable of the other containers, so only this class can
        /// reach it directly.
        /// </summary>
        private static readonly RecTable ChildTable;
        static StyleProps()
        {
            ChildTable = new RecTable();
            // All five border colors default to C1Colors.Black, as does the text color at code 27.
            ChildTable.Add(c_BorderColor, () => { return new ColorRec(); }, C1Colors.Black);
            ChildTable.Add(c_BorderColorLeft, () => { return new ColorRec(); }, C1Colors.Black);
            ChildTable.Add(c_BorderColorRight, () => { return new ColorRec(); }, C1Colors.Black);
            ChildTable.Add(c_BorderColorTop, () => { return new ColorRec(); }, C1Colors.Black);
            ChildTable.Add(c_BorderColorBottom, () => { return new ColorRec(); }, C1Colors.Black);
            // Border styles default to BorderStyle.None, and every border width and padding
            // defaults to RplSize.Empty.
            ChildTable.Add(c_BorderStyle, () => { return new EnumRec<BorderStyle>(); }, BorderStyle.None);
            ChildTable.Add(c_BorderStyleLeft, () => { return new EnumRec<BorderStyle>(); }, BorderStyle.None);
            ChildTable.Add(c_BorderStyleRight, () => { return new EnumRec<BorderStyle>(); }, BorderStyle.None);
            ChildTable.Add(c_BorderStyleTop, () => { return new EnumRec<BorderStyle>(); }, BorderStyle.None);
            ChildTable.Add(c_BorderStyleBottom, () => { return new EnumRec<BorderStyle>(); }, BorderStyle.None);
            ChildTable.Add(c_BorderWidth, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_BorderWidthLeft, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_BorderWidthRight, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_BorderWidthTop, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_BorderWidthBottom, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_PaddingLeft, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_PaddingRight, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_PaddingTop, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_PaddingBottom, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_FontStyle, () => { return new EnumRec<RplFontStyle>(); }, RplFontStyle.Normal);
            // The font family defaults to "Arial" and the size to RplSize.Def_FontSize, while font
            // style and weight default to Normal.
            ChildTable.Add(c_FontFamily, () => { return new StringRec(); }, "Arial");
            ChildTable.Add(c_FontSize, () => { return new RplSizeRec(); }, RplSize.Def_FontSize);
            ChildTable.Add(c_FontWeight, () => { return new EnumRec<FontWeight>(); }, FontWeight.Normal);
            ChildTable.Add(c_Format, () => { return new StringRec(); }, String.Empty);
            // Text defaults are no decoration, General horizontal and Top vertical alignment,
            // left-to-right direction, horizontal writing and normal bidi, with line height left
            // as RplSize.Empty.
            ChildTable.Add(c_TextDecoration, () => { return new EnumRec<TextDecoration>(); }, TextDecoration.None);
            ChildTable.Add(c_TextAlign, () => { return new EnumRec<TextAlign>(); }, TextAlign.General);
            ChildTable.Add(c_VerticalAlign, () => { return new EnumRec<VerticalAlign>(); }, VerticalAlign.Top);
            ChildTable.Add(c_Color, () => { return new ColorRec(); }, C1Colors.Black);
            ChildTable.Add(c_LineHeight, () => { return new RplSizeRec(); }, RplSize.Empty);
            ChildTable.Add(c_Direction, () => { return new EnumRec<Direction>(); }, Direction.LTR);
            ChildTable.Add(c_WritingMode, () => { return new EnumRec<WritingMode>(); }, WritingMode.Horizontal);
            ChildTable.Add(c_UnicodeBiDi, () => { return new EnumRec<UnicodeBiDi>(); }, UnicodeBiDi.Normal);
            ChildTable.Add(c_Language, () => { return new StringRec(); }, String.Empty);
            // BackgroundImage and ImageDataProperties have null defaults; the background color
            // defaults to C1Colors.Transparent and repeat to Repeat.
            ChildTable.Add(c_BackgroundImage, () => { return new BackgroundImage(); }, null);
            ChildTable.Add(c_BackgroundColor, () => { return new ColorRec(); }, C1Colors.Transparent);
            ChildTable.Add(c_BackgroundRepeat, () => { return new EnumRec<BackgroundRepeatType>(); }, BackgroundRepeatType.Repeat);
            // The numeral language defaults to an empty string, like Language and Format, and the
            // numeral variant defaults to Default.
            ChildTable.Add(c_NumeralLanguage, () => { return new StringRec(); }, String.Empty);
            ChildTable.Add(c_NumeralVariant, () => { return new EnumRec<NumeralVariantType>(); }, NumeralVariantType.Default);
            // The default calendar is Gregorian.
            ChildTable.Add(c_Calendar, () => { return new EnumRec<CalendarType>(); }, CalendarType.Gregorian);
            ChildTable.Add(c_ImageDataProperties, () => { return new ImageDataProperties(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }
}
