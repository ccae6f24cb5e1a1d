using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // keys as the message loop hands them to the panel: a key the focused element handles is no dialog key
    [Collection("Licensing")]
    public class KeyboardTests
    {
        [Fact]
        public void Return_OnTheFocusedButton_ClicksIt()
        {
            var panel = new C1InputPanel();
            var send = new InputButton { Text = "Send" };
            int clicks = 0;
            send.Click += (s, e) => clicks++;
            using (Show(panel, new InputTextBox(), send))
            {
                send.Focus();
                Application.DoEvents();
                Key(Keys.Return);
                Assert.Equal(1, clicks);
            }
        }
    }
}
