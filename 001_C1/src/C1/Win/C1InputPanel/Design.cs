using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace C1.Win.C1InputPanel.Design
{
	/// <summary>Shows the settings object as an expandable list of its properties, with no text.</summary>
	internal class GenericExpandableConverter : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return string.Empty;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Offers the pattern numbers of a number format (-1 for the culture's pattern) in the
	/// property grid.
	/// </summary>
	internal abstract class PatternConverter : Int32Converter
	{
		private readonly int _last;

		protected PatternConverter(int last)
		{
			_last = last;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();
			for (int i = -1; i <= _last; i++)
			{
				values.Add(i);
			}
			return new StandardValuesCollection(values);
		}
	}

	/// <summary>The positive patterns of NumberFormatInfo (currency and percent: 0-3).</summary>
	internal class PositivePatternConverter : PatternConverter
	{
		public PositivePatternConverter() : base(3) { }
	}

	/// <summary>The negative patterns of NumberFormatInfo (currency: 0-15).</summary>
	internal class NegativePatternConverter : PatternConverter
	{
		public NegativePatternConverter() : base(15) { }
	}
}
