/*
 * Reads the body's HTML string in one forward pass: each Read call takes the next text run or tag
 * from _pos, and TagName, GetText, ReadText and GetAttributes then describe that token until the
 * next Read. Comments, doctypes and processing instructions are skipped inside Read and never
 * reach callers. BeginElement and EndElement keep a stack of "div" and "span" kinds, which
 * IsInlineEnd consults so inline end tags only end a run inside an inline element. The style
 * methods start from a given BoxStyle, remember it in _source, and change a copy made by Writable
 * on the first change, so the caller's style object is left untouched.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Overlay.Framework.Html
{
	/// <summary>
	/// Reads the HTML of a BodyElement one token at a time (a text run, a start tag or an end tag)
	/// and turns tag names and attributes into BoxStyles. End tags are named with their slash
	/// ("/p"); text has the empty name.
	/// </summary>
	internal class HtmlReader
	{
		private readonly BodyElement _body;
		private readonly string _html;
		private int _pos;
		private string _tagName = string.Empty;
		private string _text = string.Empty;
		private Hashtable _attributes = new Hashtable();
		/// <summary>
		/// Becomes true once Read runs past the last character and is never reset, so the Is*
		/// checks all report false from then on.
		/// </summary>
		private bool _atEnd;
		/// <summary>
		/// Holds the strings "div" and "span" pushed by BeginElement; only the top entry is ever
		/// inspected.
		/// </summary>
		private readonly Stack _open = new Stack();
		/// <summary>
		/// The style passed into the latest ParseTagStyle, ParseAttributes or ParseFontStyle call;
		/// Writable clones it whenever the result is still this very object.
		/// </summary>
		private BoxStyle _source;

		/// <summary>
		/// Factors for HTML font sizes 1 to 7, indexed by size minus one; index 2 (size 3) is 1,
		/// the body font size.
		/// </summary>
		private static readonly float[] FontSizeFactors = { 0.625f, 0.8333f, 1f, 1.1667f, 1.5f, 2f, 3f };

		public HtmlReader(BodyElement body)
		{
			_body = body;
			// A null Html is read as empty, so the first Read sets AtEnd at once.
			_html = body.Html ?? string.Empty;
		}

		#region Tokens

		public bool AtEnd()
		{
			return _atEnd;
		}

		// reads the next token at the current position
		public void Read()
		{
			// Each token starts blank; a fresh Hashtable is created, so a dictionary handed out
			// earlier by GetAttributes keeps the earlier tag's attributes.
			_tagName = string.Empty;
			_text = string.Empty;
			_attributes = new Hashtable();
			while (true)
			{
				if (_pos >= _html.Length)
				{
					_atEnd = true;
					return;
				}
				// A '<' that is not followed by a letter, '/', '!' or '?' is plain text, as is a
				// '<' in the last position. For "a < b<i>" the '<' before the space is skipped
				// over and the text run is "a < b".
				if (_html[_pos] != '<' || _pos + 1 >= _html.Length || !IsTagStart(_html[_pos + 1]))
				{
					int next = _html.IndexOf('<', _pos + 1);
					while (next >= 0 && next + 1 < _html.Length && !IsTagStart(_html[next + 1]))
					{
						next = _html.IndexOf('<', next + 1);
					}
					if (next < 0)
					{
						next = _html.Length;
					}
					_text = _html.Substring(_pos, next - _pos);
					_pos = next;
					return;
				}
				// A comment is dropped and the loop reads on; without a closing "-->" the rest of
				// the input is consumed.
				if (string.CompareOrdinal(_html, _pos, "<!--", 0, 4) == 0)
				{
					int close = _html.IndexOf("-->", _pos + 4, StringComparison.Ordinal);
					_pos = close < 0 ? _html.Length : close + 3;
					continue;
				}
				// Doctype and processing-instruction tags are skipped up to the next '>' (or the
				// end of the input).
				if (_html[_pos + 1] == '!' || _html[_pos + 1] == '?')
				{
					int close = _html.IndexOf('>', _pos);
					_pos = close < 0 ? _html.Length : close + 1;
					continue;
				}
				ReadTag();
				return;
			}
		}

		private static bool IsTagStart(char c)
		{
			return char.IsLetter(c) || c == '/' || c == '!' || c == '?';
		}

		private void ReadTag()
		{
			int i = _pos + 1;
			bool end = false;
			if (_html[i] == '/')
			{
				end = true;
				i++;
			}
			int nameStart = i;
			while (i < _html.Length && (char.IsLetterOrDigit(_html[i]) || _html[i] == ':' || _html[i] == '-'))
			{
				i++;
			}
			// Names are lower-cased with the invariant culture, so tag comparisons elsewhere can
			// use lower-case literals.
			string name = _html.Substring(nameStart, i - nameStart).ToLower(CultureInfo.InvariantCulture);
			while (i < _html.Length && _html[i] != '>')
			{
				// Stray slashes are skipped, so "<br/>" and "<br />" both give the tag "br" with
				// no attributes.
				if (char.IsWhiteSpace(_html[i]) || _html[i] == '/')
				{
					i++;
					continue;
				}
				int attrStart = i;
				while (i < _html.Length && !char.IsWhiteSpace(_html[i]) && _html[i] != '=' && _html[i] != '>' && _html[i] != '/')
				{
					i++;
				}
				string attrName = _html.Substring(attrStart, i - attrStart).ToLower(CultureInfo.InvariantCulture);
				while (i < _html.Length && char.IsWhiteSpace(_html[i]))
				{
					i++;
				}
				string value = string.Empty;
				if (i < _html.Length && _html[i] == '=')
				{
					i++;
					while (i < _html.Length && char.IsWhiteSpace(_html[i]))
					{
						i++;
					}
					// A quoted value runs to the matching quote and may contain '>' or spaces; an
					// unclosed quote takes the rest of the input.
					if (i < _html.Length && (_html[i] == '"' || _html[i] == '\''))
					{
						char quote = _html[i];
						int close = _html.IndexOf(quote, i + 1);
						if (close < 0)
						{
							close = _html.Length;
						}
						value = _html.Substring(i + 1, close - i - 1);
						i = Math.Min(close + 1, _html.Length);
					}
					else
					{
						// An unquoted value stops at white space or '>': in "<td width=50 nowrap>"
						// width is "50" and nowrap gets the empty value.
						int valueStart = i;
						while (i < _html.Length && !char.IsWhiteSpace(_html[i]) && _html[i] != '>')
						{
							i++;
						}
						value = _html.Substring(valueStart, i - valueStart);
					}
				}
				// When an attribute repeats, the first occurrence wins; values are entity-decoded,
				// so "&amp;" is stored as "&".
				if (attrName.Length > 0 && !_attributes.ContainsKey(attrName))
				{
					_attributes[attrName] = System.Net.WebUtility.HtmlDecode(value);
				}
			}
			// Moves past the closing '>'; a tag that never closes leaves the reader at the end of
			// the input.
			_pos = Math.Min(i + 1, _html.Length);
			_tagName = end ? "/" + name : name;
		}

		// skips white space at the current position; true when there was some
		public bool SkipWhitespace()
		{
			int start = _pos;
			while (_pos < _html.Length && char.IsWhiteSpace(_html[_pos]))
			{
				_pos++;
			}
			return _pos > start;
		}

		public string TagName()
		{
			return _tagName;
		}

		public string GetText()
		{
			return _text;
		}

		// the text of the current token with entities decoded; runs of white space become one
		// space unless keepWhitespace (or the body's PreserveWhitespace) is set
		public string ReadText(bool keepWhitespace)
		{
			string text = System.Net.WebUtility.HtmlDecode(_text);
			if (keepWhitespace || _body.PreserveWhitespace)
			{
				// In preserve mode only CRLF pairs are changed, to "\n"; all other white space is
				// kept as is.
				return text.Replace("\r\n", "\n");
			}
			StringBuilder sb = new StringBuilder(text.Length);
			bool space = false;
			foreach (char c in text)
			{
				if (c != '\u00A0' && char.IsWhiteSpace(c))
				{
					if (!space)
					{
						sb.Append(' ');
					}
					space = true;
				}
				else
				{
					sb.Append(c);
					space = false;
				}
			}
			return sb.ToString();
		}

		public IDictionary GetAttributes()
		{
			return _attributes;
		}

		public bool IsText()
		{
			return !_atEnd && _tagName.Length == 0;
		}

		public bool IsBlockStart()
		{
			return !_atEnd && Array.IndexOf(BlockElement.BlockTagNames, _tagName) >= 0;
		}

		public bool IsBlockEnd()
		{
			return !_atEnd && _tagName.StartsWith("/") && Array.IndexOf(BlockElement.BlockTagNames, _tagName.Substring(1)) >= 0;
		}

		public bool IsInlineStart()
		{
			return !_atEnd && Array.IndexOf(InlineElement.InlineTagNames, _tagName) >= 0;
		}

		// an inline end tag closes a run only inside an inline element
		public bool IsInlineEnd()
		{
			// With a "div" on top, for example inside a table cell, "/b" is not treated as an
			// inline end.
			return !_atEnd && _open.Count > 0 && (string)_open.Peek() == "span" &&
				_tagName.StartsWith("/") && Array.IndexOf(InlineElement.InlineTagNames, _tagName.Substring(1)) >= 0;
		}

		// the parser enters and leaves a "div" (block) or "span" (inline) element
		public void BeginElement(string kind)
		{
			_open.Push(kind);
		}

		public void EndElement(string kind)
		{
			// Pops only when the top kind matches; a mismatched EndElement leaves the stack
			// unchanged.
			if (_open.Count > 0 && (string)_open.Peek() == kind)
			{
				_open.Pop();
			}
		}

		#endregion

		#region Styles

		// the style of the current tag (its own formatting and its style attribute)
		public BoxStyle ParseStyle(BoxStyle style, Element element)
		{
			return ParseTagStyle(style, element, _tagName);
		}

		// the formatting a tag gives its content, then the current style attribute
		public BoxStyle ParseTagStyle(BoxStyle style, Element element, string tag)
		{
			// Set before any change so Writable can tell whether result is still the caller's
			// object.
			_source = style;
			BoxStyle result = style;
			switch (tag)
			{
				case "b":
				case "strong":
					ChangeFont(ref result, element, FontStyle.Bold, 1f, null);
					break;
				case "i":
				case "em":
				case "cite":
				case "dfn":
				case "var":
				case "address":
					ChangeFont(ref result, element, FontStyle.Italic, 1f, null);
					break;
				case "u":
				case "ins":
					ChangeFont(ref result, element, FontStyle.Underline, 1f, null);
					break;
				case "s":
				case "strike":
				case "del":
					ChangeFont(ref result, element, FontStyle.Strikeout, 1f, null);
					break;
				case "code":
				case "tt":
				case "kbd":
				case "samp":
					ChangeFont(ref result, element, FontStyle.Regular, 1f, FontFamily.GenericMonospace.Name);
					break;
				case "pre":
					ChangeFont(ref result, element, FontStyle.Regular, 1f, FontFamily.GenericMonospace.Name);
					// pre keeps its lines as written by turning word wrap off on the copy.
					result = Writable(result);
					result.WordWrap = false;
					break;
				case "small":
					ChangeFont(ref result, element, FontStyle.Regular, 0.8333f, null);
					break;
				case "big":
					ChangeFont(ref result, element, FontStyle.Regular, 1.2f, null);
					break;
				case "h1":
					ChangeFont(ref result, element, FontStyle.Bold, 2f, null);
					break;
				case "h2":
					ChangeFont(ref result, element, FontStyle.Bold, 1.5f, null);
					break;
				case "h3":
					ChangeFont(ref result, element, FontStyle.Bold, 1.17f, null);
					break;
				case "h4":
				case "dt":
					ChangeFont(ref result, element, FontStyle.Bold, 1f, null);
					break;
				case "h5":
					ChangeFont(ref result, element, FontStyle.Bold, 0.83f, null);
					break;
				case "h6":
					ChangeFont(ref result, element, FontStyle.Bold, 0.67f, null);
					break;
				case "center":
					result = Writable(result);
					result.HorizontalAlign = BoxAlignment.Center;
					break;
				case "blockquote":
				case "dd":
					result = Writable(result);
					// blockquote gets 40 on two sides of its margin; dd keeps only the first 40.
					result.Margin = new BoxEdges(40, 0, tag == "dd" ? 0 : 40, 0);
					break;
				case "a":
					if (_attributes.Contains("href"))
					{
						ChangeFont(ref result, element, FontStyle.Underline, 1f, null);
						result.BackBrush = Brushes.Blue;
						result.Cursor = System.Windows.Forms.Cursors.Hand;
					}
					break;
			}
			// The style attribute is applied after the tag's own formatting, so its declarations
			// override it: "<b style='font-weight:normal'>" stays bold, because font-weight can
			// only add bold.
			string css = _attributes["style"] as string;
			if (css != null && css.Length > 0)
			{
				result = ApplyCss(result, element, css);
			}
			return result;
		}

		// the named HTML attributes of the current tag
		public BoxStyle ParseAttributes(BoxStyle style, Element element, string[] names)
		{
			_source = style;
			BoxStyle result = style;
			foreach (string name in names)
			{
				string value = _attributes[name] as string;
				if (value == null || value.Length == 0)
				{
					continue;
				}
				switch (name)
				{
					case "align":
						object align = HtmlDefaults.TryConvertAlignment(value);
						if (align != null)
						{
							result = Writable(result);
							result.HorizontalAlign = (BoxAlignment)align;
						}
						break;
					case "valign":
						object valign = HtmlDefaults.TryConvertAlignment(value);
						if (valign != null)
						{
							result = Writable(result);
							result.VerticalAlign = (BoxAlignment)valign;
						}
						break;
					case "bgcolor":
						SetBrush(ref result, value, true);
						break;
					case "color":
						SetBrush(ref result, value, false);
						break;
					case "leftmargin":
					case "topmargin":
					case "rightmargin":
					case "bottommargin":
						result = Writable(result);
						BoxEdges margin = result.Margin;
						int size = HtmlDefaults.GetInt(value);
						if (name == "leftmargin") margin.Left = size;
						else if (name == "topmargin") margin.Top = size;
						else if (name == "rightmargin") margin.Right = size;
						else margin.Bottom = size;
						result.Margin = margin;
						break;
					case "width":
						// Percentage widths and heights are ignored; "120px" gives 120 through
						// GetInt's leading integer.
						if (!value.EndsWith("%"))
						{
							result = Writable(result);
							result.Width = HtmlDefaults.GetInt(value);
						}
						break;
					case "height":
						if (!value.EndsWith("%"))
						{
							result = Writable(result);
							result.Height = HtmlDefaults.GetInt(value);
						}
						break;
				}
			}
			return result;
		}

		// the face, size and color attributes of a font tag
		public BoxStyle ParseFontStyle(BoxStyle style, Element element)
		{
			_source = style;
			BoxStyle result = style;
			string face = _attributes["face"] as string;
			string size = _attributes["size"] as string;
			float factor = 1f;
			if (size != null && size.Length > 0)
			{
				factor = GetFontSizeFactor(size, element);
			}
			if ((face != null && face.Length > 0) || factor != 1f)
			{
				// Only the first family of a face list is tried, so "Arial, sans-serif" asks for
				// Arial.
				ChangeFont(ref result, element, FontStyle.Regular, factor, face != null && face.Length > 0 ? face.Split(',')[0].Trim() : null);
			}
			string color = _attributes["color"] as string;
			if (color != null && color.Length > 0)
			{
				SetBrush(ref result, color, false);
			}
			return result;
		}

		// sizes 1..7 as in HTML (3 is the body font), or +n/-n relative to the current font
		private float GetFontSizeFactor(string size, Element element)
		{
			size = size.Trim();
			bool relative = size.StartsWith("+") || size.StartsWith("-");
			int n = HtmlDefaults.GetInt(size);
			// Absolute sizes clamp to 1..7; relative ones count from 3, so "+1" gives index 3 and
			// "-5" clamps to index 0.
			int index = Math.Max(1, Math.Min(7, relative ? 3 + n : n)) - 1;
			float target = FontSizeFactors[index] * _body.GetEffectiveStyle().Font.SizeInPoints;
			// The body's own font takes precedence over its effective font as the base. With a
			// 12pt body font and a 10pt current font, size "5" targets 1.5 × 12 = 18pt, and the
			// factor returned is 1.8.
			if (_body.GetStyle() != null && _body.GetStyle().Font != null)
			{
				target = FontSizeFactors[index] * _body.GetStyle().Font.SizeInPoints;
			}
			if (relative)
			{
				// A relative size scales the current element font: "+1" multiplies it by 1.1667
				// whatever the body font is.
				target = FontSizeFactors[index] / FontSizeFactors[2] * BoxStyle.ResolveFont(element).SizeInPoints;
			}
			return target / BoxStyle.ResolveFont(element).SizeInPoints;
		}

		private BoxStyle ApplyCss(BoxStyle result, Element element, string css)
		{
			foreach (string declaration in css.Split(';'))
			{
				int colon = declaration.IndexOf(':');
				// Declarations with no colon or no name before it are skipped, as are ones with an
				// empty value below.
				if (colon <= 0)
				{
					continue;
				}
				string name = declaration.Substring(0, colon).Trim().ToLower(CultureInfo.InvariantCulture);
				string value = declaration.Substring(colon + 1).Trim();
				if (value.Length == 0)
				{
					continue;
				}
				switch (name)
				{
					case "color":
						SetBrush(ref result, value, false);
						break;
					case "background-color":
					case "background":
						SetBrush(ref result, value, true);
						break;
					case "font-family":
						ChangeFont(ref result, element, FontStyle.Regular, 1f, value.Split(',')[0].Trim().Trim('"', '\''));
						break;
					case "font-size":
						// em and % sizes are taken against the font already in result, which
						// includes any change made by earlier declarations.
						float points = GetCssPoints(value, FontOf(result, element).SizeInPoints);
						if (points > 0)
						{
							ChangeFont(ref result, element, FontStyle.Regular, points / FontOf(result, element).SizeInPoints, null);
						}
						break;
					case "font-weight":
						// "700" or "bold" makes the font bold; "normal" or "400" leaves the font
						// as it is.
						if (value == "bold" || value == "bolder" || HtmlDefaults.GetInt(value) >= 600)
						{
							ChangeFont(ref result, element, FontStyle.Bold, 1f, null);
						}
						break;
					case "font-style":
						if (value == "italic" || value == "oblique")
						{
							ChangeFont(ref result, element, FontStyle.Italic, 1f, null);
						}
						break;
					case "text-decoration":
						if (value.Contains("underline"))
						{
							ChangeFont(ref result, element, FontStyle.Underline, 1f, null);
						}
						if (value.Contains("line-through"))
						{
							ChangeFont(ref result, element, FontStyle.Strikeout, 1f, null);
						}
						break;
					case "text-align":
						object align = HtmlDefaults.TryConvertAlignment(value);
						if (align != null)
						{
							result = Writable(result);
							result.HorizontalAlign = (BoxAlignment)align;
						}
						break;
					case "width":
						if (!value.EndsWith("%"))
						{
							result = Writable(result);
							result.Width = (int)GetCssPixels(value);
						}
						break;
					case "height":
						if (!value.EndsWith("%"))
						{
							result = Writable(result);
							result.Height = (int)GetCssPixels(value);
						}
						break;
				}
			}
			return result;
		}

		private static Font FontOf(BoxStyle style, Element element)
		{
			return style != null && style.Font != null ? style.Font : BoxStyle.ResolveFont(element);
		}

		// font size in points from a CSS length (px, pt, em, % ...)
		private static float GetCssPoints(string value, float current)
		{
			// An unreadable length gives 0; the font-size case then skips it, while width and
			// height become 0.
			try
			{
				// A bare number is read in the default unit passed here, pixels.
				CssLength length = new CssLength(value, CultureInfo.InvariantCulture, CssUnit.Pixel);
				double v = length.GetValue();
				switch (length.GetUnit())
				{
					case CssUnit.Point: return (float)v;
					case CssUnit.Pica: return (float)(v * 12);
					case CssUnit.Inch: return (float)(v * 72);
					case CssUnit.Millimeter: return (float)(v * 72 / 25.4);
					case CssUnit.Centimeter: return (float)(v * 72 / 2.54);
					case CssUnit.Percentage: return (float)(v * current / 100);
					case CssUnit.Em: return (float)(v * current);
					case CssUnit.Ex: return (float)(v * current / 2);
					// Pixels and any other unit are converted at 96 pixels to 72 points: "16px" is
					// 12pt.
					default: return (float)(v * 72 / 96);
				}
			}
			catch (FormatException)
			{
				return 0;
			}
			catch (ArgumentOutOfRangeException)
			{
				return 0;
			}
		}

		private static float GetCssPixels(string value)
		{
			// Converts points back to pixels with 12pt as the em base: "12pt" is 16 pixels and
			// "2em" is 24pt, which is 32 pixels.
			return GetCssPoints(value, 12f) * 96 / 72;
		}

		// a colour value sets the fill (background) or the text brush; a value that is no colour changes nothing
		private void SetBrush(ref BoxStyle result, string value, bool fill)
		{
			Brush brush = HtmlDefaults.TryConvertColor(value);
			if (brush == null)
			{
				return;
			}
			result = Writable(result);
			// bgcolor and background colors go to FillBrush; color goes to BackBrush, the brush
			// the text is drawn with.
			if (fill)
			{
				result.FillBrush = brush;
			}
			else
			{
				result.BackBrush = brush;
			}
		}

		// a style that may be changed: the original is cloned (or created) once
		private BoxStyle Writable(BoxStyle result)
		{
			if (result != null && !object.ReferenceEquals(result, _source))
			{
				return result;
			}
			// The first change clones _source (or starts a blank style when it is null); the clone
			// is then no longer the same object as _source, so later changes reuse it.
			return _source != null ? _source.CloneStyle() : HtmlDefaults.CreateStyle();
		}

		// adds a font style, scales the size or changes the face of the font in effect
		private Font ChangeFont(ref BoxStyle result, Element element, FontStyle add, float scale, string face)
		{
			Font current = FontOf(result, element);
			FontStyle fontStyle = current.Style | add;
			float size = current.SizeInPoints * scale;
			FontFamily family = current.FontFamily;
			if (face != null)
			{
				try
				{
					// An unknown face throws ArgumentException and the current family is kept.
					family = new FontFamily(face);
				}
				catch (ArgumentException)
				{
				}
			}
			// When the family lacks the combined style, the added style is dropped, but a size
			// scale or face change still takes effect.
			if (!family.IsStyleAvailable(fontStyle))
			{
				fontStyle = current.Style;
			}
			// When nothing would change, no style is cloned and the current font is returned as it
			// is.
			if (fontStyle == current.Style && Math.Abs(size - current.SizeInPoints) < 0.01f && family.Equals(current.FontFamily))
			{
				return current;
			}
			BoxStyle original = result;
			result = Writable(result);
			result.Font = new Font(family, size, fontStyle, GraphicsUnit.Point);
			return result.Font;
		}

		#endregion
	}
}
