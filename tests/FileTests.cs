/*
 * Makes a settings round trip over three units. Tuner 1's settings are saved with Save As, the
 * .tnr file is opened as tuner 0, and Send All then sends them to tuner 2 and refuses tuner 3, a
 * 232-MCT. Save As fetches the channel labels before it writes the file, so its confirmation is
 * allowed 15 seconds.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZalbeTra.TunerHelper;

namespace TunerHelper.Tests
{
    // Save as, open and send all.
    public class FileTests
    {
        [Fact]
        public void SaveAsOpenAndSendAllToATunerOfTheSameType()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS", "2=232-STS", "3=232-MCT");
                Assert.True(h.Pump(() => h.Control<Button>("btnTuner3").Enabled));
                // Volume 50 is sent on release and confirmed from tuner 1's V status before
                // saving, so the file must hold VLVL=50.
                h.Control<TrackBar>("tbarVolume").Value = 50;
                h.Release("tbarVolume");
                Assert.True(h.Pump(() => Harness.Tuner(1).VStatus.Volume.Value == "50"));

                string tnr = Path.Combine(h.Dir, "saved.tnr");
                h.FileName = tnr;
                h.Menu("miSaveFileAs").PerformClick();
                // the labels are fetched first, then the file is written
                Assert.True(h.Pump(() => h.Dialogs.Exists(d => d.StartsWith("Save: Tuner settings have been saved")), 15000));
                Assert.Contains(">1$N=127", h.StandIn.Received);
                string text = File.ReadAllText(tnr);
                Assert.Contains("VLVL=50", text);
                // The fields are the channel, an empty label and the tune-ring tick. Channel 13 is
                // the top of the ring 2-13 that Send All sends below.
                Assert.Contains("CHANNEL=13,,True", text);

                h.FileName = tnr;
                h.Menu("miOpenFile").PerformClick();
                Assert.True(h.Pump(() => TunerManager.GetActiveTuner() == 0));
                Assert.Equal(50, h.Control<TrackBar>("tbarVolume").Value);
                Assert.Equal("3", h.Control<Label>("lblChannel").Text);

                // Q4 on tuner 2 is first set to 2, so the Q4=1 that Send All writes shows up as a
                // change in QStatus.
                THForm.SendCmd(2, "TM=2");
                Assert.True(h.Pump(() => Harness.Tuner(2).QStatus.Q4.Value == "2"));
                ComboBox sendTo = h.Control<ComboBox>("ddlstSendAll");
                sendTo.SelectedItem = "to Tuner 3";
                h.Click("btnSendAll");
                Assert.Contains("Send All: These settings may not be sent to a 232-MCT tuner.", h.Dialogs);
                sendTo.SelectedItem = "to Tuner 2";
                h.Click("btnSendAll");
                Assert.Contains("Send All: Tuner settings sent to Tuner 2", h.Dialogs);
                Assert.True(h.Sent(">2VL=50"));
                Assert.True(h.Sent(">2TR=2-13"));
                Assert.Contains(">2Q4=1", h.StandIn.Received);
                Assert.True(h.Pump(() => Harness.Tuner(2).QStatus.Q4.Value == "1"));
            }
        }
    }
}
