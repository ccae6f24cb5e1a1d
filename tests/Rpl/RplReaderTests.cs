/*
 * Tests the RPL page reader on byte streams built by hand, without a server. RplBytes writes
 * through a BinaryWriter with UTF-16 encoding, so each string is a length prefix followed by two
 * bytes per character. Every stream opens with the signature, the major and minor version and a
 * build number. Tests save Pos before each record, because End markers and measurement blocks
 * point back to those start offsets. They then read pages and check the element tree, the
 * ReportItems registry and the messages of RplParsingException.
 */
using System.Collections.Generic;
using Color = System.Drawing.Color;
using System.IO;
using System.Linq;
using System.Text;
using C1.Win.C1Ssrs.RplReader;
using C1.Win.C1Ssrs.RplReader.Recs;
using Xunit;

namespace Tests.Rpl
{
    /// <summary>Writes RPL bytes the way the report server lays them out.</summary>
    internal sealed class RplBytes
    {
        private readonly MemoryStream _ms = new MemoryStream();
        private readonly BinaryWriter _w;

        public RplBytes(byte major, byte minor, int build = 0)
        {
            _w = new BinaryWriter(_ms, Encoding.Unicode);
            S("RPLIF").B(major, minor).I(build);
        }

        public long Pos { get { return _ms.Position; } }
        public RplBytes B(params byte[] b) { _w.Write(b); return this; }
        public RplBytes S(string s) { _w.Write(s); return this; }
        public RplBytes I(int v) { _w.Write(v); return this; }
        public RplBytes L(long v) { _w.Write(v); return this; }
        public RplBytes F(float v) { _w.Write(v); return this; }
        /// <summary>
        /// Writes the marker 0xFE, the 8-byte offset of the record's start and a closing 0xFF.
        /// </summary>
        public RplBytes End(long offset) { return B(0xFE).L(offset).B(0xFF); }

        /// <summary>Measurements of a parent, one (top, height) pair per child, then the parent's end.</summary>
        public RplBytes Close(long parent, params float[] topHeight)
        {
            // The block's own start is kept so the End marker can point back to it. The block
            // records the parent's offset and the pair count.
            long m = Pos;
            B(0x10).L(parent).I(topHeight.Length / 2);
            for (int i = 0; i < topHeight.Length; i += 2)
                F(0).F(topHeight[i]).F(50).F(topHeight[i + 1]).I(i / 2).B(0).L(0);
            return End(m);
        }

        public RplReader Reader()
        {
            // The reader gets a copy of the bytes written so far, so later writes do not reach it.
            // The constructor already reads the signature.
            return new RplReader(new MemoryStream(_ms.ToArray()), null);
        }
    }

    public class RplReaderTests
    {
        private static BodyElement Body(PageContentBase page)
        {
            // Walks from the page to the section, body area and body through the record types the
            // casts name.
            var section = (SimpleSection)page.Children.FindByRecType(0x15);
            var area = (BodyAreaElement)section.Children.FindByRecType(0x14);
            return (BodyElement)area.Children.FindByRecType(0x06);
        }

        private static T Style<T>(TextRun run, byte styleProp)
        {
            // A run's first child is its properties; the value comes from the non-shared style.
            var props = (TextRunProperties)run.Children[0];
            return props.GetNonSharedStyle(TextRunProperties.c_Style).Props.GetValue<T>(styleProp);
        }

