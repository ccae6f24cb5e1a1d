/*
 * CssUnit values are explicit and not in declaration order, from Pixel 1 and Point 2 up to Ex 9.
 */
namespace Overlay.Framework.Html {
	internal enum CssUnit {
		Centimeter = 6,
		Em = 8,
		Ex = 9,
		Inch = 4,
		Millimeter = 5,
		Percentage = 7,
		Pica = 3,
		Pixel = 1,
		Point = 2
	}
	internal enum HtmlTokenKind {
		Token0,
		Token1,
		Token2,
		Token3,
		Token4,
		Token5,
		Token6,
		Token7,
		Token8,
		Token9
	}
}
