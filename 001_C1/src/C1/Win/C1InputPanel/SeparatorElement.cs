namespace C1.Win.C1InputPanel
{
	using Overlay.Framework;

	/// <summary>
	/// Specifies implementation of the separator input element.
	/// </summary>
	internal class SeparatorElement : InputElement
	{
		private Overlay.Framework.DefaultStyledElement line;

		/// <summary>
		/// Initializes new instance of the <see cref="SeparatorElement"/> class.
		/// </summary>
		/// <param name="owner">Owner input element.</param>
		internal SeparatorElement(InputSeparator owner) : base(owner)
		{
		}

		/// <summary>
		/// Initializes input element.
		/// </summary>
		protected override void GetColor()
		{
			base.GetColor();

			this.SetFocusable(false);

			line = new Overlay.Framework.DefaultStyledElement();

			this.GetChildren().Add(line);
		}

		/// <summary>
		/// Gets height of element content in pixels, or -1.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override int SelectionStart()
		{
			if (!line.IsHeightFixed())
			{
				return line.GetHeight();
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
			line.SetHeight(value);
		}

		/// <summary>
		/// Gets width of element content in pixels, or -1.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override int SelectionLength()
		{
			if (!line.IsWidthFixed())
			{
				return line.GetWidth();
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
			line.SetWidth(value);
		}

		/// <summary>
		/// Gets main container for element layout.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override Overlay.Framework.Element GetElement()
		{
			return line;
		}

		/// <summary>
		/// Initializes input element from specified element styles.
		/// </summary>
		/// <param name="styles">Styles that specifies element appearance.</param>
		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			styles.GetInputStyle();

			if (this.IsPanelSection())
			{
				this.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
				line.SetStyle(styles.GetMenuStyle(XMenuStyles.ItemSeparator));

				this.SetHeight(3);
				this.SetWidth(-1);
			}
			else
			{
				StyleOverrides style = this.GetInputComponent().Style;

				this.SetStyle(style.ApplyLayout(this, styles.GetCoreStyle(XCoreStyles.MiddleAlignedContents)));

				line.SetStyle(styles.GetElementStyle(XElementStyles.InputSeparator));
			}
		}

		/// <summary>
		/// Initializes input element from specified default styles.
		/// </summary>
		/// <param name="styles">Default input element styles.</param>
		internal override void ApplyStyle(CoreStyleContext styles)
		{
			if (this.IsPanelSection())
			{
				this.SetStyle(styles.GetStyle(CoreStyles.OuterElement));
  				line.SetStyle(styles.GetStyle(MenuStyles.ItemSeparator));

				this.SetHeight(line.GetStyle().BackImage.Height);
				this.SetWidth(-1);
			}
			else
			{
				StyleOverrides style = this.GetInputComponent().Style;

				this.SetStyle(style.ApplyToAllStyles(styles.GetStyle(CoreStyles.CenterAlignedElement)));

				line.SetStyle(styles.GetStyle(CoreStyles.InputSeparator));
 			
				this.GetPadding();
			}
		}

		/// <summary>
		/// Raises the click of the owner component.
		/// </summary>
		/// <param name="e">EventArgs.</param>
		public override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
		{
			this.GetInputComponent().RaiseClick(true);
		}
	}
}
