using System;
using System.Windows.Forms;
using System.Drawing;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	internal class InputButtonElement : InputElement, IImageProperties
	{
		private ToggleStateElement innerElement;
		private DefaultStyledElement imageCell;
		private ButtonImageHolder imageHolder;
		private IImageElement label;
		private DefaultStyledElement textCell;
		private DockPanel dockPanel;
		private DefaultStyledElement arrowCell;
		private Image image;
		private Size imageSize = InputUtil.NotSetSize;
		private InputImageAlignment imageAlignment = InputImageAlignment.MiddleCenter;
		private InputImageScaling imageScaling = InputImageScaling.Scale;
		private int imageIndex = -1;
		private string imageKey = String.Empty;

		internal InputButtonElement(InputButton A_0):base(A_0)
		{
		}

		protected override void GetColor()
		{
			base.GetColor();

			this.SetSelectable(true);

			this.innerElement = new ToggleStateElement(this);

			this.imageCell = new DefaultStyledElement();
			this.imageHolder = new ButtonImageHolder(this);

			this.textCell = new DefaultStyledElement();
			this.label = new LabelElement(this);
			this.label.SetText(String.Empty);

			this.innerElement.GetChildren().Add(this.imageCell);
			this.innerElement.GetChildren().Add(this.textCell);

			this.imageCell.GetChildren().Add(this.imageHolder);
			this.textCell.GetChildren().Add(this.label);

			this.GetChildren().Add(this.innerElement);
		}

		private void BuildMenuLayout()
		{
			this.dockPanel = new DockPanel();
			this.arrowCell = new DefaultStyledElement();

			this.innerElement.GetChildren().Clear();
			this.innerElement.GetChildren().Add(this.dockPanel);

			this.dockPanel.AddChild(this.imageCell, DockStyle.Left);
			this.dockPanel.AddChild(this.arrowCell, DockStyle.Right);
			this.dockPanel.AddChild(this.textCell, DockStyle.Fill);

			this.innerElement.SetAutoSized(false);
			this.SetFocusable(false);
		}

		Size IImageProperties.GetImageSize()
		{
			if (!this.IsFlag5())
			{
				return this.GetSize();
			}

			return InputUtil.NotSetSize;
		}

		InputImageAlignment IImageProperties.GetImageAlignment()
		{
			if (!this.IsFlag5())
			{
				return this.GetAlignment();
			}

			return InputImageAlignment.MiddleCenter;
		}

		InputImageScaling IImageProperties.GetImageScaling()
		{
			if (!this.IsFlag5())
			{
				return this.GetScaling();
			}

			return InputImageScaling.Scale;
		}

		internal InputButton Owner()
		{
			return (InputButton)base.GetInputComponent();
		}

		internal ToggleStateElement ToggleElement()
		{
			return this.innerElement;
		}

		internal DefaultStyledElement ContentElement()
		{
			return this.imageCell;
		}

		internal string GetText2()
		{
			return this.label.GetText();
		}

		internal void SetText(string value)
		{
			this.label.SetText(value);
		}

		internal Image GetImageContent()
		{
			return this.imageHolder.Image;
		}

		internal void SetImageContent(Image value)
		{
			this.imageHolder.Image = value;
		}

		internal Image GetImage()
		{
			return this.image;
		}

		internal void SetImage(Image value)
		{
			if (!object.ReferenceEquals(this.image, value))
			{
				this.image = value;
				this.RefreshPanel();
			}
		}

		internal int GetIndex()
		{
			return this.imageIndex;
		}

		internal void SetIndex(int value)
		{
			if (value != this.imageIndex)
			{
				if (value >= 0)
				{
					this.imageKey = String.Empty;
				}

				this.imageIndex = value;
				this.RefreshPanel();
			}
		}

		internal string GetLabel()
		{
			return this.imageKey;
		}

		internal void SetLabel(string value)
		{
			if (value != this.imageKey)
			{
				if (value.Length > 0)
				{
					this.imageIndex = -1;
				}

				this.imageKey = value;
				this.RefreshPanel();
			}
		}

		internal Size GetSize()
		{
			return this.imageSize;
		}

		internal void SetSize(Size value)
		{
			if (this.imageSize.Width != value.Width || this.imageSize.Height != value.Height)
			{
				this.imageSize = value;
				this.RefreshPanel();
			}
		}

		internal InputImageAlignment GetAlignment()
		{
			return this.imageAlignment;
		}

		internal void SetAlignment(InputImageAlignment value)
		{
			if (this.imageAlignment != value)
			{
				this.imageAlignment = value;
				this.RefreshPanel();
			}
		}

		internal InputImageScaling GetScaling()
		{
			return this.imageScaling;
		}

		internal void SetScaling(InputImageScaling value)
		{
			if (this.imageScaling != value)
			{
				this.imageScaling = value;
				this.RefreshPanel();
			}
		}

		internal bool IsToggleChecked()
		{
			return this.innerElement.IsPinned();
		}

		internal void SetToggleChecked(bool value)
		{
			this.innerElement.SetPinned(value);
		}

		internal bool IsToggled()
		{
			return this.innerElement.IsActive();
		}

		internal void SetToggled(bool value)
		{
			this.innerElement.SetActive(value);
		}

		internal override int SelectionStart()
		{
			if (!this.innerElement.IsHeightFixed())
			{
				return this.innerElement.GetHeight();
			}
			return -1;
		}

		internal override void SetSelectionStart(int value)
		{
			this.innerElement.SetHeight(value);
		}

		internal override int SelectionLength()
		{
			if (!this.innerElement.IsWidthFixed())
			{
				return this.innerElement.GetWidth();
			}
			return -1;
		}

		internal override void SetSelectionLength(int value)
		{
			this.innerElement.SetWidth(value);
		}

		internal override Element GetElement()
		{
			return this.innerElement;
		}

		protected override bool RouteRequestFrom(StyleContext A_0, Element A_1)
		{
			ToggleStateElement element = this.innerElement;
			InputStyle style = ((InputPanelStyleSet)A_0.GetStyleSet()).GetInputStyle();
			StyleColorSet colors = style.ColorSet;

			string styleName;
			switch (styleName = A_0.GetStyleName())
			{
				case "ButtonInner":
				{
					A_0.SetBorder(new BoxEdges(1, 1, 1, 1));

					if (element.IsAutoSized())
					{
						A_0.SetBorderBrush(colors.GetBrush(StyleColor.ButtonPressedBorder));
						A_0.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
					}
					else
					{
						if (element.IsPinned() && element.IsActive())
						{
							if (element.IsLayoutRequested())
							{
								A_0.SetBorderBrush(colors.GetBrush(StyleColor.ButtonPressedBorder));
								A_0.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
							}
							else
							{
								A_0.SetBorderBrush(colors.GetBrush(this.IsLockedInHierarchy() ? StyleColor.ButtonToggledBorder : StyleColor.ButtonToggledBorderDisabled));
								A_0.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonToggled));
							}
						}
						else
						{
							if (element.IsLayoutRequested())
							{
								A_0.SetBorderBrush(colors.GetBrush(StyleColor.ButtonHotBorder));
								A_0.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
							}
							else
							{
								if (this.IsLockedInHierarchy())
								{
									A_0.SetBorderBrush(colors.GetBrush(StyleColor.ButtonBorder));
									A_0.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.Button));
								}
								else
								{
									A_0.SetBorderBrush(colors.GetBrush(StyleColor.ButtonDisabledBorder));
									A_0.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonDisabled));
								}
							}
						}
					}

					break;
				}
				case "MenuItem":
				{
					if (element.IsLayoutRequested())
					{
						A_0.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.MenuHot));
					}

					break;
				}
				case "NormalText":
				{
					if (element.IsAutoSized())
					{
						A_0.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonPressedText]));
					}
					else
					{
						if (element.IsPinned() && element.IsActive())
						{
							if (element.IsLayoutRequested())
							{
								A_0.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonPressedText]));
							}
							else
							{
								if (this.IsLockedInHierarchy())
								{
									A_0.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonToggledText]));
								}
								else
								{
									A_0.SetForeColor(colors[StyleColor.ButtonDisabledText]);
								}
							}
						}
						else
						{
							if (element.IsLayoutRequested())
							{
								A_0.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonHotText]));
							}
							else
							{
								if (this.IsLockedInHierarchy())
								{
									A_0.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonText]));
								}
								else
								{
									A_0.SetForeColor(colors[StyleColor.ButtonDisabledText]);
								}
							}
						}
					}

					break;
				}
				case "MenuText":
				{
					if (this.IsLockedInHierarchy())
					{
						if (element.IsLayoutRequested())
						{
							A_0.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.MenuHotText]));
						}
						else
						{
							A_0.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.MenuText]));
						}
					}
					else
					{
						A_0.SetForeColor(colors[StyleColor.MenuDisabledText]);
					}

					break;
				}
				case "MenuToggleImageCell":
				{
					if (element.IsPinned() && (element.IsActive() || element.IsAutoSized()))
					{
						if (this.GetImageContent() == null)
						{
							A_0.SetImage(style.GlyphSet.GetColored(StyleGlyph.MenuCheckMark, colors[StyleColor.MenuCheckMark], false));
						}

						A_0.SetBorder(new BoxEdges(1));
						A_0.SetBorderBrush(colors.GetBrush(StyleColor.MenuCheckBoxBorder));
						A_0.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.MenuCheckBox));
					}

					break;
				}
				default:
				{
					return false;
				}
			}

			return true;
		}

		internal override void ApplyLayout(InputPanelStyleSet A_0)
		{
			if (!this.IsCustomStyled())
			{
				this.SetCustomStyled(true);
				this.innerElement.SetAutoSized(false);
			}

			InputStyle inputStyle = A_0.GetInputStyle();

			this.SetImageContent(this.SelectImage(this.GetImage(), this.GetIndex(), this.GetLabel()));

			StyleOverrides overrides = this.GetInputComponent().Style;

			if (this.IsPanelSection())
			{
				if (!this.IsFlag5())
				{
					this.BuildMenuLayout();
					this.SetFlag5(true);
				}

				this.SetImageContent(InputUtil.ScaleImageTo16x16(this.GetImageContent()));
				this.SetStyle(A_0.GetCoreStyle(XCoreStyles.SpreadContents));
				this.innerElement.SetStyle(A_0.GetMenuStyle(XMenuStyles.MenuItem));
				this.dockPanel.SetStyle(A_0.GetCoreStyle(XCoreStyles.SpreadContents));
				this.imageCell.SetStyle(A_0.GetMenuStyle(XMenuStyles.MenuToggleImageCell));
				this.imageCell.SetSize(this.imageCell.GetStyle().ExpandSize(16, 16));
				this.textCell.SetStyle(A_0.GetMenuStyle(XMenuStyles.MenuLabelCell));
				this.arrowCell.SetStyle(A_0.GetMenuStyle(XMenuStyles.SubmenuArrowCell));
				this.arrowCell.SetSize(this.arrowCell.GetStyle().ExpandSize(inputStyle.GlyphSet.GetSize(StyleGlyph.SubmenuArrow)));
				this.label.SetStyle(overrides.ApplyFontAndUnderline(A_0.GetCoreStyle(XCoreStyles.MenuText), false));
			}
			else
			{
				this.SetStyle(overrides.ApplyLayout(this, A_0.GetCoreStyle(XCoreStyles.SpreadContents)));
				this.innerElement.SetStyle(A_0.GetElementStyle(XElementStyles.ButtonInner));
				this.imageCell.SetStyle(A_0.GetCoreStyle(XCoreStyles.ImageCell));
				this.textCell.SetStyle(A_0.GetCoreStyle(XCoreStyles.TextCell));
				this.label.SetStyle(overrides.ApplyFontAndUnderline(A_0.GetCoreStyle(XCoreStyles.NormalText), false));
			}

			this.imageHolder.ApplyLayout(A_0);
		}

		internal override void ApplyStyle(CoreStyleContext A_0)
		{
			if (this.IsCustomStyled())
			{
				this.SetCustomStyled(false);
				this.innerElement.SetAutoSized(this.innerElement.IsActive() && !this.IsPanelSection());
			}

			this.SetImageContent(this.SelectImage(this.GetImage(), this.GetIndex(), this.GetLabel()));

			StyleOverrides overrides = this.GetInputComponent().Style;

			this.SetStyle(overrides.ApplyToAllStyles(A_0.GetStyle(CoreStyles.OuterElement)));

			if (this.IsPanelSection())
			{
				if (!this.IsFlag5())
				{
					this.BuildMenuLayout();
					this.SetFlag5(true);
				}

				this.innerElement.SetStyle(A_0.GetStyle(MenuStyles.ItemInner));
				this.dockPanel.SetStyle(A_0.GetStyle(CoreStyles.OuterElement));

				BoxStyle imageStyle = A_0.GetStyle(MenuStyles.ItemImageCell);

				if (this.IsToggleChecked())
				{
					if (this.GetImageContent() != null)
					{
						imageStyle = A_0.GetStyle(MenuStyles.ToggleButtonImageCell);
					}
					else
					{
						imageStyle = A_0.GetStyle(MenuStyles.ToggleButtonNoImageCell);
					}
				}

				this.imageCell.SetSize(imageStyle.BackImage.Size);
				this.imageCell.SetStyle(imageStyle);
				this.textCell.SetStyle(A_0.GetStyle(MenuStyles.ItemTextCell));
				this.label.SetStyle(overrides.ApplyToAllStyles(A_0.GetStyle(CoreStyles.InnerText)));
				this.arrowCell.SetSize(new Size(A_0.GetStyle(MenuStyles.ItemArrowCell).Margin.Horizontal, 24));
				this.SetImageContent(InputUtil.ScaleImageTo16x16(this.GetImageContent()));
			}
			else
			{
				this.GetPadding();
				this.innerElement.SetStyle(A_0.GetStyle(CoreStyles.ButtonInner));
				this.imageCell.SetStyle(A_0.GetStyle(CoreStyles.ButtonImageCell));
				this.textCell.SetStyle(A_0.GetStyle(CoreStyles.ButtonTextCell));
				this.label.SetStyle(overrides.CreateTextStyle(A_0, this, false));
			}

			this.imageHolder.ApplyStyle(A_0);
		}

		internal override void DrawFocus(Graphics A_0, C1InputPanel A_1)
		{
			if (!this.IsFlag5())
			{
				Rectangle bounds = A_1.GetElementBounds(this.innerElement);
				bounds.Inflate(-2, -2);

				ControlPaint.DrawFocusRectangle(A_0, bounds, Color.Black, Color.White);
			}
		}

		internal override void UpdateStyle()
		{
			if (this.IsFlag5())
			{
				this.RequestLayout(this.innerElement.IsLayoutRequested());
			}
		}

		protected override void OnStateChanged(Element.StateFlags A_0)
		{
			if (this.IsFlag5() && !this.GetInputComponent().Initializing && this.IsLayoutRequested() ^ ((A_0 & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested))
			{
				this.imageCell.UpdateFlag(Element.StateFlags.LayoutRequested, this.IsLayoutRequested(), false);
			}
		}

		internal override void NotifyScreen()
		{
			InputButton button = this.Owner();

			if (!this.IsFlag5())
			{
				if (button.DialogResult != DialogResult.None && button.InputPanel != null)
				{
					System.Windows.Forms.Form form = button.InputPanel.FindForm();

					if (form != null)
					{
						form.DialogResult = button.DialogResult;
					}
				}
			}

			base.NotifyScreen();

			button.RaiseClick(true);
		}

		public override void OnEnter(EventArgs e)
		{
			if (!this.IsFlag5())
			{
				this.innerElement.RequestLayout(true);
			}
 
			base.OnEnter(e);
			this.GetInputComponent().RaiseGotFocus();
		}

		public override void OnLeave(EventArgs e)
		{
			if (!this.IsFlag5())
			{
				this.innerElement.RequestLayout(false);

				if (!this.IsToggleChecked() || this.IsCustomStyled())
				{
					this.innerElement.SetAutoSized(false);
				}
			}

			this.GetInputComponent().RaiseLostFocus();
		}

		public override bool OnProcessKey(Keys A_0)
		{
			switch (A_0)
			{
				case Keys.Enter:
				{
					return true;
				}
				case Keys.Escape:
				case Keys.Shift | Keys.Escape:
				{
					if (!this.IsFlag5() && this.innerElement.IsAutoSized())
					{
						return true;
					}

					break;
				}
			}

			return base.OnProcessKey(A_0);
		}

		public override void OnKeyDown(KeyEventArgs e)
		{
			this.GetInputComponent().RaiseKeyDown(e);

			if (!e.Handled)
			{
				if (e.KeyData == Keys.Enter)
				{
					this.innerElement.Activate();
					e.Handled = true;
				}
				else
				{
					if (e.KeyCode == Keys.Space)
					{
						if (e.Modifiers == Keys.None || e.Modifiers == Keys.Shift)
						{
							if (!this.IsFlag5())
							{
								this.innerElement.SetAutoSized(true);
							}
							else
							{
								this.innerElement.Activate();
							}

							e.Handled = true;
						}
					}
				}
			}
		}

		public override void OnKeyUp(KeyEventArgs e)
		{
			this.GetInputComponent().RaiseKeyUp(e);

			if (!e.Handled)
			{
				if (!this.IsFlag5())
				{
					if (this.innerElement.IsAutoSized())
					{
						if (e.Modifiers == Keys.None || e.Modifiers == Keys.Shift)
						{
							if (e.KeyCode == Keys.Space)
							{
								this.innerElement.Activate();

								if (this.IsCustomStyled())
								{
									this.innerElement.SetAutoSized(false);
								}

								e.Handled = true;
							}
							else
							{
								if (e.KeyCode == Keys.Escape)
								{
									this.innerElement.SetAutoSized(false);
									e.Handled = true;
								}
							}
						}
					}
				}
			}
		}

		public override void OnKeyPress(KeyPressEventArgs e)
		{
			this.GetInputComponent().RaiseKeyPress(e);
		}

		internal override bool HandleKeyPress(char A_0)
		{
			if (this.IsEffectivelyVisible() && this.IsLockedInHierarchy() && Control.IsMnemonic(A_0, this.GetText2()))
			{
				return true;
			}

			return false;
		}

		internal override bool HandleKeyDown(char A_0)
		{
			this.TryEnsureFocus(true);
			this.innerElement.Activate();

			return true;
		}
	}
}
