/*
 * Hosts a borderless MaskedTextBox in an overlay element and keeps the box's read-only state,
 * colors, font and alignment in step with its MaskedTextBoxElement owner and style. Owner()
 * combines the owner's enabled state with the element's own read-only flag. IsForegroundOwnedByApp
 * changes the box directly only when the owner is enabled or null. The size is measured from a
 * fixed sample string while painting, not from the current text. The nested text box forwards key
 * events to the element stored in its Tag, and can pass message 123 to the input panel's
 * context-menu routine.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
    internal class MaskedTextElement : ControlOverlay
    {
        /// <summary>
        /// The size is measured from this eight-digit sample, so it does not follow the text typed
        /// into the box.
        /// </summary>
        static readonly string measureText = "00000000";

        MaskedTextBoxElement owner;

        /// <summary>
        /// Read-only state set for this element alone; Owner() ORs it with the owner being
        /// disabled.
        /// </summary>
        bool readOnly;

        /// <summary>
        /// The box starts hidden, borderless, without auto-size and out of the tab order, so the
        /// overlay controls its size and placement.
        /// </summary>
        public MaskedTextElement(MaskedTextBoxElement owner)
          : base(null, new EmbeddedMaskedTextBox())
        {
            this.owner = owner;
            SetHitTestEnabled(true);
            TextBox().Visible = false;
            TextBox().AcceptsTab = false;
            TextBox().AutoSize = false;
            TextBox().BorderStyle = BorderStyle.None;
            TextBox().Margin = Padding.Empty;
            TextBox().TabStop = false;
        }

        internal MaskedTextBoxElement GetOwner()
        {
            return owner;
        }

        internal MaskedTextBox TextBox()
        {
            return (MaskedTextBox)GetHostedControl();
        }

        internal bool IsReadOnly()
        {
            return readOnly;
        }

        /// <summary>
        /// Does nothing when the value is unchanged. With a disabled owner the box is left as
        /// Owner() set it, which is read-only because the owner is disabled.
        /// </summary>
        internal void IsForegroundOwnedByApp(bool value)
        {
            if (readOnly != value)
            {
                readOnly = value;
                if (owner == null || owner.IsEnabledInHierarchy())
                {
                    TextBox().ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// Only selects the whole text; the content is left unchanged.
        /// </summary>
        internal void Reset()
        {
            TextBox().SelectAll();
        }

        internal void FocusAndSelectAll()
        {
            TextBox().Focus();
            TextBox().SelectAll();
        }

        public override void OnPaint(Graphics g)
        {
            // Size is recomputed only while dirty and only with size flags set, but the dirty flag
            // is cleared either way.
            if (IsDirty())
            {
                if (HasSizeFlags())
                {
                    var style = GetEffectiveStyle();
                    var bounds = Rectangle.Empty;
                    bounds.Size = style.MeasureContent(this, g, measureText, -1);
                    bounds = style.ApplyInsets(bounds);
                    TrySetSize(bounds.Size);
                }
                SetDirty(false);
            }
        }

        public override void PositionControl()
        {
            // The parent is sampled before positioning, so focus is pushed only when this call
            // attached the box to a parent while the owner has focus.
            var hadParent = (TextBox().Parent != null);
            base.PositionControl();
            if (owner.HasFocus() && !hadParent && TextBox().Parent != null)
            {
                TextBox().Focus();
            }
        }

        /// <summary>
        /// If the owner is disabled while the box has focus, FocusedElement is cleared and the
        /// panel takes focus with HandleElementFocus off for that call, then restored.
        /// </summary>
        public override void Owner()
        {
            var textBox = TextBox();
            if (owner != null && textBox != null)
            {
                var enabled = owner.IsEnabledInHierarchy();
                if (!enabled && textBox.Focused)
                {
                    C1InputPanel inputPanel = owner.GetInputComponent().InputPanel;
                    if (inputPanel != null)
                    {
                        inputPanel.FocusedElement = null;
                        var handleFocus = inputPanel.HandleElementFocus;
                        inputPanel.HandleElementFocus = false;
                        inputPanel.Focus();
                        inputPanel.HandleElementFocus = handleFocus;
                    }
                }
                // Editable only when the owner is enabled and readOnly is false.
                textBox.ReadOnly = !enabled || readOnly;
                // Alpha is forced to 255, so any transparency in the resolved colors is dropped.
                textBox.ForeColor = Color.FromArgb(255, BoxStyle.ResolveBackColor(this));
                textBox.BackColor = Color.FromArgb(255, BoxStyle.ResolveFillColor(this));
                textBox.Font = BoxStyle.ResolveFont(this);
                // Center maps to Center, Far to Right, and every other value to Left.
                switch (GetEffectiveStyle().HorizontalAlign)
                {
                    case BoxAlignment.Center:
                        textBox.TextAlign = HorizontalAlignment.Center;
                        break;
                    case BoxAlignment.Far:
                        textBox.TextAlign = HorizontalAlignment.Right;
                        break;
                    default:
                        textBox.TextAlign = HorizontalAlignment.Left;
                        break;
                }
            }
        }

        public override void OnActivated(EventArgs e)
        {
            // Sets LayoutRequested only when it is not already set. Invalidate runs only when
            // SetFlag reports a change and the style has a HotStyle.
            if (!IsLayoutRequested() && SetFlag(Element.StateFlags.LayoutRequested, true) && GetStyle() != null && GetStyle().HotStyle != null)
            {
                Invalidate();
            }
            base.OnActivated(e);
        }

        public override void OnDeactivated(EventArgs e)
        {
            SetAutoSized(false);
            RequestLayout(false);
        }

        public override void OnLoad(EventArgs e)
        {
            RequestLayout(true);
        }

        public override void OnUnload(EventArgs e)
        {
            RequestLayout(false);
        }

        protected override void OnStateChanged(Element.StateFlags flags)
        {
            base.OnStateChanged(flags);
            // Calls owner.UpdateStyle when the current LayoutRequested flag differs from its bit
            // in flags.
            if (IsLayoutRequested() ^ ((flags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested))
            {
                owner.UpdateStyle();
            }
        }

        private class EmbeddedMaskedTextBox : MaskedTextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                // Under an XView that handles element focus, Tab, Shift+Tab, Return and Escape ask
                // the parent. All other cases use the default rule.
                var parent = Parent as XView;
                if (parent != null &&
                   parent.HandleElementFocus)
                {
                    var key = keyData;
                    switch (key)
                    {
                        case Keys.Tab:
                        case Keys.Return:
                        case Keys.Escape:
                        case Keys.Tab | Keys.Shift:
                            return parent.IsInputKey(this, keyData);
                    }
                }
                return base.IsInputKey(keyData);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                var element = Tag as MaskedTextElement;
                if (element != null)
                {
                    element.OnKeyDown(e);
                }
                // The key press for Tab and Shift+Tab is suppressed after the element has seen the
                // key down, so no KeyPress follows.
                if (e.KeyData == Keys.Tab || e.KeyData == (Keys.Tab | Keys.Shift))
                {
                    e.SuppressKeyPress = true;
                }
                base.OnKeyDown(e);
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                var element = Tag as MaskedTextElement;
                if (element != null)
                {
                    element.OnKeyPress(e);
                }
                base.OnKeyPress(e);
            }

            protected override void OnKeyUp(KeyEventArgs e)
            {
                var element = Tag as MaskedTextElement;
                if (element != null)
                {
                    element.OnKeyUp(e);
                }
                base.OnKeyUp(e);
            }

            [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            protected override void WndProc(ref Message m)
            {
                // Base WndProc runs for every other message, and for 123 when no menu is shown.
                if (m.Msg != 123 || !ShowContextMenu((uint)(int)m.LParam))
                {
                    base.WndProc(ref m);
                }
            }

            bool ShowContextMenu(uint position)
            {
                var element = Tag as MaskedTextElement;
                if (element != null)
                {
                    var component = element.GetOwner().GetInputComponent();
                    var inputPanel = component.InputPanel;
                    if (inputPanel != null)
                    {
                        // Splits the position into signed 16-bit halves: 3276900 gives x 100 and y
                        // 50, and a low word of 65535 gives x -1.
                        int xPos = (short)(position & 65535u);
                        int yPos = (short)(position >> 16);
                        return inputPanel.ShowComponentContextMenu(component, xPos, yPos);
                    }
                }
                return false;
            }
        }
    }
}
