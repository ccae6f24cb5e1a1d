/*
 * Describes, for each StyleFont slot, how to derive a font from a base font. Each StyleFontDelta
 * records overrides (a fixed font, a family, an absolute or relative size, size bounds, and style
 * bits) along with one flag bit for every override that has been set. GetFont applies only the
 * flagged overrides to the base font. It caches results first in a single last-base/last-result
 * pair and then in a dictionary keyed by base font. Any change clears that cache and invalidates
 * the owning InputStyle. StyleFontSet creates one delta for every slot, including slot 0, and
 * resets them all together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1InputPanel {

	public class StyleFontSet {

		static string[] staticNames = Enum.GetNames(typeof(StyleFont));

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

		readonly StyleFontDelta[] deltas;


		internal StyleFontSet(InputStyle owner) {
			deltas = new StyleFontDelta[staticCount];
			for (int i = 0; i < staticCount; ++i) {
				deltas[i] = new StyleFontDelta(owner);
			}
		}


		public StyleFontDelta this[StyleFont styleFont] {
			get {
				return deltas[(int)styleFont];
			}
		}


		internal void ResetAll() {
			for (int i = 0; i < staticCount; ++i) {
				deltas[i].Reset();
			}
		}
	} //public class StyleFontSet

	public class StyleFontDelta {

		/// <summary>
		/// One bit per override. GetFont applies a field only when its bit is set, so field
		/// defaults such as size 9 have no effect until they are assigned.
		/// </summary>
		[Flags]
		enum FontDeltaFlags {
			None = 0,
			SpecificFont = 1,
			FamilyName = 2,
			Size = 4,
			SizeFactor = 8,
			SizeDelta = 16,
			MaxSize = 32,
			MinSize = 64,
			Bold = 128,
			Italic = 256,
			Strikeout = 512,
			Underline = 1024,
		}


		InputStyle owner;

		//internal cache
		Dictionary<Font, Font> cache;
		Font lastBaseFont;
		Font lastResultFont;

		//delta
		FontDeltaFlags flags;
		Font specificFont;
		string familyName = string.Empty;
		float size = 9f;
		float minSize = float.NaN;
		float maxSize = float.NaN;
		float sizeFactor = 1f;
		float sizeDelta = 0f;
		FontStyle style;


		internal StyleFontDelta(InputStyle owner) {
			this.owner = owner;
		}


        /// <summary>
        /// Taken once when the type is initialized, so fonts installed later are not found by
        /// FindFont.
        /// </summary>
        static FontFamily[] InstalledFontFamilies;
        static StyleFontDelta() {
            using (var f = new System.Drawing.Text.InstalledFontCollection()) {
                StyleFontDelta.InstalledFontFamilies = f.Families;
            }
        }
        /// <summary>
        /// Compares against each family's neutral-language name, ignoring case; returns null for an
        /// empty or unknown name.
        /// </summary>
        static FontFamily FindFont(string familyName) {
            if (familyName.Length > 0) {
                for (int i = 0; i < StyleFontDelta.InstalledFontFamilies.Length; i++) {
                    if (familyName.Equals(StyleFontDelta.InstalledFontFamilies[i].GetName(0), StringComparison.OrdinalIgnoreCase)) {
                        return StyleFontDelta.InstalledFontFamilies[i];
                    }
                }
            }
            return null;
        }


		/// <summary>
		/// True when no override has been set, in which case GetFont returns the base font
		/// unchanged.
		/// </summary>
		internal bool IsDefault() {
			return flags == FontDeltaFlags.None;
		}


		public Font SpecificFont {
			get {
				return specificFont;
			}
			set {
				var prevFont = specificFont;
				// Going from null to null counts as no change; assigning null clears the
				// SpecificFont bit.
				if (((prevFont == null) && (value != null)) || ((prevFont != null) && !prevFont.Equals(value))) {
					specificFont = value;
					SetFlag(FontDeltaFlags.SpecificFont, value != null);
					OnFontChanged();
				}
			}
		}

		public string FamilyName {
			get {
				return familyName;
			}
			set {
				if (value == null) {
					value = string.Empty;
				}
				if (!familyName.Equals(value, StringComparison.OrdinalIgnoreCase)) {
					familyName = value;
                    // The name is stored even when no installed family matches it. In that case
                    // the bit is cleared, and GetFont keeps the base font's family.
                    SetFlag(FontDeltaFlags.FamilyName, FindFont(value) != null);
					OnFontChanged();
				}
			}
		}

		public bool Bold {
			get {
                return (style & FontStyle.Bold) == FontStyle.Bold;
			}
			set {
				// The first assignment always sets the bit, even when the value matches the
				// current style, so an explicit false still overrides a bold base font.
				if (!GetFlag(FontDeltaFlags.Bold) || (Bold != value)) {
					if (value) {
						style |= FontStyle.Bold;
					} else {
						style &= ~FontStyle.Bold;
					}
					SetFlag(FontDeltaFlags.Bold, true);
					OnFontChanged();
				}
			}
		}
		public bool Italic {
			get {
                return (style & FontStyle.Italic) == FontStyle.Italic;
			}
			set {
				if (!GetFlag(FontDeltaFlags.Italic) || (Italic != value)) {
					if (value) {
						style |= FontStyle.Italic;
					} else {
						style &= ~FontStyle.Italic;
					}
					SetFlag(FontDeltaFlags.Italic, true);
					OnFontChanged();
				}
			}
		}
		public bool Strikeout {
			get {
                return (style & FontStyle.Strikeout) == FontStyle.Strikeout;
			}
			set {
				if (!GetFlag(FontDeltaFlags.Strikeout) || (Strikeout != value)) {
					if (value) {
						style |= FontStyle.Strikeout;
					} else {
						style &= ~FontStyle.Strikeout;
					}
					SetFlag(FontDeltaFlags.Strikeout, true);
					OnFontChanged();
				}
			}
		}
		public bool Underline {
			get {
                return (style & FontStyle.Underline) == FontStyle.Underline;
			}
			set {
				if (!GetFlag(FontDeltaFlags.Underline) || (Underline != value)) {
					if (value) {
						style |= FontStyle.Underline;
					} else {
						style &= ~FontStyle.Underline;
					}
					SetFlag(FontDeltaFlags.Underline, true);
					OnFontChanged();
				}
			}
		}

		public float Size {
			get {
				return size;
			}
			set {
				// Sizes that are out of range or not finite are ignored silently; the previous
				// value and flag stay as they were.
				if ((value < 0.1f) || (value > 1000f) || Single.IsInfinity(value) || Single.IsNaN(value)) {
					return;
				}
				if (!GetFlag(FontDeltaFlags.Size) || (size != value)) {
					size = value;
					SetFlag(FontDeltaFlags.Size, true);
					OnFontChanged();
				}
			}
		}
		public float MinSize {
			get {
				return minSize;
			}
			set {
				if (Single.IsNaN(value) || (value < 0.1f) || (value > 1000f) || Single.IsInfinity(value)) {
					return;
				}
				if (!GetFlag(FontDeltaFlags.MinSize) || (minSize != value)) {
					minSize = value;
					SetFlag(FontDeltaFlags.MinSize, true);
					OnFontChanged();
				}
			}
		}
		public float MaxSize {
			get {
				return maxSize;
			}
			set {
				if (Single.IsNaN(value) || (value < 0.1f) || (value > 1000f) || Single.IsInfinity(value)) {
					return;
				}
				if (!GetFlag(FontDeltaFlags.MaxSize) || (maxSize != value)) {
					maxSize = value;
					SetFlag(FontDeltaFlags.MaxSize, true);
					OnFontChanged();
				}
			}
		}
		public float SizeFactor {
			get {
				return sizeFactor;
			}
			set {
				// No range check here; GetFont clamps the combined size.
				if (!GetFlag(FontDeltaFlags.SizeFactor) || (sizeFactor != value)) {
					sizeFactor = value;
					SetFlag(FontDeltaFlags.SizeFactor, true);
					OnFontChanged();
				}
			}
		}
		public float SizeDelta {
			get {
				return sizeDelta;
			}
			set {
				if (!GetFlag(FontDeltaFlags.SizeDelta) || (sizeDelta != value)) {
					sizeDelta = value;
					SetFlag(FontDeltaFlags.SizeDelta, true);
					OnFontChanged();
				}
			}
		}


		/// <summary>
		/// A specific font wins outright and is returned without caching. Otherwise the first base
		/// font's result goes into lastBaseFont and lastResultFont. The dictionary is created when
		/// a different base font first arrives and holds all later results. A cached font is shared
		/// by every caller that passes an equal base.
		/// </summary>
		public Font GetFont(Font baseFont) {
			if (specificFont != null) {
				return specificFont;
			}
			//cache
			if ((baseFont == null) || (flags == FontDeltaFlags.None)) {
				return baseFont;
			}
			if (baseFont.Equals(lastBaseFont)) {
				return lastResultFont;
			}
			Font cachedResultFont;
			if (lastBaseFont != null) {
				if (cache == null) {
					cache = new Dictionary<Font, Font>();
				} else if (cache.TryGetValue(baseFont, out cachedResultFont)) {
					return cachedResultFont;
				}
			}

			//font family
			FontFamily resultFontFamily;
			if (GetFlag(FontDeltaFlags.FamilyName)) {
				resultFontFamily = FindFont(familyName);
			} else {
				resultFontFamily = baseFont.FontFamily;
			}

			//font size
			float resultSizeInPoints;
			// An absolute size replaces the factor, delta and bounds. Example: a 10pt base with
			// factor 1.5 and delta -2 gives 13, and MinSize 14 then raises it to 14. Without
			// MinSize the floor is 0.1; without MaxSize the ceiling is 1000.
			if (GetFlag(FontDeltaFlags.Size)) {
				resultSizeInPoints = size;
			} else {
				resultSizeInPoints = baseFont.SizeInPoints;
				if (GetFlag(FontDeltaFlags.SizeFactor)) {
					resultSizeInPoints *= sizeFactor;
				}
				if (GetFlag(FontDeltaFlags.SizeDelta)) {
					resultSizeInPoints += sizeDelta;
				}
				if (GetFlag(FontDeltaFlags.MinSize)) {
					if (resultSizeInPoints < minSize) {
						resultSizeInPoints = minSize;
					}
				} else if (resultSizeInPoints < 0.1f) {
					resultSizeInPoints = 0.1f;
				}
				if (GetFlag(FontDeltaFlags.MaxSize)) {
					if (resultSizeInPoints > maxSize) {
						resultSizeInPoints = maxSize;
					}
				} else if (resultSizeInPoints > 1000f) {
					resultSizeInPoints = 1000f;
				}
			}

			//font style
			FontStyle resultStyle = baseFont.Style;
			if (GetFlag(FontDeltaFlags.Bold)) {
				resultStyle &= ~FontStyle.Bold;
				resultStyle |= this.style & FontStyle.Bold;
			}
			if (GetFlag(FontDeltaFlags.Italic)) {
				resultStyle &= ~FontStyle.Italic;
				resultStyle |= this.style & FontStyle.Italic;
			}
			if (GetFlag(FontDeltaFlags.Strikeout)) {
				resultStyle &= ~FontStyle.Strikeout;
				resultStyle |= this.style & FontStyle.Strikeout;
			}
			if (GetFlag(FontDeltaFlags.Underline)) {
				resultStyle &= ~FontStyle.Underline;
				resultStyle |= this.style & FontStyle.Underline;
			}
			if (!resultFontFamily.IsStyleAvailable(resultStyle)) {
				resultStyle = GetAvailableStyle(resultFontFamily, resultStyle);
			}

			//make & cache font
			Font resultFont = new Font(
				resultFontFamily,
				resultSizeInPoints,
				resultStyle,
				GraphicsUnit.Point,
				(byte)1, //gdiCharSet: DEFAULT_CHARSET
				false); //vertical
			// The first result fills the single-entry slot. Later results go into the dictionary,
			// which the check above has already created.
			if (lastBaseFont != null) {
				cache.Add(baseFont, resultFont);
			} else {
				lastBaseFont = baseFont;
				lastResultFont = resultFont;
			}
			return resultFont;
		}

		/// <summary>
		/// Does nothing when no override is set, so an untouched delta never invalidates the owner.
		/// </summary>
		public void Reset() {
			if (flags != FontDeltaFlags.None) {
				ClearCache();
				cache = null;
				flags = FontDeltaFlags.None;
				specificFont = null;
				familyName = string.Empty;
				style = FontStyle.Regular;
				size = 9f;
				minSize = Single.NaN;
				maxSize = Single.NaN;
				sizeFactor = 1f;
				sizeDelta = 0f;
				owner.Invalidate();
			}
		}

		void SetFlag(FontDeltaFlags flag, bool value) {
			if (value) {
				flags |= flag;
			} else {
				flags &= ~flag;
			}
		}
		bool GetFlag(FontDeltaFlags flag) {
			return (flags & flag) == flag;
		}

		/// <summary>
		/// Empties both cache levels but keeps the dictionary object; Reset drops it as well.
		/// </summary>
		void ClearCache() {
			if (cache != null) {
				cache.Clear();
			}
			lastBaseFont = null;
			lastResultFont = null;
		}

		/// <summary>
		/// Every setter that changes an override ends here, so GetFont never returns a font cached
		/// before the change.
		/// </summary>
		void OnFontChanged() {
			ClearCache();
			owner.Invalidate();
		}

		/// <summary>
		/// Fallback order: keeping underline and strikeout, try regular, italic, bold and bold
		/// italic. Then drop those bits and try regular, italic and bold again. If none of these is
		/// available, return bold italic.
		/// </summary>
		static FontStyle GetAvailableStyle(FontFamily fontFamily, FontStyle fontStyle) {
			fontStyle &= ~(FontStyle.Bold | FontStyle.Italic);
			if (!fontFamily.IsStyleAvailable(fontStyle)) {
				fontStyle |= FontStyle.Italic;

				if (!fontFamily.IsStyleAvailable(fontStyle)) {
					fontStyle &= ~FontStyle.Italic;
					fontStyle |= FontStyle.Bold;

					if (!fontFamily.IsStyleAvailable(fontStyle)) {
						fontStyle |= FontStyle.Italic;

						if (!fontFamily.IsStyleAvailable(fontStyle)) {
							fontStyle = FontStyle.Regular;

							if (!fontFamily.IsStyleAvailable(fontStyle)) {
								fontStyle = FontStyle.Italic;

								if (!fontFamily.IsStyleAvailable(fontStyle)) {
									fontStyle = FontStyle.Bold;

									if (!fontFamily.IsStyleAvailable(fontStyle)) {
										fontStyle |= FontStyle.Italic;
									}
								}
							}
						}
					}
				}
			}
			return fontStyle;
		}
	}//public class StyleFontDelta
}
