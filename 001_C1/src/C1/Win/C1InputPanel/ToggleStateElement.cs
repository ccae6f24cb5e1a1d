/*
 * Holds a button's toggle and press state and turns mouse and activation input into it. pinned
 * marks a toggle button and active its checked state, while the AutoSized flag serves as the
 * momentary pressed look. For an unpinned button outside design mode, IsActive reports AutoSized
 * instead of active. OnStateChanged passes flag changes to the owning InputButtonElement, which
 * restyles and may raise PressedChanged.
 */
using System;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	internal class ToggleStateElement : InputElementBase
	{
		private InputButtonElement owner;
		private bool pinned;
		private bool active;
		private bool mouseCaptured;
		private bool autoSizedBeforeMouseDown;

		internal ToggleStateElement(InputButtonElement owner):base(owner.GetInputComponent())
		{
			this.owner = owner;
		}

		/// <summary>
		/// True only for a button-mode owner under the ApplyStyle pass; only then do pin and leave
		/// changes rewrite AutoSized.
		/// </summary>
		private bool TracksPressedState()
		{
			return !this.owner.IsCustomStyled() && !this.owner.IsFlag5();
		}

		internal InputButtonElement GetOwner()
		{
			return this.owner;
		}

		internal bool IsPinned()
		{
			return this.pinned;
		}

		internal void SetPinned(bool value)
		{
			if (this.pinned != value)
			{
				this.pinned = value;

				if (this.TracksPressedState())
				{
					if (value)
					{
						this.SetAutoSized(this.active);
					}
					else
					{
						if (this.active)
						{
							this.SetAutoSized(false);
						}
					}
				}
			}
		}

		internal bool IsActive()
		{
			if (!this.pinned && !this.owner.InDesignMode())
			{
				return this.IsAutoSized();
			}
			return this.active;
		}

		/// <summary>
		/// Only a pinned element stores the value, except in design mode. PressedChanged is raised
		/// only when a pinned element's value really changes, and in menu mode the checked look
		/// goes to the owner's image cell.
		/// </summary>
		internal void SetActive(bool value)
		{
			if (this.pinned)
			{
				if (this.active != value)
				{
					this.active = value;

					if (this.owner.IsFlag5())
					{
						this.owner.ContentElement().SetAutoSized(value);
					}
					else
					{
						if (!this.owner.IsCustomStyled())
						{
							this.SetAutoSized(value);
						}
						else
						{
							this.Invalidate();
						}
					}

					this.owner.Owner().RaisePressedChanged();
				}
			}
			else
			{
				if (this.owner.InDesignMode())
				{
					this.active = value;
				}
			}
		}

		public override void OnMouseLeave(EventArgs e)
		{
			if (!this.owner.HasFocus())
			{
				this.RequestLayout(false);
			}
		}

		public override void OnLeave(EventArgs e)
		{
			if (this.TracksPressedState())
			{
				this.SetAutoSized(this.pinned ? this.IsActive() : false);
			}
		}

		public override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (this.CanClick())
				{
					this.mouseCaptured = true;
					// The earlier pressed state is saved so that OnMouseUp can restore it when the
					// pointer is released off the element. For example, a checked toggle dragged
					// off and released stays pressed.
					this.autoSizedBeforeMouseDown = this.IsAutoSized();
					this.SetAutoSized(true);
				}
			}
		}

		public override void OnMouseMove(EventArgs e)
		{
			if (this.mouseCaptured)
			{
				this.SetAutoSized(InputUtil.IsElementHot(this));
			}
		}

		public override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && this.mouseCaptured)
			{
				this.mouseCaptured = false;

				if (InputUtil.IsElementHot(this))
				{
					this.owner.TryEnsureFocus(true);
					this.OnActivate();

					if (!this.pinned || this.owner.IsCustomStyled() || this.owner.IsFlag5())
					{
						this.SetAutoSized(false);
					}
				}
				else
				{
					this.SetAutoSized(this.autoSizedBeforeMouseDown);
				}
			}
		}

		/// <summary>
		/// A selectable button-mode owner must already have focus, or nothing happens. NotifyScreen
		/// raises Click, so the component may be disposed by the time it returns; hot state is
		/// refreshed only if it was not.
		/// </summary>
		protected override void OnActivate()
		{
			if (this.CanClick())
			{
				if (this.owner.IsFlag5() || !this.owner.IsSelectable() || this.owner.HasFocus())
				{
					if (this.pinned)
					{
						this.SetActive(!this.IsActive());
					}
					else
					{
						if (!this.owner.IsFlag5())
						{
							this.SetAutoSized(false);
						}
					}

					if (!this.owner.IsFlag5())
					{
						this.RequestLayout(false);
					}

					this.owner.NotifyScreen();

					if (!this.owner.IsFlag5() && !this.owner.GetInputComponent().IsDisposed)
					{
						this.RequestLayout(this.owner.HasFocus() || InputUtil.IsElementHot(this));
					}
				}
			}
		}

		protected override void OnStateChanged(Element.StateFlags oldFlags)
		{
			if (this.owner != null)
			{
				// Each XOR detects a real flip of its flag against oldFlags. This keeps owner
				// updates and PressedChanged from firing on unrelated state changes.
				if (this.IsAutoSized() ^ ((oldFlags & Element.StateFlags.AutoSized) == Element.StateFlags.AutoSized))
				{
					this.owner.SetAutoSized(this.IsAutoSized());
					this.owner.UpdateStyle();

					if (!this.pinned)
					{
						this.owner.Owner().RaisePressedChanged();
					}
				}

				if (this.IsLayoutRequested() ^ ((oldFlags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested))
				{
					this.owner.UpdateStyle();
				}
			}
		}
	}
}
