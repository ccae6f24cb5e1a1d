/*
 * Parses HTML into a BodyElement tree, lays it out by painting into a 1x1 bitmap, and inspects the
 * leaf runs for text, font, colour and position. Layout sets the Html first, then the width, then
 * paints. Leaves flattens the tree in child order, so run order follows the text, and Text joins
 * the text runs. Further tests cover bad markup, escaping of plain text, HtmlLabel on a form with
 * link clicks and pixel colour, and page-by-page rendering.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Overlay.Framework;
using Overlay.Framework.Html;
using Xunit;

namespace Tests.OverlayFramework
{
    // HTML text parsed into blocks and inline runs, and laid out (run under xvfb-run)
    public class HtmlTests
    {
        internal static BodyElement Layout(string html, int width)
        {
            var body = new BodyElement(false);
            body.Html = html;
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                // The width set before painting bounds line wrapping (120 in the narrow table
                // test); the 1x1 bitmap only supplies a Graphics for measuring.
                body.SetWidth(width);
                body.OnPaint(g);
            }
            return body;
        }

        internal static List<Element> Leaves(Element e)
        {
            var list = new List<Element>();
            // An element without children is a leaf; otherwise recursion keeps child order.
            if (!e.HasChildren()) list.Add(e);
            else foreach (Element c in e.GetChildren()) list.AddRange(Leaves(c));
            return list;
        }

        static string Text(Element e)
        {
            // Only text runs count and are joined with no separator, so spaces appear only where
            // the runs carry them.
            return string.Concat(Leaves(e).OfType<IImageElement>().Select(t => t.GetText()));
        }

        [Fact]
        public void Paragraph_RunsCarryTagStylesAndDecodedEntities()
        {
            // The entities &amp; and &lt; decode to & and <, and the space before &amp; is kept.
            var body = Layout("<p>Hello <b>bold</b> &amp; <i>it</i>&lt;</p>", 400);
            var p = Assert.IsType<ParagraphElement>(body.GetChildren().GetItem(0));
            Assert.Equal("Hello bold & it<", Text(p));
            var runs = Leaves(p).OfType<IImageElement>().ToList();
            // ResolveFont gives the run's effective font, including what it inherits from its
            // tags.
            Assert.True(BoxStyle.ResolveFont(runs.Single(r => r.GetText() == "bold")).Bold);
            Assert.True(BoxStyle.ResolveFont(runs.Single(r => r.GetText() == "it")).Italic);
            Assert.False(BoxStyle.ResolveFont(runs[0]).Bold);
            // one line: all runs share the top row and follow each other
            Assert.All(runs, r => Assert.True(r.GetY() < runs[0].GetBottomForTest()));
            Assert.True(runs[1].GetX() >= runs[0].GetX() + runs[0].GetWidth());
        }

        [Fact]
        public void Attributes_FontSizeColorAndStyleAttribute()
        {
            // Covers a relative size (+2), a quoted hex colour, and a CSS style attribute with
            // rgb() and a pt size.
            var body = Layout("<p>a<font size=+2 color='#ff0000'>b</font><span style='color:rgb(0,0,255); font-size:24pt'>c</span></p>", 400);
            var runs = Leaves(body).OfType<IImageElement>().ToList();
            float normal = BoxStyle.ResolveFont(runs[0]).SizeInPoints;
            Assert.True(BoxStyle.ResolveFont(runs[1]).SizeInPoints > normal);
            // The run's text colour is read from its style's BackBrush, a SolidBrush here.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), ((SolidBrush)runs[1].GetStyle().BackBrush).Color.ToArgb());
            // The third argument is a precision of one decimal place.
            Assert.Equal(24f, BoxStyle.ResolveFont(runs[2]).SizeInPoints, 1);
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), ((SolidBrush)runs[2].GetStyle().BackBrush).Color.ToArgb());
        }

        [Fact]
        public void Lists_NumberFromStartAndCloseUnclosedItems()
        {
            // The <li> items in the ordered list are not closed; each new <li> or the </ol> closes
            // the previous one, giving two items.
            var body = Layout("<ol start=3><li>a<li>b</ol><ul><li>c</li></ul>", 400);
            var ol = Assert.IsType<ListElement>(body.GetChildren().GetItem(0));
            Assert.Equal(2, ol.GetChildren().Count);
            // Numbering starts from the start attribute, so 3 then 4, and the marker is part of
            // the item's text.
            Assert.Equal("3. a", Text(ol.GetChildren().GetItem(0)));
            Assert.Equal("4. b", Text(ol.GetChildren().GetItem(1)));
            Assert.True(ol.GetChildren().GetItem(1).GetY() > ol.GetChildren().GetItem(0).GetY());
            // The unordered list's marker is a bullet character followed by a space.
            Assert.Equal("\u2022 c", Text(body.GetChildren().GetItem(1)));
        }

        [Fact]
        public void Table_PlacesCellsInRowsAndColumns()
        {
            // Column 0 holds x and yyyyyy, column 1 holds long text and z, so each column must fit
            // its widest cell.
            var body = Layout("<table border=1><tr><td>x</td><td>long text</td></tr><tr><td>yyyyyy</td><td>z</td></tr></table><p>after</p>", 400);
            var table = Assert.IsType<TableElement>(body.GetChildren().GetItem(0));
            var cells = table.GetChildren().Cast<Element>().ToList();
            Assert.Equal(4, cells.Count);
            Assert.Equal(cells[0].GetY(), cells[1].GetY());
            Assert.Equal(cells[0].GetX(), cells[2].GetX());
            Assert.Equal(cells[1].GetX(), cells[3].GetX());
            Assert.True(cells[2].GetY() >= cells[0].GetY() + cells[0].GetHeight());
            // Column 1 starts right of yyyyyy, the wider cell of column 0, not just right of x.
            Assert.True(cells[1].GetX() >= cells[2].GetX() + cells[2].GetWidth());
            // The paragraph after the table starts at or below the table's bottom.
            Assert.True(body.GetChildren().GetItem(1).GetY() >= table.GetY() + table.GetHeight());
        }

        [Fact]
        public void Table_NarrowerThanCells_ShrinksColumnsAndWraps()
        {
            // Each cell holds four words, too many to fit side by side in 120 pixels, so the
            // columns must shrink and wrap.
            var body = Layout("<table><tr><td>aaa bbb ccc ddd</td><td>eee fff ggg hhh</td></tr></table>", 120);
            var table = body.GetChildren().GetItem(0);
            Assert.True(table.GetWidth() <= body.GetClientBounds().Width);
            var first = table.GetChildren().GetItem(0);
            // More than one distinct Y among the first cell's leaves shows that its text wrapped.
            Assert.True(Leaves(first).Select(l => l.GetY()).Distinct().Count() > 1);
        }

        [Fact]
        public void BadMarkup_StrayAndUnclosedTagsKeepTheText()
        {
            // Stray </b>, unclosed <b> and <i>, a </p> with no open paragraph, an unknown tag, a
            // comment and an unknown entity.
            var body = Layout("</b>one <b>two <i>three</p> four <unknown x=1>five<!-- hidden --> &bogus;", 400);
            // The comment vanishes, the unknown entity stays literal, the unknown tag is dropped
            // but "five" is kept, and "three" and "four" meet with no space.
            Assert.Equal("one two threefour five &bogus;", Text(body).Trim());
            // The result has two top-level children.
            Assert.Equal(2, body.GetChildren().Count);
        }

        [Fact]
        public void PlainText_IsEscapedAndKeepsLineBreaks()
        {
            var body = new BodyElement(false);
            // Text is plain text: < and > are escaped in Html, and the newline becomes a line
            // break.
            body.Text = "a<b>\nc";
            Assert.Contains("&lt;b&gt;", body.Html);
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp)) { body.SetWidth(300); body.OnPaint(g); }
            var runs = Leaves(body).OfType<IImageElement>().ToList();
            // Trim allows for whitespace kept at the end of the first line.
            Assert.Equal("a<b>", runs[0].GetText().Trim());
            Assert.Equal("c", runs.Last().GetText());
            Assert.True(runs.Last().GetY() > runs[0].GetY());
            // "c" sits on a lower line but at the same left edge.
            Assert.Equal(runs[0].GetX(), runs.Last().GetX());
        }

        [Fact]
        public void HtmlLabel_OnFormShowsHtmlAndRaisesLinkClicks()
        {
            using (var form = new Form())
            {
                var label = new ClickableLabel { AutoSize = true };
                label.SetHtml("<p>See <a href='http://localhost/doc'>the docs</a></p>");
                form.Controls.Add(label);
                form.Show();
                // Once shown, auto-sizing must give the label a real size.
                Assert.True(label.Width > 20 && label.Height > 5);
                string href = null;
                label.AddLinkClicked((s, e) => href = e.GetHref());
                var link = Leaves((Element)label.GetDocument()).OfType<IImageElement>().Single(t => t.GetText() == "docs");
                // The link's bounds relative to null are used directly as label coordinates, both
                // for the click and for the pixel scan.
                Rectangle rc = link.GetBoundsRelativeTo(null);
                // The click lands 2 pixels inside the link's top-left corner.
                label.ClickAt(new Point(rc.X + 2, rc.Y + 2));
                Assert.Equal("http://localhost/doc", href);
                using (var bmp = new Bitmap(label.Width, label.Height))
                {
                    label.DrawToBitmap(bmp, new Rectangle(Point.Empty, label.Size));
                    bool blue = false;
                    // Scans the link's rectangle for any clearly blue pixel (blue above 150, red
                    // and green below 100), stopping at the first one found.
                    for (int x = rc.X; x < rc.Right && !blue; x++)
                        for (int y = rc.Y; y < rc.Bottom && !blue; y++)
                        {
                            Color c = bmp.GetPixel(x, y);
                            blue = c.B > 150 && c.R < 100 && c.G < 100;
                        }
                    Assert.True(blue);
                }
            }
        }

        [Fact]
        public void HtmlLabel_RenderPage_HandsOutWholeLinesPageByPage()
        {
            using (var label = new HtmlLabel())
            using (var bmp = new Bitmap(200, 60))
            using (var g = Graphics.FromImage(bmp))
            {
                // Twelve one-line paragraphs are more than a 60-pixel-high page holds.
                label.SetHtml(string.Concat(Enumerable.Range(1, 12).Select(i => "<p>line " + i + "</p>")));
                var page = new RectangleF(0, 0, 200, 60);
                var offsets = new List<int>();
                int offset = 0;
                // RenderPage returns the offset the next page starts from, or int.MaxValue when
                // done; the 50-page cap keeps an offset that never advances from looping forever.
                while (offset != int.MaxValue && offsets.Count < 50)
                {
                    offsets.Add(offset);
                    offset = label.RenderPage(g, page, offset);
                }
                Assert.Equal(int.MaxValue, offset);
                Assert.True(offsets.Count > 2);
                // Offsets must strictly increase: already sorted and with no repeats.
                Assert.Equal(offsets.OrderBy(o => o), offsets);
                Assert.Equal(offsets.Count, offsets.Distinct().Count());
            }
        }

        class ClickableLabel : HtmlLabel
        {
            /// <summary>
            /// Only a mouse-down is sent, and that is enough for the link to raise its event.
            /// </summary>
            public void ClickAt(Point pt) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0)); }
        }
    }

    static class ElementTestExtensions
    {
        /// <summary>
        /// Bottom edge used by the one-line check.
        /// </summary>
        internal static int GetBottomForTest(this Element e) { return e.GetY() + e.GetHeight(); }
    }
}
