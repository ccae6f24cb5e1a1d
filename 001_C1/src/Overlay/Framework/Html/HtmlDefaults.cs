using System;
using System.Drawing;
using System.Globalization;

namespace Overlay.Framework.Html
{
	/// <summary>
	/// The style HTML elements start from and the conversions of HTML attribute values.
	/// </summary>
	internal static class HtmlDefaults
	{
		// a blank style: font and text color come from the enclosing elements
		public static BoxStyle CreateStyle()
		{
			return new BoxStyle();
		}

		// "#rgb", "#rrggbb", "rgb(r,g,b)" or a color name; null when not a color
		public static Brush TryConvertColor(string value)
		{
			Color color;
			if (!TryParseColor(value, out color))
			{
				return null;
			}
			return new SolidBrush(color);
		}

		internal static bool TryParseColor(string value, out Color color)
		{
			color = Color.Empty;
			if (value == null)
			{
				return false;
			}
			value = value.Trim();
			if (value.StartsWith("#"))
			{
				string hex = value.Substring(1);
				if (hex.Length == 3)
				{
					hex = new string(new char[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
				}
				int rgb;
				if (hex.Length != 6 || !int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
				{
					return false;
				}
				color = Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
				return true;
			}
			if (value.StartsWith("rgb(", StringComparison.OrdinalIgnoreCase) && value.EndsWith(")"))
			{
				string[] parts = value.Substring(4, value.Length - 5).Split(',');
				if (parts.Length != 3)
				{
					return false;
				}
				int[] c = new int[3];
				for (int i = 0; i < 3; i++)
				{
					if (!int.TryParse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out c[i]))
					{
						return false;
					}
					c[i] = Math.Max(0, Math.Min(255, c[i]));
				}
				color = Color.FromArgb(c[0], c[1], c[2]);
				return true;
			}
			color = Color.FromName(value);
			return color.IsKnownColor;
		}

		// the leading integer of a value ("12", "12px", "+2"); 0 when there is none
		public static int GetInt(string value)
		{
			if (value == null)
			{
				return 0;
			}
			value = value.Trim();
			int end = 0;
			if (end < value.Length && (value[end] == '+' || value[end] == '-'))
			{
				end++;
			}
			while (end < value.Length && char.IsDigit(value[end]))
			{
				end++;
			}
			int result;
			if (!int.TryParse(value.Substring(0, end), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result))
			{
				return 0;
			}
			return result;
		}

		// an align/valign value as the BoxAlignment the layouts use (boxed), or null
		public static object TryConvertAlignment(string value)
		{
			switch (value.Trim().ToLower(CultureInfo.InvariantCulture))
			{
				case "left":
				case "top":
					return BoxAlignment.Near;
				case "right":
				case "bottom":
					return BoxAlignment.Far;
				case "center":
				case "middle":
					return BoxAlignment.Center;
				case "justify":
					return BoxAlignment.Spread;
			}
			return null;
		}
	}
}
