// Stand-in for C1.Win.C1Themes (the maker's theme library, not served): the theme brushes and
// the theme reader that C1InputPanel.ThemeChanged calls. A theme here is any IDictionary (or a
// C1Theme, read through its GetValues) whose keys are the property paths
// ("C1InputPanel\Palette\ThemeColor") and whose values are the property values.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace C1.Win.C1Themes.Shared
{
    /// <summary>A brush described by a theme.</summary>
    public interface IThemeBrushBase
    {
        Brush GetBrush(Rectangle bounds);
    }

    /// <summary>A solid brush of a theme.</summary>
    public class ThemeSolidBrush : ThemeSolidColor
    {
        public ThemeSolidBrush(Color color) : base(color) { }
    }

    /// <summary>A paint source kept by a style: solid or gradient.</summary>
    public class Theme : IThemeBrushBase
    {
        readonly Color _color1;
        readonly Color _color2;
        readonly bool _gradient;

        public Theme(Color color1, Color color2)
        {
            _color1 = color1;
            _color2 = color2;
            _gradient = true;
        }

        protected Theme(Color color)
        {
            _color1 = color;
            _color2 = color;
        }

        public bool IsGradient { get { return _gradient; } }

        public Brush GetBrush(Rectangle bounds)
        {
            if (!_gradient || bounds.Width <= 0 || bounds.Height <= 0)
                return new SolidBrush(_color1);
            return new LinearGradientBrush(bounds, _color1, _color2, LinearGradientMode.Vertical);
        }

        public static bool IsSame(Theme a, Theme b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a == null || b == null) return false;
            return a._gradient == b._gradient && a._color1 == b._color1 && a._color2 == b._color2;
        }
    }

    /// <summary>A solid paint source.</summary>
    public class ThemeSolidColor : Theme
    {
        readonly Color _color;
        public ThemeSolidColor(Color color) : base(color) { _color = color; }
        public Color GetColor() { return _color; }
    }

    /// <summary>Reads the properties of a theme by path.</summary>
    public class ThemeArguments
    {
        readonly IDictionary _values;

        public ThemeArguments(object theme)
        {
            _values = theme as IDictionary;
            if (_values == null && theme is C1Theme)
                _values = ((C1Theme)theme).GetValues();
            if (_values == null)
                _values = new Hashtable();
        }

        public bool HasProperty(string path) { return _values.Contains(path); }

        public object GetProperty(string path) { return _values[path]; }

        public T GetProperty<T>(string path) { return GetProperty<T>(path, default(T)); }

        public T GetProperty<T>(string path, T defaultValue)
        {
            object value = _values[path];
            if (value is T) return (T)value;
            if (value is string && typeof(T).IsEnum) return (T)Enum.Parse(typeof(T), (string)value, true);
            return defaultValue;
        }

        public Font GetFont(string path) { return GetProperty<Font>(path); }
        public Color GetColor(string path) { return GetProperty<Color>(path, Color.Empty); }
        public int GetInt(string path) { return GetProperty<int>(path, 0); }
        public bool GetBool(string path) { return GetProperty<bool>(path, false); }
    }

    /// <summary>Theme element helpers.</summary>
    public static class ThemeUtil
    {
        public static IThemeBrushBase GetElement(ThemeArguments args, string path)
        {
            object value = args.GetProperty(path);
            if (value is IThemeBrushBase) return (IThemeBrushBase)value;
            if (value is Color) return new ThemeSolidBrush((Color)value);
            return null;
        }
    }
}
