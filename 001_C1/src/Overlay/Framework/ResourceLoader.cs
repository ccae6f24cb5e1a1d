namespace Overlay.Framework
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Resources;
	using System.Drawing;
	using System.Reflection;

	/// <summary>
	/// Provides static methods to the C1 products to facilitate access
	/// to embedded resources as well as the images collection that 
	/// may be embedded into the application assembly.
	/// </summary>
	public class ResourceLoader
	{
		//--------------------------------------------------------------------
		// static stuff
		
		/// <summary>
		/// Creates an IDictionary with Image objects created from all the 
		/// resources embedded into the entry assembly.
		/// </summary>
		/// <returns>A generic dictionary with Image objects.</returns>
		public static IDictionary GetImages()
		{
			return GetImages(Assembly.GetEntryAssembly());
		}

		/// <summary>
		/// Creates an IDictionary with Image objects created from all the 
		/// resources embedded into a given assembly.
		/// </summary>
		/// <param name="a">Assembly that contains the resources.</param>
		/// <returns>A generic dictionary with Image objects.</returns>
		public static IDictionary GetImages(Assembly a)
		{
			if (a == null) return null;

			string key = a.FullName;
			IDictionary images = (IDictionary)_allImages[key];
			if (images == null)
			{
				images = new Hashtable(StringComparer.InvariantCultureIgnoreCase);
				foreach (string rn in a.GetManifestResourceNames())
				{
					if (rn.EndsWith("resources")) // load from a resource dictionary
					{
						try
						{
							using (ResourceReader reader = new ResourceReader(a.GetManifestResourceStream(rn)))
							foreach (DictionaryEntry d in reader)
							{
								if (d.Value is Image) images[d.Key] = d.Value;
							}
						}
						catch {}
					}
					else
					{
						string img = rn.ToLower();
						if (img.EndsWith(".bmp") || img.EndsWith(".png") ||
							img.EndsWith(".gif") || img.EndsWith(".jpg") ||
							img.EndsWith(".jpeg") || img.EndsWith(".emf") ||
							img.EndsWith(".wmf"))
						{
							images[rn] = Image.FromStream(a.GetManifestResourceStream(rn));
						}
					}
				}
				_allImages[key] = images;
			}
			return images;
		}

		/// <summary>
		/// Retrieves an Image object from the resources embedded into the assembly.
		/// </summary>
		/// <param name="name">Name of the resource (with or without extension).</param>
		/// <returns>A reference to the Image object (null if the image is not found).</returns>
		public static Image GetImage(string name)
		{
			Image img = GetImage(Assembly.GetEntryAssembly(), name);
			if (img == null)
			{
				img = GetImage(Assembly.GetExecutingAssembly(), name);
			}
			return img;
		}

		/// <summary>
		/// Retrieves an Image object from the resources embedded into an assembly.
		/// </summary>
		/// <param name="a">Assembly with embedded resources.</param>
		/// <param name="name">Name of the resource (with or without extension).</param>
		/// <returns>A reference to the Image object (null if the image is not found).</returns>
		public static Image GetImage(Assembly a, string name)
		{
			IDictionary images = GetImages(a);
			if (images == null)
			{
				return null;
			}

			Image img = images[name] as Image;
			if (img == null)
			{
				name = name.ToLower();
				foreach (string key in images.Keys)
				{
					if (key.ToLower().EndsWith(name) ||
						(key.LastIndexOf('.') > 0 && key.Substring(0, key.LastIndexOf('.')).ToLower().EndsWith(name)))
					{
						img = images[key] as Image;
						break;
					}
				}
			}
			return img;
		}

		/// <summary>
		/// Retrieves an stream from the resources embedded into the assembly.
		/// </summary>
		/// <param name="name">Name of the resource (with or without extension).</param>
		/// <returns>A Stream object (null if the stream is not found).</returns>
		public static Stream GetStream(string name)
		{
			Stream str = GetStream(Assembly.GetEntryAssembly(), name);
			if (str == null)
			{
				str = GetStream(Assembly.GetExecutingAssembly(), name);
			}
			return str;
		}

		/// <summary>
		/// Retrieves a stream from the resources embedded into an assembly.
		/// </summary>
		/// <param name="a">Assembly with embedded resources.</param>
		/// <param name="name">Name of the resource (with or without extension).</param>
		/// <returns>A Steam object (null if the stream is not found).</returns>
		public static Stream GetStream(Assembly a, string name)
		{
			if (a != null)
			{
				name = name.ToLower();
				foreach (string key in a.GetManifestResourceNames())
				{
					if (key.ToLower().EndsWith(name))
					{
						return a.GetManifestResourceStream(key);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Creates an image from a base64-encoded string.
		/// </summary>
		/// <param name="data">Byte data encoded as a base64 string.</param>
		/// <returns>An Image object built from the given data.</returns>
		public static Image DecodeImage(string data)
		{
			byte[] bytes = Convert.FromBase64String(data);
			// the stream must stay open for the lifetime of the image
			MemoryStream ms = new MemoryStream(bytes);
			return Image.FromStream(ms);
		}

		//--------------------------------------------------------------------
		#region ** fields - static

		// keep images dictionary for each assembly
		static IDictionary _allImages = new Hashtable(StringComparer.InvariantCultureIgnoreCase);

		#endregion
	}
}
