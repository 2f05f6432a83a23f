/*
 * Drives the main window's Control and Setup tabs through a Harness and checks both the commands
 * that reach the tuners and the window state after the answers are processed. Each test builds its
 * own Harness in a using block, so the window and the units it started are disposed even when an
 * assert fails. StartOnline starts units from number=type strings. Click, Press and Release act on
 * controls named as in the form. Sent and Pump wait, with an optional timeout in milliseconds, for
 * a command or a condition and return whether it came in time. Control and Field look controls and
 * form fields up by name, so renaming them in the form breaks these tests.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZalbeTra.TunerHelper;

namespace TunerHelper.Tests
{
    // The Control tab and the Setup tab's audio and mode controls.
    public class ControlTests
    {
        /// <summary>
        /// Power toggles with XT, External AV tunes 126 and then goes back to 003, the volume steps
        /// and mutes, and keypad digits are confirmed with Enter.
        /// </summary>
        [Fact]
        public void ControlTabDrivesALiveTuner()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS");
                h.Click("btnPower");
                Assert.True(h.Sent(">1XT"));
                // Pump, not a direct assert: the power state and the button image change only
                // after the tuner's answer has been read and processed.
                Assert.True(h.Pump(() => !TunerManager.TunerPoweredOn(1)));
                Assert.True(h.Pump(() => h.Control<Button>("btnPower").ImageList == h.Field<ImageList>("ImageListLargeA")));

                // The first press tunes channel 126 and swaps to image list B. The second press
                // returns to 003, the channel tuned before, and the label drops the leading zeros.
                h.Click("btnExtAV");
                Assert.True(h.Sent(">1TC=126"));
                Assert.True(h.Pump(() => h.Control<Button>("btnExtAV").ImageList == h.Field<ImageList>("ImageListLargeB")));
                h.Click("btnExtAV");
                Assert.True(h.Sent(">1TC=003"));
                Assert.True(h.Pump(() => h.Control<Label>("lblChannel").Text == "3" && Harness.Tuner(1).TStatus.Channel.Value == "003"));

                h.Click("btnVolUp");
                // One step up from the starting volume of 40, which FindsTunersAndShowsTheFirst
                // expects, gives 41.
                Assert.True(h.Pump(() => h.Control<TrackBar>("tbarVolume").Value == 41));
                h.Click("btnVolMute");
                Assert.True(h.Pump(() => h.Control<Button>("btnVolMute").ImageList == h.Field<ImageList>("ImageListSmallB")));

                // The digits only change the label at first. Enter then sends KC, and the tuner's
                // channel becomes 012 only after that answer is processed.
                h.Click("btnOne");
                h.Click("btnTwo");
                Assert.Equal("12", h.Control<Label>("lblChannel").Text);
                h.Click("btnEnter");
                Assert.True(h.Sent(">1KC"));
                Assert.True(h.Pump(() => Harness.Tuner(1).TStatus.Channel.Value == "012"));
                // The digits also go out one by one as KC= commands before KC, so the first digit
                // must appear in Received as KC=1.
                Assert.Contains(">1KC=1", h.StandIn.Received);
            }
        }

        /// <summary>
        /// A file tuner, number 0, has no link to answer, so the keypad writes its channel at once
        /// and the display keeps forms a live tuner would pad.
        /// </summary>
        [Fact]
        public void KeypadChangesTheFileTunersChannel()
        {
            using (Harness h = new Harness())
            {
                h.WriteConfig("RS232", 0);
                string tnr = Path.Combine(h.Dir, "mta.tnr");
                // The file sets channel 5 and has no VLVL line, and the asserts below expect the
                // volume bar at 0.
                File.WriteAllText(tnr, "IsType=1\nAVM=U\nPCH=5\nAMT=U\n");
                h.Start();
                h.FileName = tnr;
                h.Menu("miOpenFile").PerformClick();
                Assert.Equal(0, TunerManager.GetActiveTuner());
                Assert.Equal("5", h.Control<Label>("lblChannel").Text);
                Assert.Equal(0, h.Control<TrackBar>("tbarVolume").Value);
                h.Click("btnOne");
                h.Click("btnTwo");
                // No Enter and no round trip: after two digits the file tuner already stores "12",
                // unpadded.
                Assert.Equal("12", Harness.Tuner(0).TStatus.Channel.Value);

                // an ATSC file: channel 0 and minor channel 0 stay in the display
                string atsc = Path.Combine(h.Dir, "atsc.tnr");
                File.WriteAllText(atsc, "IsType=6\nAVM=U\nPCH=0\n");
                h.FileName = atsc;
                h.Menu("miOpenFile").PerformClick();
                Assert.Equal("0", h.Control<Label>("lblChannel").Text);
                // Seven, hyphen and zero make the major-minor entry that is read back as 7-0.
                h.Click("btnSeven");
                h.Click("btnHyphen");
                h.Click("btnZero");
                // the dial times out and the display is read back from the file tuner
                Assert.True(h.Pump(() => !h.Field<Timer>("keyPadTimer").Enabled));
                Assert.Equal("7-0", h.Control<Label>("lblChannel").Text);
            }
        }

        /// <summary>
        /// Bass, treble, lockout, audio mode and the Q settings each send one set command and
        /// follow the tuner's answer.
        /// </summary>
        [Fact]
        public void SetupTabSendsAudioAndModeSettings()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS");
                // Press and Release are separate because the bass button acts while held. The
                // first step sends S8=9, and the later check accepts any bass of 9 or more.
                h.Press("btnBassUp");
                Assert.True(h.Sent(">1S8=9"));
                h.Release("btnBassUp");
                // Setting Value alone sends nothing. S9=6 goes out only when the track bar is
                // released.
                h.Control<TrackBar>("tbarTreble").Value = 6;
                h.Release("tbarTreble");
                Assert.True(h.Sent(">1S9=6"));
                // Treble mute sends S9=4, and the track bar then follows the answer back to 4
                // without being moved.
                h.Click("btnTrebleMute");
                Assert.True(h.Sent(">1S9=4"));
                Assert.True(h.Pump(() => h.Control<TrackBar>("tbarTreble").Value == 4 && h.Control<TrackBar>("tbarBass").Value >= 9));

                // btnUnlocked sends lockout 7, and the lockout field reads 7 once the S line is
                // processed.
                h.Click("btnUnlocked");
                Assert.True(h.Sent(">1S4=7"));
                Assert.True(h.Pump(() => Harness.Tuner(1).SStatus.Lockout.Value == "7"));
                h.Click("btnMono");
                Assert.True(h.Sent(">1S7=0"));
                // btnNumber sets Q4 through TM=2. btnAVStatus and btnVDetect set Q3 and Q2 to 3
                // with the Q commands.
                h.Click("btnNumber");
                Assert.True(h.Sent(">1TM=2"));
                Assert.True(h.Pump(() => Harness.Tuner(1).QStatus.Q4.Value == "2"));
                h.Click("btnAVStatus");
                Assert.True(h.Sent(">1Q3=3"));
                h.Click("btnVDetect");
                Assert.True(h.Sent(">1Q2=3"));
                // btnMono switches to image list B only after the S7=0 answer has been processed,
                // so this is polled.
                Assert.True(h.Pump(() => h.Control<Button>("btnMono").ImageList == h.Field<ImageList>("ImageListLargeB")));
            }
        }

        [Fact]
        public void FactoryResetAsksAndSendsZ()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS");
                // Answer is the result the harness gives the next dialog. With Cancel, the
                // confirmation text is still recorded in Dialogs, but no Z! may arrive within 500
                // ms.
                h.Answer = DialogResult.Cancel;
                h.Click("btnReset");
                Assert.Contains(h.Dialogs, d => d.StartsWith("Reset: This will reset"));
                Assert.False(h.Sent(">1Z!", 500));
                h.Answer = DialogResult.OK;
                h.Click("btnReset");
                Assert.True(h.Sent(">1Z!"));
                // After OK, Z! is sent, and the test allows 10 seconds until tuner 1 is the active
                // tuner.
                Assert.True(h.Pump(() => TunerManager.GetActiveTuner() == 1, 10000));
            }
        }
    }
}
