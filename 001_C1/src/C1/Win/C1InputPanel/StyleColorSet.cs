/*
 * Keeps one color for each StyleColor slot of an InputStyle, plus a SolidBrush per slot that this
 * set builds lazily and owns. Changing a color disposes that slot's brush and invalidates the
 * owner. ColorSource wraps one slot for painting and reads through the set, so it always returns
 * the current color and cached brush.
 */
using System;
using System.Drawing;
using Overlay.Framework;

namespace C1.Win.C1InputPanel {

	public class StyleColorSet {

		static string[] staticNames = Enum.GetNames(typeof(StyleColor));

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

		InputStyle owner;
		Color[] colors;
		Brush[] brushs;


		internal StyleColorSet(InputStyle owner) {
			this.owner = owner;
			colors = new Color[staticCount];
			brushs = new Brush[staticCount];
		}


		public Color this[StyleColor styleColor] {
			get {
				return colors[(int)styleColor];
			}
			set {
				int index = (int)styleColor;
				// Slot 0 is never written. An equal value is a no-op, so no brush is disposed and
				// no repaint is requested.
				if ((colors[index] != value) && (index > 0)) {
					colors[index] = value;
					//dispose brush
					Brush brush = brushs[index];
					if (brush != null) {
						brushs[index] = null;
						brush.Dispose();
					}
					//
					owner.Invalidate();
				}
			}
		}
		/// <summary>
		/// Returns null for an empty color. The brush is disposed by the set when the color changes
		/// or the set is reset, so callers should not dispose it.
		/// </summary>
		public Brush GetBrush(StyleColor styleColor) {
			int index = (int)styleColor;
			Brush brush = brushs[index];
			if (brush == null) {
				Color color = colors[index];
				if (!color.IsEmpty) {
					brush = new SolidBrush(color);
					brushs[index] = brush; //cache it for next GetBrush() call
				}
			}
			return brush;
		}

		internal IPaintTheme GetColorSource(StyleColor styleColor) {
			return new ColorSource(this, styleColor);
		}
		sealed class ColorSource : IPaintTheme {
			StyleColorSet owner;
			StyleColor styleColor;//index

			internal ColorSource(StyleColorSet owner, StyleColor styleColor) {
				this.owner = owner;
				this.styleColor = styleColor;
			}
			/// <summary>
			/// The brush comes from the set's cache, so the painter must not dispose it.
			/// </summary>
			bool IPaintTheme.MustDisposeBrush()
			{
					return false;
				}
			Brush IPaintTheme.GetBrush(Rectangle bounds) {
				return owner.GetBrush(styleColor);
			}
			Color IPaintTheme.GetColor() {
				return owner[styleColor];
			}
		} //sealed class ColorSource


		/// <summary>
		/// Unlike the indexer setter, this does not call Invalidate.
		/// </summary>
		internal void ResetCache() {
			for (int i = 1; i < staticCount; ++i) {
				colors[i] = Color.Empty;
				Brush brush = brushs[i];
				if (brush != null) {
					brushs[i] = null;
					brush.Dispose();
				}
			}
		}
	} //public class StyleColorSet
}
