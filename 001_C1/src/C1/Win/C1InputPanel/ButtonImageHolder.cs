using System.Drawing;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The image cell of a button-like element: shows the button's image, grayed while the owner
	/// element is disabled.
	/// </summary>
	internal class ButtonImageHolder : ImageElement
	{
		private readonly Element _owner;
		private Image _image;
		private Image _disabledImage;

		internal ButtonImageHolder(Element owner)
		{
			_owner = owner;
		}

		/// <summary>The image of the button (as set, not grayed).</summary>
		internal new Image Image
		{
			get { return _image; }
			set
			{
				if (!ReferenceEquals(_image, value))
				{
					_image = value;
					if (_disabledImage != null)
					{
						_disabledImage.Dispose();
						_disabledImage = null;
					}
					UpdateImage();
				}
			}
		}

		internal void ApplyLayout(InputPanelStyleSet styles)
		{
			UpdateImage();
		}

		internal void ApplyStyle(CoreStyleContext styles)
		{
			UpdateImage();
		}

		private void UpdateImage()
		{
			if (_image == null || _owner.IsEnabledInHierarchy())
			{
				base.Image = _image;
				return;
			}
			if (_disabledImage == null)
			{
				_disabledImage = ToolStripRenderer.CreateDisabledImage(_image);
			}
			base.Image = _disabledImage;
		}
	}
}
