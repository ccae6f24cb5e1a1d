/*
 * Builds, for each test, a 400 by 300 form holding one split container with three panels: Folders
 * docked left at 100 px, Preview docked top at a 50 percent ratio, and Details filling the rest.
 * Each test then checks panel bounds, painted pixels or tooltip text. Input reaches the control by
 * invoking its protected mouse handlers through reflection, and Application.DoEvents lets the
 * layout and paint work that input queues run. CenterOf and Find locate a visual element in a
 * panel's host tree so clicks and hovers can aim at it, and Paint renders the surface into a
 * bitmap for pixel checks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Util.Licensing;
using C1.Win.C1SplitContainer;
using Overlay.Framework;
using Xunit;

namespace Tests.SplitContainer
{
    // C1SplitContainer on a shown form (run under xvfb-run): layout, dragging, collapsing, closing,
    // headers, tooltips, visual styles, themes and the licence check.
    [Collection("Licensing")]
    public class SplitContainerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test method, so every test starts from a fresh form and
        /// panels.
        /// </summary>
        readonly Form _form = new Form();
        readonly C1SplitContainer _split = new C1SplitContainer();
        readonly C1SplitterPanel _left = new C1SplitterPanel { Text = "Folders", Dock = PanelDockStyle.Left, Width = 100 };
        readonly C1SplitterPanel _top = new C1SplitterPanel { Text = "Preview", Dock = PanelDockStyle.Top, SizeRatio = 50 };
        readonly C1SplitterPanel _fill = new C1SplitterPanel { Text = "Details" };

        public SplitContainerTests()
        {
            _form.ClientSize = new Size(400, 300);
            _split.Dock = DockStyle.Fill;
            _split.Panels.Add(_left);
            _split.Panels.Add(_top);
            _split.Panels.Add(_fill);
            _form.Controls.Add(_split);
            // Showing the form and pumping messages once gives the panels real bounds before any
            // test reads them.
            _form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        static Rectangle Bounds(Control c)
        {
            return c.Bounds;
        }

        /// <summary>
        /// Calls a protected Control handler such as OnMouseDown directly on the container,
        /// reporting one click and no wheel delta at client point p; the real pointer does not
        /// move.
        /// </summary>
        void Mouse(string method, MouseButtons button, Point p)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(_split, new object[] { new MouseEventArgs(button, 1, p.X, p.Y, 0) });
        }

        void Click(Point p)
        {
            Mouse("OnMouseDown", MouseButtons.Left, p);
            Mouse("OnMouseUp", MouseButtons.Left, p);
            // Pumping messages after the release lets any layout change the click queued run
            // before the test asserts.
            Application.DoEvents();
        }

        Point CenterOf<T>(C1SplitterPanel panel) where T : Element
        {
            // Refresh first, so the element tree and its rectangles match the current properties.
            _split.Refresh();
            Element e = Find<T>(panel.PanelHost);
            Rectangle rc = _split.ContentToRectangle((C1.Framework.AreaContent)e);
            // Integer halving: a 21 px wide element at x = 10 gives a center x of 20.
            return new Point(rc.X + rc.Width / 2, rc.Y + rc.Height / 2);
        }

        /// <summary>
        /// Pre-order depth-first search: an element is tested before its children, the first match
        /// wins, and null means none of type T in the subtree.
        /// </summary>
        static Element Find<T>(Element e) where T : Element
        {
            if (e is T) return e;
            if (e.HasChildren())
                foreach (Element child in e.GetChildren())
                {
                    Element found = Find<T>(child);
                    if (found != null) return found;
                }
            return null;
        }

        Bitmap Paint()
        {
            // The caller owns the returned bitmap and must dispose it.
            var bmp = new Bitmap(_split.Width, _split.Height);
            using (var g = Graphics.FromImage(bmp))
                _split.Surface.Paint(g, new Rectangle(Point.Empty, _split.ClientSize));
            return bmp;
        }

        [Fact]
        public void PanelsDockAndShareTheSpaceBySizeRatioAndMinSizes()
        {
            // left: its Width; top: half of what is left beside it, less its splitter; fill: the rest
            Assert.Equal(new Rectangle(0, 0, 100, 300), Bounds(_left));
            // Preview: x = 100 + 4 for the splitter, width 400 - 104 = 296, height (300 - 4) / 2 =
            // 148.
            Assert.Equal(new Rectangle(104, 0, 296, 148), Bounds(_top));
            // Details begins below Preview and its splitter at 148 + 4 = 152 and takes the
            // remaining 148 px.
            Assert.Equal(new Rectangle(104, 152, 296, 148), Bounds(_fill));

            // A MinWidth above the current Width wins: Folders grows to 150 and the column beside
            // it moves to 154.
            _left.MinWidth = 150;
            Assert.Equal(150, Bounds(_left).Width);
            Assert.Equal(154, Bounds(_top).X);
        }

        [Fact]
        public void DraggingASplitterResizesItsPanel()
        {
            // x = 102 lies inside the splitter between 100 and 104, 2 px past Folders' right edge.
            Mouse("OnMouseDown", MouseButtons.Left, new Point(102, 200));
            Mouse("OnMouseMove", MouseButtons.Left, new Point(170, 200));
            // The release point fixes the result, not the last move: 162 less the 2 px grab offset
            // gives a width of 160.
            Mouse("OnMouseUp", MouseButtons.Left, new Point(162, 200));
            Application.DoEvents();

            Assert.Equal(160, _left.Width);
            // Preview follows: x = 160 + 4 = 164, width 400 - 164 = 236.
            Assert.Equal(new Rectangle(164, 0, 236, 148), Bounds(_top));

            // the top panel keeps its ratio: the new height is stored as percent of its space
            Mouse("OnMouseDown", MouseButtons.Left, new Point(300, 150));
            // Grabbed 2 px into the splitter below Preview's 148 px and released at 76, so the
            // height becomes 74, which is 25 percent of 296.
            Mouse("OnMouseUp", MouseButtons.Left, new Point(300, 76));
            Assert.Equal(74 * 100.0 / 296, _top.SizeRatio, 3);
            Assert.Equal(74, Bounds(_top).Height);
        }

        [Fact]
        public void CollapsingHandleCollapsesAndExpandsThePanel()
        {
            _left.Collapsible = true;
            // The collapsing strip is taken out of Folders' 100 px, so its Control bounds shrink
            // by CollapsingAreaWidth.
            int area = _split.CollapsingAreaWidth;
            Assert.Equal(100 - area, Bounds(_left).Width);

            // A point inside the handle strip, which runs from 100 - area to 100 while the panel
            // is expanded.
            Click(new Point(100 - area / 2 - 1, 150));
            Assert.False(_left.Visible);
            // The cast checks the Visible reached through Control as well as the panel's own.
            Assert.False(((Control)_left).Visible);
            // only the handle strip and a fixed line remain at the left
            Assert.Equal(area + _split.FixedLineWidth, Bounds(_fill).X);

            // Once collapsed, the strip sits at the left edge, so its middle is at area / 2.
            Click(new Point(area / 2, 150));
            Assert.True(_left.Visible);
            Assert.Equal(new Rectangle(0, 0, 100 - area, 300), Bounds(_left));
        }

        [Fact]
        public void CloseButtonHidesItsPanel()
        {
            _top.ShowHeader = true;
            _top.ShowCloseButton = true;
            // The close button lives in Preview's header, so the header is shown first.
            Point p = CenterOf<CloseButtonElement>(_top);
            Cursor.Position = _split.PointToScreen(p);
            Click(p);
            Assert.False(_top.Visible);
            Assert.False(((Control)_top).Visible);
            // With Preview hidden, Details takes the whole column beside Folders.
            Assert.Equal(new Rectangle(104, 0, 296, 300), Bounds(_fill));
        }

        [Fact]
        public void HeaderShowsTextAlignedAndTooltips()
        {
            // Black header text makes text pixels dark enough for the brightness scan below.
            _split.HeaderForeColor = Color.Black;
            _left.Collapsible = true;
            _fill.ShowHeader = true;
            _top.ShowHeader = true;
            _top.ShowCloseButton = true;
            // Showing Details' header pushes its client part down 21 px: y = 173, height 148 - 21
            // = 127.
            Assert.Equal(new Rectangle(104, 152 + 21, 296, 148 - 21), Bounds(_fill));

            // Scans Details' header rows column by column from the left and returns the first
            // column holding a dark pixel, or -1.
            int FirstTextColumn(Bitmap bmp)
            {
                for (int x = 104; x < 400; x++)
                    for (int y = 154; y < 152 + 20; y++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.3f)
                            return x;
                return -1;
            }
            using (var bmp = Paint())
                Assert.InRange(FirstTextColumn(bmp), 104, 104 + 20);
            _fill.HeaderTextAlign = PanelTextAlign.Right;
            using (var bmp = Paint())
                Assert.InRange(FirstTextColumn(bmp), 300, 400);

            Assert.Equal("Collapse Folders", Hover(CenterOf<CollapsingHandleElement>(_left)));
            Assert.Equal("Close", Hover(CenterOf<CloseButtonElement>(_top)));

            // a header text cut short shows in full as tooltip
            Point header = CenterOf<HeaderElement>(_fill);
            // While the text fits, Hover waits out its full timeout and returns the empty string.
            Assert.Equal("", Hover(header));
            _fill.Text = new string('W', 80);
            // Painting lays the longer text out, so the header knows it is cut before the next
            // hover.
            Paint().Dispose();
            Assert.Equal(_fill.Text, Hover(new Point(header.X + 1, header.Y)));
        }

        // the tooltip Overlay's view shows once the pointer rests over p
        string Hover(Point p)
        {
            Cursor.Position = _split.PointToScreen(p);
            // A move with no button pressed starts the control's hover timing at p.
            Mouse("OnMouseMove", MouseButtons.None, p);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // Polls with 10 ms sleeps until a tooltip appears or the system hover delay plus one
            // second has passed.
            while (_split.ShownToolTip.Length == 0 && watch.ElapsedMilliseconds < SystemInformation.MouseHoverTime + 1000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return _split.ShownToolTip;
        }

        [Fact]
        public void VisualStyleChangesThePaintedHeaderColours()
        {
            _fill.ShowHeader = true;
            // Samples near the right end of Details' header, one row below its top at 152, away
            // from the left-aligned text.
            Color HeaderColor()
            {
                using (var bmp = Paint())
                    return bmp.GetPixel(390, 153);
            }
            _split.VisualStyle = VisualStyle.Office2010Blue;
            Color blue = HeaderColor();
            _split.VisualStyle = VisualStyle.Office2010Black;
            Color black = HeaderColor();
            Assert.Equal(VisualStyle.Office2010Black, _split.VisualStyle);
            Assert.True(blue.B > blue.R && blue.GetBrightness() > 0.8f, blue.ToString());
            Assert.True(black.GetBrightness() < 0.6f, black.ToString());
        }

        [Fact]
        public void ThemeSetsStylePropertiesAndNestedContainersFollow()
        {
            var nested = new C1SplitContainer { Dock = DockStyle.Fill };
            // The nested container sits inside Details, so only its parent receives the theme
            // below.
            _fill.Controls.Add(nested);

            var theme = new C1.Win.C1Themes.C1Theme();
            theme.SetValue(@"C1SplitContainer\Splitter\SplitterWidth", 8);
            theme.SetValue(@"C1SplitContainer\Splitter\SplitterColor", Color.Red);
            theme.SetValue(@"C1SplitContainer\PanelHeader\HeaderHeight", 30);
            _split.ThemeChanged(theme);
            Assert.Equal(8, _split.SplitterWidth);
            Assert.Equal(Color.Red, _split.SplitterColor);
            Assert.Equal(30, _split.HeaderHeight);
            // The wider splitter moves Preview to 100 + 8 = 108.
            Assert.Equal(108, Bounds(_top).X);
            Assert.Equal(8, nested.SplitterWidth);
            Assert.Equal(Color.Red, nested.SplitterColor);

            // ThemeChanged also takes a plain Hashtable of the same keys; after applying only a
            // visual style the splitter width is 4 again.
            _split.ThemeChanged(new Hashtable { { @"C1SplitContainer\VisualStyle", VisualStyle.Office2007Silver } });
            Assert.Equal(VisualStyle.Office2007Silver, _split.VisualStyle);
            Assert.Equal(4, _split.SplitterWidth);
        }

        /// <summary>
        /// Remembers the last key saved and returns it only for that same type, null for any other.
        /// </summary>
        class KeyContext : LicenseContext
        {
            public Type KeyType;
            public string Key;
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                return type == KeyType ? Key : null;
            }
            public override void SetSavedLicenseKey(Type type, string key)
            {
                KeyType = type;
                Key = key;
            }
        }

        [Fact]
        public void ConstructorRunsTheLicenceCheck()
        {
            var context = new KeyContext();
            LicenseContext old = LicenseManager.CurrentContext;
            // The licence check reads and writes keys through this context; finally restores the
            // previous one even when an assertion fails.
            LicenseManager.CurrentContext = context;
            try
            {
                // the evaluation key saved once the trial is over stops the control
                // (LicenseInfo is reached through ProviderInfo's assembly: 001 has a class of that name too)
                Type infoType = typeof(ProviderInfo).Assembly.GetType("C1.Util.Licensing.LicenseInfo");
                // Nonpublic constructor: licence info for C1SplitContainer with status Unlicensed.
                object over = Activator.CreateInstance(infoType, BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { typeof(C1SplitContainer), LicenseStatus.Unlicensed }, null);
                infoType.GetField("evalDaysElapsed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(over, 31);
                infoType.GetMethod("SaveEvalRuntimeLicense", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(over, new object[] { typeof(C1SplitContainer) });
                // Saving went through KeyContext, which now holds the key for C1SplitContainer.
                Assert.Equal(typeof(C1SplitContainer), context.KeyType);
                Assert.Throws<LicenseException>(() => new C1SplitContainer());
            }
            finally
            {
                LicenseManager.CurrentContext = old;
                // the key found for the type is kept for the process; drop it for the other tests
                var keys = (Hashtable)typeof(ProviderInfo).Assembly.GetType("C1.Util.Licensing.SafeLicenseContext")
                    .GetField("_savedLicenseKeys", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // Cached keys are indexed by assembly-qualified type name.
                keys.Remove(typeof(C1SplitContainer).AssemblyQualifiedName);
            }
        }
    }
}