        [Fact]
        public void ReadPage_Rpl106_TwoPages_ReadsSectionsItemsAndProperties()
        {
            // A version 10.6 stream. The offset saved before each record is what its End marker,
            // Close block or a later reference points back to.
            var w = new RplBytes(10, 6).B(0x00, 0x02, 15).S("Sales").B(0xFF);

            // Page 1: a text box with two paragraphs, a line, a rectangle holding an image, a tablix.
            long page = w.Pos; w.B(0x13, 0x03, 17).F(215.9f).B(48).S("P1").B(0xFF);
            long sec = w.Pos; w.B(0x15, 0x16, 0).S("S1").B(0xFF);
            long area = w.Pos; w.B(0x14);
            long body = w.Pos; w.B(0x06, 0x0F, 0x01, 0).S("Body1").B(0xFF, 0xFF);
            long tb = w.Pos; w.B(0x07);
            long tbProps = w.Pos; w.B(0x0F, 0x00, 2).S("tb1").B(0xFF)
                .B(0x01, 27).S("Total: 42").B(33, 9, 34).I(42).B(0xFF, 0xFF);
            long r1 = w.Pos; w.B(0x14, 0x0F, 0x01, 10).S("Total:").B(6, 0x01, 22, 6, 0xFF, 0xFF, 0xFF, 0xFF);
            long p1 = w.Pos; w.B(0x13, 0x0F, 0x01, 5).S("p1").B(0xFF, 0xFF).I(1).L(r1).B(0xFF);
            long r2 = w.Pos; w.B(0x14, 0x0F, 0x01, 10).S("42").B(6, 0x01, 27).S("#FF0000").B(0xFF, 0xFF, 0xFF, 0xFF);
            long p2 = w.Pos; w.B(0x13, 0x0F, 0xFF).I(1).L(r2).B(0xFF);
            // This block references the text box and its two paragraphs by the offsets saved
            // before them.
            long st = w.Pos; w.B(0x12).L(tb).I(2).L(p1).L(p2).B(0xFF).End(st);
            long ln = w.Pos; w.B(0x08, 0x0F, 0x00, 2).S("line1").B(24, 1, 0xFF, 0xFF).End(ln);
            long rc = w.Pos; w.B(0x0A, 0x0F, 0x00, 2).S("rect1").B(8).S("tb1").B(0xFF, 0xFF);
            long im = w.Pos; w.B(0x09, 0x0F, 0x00, 2).S("img1").B(0xFF, 0x01, 42, 0x01, 0).S("image/png")
                .B(2).I(3).B(1, 2, 3, 0xFF, 0xFF, 0xFF).End(im);
            w.Close(rc, 1, 10);
            long tx = w.Pos; w.B(0x0D, 0x0F, 0xFF);
            long cell = w.Pos; w.B(0x08, 0x0F, 0xFF).End(cell);
            long ts = w.Pos; w.B(0x11).L(tx).B(0).I(1).B(0xFF).End(ts);
            // The body gets four pairs, one per child. The fourth pair's top of 50 is what
            // GetChildInfo(13) reads back below. Area, section and page each close over one child.
            w.Close(body, 0, 10, 12, 0, 15, 30, 50, 20).Close(area, 0, 80).Close(sec, 0, 80).Close(page, 0, 80);

            // Page 2: the text box again, its shared properties by offset, and a chart.
            long page2 = w.Pos; w.B(0x13, 0x03, 0xFF);
            long sec2 = w.Pos; w.B(0x15, 0x16, 0xFF);
            long area2 = w.Pos; w.B(0x14);
            long body2 = w.Pos; w.B(0x06);
            // The second text box refers back to tbProps by offset, so it takes the name "tb1"
            // from there while carrying its own value "Total: 43".
            long tb2 = w.Pos; w.B(0x07, 0x0F, 0x02).L(tbProps).B(0x01, 27).S("Total: 43").B(0xFF, 0xFF);
            long st2 = w.Pos; w.B(0x12).L(tb2).I(0).B(0xFF).End(st2);
            long ch = w.Pos; w.B(0x0B, 0x0F, 0xFF).End(ch);
            w.Close(body2, 0, 10, 20, 40).Close(area2, 0, 80).Close(sec2, 0, 80).Close(page2, 0, 80);
            // Trailing bytes after the last page; the final ReadPage returns null once they are
            // reached.
            w.B(0x12).L(0).I(0);

            RplReader rr = w.Reader();
            var first = Assert.IsType<PageContent_10_6>(rr.ReadPage());
            Assert.Equal("P1", ((PageLayout)first.Children[0]).GetValue<string>(PageLayout.c_PageName));
            BodyElement b1 = Body(first);
            // The tablix record comes back as a NotSupportedRec, and the measurements are the
            // body's last child.
            Assert.Equal(new[] { typeof(BodyElementProperties), typeof(RichTextBox), typeof(Line), typeof(Rectangle), typeof(NotSupportedRec), typeof(Measurements) },
                b1.Children.Select(c => c.GetType()));
            Assert.Equal(50f, b1.GetChildInfo(13).Measurement.Top);

            var box = (RichTextBox)b1.Children[1];
            Assert.Equal("Total: 42", box.Properties.GetValue<string>(RichTextBoxProperties.c_Value, null));
            Assert.Equal(42, ((ValueRec)box.Properties.GetChild(RichTextBoxProperties.c_OriginalValue)).Value);
            Assert.Equal(2, box.Children.OfType<Paragraph>().Count());
            TextRun[] runs = box.Children.OfType<TextRun>().ToArray();
            Assert.Equal(FontWeight.Bold, Style<FontWeight>(runs[0], StyleProps.c_FontWeight));
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Style<Color>(runs[1], StyleProps.c_Color).ToArgb());
            Assert.True(box.IsToggle);
            Assert.Equal(SlantType.LeftTopToRightBottom, ((Line)b1.Children[2]).Properties.GetValue(LineProperties.c_Slant, SlantType.LeftBottomToRightTop));
            var image = (Image)((Rectangle)b1.Children[3]).GetChildInfo(9).Child;
            var data = (ImageDataProperties)image.Properties.GetChild(ImageProperties.c_ImageDataProperties);
            Assert.Equal(new byte[] { 1, 2, 3 }, data.NonSharedImageDataProperties.GetValue<byte[]>(InlineSharedImageDataProperties.c_ImageData));

