/*
 * Builds the drop-down body of a combo box: a vertical scroll container whose content line holds
 * the items, plus a resize grip placed above or below it. Styling arrives by two routes.
 * ApplyLayout reads an InputPanelStyleSet, and ApplyStyle reads a CoreStyleContext.
 * RouteRequestFrom answers style-name requests with glyphs and brushes that depend on element
 * state. OnPaint and the range-changed handler swap scroll bar images. DropDownResizeGrip turns
 * left-button drags into the same height change on the scroll container, the host view and the
 * popup form.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using Overlay.Framework;
using ScrollBar = Overlay.Framework.ScrollBar;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Scrollable drop-down content of a combo box with a resize grip.
	/// </summary>
	internal class ComboScrollBarElement : PanelElementBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ComboScrollBarElement class.
		/// </summary>
		internal ComboScrollBarElement(ComboBoxElement owner)
			: base(owner)
		{
			// create controls:
			_scroll = new ScrollContainer();
			// The arrow images are added as children of the scroll bar's arrow buttons, so each
			// glyph is drawn inside its button.
			_arrowUp = new ImageElement();
			_arrowDown = new ImageElement();
			_content = new LineElement();
			_gripPanel = new DropDownResizeGrip(this);
			_gripHandle = new DefaultStyledElement();

			// init layout:
			_scroll.SetContent(_content);
			// Child order decides vertical placement: scroll first puts the grip below it.
			// SetTopLayout rebuilds this order.
			GetChildren().Add(_scroll);
			GetChildren().Add(_gripPanel);
			_gripPanel.GetChildren().Add(_gripHandle);

			ScrollBar scrollBar = _scroll.VerticalScrollBar();
			scrollBar.StartArrow.GetChildren().Add(_arrowUp);
			scrollBar.EndArrow.GetChildren().Add(_arrowDown);
			// Subscribed once here, so arrow and thumb back images are refreshed each time the
			// scroll range changes.
			scrollBar.AddRangeChanged(new EventHandler(scrollBar_RangeChanged));
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Backed by _minHeight. DropDownResizeGrip reads this value as the smallest view height a
		/// drag may reach.
		/// </summary>
		internal int GetScrollOffset()
		{
			return _minHeight;
		}

		internal void SetScrollOffset(int value)
		{
			_minHeight = value;
		}

		internal bool GetTopLayout()
		{
			return _topPanel;
		}

		internal void SetTopLayout(bool value)
		{
			// The children are rebuilt only on an actual change: cleared, then re-added with the
			// grip first when the value is true. When the drop-down is showing, its region is
			// updated so the form shape follows the new order.
			if (_topPanel != value)
			{
				GetChildren().Clear();
				_topPanel = value;
				if (value)
				{
					GetChildren().Add(_gripPanel);
					GetChildren().Add(_scroll);
				}
				else
				{
					GetChildren().Add(_scroll);
					GetChildren().Add(_gripPanel);
				}
				if (GetOwner().DropDownVisible)
					GetOwner().DropDown.UpdateRegion();
			}
		}

		internal bool GetNeedsRefresh()
		{
			// Consumed by OnPaint, which clears it on the next paint and re-highlights the
			// highlighted item once.
			return _needRescale;
		}

		internal void SetNeedsRefresh(bool value)
		{
			_needRescale = value;
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		internal override ItemList GetItems()
		{
			// Items live in the content line inside the scroll container. This element's own
			// children hold only the scroll container and the grip.
			return _content.GetChildren();
		}

		internal ScrollContainer GetScrollPanel()
		{
			return _scroll;
		}

		internal ScrollPanel GetScrollPanelView()
		{
			return _scroll.Viewport();
		}

		internal DefaultStyledElement GetGripPanel()
		{
			return _gripPanel;
		}

		internal ComboBoxElement GetHostElement()
		{
			return (ComboBoxElement)GetOwner();
		}

		#endregion Properties

		#region Protected

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		protected override bool RouteRequestFrom(StyleContext context, Element element)
		{
			// Claims a request by returning true for the five style names below, even when a
			// disabled element leaves the context unchanged. It returns false for a null or
			// unknown name.
			InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
			StyleColorSet colors = style.ColorSet;
			string name = context.GetStyleName();
			if (name == null)
				return false;

			switch (name)
			{
				case "VScrollArrow":
					if (element.IsEnabledInHierarchy())
					{
						// The up-arrow image gets ArrowUp, and any other element asking for this
						// style gets ArrowDown.
						StyleGlyph glyph = element == _arrowUp ? StyleGlyph.ArrowUp : StyleGlyph.ArrowDown;
						context.SetImage(style.GlyphSet.GetColored(glyph, colors[StyleColor.ScrollBarArrow], context.IsRightToLeft()));
					}
					return true;

				case "VScrollBarButton":
					if (element.IsEnabledInHierarchy())
					{
						context.SetBorder(new BoxEdges(1));
						StyleColor border;
						// The checks run in priority order: IsAutoSized selects the pressed brush
						// and border, then IsLayoutRequested selects the hot ones, and otherwise
						// the normal ones apply. The thumb case below follows the same order.
						if (element.IsAutoSized())
						{
							border = StyleColor.ScrollBarButtonPressedBorder;
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ScrollBarButtonPressed));
						}
						else if (element.IsLayoutRequested())
						{
							border = StyleColor.ScrollBarButtonHotBorder;
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ScrollBarButtonHot));
						}
						else
						{
							border = StyleColor.ScrollBarButtonBorder;
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ScrollBarButton));
						}
						context.SetBorderBrush(colors.GetBrush(border));
					}
					return true;

				case "VScrollBarThumb":
					if (element.IsEnabledInHierarchy())
					{
						context.SetBorder(new BoxEdges(1));
						StyleColor border;
						if (element.IsAutoSized())
						{
							border = StyleColor.ScrollBarThumbPressedBorder;
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ScrollBarThumbPressed));
						}
						else if (element.IsLayoutRequested())
						{
							border = StyleColor.ScrollBarThumbHotBorder;
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ScrollBarThumbHot));
						}
						else
						{
							border = StyleColor.ScrollBarThumbBorder;
							context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ScrollBarThumb));
						}
						context.SetBorderBrush(colors.GetBrush(border));
					}
					return true;

				case "VScrollBarPage":
					// The track background is set only while the thumb is enabled in the
					// hierarchy; otherwise the context keeps whatever it had.
					if (_scroll.VerticalScrollBar().Thumb.IsEnabledInHierarchy())
						context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ScrollBarTrack));
					return true;

				case "ComboGripHandle":
					context.SetImage(style.GlyphSet.GetColored(StyleGlyph.PopupResizeGripper, style.ColorSet[StyleColor.MenuResizeGripper], context.IsRightToLeft()));
					return true;
			}

			return false;
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			// Styles every part from the drop-down style set, then calls the base class, then
			// handles the grip. When the host is not resizable the grip is hidden and the method
			// returns early.
			InputStyle style = styles.GetInputStyle();

			// update components:
			SetStyle(styles.GetDropDownStyle(XDropDownStyles.Panel));
			_scroll.SetStyle(styles.GetDropDownStyle(XDropDownStyles.Panel));
			_content.SetStyle(styles.GetDropDownStyle(XDropDownStyles.Panel));
			ScrollBar scrollBar = _scroll.VerticalScrollBar();
			scrollBar.ProportionalThumb = true;
			scrollBar.SetStyle(styles.GetDropDownStyle(XDropDownStyles.VScrollBar));
			_arrowUp.SetStyle(styles.GetDropDownStyle(XDropDownStyles.VScrollArrow));
			_arrowDown.SetStyle(styles.GetDropDownStyle(XDropDownStyles.VScrollArrow));
			scrollBar.StartArrow.SetStyle(styles.GetDropDownStyle(XDropDownStyles.VScrollBarButton));
			scrollBar.EndArrow.SetStyle(styles.GetDropDownStyle(XDropDownStyles.VScrollBarButton));
			scrollBar.StartTrack.SetStyle(styles.GetDropDownStyle(XDropDownStyles.VScrollBarPage));
			scrollBar.EndTrack.SetStyle(styles.GetDropDownStyle(XDropDownStyles.VScrollBarPage));
			scrollBar.Thumb.SetStyle(styles.GetDropDownStyle(XDropDownStyles.VScrollBarThumb));
			// The thumb image is cleared here; OnPaint assigns it again once the thumb is tall
			// enough.
			scrollBar.Thumb.Image = null;
			base.ApplyLayout(styles);

			// update grip fragment:
			if (!GetHostElement().IsResizable())
			{
				_gripPanel.SetVisible(false);
				return;
			}
			// The top-panel variant is used when the grip sits above the scroll area.
			_gripPanel.SetStyle(_topPanel ? styles.GetDropDownStyle(XDropDownStyles.ComboGripTopPanel) : styles.GetDropDownStyle(XDropDownStyles.ComboGripPanel));
			_gripPanel.SetHeight(style.ConstSet[StyleConst.GripPanelHeight]);
			_gripHandle.SetStyle(styles.GetDropDownStyle(XDropDownStyles.ComboGripHandle));
			_gripHandle.SetSize(style.GlyphSet.GetSize(StyleGlyph.PopupResizeGripper));
			_gripPanel.SetVisible(true);
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		internal override void ApplyStyle(CoreStyleContext style)
		{
			// pane:
			BoxStyle paneStyle = style.GetStyle(ComboBoxStyles.Pane).CloneStyle();
			// The host view's font is applied only when the host control is an XView. It is set on
			// the object returned by CloneStyle rather than on the style taken from the context.
			XView view = GetHostControl() as XView;
			if (view != null)
				paneStyle.Font = view.Font;
			SetStyle(paneStyle);
			_scroll.SetStyle(style.GetStyle(ComboBoxStyles.Pane));
			_content.SetStyle(style.GetStyle(ComboBoxStyles.Pane));

			// scroll bar:
			ScrollBar scrollBar = _scroll.VerticalScrollBar();
			scrollBar.ProportionalThumb = true;
			_arrowUp.SetStyle(style.GetStyle(ScrollBarStyles.ArrowUp));
			_arrowDown.SetStyle(style.GetStyle(ScrollBarStyles.ArrowDown));
			BoxStyle buttonStyle = style.GetStyle(ScrollBarStyles.VScrollButton);
			// Each arrow button gets its own CloneStyle result, and so does the thumb.
			// scrollBar_RangeChanged later sets BackImage on each of these styles separately,
			// while both tracks share one page style.
			scrollBar.StartArrow.SetStyle(buttonStyle.CloneStyle());
			scrollBar.EndArrow.SetStyle(buttonStyle.CloneStyle());
			BoxStyle pageStyle = style.GetStyle(ScrollBarStyles.VScrollPage);
			scrollBar.StartTrack.SetStyle(pageStyle);
			scrollBar.EndTrack.SetStyle(pageStyle);
			scrollBar.Thumb.SetStyle(style.GetStyle(ScrollBarStyles.VScrollThumb).CloneStyle());
			base.ApplyStyle(style);

			// grip:
			if (!GetHostElement().IsResizable())
			{
				_gripPanel.SetVisible(false);
				return;
			}
			_gripPanel.SetStyle(_topPanel ? style.GetStyle(ComboBoxStyles.GripTopPanel) : style.GetStyle(ComboBoxStyles.GripPanel));
			// The grip height and handle size come from the BackImage of their styles, so both
			// styles are expected to carry an image.
			_gripPanel.SetHeight(_gripPanel.GetStyle().BackImage.Height);
			_gripHandle.SetStyle(style.GetStyle(ComboBoxStyles.GripHandle));
			_gripHandle.SetSize(_gripHandle.GetStyle().BackImage.Size);
			_gripPanel.SetVisible(true);
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		public override void OnPaint(Graphics g)
		{
			base.OnPaint(g);

			// This is a one-shot rescale: the flag is cleared first, then the highlighted item, if
			// any, is highlighted again.
			if (_needRescale)
			{
				_needRescale = false;
				ComboOptionPanel options = GetHostElement().GetHighlightedItem();
				if (options != null)
					GetHostElement().HighlightItem(options, true);
			}

			ScrollBar scrollBar = _scroll.VerticalScrollBar();
			// The arrow images are resized to their buttons on every paint, so they follow any
			// change in button size.
			_arrowUp.SetSize(scrollBar.StartArrow.GetSize());
			_arrowDown.SetSize(scrollBar.EndArrow.GetSize());
			if (GetHostControl() != null)
			{
				ScrollBar.ScrollThumb thumb = scrollBar.Thumb;
				C1InputPanel panel = GetOwner().GetInputComponent().InputPanel;
				// The thumb image is shown only when a panel exists and the thumb is at least 14
				// pixels tall. A 20-pixel thumb gets the image, and a 10-pixel thumb gets null.
				// With no host control the image is left unchanged.
				if (panel != null && thumb.GetHeight() >= 14)
				{
					thumb.Image = panel.XInputPanel.GetDefaultStyleSet().GetScrollThumbImage();
					return;
				}
				thumb.Image = null;
			}
		}
		#endregion Protected

		#region Implementation

		private void scrollBar_RangeChanged(object sender, EventArgs e)
		{
			// Does nothing without a host control, a panel, or any of the three styles. Otherwise
			// it picks the active images while IsLayoutRequested is true and the normal ones when
			// it is not.
			if (GetHostControl() != null)
			{
				ScrollBar scrollBar = _scroll.VerticalScrollBar();
				BoxStyle upStyle = scrollBar.StartArrow.GetStyle();
				BoxStyle downStyle = scrollBar.EndArrow.GetStyle();
				BoxStyle thumbStyle = scrollBar.Thumb.GetStyle();
				C1InputPanel panel = GetOwner().GetInputComponent().InputPanel;
				if (panel != null && upStyle != null && downStyle != null && thumbStyle != null)
				{
					CoreStyleContext styles = panel.XInputPanel.GetDefaultStyleSet();
					if (scrollBar.IsLayoutRequested())
					{
						upStyle.BackImage = styles.GetActiveScrollButtonImage();
						downStyle.BackImage = styles.GetActiveScrollButtonImage();
						thumbStyle.BackImage = styles.GetActiveScrollThumbImage();
					}
					else
					{
						upStyle.BackImage = styles.GetScrollButtonImage();
						downStyle.BackImage = styles.GetScrollButtonImage();
						thumbStyle.BackImage = styles.GetScrollThumbImage();
					}
					// Invalidates the scroll bar so the new back images are drawn.
					scrollBar.Invalidate();
				}
			}
		}
		#endregion Implementation

		#region Fields

		ImageElement _arrowUp;
		ImageElement _arrowDown;
		ScrollContainer _scroll;
		LineElement _content;
		DropDownResizeGrip _gripPanel;
		DefaultStyledElement _gripHandle;

		/// <summary>
		/// Backing field for GetScrollOffset and SetScrollOffset, used as the drag lower bound.
		/// </summary>
		int _minHeight;
		bool _needRescale;
		bool _topPanel;

		#endregion Fields
	}

	/// <summary>
	/// Grip panel that resizes the drop-down.
	/// </summary>
	internal class DropDownResizeGrip : DefaultStyledElement
	{
		#region Constructors

		internal DropDownResizeGrip(ComboScrollBarElement owner)
		{
			_owner = owner;
			// Hit testing is enabled so the grip receives the mouse events that drive resizing.
			SetHitTestEnabled(true);
		}

		#endregion Constructors

		#region Implementation

		/// <summary>
		/// Overriden.
		/// </summary>
		public override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (e.Button == MouseButtons.Left)
			{
				Form form = _owner.GetOwner().DropDown;
				XView view = _owner.GetHostControl() as XView;
				if (form != null && view != null)
				{
					// The form region is cleared for the drag so the growing form is not clipped.
					// OnMouseUp restores it through UpdateRegion.
					form.Region = null;
					// Records the pointer's distance from the dragged edge. With the grip on top
					// that is e.Y; with it at the bottom it is view.Height - e.Y. For example, a
					// 200-pixel view pressed at Y=195 gives 5.
					if (_owner.GetTopLayout())
						_deltaHeight = e.Y;
					else
						_deltaHeight = view.Height - e.Y;

					_resizing = true;
				}
			}
		}

		/// <summary>
		/// Overriden.
		/// </summary>
		public override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (e.Button == MouseButtons.Left)
			{
				// A left release restores the popup region, if there is a popup, and ends the
				// drag.
				ActivePopupTracker pp = _owner.GetOwner().DropDown;
				if (pp != null)
					pp.UpdateRegion();

				_resizing = false;
			}
		}

		/// <summary>
		/// Overriden.
		/// </summary>
		public override void OnMouseMove(EventArgs args)
		{
			// The cast assumes the argument is a MouseEventArgs.
			MouseEventArgs e = (MouseEventArgs)args;
			base.OnMouseMove(e);

			if (_resizing)
			{
				ActivePopupTracker pp = _owner.GetOwner().DropDown;
				XView view = _owner.GetHostControl() as XView;
				if (pp != null && view != null)
				{
					int destHeight;
					// Bottom layout: with _deltaHeight 5 and the pointer at Y=245, destHeight is
					// 250. Top layout: with a 200-pixel view, _deltaHeight 3 and the pointer at
					// -47, destHeight is 200+3+47=250.
					if (_owner.GetTopLayout())
						destHeight = view.Height + _deltaHeight - e.Y;
					else
						destHeight = e.Y + _deltaHeight;

					// constraint to min height
					if (destHeight < _owner.GetScrollOffset())
						destHeight = _owner.GetScrollOffset();

					// The same delta is added to the scroll container, the view and the popup, so
					// all three change height together. For example, 250 - 200 gives +50.
					int deltaHeight = destHeight - view.Height;
					ScrollContainer scroll = _owner.GetScrollPanel();
					scroll.SetHeight(scroll.GetHeight() + deltaHeight);
					view.Height += deltaHeight;

					if (_owner.GetTopLayout())
						pp.SetBounds(0, pp.Top - deltaHeight, 0, pp.Height + deltaHeight, BoundsSpecified.Y | BoundsSpecified.Height);
					else
						pp.Height += deltaHeight;
				}
			}
		}
		#endregion Implementation

		#region Fields

		/// <summary>
		/// The distance recorded on mouse down. It keeps the edge under the pointer at the same
		/// offset while dragging.
		/// </summary>
		int _deltaHeight;
		ComboScrollBarElement _owner;
		bool _resizing;

		#endregion Fields
	}
}
