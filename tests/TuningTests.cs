using System.Windows.Forms;
using Xunit;
using ZalbeTra.TunerHelper;

namespace TunerHelper.Tests
{
    // Channel stepping, TV standard, channel plan and presets of the Control tab.
    public class TuningTests
    {
        /// <summary>
        /// In Windows Forms, setting SelectedIndex in code does not raise SelectionChangeCommitted.
        /// Choose therefore calls the protected OnSelectionChangeCommitted through Harness.Raise,
        /// as a user's pick would.
        /// </summary>
        private static void Choose(Harness h, string name, int index)
        {
            ComboBox box = h.Control<ComboBox>(name);
            box.SelectedIndex = index;
            Harness.Raise(box, "OnSelectionChangeCommitted", System.EventArgs.Empty);
        }

        [Fact]
        public void ChannelStepsAndTvStandardOnAnAnalogTuner()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS");
                h.Click("btnChannelUp");
                Assert.True(h.Pump(() => h.Control<Label>("lblChannel").Text == "4"));
                h.Click("btnPrevious");
                Assert.True(h.Sent(">1TP"));
                Assert.True(h.Pump(() => h.Control<Label>("lblChannel").Text == "3"));
                // Standard index 2 is sent as S0=2, and once the tuner reports TuneMode 2 the box
                // shows HRC.
                Choose(h, "ddlstStandard", 2);
                Assert.True(h.Sent(">1S0=2"));
                Assert.True(h.Pump(() => Harness.Tuner(1).SStatus.TuneMode.Value == "2"));
                Assert.Equal("HRC", h.Control<ComboBox>("ddlstStandard").Text);
            }
        }

        [Fact]
        public void ChannelPlanAndStandardOnAnStsi4()
        {
            using (Harness h = new Harness())
            {
                // The identity string alone picks STSi4 here. The plan goes through S0 and the
                // standard through S3, where index 3 is sent as 4 and comes back as 04.
                h.StartOnline("1=232-STSi/V4.0");
                Assert.Equal(TunerType.STSi4, TunerManager.GetTunerType(1));
                Choose(h, "ddlstChannelPlan", 5);
                Assert.True(h.Sent(">1S0=5"));
                Assert.True(h.Pump(() => h.Control<ComboBox>("ddlstChannelPlan").SelectedIndex == 5 && Harness.Tuner(1).SStatus.ChannelPlan.Value == "5"));
                Choose(h, "ddlstStandard", 3);
                Assert.True(h.Sent(">1S3=4"));
                Assert.True(h.Pump(() => Harness.Tuner(1).SStatus.TvStandard.Value == "04"));
            }
        }

        [Fact]
        public void PresetsAndSearchOnAnStsi6()
        {
            using (Harness h = new Harness())
            {
                // An identity with no version gives STSi6, whose frequency label starts at 61.250
                // and moves to 67.250 after one search step.
                h.StartOnline("1=232-STSi");
                Assert.Equal(TunerType.STSi6, TunerManager.GetTunerType(1));
                Assert.True(h.Pump(() => h.Control<Label>("lblFrequency").Text == "61.250"));
                h.Click("btnSearchUp");
                Assert.True(h.Sent(">1T]"));
                Assert.True(h.Pump(() => h.Control<Label>("lblFrequency").Text == "67.250"));
                // The label is set directly so that Store Preset takes channel 9 from it.
                h.Control<Label>("lblChannel").Text = "9";
                h.Click("btnStorePreset");
                Assert.True(h.Sent(">1TS=9"));
                // Storing sets the tune ring flag and fills channel slot 9. Deleting clears only
                // channel 9 and leaves channel 4 in place.
                Assert.True(h.Pump(() => TunerManager.TunerHasTuneRing(1) && Harness.Tuner(1).Channels[9] != null));
                h.Click("btnDeletePreset");
                Assert.True(h.Sent(">1TE=9"));
                Assert.True(h.Pump(() => Harness.Tuner(1).Channels[9] == null && Harness.Tuner(1).Channels[4] != null));
            }
        }
    
        [Fact]
        public void AtscKeypadTakesMinorChannelsAndTimesOut()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-ATSC");
                // Keypad presses build 7-2 in the label before anything is sent. Enter then sends
                // it, and the minor channel is stored as 002.
                h.Click("btnSeven");
                h.Click("btnHyphen");
                h.Click("btnTwo");
                Assert.Equal("7-2", h.Control<Label>("lblChannel").Text);
                h.Click("btnEnter");
                Assert.True(h.Pump(() => h.Control<Label>("lblChannel").Text == "7-2" && Harness.Tuner(1).TStatus.MinorChannel.Value == "002"));
                Assert.Contains(">1KK=99", h.StandIn.Received);

                h.Click("btnFour");
                Assert.Equal("4", h.Control<Label>("lblChannel").Text);
                h.StandIn.Clear();
                Assert.True(h.Sent(">1ST"));
                Assert.True(h.Pump(() => h.Control<Label>("lblChannel").Text == "7-2"));
            }
        }
    }
}
