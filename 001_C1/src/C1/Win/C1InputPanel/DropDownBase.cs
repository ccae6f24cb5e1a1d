/*
 * Base for drop-down input elements: subclasses supply the items panel and the popup tracker, and
 * this class opens, closes and toggles the popup around them. Opening goes through the
 * DropDownVisible setter, which creates the popup on first use and raises the owner's DropDown
 * event. When there are items, it also copies the host view's tool tip settings, points each
 * item's style screen at the popup and shows it. EndPopup undoes this when the popup closes: it
 * detaches the items, restores the tool tip state saved by OnDropDownOpened, clears the element's
 * flag and records the close time that UpdateDropDown uses to ignore an immediate reopen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	//##############################################################################

	// internal drop down element
	internal abstract class DropDownBase : InputElement
	{
		#region Ctors

		//       -----------------------------------------------------------------------

		internal DropDownBase(InputDropDown owner)
			: base(owner)
		{
		}
		#endregion

		#region Members

		//       -----------------------------------------------------------------------
		//       FIELDS AND NESTED CLASSES
		//       -----------------------------------------------------------------------

		//       -----------------------------------------------------------------------
		private ToggleTouchHandler element;
		private PanelElementBase items;
		private ActivePopupTracker dropDown;
		/// <summary>
		/// UTC ticks of the last EndPopup, compared in UpdateDropDown.
		/// </summary>
		private long lastClosedTicks;
		/// <summary>
		/// True only while the setter runs OpenDropDownPanel and shows the popup; read through
		/// IsOpening.
		/// </summary>
		private bool opening;
		private bool keepOpen;
		/// <summary>
		/// The host view's tool tip Active state, saved when the popup opens and restored by
		/// EndPopup.
		/// </summary>
		private bool toolTipsActive;
		private bool suppressed;
		#endregion

		#region Public/protected methods
		//       -----------------------------------------------------------------------
		//       PUBLIC/PROTECTED METHODS
		//       -----------------------------------------------------------------------

		//       -----------------------------------------------------------------------

		protected override void GetColor()
		{
			base.GetColor();
			// The element and items come from the virtual factories; the popup itself is created
			// only on the first open.
			this.element = this.CreateElement();
			this.items = this.CreateItems();
		}
		
		internal override void OnInitialized()
		{
			// Closes and disposes any popup, refreshes the items, then drops the reference to
			// them.
			this.CloseDropDown();
			if (this.items != null)
			{
				this.items.RefreshItems();
				this.items = null;
			}
		}
		#endregion
		#region Internal methods/properties
		
		//       -----------------------------------------------------------------------
		//       INTERNAL METHODS (+ PROPERTIES AND OTHER)
		//       -----------------------------------------------------------------------

		//       -----------------------------------------------------------------------


		internal abstract PanelElementBase CreateItems();
		
		/// <summary>
		/// May return null, in which case opening is abandoned.
		/// </summary>
		internal abstract ActivePopupTracker CreateDropDown();
		
		internal virtual ToggleTouchHandler CreateElement()
		{
			return new ToggleTouchHandler(this);
		}
		
		protected virtual void OnOpening()
		{
		}

		internal ToggleTouchHandler Element
		{
			get
			{
				return this.element;
			}
		}
		
		internal PanelElementBase Items
		{
			get
			{
				return this.items;
			}
		}
		
		internal ActivePopupTracker DropDown
		{
			get
			{
				return this.dropDown;
			}
		}
		
		internal bool KeepOpen
		{
			get
			{
				return this.keepOpen;
			}
			set
			{
				this.keepOpen = value;
			}
		}
		
		internal bool IsOpening
		{
			get
			{
				return this.opening;
			}
		}
		
		internal bool IsSuppressed
		{
			get
			{
				return this.suppressed;
			}
			set
			{
				this.suppressed = value;
			}
		}

		internal bool DropDownVisible
		{
			get
			{
				// A popup that has not been created yet reads as hidden.
				if (this.dropDown == null)
				{
					return false;
				}
				return this.dropDown.Visible;
			}
			set
			{
				if (value != this.DropDownVisible)
				{
					if (value)
					{
						// Opening needs a visible XView host; otherwise the request is dropped
						// without effect.
						XView view = this.GetHostControl() as XView;
						if ((view == null) || !view.Visible)
						{
							return;
						}
						if (view.ShowToolTips)
						{
							view.ToolTip.Hide();
						}
						if (this.dropDown == null)
						{
							this.dropDown = this.CreateDropDown();
							if (this.dropDown == null)
							{
								return;
							}
						}
						// A disposed popup is not recreated here; CloseDropDown clears the field
						// so that the next open creates a new one.
						if (this.dropDown.IsDisposed)
						{
							return;
						}
						// OpenDropDownPanel raises the owner's DropDown event even when the list
						// turns out empty, in which case nothing is shown.
						this.opening = true;
						this.OpenDropDownPanel();
						if (!this.IsEmpty())
						{
							this.CopyToolTipSettings();
							this.AttachItems();
							// IsFlag5 decides whether the element shows the open popup through its
							// AutoSized or its LayoutRequested flag; EndPopup clears the same one.
							if (!this.IsFlag5())
							{
								this.element.SetAutoSized(true);
							}
							else
							{
								this.element.RequestLayout(true);
							}
							this.dropDown.UpdateStyle();
							this.dropDown.ShowPopup();
						}
						this.opening = false;
						return;
					}
					// Closing keeps the popup instance for reuse, unless it is already closing.
					if ((this.dropDown != null) && !this.dropDown.IsClosing())
					{
						this.dropDown.CloseKeepingState();
					}
				}
			}
		}
		
		internal virtual void UpdateDropDown()
		{
			// An open popup closes. Otherwise it opens at once when IsFlag5 is set; if not, it
			// opens only when more than 1,000,000 ticks (100 ms) have passed since the last close
			// and focus can be taken, so a toggle 50 ms after a close is ignored.
			if (this.DropDownVisible)
			{
				this.DropDownVisible = false;
				return;
			}
			if (this.IsFlag5())
			{
				this.DropDownVisible = true;
				return;
			}
			if ((DateTime.UtcNow.Ticks - this.lastClosedTicks > 1000000L) && this.TryEnsureFocus(false))
			{
				this.DropDownVisible = true;
			}
		}
		
		internal void CloseDropDown()
		{
			ActivePopupTracker popup = this.dropDown;
			if (popup != null)
			{
				// The field is cleared before Close and Dispose, so DropDownVisible reads false
				// during the close and the next open builds a new popup.
				this.dropDown = null;
				popup.Close();
				popup.Dispose();
			}
		}

		internal override int SelectionStart()
		{
				// Reports the element's height, or -1 when its height is fixed.
				if (!this.Element.IsHeightFixed())
				{
					return this.Element.GetHeight();
				}
				return -1;
			}
		
		internal override void SetSelectionStart(int value)
		{
			this.Element.SetHeight(value);
		}

		internal override int SelectionLength()
		{
				if (!this.Element.IsWidthFixed())
				{
					return this.Element.GetWidth();
				}
				return -1;
			}
		
		internal override void SetSelectionLength(int value)
		{
			this.Element.SetWidth(value);
		}

		internal override Element GetElement()
		{
			return this.Element;
		}
		
		/// <summary>Whether the popup fades in through its opacity (off: shown at once).</summary>
		internal bool EnableOpacity { get; set; }

		/// <summary>Whether the popup is a top-level window of its own (else a child window).</summary>
		internal bool NonClientPopup { get; set; } = true;

		internal virtual bool IsEmpty()
		{
				// A drop-down whose list holds no items is never shown.
				return this.Items.GetItems().Count == 0;
			}
		
		internal virtual bool ShouldCloseOnClick()
		{
				return false;
			}

		internal virtual Control GetAnchor()
		{
			return null;
		}
		
		internal virtual void OpenDropDownPanel()
		{
			this.OwnerDropDown.RaiseDropDown();
		}
		
		internal virtual void OnDropDownOpened()
		{
			XView view = this.GetHostControl() as XView;
			if ((view != null) && view.ShowToolTips)
			{
				// Saves the host's tool tip state and turns tool tips off while the popup is open;
				// EndPopup restores the saved value.
				this.toolTipsActive = view.ToolTip.Active;
				view.ToolTip.Active = false;
			}
			PanelSection.ResetActiveSection();
		}
		
		internal virtual void EndPopup()
		{
			this.DetachItems();
			XView view = this.GetHostControl() as XView;
			if ((view != null) && view.ShowToolTips)
			{
				view.ToolTip.Active = this.toolTipsActive;
			}
			PanelSection.ResetActiveSection();
			// Clears whichever flag the opening path set; when IsFlag5 is set, KeepOpen leaves
			// LayoutRequested set.
			if (!this.IsFlag5())
			{
				this.element.SetAutoSized(false);
			}
			else if (!this.keepOpen)
			{
				this.element.RequestLayout(false);
			}
			// Recorded before DropDownClosed is raised, so the 100 ms wait in UpdateDropDown
			// counts from here.
			this.lastClosedTicks = DateTime.UtcNow.Ticks;
			this.OwnerDropDown.RaiseDropDownClosed();
		}
		
		internal virtual void HandleChildElement(Element child)
		{
		}
		
		internal virtual void OnDropDownClosed()
		{
		}

		private InputDropDown OwnerDropDown
		{
			get
			{
				return (InputDropDown) this.GetInputComponent();
			}
		}

		private void CopyToolTipSettings()
		{
			XView view = this.GetHostControl() as XView;
			XView popupView = this.dropDown.GetContentView();
			// Tool tips are mirrored only when the host view shows them; otherwise the popup's
			// view has them turned off.
			if ((view != null) && view.ShowToolTips)
			{
				popupView.ShowToolTips = true;
				ToolTipController source = view.ToolTip;
				ToolTipController target = popupView.ToolTip;
				target.IsOwned = true;
				target.Active = source.Active;
				target.InitialDelay = source.InitialDelay;
				target.AutoPopDelay = source.AutoPopDelay;
				target.ReshowDelay = source.ReshowDelay;
				target.ShowAlways = source.ShowAlways;
				target.BackColor = source.BackColor;
				target.ForeColor = source.ForeColor;
				target.Font = source.Font;
				target.Opacity = source.Opacity;
				target.IsBalloon = source.IsBalloon;
				target.ToolTipIcon = source.ToolTipIcon;
				target.ToolTipTitle = source.ToolTipTitle;
				target.UseAnimation = source.UseAnimation;
				target.UseFading = source.UseFading;
				target.Shadow = source.Shadow;
				target.RoundedCorners = source.RoundedCorners;
				target.Padding = source.Padding;
				target.MaxWidth = source.MaxWidth;
				target.StripAmpersands = source.StripAmpersands;
				target.Border = source.Border;
				// Entries are cleared first, so repeated opens do not accumulate copies.
				target.Entries.Clear();
				for (int index = 0; index < source.Entries.Count; index++)
				{
					target.Entries.Add(source.Entries[index]);
				}
				return;
			}
			popupView.ShowToolTips = false;
		}
		
		private void AttachItems()
		{
			// Points each item's style screen at the popup while it is open; DetachItems resets it
			// to null.
			ItemList list = this.items.GetItems();
			for (int index = 0; index < list.Count; index++)
			{
				((InputElement) list.GetItem(index)).SetStyleScreen(this.dropDown);
			}
		}

		private void DetachItems()
		{
			ItemList list = this.items.GetItems();
			for (int index = 0; index < list.Count; index++)
			{
				((InputElement) list.GetItem(index)).SetStyleScreen(null);
			}
		}
		#endregion
	}
}
