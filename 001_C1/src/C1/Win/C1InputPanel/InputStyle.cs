/*
 * Holds the six sets of colors, brushes, fonts, constants, flags and glyphs used for painting,
 * each created with a reference back to this style. Refresh fills them from a theme color and
 * lightness: the accent color is blended toward white or gray and chosen per enum member by name.
 * BeginUpdate and EndUpdate count nested batches, and Invalidate defers StyleChanged until the
 * outermost batch ends, so a whole Refresh raises the event once. Instance lazily creates one
 * shared style.
 */
using System;
using System.Drawing;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The colors, brushes, fonts, constants, flags and glyphs a <see cref="C1InputPanel"/> paints with
	/// in the Custom visual style; refreshed from a theme color and lightness.
	/// </summary>
	public class InputStyle : IDisposable
	{
		public static readonly ThemeColor DefaultThemeColor = ThemeColor.Blue;
		public static readonly ThemeLightness DefaultThemeLightness = ThemeLightness.LightGray;

		static InputStyle _instance;

		/// <summary>The style shared by panels that have none of their own.</summary>
		public static InputStyle Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new InputStyle();
				}
				return _instance;
			}
		}

		readonly StyleColorSet _colorSet;
		readonly StyleBrushSet _brushSet;
		readonly StyleFontSet _fontSet;
		readonly StyleConstSet _constSet;
		readonly StyleFlagSet _flagSet;
		readonly StyleGlyphSet _glyphSet;
		/// <summary>
		/// Nesting depth of BeginUpdate calls; _changed records that an invalidation was deferred
		/// while the depth was above zero.
		/// </summary>
		int _updateCount;
		bool _changed;

		public event EventHandler StyleChanged;

		public InputStyle()
		{
			_colorSet = new StyleColorSet(this);
			_brushSet = new StyleBrushSet(this);
			_fontSet = new StyleFontSet(this);
			_constSet = new StyleConstSet(this);
			_flagSet = new StyleFlagSet(this);
			_glyphSet = new StyleGlyphSet(this);
			// Starts from the default Blue accent on light gray and resets the fonts.
			Refresh(DefaultThemeColor, DefaultThemeLightness, false);
		}

		public StyleColorSet ColorSet { get { return _colorSet; } }
		public StyleBrushSet BrushSet { get { return _brushSet; } }
		public StyleFontSet FontSet { get { return _fontSet; } }
		public StyleConstSet ConstSet { get { return _constSet; } }
		public StyleFlagSet FlagSet { get { return _flagSet; } }
		public StyleGlyphSet GlyphSet { get { return _glyphSet; } }

		public void BeginUpdate()
		{
			_updateCount++;
		}

		public void EndUpdate()
		{
			// An unmatched EndUpdate leaves the count at zero. Example: Begin, Begin, Invalidate,
			// End (count 1, no event), End (count 0, one event).
			if (_updateCount > 0 && --_updateCount == 0 && _changed)
			{
				Invalidate();
			}
		}

		/// <summary>Tells the panels using this style that it has changed.</summary>
		internal void Invalidate()
		{
			if (_updateCount > 0)
			{
				_changed = true;
				return;
			}
			// Cleared before raising, so a batch started by a handler starts clean.
			_changed = false;
			if (StyleChanged != null)
			{
				StyleChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Sets every color, brush and constant from the theme color and lightness; when
		/// <paramref name="keepFonts"/> is false the font deltas are reset too.
		/// </summary>
		public void Refresh(ThemeColor themeColor, ThemeLightness lightness, bool keepFonts)
		{
			BeginUpdate();
			try
			{
				Color accent = GetAccent(themeColor);
				// White gives 255 in every channel and LightGray gives 240; any other lightness
				// gives 200.
				Color back = lightness == ThemeLightness.White ? Color.White
					: lightness == ThemeLightness.LightGray ? Color.FromArgb(240, 240, 240) : Color.FromArgb(200, 200, 200);
				// With Blue, which falls to GetAccent's default (43,87,154), light is
				// (212,221,234), hot (169,188,213) and pressed (126,154,194).
				Color light = Blend(accent, Color.White, 0.8);
				Color hot = Blend(accent, Color.White, 0.6);
				Color pressed = Blend(accent, Color.White, 0.4);
				Color gray = Color.FromArgb(128, 128, 128);

				_colorSet.ResetCache();
				foreach (StyleColor sc in Enum.GetValues(typeof(StyleColor)))
				{
					if (sc == StyleColor.None) continue;
					string name = sc.ToString();
					Color c;
					// The first matching test wins, so a name containing "Disabled" that also ends
					// in "Border" gets gray.
					if (name.Contains("Disabled") || name.EndsWith("Inactive")) c = gray;
					else if (name.EndsWith("Border") || name == "ItemSeparator" || name == "MenuSeparator") c = Blend(accent, gray, 0.5);
					else if (name.StartsWith("Tooltip") && name.EndsWith("Background")) c = Color.White;
					else if (name.EndsWith("Background")) c = Color.White;
					else c = Color.Black;
					_colorSet[sc] = c;
				}
				foreach (StyleBrush sb in Enum.GetValues(typeof(StyleBrush)))
				{
					if (sb == StyleBrush.None) continue;
					string name = sb.ToString();
					Color c;
					// Panel is matched by value before any name test; a disabled name ending in
					// "Hot" still gets (230,230,230).
					if (sb == StyleBrush.Panel) c = back;
					else if (name.Contains("Disabled")) c = Color.FromArgb(230, 230, 230);
					else if (name.EndsWith("Hot") || name.EndsWith("HotDay")) c = hot;
					else if (name.Contains("Pressed") || name.Contains("Toggled")) c = pressed;
					else if (name == "ProgressBar") c = accent;
					else c = light;
					_brushSet.SetColor(sb, c);
				}
				// Constants not set below keep whatever ResetValues gives them.
				_constSet.ResetValues();
				_constSet[StyleConst.CheckBoxSize] = 13;
				_constSet[StyleConst.RadioBoxSize] = 13;
				_constSet[StyleConst.RadioMarkSize] = 5;
				_constSet[StyleConst.NavigatorSeparatorWidth] = 2;
				_constSet[StyleConst.ProgressBarPadding] = 1;
				_constSet[StyleConst.TrackBarThumbWidth] = 11;
				_constSet[StyleConst.TrackBarThumbHeight] = 19;
				_constSet[StyleConst.TrackBarTickWidth] = 1;
				_constSet[StyleConst.TrackBarTickHeight] = 4;
				_constSet[StyleConst.GripPanelHeight] = 10;
				_constSet[StyleConst.MenuSeparatorLeftPadding] = 26;
				_constSet[StyleConst.TooltipGradient] = (int)ToolTipGradient.None;
				// After clearing, TooltipBorder is the only flag set.
				_flagSet.ClearAll();
				_flagSet[StyleFlag.TooltipBorder] = true;
				if (!keepFonts)
				{
					_fontSet.ResetAll();
				}
				_glyphSet.Reset();
				// Set here so the EndUpdate in finally raises StyleChanged even if no set call
				// invalidated the style.
				_changed = true;
			}
			finally
			{
				// Runs even when a step throws, so the update count is never left raised.
				EndUpdate();
			}
		}

		/// <summary>
		/// Blue and any value not listed take the default accent.
		/// </summary>
		static Color GetAccent(ThemeColor themeColor)
		{
			switch (themeColor)
			{
				case ThemeColor.Azure: return Color.FromArgb(0, 114, 198);
				case ThemeColor.Green: return Color.FromArgb(33, 115, 70);
				case ThemeColor.Orange: return Color.FromArgb(210, 71, 38);
				case ThemeColor.Orchid: return Color.FromArgb(128, 57, 123);
				case ThemeColor.Red: return Color.FromArgb(164, 55, 58);
				case ThemeColor.Teal: return Color.FromArgb(7, 117, 104);
				case ThemeColor.Violet: return Color.FromArgb(104, 33, 122);
				default: return Color.FromArgb(43, 87, 154);
			}
		}

		static Color Blend(Color a, Color b, double t)
		{
			// Linear mix per channel, truncated by the int cast: t=0 gives a and t=1 gives b. The
			// three-argument FromArgb makes the result opaque.
			return Color.FromArgb(
				(int)(a.R + (b.R - a.R) * t),
				(int)(a.G + (b.G - a.G) * t),
				(int)(a.B + (b.B - a.B) * t));
		}

		public void Dispose()
		{
			// Only the color, brush and glyph caches are cleared; fonts and the shared Instance
			// are left alone.
			_colorSet.ResetCache();
			_brushSet.ResetCache();
			_glyphSet.Reset();
		}
	}
}
