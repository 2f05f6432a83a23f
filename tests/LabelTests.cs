/*
 * Tests the Setup tab's channel list against an online tuner and against one opened from a .tnr
 * file. Selecting the tab fetches labels with $N queries up to channel 127 and the tune ring with
 * $R, or only the presets with $G for a 232-STSi. Edits then send TN= for labels and TR= for the
 * whole ring, and the list follows the tuner's answers. EditLabel works the inline editor through
 * Harness.Raise, which invokes the named On... handler directly, so no real mouse or keyboard
 * input is needed.
 */
using System.Windows.Forms;
using Xunit;
using ZalbeTra.TunerHelper;

namespace TunerHelper.Tests
{
    // The tune ring and channel labels list of the Setup tab.
    public class LabelTests
    {
        // Double-clicks the row, types the label and presses Enter.
        private static void EditLabel(Harness h, ListViewItem item, string label)
        {
            item.Selected = true;
            Harness.Raise(item.ListView, "OnDoubleClick", System.EventArgs.Empty);
            TextBox text = h.Control<TextBox>("txtChannels");
            text.Text = label;
            // A carriage-return key press ends the edit, and the test below expects the label
            // upper-cased in both the TN= command and the row.
            Harness.Raise(text, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void SetupTabFetchesEditsAndUnticksChannels()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS");
                ListView list = h.Control<ListView>("lstvwChannels");
                // Index 1 is the Setup tab. Selecting it starts the label fetch, which is allowed
                // 10 seconds to reach channel 127.
                h.Control<TabControl>("tabControl1").SelectedIndex = 1;
                Assert.True(h.Sent(">1$N=127", 10000));
                Assert.True(h.Pump(() => list.Items.Count == 127 && list.Enabled && TunerManager.TunerHasLabels(1)));
                // Items are zero-based and channels start at 1, so item 12 is channel 13, the last
                // one in the ring 2-13, and item 13 is channel 14.
                Assert.True(list.Items[12].Checked);
                Assert.False(list.Items[13].Checked);

                ListViewItem item = list.Items[4];
                EditLabel(h, item, "news");
                // Row 4 is channel 5, and the label typed as news is sent as NEWS.
                Assert.True(h.Sent(">1TN=5,NEWS"));
                Assert.Equal("NEWS", item.SubItems[2].Text);
                Assert.True(h.Pump(() => Harness.Tuner(1).Channels[5].Label == "NEWS"));

                // The row is focused before it is unticked, as a click would do. Untick channel 13
                // and the ring is sent whole as 2-12.
                list.FocusedItem = list.Items[12];
                list.Items[12].Checked = false;
                Assert.True(h.Sent(">1TR=2-12"));
                Assert.True(h.Pump(() => !Harness.Tuner(1).Channels[13].InTuneRing));

                h.Click("btnClearLabels");
                Assert.Contains(h.Dialogs, d => d.StartsWith("Clear Labels:"));
                // Clear Labels sends TN=0,0, and the row's label is emptied at once, without
                // waiting for an answer.
                Assert.True(h.Sent(">1TN=0,0"));
                Assert.Equal(string.Empty, item.SubItems[2].Text);
                // Received is cleared so that the $N and $R checks below can pass only on commands
                // sent by Refresh.
                h.StandIn.Clear();
                h.Click("btnRefreshLabels");
                Assert.True(h.Sent(">1$N=127", 10000));
                Assert.Contains(">1$R", h.StandIn.Received);
                Assert.True(h.Pump(() => list.Enabled && !list.Items[12].Checked && list.Items[4].SubItems[2].Text == string.Empty));
            }
        }

        /// <summary>
        /// A file tuner has no link, so channel 1 (item 0) is labelled and ticked in the list and
        /// must reach the file as CHANNEL=1,ONE,True on Save.
        /// </summary>
        [Fact]
        public void FileTunersChannelOneLabelAndTickAreSaved()
        {
            using (Harness h = new Harness())
            {
                h.WriteConfig("RS232", 0);
                string tnr = System.IO.Path.Combine(h.Dir, "sts.tnr");
                System.IO.File.WriteAllText(tnr, "IsType=3\nPCH=002\nCHANNEL=2,,True\n");
                h.Start();
                h.FileName = tnr;
                h.Menu("miOpenFile").PerformClick();
                ListView list = h.Control<ListView>("lstvwChannels");
                h.Control<TabControl>("tabControl1").SelectedIndex = 1;
                Assert.True(h.Pump(() => list.Items.Count == 127));
                ListViewItem item = list.Items[0];
                EditLabel(h, item, "one");
                list.FocusedItem = item;
                item.Checked = true;
                h.Menu("miSaveFile").PerformClick();
                Assert.True(h.Pump(() => h.Dialogs.Exists(d => d.StartsWith("Save: Tuner settings have been saved"))));
                Assert.Contains("CHANNEL=1,ONE,True", System.IO.File.ReadAllText(tnr));
            }
        }

        /// <summary>
        /// For a 232-STSi the list holds only the presets, three here, the last being channel 4.
        /// Save As writes them as PRESET lines, and Send All writes them to tuner memory with W
        /// commands.
        /// </summary>
        [Fact]
        public void Stsi6SetupTabFetchesPresetsAndSaveAsWritesThem()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STSi");
                ListView list = h.Control<ListView>("lstvwChannels");
                h.Control<TabControl>("tabControl1").SelectedIndex = 1;
                Assert.True(h.Sent(">1$G=4"));
                Assert.True(h.Pump(() => list.Items.Count == 3 && list.Enabled));
                Assert.Equal("4", list.Items[2].SubItems[1].Text);

                string tnr = System.IO.Path.Combine(h.Dir, "stsi6.tnr");
                h.FileName = tnr;
                h.Menu("miSaveFileAs").PerformClick();
                Assert.True(h.Pump(() => h.Dialogs.Exists(d => d.StartsWith("Save: Tuner settings have been saved"))));
                Assert.Contains("PRESET=4,67.250,1,", System.IO.File.ReadAllText(tnr));

                // Send All writes the frequencies to the tuner's memory whatever the decimal sign
                h.FileName = tnr;
                h.Menu("miOpenFile").PerformClick();
                Assert.True(h.Pump(() => TunerManager.GetActiveTuner() == 0));
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // The culture is switched to de-DE, whose decimal separator is a comma, only
                // around Send All and restored right after. The expected W commands must be the
                // same as under any other culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                h.Control<ComboBox>("ddlstSendAll").SelectedItem = "to Tuner 1";
                h.Click("btnSendAll");
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Assert.True(h.Sent(">1W 4031 07"));
                Assert.Contains(">1W 4538 08", h.StandIn.Received);
                Assert.Contains(">1W 4539 4B", h.StandIn.Received);
            }
        }
    }
}
