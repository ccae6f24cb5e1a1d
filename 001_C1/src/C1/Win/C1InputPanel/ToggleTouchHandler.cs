/*
 * Handles mouse and state events for the toggle part of a drop-down element. A left mouse-up opens
 * or updates the drop-down and raises a click when it ends up visible. Leaving clears the layout
 * request, and for split buttons the request passes to the main button. Changes to the auto-sized
 * and layout-requested flags are mirrored onto the owner's element.
 */
using System;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
    internal class ToggleTouchHandler : InputElementBase
    {
        protected DropDownBase owner;

        internal ToggleTouchHandler(DropDownBase owner)
            : base(owner.GetInputComponent())
        {
            this.owner = owner;
        }

        #region Overrides

        public override void OnMouseClick(MouseEventArgs e)
        {
            // For a split button, the main button's layout request is cleared and the drop-down
            // state is refreshed with its current visibility before base handling.
            if (this.owner is SplitButtonElement)
            {
                SplitButtonElement button = (SplitButtonElement)owner;
                button.GetMainButton().RequestLayout(false);
                button.UpdateDropDownState(button.DropDownVisible);
            }

            base.OnMouseClick(e);
        }

        public override void OnLeave(EventArgs e)
        {
            // Nothing happens while IsFlag5 is set and the drop-down is open.
            if (!this.owner.IsFlag5() || !this.owner.DropDownVisible)
            {
                if (!this.owner.HasFocus())
                {
                    this.RequestLayout(false);
                    return;
                }

                if (this.owner is SplitButtonElement && !this.owner.DropDownVisible)
                {
                    this.RequestLayout(false);
                    ((SplitButtonElement)this.owner).GetMainButton().RequestLayout(true);
                }
            }
        }

        /// <summary>
        /// Empty overrides, which keep the base activation, deactivation and mouse-move handling
        /// from running.
        /// </summary>
        public override void OnDeactivated(EventArgs e)
        {
        }

        public override void OnActivated(EventArgs e)
        {
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            // Only the left button activates; other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                this.OnActivate();
            }
        }

        public override void OnMouseMove(EventArgs e)
        {
        }

        protected override void OnActivate()
        {
            if (this.CanClick())
            {
                this.owner.UpdateDropDown();

                // The click is raised only when UpdateDropDown leaves the drop-down visible.
                if (this.owner.DropDownVisible)
                {
                    this.owner.GetInputComponent().RaiseClick(true);
                }
            }
        }

        protected override void OnStateChanged(Element.StateFlags flags)
        {
            // XOR is true when the current flag differs from the bit in flags. For example,
            // IsAutoSized() true with AutoSized absent from flags gives true ^ false, so the
            // owner's element is set auto-sized and restyled.
            if (IsAutoSized() ^ ((flags & Element.StateFlags.AutoSized) == Element.StateFlags.AutoSized))
            {
                owner.GetElement().SetAutoSized(IsAutoSized());
                owner.UpdateStyle();
            }

            if (IsLayoutRequested() ^ ((flags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested))
            {
                owner.GetElement().RequestLayout(IsLayoutRequested());
                owner.UpdateStyle();
            }
        }

        #endregion
    }
}
