/*
 * Lays out two auto-sized labels that differ only in the space before a bold word, shows them on a
 * form, and compares where the bold run starts and how wide each label is. BoldRunX finds the leaf
 * run reading "commands" through HtmlTests.Leaves.
 */
using System.Linq;
using System.Windows.Forms;
using Overlay.Framework;
using Xunit;

namespace Tests.OverlayFramework
{
    // the spaces between the words of HTML text (tooltips, HtmlLabel) take their room when laid out
    public class HtmlSpacesTests
    {
        [Fact]
        public void HtmlLabel_TheSpaceBeforeABoldWordTakesRoom()
        {
            using (var form = new Form())
            {
                var spaced = new HtmlLabel { AutoSize = true };
                var joined = new HtmlLabel { AutoSize = true };
                spaced.SetHtml("File <b>commands</b>");
                joined.SetHtml("File<b>commands</b>");
                form.Controls.Add(spaced);
                form.Controls.Add(joined);
                form.Show();
                int spacedX = BoldRunX(spaced);
                int joinedX = BoldRunX(joined);
                // At least 2 pixels are required, so a space that collapses to nothing or to a
                // single pixel fails; the message reports both positions.
                Assert.True(spacedX >= joinedX + 2, "commands at " + spacedX + " with the space, " + joinedX + " without");
                Assert.True(spaced.Width >= joined.Width + 2);
            }
        }

        static int BoldRunX(HtmlLabel label)
        {
            // Single throws if the bold word is missing or split over several runs, which also
            // fails the test.
            return HtmlTests.Leaves((Element)label.GetDocument()).OfType<IImageElement>().Single(t => t.GetText() == "commands").GetX();
        }
    }
}
