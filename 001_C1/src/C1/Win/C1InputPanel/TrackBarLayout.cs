/*
 * Holds an integer between Minimum and Maximum and shows it as a thumb on a track between a minus
 * and a plus button. GetColor builds the child tree: a dock panel holds the buttons and the track,
 * and the thumb sits inside the track. ArrangeChildren docks these children for the current
 * orientation, and ApplyLayout or ApplyStyle sizes and styles them. Keyboard, wheel, button
 * repeats and mouse presses on the track all end in the Value setter, which invalidates layout and
 * notifies the owner. PaintTicks then turns Value into the track padding that places the thumb,
 * and draws the ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	internal class TrackBarLayout : InputElement
	{
		private DockPanel dockPanel;

		private ThumbInteraction thumbHandler;

		private SliderTrack sliderTrack;

		private PressHoldElement minusButton;

		private PressHoldElement plusButton;

		/// <summary>
		/// Defaults give a range of 0 to 10, a step of 1 and a tick every 5 units; currentValue
		/// starts at 0, inside that range.
		/// </summary>
		private int maximum = 10;

		private int stepFrequency = 1;

		private int tickFrequency = 5;

		private int minimum;

		private int currentValue;

		/// <summary>
		/// Builds the child elements. The thumb is a child of the track, not of the dock panel, so
		/// its place comes from the track padding that PaintTicks sets. Both buttons start with the
		/// same 500 and 150 values that the RepeatDelay and RepeatInterval setters pass on.
		/// </summary>
		protected override void GetColor()
		{
			base.GetColor();
			this.dockPanel = new DockPanel();
			this.minusButton = new PressHoldElement();
			this.minusButton.AddActivated(new EventHandler(this.OnMinusButtonActivated));
			this.minusButton.InitialDelay = 500;
			this.minusButton.RepeatInterval = 150;
			this.plusButton = new PressHoldElement();
			this.plusButton.AddActivated(new EventHandler(this.OnPlusButtonActivated));
			this.plusButton.InitialDelay = 500;
			this.plusButton.RepeatInterval = 150;
			this.sliderTrack = new SliderTrack(this);
			this.thumbHandler = new ThumbInteraction(this);
			this.GetChildren().Add(this.dockPanel);
			this.sliderTrack.GetChildren().Add(this.thumbHandler);
			this.ArrangeChildren();
		}

		internal TrackBarLayout(InputTrackBar trackBar)
			: base(trackBar)
		{
		}

		internal ThumbInteraction GetThumbHandler()
		{
			return this.thumbHandler;
		}

		internal SliderTrack GetSliderTrack()
		{
			return this.sliderTrack;
		}

		/// <summary>
		/// False when the owner is not placed on a panel, so stepping still works on a detached
		/// element.
		/// </summary>
		internal bool IsReadOnly
		{
			get
			{
				C1InputPanel inputPanel = this.GetInputComponent().InputPanel;
				if (inputPanel == null)
				{
					return false;
				}
				return inputPanel.ReadOnly;
			}
		}

		internal Orientation LayoutOrientation
		{
			get
			{
				return this.GetOrientation();
			}
			// Outside design mode, or while panel updates are suppressed, only the orientation
			// flips. In design mode the element is also turned by 90 degrees: the two alignments,
			// the dock panel's width and height (through the SelectionLength and SelectionStart
			// pair) and the element's own width and height are swapped. All of them are read
			// before SetOrientation changes them.
			set
			{
				if (this.GetOrientation() != value)
				{
					C1InputPanel inputPanel = this.GetInputComponent().InputPanel;
					if (inputPanel == null || inputPanel.UpdatingSuppressed || !inputPanel.InDesignMode)
					{
						this.SetOrientation(value);
					}
					else
					{
						StyleOverrides style = this.Owner.Style;
						InputContentAlignment align = style.HorizontalAlignment;
						InputContentAlignment contentAlign = style.VerticalAlignment;
						int padding = this.SelectionLength();
						int margin = this.SelectionStart();
						int height = this.GetWidth();
						int width = this.GetHeight();
						this.SetOrientation(value);
						style.HorizontalAlignment = contentAlign;
						style.VerticalAlignment = align;
						this.SetSelectionLength(margin);
						this.SetSelectionStart(padding);
						this.SetWidth(width);
						this.SetHeight(height);
					}
					// Re-docks the children, because the buttons move from left and right to
					// bottom and top.
					this.ArrangeChildren();
					this.RefreshPanel();
				}
			}
		}

		internal int RepeatDelay
		{
			get
			{
				// Read from the plus button only; every setter and GetColor give both buttons the
				// same value.
				return this.plusButton.InitialDelay;
			}
			set
			{
				this.minusButton.InitialDelay = value;
				this.plusButton.InitialDelay = value;
			}
		}

		internal int RepeatInterval
		{
			get
			{
				return this.plusButton.RepeatInterval;
			}
			set
			{
				this.minusButton.RepeatInterval = value;
				this.plusButton.RepeatInterval = value;
			}
		}

		internal int Value
		{
			get
			{
				return this.currentValue;
			}
			// Equal values do nothing, so they raise no layout pass and no change notification.
			// Out-of-range values are handed to the InputUtil constraint helpers, with the
			// property name, before they are stored.
			set
			{
				if (this.currentValue != value)
				{
					if (value < this.minimum)
					{
						InputUtil.ConstraintGE(value, this.minimum, "InputTrackBar.Value");
					}
					if (value > this.maximum)
					{
						InputUtil.ConstraintLE(value, this.maximum, "InputTrackBar.Value");
					}
					this.currentValue = value;
					this.InvalidateLayout();
					this.Owner.NotifyValueChanged();
				}
			}
		}

		internal int Minimum
		{
			get
			{
				return this.minimum;
			}
			// Raises Maximum and pulls Value up so that Minimum <= Value <= Maximum holds. minimum
			// is stored first so that the Value setter accepts the new value. For example, with
			// range 0..10 and Value 2, setting Minimum to 5 makes Value 5 and raises the owner's
			// value-changed notification.
			set
			{
				if (this.minimum != value)
				{
					this.minimum = value;
					if (this.maximum < value)
					{
						this.maximum = value;
					}
					if (this.currentValue < value)
					{
						this.Value = value;
					}
					else
					{
						this.InvalidateLayout();
					}
				}
			}
		}

		internal int Maximum
		{
			get
			{
				return this.maximum;
			}
			// Mirrors Minimum: it lowers minimum and Value as needed. When Value moves, the Value
			// setter invalidates the layout; otherwise this setter does it.
			set
			{
				if (this.maximum != value)
				{
					this.maximum = value;
					if (this.minimum > value)
					{
						this.minimum = value;
					}
					if (this.currentValue > value)
					{
						this.Value = value;
					}
					else
					{
						this.InvalidateLayout();
					}
				}
			}
		}

		internal int StepFrequency
		{
			get
			{
				return this.stepFrequency;
			}
			// Every step routine divides by this value, so zero and negative values go to
			// ConstraintPositive first. Nothing drawn depends on it, so the layout is not
			// invalidated.
			set
			{
				if (this.stepFrequency != value)
				{
					if (value <= 0)
					{
						InputUtil.ConstraintPositive("InputTrackBar.StepFrequency");
					}
					this.stepFrequency = value;
				}
			}
		}

		internal int TickFrequency
		{
			get
			{
				return this.tickFrequency;
			}
			// Zero is allowed and turns ticks off in PaintTicks; negative values go to
			// ConstraintGE.
			set
			{
				if (this.tickFrequency != value)
				{
					if (value < 0)
					{
						InputUtil.ConstraintGE(value, 0, "InputTrackBar.TickFrequency");
					}
					this.tickFrequency = value;
					this.InvalidateLayout();
				}
			}
		}

		/// <summary>
		/// Returns the dock panel's width, or -1 while that width is fixed. SelectionStart does the
		/// same for the height, and the LayoutOrientation setter swaps the two.
		/// </summary>
		internal override int SelectionLength()
		{
			if (!this.dockPanel.IsWidthFixed())
			{
				return this.dockPanel.GetWidth();
			}
			return -1;
		}

		internal override void SetSelectionLength(int value)
		{
			if (this.SelectionLength() != value)
			{
				this.dockPanel.SetWidth(value);
				this.RefreshPanel();
			}
		}

		internal override int SelectionStart()
		{
			if (!this.dockPanel.IsHeightFixed())
			{
				return this.dockPanel.GetHeight();
			}
			return -1;
		}

		internal override void SetSelectionStart(int value)
		{
			if (this.SelectionStart() != value)
			{
				this.dockPanel.SetHeight(value);
				this.RefreshPanel();
			}
		}

		internal override Element GetElement()
		{
			return this.thumbHandler;
		}

		internal override Element CheckElement()
		{
			return this.sliderTrack;
		}

		/// <summary>
		/// Supplies theme values for the named style contexts and returns true when it handled the
		/// name, false for any other name. States are read from flags: IsEnabledInHierarchy false
		/// picks the disabled color, then IsAutoSized (set by ThumbInteraction while the left
		/// button is down) picks pressed, and IsLayoutRequested picks hot.
		/// </summary>
		protected override bool RouteRequestFrom(StyleContext context, Element element)
		{
			InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
			StyleColor color;
			switch (context.GetStyleName())
			{
			case "TrackBarButton":
				if (!element.IsEnabledInHierarchy())
				{
					color = StyleColor.TrackBarGlyphDisabled;
				}
				else if (element.IsAutoSized())
				{
					color = StyleColor.TrackBarGlyphPressed;
				}
				else if (element.IsLayoutRequested())
				{
					color = StyleColor.TrackBarGlyphHot;
				}
				else
				{
					color = StyleColor.TrackBarGlyph;
				}
				// One branch serves both buttons; the glyph is chosen by comparing element with
				// minusButton.
				context.SetImage(style.GlyphSet.GetColored((element == this.minusButton) ? StyleGlyph.MinusButton : StyleGlyph.PlusButton, style.ColorSet[color], context.IsRightToLeft()));
				return true;
			case "TrackBarSliderHorizontal":
			{
				// Pads the track so that only one pixel row stays in the middle of its height. The
				// top gets height - height/2 - 1 and the bottom height/2: height 6 gives 2 and 3,
				// and height 7 gives 3 and 3.
				int paddingW = this.sliderTrack.GetHeight();
				context.SetBorder(new BoxEdges(0, paddingW - (paddingW >> 1) - 1, 0, paddingW >> 1));
				color = ((!this.sliderTrack.IsEnabledInHierarchy()) ? StyleColor.TrackBarSliderDisabled : StyleColor.TrackBarSlider);
				context.SetBackground(style.ColorSet.GetColorSource(color));
				return true;
			}
			case "TrackBarSliderVertical":
			{
				// Splits the track's width the same way for the vertical layout.
				int paddingH = this.sliderTrack.GetWidth();
				context.SetBorder(new BoxEdges(paddingH - (paddingH >> 1) - 1, 0, paddingH >> 1, 0));
				color = ((!this.sliderTrack.IsEnabledInHierarchy()) ? StyleColor.TrackBarSliderDisabled : StyleColor.TrackBarSlider);
				context.SetBackground(style.ColorSet.GetColorSource(color));
				return true;
			}
			case "TrackBarThumb":
				// Unlike the buttons, the thumb's disabled check uses the whole track bar element,
				// not the element passed in.
				if (!this.IsEnabledInHierarchy())
				{
					color = StyleColor.TrackBarGlyphDisabled;
				}
				else if (element.IsAutoSized())
				{
					color = StyleColor.TrackBarGlyphPressed;
				}
				else if (element.IsLayoutRequested())
				{
					color = StyleColor.TrackBarGlyphHot;
				}
				else
				{
					color = StyleColor.TrackBarGlyph;
				}
				context.SetBackground(style.ColorSet.GetColorSource(color));
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Styles the children from the theme style set. The button sizes are the glyph sizes
		/// passed through the button style. The thumb size comes from the TrackBarThumbWidth and
		/// TrackBarThumbHeight constants, swapped in the vertical layout so that the width constant
		/// always runs along the track.
		/// </summary>
		internal override void ApplyLayout(InputPanelStyleSet styleSet)
		{
			InputStyle style = styleSet.GetInputStyle();
			StyleOverrides panelStyle = this.GetInputComponent().Style;
			this.minusButton.SetStyle(styleSet.GetElementStyle(XElementStyles.TrackBarButton));
			Size size = style.GlyphSet.GetSize(StyleGlyph.MinusButton);
			this.minusButton.SetSize(this.minusButton.GetStyle().ExpandSize(size));
			this.plusButton.SetStyle(styleSet.GetElementStyle(XElementStyles.TrackBarButton));
			size = style.GlyphSet.GetSize(StyleGlyph.PlusButton);
			this.plusButton.SetSize(this.plusButton.GetStyle().ExpandSize(size));
			Size thumbSize;
			if (this.GetOrientation() == Orientation.Horizontal)
			{
				this.SetStyle(panelStyle.ApplyLayout(this, styleSet.GetElementStyle(XElementStyles.TrackBarHorizontal)));
				this.dockPanel.SetStyle(styleSet.GetElementStyle(XElementStyles.TrackBarDockHorizontal));
				this.sliderTrack.SetStyle(styleSet.GetElementStyle(XElementStyles.TrackBarSliderHorizontal).CloneStyle());
				thumbSize = new Size(style.ConstSet[StyleConst.TrackBarThumbWidth], style.ConstSet[StyleConst.TrackBarThumbHeight]);
			}
			else
			{
				this.SetStyle(panelStyle.ApplyLayout(this, styleSet.GetElementStyle(XElementStyles.TrackBarVertical)));
				this.dockPanel.SetStyle(styleSet.GetElementStyle(XElementStyles.TrackBarDockVertical));
				this.sliderTrack.SetStyle(styleSet.GetElementStyle(XElementStyles.TrackBarSliderVertical).CloneStyle());
				thumbSize = new Size(style.ConstSet[StyleConst.TrackBarThumbHeight], style.ConstSet[StyleConst.TrackBarThumbWidth]);
			}
			this.thumbHandler.SetStyle(styleSet.GetElementStyle(XElementStyles.TrackBarThumb));
			this.thumbHandler.SetSize(thumbSize);
		}

		/// <summary>
		/// Takes styles from a CoreStyleContext instead of a style set. Both buttons take the minus
		/// button's style size plus 2 pixels each way, so 9x9 becomes 11x11. The track's thickness
		/// across the bar comes from its style; its length is left to docking.
		/// </summary>
		internal override void ApplyStyle(CoreStyleContext styleContext)
		{
			StyleOverrides panelStyle = this.GetInputComponent().Style;
			this.minusButton.SetStyle(styleContext.GetStyle(TrackBarStyles.MinusButton));
			Size size = this.minusButton.GetStyle().BackImage.Size;
			size.Width += 2;
			size.Height += 2;
			this.minusButton.SetSize(size);
			this.plusButton.SetStyle(styleContext.GetStyle(TrackBarStyles.PlusButton));
			this.plusButton.SetSize(size);
			if (this.GetOrientation() == Orientation.Horizontal)
			{
				this.SetStyle(panelStyle.ApplyToAllStyles(styleContext.GetStyle(TrackBarStyles.HorizontalBar)));
				this.dockPanel.SetStyle(styleContext.GetStyle(TrackBarStyles.HorizontalDockPanel));
				this.sliderTrack.SetStyle(styleContext.GetStyle(TrackBarStyles.HorizontalSlider).CloneStyle());
				this.sliderTrack.SetHeight(this.sliderTrack.GetStyle().BackImage.Height);
				this.thumbHandler.SetStyle(styleContext.GetStyle(TrackBarStyles.HorizontalThumb));
				this.thumbHandler.SetSize(this.thumbHandler.GetStyle().BackImage.Size);
			}
			else
			{
				this.SetStyle(panelStyle.ApplyToAllStyles(styleContext.GetStyle(TrackBarStyles.VerticalBar)));
				this.dockPanel.SetStyle(styleContext.GetStyle(TrackBarStyles.VerticalDockPanel));
				this.sliderTrack.SetStyle(styleContext.GetStyle(TrackBarStyles.VerticalSlider).CloneStyle());
				this.sliderTrack.SetWidth(this.sliderTrack.GetStyle().BackImage.Width);
				this.thumbHandler.SetStyle(styleContext.GetStyle(TrackBarStyles.VerticalThumb));
				this.thumbHandler.SetSize(this.thumbHandler.GetStyle().BackImage.Size);
			}
			this.GetPadding();
		}

		/// <summary>
		/// Places the thumb before it draws ticks. The free travel is the dock panel's extent less
		/// the dock style amount, both buttons and the thumb. The thumb offset is (Value - Minimum)
		/// * travel / range: a travel of 100, range 10 and Value 3 give a left padding of 30. The
		/// vertical layout uses Maximum - Value instead, so the maximum sits at the top.
		/// </summary>
		public override void Paint(Graphics graphics, Rectangle clip)
		{
			double range = Math.Max(this.maximum - this.minimum, 1);
			double space;
			int length;
			BoxEdges paddings;
			if (this.GetOrientation() == Orientation.Horizontal)
			{
				length = this.thumbHandler.GetWidth();
				space = this.dockPanel.GetWidth() - this.dockPanel.GetStyle().Margin.Horizontal - this.minusButton.GetWidth() - this.plusButton.GetWidth() - length;
				length = (int)((double)((this.currentValue - this.minimum) * space) / range);
				paddings = new BoxEdges(length, 0, 0, 0);
			}
			else
			{
				length = this.thumbHandler.GetHeight();
				space = this.dockPanel.GetHeight() - this.dockPanel.GetStyle().Margin.Vertical - this.minusButton.GetHeight() - this.plusButton.GetHeight() - length;
				length = (int)((double)((this.maximum - this.currentValue) * space) / range);
				paddings = new BoxEdges(0, length, 0, 0);
			}
			// Only when BoxEdges.a accepts the existing and the new padding is the padding stored
			// on the track's style. Layout is then invalidated and the whole tree is repainted
			// from its root into this same graphics.
			if (this.sliderTrack.GetStyle() != null && BoxEdges.AreDifferent(this.sliderTrack.GetStyle().Padding, paddings))
			{
				this.sliderTrack.GetStyle().Padding = paddings;
				this.InvalidateLayout();
				Element p = this;
				while (p.GetParent() != null)
				{
					p = p.GetParent();
				}
				p.OnPaint(graphics);
			}
			base.Paint(graphics, clip);
			// Ticks are drawn only when 0 < TickFrequency < Maximum - Minimum, and only when the
			// element is on a panel.
			if (this.tickFrequency <= 0 || this.tickFrequency >= this.maximum - this.minimum)
			{
				return;
			}
			C1InputPanel panel = this.GetInputComponent().InputPanel;
			if (panel == null)
			{
				return;
			}
			Rectangle track = panel.GetElementBounds(this.sliderTrack);
			Rectangle thumb = panel.GetElementBounds(this.thumbHandler);
			double currenttickoffset = 0.0;
			if (this.GetOrientation() == Orientation.Horizontal)
			{
				int halfthumbW = thumb.Width / 2;
				int halfheight = thumb.Height / 2 + thumb.Y;
				// Ticks span the track less half a thumb at each end, the same margin
				// SetValueFromPoint uses. For example, a track width of 110 and a thumb width of
				// 10 give 10 pixels per unit. With TickFrequency 5, ticks sit at 5, 55 and 105
				// from track.X, each shifted left by half a tick width.
				space = (double)(track.Width - halfthumbW - halfthumbW) / range;
				if (this.HasCustomStyle())
				{
					InputStyle style = this.GetInputStyle();
					int tickW = style.ConstSet[StyleConst.TrackBarTickWidth];
					int tickH = style.ConstSet[StyleConst.TrackBarTickHeight];
					int tickY = (track.Height - tickH) / 2 + track.Y;
					// All ticks are skipped when their pixel spacing is no wider than one tick.
					if ((int)(this.tickFrequency * space) <= tickW)
					{
						return;
					}
					// Walks the offsets 0, f, 2f and so on while the truncated range - offset is
					// not negative. A tick with either edge inside the thumb at its middle row is
					// left out.
					while ((int)(range - currenttickoffset) >= 0)
					{
						int tickX = halfthumbW + (int)(space * currenttickoffset);
						tickX = track.X + tickX;
						tickX -= tickW >> 1;
						if (!thumb.Contains(tickX, halfheight) && !thumb.Contains(tickX + tickW - 1, halfheight))
						{
							StyleColor colorTick = this.sliderTrack.IsEnabledInHierarchy() ? StyleColor.TrackBarTick : StyleColor.TrackBarTickDisabled;
							graphics.FillRectangle(style.ColorSet.GetBrush(colorTick), tickX, tickY, tickW, tickH);
						}
						currenttickoffset += (double)this.tickFrequency;
					}
				}
				else
				{
					// The default look draws a tick image from the panel's core style context;
					// here only the tick's left edge is tested against the thumb.
					CoreStyleContext painterTick = panel.XInputPanel.GetDefaultStyleSet();
					Image glyphTick = painterTick.HorizontalTickImage();
					int tickW = glyphTick.Width;
					int tickH = glyphTick.Height;
					int tickY = (track.Height - tickH) / 2 + track.Y;
					if ((int)(this.tickFrequency * space) <= tickW)
					{
						return;
					}
					while ((int)(range - currenttickoffset) >= 0)
					{
						int tickX = track.X + halfthumbW + (int)(currenttickoffset * space) - (tickW >> 1);
						if (!thumb.Contains(tickX, halfheight))
						{
							graphics.DrawImage(glyphTick, tickX, tickY, tickW, tickH);
						}
						currenttickoffset += (double)this.tickFrequency;
					}
				}
			}
			else
			{
				// Repeats the steps along the height. Ticks are counted from the top, that is from
				// Maximum. The custom style swaps the tick constants so that the tick lies across
				// the track.
				int halfthumbH = thumb.Height / 2;
				int halfwidth = thumb.Width / 2 + thumb.X;
				space = (double)(track.Height - halfthumbH - halfthumbH) / range;
				if (this.HasCustomStyle())
				{
					InputStyle style2 = this.GetInputStyle();
					int tickW2 = style2.ConstSet[StyleConst.TrackBarTickHeight];
					int tickH2 = style2.ConstSet[StyleConst.TrackBarTickWidth];
					int tickX2 = (track.Width - tickW2) / 2 + track.X;
					if ((int)(this.tickFrequency * space) <= tickH2)
					{
						return;
					}
					while ((int)(range - currenttickoffset) >= 0)
					{
						int tickY2 = halfthumbH + (int)(space * currenttickoffset);
						tickY2 = track.Y + tickY2;
						tickY2 -= tickH2 >> 1;
						if (!thumb.Contains(halfwidth, tickY2) && !thumb.Contains(halfwidth, tickY2 + tickH2 - 1))
						{
							StyleColor colorTick2 = this.sliderTrack.IsEnabledInHierarchy() ? StyleColor.TrackBarTick : StyleColor.TrackBarTickDisabled;
							graphics.FillRectangle(style2.ColorSet.GetBrush(colorTick2), tickX2, tickY2, tickW2, tickH2);
						}
						currenttickoffset += (double)this.tickFrequency;
					}
				}
				else
				{
					CoreStyleContext painterTick2 = panel.XInputPanel.GetDefaultStyleSet();
					Image glyphTick2 = painterTick2.VerticalTickImage();
					int tickW2 = glyphTick2.Width;
					int tickH2 = glyphTick2.Height;
					int tickX2 = (track.Width - tickW2) / 2 + track.X;
					if ((int)(this.tickFrequency * space) <= tickH2)
					{
						return;
					}
					while ((int)(range - currenttickoffset) >= 0)
					{
						int tickY2 = track.Y + halfthumbH + (int)(currenttickoffset * space) - (tickH2 >> 1);
						if (!thumb.Contains(halfwidth, tickY2))
						{
							graphics.DrawImage(glyphTick2, tickX2, tickY2, tickW2, tickH2);
						}
						currenttickoffset += (double)this.tickFrequency;
					}
				}
			}
		}

		/// <summary>
		/// Draws the focus rectangle 2 pixels outside the dock panel, in the panel's text and
		/// background colors. OnLeave invalidates that same inflated rectangle to erase it.
		/// </summary>
		internal override void DrawFocus(Graphics graphics, C1InputPanel inputPanel)
		{
			Color fore;
			Color back;
			if (inputPanel.CustomStyle)
			{
				InputStyle style = inputPanel.InputStyle;
				fore = style.ColorSet[StyleColor.Text];
				back = style.BrushSet.GetBrushSource(StyleBrush.Panel).GetColor();
			}
			else
			{
				CoreStyleContext painter = inputPanel.XInputPanel.GetDefaultStyleSet();
				fore = painter.GetStyle(CoreStyles.OuterText).ForeColor;
				back = painter.GetStyle(CoreStyles.InputPanel).BackColor;
			}
			Rectangle rect = inputPanel.GetElementBounds(this.dockPanel);
			rect.Inflate(2, 2);
			ControlPaint.DrawFocusRectangle(graphics, rect, fore, back);
		}

		/// <summary>
		/// Returns true for the arrow, Page Up/Down, Home and End keys that OnKeyDown acts on, and
		/// leaves all other keys to the base class.
		/// </summary>
		public override bool OnProcessKey(Keys key)
		{
			switch (key)
			{
			case Keys.Up:
			case Keys.Right:
			case Keys.Prior:
			case Keys.Down:
			case Keys.Left:
			case Keys.Home:
			case Keys.Next:
			case Keys.End:
				break;
			default:
				return base.OnProcessKey(key);
			}
			return true;
		}

		public override void OnEnter(EventArgs e)
		{
			// Marks the thumb layout-requested, which ResolveStyle draws as hot.
			// ThumbInteraction.OnLeave keeps that state while the owner has focus.
			this.thumbHandler.RequestLayout(true);
			base.OnEnter(e);
			this.GetInputComponent().RaiseGotFocus();
		}

		public override void OnLeave(EventArgs e)
		{
			this.thumbHandler.RequestLayout(false);
			C1InputPanel inputPanel = this.GetInputComponent().InputPanel;
			if (inputPanel != null)
			{
				Rectangle rect = inputPanel.GetElementBounds(this.dockPanel);
				rect.Inflate(2, 2);
				inputPanel.Invalidate(rect);
			}
			this.GetInputComponent().RaiseLostFocus();
		}

		/// <summary>
		/// The owning component sees the key first and can claim it by setting Handled. Left/Down
		/// and Right/Up step the same way in both orientations. KeyData includes modifiers, so a
		/// key held with Shift, Ctrl or Alt matches no case.
		/// </summary>
		public override void OnKeyDown(KeyEventArgs e)
		{
			this.GetInputComponent().RaiseKeyDown(e);
			if (e.Handled)
			{
				return;
			}
			switch (e.KeyData)
			{
			case Keys.Left:
			case Keys.Down:
				this.SmallDecrement();
				e.Handled = true;
				break;
			case Keys.Up:
			case Keys.Right:
				this.SmallIncrement();
				e.Handled = true;
				break;
			case Keys.Next:
				this.LargeDecrement();
				e.Handled = true;
				break;
			case Keys.Prior:
				this.LargeIncrement();
				e.Handled = true;
				break;
			case Keys.Home:
				this.MoveToMinimum();
				e.Handled = true;
				break;
			case Keys.End:
				this.MoveToMaximum();
				e.Handled = true;
				break;
			}
		}

		public override void OnKeyUp(KeyEventArgs e)
		{
			this.GetInputComponent().RaiseKeyUp(e);
		}

		public override void OnKeyPress(KeyPressEventArgs e)
		{
			this.GetInputComponent().RaiseKeyPress(e);
		}

		/// <summary>
		/// Acts only on a nonzero Delta: a negative one steps down and a positive one steps up. It
		/// takes a large step only when Ctrl is the sole modifier, so Ctrl+Shift still gives a
		/// small step. A zero Delta returns false.
		/// </summary>
		internal override bool HandleMouseDown(MouseEventArgs e)
		{
			if (e.Delta < 0)
			{
				if (Control.ModifierKeys != Keys.Control)
				{
					return this.SmallDecrement();
				}
				return this.LargeDecrement();
			}
			if (e.Delta > 0)
			{
				if (Control.ModifierKeys != Keys.Control)
				{
					return this.SmallIncrement();
				}
				return this.LargeIncrement();
			}
			return false;
		}

		internal InputTrackBar Owner
		{
			get
			{
				return (InputTrackBar)this.GetInputComponent();
			}
		}

		/// <summary>
		/// Clears the children before docking, so it can run again after the orientation changes.
		/// The track fills whatever space the buttons leave. In the vertical layout plus sits at
		/// the top, matching values that grow upward.
		/// </summary>
		private void ArrangeChildren()
		{
			this.dockPanel.GetChildren().Clear();
			if (this.GetOrientation() == Orientation.Horizontal)
			{
				this.dockPanel.AddChild(this.minusButton, DockStyle.Left);
				this.dockPanel.AddChild(this.plusButton, DockStyle.Right);
				this.dockPanel.AddChild(this.sliderTrack, DockStyle.Fill);
			}
			else
			{
				this.dockPanel.AddChild(this.minusButton, DockStyle.Bottom);
				this.dockPanel.AddChild(this.plusButton, DockStyle.Top);
				this.dockPanel.AddChild(this.sliderTrack, DockStyle.Fill);
			}
		}

		/// <summary>
		/// Every activation takes one small step, provided that the element is not selectable or
		/// that TryEnsureFocus(false) succeeds.
		/// </summary>
		private void OnPlusButtonActivated(object sender, EventArgs e)
		{
			if (!this.IsSelectable() || this.TryEnsureFocus(false))
			{
				this.SmallIncrement();
			}
		}

		private void OnMinusButtonActivated(object sender, EventArgs e)
		{
			if (!this.IsSelectable() || this.TryEnsureFocus(false))
			{
				this.SmallDecrement();
			}
		}

		/// <summary>
		/// Snaps to a step grid anchored at Minimum: next = ((Value - Minimum) / step + 1) * step +
		/// Minimum, with integer division, clamped to Maximum. With Minimum 0 and step 3, Value 4
		/// goes to 6 and 6 goes to 9. The method returns true whenever the element is not
		/// read-only, even at Maximum.
		/// </summary>
		private bool SmallIncrement()
		{
			bool handled = false;
			if (!this.IsReadOnly)
			{
				int nextvalue = ((this.currentValue - this.minimum) / this.stepFrequency + 1) * this.stepFrequency + this.minimum;
				if (nextvalue > this.maximum)
				{
					nextvalue = this.maximum;
				}
				if (this.Value != nextvalue)
				{
					this.Value = nextvalue;
					this.Owner.NotifyScroll();
				}
				handled = true;
			}
			return handled;
		}

		/// <summary>
		/// Moves to the grid point below. With Minimum 0 and step 3, Value 4 truncates to index 1,
		/// which is off the grid, so the result is 3. Value 6 is on the grid, so the index drops to
		/// 1 and the result is also 3. A result below Minimum is ignored, not clamped.
		/// </summary>
		private bool SmallDecrement()
		{
			bool handled = false;
			if (!this.IsReadOnly)
			{
				int nextvalue = (this.currentValue - this.minimum) / this.stepFrequency;
				if (nextvalue * this.stepFrequency + this.minimum == this.currentValue)
				{
					nextvalue--;
				}
				nextvalue = nextvalue * this.stepFrequency + this.minimum;
				if (nextvalue >= this.minimum && this.Value != nextvalue)
				{
					this.Value = nextvalue;
					this.Owner.NotifyScroll();
				}
				handled = true;
			}
			return handled;
		}

		/// <summary>
		/// Works like SmallIncrement but moves five grid steps, clamped to Maximum.
		/// </summary>
		private bool LargeIncrement()
		{
			bool handled = false;
			if (!this.IsReadOnly)
			{
				int nextvalue = ((this.currentValue - this.minimum) / this.stepFrequency + 5) * this.stepFrequency + this.minimum;
				if (nextvalue > this.maximum)
				{
					nextvalue = this.maximum;
				}
				if (this.Value != nextvalue)
				{
					this.Value = nextvalue;
					this.Owner.NotifyScroll();
				}
				handled = true;
			}
			return handled;
		}

		/// <summary>
		/// Goes to the grid point below, as SmallDecrement does, then four steps further, and
		/// clamps to Minimum. With Minimum 0 and step 1, Value 7 goes to 6 and then 2; Value 3
		/// would give -2 and is clamped to 0.
		/// </summary>
		private bool LargeDecrement()
		{
			bool handled = false;
			if (!this.IsReadOnly)
			{
				int nextvalue = (this.currentValue - this.minimum) / this.stepFrequency;
				if (nextvalue * this.stepFrequency + this.minimum == this.currentValue)
				{
					nextvalue--;
				}
				nextvalue -= 4;
				nextvalue = nextvalue * this.stepFrequency + this.minimum;
				if (nextvalue < this.minimum)
				{
					nextvalue = this.minimum;
				}
				if (this.Value != nextvalue)
				{
					this.Value = nextvalue;
					this.Owner.NotifyScroll();
				}
				handled = true;
			}
			return handled;
		}

		/// <summary>
		/// Home and End jump to the bounds and report a scroll only when the value actually moves.
		/// </summary>
		private void MoveToMinimum()
		{
			if (!this.IsReadOnly && this.Value != this.minimum)
			{
				this.Value = this.minimum;
				this.Owner.NotifyScroll();
			}
		}

		private void MoveToMaximum()
		{
			if (!this.IsReadOnly && this.Value != this.maximum)
			{
				this.Value = this.maximum;
				this.Owner.NotifyScroll();
			}
		}

		/// <summary>
		/// IsAutoSized is true from a left-button press until the click, and ResolveStyle shows
		/// that as pressed. While the track holds the left button it sets suppressed, which keeps
		/// mouse-leave events from reaching the base class.
		/// </summary>
		internal class ThumbInteraction : Overlay.Framework.MenuItem
		{
			private bool suppressed;

			private TrackBarLayout owner;

			public override void OnMouseLeave(EventArgs e)
			{
				if (!this.suppressed)
				{
					base.OnMouseLeave(e);
				}
			}

			public override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				if (e.Button == MouseButtons.Left)
				{
					this.owner.TryEnsureFocus(true);
					this.SetAutoSized(true);
				}
			}

			public override void OnMouseClick(MouseEventArgs e)
			{
				base.OnMouseClick(e);
				if (e.Button == MouseButtons.Left)
				{
					this.SetAutoSized(false);
				}
			}

			/// <summary>
			/// A left-button drag moves the value through SetValueFromPoint, which ignores points
			/// outside the track. When the track bar is selectable, it must already have focus.
			/// </summary>
			public override void OnMouseMove(EventArgs args)
			{
				MouseEventArgs e = (MouseEventArgs)args;
				base.OnMouseMove(e);
				if (e.Button == MouseButtons.Left && (!this.owner.IsSelectable() || this.owner.HasFocus()))
				{
					this.owner.GetSliderTrack().SetValueFromPoint(e.X, e.Y);
				}
			}

			public override void OnEnter(EventArgs e)
			{
				this.RequestLayout(true);
			}

			/// <summary>
			/// Keeps the hot state while the track bar is focused, matching OnEditorEnter.
			/// </summary>
			public override void OnLeave(EventArgs e)
			{
				if (!this.owner.HasFocus())
				{
					this.RequestLayout(false);
				}
			}

			internal ThumbInteraction(TrackBarLayout owner)
			{
				this.owner = owner;
			}

			internal void SetSuppressed(bool value)
			{
				this.suppressed = value;
			}
		}

		/// <summary>
		/// Clicks on the track jump the value to the clicked point. The track passes its hot state
		/// to the thumb while the track bar is not focused.
		/// </summary>
		internal class SliderTrack : DefaultStyledElement
		{
			private TrackBarLayout owner;

			public override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				if (e.Button == MouseButtons.Left && (!this.owner.IsSelectable() || this.owner.TryEnsureFocus(true)))
				{
					this.owner.GetThumbHandler().SetSuppressed(true);
					this.SetValueFromPoint(e.X, e.Y);
				}
			}

			public override void OnMouseUp(MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
				{
					this.owner.GetThumbHandler().SetSuppressed(false);
				}
				base.OnMouseUp(e);
			}

			protected override void OnStateChanged(Element.StateFlags flags)
			{
				// Runs when the track's LayoutRequested state differs from the one in flags. While
				// the track bar has focus, the thumb keeps the state that OnEditorEnter gave it.
				if ((this.IsLayoutRequested() ^ (flags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested) && !this.owner.HasFocus())
				{
					this.owner.GetThumbHandler().RequestLayout(this.IsLayoutRequested());
				}
			}

			/// <summary>
			/// Clears WidthFixed (horizontal) or HeightFixed (vertical) for the base paint and then
			/// restores the saved value.
			/// </summary>
			public override void OnPaint(Graphics graphics)
			{
				bool button3DEffect;
				if (this.owner.GetOrientation() == Orientation.Horizontal)
				{
					button3DEffect = this.HasFlag(Element.StateFlags.WidthFixed);
					base.SetFlag(Element.StateFlags.WidthFixed, false);
				}
				else
				{
					button3DEffect = this.HasFlag(Element.StateFlags.HeightFixed);
					base.SetFlag(Element.StateFlags.HeightFixed, false);
				}
				base.OnPaint(graphics);
				if (this.owner.GetOrientation() == Orientation.Horizontal)
				{
					base.SetFlag(Element.StateFlags.WidthFixed, button3DEffect);
				}
				else
				{
					base.SetFlag(Element.StateFlags.HeightFixed, button3DEffect);
				}
			}

			internal SliderTrack(TrackBarLayout owner)
			{
				this.owner = owner;
				this.SetHitTestEnabled(true);
			}

			/// <summary>
			/// The half thumb is taken off both ends of the track, and the position becomes a
			/// fraction of what is left, times the range, rounded and offset by Minimum. For
			/// example, track X 0, width 110, thumb width 10, x 60 and range 0..10 give 55/100 =
			/// 0.55. Then 5.5 rounds to 6, because Math.Round rounds halves to even. End margins
			/// clamp to the bounds, and the result is not snapped to StepFrequency.
			/// </summary>
			internal void SetValueFromPoint(int x, int y)
			{
				C1InputPanel inputPanel = this.owner.GetInputComponent().InputPanel;
				if (inputPanel == null || inputPanel.ReadOnly)
				{
					return;
				}
				Rectangle track = inputPanel.GetElementBounds(this);
				if (!track.Contains(x, y))
				{
					return;
				}
				Rectangle thumb = inputPanel.GetElementBounds(this.owner.GetThumbHandler());
				double percent;
				int margin;
				if (this.owner.GetOrientation() == Orientation.Horizontal)
				{
					margin = thumb.Width / 2;
					percent = (double)(x - track.X - margin) / (double)(track.Width - margin - margin);
				}
				else
				{
					margin = thumb.Height / 2;
					percent = (double)(y - track.Y - margin) / (double)(track.Height - margin - margin);
					// Flips the fraction so that the top of the track gives Maximum.
					percent = 1.0 - percent;
				}
				int value = (int)Math.Round(percent * (double)(this.owner.Maximum - this.owner.Minimum));
				value += this.owner.Minimum;
				if (value < this.owner.Minimum)
				{
					value = this.owner.Minimum;
				}
				if (value > this.owner.Maximum)
				{
					value = this.owner.Maximum;
				}
				if (this.owner.Value != value)
				{
					this.owner.Value = value;
					this.owner.Owner.NotifyScroll();
				}
			}
		}
	}
}
