/*
 * A text entry that swaps in a text box subclass routing context-menu and clipboard messages to
 * the owning element, and keeps a placeholder cue banner on the native edit through
 * EM_SETCUEBANNER. LoadBitmap sends the banner at once if a handle exists. Otherwise it marks the
 * banner pending, and Owner sends it once a handle exists. CreateHandle marks it pending again so
 * each new handle gets it. Owner also syncs read-only state, colors and font from the style, and
 * moves focus to the panel when the entry becomes disabled. Size is measured from a fixed sample
 * string, not the text.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// A single text entry element of an input element, with placeholder text.
	/// </summary>
	internal class TextEntryElement : MultilineTextElement
	{
		private const int EM_SETCUEBANNER = 0x1501;
		private static readonly string SampleText = "00000000";

		private InputElement owner;
		private bool readOnly;
		/// <summary>
		/// Set when the banner could not be sent yet; cleared only in Owner after a successful
		/// send.
		/// </summary>
		private bool cueBannerPending;
		private string cueBanner = string.Empty;

		internal TextEntryElement(InputElement owner)
		{
			this.owner = owner;
			this.SetHitTestEnabled(true);
		}

		/// <summary>
		/// Called from the base constructor before this constructor body runs, so owner is still
		/// null here and the override must not touch instance fields.
		/// </summary>
		protected override TextBox Reset()
		{
			return new CommandTextBox();
		}

		internal string ContentText
		{
			get
			{
				return cueBanner;
			}
		}

		/// <summary>
		/// Sets the cue banner text; null becomes an empty string, and an unchanged value does
		/// nothing.
		/// </summary>
		internal void LoadBitmap(string value)
		{
			if (value == null)
			{
				value = string.Empty;
			}
			if (cueBanner != value)
			{
				cueBanner = value;
				Control control = this.GetHostedControl();
				if (control != null && control.IsHandleCreated)
				{
					NativeMethods.SendMessage(control.Handle, EM_SETCUEBANNER, IntPtr.Zero, cueBanner);
					return;
				}
				cueBannerPending = true;
			}
		}

		internal void MarkTextDirty()
		{
			cueBannerPending = true;
		}

		internal bool IsReadOnly
		{
			get
			{
				return readOnly;
			}
		}

		/// <summary>
		/// Applies read-only to the box only while the owner is enabled; when it is disabled, Owner
		/// already sets ReadOnly from !enabled || readOnly.
		/// </summary>
		internal void IsForegroundOwnedByApp(bool value)
		{
			if (readOnly != value)
			{
				readOnly = value;
				if (owner == null || owner.IsEnabledInHierarchy())
				{
					this.EditBox.ReadOnly = value;
				}
			}
		}

		internal void SelectAllText()
		{
			if (IsVisible())
			{
				this.EditBox.SelectAll();
			}
		}

		internal void FocusAndSelectAll()
		{
			if (IsVisible())
			{
				if (!this.EditBox.Focused)
				{
					this.EditBox.Focus();
				}
				this.EditBox.SelectAll();
			}
		}

		/// <summary>
		/// Measures the eight-digit sample with no width limit (-1), adds insets and tries that
		/// size, so the width does not follow the text; dirty is cleared even without measuring.
		/// </summary>
		public override void OnPaint(Graphics g)
		{
			if (IsDirty())
			{
				if (HasSizeFlags())
				{
					BoxStyle style = GetEffectiveStyle();
					Rectangle bounds = Rectangle.Empty;
					bounds.Size = style.MeasureContent(this, g, (object)SampleText, -1);
					bounds = style.ApplyInsets(bounds);
					TrySetSize(bounds.Size);
				}
				this.SetDirty(false);
			}
		}

		public override void PositionControl()
		{
			bool hadParent = this.GetHostedControl().Parent != null;
			base.PositionControl();
			// Focuses the box only when it has just gained a parent and the owner has focus.
			if (owner.HasFocus() && !hadParent && this.GetHostedControl().Parent != null)
			{
				this.GetHostedControl().Focus();
			}
		}

		public override void Owner()
		{
			TextBox textBox = this.EditBox;
			if (owner != null && textBox != null)
			{
				bool enabled = owner.IsEnabledInHierarchy();
				// A disabled box that still holds focus gives it up: the focused element is
				// cleared and the panel is focused with HandleElementFocus turned off, then
				// restored to its previous value.
				if (!enabled && textBox.Focused)
				{
					C1InputPanel panel = owner.GetInputComponent().InputPanel;
					if (panel != null)
					{
						panel.FocusedElement = null;
						bool handleElementFocus = panel.HandleElementFocus;
						panel.HandleElementFocus = false;
						panel.Focus();
						panel.HandleElementFocus = handleElementFocus;
					}
				}
				textBox.ReadOnly = !enabled || readOnly;
				// Alpha is forced to 255 so the text box always gets opaque colors.
				textBox.ForeColor = Color.FromArgb(255, BoxStyle.ResolveBackColor(this));
				textBox.BackColor = Color.FromArgb(255, BoxStyle.ResolveFillColor(this));
				textBox.Font = BoxStyle.ResolveFont(this);
				if (cueBannerPending && textBox.IsHandleCreated)
				{
					NativeMethods.SendMessage(textBox.Handle, EM_SETCUEBANNER, IntPtr.Zero, cueBanner);
					cueBannerPending = false;
				}
				this.AlignText();
			}
		}

		public override void OnActivated(EventArgs e)
		{
			// Sets the layout-request flag if it is not set yet, and repaints only when SetFlag
			// returns true and a hot style exists.
			if (!IsLayoutRequested() && this.SetFlag(StateFlags.LayoutRequested, true) && GetStyle() != null && GetStyle().HotStyle != null)
			{
				Invalidate();
			}
			base.OnActivated(e);
		}

		public override void OnDeactivated(EventArgs e)
		{
			this.SetAutoSized(false);
			this.RequestLayout(false);
		}

		public override void OnLoad(EventArgs e)
		{
			this.RequestLayout(true);
		}

		public override void OnUnload(EventArgs e)
		{
			this.RequestLayout(false);
		}

		protected override void OnStateChanged(StateFlags flags)
		{
			if (IsElementEnabled() ^ ((flags & StateFlags.Enabled) == StateFlags.Enabled))
			{
				Invalidate();
			}
			// A change of the layout-request bit restyles the owner, but only when the owner is an
			// InputTextBoxEditor.
			if (IsLayoutRequested() ^ ((flags & StateFlags.LayoutRequested) == StateFlags.LayoutRequested))
			{
				InputTextBoxEditor editor = owner as InputTextBoxEditor;
				if (editor != null)
				{
					editor.UpdateStyle();
				}
			}
		}

		/// <summary>
		/// Text box that routes the context menu and the clipboard commands
		/// to the owning input element.
		/// </summary>
		private class CommandTextBox : MultilineTextElement.MultilineTextBox
		{
			private const int WM_CONTEXTMENU = 0x7b;
			private const int WM_CUT = 0x300;
			private const int WM_COPY = 0x301;
			private const int WM_PASTE = 0x302;
			private const int WM_CLEAR = 0x303;

			/// <summary>
			/// Depends on Tag holding the TextEntryElement; any other Tag yields null, and every
			/// handler then falls back to default processing.
			/// </summary>
			private InputElement OwnerElement
			{
				get
				{
					TextEntryElement element = this.Tag as TextEntryElement;
					if (element == null)
					{
						return null;
					}
					return element.owner;
				}
			}

			protected override void CreateHandle()
			{
				base.CreateHandle();
				TextEntryElement element = this.Tag as TextEntryElement;
				if (element != null)
				{
					element.MarkTextDirty();
				}
			}

			/// <summary>
			/// lParam packs screen x in the low word and y in the high word, each a signed 16-bit
			/// value. For example, 0x00C80064 gives x=100 and y=200, and a low word of 0xFFFF gives
			/// x=-1.
			/// </summary>
			private bool ShowContextMenu(uint position)
			{
				InputElement element = this.OwnerElement;
				if (element != null)
				{
					InputComponent component = element.GetInputComponent();
					C1InputPanel panel = component.InputPanel;
					if (panel != null)
					{
						int x = (short)(position & 0xffffu);
						int y = (short)(position >> 16);
						return panel.ShowComponentContextMenu(component, x, y);
					}
				}
				return false;
			}

			/// <summary>
			/// Only numeric owners that are not read-only handle paste; otherwise the message goes
			/// on to the default text box handling.
			/// </summary>
			private bool HandlePaste()
			{
				NumericInputElement numeric = this.OwnerElement as NumericInputElement;
				if (numeric != null && !numeric.IsReadOnly())
				{
					numeric.PasteClipboard();
					return true;
				}
				return false;
			}

			private bool HandleClear()
			{
				NumericInputElement numeric = this.OwnerElement as NumericInputElement;
				if (numeric != null && !numeric.IsReadOnly())
				{
					numeric.DeleteSelection();
					return true;
				}
				return false;
			}

			/// <summary>
			/// Cut is a copy followed by a delete of the selection; copy below is allowed even when
			/// the owner is read-only.
			/// </summary>
			private bool HandleCut()
			{
				NumericInputElement numeric = this.OwnerElement as NumericInputElement;
				if (numeric != null && !numeric.IsReadOnly())
				{
					numeric.CopySelection();
					numeric.DeleteSelection();
					return true;
				}
				return false;
			}

			private bool HandleCopy()
			{
				NumericInputElement numeric = this.OwnerElement as NumericInputElement;
				if (numeric != null)
				{
					numeric.CopySelection();
					return true;
				}
				return false;
			}

			[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
			protected override void WndProc(ref Message m)
			{
				// A message handled by the owner returns without calling base.WndProc; unhandled
				// ones get the default handling.
				switch (m.Msg)
				{
					case WM_CONTEXTMENU:
						if (this.ShowContextMenu((uint)(int)m.LParam))
						{
							return;
						}
						break;
					case WM_PASTE:
						if (this.HandlePaste())
						{
							return;
						}
						break;
					case WM_CLEAR:
						if (this.HandleClear())
						{
							return;
						}
						break;
					case WM_CUT:
						if (this.HandleCut())
						{
							return;
						}
						break;
					case WM_COPY:
						if (this.HandleCopy())
						{
							return;
						}
						break;
				}
				base.WndProc(ref m);
			}

			public CommandTextBox()
			{
			}
		}//end class CommandTextBox
	}//end class TextEntryElement
}//end namespace C1.Win.C1InputPanel
