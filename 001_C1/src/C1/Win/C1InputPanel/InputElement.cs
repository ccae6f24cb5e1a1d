/*
 * Serves as the shared base for input panel elements. It keeps per-element state in two
 * BitVector32 masks, links the element to its InputComponent and owning C1InputPanel, and supplies
 * default text, tooltip, focus, validation, image and mouse-forwarding behavior that derived
 * elements override or call. A static 100 ms timer watches the element last passed to
 * SetHoverControl. Once the pointer has rested there long enough, the timer closes unrelated
 * popups and may open a menu item's drop-down. Panel lookups skip their panel work when no panel
 * is found.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	// base class for input panel stuff
	internal abstract partial class InputElement : StackPanel, ITitled
	{
		#region Fields

		/// <summary>
		/// Each constant is a distinct power of two, so BitVector32's int indexer treats it as a
		/// one-bit mask into _valid; bits 0 through 27 are taken, so a new flag needs the next
		/// unused power of two.
		/// </summary>
		private const int _fisTextChanged = 1;
		private const int _fAutoEllipsis = 2;
		private const int _fTextFocused = 4;
		private const int _fSelectAllOnMouseUp = 8;
		private const int _fStyleValid = 16;
		private const int _fisValidationNeeded = 32;
		private const int _fDisableOnNoData = 64;
		private const int _fDisabledForNoData = 128;
		private const int _fDynamic = 256;
		private const int _fIsCustomLayout = 512;
		private const int _fisImageChanged = 1024;
		private const int _fCanSizeChange = 2048;
		private const int _fIsFlat = 4096;
		private const int _fForceSideBySide = 8192;
		private const int _fInTransit = 16384;
		private const int _fDirtySide = 32768;
		private const int _fNeedSideBySide = 65536;
		private const int _fNeedSTT = 131072;
		private const int _fDown = 262144;
		private const int _fCheckHeight = 524288;
		private const int _fNeedTop = 1048576;
		private const int _fNeedBottom = 2097152;
		private const int _fExtended = 4194304;
		private const int _fFilled = 8388608;
		private const int _fChecked = 16777216;
		private const int _fParentInvalid = 33554432;
		private const int _fShifted = 67108864;
		private const int _fDirtyParent = 134217728;
		/// <summary>
		/// These masks restart at 1 because they index _valid2, a separate vector; applied to
		/// _valid they would read the first three flags above instead.
		/// </summary>
		private const int _fDisableHover = 1;
		private const int _fInToggle = 2;
		private const int _fForceDisable = 4;

		private InputComponent _inputComponent;
		private ActivePopupTracker _activeMenu;
		private object _tag;
		private BitVector32 _valid = new BitVector32(0);
		private BitVector32 _valid2 = new BitVector32(0);
		/// <summary>
		/// The strings start empty because GetToolTipText reads their Length without a null check,
		/// so setting any of them to null would make that call throw.
		/// </summary>
		private string _ownerName = string.Empty;
		private string _innerName = string.Empty;
		private string _tabTag = string.Empty;
		private BreakType _break = BreakType.Row;

		/// <summary>
		/// Hover state is static, so only one element at a time, across all panels, is the hover
		/// target; _hoverTime is in 100 ns DateTime ticks.
		/// </summary>
		private static System.Windows.Forms.Timer _hoverWatcher = new Timer();
		private static InputElement _hoverElement = null;
		private static long _hoverTime;

		#endregion Fields

		internal abstract void ApplyLayout(InputPanelStyleSet styles);

		internal abstract void ApplyStyle(CoreStyleContext context);

		#region Flags

		internal bool IsFlag1() { return _valid[_fisTextChanged]; }
		internal void SetFlag1(bool value) { _valid[_fisTextChanged] = value; }

		internal bool IsAutoEllipsis() { return _valid[_fAutoEllipsis]; }
		internal void SetAutoEllipsis(bool value) { _valid[_fAutoEllipsis] = value; }

		internal bool IsTextFocused() { return _valid[_fTextFocused]; }
		internal void SetTextFocused(bool value) { _valid[_fTextFocused] = value; }

		internal bool IsSelectAllOnMouseUp() { return _valid[_fSelectAllOnMouseUp]; }
		internal void SetSelectAllOnMouseUp(bool value) { _valid[_fSelectAllOnMouseUp] = value; }

		internal bool IsFlag5() { return _valid[_fStyleValid]; }
		internal void SetFlag5(bool value) { _valid[_fStyleValid] = value; }

		internal bool IsFlag6() { return _valid[_fisValidationNeeded]; }
		internal void SetFlag6(bool value) { _valid[_fisValidationNeeded] = value; }

		internal bool IsDisableOnNoData() { return _valid[_fDisableOnNoData]; }
		internal void SetDisableOnNoData(bool value) { _valid[_fDisableOnNoData] = value; }

		internal bool IsDisabledForNoData() { return _valid[_fDisabledForNoData]; }
		internal void SetDisabledForNoData(bool value) { _valid[_fDisabledForNoData] = value; }

		internal bool IsFlag9() { return _valid[_fDynamic]; }
		internal void SetFlag9(bool value) { _valid[_fDynamic] = value; }

		internal bool IsFlag10() { return _valid[_fIsCustomLayout]; }
		internal void SetFlag10(bool value) { _valid[_fIsCustomLayout] = value; }

		internal bool IsFlag11() { return _valid[_fisImageChanged]; }
		internal void SetFlag11(bool value) { _valid[_fisImageChanged] = value; }

		internal bool IsFlag12() { return _valid[_fCanSizeChange]; }
		internal void SetFlag12(bool value) { _valid[_fCanSizeChange] = value; }

		internal bool IsFlag13() { return _valid[_fIsFlat]; }
		internal void SetFlag13(bool value) { _valid[_fIsFlat] = value; }

		internal bool IsFlag14() { return _valid[_fForceSideBySide]; }
		internal void SetFlag14(bool value) { _valid[_fForceSideBySide] = value; }

		internal bool IsFlag15() { return _valid[_fInTransit]; }
		internal void SetFlag15(bool value) { _valid[_fInTransit] = value; }

		internal bool IsFlag16() { return _valid[_fDirtySide]; }
		internal void SetFlag16(bool value) { _valid[_fDirtySide] = value; }

		internal bool IsFlag17() { return _valid[_fNeedSideBySide]; }
		internal void SetFlag17(bool value) { _valid[_fNeedSideBySide] = value; }

		internal bool IsFlag18() { return _valid[_fNeedSTT]; }
		internal void SetFlag18(bool value) { _valid[_fNeedSTT] = value; }

		internal bool IsFlag19() { return _valid[_fDown]; }
		internal void SetFlag19(bool value) { _valid[_fDown] = value; }

		internal bool IsFlag20() { return _valid[_fCheckHeight]; }
		internal void SetFlag20(bool value) { _valid[_fCheckHeight] = value; }

		internal bool IsFlag21() { return _valid[_fNeedTop]; }
		internal void SetFlag21(bool value) { _valid[_fNeedTop] = value; }

		internal bool IsFlag22() { return _valid[_fNeedBottom]; }
		internal void SetFlag22(bool value) { _valid[_fNeedBottom] = value; }

		internal bool IsFlag23() { return _valid[_fExtended]; }
		internal void SetFlag23(bool value) { _valid[_fExtended] = value; }

		internal bool IsFlag24() { return _valid[_fFilled]; }
		internal void SetFlag24(bool value) { _valid[_fFilled] = value; }

		internal bool IsFlag25() { return _valid[_fChecked]; }
		internal void SetFlag25(bool value) { _valid[_fChecked] = value; }

		internal bool IsFlag26() { return _valid[_fParentInvalid]; }
		internal void SetFlag26(bool value) { _valid[_fParentInvalid] = value; }

		internal bool IsFlag27() { return _valid[_fShifted]; }
		internal void SetFlag27(bool value) { _valid[_fShifted] = value; }

		internal bool IsFlag28() { return _valid[_fDirtyParent]; }
		internal void SetFlag28(bool value) { _valid[_fDirtyParent] = value; }

		internal bool IsExtraFlag1() { return _valid2[_fDisableHover]; }
		internal void SetExtraFlag1(bool value) { _valid2[_fDisableHover] = value; }

		internal bool IsExtraFlag2() { return _valid2[_fInToggle]; }
		internal void SetExtraFlag2(bool value) { _valid2[_fInToggle] = value; }

		internal bool IsExtraFlag3() { return _valid2[_fForceDisable]; }
		internal void SetExtraFlag3(bool value) { _valid2[_fForceDisable] = value; }

		#endregion Flags

		/// <summary>
		/// Windows Forms timers raise Tick on the message loop of the thread that created them, so
		/// OnHoverTimer runs on that UI thread.
		/// </summary>
		static InputElement()
		{
			_hoverWatcher.Tick += new EventHandler(OnHoverTimer);
			_hoverWatcher.Interval = 100;
			_hoverWatcher.Enabled = true;
		}

		/// <summary>
		/// The clock restarts whenever the target changes, even to null, but not when the current
		/// target is passed again. An element whose StyleScreen is null is stored as null, so it
		/// never triggers the hover action.
		/// </summary>
		internal static void SetHoverControl(InputElement element)
		{
			if (_hoverElement != element)
			{
				_hoverTime = DateTime.UtcNow.Ticks;
				if (element != null && element.StyleScreen() != null)
				{
					_hoverElement = element;
				}
				else
				{
					_hoverElement = null;
				}
			}
		}

		/// <summary>
		/// Fires once per hover. After 3,200,000 ticks (320 ms), _hoverTime becomes long.MaxValue -
		/// 3,200,000, so the sum in the test reaches exactly long.MaxValue without overflow and
		/// stays false until a new target is set.
		/// </summary>
		private static void OnHoverTimer(object sender, EventArgs e)
		{
			if (_hoverElement != null && _hoverElement.IsEffectivelyVisible())
			{
				if (DateTime.UtcNow.Ticks > _hoverTime + 3200000L)
				{
					_hoverTime = long.MaxValue - 3200000L;
					Control nativeHover = _hoverElement.GetHostControl();
					if (nativeHover != null && !nativeHover.IsDisposed && nativeHover.Visible)
					{
						// A menu item opens its drop-down only when enabled up its hierarchy, not
						// already dropped down, and CheckMenu returns true; for other elements
						// CheckMenu runs just to close unrelated popups.
						if (_hoverElement is MenuItemElement)
						{
							MenuItemElement menuItem = (MenuItemElement)_hoverElement;
							if (menuItem.IsEnabledInHierarchy() && !menuItem.DropDownVisible && CheckMenu())
							{
								menuItem.UpdateDropDown();
								return;
							}
						}
						else
							CheckMenu();
					}
				}
			}
		}

		/// <summary>
		/// Closes active popups one at a time until the top one is null or the hovered element's
		/// own screen (true), or is a ModalElement, which stays open (false). The loop ends only on
		/// those results, so it depends on CloseKeepingState changing what GetActivePopup returns
		/// next.
		/// </summary>
		private static bool CheckMenu()
		{
			ActivePopupTracker paneHover = _hoverElement.StyleScreen();
			while (true)
			{
				ActivePopupTracker menu = ActivePopupTracker.GetActivePopup();
				if (menu == null || menu == paneHover)
					return true; // ours
				if (menu is ModalElement)
					return false; // not ours
				menu.CloseKeepingState();
			}
		}

		/// <summary>
		/// GetColor is virtual and called here, so an override runs before the derived constructor
		/// body and cannot rely on fields that body sets.
		/// </summary>
		internal InputElement(InputComponent component)
		{
			_inputComponent = component;

			GetColor();
		}

		/// <summary>
		/// Sets a new element's defaults: horizontal stacking, focusable, not pressed,
		/// hit-testable, with DisableOnNoData and Flag23 on; overrides should call the base to keep
		/// them.
		/// </summary>
		protected virtual void GetColor()
		{
			SetOrientation(Orientation.Horizontal);
			SetFocusable(true);
			SetPressed(false);
			SetHitTestEnabled(true);
			SetDisableOnNoData(true);
			SetFlag23(true);
		}

		internal virtual void OnInitialized()
		{
		}

		string ITitled.GetToolTipText()
		{
			// use inner name if available, else owner name, else default text
			string name = _innerName.Length > 0 ? _innerName : _ownerName;
			if (name.Length == 0)
				name = GetDefaultText();

			// The name is blanked when the mouse is outside the element's bounds in its hosting
			// XView, so a tooltip shows only while hovering it; without an XView host the name is
			// returned as is.
			if (name.Length > 0)
			{
				XView xview = GetHostControl() as XView;
				Element element = CheckElement();
				if (xview != null && element != null)
				{
					// get mouse coordinates
					Point local = xview.PointToClient(Control.MousePosition);
					if (!xview.GetElementBounds(element).Contains(local))
						name = string.Empty;
				}
			}

			return name;
		}

		internal InputComponent GetInputComponent()
		{
			return _inputComponent;
		}

		internal bool HasCustomStyle()
		{
			C1InputPanel panel = _inputComponent.InputPanel;
			return panel != null && panel.CustomStyle;
		}

		internal InputStyle GetInputStyle()
		{
			C1InputPanel panel = _inputComponent.InputPanel;
			if (panel == null)
				return null;
			return panel.InputStyle;
		}

		/// <summary>
		/// This popup decides hover eligibility in SetHoverControl, where CheckMenu stops, whether
		/// TryEnsureFocus refuses, and what NotifyScreen closes.
		/// </summary>
		internal virtual ActivePopupTracker StyleScreen()
		{
			return _activeMenu;
		}

		internal virtual void SetStyleScreen(ActivePopupTracker value)
		{
			_activeMenu = value;
		}

		internal bool InDesignMode()
		{
			C1InputPanel panel = _inputComponent.InputPanel;
			return panel != null && panel.InDesignMode;
		}

		/// <summary>
		/// The base reports -1 for both selection values and ignores the setters; elements with
		/// editable text can override them.
		/// </summary>
		internal virtual int SelectionStart()
		{
			return -1;
		}

		internal virtual void SetSelectionStart(int value)
		{
		}

		internal virtual int SelectionLength()
		{
			return -1;
		}

		internal virtual void SetSelectionLength(int value)
		{
		}

		internal virtual Element GetElement()
		{
			return this;
		}

		/// <summary>
		/// Selectability is stored in the Highlighted state flag.
		/// </summary>
		internal virtual bool IsSelectable()
		{
			return HasFlag(StateFlags.Highlighted);
		}

		internal virtual void SetSelectable(bool value)
		{
			SetFlag(StateFlags.Highlighted, value);
		}

		internal virtual Element CheckElement()
		{
			return GetElement();
		}

		internal string GetText()
		{
			return _ownerName;
		}

		internal void SetText(string value)
		{
			_ownerName = value;
		}

		internal string GetOverrideText()
		{
			return _innerName;
		}

		/// <summary>
		/// Invalidates the element's root-relative bounds grown by the panel's error-frame
		/// thickness on every side, so a frame drawn outside the element is repainted; thickness 3
		/// turns a 100×20 area into 106×26. The tooltip update and Flag28 reset run even without a
		/// C1InputPanel host.
		/// </summary>
		internal void SetOverrideText(string value)
		{
			_innerName = value;

			C1InputPanel panel = GetHostControl() as C1InputPanel;
			if (panel != null)
			{
				Rectangle r = GetElement().GetBoundsRelativeTo(null);
				int expand = panel.errorFrameThicknessValue;
				r.Inflate(expand, expand);
				panel.Invalidate(r);
			}

			_inputComponent.UpdateToolTip();
			SetFlag28(false);
		}

		internal string GetDefaultText()
		{
			return _tabTag;
		}

		internal void SetDefaultText(string value)
		{
			_tabTag = value;
		}

		internal BreakType GetBreakType()
		{
			return _break;
		}

		/// <summary>
		/// Layout is invalidated only on an actual change and only when the component sits on a
		/// panel.
		/// </summary>
		internal void SetBreakType(BreakType value)
		{
			if (_break != value)
			{
				_break = value;
				C1InputPanel panel = _inputComponent.InputPanel;
				if (panel != null)
					panel.XInputPanel.InvalidateLayout();
			}
		}

		internal object GetTag()
		{
			return _tag;
		}

		internal void SetTag(object value)
		{
			_tag = value;
		}

		internal bool IsScreenModal()
		{
			return _activeMenu is ModalElement;
		}

		internal bool IsPanelSection()
		{
			return _activeMenu is PanelSection;
		}

		/// <summary>
		/// Hides the base method: true only when the host XView has focus and this element is the
		/// focused element or one of its ancestors.
		/// </summary>
		internal new bool ContainsFocus()
		{
			XView xview = GetHostControl() as XView;
			if (xview != null && xview.ContainsFocus)
			{
				for (Element element = xview.FocusedElement; element != null; element = element.GetParent())
				{
					if (element == this)
						return true;
				}
			}
			return false;
		}

		internal virtual void DrawFocus(Graphics graphics, C1InputPanel panel)
		{
		}

		internal virtual void UpdateStyle()
		{
		}

		internal virtual void ProcessPendingChanges()
		{
		}

		internal virtual void NotifyScreen()
		{
			ActivePopupTracker activeMenu = _activeMenu;
			if (activeMenu != null && activeMenu.Visible)
				activeMenu.Close(this);
		}

		internal virtual bool HandleMouseDown(MouseEventArgs e)
		{
			return false;
		}

		/// <summary>
		/// Focus is drawn after the base paint so it sits on top.
		/// </summary>
		public override void Paint(Graphics graphics, Rectangle clipRect)
		{
			base.Paint(graphics, clipRect);

			if (HasFocus())
			{
				C1InputPanel panel = _inputComponent.InputPanel;
				if (panel != null)
					DrawFocus(graphics, panel);
			}
		}

		public override void OnEnter(EventArgs e)
		{
			// FindAncestor's result is cast directly, so it must be a ScrollPanel or null.
			ScrollPanel scroller = (ScrollPanel)FindAncestor(typeof(ScrollPanel));
			if (scroller != null)
				scroller.ScrollIntoView(this);

			base.OnEnter(e);
		}

		#region Input Handling

		/// <summary>
		/// At design time children are not hit-tested: the element itself is returned for any point
		/// inside its bounds less padding, so a click selects the element as a whole.
		/// </summary>
		public override Element HitTest(Point pt)
		{
			if (!InDesignMode())
				return base.HitTest(pt);
			Rectangle bounds = GetEffectiveStyle().Padding.Deflate(GetBounds());
			if (!IsVisible() || !bounds.Contains(pt) || !IsHitTestEnabled())
				return null;
			return this;
		}

		/// <summary>
		/// On cancel the panel records this element in inputElement; OnValidated clears it, and
		/// TryFocusPanel uses it to send focus back.
		/// </summary>
		public override void OnValidating(CancelEventArgs e)
		{
			_inputComponent.RaiseValidating(e);
			if (e.Cancel)
			{
				C1InputPanel panel = GetHostControl() as C1InputPanel;
				if (panel != null)
					panel.inputElement = this;
			}
		}

		public override void OnValidated(EventArgs e)
		{
			C1InputPanel panel = GetHostControl() as C1InputPanel;
			if (panel != null)
				panel.inputElement = null;
			_inputComponent.RaiseValidated(e);
		}

		internal virtual bool HandleKeyPress(Char ch)
		{
			return false;
		}

		internal virtual bool HandleKeyDown(Char ch)
		{
			return false;
		}

		internal virtual void OnFocusLost()
		{
		}

		internal void RefreshPanel()
		{
			C1InputPanel panel = _inputComponent.InputPanel;
			if (panel != null)
				panel.RefreshLayout();
		}

		/// <summary>
		/// A key takes priority over an index, an out-of-range index or unknown key is ignored, and
		/// anything not found yields imageDef; index 5 with three images returns imageDef. imageKey
		/// must not be null because its Length is read.
		/// </summary>
		internal Image SelectImage(Image imageDef, int imageIndex, string imageKey)
		{
			Image image = null;
			if (imageIndex >= 0 || imageKey.Length > 0)
			{
				ImageList imageList = null;
				C1InputPanel panel = _inputComponent.InputPanel;
				if (panel != null)
					imageList = panel.ImageList;
				if (imageList != null)
				{
					if (imageKey.Length > 0)
						image = imageList.Images[imageKey];
					else if (imageIndex >= 0 && imageIndex < imageList.Images.Count)
						image = imageList.Images[imageIndex];
				}
			}
			if (image == null)
				image = imageDef;

			return image;
		}

		/// <summary>
		/// Writes the component's Padding as Margin on the style and its hot, pressed, hot-pressed
		/// and disabled styles, so spacing is equal in every state; the style is changed in place
		/// and returned, or null when absent.
		/// </summary>
		internal BoxStyle GetPadding()
		{
			// apply the component padding as margin to the style and its side boxes
			Padding compPadding = _inputComponent.Padding;
			BoxEdges componentPadding = new BoxEdges(compPadding.Left, compPadding.Top, compPadding.Right, compPadding.Bottom);

			BoxStyle style = GetStyle();
			if (style != null)
			{
				style.Margin = componentPadding;
				if (style.HotStyle != null)
					style.HotStyle.Margin = componentPadding;
				if (style.PressedStyle != null)
					style.PressedStyle.Margin = componentPadding;
				if (style.HotPressedStyle != null)
					style.HotPressedStyle.Margin = componentPadding;
				if (style.DisabledStyle != null)
					style.DisabledStyle.Margin = componentPadding;
			}
			return style;
		}

		/// <summary>
		/// Already focused gives true; otherwise the element must be focusable, a hosted control
		/// must accept focus, selectableOnly demands IsSelectable, and an element inside a popup is
		/// refused. Flag26 is on only during the IsInDisplayedView call whose result is returned.
		/// </summary>
		internal bool TryEnsureFocus(bool selectableOnly)
		{
			bool result = false;
			if (HasFocus())
			{
				result = true;
			}
			else
			{
				HostedControlElement hosted = this as HostedControlElement;
				if (IsFocusable())
				{
					if (hosted == null || hosted.HostedControl.CanFocus)
					{
						if (!selectableOnly || IsSelectable())
						{
							if (_activeMenu == null)
							{
								SetFlag26(true);
								result = IsInDisplayedView();
								SetFlag26(false);
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Flag1 is set only around IsInDisplayedView. When that is false and an element earlier
		/// failed validation, the panel is focused with HandleElementFocus off, the setting is
		/// restored, the recorded element is asked again, and true is returned.
		/// </summary>
		internal bool TryFocusPanel()
		{
			C1InputPanel panel = _inputComponent.InputPanel;
			if (base.ContainsFocus())
				return true;

			SetFlag1(true);
			if (!IsInDisplayedView() && panel != null && panel.inputElement != null)
			{
				SetFlag1(false);
				bool handleFocus = panel.HandleElementFocus;
				panel.HandleElementFocus = false;
				panel.Focus();
				panel.HandleElementFocus = handleFocus;
				panel.inputElement.IsInDisplayedView();
				return true;
			}
			SetFlag1(false);
			return false;
		}

		/// <summary>
		/// Before a focused control is disabled, FocusedElement is cleared and the panel takes
		/// focus with HandleElementFocus off during the Focus call and restored afterward.
		/// </summary>
		protected void SetControlEnabled(Control control, bool enabled)
		{
			if (!enabled && control.Focused)
			{
				// move focus to the panel before disabling
				C1InputPanel panel = _inputComponent.InputPanel;
				if (panel != null)
				{
					panel.FocusedElement = null;
					bool handleFocus = panel.HandleElementFocus;
					panel.HandleElementFocus = false;
					panel.Focus();
					panel.HandleElementFocus = handleFocus;
				}
			}
			control.Enabled = enabled;
		}

		/// <summary>
		/// Mouse events from a hosted control reach the panel's handlers with this element's
		/// component and in panel coordinates, only when the host is a C1InputPanel.
		/// </summary>
		protected void ForwardMouseMove(MouseEventArgs e, Control control)
		{
			C1InputPanel panel = GetHostControl() as C1InputPanel;
			if (panel != null)
				panel.HandleMouseMove(_inputComponent, ToPanelArgs(panel, e, control));
		}

		protected void ForwardMouseDown(MouseEventArgs e, Control control)
		{
			C1InputPanel panel = GetHostControl() as C1InputPanel;
			if (panel != null)
				panel.HandleMouseDown(_inputComponent, ToPanelArgs(panel, e, control));
		}

		protected void ForwardMouseUp(MouseEventArgs e, Control control)
		{
			C1InputPanel panel = GetHostControl() as C1InputPanel;
			if (panel != null)
				panel.HandleMouseUp(_inputComponent, ToPanelArgs(panel, e, control));
		}

		/// <summary>
		/// Maps through screen coordinates: a control at screen (100, 50) with e at (10, 5) gives
		/// (110, 55), and a panel client origin at (80, 40) turns that into (30, 15); button,
		/// clicks and delta are kept.
		/// </summary>
		private static MouseEventArgs ToPanelArgs(C1InputPanel panel, MouseEventArgs e, Control control)
		{
			Point local = panel.PointToClient(control.PointToScreen(e.Location));
			return new MouseEventArgs(e.Button, e.Clicks, local.X, local.Y, e.Delta);
		}
		#endregion
	}
}
