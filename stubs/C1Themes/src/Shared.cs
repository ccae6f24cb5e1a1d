// Stand-in for C1.Win.C1Themes (the maker's theme library, not served): the theme-control
// interface and the theme reader that C1SplitContainer.ThemeChanged calls. A theme here is any
// IDictionary (or a C1Theme, read through its GetValues) whose keys are the property paths ("C1SplitContainer\Common\BackColor") and whose
// values are the property values.
using System;
using System.Collections;
using System.Drawing;

namespace C1.Win.C1Themes.Shared
{
    /// <summary>A control that takes its look from a theme.</summary>
    public interface IC1ThemeControl
    {
        void ThemeChanged(object newTheme);
    }

    /// <summary>A colour value of a theme.</summary>
    public class ColorObject
    {
        private readonly Color _color;

        public ColorObject(Color color)
        {
            _color = color;
        }

        public Color GetColor()
        {
            return _color;
        }
    }

    /// <summary>Reads property values of a theme by path.</summary>
    public class ThemeRenderer
    {
        private readonly IDictionary _values;

        public ThemeRenderer(object theme)
        {
            _values = theme as IDictionary;
            if (_values == null && theme is C1Theme)
                _values = ((C1Theme)theme).GetValues();
        }

        public bool IsValueDefined(string path)
        {
            return _values != null && _values.Contains(path) && _values[path] != null;
        }

        public object GetValue(string path)
        {
            return IsValueDefined(path) ? _values[path] : null;
        }

        // the value at path converted to the type of defaultValue; defaultValue when the theme
        // does not define it or holds a value of another kind
        public T GetPropertyValue<T>(string path, T defaultValue)
        {
            object value = GetValue(path);
            if (value is ColorObject && typeof(T) == typeof(Color))
                value = ((ColorObject)value).GetColor();
            if (value is T)
                return (T)value;
            if (value is string && typeof(T).IsEnum && Enum.IsDefined(typeof(T), value))
                return (T)Enum.Parse(typeof(T), (string)value);
            return defaultValue;
        }

        public Font GetFontPropertyValue(string path)
        {
            return GetValue(path) as Font;
        }
    }
}
