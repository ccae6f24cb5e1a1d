using System;
using System.ComponentModel;
using System.Globalization;

namespace Overlay.Framework.Html
{
    /// <summary>
    /// Abstracts the concept of a size with a particular unit type.
    /// </summary>
    internal struct CssLength
    {
        #region ** Fields

        internal const int MaxValue = 32767;
        internal const int MinValue = -32768;
        private readonly double _value;
        private readonly CssUnit _type;
        /// <summary>
        /// Represents an empty Unit.
        /// </summary>
        public static readonly CssLength Empty;
        #endregion ** Fields

        #region ** Constructors

        /// <summary>
        /// Initializes a new instance of the Unit class.
        /// </summary>
        /// <param name="value">An integer value indicating the size.</param>
        public CssLength(int value)
        {
            if (value < -32768 || value > 32767)
            {
                throw new ArgumentOutOfRangeException("value");
            }
            this._value = (double) value;
            this._type = CssUnit.Pixel;
        }

        /// <summary>
        /// Initializes a new instance of the Unit class.
        /// </summary>
        /// <param name="value">A double precision floating value indicating the size.</param>
        public CssLength(double value)
        {
            if (value < -32768.0 || value > 32767.0)
            {
                throw new ArgumentOutOfRangeException("value");
            }
            this._value = (int) value;
            this._type = CssUnit.Pixel;
        }

        /// <summary>
        /// Initializes a new instance of the Unit class.
        /// </summary>
        /// <param name="value">A double precision floating value indicating the size.</param>
        /// <param name="type">The unit of the value.</param>
        public CssLength(double value, CssUnit type)
        {
            if (value < -32768.0 || value > 32767.0)
            {
                throw new ArgumentOutOfRangeException("value");
            }
            if (type == CssUnit.Pixel)
            {
                this._value = (int) value;
            }
            else
            {
                this._value = value;
            }
            this._type = type;
        }

        /// <summary>
        /// Initializes a new instance of the Unit class.
        /// </summary>
        /// <param name="text">A value optionally followed by a two-letter unit identifier specifying a Cascading Style Sheets (CSS) unit of measurement.</param>
        public CssLength(string text) : this(text, CultureInfo.CurrentCulture, CssUnit.Pixel)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Unit class.
        /// </summary>
        /// <param name="text">A value optionally followed by a two-letter unit identifier specifying a Cascading Style Sheets (CSS) unit of measurement.</param>
        /// <param name="culture">Culture-specific formatting information</param>
        public CssLength(string text, CultureInfo culture) : this(text, culture, CssUnit.Pixel)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Unit class.
        /// </summary>
        /// <param name="text">A value optionally followed by a two-letter unit identifier specifying a Cascading Style Sheets (CSS) unit of measurement.</param>
        /// <param name="culture">Culture-specific formatting information</param>
        /// <param name="defaultUnit">The default unit to assume for unformatted text.</param>
        internal CssLength(string text, CultureInfo culture, CssUnit defaultUnit)
        {
            if (string.IsNullOrEmpty(text))
            {
                this._value = 0.0;
                this._type = default(CssUnit);
                return;
            }
            if (culture == null)
            {
                culture = CultureInfo.CurrentCulture;
            }

            string str = text.Trim().ToLower(CultureInfo.InvariantCulture);
            int length = str.Length;
            int index = -1;
            for (int i = 0; i < length; i++)
            {
                char c = str[i];
                if (((c < '0') || (c > '9'))
                   && ((c != '-') && (c != '+') && (c != '.') && (c != ',')))
                {
                    break;
                }
                index = i;
            }

            if (index == -1)
            {
                throw new FormatException("UnitParseNoDigits");
            }
            if (index < length - 1)
            {
                this._type = ParseUnit(str.Substring(index + 1).Trim());
            }
            else
            {
                this._type = defaultUnit;
            }

            string input = str.Substring(0, index + 1);
            try
            {
                TypeConverter converter = new SingleConverter();
                this._value = (float)converter.ConvertFromString(null, culture, input);
                if (this._type == CssUnit.Pixel)
                {
                    this._value = (int)this._value;
                }
            }
            catch
            {
                throw new FormatException("UnitParseNumericPart");
            }
            if ((this._value < -32768.0) || (this._value > 32767.0))
            {
                throw new ArgumentOutOfRangeException("value");
            }

        }

        #endregion ** Constructors

        #region ** Properties

        /// <summary>
        /// Indicates whether the size is empty.
        /// </summary>
        /// <returns><see langword="true"/> if the size is empty; otherwise, <see langword="false"/>.</returns>
        public bool IsEmpty()
        {
            return (this._type == default(CssUnit));
        }

        /// <summary>
        /// Gets the Cascading Style Sheets (CSS) unit indicator of the Unit.
        /// </summary>
        /// <returns>A CSS unit of measurement. The default is Pixel.</returns>
        public CssUnit GetUnit()
        {
            if (!this.IsEmpty())
            {
                return this._type;
            }
            return CssUnit.Pixel;
        }

        /// <summary>
        /// Gets the value of the Unit.
        /// </summary>
        /// <returns>The value of the Unit.</returns>
        public double GetValue()
        {
            return this._value;
        }

        #endregion ** Properties

        #region ** overrides

        /// <summary>
        /// Gets the hash code of this object.
        /// </summary>
        /// <returns>The hash code of this object.</returns>
        public override int GetHashCode()
        {
            return ((((object)this._type).GetHashCode()) ^ (this._value.GetHashCode()));
        }

        /// <summary>
        /// Indicates whether this object equals another object.
        /// </summary>
        /// <param name="obj">The object to test.</param>
        /// <returns>true if two objects are equal; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is CssLength))
            {
                return false;
            }
            CssLength f = (CssLength)obj;
            return ((f._type == this._type) && (f._value == this._value));
        }

