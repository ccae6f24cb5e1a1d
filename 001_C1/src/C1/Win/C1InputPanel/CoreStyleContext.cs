using System;
using System.Collections.Generic;
using System.Drawing;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The styles of one built-in visual style (every style but Custom): box styles by name and the
	/// images of <see cref="VisualStyleImages"/>. One instance per visual style, built on first use.
	/// </summary>
	internal class CoreStyleContext
	{
		internal static readonly Color DefaultBorderColor = Color.FromArgb(171, 186, 208);
		internal static readonly Color DefaultErrorFrameColor = Color.Red;

		private static readonly Dictionary<VisualStyle, CoreStyleContext> _instances = new Dictionary<VisualStyle, CoreStyleContext>();

		private readonly VisualStyle _visualStyle;
		private readonly VisualStyleImages _images;

		private readonly Dictionary<Enum, BoxStyle> _styles = new Dictionary<Enum, BoxStyle>();
		private readonly Dictionary<string, Image> _imageCache = new Dictionary<string, Image>();
		private readonly Color _borderColor;
		private readonly Color _hotBorderColor;
		private readonly Color _backColor;
		private readonly Color _buttonColor;
		private readonly Color _buttonHotColor;
		private readonly Color _panelColor;
		private readonly Color _textColor;
		private readonly Color _headerColor;

		private CoreStyleContext(VisualStyle visualStyle)
		{
			_visualStyle = visualStyle;
			_images = VisualStyleImages.GetInstance(visualStyle);
			_borderColor = DefaultBorderColor;
			_hotBorderColor = Color.FromArgb(51, 153, 255);
			_backColor = SystemColors.Window;
			_buttonColor = SystemColors.Control;
			_buttonHotColor = Color.FromArgb(229, 241, 251);
			// the panel, text, group header, border and button colors of the style (the roles the
			// Custom style reads as StyleBrush.Panel, StyleColor.Text, StyleBrush.GroupHeader,
			// StyleColor.BoxBorder and StyleBrush.Button); the style's image strips are not drawn from
			_textColor = SystemColors.ControlText;
			switch (visualStyle)
			{
				case VisualStyle.Office2007Blue:
					_panelColor = Color.FromArgb(213, 228, 242);
					_headerColor = Color.FromArgb(175, 205, 240);
					_borderColor = Color.FromArgb(101, 147, 207);
					_buttonColor = Color.FromArgb(228, 239, 252);
					_textColor = Color.FromArgb(21, 66, 139);
					break;
				case VisualStyle.Office2007Black:
					_panelColor = Color.FromArgb(235, 235, 235);
					_headerColor = Color.FromArgb(190, 190, 190);
					_borderColor = Color.FromArgb(110, 110, 110);
					_buttonColor = Color.FromArgb(245, 245, 245);
					_textColor = Color.Black;
					break;
				case VisualStyle.Office2007Silver:
					_panelColor = Color.FromArgb(236, 238, 242);
					_headerColor = Color.FromArgb(208, 212, 221);
					_borderColor = Color.FromArgb(145, 153, 170);
					_buttonColor = Color.FromArgb(247, 248, 250);
					_textColor = Color.FromArgb(76, 83, 92);
					break;
				case VisualStyle.Office2010Blue:
					_panelColor = Color.FromArgb(233, 240, 249);
					_headerColor = Color.FromArgb(200, 218, 240);
					_borderColor = Color.FromArgb(132, 157, 189);
					_buttonColor = Color.FromArgb(247, 250, 253);
					_textColor = Color.FromArgb(30, 57, 91);
					break;
				case VisualStyle.Office2010Black:
					_panelColor = Color.FromArgb(226, 226, 226);
					_headerColor = Color.FromArgb(170, 170, 170);
					_borderColor = Color.FromArgb(95, 95, 95);
					_buttonColor = Color.FromArgb(240, 240, 240);
					_textColor = Color.Black;
					break;
				case VisualStyle.Office2010Silver:
					_panelColor = Color.FromArgb(245, 246, 247);
					_headerColor = Color.FromArgb(220, 224, 230);
					_borderColor = Color.FromArgb(167, 171, 176);
					_buttonColor = Color.White;
					_textColor = Color.FromArgb(59, 59, 59);
					break;
				case VisualStyle.Windows7:
					_panelColor = Color.FromArgb(240, 240, 240);
					_headerColor = Color.FromArgb(218, 230, 245);
					_buttonColor = Color.FromArgb(236, 236, 236);
					break;
				default:
					_panelColor = SystemColors.Control;
					_headerColor = SystemColors.ControlDark;
					_borderColor = SystemColors.ControlDark;
					break;
			}
		}

		// the images are cut from the style's strips once, so an element given the same image
		// again sees the same object (and does not repaint)
		private Image Cached(string key, Func<Image> create)
		{
			Image image;
			if (!_imageCache.TryGetValue(key, out image))
			{
				image = create();
				_imageCache.Add(key, image);
			}
			return image;
		}

		/// <summary>The window color of the style (popup backgrounds).</summary>
		internal Color BackColor
		{
			get { return _backColor; }
		}

		/// <summary>
		/// The style of a part, built on first use: every part gets a style named after it; text
		/// parts take the text color, boxes a border, buttons the button face, the panel and the
		/// group headers their backgrounds.
		/// </summary>
		private BoxStyle GetPartStyle(Enum part)
		{
			BoxStyle style;
			if (!_styles.TryGetValue(part, out style))
			{
				style = new BoxStyle();
				style.Name = part.ToString();
				string name = style.Name;
				if (name.Contains("Text") || name == "InputLabel" || name.Contains("Caption") || name.StartsWith("Day"))
				{
					// the text color is the BackColor of this framework's styles (ResolveBrush)
					style.BackColor = _textColor;
					style.KeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				}
				if (name.EndsWith("Element") || name.StartsWith("TextArea") || name == "Pane")
				{
					style.Border = CreateBorder(_borderColor, true, true, true, true);
					// the look of the box while it is hot or being edited: the hot border (not of a
					// drop-down's pane, which is hot while the mouse is over any of its items)
					if (name != "Pane")
					{
						style.HotStyle = new BoxStyle();
						style.HotStyle.Border = TextHotBorder();
					}
				}
				if (name.Contains("Button") || name.Contains("Thumb"))
				{
					style.FillColor = _buttonColor;
				}
				if (name == "InputSeparator" || name == "ProgressBarProgress")
				{
					style.FillColor = _borderColor;
				}
				if (name == "InputPanel")
				{
					style.FillColor = _panelColor;
				}
				if (name == "GroupHeader" || name == "MenuGroupHeader")
				{
					style.FillColor = _headerColor;
				}
				// arrows and the image cells of toggle buttons are sized by their image
				if (name.Contains("Arrow"))
				{
					style.BackImage = name == "ArrowElement" ? _images.GetSubMenuArrowImage(SubMenuArrowState.Normal) : _images.GetDropDownArrowImage(DropDownArrowState.Normal);
				}
				if (name == "ItemSeparator")
				{
					// the separator line of menus is as high as its image
					style.BackImage = _images.GetMenuSeparatorImage();
				}
				if (name == "ItemImageCell" || name.StartsWith("ToggleButton"))
				{
					// the image column of menu items (25 x 24, as menu items size it)
					style.BackImage = new Bitmap(25, 24);
				}
				if (name.Contains("Center") || name.Contains("Middle"))
				{
					style.HorizontalAlign = BoxAlignment.Center;
					style.VerticalAlign = BoxAlignment.Center;
				}
				if (name == "TopAlignedElement" || name == "CenterAlignedElement")
				{
					// as the Custom style's TopAlignedContents and MiddleAlignedContents: the content
					// spans the element's width (group header backgrounds, separator lines)
					style.HorizontalAlign = BoxAlignment.Spread;
				}
				// the parts of a track bar are sized by their images, plain ones about the Custom
				// style's sizes (the strips' slices are blank): a 9 x 9 sign on the buttons, an 11 x 17
				// thumb (19 is cut by the bar's padding), a one-pixel line along the track; as in the
				// Custom style the bar's content spans its width (sized to its content, the bar was
				// the two buttons only)
				if (part is TrackBarStyles)
				{
					switch ((TrackBarStyles)part)
					{
						case TrackBarStyles.MinusButton: style.BackImage = PlainImage(9, 9, _textColor, new Rectangle(1, 4, 7, 1)); break;
						case TrackBarStyles.PlusButton: style.BackImage = PlainImage(9, 9, _textColor, new Rectangle(1, 4, 7, 1), new Rectangle(4, 1, 1, 7)); break;
						case TrackBarStyles.HorizontalBar: style.HorizontalAlign = BoxAlignment.Spread; style.VerticalAlign = BoxAlignment.Center; break;
						case TrackBarStyles.VerticalBar: style.HorizontalAlign = BoxAlignment.Center; style.VerticalAlign = BoxAlignment.Spread; break;
						case TrackBarStyles.HorizontalDockPanel: style.VerticalAlign = BoxAlignment.Spread; break;
						case TrackBarStyles.VerticalDockPanel: style.HorizontalAlign = BoxAlignment.Spread; break;
						case TrackBarStyles.HorizontalSlider: style.BackImage = PlainImage(17, 17, _borderColor, new Rectangle(0, 8, 17, 1)); style.VerticalAlign = BoxAlignment.Center; style.HorizontalAlign = BoxAlignment.Near; break;
						case TrackBarStyles.VerticalSlider: style.BackImage = PlainImage(17, 17, _borderColor, new Rectangle(8, 0, 1, 17)); style.VerticalAlign = BoxAlignment.Near; style.HorizontalAlign = BoxAlignment.Center; break;
						case TrackBarStyles.HorizontalThumb: style.BackImage = new Bitmap(11, 17); break;
						case TrackBarStyles.VerticalThumb: style.BackImage = new Bitmap(17, 11); break;
					}
					// the line is tiled along the track, the sign sits in the button's middle; buttons
					// and thumb are bordered faces, the buttons' hot and pressed ones on the hot face
					style.ImageLayout = name.EndsWith("Slider") ? ImageScaling.Tile : ImageScaling.Clip;
					style.ImagePlacement = ImageAlignment.MiddleCenter;
					if (name.EndsWith("Button") || name.EndsWith("Thumb"))
					{
						style.BorderSpacing = new BoxEdges(1);
						style.ForeBrush = null;
						style.Border = TextBorder();
					}
					if (name.EndsWith("Button"))
					{
						style.HotStyle = style.CloneStyle();
						style.HotStyle.FillColor = _buttonHotColor;
						style.PressedStyle = style.HotStyle;
						style.HotPressedStyle = style.HotStyle;
						style.DisabledStyle = style.CloneStyle();
					}
				}
				// the arrows of the calendar header and the today mark are sized by their images
				if (part is CalendarStyles)
				{
					switch ((CalendarStyles)part)
					{
						case CalendarStyles.PrevMonth: style.BackImage = _images.GetMonthButtonImage(MonthYearButtonState.Prev); break;
						case CalendarStyles.NextMonth: style.BackImage = _images.GetMonthButtonImage(MonthYearButtonState.Next); break;
						case CalendarStyles.PrevYear: style.BackImage = _images.GetYearButtonImage(MonthYearButtonState.Prev); break;
						case CalendarStyles.NextYear: style.BackImage = _images.GetYearButtonImage(MonthYearButtonState.Next); break;
						case CalendarStyles.DayToday: style.BackImage = _images.GetDayCellImage(DayCellState.Today); break;
					}
				}
				// buttons and boxes have state variants the elements dress (HotStyle hot, PressedStyle
				// pressed, DisabledStyle disabled), empty until an element fills them
				if (name.Contains("Button") || name.StartsWith("TextArea") || name.Contains("DropDown") || name.EndsWith("Element") || name == "UpDownTextBox" || part is ScrollBarStyles && name.Contains("Thumb"))
				{
					if (style.HotStyle == null) style.HotStyle = new BoxStyle();
					if (style.PressedStyle == null) style.PressedStyle = new BoxStyle();
					if (style.HotPressedStyle == null) style.HotPressedStyle = new BoxStyle();
					if (style.DisabledStyle == null) style.DisabledStyle = new BoxStyle();
				}
				// list options, menu items and calendar days are hot on the hot button face
				if (name == "OptionElement" || name == "ItemInner" || name.StartsWith("DayCell"))
				{
					if (style.HotStyle == null) style.HotStyle = new BoxStyle();
					style.HotStyle.FillColor = _buttonHotColor;
				}
				// the plain boxes of the style: text boxes on the window color, buttons on the
				// button face (the style's image strips are not drawn from)
				if (name == "TextBoxElement" || name.StartsWith("UpDownTextBoxElement") || name == "TextArea" || name == "DropDownNotEditable" || name == "ProgressBarElement")
				{
					Box(style, _backColor);
				}
				if (name == "ButtonInner" || name == "DropDownElement" || name == "SplitButton" || name == "SplitDropDown" || name == "DropDownEditable" || name == "DropDownDateElement" || part is NavigatorStyles && name.StartsWith("Button") || part is ScrollBarStyles && (name.Contains("Button") || name.Contains("Thumb")))
				{
					Box(style, _buttonColor);
				}
				// the track of scroll bars, on which their buttons and thumb show
				if (part is ScrollBarStyles && name.Contains("Page"))
				{
					style.FillColor = _backColor;
				}
				_styles.Add(part, style);
			}
			return style;
		}

		// a one-pixel border, drawn by the border painter of each state (the hot one by the hot
		// border), around the fill
		private void Box(BoxStyle style, Color fill)
		{
			foreach (BoxStyle box in new BoxStyle[] { style, style.HotStyle, style.PressedStyle, style.HotPressedStyle, style.DisabledStyle })
			{
				box.BorderSpacing = new BoxEdges(1);
				box.ForeBrush = null;
				box.FillColor = fill;
				if (box.Border.IsEmpty)
				{
					box.Border = box == style.HotStyle ? TextHotBorder() : TextBorder();
				}
			}
		}

		// an image of the given size with rectangles filled in one colour
		private static Image PlainImage(int width, int height, Color color, params Rectangle[] parts)
		{
			Bitmap image = new Bitmap(width, height);
			using (Graphics graphics = Graphics.FromImage(image))
			using (Brush brush = new SolidBrush(color))
			{
				foreach (Rectangle rect in parts)
				{
					graphics.FillRectangle(brush, rect);
				}
			}
			return image;
		}

		private BorderPainter CreateBorder(Color color, bool left, bool top, bool right, bool bottom)
		{
			BorderPainter border = new BorderPainter(null);
			Brush brush = new SolidBrush(color);
			border.LeftBrush = left ? brush : null;
			border.TopBrush = top ? brush : null;
			border.RightBrush = right ? brush : null;
			border.BottomBrush = bottom ? brush : null;
			return border;
		}

		internal BoxStyle GetStyle(CoreStyles part) { return GetPartStyle(part); }
		internal BoxStyle GetStyle(MenuStyles part) { return GetPartStyle(part); }
		internal BoxStyle GetStyle(CalendarStyles part) { return GetPartStyle(part); }
		internal BoxStyle GetStyle(ComboBoxStyles part) { return GetPartStyle(part); }
		internal BoxStyle GetStyle(ScrollBarStyles part) { return GetPartStyle(part); }
		internal BoxStyle GetStyle(GroupStyles part) { return GetPartStyle(part); }
		internal BoxStyle GetStyle(NavigatorStyles part) { return GetPartStyle(part); }
		internal BoxStyle GetStyle(TrackBarStyles part) { return GetPartStyle(part); }
		internal BoxStyle GetCoreStyle(CoreStyles part) { return GetPartStyle(part); }
		internal BoxStyle GetComboBoxStyle(ComboBoxStyles part) { return GetPartStyle(part); }

		// borders of text boxes and drop-down buttons, normal and hot (mouse over or open)
		internal BorderPainter TextBorder() { return CreateBorder(_borderColor, true, true, true, true); }
		internal BorderPainter TextHotBorder() { return CreateBorder(_hotBorderColor, true, true, true, true); }
		internal BorderPainter TextBottomBorder() { return CreateBorder(_borderColor, false, false, false, true); }
		internal BorderPainter DropDownBorder() { return CreateBorder(_borderColor, false, true, true, true); }
		internal BorderPainter DropDownHotBorder() { return CreateBorder(_hotBorderColor, true, true, true, true); }
		internal BorderPainter DropDownLeftBorder() { return CreateBorder(_borderColor, true, false, false, false); }
		internal BorderPainter DropDownTopBorder() { return CreateBorder(_borderColor, false, true, false, false); }
		internal BorderPainter DropDownBottomBorder() { return CreateBorder(_borderColor, false, false, false, true); }

		// spin buttons: the normal face, the face while the editor is hot, the pressed face
		internal Image SpinUpImage() { return Cached("SpinUpImage", () => _images.GetSpinUpDownButtonImage(SpinUpDownButtonState.UpEditorHot)); }
		internal Image SpinUpHotImage() { return Cached("SpinUpHotImage", () => _images.GetSpinUpDownButtonImage(SpinUpDownButtonState.UpHot)); }
		internal Image SpinUpPressedImage() { return Cached("SpinUpPressedImage", () => _images.GetSpinUpDownButtonImage(SpinUpDownButtonState.UpPressed)); }
		internal Image SpinDownImage() { return Cached("SpinDownImage", () => _images.GetSpinUpDownButtonImage(SpinUpDownButtonState.DownEditorHot)); }
		internal Image SpinDownHotImage() { return Cached("SpinDownHotImage", () => _images.GetSpinUpDownButtonImage(SpinUpDownButtonState.DownHot)); }
		internal Image SpinDownPressedImage() { return Cached("SpinDownPressedImage", () => _images.GetSpinUpDownButtonImage(SpinUpDownButtonState.DownPressed)); }

		// track bar ticks
		internal Image HorizontalTickImage() { return Cached("HorizontalTickImage", () => _images.GetSliderHTickImage()); }
		internal Image VerticalTickImage() { return Cached("VerticalTickImage", () => _images.GetSliderVTickImage()); }

		// scroll bars of drop-down lists
		internal Image GetScrollButtonImage() { return Cached("GetScrollButtonImage", () => _images.GetScrollBarVButtonImage(ScrollBarButtonState.Normal)); }
		internal Image GetActiveScrollButtonImage() { return Cached("GetActiveScrollButtonImage", () => _images.GetScrollBarVButtonImage(ScrollBarButtonState.Hot)); }
		internal Image GetScrollThumbImage() { return Cached("GetScrollThumbImage", () => _images.GetScrollBarVThumbImage(ScrollBarThumbState.Normal)); }
		internal Image GetActiveScrollThumbImage() { return Cached("GetActiveScrollThumbImage", () => _images.GetScrollBarVThumbImage(ScrollBarThumbState.Hot)); }
		internal Image GetVerticalThumbImage() { return Cached("GetVerticalThumbImage", () => _images.GetScrollBarVThumbImage(ScrollBarThumbState.Normal)); }
		internal Image GetHorizontalThumbImage() { return Cached("GetHorizontalThumbImage", () => _images.GetScrollBarHThumbImage(ScrollBarThumbState.Normal)); }
		internal Brush GetVerticalButtonBrush() { return new SolidBrush(_buttonColor); }
		internal Brush GetVerticalButtonHotBrush() { return new SolidBrush(_buttonHotColor); }
		internal Brush GetHorizontalButtonBrush() { return new SolidBrush(_buttonColor); }
		internal Brush GetHorizontalButtonHotBrush() { return new SolidBrush(_buttonHotColor); }
		internal Brush GetVerticalThumbBrush() { return new SolidBrush(_buttonColor); }
		internal Brush GetVerticalThumbHotBrush() { return new SolidBrush(_buttonHotColor); }
		internal Brush GetHorizontalThumbBrush() { return new SolidBrush(_buttonColor); }
		internal Brush GetHorizontalThumbHotBrush() { return new SolidBrush(_buttonHotColor); }

		/// <summary>The background image of drop-down popups.</summary>
		internal Image BackgroundImage
		{
			get { return Cached("PopupBackground", () => _images.GetComboBoxPopupBackgroundImage()); }
		}

		// the strips hold one image per state, in the order of the state enumerations (which start at 1)
		internal Image GetCheckBoxImage(System.Windows.Forms.VisualStyles.CheckBoxState state) { return Cached("CheckBox" + state, () => _images.GetCheckBoxImage((int)state - 1)); }
		internal Image GetRadioButtonImage(System.Windows.Forms.VisualStyles.RadioButtonState state) { return Cached("RadioButton" + state, () => _images.GetRadioButtonImage((int)state - 1)); }

		// group headers
		internal Image GetExpandImage() { return Cached("GetExpandImage", () => _images.GetGroupCollapsedImage(GroupCollapsedState.Plus)); }
		internal Image GetCollapseImage() { return Cached("GetCollapseImage", () => _images.GetGroupCollapsedImage(GroupCollapsedState.Minus)); }

		/// <summary>The center of the gradients of split buttons: the middle.</summary>
		internal Point GradientCenter() { return new Point(50, 50); }

		/// <summary>Whether calendar texts use the inner text style (the Office styles do).</summary>
		internal bool UseInnerText() { return _visualStyle != VisualStyle.System; }

		/// <summary>The styles of a visual style (built once).</summary>
		internal static CoreStyleContext FromVisualStyle(VisualStyle visualStyle)
		{
			CoreStyleContext context;
			if (!_instances.TryGetValue(visualStyle, out context))
			{
				context = new CoreStyleContext(visualStyle);
				_instances.Add(visualStyle, context);
			}
			return context;
		}

		/// <summary>Makes sure the styles of a visual style are built.</summary>
		internal static CoreStyleContext Initialize(VisualStyle visualStyle)
		{
			return FromVisualStyle(visualStyle);
		}

		internal VisualStyle VisualStyle
		{
			get { return _visualStyle; }
		}

		internal VisualStyleImages Images
		{
			get { return _images; }
		}
	}
}
