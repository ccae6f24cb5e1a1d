using System;
using System.Globalization;
using System.Text;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The value of an InputNumericBox and its conversion to and from the digit strings the
	/// element edits (integer, fraction and exponent digits in an <see cref="ElementState"/>), by
	/// the rules of a <see cref="NumericMask"/>.
	/// </summary>
	internal class NumberFormatter
	{
		private decimal _value;
		private bool _isNull = true;
		private bool _negative;
		private NumericMask _mask;

		/// <summary>Sets a (non-null) value.</summary>
		internal void SetValue(decimal value)
		{
			_value = value;
			_negative = value < 0m;
			_isNull = false;
		}

		internal decimal GetValue()
		{
			return _isNull ? 0m : _value;
		}

		internal bool IsNull()
		{
			return _isNull;
		}

		internal bool IsNegative()
		{
			return !_isNull && _negative;
		}

		/// <summary>Whether the value is zero (a sign makes no sense then).</summary>
		internal bool IsZero()
		{
			return !_isNull && _value == 0m;
		}

		/// <summary>Makes the value null.</summary>
		internal void Clear()
		{
			_value = 0m;
			_negative = false;
			_isNull = true;
		}

		/// <summary>Flips the sign of the value; false (and nothing changes) when it is null or zero.</summary>
		internal bool ToggleSign()
		{
			if (_isNull || _value == 0m)
			{
				return false;
			}
			_value = -_value;
			_negative = !_negative;
			return true;
		}

		/// <summary>Writes the value into the digit strings by the mask: rounded to its fraction digits.</summary>
		internal void Format(NumericMask mask, ElementState values)
		{
			_mask = mask;
			if (_isNull)
			{
				values.ElementName = string.Empty;
				values.StyleKey = string.Empty;
				values.ImageKey = string.Empty;
				return;
			}
			decimal shown = Math.Abs(_value) * mask.Multiplier();
			if (mask.IsHexadecimal())
			{
				values.ElementName = ((long)Math.Round(shown)).ToString("X", CultureInfo.InvariantCulture);
				values.StyleKey = string.Empty;
				values.ImageKey = string.Empty;
				values.IsVisible = _negative;
				return;
			}
			int exponent = 0;
			if (mask.HasExponent() && shown != 0m)
			{
				decimal limit = 1m;
				for (int i = 0; i < mask.MaxIntegerDigits(); i++)
					limit *= 10m;
				while (shown >= limit)
				{
					shown /= 10m;
					exponent++;
				}
				while (shown < limit / 10m)
				{
					shown *= 10m;
					exponent--;
				}
			}
			shown = Math.Round(shown, Math.Min(28, mask.MaxFractionDigits()), MidpointRounding.AwayFromZero);
			string text = shown.ToString("F" + Math.Min(28, mask.MaxFractionDigits()), CultureInfo.InvariantCulture);
			int point = text.IndexOf('.');
			string integer = point < 0 ? text : text.Substring(0, point);
			string fraction = point < 0 ? string.Empty : text.Substring(point + 1);
			// trailing zeros beyond the fixed decimals are not shown
			int keep = fraction.Length;
			while (keep > mask.FixedDecimals() && fraction[keep - 1] == '0')
				keep--;
			fraction = fraction.Substring(0, keep);
			values.ElementName = integer;
			values.StyleKey = fraction;
			values.ImageKey = mask.HasExponent() ? Math.Abs(exponent).ToString(CultureInfo.InvariantCulture) : string.Empty;
			values.IsEnabled = exponent < 0;
			values.IsVisible = _negative;
		}

		/// <summary>
		/// Takes the value from the digit strings (as edited). With all strings empty the value
		/// becomes null when <paramref name="allowNull"/> is set, else zero.
		/// </summary>
		internal void Parse(ElementState values, bool allowNull)
		{
			string integer = values.ElementName;
			string fraction = values.StyleKey;
			string exponent = values.ImageKey;
			bool negative = _isNull ? values.IsVisible : _negative;
			if (integer.Length == 0 && fraction.Length == 0 && exponent.Length == 0)
			{
				if (allowNull)
				{
					Clear();
					values.IsVisible = negative;
					return;
				}
			}
			decimal value;
			if (_mask != null && _mask.IsHexadecimal())
			{
				value = integer.Length == 0 ? 0m : long.Parse(integer, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
			}
			else
			{
				StringBuilder text = new StringBuilder(integer.Length == 0 ? "0" : integer);
				if (fraction.Length > 0)
				{
					text.Append('.').Append(fraction);
				}
				value = decimal.Parse(text.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
				if (exponent.Length > 0)
				{
					int e = int.Parse(exponent, CultureInfo.InvariantCulture);
					for (int i = 0; i < e; i++)
					{
						if (values.IsEnabled)
							value /= 10m;
						else
							value *= 10m;
					}
				}
			}
			if (_mask != null && _mask.Multiplier() != 1m)
			{
				value /= _mask.Multiplier();
			}
			_isNull = false;
			_negative = negative && value != 0m;
			_value = _negative ? -value : value;
		}
	}
}
