/*
 * Builds element trees (stack, dock, flow, grid, scroll container, tab strip) and checks the
 * bounds each layout assigns. Some trees are hosted in an XView on a shown form; others are laid
 * out by painting into a 1x1 bitmap through Lay. Later tests check style inheritance, cloning and
 * insets. The last tests drive ReportPrintDocument through its print events with PagingDocument,
 * while RecordingText records the header text painted on each page. Expected rectangles are worked
 * out from the sizes, margins and spacing given in each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Overlay.Framework;
using Xunit;
using MenuItem = Overlay.Framework.MenuItem;
using ScrollBar = Overlay.Framework.ScrollBar;

namespace Tests.OverlayFramework
{
    // the element layouts hosted in an XView, and the print document (run under xvfb-run)
    public class LayoutTests
    {
        /// <summary>
        /// A fixed-size leaf element, the building block of most layouts here.
        /// </summary>
        static Element Box(int w, int h)
        {
            var e = new Element();
            e.SetSize(new Size(w, h));
            return e;
        }

        [Fact]
        public void XView_DockAndStackLayoutsPlaceChildren()
        {
            using (var form = new Form { ClientSize = new Size(300, 200) })
            {
                var view = new XView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                // With margin 2 on every side, the first child starts at (2, 2) and the row is as
                // tall as its tallest child plus both margins: 25 + 2 + 2 = 29.
                var rowStyle = new BoxStyle { MinimumSize = new Size(5, 0), Margin = new BoxEdges(2) };
                var row = new StackPanel(rowStyle, true);
                Element a = Box(30, 20), b = Box(40, 25);
                row.GetChildren().Add(a);
                row.GetChildren().Add(b);
                var dock = new DockPanel();
                dock.AddChild(row, DockStyle.Top);
                Element fill = new Element();
                dock.AddChild(fill, DockStyle.Fill);
                view.Element = dock;
                // Both makes the dock fill the view's client area, 300x200.
                view.AutoSizeElement = AutoSizeElement.Both;
                form.Show();
                view.Refresh();

                Assert.Equal(new Rectangle(0, 0, 300, 200), dock.GetBounds());
                Assert.Equal(new Rectangle(0, 0, 300, 29), row.GetBounds());
                Assert.Equal(new Rectangle(2, 2, 30, 20), a.GetBounds());
                Assert.Equal(new Rectangle(37, 2, 40, 25), view.GetElementBounds(b));
                // Fill takes what is left below the row: 200 − 29 = 171.
                Assert.Equal(new Rectangle(0, 29, 300, 171), fill.GetBounds());

                // After the resize, fill is 200 wide and 100 − 29 = 71 high, and the row keeps its
                // height.
                form.ClientSize = new Size(200, 100);
                view.Refresh();
                Assert.Equal(new Rectangle(0, 29, 200, 71), fill.GetBounds());
            }
        }

        [Fact]
        public void XView_HostsAControlAtItsElementBounds()
        {
            using (var form = new Form { ClientSize = new Size(300, 100) })
            {
                var view = new XView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                var row = new StackPanel(true);
                row.GetChildren().Add(Box(50, 20));
                var box = new Panel { Size = new Size(80, 20) };
                var overlay = new ControlOverlay(box);
                row.GetChildren().Add(overlay);
                view.Element = row;
                form.Show();
                view.Refresh();
                Assert.Same(view, box.Parent);
                // The hosted Panel is reparented to the view and its Bounds match the overlay's;
                // Left is 50 because it follows the 50-wide box.
                Assert.Equal(view.GetElementBounds(overlay), box.Bounds);
                Assert.Equal(50, box.Left);

                overlay.SetVisible(false);
                view.Refresh();
                // Once the overlay is hidden, positioning takes the control off the view and
                // leaves its Parent null.
                overlay.PositionControl();
                Assert.Null(box.Parent);
            }
        }

        [Fact]
        public void XView_ScrollsContentTallerThanTheView()
        {
            using (var form = new Form { ClientSize = new Size(200, 100) })
            {
                var view = new XView { Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
                form.Controls.Add(view);
                var column = new StackPanel(false);
                Element last = null;
                for (int i = 0; i < 10; i++)
                    column.GetChildren().Add(last = Box(50, 40));
                view.Element = column;
                form.Show();
                view.Refresh();
                // Ten 40-high boxes give 400 of content height; the width is the box width, 50.
                Assert.Equal(new Size(50, 400), view.ScrollSize);
                // The last box starts at 9 × 40 = 360.
                Assert.Equal(new Rectangle(0, 360, 50, 40), view.GetElementBounds(last));
                // Scrolling past the end is clamped to 400 − 100 = 300, which moves the last box
                // to 360 − 300 = 60.
                view.ScrollPosition = new Point(0, 1000);
                Assert.Equal(new Point(0, 300), view.ScrollPosition);
                Assert.Equal(new Rectangle(0, 60, 50, 40), view.GetElementBounds(last));
                Assert.True(view.Controls.OfType<VScrollBar>().Single().Visible);
            }
        }

        [Fact]
        public void XView_RoutesAClickToTheElementUnderTheMouse()
        {
            using (var form = new Form { ClientSize = new Size(200, 100) })
            {
                var view = new ClickView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                var panel = new StackPanel(true);
                var first = new MenuItem("first");
                var second = new MenuItem("second");
                panel.GetChildren().Add(first);
                panel.GetChildren().Add(second);
                view.Element = panel;
                form.Show();
                view.Refresh();
                var activated = new List<object>();
                first.AddActivated((s, e) => activated.Add(s));
                second.AddActivated((s, e) => activated.Add(s));

                Rectangle rc = view.GetElementBounds(second);
                // A point 3 pixels inside second's top-left corner activates only second.
                view.ClickAt(new Point(rc.X + 3, rc.Y + 3));
                Assert.Equal(new object[] { second }, activated);
                // 50 pixels right of second hits no item, so nothing more is activated.
                view.ClickAt(new Point(rc.Right + 50, rc.Y + 3));
                Assert.Single(activated);
            }
        }

        class ClickView : XView
        {
            public void ClickAt(Point pt)
            {
                // Sends the order a real click produces: move, then down, then up.
                var e = new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0);
                OnMouseMove(e);
                OnMouseDown(e);
                OnMouseUp(e);
            }
        }

        static void Lay(Element e)
        {
            // Painting into a 1x1 bitmap lays out the element's children without any view.
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
                e.OnPaint(g);
        }

        static StackPanel Row(BoxAlignment align, int width, params Element[] children)
        {
            // A horizontal stack with the given alignment, 20 pixels high.
            var row = new StackPanel(new BoxStyle { HorizontalAlign = align }, true);
            foreach (var c in children) row.GetChildren().Add(c);
            row.SetWidth(width);
            row.SetHeight(20);
            Lay(row);
            return row;
        }

        [Fact]
        public void Stack_SpreadsOrRightAlignsTheFreeWidth()
        {
            // Four 10-wide boxes in 70 leave 30 free, split into three gaps of 10, so X = 0, 20,
            // 40, 60.
            var spread = Row(BoxAlignment.Spread, 70, Box(10, 10), Box(10, 10), Box(10, 10), Box(10, 10));
            Assert.Equal(new[] { 0, 20, 40, 60 }, spread.GetChildren().Cast<Element>().Select(e => e.GetX()));
            // Far alignment puts the 30 pixels of boxes at the right end: 70 − 30 = 40, then 50.
            var right = Row(BoxAlignment.Far, 70, Box(10, 10), Box(20, 10));
            Assert.Equal(new[] { 40, 50 }, right.GetChildren().Cast<Element>().Select(e => e.GetX()));
            Element hidden = Box(10, 10);
            hidden.SetVisible(false);
            // The hidden box takes neither room nor a gap. Three visible boxes leave 40 free,
            // split into two gaps of 20, so X = 0, 30, 60.
            var gap = Row(BoxAlignment.Spread, 70, Box(10, 10), hidden, Box(10, 10), Box(10, 10));
            Assert.Equal(60, gap.GetChildren().GetItem(3).GetX());
        }

        [Fact]
        public void Tree_RejectsAnElementThatHasAnotherParent()
        {
            var child = Box(10, 10);
            new StackPanel().GetChildren().Add(child);
            // An element already in one panel's children cannot join another; Add throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => new StackPanel().GetChildren().Add(child));
            var strip = new TabStrip();
            // Selecting a tab that is not in the strip's TabItems throws the same way.
            Assert.Throws<ArgumentException>(() => strip.SelectedTab = new TabItem("stray"));
        }

        [Fact]
        public void Flow_WrapsChildrenToTheNextRow()
        {
            // As the expected points show, MinimumSize works out as the spacing: b starts at 40 +
            // 4 = 44, and the next row starts at the tallest height of the first row plus the gap,
            // 20 + 6 = 26.
            var flow = new FlowLayout(new BoxStyle { MinimumSize = new Size(4, 6) }, true);
            flow.SetWidth(100);
            Element a = Box(40, 10), b = Box(40, 20), c = Box(40, 10);
            flow.GetChildren().Add(a);
            flow.GetChildren().Add(b);
            flow.GetChildren().Add(c);
            Lay(flow);
            Assert.Equal(new Point(0, 0), a.GetLocation());
            Assert.Equal(new Point(44, 0), b.GetLocation());
            // c would end at 44 + 40 + 4 + 40 = 128, past 100, so it wraps to the second row.
            Assert.Equal(new Point(0, 26), c.GetLocation());
        }

        [Fact]
        public void ScrollContainer_ScrollBarMovesTheContent()
        {
            var container = new ScrollContainer();
            container.SetSize(new Size(100, 100));
            var content = Box(300, 500);
            container.SetContent(content);
            Lay(container);
            ScrollBar bar = container.VerticalScrollBar();
            Assert.True(bar.Maximum > 0);
            // Setting the bar moves the viewport by the negative amount, and setting the viewport
            // Offset moves the bar back, so the two stay in step both ways.
            bar.Value = 120;
            Assert.Equal(new Point(0, -120), container.Viewport().Offset);
            container.Viewport().Offset = new Point(0, -40);
            Assert.Equal(40, bar.Value);
        }

        [Fact]
        public void TabStrip_ShowsTheSelectedTabsContent()
        {
            var strip = new TabStrip();
            var first = new TabItem("one") { Content = Box(50, 50) };
            var second = new TabItem("two") { Content = Box(50, 50) };
            strip.TabItems.Add(first);
            strip.TabItems.Add(second);
            strip.SelectedTab = first;
            Assert.True(first.Content.IsVisible());
            strip.SelectedTab = second;
            Assert.Same(second, strip.SelectedTab);
            // Selecting the second tab deselects the first and hides its content.
            Assert.False(first.IsSelected);
            Assert.False(first.Content.IsVisible());
            Assert.True(second.Content.IsVisible());
        }

        [Fact]
        public void Grid_PlacesCellsInRowsAndColumns()
        {
            // Spacing 4 separates both the rows and the columns; GetCell takes the row first, then
            // the column.
            var grid = new LayoutGrid(2, 2) { Spacing = 4 };
            grid.GetCell(0, 0).SetCell(Box(30, 10));
            grid.GetCell(0, 1).SetCell(Box(50, 20));
            grid.GetCell(1, 0).SetCell(Box(60, 15));
            grid.GetCell(1, 1).SetCell(Box(10, 10));
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
                grid.OnPaint(g);
            Rectangle c00 = grid.GetCell(0, 0).GetCell().GetBoundsRelativeTo(grid);
            Rectangle c01 = grid.GetCell(0, 1).GetCell().GetBoundsRelativeTo(grid);
            Rectangle c10 = grid.GetCell(1, 0).GetCell().GetBoundsRelativeTo(grid);
            Rectangle c11 = grid.GetCell(1, 1).GetCell().GetBoundsRelativeTo(grid);
            Assert.Equal(c00.X, c10.X);
            Assert.Equal(c01.X, c11.X);
            Assert.Equal(c00.Y, c01.Y);
            // Column 0 is as wide as its widest cell, the 60 at row 1. Row 0 is as tall as its
            // tallest cell, the 20 at column 1.
            Assert.True(c01.X >= c10.Right + 4, "second column starts after the widest cell of the first");
            Assert.True(c10.Y >= c01.Bottom + 4, "second row starts after the tallest cell of the first");
        }

        [Fact]
        public void BoxStyle_FontAndTextBrushInheritAndClonesAreIndependent()
        {
            var parentStyle = new BoxStyle { Font = new Font(FontFamily.GenericSansSerif, 20f), BackBrush = Brushes.Green };
            var parent = new StackPanel(parentStyle);
            var child = new IImageElement("x");
            var own = new IImageElement(new BoxStyle { Font = new Font(FontFamily.GenericSansSerif, 8f) }, "y");
            parent.GetChildren().Add(child);
            parent.GetChildren().Add(own);
            // The child without a style gets the parent's Font object itself. own overrides the
            // font but, having no brush of its own, still resolves the parent's BackBrush.
            Assert.Same(parentStyle.Font, BoxStyle.ResolveFont(child));
            Assert.Equal(8f, BoxStyle.ResolveFont(own).SizeInPoints);
            Brush brush;
            BoxStyle.ResolveBrush(own, out brush);
            Assert.Same(Brushes.Green, brush);

            // CloneStyle gives an independent copy, so changing the clone's BorderSpacing leaves
            // the original's empty.
            var clone = parentStyle.CloneStyle();
            clone.BorderSpacing = new BoxEdges(3);
            clone.Margin = new BoxEdges(1, 2, 3, 4);
            Assert.True(parentStyle.BorderSpacing.IsEmpty);
            // The insets are BorderSpacing 3 all round plus Margin (1, 2, 3, 4). That gives X = 1
            // + 3 = 4 and Y = 2 + 3 = 5, width 100 − 4 − (3 + 3) = 90 and height 100 − 5 − (4 + 3)
            // = 88.
            Assert.Equal(new Rectangle(4, 5, 90, 88), clone.RemoveInsets(new Rectangle(0, 0, 100, 100)));
            // ApplyInsets exactly undoes RemoveInsets.
            Assert.Equal(new Rectangle(0, 0, 100, 100), clone.ApplyInsets(clone.RemoveInsets(new Rectangle(0, 0, 100, 100))));
        }

        [Fact]
        public void ReportPrintDocument_PagesTheBodyAndFillsPageNumbersInTheHeader()
        {
            var body = new StackPanel(false);
            for (int i = 0; i < 30; i++)
                body.GetChildren().Add(Box(100, 100));
            var seen = new List<string>();
            // The header holds [page] and [pages] placeholders, and RecordingText records the text
            // as painted on each page.
            var header = new RecordingText("Page [page] of [pages]", seen);
            var doc = new PagingDocument(body, header);
            // Thirty 100-high boxes, 3000 in all, need several 1000-high margin areas.
            doc.PrintAll(new Rectangle(0, 0, 850, 1100), new Rectangle(50, 50, 750, 1000));
            Assert.True(seen.Count > 2);
            int pages = seen.Count;
            // Every page's header has both numbers filled in, numbered 1 to n with the same total
            // throughout.
            Assert.Equal(Enumerable.Range(1, pages).Select(p => "Page " + p + " of " + pages), seen);
            // After printing, the header's text is back to its placeholders.
            Assert.Equal("Page [page] of [pages]", header.GetText());
        }

        [Fact]
        public void ReportPrintDocument_EndsWhenTheHeaderFillsThePage()
        {
            var body = new StackPanel(false);
            body.GetChildren().Add(Box(100, 100));
            // A 1000-high header fills the whole 1000-high margin area and leaves no room for the
            // body.
            var doc = new PagingDocument(body, Box(100, 1000));
            // The document prints on another task that is waited on for 10 seconds, so an endless
            // page loop fails the test instead of hanging it.
            Assert.True(Task.Run(() => doc.PrintAll(new Rectangle(0, 0, 850, 1100), new Rectangle(50, 50, 750, 1000))).Wait(10000));
        }

        // drives the document's print events as PrintDocument.Print does (no printer needed)
        class PagingDocument : ReportPrintDocument
        {
            public PagingDocument(Element body, Element header) : base(body, header, null) { }

            public void PrintAll(Rectangle page, Rectangle margins)
            {
                // Calls BeginPrint, then PrintPage until HasMorePages is false, then EndPrint, all
                // with one bitmap-backed Graphics.
                OnBeginPrint(new PrintEventArgs());
                using (var bmp = new Bitmap(page.Width, page.Height))
                using (var g = Graphics.FromImage(bmp))
                {
                    PrintPageEventArgs e;
                    do
                    {
                        // New args for each page start with HasMorePages false, so only the
                        // document can ask for another page.
                        e = new PrintPageEventArgs(g, margins, page, null);
                        OnPrintPage(e);
                    } while (e.HasMorePages);
                }
                OnEndPrint(new PrintEventArgs());
            }
        }

        class RecordingText : IImageElement
        {
            readonly List<string> seen;
            public RecordingText(string text, List<string> seen) : base(text) { this.seen = seen; }
            public override void PaintBackground(Graphics g, Rectangle bounds)
            {
                // The text is recorded at paint time, when the page numbers are filled in, before
                // normal painting.
                seen.Add(GetText());
                base.PaintBackground(g, bounds);
            }
        }
    }
}
