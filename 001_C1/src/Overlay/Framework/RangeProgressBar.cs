namespace Overlay.Framework
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Base class for ProgressBar input element.
	/// </summary>
	internal class RangeProgressBar : Element
	{
		private int value;

		private int minimum;

		private int maximum;

		private BoxStyle painter;

		/// <summary>
		/// Initializes new instance of the <see cref="RangeProgressBar"/> class.
		/// </summary>
		public RangeProgressBar(BoxStyle style) : base(style)
		{
			value = minimum = 0;
			maximum = 100;
			
			this.TrySetSize(100, 18);
		}

		/// <summary>
		/// Initializes new instance of the <see cref="RangeProgressBar"/> class.
		/// </summary>
		public RangeProgressBar() : this(null)
		{
		}

		/// <summary>
		/// Gets the smallest position of the range.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public int GetMinimum()
		{
			return minimum;
		}

		/// <summary>
		/// Sets the smallest position of the range.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void SetMinimum(int newValue)
		{
			newValue = Math.Min(newValue, maximum);

			if (newValue != minimum)
			{
				minimum = newValue;

				this.InvalidateLayout();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the largest position of the range.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public int GetMaximum()
		{
			return maximum;
		}

		/// <summary>
		/// Sets the largest position of the range.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void SetMaximum(int newValue)
		{
			newValue = Math.Max(newValue, minimum);

			if (newValue != maximum)
			{
				maximum = newValue;

				this.InvalidateLayout();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the actual position of the progress bar.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public int GetValue()
		{
			return value;
		}

		/// <summary>
		/// Sets the actual position of the progress bar.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void SetValue(int newValue)
		{
			newValue = Math.Min(maximum, Math.Max(newValue, minimum));

			if (newValue != value)
			{
				value = newValue;
				
				this.InvalidateLayout();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets progress bar formating element. 
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public BoxStyle GetPainter()
		{
			return painter;
		}

		/// <summary>
		/// Sets progress bar formating element. 
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void SetPainter(BoxStyle newPainter)
		{
			if ((object) painter != (object) newPainter)
			{
				painter = newPainter;
				this.Invalidate();
			}
		}

   		/// <summary>
		/// Renders the element.
		/// </summary>
		/// <param name="g">Graphics object used to draw element.</param>
		/// <param name="clipRectangle">Bounds of region that contains visible element content.</param>
		public override void Paint(Graphics g, Rectangle clipRectangle)
		{
			BoxStyle el;
			if (this.GetStyle() != null)
			{
				el = this.GetEffectiveStyle();
				el.Paint(g, this, null, clipRectangle);
				clipRectangle = el.RemoveInsets(clipRectangle);
			}
			else
			{
				if (Application.RenderWithVisualStyles)
				{
					ProgressBarRenderer.DrawHorizontalBar(g, clipRectangle);
				}
				else
				{
					ControlPaint.DrawButton(g, clipRectangle, ButtonState.Pushed);
				}
				
				clipRectangle.Inflate(-2, -2);
			}
			
			int fillWidth = Convert.ToInt32(clipRectangle.Width * this.GetFillRatio());
			if (this.IsSuspended())
			{
				clipRectangle.X += clipRectangle.Width - fillWidth;
			}
			
			clipRectangle.Width = fillWidth;
			
			if (clipRectangle.Width > 0 && clipRectangle.Height > 0)
			{
				if (this.GetPainter() != null)
				{
					this.GetPainter().RightToLeft = this.IsSuspended();
					this.GetPainter().Paint(g, this, null, clipRectangle);
				}
				else
				{
					if (Application.RenderWithVisualStyles)
					{
						ProgressBarRenderer.DrawHorizontalChunks(g, clipRectangle);
					}
					else
					{
  						g.FillRectangle(SystemBrushes.ControlDark, clipRectangle);
					}
				}
			}
		}

		/// <summary>
		/// Gets ratio of the difference actual progress bar position and lower boundary to difference of upper and lower boundaries in range of 0 and 1.
		/// </summary>
		protected float GetFillRatio()
		{
			if (maximum > minimum)
			{
				return (float) (value - minimum) / (float) (maximum - minimum);
			}
			else
			{
				return 0f;
			}
		}
	}
}
