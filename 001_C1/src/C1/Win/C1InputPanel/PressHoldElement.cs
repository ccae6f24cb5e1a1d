using System;
using System.Windows.Forms;

using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// A repeat button element that stays pressed only while the left mouse
	/// button is held down over it.
	/// </summary>
	internal class PressHoldElement : RepeatButtonItem
	{
		private bool inMouseDown;

		/// <summary>
		/// Constructor for the PressHoldElement class.  
		/// </summary>
		internal PressHoldElement()
		{
		}

		/// <summary>
		/// Marks the element as being inside a mouse down while the base handler runs.
		/// </summary>
		/// <param name="e">Event argument for the event.</param>
		public override void OnMouseDown(MouseEventArgs e)
		{
			inMouseDown = true;
			base.OnMouseDown(e);
			inMouseDown = false;
		}

		public override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			this.RequestLayout(true);
		}

		protected override void OnClick()
		{
			if (inMouseDown || IsAutoSized())
			{
				//The element stays pressed only while the left button is down
				//and the mouse is over this element.
				if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left &&
					InputUtil.IsElementHot(this))
				{
					base.OnClick();
				}//end if
				else
				{
					this.SetAutoSized(false);
				}//end else
			}//end if
		}//end OnClick
	}//end class PressHoldElement
}//end namespace C1.Win.C1InputPanel
