using System.Windows.Forms;
using Xunit;

namespace TunerHelper.Tests
{
    // The Text tab and the ATSC Setup page.
    public class TextTests
    {
        [Fact]
        public void TextTabSendsLinesAndTheTimeOut()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS");
                h.Control<TabControl>("tabControl1").SelectedIndex = 2;
                // The blank line between the two text lines is not sent. Hello and World go as
                // separate DW commands, along with a DM.
                h.Control<TextBox>("txtMessage").Text = "Hello\r\n\r\nWorld";
                h.Click("btnText");
                Assert.True(h.Sent(">1DWWorld"));
                Assert.Contains(">1DM", h.StandIn.Received);
                Assert.Contains(">1DWHello", h.StandIn.Received);

                TextBox timeout = h.Control<TextBox>("txtTimeout");
                // The timeout rises by one up to 30, and one step beyond that shows Persist.
                // Stepping down from Persist returns to 30.
                timeout.Text = "29";
                h.Click("btnTimeoutUp");
                Assert.Equal("30", timeout.Text);
                h.Click("btnTimeoutUp");
                Assert.Equal("Persist", timeout.Text);
                h.Click("btnShowID");
                // Show ID, pressed while Persist is shown, sends DQ=255, and the identity text is
                // written back with DN.
                Assert.True(h.Sent(">1DQ=255"));
                Assert.Contains(">1DN1ID-232-STS V1.00", h.StandIn.Received);
                h.Click("btnTimeoutDown");
                Assert.Equal("30", timeout.Text);

                // A typed command is sent upper-cased, so >1q0=1 goes out as >1Q0=1.
                h.Control<TextBox>("txtMessage").Text = ">1q0=1";
                h.Click("btnCommand");
                Assert.True(h.Sent(">1Q0=1"));
                h.Click("btnCCMute");
                Assert.True(h.Sent(">1Q0=2"));
                h.Click("btnText2");
                Assert.True(h.Sent(">1Q1=6"));
                Assert.True(h.Pump(() => Harness.Tuner(1).QStatus.Q0.Value == "2" && Harness.Tuner(1).QStatus.Q1.Value == "6"));
            }
        }

        [Fact]
        public void AtscPageChecksThePinAndSendsKeys()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-ATSC");
                Assert.Same(h.Control<TabPage>("tabPage5"), h.Control<TabControl>("tabControl1").TabPages[1]);
                // A three-digit PIN is refused with a notice, and no KC= command may reach the
                // tuner within half a second. Only the four-digit PIN is sent.
                h.Control<TextBox>("txtPIN").Text = "123";
                h.Click("btnEnterPIN");
                Assert.Contains("Enter PIN: Type in a 4-number PIN and then click 'Enter'", h.Dialogs);
                Assert.False(h.Pump(() => System.Array.Exists(h.StandIn.Received, c => c.StartsWith(">1KC=")), 500));
                h.Control<TextBox>("txtPIN").Text = "1234";
                h.Click("btnEnterPIN");
                Assert.True(h.Sent(">1KC=4"));
                h.Click("btnMenu");
                Assert.True(h.Sent(">1KK=105"));
                h.Click("btnCable");
                Assert.True(h.Sent(">1KK=154"));
                // After the Cable key the tuner's Rf field must read C once the status is back.
                Assert.True(h.Pump(() => Harness.Tuner(1).TStatus.Rf.Value == "C"));
                h.Control<ComboBox>("ddlstOverscan").SelectedIndex = 0;
                h.Click("btnOverscan");
                // Only the D4= prefix of the overscan command is checked, whatever value follows.
                Assert.True(h.Pump(() => System.Array.Exists(h.StandIn.Received, c => c.StartsWith(">1D4="))));
            }
        }
    }
}
