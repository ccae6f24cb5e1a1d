using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Helpers shared by the input components: XML attribute reading and writing, image strips,
	/// hot/click state, argument checks and keyboard accelerators.
	/// </summary>
	internal static class InputUtil
	{
		/// <summary>The size meaning "not set" (the image's own size is used).</summary>
		internal static readonly Size NotSetSize = new Size(-1, -1);

		/// <summary>The date part given to time values.</summary>
		internal static readonly DateTime TimeAsDateTime = new DateTime(1900, 1, 1);

		/// <summary>A list with no elements, for panels that hold none.</summary>
		internal static readonly ItemList EmptyElementList = new ItemList(null);

		internal static bool IsWinXPOrBetter
		{
			get
			{
				OperatingSystem os = Environment.OSVersion;
				return os.Platform == PlatformID.Win32NT && os.Version >= new Version(5, 1);
			}
		}

		#region XML

		internal static string Read(XmlNode node, string name, string defaultValue)
		{
			XmlAttribute attr = node.Attributes == null ? null : node.Attributes[name];
			return attr == null ? defaultValue : attr.Value;
		}

		internal static bool Read(XmlNode node, string name, bool defaultValue)
		{
			string s = Read(node, name, (string)null);
			return s == null ? defaultValue : XmlConvert.ToBoolean(s.ToLowerInvariant());
		}

		internal static int Read(XmlNode node, string name, int defaultValue)
		{
			string s = Read(node, name, (string)null);
			return s == null ? defaultValue : int.Parse(s, CultureInfo.InvariantCulture);
		}

		internal static double Read(XmlNode node, string name, double defaultValue)
		{
			string s = Read(node, name, (string)null);
			return s == null ? defaultValue : double.Parse(s, CultureInfo.InvariantCulture);
		}

		internal static void Write(XmlWriter writer, string name, string value, string defaultValue)
		{
			if (value != null && value != defaultValue)
			{
				writer.WriteAttributeString(name, value);
			}
		}

		internal static void Write(XmlWriter writer, string name, bool value, bool defaultValue)
		{
			if (value != defaultValue)
			{
				writer.WriteAttributeString(name, XmlConvert.ToString(value));
			}
		}

		internal static void Write(XmlWriter writer, string name, int value, int defaultValue)
		{
			if (value != defaultValue)
			{
				writer.WriteAttributeString(name, value.ToString(CultureInfo.InvariantCulture));
			}
		}

		internal static void Write(XmlWriter writer, string name, double value, double defaultValue)
		{
			if (value != defaultValue)
			{
				writer.WriteAttributeString(name, value.ToString("R", CultureInfo.InvariantCulture));
			}
		}

		/// <summary>Reads an image written by <see cref="WriteImage"/> (PNG in base64), or null.</summary>
		internal static Image ReadImage(XmlNode node, string name)
		{
			string s = Read(node, name, string.Empty);
			if (s.Length == 0)
			{
				return null;
			}
			MemoryStream stream = new MemoryStream(Convert.FromBase64String(s));
			return Image.FromStream(stream);
		}

		internal static void WriteImage(XmlWriter writer, string name, Image image)
		{
			if (image != null)
			{
				using (MemoryStream stream = new MemoryStream())
				{
					image.Save(stream, ImageFormat.Png);
					writer.WriteAttributeString(name, Convert.ToBase64String(stream.ToArray()));
				}
			}
		}

		/// <summary>Whether any property of the object differs from its default.</summary>
		internal static bool ShouldSerializeObject(object value)
		{
			foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(value))
			{
				if (pd.ShouldSerializeValue(value))
				{
					return true;
				}
			}
			return false;
		}

		#endregion

		#region Images

		/// <summary>The image at <paramref name="index"/> of a horizontal strip of <paramref name="count"/> images.</summary>
		internal static Image ExtractImageH(Image strip, int index, int count)
		{
			if (strip == null)
			{
				return null;
			}
			int width = strip.Width / count;
			return CopyPart(strip, new Rectangle(index * width, 0, width, strip.Height));
		}

		/// <summary>The image at <paramref name="index"/> of a vertical strip of <paramref name="count"/> images.</summary>
		internal static Image ExtractImageV(Image strip, int index, int count)
		{
			if (strip == null)
			{
				return null;
			}
			int height = strip.Height / count;
			return CopyPart(strip, new Rectangle(0, index * height, strip.Width, height));
		}

		private static Image CopyPart(Image strip, Rectangle part)
		{
			Bitmap bmp = new Bitmap(Math.Max(1, part.Width), Math.Max(1, part.Height), PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.DrawImage(strip, new Rectangle(0, 0, part.Width, part.Height), part, GraphicsUnit.Pixel);
			}
			return bmp;
		}

		/// <summary>A 16x16 copy of a larger or smaller image (the image itself when it is 16x16 or null).</summary>
		internal static Image ScaleImageTo16x16(Image image)
		{
			if (image == null || (image.Width == 16 && image.Height == 16))
			{
				return image;
			}
			Bitmap bmp = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(image, new Rectangle(0, 0, 16, 16));
			}
			return bmp;
		}

		/// <summary>The image a new button or image component starts with: a blank 16x16 image.</summary>
		internal static Image GetDefaultImage()
		{
			return new Bitmap(16, 16, PixelFormat.Format32bppArgb);
		}

		/// <summary>
		/// An image embedded in this assembly under C1.Win.C1InputPanel.&lt;name&gt;; when the
		/// resource is absent, a blank (transparent) placeholder (a strip of eleven 16x16 cells for
		/// the navigator images, else 16x16).
		/// </summary>
		internal static Image GetImageFromResource(string name)
		{
			Assembly asm = typeof(InputUtil).Assembly;
			Stream stream = asm.GetManifestResourceStream("C1.Win.C1InputPanel." + name);
			if (stream != null)
			{
				return Image.FromStream(stream);
			}
			Size size = name == "NavigatorImages.png" ? new Size(16 * 11, 16) : new Size(16, 16);
			return new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
		}

		/// <summary>Draws the image stretched over the rectangle.</summary>
		internal static void TileStretchImage(Graphics g, Image image, int x, int y, int width, int height)
		{
			g.DrawImage(image, new Rectangle(x, y, width, height));
		}

		/// <summary>The region of a popup window: a rectangle with its corner pixels cut off.</summary>
		internal static Region CreatePopupRegion(int width, int height)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(new Point[]
			{
				new Point(1, 0), new Point(width - 1, 0), new Point(width, 1), new Point(width, height - 1),
				new Point(width - 1, height), new Point(1, height), new Point(0, height - 1), new Point(0, 1)
			});
			return new Region(path);
		}

		internal static Color MakeOpaque(Color color)
		{
			return color.IsEmpty ? color : Color.FromArgb(255, color);
		}

		internal static BoxEdges PaddingToThickness(Padding padding)
		{
			return new BoxEdges(padding.Left, padding.Top, padding.Right, padding.Bottom);
		}

		#endregion

		#region Elements and state

		/// <summary>Whether the mouse pointer is over the element now.</summary>
		internal static bool IsElementHot(Element element)
		{
			XView view = element.GetHostControl() as XView;
			if (view == null || !view.IsHandleCreated)
			{
				return false;
			}
			Point pt = view.PointToClient(Control.MousePosition);
			return view.GetElementBounds(element).Contains(pt);
		}

		/// <summary>Whether a mouse button is down with the pointer inside the control.</summary>
		internal static bool IsMouseDownInControl(Control control)
		{
			if (control == null || Control.MouseButtons == MouseButtons.None)
			{
				return false;
			}
			return control.ClientRectangle.Contains(control.PointToClient(Control.MousePosition));
		}

		/// <summary>Whether a click on the component is to be processed: it is on a panel and enabled.</summary>
		internal static bool CanClick(InputComponent component)
		{
			C1InputPanel panel = component.InputPanel;
			return panel != null && panel.Enabled && component.Enabled && !component.IsDisposed;
		}

		/// <summary>Marks the element for a new layout and repaints it.</summary>
		internal static void SetElementDirty(Element element)
		{
			element.SetDirty(true);
			element.Invalidate();
		}

		/// <summary>The text as tooltip content (the tooltip shows HTML): markup characters escaped.</summary>
		internal static string StringToToolTip(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		#endregion

		#region Argument checks

		internal static void ConstraintGE<T>(T value, T minimum, string name) where T : IComparable<T>
		{
			if (value.CompareTo(minimum) < 0)
			{
				throw new ArgumentOutOfRangeException(name, value,
					string.Format(InputPanelDefaults.ValueOutOfBoundsText, value, minimum, "..."));
			}
		}

		internal static void ConstraintLE<T>(T value, T maximum, string name) where T : IComparable<T>
		{
			if (value.CompareTo(maximum) > 0)
			{
				throw new ArgumentOutOfRangeException(name, value,
					string.Format(InputPanelDefaults.ValueOutOfBoundsText, value, "...", maximum));
			}
		}

		internal static void ConstraintPositive(string name)
		{
			throw new ArgumentOutOfRangeException(name, string.Format(InputPanelDefaults.ValueOutOfBoundsText, 0, 1, "..."));
		}

		#endregion

		#region Accelerators

		/// <summary>The access keys in use on a form, each with the component or control that owns it.</summary>
		internal class AcceleratorTable
		{
			private readonly Dictionary<char, object> _keys = new Dictionary<char, object>();

			internal object this[char key]
			{
				get
				{
					object owner;
					return _keys.TryGetValue(char.ToUpperInvariant(key), out owner) ? owner : null;
				}
				set { _keys[char.ToUpperInvariant(key)] = value; }
			}

			internal bool Contains(char key)
			{
				return _keys.ContainsKey(char.ToUpperInvariant(key));
			}
		}

		/// <summary>
		/// The access keys of the controls on the form of <paramref name="control"/> (of the control's
		/// own tree when it is on no form); with <paramref name="includeSelf"/> those of the control too.
		/// </summary>
		internal static AcceleratorTable GetFormAccelerators(Control control, bool includeSelf)
		{
			AcceleratorTable table = new AcceleratorTable();
			Control root = control.FindForm();
			if (root == null)
			{
				root = control;
			}
			AddControlAccelerators(root, control, includeSelf, table);
			return table;
		}

		private static void AddControlAccelerators(Control parent, Control self, bool includeSelf, AcceleratorTable table)
		{
			if (parent != self || includeSelf)
			{
				char key = GetAccelerator(parent.Text);
				if (key != '\0')
				{
					table[key] = parent;
				}
			}
			foreach (Control child in parent.Controls)
			{
				AddControlAccelerators(child, self, includeSelf, table);
			}
		}

		/// <summary>The access key of a text ('&amp;' before it), or '\0'.</summary>
		internal static char GetAccelerator(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return '\0';
			}
			for (int i = 0; i < text.Length - 1; i++)
			{
				if (text[i] == '&')
				{
					if (text[i + 1] == '&')
					{
						i++;
						continue;
					}
					return char.ToUpperInvariant(text[i + 1]);
				}
			}
			return '\0';
		}

		/// <summary>
		/// Gives a text without an access key one: '&amp;' before its first letter or digit that no
		/// other owner in the table uses (HTML text: outside tags). A text with a key is kept.
		/// </summary>
		internal static string AddAccelerator(string text, bool isHtml, AcceleratorTable table)
		{
			if (string.IsNullOrEmpty(text) || GetAccelerator(text) != '\0')
			{
				return text;
			}
			bool inTag = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (isHtml)
				{
					if (c == '<') { inTag = true; continue; }
					if (c == '>') { inTag = false; continue; }
					if (inTag) continue;
				}
				if (char.IsLetterOrDigit(c) && !table.Contains(c))
				{
					return text.Substring(0, i) + "&" + text.Substring(i);
				}
			}
			return text;
		}

		#endregion
	}
}
