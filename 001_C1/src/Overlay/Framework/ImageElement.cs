using System;
using System.Drawing;
using System.Windows.Forms;

namespace Overlay.Framework
{
	/// <summary>
	/// An element that displays an image.
	/// </summary>
	internal class ImageElement : ValueElement
	{
		Image image = null;
		Size imageSize;

		/// <summary>
		/// Constructor for the ImageElement class.
		/// </summary>
		/// <param name="style">The style of the element.</param>
		/// <param name="image">Image to display with this element, which can be null.</param>
		public ImageElement(BoxStyle style, Image image)
		{
			this.SetStyle(style);
			this.Image = image;
		}

		public ImageElement(Image image) : this((BoxStyle)null, image)
		{
		}

		public ImageElement(BoxStyle style) : this(style, (Image)null)
		{
		}

		public ImageElement() : this((BoxStyle)null, (Image)null)
		{
		}

		/// <summary>
		/// Gets or sets the image of the element.  Setting an image of another size
		/// invalidates the layout when the size depends on the content.
		/// </summary>
		public Image Image
		{
			get
			{
				return image;
			}
			set
			{
				if (!Object.ReferenceEquals(image, value))
				{
					Size currentImageSize = value != null ? value.Size : Size.Empty;
					image = value;
					
					if (!this.HasSizeFlags() || imageSize == currentImageSize)
					{
						Invalidate();
					}
					else
					{
						InvalidateLayout();
					}

					imageSize = currentImageSize;
				}
			}
		}

		public override object GetValue()
		{
			return this.Image;
		}

		public override int GetBorderExtent()
		{
			return 0;
		}
	}//end class ImageElement
}//end namespace Overlay.Framework
