using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1InputPanel
{
	/// <summary>A keyed image of the tooltip image collection, as read from and written to XML.</summary>
	internal class ImageEntry
	{
		internal string Key = string.Empty;
		internal Image Image;

		public static explicit operator ImageEntry(KeyValuePair<string, Image> pair)
		{
			ImageEntry entry = new ImageEntry();
			entry.Key = pair.Key;
			entry.Image = pair.Value;
			return entry;
		}
	}
}
