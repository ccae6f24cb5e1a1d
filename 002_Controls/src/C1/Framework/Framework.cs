// C1.Framework: the names C1SplitContainer builds on, joined to 001's Overlay.Framework (the same
// element tree painted in one host control). XView is Overlay's XView with the tooltip, cursor and
// double-click routing the split container uses; AreaContent is an Overlay DockPanel element with
// property-style members; AreaStyle is an Overlay BoxStyle with the state styles and image the
// contents set; Thickness is Overlay's BoxEdges.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Framework
{
    /// <summary>How the root element follows the client size of the view.</summary>
    internal enum AutoSizeElement
    {
        None,
        Width,
        Height,
        Both
    }

    /// <summary>Horizontal alignment of the content of an area.</summary>
    internal enum ContentAlign
    {
        Left,
        Center,
        Right
    }

    /// <summary>Background gradient of the tooltips.</summary>
    internal enum ToolTipGradient
    {
        None,
        Automatic,
        Silver,
        Blue,
        Gold,
        Olive,
        Vista
    }

    /// <summary>An element that shows a tooltip.</summary>
    internal interface IToolTip
    {
        string ToolTip { get; }
    }

    /// <summary>An element whose caption text may be cut; it then shows the full text as tooltip.</summary>
    internal interface ICaption
    {
        bool ShowToolTip { get; }
        string ToolTipText { set; }
    }

    internal static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "ValidateRect")]
        private static extern bool ValidateRectNative(IntPtr hWnd, IntPtr lpRect);

        // marks the client area as painted; where user32 is not there (Mono on Linux) nothing is marked
        internal static bool ValidateRect(IntPtr hWnd, IntPtr lpRect)
        {
            try
            {
                return ValidateRectNative(hWnd, lpRect);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// A property a control takes from the nearest parent control that has a property of that name
    /// (an ambient property), and the notice that tells nested controls it changed.
    /// </summary>
    internal class AmbientProperty<T>
    {
        private readonly Control _owner;
        private readonly string _name;
        private readonly T _default;

        internal AmbientProperty(Control owner, string name, T defaultValue)
        {
            _owner = owner;
            _name = name;
            _default = defaultValue;
        }

        internal object Get()
        {
            for (Control parent = _owner.Parent; parent != null; parent = parent.Parent)
            {
                PropertyInfo pi = parent.GetType().GetProperty(_name, BindingFlags.Instance | BindingFlags.Public);
                if (pi != null && pi.PropertyType == typeof(T) && pi.CanRead)
                    return pi.GetValue(parent, null);
            }
            return _default;
        }

        // calls OnAmbientChanged<name> on every control nested in owner that declares it
        internal static void Set(Control owner, string name)
        {
            foreach (Control child in owner.Controls)
            {
                MethodInfo mi = child.GetType().GetMethod("OnAmbientChanged" + name,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (mi != null)
                    mi.Invoke(child, null);
                Set(child, name);
            }
        }
    }

    /// <summary>
    /// The tooltip settings of a view as the split container sets them: Overlay's tooltip of the
    /// view (BaseToolTipInfo) with the gradient in this framework's terms and the reading order.
    /// </summary>
    internal class ToolTipSettings
    {
        private readonly BaseToolTipInfo _info;
        private bool _rtl;

        internal ToolTipSettings(BaseToolTipInfo info)
        {
            _info = info;
        }

        internal ToolTipGradient Gradient
        {
            get { return (ToolTipGradient)(int)_info.BackgroundGradient; }
            set { _info.BackgroundGradient = (ToolTipGradientKind)(int)value; }
        }

        internal Color BackColor
        {
            get { return _info.BackColor; }
            set { _info.BackColor = value; }
        }

        internal Color ForeColor
        {
            get { return _info.ForeColor; }
            set { _info.ForeColor = value; }
        }

        internal Color BorderColor
        {
            get { return _info.BorderColor; }
            set { _info.BorderColor = value; }
        }

        internal Font Font
        {
            get { return _info.Font; }
            set { _info.Font = value; }
        }

        internal bool Border
        {
            get { return _info.Border; }
            set { _info.Border = value; }
        }

        internal bool Shadow
        {
            get { return _info.Shadow; }
            set { _info.Shadow = value; }
        }

        internal bool RoundedCorners
        {
            get { return _info.RoundedCorners; }
            set { _info.RoundedCorners = value; }
        }

        internal bool UseFading
        {
            get { return _info.UseFading; }
            set { _info.UseFading = value; }
        }

        internal bool Rtl
        {
            get { return _rtl; }
            set { _rtl = value; }
        }
    }

    /// <summary>Overlay's host control with tooltips, cursors and double clicks of the hosted areas.</summary>
    [ToolboxItem(false)]
    public class XView : Overlay.Framework.XView
    {
        private ToolTipSettings _toolTip;
        private SmoothingMode _smoothingMode = SmoothingMode.Default;
        private int _updateCount;

        internal new ToolTipSettings ToolTip
        {
            get { return _toolTip ?? (_toolTip = new ToolTipSettings(base.ToolTip)); }
        }

        // the tooltip text shown for the area under the mouse (Overlay's view shows the text of
        // the hovered area)
        internal string ShownToolTip
        {
            get { return base.ToolTip.ShownText ?? string.Empty; }
        }

        [Browsable(false)]
        [DefaultValue(SmoothingMode.Default)]
        public SmoothingMode SmoothingMode
        {
            get { return _smoothingMode; }
            set
            {
                if (_smoothingMode != value)
                {
                    _smoothingMode = value;
                    Invalidate();
                }
            }
        }

        internal new AutoSizeElement AutoSizeElement
        {
            get { return (AutoSizeElement)(int)base.AutoSizeElement; }
            set { base.AutoSizeElement = (Overlay.Framework.AutoSizeElement)(int)value; }
        }

        /// <summary>Stops painting until the matching EndUpdate.</summary>
        public void BeginUpdate()
        {
            _updateCount++;
        }

        /// <summary>Ends an update started by BeginUpdate and repaints.</summary>
        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                Invalidate();
        }

        // bounds of an area in client coordinates
        internal Rectangle ContentToRectangle(AreaContent content)
        {
            return GetElementBounds(content);
        }

        internal AreaContent ContentAt(Point pt)
        {
            for (Element e = HitTest(pt); e != null; e = e.GetParent())
            {
                AreaContent content = e as AreaContent;
                if (content != null)
                    return content;
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_updateCount > 0)
                return;
            e.Graphics.SmoothingMode = _smoothingMode;
            base.OnPaint(e);
        }

        // the cursor of the area under the mouse
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor cursor = null;
            for (AreaContent c = ContentAt(e.Location); c != null && cursor == null; c = c.Parent as AreaContent)
            {
                if (c.Style != null)
                    cursor = c.Style.Cursor;
            }
            if (e.Button == MouseButtons.None || cursor != null)
                Cursor = cursor ?? Cursors.Default;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            AreaContent content = ContentAt(e.Location);
            if (content != null)
                content.OnDoubleClick(e);
        }

    }

    /// <summary>The look of an area (an Overlay BoxStyle) with its state looks and image.</summary>
    internal class AreaStyle : BoxStyle
    {
        private AreaStyle _hot;
        private AreaStyle _pressed;
        private AreaStyle _disabled;
        private Image _image;
        private Brush _borderBrush;
        private ContentAlign _align;

        internal AreaStyle()
        {
        }

        internal AreaStyle Hot
        {
            get { return _hot ?? (_hot = new AreaStyle()); }
        }

        internal AreaStyle Pressed
        {
            get { return _pressed ?? (_pressed = new AreaStyle()); }
        }

        internal AreaStyle Disabled
        {
            get { return _disabled ?? (_disabled = new AreaStyle()); }
        }

        internal bool HasHot
        {
            get { return _hot != null; }
        }

        internal bool HasPressed
        {
            get { return _pressed != null; }
        }

        internal bool HasDisabled
        {
            get { return _disabled != null; }
        }

        internal Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        internal ContentAlign Align
        {
            get { return _align; }
            set { _align = value; }
        }

        // border widths; the children are placed inside them
        internal new BoxEdges Border
        {
            get { return BorderSpacing; }
            set { BorderSpacing = value; }
        }

        internal Brush BorderBrush
        {
            get { return _borderBrush; }
            set { _borderBrush = value; }
        }

        internal Color BorderColor
        {
            get { return _borderBrush == null ? Color.Empty : GetBrushColor(_borderBrush); }
            set { _borderBrush = value.IsEmpty ? null : CreateBrush(value); }
        }

        internal AreaStyle Clone()
        {
            AreaStyle copy = new AreaStyle();
            copy.Name = Name;
            copy.Font = Font;
            copy.BackBrush = BackBrush;
            copy.ForeBrush = ForeBrush;
            copy.Padding = Padding;
            copy.Margin = Margin;
            copy.BorderSpacing = BorderSpacing;
            copy.Cursor = Cursor;
            copy.GradientEndColor = GradientEndColor;
            copy._image = _image;
            copy._align = _align;
            copy._borderBrush = _borderBrush;
            if (_hot != null)
                copy._hot = _hot.Clone();
            if (_pressed != null)
                copy._pressed = _pressed.Clone();
            if (_disabled != null)
                copy._disabled = _disabled.Clone();
            return copy;
        }

        // this look with the looks of the current states laid over it
        internal AreaStyle Resolve(bool enabled, bool hot, bool pressed)
        {
            AreaStyle state = !enabled ? _disabled : pressed ? _pressed : hot ? _hot : null;
            if (state == null)
                return this;
            AreaStyle s = Clone();
            if (state.BackBrush != null) s.BackBrush = state.BackBrush;
            if (state.ForeBrush != null) s.ForeBrush = state.ForeBrush;
            if (state._image != null) s._image = state._image;
            if (state.Font != null) s.Font = state.Font;
            if (state._borderBrush != null) s._borderBrush = state._borderBrush;
            if (!state.BorderSpacing.Equals(BoxEdges.Empty)) s.BorderSpacing = state.BorderSpacing;
            return s;
        }
    }

    /// <summary>The named looks of a control's areas.</summary>
    internal class StyleContext
    {
        private readonly Dictionary<object, AreaStyle> _styles = new Dictionary<object, AreaStyle>();

        internal AreaStyle GetStyle(object key)
        {
            AreaStyle style;
            if (!_styles.TryGetValue(key, out style))
            {
                style = new AreaStyle();
                _styles[key] = style;
            }
            return style;
        }
    }

    /// <summary>
    /// An area of a view: an Overlay element that docks its children (Fill unless told otherwise),
    /// paints its style and routes clicks.
    /// </summary>
    internal class AreaContent : DockPanel, ITitled
    {
        private bool _clickable;

        internal AreaContent()
            : this(null)
        {
        }

        internal AreaContent(AreaStyle style)
            : base(style)
        {
            SetHitTestEnabled(true);
        }

        internal ItemList Children
        {
            get { return GetChildren(); }
        }

        internal new Element Parent
        {
            get { return GetParent(); }
        }

        internal new AreaStyle Style
        {
            get { return GetStyle() as AreaStyle; }
            set
            {
                SetStyle(value);
                Invalidate();
            }
        }

        internal int Width
        {
            get { return GetWidth(); }
            set { SetWidth(value); }
        }

        internal int Height
        {
            get { return GetHeight(); }
            set { SetHeight(value); }
        }

        internal Size Size
        {
            get { return GetSize(); }
            set { SetSize(value); }
        }

        internal bool Visible
        {
            get { return IsVisible(); }
            set { SetVisible(value); }
        }

        internal bool Enabled
        {
            get { return IsEnabledInHierarchy(); }
            set { SetElementEnabled(value); }
        }

        internal bool Clickable
        {
            get { return _clickable; }
            set { _clickable = value; }
        }

        // the mouse is over the area (Overlay's hover flag)
        internal bool Hot
        {
            get { return IsLayoutRequested(); }
            set
            {
                if (value != Hot)
                {
                    RequestLayout(value);
                    Invalidate();
                }
            }
        }

        // the area is held down by the mouse (Overlay's press flag)
        internal bool Pressed
        {
            get { return IsAutoSized(); }
            set
            {
                if (value != Pressed)
                {
                    SetAutoSized(value);
                    Invalidate();
                }
            }
        }

        internal AreaStyle EffectiveStyle
        {
            get
            {
                AreaStyle style = Style;
                return style == null ? null : style.Resolve(Enabled, Hot, Pressed);
            }
        }

        // the tooltip Overlay's view shows while the area is hovered: the text of an IToolTip area
        string ITitled.GetToolTipText()
        {
            IToolTip toolTip = this as IToolTip;
            return toolTip == null ? null : TextToHtml(toolTip.ToolTip, false);
        }

        public virtual void OnClick(EventArgs e)
        {
            AreaContent parent = Parent as AreaContent;
            if (parent != null)
                parent.OnClick(e);
        }

        public virtual void OnDoubleClick(EventArgs e)
        {
            AreaContent parent = Parent as AreaContent;
            if (parent != null)
                parent.OnDoubleClick(e);
        }

        public override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (AreaContent c = this; c != null; c = c.Parent as AreaContent)
            {
                if (c.Clickable)
                {
                    if (c.Enabled && e.Button == MouseButtons.Left)
                        c.OnClick(e);
                    break;
                }
            }
        }

        public override void OnMouseMove(EventArgs e)
        {
            MouseEventArgs me = e as MouseEventArgs;
            if (me != null)
                OnMouseMove(me);
            else
                base.OnMouseMove(e);
        }

        public virtual void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove((EventArgs)e);
        }

        public override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Invalidate();
        }

        public override void OnUnload(EventArgs e)
        {
            base.OnUnload(e);
            Invalidate();
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Invalidate();
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Invalidate();
        }

        public override void Paint(Graphics g, Rectangle rcContainer)
        {
            if (IsDirty())
                OnPaint(g);
            if (rcContainer.Width <= 0 || rcContainer.Height <= 0 || !IsVisible() || !g.IsVisible(rcContainer))
                return;
            PaintBackground(g, rcContainer);
            PaintForeground(g, rcContainer);
        }

        // fills the background and draws the border
        public override void PaintBackground(Graphics g, Rectangle rc)
        {
            AreaStyle style = EffectiveStyle;
            if (style == null)
                return;
            rc = style.Margin.Deflate(rc);
            Brush back = style.BackBrush;
            Color end = style.GradientEndColor;
            if (back != null && end.A != 0 && rc.Height > 0 && rc.Width > 0)
            {
                TextureCache textures = Textures;
                if (textures != null)
                {
                    g.FillRectangle(textures.GetGradient(rc, GetBrushColor(back), end), rc);
                }
                else
                {
                    using (Brush brush = new LinearGradientBrush(rc, GetBrushColor(back), end, LinearGradientMode.Vertical))
                        g.FillRectangle(brush, rc);
                }
            }
            else if (back != null)
            {
                g.FillRectangle(back, rc);
            }
            BoxEdges border = style.Border;
            if (style.BorderBrush != null && !border.Equals(BoxEdges.Empty))
            {
                g.FillRectangle(style.BorderBrush, rc.X, rc.Y, rc.Width, border.Top);
                g.FillRectangle(style.BorderBrush, rc.X, rc.Bottom - border.Bottom, rc.Width, border.Bottom);
                g.FillRectangle(style.BorderBrush, rc.X, rc.Y, border.Left, rc.Height);
                g.FillRectangle(style.BorderBrush, rc.Right - border.Right, rc.Y, border.Right, rc.Height);
            }
        }

        // draws the image and the children
        public virtual void PaintForeground(Graphics g, Rectangle rc)
        {
            AreaStyle style = EffectiveStyle;
            if (style != null && style.Image != null)
            {
                Rectangle inner = style.RemoveInsets(rc);
                Size sz = style.Image.Size;
                g.DrawImage(style.Image, inner.X + (inner.Width - sz.Width) / 2, inner.Y + (inner.Height - sz.Height) / 2, sz.Width, sz.Height);
            }
            PaintChildren(g, rc);
        }

        internal static Color GetBrushColor(Brush brush)
        {
            return BoxStyle.GetBrushColor(brush);
        }

        // the brush cache of the tree (kept by its top area)
        internal virtual TextureCache Textures
        {
            get
            {
                AreaContent parent = Parent as AreaContent;
                return parent == null ? null : parent.Textures;
            }
        }
    }

    /// <summary>Gradient brushes of the areas of a view, made once per place and colours.</summary>
    internal class TextureCache
    {
        private readonly Dictionary<string, Brush> _brushes = new Dictionary<string, Brush>();
        private Size _size;

        internal Size Size
        {
            get { return _size; }
        }

        internal Brush GetGradient(Rectangle rc, Color top, Color bottom)
        {
            string key = rc.Y + "," + rc.Height + "," + top.ToArgb() + "," + bottom.ToArgb();
            Brush brush;
            if (!_brushes.TryGetValue(key, out brush))
            {
                brush = new LinearGradientBrush(new Rectangle(0, rc.Y, Math.Max(1, _size.Width), rc.Height), top, bottom, LinearGradientMode.Vertical);
                _brushes[key] = brush;
            }
            return brush;
        }

        // drops the brushes made for the previous size of the view
        internal void Reset(int width, int height)
        {
            foreach (Brush brush in _brushes.Values)
                brush.Dispose();
            _brushes.Clear();
            _size = new Size(width, height);
        }
    }

    /// <summary>An area whose children are docked to its sides.</summary>
    internal class DockContainer : AreaContent
    {
        internal DockContainer()
        {
        }
    }

    /// <summary>A clickable area that is pressed by the left button and acts when released over it.</summary>
    internal class ButtonContent : AreaContent
    {
        internal ButtonContent()
        {
            Clickable = true;
        }

        // the button acts on release (OnPress), the click does not reach the areas around it
        public override void OnClick(EventArgs e)
        {
        }

        protected virtual void OnPress()
        {
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                Pressed = true;
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (Pressed && Hot)
                    OnPress();
                Pressed = false;
            }
            base.OnMouseUp(e);
        }
    }
}
