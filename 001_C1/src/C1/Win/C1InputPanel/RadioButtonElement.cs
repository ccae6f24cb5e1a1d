namespace C1.Win.C1InputPanel
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;
	
	using Overlay.Framework;
	
	/// <summary>
	/// Specifies implementation of the radio button input element.
	/// </summary>
	internal class RadioButtonElement : InputElement
	{
 		private RadioCheckElement checkElement;

		private Overlay.Framework.DockPanel dockPanel;

  		private Overlay.Framework.DefaultStyledElement imageCell;

		private Overlay.Framework.DefaultStyledElement textCell;

		private Overlay.Framework.Element radioImage;

		private Overlay.Framework.Element radioMark;

  		private Overlay.Framework.IImageElement label;

		private HorizontalAlignment alignment;

		private string userData = string.Empty;

		private bool selectable = true;

		/// <summary>
		/// Initializes new instance of the RadioButtonElement class.
		/// </summary>
		internal RadioButtonElement (InputRadioButton owner) : base(owner)
		{
		}

		/// <summary>
		/// Initializes input element.
		/// </summary>
		protected override void GetColor()
		{
			base.GetColor();

			this.SetSelectable(true);

			this.SetFlag(Overlay.Framework.Element.StateFlags.Highlighted, false);

			checkElement = new RadioCheckElement(this);

			dockPanel = new Overlay.Framework.DockPanel();

			imageCell = new Overlay.Framework.DefaultStyledElement();
			textCell = new Overlay.Framework.DefaultStyledElement();
			radioImage = new Overlay.Framework.DefaultStyledElement();

			radioMark = new Overlay.Framework.Element();
			label = new LabelElement(this);
			label.SetText(string.Empty);

			radioImage.GetChildren().Add(radioMark);
			imageCell.GetChildren().Add(radioImage);

			textCell.GetChildren().Add(label);

			dockPanel.AddChild(imageCell, DockStyle.Left);
			dockPanel.AddChild(textCell, DockStyle.Fill);
			
			checkElement.GetChildren().Add(dockPanel);

			this.GetChildren().Add(checkElement);

			this.SetCustomStyled(true);
		}

   		/// <summary>
		/// Gets a value indicating whether radio button or parent input panel is in read-only state.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal bool IsInputReadOnly()
		{
			C1InputPanel inputPanel = this.GetInputComponent().InputPanel;
			if (inputPanel == null)
			{
				return false;
			}
			else
			{
				return inputPanel.ReadOnly;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this radio button is checked.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal bool IsChecked()
		{
			return checkElement.IsChecked();
		}

		/// <summary>
		/// Sets a value indicating whether this radio button is checked.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetChecked(bool value)
		{
			checkElement.SetChecked(value);
		}

		/// <summary>
		/// Gets the user-defined data associated with this radio button.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal string GetGroupName()
		{
			return userData;
		}

		/// <summary>
		/// Sets the user-defined data associated with this radio button.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetText(string value)
		{
			if (value == null)
			{
				value = string.Empty;
			}

			userData = value;
		}

		/// <summary>
		/// Gets text of the radio button.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal string GetLabelText()
		{
			return label.GetText();
		}

		/// <summary>
		/// Sets text of the radio button.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetLabelText(string value)
		{
			label.SetText(value);
		}

		/// <summary>
		/// Gets element that represents radio button (button check box image).
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal Overlay.Framework.Element GetImageElement()
		{
			return radioImage;
		}

		/// <summary>
		/// Gets a value indicating whether element should respond to special keys: TAB.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override bool IsSelectable()
		{
			return selectable;
		}

		/// <summary>
		/// Sets a value indicating whether element should respond to special keys: TAB.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override void SetSelectable(bool value)
		{
			this.SetFlag(Overlay.Framework.Element.StateFlags.Highlighted, value);
			selectable = value;
		}

		/// <summary>
		/// Gets horizontal text alignment.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal HorizontalAlignment GetAlignment()
		{
			return alignment;
		}

		/// <summary>
		/// Sets horizontal text alignment.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetAlignment(HorizontalAlignment value)
		{
			if (value != alignment)
			{
				alignment = value;

				this.RefreshPanel();
			}
		}

		/// <summary>
		/// Gets height of element content in pixels, or -1.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override int SelectionStart()
		{
			if (!checkElement.IsHeightFixed())
			{
				return checkElement.GetHeight();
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
			checkElement.SetHeight(value);
		}

		/// <summary>
		/// Gets width of element content in pixels, or -1.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override int SelectionLength()
		{
			if (!checkElement.IsWidthFixed())
			{
				return checkElement.GetWidth();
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
			checkElement.SetWidth(value);
		}

		/// <summary>
		/// Gets main container for element layout.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override Overlay.Framework.Element GetElement()
		{
			return radioImage;
		}

		/// <summary>
		/// Gets main input element container.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal override Overlay.Framework.Element CheckElement()
		{
			return checkElement;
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
			case "RadioInnerImage":
				if (checkElement.IsChecked())
				{
					StyleColor color;
					if (!checkElement.IsEnabledInHierarchy())
					{
						color = StyleColor.CheckMarkDisabled;
					}
					else
					{
						if (checkElement.IsAutoSized())
						{
							color = StyleColor.CheckMarkPressed;
						}
						else if (checkElement.IsLayoutRequested())
						{
							color = StyleColor.CheckMarkHot;
						}
						else
						{
							color = StyleColor.CheckMark;
						}
					}

					context.SetBackground(colorSet.GetColorSource(color));
				}
				return true;
			case "RadioButtonImage":
				context.SetBorder(new Overlay.Framework.BoxEdges(1));

				StyleColor borderColor;
				StyleBrush brush;
				if (!checkElement.IsEnabledInHierarchy())
				{
					borderColor = StyleColor.ButtonDisabledBorder;
					brush = StyleBrush.CheckBoxDisabled;
				}
				else
				{
					if (checkElement.IsAutoSized())
					{
						borderColor = StyleColor.ButtonPressedBorder;
						brush = StyleBrush.ButtonPressed;
					}
					else if (checkElement.IsLayoutRequested())
					{
						borderColor = StyleColor.ButtonHotBorder;
						brush = StyleBrush.ButtonHot;
					}
					else
					{
						borderColor = StyleColor.ButtonBorder;
						brush = StyleBrush.CheckBox;
					}
				}

				context.SetBorderBrush(colorSet.GetBrush(borderColor));
				context.SetBackground(inputStyle.BrushSet.GetBrushSource(brush));

				return true;
			case "NormalText":
				if (this.IsEnabledInHierarchy())
				{
					context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.Text]));
				}
				else
				{
					context.SetForeColor(colorSet[StyleColor.DisabledText]);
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
			if (!this.IsCustomStyled())
			{
				radioImage = radioMark.GetParent();
				imageCell.GetChildren().Clear();
				imageCell.GetChildren().Add(radioImage);

				this.SetCustomStyled(true);
			}

			InputStyle inputStyle = styles.GetInputStyle();
  			StyleOverrides style = this.GetInputComponent().Style;

			this.SetStyle(style.ApplyLayout(this, styles.GetElementStyle(XElementStyles.CheckRadio)));

			checkElement.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
			dockPanel.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
			imageCell.SetStyle(styles.GetCoreStyle(XCoreStyles.ImageCell));
			
			radioImage.SetStyle(styles.GetElementStyle(XElementStyles.RadioButtonImage));
			radioImage.SetWidth(inputStyle.ConstSet[StyleConst.RadioBoxSize]);
			radioImage.SetHeight(inputStyle.ConstSet[StyleConst.RadioBoxSize]);

			radioMark.SetStyle(styles.GetElementStyle(XElementStyles.RadioInnerImage));
			radioMark.SetWidth(inputStyle.ConstSet[StyleConst.RadioMarkSize]);
			radioMark.SetHeight(inputStyle.ConstSet[StyleConst.RadioMarkSize]);

			C1InputPanel inputPanel = this.GetInputComponent().InputPanel;
			Size childSpacing = inputPanel != null ? inputPanel.ChildSpacing : new Size(4, 2);
			switch (alignment)
			{
			case HorizontalAlignment.Left:
				textCell.SetStyle(styles.GetElementStyle(XElementStyles.CheckRadioLeft).CloneStyle());
				textCell.GetStyle().Margin = new Overlay.Framework.BoxEdges(childSpacing.Width, 0, 0, 0);
				if (dockPanel.GetDock(imageCell) != DockStyle.Left)
				{
					dockPanel.SetDock(imageCell, DockStyle.Left);
				}
				break;
			case HorizontalAlignment.Right:
				textCell.SetStyle(styles.GetElementStyle(XElementStyles.CheckRadioRight).CloneStyle());
				textCell.GetStyle().Margin = new Overlay.Framework.BoxEdges(0, 0, childSpacing.Width, 0);
				if (dockPanel.GetDock(imageCell) != DockStyle.Right)
				{
					dockPanel.SetDock(imageCell, DockStyle.Right);
				}
				break;
			case HorizontalAlignment.Center:
				textCell.SetStyle(styles.GetElementStyle(XElementStyles.CheckRadioTop).CloneStyle());
				textCell.GetStyle().Margin = new Overlay.Framework.BoxEdges(0, childSpacing.Height, 0, 0);
				if (dockPanel.GetDock(imageCell) != DockStyle.Top)
				{
					dockPanel.SetDock(imageCell, DockStyle.Top);
				}
				break;
			}
  			
  			label.SetStyle(style.ApplyFontAndUnderline(styles.GetCoreStyle(XCoreStyles.NormalText), false));
		}

		/// <summary>
		/// Initializes input element from specified default styles.
		/// </summary>
		/// <param name="styles">Default input element styles.</param>
		internal override void ApplyStyle(CoreStyleContext styles)
		{
			if (this.IsCustomStyled())
			{
				radioImage = new RadioButtonImageProvider();
				imageCell.GetChildren().Clear();
				imageCell.GetChildren().Add(radioImage);

				this.SetCustomStyled(false);
			}
			
  			StyleOverrides style = this.GetInputComponent().Style;
			this.SetStyle(style.ApplyToAllStyles(styles.GetStyle(CoreStyles.CheckRadio)));

			GetPadding();
			
			checkElement.SetStyle(styles.GetStyle(CoreStyles.OuterElement));
			dockPanel.SetStyle(styles.GetStyle(CoreStyles.OuterElement));
			imageCell.SetStyle(styles.GetStyle(CoreStyles.ImageCell));
  
			C1InputPanel inputPanel = this.GetInputComponent().InputPanel;
			Size childSpacing = inputPanel != null ? inputPanel.ChildSpacing : new Size(4, 2);
			switch (alignment)
			{
			case HorizontalAlignment.Left:
				textCell.SetStyle(styles.GetStyle(CoreStyles.CheckRadioLeft).CloneStyle());
				textCell.GetStyle().Margin = new Overlay.Framework.BoxEdges(childSpacing.Width, 0, 0, 0);
				if (dockPanel.GetDock(imageCell) != DockStyle.Left)
				{
					dockPanel.SetDock(imageCell, DockStyle.Left);
				}
				break;
			case HorizontalAlignment.Right:
				textCell.SetStyle(styles.GetStyle(CoreStyles.CheckRadioRight).CloneStyle());
				textCell.GetStyle().Margin = new Overlay.Framework.BoxEdges(0, 0, childSpacing.Width, 0);
				if (dockPanel.GetDock(imageCell) != DockStyle.Right)
				{
					dockPanel.SetDock(imageCell, DockStyle.Right);
				}
				break;
  
			case HorizontalAlignment.Center:
				textCell.SetStyle(styles.GetStyle(CoreStyles.CheckRadioTop).CloneStyle());
				textCell.GetStyle().Margin = new Overlay.Framework.BoxEdges(0, childSpacing.Height, 0, 0);
				if (dockPanel.GetDock(imageCell) != DockStyle.Top)
				{
					dockPanel.SetDock(imageCell, DockStyle.Top);
				}
				break;
			}

  			label.SetStyle(style.CreateTextStyle(styles, this, true));
		}

		/// <summary>
		/// Renders focus rectangle around widget content.
		/// </summary>
		/// <param name="g">Graphics used to paint item.</param>
		/// <param name="inputPanel">InputPanel element used to draw focus.</param>
		internal override void DrawFocus(Graphics g, C1InputPanel inputPanel)
		{
			Color foreColor;
			Color backColor;
			if (inputPanel.CustomStyle)
			{
				InputStyle inputStyle = inputPanel.InputStyle;
				foreColor = inputStyle.ColorSet[StyleColor.Text];
				backColor = inputStyle.BrushSet.GetBrushSource(StyleBrush.Panel).GetColor();
			}
   			else
			{
				CoreStyleContext styles = inputPanel.XInputPanel.GetDefaultStyleSet();
				foreColor = styles.GetStyle(CoreStyles.OuterText).BackColor;
				backColor = styles.GetStyle(CoreStyles.InputPanel).FillColor;
			}
			
  			Rectangle bounds = inputPanel.GetElementBounds((Overlay.Framework.Element) this.label);
  			bounds.Inflate(2, 0);
  			bounds.Height += 1;

  			ControlPaint.DrawFocusRectangle(g, bounds, foreColor, backColor);
		}

		/// <summary>
		/// Raises the MouseEnter event. 
		/// </summary>
		/// <param name="e">EventArgs.</param>
		public override void OnEnter(EventArgs e)
		{
  			if (!this.IsChecked() && !this.IsInputReadOnly())
			{
				this.SetChecked(true);
				this.GetRadioButton().RaiseClick(true);
			}

			checkElement.RequestLayout(true);
			
			base.OnEnter(e);
			this.GetInputComponent().RaiseGotFocus();
		}

		/// <summary>
		/// Raises the MouseLeave event. 
		/// </summary>
		/// <param name="e">EventArgs.</param>
		public override void OnLeave(EventArgs e)
		{
			checkElement.RequestLayout(false);
 			
			C1InputPanel inputPanel = this.GetInputComponent().InputPanel;
   			if (inputPanel != null)
			{
				Rectangle bounds = inputPanel.GetElementBounds((Overlay.Framework.Element) this.label);
				bounds.Inflate(2, 1);
				bounds.Height += 1;
				inputPanel.Invalidate(bounds);
			}
			this.GetInputComponent().RaiseLostFocus();
		}

		/// <summary>
		/// Raises the ProcessCmdKey event.
		/// </summary>
		/// <param name="keyData">Key to process.</param>
		/// <returns>true if the key was processed by the control; otherwise, false.</returns>
		public override bool IsInputKey(Keys keyData)
		{
			if (keyData == Keys.Up || keyData == Keys.Down)
			{
				return true;
			}

			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// Raises the KeyDown event. 
		/// </summary>
		/// <param name="e">KeyEventArgs.</param>
		public override void OnKeyDown(KeyEventArgs e)
		{
			this.GetInputComponent().RaiseKeyDown(e);
			if (!e.Handled)
			{
				if (e.KeyData == Keys.Up)
				{
					this.MoveToPrevious();
					e.Handled = true;
				}
				else if (e.KeyData == Keys.Down)
				{
					this.MoveToNext();
					e.Handled = true;
				}
			}
		}
  		
		/// <summary>
		/// Raises the KeyPress event. 
		/// </summary>
		/// <param name="e">KeyPressEventArgs.</param>
		public override void OnKeyPress(KeyPressEventArgs e)
		{
			this.GetInputComponent().RaiseKeyPress(e);
			base.OnKeyPress(e);
		}

		/// <summary>
		/// Determines whether the given character is the mnemonic of the element.
		/// </summary>
		/// <param name="charCode">character to process.</param>
		/// <returns>true if the character is the mnemonic of the visible and enabled element, false otherwise </returns>
		internal override bool HandleKeyPress(char charCode)
		{
			return this.IsEffectivelyVisible() && this.IsEnabledInHierarchy() && Control.IsMnemonic(charCode, this.GetLabelText());
		}

		/// <summary>
		/// Performs the default action associated with the element.
		/// </summary>
		/// <returns>true if the element was processed, false otherwise.</returns>
		internal override bool HandleKeyDown(char charCode)
		{
			checkElement.Activate();
			return true;
		}

		/// <summary>
		/// Gets owner InputRadioButton element.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal InputRadioButton GetRadioButton()
		{
			return (InputRadioButton) this.GetInputComponent();
		}

		/// <summary>
		/// Moves selected InputRadioButton to the previous available.
		/// </summary>
		private void MoveToPrevious()
		{
			if (!this.IsInputReadOnly())
			{
				InputRadioButton inputButton = this.GetRadioButton();
	 			inputButton.RebuildGroup();

				int index = inputButton.ButtonIndex - 1;
				List<InputRadioButton> buttons = inputButton.Buttons;
				InputElement element = null;
				for (; index >= 0; index--)
				{
					element = buttons[index].XInputElement;
					if (element.IsEffectivelyVisible() && element.IsEnabledInHierarchy())
					{
						break;
					}
				}

				if (index >= 0)
				{
					((RadioButtonElement) element).checkElement.Activate();
				}
			}
		}

		/// <summary>
		/// Moves selected InputRadioButton to the next available.
		/// </summary>
		private void MoveToNext()
		{
			if (!this.IsInputReadOnly())
			{
				InputRadioButton inputButton = this.GetRadioButton();
	 			inputButton.RebuildGroup();
 
				int index = inputButton.ButtonIndex + 1;
				List<InputRadioButton> buttons = inputButton.Buttons;
				InputElement element = null;
				for (; index < buttons.Count; index++)
				{
					element = buttons[index].XInputElement;
					if (element.IsEffectivelyVisible() && element.IsEnabledInHierarchy())
					{
						break;
					}
				}

				if (index < buttons.Count)
				{
					((RadioButtonElement) element).checkElement.Activate();
				}
			}
		}

		/// <summary>
		/// Specifies implementation of radio button checkbox input element.
		/// </summary>
		private class RadioCheckElement: InputElementBase
		{
			private RadioButtonElement radioElement;

			private bool isChecked;

			internal RadioCheckElement(RadioButtonElement element) : base(element.GetInputComponent())
			{
				radioElement = element;
			}

			/// <summary>
			/// Gets a value indicating whether this radio button is checked.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal bool IsChecked()
			{
				return isChecked;
			}

			/// <summary>
			/// Sets a value indicating whether this radio button is checked.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal void SetChecked(bool value)
			{
				if (value != isChecked)
				{
					isChecked = value;

					radioElement.SetFlag(Overlay.Framework.Element.StateFlags.Highlighted, value);

					if (!radioElement.GetInputComponent().Initializing)
					{
						InputRadioButton owner = radioElement.GetRadioButton();

						if (!value)
						{
							owner.RaiseCheckedChanged();
							this.InvalidateImage();
						}
						else
						{
							owner.RebuildGroup();

							int buttonIndex = owner.ButtonIndex;
							List<InputRadioButton> buttons = owner.Buttons;
							for (int index = 0; index < buttons.Count; index++)
							{
								if (index != buttonIndex)
								{
									buttons[index].Checked = false;
								}
							}

							this.RequestLayout(false);

							owner.RaiseCheckedChanged();

							for (int index = 0; index < buttons.Count; index++)
							{
								buttons[index].RaiseSelectedIndexChanged();
							}

							if (radioElement.HasFocus() || InputUtil.IsElementHot(this))
							{
								this.RequestLayout(true);
							}
							else
							{
								this.InvalidateImage();
							}
						}
					}
				}
			}

			protected override void OnActivate()
			{
				if (this.CanClick())
				{
					if (!radioElement.IsInputReadOnly())
					{
						if (!this.IsChecked() && (!radioElement.IsSelectable() || radioElement.TryEnsureFocus(false)))
						{
							this.SetChecked(true);
							radioElement.GetRadioButton().RaiseClick(true);
						}
					}
					else
					{
						if (this.IsChecked())
						{
							radioElement.TryEnsureFocus(true);
						}
					}
				}
			}

			public override void OnMouseUp(MouseEventArgs e)
			{
				if (this.IsAutoSized() && e.Button == MouseButtons.Left)
				{
					this.OnActivate();
					this.SetAutoSized(false);
				}
			}

			public override void OnLeave(EventArgs e)
			{
				if (!radioElement.HasFocus())
				{
					this.RequestLayout(false);
				}
			}

			protected override void OnStateChanged(Overlay.Framework.Element.StateFlags flags)
			{
				if (radioElement != null)
				{
  					if (this.IsAutoSized() ^ ((flags & Overlay.Framework.Element.StateFlags.AutoSized) == Overlay.Framework.Element.StateFlags.AutoSized))
					{
						radioElement.SetAutoSized(this.IsAutoSized());
						radioElement.UpdateStyle();
					}

					if (this.IsLayoutRequested() ^ ((flags & Overlay.Framework.Element.StateFlags.LayoutRequested) == Overlay.Framework.Element.StateFlags.LayoutRequested))
					{
						radioElement.RequestLayout(this.IsLayoutRequested());
						radioElement.UpdateStyle();
					}

					this.InvalidateImage();
				}
			}

			internal Image GetImage(RadioButtonState state)
			{
				C1InputPanel inputPanel = radioElement.GetInputComponent().InputPanel;
				if (inputPanel != null)
				{
					return inputPanel.XInputPanel.GetDefaultStyleSet().GetRadioButtonImage(state);
				}
				else
				{
					return null;
				}
			}

			private void InvalidateImage()
			{
				if (radioElement.GetImageElement() != null)
				{
					radioElement.GetImageElement().Invalidate();
				}
			}
		}
		
		/// <summary>
		/// Renderer draw radio buttons using visual styles.
		/// </summary>
		private class RadioButtonImageProvider: Overlay.Framework.ValueElement
		{
			public override object GetValue() 
			{
				RadioCheckElement owner = (RadioCheckElement) base.FindAncestor(typeof(RadioCheckElement));
				int state = (int) RadioButtonState.UncheckedNormal;

				if (!owner.IsEnabledInHierarchy())
				{
					state = (int) RadioButtonState.UncheckedDisabled;
				}
				else if (owner.IsAutoSized())
				{
					state = (int) RadioButtonState.UncheckedPressed;
				}
				else if (owner.IsLayoutRequested())
				{
					state = (int) RadioButtonState.UncheckedHot;
				}

				if (owner.IsChecked())
				{
					state += 4;
				}

				return owner.GetImage((RadioButtonState) state);
			}
		}
	}
}
