/*
 * Builds a horizontally stacked, clickable item from mixed content and raises an activation event
 * when it is pressed. The constructor turns each value into a child: elements are kept, images are
 * wrapped in ImageElement, and any other non-null value becomes an IImageElement built from its
 * string. Text and Image read or write the first child of the matching type, creating one on
 * write. Return, Space and a left mouse click lead to OnClick, and the AutoSized flag holds a
 * pending press between key down and key up or the mouse click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Overlay.Framework
{
	internal class MenuItem : StackPanel, ITitled
	{
		#region Fields

		/// <summary>
		/// Multicast handler list; Delegate.Combine and Remove leave it null once empty, which
		/// OnClick checks.
		/// </summary>
		private EventHandler _activated;

		public string Title;
		
		#endregion

		#region Events

		public void AddActivated(EventHandler handler)
		{
			_activated = (EventHandler)Delegate.Combine(_activated, handler);
		}

		public void RemoveActivated(EventHandler handler)
		{
			_activated = (EventHandler)Delegate.Remove(_activated, handler);
		}

		#endregion

		#region Constructor

		public MenuItem(BoxStyle style, params object[] values)
		{
			this.SetHitTestEnabled(true);
			this.SetStyle(style);
			base.SetOrientation(Orientation.Horizontal);		
			if (values != null)
			{
				foreach (object value in values)
				{
					Element cel = value as Element;
                    
					// Checks run in order: an Element is used as is, an Image is wrapped, and any
					// other value becomes text; null values are skipped.
					if(cel == null && value is Image)
						cel = new ImageElement((Image)value);

					if( cel == null && value != null )
						cel = new IImageElement( value.ToString() );

					if (cel != null)
						this.GetChildren().Add( cel );
				}
			}
		}
        
		public MenuItem(BoxStyle style) : this(style, null)
		{}
		public MenuItem(params object[] values) : this(null, values)
		{}
		public MenuItem() : this(null, null)
		{}
        
		#endregion

		#region Object Model
        
		/// <summary>
		/// Gets or sets the current text.
		/// </summary>
		public string Text
		{
			get
			{
				IImageElement textItem = FindTextItem(false);
				if (textItem == null)
					return null;
				return textItem.GetText();
			}
			set
			{
				// Setting adds a text child at the end when none exists, whereas getting returns
				// null instead.
				IImageElement textItem = FindTextItem(true);
				textItem.SetText(value); 
			}
		}
        
		/// <summary>
		/// Gets or sets the current image.
		/// </summary>
		public Image Image
		{
			get
			{
				ImageElement imgItem = FindImageItem(false);
				if (imgItem == null)
					return null;
				return imgItem.Image;
			}
			set
			{
				ImageElement imgItem = FindImageItem(true);
				imgItem.Image = value; 
			}
		}

		public IImageElement GetTextItem()
		{
			return FindTextItem(false);
		}
		public IImageElement FindTextItem(bool create)
		{
			foreach (Element cel in this.GetChildren())
			{
				IImageElement textItem = cel as IImageElement;
				if (textItem != null)
				{
					return textItem;
				}
			}
			if (create)
			{
				IImageElement textItem = new IImageElement();
				this.GetChildren().Add(textItem);
				return textItem;
			}
			return null;
		}
		public ImageElement GetImageItem()
		{
			return FindImageItem(false);
		}
		public ImageElement FindImageItem(bool create)
		{
			foreach (Element cel in this.GetChildren())
			{
				ImageElement imgItem = cel as ImageElement;
				if (imgItem != null)
				{
					return imgItem;
				}
			}
			if (create)
			{
				ImageElement imgItem = new ImageElement();
				// A new image child is inserted at index 0, so it comes before any existing
				// children.
				this.GetChildren().Insert(0, imgItem);
				return imgItem;
			}
			return null;
		}

		/// <summary>
		/// Gets or sets the caption of the item.
		/// </summary>
		public string Caption
		{
			get { return Title; }
			set { Title = value; }
		}

		string ITitled.GetToolTipText()
		{
			return this.Caption;
		}
		#endregion
		#region Overrides

		public void Press()
		{
			this.OnClick();
		}
		public override void OnKeyDown(KeyEventArgs e)
		{
			// Return clicks at once. Space only sets the AutoSized flag, and the click comes on
			// key up, so holding Space produces a single click.
			if (e.KeyCode == Keys.Return && !e.Handled)
			{
				OnClick();
				e.Handled = true;
			}

			if(e.KeyCode == Keys.Space && !e.Handled)
			{
				SetAutoSized(true);
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		public override void OnKeyUp(KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Space && !e.Handled && IsAutoSized())
			{
				OnClick();
				SetAutoSized(false);
				e.Handled = true;
			}
			// Escape clears the flag without clicking, cancelling a pending Space press.
			if( e.KeyCode == Keys.Escape && !e.Handled )
			{
				SetAutoSized(false);
				e.Handled = true;
			}

			base.OnKeyUp (e);
		}

		public override void OnMouseClick(MouseEventArgs e)
		{			
			// Clicks only while the flag is set, then clears it.
			if (IsAutoSized() && e.Button == MouseButtons.Left)
			{
				OnClick();
				SetAutoSized(false);
			}
		}

		protected virtual void OnClick()
		{
			if (_activated != null)
			{
				_activated(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}
