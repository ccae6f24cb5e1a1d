/*
 * Builds a sample report folder on disk. Write creates Samples/Sales and Samples/SalesDetail under
 * the given root, fills them with RPL page files made by Page, and writes one report.xml per
 * report naming those files. Page serializes one page with a BinaryWriter and notes the stream
 * position where each record starts. End and Close later write those positions into end and
 * measurement records, so each such record points back to the start of the record it closes. Box
 * and B describe the text boxes placed on a page.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SsrsExample
{
    /// <summary>
    /// Writes a small sample report folder for the stand-in report server: two reports, each a
    /// report.xml description plus its RPL pages (RPL 10.6, one page per file, text boxes only).
    /// </summary>
    public static class SampleReport
    {
        /// <summary>A text box on a sample page.</summary>
        public class Box
        {
            public string Name;
            public string Value;
            /// <summary>The box shows or hides other items (RPL IsToggleParent).</summary>
            public bool ToggleParent;
            /// <summary>0 none, 1 ascending, 2 descending (RPL SortState); null when the box does not sort.</summary>
            public byte? SortState;
        }

        public static Box B(string name, string value)
        {
            return new Box { Name = name, Value = value };
        }

        public static void Write(string root)
        {
            // CreateDirectory also creates missing parent folders and leaves existing ones in
            // place. The files written below replace any earlier ones of the same name.
            string sales = Directory.CreateDirectory(Path.Combine(root, "Samples", "Sales")).FullName;
            string detail = Directory.CreateDirectory(Path.Combine(root, "Samples", "SalesDetail")).FullName;

            var rows = new[] { new[] { "East", "120" }, new[] { "West", "80" }, new[] { "North", "95" } };
            WriteSummary(sales, "summary.rpl", 0, rows);
            // Each summary page lists its rows in sort order by amount. State 0 keeps East 120,
            // West 80, North 95; state 1 gives West 80, North 95, East 120; state 2 gives East
            // 120, North 95, West 80.
            WriteSummary(sales, "summary-asc.rpl", 1, new[] { rows[1], rows[2], rows[0] });
            WriteSummary(sales, "summary-desc.rpl", 2, new[] { rows[0], rows[2], rows[1] });
            // Only East and West get region and detail pages, matching the two valid Region values
            // in the Sales report.xml. The Details box on a region page is the toggle parent named
            // by the xml's Toggle tbDetails.
            foreach (string region in new[] { "East", "West" })
            {
                File.WriteAllBytes(Path.Combine(sales, "region-" + region.ToLowerInvariant() + ".rpl"), Page("Sales", "Region",
                    B("tbRegion", "Region: " + region),
                    new Box { Name = "tbDetails", Value = "Details", ToggleParent = true }));
                File.WriteAllBytes(Path.Combine(detail, "detail-" + region.ToLowerInvariant() + ".rpl"), Page("SalesDetail", "Detail",
                    B("tbTitle", "Orders in " + region),
                    B("tbOrder1", region == "East" ? "Order 1001: 70" : "Order 2001: 30"),
                    B("tbOrder2", region == "East" ? "Order 1002: 50" : "Order 2002: 50")));
            }
            // tbTotal is the item the bmTotal bookmark points to, and its value is the sum of the
            // three summary amounts, 120 + 80 + 95.
            File.WriteAllBytes(Path.Combine(sales, "details.rpl"), Page("Sales", "Details",
                B("tbDetailsTitle", "Details"), B("tbTotal", "Total: 295")));

            // Each Page entry's file attribute names one of the files written above. Entries that
            // share an id differ in sort direction, parameter value or toggle state.
            File.WriteAllText(Path.Combine(sales, "report.xml"), @"<Report name=""Sales"">
  <PageSettings width=""215.9"" height=""279.4"" left=""12.7"" top=""12.7"" right=""12.7"" bottom=""12.7"" />
  <Parameters>
    <Parameter name=""Region"" type=""String"" prompt=""Region"" default=""East"">
      <ValidValue value=""East"" />
      <ValidValue value=""West"" />
    </Parameter>
    <Parameter name=""Year"" type=""Integer"" prompt=""Year"" default=""2024"" />
  </Parameters>
  <Pages>
    <Page id=""summary"" file=""summary.rpl"" sort=""hdrAmount"" direction=""None"" />
    <Page id=""summary"" file=""summary-asc.rpl"" sort=""hdrAmount"" direction=""Ascending"" />
    <Page id=""summary"" file=""summary-desc.rpl"" sort=""hdrAmount"" direction=""Descending"" />
    <Page id=""region"" file=""region-east.rpl"" param=""Region"" value=""East"" />
    <Page id=""region"" file=""region-west.rpl"" param=""Region"" value=""West"" />
    <Page id=""details"" file=""details.rpl"" toggle=""tbDetails"" state=""on"" />
  </Pages>
  <Toggles><Toggle id=""tbDetails"" /></Toggles>
  <Sorts><Sort id=""hdrAmount"" item=""hdrAmount"" page=""summary"" /></Sorts>
  <Bookmarks><Bookmark id=""bmTotal"" item=""tbTotal"" page=""details"" /></Bookmarks>
  <DocumentMap>
    <Node id=""dmSummary"" label=""Summary"" page=""summary"" />
    <Node id=""dmRegion"" label=""Region"" page=""region"">
      <Node id=""dmDetails"" label=""Details"" page=""details"" />
    </Node>
  </DocumentMap>
  <Drillthroughs>
    <Drillthrough id=""dtWest"" report=""/Samples/SalesDetail"">
      <Parameter name=""Region"" value=""West"" />
    </Drillthrough>
  </Drillthroughs>
</Report>
");
            // This is the target of the Sales drillthrough dtWest: a Region parameter with no
            // default and one page per region.
            File.WriteAllText(Path.Combine(detail, "report.xml"), @"<Report name=""SalesDetail"">
  <PageSettings width=""215.9"" height=""279.4"" />
  <Parameters>
    <Parameter name=""Region"" type=""String"" prompt=""Region"" />
  </Parameters>
  <Pages>
    <Page id=""detail"" file=""detail-east.rpl"" param=""Region"" value=""East"" />
    <Page id=""detail"" file=""detail-west.rpl"" param=""Region"" value=""West"" />
  </Pages>
</Report>
");
        }

        private static void WriteSummary(string folder, string file, byte sortState, string[][] rows)
        {
            // The header hdrAmount always carries a sort state, 0 on the unsorted page, so it is
            // the only box on a summary page written with property 30. The rows follow as tbRow1,
            // tbRow2 and so on, and {"East", "120"} becomes "East: 120".
            var boxes = new List<Box> { B("tbTitle", "Sales summary"), new Box { Name = "hdrAmount", Value = "Amount", SortState = sortState } };
            for (int i = 0; i < rows.Length; i++)
                boxes.Add(B("tbRow" + (i + 1), rows[i][0] + ": " + rows[i][1]));
            File.WriteAllBytes(Path.Combine(folder, file), Page("Sales", "Summary", boxes.ToArray()));
        }

        /// <summary>
        /// One RPL 10.6 stream holding one page: report record, page content (page layout, one
        /// section with a body holding the text boxes, each with its measurements), end of pages.
        /// </summary>
        public static byte[] Page(string reportName, string pageName, params Box[] boxes)
        {
            var ms = new MemoryStream();
            // With Encoding.Unicode, each string is written as its byte length in 7-bit encoded
            // form followed by its UTF-16LE bytes.
            var w = new BinaryWriter(ms, Encoding.Unicode);
            w.Write("RPLIF");
            w.Write(new byte[] { 10, 6 });
            w.Write(0);
            // Report and its properties (15: report name).
            w.Write(new byte[] { 0x00, 0x02, 15 });
            w.Write(reportName);
            w.Write((byte)0xFF);

            // Page content with its page layout (17: page width, 48: page name).
            long page = ms.Position;
            w.Write(new byte[] { 0x13, 0x03, 17 });
            w.Write(215.9f);
            w.Write((byte)48);
            w.Write(pageName);
            w.Write((byte)0xFF);
            // Section, body area and body with its unique name.
            long section = ms.Position;
            w.Write(new byte[] { 0x15, 0x16, 0 });
            w.Write("S1");
            w.Write((byte)0xFF);
            long area = ms.Position;
            w.Write((byte)0x14);
            long body = ms.Position;
            w.Write(new byte[] { 0x06, 0x0F, 0x01, 0 });
            w.Write("Body1");
            w.Write(new byte[] { 0xFF, 0xFF });

            var heights = new List<float>();
            foreach (Box box in boxes)
            {
                // Text box: shared properties (2: name, 32: toggle parent), own properties
                // (0: unique name, 27: value, 30: sort state), then an empty structure record.
                long tb = ms.Position;
                w.Write(new byte[] { 0x07, 0x0F, 0x00, 2 });
                w.Write(box.Name);
                if (box.ToggleParent)
                    w.Write(new byte[] { 32, 1 });
                w.Write(new byte[] { 0xFF, 0x01, 0 });
                w.Write(box.Name);
                w.Write((byte)27);
                w.Write(box.Value);
                if (box.SortState.HasValue)
                    w.Write(new byte[] { 30, box.SortState.Value });
                w.Write(new byte[] { 0xFF, 0xFF });
                long structure = ms.Position;
                w.Write((byte)0x12);
                w.Write(tb);
                w.Write(0);
                w.Write((byte)0xFF);
                End(w, structure);
                // Each box adds a (top, height) pair: box k sits at top 8k with height 6. Three
                // boxes give (0, 6), (8, 6), (16, 6) and a total of 24.
                heights.Add(heights.Count * 8f);
                heights.Add(6f);
            }
            float total = boxes.Length * 8f;
            // Measurements close innermost first: the body's list of boxes, then body area,
            // section and page. Each of the last three has one child measured from top 0 with the
            // full total height.
            Close(w, body, heights.ToArray());
            Close(w, area, 0, total);
            Close(w, section, 0, total);
            Close(w, page, 0, total);
            // End of pages.
            w.Write((byte)0x12);
            w.Write(0L);
            w.Write(0);
            w.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// An end record is 0xFE, then the 8-byte offset of the record it ends, then 0xFF.
        /// </summary>
        private static void End(BinaryWriter w, long offset)
        {
            w.Write((byte)0xFE);
            w.Write(offset);
            w.Write((byte)0xFF);
        }

        /// <summary>Measurements of the parent's children, one (top, height) pair each, then the parent's end.</summary>
        private static void Close(BinaryWriter w, long parent, params float[] topHeight)
        {
            long m = w.BaseStream.Position;
            w.Write((byte)0x10);
            w.Write(parent);
            // The child count is half the number of values given. Each child then takes 29 bytes:
            // left 0, its top, width 50, its height, its index, a zero byte and a zero long. For
            // the pair (0, 24) the count is 1 and the only child has index 0.
            w.Write(topHeight.Length / 2);
            for (int i = 0; i < topHeight.Length; i += 2)
            {
                w.Write(0f);
                w.Write(topHeight[i]);
                w.Write(50f);
                w.Write(topHeight[i + 1]);
                w.Write(i / 2);
                w.Write((byte)0);
                w.Write(0L);
            }
            End(w, m);
        }
    }
}
