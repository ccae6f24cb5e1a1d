/*
 * Shared types and helpers of the split container. The public enums give dock side, header text
 * alignment, visual style and tooltip gradient, and two event argument classes let handlers paint
 * headers and splitters themselves. The internal static helpers hold size limits and default
 * tooltip texts, default colours with the header gradient of each visual style, embedded images,
 * DPI scaling and image recolouring and slicing, and the look set built for a visual style. The
 * remaining classes are the translucent bar shown while a splitter is dragged, the header text
 * area, and a per-control store of visual styles. The static caches are shared by all containers;
 * only the image cache takes a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using C1.Framework;
using C1.Win.C1SplitContainer.Localization;

namespace C1.Win.C1SplitContainer
{
    /// <summary>The side of the split container a panel is docked to.</summary>
    public enum PanelDockStyle
    {
        /// <summary>Docked to the left side.</summary>
        Left,
        /// <summary>Docked to the top side.</summary>
        Top,
        /// <summary>Docked to the right side.</summary>
        Right,
        /// <summary>Docked to the bottom side.</summary>
        Bottom
    }

    /// <summary>Alignment of the header text of a panel.</summary>
    public enum PanelTextAlign
    {
        /// <summary>Text at the left.</summary>
        Left,
        /// <summary>Text in the middle.</summary>
        Center,
        /// <summary>Text at the right.</summary>
        Right
    }

    /// <summary>Visual styles of the C1SplitContainer.</summary>
    public enum VisualStyle
    {
        /// <summary>The colours set on the control.</summary>
        Custom,
        /// <summary>The system colours.</summary>
        System,
        /// <summary>Office 2007 blue.</summary>
        Office2007Blue,
        /// <summary>Office 2007 silver.</summary>
        Office2007Silver,
        /// <summary>Office 2007 black.</summary>
        Office2007Black,
        /// <summary>Office 2010 blue.</summary>
        Office2010Blue,
        /// <summary>Office 2010 silver.</summary>
        Office2010Silver,
        /// <summary>Office 2010 black.</summary>
        Office2010Black
    }

    /// <summary>Background gradient of the tooltips.</summary>
    public enum ToolTipGradient
    {
        /// <summary>No gradient.</summary>
        None,
        /// <summary>Chosen from the visual style.</summary>
        Automatic,
        /// <summary>Silver.</summary>
        Silver,
        /// <summary>Blue.</summary>
        Blue,
        /// <summary>Gold.</summary>
        Gold,
        /// <summary>Olive.</summary>
        Olive,
        /// <summary>Vista.</summary>
        Vista
    }

    /// <summary>The split container property whose change is handed on to nested containers.</summary>
    internal enum RefreshReason
    {
        BackColor,
        ForeColor,
        Font,
        Style,
        SizingCursor,
        BorderColor,
        FixedLineColor,
        FixedLineThick,
        CloseTip,
        CollapsedTip,
        CollapsingTip,
        CollAreaColor,
        CollapsingCueColor,
        EnlargedHandle,
        HeaderBackColor,
        HeaderForeColor,
        HeaderHeight,
        TextOffset,
        BoldHeaderFont,
        LineBelowHeader,
        ShortLineThick,
        SlideColor,
        MoveSplitColor,
        SplitOpacity,
        SplitWidth,
        ToolTipGradient,
        ToolTipBackColor,
        ToolTipForeColor,
        ToolTipFont,
        ToolTipBorder,
        ToolTipBorderColor,
        ToolTipShadow,
        ToolTipRounded,
        ToolTipFading
    }

    /// <summary>Arguments of the DrawHeader event: the header may be painted by the handler.</summary>
    public class DrawHeaderEventArgs : EventArgs
    {
        private readonly Graphics _graphics;
        private readonly Rectangle _bounds;

        /// <summary>Creates the arguments.</summary>
        public DrawHeaderEventArgs(Graphics graphics, Rectangle bounds)
        {
            _graphics = graphics;
            _bounds = bounds;
        }

        /// <summary>The graphics to paint on.</summary>
        public Graphics Graphics
        {
            get { return _graphics; }
        }

        /// <summary>The bounds of the header.</summary>
        public Rectangle Bounds
        {
            get { return _bounds; }
        }

        /// <summary>Set by the handler when it painted the header text itself.</summary>
        public bool Finished { get; set; }
    }

    /// <summary>Arguments of the DrawSplitter event.</summary>
    public class DrawSplitterEventArgs : EventArgs
    {
        private readonly Graphics _graphics;
        private readonly Rectangle _bounds;
        private readonly bool _vertical;

        /// <summary>Creates the arguments.</summary>
        public DrawSplitterEventArgs(Graphics graphics, Rectangle bounds, bool vertical)
        {
            _graphics = graphics;
            _bounds = bounds;
            _vertical = vertical;
        }

        /// <summary>The graphics to paint on.</summary>
        public Graphics Graphics
        {
            get { return _graphics; }
        }

        /// <summary>The bounds of the splitter.</summary>
        public Rectangle Bounds
        {
            get { return _bounds; }
        }

        /// <summary>True for a splitter between panels docked left or right.</summary>
        public bool IsVertical
        {
            get { return _vertical; }
        }
    }

    /// <summary>Designer that reports whether it finished initializing its component.</summary>
    internal interface DesignerInitializationChecker
    {
        bool IsInitialized();
    }

    /// <summary>Hands out DesignerFallbackDescriptor for components (registered by C1SplitContainer).</summary>
    internal sealed class ComponentDescriptionProvider : TypeDescriptionProvider
    {
        /// <summary>
        /// Wraps the parent provider. Every call starts from the parent's descriptor.
        /// </summary>
        internal ComponentDescriptionProvider(TypeDescriptionProvider parent)
            : base(parent)
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            ICustomTypeDescriptor parent = base.GetTypeDescriptor(objectType, instance);
            IComponent component = instance as IComponent;
            // Objects that are not components, or components without a site, get the parent's
            // descriptor unchanged.
            if (component == null || component.Site == null)
                return parent;
            // Only sited components are wrapped, with the parent's descriptor kept inside the
            // wrapper.
            return new DesignerFallbackDescriptor(parent, component);
        }
    }

    /// <summary>Limits and default texts.</summary>
    internal static class DefaultLimits
    {
        internal const int DefSplitContainerBorderWidthMax = 50;
        internal const int DefSplitWidthMax = 50;
        internal const int DefCaptionHeightMax = 100;
        internal const int DefMinSize = 20;

        /// <summary>
        /// Read from the Strings resources on each access rather than stored.
        /// </summary>
        internal static string DefCloseButtonToolTip
        {
            get { return Strings.ToolTips.CloseButton; }
        }

        internal static string DefCollapsedToolTip
        {
            get { return Strings.ToolTips.Collapsed; }
        }

        internal static string DefCollapsingToolTip
        {
            get { return Strings.ToolTips.Collapsing; }
        }
    }

    /// <summary>Default colours, the colours of the visual styles and the images of the control.</summary>
    internal static class DefaultColors
    {
        // the two colours the images are drawn in; ScUtil.Replace2Colors puts others in their place
        internal static readonly Color ImageColor1 = Color.FromArgb(255, 0, 0);
        internal static readonly Color ImageColor2 = Color.FromArgb(0, 0, 255);

        internal static readonly Color DefSliderColor = Color.FromArgb(227, 234, 244);
        internal static readonly Color DefCollAreaColor = Color.FromArgb(227, 234, 244);
        internal static readonly Color DefMoveSplitColor = Color.Gray;
        internal static readonly Color DefFixedLineColor = Color.FromArgb(160, 172, 191);

        /// <summary>
        /// Decoded images by file name, shared by all instances and never cleared. Callers all get
        /// the same Image object, so code that needs a changed image copies it first, as
        /// Replace2Colors does.
        /// </summary>
        private static readonly Dictionary<string, Image> _images = new Dictionary<string, Image>();

        internal static Image CloseButton
        {
            get { return GetImage("CloseButton.png"); }
        }

        internal static Image VCollapseSetSmall
        {
            get { return GetImage("VCollapseSetSmall.png"); }
        }

        internal static Image VCollapseSetBig
        {
            get { return GetImage("VCollapseSetBig.png"); }
        }

        internal static Image HCollapseSetSmall
        {
            get { return GetImage("HCollapseSetSmall.png"); }
        }

        internal static Image HCollapseSetBig
        {
            get { return GetImage("HCollapseSetBig.png"); }
        }

        /// <summary>
        /// The lock makes lookup and load one step, so each name is decoded once. The resource name
        /// is the namespace prefix plus the file name. The decoded image is copied into a new
        /// Bitmap, so the cached image does not need the stream, which is closed afterward.
        /// </summary>
        private static Image GetImage(string name)
        {
            lock (_images)
            {
                Image image;
                if (!_images.TryGetValue(name, out image))
                {
                    using (System.IO.Stream stream = typeof(DefaultColors).Assembly.GetManifestResourceStream("C1.Win.C1SplitContainer." + name))
                        image = new Bitmap(Image.FromStream(stream));
                    _images[name] = image;
                }
                return image;
            }
        }

        // background of panel headers (top and bottom of the gradient) for a visual style
        internal static void GetHeaderColors(VisualStyle style, out Color top, out Color bottom)
        {
            // Custom and any unlisted value give Color.Empty for both. ScStyles.Create reads that
            // as no gradient and falls back to the container's back colour.
            switch (style)
            {
                case VisualStyle.System:
                    top = SystemColors.ControlLightLight;
                    bottom = SystemColors.Control;
                    break;
                case VisualStyle.Office2007Blue:
                    top = Color.FromArgb(227, 239, 255);
                    bottom = Color.FromArgb(175, 210, 255);
                    break;
                case VisualStyle.Office2007Silver:
                    top = Color.FromArgb(248, 248, 250);
                    bottom = Color.FromArgb(215, 219, 225);
                    break;
                case VisualStyle.Office2007Black:
                    top = Color.FromArgb(191, 191, 191);
                    bottom = Color.FromArgb(136, 136, 136);
                    break;
                case VisualStyle.Office2010Blue:
                    top = Color.FromArgb(232, 240, 250);
                    bottom = Color.FromArgb(207, 221, 238);
                    break;
                case VisualStyle.Office2010Silver:
                    top = Color.FromArgb(255, 255, 255);
                    bottom = Color.FromArgb(224, 227, 231);
                    break;
                case VisualStyle.Office2010Black:
                    top = Color.FromArgb(137, 137, 137);
                    bottom = Color.FromArgb(96, 96, 96);
                    break;
                default:
                    top = Color.Empty;
                    bottom = Color.Empty;
                    break;
            }
        }
    }

    /// <summary>Scaling and image helpers.</summary>
    internal static class ScUtil
    {
        private static float _dpiScale;

        internal static float DpiScale
        {
            get
            {
                // Zero marks the value as not yet measured. It is computed once from a 1×1
                // bitmap's horizontal DPI: 96 DPI gives 1.0, 144 gives 1.5.
                if (_dpiScale == 0)
                {
                    using (Bitmap bmp = new Bitmap(1, 1))
                    using (Graphics g = Graphics.FromImage(bmp))
                        _dpiScale = g.DpiX / 96f;
                }
                return _dpiScale;
            }
        }

        internal static int Scale(int value)
        {
            return Scale(value, DpiScale);
        }

        /// <summary>
        /// Math.Round rounds halves to even: at 1.5, Scale(10) gives 15, Scale(5) gives 8 (7.5),
        /// Scale(3) gives 4 (4.5).
        /// </summary>
        internal static int Scale(int value, float factor)
        {
            return (int)Math.Round(value * factor);
        }

        // a copy of image with the two drawing colours replaced by color1 and color2
        internal static Image Replace2Colors(Image image, Color color1, Color color2)
        {
            // Works on a copy, so the source image is left as it is. Fully transparent pixels are
            // skipped. Only pixels whose RGB exactly matches one of the two drawing colours are
            // replaced, and each keeps its own alpha, so partly transparent edges stay partly
            // transparent.
            Bitmap bmp = new Bitmap(image);
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.A == 0)
                        continue;
                    if (c.R == DefaultColors.ImageColor1.R && c.G == DefaultColors.ImageColor1.G && c.B == DefaultColors.ImageColor1.B)
                        bmp.SetPixel(x, y, Color.FromArgb(c.A, color1));
                    else if (c.R == DefaultColors.ImageColor2.R && c.G == DefaultColors.ImageColor2.G && c.B == DefaultColors.ImageColor2.B)
                        bmp.SetPixel(x, y, Color.FromArgb(c.A, color2));
                }
            }
            return bmp;
        }

        // frame index of count frames laid side by side
        internal static Image ExtractImageH(Image image, int index, int count)
        {
            // Integer division: an image 50 wide with 3 frames gives frames 16 wide, frame 2
            // starting at x = 32, and columns 48 and 49 are never used.
            int w = image.Width / count;
            return Extract(image, new Rectangle(index * w, 0, w, image.Height));
        }

        // frame index of count frames laid one below the other
        internal static Image ExtractImageV(Image image, int index, int count)
        {
            int h = image.Height / count;
            return Extract(image, new Rectangle(0, index * h, image.Width, h));
        }

        private static Image Extract(Image image, Rectangle rc)
        {
            // The result is always 32-bit ARGB at the frame's size, drawn from the source at 1:1
            // in pixels.
            Bitmap bmp = new Bitmap(rc.Width, rc.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
                g.DrawImage(image, new Rectangle(0, 0, rc.Width, rc.Height), rc, GraphicsUnit.Pixel);
            return bmp;
        }

        // the mouse is over the element
        internal static bool IsElementHot(AreaContent element)
        {
            // False when the element is not hosted in an XView. Otherwise the mouse position, in
            // the host's client coordinates, is tested against the element's rectangle.
            XView view = element.GetHostControl() as XView;
            if (view == null)
                return false;
            return view.ContentToRectangle(element).Contains(view.PointToClient(Control.MousePosition));
        }
    }

    /// <summary>Keys of the area looks and the look set of a visual style.</summary>
    internal static class ScStyles
    {
        internal const string Surface = "Surface";
        internal const string PanelHost = "PanelHost";
        internal const string OuterPanel = "OuterPanel";
        internal const string PanelHeader = "PanelHeader";
        internal const string PanelHeaderText = "PanelHeaderText";
        internal const string PanelTextCell = "PanelTextCell";
        internal const string CloseButtonCell = "CloseButtonCell";
        internal const string CloseButton = "CloseButton";
        internal const string FixedLine = "FixedLine";
        internal const string Splitter = "Splitter";
        internal const string CollapsingArea = "CollapsingArea";
        internal const string CollapsingHandle = "CollapsingHandle";

        /// <summary>
        /// Builds a fresh look set on each call and sets only the surface, panel host, header and
        /// header text looks.
        /// </summary>
        internal static StyleContext Create(C1SplitContainer sc, VisualStyle vs)
        {
            StyleContext styles = new StyleContext();

            AreaStyle style = styles.GetStyle(Surface);
            style.BackColor = sc.BackColor;
            // A border is set only for a positive BorderWidth; an empty BorderColor falls back to
            // FixedLineColor.
            if (sc.BorderWidth > 0)
            {
                style.Border = new Overlay.Framework.BoxEdges(sc.BorderWidth);
                style.BorderColor = sc.BorderColor.IsEmpty ? sc.FixedLineColor : sc.BorderColor;
            }

            styles.GetStyle(PanelHost).BackColor = sc.BackColor;

            Color top, bottom;
            DefaultColors.GetHeaderColors(vs, out top, out bottom);
            style = styles.GetStyle(PanelHeader);
            // An explicit HeaderBackColor wins as a solid colour. Otherwise the visual style's
            // gradient is used, and for styles without one the container's back colour is used.
            if (!sc.HeaderBackColor.IsEmpty)
            {
                style.BackColor = sc.HeaderBackColor;
            }
            else if (!top.IsEmpty)
            {
                style.BackColor = top;
                style.GradientEndColor = bottom;
            }
            else
            {
                style.BackColor = sc.BackColor;
            }

            style = styles.GetStyle(PanelHeaderText);
            style.ForeColor = sc.ForeColor;
            style.Disabled.ForeColor = SystemColors.GrayText;
            return styles;
        }
    }

    /// <summary>The half-transparent bar that follows the mouse while a splitter is dragged.</summary>
    internal class SplitterMovingWindow : Form
    {
        /// <summary>
        /// A borderless, manually placed window kept out of the taskbar; Opacity follows
        /// Form.Opacity, from 0 to 1.
        /// </summary>
        internal SplitterMovingWindow(Color color, double opacity)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = color;
            Opacity = opacity;
        }

        /// <summary>
        /// The bar is shown without taking focus away from the form where the drag happens.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        // the control whose form owns the bar
        internal new Control Parent
        {
            get { return Owner; }
            set { Owner = value == null ? null : value.FindForm(); }
        }
    }

    /// <summary>The text of a panel header, cut with an ellipsis when it does not fit.</summary>
    internal class HeaderText : AreaContent
    {
        private readonly ICaption _caption;
        private string _text = string.Empty;

        internal HeaderText(ICaption caption)
        {
            _caption = caption;
        }

        internal string Text
        {
            get { return _text; }
            set
            {
                // Null is stored as empty, and a repaint is asked for only when the text really
                // changes.
                value = value ?? string.Empty;
                if (_text != value)
                {
                    _text = value;
                    Invalidate();
                }
            }
        }

        public override void PaintForeground(Graphics graphics, Rectangle rectangle)
        {
            base.PaintForeground(graphics, rectangle);
            AreaStyle style = EffectiveStyle;
            Control host = GetHostControl();
            // Font comes from the look, then the host control, then the default font. The look's
            // ForeColor is used only when the look has a ForeBrush; otherwise the text uses
            // ControlText.
            Font font = style != null && style.Font != null ? style.Font : host != null ? host.Font : Control.DefaultFont;
            Color color = style != null && style.ForeBrush != null ? style.ForeColor : SystemColors.ControlText;
            ContentAlign align = style != null ? style.Align : ContentAlign.Left;

            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (align == ContentAlign.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (align == ContentAlign.Right)
                flags |= TextFormatFlags.Right;
            // The suspended flag stands for right-to-left here; the surface sets it from the
            // owner's Rtl.
            if (IsSuspended())
                flags |= TextFormatFlags.RightToLeft;

            // Measures the text's full one-line width. When the caption shows tooltips, its
            // tooltip text becomes the full text only if the text is cut: 140 px of text in a 100
            // px header gets a tooltip, and text that fits clears it.
            Size size = TextRenderer.MeasureText(graphics, _text, font, Size.Empty, TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            if (_caption.ShowToolTip)
                _caption.ToolTipText = size.Width > rectangle.Width ? _text : string.Empty;

            TextRenderer.DrawText(graphics, _text, font, rectangle, color, flags);
        }
    }

    /// <summary>The visual style of each split container.</summary>
    internal static class VisualStyleRegistry
    {
        /// <summary>
        /// A class wrapper, because ConditionalWeakTable takes only reference-type values.
        /// </summary>
        private class Holder
        {
            internal VisualStyle Style;
        }

        /// <summary>
        /// Keys are held weakly, so an entry goes away with its control and never needs removing.
        /// </summary>
        private static readonly ConditionalWeakTable<Control, Holder> _styles = new ConditionalWeakTable<Control, Holder>();

        internal const VisualStyle DefaultStyle = VisualStyle.Office2010Blue;

        /// <summary>
        /// Controls that were never given a style get DefaultStyle.
        /// </summary>
        internal static VisualStyle GetVisualStyle(Control control)
        {
            Holder holder;
            return _styles.TryGetValue(control, out holder) ? holder.Style : DefaultStyle;
        }

        internal static void SetVisualStyle(Control control, VisualStyle style)
        {
            // Creates the holder on the first set for a control and reuses it after that.
            _styles.GetOrCreateValue(control).Style = style;
        }
    }
}
