namespace Overlay.Framework.Html {
	internal enum HtmlNodeKind {
		Kind6 = 6,
		Kind8 = 8,
		Kind9 = 9,
		Kind4 = 4,
		Kind5 = 5,
		Kind7 = 7,
		Kind3 = 3,
		Kind1 = 1,
		Kind2 = 2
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
