using System;
using System.Globalization;
using System.Text;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The layout of one sign section (positive or negative) of an InputNumericBox format: the
	/// text around the number with placeholders where the element inserts the integer digits
	/// ((char)1), the decimal separator and fraction digits ((char)2) and the exponent ((char)3),
	/// the grouping, the separators and the digit limits. Built from a standard format ("N2", "C",
	/// "E3", ...; empty is General) or a custom one ("#,##0.00", "0.0%", "0.00E+0").
	/// </summary>
	internal class NumericMask
	{
		private const char IntegerPlace = (char)1;
		private const char FractionPlace = (char)2;
		private const char ExponentPlace = (char)3;

		private readonly NumericInputElement _owner;
		private readonly bool _negative;
		private bool _built;
		private string _pattern = string.Empty;
		private int[] _groupSizes = new int[0];
		private string _groupSeparator = string.Empty;
		private string _decimalSeparator = ".";
		private string _exponentPositive = "E+";
		private string _exponentNegative = "E-";
		private int _minFraction;
		private int _maxFraction;
		private int _maxInteger = 28;
		private bool _hex;
		private bool _exponent;
		private bool _leadingSign;
		private bool _trailingSign;
		private decimal _multiplier = 1m;

		internal NumericMask(NumericInputElement owner, bool negative)
		{
			_owner = owner;
			_negative = negative;
		}

		/// <summary>
		/// Builds the mask. <paramref name="standard"/>: the format is a standard specifier (or
		/// empty); <paramref name="negativeFromPositive"/>: the negative section reuses the
		/// positive format, so the negative sign is put before it.
		/// </summary>
		internal void Build(NumberFormatInfo nfi, string format, bool standard, bool negativeFromPositive)
		{
			_built = true;
			_hex = false;
			_exponent = false;
			_multiplier = 1m;
			_maxInteger = 28;
			_groupSizes = new int[0];
			_groupSeparator = string.Empty;
			_exponentPositive = "E+";
			_exponentNegative = "E-";
			if (standard)
			{
				BuildStandard(nfi, format);
			}
			else
			{
				BuildCustom(nfi, format, _negative && negativeFromPositive);
			}
			_leadingSign = false;
			_trailingSign = false;
			int placeholder = _pattern.IndexOf(IntegerPlace);
			int sign = _pattern.IndexOf(nfi.NegativeSign, StringComparison.Ordinal);
			if (_negative && sign >= 0)
			{
				if (placeholder < 0 || sign < placeholder)
					_leadingSign = true;
				else
					_trailingSign = true;
			}
		}

		private void BuildStandard(NumberFormatInfo nfi, string format)
		{
			char kind = format.Length > 0 ? char.ToUpperInvariant(format[0]) : 'G';
			int precision = -1;
			if (format.Length > 1)
			{
				precision = int.Parse(format.Substring(1), CultureInfo.InvariantCulture);
			}
			string number = IntegerPlace.ToString() + FractionPlace.ToString();
			string negativeSign = nfi.NegativeSign;
			_decimalSeparator = nfi.NumberDecimalSeparator;
			switch (kind)
			{
				case 'C':
				{
					_decimalSeparator = nfi.CurrencyDecimalSeparator;
					_groupSeparator = nfi.CurrencyGroupSeparator;
					_groupSizes = nfi.CurrencyGroupSizes;
					_minFraction = _maxFraction = precision >= 0 ? precision : nfi.CurrencyDecimalDigits;
					string s = nfi.CurrencySymbol;
					if (!_negative)
					{
						string[] positive = { s + number, number + s, s + " " + number, number + " " + s };
						_pattern = positive[nfi.CurrencyPositivePattern];
					}
					else
					{
						string n = negativeSign;
						string[] negative =
						{
							"(" + s + number + ")", n + s + number, s + n + number, s + number + n,
							"(" + number + s + ")", n + number + s, number + n + s, number + s + n,
							n + number + " " + s, n + s + " " + number, number + " " + s + n, s + " " + number + n,
							s + " " + n + number, number + n + " " + s, "(" + s + " " + number + ")", "(" + number + " " + s + ")"
						};
						_pattern = negative[nfi.CurrencyNegativePattern];
					}
					return;
				}
				case 'P':
				{
					_decimalSeparator = nfi.PercentDecimalSeparator;
					_groupSeparator = nfi.PercentGroupSeparator;
					_groupSizes = nfi.PercentGroupSizes;
					_minFraction = _maxFraction = precision >= 0 ? precision : nfi.PercentDecimalDigits;
					_multiplier = 100m;
					string p = nfi.PercentSymbol;
					if (!_negative)
					{
						string[] positive = { number + " " + p, number + p, p + number, p + " " + number };
						_pattern = positive[nfi.PercentPositivePattern];
					}
					else
					{
						string n = negativeSign;
						string[] negative =
						{
							n + number + " " + p, n + number + p, n + p + number, p + n + number, p + number + n,
							number + n + p, number + p + n, n + p + " " + number, number + " " + p + n,
							p + " " + number + n, p + " " + n + number, number + n + " " + p
						};
						_pattern = negative[nfi.PercentNegativePattern];
					}
					return;
				}
				case 'N':
				{
					_groupSeparator = nfi.NumberGroupSeparator;
					_groupSizes = nfi.NumberGroupSizes;
					_minFraction = _maxFraction = precision >= 0 ? precision : nfi.NumberDecimalDigits;
					if (!_negative)
					{
						_pattern = number;
					}
					else
					{
						string n = negativeSign;
						string[] negative = { "(" + number + ")", n + number, n + " " + number, number + n, number + " " + n };
						_pattern = negative[nfi.NumberNegativePattern];
					}
					return;
				}
				case 'F':
					_minFraction = _maxFraction = precision >= 0 ? precision : nfi.NumberDecimalDigits;
					break;
				case 'D':
					_minFraction = _maxFraction = 0;
					number = IntegerPlace.ToString();
					break;
				case 'X':
					_minFraction = _maxFraction = 0;
					_hex = true;
					number = IntegerPlace.ToString();
					break;
				case 'E':
				{
					_minFraction = _maxFraction = precision >= 0 ? precision : 6;
					_maxInteger = 1;
					_exponent = true;
					string e = format.Length > 0 && format[0] == 'e' ? "e" : "E";
					_exponentPositive = e + nfi.PositiveSign;
					_exponentNegative = e + nfi.NegativeSign;
					number += ExponentPlace.ToString();
					break;
				}
				default:
					// General: as many fraction digits as the value has
					_minFraction = 0;
					_maxFraction = precision > 0 ? precision : 28;
					break;
			}
			_pattern = _negative ? negativeSign + number : number;
		}

		private void BuildCustom(NumberFormatInfo nfi, string format, bool prefixNegativeSign)
		{
			StringBuilder pattern = new StringBuilder();
			bool inInteger = false;
			bool inFraction = false;
			bool integerPlaced = false;
			bool grouping = false;
			int groupCount = -1;
			int minFraction = 0;
			int maxFraction = 0;
			_decimalSeparator = nfi.NumberDecimalSeparator;
			for (int i = 0; i < format.Length; i++)
			{
				char c = format[i];
				switch (c)
				{
					case '#':
					case '0':
						if (inFraction)
						{
							maxFraction++;
							if (c == '0')
								minFraction = maxFraction;
						}
						else
						{
							if (!integerPlaced)
							{
								pattern.Append(IntegerPlace);
								integerPlaced = true;
							}
							inInteger = true;
							if (groupCount >= 0)
								groupCount++;
						}
						break;
					case ',':
						if (inInteger && !inFraction)
						{
							grouping = true;
							groupCount = 0;
						}
						break;
					case '.':
						if (!inFraction)
						{
							if (!integerPlaced)
							{
								pattern.Append(IntegerPlace);
								integerPlaced = true;
							}
							pattern.Append(FractionPlace);
							inFraction = true;
							inInteger = false;
						}
						break;
					case '%':
						_multiplier = 100m;
						pattern.Append(nfi.PercentSymbol);
						break;
					case 'E':
					case 'e':
						if (i + 1 < format.Length && (format[i + 1] == '0' || format[i + 1] == '+' || format[i + 1] == '-'))
						{
							_exponent = true;
							bool alwaysSign = format[i + 1] == '+';
							_exponentPositive = c + (alwaysSign ? nfi.PositiveSign : string.Empty);
							_exponentNegative = c + nfi.NegativeSign;
							i++;
							while (i + 1 < format.Length && format[i + 1] == '0')
								i++;
							pattern.Append(ExponentPlace);
							inInteger = false;
							inFraction = false;
						}
						else
						{
							pattern.Append(c);
						}
						break;
					case '\\':
						if (i + 1 < format.Length)
							pattern.Append(format[++i]);
						break;
					case '\'':
					case '"':
					{
						int end = format.IndexOf(c, i + 1);
						if (end < 0)
							end = format.Length;
						pattern.Append(format, i + 1, end - i - 1);
						i = end;
						break;
					}
					default:
						pattern.Append(c);
						if (inInteger)
							inInteger = false;
						break;
				}
			}
			if (!integerPlaced)
			{
				pattern.Append(IntegerPlace);
			}
			if (grouping)
			{
				_groupSeparator = nfi.NumberGroupSeparator;
				_groupSizes = groupCount > 0 ? new int[] { groupCount } : nfi.NumberGroupSizes;
			}
			_minFraction = minFraction;
			_maxFraction = maxFraction;
			if (_exponent)
			{
				int integerDigits = 0;
				foreach (char c in format)
				{
					if (c == '.' || c == 'E' || c == 'e')
						break;
					if (c == '0' || c == '#')
						integerDigits++;
				}
				_maxInteger = Math.Max(1, integerDigits);
			}
			if (prefixNegativeSign)
			{
				pattern.Insert(0, nfi.NegativeSign);
			}
			_pattern = pattern.ToString();
		}

		/// <summary>Whether the mask has not been built yet.</summary>
		internal bool IsEmpty() { return !_built; }

		/// <summary>The text with the placeholders of the number parts.</summary>
		internal string Pattern() { return _pattern; }

		/// <summary>The widths of the digit groups, from the right (the last repeats).</summary>
		internal int[] GroupSizes() { return _groupSeparator.Length > 0 ? _groupSizes : new int[0]; }

		internal string GroupSeparator() { return _groupSeparator; }

		internal string DecimalSeparator() { return _maxFraction > 0 ? _decimalSeparator : string.Empty; }

		/// <summary>The exponent symbol (with its sign) of a negative exponent.</summary>
		internal string NegativeExponentSymbol() { return _exponentNegative; }

		/// <summary>The exponent symbol (with its sign, if shown) of a positive exponent.</summary>
		internal string PositiveExponentSymbol() { return _exponentPositive; }

		/// <summary>The number of fraction digits always shown.</summary>
		internal int FixedDecimals() { return _minFraction; }

		/// <summary>The number of fraction digits that can be typed.</summary>
		internal int MaxFractionDigits() { return _maxFraction; }

		/// <summary>The number of integer digits that can be typed.</summary>
		internal int MaxIntegerDigits() { return _maxInteger; }

		internal bool IsHexadecimal() { return _hex; }

		internal bool HasExponent() { return _exponent; }

		/// <summary>Whether a decimal separator can be typed.</summary>
		internal bool AllowsDecimalPoint() { return _maxFraction > 0 && _decimalSeparator.Length > 0; }

		/// <summary>Whether the negative sign stands before the number.</summary>
		internal bool HasLeadingNegativeSign() { return _leadingSign; }

		/// <summary>Whether the negative sign stands after the number.</summary>
		internal bool HasTrailingNegativeSign() { return _trailingSign; }

		/// <summary>The factor between the value and the shown number (100 for percent).</summary>
		internal decimal Multiplier() { return _multiplier; }
	}
}
