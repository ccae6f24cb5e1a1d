/*
 * Defines the int enumerations the report definition model uses for alignment, number, date and
 * time formats, paper setup, paragraph elements, line styles, report object kinds and area section
 * kinds. Each enum has its own Guid and an int base to match the 32-bit enum on the COM side. The
 * numbers themselves cross the interop boundary, so renumbering a member changes what native code
 * receives. Most enums count up from 0 without gaps; CrPaperSizeEnum and CrAreaSectionKindEnum do
 * not, and CrDayOfWeekPositionEnum has an alias.
 */
#pragma warning disable 1591

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{

	/// <summary>
	/// crAlignmentDefault is 0, which is also the value of default(CrAlignmentEnum), so an unset
	/// alignment field reads as the default alignment.
	/// </summary>
	[System.Runtime.InteropServices.Guid("2478B9D6-4173-11D3-9D7E-00902741EE80")]
	public enum CrAlignmentEnum : int
	{

		crAlignmentDefault = 0,

		crAlignmentLeft = 1,

		crAlignmentHorizontalCenter = 2,

		crAlignmentRight = 3,

		crAlignmentJustified = 4,

		crAlignmentDecimal = 5
	}


	[System.Runtime.InteropServices.Guid("2478B9D9-4173-11D3-9D7E-00902741EE80")]
	public enum CrCurrencySymbolFormatEnum : int
	{

		crCurrencySymbolFormatNoSymbol = 0,

		crCurrencySymbolFormatFixedSymbol = 1,

		crCurrencySymbolFormatFloatingSymbol = 2
	}


	[System.Runtime.InteropServices.Guid("2478B9DD-4173-11D3-9D7E-00902741EE80")]
	public enum CrDayFormatEnum : int
	{

		crDayFormatNumericDay = 0,

		crDayFormatLeadingZeroNumericDay = 1,

		crDayFormatNoDay = 2
	}


	[System.Runtime.InteropServices.Guid("2478B9DE-4173-11D3-9D7E-00902741EE80")]
	public enum CrDateTimeOrderEnum : int
	{

		crDateTimeOrderDateThenTime = 0,

		crDateTimeOrderTimeThenDate = 1,

		crDateTimeOrderDateOnly = 2,

		crDateTimeOrderTimeOnly = 3
	}


	[System.Runtime.InteropServices.Guid("2478B9DB-4173-11D3-9D7E-00902741EE80")]
	public enum CrYearFormatEnum : int
	{

		crYearFormatShortYear = 0,

		crYearFormatLongYear = 1,

		crYearFormatNoYear = 2
	}


	/// <summary>
	/// Month has five values, and crMonthFormatNoMonth is 4, whereas the "no" option of the day,
	/// year, hour, minute and second enums is 2. Code that treats 2 as "not shown" for every date
	/// part would mistake crMonthFormatShortMonth for it.
	/// </summary>
	[System.Runtime.InteropServices.Guid("2478B9DC-4173-11D3-9D7E-00902741EE80")]
	public enum CrMonthFormatEnum : int
	{

		crMonthFormatNumericMonth = 0,

		crMonthFormatLeadingZeroNumericMonth = 1,

		crMonthFormatShortMonth = 2,

		crMonthFormatLongMonth = 3,

		crMonthFormatNoMonth = 4
	}


	[System.Runtime.InteropServices.Guid("266EC93C-6516-47A4-89FE-D2E883AC981D")]
	public enum CrDateOrderEnum : int
	{

		crDateOrderYearMonthDay = 0,

		crDateOrderDayMonthYear = 1,

		crDateOrderMonthDayYear = 2
	}


	[System.Runtime.InteropServices.Guid("DF08A94C-F047-4066-96D5-0E079E97942A")]
	public enum CrDayOfWeekTypeEnum : int
	{

		crDayOfWeekTypeShort = 0,

		crDayOfWeekTypeLong = 1,

		crDayOfWeekTypeNoDayOfWeek = 2
	}


	[System.Runtime.InteropServices.Guid("B2197A9A-3725-4484-BBB3-162CC161AA4C")]
	public enum CrDayOfWeekPositionEnum : int
	{

		/// <summary>
		/// Leading and BeforeDate below share the value 0, so Enum.ToString on 0 may return either
		/// name; compare these values numerically, not by name.
		/// </summary>
		crDayOfWeekPositionLeading = 0,

		crDayOfWeekPositionTrailing = 1,

		crDayOfWeekPositionBeforeDate = crDayOfWeekPositionLeading
	}


	[System.Runtime.InteropServices.Guid("A2D6DCDD-EC22-4983-944B-0CD13251B73F")]
	public enum CrAMPMFormatEnum : int
	{

		crAMPMFormatBefore = 0,

		crAMPMFormatAfter = 1
	}


	[System.Runtime.InteropServices.Guid("5D8199D6-F88C-4749-8A6A-10953FD89946")]
	public enum CrHourFormatEnum : int
	{

		crHourFormatNumericHour = 0,

		crHourFormatNoLeadingZeroNumericHour = 1,

		crHourFormatNoHour = 2
	}


	[System.Runtime.InteropServices.Guid("DA3677DD-9687-4318-8914-B512E4EF5815")]
	public enum CrMinuteFormatEnum : int
	{

		crMinuteFormatNumericMinute = 0,

		crMinuteFormatNoLeadingZeroNumericMinute = 1,

		crMinuteFormatNoMinute = 2
	}


	[System.Runtime.InteropServices.Guid("605D2FFC-FEA5-4CC6-ADE8-A943D401B759")]
	public enum CrSecondFormatEnum : int
	{

		crSecondFormatNumericSecond = 0,

		crSecondFormatNoLeadingZeroNumericSecond = 1,

		crSecondFormatNoSecond = 2
	}


	/// <summary>
	/// crTimeBase12Hour is 0, so default(CrTimeBaseEnum) selects the 12-hour clock, not the 24-hour
	/// one.
	/// </summary>
	[System.Runtime.InteropServices.Guid("AFFDC10D-6179-4F23-821C-F295DED03AEF")]
	public enum CrTimeBaseEnum : int
	{

		crTimeBase12Hour = 0,

		crTimeBase24Hour = 1
	}


	/// <summary>
	/// crNegativeTypeNotNegative is 0 and is what an unset field holds. The three sign styles are 1
	/// to 3.
	/// </summary>
	[System.Runtime.InteropServices.Guid("2478B9D7-4173-11D3-9D7E-00902741EE80")]
	public enum CrNegativeTypeEnum : int
	{

		crNegativeTypeNotNegative = 0,

		crNegativeTypeLeadingMinus = 1,

		crNegativeTypeTrailingMinus = 2,

		crNegativeTypeBracketed = 3
	}


	/// <summary>
	/// Values 0 through 41 are contiguous, then crPaperSizeUser jumps to 256. A range check such as
	/// value &lt;= 41 rejects the user-defined size, and an array indexed by value would need 257
	/// slots, so handle 256 separately.
	/// </summary>
	[System.Runtime.InteropServices.Guid("B2A0067A-1D7B-4714-ACFF-A7D1B0F916F2")]
	public enum CrPaperSizeEnum : int
	{

		crPaperSizeDefault = 0,

		crPaperSizePaperLetter = 1,

		crPaperSizePaperLetterSmall = 2,

		crPaperSizePaperTabloid = 3,

		crPaperSizePaperLedger = 4,

		crPaperSizePaperLegal = 5,

		crPaperSizePaperStatement = 6,

		crPaperSizePaperExecutive = 7,

		crPaperSizePaperA3 = 8,

		crPaperSizePaperA4 = 9,

		crPaperSizePaperA4Small = 10,

		crPaperSizePaperA5 = 11,

		crPaperSizePaperB4 = 12,

		crPaperSizePaperB5 = 13,

		crPaperSizePaperFolio = 14,

		crPaperSizePaperQuarto = 15,

		crPaperSizePaper10x14 = 16,

		crPaperSizePaper11x17 = 17,

		crPaperSizePaperNote = 18,

		crPaperSizePaperEnvelope9 = 19,

		crPaperSizePaperEnvelope10 = 20,

		crPaperSizePaperEnvelope11 = 21,

		crPaperSizePaperEnvelope12 = 22,

		crPaperSizePaperEnvelope14 = 23,

		crPaperSizePaperCsheet = 24,

		crPaperSizePaperDsheet = 25,

		crPaperSizePaperEsheet = 26,

		crPaperSizePaperEnvelopeDL = 27,

		crPaperSizePaperEnvelopeC5 = 28,

		crPaperSizePaperEnvelopeC3 = 29,

		crPaperSizePaperEnvelopeC4 = 30,

		crPaperSizePaperEnvelopeC6 = 31,

		crPaperSizePaperEnvelopeC65 = 32,

		crPaperSizePaperEnvelopeB4 = 33,

		crPaperSizePaperEnvelopeB5 = 34,

		crPaperSizePaperEnvelopeB6 = 35,

		crPaperSizePaperEnvelopeItaly = 36,

		crPaperSizePaperEnvelopeMonarch = 37,

		crPaperSizePaperEnvelopePersonal = 38,

		crPaperSizePaperFanfoldUS = 39,

		crPaperSizePaperFanfoldStdGerman = 40,

		crPaperSizePaperFanfoldLegalGerman = 41,

		crPaperSizeUser = 256
	}


	/// <summary>
	/// crPaperOrientationDefault is 0, which keeps an unset orientation distinct from an explicit
	/// portrait (1) or landscape (2).
	/// </summary>
	[System.Runtime.InteropServices.Guid("B37E6C76-751A-43B9-B270-D20F856BD658")]
	public enum CrPaperOrientationEnum : int
	{

		crPaperOrientationDefault = 0,

		crPaperOrientationPortrait = 1,

		crPaperOrientationLandscape = 2
	}


	/// <summary>
	/// crParagraphElementKindInvalid is 0, so an element whose kind was never set reads as invalid
	/// rather than as a field.
	/// </summary>
	[System.Runtime.InteropServices.Guid("8812689C-B3CD-4F8F-808D-952DB2BD7E6D")]
	public enum CrParagraphElementKindEnum : int
	{

		crParagraphElementKindInvalid = 0,

		crParagraphElementKindField = 1,

		crParagraphElementKindText = 2,

		crParagraphElementKindTab = 3
	}


	/// <summary>
	/// crLineStyleNoLine is 0, so a default CrLineStyleEnum value draws no line.
	/// </summary>
	[System.Runtime.InteropServices.Guid("2478B9D5-4173-11D3-9D7E-00902741EE80")]
	public enum CrLineStyleEnum : int
	{

		crLineStyleNoLine = 0,

		crLineStyleSingle = 1,

		crLineStyleDouble = 2,

		crLineStyleDashed = 3,

		crLineStyleDotted = 4
	}


	/// <summary>
	/// Values run from 0 (invalid) to 13 with no gaps, so a cast from any int in 0 to 13 yields a
	/// named kind.
	/// </summary>
	[System.Runtime.InteropServices.Guid("6B73ABF1-BD95-11D3-A67A-00902771E565")]
	public enum CrReportObjectKindEnum : int
	{

		crReportObjectKindInvalid = 0,

		crReportObjectKindField = 1,

		crReportObjectKindText = 2,

		crReportObjectKindLine = 3,

		crReportObjectKindBox = 4,

		crReportObjectKindSubreport = 5,

		crReportObjectKindPicture = 6,

		crReportObjectKindChart = 7,

		crReportObjectKindCrosstab = 8,

		crReportObjectKindBlobField = 9,

		crReportObjectKindMap = 10,

		crReportObjectKindOlapGrid = 11,

		crReportObjectKindFieldHeading = 12,

		crReportObjectKindFlash = 13
	}


	/// <summary>
	/// The value 6 is skipped between GroupFooter (5) and PageFooter (7), and WholeReport is 255. A
	/// loop from 1 to 8 meets an unnamed 6, and an array sized by member count (9) cannot be
	/// indexed by these values.
	/// </summary>
	[System.Runtime.InteropServices.Guid("982A0633-415D-11D3-9D7E-00902741EE80")]
	public enum CrAreaSectionKindEnum : int
	{

		crAreaSectionKindInvalid = 0,

		crAreaSectionKindReportHeader = 1,

		crAreaSectionKindPageHeader = 2,

		crAreaSectionKindGroupHeader = 3,

		crAreaSectionKindDetail = 4,

		crAreaSectionKindGroupFooter = 5,

		crAreaSectionKindPageFooter = 7,

		crAreaSectionKindReportFooter = 8,

		crAreaSectionKindWholeReport = 255
	}
}
#pragma warning restore 1591
