namespace C1.Win.C1InputPanel
{
	using System;
	using System.Windows.Forms;
	
	using Overlay.Framework;

	/// <summary>
	/// Specifies implementation of progress bar input element.
	/// </summary>
	internal class InputProgressBarElement : InputElement
	{
		private RangeProgressBar progressBar;

		private int step = 10;

		/// <summary>
		/// Initializes new instance of <see cref="InputProgressBarElement"/> class.
		/// </summary>
		/// <param name="owner">Owner input element.</param>
		internal InputProgressBarElement(InputProgressBar owner) : base(owner)
		{
		}

		/// <summary>
		/// Initializes input element.
		/// </summary>
		protected override void GetColor()
		{
			base.GetColor();
			
			this.SetFocusable(false);
			
			progressBar = new ProgressBarAnimator(this);
			progressBar.SetMaximum(100);
			progressBar.SetMinimum(0);
			progressBar.SetValue(0);
			
			this.GetChildren().Add(progressBar);
		}
   
		/// <summary>
		/// Gets or sets the position within the range of the progress bar.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal int GetProgressValue()
		{
			return progressBar.GetValue();
		}

		/// <summary>
		/// Gets or sets the position within the range of the progress bar.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetProgressValue(int value)
		{
			if (progressBar.GetValue() != value)
			{
				if (value < progressBar.GetMinimum())
				{
					InputUtil.ConstraintGE(value, progressBar.GetMinimum(), "InputProgressBar.Value");
				}
				
				if (value > progressBar.GetMaximum())
				{
					InputUtil.ConstraintLE(value, progressBar.GetMaximum(), "InputProgressBar.Value");
				}
				
				progressBar.SetValue(value);

				this.GetOwner().NotifyValueChanged();
			}
		}

		/// <summary>
		/// Gets or sets lower boundary of the progress bar range.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal int GetMinimum()
		{
			return progressBar.GetMinimum();
		}

		/// <summary>
		/// Gets or sets lower boundary of the progress bar range.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetMinimum(int value)
		{
			if (progressBar.GetMinimum() != value)
			{
				if (progressBar.GetMaximum() < value)
				{
					SetMaximum(value);
				}

				progressBar.SetMinimum(value);
  				
				if (progressBar.GetValue() < value)
				{
					this.SetProgressValue(value);
				}
			}
		}

		/// <summary>
		/// Gets or sets upper boundary of the progress bar range.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal int GetMaximum()
		{
			return progressBar.GetMaximum();
		}

		/// <summary>
		/// Gets or sets upper boundary of the progress bar range.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetMaximum(int value)
		{
			if (progressBar.GetMaximum() != value)
			{
				if (progressBar.GetMinimum() > value)
				{
					SetMinimum(value);
				}
				
				progressBar.SetMaximum(value);

				if (progressBar.GetValue() > value)
				{
					this.SetProgressValue(value);
				}
			}
		}
		
		/// <summary>
		/// Gets the increment to be applied to the value of progress bar.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal int GetSpacing()
		{
			return step;
		}

		/// <summary>
		/// Sets the increment to be applied to the value of progress bar.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetSpacing(int value)
		{
			step = value;
		}

