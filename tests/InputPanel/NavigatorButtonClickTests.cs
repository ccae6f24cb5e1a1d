/*
 * Binds a two-row table to a shown panel, which yields one InputDataNavigator, and clicks that
 * navigator's items at the centre of their element bounds through PanelUser.ClickControl. One test
 * moves to the last row and then the first. The other checks that Delete raises ConfirmDelete once
 * and marks the first row deleted.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Overlay.Framework;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // the data navigator's buttons clicked with the mouse on a shown panel
    public class NavigatorButtonClickTests
    {
        static DataTable People()
        {
            var t = new DataTable("People");
            t.Columns.Add("Name", typeof(string));
            t.Rows.Add("Ada");
            t.Rows.Add("Bob");
            // AcceptChanges leaves both rows Unchanged, so a delete marks the row Deleted instead
            // of removing it from the table as it would for a newly added row.
            t.AcceptChanges();
            return t;
        }

        // the navigator's items: 0 First, 8 Last, 11 Delete
        static void ClickItem(C1InputPanel panel, InputDataNavigator nav, int index)
        {
            // The index picks an item from the navigator's item list. The comment above gives the
            // index used for each button.
            var item = (Element)((NavigatorPanel)nav.XInputElement).GetNavigatorItems()[index];
            ClickControl(panel, Center(panel.GetElementBounds(item)));
        }

        [Fact]
        public void LastThenFirst_Clicked_MoveToTheLastAndFirstRow()
        {
            var panel = new C1InputPanel();
            using (Show(panel))
            {
                // Binding is done after Show, and Single fails unless exactly one navigator
                // results.
                panel.SetDataBinding(People(), "", true);
                panel.Refresh();
                var nav = panel.Items.OfType<InputDataNavigator>().Single();
                ClickItem(panel, nav, 8);
                // With two rows, the last position is 1.
                Assert.Equal(1, nav.Position);
                ClickItem(panel, nav, 0);
                Assert.Equal(0, nav.Position);
            }
        }

        [Fact]
        public void Delete_Clicked_AsksAndRemovesTheRow()
        {
            var t = People();
            var panel = new C1InputPanel();
            using (Show(panel))
            {
                panel.SetDataBinding(t, "", true);
                panel.Refresh();
                var nav = panel.Items.OfType<InputDataNavigator>().Single();
                int asked = 0;
                nav.ConfirmDelete += (s, e) => asked++;
                ClickItem(panel, nav, 11);
                Assert.Equal(1, asked);
                Assert.Equal(DataRowState.Deleted, t.Rows[0].RowState);
                // The deleted row leaves the currency manager's view, so the count drops from 2 to
                // 1 while the table still holds the row.
                Assert.Equal(1, nav.CurrencyManager.Count);
            }
        }
    }
}
