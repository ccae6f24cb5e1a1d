/*
 * Builds a clickable button element for the input panel and drives its state, look and input.
 * GetColor assembles a ToggleStateElement that holds an image cell and a text cell. ApplyLayout or
 * ApplyStyle restyle that tree, and the first time the element is a panel section they switch it
 * once to a docked menu layout, after which IsFlag5 is true. RouteRequestFrom reads the inner
 * element's flags to choose colours: AutoSized gets the pressed brushes, LayoutRequested the hot
 * brushes, and pinned plus active the toggled brushes. Keyboard and mouse input end in the inner
 * element's activation, which calls back into NotifyScreen to set the form's DialogResult and
 * raise Click.
 */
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
		/// <summary>
		/// NotSetSize stays in place until SetSize is called with a different size.
		/// </summary>
		private Size imageSize = InputUtil.NotSetSize;
		private InputImageAlignment imageAlignment = InputImageAlignment.MiddleCenter;
		private InputImageScaling imageScaling = InputImageScaling.Scale;
		/// <summary>
		/// -1 means no index is chosen; SetIndex and SetLabel keep the index and the key from both
		/// being set.
		/// </summary>
		private int imageIndex = -1;
		private string imageKey = String.Empty;

		internal InputButtonElement(InputButton owner):base(owner)
		{
		}

		/// <summary>
		/// Creates the child tree that every other member dereferences, so innerElement, label and
		/// imageHolder stay null until this runs. The tree is this element, then innerElement, then
		/// imageCell (holding imageHolder) and textCell (holding label).
		/// </summary>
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

		/// <summary>
		/// Replaces innerElement's two direct children with a DockPanel that holds the same image
		/// and text cells plus a new arrow cell. Callers set Flag5 right after calling this, so it
		/// runs once per element.
		/// </summary>
		private void BuildMenuLayout()
		{
			this.dockPanel = new DockPanel();
			this.arrowCell = new DefaultStyledElement();

			this.innerElement.GetChildren().Clear();
			this.innerElement.GetChildren().Add(this.dockPanel);

			this.dockPanel.AddChild(this.imageCell, DockStyle.Left);
			this.dockPanel.AddChild(this.arrowCell, DockStyle.Right);
			this.dockPanel.AddChild(this.textCell, DockStyle.Fill);

			// Clears any pressed look left over from button mode and stops the menu item from
			// taking focus.
			this.innerElement.SetAutoSized(false);
			this.SetFocusable(false);
		}

		/// <summary>
		/// In button mode these return the stored image settings. Once IsFlag5 is set they return
		/// fixed defaults, because the style passes scale menu images to 16x16 anyway.
		/// </summary>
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

		/// <summary>
		/// ToggleStateElement.SetActive uses this image cell to show the checked state when the
		/// element is in menu mode.
		/// </summary>
		internal DefaultStyledElement ContentElement()
		{
			return this.imageCell;
		}

		internal string GetLabelText()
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

		/// <summary>
		/// The comparison is by reference, so assigning the same Image instance again does not call
		/// RefreshPanel.
		/// </summary>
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

		/// <summary>
		/// A non-negative index clears the key, so only one image source is set. A negative index
		/// leaves the key as it was. For example, with a key set, SetIndex(2) clears the key and
		/// stores 2.
		/// </summary>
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

		/// <summary>
		/// The value must not be null, because its Length is read. A non-empty key resets the index
		/// to -1, mirroring SetIndex.
		/// </summary>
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

		/// <summary>
		/// A checked toggle maps to the inner element's pinned flag, and the toggled state maps to
		/// its active flag.
		/// </summary>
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

		/// <summary>
		/// Returns innerElement's height when the height is not fixed and -1 when it is; the setter
		/// writes the height directly. SelectionLength does the same with the width.
		/// </summary>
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

		/// <summary>
		/// Fills in paint properties for the style names this button owns and returns true. Any
		/// other name returns false without touching the context.
		/// </summary>
		protected override bool RouteRequestFrom(StyleContext context, Element source)
		{
			ToggleStateElement element = this.innerElement;
			InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
			StyleColorSet colors = style.ColorSet;

			string styleName;
			switch (styleName = context.GetStyleName())
			{
				case "ButtonInner":
				{
					context.SetBorder(new BoxEdges(1, 1, 1, 1));

					// Precedence runs pressed (AutoSized), then toggled (pinned and active), then
					// hot (LayoutRequested), then normal or disabled. For example, a toggle that
					// is pinned, active, not hot and disabled gets the ButtonToggledBorderDisabled
					// border over the ButtonToggled background.
					if (element.IsAutoSized())
					{
						context.SetBorderBrush(colors.GetBrush(StyleColor.ButtonPressedBorder));
						context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
					}
					else
					{
						if (element.IsPinned() && element.IsActive())
						{
							if (element.IsLayoutRequested())
							{
								context.SetBorderBrush(colors.GetBrush(StyleColor.ButtonPressedBorder));
								context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
							}
							else
							{
								context.SetBorderBrush(colors.GetBrush(this.IsEnabledInHierarchy() ? StyleColor.ButtonToggledBorder : StyleColor.ButtonToggledBorderDisabled));
								context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonToggled));
							}
						}
						else
						{
							if (element.IsLayoutRequested())
							{
								context.SetBorderBrush(colors.GetBrush(StyleColor.ButtonHotBorder));
								context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
							}
							else
							{
								if (this.IsEnabledInHierarchy())
								{
									context.SetBorderBrush(colors.GetBrush(StyleColor.ButtonBorder));
									context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.Button));
								}
								else
								{
									context.SetBorderBrush(colors.GetBrush(StyleColor.ButtonDisabledBorder));
									context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonDisabled));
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
						context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.MenuHot));
					}

					break;
				}
				case "NormalText":
				{
					if (element.IsAutoSized())
					{
						// Text colours pass through the component's ResolveForeColor override. The
						// disabled colours are the exception and are used exactly as the style set
						// gives them.
						context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonPressedText]));
					}
					else
					{
						if (element.IsPinned() && element.IsActive())
						{
							if (element.IsLayoutRequested())
							{
								context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonPressedText]));
							}
							else
							{
								if (this.IsEnabledInHierarchy())
								{
									context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonToggledText]));
								}
								else
								{
									context.SetForeColor(colors[StyleColor.ButtonDisabledText]);
								}
							}
						}
						else
						{
							if (element.IsLayoutRequested())
							{
								context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonHotText]));
							}
							else
							{
								if (this.IsEnabledInHierarchy())
								{
									context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.ButtonText]));
								}
								else
								{
									context.SetForeColor(colors[StyleColor.ButtonDisabledText]);
								}
							}
						}
					}

					break;
				}
				case "MenuText":
				{
					if (this.IsEnabledInHierarchy())
					{
						if (element.IsLayoutRequested())
						{
							context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.MenuHotText]));
						}
						else
						{
							context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.MenuText]));
						}
					}
					else
					{
						context.SetForeColor(colors[StyleColor.MenuDisabledText]);
					}

					break;
				}
				case "MenuToggleImageCell":
				{
					// The check box is drawn for a pinned item that is active or pressed. The
					// check-mark glyph is added only when the item has no image of its own.
					if (element.IsPinned() && (element.IsActive() || element.IsAutoSized()))
					{
						if (this.GetImageContent() == null)
						{
							context.SetImage(style.GlyphSet.GetColored(StyleGlyph.MenuCheckMark, colors[StyleColor.MenuCheckMark], false));
						}

						context.SetBorder(new BoxEdges(1));
						context.SetBorderBrush(colors.GetBrush(StyleColor.MenuCheckBoxBorder));
						context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.MenuCheckBox));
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

		/// <summary>
		/// Paired with ApplyStyle: IsCustomStyled records which of the two passes ran last.
		/// Switching to this pass clears AutoSized so that no pressed look carries over.
		/// </summary>
		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			if (!this.IsCustomStyled())
			{
				this.SetCustomStyled(true);
				this.innerElement.SetAutoSized(false);
			}

			InputStyle inputStyle = styles.GetInputStyle();

			// The image is re-resolved from the image, index and key on every pass before menu
			// scaling. Scaling therefore starts from the source image each time and never
			// compounds.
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
				this.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
				this.innerElement.SetStyle(styles.GetMenuStyle(XMenuStyles.MenuItem));
				this.dockPanel.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
				this.imageCell.SetStyle(styles.GetMenuStyle(XMenuStyles.MenuToggleImageCell));
				// The image cell is sized to 16x16 plus whatever the menu style adds around it.
				this.imageCell.SetSize(this.imageCell.GetStyle().ExpandSize(16, 16));
				this.textCell.SetStyle(styles.GetMenuStyle(XMenuStyles.MenuLabelCell));
				this.arrowCell.SetStyle(styles.GetMenuStyle(XMenuStyles.SubmenuArrowCell));
				this.arrowCell.SetSize(this.arrowCell.GetStyle().ExpandSize(inputStyle.GlyphSet.GetSize(StyleGlyph.SubmenuArrow)));
				this.label.SetStyle(overrides.ApplyFontAndUnderline(styles.GetCoreStyle(XCoreStyles.MenuText), false));
			}
			else
			{
				this.SetStyle(overrides.ApplyLayout(this, styles.GetCoreStyle(XCoreStyles.SpreadContents)));
				this.innerElement.SetStyle(styles.GetElementStyle(XElementStyles.ButtonInner));
				this.imageCell.SetStyle(styles.GetCoreStyle(XCoreStyles.ImageCell));
				this.textCell.SetStyle(styles.GetCoreStyle(XCoreStyles.TextCell));
				this.label.SetStyle(overrides.ApplyFontAndUnderline(styles.GetCoreStyle(XCoreStyles.NormalText), false));
			}

			this.imageHolder.ApplyLayout(styles);
		}

		internal override void ApplyStyle(CoreStyleContext A_0)
		{
			if (this.IsCustomStyled())
			{
				this.SetCustomStyled(false);
				// Switching back to this pass restores AutoSized from the active state for
				// non-menu buttons, so a checked toggle shows as pressed again.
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

				// A checked toggle picks its image-cell style by whether an image is present.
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

				// The image cell takes its size from the chosen style's background image, so the
				// cell must be sized before the style is applied.
				this.imageCell.SetSize(imageStyle.BackImage.Size);
				this.imageCell.SetStyle(imageStyle);
				this.textCell.SetStyle(A_0.GetStyle(MenuStyles.ItemTextCell));
				this.label.SetStyle(overrides.ApplyToAllStyles(A_0.GetStyle(CoreStyles.InnerText)));
				// The arrow cell's width comes from the arrow style's horizontal margin, and its
				// height is fixed at 24.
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

		/// <summary>
		/// Only button mode draws a focus rectangle, set 2 pixels inside the inner element. For
		/// example, inner bounds of (0,0,100,30) are drawn as (2,2,96,26).
		/// </summary>
		internal override void DrawFocus(Graphics graphics, C1InputPanel panel)
		{
			if (!this.IsFlag5())
			{
				Rectangle bounds = panel.GetElementBounds(this.innerElement);
				bounds.Inflate(-2, -2);

				ControlPaint.DrawFocusRectangle(graphics, bounds, Color.Black, Color.White);
			}
		}

		/// <summary>
		/// In menu mode this mirrors the inner element's LayoutRequested flag onto this element.
		/// ToggleStateElement.OnStateChanged calls it whenever that flag or AutoSized changes.
		/// </summary>
		internal override void UpdateStyle()
		{
			if (this.IsFlag5())
			{
				this.RequestLayout(this.innerElement.IsLayoutRequested());
			}
		}

		protected override void OnStateChanged(Element.StateFlags oldFlags)
		{
			// The XOR is true only when LayoutRequested actually flipped compared with oldFlags.
			// The change is then passed to the image cell, except while the component is still
			// initializing.
			if (this.IsFlag5() && !this.GetInputComponent().Initializing && this.IsLayoutRequested() ^ ((oldFlags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested))
			{
				this.imageCell.UpdateFlag(Element.StateFlags.LayoutRequested, this.IsLayoutRequested(), false);
			}
		}

		/// <summary>
		/// In button mode, a DialogResult other than None is written to the hosting form before the
		/// base notification and Click run. Menu items skip this step.
		/// </summary>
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
			// In button mode, receiving focus marks the inner element as hot so it is drawn
			// highlighted.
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

				// The pressed look is kept on leave only for a checked toggle under the ApplyStyle
				// pass.
				if (!this.IsToggleChecked() || this.IsCustomStyled())
				{
					this.innerElement.SetAutoSized(false);
				}
			}

			this.GetInputComponent().RaiseLostFocus();
		}

		/// <summary>
		/// Enter is always claimed, and Escape or Shift+Escape are claimed only while a button-mode
		/// Space press is holding AutoSized. All other keys go to the base.
		/// </summary>
		public override bool OnProcessKey(Keys keyData)
		{
			switch (keyData)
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

			return base.OnProcessKey(keyData);
		}

		public override void OnKeyDown(KeyEventArgs e)
		{
			// The component's KeyDown handlers run first, and if one of them sets Handled, the
			// element does nothing.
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
					// Space with no modifier or with Shift only presses a button-mode element, and
					// activation waits for OnKeyUp. In menu mode it activates at once.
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

		/// <summary>
		/// Completes a Space press that OnKeyDown started. Space activates and then releases the
		/// look under the ApplyLayout pass, while Escape cancels the press without activating.
		/// </summary>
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

		/// <summary>
		/// Returns true only for a visible, enabled element whose label has this character as its
		/// mnemonic, for example 's' with the label "&amp;Save".
		/// </summary>
		internal override bool HandleKeyPress(char A_0)
		{
			if (this.IsEffectivelyVisible() && this.IsEnabledInHierarchy() && Control.IsMnemonic(A_0, this.GetLabelText()))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Focus is requested first because ToggleStateElement.OnActivate ignores a selectable
		/// button-mode owner that has no focus. The method always reports the key as handled.
		/// </summary>
		internal override bool HandleKeyDown(char ch)
		{
			this.TryEnsureFocus(true);
			this.innerElement.Activate();

			return true;
		}
	}
}
