/*
 * Drives a drop-down month calendar for a date picker. It lays out a 9-by-7 grid: a header row, a
 * row of weekday names, six weeks of day cells and a footer row. Rebuild fills the weekday names
 * and the 42 day dates from displayDate, the month on view. The two ApplyStyle overloads then
 * assign day and cell styles from those dates, so they run after Rebuild. Buttons and the mouse
 * wheel only shift displayDate; keys, day clicks and the footer change the picker's date through
 * SetDateInput. Every move is refused near the ends of the DateTime year range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Overlay.Framework;
using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
	internal class PanelMenuElement : LayoutGrid
	{
		/// <summary>
		/// Date entry element that owns the value; every read or change of the selected date, and
		/// every accept or revert, goes through it.
		/// </summary>
		private ElementContext picker;
		private DockPanel header;
		private PanelMenuElement.HeaderText headerText;
		private PanelMenuElement.PrevNextButton prevMonth;
		private PanelMenuElement.PrevNextButton nextMonth;
		private PanelMenuElement.YearButton prevYear;
		private PanelMenuElement.YearButton nextYear;
		private DefaultStyledElement footerCell;
		private PanelMenuElement.TodayFooter todayFooter;
		/// <summary>
		/// Any day of the month being shown. It can differ from the picker's selected date, because
		/// ShiftView moves the view without touching the selection.
		/// </summary>
		private DateTime displayDate;

		internal PanelMenuElement(ElementContext picker) : base(9, 7)
		{
			int col;

			this.picker = picker;
			this.FillWidth = true;
			this.SetPressed(false);
			this.SetHitTestEnabled(true);
			this.SetFocusable(true);

			this.header = new DockPanel();
			this.prevMonth = new PanelMenuElement.PrevNextButton(this, -1);
			this.nextMonth = new PanelMenuElement.PrevNextButton(this, +1);
			this.prevYear = new PanelMenuElement.YearButton(this, -1);
			this.nextYear = new PanelMenuElement.YearButton(this, +1);
			this.headerText = new PanelMenuElement.HeaderText(this);

			this.footerCell = new DefaultStyledElement();
			this.todayFooter = new PanelMenuElement.TodayFooter(this);

			// The year buttons are docked before the month buttons, so they sit outermost on each
			// side. The month buttons sit inside them, and the text fills the space left between.
			this.header.AddChild(prevYear, DockStyle.Left);
			this.header.AddChild(this.nextYear, DockStyle.Right);
			this.header.AddChild(prevMonth, DockStyle.Left);
			this.header.AddChild(nextMonth, DockStyle.Right);
			this.header.AddChild(headerText, DockStyle.Fill);

			this.footerCell.GetChildren().Add(this.todayFooter);

			this.prevMonth.Caption = Strings.Misc.PreviousMonth;
			this.nextMonth.Caption = Strings.Misc.NextMonth;
			this.prevYear.Caption = Strings.Misc.PreviousYear;
			this.nextYear.Caption = Strings.Misc.NextYear;

			this.GetCell(0, 0).SetCell(this.header);
			this.GetCell(0, 0).SetHeight(7);

			// Row 1 holds one weekday-name element per column; Rebuild fills in their text.
			for (col = 0; col < 7; col++)
			{
				this.GetCell(1, col).SetCell(new IImageElement());
			}

			// Rows 2 to 7 give six weeks, which is enough for any month once the grid backs up to
			// the start of the week. Each DayCell sits inside a DefaultStyledElement. The outer
			// cell takes the background and focus styles, and the inner DayCell takes the text
			// colour.
			for (int row = 2; row < 8; row++)
			{
				for (int dayCol = 0; dayCol < 7; dayCol++)
				{
					DefaultStyledElement cell = new DefaultStyledElement();
					cell.GetChildren().Add(new PanelMenuElement.DayCell(this));

					this.GetCell(row, dayCol).SetCell(cell);
				}
			}

			// The footer spans all seven columns, like the header. ApplyStyle shows it only when
			// the picker allows an empty value.
			this.GetCell(8, 0).SetCell(this.footerCell);
			this.GetCell(8, 0).SetHeight(7);
		}

		/// <summary>
		/// Jumps to today. If the picker is empty or holds another date, today's date is written to
		/// it. If it already holds today, only the view is reset to today's month and the drop-down
		/// is repainted. This brings the view back when it had been shifted to another month.
		/// </summary>
		internal void StretchRows()
		{
			DateTime today = DateTime.Now.Date;

			if (this.picker.IsEmptyDate() || this.picker.GetEffectiveDate() != today)
			{
				this.picker.SetDateInput(today);
			}
			else
			{
				this.Rebuild(true);
				this.picker.DropDown.Invalidate();
			}
		}

		/// <summary>
		/// Makes the calendar the focused element of the view it shows in (the open drop-down),
		/// so the keys of the drop-down reach it.
		/// </summary>
		internal void FocusInView()
		{
			XView view = this.GetHostControl() as XView;
			if (view != null)
			{
				view.FocusedElement = this;
			}
		}

		/// <summary>
		/// With reset true, the view is first taken from the picker's effective date. With reset
		/// false, the current displayDate is kept, which is how ShiftView redraws after changing
		/// it.
		/// </summary>
		internal void Rebuild(bool reset)
		{
			int col, dayCol;

			if (reset)
			{
				this.displayDate = this.picker.GetEffectiveDate();

				// Years outside 2 to 9998 fall back to today. This leaves room to back up to the
				// start of a week, and to step a month or year, without leaving DateTime's year
				// range of 1 to 9999.
				if (this.displayDate.Year < 2 || this.displayDate.Year > 9998)
				{
					this.displayDate = DateTime.Now.Date;
				}
			}

			this.headerText.UpdateText();

			DateTime start = this.displayDate;

			DateTimeFormatInfo format = this.picker.GetDateFormatInfo();

			// Starts from the 1st of the shown month and steps back one day at a time until it
			// reaches the culture's first day of the week. For example, if the 1st is a Wednesday
			// and weeks start on Sunday, start moves back three days. The first row then shows
			// trailing days of the previous month.
			start = new DateTime(start.Year, start.Month, 1);

			DayOfWeek firstDay;

			for (firstDay = format.FirstDayOfWeek; start.DayOfWeek != firstDay; start = start.AddDays(-1))
			{
			}

			DateTime day = start;

			// The header names are taken from seven consecutive dates beginning at start, so their
			// order always follows FirstDayOfWeek.
			for (col = 0; col < 7; col++)
			{
				IImageElement dayHeader = (IImageElement)this.GetCell(1, col).GetCell();
				dayHeader.SetText(format.GetShortestDayName(day.DayOfWeek));
				day = day.AddDays(1);
			}

			day = start;

			// Fills 42 consecutive dates row by row from start. Cells past the month's end get
			// days of the following month.
			for (int row = 2; row < 8; row++)
			{
				for (dayCol = 0; dayCol < 7; dayCol++)
				{
					DefaultStyledElement cell = (DefaultStyledElement)this.GetCell(row, dayCol).GetCell();
					PanelMenuElement.DayCell dayCell = (PanelMenuElement.DayCell)cell.GetChildren().GetItem(0);

					dayCell.Date = day;

					day = day.AddDays(1);
				}
			}
		}

		/// <summary>
		/// Resolves the calendar's named styles against the current theme colours. It returns true
		/// for the names it handles and false so the base handling applies to others.
		/// </summary>
		protected override bool RouteRequestFrom(StyleContext context, Element element)
		{
			InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
			StyleColorSet colors = style.ColorSet;
			string name;

			if ((name = context.GetStyleName()) != null)
			{
				switch (name)
				{
				case "Day":
					context.SetForeColor(colors[StyleColor.CalendarText]);
					return true;
				// Today's day gets a one-pixel border and then falls through to the plain day text
				// colour.
				case "DayToday":
					context.SetBorder(new BoxEdges(1, 1, 1, 1));
					context.SetBorderBrush(colors.GetBrush(StyleColor.DayTodayBorder));
					goto case "Day";
                case "DayTrail":
                    context.SetForeColor(colors[StyleColor.CalendarTextInactive]);
                    return true;
				// A day cell whose inner element reports IsAutoSized gets the pressed brush. One
				// with a layout request gets the hot brush; otherwise its background is left
				// unset.
				case "DayCell":
					if (element.GetChildren().GetItem(0).IsAutoSized())
					{
						context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.CalendarPressedDay));
					}
					else if (element.IsLayoutRequested())
					{
						context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.CalendarHotDay));
					}

					return true;
				// The selected day's cell follows the same order: pressed first, then hot with a
				// border, and otherwise the toggled brush that marks the selection.
				case "DayCellFocused":
					if (element.GetChildren().GetItem(0).IsAutoSized())
					{
						context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.CalendarPressedDay));
					}
					else if (element.IsLayoutRequested())
					{
						context.SetBorder(new BoxEdges(1, 1, 1, 1));
						context.SetBorderBrush(colors.GetBrush(StyleColor.CalendarHotToggledBorder));

						context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.CalendarHotDay));
					}
					else
					{
						context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.CalendarToggledDay));
					}

					return true;
				}
			}

			return false;
		}


		#region Style support

		/// <summary>
		/// Style pass for an InputPanelStyleSet theme. It reads the dates Rebuild left in the cells
		/// and the current displayDate, so it reflects the last Rebuild.
		/// </summary>
		internal void ApplyStyle(InputPanelStyleSet styles)
		{
			this.SetStyle(styles.GetCalendarStyle(XCalendarStyles.PaneGrid));
			this.header.SetStyle(styles.GetCalendarStyle(XCalendarStyles.Header));
			this.headerText.SetStyle(styles.GetCalendarStyle(XCalendarStyles.HeaderText));
			this.prevMonth.ApplyStyle(styles);
			this.nextMonth.ApplyStyle(styles);
			this.prevYear.ApplyStyle(styles);
			this.nextYear.ApplyStyle(styles);

			int col;

			for (col = 0; col < 7; col++)
			{
				this.GetCell(1, col).GetCell().SetStyle(styles.GetCalendarStyle(XCalendarStyles.DayHeader));
			}

			DateTime selected = this.picker.GetEffectiveDate();
			DateTime today = DateTime.Now.Date;

			for (int row = 2; row < 8; row++)
			{
				for (int dayCol = 0; dayCol < 7; dayCol++)
				{
					DefaultStyledElement cell = (DefaultStyledElement)this.GetCell(row, dayCol).GetCell();
					PanelMenuElement.DayCell dayCell = (PanelMenuElement.DayCell)cell.GetChildren().GetItem(0);

					DateTime date = dayCell.Date;

					// Days outside the shown month get the trail style, whatever else is true of
					// them. The today style is used only when the picker allows an empty value;
					// every other day gets the plain style.
					if (date.Month != this.displayDate.Month)
					{
						dayCell.SetStyle(styles.GetCalendarStyle(XCalendarStyles.DayTrail));
					}
					else if (date == today && this.picker.GetAllowEmpty())
					{
						dayCell.SetStyle(styles.GetCalendarStyle(XCalendarStyles.DayToday));
					}
					else
					{
						dayCell.SetStyle(styles.GetCalendarStyle(XCalendarStyles.Day));
					}

					// The outer cell's style depends only on whether its date equals the picker's
					// effective date, independent of the inner text style chosen above.
					if (date == selected)
					{
						cell.SetStyle(styles.GetCalendarStyle(XCalendarStyles.DayCellFocused));
					}
					else
					{
						cell.SetStyle(styles.GetCalendarStyle(XCalendarStyles.DayCell));
					}
				}
			}

			if (this.picker.GetAllowEmpty())
			{
				this.footerCell.SetVisible(true);
				this.footerCell.SetStyle(styles.GetCalendarStyle(XCalendarStyles.BottomCell));
				this.todayFooter.ApplyStyle(styles);
			}
			else
			{
				this.footerCell.SetVisible(false);
			}
		}


		/// <summary>
		/// Same pass as the other overload, but styles come from a CoreStyleContext.
		/// </summary>
		internal void ApplyStyle(CoreStyleContext context)
		{
			this.SetStyle(context.GetStyle(CalendarStyles.PaneGrid).CloneStyle());
            
            // When the host control is an XView, its font is set on the grid's style.
            var host = GetHostControl() as XView;
            if (host != null)
                GetStyle().Font = ((XView)host).Font;

			this.header.SetStyle(context.GetStyle(CalendarStyles.Header));
			this.headerText.SetStyle(context.GetStyle(CalendarStyles.MonthCaption));
			this.prevMonth.ApplyStyle(context);
			this.nextMonth.ApplyStyle(context);
			this.prevYear.ApplyStyle(context);
			this.nextYear.ApplyStyle(context);

			int col;

			for (col = 0; col < 7; col++)
			{
				this.GetCell(1, col).GetCell().SetStyle(context.GetStyle(CalendarStyles.DayHeader));
			}

			DateTime selected = this.picker.GetEffectiveDate();
			DateTime today = DateTime.Now.Date;
			Size todaySize = context.GetStyle(CalendarStyles.DayToday).BackImage.Size;

			for (int row = 2; row < 8; row++)
			{
				for (int dayCol = 0; dayCol < 7; dayCol++)
				{
					DefaultStyledElement cell = (DefaultStyledElement)this.GetCell(row, dayCol).GetCell();
					PanelMenuElement.DayCell dayCell = (PanelMenuElement.DayCell)cell.GetChildren().GetItem(0);

					DateTime date = dayCell.Date;

					if (date.Month != this.displayDate.Month)
					{
						dayCell.SetStyle(context.GetStyle(CalendarStyles.DayTrail));
					}
					else if (date == today && this.picker.GetAllowEmpty())
					{
						dayCell.SetStyle(context.GetStyle(CalendarStyles.DayToday));
					}
					else
					{
						dayCell.SetStyle(context.GetStyle(CalendarStyles.Day));
					}

					if (date == selected)
					{
						cell.SetStyle(context.GetStyle(CalendarStyles.DayCellFocused));
					}
					else
					{
						cell.SetStyle(context.GetStyle(CalendarStyles.DayCell));
					}
				}
			}

			if (this.picker.GetAllowEmpty())
			{
				this.footerCell.SetVisible(true);
				this.footerCell.SetStyle(context.GetStyle(CalendarStyles.BottomCell));
				this.todayFooter.ApplyStyle(context);
			}
			else
			{
				this.footerCell.SetVisible(false);
			}
		}

		#endregion


		#region Input handlers 

		/// <summary>
		/// The keys OnKeyDown acts on are input keys of the view, so they reach it instead of
		/// moving the focus.
		/// </summary>
		public override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
			case Keys.Return:
			case Keys.Escape:
			case Keys.Left:
			case Keys.Right:
			case Keys.Up:
			case Keys.Down:
			case Keys.PageUp:
			case Keys.PageDown:
			case Keys.Control | Keys.PageUp:
			case Keys.Control | Keys.PageDown:
			case Keys.Home:
				return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// Handled keys mark the event as handled. Keys that return early are left for other
		/// handlers, so typing in the field is not blocked.
		/// </summary>
		public override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyData)
			{
			// Return accepts the highlighted date and Escape reverts it. The arrow keys move by
			// one day or one week, Page Up and Page Down by a month, and with Ctrl by a year. Home
			// jumps to today.
			case Keys.Return:
				this.picker.AcceptDate();
				break;
			case Keys.Escape:
				this.picker.RevertDate();
				break;
			case Keys.Left:
				this.MoveDays(-1);
				break;
			case Keys.Right:
				this.MoveDays(1);
				break;
			case Keys.Up:
				this.MoveDays(-7);
				break;
			case Keys.Down:
				this.MoveDays(7);
				break;
			case Keys.PageUp:
				this.MoveMonths(-1);
				break;
			case Keys.PageDown:
				this.MoveMonths(1);
				break;
			case Keys.Control | Keys.PageUp:
				this.MoveYears(-1);
				break;
			case Keys.Control | Keys.PageDown:
				this.MoveYears(1);
				break;
			case Keys.Home:
				this.StretchRows();
				break;

            case Keys.IMEConvert:
            case Keys.IMENonconvert:
            case Keys.IMEAccept:
            case Keys.IMEModeChange:
            case Keys.Space:
            case Keys.End:
                return;

            default:
                // Not to block input; so return now.
                return;
			}

			e.Handled = true;
		}

		/// <summary>
		/// Scrolling down (negative Delta) moves the view forward and scrolling up moves it back.
		/// With no modifier it moves by a month, with Ctrl alone by a year. Any other modifier does
		/// nothing, but the wheel event is still reported as handled.
		/// </summary>
		public override bool OnMouseWheel(MouseEventArgs e)
		{
			Keys modifiers = Control.ModifierKeys;

			if (modifiers == Keys.None)
			{
				this.ShiftView((e.Delta < 0) ? 1 : -1, false);
			}
			else if (modifiers == Keys.Control)
			{
				this.ShiftView((e.Delta < 0) ? 1 : -1, true);
			}

			return true;
		}

		#endregion


		#region Navigation

		private DateTime GetDisplayDate()
		{
			return this.displayDate;
		}

		private void SetDisplayDate(DateTime value)
		{
			this.displayDate = value;
		}


		/// <summary>
		/// Changes only the month on view, not the selected date. It then rebuilds without reset so
		/// the new displayDate survives, and repaints the drop-down.
		/// </summary>
		private void ShiftView(int step, bool byYear)
		{
			if (PanelMenuElement.CanMove(this.displayDate, step))
			{
				this.displayDate = byYear ? this.displayDate.AddYears(step) : this.displayDate.AddMonths(step);

				this.Rebuild(false);

				this.picker.DropDown.Invalidate();
			}
		}


		/// <summary>
		/// MoveYears, MoveMonths and MoveDays change the picker's actual date through SetDateInput,
		/// after the same year-range check.
		/// </summary>
		private void MoveYears(int step)
		{
			DateTime current = this.picker.GetEffectiveDate();

			if (PanelMenuElement.CanMove(current, step))
			{
				this.picker.SetDateInput(current.AddYears(step));
			}
		}


		private void MoveMonths(int step)
		{
			DateTime current = this.picker.GetEffectiveDate();

			if (PanelMenuElement.CanMove(current, step))
			{
				this.picker.SetDateInput(current.AddMonths(step));
			}
		}


		private void MoveDays(int step)
		{
			DateTime current = this.picker.GetEffectiveDate();

			if (PanelMenuElement.CanMove(current, step))
			{
				this.picker.SetDateInput(current.AddDays(step));
			}
		}


		/// <summary>
		/// Checks only the year of the starting date, not the result. A backward step is refused in
		/// year 2 or earlier, and a forward step in year 9998 or later. A step of zero is always
		/// allowed. For example, from any date in year 2, MoveDays(-1) does nothing.
		/// </summary>
		private static bool CanMove(DateTime date, int step)
		{
			int year = date.Year;
			bool result = true;

			if (step < 0)
			{
				result = year > 2;
			}
			else if (step > 0)
			{
				result = year < 9998;
			}

			return result;
		}

		#endregion

		private ElementContext GetPicker()
		{
			return this.picker;
		}


		#region Private classes

		/// <summary>
		/// Header button that steps the view by one month. A negative direction means previous and
		/// a positive one means next; the direction sign also picks the arrow glyph and the style.
		/// </summary>
		private class PrevNextButton : RepeatButtonItem
		{
			private PanelMenuElement owner;
			private Element arrow;
			private int direction;

			internal PrevNextButton(PanelMenuElement owner, int direction)
			{
				this.owner = owner;
				this.direction = direction;

				this.arrow = new Element();
				this.GetChildren().Add(this.arrow);
			}

			/// <summary>
			/// The arrow's colour follows the button's state. IsAutoSized selects the pressed
			/// colour, a layout request selects the hot colour, and otherwise the normal colour is
			/// used.
			/// </summary>
			protected override bool RouteRequestFrom(StyleContext context, Element element)
			{
				InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
				string name = context.GetStyleName();
				StyleColor color;

				switch (name)
				{
				case "PrevNextArrow":
					if (this.IsAutoSized())
					{
						color = StyleColor.CalendarArrowGlyphPressed;
					}
					else if (this.IsLayoutRequested())
					{
						color = StyleColor.CalendarArrowGlyphHot;
					}
					else
					{
						color = StyleColor.CalendarArrowGlyph;
					}

					context.SetImage(style.GlyphSet.GetColored(
						(this.direction < 0) ? StyleGlyph.PrevMonthArrow : StyleGlyph.NextMonthArrow,
						style.ColorSet[color], context.IsRightToLeft()));

					return true;
				}

				return false;
			}

			internal void ApplyStyle(InputPanelStyleSet styles)
			{
				InputStyle style = styles.GetInputStyle();
				Size size;

				if (this.direction < 0)
				{
					this.SetStyle(styles.GetCalendarStyle(XCalendarStyles.PrevButton));
					size = style.GlyphSet.GetSize(StyleGlyph.PrevMonthArrow);
				}
				else
				{
					this.SetStyle(styles.GetCalendarStyle(XCalendarStyles.NextButton));
					size = style.GlyphSet.GetSize(StyleGlyph.NextMonthArrow);
				}

				// The button is sized to the glyph plus its style's outer spacing, and the arrow
				// child is given the bare glyph size.
				this.SetSize(this.GetStyle().ExpandSize(size));

				this.arrow.SetStyle(styles.GetCalendarStyle(XCalendarStyles.PrevNextArrow));
				this.arrow.SetSize(size);
			}


			internal void ApplyStyle(CoreStyleContext context)
			{
				// The core-style path uses a fixed button size and sizes the arrow from its style
				// image.
				this.SetStyle(context.GetStyle(CoreStyles.ImageCell));

                this.SetSize(new System.Drawing.Size(16, 13));

                if (this.direction < 0)
				{
					this.arrow.SetStyle(context.GetStyle(CalendarStyles.PrevMonth));
				}
				else
				{
					this.arrow.SetStyle(context.GetStyle(CalendarStyles.NextMonth));
				}

				this.arrow.SetSize(this.arrow.GetStyle().BackImage.Size);
			}

			protected override void OnClick()
			{
				this.owner.ShiftView(this.direction, false);
			}

			/// <summary>
			/// When the button's LayoutRequested state differs from the same bit in flags, that
			/// state is copied to the arrow. This keeps the arrow's hot colour in step with the
			/// button.
			/// </summary>
			protected override void OnStateChanged(Element.StateFlags flags)
			{
				if (this.IsLayoutRequested() ^ ((flags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested))
				{
					this.arrow.RequestLayout(this.IsLayoutRequested());
				}
			}
		}


		/// <summary>
		/// Same as PrevNextButton, but it uses the year glyphs and a wider fixed size, and its
		/// click shifts the view by a year.
		/// </summary>
		private class YearButton : RepeatButtonItem
		{
			private PanelMenuElement owner;
			private Element arrow;
			private int direction;

			internal YearButton(PanelMenuElement owner, int direction)
			{
				this.owner = owner;
				this.direction = direction;

				this.arrow = new Element();
				this.GetChildren().Add(this.arrow);
			}

			protected override bool RouteRequestFrom(StyleContext context, Element element)
			{
				InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
				string name = context.GetStyleName();
				StyleColor color;

				switch (name)
				{
				case "PrevNextArrow":
					if (this.IsAutoSized())
					{
						color = StyleColor.CalendarArrowGlyphPressed;
					}
					else if (this.IsLayoutRequested())
					{
						color = StyleColor.CalendarArrowGlyphHot;
					}
					else
					{
						color = StyleColor.CalendarArrowGlyph;
					}

					context.SetImage(style.GlyphSet.GetColored(
						(this.direction < 0) ? StyleGlyph.PrevYearArrow : StyleGlyph.NextYearArrow,
						style.ColorSet[color], context.IsRightToLeft()));

					return true;
				}

				return false;
			}

			internal void ApplyStyle(InputPanelStyleSet styles)
			{
				InputStyle style = styles.GetInputStyle();
				Size size;

				if (this.direction < 0)
				{
					this.SetStyle(styles.GetCalendarStyle(XCalendarStyles.PrevButton));
					size = style.GlyphSet.GetSize(StyleGlyph.PrevYearArrow);
				}
				else
				{
					this.SetStyle(styles.GetCalendarStyle(XCalendarStyles.NextButton));
					size = style.GlyphSet.GetSize(StyleGlyph.NextYearArrow);
				}

				this.SetSize(this.GetStyle().ExpandSize(size));

				this.arrow.SetStyle(styles.GetCalendarStyle(XCalendarStyles.PrevNextArrow));
				this.arrow.SetSize(size);
			}


			internal void ApplyStyle(CoreStyleContext context)
			{
				this.SetStyle(context.GetStyle(CoreStyles.ImageCell));

                this.SetSize(new System.Drawing.Size(19, 13));

                if (this.direction < 0)
				{
					this.arrow.SetStyle(context.GetStyle(CalendarStyles.PrevYear));
				}
				else
				{
					this.arrow.SetStyle(context.GetStyle(CalendarStyles.NextYear));
				}

				this.arrow.SetSize(this.arrow.GetStyle().BackImage.Size);
			}

			protected override void OnClick()
			{
				this.owner.ShiftView(this.direction, true);
			}

			protected override void OnStateChanged(Element.StateFlags flags)
			{
				if (this.IsLayoutRequested() ^ ((flags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested))
				{
					this.arrow.RequestLayout(this.IsLayoutRequested());
				}
			}
		}


		/// <summary>
		/// Caption in the middle of the header, showing the month on view.
		/// </summary>
		private class HeaderText : IImageElement
		{
			private PanelMenuElement owner;

			internal HeaderText(PanelMenuElement owner)
			{
				this.owner = owner;
			}

			internal void UpdateText()
			{
				// The "Y" standard format gives the culture's year-and-month pattern from the
				// picker's format info.
				this.SetText(this.owner.GetDisplayDate().ToString("Y", this.owner.GetPicker().GetDateFormatInfo()));
			}

			/// <summary>
			/// Takes the width of the year's longest month text, not only of the shown one: the open
			/// drop-down keeps the width it opened with while the months are stepped, so each month's
			/// text fits it.
			/// </summary>
			public override void OnPaint(Graphics graphics)
			{
				if (this.IsDirty() && this.HasSizeFlags())
				{
					BoxStyle style = this.GetEffectiveStyle();
					Rectangle bounds = this.GetClientBounds();
					bounds.Size = Size.Empty;
					for (int month = 1; month <= 12; month++)
					{
						Size size = style.MeasureContent(this, graphics, new DateTime(this.owner.GetDisplayDate().Year, month, 1).ToString("Y", this.owner.GetPicker().GetDateFormatInfo()));
						bounds.Width = Math.Max(bounds.Width, size.Width);
						bounds.Height = Math.Max(bounds.Height, size.Height);
					}
					this.TrySetSize(style.ApplyInsets(bounds).Size);
				}
				this.SetDirty(false);
			}
		}

		/// <summary>
		/// One day in the grid. Date holds the full date, and Value holds only its day number for
		/// display.
		/// </summary>
		internal class DayCell : ValueItem
		{
			private PanelMenuElement owner;
			private DateTime date;

			public DayCell(PanelMenuElement owner)
			{
				this.owner = owner;

				this.SetHitTestEnabled(true);
				this.SetFocusable(false);
			}

			public DateTime Date
			{
				get
				{
					return this.date;
				}
				set
				{
					this.Value = value.Day;
					this.date = value;
				}
			}

			/// <summary>
			/// A left-button release first clears the state that ApplyCellStyle reads as pressed.
			/// When the year check or the same-month check passes, the clicked date is then written
			/// to the picker and accepted.
			/// </summary>
			public override void OnMouseUp(MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
				{
					this.SetAutoSized(false);

					DateTime clicked = this.Date;
					if (clicked.Year > 2 && clicked.Year < 9998 || clicked.Month == this.owner.displayDate.Month)
					{
						ElementContext picker = this.owner.GetPicker();
						picker.SetDateInput(clicked);
						picker.AcceptDate();
					}
				}
			}
		}

		/// <summary>
		/// Footer item showing a sample of the today marker next to a caption with today's date.
		/// Activating it jumps to today.
		/// </summary>
		private class TodayFooter : Overlay.Framework.MenuItem
		{
			private PanelMenuElement owner;
			private DefaultStyledElement sample;
			private IImageElement label;

			internal TodayFooter(PanelMenuElement owner)
			{
				this.owner = owner;

				this.sample = new DefaultStyledElement();
				this.label = new IImageElement();

				this.GetChildren().Add(this.sample);
				this.GetChildren().Add(this.label);
			}

			/// <summary>
			/// Draws the footer's sample with the same one-pixel border the grid uses for today's
			/// cell.
			/// </summary>
			protected override bool RouteRequestFrom(StyleContext context, Element element)
			{
				InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
				StyleColorSet colors = style.ColorSet;
				string name = context.GetStyleName();

				switch (name)
				{
				case "DayToday":
					context.SetBorder(new BoxEdges(1, 1, 1, 1));
					context.SetBorderBrush(colors.GetBrush(StyleColor.DayTodayBorder));
					return true;
				}

				return false;
			}


			internal void ApplyStyle(InputPanelStyleSet styles)
			{
				styles.GetInputStyle();

				this.SetStyle(styles.GetCalendarStyle(XCalendarStyles.TodayDemo));

				this.sample.SetStyle(styles.GetCalendarStyle(XCalendarStyles.DayToday));
				this.sample.SetSize(new System.Drawing.Size(24, 15));

				this.label.SetStyle(styles.GetCalendarStyle(XCalendarStyles.TodayDemoText));

				// Today's date in the caption uses the picker's format text. When that text is
				// empty, it falls back to the short date pattern.
				string format = this.owner.GetPicker().GetFormatText();
				DateTime today = DateTime.Now.Date;

				format = (format.Length == 0) ? today.ToShortDateString() : today.ToString(format);

				this.label.SetText(string.Format(Strings.Misc.TodayX, format));
			}


			internal void ApplyStyle(CoreStyleContext context)
			{
				this.SetStyle(context.GetStyle(CalendarStyles.TodayDemo));

				this.sample.SetStyle(context.GetStyle(CalendarStyles.DayToday));
				this.sample.SetSize(new System.Drawing.Size(24, 15));

				// The caption takes the inner or outer text style, as the context directs.
				if (context.UseInnerText())
				{
					this.label.SetStyle(context.GetStyle(CoreStyles.InnerText));
				}
				else
				{
					this.label.SetStyle(context.GetStyle(CoreStyles.OuterText));
				}

				string format = this.owner.GetPicker().GetFormatText();
				DateTime today = DateTime.Now.Date;

				format = (format.Length == 0) ? today.ToShortDateString() : today.ToString(format);

				this.label.SetText(string.Format(Strings.Misc.TodayX, format));
			}


			/// <summary>
			/// Activating the footer runs the same jump to today as the Home key.
			/// </summary>
			protected override void OnClick()
			{
				this.owner.StretchRows();
			}
		}

		#endregion
	}
}