        #endregion ** overrides

        #region ** operators

        /// <summary>
        /// Indicates whether two Unit objects are equal.
        /// </summary>
        /// <param name="lhs">A Unit object to the left of the equality operator.</param>
        /// <param name="rhs">A Unit object to the right of the equality operator.</param>
        /// <returns>true if the values of the two Unit objects are equal; otherwise, false.</returns>
        public static bool AreEqual(CssLength lhs, CssLength rhs)
        {
            return ((lhs._type == rhs._type) && (lhs._value == rhs._value));
        }

        /// <summary>
        /// Indicates whether two Unit objects are not equal.
        /// </summary>
        /// <param name="lhs">A Unit object to the left of the equality operator.</param>
        /// <param name="rhs">A Unit object to the right of the equality operator.</param>
        /// <returns>true if the values of the two Unit objects are not equal; otherwise, false.</returns>
        public static bool AreDifferent(CssLength lhs, CssLength rhs)
        {
            return ((lhs._type != rhs._type) || (lhs._value != rhs._value));
        }

        #endregion ** operators

        #region ** private/internal helpers

        /// <summary>
        /// Gets the CSS suffix of a unit.
        /// </summary>
        private static string GetUnitSuffix(CssUnit unit)
        {
            switch (unit)
            {
                case CssUnit.Pixel:
                    return "px";
                case CssUnit.Point:
                    return "pt";
                case CssUnit.Pica:
                    return "pc";
                case CssUnit.Inch:
                    return "in";
                case CssUnit.Millimeter:
                    return "mm";
                case CssUnit.Centimeter:
                    return "cm";
                case CssUnit.Percentage:
                    return "%";
                case CssUnit.Em:
                    return "em";
                case CssUnit.Ex:
                    return "ex";
                default:
                    return string.Empty;
            }
        }

        private static CssUnit ParseUnit(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return CssUnit.Pixel;
            }
            if (value.Equals("px"))
            {
                return CssUnit.Pixel;
            }
            if (value.Equals("pt"))
            {
                return CssUnit.Point;
            }
            if (value.Equals("%"))
            {
                return CssUnit.Percentage;
            }
            if (value.Equals("pc"))
            {
                return CssUnit.Pica;
            }
            if (value.Equals("in"))
            {
                return CssUnit.Inch;
            }
            if (value.Equals("mm"))
            {
                return CssUnit.Millimeter;
            }
            if (value.Equals("cm"))
            {
                return CssUnit.Centimeter;
            }
            if (value.Equals("em"))
            {
                return CssUnit.Em;
            }
            if (!value.Equals("ex"))
            {
                throw new ArgumentOutOfRangeException("value");
            }
            return CssUnit.Ex;
        }
        #endregion ** private/internal helpers

        #region ** static helpers

        /// <summary>
        /// Creates a new instance of the Unit class using a specified culture specific string containing a number and a unit identifier.
        /// </summary>
        /// <param name="value">Size expressed as a string.</param>
        /// <returns>The new Unit instance.</returns>
        public static CssLength Parse(string value)
        {
            return new CssLength(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Creates a new instance of the Unit class using a specified culture specific string containing a number and a unit identifier and the specified culture specific information.
        /// </summary>
        /// <param name="value">Size expressed as a string.</param>
        /// <param name="culture">Culture-specific formatting information</param>
        /// <returns>The new Unit instance.</returns>
        public static CssLength ParseWithCulture(string value, CultureInfo culture)
        {
            return new CssLength(value, culture);
        }

        /// <summary>
        /// Creates a new instance of the Unit class using the specified size in Percentage.
        /// </summary>
        /// <param name="value">The size in Percentage.</param>
        /// <returns>The new Unit instance.</returns>
        public static CssLength FromPercentage(double value)
        {
            return new CssLength(value, CssUnit.Percentage);
        }

        /// <summary>
        /// Creates a new instance of the Unit class using the specified size in Pixels.
        /// </summary>
        /// <param name="value">The size in Pixels.</param>
        /// <returns>The new Unit instance.</returns>
        public static CssLength FromPixels(int value)
        {
            return new CssLength(value);
        }

        /// <summary>
        /// Creates a new instance of the Unit class using the specified size in Points.
        /// </summary>
        /// <param name="value">The size in Points.</param>
        /// <returns>The new Unit instance.</returns>
        public static CssLength FromPoints(int value)
        {
            return new CssLength((double)value, CssUnit.Point);
        }

        /// <summary>
        /// Converts a Unit structure instance to a string value.
        /// </summary>
        /// <returns>A string that is formatted by using the Cascading Style Sheets (CSS) unit of measurement.</returns>
        public override string ToString()
        {
            return this.Format(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts a Unit structure instance to a string value.
        /// </summary>
        /// <param name="culture">Culture-specific formatting information.</param>
        /// <returns>A string that is formatted by using the Cascading Style Sheets (CSS) unit of measurement.</returns>
        public string Format(CultureInfo culture)
        {
            return this.FormatWithProvider((IFormatProvider)culture);
        }

        public string FormatWithProvider(IFormatProvider provider)
        {
            if (this.IsEmpty())
            {
                return string.Empty;
            }
            string text;
            if (this._type == CssUnit.Pixel)
            {
                text = ((int) this._value).ToString(provider);
            }
            else
            {
                text = ((float) this._value).ToString(provider);
            }
            return (text + CssLength.GetUnitSuffix(this._type));
        }

        public static CssLength FromInteger(int value)
        {
            return CssLength.FromPixels(value);
        }
        #endregion ** static helpers
    }
}
