/*
 * Keeps the input panel's shared sizes, delays, limits and texts in one static place. Numbers are
 * compile-time constants, so their values are copied into each use at build time. The padding, the
 * message texts and the decimal range limits need runtime values, so they are static readonly
 * fields filled once by the static constructor before the type is first used.
 */
using C1.Win.C1InputPanel.Localization;
using System;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel
{
	internal static class InputPanelDefaults
	{
		internal const int ItemSpacing = 8;

		internal const int LargeSpacing = 16;

		internal const int ButtonWidth = 40;

		internal const int DefaultWidth = 100;

		internal const int ButtonHeight = 30;

		internal const int SentinelValue = 9998;

		internal const int SmallBorder = 2;

		internal const int BorderWidth = 2;

		/// <summary>
		/// Has the same value as ItemSpacing but is a separate constant, so changing one leaves the
		/// other alone; MaxDelay, RepeatDelay, LongDelay and ShowDelay are likewise four separate
		/// constants that are all 500.
		/// </summary>
		internal const int MediumSpacing = 8;

		internal const int IconSize = 24;

		internal const int RowHeight = 25;

		internal const int MinWidth = 100;

		internal const int HalfWidth = 50;

		internal const int MaxDelay = 500;

		internal const int PanelWidth = 150;

		internal const int DefaultHeight = 100;

		internal const int TextBoxHeight = 29;

		internal const int LabelWidth = 70;

		internal const int ListWidth = 100;

		internal const int ListHeight = 100;

		internal const int ArrowWidth = 15;

		internal const int ArrowHeight = 21;

		internal const int ScrollWidth = 100;

		internal const int NoneValue = 0;

		internal const int TickInterval = 10;

		internal const int MinimumValue = 0;

		internal const int KeyboardWidth = 106;

		internal const int Step = 1;

		internal const int DayCount = 7;

		internal const int TimeoutMs = 300;

		internal const int ButtonSize = 80;

		internal const int RepeatDelay = 500;

		internal const int MenuWidth = 150;

		internal const int MaxMenuWidth = 250;

		internal const int ToolTipWidth = 100;

		internal const int LongDelay = 500;

		internal const int LongTimeout = 5000;

		internal const int PopupWidth = 120;

		internal const int Margin = 10;

		internal const int InitialOffset = 0;

		internal const int ShowDelay = 500;

		internal const int HideDelay = 150;

		internal const int UnitStep = 1;

		internal const int SmallStep = 5;

		internal const int OriginValue = 0;

		internal const int KeyHeight = 22;

		internal const int FontSize = 14;

		internal const int KeyWidth = 20;

		internal const decimal OneTenth = 1m;

		internal const decimal Hundred = 100m;

		internal const decimal Zero = 0m;

		internal const long LimitOne = 1000000L;

		internal const long LimitTwo = 3200000L;

		internal const long LimitThree = 1500000L;

		internal static readonly System.Windows.Forms.Padding DefaultPadding;

		internal static readonly string ValueOutOfScopeText;

		internal static readonly string IncorrectPositionText;

		internal static readonly string ValueOutOfBoundsText;

		internal static readonly string DefaultItemText;

		internal static readonly double MinDecimalAsDouble;

		internal static readonly double MaxDecimalAsDouble;

		internal static readonly float MinDecimalAsSingle;

		internal static readonly float MaxDecimalAsSingle;

		/// <summary>
		/// Runs once, before any static readonly field is read; the texts are copied from
		/// Strings.Misc at that moment and do not change afterwards.
		/// </summary>
		static InputPanelDefaults()
		{
			// A single argument sets all four sides, so Left, Top, Right and Bottom are each 2.
			InputPanelDefaults.DefaultPadding = new System.Windows.Forms.Padding(2);
			InputPanelDefaults.ValueOutOfScopeText = Strings.Misc.ValueOutOfScope;
			InputPanelDefaults.IncorrectPositionText = Strings.Misc.IncorrectPositionNumber;
			InputPanelDefaults.ValueOutOfBoundsText = Strings.Misc.ValueOutOfBounds;
			InputPanelDefaults.DefaultItemText = Strings.Misc.DefaultItem;
			// Setting all three 32-bit words to -1 fills all 96 mantissa bits, and with scale 0
			// that gives the largest decimal magnitude, about 7.92e28; the sign flag is true here,
			// so this is the most negative decimal, and the next line builds the positive one.
			InputPanelDefaults.MinDecimalAsDouble = System.Convert.ToDouble(new decimal(-1, -1, -1, 128 != 0, (byte)0));
			InputPanelDefaults.MaxDecimalAsDouble = System.Convert.ToDouble(new decimal(-1, -1, -1, false, (byte)0));
			// A float keeps only about seven significant digits, so these two limits are rounded
			// versions of the decimal bounds rather than exact values.
			InputPanelDefaults.MinDecimalAsSingle = System.Convert.ToSingle(new decimal(-1, -1, -1, 128 != 0, (byte)0));
			InputPanelDefaults.MaxDecimalAsSingle = System.Convert.ToSingle(new decimal(-1, -1, -1, false, (byte)0));
		}
	}
}
