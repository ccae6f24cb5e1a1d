/*
 * Implements the check box part of an input panel as a small element tree: a CheckBoxElement holds
 * a DockPanel that docks an image cell beside or above a text cell. GetColor builds all of these
 * fields, so it must run before any other member uses them. There are two styling paths.
 * ApplyLayout uses an input style set with a plain image Element, and RouteRequestFrom answers its
 * CheckImage and NormalText style requests. ApplyStyle uses a core style context with a
 * CheckBoxImage that paints stock check box images, and each path swaps imageElement when the
 * custom-styled flag shows the other path ran last. Mouse and Space presses set the check
 * element's AutoSized flag, which both paths draw as the pressed look; a release over the element
 * or of Space activates it, stepping the check state and raising the owner's CheckedChanged and
 * Click events, while focus is shown through the LayoutRequested flag.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	internal class CheckBoxLayout : InputElement
	{
		#region Ctors

		//       -----------------------------------------------------------------------

		internal CheckBoxLayout(InputCheckBox owner)
			: base(owner)
		{
		}
		#endregion

		#region Members

		//       -----------------------------------------------------------------------
		//       FIELDS AND NESTED CLASSES
		//       -----------------------------------------------------------------------

		//       -----------------------------------------------------------------------
	
		private CheckBoxElement checkElement;
		private DockPanel dockPanel;
		private DefaultStyledElement imageCell;
		private IImageElement textElement;
		private DefaultStyledElement textCell;
		/// <summary>
		/// Holds a plain Element after ApplyLayout and a CheckBoxImage after ApplyStyle; the
		/// custom-styled flag records which one is current, so the instance returned by
		/// ImageElement and GetElement can change whenever the layout is restyled.
		/// </summary>
		private Element imageElement;
		private HorizontalAlignment alignment;
		/// <summary>
		/// Read only by OnActivate: when true, each activation steps through three states instead
		/// of toggling between two.
		/// </summary>
		private bool triState;

		/// <summary>
		/// Image element whose value is the stock check box image for the ancestor
		/// CheckBoxElement's current state; ValueElement paints and measures from that value.
		/// </summary>
		private class CheckBoxImage : ValueElement
		{
			public override object GetValue()
			{
				CheckBoxElement element = (CheckBoxElement) this.FindAncestor(typeof(CheckBoxElement));
				// The unchecked variant is chosen first, in the priority disabled, pressed
				// (AutoSized, set while the mouse button or Space is held), hot (LayoutRequested,
				// set on focus), normal; the check state then offsets it within the CheckBoxState
				// enumeration.
				CheckBoxState state = CheckBoxState.UncheckedNormal;
				if (!element.IsEnabledInHierarchy())
				{
					state = CheckBoxState.UncheckedDisabled;
				}
				else if (element.IsAutoSized())
				{
					state = CheckBoxState.UncheckedPressed;
				}
				else if (element.IsLayoutRequested())
				{
					state = CheckBoxState.UncheckedHot;
				}
				// Checked variants sit 4 after their unchecked ones and mixed variants 8 after, so
				// for example UncheckedHot (2) becomes CheckedHot (6) or MixedHot (10).
				if (element.CheckState == CheckState.Checked)
				{
					state = state + 4;
				}
				else if (element.CheckState == CheckState.Indeterminate)
				{
					state = state + 8;
				}
				// Yields null when the component is not placed on a C1InputPanel.
				return element.GetImage(state);
			}

		}
		/// <summary>
		/// Holds the check state and turns mouse input and activation into state changes; it is the
		/// root of the tree below the layout and reports its pressed and LayoutRequested flags back
		/// to the layout through OnStateChanged.
		/// </summary>
		private class CheckBoxElement : InputElementBase
		{
			internal CheckBoxElement(CheckBoxLayout owner)
				: base(owner.GetInputComponent())
			{
				this.owner = owner;
			}

			internal bool IsChecked
			{
				get
				{
					return this.checkState == CheckState.Checked;
				}
				set
				{
					this.CheckState = value ? CheckState.Checked : CheckState.Unchecked;
				}
			}

			internal CheckState CheckState
			{
				get
				{
					return this.checkState;
				}
				set
				{
					// Assigning the current value does nothing, so no event is raised for a
					// repeated value.
					if (value != this.checkState)
					{
						this.checkState = value;
						// While the component is initializing the new state is stored silently: no
						// flag change, no CheckedChanged event and no repaint.
						if (!((IInputComponent) this.owner.GetInputComponent()).Initializing)
						{
							// LayoutRequested is cleared, then set again only if the layout has
							// focus or the element is hot; in that case the method returns without
							// invalidating the image here.
							this.RequestLayout(false);
							this.owner.OwnerCheckBox.RaiseCheckedChanged(EventArgs.Empty);
							if (this.owner.HasFocus() || InputUtil.IsElementHot(this))
							{
								this.RequestLayout(true);
								return;
							}
							this.InvalidateImage();
						}
					}
				}
			}

			internal Image GetImage(CheckBoxState state)
			{
				C1InputPanel panel = this.owner.GetInputComponent().InputPanel;
				if (panel != null)
				{
					return panel.XInputPanel.GetDefaultStyleSet().GetCheckBoxImage(state);
				}
				return null;
			}

			protected override void OnActivate()
			{
				// Nothing happens when clicking is not allowed or the panel is read-only.
				if (this.CanClick() & !this.owner.IsReadOnly)
				{
					// A selectable layout without focus is not toggled, which is why OnMouseUp and
					// HandleKeyDown call TryEnsureFocus before activating.
					if (this.owner.IsSelectable() & !this.owner.HasFocus())
					{
						return;
					}
					if (!this.owner.TriState)
					{
						this.IsChecked = !this.IsChecked;
					}
					else
					{
						// Tri-state cycle: Checked to Indeterminate to Unchecked to Checked, each
						// step going through the CheckState setter and so raising CheckedChanged.
						switch (this.CheckState)
						{
							case CheckState.Checked:
							{
								this.CheckState = CheckState.Indeterminate;
								break;
							}
							case CheckState.Indeterminate:
							{
								this.CheckState = CheckState.Unchecked;
								break;
							}
							case CheckState.Unchecked:
							{
								this.CheckState = CheckState.Checked;
								break;
							}
						}
					}
					// Click is raised after the state has changed, so handlers see the new value.
					this.owner.OwnerCheckBox.RaiseClick(true);
				}
			}
			
			protected override void OnStateChanged(Element.StateFlags previousFlags)
			{
				// owner is null until the constructor body runs, so state changes before that are
				// ignored.
				if (this.owner != null)
				{
					// Each XOR is true only when that flag differs from previousFlags; the changed
					// flag is copied onto the layout and its style refreshed, so the outer
					// element's look follows the inner one.
					if (this.IsAutoSized() ^ ((previousFlags & Element.StateFlags.AutoSized) == Element.StateFlags.AutoSized))
					{
						this.owner.SetAutoSized(this.IsAutoSized());
						this.owner.UpdateStyle();
					}
					if (this.IsLayoutRequested() ^ ((previousFlags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested))
					{
						this.owner.RequestLayout(this.IsLayoutRequested());
						this.owner.UpdateStyle();
					}
					this.InvalidateImage();
				}
			}
			
			public override void OnMouseDown(MouseEventArgs e)
			{
				// Only the left button starts a press, and only when clicking is allowed; the
				// AutoSized flag then shows the pressed image.
				if ((e.Button != MouseButtons.Left) | !this.CanClick())
				{
					return;
				}
				this.mousePressed = true;
				this.SetAutoSized(true);
			}
			
			public override void OnMouseMove(EventArgs e)
			{
				if (this.mousePressed)
				{
					// While the button is held, the pressed look follows whether the pointer is
					// still over the element, so dragging off shows it released.
					this.SetAutoSized(InputUtil.IsElementHot(this));
				}
			}
			
			public override void OnMouseUp(MouseEventArgs e)
			{
				if ((e.Button != MouseButtons.Left) | !this.mousePressed)
				{
					return;
				}
				this.mousePressed = false;
				// The state changes only when the button is released over the element; focus is
				// taken first because OnActivate ignores a selectable layout without focus.
				if (InputUtil.IsElementHot(this))
				{
					this.owner.TryEnsureFocus(true);
					this.OnActivate();
				}
				// The pressed look is cleared whether or not the release activated.
				this.SetAutoSized(false);
			}
			
			public override void OnLeave(EventArgs e)
			{
				// LayoutRequested stays set while the layout still has focus.
				if (!this.owner.HasFocus())
				{
					this.RequestLayout(false);
				}
			}

			private void InvalidateImage()
			{
				// Skips the repaint while no image element exists.
				if (this.owner.ImageElement != null)
				{
					this.owner.ImageElement.Invalidate();
				}
			}
			private CheckBoxLayout owner = null;
			private CheckState checkState = CheckState.Unchecked;
			private bool mousePressed = false;
		}
		#endregion

		#region Public/protected methods
		//       -----------------------------------------------------------------------
		//       PUBLIC/PROTECTED METHODS
		//       -----------------------------------------------------------------------

		//       -----------------------------------------------------------------------

		protected override void GetColor()
		{
			// The tree is built once, with the image cell docked left and the text cell filling
			// the rest; Alignment can later redock the image cell. The layout starts marked
			// custom-styled, so a first ApplyLayout keeps this plain image Element and a first
			// ApplyStyle swaps in a CheckBoxImage.
			base.GetColor();
			this.SetSelectable(true);
			this.checkElement = new CheckBoxElement(this);
			this.dockPanel = new DockPanel();
			this.imageCell = new DefaultStyledElement();
			this.imageElement = new Element();
			this.textCell = new DefaultStyledElement();
            this.textElement = new LabelElement(this);
			this.textElement.SetText(string.Empty);
			this.imageCell.GetChildren().Add(this.imageElement);
			this.textCell.GetChildren().Add(this.textElement);
			this.dockPanel.AddChild(this.imageCell, DockStyle.Left);
			this.dockPanel.AddChild(this.textCell, DockStyle.Fill);
			this.checkElement.GetChildren().Add(this.dockPanel);
			this.GetChildren().Add(this.checkElement);
			this.SetCustomStyled(true);
		}
		
		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			// A layout last styled by ApplyStyle still holds a CheckBoxImage, which is replaced
			// here by a plain Element styled with the CheckImage element style.
			if (!this.IsCustomStyled())
			{
				this.imageElement = new Element();
				this.imageCell.GetChildren().Clear();
				this.imageCell.GetChildren().Add(this.imageElement);
				this.SetCustomStyled(true);
			}
			InputStyle inputStyle = styles.GetInputStyle();
			StyleOverrides overrides = this.GetInputComponent().Style;
			this.SetStyle(overrides.ApplyLayout(this, styles.GetElementStyle(XElementStyles.CheckRadio)));
			this.checkElement.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
			this.dockPanel.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
			this.imageCell.SetStyle(styles.GetCoreStyle(XCoreStyles.ImageCell));
			BoxStyle imageStyle = styles.GetElementStyle(XElementStyles.CheckImage);
			this.imageElement.SetStyle(imageStyle);
			// The box is the style's CheckBoxSize constant plus the image padding, so for example
			// 13 with 2 pixels of padding on each side gives 17 in each direction.
			this.imageElement.SetWidth(inputStyle.ConstSet[StyleConst.CheckBoxSize] + imageStyle.Padding.Horizontal);
			this.imageElement.SetHeight(inputStyle.ConstSet[StyleConst.CheckBoxSize] + imageStyle.Padding.Vertical);
			C1InputPanel panel = this.GetInputComponent().InputPanel;
			// Without a panel, a spacing of 4 by 2 pixels is used.
			Size spacing = (panel != null ? panel.ChildSpacing : new Size(4, 2));
			// Alignment places the image cell left, right or on top, and gives the text cell a
			// margin of spacing.Width, spacing.Width or spacing.Height to separate it from the
			// image. The text style is cloned before its Margin is set, so the change stays on
			// this element's copy, and SetDock is called only when the dock differs.
			switch (this.alignment)
			{
				case HorizontalAlignment.Left:
				{
					this.textCell.SetStyle(styles.GetElementStyle(XElementStyles.CheckRadioLeft).CloneStyle());
					this.textCell.GetStyle().Margin = new BoxEdges(spacing.Width, 0, 0, 0);
					if (this.dockPanel.GetDock(this.imageCell) != DockStyle.Left)
					{
						this.dockPanel.SetDock(this.imageCell, DockStyle.Left);
					}
					break;
				}
				case HorizontalAlignment.Right:
				{
					this.textCell.SetStyle(styles.GetElementStyle(XElementStyles.CheckRadioRight).CloneStyle());
					this.textCell.GetStyle().Margin = new BoxEdges(0, 0, spacing.Width, 0);
					if (this.dockPanel.GetDock(this.imageCell) != DockStyle.Right)
					{
						this.dockPanel.SetDock(this.imageCell, DockStyle.Right);
					}
					break;
				}
				case HorizontalAlignment.Center:
				{
					this.textCell.SetStyle(styles.GetElementStyle(XElementStyles.CheckRadioTop).CloneStyle());
					this.textCell.GetStyle().Margin = new BoxEdges(0, spacing.Height, 0, 0);
					if (this.dockPanel.GetDock(this.imageCell) != DockStyle.Top)
					{
						this.dockPanel.SetDock(this.imageCell, DockStyle.Top);
					}
					break;
				}
			}
			this.textElement.SetStyle(overrides.ApplyFontAndUnderline(styles.GetCoreStyle(XCoreStyles.NormalText), false));
		}
		
		internal override void ApplyStyle(CoreStyleContext context)
		{
			// After ApplyLayout the plain image Element is swapped for a CheckBoxImage, which
			// paints the stock images of the default style set.
			if (this.IsCustomStyled())
			{
				this.imageElement = new CheckBoxImage();
				this.imageCell.GetChildren().Clear();
				this.imageCell.GetChildren().Add(this.imageElement);
				this.SetCustomStyled(false);
			}
			StyleOverrides overrides = this.GetInputComponent().Style;
			this.SetStyle(overrides.ApplyToAllStyles(context.GetStyle(CoreStyles.CheckRadio)));
			this.GetPadding();
			this.checkElement.SetStyle(context.GetStyle(CoreStyles.OuterElement));
			this.dockPanel.SetStyle(context.GetStyle(CoreStyles.OuterElement));
			this.imageCell.SetStyle(context.GetStyle(CoreStyles.ImageCell));
			C1InputPanel panel = this.GetInputComponent().InputPanel;
			// Same alignment handling as ApplyLayout, with core styles in place of element styles
			// and the same 4 by 2 fallback spacing.
			Size spacing = (panel == null ? new Size(4, 2) : panel.ChildSpacing);
			switch (this.alignment)
			{
				case HorizontalAlignment.Left:
				{
					this.textCell.SetStyle(context.GetStyle(CoreStyles.CheckRadioLeft).CloneStyle());
					this.textCell.GetStyle().Margin = new BoxEdges(spacing.Width, 0, 0, 0);
					if (this.dockPanel.GetDock(this.imageCell) != DockStyle.Left)
					{
						this.dockPanel.SetDock(this.imageCell, DockStyle.Left);
					}
					break;
				}
				case HorizontalAlignment.Right:
				{
					this.textCell.SetStyle(context.GetStyle(CoreStyles.CheckRadioRight).CloneStyle());
					this.textCell.GetStyle().Margin = new BoxEdges(0, 0, spacing.Width, 0);
					if (this.dockPanel.GetDock(this.imageCell) != DockStyle.Right)
					{
						this.dockPanel.SetDock(this.imageCell, DockStyle.Right);
					}
					break;
				}
				case HorizontalAlignment.Center:
				{
					this.textCell.SetStyle(context.GetStyle(CoreStyles.CheckRadioTop).CloneStyle());
					this.textCell.GetStyle().Margin = new BoxEdges(0, spacing.Height, 0, 0);
					if (this.dockPanel.GetDock(this.imageCell) != DockStyle.Top)
					{
						this.dockPanel.SetDock(this.imageCell, DockStyle.Top);
					}
					break;
				}
			}
			this.textElement.SetStyle(overrides.CreateTextStyle(context, this, true));
		}
		
		internal override void DrawFocus(Graphics graphics, C1InputPanel panel)
		{
			Color foreColor, backColor;
			// Colors come from the panel's InputStyle when it uses a custom style, otherwise from
			// the default style set.
			if (panel.CustomStyle)
			{
				InputStyle inputStyle = panel.InputStyle;
				foreColor = inputStyle.ColorSet[StyleColor.Text];
				backColor = inputStyle.BrushSet.GetBrushSource(StyleBrush.Panel).GetColor();
			}
			else
			{
				CoreStyleContext context = panel.XInputPanel.GetDefaultStyleSet();
				foreColor = context.GetStyle(CoreStyles.OuterText).BackColor;
				backColor = context.GetStyle(CoreStyles.InputPanel).FillColor;
			}
			// The focus rectangle surrounds only the text, widened by 2 pixels on each side and
			// made 1 pixel taller.
			Rectangle bounds = panel.GetElementBounds(this.textElement);
			bounds.Inflate(2, 0);
			bounds.Height = bounds.Height + 1;
			ControlPaint.DrawFocusRectangle(graphics, bounds, foreColor, backColor);
		}
		
		public override void OnEnter(EventArgs e)
		{
			// Setting LayoutRequested on focus gives the hot image and border for as long as the
			// layout is focused.
			this.checkElement.RequestLayout(true);
			base.OnEnter(e);
			this.GetInputComponent().RaiseGotFocus();
		}
		
		public override void OnLeave(EventArgs e)
		{
			this.checkElement.RequestLayout(false);
			C1InputPanel panel = this.GetInputComponent().InputPanel;
			if (panel != null)
			{
				// The repainted area covers the rectangle DrawFocus draws, with one extra pixel
				// above and below.
				Rectangle bounds = panel.GetElementBounds(this.textElement);
				bounds.Inflate(2, 1);
				bounds.Height = bounds.Height + 1;
				panel.Invalidate(bounds);
			}
			this.GetInputComponent().RaiseLostFocus();
		}
		
		public override bool OnProcessKey(Keys keyData)
		{
			// Escape or Shift+Escape is claimed while a press is in progress so that OnKeyUp can
			// cancel it; otherwise normal processing applies.
			if (((keyData == Keys.Escape) | (keyData == (Keys.Shift | Keys.Escape))) && this.checkElement.IsAutoSized())
			{
				return true;
			}
			return base.OnProcessKey(keyData);
		}
		
		public override void OnKeyDown(KeyEventArgs e)
		{
			// The component's KeyDown is raised first, so a handler that sets Handled stops Space
			// from starting a press.
			this.GetInputComponent().RaiseKeyDown(e);
			// Space alone or with Shift starts a press, shown by the AutoSized flag, but does not
			// toggle yet.
			if ((!e.Handled & (e.KeyCode == Keys.Space)) && ((e.Modifiers == Keys.None) | (e.Modifiers == Keys.Shift)))
			{
				this.checkElement.SetAutoSized(true);
				e.Handled = true;
			}
		}
		
		public override void OnKeyUp(KeyEventArgs e)
		{
			this.GetInputComponent().RaiseKeyUp(e);
			// Acts only while a press is in progress: releasing Space activates, while Escape ends
			// the press without changing the state.
			if (!e.Handled & this.checkElement.IsAutoSized())
			{
				if ((e.Modifiers == Keys.None) | (e.Modifiers == Keys.Shift))
				{
					if (e.KeyCode == Keys.Space)
					{
						this.checkElement.SetAutoSized(false);
						this.checkElement.Activate();
						e.Handled = true;
						return;
					}
					if (e.KeyCode == Keys.Escape)
					{
						this.checkElement.SetAutoSized(false);
						e.Handled = true;
						return;
					}
				}
			}
		}

		public override void OnKeyPress(KeyPressEventArgs e)
		{
			this.GetInputComponent().RaiseKeyPress(e);
		}
		#endregion

		#region Internal methods
		//       -----------------------------------------------------------------------
		//       INTERNAL METHODS
		//       -----------------------------------------------------------------------

		//       -----------------------------------------------------------------------

		internal InputCheckBox OwnerCheckBox
		{
			get
			{
				return (InputCheckBox) this.GetInputComponent();
			}
		}
		
		internal bool IsReadOnly
		{
			get
			{
				// A component outside a panel is never read-only.
				if (this.GetInputComponent().InputPanel != null)
				{
					return this.GetInputComponent().InputPanel.ReadOnly;
				}
				return false;
			}
		}
		
		internal bool TriState
		{
			get
			{
				return this.triState;
			}
			set
			{
				this.triState = value;
			}
		}
		
		internal override bool HandleKeyPress(char charCode)
		{
			// True when the character is the mnemonic of Text, which Control.IsMnemonic finds
			// after an ampersand, for example 's' for "&Save"; hidden or disabled layouts never
			// match.
			if (!this.IsEffectivelyVisible() || !this.IsEnabledInHierarchy() || !Control.IsMnemonic(charCode, this.Text))
			{
				return false;
			}
			return true;
		}
		
		internal override bool HandleKeyDown(char charCode)
		{
			// Focus is taken before activating because OnActivate ignores a selectable layout
			// without focus.
			this.TryEnsureFocus(true);
			this.checkElement.Activate();
			return true;
		}

		internal bool Checked
		{
			get
			{
				return this.checkElement.IsChecked;
			}
			set
			{
				// Setting goes through the CheckState setter, so CheckedChanged fires unless the
				// component is initializing.
				this.checkElement.IsChecked = value;
			}
		}
		
		internal CheckState IsEnabled
		{
			get
			{
				// Returns the full check state, including Indeterminate, which Checked reports as
				// false.
				return this.checkElement.CheckState;
			}
		}
		
		internal CheckState CheckValue
		{
			set
			{
				// Sets any of the three states, with the same event behaviour as Checked.
				this.checkElement.CheckState = value;
			}
		}
		
		internal string Text
		{
			get
			{
				return this.textElement.GetText();
			}
			set
			{
				this.textElement.SetText(value);
			}
		}
		
		internal Element ImageElement
		{
			get
			{
				return this.imageElement;
			}
		}
		
		internal HorizontalAlignment Alignment
		{
			get
			{
				return this.alignment;
			}
			set
			{
				if (value != this.alignment)
				{
					// The panel is refreshed only when the value changes; ApplyLayout and
					// ApplyStyle read this value to redock the image cell.
					this.alignment = value;
					this.RefreshPanel();
				}
			}
		}

		internal override int SelectionStart()
		{
				// Reports the check element's height, or -1 when its height is fixed;
				// SetSelectionStart sets that height.
				if (!this.checkElement.IsHeightFixed())
				{
					return this.checkElement.GetHeight();
				}
				return -1;
			}
		
		internal override void SetSelectionStart(int value)
		{
			this.checkElement.SetHeight(value);
		}

		internal override int SelectionLength()
		{
				// Reports the check element's width, or -1 when its width is fixed;
				// SetSelectionLength sets that width.
				if (!this.checkElement.IsWidthFixed())
				{
					return this.checkElement.GetWidth();
				}
				return -1;
			}
		
		internal override void SetSelectionLength(int value)
		{
			this.checkElement.SetWidth(value);
		}

		internal override Element GetElement()
		{
			// Returns the current image element, which restyling may replace.
			return this.imageElement;
		}
		
		internal override Element CheckElement()
		{
				return this.checkElement;
			}

		#endregion

		protected override bool RouteRequestFrom(StyleContext context, Element element)
		{
			// Answers style requests by name. CheckImage gets a one-pixel border, plus a border
			// brush, background and mark colour chosen in the same priority as CheckBoxImage
			// (disabled, pressed, hot, normal). NormalText gets the enabled or disabled text
			// colour, and false is returned for any other name.
			InputStyle inputStyle = ((InputPanelStyleSet) context.GetStyleSet()).GetInputStyle();
			StyleColorSet colors = inputStyle.ColorSet;
			StyleBrush brush;
			StyleColor markColor;
			string name = context.GetStyleName();
			if (name == "CheckImage")
			{
				context.SetBorder(new BoxEdges(1, 1, 1, 1));
				if (!this.checkElement.IsEnabledInHierarchy())
				{
					context.SetBorderBrush(colors.GetBrush(StyleColor.ButtonDisabledBorder));
					brush = StyleBrush.CheckBoxDisabled;
					markColor = StyleColor.CheckMarkDisabled;
				}
				else if (this.checkElement.IsAutoSized())
				{
					context.SetBorderBrush(colors.GetBrush(StyleColor.ButtonPressedBorder));
					brush = StyleBrush.ButtonPressed;
					markColor = StyleColor.CheckMarkPressed;
				}
				else if (this.checkElement.IsLayoutRequested())
				{
					context.SetBorderBrush(colors.GetBrush(StyleColor.ButtonHotBorder));
					brush = StyleBrush.ButtonHot;
					markColor = StyleColor.CheckMarkHot;
				}
				else
				{
					context.SetBorderBrush(colors.GetBrush(StyleColor.ButtonBorder));
					brush = StyleBrush.CheckBox;
					markColor = StyleColor.CheckMark;
				}
				context.SetBackground(inputStyle.BrushSet.GetBrushSource(brush));
				// An unchecked box gets no image set, only border and background.
				switch (this.checkElement.CheckState)
				{
					case CheckState.Checked:
					{
						context.SetImage(inputStyle.GlyphSet.GetColored(StyleGlyph.CheckMark, colors[markColor], false));
						break;
					}
					case CheckState.Indeterminate:
					{
						context.SetImage(inputStyle.GlyphSet.GetColored(StyleGlyph.IndeterminateMark, colors[markColor], false));
						break;
					}
				}
				return true;
			}
			if (name == "NormalText")
			{
				if (this.IsEnabledInHierarchy())
				{
					// An enabled layout lets the component's style overrides resolve the text
					// colour.
					context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colors[StyleColor.Text]));
				}
				else
				{
					context.SetForeColor(colors[StyleColor.DisabledText]);
				}
				return true;
			}
			return false;
		}
	}
}