            var second = Assert.IsType<PageContent_10_6>(rr.ReadPage());
            var box2 = (RichTextBox)Body(second).Children[0];
            Assert.Equal("tb1", box2.Properties.Name);
            Assert.IsType<NotSupportedRec>(Body(second).Children[1]);
            ReportItem named;
            Assert.True(rr.ReportItems.TryGetValue("tb1", out named));
            Assert.Same(box2, named);
            // ReportItems keeps every named item in read order, with both "tb1" entries. The image
            // inside the rectangle is listed before the rectangle, and the lookup by name returns
            // the later text box.
            Assert.Equal(new[] { "tb1", "line1", "img1", "rect1", "tb1" },
                rr.ReportItems.Where(i => i.Properties.Name != null).Select(i => i.Properties.Name));
            Assert.Null(rr.ReadPage());
        }

        [Fact]
        public void ReadPage_Rpl1031_ReadsBodyAndPageWithHeader()
        {
            // A version 10.3 stream with build number 1, whose page layout differs from 10.6.
            var w = new RplBytes(10, 3, 1).B(0x00, 0x02, 0xFF);
            long page = w.Pos; w.B(0x13);
            long area = w.Pos; w.B(0x14);
            long body = w.Pos; w.B(0x06);
            long ln = w.Pos; w.B(0x08, 0x0F, 0xFF).End(ln);
            w.Close(body, 0, 5).Close(area, 0, 80);
            w.B(0x01, 0x03, 23).I(2).B(0xFF);
            long hd = w.Pos; w.B(0x04, 0x0F, 0x00, 44, 1, 0xFF, 0xFF);
            long hl = w.Pos; w.B(0x08, 0x0F, 0x00, 2).S("hdrLine").B(0xFF, 0xFF).End(hl);
            // The page's first pair has top 20, which the reader reports for the body area (0x14).
            w.Close(hd, 0, 1).B(0xFF).Close(page, 20, 80, 0, 10);

            RplReader rr = w.Reader();
            var p = Assert.IsType<PageContent_10_3>(rr.ReadPage());
            var pageRec = (Page)p.Children.FindByRecType(0x01);
            Assert.Equal(2, ((PageProperties)pageRec.Children[0]).GetValue<int>(PageProperties.c_Columns));
            var header = (PageHeaderElement)pageRec.Children[1];
            Assert.Equal(ByteBool.True, header.GetProperties().GetValue(PageFooterElementProperties.c_PrintOnFirstPage, ByteBool.False));
            Assert.Equal(20f, p.GetChildInfo(0x14).Measurement.Top);
            ReportItem line;
            Assert.True(rr.ReportItems.TryGetValue("hdrLine", out line));
        }

        private static RplBytes PageStart(byte minor)
        {
            // Shared prefix that opens a page down to its body for the given minor version, and
            // never closes them.
            return new RplBytes(10, minor).B(0x00, 0x02, 0xFF, 0x13, 0x03, 0xFF, 0x15, 0x16, 0xFF, 0x14, 0x06);
        }

        [Fact]
        public void BadSignature_Throws()
        {
            var ms = new MemoryStream();
            new BinaryWriter(ms, Encoding.Unicode).Write("RPLXX");
            ms.Position = 0;
            // A wrong signature is rejected in the constructor, before any page is read.
            Assert.Throws<RplParsingException>(() => new RplReader(ms, null));
        }

        [Fact]
        public void UnsupportedVersion_ReadPageThrows()
        {
            // Version 10.4 passes the constructor, but ReadPage throws with the version in the
            // message.
            var ex = Assert.Throws<RplParsingException>(() => PageStart(4).Reader().ReadPage());
            Assert.Contains("10.4", ex.Message);
        }

        [Fact]
        public void TruncatedPage_Throws()
        {
            long ln;
            RplBytes w = PageStart(6);
            // The line is complete, but the body and page never close, so the stream ends
            // mid-page.
            ln = w.Pos; w.B(0x08, 0x0F, 0xFF).End(ln);
            Assert.Throws<RplParsingException>(() => w.Reader().ReadPage());
        }

        [Fact]
        public void UnknownRecords_ThrowNamingTheByteFound()
        {
            // An unknown record byte is named in hex, and an unknown property byte inside a record
            // is named in brackets.
            var ex = Assert.Throws<RplParsingException>(() => PageStart(6).B(0x30).Reader().ReadPage());
            Assert.Contains("0x30", ex.Message);
            ex = Assert.Throws<RplParsingException>(() => PageStart(6).B(0x08, 0x0F, 0x07).Reader().ReadPage());
            Assert.Contains("[0x07]", ex.Message);
        }
    }
}
