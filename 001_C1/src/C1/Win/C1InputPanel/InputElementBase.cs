/*
 * Abstract horizontal stack panel with hit testing on. It keeps its input component for CanClick,
 * routes Activate to the OnActivate hook, and on a mouse click only sets LayoutRequested.
 */
using System;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	internal abstract class InputElementBase : StackPanel
	{
		private InputComponent component;

		internal InputElementBase(InputComponent component)
		{
			this.component = component;
			this.SetHitTestEnabled(true);
			this.SetOrientation(Orientation.Horizontal);
		}

		internal virtual void Activate()
		{
			this.OnActivate();
		}

		public override void OnMouseClick(MouseEventArgs e)
		{
			this.RequestLayout(true);
		}

		internal bool CanClick()
		{
			return InputUtil.CanClick(this.component);
		}

		protected abstract void OnActivate();
	}
}
