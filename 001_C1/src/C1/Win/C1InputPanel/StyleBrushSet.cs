/*
 * Holds one paint setting for each StyleBrush slot of an InputStyle: a plain color, a theme, or a
 * brush supplied by the caller. The settings are kept in three parallel arrays indexed by the enum
 * value. Each setter clears the other kinds of setting for its slot, disposes any brush it
 * replaces, and calls owner.Invalidate when something changed. BrushSource objects read the arrays
 * through their owner at paint time, so they see later changes, and they store the brushes they
 * build back into the brush array.
 */
using System;
using System.Drawing;
using Overlay.Framework;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1InputPanel {
	
	public class StyleBrushSet {

		static string[] staticNames = Enum.GetNames(typeof(StyleBrush));

		static int staticCount = staticNames.Length;

		/// <summary>
		/// Case-insensitive lookup that starts at 1, so the first enum name never matches; an empty
		/// name or a miss gives false with index 0.
		/// </summary>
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
		Theme[] themes;
		/// <summary>
		/// These brushes belong to this set: replacing or resetting a slot disposes the old brush.
		/// </summary>
		Brush[] brushs;


		internal StyleBrushSet(InputStyle owner) {
			this.owner = owner;
			colors = new Color[staticCount];
			themes = new Theme[staticCount];
			brushs = new Brush[staticCount];
		}


		internal IPaintTheme GetBrushSource(StyleBrush styleBrush) {
			return new BrushSource(this, styleBrush);
		}
		internal IPaintTheme GetBrushSource(StyleBrush styleBrush, Rectangle activeRect) {
			return new BrushSource(this, styleBrush, activeRect);
		}

		/// <summary>
		/// Keeps only the owner and the slot index, so it always paints with the owner's current
		/// settings.
		/// </summary>
		sealed class BrushSource : IPaintTheme {
			StyleBrushSet owner;
			Rectangle activeRect;

			int index;

			internal BrushSource(StyleBrushSet owner, StyleBrush styleBrush) {
				this.owner = owner;
				this.index = (int)styleBrush;
			}
			internal BrushSource(StyleBrushSet owner, StyleBrush styleBrush, Rectangle activeRect) {
				this.owner = owner;
				this.index = (int)styleBrush;
				this.activeRect = activeRect;
			}
			/// <summary>
			/// Gradient brushes are built on each call and not cached, so only those must be
			/// disposed by the painter; cached brushes stay owned by the set.
			/// </summary>
			bool IPaintTheme.MustDisposeBrush()
			{
					Theme theme = owner.themes[index];
					return (theme != null) && theme.IsGradient;
				}
			/// <summary>
			/// Order of choice: a cached brush, then a color (a new SolidBrush, which is cached),
			/// then a theme. A non-gradient theme brush is cached, but a gradient is built for the
			/// rectangle on every call. Returns null for an empty slot.
			/// </summary>
			Brush IPaintTheme.GetBrush(Rectangle bounds) {
				Brush brush = owner.brushs[index];
				if (brush != null) {
					return brush; //return cached brush; or produce new one
				}
				Color color = owner.colors[index];
				if (!color.IsEmpty) {
					brush = new SolidBrush(color);
					owner.brushs[index] = brush; //cache it for next GetBrush() call
					return brush;
				}
				Theme theme = owner.themes[index];
				if (theme != null) {
					if (!theme.IsGradient) {
						brush = theme.GetBrush(Rectangle.Empty);
						owner.brushs[index] = brush; //cache it for next GetBrush() call
						return brush;
					}
					//gradients are sized to activeRect if it is set, else to bounds
					if (activeRect.Width > 0) {
						bounds = activeRect;
					}
					bounds.Inflate(1, 1);
					return theme.GetBrush(bounds);
				}
				return null;
			}
			Color IPaintTheme.GetColor() {
				Color color = owner.colors[index];
				if (!color.IsEmpty) {
					return color;
				}
				// Only solid-color themes give a color; a gradient theme yields Color.Empty.
				ThemeSolidColor theme = owner.themes[index] as ThemeSolidColor;
				if (theme != null) {
					return theme.GetColor();
				}
				return Color.Empty; //no color
			}
		} //sealed class BrushSource


		public void SetColor(StyleBrush styleBrush, Color color) {
			int index = (int)styleBrush;
			if ((colors[index] != color) && (index > 0)) {
				colors[index] = color;
				//clear theme
				themes[index] = null;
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
		public void SetBrush(StyleBrush styleBrush, Brush brush) {
			int index = (int)styleBrush;
			Brush prevBrush = brushs[index];
			// The set takes ownership of the new brush and will dispose it on the next replace or
			// reset; a SolidBrush also records its color so GetColor can return it.
			if (!object.ReferenceEquals(prevBrush, brush) && (index > 0)) {
				var solidBrush = brush as SolidBrush;
				colors[index] = (solidBrush != null) ? solidBrush.Color : Color.Empty; //cache color, if possible, else clear color
				themes[index] = null; //clear theme
				brushs[index] = brush; //cache
				if (prevBrush != null) {
					prevBrush.Dispose();
				}
				//
				owner.Invalidate();
			}
		}
		internal void SetTheme(StyleBrush styleBrush, Theme theme) {
			int index = (int)styleBrush;
			if (!Theme.IsSame(themes[index], theme)) {
				colors[index] = Color.Empty;//clear color
				//dispose brush
				Brush brush = brushs[index];
				if (brush != null) {
					brushs[index] = null;
					brush.Dispose();
				}
				themes[index] = theme;
				//
				owner.Invalidate();
			}
		}

		internal Color GetColorAt(int index) {
			return colors[index];
		}
		internal Theme GetThemeAt(int index) {
			return themes[index];
		}
		internal Brush GetBrushAt(int index) {
			return brushs[index];
		}
		/// <summary>
		/// Stores the brush directly; unlike SetBrush, it does not dispose the slot's previous
		/// brush.
		/// </summary>
		internal void SetBrushAt(int index, Brush brush) {
			brushs[index] = brush;
		}

		/// <summary>
		/// Clears slots 1 and up without calling Invalidate, so the caller must request the
		/// repaint.
		/// </summary>
		internal void ResetCache() {
			for (int i = 1; i < staticCount; ++i) {
				colors[i] = Color.Empty;
				themes[i] = null;
				Brush brush = brushs[i];
				if (brush != null) {
					brushs[i] = null;
					brush.Dispose();
				}
			}
		}
	}
}
