using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Overlay.Framework
{
	/// <summary>
	/// An element that hosts a borderless multi-line text box.
	/// </summary>
	internal class MultilineTextElement : ControlOverlay
	{
		/// <summary>
		/// Constructor for the MultilineTextElement class.
		/// </summary>
		/// <param name="style">The style of the element.</param>
		/// <param name="text">The initial text.</param>
		public MultilineTextElement(BoxStyle style, String text) : base(style)
		{
			this.SetHostedControl(this.Reset());

			EditBox.Visible = false;
			EditBox.AutoSize = false;
			EditBox.BorderStyle = BorderStyle.None;
			EditBox.Margin = Padding.Empty;
            EditBox.Multiline = true;
            EditBox.AcceptsReturn = true;
            this.LoadImage(text);
		}//end MultilineTextElement()

		public MultilineTextElement(String text) : this((BoxStyle)null, text)
		{
		}

		public MultilineTextElement(BoxStyle style) : this(style, string.Empty)
		{
		}

		public MultilineTextElement() : this((BoxStyle)null, string.Empty)
		{
		}

		/// <summary>
		/// Gets the text of the text box.
		/// </summary>
		public String EditText()
		{
			if (this.EditBox == null)
			{
				return string.Empty;
			}
			return this.EditBox.Text;
		}//end EditText()

		/// <summary>
		/// Sets the text of the text box.
		/// </summary>
		public void LoadImage(String value)
		{
			if (this.EditBox != null)
				this.EditBox.Text = value;
		}//end LoadImage()

		/// <summary>
		/// Returns the embedded text box object.
		/// </summary>
		public TextBox EditBox
		{
			get
			{
				return this.GetHostedControl() as TextBox;
			}
		}//end EditBox 

		/// <summary>
		/// Measures the element when its size depends on the content and
		/// clears the dirty state.
		/// </summary>
		/// <param name="g">Graphics object for the call.</param>
		public override void OnPaint(Graphics g)
		{
			if (this.IsDirty())
			{
				if (this.HasSizeFlags())
				{
					int maxLength = this.EditBox.MaxLength;
					if (maxLength <= 0 || maxLength > 50)
					{
						maxLength = Math.Max(8, this.EditBox.Text.Length + 2);
					}

					BoxStyle style = this.GetEffectiveStyle();
					Rectangle bounds = Rectangle.Empty;
					bounds.Size = style.MeasureContent(this, g, new String('0', maxLength + 2), IsWidthFixed() ? -1 : bounds.Width);
					bounds = style.ApplyInsets(bounds);
					this.TrySetSize(bounds.Size);
				}//end if

				this.SetDirty(false);
			}
		}//end OnPaint()

		/// <summary>
		/// Updates the text box after the base update.
		/// </summary>
		public override void Owner()
		{
			if (this.EditBox != null)
			{
				base.Owner();
				this.ApplyWordWrap();
			}//end if
		}//end Owner()

		protected virtual TextBox Reset()
		{
			return new MultilineTextBox();
		}

		/// <summary>
		/// Synchronizes the text alignment and the word wrap of the text box
		/// with the style.
		/// </summary>
		protected virtual void ApplyWordWrap()
		{
			if (this.EditBox != null)
			{
				this.AlignText();

				bool supportsWordWrap = this.GetEffectiveStyle().WordWrap;
				this.EditBox.WordWrap = supportsWordWrap;
				this.EditBox.Multiline = supportsWordWrap;
                this.EditBox.AcceptsReturn = supportsWordWrap;
			}//end if
		}//end ApplyWordWrap()

		public override void OnHostLeave(EventArgs e)
		{
			if (this.GetHostedControl().IsHandleCreated && _textBoxStartLine > -1 && _textBoxStartLine != this.LineCount)
			{
				this.AlignText();
			}

			base.OnHostLeave(e);
		}

		protected void AlignText()
		{
			TextBox textBox = EditBox;

			BoxAlignment textAlign = GetEffectiveStyle().HorizontalAlign;
			switch (textAlign)
			{
				case BoxAlignment.Center:
					textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
					break;
				case BoxAlignment.Far:
					textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
					break;
				default:
					textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
					break;
			}

			BoxAlignment verticalAlign = GetEffectiveStyle().VerticalAlign;
			if (verticalAlign == BoxAlignment.Center || verticalAlign == BoxAlignment.Far)
			{
				_textBoxStartLine = LineCount;
				Rectangle charRect = textBox.ClientRectangle;
				int textHeight = _textBoxStartLine * textBox.Font.Height + PaddingAll;
				int offset = Math.Max(0, charRect.Height - textHeight);

				switch (verticalAlign)
				{
					case BoxAlignment.Far:
						charRect.Offset(0, offset);
						break;
					case BoxAlignment.Center:
						charRect.Offset(0, offset / 2);
						break;
					default:
						_textBoxStartLine = -1;
						break;
				}

				// set the formating rect
				SendMessage(this.GetHostedControl().Handle, EM_SETRECT, IntPtr.Zero, ref charRect);
			}
		}

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern int SendMessage(IntPtr window, int message, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern int SendMessage(IntPtr window, int message, IntPtr wParam, ref Rectangle lParam);
		const int EM_SETRECT = 0xb3; 

		/// <summary>
		/// Number of lines in the text box.
		/// </summary>
		protected int LineCount
		{
			get
			{
				return SendMessage(GetHostedControl().Handle, EM_GETLINECOUNT, IntPtr.Zero, IntPtr.Zero);
			}
		}
		private const int EM_GETLINECOUNT = 0xba;
		const int PaddingAll = 2;
		int _textBoxStartLine;

		internal class MultilineTextBox : TextBox
		{
			protected override bool IsInputKey(Keys keyData)
			{
				XView view = this.Parent as XView;
				if (view != null && view.HandleElementFocus)
				{
					switch (keyData)
					{
						case Keys.Tab:
						case Keys.Shift | Keys.Tab:
							{
								if (!this.AcceptsTab)
								{
									return view.IsInputKey(this, keyData);
								}
							}
							break;

						case Keys.Return:
							{
								if (!AcceptsReturn)
								{
									return view.IsInputKey(this, keyData);
								}//end if
							}
							break;

						case Keys.Control | Keys.Return:
							{
								if (Multiline)
								{
									return true;
								}//end if
							}
							break;

						case Keys.Escape:
							{
								return view.IsInputKey(this, keyData);
							}
					}//end switch
				}//end if

				return base.IsInputKey(keyData);
			}//end IsInputKey()


			protected override void OnKeyDown(KeyEventArgs e)
			{
				MultilineTextElement Editor = this.Tag as MultilineTextElement;

				if (Editor != null)
				{
					Editor.OnKeyDown(e);
				}

				if (e.KeyData == Keys.Tab || e.KeyData == (Keys.Shift | Keys.Tab))
				{
					if (!this.AcceptsTab)
					{
						e.SuppressKeyPress = true;
					}	
				}

				base.OnKeyDown(e);
			}

			protected override void OnKeyPress(KeyPressEventArgs e)
			{
				MultilineTextElement Editor = this.Tag as MultilineTextElement;

				if (Editor != null)
				{
					Editor.OnKeyPress(e);
				}

				base.OnKeyPress(e);
			}

			protected override void OnKeyUp(KeyEventArgs e)
			{
				MultilineTextElement Editor = this.Tag as MultilineTextElement;

				if (Editor != null)
				{
					Editor.OnKeyUp(e);
				}

				base.OnKeyUp(e);
			}//end OnKeyUp()
		}//end class MultilineTextBox

	}//end class MultilineTextElement
}//end namespace Overlay.Framework
