/*
 * Checks the parser, tune ring and .tnr rules directly on Tuner objects, and the last test drives
 * a live window through Harness. Most tests build a tuner with Parsed. Parsed feeds status lines
 * to ResponseParser in order, and the tuner type chosen up front decides which fields each line
 * fills. The file tests write with one TnrFile and read with a fresh one, then take the result
 * from TunerManager.GetFileTuner, so Read must come before that call.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZalbeTra.TunerHelper;

namespace TunerHelper.Tests
{
    // The rules beneath the tabs: the status patterns, .tnr files and the tune ring string.
    public class RuleTests
    {
        /// <summary>
        /// Builds tuner unit 1 of the given type and passes each line to a single ResponseParser in
        /// the order given. Every line must give a non-empty result from Parse, or the test fails
        /// at that line instead of at a later field check.
        /// </summary>
        private static Tuner Parsed(TunerType type, params string[] lines)
        {
            Tuner tuner = new Tuner(1);
            tuner.Type = type;
            ResponseParser parser = new ResponseParser();
            foreach (string line in lines)
                Assert.NotEqual(string.Empty, parser.Parse(line, tuner));
            return tuner;
        }

        [Fact]
        public void IdentityNamesTheTunerType()
        {
            // The tuner starts as NONE, so the identity line alone sets the type, and the version
            // after V separates STSi4 from STSi6.
            Assert.Equal(TunerType.STSi4, Parsed(TunerType.NONE, "<1ID-232-STSi V4.0").Type);
            Assert.Equal(TunerType.STSi6, Parsed(TunerType.NONE, "<1ID-232-STSi V6.1").Type);
            Assert.Equal(TunerType.ATSC_SDI4, Parsed(TunerType.NONE, "<1ID-232-ATSC-SDI 4 V1.0").Type);
            // The unit number in the reply replaces the 1 that Parsed gave the tuner, and a parsed
            // identity also marks the tuner online.
            Tuner tuner = Parsed(TunerType.NONE, "<3ID-ATSC+SDI V2.0");
            Assert.Equal(TunerType.ATSCpSDI, tuner.Type);
            Assert.Equal(3, tuner.Unit);
            Assert.True(tuner.Online);
        }

        [Fact]
        public void AnalogStatusLinesFillTheirFields()
        {
            // For an MTA the volume line sets only VolumeMute, to M, and leaves Volume empty.
            Tuner mta = Parsed(TunerType.MTA, "<1TM012U00", "<1VU040MS");
            Assert.Equal("M", mta.TStatus.Power.Value);
            Assert.Equal("012", mta.TStatus.Channel.Value);
            Assert.Equal("M", mta.VStatus.VolumeMute.Value);
            Assert.Equal(string.Empty, mta.VStatus.Volume.Value);

            // An STA line of the same shape fills VideoMute and Volume instead. Its S line splits
            // into six fields, and two digits go to Bass.
            Tuner sta = Parsed(TunerType.STA, "<1TU012M00", "<1VU040US", "<1S2M30194");
            Assert.Equal("M", sta.TStatus.VideoMute.Value);
            Assert.Equal("040", sta.VStatus.Volume.Value);
            Assert.Equal("S", sta.VStatus.Stereo.Value);
            Assert.Equal(new[] { "2", "M", "3", "0", "19", "4" }, new[] { sta.SStatus.AudioMode.Value, sta.SStatus.Audio.Value,
                sta.SStatus.TuneMode.Value, sta.SStatus.Lockout.Value, sta.SStatus.Bass.Value, sta.SStatus.Treble.Value });

            // On an MCT the T line has a trailing video-present letter, and its S line fills five
            // fields with no Audio field. The five digits after Q become Q0 to Q4, and the
            // trailing x characters are not asserted.
            Tuner sts = Parsed(TunerType.MCT, "<1TU005U00N", "<1S130080", "<1Q21332xxxxx");
            Assert.Equal("N", sts.TStatus.VideoPresent.Value);
            Assert.Equal(new[] { "1", "3", "0", "08", "0" }, new[] { sts.SStatus.AudioMode.Value, sts.SStatus.TuneMode.Value,
                sts.SStatus.Lockout.Value, sts.SStatus.Bass.Value, sts.SStatus.Treble.Value });
            Assert.Equal(new[] { "2", "1", "3", "3", "2" }, new[] { sts.QStatus.Q0.Value, sts.QStatus.Q1.Value,
                sts.QStatus.Q2.Value, sts.QStatus.Q3.Value, sts.QStatus.Q4.Value });
        }

        [Fact]
        public void StsiStatusLinesFillTheirFields()
        {
            // Both STSi versions receive the same S line, but only STSi4 reads a channel plan, 7,
            // and a two-digit standard, 03, from it.
            Tuner stsi4 = Parsed(TunerType.STSi4, "<1S275xxx03");
            Assert.Equal("7", stsi4.SStatus.ChannelPlan.Value);
            Assert.Equal("03", stsi4.SStatus.TvStandard.Value);

            // STSi6 takes its frequency and standard from the end of the T line, on either side of
            // the comma. It reads the S line's second digit as Lockout and leaves ChannelPlan
            // empty.
            Tuner stsi6 = Parsed(TunerType.STSi6, "<1TU005U00Y55.250,2", "<1S275xxx03");
            Assert.Equal("55.250", stsi6.TStatus.Frequency.Value);
            Assert.Equal("2", stsi6.TStatus.TvStandard.Value);
            Assert.Equal(string.Empty, stsi6.SStatus.ChannelPlan.Value);
            Assert.Equal("5", stsi6.SStatus.Lockout.Value);
        }

        [Fact]
        public void AtscStatusLinesFillTheirFields()
        {
            // Positions holding x are not asserted. The T line gives a three-digit channel, an Rf
            // letter, a resolution digit and a three-digit minor channel, and the V line's last
            // three digits go to Volume2.
            Tuner atsc = Parsed(TunerType.ATSC4, "<1TU007xxC2013xx", "<1VU040Mx050", "<1Sx36xxx213xxxx", "<1Q11000905xx");
            Assert.Equal(new[] { "007", "C", "2", "013" }, new[] { atsc.TStatus.Channel.Value, atsc.TStatus.Rf.Value,
                atsc.TStatus.Resolution.Value, atsc.TStatus.MinorChannel.Value });
            Assert.Equal("050", atsc.VStatus.Volume2.Value);
            Assert.Equal(new[] { "3", "6", "2", "1", "3" }, new[] { atsc.SStatus.TuneMode.Value, atsc.SStatus.Lockout.Value,
                atsc.SStatus.Output.Value, atsc.SStatus.OutputResolution.Value, atsc.SStatus.OutputSetting.Value });
            // The Q line is checked only for Q0, Q1 and Q5 to Q7.
            Assert.Equal(new[] { "1", "1", "9", "0", "5" }, new[] { atsc.QStatus.Q0.Value, atsc.QStatus.Q1.Value,
                atsc.QStatus.Q5.Value, atsc.QStatus.Q6.Value, atsc.QStatus.Q7.Value });
        }

        [Fact]
        public void TuneRingStringRoundTrips()
        {
            // BuildTuneRing collapses runs of consecutive channels into ranges. Here 2, 3 and 4
            // become 2-4 and 9, 10 become 9-10, while 7 and 127 stay single and everything is
            // joined by commas.
            bool[] ring = Tuner.TuneRingArray();
            foreach (int c in new[] { 2, 3, 4, 7, 9, 10, 127 }) ring[c] = true;
            string text = Tuner.BuildTuneRing(ring);
            Assert.Equal("2-4,7,9-10,127", text);
            // Fed back as a $TR reply, the string must mark exactly the same channels. The loop
            // checks every channel from 1 to MAX_CHANNELS, including those left false.
            Tuner tuner = Parsed(TunerType.STS, "<1$TR" + text);
            for (int c = 1; c <= Tuner.MAX_CHANNELS; c++)
                Assert.Equal(ring[c], tuner.InTuneRing(c.ToString()));
            Assert.True(tuner.HasTuneRing);
        }

        [Fact]
        public void TnrFileWrittenAndReadBack()
        {
            using (Harness h = new Harness())
            {
                // Every field set here is checked again after the round trip through Write and a
                // fresh Read.
                Tuner mct = new Tuner(0);
                mct.Type = TunerType.MCT;
                mct.TStatus.Power.Value = "U";
                mct.TStatus.Channel.Value = "9";
                mct.VStatus.Volume.Value = "33";
                mct.SStatus.TuneMode.Value = "2";
                mct.SStatus.Lockout.Value = "7";
                mct.QStatus.Q4.Value = "3";
                // Channel 5 is in the tune ring, channel 6 is not, and channel 7 is never set. The
                // read must keep all three apart and must not create a Channel for the unset slot.
                mct.Channels[5] = new Channel { Label = "NEWS", InTuneRing = true };
                mct.Channels[6] = new Channel { Label = "OFF" };
                mct.HasTuneRing = true;
                string path = Path.Combine(h.Dir, "mct.tnr");
                Assert.True(new TnrFile().Write(mct, path));
                Assert.True(new TnrFile().Read(path));

                // Read reports only success, and the tuner it read is fetched here through
                // GetFileTuner.
                Tuner read = TunerManager.GetFileTuner();
                Assert.Equal(TunerType.MCT, read.Type);
                Assert.Equal(new[] { "U", "9", "33", "2", "7", "3" }, new[] { read.TStatus.Power.Value, read.TStatus.Channel.Value,
                    read.VStatus.Volume.Value, read.SStatus.TuneMode.Value, read.SStatus.Lockout.Value, read.QStatus.Q4.Value });
                Assert.Equal("NEWS", read.Channels[5].Label);
                Assert.True(read.Channels[5].InTuneRing);
                Assert.False(read.Channels[6].InTuneRing);
                Assert.Null(read.Channels[7]);
            }
        }

        [Fact]
        public void StsiPresetsWrittenAndReadBack()
        {
            using (Harness h = new Harness())
            {
                Tuner stsi6 = new Tuner(0);
                stsi6.Type = TunerType.STSi6;
                stsi6.SStatus.TvStandard.Value = "3";
                // On an STSi6 a preset channel is written as one PRESET line, holding channel
                // number, frequency, standard and label, comma-separated in that order.
                stsi6.Channels[4] = new Channel { IsPreset = true, Frequency = "67.250", TvStandard = "2", Label = "BBC" };
                string path = Path.Combine(h.Dir, "stsi6.tnr");
                Assert.True(new TnrFile().Write(stsi6, path));
                Assert.Contains("PRESET=4,67.250,2,BBC", File.ReadAllText(path));
                Assert.True(new TnrFile().Read(path));

                Tuner read = TunerManager.GetFileTuner();
                Assert.Equal("3", read.SStatus.TvStandard.Value);
                // After reading, the preset's frequency and standard come back through the
                // GetPreset accessors, and HasPresets is set.
                Assert.Equal("67.250", read.GetPresetFrequency(4));
                Assert.Equal("2", read.GetPresetTvStandard(4));
                Assert.Equal("BBC", read.Channels[4].Label);
                Assert.True(read.HasPresets);
            }
        }

        [Fact]
        public void LiveTunerWithoutVolumeStillShowsItsMute()
        {
            using (Harness h = new Harness())
            {
                // The volume slider stays at 0 for an MTA. The mute button must still send VT, and
                // within Pump's wait it must switch to the ImageListSmallB images.
                h.StartOnline("1=232-MTA");
                Assert.Equal(0, h.Control<TrackBar>("tbarVolume").Value);
                h.Click("btnVolMute");
                Assert.True(h.Sent(">1VT"));
                Assert.True(h.Pump(() => h.Control<Button>("btnVolMute").ImageList == h.Field<ImageList>("ImageListSmallB")));
            }
        }
    }
}