		/// <summary>
		/// Gets height of element content in pixels, or -1.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override int SelectionStart()
		{
			if (!progressBar.IsHeightFixed())
			{
				return progressBar.GetHeight();
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Sets height of element content in pixels.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override void SetSelectionStart(int value)
		{
			progressBar.SetHeight(value);
		}

		/// <summary>
		/// Gets width of element content in pixels, or -1.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override int SelectionLength()
		{
			if (!progressBar.IsWidthFixed())
			{
				return progressBar.GetWidth();
			}
			else
			{
				return -1;
			}
  		}

		/// <summary>
		/// Sets width of element content in pixels.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override void SetSelectionLength(int value)
		{
			progressBar.SetWidth(value);
		}

		/// <summary>
		/// Gets main container for element layout.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override Overlay.Framework.Element GetElement()
		{
			return progressBar;
		}

		/// <summary>
		/// Adjusts element styles.
		/// </summary>
		/// <param name="context">Argument contains renderer that should be used to paint element and control style.</param>
		/// <param name="element">Argument specifies which part of element should be modified.</param>
		/// <returns>True if a given part of input element is modified and should be repainted, otherwise false.</returns>
		protected override bool RouteRequestFrom(Overlay.Framework.StyleContext context, Overlay.Framework.Element element)
		{
			InputStyle inputStyle = ((InputPanelStyleSet) context.GetStyleSet()).GetInputStyle();
			StyleColorSet colorSet = inputStyle.ColorSet;

			switch (context.GetStyleName())
			{
			case "ProgressBarInner":
				context.SetBorder(new Overlay.Framework.BoxEdges(1, 1, 1, 1));
				if (!this.IsEnabledInHierarchy())
				{
					context.SetBorderBrush(colorSet.GetBrush(StyleColor.ProgressBarDisabledBorder));
					context.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
				}
				else
				{
					context.SetBorderBrush(colorSet.GetBrush(StyleColor.ProgressBarBorder));
					context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
				}
				return true;
			case "ProgressBarProgress":
				if (!this.IsEnabledInHierarchy())
				{
					context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ProgressBarDisabled));
				}
				else
				{
					context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ProgressBar));
				}
				return true;
			}

			return false;
		}
  		
		/// <summary>
		/// Initializes input element from specified element styles.
		/// </summary>
		/// <param name="styles">Styles that specifies element appearance.</param>
		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			styles.GetInputStyle();

			StyleOverrides style = this.GetInputComponent().Style;
			this.SetStyle(style.ApplyLayout(this, styles.GetElementStyle(XElementStyles.ProgressBarOuter)));

			progressBar.SetStyle(styles.GetElementStyle(XElementStyles.ProgressBarInner));
			progressBar.SetPainter(styles.GetElementStyle(XElementStyles.ProgressBarProgress));
		}

		/// <summary>
		/// Initializes input element from specified default styles.
		/// </summary>
		/// <param name="styles">Default input element styles.</param>
		internal override void ApplyStyle(CoreStyleContext styles)
		{
  			StyleOverrides style = this.GetInputComponent().Style;
  			this.SetStyle(style.ApplyToAllStyles(styles.GetStyle(CoreStyles.ProgressBar)));
  
  			GetPadding();
  
  			progressBar.SetStyle(styles.GetStyle(CoreStyles.ProgressBarElement));
  			progressBar.SetPainter(styles.GetStyle(CoreStyles.ProgressBarProgress));

			if (!IsEnabledInHierarchy())
			{
				progressBar.SetStyle(progressBar.GetStyle().DisabledStyle);
				progressBar.SetPainter(progressBar.GetPainter().DisabledStyle);
			}
		}

		/// <summary>
		/// Called when element state flags are changed.
		/// </summary>
		/// <param name="flags">Specifies the flags that are changed.</param>
		protected override void OnStateChanged(Overlay.Framework.Element.StateFlags flags)
		{
			if (progressBar != null && this.IsElementEnabled() ^ ((flags & Overlay.Framework.Element.StateFlags.Enabled) == Overlay.Framework.Element.StateFlags.Enabled))
			{
  				this.RefreshPanel();
			}
		}

		/// <summary>
		/// Gets associated control of InputProgressBar.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private InputProgressBar GetOwner()
		{
			return (InputProgressBar) this.GetInputComponent();
		}

		/// <summary>
		/// Progress bar that raises the click of the owner component.
		/// </summary>
		private class ProgressBarAnimator : Overlay.Framework.RangeProgressBar
		{
			private InputProgressBarElement owner;

 			internal ProgressBarAnimator(InputProgressBarElement owner)
			{
				this.owner = owner;
				this.SetHitTestEnabled(true);
			}
			
			public override void OnEnter(System.EventArgs e) 
			{
				this.owner.GetInputComponent().RaiseClick(true);
			}
		}
	}
}
