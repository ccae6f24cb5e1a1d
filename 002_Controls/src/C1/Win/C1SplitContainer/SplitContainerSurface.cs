/*
 * Builds and lays out the docked areas of a split container. OnVisibleChanged rebuilds the child
 * list from the owner's panels: each docked panel's host followed by its separator on the same
 * side, then the last visible panel's host as fill, and after that it rebuilds the looks.
 * CreateSplitterPanels sizes each docked host along its dock axis from the client space still
 * left, marks the area dirty and paints. OnPaint then moves each panel control into its host's
 * rectangle. Sizing and placing walk _docked and _fill, so OnVisibleChanged has to run before them
 * for a new panel set to show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Framework;

namespace C1.Win.C1SplitContainer
{
    /// <summary>
    /// The root area of a split container: the panel hosts docked in panel order, each followed by
    /// its splitter (or a fixed line when it cannot be resized or is collapsed), the last shown panel
    /// filling the rest. It sizes the hosts and puts each panel control into its host's body.
    /// </summary>
    internal class SplitContainerSurface : AreaContent
    {
        /// <summary>
        /// One slot for each separator kind a panel can need. GetSeparator fills the slots lazily,
        /// so a panel that switches between splitter and fixed line gets its earlier object back
        /// instead of a new one.
        /// </summary>
        private class Separators
        {
            internal HorizontalSplitter Horizontal;
            internal VerticalSplitter Vertical;
            internal FixedLineElement LineLeftRight;
            internal FixedLineElement LineTopBottom;
        }

        private readonly C1SplitContainer _owner;
        /// <summary>
        /// Keyed by panel. OnVisibleChanged drops the entries of panels that are no longer in the
        /// owner's collection.
        /// </summary>
        private readonly Dictionary<C1SplitterPanel, Separators> _separators = new Dictionary<C1SplitterPanel, Separators>();
        private readonly TextureCache _textures = new TextureCache();
        /// <summary>
        /// Parallel to _separatorOf: _separatorOf[i] is the separator that follows _docked[i], and
        /// both lists are always cleared and filled together.
        /// </summary>
        private readonly List<C1SplitterPanel> _docked = new List<C1SplitterPanel>();
        private readonly List<AreaContent> _separatorOf = new List<AreaContent>();
        /// <summary>
        /// The last visible panel, which fills what the docked areas leave; null when no panel is
        /// visible.
        /// </summary>
        private C1SplitterPanel _fill;
        private StyleContext _styles;

        internal SplitContainerSurface(C1SplitContainer owner)
        {
            _owner = owner;
        }

        internal override TextureCache Textures
        {
            get { return _textures; }
        }

        internal StyleContext Styles
        {
            get { return _styles; }
        }

        /// <summary>
        /// Returns the same cache as Textures; no new cache is made.
        /// </summary>
        internal TextureCache CreateTextures()
        {
            return _textures;
        }

        /// <summary>
        /// The Invalidate called here is the one declared below, so the looks are rebuilt once
        /// styles exist.
        /// </summary>
        internal void SetEnabled(bool enabled)
        {
            Enabled = enabled;
            Invalidate();
        }

        // the panels and their separators in docking order (shown or collapsed panels only)
        internal void OnVisibleChanged()
        {
            PanelCollection panels = _owner.Panels;
            _docked.Clear();
            _separatorOf.Clear();
            _fill = null;

            // Finds the fill panel: the last visible one. For panels [A shown, B shown, C hidden],
            // lastIndex ends at 1 and B fills, while C is docked only if it is collapsible.
            int lastIndex = panels.Count - 1;
            while (lastIndex >= 0 && !panels[lastIndex].Visible)
                lastIndex--;

            for (int i = 0; i < panels.Count; i++)
            {
                C1SplitterPanel panel = panels[i];
                if (i == lastIndex)
                {
                    _fill = panel;
                    continue;
                }
                // Hidden panels that cannot collapse get no area at all; hidden collapsible ones
                // stay docked as collapsed strips.
                if (!panel.Visible && !panel.Collapsible)
                    continue;
                _docked.Add(panel);
                _separatorOf.Add(GetSeparator(panel));
            }

            // The keys are copied first because removing from a dictionary while enumerating it
            // throws.
            foreach (C1SplitterPanel panel in new List<C1SplitterPanel>(_separators.Keys))
                if (!panels.Contains(panel))
                    _separators.Remove(panel);

            // Each host is added just before its separator with the same dock, and the fill host
            // is added last, after every docked area.
            Children.Clear();
            for (int i = 0; i < _docked.Count; i++)
            {
                DockStyle dock = ToDockStyle(_docked[i].Dock);
                AddChild(_docked[i].PanelHost, dock);
                AddChild(_separatorOf[i], dock);
            }
            if (_fill != null)
                AddChild(_fill.PanelHost, DockStyle.Fill);

            // The suspended flag carries the owner's right-to-left setting; HeaderText reads
            // IsSuspended to draw its text right to left.
            SetSuspended(_owner.Rtl);
            ApplyStyles();
        }

        /// <summary>
        /// A shown, resizable panel gets a splitter (vertical when docked left or right, horizontal
        /// otherwise); a collapsed or fixed one gets a fixed line of matching orientation.
        /// </summary>
        private AreaContent GetSeparator(C1SplitterPanel panel)
        {
            Separators s;
            if (!_separators.TryGetValue(panel, out s))
            {
                s = new Separators();
                _separators[panel] = s;
            }
            bool lr = panel.LeftRightDocked;
            if (panel.Visible && panel.Resizable)
            {
                if (lr)
                    return s.Vertical ?? (s.Vertical = new VerticalSplitter(panel));
                return s.Horizontal ?? (s.Horizontal = new HorizontalSplitter(panel));
            }
            if (lr)
                return s.LineLeftRight ?? (s.LineLeftRight = new FixedLineElement(panel, true));
            return s.LineTopBottom ?? (s.LineTopBottom = new FixedLineElement(panel, false));
        }

        /// <summary>
        /// Any value other than Top, Right or Bottom maps to Left, Left included.
        /// </summary>
        private static DockStyle ToDockStyle(PanelDockStyle dock)
        {
            switch (dock)
            {
                case PanelDockStyle.Top: return DockStyle.Top;
                case PanelDockStyle.Right: return DockStyle.Right;
                case PanelDockStyle.Bottom: return DockStyle.Bottom;
            }
            return DockStyle.Left;
        }

        // the looks of the visual style given to every area
        private void ApplyStyles()
        {
            // Made anew on each call from the owner's current properties and visual style.
            _styles = ScStyles.Create(_owner, _owner.VisualStyle);
            Style = _styles.GetStyle(ScStyles.Surface);
            for (int i = 0; i < _docked.Count; i++)
            {
                _docked[i].PanelHost.ApplyLayout(_styles);
                AreaContent separator = _separatorOf[i];
                // GetSeparator returns either a splitter or a FixedLineElement, so whatever is not
                // a SplitterBase is cast to FixedLineElement.
                if (separator is SplitterBase)
                    ((SplitterBase)separator).ApplyStyle(_styles);
                else
                    ((FixedLineElement)separator).ApplyStyle(_styles);
            }
            if (_fill != null)
                _fill.PanelHost.ApplyLayout(_styles);
        }

        // sizes the panel hosts along their dock axis, lays the areas out and places the panels
        internal void CreateSplitterPanels(Graphics g)
        {
            AreaStyle style = Style;
            // The client area minus the surface style's insets, such as its border.
            Rectangle client = new Rectangle(Point.Empty, GetSize());
            if (style != null)
                client = style.RemoveInsets(client);
            int remainingWidth = client.Width;
            int remainingHeight = client.Height;
            int splitterWidth = _owner.SplitterWidth;
            int lineWidth = _owner.FixedLineWidth;

            foreach (C1SplitterPanel panel in _docked)
            {
                bool lr = panel.LeftRightDocked;
                bool collapsed = !panel.Visible;
                // Example: 500 px left, splitter 5, SizeRatio 40: full = 495, size = round(198) =
                // 198, raised to MinWidth if below it, capped at 495. Then 500 − 203 = 297 px
                // remain. A collapsed panel takes CollapsingAreaWidth and a fixed line instead.
                int separator = !collapsed && panel.Resizable ? splitterWidth : lineWidth;
                // The most this panel could take after its separator, never below zero.
                int full = Math.Max(0, (lr ? remainingWidth : remainingHeight) - separator);
                int size;
                if (collapsed)
                {
                    size = _owner.CollapsingAreaWidth;
                }
                else
                {
                    if (panel.KeepRelativeSize)
                        size = (int)Math.Round(full * panel.SizeRatio / 100.0);
                    else
                        size = lr ? panel.Width : panel.Height;
                    size = Math.Max(size, lr ? panel.MinWidth : panel.MinHeight);
                }
                size = Math.Min(size, full);
                panel.LastFullSize = full;
                if (lr)
                {
                    panel.PanelHost.Width = size;
                    remainingWidth -= size + separator;
                }
                else
                {
                    panel.PanelHost.Height = size;
                    remainingHeight -= size + separator;
                }
            }
            // The fill panel records what is left along its own dock axis.
            if (_fill != null)
                _fill.LastFullSize = Math.Max(0, _fill.LeftRightDocked ? remainingWidth : remainingHeight);

            // Marks the area dirty so the OnPaint that follows sees IsDirty and places the panel
            // controls.
            UpdateDirty(true, true);
            OnPaint(g);
        }

        public override void OnPaint(Graphics g)
        {
            // The dirty state is read before the base paint runs.
            bool dirty = IsDirty();
            base.OnPaint(g);
            if (dirty)
                PlacePanels();
        }

        // each shown panel control covers the body of its host below the header
        private void PlacePanels()
        {
            // Walks every panel, not only laid-out ones, so panels that have left the layout get
            // their controls hidden.
            foreach (C1SplitterPanel panel in _owner.Panels)
            {
                // A collapsed docked panel is not Visible, so its control is hidden while its
                // strip stays.
                bool shown = panel.Visible && (panel == _fill || _docked.Contains(panel));
                if (!shown)
                {
                    ((Control)panel).Visible = false;
                    continue;
                }
                Rectangle rc = _owner.ContentToRectangle(panel.PanelHost);
                // The collapsing strip is taken from the side facing the rest of the container. A
                // left-docked host 200 wide with a width of 8 leaves the control 192 wide from its
                // left edge, while a right-docked one moves it 8 to the right.
                if (panel.HasCollapsingArea)
                {
                    int caw = _owner.CollapsingAreaWidth;
                    switch (panel.EffectiveDock)
                    {
                        case PanelDockStyle.Left: rc.Width -= caw; break;
                        case PanelDockStyle.Right: rc.X += caw; rc.Width -= caw; break;
                        case PanelDockStyle.Top: rc.Height -= caw; break;
                        case PanelDockStyle.Bottom: rc.Y += caw; rc.Height -= caw; break;
                    }
                }
                // Removes the border on every side, then the header height from the top when the
                // panel shows a caption.
                rc.Inflate(-panel.BorderWidth, -panel.BorderWidth);
                if (panel.HasCaption)
                {
                    rc.Y += _owner.HeaderHeight;
                    rc.Height -= _owner.HeaderHeight;
                }
                // Widths and heights that the cuts made negative are set to zero.
                panel.SetBounds(rc.X, rc.Y, Math.Max(0, rc.Width), Math.Max(0, rc.Height));
                ((Control)panel).Visible = true;
            }
        }

        // the looks are made again from the split container's properties and repainted
        internal new void Invalidate()
        {
            // _styles stays null until the first OnVisibleChanged; before that only a repaint is
            // asked for.
            if (_styles != null)
                ApplyStyles();
            base.Invalidate();
        }
    }
}
