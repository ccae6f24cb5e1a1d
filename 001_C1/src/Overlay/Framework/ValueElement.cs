/*
 * Base for elements drawn from a value: subclasses return it from GetValue, and the effective
 * style paints it and, when the element has size flags, measures it to size the element.
 */
namespace Overlay.Framework
{
	internal abstract class ValueElement : Element
	{
		#region Ctors
		//       -----------------------------------------------------------------------

		public ValueElement()
			: this(null)
		{
		}
		
		public ValueElement(BoxStyle style)
			: base(style)
		{
		}

		#endregion

		#region Abstract/override methods

		//       -----------------------------------------------------------------------
		//       ABSTRACT/OVERRIDE METHODS
		//       -----------------------------------------------------------------------

		//       -----------------------------------------------------------------------

		public abstract object GetValue();
		
		public override void PaintBackground(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds)
		{
			this.GetEffectiveStyle().Paint(graphics, this, this.GetValue(), bounds);
		}
		
		public override void OnPaint(System.Drawing.Graphics graphics)
		{
			// Measuring happens only on a dirty element, and the flag is cleared afterwards.
			if (!this.IsDirty())
			{
				return;
			}
			if (this.HasSizeFlags())
			{
				BoxStyle style = this.GetEffectiveStyle();
				System.Drawing.Rectangle bounds = this.GetClientBounds();
				// A fixed width is passed as -1, otherwise the current client width; the measured
				// content size is grown by the style's insets before it is applied.
				bounds.Size = style.MeasureContent(this, graphics, this.GetValue(), (this.IsWidthFixed() ? -1 : bounds.Width));
				bounds = style.ApplyInsets(bounds);
				this.TrySetSize(bounds.Size);
			}
			this.SetDirty(false);
		}

		public override string ToString()
		{
			return string.Concat(this.GetType(), ": [", this.GetValue(), "]");
		}

		#endregion

	}
}
