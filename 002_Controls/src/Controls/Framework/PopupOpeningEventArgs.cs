/*
 * Carries the data for a popup that is about to open as a cancellable event: the owner form, the
 * anchor control, the requested screen point and the text, which a handler may change or veto
 * through Cancel. The cursor position is captured when the args are built, so Location falls back
 * to where the mouse was then, not when it is read.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Controls.Framework
{
	internal class PopupOpeningEventArgs : CancelEventArgs
	{
		private Form owner;

		private Control anchor;

		private global::System.Drawing.Point location;

		private global::System.Drawing.Point mousePosition;

		private string text;

		public PopupOpeningEventArgs(Form owner, Control anchor, global::System.Drawing.Point location, string text)
		{
			this.owner = owner;
			this.anchor = anchor;
			this.location = location;
			mousePosition = Control.MousePosition;
			this.text = text;
		}

		public Form Owner
		{
			get
			{
				return owner;
			}
		}

		public Control Anchor
		{
			get
			{
				return anchor;
			}
		}

		public ToolStripItem AnchorItem
		{
			get
			{
				return PopupHost.GetAnchorItem(anchor);
			}
		}

		public global::System.Drawing.Point Location
		{
			get
			{
				// PopupHost.NoLocation marks "no point given". In that case the cursor position captured
				// by the constructor is returned instead.
				if (!(location == PopupHost.NoLocation))
				{
					return location;
				}
				return mousePosition;
			}
			set
			{
				location = value;
			}
		}

		/// <summary>
		/// Returns the raw field, marker included, so a caller can tell an explicit point from the
		/// mouse fallback.
		/// </summary>
		internal global::System.Drawing.Point GetStoredLocation()
		{
			return location;
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}
	}
}
