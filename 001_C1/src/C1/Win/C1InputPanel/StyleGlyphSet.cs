/*
 * Holds one image for each StyleGlyph slot and produces recolored copies of it. A slot's image is
 * converted once into an int pixel array, mirrored for right-to-left when asked. The top byte of
 * each pixel comes from the inverted red channel. GetImage fills a foreground color into the low
 * bytes to make a tinted ARGB bitmap, which is cached per slot, color and flip. Update replaces an
 * image, dropping both caches and disposing the old image when the set owned it; Reset does this
 * for every slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace C1.Win.C1InputPanel {

	public class StyleGlyphSet {

		static string[] staticNames = Enum.GetNames(typeof(StyleGlyph));

		static int staticCount = staticNames.Length;

		static bool TryParse(string name, out int index) {
			if (!string.IsNullOrEmpty(name)) {
				for (int i = 1; i < staticCount; ++i) {
					if (name.Equals(staticNames[i], StringComparison.OrdinalIgnoreCase)) {
						index = i;
						return true; //found
					}
				}
			}
			index = 0;
			return false; //not found
		}

		//this set
		InputStyle owner;
		Image[] images;


		//cache for recolorizing
		Dictionary<int, Image> coloredCache = new Dictionary<int, Image>();

		/// <summary>
		/// A set bit means the set disposes that slot's image when it is replaced or reset.
		/// </summary>
		System.Collections.BitArray ownedImages;

		/// <summary>
		/// Pixel arrays for each slot, with their flip state and size; an array is rebuilt when the
		/// requested flip differs from the stored one.
		/// </summary>
		int[][] bitmaps;
		System.Collections.BitArray bitmapsFlipped;
		Size[] bitmapsSizes;


		internal StyleGlyphSet(InputStyle owner) {
			this.owner = owner;
			//the arrays are iterated only with >=1 index. we store default(null) in images[0]
			images = new Image[staticCount];
			ownedImages = new System.Collections.BitArray(staticCount, false);
			//the entries of this member are lazily inited
			bitmaps = new int[staticCount][];
			bitmapsFlipped = new System.Collections.BitArray(staticCount, false);
			bitmapsSizes = new Size[staticCount];
		}


		public Image this[StyleGlyph styleGlyph] {
			get {
				return images[(int)styleGlyph];
			}
		}
		public void Update(StyleGlyph styleGlyph, Image img, bool owns) {
			int index = (int)styleGlyph;
			if (index > 0) {
				Image prevImage = images[index];
				bool prevOwns = ownedImages[index];

				// Ownership is recorded even when the same image is passed again.
				ownedImages[index] = owns && (img != null);
				if (!object.ReferenceEquals(prevImage, img)) {
					images[index] = img;
					//recolorized clear cache
					if (coloredCache.Count > 0) {
						ClearCache();
					}
					//clear bitmap cache
					bitmaps[index] = null;
					//dispose old
					if (prevOwns) {
						prevImage.Dispose();
					}
					//
					owner.Invalidate();
				}
			}
		}

		public Image GetColored(StyleGlyph styleGlyph, Color foreColor, bool flipRtl) {
			int index = (int)styleGlyph;
			// The key packs the slot and the RGB value: slot 2 with 0xFF8000 gives 0x02FF8000. A
			// mirrored request negates the key, so both forms are cached separately.
			int color = foreColor.ToArgb() & 0xffffff;
			int key = (index << 24) | color;
			if (flipRtl) {
				key = -key;
			}
			Image colored;
			if (!coloredCache.TryGetValue(key, out colored)) {
				colored = images[index];
				if (colored != null) {
					int[] bitmap = bitmaps[index];
					if ((bitmap == null) || (bitmapsFlipped[index] != flipRtl)) {
						int width = colored.Width;
						int height = colored.Height;
						bitmapsSizes[index] = new Size(width, height);
						//
						bitmap = GetBitmap(colored, width, height, flipRtl);
						bitmaps[index] = bitmap;
						bitmapsFlipped[index] = flipRtl;
					}
					// The returned image stays in the cache and is disposed by ClearCache, so
					// callers should not dispose it.
					colored = GetImage(bitmap, color, bitmapsSizes[index]);
					coloredCache.Add(key, colored);
				}
			}
			return colored;
		}


		/// <summary>
		/// Uses the size recorded at conversion when a pixel array exists, otherwise the image's
		/// own size, or Size.Empty when there is no image.
		/// </summary>
		public Size GetSize(StyleGlyph styleGlyph) {
			int index = (int)styleGlyph;
			if (bitmaps[index] != null) {
				return bitmapsSizes[index];
			} else {
				Image image = images[index];
				if (image != null) {
					return new Size(image.Width, image.Height);
				} else {
					return Size.Empty;
				}
			}
		}

		
		internal void Reset() {
			if (coloredCache.Count > 0) {
				ClearCache();
			}

			for (int i = 1; i < staticCount; ++i) {
				bitmaps[i] = null;
				Image image = images[i];
				images[i] = null;
				if (ownedImages[i]) {
					image.Dispose();
				}
			}
			ownedImages.SetAll(false);
		} //void Reset()


		void ClearCache() {
			foreach (var kvp in coloredCache) {
				if (kvp.Value != null) {
					kvp.Value.Dispose();
				}
			}
			coloredCache.Clear();
		}


		static int[] GetBitmap(Image image, int width, int height, bool flip) {
			int length = width * height;
			int[] bits = new int[length];

			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			using (Graphics graphics = Graphics.FromImage(bitmap)) {
				graphics.DrawImage(image, 0, 0, width, height);
			}

			if (flip) {
				bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
			}

			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			Marshal.Copy(data.Scan0, bits, 0, length);
			bitmap.UnlockBits(data);
			bitmap.Dispose();

			for (int i = 0; i < length; ++i) {
				// After inversion, the shift moves the red byte into the top byte and zeroes the
				// low byte. For example, red 0x40 becomes a top byte of 0xBF, so darker pixels end
				// up more opaque.
				bits[i] = ~bits[i] << 8; //invert and eliminate alpha
			}

			return bits;
		}

		static Image GetImage(int[] bits, int color, Size size) {
			int length = size.Width * size.Height;
			for (int i = 0; i < length; ++i) {
				// Only the low 24 bits are overwritten, so the top byte survives and the same
				// array can be recolored again later.
				bits[i] = (bits[i] & ~0xffffff) | color; //keep only alpha
			}

			Bitmap bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, size.Width, size.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			Marshal.Copy(bits, 0, data.Scan0, length);
			bitmap.UnlockBits(data);

			return bitmap;
		}
	}
}
