// The bases the Controls.Framework items and popup stand on that have no other home: the
// interactive item (an Overlay MenuItem with named toggle, hover and state hooks) and the host and
// container of a FadingPopup.
using System;
using System.Drawing;
using System.Windows.Forms;
using Overlay.Framework;

namespace Controls.Framework
{
	/// <summary>
	/// An Overlay MenuItem that toggles on activation (click, Return, Space) and reports mouse entry
	/// and state changes.
	/// </summary>
	internal class InteractiveItem : Overlay.Framework.MenuItem
	{
		public InteractiveItem(BoxStyle style, params object[] items)
			: base(style, items)
		{
		}

		// MenuItem's activation
		protected override void OnClick()
		{
			OnToggle();
		}

		// raises the item's activation
		protected virtual void OnToggle()
		{
			base.OnClick();
		}

		// the item shows its own state again
		public virtual void OnSyncState(EventArgs args)
		{
		}

		protected override void OnStateChanged(Element.StateFlags oldFlags)
		{
			base.OnStateChanged(oldFlags);
			OnElementChanged(new StateChangedEventArgs(oldFlags));
		}

		protected virtual void OnElementChanged(StateChangedEventArgs args)
		{
		}

		public override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			OnMouseEnter(e);
		}

		public virtual void OnMouseEnter(EventArgs args)
		{
		}
	}

	/// <summary>Holds the image a popup shows when it has none of its own.</summary>
	internal class PopupContainer
	{
		public Image Image { get; set; }
	}

	/// <summary>The owner of a FadingPopup: its form, its reading order and the link clicks.</summary>
	internal class PopupHost
	{
		// no point given: the popup goes by the mouse position
		internal static readonly Point NoLocation = new Point(int.MinValue, int.MinValue);

		private readonly Control _owner;

		internal event EventHandler PopupMouseDown;

		internal event EventHandler<LinkClickEventArgs> LinkClicked;

		internal PopupHost(Control owner)
		{
			_owner = owner;
		}

		internal Form GetOwnerForm()
		{
			return _owner == null ? null : _owner.FindForm();
		}

		internal bool IsRightToLeft()
		{
			return _owner != null && _owner.RightToLeft == RightToLeft.Yes;
		}

		internal void OnPopupMouseDown()
		{
			if (PopupMouseDown != null)
				PopupMouseDown(this, EventArgs.Empty);
		}

		internal void OnLinkClicked(LinkClickEventArgs args)
		{
			if (LinkClicked != null)
				LinkClicked(this, args);
		}

		// the image of the container, if any
		internal static Image GetImage(PopupContainer container)
		{
			return container == null ? null : container.Image;
		}

		// the tool strip item under the mouse when the anchor is a tool strip
		internal static ToolStripItem GetAnchorItem(Control anchor)
		{
			ToolStrip strip = anchor as ToolStrip;
			if (strip == null)
				return null;
			return strip.GetItemAt(strip.PointToClient(Control.MousePosition));
		}
	}
}
