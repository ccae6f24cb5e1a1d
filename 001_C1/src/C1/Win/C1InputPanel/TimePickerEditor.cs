/*
 * Implements an in-panel time editor made of a text box and optional up/down spin buttons. The
 * time format is split by BuildSegments into FieldSegment objects that all share one TimeState
 * holding hour, minute, second and null/pending flags. UpdateText renders the segments into the
 * text box and records each one's text range. Keys, mouse wheel and spin buttons edit the active
 * segment, which writes into TimeState when it commits. CommitValue then copies TimeState into
 * currentValue and raises the committed event, while LoadValue goes the other way and discards
 * pending edits.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Overlay.Framework;
using System.Drawing;
using System.Globalization;
using Binding = System.Windows.Forms.Binding;

namespace C1.Win.C1InputPanel
{
	// Element model for InputTimePicker
	internal class TimePickerEditor : InputElement
	{
		#region fields

		/// <summary>
		/// Outer bordered box; it hosts the spin panel docked right and the text element filling
		/// the rest.
		/// </summary>
		private DockPanel boxElement;
		private TextEntryElement textElement;
		private DockPanel spinPanel;
		private PressHoldElement spinUpButton;
		private PressHoldElement spinDownButton;
		private DefaultStyledElement spinUpArrow;
		private DefaultStyledElement spinDownArrow;
		private HorizontalAlignment alignment;
		/// <summary>
		/// Last committed value; only its time of day matters, because the Value setter moves every
		/// incoming value onto 0001-01-01.
		/// </summary>
		private DateTime currentValue;
		private string format;
		/// <summary>
		/// Working copy of the time being edited, shared by reference with every segment in
		/// segments.
		/// </summary>
		private TimeState timeState;
		/// <summary>
		/// Tells OnTextBoxTextChanged whether the current text change came from UpdateText
		/// (TextOnly or ValueChanged) or from the user (User).
		/// </summary>
		private TextUpdateKind textUpdateKind;
		/// <summary>
		/// Segment currently selected for editing, or null; activeSegmentIndex gives its position
		/// in segments and is -1 when nothing is active.
		/// </summary>
		private FieldSegment activeSegment;
		private List<FieldSegment> segments;
		private int activeSegmentIndex;

		#endregion

		#region ctors

		/// <summary>
		/// Starts with an empty format, which BuildSegments treats as the culture's short time
		/// pattern, and with no active segment.
		/// </summary>
		internal TimePickerEditor(InputTimePicker owner) : base(owner)
		{
			format = string.Empty;
			segments = new List<FieldSegment>();
			activeSegmentIndex = -1;
			currentValue = InputUtil.TimeAsDateTime;
			timeState = new TimeState();
		}
		/// <summary>
		/// Builds the element tree and hooks the text box events; the child element fields are null
		/// until this runs. Both spin buttons repeat while held, starting after an initial delay of
		/// 500 and repeating every 150; SetSpinMaximum and SetSpinMinimum change these values
		/// later.
		/// </summary>
		protected override void GetColor()
		{
			base.GetColor();

			boxElement = new DockPanelWatcher(this);
			textElement = new TextEntryElement(this);
			spinPanel = new DockPanel();
			spinUpButton = new PressHoldElement();
			// Each activation, including every repeat while the button is held, runs OnSpinUpClick
			// once.
			spinUpButton.AddActivated(new EventHandler(this.OnSpinUpClick));
			spinUpButton.InitialDelay = 500;
			spinUpButton.RepeatInterval = 150;
			spinDownButton = new PressHoldElement();
			spinDownButton.AddActivated(new EventHandler(OnSpinDownClick));
			spinDownButton.InitialDelay = 500;
			spinDownButton.RepeatInterval = 150;
			spinUpArrow = new DefaultStyledElement();
			spinDownArrow = new DefaultStyledElement();

			spinPanel.AddChild(spinUpButton, DockStyle.Top);
			spinPanel.AddChild(spinDownButton, DockStyle.Bottom);
			spinUpButton.GetChildren().Add(spinUpArrow);
			spinDownButton.GetChildren().Add(spinDownArrow);
			// The spin panel is added before the fill child so it claims its right-hand strip
			// first and the text takes what is left.
			boxElement.AddChild(spinPanel, DockStyle.Right);
			boxElement.AddChild(textElement, DockStyle.Fill);
			this.GetChildren().Add(boxElement);

			TextBox textBox = textElement.EditBox;
			// Tab, Return and multi-line input are turned off so those keys reach OnTextBoxKeyDown
			// and the panel's navigation instead of editing the text.
			textBox.AcceptsTab = false;
			textBox.TabStop = false;
			textBox.AcceptsReturn = false;
			textBox.Multiline = false;
			textBox.Click += new EventHandler(this.OnTextBoxClick);
			textBox.DoubleClick += new EventHandler(OnTextBoxDoubleClick);
			textBox.TextChanged += new EventHandler(this.OnTextBoxTextChanged);
			textBox.GotFocus += new EventHandler(this.OnTextBoxGotFocus);
			textBox.LostFocus += new EventHandler(this.OnTextBoxLostFocus);
			textBox.KeyDown += new KeyEventHandler(this.OnTextBoxKeyDown);
			textBox.KeyUp += new KeyEventHandler(this.OnTextBoxKeyUp);
			textBox.KeyPress += new KeyPressEventHandler(this.OnTextBoxKeyPress);
			textBox.MouseDown += new MouseEventHandler(this.OnTextBoxMouseDown);
			textBox.MouseMove += new MouseEventHandler(this.OnTextBoxMouseMove);
			textBox.MouseUp += new MouseEventHandler(this.OnTextBoxMouseUp);
		}

		#endregion

		#region properties

		internal DateTime Value
		{
			// Combines a date taken from the data binding (see GetBoundDate) with the live edited
			// time, so an uncommitted segment edit is included.
			get { return GetBoundDate().Add(CurrentTimeOfDay); }
			set
			{
				// Any half-typed segment is dropped without commit, so the assigned value replaces
				// it.
				DeactivateSegment(false);
				// Keeps only the time of day. For example, 2024-05-03 14:30 is stored as
				// 0001-01-01 14:30.
				DateTime date = new DateTime(1, 1, 1, 0, 0, 0, 0);
				value = date.Add(value.TimeOfDay);
				SetValueNull(false);
				currentValue = value;
				LoadValue();
			}
		}
		internal TimeSpan CurrentTimeOfDay
		{
			get
			{
				// Commit(false) writes the active segment's typed digits into timeState but leaves
				// its modified flag set, so typing can continue in the same segment.
				if (activeSegment != null)
					activeSegment.Commit(false);
				return timeState.GetValue().TimeOfDay;
			}
		}
		/// <summary>
		/// While editing or focused, reports the pending null state in timeState; otherwise reports
		/// the committed null flag.
		/// </summary>
		internal bool IsNullValue()
		{
			return (IsEditing() || IsTextFocused()) ? timeState.isNull : IsValueNull();
		}
		internal void SetNullValue(bool value)
		{
			DeactivateSegment(false);
			// Leaving the null state resets the stored value to InputUtil.TimeAsDateTime instead
			// of reviving an old time.
			if (IsValueNull() && !value)
				currentValue = InputUtil.TimeAsDateTime;
			SetValueNull(value);
			LoadValue();
		}
		internal string Format()
		{
			return format;
		}
		/// <summary>
		/// Null becomes the empty format. Segments are rebuilt only outside component
		/// initialization, and the format-changed event is raised in either case.
		/// </summary>
		internal void SetFormat(string value)
		{
			if (value == null)
				value = string.Empty;
			if (value != format)
			{
				format = value;
				if (!GetInputComponent().Initializing)
					this.BuildSegments();
				Picker().RaiseFormatChanged();
			}
		}
		internal bool SpinVisible()
		{
			return spinPanel.IsVisible();
		}
		internal void SetSpinVisible(bool value)
		{
			if (spinPanel.IsVisible() != value)
			{
				spinPanel.SetVisible(value);
				this.RefreshPanel();
			}
		}
		/// <summary>
		/// Reads the press-hold initial delay of the up button; SetSpinMaximum writes it to both
		/// buttons.
		/// </summary>
		internal int SpinMaximum()
		{
			return spinUpButton.InitialDelay;
		}
		internal void SetSpinMaximum(int value)
		{
			spinUpButton.InitialDelay = value;
			spinDownButton.InitialDelay = value;
		}
		/// <summary>
		/// Reads the press-hold repeat interval of the up button; SetSpinMinimum writes it to both
		/// buttons.
		/// </summary>
		internal int SpinMinimum()
		{
			return spinUpButton.RepeatInterval;
		}
		internal void SetSpinMinimum(int value)
		{
			spinUpButton.RepeatInterval = value;
			spinDownButton.RepeatInterval = value;
		}
		internal HorizontalAlignment Alignment()
		{
			return alignment;
		}
		internal void SetAlignment(HorizontalAlignment value)
		{
			if (alignment != value)
			{
				alignment = value;
				this.RefreshPanel();
			}
		}
		internal DateTimeFormatInfo DateTimeFormat()
		{
			return timeState.DateTimeFormat();
		}
		internal TextBox TextBox()
		{
			return textElement.EditBox;
		}
		internal bool IsTextBoxReadOnly()
		{
			return textElement.IsReadOnly;
		}
		internal void SetTextBoxReadOnly(bool value)
		{
			textElement.IsForegroundOwnedByApp(value);
		}
		internal string Text()
		{
			return textElement.ContentText;
		}
		internal void SetText(string value)
		{
			textElement.LoadBitmap(value);
		}
		/// <summary>
		/// Returns -1 when the box height is fixed, otherwise the box element's height;
		/// SetSelectionStart writes that height.
		/// </summary>
		internal override int SelectionStart()
		{
			return boxElement.IsHeightFixed() ? -1 : boxElement.GetHeight();
		}
		internal override void SetSelectionStart(int value)
		{
			boxElement.SetHeight(value);
		}
		/// <summary>
		/// Returns -1 when the box width is fixed, otherwise the box element's width;
		/// SetSelectionLength writes that width.
		/// </summary>
		internal override int SelectionLength()
		{
			return boxElement.IsWidthFixed() ? -1 : boxElement.GetWidth();
		}
		internal override void SetSelectionLength(int value)
		{
			boxElement.SetWidth(value);
		}
		internal override Element GetElement()
		{
			return boxElement;
		}

		#endregion

		#region Layout

		/// <summary>
		/// Supplies style values for the named parts of this editor and returns true for each name
		/// it resolves. Unknown names return false so the request goes elsewhere.
		/// </summary>
		protected override bool RouteRequestFrom(StyleContext context, Element source)
		{
			InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
			StyleColorSet colorSet = style.ColorSet;

			switch (context.GetStyleName())
			{
				case "BoxElement":
					context.SetBorder(new BoxEdges(1, 1, 1, 1));
					// Disabled colors take priority. Next comes the hot look while the box reports
					// a layout request or the text has focus, and the plain look otherwise.
					if (!this.IsEnabledInHierarchy())
					{
						context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxDisabledBorder));
						context.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
					}
					else if (boxElement.IsLayoutRequested() || this.IsTextFocused())
					{
						context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxHotBorder));
						context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					else
					{
						context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxBorder));
						context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					return true;
				case "UpDownTextBox":
					if (this.IsEnabledInHierarchy())
					{
						// Text color goes through the component's style overrides only when
						// enabled; the disabled text color is used as is.
						context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.BoxText]));
						context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					else
					{
						context.SetForeColor(colorSet[StyleColor.BoxDisabledText]);
						context.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
					}
					return true;
				case "SpinPanel":
					if (spinPanel.IsEnabledInHierarchy() && spinPanel.IsLayoutRequested())
						context.SetBackground(colorSet.GetColorSource(StyleColor.BoxHotBorder));
					return true;
				case "SpinUpButton":
					if (spinUpButton.IsEnabledInHierarchy())
					{
						// When enabled, a spin button uses the pressed brush if IsAutoSized
						// reports true, the hot brush on a layout request, and the box background
						// otherwise. The arrow glyph color below follows the same order.
						if (spinUpButton.IsAutoSized())
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
						else if (spinUpButton.IsLayoutRequested())
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
						else
							context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					else
						context.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
					return true;
				case "SpinUpArrow":
					context.SetImage(style.GlyphSet.GetColored(StyleGlyph.SmallArrowUp, (spinUpButton.IsEnabledInHierarchy() ? (spinUpButton.IsAutoSized() ? colorSet[StyleColor.ButtonPressedGlyph] : (spinUpButton.IsLayoutRequested() ? colorSet[StyleColor.ButtonHotGlyph] : colorSet[StyleColor.ButtonGlyph])) : colorSet[StyleColor.GlyphDisabled]), false));
					return true;
				case "SpinDownButton":
					if (spinDownButton.IsEnabledInHierarchy())
					{
						if (spinDownButton.IsAutoSized())
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
						else if (spinDownButton.IsLayoutRequested())
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
						else
							context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					else
						context.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
					return true;
				case "SpinDownArrow":
					context.SetImage(style.GlyphSet.GetColored(StyleGlyph.SmallArrowDown, (spinDownButton.IsEnabledInHierarchy() ? (spinDownButton.IsAutoSized() ? colorSet[StyleColor.ButtonPressedGlyph] : (spinDownButton.IsLayoutRequested() ? colorSet[StyleColor.ButtonHotGlyph] : colorSet[StyleColor.ButtonGlyph])) : colorSet[StyleColor.GlyphDisabled]), false));
					return true;
			}
			return false;
		}

		/// <summary>
		/// Layout path using the panel's input style set; spin parts are styled only while the spin
		/// panel is visible.
		/// </summary>
		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			InputStyle style = styles.GetInputStyle();
			StyleOverrides overrides = this.GetInputComponent().Style;
			this.SetStyle(overrides.ApplyLayout(this, styles.GetCoreStyle(XCoreStyles.TopAlignedContents)));
			this.boxElement.SetStyle(styles.GetCoreStyle(XCoreStyles.BoxElement));
			if (spinPanel.IsVisible())
			{
				this.spinPanel.SetStyle(styles.GetElementStyle(XElementStyles.SpinPanel));
				// A width of -1 is set on each spin button before its style is applied.
				this.spinUpButton.SetWidth(-1);
				this.spinUpButton.SetStyle(styles.GetElementStyle(XElementStyles.SpinUpButton));
				this.spinDownButton.SetWidth(-1);
				this.spinDownButton.SetStyle(styles.GetElementStyle(XElementStyles.SpinDownButton));
				this.spinUpArrow.SetStyle(styles.GetElementStyle(XElementStyles.SpinUpArrow));
				this.spinUpArrow.SetSize(spinUpArrow.GetStyle().ExpandSize(style.GlyphSet.GetSize(StyleGlyph.SmallArrowUp)));
				this.spinDownArrow.SetStyle(styles.GetElementStyle(XElementStyles.SpinDownArrow));
				this.spinDownArrow.SetSize(spinDownArrow.GetStyle().ExpandSize(style.GlyphSet.GetSize(StyleGlyph.SmallArrowDown)));
			}
			BoxStyle textStyle = overrides.ApplyFontAndUnderline(styles.GetElementStyle(XElementStyles.UpDownTextBox), true);
			// Maps text alignment: Left is Near, Center is Center, Right is Far. Any other value
			// leaves the style's own alignment.
			switch (this.Alignment())
			{
				case HorizontalAlignment.Left:
					textStyle.HorizontalAlign = BoxAlignment.Near;
					break;
				case HorizontalAlignment.Center:
					textStyle.HorizontalAlign = BoxAlignment.Center;
					break;
				case HorizontalAlignment.Right:
					textStyle.HorizontalAlign = BoxAlignment.Far;
					break;
			}
			this.textElement.SetStyle(textStyle);
		}

		/// <summary>
		/// Style path using a core style context. The text element gets a style with or without
		/// room for spin buttons depending on spin visibility, and its content is always
		/// top-aligned.
		/// </summary>
		internal override void ApplyStyle(CoreStyleContext A_0)
		{
			StyleOverrides overrides = GetInputComponent().Style;
			this.SetStyle(overrides.ApplyToAllStyles(A_0.GetStyle(CoreStyles.TopAlignedElement)));
			this.GetPadding();
			this.boxElement.SetStyle(A_0.GetStyle(CoreStyles.UpDownTextBox).CloneStyle());
			// Text alignment is changed on a clone so the component's shared overrides stay
			// untouched.
			StyleOverrides textOverrides = overrides.Clone();
			textOverrides.VerticalAlignment = InputContentAlignment.Near;
			switch (this.Alignment())
			{
				case HorizontalAlignment.Left:
					textOverrides.HorizontalAlignment = InputContentAlignment.Near;
					break;
				case HorizontalAlignment.Center:
					textOverrides.HorizontalAlignment = InputContentAlignment.Center;
					break;
				case HorizontalAlignment.Right:
					textOverrides.HorizontalAlignment = InputContentAlignment.Far;
					break;
			}

			if (!spinPanel.IsVisible())
				textElement.SetStyle(textOverrides.ApplyToAllStyles(A_0.GetStyle(CoreStyles.UpDownTextBoxElementNoUpDown)));
			else
			{
				textElement.SetStyle(textOverrides.ApplyToAllStyles(A_0.GetStyle(CoreStyles.UpDownTextBoxElement)));
				spinPanel.SetStyle(A_0.GetStyle(CoreStyles.OuterElement));
				spinUpButton.SetStyle(A_0.GetStyle(CoreStyles.SpinUpButton).CloneStyle());
				spinUpButton.GetStyle().HotStyle.BackImage = A_0.SpinUpImage();
				spinUpButton.GetStyle().PressedStyle.BackImage = A_0.SpinUpPressedImage();
				// Each spin button is sized from its image, and each arrow from its back image, so
				// every image is drawn at its natural size.
				spinUpButton.SetSize(A_0.SpinUpImage().Size);
				spinDownButton.SetStyle(A_0.GetStyle(CoreStyles.SpinDownButton).CloneStyle());
				spinDownButton.GetStyle().HotStyle.BackImage = A_0.SpinDownImage();
				spinDownButton.GetStyle().PressedStyle.BackImage = A_0.SpinDownPressedImage();
				spinDownButton.SetSize(A_0.SpinDownImage().Size);
				spinUpArrow.SetStyle(A_0.GetStyle(CoreStyles.SpinUpArrow));
				spinUpArrow.SetSize(spinUpArrow.GetStyle().BackImage.Size);
				spinDownArrow.SetStyle(A_0.GetStyle(CoreStyles.SpinDownArrow));
				spinDownArrow.SetSize(spinDownArrow.GetStyle().BackImage.Size);
			}
		}

		/// <summary>
		/// Spin button heights are unfixed before the base layout and then set explicitly
		/// afterwards, so the two buttons split the spin panel between them.
		/// </summary>
		protected override void RenderChildren(Graphics g)
		{
			if (spinPanel.IsVisible())
			{
				this.spinUpButton.SetFlag(StateFlags.HeightFixed, false);
				this.spinDownButton.SetFlag(StateFlags.HeightFixed, false);
				this.spinPanel.SetFlag(StateFlags.HeightFixed, true);
			}
			base.RenderChildren(g);
			if (spinPanel.IsVisible())
			{
				int height;
				// With a custom style, the box height minus box and panel insets and one more
				// pixel is split so the up button gets the extra pixel. For example, 19 gives up
				// 10 and down 9.
				if (this.HasCustomStyle())
				{
					height = this.boxElement.GetHeight();
					height = this.boxElement.GetStyle().ShrinkHeight(height);
					this.spinPanel.SetHeight(height);
					height = this.spinPanel.GetStyle().ShrinkHeight(height) - 1;
					this.spinUpButton.SetHeight(height - (height >> 1));
					this.spinDownButton.SetHeight(height >> 1);
				}
				else
				{
					// Without a custom style, each button gets half of the panel height rounded
					// down; for example, 21 gives 10 each.
					height = this.spinPanel.GetHeight() >> 1;
					this.spinDownButton.SetHeight(height);
					this.spinUpButton.SetHeight(height);
				}
			}
		}
		#endregion

		#region Misc

		/// <summary>
		/// With a custom style only a repaint is needed. Otherwise the default style images are
		/// swapped between hot and normal, based on hover or focus, before repainting.
		/// </summary>
		internal override void UpdateStyle()
		{
			if (this.HasCustomStyle())
			{
				this.Invalidate();
				return;
			}
			C1InputPanel panel = this.GetInputComponent().InputPanel;
			// Does nothing until the editor sits on a panel and the text element has been styled.
			if (panel == null || this.textElement.GetStyle() == null)
				return;
			CoreStyleContext context = panel.XInputPanel.GetDefaultStyleSet();
			BoxStyle boxStyle = context.GetStyle(CoreStyles.UpDownTextBox);
			bool spinVisible = this.spinPanel.IsVisible();
			if (boxElement.IsLayoutRequested() || this.IsTextFocused())
			{
				boxElement.GetStyle().BackImage = boxStyle.HotStyle.BackImage;
				boxElement.GetStyle().FillBrush = boxStyle.HotStyle.FillBrush;
				textElement.GetStyle().FillBrush = boxStyle.HotStyle.FillBrush;
				if (spinVisible)
				{
					spinUpButton.GetStyle().BackImage = context.SpinUpHotImage();
					spinDownButton.GetStyle().BackImage = context.SpinDownHotImage();
				}
			}
			else
			{
				boxElement.GetStyle().BackImage = boxStyle.BackImage;
				boxElement.GetStyle().FillBrush = boxStyle.FillBrush;
				textElement.GetStyle().FillBrush = boxStyle.FillBrush;
				if (spinVisible)
				{
					spinUpButton.GetStyle().BackImage = (Image)null;
					spinDownButton.GetStyle().BackImage = (Image)null;
				}
			}
			this.Invalidate();
		}

		protected override void OnStateChanged(StateFlags oldFlags)
		{
			// Repaints only when the enabled state actually flipped; the null check covers calls
			// made before GetColor has created the child elements.
			if (textElement != null && IsElementEnabled() ^ ((oldFlags & StateFlags.Enabled) == StateFlags.Enabled))
				Invalidate();
		}
		/// <summary>
		/// Commits the active segment first, so its typed digits are part of the value being
		/// validated. Validation runs only when there is an uncommitted edit or an earlier
		/// validation was cancelled. Cancelling keeps the pending flag so validation runs again
		/// later, and success commits the edit.
		/// </summary>
		public override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			this.DeactivateSegment(true);
			if (timeState.hasPendingEdit || this.IsValidationPending())
			{
				this.SetValidationPending(false);
				base.OnValidating(e);
				if (e.Cancel)
				{
					this.SetValidationPending(true);
				}
				else if (timeState.hasPendingEdit)
				{
					this.CommitValue();
				}
			}
		}

		public override bool OnProcessKey(Keys keyData)
		{
			// When the text box is editable, arrow, Delete, Home and End keys are claimed here so
			// that OnTextBoxKeyDown receives them for segment navigation.
			if (!IsTextBoxReadOnly())
			{
				switch (keyData)
				{
					case Keys.Up:
					case Keys.Down:
					case Keys.Left:
					case Keys.Right:
					case Keys.Delete:
					case Keys.Home:
					case Keys.End:
						return true;
				}
			}
			// Return and Escape are claimed only while an edit is pending, so they commit or
			// revert the edit instead of acting on the surrounding form.
			if (IsTextFocused() && timeState.hasPendingEdit)
			{
				if (keyData == Keys.Return || keyData == Keys.Escape)
					return true;
			}
			return base.OnProcessKey(keyData);
		}
		public override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			textElement.EditBox.Focus();
		}
		/// <summary>
		/// Wheel input: a negative Delta steps the active segment down and a positive Delta steps
		/// it up. Returns whether a step was made.
		/// </summary>
		internal override bool HandleMouseDown(MouseEventArgs e)
		{
			if (e.Delta < 0)
				return StepDown();
			if (e.Delta > 0)
				return StepUp();
			return false;
		}
		/// <summary>
		/// Rebuilding also re-reads the current culture and clears the active segment.
		/// </summary>
		internal override void OnFocusLost()
		{
			BuildSegments();
		}
		#endregion

		#region spin button events
		private InputTimePicker Picker()
		{
			return (InputTimePicker)GetInputComponent();
		}
		/// <summary>
		/// Raises SpinButtonClick with +1. Only when no handler sets Handled and focus can be
		/// obtained does the active segment step up. SpinDown does the same with -1.
		/// </summary>
		internal void SpinUp()
		{
			SpinButtonClickEventArgs e = new SpinButtonClickEventArgs(1);
			Picker().RaiseSpinButtonClick(e);
			if (!e.Handled)
			{
				if (this.TryEnsureFocus(false))
					this.StepUp();
			}
		}
		internal void SpinDown()
		{
			SpinButtonClickEventArgs e = new SpinButtonClickEventArgs(-1);
			Picker().RaiseSpinButtonClick(e);
			if (!e.Handled)
			{
				if (this.TryEnsureFocus(false))
					this.StepDown();
			}
		}
		#endregion

		#region utilities

		/// <summary>
		/// Steps the active segment, selecting the first editable segment if none is active. When
		/// the value was null, the first step only fills in the current time and does not also
		/// increment. Returns false only when the text box is read-only.
		/// </summary>
		private bool StepUp()
		{
			bool result = false;
			if (!IsTextBoxReadOnly())
			{
				bool startedFromNull = BeginEditFromNull();
				if (activeSegment == null)
					SelectFirstSegment();
				if (!startedFromNull && activeSegment != null)
					activeSegment.IncrementValue();
				this.UpdateText(TextUpdateKind.ValueChanged);
				result = true;
			}
			return result;
		}
		private bool StepDown()
		{
			bool result = false;
			if (!IsTextBoxReadOnly())
			{
				bool startedFromNull = BeginEditFromNull();
				if (activeSegment == null)
					SelectFirstSegment();
				if (!startedFromNull && activeSegment != null)
					activeSegment.DecrementValue();
				this.UpdateText(TextUpdateKind.ValueChanged);
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Copies the edited state into the committed fields. The text is then redrawn as TextOnly,
		/// so no further ValueChanged is raised.
		/// </summary>
		private void CommitValue()
		{
			this.SetValueNull(timeState.isNull);
			this.currentValue = this.timeState.GetValue();
			this.timeState.hasPendingEdit = false;
			this.UpdateText(TextUpdateKind.TextOnly);
			this.GetInputComponent().RaiseChangeCommitted();
		}
		/// <summary>
		/// Reloads the committed value, which also clears hasPendingEdit, and then raises the
		/// cancel event.
		/// </summary>
		private void RevertValue()
		{
			this.LoadValue();
			this.GetInputComponent().RaiseChangeCanceled();
			this.TextBox().SelectAll();
		}
		/// <summary>
		/// Finds the date to pair with the time. If the BoundValue binding shares its data source
		/// and member with a date picker on the same panel, that picker's date is used, or today's
		/// date if the picker is null. Otherwise the bound current item's date is used when it is a
		/// DateTime, and 0001-01-01 in all other cases.
		/// </summary>
		private DateTime GetBoundDate()
		{
			object dataSource = null;
			string dataMember = null;
			foreach (Binding binding in this.GetInputComponent().DataBindings)
			{
				if (binding.PropertyName == "BoundValue" && binding.IsBinding)
				{
					dataSource = binding.DataSource;
					dataMember = binding.BindingMemberInfo.BindingMember;
					break;
				}
			}
			if (dataSource != null && dataMember != null)
			{
				C1InputPanel panel = GetInputComponent().InputPanel;
				if (panel != null)
				{
					for (int index = 0; index < panel.Items.Count; index++)
					{
						InputDatePicker datePicker = panel.Items[index] as InputDatePicker;
						if (datePicker != null)
						{
							bool linked = false;
							foreach (Binding dateBinding in datePicker.DataBindings)
							{
								if (dateBinding.IsBinding)
								{
									if (dateBinding.PropertyName == "BoundValue" || dateBinding.PropertyName == "Value")
									{
										object dateSource = dateBinding.DataSource;
										string dateMember = dateBinding.BindingMemberInfo.BindingMember;
										if (Object.ReferenceEquals(dateSource, dataSource) && dateMember == dataMember)
										{
											linked = true;
											break;
										}
									}
								}
							}
							if (linked)
							{
								if (datePicker.ValueIsNull)
									return DateTime.Now.Date;
								return datePicker.XInputDatePicker.GetEffectiveDate();
							}
						}
					}
					// No date picker shares the binding, so the binding manager's current item is
					// read directly.
					BindingManagerBase manager = panel.BindingContext[dataSource, dataMember];
					if (manager != null && manager.Position >= 0 && manager.Current is DateTime)
						return ((DateTime)manager.Current).Date;
				}
			}
			return new DateTime(1, 1, 1, 0, 0, 0, 0);
		}
		/// <summary>
		/// Typing or stepping into an empty editor first fills it with the current time and marks
		/// the edit pending. Returns true only when that happened, so callers can skip their own
		/// step.
		/// </summary>
		private bool BeginEditFromNull()
		{
			bool result = false;
			if (timeState.isNull && !IsTextBoxReadOnly())
			{
				timeState.SetTime(DateTime.Now);
				timeState.isNull = false;
				timeState.hasPendingEdit = true;
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Replaces the edit state with the committed value; TimeState.SetValue also clears
		/// hasPendingEdit.
		/// </summary>
		private void LoadValue()
		{
			timeState.SetValue(currentValue, this.IsValueNull());
			this.UpdateText(TextUpdateKind.ValueChanged);
		}
		/// <summary>
		/// Rebuilds the text from the segments, which also refreshes each segment's startIndex and
		/// length. A_0 is stored only while the text is loaded, so the text-changed handler can
		/// tell this programmatic update from user input. The active segment's range is then
		/// selected.
		/// </summary>
		private void UpdateText(TextUpdateKind A_0)
		{
			if (timeState.isNull)
			{
				this.textUpdateKind = A_0;
				this.textElement.LoadImage(string.Empty);
				this.textUpdateKind = TextUpdateKind.User;
			}
			else
			{
				StringBuilder text = new StringBuilder();
				for (int index = 0; index < this.segments.Count; index++)
					this.segments[index].AppendTo(text);
				this.textUpdateKind = A_0;
				this.textElement.LoadImage(text.ToString());
				this.textUpdateKind = TextUpdateKind.User;
				if (this.activeSegment != null)
				{
					this.TextBox().Select(this.activeSegment.startIndex, this.activeSegment.length);
				}
				else
				{
					this.TextBox().Select(0, 0);
				}
			}
		}
		/// <summary>
		/// Parses the format into segments. An empty format or "t" becomes the culture's short time
		/// pattern, and "T" the long one. Runs of h, H, m, s and t become field segments; ':'
		/// becomes the culture separator. Everything else is collected into literals, where quotes
		/// and backslashes escape characters. For example, "h:mm tt" gives hour, separator,
		/// two-digit minute, literal " ", and full AM/PM designator.
		/// </summary>
		private void BuildSegments()
		{
			// The culture is re-read before RaisePrepareTimeFormat, which can change format, so
			// handlers see current settings.
			this.timeState.SetCulture(System.Globalization.CultureInfo.CurrentCulture);
			this.Picker().RaisePrepareTimeFormat();
			string pattern = this.format;
			if (pattern.Length == 0 || pattern == "t")
				pattern = this.timeState.DateTimeFormat().ShortTimePattern;
			else if (pattern == "T")
				pattern = this.timeState.DateTimeFormat().LongTimePattern;
			this.segments.Clear();
			StringBuilder remaining = new StringBuilder(pattern);
			StringBuilder literal = new StringBuilder(30);
			FieldSegment segment;
			int remainingLength = remaining.Length;
			while (remainingLength > 0)
			{
				// A '%' directly before 't' or 'T' is dropped, so "%t" is parsed as a one-letter
				// AM/PM field.
				if (remaining[0] == '%' && remainingLength > 1)
				{
					if (remaining[1] == 't' || remaining[1] == 'T')
					{
						remaining.Remove(0, 1);
						remainingLength--;
					}
				}
				int count = 1;
				switch (remaining[0])
				{
					case 'h':
						while (count < remainingLength && remaining[count] == 'h')
							count++;
						// Lower-case h gives a 12-hour field and upper-case H a 24-hour field; two
						// or more letters request two-digit output.
						segment = new HourSegment(false, count > 1);
						break;
					case 'H':
						while (count < remainingLength && remaining[count] == 'H')
							count++;
						segment = new HourSegment(true, count > 1);
						break;
					case 'm':
						while (count < remainingLength && remaining[count] == 'm')
							count++;
						segment = new MinuteSegment(count > 1);
						break;
					case 's':
						while (count < remainingLength && remaining[count] == 's')
							count++;
						segment = new SecondSegment(count > 1);
						break;
					case 't':
						while (count < remainingLength && remaining[count] == 't')
							count++;
						// A single t shows only the first designator character, while tt or more
						// shows the whole designator.
						segment = new AmPmSegment(count == 1);
						break;
					case ':':
						segment = new TimeSeparatorSegment();
						break;
					default:
						// The literal runs until the next field letter, ':' or '%', though the
						// first character is always taken so the loop advances.
						literal.Length = 0;
						count = 0;
						while (count < remainingLength)
						{
							char ch = remaining[count];
							if (count > 0 && (ch == 'h' || ch == 'H' || ch == 'm' || ch == 's' || ch == 't' || ch == ':' || ch == '%'))
								break;
							count++;
							if (ch == '\\' && count < remainingLength)
							{
								literal.Append(remaining[count]);
								count++;
								continue;
							}
							if (ch == '"')
							{
								while (count < remainingLength && remaining[count] != '"')
									literal.Append(remaining[count++]);
								if (count < remainingLength)
									count++;
								continue;
							}
							if (ch == '\'')
							{
								while (count < remainingLength && remaining[count] != '\'')
									literal.Append(remaining[count++]);
								if (count < remainingLength)
									count++;
								continue;
							}
							literal.Append(ch);
						}
						segment = new LiteralSegment(literal.ToString());
						break;
				}
				// Every segment shares the editor's TimeState, so a commit in one segment is seen
				// by all the others.
				segment.timeState = this.timeState;
				this.segments.Add(segment);
				remaining.Remove(0, count);
				remainingLength -= count;
			}
			this.activeSegmentIndex = -1;
			this.activeSegment = null;
			this.UpdateText(TextUpdateKind.TextOnly);
		}
		/// <summary>
		/// A_0 chooses whether the segment's typed value is committed into timeState or discarded
		/// when it loses selection.
		/// </summary>
		private void DeactivateSegment(bool A_0)
		{
			if (activeSegment != null)
			{
				activeSegment.Deactivate(A_0);
				activeSegment = null;
			}
		}
		/// <summary>
		/// Activates the first active segment, skipping literals and separators. If there is none,
		/// it leaves nothing active.
		/// </summary>
		private void SelectFirstSegment()
		{
			for (int index = 0; index < segments.Count; index++)
			{
				activeSegment = segments[index];
				if (activeSegment.IsActive())
				{
					activeSegmentIndex = index;
					activeSegment.Activate();
					return;
				}
			}
			activeSegmentIndex = -1;
			activeSegment = null;
		}
		private void SelectLastSegment()
		{
			for (int index = segments.Count - 1; index >= 0; index--)
			{
				activeSegment = segments[index];
				if (activeSegment.IsActive())
				{
					activeSegmentIndex = index;
					activeSegment.Activate();
					return;
				}
			}
			activeSegmentIndex = -1;
			activeSegment = null;
		}
		/// <summary>
		/// Moves to the next active segment after the current one. At the end, A_0 wraps to the
		/// first segment, and with nothing active A_0 selects the last segment. Without A_0 the
		/// selection stays unchanged.
		/// </summary>
		private void SelectNextSegment(bool A_0)
		{
			if (activeSegment != null)
			{
				for (int index = activeSegmentIndex + 1; index < segments.Count; index++)
				{
					if (segments[index].IsActive())
					{
						DeactivateSegment(true);
						activeSegment = segments[index];
						activeSegmentIndex = index;
						activeSegment.Activate();
						return;
					}
				}
			}
			if (A_0)
			{
				if (activeSegment != null)
				{
					DeactivateSegment(true);
					this.SelectFirstSegment();
				}
				else
					this.SelectLastSegment();
			}
		}
		/// <summary>
		/// Mirror of SelectNextSegment: moves left, wraps to the last segment at the start, and
		/// selects the first segment when nothing is active.
		/// </summary>
		private void SelectPreviousSegment(bool A_0)
		{
			if (activeSegment != null)
			{
				for (int index = activeSegmentIndex - 1; index >= 0; index--)
				{
					if (segments[index].IsActive())
					{
						DeactivateSegment(true);
						activeSegment = segments[index];
						activeSegmentIndex = index;
						activeSegment.Activate();
						return;
					}
				}
			}
			if (A_0)
			{
				if (activeSegment != null)
				{
					DeactivateSegment(true);
					this.SelectLastSegment();
				}
				else
					this.SelectFirstSegment();
			}
		}
		/// <summary>
		/// Picks the first active segment whose end offset is at or past A_0. For "9:05 AM", caret
		/// 3 passes hour (end 1) and the separator (end 2) and lands in minute (end 4). Clicking
		/// the already active segment keeps its typed state.
		/// </summary>
		private void SelectSegmentAt(int A_0)
		{
			int position = 0;
			for (int index = 0; index < segments.Count; index++)
			{
				FieldSegment segment = segments[index];
				position += segment.length;
				if (A_0 <= position && segment.IsActive())
				{
					if (Object.ReferenceEquals(segment, activeSegment))
						break;
					DeactivateSegment(true);
					activeSegment = segment;
					activeSegmentIndex = index;
					activeSegment.Activate();
					break;
				}
			}
			this.UpdateText(TextUpdateKind.TextOnly);
		}

		/// <summary>
		/// Raises Validating; a cancel marks validation pending and stops. Otherwise, if A_0 is
		/// set, the edit is committed, and Validated is raised whether or not A_0 committed
		/// anything.
		/// </summary>
		private void CommitEdit(bool A_0)
		{
			this.SetValidationPending(false);
			System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs(false);
			this.GetInputComponent().RaiseValidating(args);
			if (args.Cancel)
			{
				this.SetValidationPending(true);
				return;
			}
			if (A_0)
			{
				this.CommitValue();
				this.TextBox().SelectAll();
			}
			this.GetInputComponent().RaiseValidated(EventArgs.Empty);
		}
		#endregion

		#region event handlers

		private void OnSpinUpClick(object A_0, EventArgs A_1)
		{
			SpinButtonClickEventArgs e = new SpinButtonClickEventArgs(1);
			Picker().RaiseSpinButtonClick(e);
			if (!e.Handled)
			{
				if (this.TryEnsureFocus(false))
					this.StepUp();
			}
		}
		private void OnSpinDownClick(object A_0, EventArgs A_1)
		{
			SpinButtonClickEventArgs e = new SpinButtonClickEventArgs(-1);
			Picker().RaiseSpinButtonClick(e);
			if (!e.Handled)
			{
				if (this.TryEnsureFocus(false))
					this.StepDown();
			}
		}
		private void OnTextBoxClick(object sender, EventArgs e)
		{
			this.GetInputComponent().RaiseClick(true);
		}
		private void OnTextBoxDoubleClick(object sender, EventArgs e)
		{
			this.GetInputComponent().RaiseDoubleClick(true);
		}
		/// <summary>
		/// The component's TextChanged is raised for every change. User edits such as a paste are
		/// parsed: empty text means null, parseable text becomes the value (pending while focused),
		/// and anything else is overwritten by re-rendering the segments. Programmatic updates of
		/// kind ValueChanged raise ValueChanged.
		/// </summary>
		private void OnTextBoxTextChanged(object sender, EventArgs e)
		{
			this.GetInputComponent().RaiseTextChanged();

			if (this.textUpdateKind == TextUpdateKind.User)
			{
				string text = this.TextBox().Text;
				if (text.Length == 0)
				{
					if (!this.IsTextFocused())
						SetNullValue(true);
					else
					{
						this.DeactivateSegment(false);
						this.timeState.isNull = true;
						this.timeState.hasPendingEdit = true;
						Picker().RaiseValueChanged();
					}
					return;
				}
				DateTime parsed;
				// NoCurrentDateDefault means text without a date parses onto 0001-01-01, keeping
				// the value date-free.
				if (DateTime.TryParse(text, DateTimeFormat(), DateTimeStyles.NoCurrentDateDefault, out parsed))
				{
					if (!IsTextFocused())
						Value = parsed;
					else
					{
						this.DeactivateSegment(false);
						this.timeState.SetValue(parsed, false);
						this.timeState.hasPendingEdit = true;
						this.Picker().RaiseValueChanged();
						this.TextBox().SelectAll();
					}
				}
				else
				{
					this.UpdateText(TextUpdateKind.TextOnly);
				}
				return;
			}
			if (this.textUpdateKind == TextUpdateKind.ValueChanged)
				this.Picker().RaiseValueChanged();
		}
		private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			GetInputComponent().RaiseKeyDown(e);
			if (!e.Handled)
			{
				switch (e.KeyData)
				{
					// Return commits the segment and then, if an edit is pending, validates and
					// commits it. The key is always marked handled.
					case Keys.Return:
						this.DeactivateSegment(true);
						if (timeState.hasPendingEdit)
							this.CommitEdit(true);
						e.Handled = true;
						break;
					// Escape discards the segment and pending edit. If an earlier validation was
					// cancelled, it reruns validation on the restored value without committing.
					case Keys.Escape:
						this.DeactivateSegment(false);
						if (timeState.hasPendingEdit)
						{
							this.RevertValue();
							if (IsValidationPending())
							{
								this.CommitEdit(false);
							}
						}
						e.Handled = true;
						break;
					case Keys.A | Keys.Control /* Ctrl + A */:
						this.DeactivateSegment(true);
						this.TextBox().SelectAll();
						e.Handled = true;
						break;
					case Keys.Up:
						this.StepUp();
						e.Handled = true;
						break;
					case Keys.Down:
						this.StepDown();
						e.Handled = true;
						break;
					// Left and Right move between editable segments with wrap-around and redraw so
					// the new segment is selected.
					case Keys.Left:
						if (!IsTextBoxReadOnly())
						{
							this.SelectPreviousSegment(true);
							this.UpdateText(TextUpdateKind.ValueChanged);
							e.Handled = true;
						}
						break;
					case Keys.Right:
						if (!IsTextBoxReadOnly())
						{
							this.SelectNextSegment(true);
							this.UpdateText(TextUpdateKind.ValueChanged);
							e.Handled = true;
						}
						break;
					// Home and End jump to the first or last editable segment, first filling in
					// the current time if the value is null.
					case Keys.Home:
						if (!IsTextBoxReadOnly())
						{
							this.DeactivateSegment(true);
							this.BeginEditFromNull();
							this.SelectFirstSegment();
							this.UpdateText(TextUpdateKind.ValueChanged);
							e.Handled = true;
						}
						break;
					case Keys.End:
						if (!IsTextBoxReadOnly())
						{
							this.DeactivateSegment(true);
							this.BeginEditFromNull();
							this.SelectLastSegment();
							this.UpdateText(TextUpdateKind.ValueChanged);
							e.Handled = true;
						}
						break;
					// Delete clears the value only when the whole text is selected from position
					// 0. The key is always swallowed so no character is ever deleted directly.
					case Keys.Delete:
						if (!IsTextBoxReadOnly() && this.TextBox().SelectionStart == 0)
						{
							int textLength = this.TextBox().Text.Length;
							if (textLength > 0 && this.TextBox().SelectionLength == textLength)
							{
								this.DeactivateSegment(false);
								this.timeState.isNull = true;
								this.timeState.hasPendingEdit = true;
								this.UpdateText(TextUpdateKind.ValueChanged);
							}
						}
						e.Handled = true;
						break;
				}
			}
		}
		/// <summary>
		/// Enter (13), Escape (27) and Ctrl+A (1) characters are swallowed because OnTextBoxKeyDown
		/// already handled them. Ctrl+C (3) passes through for copying. Other characters go to the
		/// active segment.
		/// </summary>
		private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			GetInputComponent().RaiseKeyPress(e);
			if (!e.Handled)
			{
				int keyChar = e.KeyChar;
				switch (keyChar)
				{
					case 13:
						e.Handled = true;
						break;
					case 27:
						e.Handled = true;
						break;
					case 3:
						break;
					case 1:
						e.Handled = true;
						break;
					default:
						if (!IsTextBoxReadOnly())
						{
							// Control characters do not start editing an empty value.
							if (!(timeState.isNull && char.IsControl(e.KeyChar)))
							{
								BeginEditFromNull();
								if (activeSegment == null)
									SelectFirstSegment();
								if (activeSegment != null)
								{

									SegmentKeyResult result = activeSegment.ProcessKeyPress(e);
									// Accepted keeps the digit in the segment, while Completed
									// also moves on; SelectNextSegment commits the finished
									// segment into timeState.
									if (result == SegmentKeyResult.Accepted)
									{
										timeState.hasPendingEdit = true;
										e.Handled = true;
									}
									else if (result == SegmentKeyResult.Completed)
									{
										timeState.hasPendingEdit = true;
										SelectNextSegment(false);
										e.Handled = true;
									}
									else
									{
										// Backspace that the segment rejects is swallowed; other
										// control characters pass to the text box.
										if (char.IsControl(e.KeyChar)) 
										{
											if (keyChar == 8)
												e.Handled = true;
											break;
										}
										// A printable character the segment rejects jumps ahead
										// when the next segment accepts it, so typing ':' after
										// "9" moves to the minutes.
										if (activeSegmentIndex + 1 < segments.Count)
										{
											var nextSegment = segments[activeSegmentIndex + 1];
											if (nextSegment.AcceptsChar(e.KeyChar))
											{
												this.SelectNextSegment(false);
												e.Handled = true;
											}
										}
									}
								}
								this.UpdateText(TextUpdateKind.ValueChanged);
							}
						}
						break;
				}
			}
		}
		private void OnTextBoxKeyUp(object sender, KeyEventArgs e)
		{
			GetInputComponent().RaiseKeyUp(e);
		}

		/// <summary>
		/// Skips focus handling while IsFlag1 is set or when TryFocusPanel takes over. On a
		/// mouse-driven focus, select-all is deferred to mouse up so the click does not undo it.
		/// </summary>
		private void OnTextBoxGotFocus(object sender, EventArgs e)
		{
			if (IsFlag1() || TryFocusPanel())
				return;
			if (!IsTextFocused())
			{
				SetTextFocused(true);
				UpdateStyle();
				this.GetInputComponent().RaiseGotFocus();
			}
			if (IsPressed())
			{
				this.SetSelectAllOnMouseUp(true);
			}
			else
			{
				if (!InputUtil.IsMouseDownInControl(TextBox()))
					TextBox().SelectAll();
				else
					SetSelectAllOnMouseUp(true);
			}
		}
		/// <summary>
		/// Commits the active segment, clears the selection, and raises LostFocus only on a real
		/// change of focus.
		/// </summary>
		private void OnTextBoxLostFocus(object sender, EventArgs e)
		{
			DeactivateSegment(true);
			TextBox().Select(0, 0);
			if (IsTextFocused())
			{
				SetTextFocused(false);
				this.UpdateStyle();
				this.GetInputComponent().RaiseLostFocus();
			}
		}
		/// <summary>
		/// A double click selects everything, filling in the current time if the value was null. A
		/// single left click activates the segment under the caret, unless a select-all is waiting
		/// for mouse up.
		/// </summary>
		private void OnTextBoxMouseDown(object sender, MouseEventArgs e)
		{
			MouseDownHandler(e, TextBox());
			SetWholeTextSelected(false);
			if (e.Button == MouseButtons.Left)
			{
				SetEditorMousePressed(true);
				if (!IsSelectAllOnMouseUp())
				{
					if (e.Clicks > 1)
					{
						DeactivateSegment(true);
						if (this.BeginEditFromNull())
							UpdateText(TextUpdateKind.ValueChanged);
						this.TextBox().SelectAll();
						SetWholeTextSelected(true);
						return;
					}
					if (!this.timeState.isNull)
						SelectSegmentAt(this.TextBox().SelectionStart);
				}
			}
		}
		private void OnTextBoxMouseMove(object sender, MouseEventArgs e)
		{
			MouseMoveHandler(e, TextBox());
		}
		/// <summary>
		/// Finishes a left click by selecting all text if requested, or by redrawing so the active
		/// segment's range is selected again.
		/// </summary>
		private void OnTextBoxMouseUp(object sender, MouseEventArgs e)
		{
			MouseUpHandler(e, TextBox());
			if (IsEditorMousePressed() && e.Button == MouseButtons.Left)
			{
				SetEditorMousePressed(false);
				if (this.IsSelectAllOnMouseUp() || IsWholeTextSelected())
				{
					TextBox().SelectAll();
					SetWholeTextSelected(false);
				}
				else if (!this.timeState.isNull)
					this.UpdateText(TextUpdateKind.TextOnly);
			}
			SetSelectAllOnMouseUp(false);
		}

		#endregion

		#region nested types

		/// <summary>
		/// Holds the edited hour, minute and second, the culture format data, and the null and
		/// pending-edit flags shared by the editor and all segments.
		/// </summary>
		private class TimeState
		{
			private System.Globalization.TextInfo textInfo;
			private System.Globalization.DateTimeFormatInfo dateTimeFormat;
			/// <summary>
			/// Last value passed to SetTime; base Commit falls back to it when the fields do not
			/// form a valid time.
			/// </summary>
			internal System.DateTime lastValue;
			internal int hour;
			internal int minute;
			internal int second;
			internal bool isNull;
			internal bool hasPendingEdit;

			internal TimeState()
			{
				SetCulture(System.Globalization.CultureInfo.CurrentCulture);
				SetValue(System.DateTime.MinValue, true);
			}
			internal System.Globalization.TextInfo TextInfo()
			{
				return textInfo;
			}
			internal System.Globalization.DateTimeFormatInfo DateTimeFormat()
			{
				return dateTimeFormat;
			}
			internal void SetCulture(System.Globalization.CultureInfo value)
			{
				textInfo = value.TextInfo;
				// The format info is cloned so it can be kept and read without depending on the
				// culture object afterwards.
				dateTimeFormat = (System.Globalization.DateTimeFormatInfo)value.DateTimeFormat.Clone();
			}
			internal void SetValue(System.DateTime A_0, bool A_1)
			{
				this.SetTime(A_0);
				isNull = A_1;
				hasPendingEdit = false;
			}
			internal void SetTime(System.DateTime value)
			{
				hour = value.Hour;
				minute = value.Minute;
				second = value.Second;
				lastValue = value;
			}
			internal System.DateTime GetValue()
			{
				// A null state returns DateTime.MinValue; otherwise the fields are placed on
				// 0001-01-01. An out-of-range field makes the DateTime constructor throw
				// ArgumentOutOfRangeException.
				return isNull ? System.DateTime.MinValue : new System.DateTime(1, 1, 1, hour, minute, second, 0);
			}
			/// <summary>
			/// Compares two characters exactly or by the culture's upper-case forms.
			/// </summary>
			internal bool CharsEqualIgnoreCase(char A_0, char A_1)
			{
				return A_0 == A_1 || TextInfo().ToUpper(A_0) == TextInfo().ToUpper(A_1);
			}
		}
		/// <summary>
		/// One piece of the rendered time text. AppendTo writes it and records startIndex and
		/// length. Active segments can be selected and edited: each keeps a private value while
		/// selected and writes it to timeState on Commit.
		/// </summary>
		private abstract class FieldSegment
		{
			internal TimeState timeState;
			internal int startIndex;
			internal int length;
			/// <summary>
			/// Flags packed by bit mask: active, selected, modified, typing, fixed-length
			/// (24-hour), two-digit, PM and numeric (one-letter designator).
			/// </summary>
			private System.Collections.Specialized.BitVector32 flags;
			private const int ActiveFlag = 1;
			private const int SelectedFlag = 2;
			private const int ModifiedFlag = 4;
			private const int TypingFlag = 8;
			private const int FixedLengthFlag = 16;
			private const int TwoDigitFlag = 32;
			private const int PmFlag = 64;
			private const int NumericFlag = 128;

			internal abstract void AppendTo(System.Text.StringBuilder builder);
			internal bool IsActive()
			{
				return flags[ActiveFlag];
			}
			internal void SetActive(bool value)
			{
				flags[ActiveFlag] = value;
			}
			internal bool IsSelected()
			{
				return flags[SelectedFlag];
			}
			internal void SetSelected(bool value)
			{
				flags[SelectedFlag] = value;
			}
			internal bool IsModified()
			{
				return flags[ModifiedFlag];
			}
			internal void SetModified(bool value)
			{
				flags[ModifiedFlag] = value;
			}
			internal bool IsTyping()
			{
				return flags[TypingFlag];
			}
			internal void SetTyping(bool value)
			{
				flags[TypingFlag] = value;
			}
			internal bool IsFixedLength()
			{
				return flags[FixedLengthFlag];
			}
			internal void SetFixedLength(bool value)
			{
				flags[FixedLengthFlag] = value;
			}
			internal bool IsTwoDigit()
			{
				return flags[TwoDigitFlag];
			}
			internal void SetTwoDigit(bool value)
			{
				flags[TwoDigitFlag] = value;
			}
			internal bool IsPm()
			{
				return flags[PmFlag];
			}
			internal void SetPm(bool value)
			{
				flags[PmFlag] = value;
			}
			internal bool IsNumeric()
			{
				return flags[NumericFlag];
			}
			internal void SetNumeric(bool value)
			{
				flags[NumericFlag] = value;
			}

			/// <summary>
			/// Selecting a segment clears modified and typing, so the next digit starts a fresh
			/// number.
			/// </summary>
			internal virtual void Activate()
			{
				SetSelected(true);
				SetModified(false);
				SetTyping(false);
			}
			internal void Deactivate(bool A_0)
			{
				if (A_0)
					Commit(true);
				SetSelected(false);
				SetModified(false);
				SetTyping(false);
			}

			/// <summary>
			/// Normalizes timeState after a subclass has written its field. A_0 clears modified; an
			/// invalid combination falls back to lastValue; the typing flag is always cleared.
			/// </summary>
			internal virtual void Commit(bool A_0)
			{
				if (A_0)
					SetModified(false);
				System.DateTime date;
				try
				{
					date = timeState.GetValue();
				}
				catch (System.ArgumentOutOfRangeException)
				{
					date = timeState.lastValue;
				}
				timeState.SetTime(date);
				this.SetTyping(false);
			}
			internal virtual void IncrementValue()
			{
			}
			internal virtual void DecrementValue()
			{
			}
			internal virtual SegmentKeyResult ProcessKeyPress(KeyPressEventArgs e)
			{
				return SegmentKeyResult.NotHandled;
			}
			internal virtual bool AcceptsChar(char value)
			{
				return false;
			}
		}
		private class LiteralSegment : FieldSegment
		{
			private string text;
			internal LiteralSegment(string A_0)
			{
				text = A_0;
			}

			internal override void AppendTo(StringBuilder builder)
			{
				startIndex = builder.Length;
				builder.Append(text);
				length = builder.Length - startIndex;
			}
			/// <summary>
			/// Accepts a character matching the literal's first character, or its first non-space
			/// character when it starts with whitespace. For " - ", '-' is accepted; an
			/// all-whitespace literal accepts nothing.
			/// </summary>
			internal override bool AcceptsChar(char value)
			{
				if (string.IsNullOrEmpty(text))
					return false;
				if (timeState.CharsEqualIgnoreCase(value, text[0]))
					return true;
				if (char.IsWhiteSpace(text, 0))
				{
					int index = 1;
					int count = text.Length;
					for (; index < count && char.IsWhiteSpace(text, index); index++)
					{
					}
					if (index < count && timeState.CharsEqualIgnoreCase(value, text[index]))
						return true;
				}
				return false;
			}
		}
		private class TimeSeparatorSegment : FieldSegment
		{
			internal override void AppendTo(StringBuilder builder)
			{
				startIndex = builder.Length;
				builder.Append(timeState.DateTimeFormat().TimeSeparator);
				length = builder.Length - startIndex;
			}
			internal override bool AcceptsChar(char value)
			{
				string separator = timeState.DateTimeFormat().TimeSeparator;
				return !string.IsNullOrEmpty(separator) && timeState.CharsEqualIgnoreCase(value, separator[0]);
			}
		}
		private class HourSegment : FieldSegment
		{
			private int hour;
			private int displayHour;
			/// <summary>
			/// A_0 selects 24-hour display and A_1 two-digit display.
			/// </summary>
			internal HourSegment(bool A_0, bool A_1)
			{
				SetFixedLength(A_0);
				SetTwoDigit(A_1);
				SetActive(true);
			}
			/// <summary>
			/// In 12-hour mode, maps hour to 1..12 and sets the PM flag. For example, 0 shows 12
			/// AM, 12 shows 12 PM, and 13 shows 1 PM.
			/// </summary>
			private void UpdateDisplayHour()
			{
				if (IsFixedLength())
				{
					displayHour = hour;
				}
				else
				{
					if (hour < 12)
					{
						SetPm(false);
						displayHour = hour;
					}
					else
					{
						SetPm(true);
						displayHour = hour - 12;
					}
					if (displayHour == 0)
						displayHour = 12;
				}
			}

			internal override void AppendTo(StringBuilder builder)
			{
				startIndex = builder.Length;
				if (!IsSelected())
				{
					hour = timeState.hour;
					UpdateDisplayHour();
				}
				// Leading zeros are added only when the segment is not being typed into, so
				// partial input such as "1" stays short.
				if (!IsModified() && IsTwoDigit() && displayHour < 10)
					builder.Append('0');
				builder.Append(displayHour);
				length = builder.Length - startIndex;
			}
			internal override void Activate()
			{
				base.Activate();
				hour = timeState.hour;
				UpdateDisplayHour();
			}
			internal override void Commit(bool A_0)
			{
				if (IsModified())
				{
					timeState.hour = hour;
					base.Commit(A_0);
					hour = timeState.hour;
					UpdateDisplayHour();
				}
			}
			/// <summary>
			/// Wraps 23 to 0 and commits at once, so each spin step updates timeState immediately.
			/// </summary>
			internal override void IncrementValue()
			{
				if (hour < 23)
					hour++;
				else
					hour = 0;
				SetModified(true);
				timeState.hasPendingEdit = true;
				Commit(true);
			}
			internal override void DecrementValue()
			{
				if (hour > 0)
					hour--;
				else
					hour = 23;
				SetModified(true);
				timeState.hasPendingEdit = true;
				Commit(true);
			}
			/// <summary>
			/// Builds the hour digit by digit. In 12-hour mode, at 3 PM, typing "1" gives hour 1,
			/// shifted to 13 by the PM flag and accepted. Typing "1" again combines 1 and 1 into
			/// 11, which is above 2, so the segment completes as 23. A leading 0 sets typing, so
			/// the next digit always completes the segment.
			/// </summary>
			internal override SegmentKeyResult ProcessKeyPress(KeyPressEventArgs e)
			{
				SegmentKeyResult result = SegmentKeyResult.Accepted;

				bool changed = false;
				bool update = true;
				if (e.KeyChar >= '0' && e.KeyChar <= '9')
				{
					int digit = e.KeyChar - '0';
					if (!IsFixedLength() && hour > 12)
						hour -= 12;
					int combined = hour * 10 + digit;
					bool typing = IsTyping();
					if (IsModified() && combined < 24)
						hour = combined;
					else
					{
						hour = digit;
						if (digit == 0)
						{
							typing = false;
							SetTyping(true);
						}
					}
					SetModified(true);
					if (typing || hour > 2)
					{
						SetTyping(false);
						result = SegmentKeyResult.Completed;
					}
					changed = true;
				}
				else if (e.KeyChar == 8 && IsModified())
				{
					SetTyping(false);
					if (!IsFixedLength())
						hour = displayHour;
					if (hour > 10)
					{
						hour /= 10;
						changed = true;
					}
					else
					{
						SetModified(false);
						hour = timeState.hour;
					}
				}
				else
				{
					update = false;
					result = SegmentKeyResult.NotHandled;
				}
				// While the PM flag is set, typed hours in 12-hour mode stay in the afternoon
				// half.
				if (changed && !IsFixedLength() && IsPm() && hour < 12)
					hour += 12;
				if (update)
					UpdateDisplayHour();
				return result;
			}
		}
		private class MinuteSegment : FieldSegment
		{
			private int minute;
			internal MinuteSegment(bool A_0)
			{
				SetTwoDigit(A_0);
				SetActive(true);
			}

			internal override void AppendTo(StringBuilder builder)
			{
				startIndex = builder.Length;
				if (!IsSelected())
					minute = timeState.minute;
				if (!IsModified() && IsTwoDigit() && minute < 10)
					builder.Append('0');
				builder.Append(minute);
				length = builder.Length - startIndex;
			}
			internal override void Activate()
			{
				base.Activate();
				minute = timeState.minute;
			}
			internal override void Commit(bool A_0)
			{
				if (IsModified())
				{
					timeState.minute = minute;
					base.Commit(A_0);
					minute = timeState.minute;
				}
			}
			internal override void IncrementValue()
			{
				if (minute < 59)
					minute++;
				else
					minute = 0;
				SetModified(true);
				timeState.hasPendingEdit = true;
				Commit(true);
			}
			internal override void DecrementValue()
			{
				if (minute > 0)
					minute--;
				else
					minute = 59;
				SetModified(true);
				timeState.hasPendingEdit = true;
				Commit(true);
			}
			/// <summary>
			/// Builds the minute digit by digit. A first digit above 5, such as "7", completes the
			/// segment at once. "3" then "5" gives 35 and completes, and a leading 0 completes on
			/// the next digit.
			/// </summary>
			internal override SegmentKeyResult ProcessKeyPress(KeyPressEventArgs e)
			{
				SegmentKeyResult result = SegmentKeyResult.Accepted;
				if (e.KeyChar >= '0' && e.KeyChar <= '9')
				{
					int digit = e.KeyChar - '0';
					int combined = minute * 10 + digit;
					bool typing = IsTyping();
					if (IsModified() && combined < 60)
						minute = combined;
					else
					{
						minute = digit;
						if (digit == 0)
						{
							typing = false;
							SetTyping(true);
						}
					}
					SetModified(true);
					if (typing || minute > 5)
					{
						SetTyping(false);
						result = SegmentKeyResult.Completed;
					}
				}
				else if (e.KeyChar == 8 && IsModified())
				{
					SetTyping(false);
					if (minute > 10)
						minute /= 10;
					else
					{
						SetModified(false);
						minute = timeState.minute;
					}
				}
				else
					result = SegmentKeyResult.NotHandled;
				return result;
			}
		}
		private class SecondSegment : FieldSegment
		{
			private int second;
			internal SecondSegment(bool A_0)
			{
				SetTwoDigit(A_0);
				SetActive(true);
			}

			internal override void AppendTo(StringBuilder builder)
			{
				startIndex = builder.Length;
				if (!IsSelected())
					second = timeState.second;
				if (!IsModified() && IsTwoDigit() && second < 10)
					builder.Append('0');
				builder.Append(second);
				length = builder.Length - startIndex;
			}
			internal override void Activate()
			{
				base.Activate();
				second = timeState.second;
			}
			internal override void Commit(bool A_0)
			{
				if (IsModified())
				{
					timeState.second = second;
					base.Commit(A_0);
					second = timeState.second;
				}
			}
			internal override void IncrementValue()
			{
				if (second < 59)
					second++;
				else
					second = 0;
				SetModified(true);
				timeState.hasPendingEdit = true;
				Commit(true);
			}
			internal override void DecrementValue()
			{
				if (second > 0)
					second--;
				else
					second = 59;
				SetModified(true);
				timeState.hasPendingEdit = true;
				Commit(true);
			}
			/// <summary>
			/// Same typing rules as minutes; for example, "4" then "2" gives 42 and completes.
			/// </summary>
			internal override SegmentKeyResult ProcessKeyPress(KeyPressEventArgs e)
			{
				SegmentKeyResult result = SegmentKeyResult.Accepted;
				if (e.KeyChar >= '0' && e.KeyChar <= '9')
				{
					int digit = e.KeyChar - '0';
					int combined = second * 10 + digit;
					bool more = IsTyping();
					if (IsModified() && combined < 60)
						second = combined;
					else
					{
						second = digit;
						if (digit == 0)
						{
							more = false;
							SetTyping(true);
						}
					}
					SetModified(true);
					if (more || second > 5)
					{
						SetTyping(false);
						result = SegmentKeyResult.Completed;
					}
				}
				else if (e.KeyChar == 8 && IsModified())
				{
					SetTyping(false);
					if (second > 10)
						second /= 10;
					else
					{
						SetModified(false);
						second = timeState.second;
					}
				}
				else
					result = SegmentKeyResult.NotHandled;
				return result;
			}
		}
		private class AmPmSegment : FieldSegment
		{
			private int hour;
			internal AmPmSegment(bool A_0)
			{
				SetNumeric(A_0);
				SetActive(true);
			}

			/// <summary>
			/// Writes the AM or PM designator for the hour, or only its first character when
			/// numeric. Cultures with an empty AM designator produce nothing, and the segment gets
			/// a length of 0.
			/// </summary>
			internal override void AppendTo(StringBuilder builder)
			{
				startIndex = builder.Length;
				if (!IsSelected())
					hour = timeState.hour;
				System.Globalization.DateTimeFormatInfo formatInfo = timeState.DateTimeFormat();
				if (!string.IsNullOrEmpty(formatInfo.AMDesignator))
				{
					string designator = hour < 12 ? formatInfo.AMDesignator : formatInfo.PMDesignator;
					if (IsNumeric())
						builder.Append(designator[0]);
					else
						builder.Append(designator);
				}
				length = builder.Length - startIndex;
			}
			internal override void Activate()
			{
				base.Activate();
				hour = timeState.hour;
			}
			internal override void Commit(bool A_0)
			{
				if (IsModified())
				{
					timeState.hour = hour;
					base.Commit(A_0);
					hour = timeState.hour;
				}
			}
			/// <summary>
			/// Both directions toggle between halves of the day, for example 9 becomes 21 and 21
			/// becomes 9.
			/// </summary>
			internal override void IncrementValue()
			{
				hour += hour < 12 ? 12 : -12;
				SetModified(true);
				timeState.hasPendingEdit = true;
				Commit(true);
			}
			internal override void DecrementValue()
			{
				hour += hour < 12 ? 12 : -12;
				SetModified(true);
				timeState.hasPendingEdit = true;
				Commit(true);
			}
			/// <summary>
			/// Typing the first letter of the AM or PM designator (A and P when the culture has
			/// none) moves the hour into that half and completes the segment. Backspace restores
			/// the committed hour.
			/// </summary>
			internal override SegmentKeyResult ProcessKeyPress(KeyPressEventArgs e)
			{
				char amChar = 'A';
				char pmChar = 'P';
				System.Globalization.DateTimeFormatInfo formatInfo = timeState.DateTimeFormat();
				if (!string.IsNullOrEmpty(formatInfo.AMDesignator))
				{
					amChar = formatInfo.AMDesignator[0];
					pmChar = formatInfo.PMDesignator[0];
				}
				SegmentKeyResult result = SegmentKeyResult.NotHandled;
				if (timeState.CharsEqualIgnoreCase(e.KeyChar, amChar))
				{
					if (hour >= 12)
						hour -= 12;
					SetModified(true);
					result = SegmentKeyResult.Completed;
				}
				else if (timeState.CharsEqualIgnoreCase(e.KeyChar, pmChar))
				{
					if (hour < 12)
						hour += 12;
					SetModified(true);
					result = SegmentKeyResult.Completed;
				}
				else if (e.KeyChar == 8 && IsModified())
				{
					SetModified(false);
					hour = timeState.hour;
					result = SegmentKeyResult.Accepted;
				}
				return result;
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
