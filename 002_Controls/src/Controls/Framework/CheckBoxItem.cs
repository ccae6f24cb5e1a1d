/*
 * Gives an interactive item a check state and a live check glyph. Setting ElementIndex inserts an
 * image provider at that position of the children, and on each request it renders the glyph from the item's
 * current state. State changes, element changes and presses call RefreshImage, which invalidates
 * that element so the glyph redraws. Space, a left release while pressed, and OnToggle flip the
 * state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Overlay.Framework;

namespace Controls.Framework
{
	internal class CheckBoxItem : InteractiveItem
	{
		internal Element Element
		{
			get
			{
				if (elementIndex >= 0)
				{
					return GetChildren().GetItem(elementIndex);
				}
				return null;
			}
		}

		private class CheckImageProvider : ValueElement
		{
			public override object GetValue()
			{
				return ((CheckBoxItem)base.GetParent()).RenderImage();
			}
		}

		private CheckState checkState;

		/// <summary>
		/// -1 means no glyph has been inserted. Setting a new index moves the provider, removing it
		/// from the old position first.
		/// </summary>
		private int elementIndex = -1;

		public CheckBoxItem(BoxStyle builder, params object[] items)
			: base(builder, items)
		{
		}

		public CheckBoxItem(BoxStyle builder)
			: this(builder, null)
		{
		}

		public CheckBoxItem(params object[] items)
			: this(null, items)
		{
		}

		public CheckBoxItem()
			: this(null, null)
		{
		}

		public int ElementIndex
		{
			get
			{
				return elementIndex;
			}
			set
			{
				if (elementIndex != value)
				{
					if (elementIndex >= 0)
					{
						GetChildren().RemoveAt(elementIndex);
					}
					elementIndex = value;
					if (elementIndex >= 0)
					{
						GetChildren().Insert(value, new CheckImageProvider());
					}
				}
			}
		}

		public bool Checked
		{
			get
			{
				// Indeterminate counts as checked here, so toggling it moves to Unchecked.
				return CheckState != CheckState.Unchecked;
			}
			set
			{
				if (value != Checked)
				{
					CheckState = value ? CheckState.Checked : CheckState.Unchecked;
				}
			}
		}

		public CheckState CheckState
		{
			get
			{
				return checkState;
			}
			set
			{
				if (value != checkState)
				{
					checkState = value;
					UpdateState();
				}
			}
		}

		public virtual Image GetStateImage(CheckBoxState state)
		{
			// Returns no image by default; a subclass supplies the image for each state.
			return null;
		}

		protected virtual Image RenderImage()
		{
			// Builds a CheckBoxState value: 1 is UncheckedNormal, 4 is UncheckedDisabled when the item
			// is disabled, and when it is hot it is 2, or 3 while the left button is down. Adding 4
			// moves to the Checked counterpart, so checked plus 3 gives 7, CheckedPressed.
			int num = 1;
			if (!IsEnabledInHierarchy())
			{
				num = 4;
			}
			else if (IsLayoutRequested())
			{
				num = (((Control.MouseButtons & MouseButtons.Left) != 0) ? 3 : 2);
			}
			if (Checked)
			{
				num += 4;
			}
			return GetStateImage((CheckBoxState)num);
		}

		public override void OnSyncState(EventArgs args)
		{
			SetPressed(Checked);
		}

		public override void OnMouseUp(MouseEventArgs args)
		{
			if (IsAutoSized() && args.Button == MouseButtons.Left)
			{
				OnToggle();
			}
		}

		public override void OnLeave(EventArgs args)
		{
			SetAutoSized(false);
		}

		public override void OnKeyDown(KeyEventArgs args)
		{
			// Space toggles and Escape releases the press. Each marks the key handled so the base
			// handler and later handlers skip it.
			if (args.KeyCode == Keys.Space && !args.Handled)
			{
				OnToggle();
				args.Handled = true;
			}
			if (args.KeyCode == Keys.Escape && !args.Handled)
			{
				SetAutoSized(false);
				args.Handled = true;
			}
			base.OnKeyDown(args);
		}

		protected override void OnToggle()
		{
			// SetPressed receives the new value before Checked changes, so the item's own state is updated
			// first.
			bool flag = !Checked;
			SetPressed(flag);
			Checked = flag;
			base.OnToggle();
		}

		protected virtual void UpdateState()
		{
			// SetPressed gets true only for Checked, not for Indeterminate, while the glyph treats
			// Indeterminate as checked.
			SetPressed(checkState == CheckState.Checked);
			RefreshImage();
		}

		protected override void OnElementChanged(StateChangedEventArgs args)
		{
			base.OnElementChanged(args);
			RefreshImage();
		}

		public override void OnMouseDown(MouseEventArgs args)
		{
			base.OnMouseDown(args);
			RefreshImage();
		}

		private void RefreshImage()
		{
			if (elementIndex > -1)
			{
				GetChildren().GetItem(elementIndex).Invalidate();
			}
		}
	}
}
