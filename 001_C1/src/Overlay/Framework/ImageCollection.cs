using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Overlay.Framework
{
	/// <summary>
	/// Named images that HTML text shows with &lt;img src="name"&gt;.
	/// </summary>
	public class ImageCollection : Dictionary<string, Image>
	{
		public ImageCollection() : base(StringComparer.OrdinalIgnoreCase)
		{
		}

		// the map a BodyElement looks image sources up in
		internal IDictionary _GetImageMap()
		{
			return this;
		}
	}
}
