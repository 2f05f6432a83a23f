/*
 * Matches each line received from a tuner against a fixed, ordered table of regular expressions
 * and passes the first match to a static callback. The callback copies the captured groups into
 * the given Tuner's status objects or channel table. Parse is the only public entry point, and the
 * regexes, delegates and handler table are static, so every ResponseParser instance shares them.
 * Each callback chooses which groups to read from the tuner's current Type, not from which pattern
 * matched, so type-specific fields are read only once ParseId has set a Type the callback
 * recognises. Callbacks return a short tag naming the response kind, and an empty string means the
 * response was not handled.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalbeTra.TunerHelper {
    /// <summary>Regular expressions and callbacks for all possible tuner responses</summary>
    public class ResponseParser {
        /// <summary>
        /// Every pattern starts with '&lt;' and a unit digit 1 to 9 as group 1, and is anchored at
        /// both ends, so the whole response must match. Here group 2 is the type name and group 3
        /// the version starting with V, e.g. "&lt;3ID-XYZ V1.2" gives unit 3, type XYZ, version
        /// V1.2.
        /// </summary>
        private const string ID_PATTERN = "^<([1-9])ID-(\\S+) (V\\S+)$";
        /// <summary>
        /// Covers type names ending in a space and 4, which ID_PATTERN cannot match because its
        /// type group stops at the first space and the text after that space must start with V.
        /// </summary>
        private const string ID_4_PATTERN = "^<([1-9])ID-(\\S+ 4) (V\\S+)$";
        /// <summary>
        /// Group 2 is power, 3 the channel digits and 4 video mute; the two trailing characters are
        /// matched but not captured, e.g. "&lt;1TU12M01" gives channel 12, mute M.
        /// </summary>
        private const string MTA_STA_T_PATTERN = "^<([1-9])T([U|M])(\\d+)([U|M])..$";
        /// <summary>
        /// Same as the previous pattern plus one N or Y character, captured as group 5 and read as
        /// video present; the end anchor tells the two apart by length.
        /// </summary>
        private const string STS_STSiV4_T_PATTERN = "^<([1-9])T([U|M])(\\d+)([U|M])..([N|Y])$";
        /// <summary>
        /// Adds a decimal frequency as group 6 and a number after the comma as group 7, e.g.
        /// "&lt;2TU45U01Y55.250,0" gives channel 45, video present Y, frequency 55.250, TV standard
        /// 0.
        /// </summary>
        private const string STSiV6_T_PATTERN = 
            "^<([1-9])T([U|M])(\\d+)([U|M])..([N|Y])(\\d+\\.\\d+),(\\d+)$";
        /// <summary>
        /// Channel is exactly three digits, then group 4 is the RF letter, 5 the resolution and 6 a
        /// three-digit minor channel, e.g. "&lt;1TM007xxA1003xx" gives channel 007, RF A,
        /// resolution 1, minor 003.
        /// </summary>
        private const string ATSC_T_PATTERN = 
            "^<([1-9])T([U|M])(\\d\\d\\d)..([A|C])([0|1|2|3|N])(\\d\\d\\d)..$";
        /// <summary>
        /// Example "&lt;1VU25MS": unit 1, power U, volume 25, mute M, stereo S.
        /// </summary>
        private const string V_PATTERN = "^<([1-9])V([U|M])(\\d+)([U|M])([S|M])$";
        /// <summary>
        /// One uncaptured character separates mute from a second number, captured as group 5 and
        /// stored as Volume2.
        /// </summary>
        private const string ATSC_V_PATTERN = "^<([1-9])V([U|M])(\\d+)([U|M]).(\\d+)$";
        /// <summary>
        /// Group order follows the STA branch of ParseSStatus: audio mode, audio, tune mode,
        /// lockout, two-digit bass, treble.
        /// </summary>
        private const string STA_S_PATTERN = "^<([1-9])S([0-3])([S|M])([0-3])(\\d)(\\d\\d)([0-8])$";
        /// <summary>
        /// Like the STA pattern without the audio group, so every later field sits one group lower.
        /// </summary>
        private const string STS_S_PATTERN = "^<([1-9])S([0-3])([0-3])(\\d)(\\d\\d)([0-8])$";
        /// <summary>
        /// Three uncaptured characters lie between group 4 and the final value 01 to 08, which
        /// ParseSStatus stores as TV Standard.
        /// </summary>
        private const string STSi_S_PATTERN = "^<([1-9])S([0-3])([0-7])(\\d)...(0[1-8])$";
        /// <summary>
        /// The character after S and the four trailing characters are not captured; groups 2 to 6
        /// are tune mode, lockout, output, output resolution and output setting.
        /// </summary>
        private const string ATSC_S_PATTERN = "^<([1-9])S.([0-4])([0-7])...([0|2])([0-3])([0-3])....$";
        /// <summary>
        /// The last five characters must be the letter x, in either case because of IgnoreCase;
        /// groups 2 to 6 become Q0 to Q4.
        /// </summary>
        private const string Q_PATTERN = "^<([1-9])Q([0-2])([1-8])([0-3])([0-3])([0-3])xxxxx$";
        /// <summary>
        /// Captures nine groups, of which ParseQStatus for ATSC types reads only 2, 3, 7, 8 and 9.
        /// </summary>
        private const string ATSC_Q_PATTERN = 
            "^<([1-9])Q([0-2])([1-8])([0-3])([0-3])([0-3])([0|9])(\\d)([1-6])xx$";
        /// <summary>
        /// Group 2 is the entire channel list after the literal $TR, split up by ParseRChannels.
        /// </summary>
        private const string R_PATTERN = "^<([1-9])\\$TR(.*)$";
        /// <summary>
        /// Groups are channel number, decimal frequency, TV standard and then the rest of the line
        /// as label, so a label may itself contain commas.
        /// </summary>
        private const string G_PATTERN = "^<([1-9])\\$TG(\\d+),(\\d+\\.\\d+),(\\d+),(.*)$";
        /// <summary>
        /// Group 2 is the channel number and group 3 the rest of the line as label.
        /// </summary>
        private const string N_PATTERN = "^<([1-9])\\$TN(\\d+),(.*)$";
        /// <summary>
        /// A callback gets the successful match and the tuner to update, and returns the response
        /// tag or an empty string when it did not handle the response.
        /// </summary>
        public delegate string ResponseDelegate(Match match, Tuner tuner);
        /// <summary>
        /// Created once and shared by all instances; IgnoreCase lets letters such as ID, U/M and
        /// N/Y arrive in either case.
        /// </summary>
        private static Regex _idRegex = new Regex(ID_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _id4Regex = new Regex(ID_4_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _mtaStaTRegex = new Regex(MTA_STA_T_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _stsStsi4TRegex = new Regex(STS_STSiV4_T_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _stsi6TRegex = new Regex(STSiV6_T_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _atscTRegex = new Regex(ATSC_T_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _vRegex = new Regex(V_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _atscVRegex = new Regex(ATSC_V_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _staSRegex = new Regex(STA_S_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _stsSRegex = new Regex(STS_S_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _stsiSRegex = new Regex(STSi_S_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _atscSRegex = new Regex(ATSC_S_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _qRegex = new Regex(Q_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _atscQRegex = new Regex(ATSC_Q_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _rRegex = new Regex(R_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _gRegex = new Regex(G_PATTERN, RegexOptions.IgnoreCase);
        private static Regex _nRegex = new Regex(N_PATTERN, RegexOptions.IgnoreCase);

        /// <summary>
        /// Both ID patterns go to ParseId.
        /// </summary>
        private static ResponseDelegate _idCallback = new ResponseDelegate(ParseId);
        private static ResponseDelegate _id4Callback = new ResponseDelegate(ParseId);
        /// <summary>
        /// The four T patterns share this callback, as do the two V, four S and two Q patterns
        /// below.
        /// </summary>
        private static ResponseDelegate _tCallback = new ResponseDelegate(ParseTStatus);
        private static ResponseDelegate _vCallback = new ResponseDelegate(ParseVStatus);
        private static ResponseDelegate _sCallback = new ResponseDelegate(ParseSStatus);
        private static ResponseDelegate _qCallback = new ResponseDelegate(ParseQStatus);
        private static ResponseDelegate _rCallback = new ResponseDelegate(ParseRChannels);
        private static ResponseDelegate _gCallback = new ResponseDelegate(ParseGPresets);
        private static ResponseDelegate _nCallback = new ResponseDelegate(ParseNLabels);

        /// <summary>
        /// Parse searches in this order and the first successful match wins, so a response fitting
        /// several patterns goes to the earliest entry. For T, V, S and Q the pattern only decides
        /// that the callback runs; the callback then reads groups by tuner type.
        /// </summary>
        private static RegexHandler[] _regexArray = new RegexHandler[] {
            new RegexHandler(_idRegex, _idCallback), new RegexHandler(_id4Regex, _id4Callback),
            new RegexHandler(_mtaStaTRegex, _tCallback), new RegexHandler(_stsStsi4TRegex, _tCallback),
            new RegexHandler(_stsi6TRegex, _tCallback), new RegexHandler(_atscTRegex, _tCallback),
            new RegexHandler(_vRegex, _vCallback), new RegexHandler(_atscVRegex, _vCallback),
            new RegexHandler(_staSRegex, _sCallback), new RegexHandler(_stsSRegex, _sCallback), 
            new RegexHandler(_stsiSRegex, _sCallback), new RegexHandler(_atscSRegex, _sCallback), 
            new RegexHandler(_qRegex, _qCallback), new RegexHandler(_atscQRegex, _qCallback), 
            new RegexHandler(_rRegex, _rCallback), new RegexHandler(_gRegex, _gCallback), 
            new RegexHandler(_nRegex, _nCallback)
        };

        /// <summary>
        /// Holds no state; all parsing data is static.
        /// </summary>
        public ResponseParser() {
        }

        /// <summary>
        /// Returns the callback's tag, or an empty string for a null or empty response, a null
        /// tuner, or no matching pattern.
        /// </summary>
        public string Parse(string response, Tuner tuner) {
            string result = String.Empty;
            if ((response == null) || (response == String.Empty) || (_regexArray == null) || 
                (tuner == null))
                return result;
            // An exception from matching or from a callback is logged, and the loop moves on to
            // the next pattern because break is reached only after the callback returns. Fields
            // set before the throw stay set. Reading a group number the matched pattern lacks
            // yields an empty Captures collection, so Captures[0] throws and lands in this catch.
            for(int i = 0; i < _regexArray.Length; i++) {
                try {
                    RegexHandler rh = _regexArray[i];
                    Match match = rh.Regex.Match(response);
                    if (match.Success) {
                        result = rh.Callback(match, tuner);
                        break;
                    }
                } catch (Exception ex) {
                    THForm.Debug("ResponseParser.Parse() error parsing " + response + "; type " +
                        tuner.Type.ToString() + " " + ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the tuner's identity from an ID response and derives its TunerType from type name
        /// and version through Utilities.ToTunerType.
        /// </summary>
        private static string ParseId(Match match, Tuner tuner) {
            Group group = match.Groups[0]; // entire response
            string s = group.Captures[0].ToString();
            tuner.IdString = s;
            group = match.Groups[1]; // unit
            // E.g. unit "3" gives Name "Tuner 3".
            tuner.Name = "Tuner " + group.Captures[0].ToString();
            tuner.Unit = Utilities.ToNumber(group.Captures[0].ToString());
            group = match.Groups[2]; // TypeName
            tuner.TypeName = group.Captures[0].ToString();
            group = match.Groups[3]; // Version
            tuner.Version = group.Captures[0].ToString();
            TunerType type = Utilities.ToTunerType(tuner.TypeName, tuner.Version);
            // A known type differing from an already known type resets every tuner. In that case
            // the tuner is not marked online and the response counts as unhandled. A NONE
            // result from either side never overwrites or triggers a reset.
            if ((type != TunerType.NONE) && (tuner.Type != TunerType.NONE) && 
                (tuner.Type != type)) {
                // tuner type has changed (e.g. STSi4 to MCT): reset
                TunerManager.Reset(true); // true = from network
                return string.Empty;
            }
            // Even when the type stays unknown, the tuner is still marked online and timestamped
            // below.
            if (type != TunerType.NONE)
                tuner.Type = type;
            tuner.Online = true;
            // IdResponse records the local time of the latest accepted ID response.
            tuner.IdResponse = DateTime.Now;
            return "ID";
        }

        /// <summary>
        /// Stores unit, power and channel for every tuner type, then the fields of that type; the
        /// channel goes through tuner.SetNewChannel rather than into TStatus.
        /// </summary>
        private static string ParseTStatus(Match match, Tuner tuner) {
            if ((tuner == null) || (tuner.TStatus == null)) return string.Empty;
            TStatus ts = tuner.TStatus;
            Group group = match.Groups[1]; // unit
            ts.Unit = group.Captures[0].ToString();
            group = match.Groups[2]; // power
            ts.Power.Value = group.Captures[0].ToString();
            group = match.Groups[3]; // channel
            tuner.SetNewChannel(group.Captures[0].ToString());
            // STA reads only video mute; its pattern has no group 5.
            if (tuner.Type == TunerType.STA) {
                group = match.Groups[4]; // video mute
                ts.VideoMute.Value = group.Captures[0].ToString();
            }
            else if ((tuner.Type == TunerType.STS) || (tuner.Type == TunerType.STSi4) ||
                (tuner.Type == TunerType.MCT)) {
                // These types also read video present from group 5, which the STS/STSi4 and STSi6
                // patterns capture.
                group = match.Groups[4]; // video mute
                ts.VideoMute.Value = group.Captures[0].ToString();
                group = match.Groups[5]; // video present
                ts.VideoPresent.Value = group.Captures[0].ToString();
            }
            else if (tuner.Type == TunerType.STSi6) {
                // Groups 6 and 7, frequency and TV standard, exist only in the STSi6 pattern.
                group = match.Groups[4]; // video mute
                ts.VideoMute.Value = group.Captures[0].ToString();
                group = match.Groups[5]; // video present
                ts.VideoPresent.Value = group.Captures[0].ToString();
                group = match.Groups[6]; // frequency
                ts.Frequency.Value = group.Captures[0].ToString();
                group = match.Groups[7]; // TV Standard
                ts.TvStandard.Value = group.Captures[0].ToString();
            }
            else if (Tuner.IsAtsc(tuner.Type)) {
                // For ATSC the groups after the channel hold RF, resolution and minor channel
                // instead of mute flags.
                group = match.Groups[4]; // RF
                ts.Rf.Value = group.Captures[0].ToString();
                group = match.Groups[5]; // resolution
                ts.Resolution.Value = group.Captures[0].ToString();
                group = match.Groups[6]; // minor channel number
                ts.MinorChannel.Value = group.Captures[0].ToString();
            }
            return "ST";
        }

        /// <summary>
        /// Stores unit and power for every type, then picks the remaining groups by tuner type.
        /// </summary>
        private static string ParseVStatus(Match match, Tuner tuner) {
            if ((tuner == null) || (tuner.VStatus == null)) return string.Empty;
            VStatus vs = tuner.VStatus;
            Group group = match.Groups[1]; // unit
            vs.Unit = group.Captures[0].ToString();
            group = match.Groups[2]; // power
            vs.Power.Value = group.Captures[0].ToString();
            // MTA stores only mute from group 4 and leaves Volume unchanged.
            if (tuner.Type == TunerType.MTA) {
                group = match.Groups[4]; // mute
                vs.VolumeMute.Value = group.Captures[0].ToString();
            }
            else if (!Tuner.IsAtsc(tuner.Type)) {
                // These types expect V_PATTERN, whose group 5 is the stereo letter.
                group = match.Groups[3]; // volume
                vs.Volume.Value = group.Captures[0].ToString();
                group = match.Groups[4]; // mute
                vs.VolumeMute.Value = group.Captures[0].ToString();
                group = match.Groups[5]; // stereo
                vs.Stereo.Value = group.Captures[0].ToString();
            }
            else {
                // ATSC types expect ATSC_V_PATTERN, whose group 5 is a number stored as Volume2.
                group = match.Groups[3]; // volume
                vs.Volume.Value = group.Captures[0].ToString();
                group = match.Groups[4]; // mute
                vs.VolumeMute.Value = group.Captures[0].ToString();
                group = match.Groups[5]; // volume 2
                vs.Volume2.Value = group.Captures[0].ToString();
            }
            return "SV";
        }

        /// <summary>
        /// Group numbers differ per type because each S pattern leaves out different fields.
        /// </summary>
        private static string ParseSStatus(Match match, Tuner tuner) {
            if ((tuner == null) || (tuner.SStatus == null)) return string.Empty;
            SStatus ss = tuner.SStatus;
            Group group = match.Groups[1]; // unit
            ss.Unit = group.Captures[0].ToString();
            if (tuner.Type == TunerType.STA) {
                group = match.Groups[2]; // audio mode
                ss.AudioMode.Value = group.Captures[0].ToString();
                group = match.Groups[3]; // audio
                ss.Audio.Value = group.Captures[0].ToString();
                group = match.Groups[4]; // tune mode
                ss.TuneMode.Value = group.Captures[0].ToString();
                group = match.Groups[5]; // lockout
                ss.Lockout.Value = group.Captures[0].ToString();
                group = match.Groups[6]; // bass
                ss.Bass.Value = group.Captures[0].ToString();
                group = match.Groups[7]; // treble
                ss.Treble.Value = group.Captures[0].ToString();
            }
            else if ((tuner.Type == TunerType.STS) || (tuner.Type == TunerType.MCT)) {
                // STS and MCT have no audio group, so tune mode is group 3.
                group = match.Groups[2]; // audio mode
                ss.AudioMode.Value = group.Captures[0].ToString();
                group = match.Groups[3]; // tune mode
                ss.TuneMode.Value = group.Captures[0].ToString();
                group = match.Groups[4]; // lockout
                ss.Lockout.Value = group.Captures[0].ToString();
                group = match.Groups[5]; // bass
                ss.Bass.Value = group.Captures[0].ToString();
                group = match.Groups[6]; // treble
                ss.Treble.Value = group.Captures[0].ToString();
            }
            else if ((tuner.Type == TunerType.STSi4) || (tuner.Type == TunerType.STSi6)) {
                group = match.Groups[2]; // audio mode
                ss.AudioMode.Value = group.Captures[0].ToString();
                // Group 3 is channel plan only for STSi4; STSi6 skips it but reads the same later
                // groups.
                if (tuner.Type == TunerType.STSi4) {
                    group = match.Groups[3]; // channel plan
                    ss.ChannelPlan.Value = group.Captures[0].ToString();
                }
                group = match.Groups[4]; // lockout
                ss.Lockout.Value = group.Captures[0].ToString();
                // In the STSi pattern group 5 is the final value 01 to 08.
                group = match.Groups[5]; // TV Standard
                ss.TvStandard.Value = group.Captures[0].ToString();
            }
            else if (Tuner.IsAtsc(tuner.Type)) {
                group = match.Groups[2]; // tune mode
                ss.TuneMode.Value = group.Captures[0].ToString();
                group = match.Groups[3]; // lockout
                ss.Lockout.Value = group.Captures[0].ToString();
                group = match.Groups[4]; // output
                ss.Output.Value = group.Captures[0].ToString();
                group = match.Groups[5]; // output resolution
                ss.OutputResolution.Value = group.Captures[0].ToString();
                group = match.Groups[6]; // output setting
                ss.OutputSetting.Value = group.Captures[0].ToString();
            }
            return "SS";
        }

        private static string ParseQStatus(Match match, Tuner tuner) {
            if ((tuner == null) || (tuner.QStatus == null)) return string.Empty;
            QStatus qs = tuner.QStatus;
            Group group = match.Groups[1]; // unit
            qs.Unit = group.Captures[0].ToString();
            // These types map groups 2 to 6 directly onto Q0 to Q4.
            if ((tuner.Type == TunerType.STS) || (tuner.Type == TunerType.STSi4) || 
                (tuner.Type == TunerType.STSi6) || (tuner.Type == TunerType.MCT)) {
                group = match.Groups[2]; // Q0
                qs.Q0.Value = group.Captures[0].ToString();
                group = match.Groups[3]; // Q1
                qs.Q1.Value = group.Captures[0].ToString();
                group = match.Groups[4]; // Q2
                qs.Q2.Value = group.Captures[0].ToString();
                group = match.Groups[5]; // Q3
                qs.Q3.Value = group.Captures[0].ToString();
                group = match.Groups[6]; // Q4
                qs.Q4.Value = group.Captures[0].ToString();
            }
            else if (Tuner.IsAtsc(tuner.Type)) {
                // ATSC skips groups 4 to 6, so Q2 to Q4 keep whatever values they held.
                group = match.Groups[2]; // Q0
                qs.Q0.Value = group.Captures[0].ToString();
                group = match.Groups[3]; // Q1
                qs.Q1.Value = group.Captures[0].ToString();
                group = match.Groups[7]; // Q5
                qs.Q5.Value = group.Captures[0].ToString();
                group = match.Groups[8]; // Q6
                qs.Q6.Value = group.Captures[0].ToString();
                group = match.Groups[9]; // Q7
                qs.Q7.Value = group.Captures[0].ToString();
            }
            return "SQ";
        }

        /// <summary>
        /// Rebuilds the tune ring from a comma-separated list of single channels and inclusive
        /// ranges, marking each listed channel InTuneRing.
        /// </summary>
        private static string ParseRChannels(Match match, Tuner tuner) {
            if ((tuner == null) || (tuner.Channels == null)) return string.Empty;
            tuner.ClearChannels();
            Channel[] channels = tuner.Channels;
            Group group = match.Groups[2];
            string s = group.Captures[0].ToString(); // "$TR1-33,40-126"
            // E.g. "1-33,40-126" gives two chunks marking channels 1 to 33 and 40 to 126; a chunk
            // "5" marks only channel 5.
            string[] chunks = s.Split(',');
            int i, index;
            foreach(string chunk in chunks) {
                index = chunk.IndexOf('-');
                // Only the first hyphen splits the chunk, so "1-33" gives start 1 and end 33.
                if (index > -1) { // chunk is a range
                    string start = chunk.Substring(0, index);
                    string end = chunk.Substring(index + 1);
                    int iStart = Utilities.ToNumber(start);
                    int iEnd = Utilities.ToNumber(end);
                    // A range is applied only when neither end is -1, the start is not negative
                    // and the end is at most MAX_CHANNELS; a start above the end makes the loop
                    // run zero times.
                    if ((iStart > -1) && (iEnd != -1) && (iEnd <= Tuner.MAX_CHANNELS)) {
                        for (i = iStart; i <= iEnd; i++) {
                            // Missing Channel objects are created on demand so the flag has a
                            // target.
                            if (channels[i] == null)
                                channels[i] = new Channel();
                            channels[i].InTuneRing = true;
                        }
                    }
                }
                else { // no range
                    int j = Utilities.ToNumber(chunk);
                    // A single channel needs the same bounds as a range end.
                    if ((j > -1) && (j <= Tuner.MAX_CHANNELS)) {
                        if (channels[j] == null)
                            channels[j] = new Channel();
                        channels[j].InTuneRing = true;
                    }
                }
            }
            // After each ring update, labels and presets are flagged as not loaded.
            tuner.HasTuneRing = true;
            tuner.HasLabels = false;
            tuner.HasPresets = false;
            return "$R";
        }

        /// <summary>
        /// Stores one preset line, e.g. "$TG2,55.250,0,2-5_" sets channel 2's frequency to 55.250,
        /// TV standard to 0 and label to "2-5_".
        /// </summary>
        private static string ParseGPresets(Match match, Tuner tuner) {
            if ((tuner == null) || (tuner.Channels == null)) return string.Empty;
            Group group = match.Groups[2];
            string s = group.Captures[0].ToString(); // "2"
            int i = Utilities.ToNumber(s); // channel number
            // Channel 0 is rejected here, while ParseNLabels accepts it.
            if ((i < 1) || (i > Tuner.MAX_CHANNELS)) return string.Empty;
            Channel chan = tuner.Channels[i];
            if (chan == null) {
                chan = new Channel();
                tuner.Channels[i] = chan;
                // IsPreset is set only when this call creates the Channel; an existing Channel
                // keeps its flag.
                chan.IsPreset = true;
            }
            group = match.Groups[3];
            chan.Frequency = group.Captures[0].ToString(); // "55.250"
            group = match.Groups[4];
            chan.TvStandard = group.Captures[0].ToString(); // "0"
            group = match.Groups[5];
            chan.Label = group.Captures[0].ToString(); // "2-5_"
            // Completion is detected by channel number: when this line's channel equals
            // tuner.LastChannel(), preset loading is marked finished and labels are displayed for
            // the active tuner, whichever tuner this response came from.
            int last = tuner.LastChannel();
            if (i == last) { // last one
                tuner.GettingPresets = false;
                tuner.HasPresets = true;
                int currentTuner = TunerManager.GetActiveTuner();
                TunerManager.DisplayLabels(currentTuner);
            }
            return "$G";
        }

        /// <summary>
        /// Stores the label for one channel, e.g. "$TN2,2-5_" sets channel 2's label to "2-5_".
        /// </summary>
        private static string ParseNLabels(Match match, Tuner tuner) {
            if ((tuner == null) || (tuner.Channels == null)) return string.Empty;
            Group group = match.Groups[2];
            string s = group.Captures[0].ToString(); // "2"
            int i = Utilities.ToNumber(s); // channel number
            if ((i < 0) || (i > Tuner.MAX_CHANNELS)) return string.Empty;
            Channel chan = tuner.Channels[i];
            if (chan == null) {
                chan = new Channel();
                tuner.Channels[i] = chan;
            }
            group = match.Groups[3];
            chan.Label = group.Captures[0].ToString(); // "2-5_"
            int last = tuner.LastChannel();
            // As with presets, the line for the last channel ends label loading and refreshes the
            // display for the active tuner.
            if (i == last) { // last one
                tuner.GettingLabels = false;
                tuner.HasLabels = true;
                int currentTuner = TunerManager.GetActiveTuner();
                TunerManager.DisplayLabels(currentTuner);
            }
            return "$N";
        }
    }

    /// <summary>A Regex plus a callback method.</summary>
    public class RegexHandler {
        private Regex _regex;
        private ResponseParser.ResponseDelegate _callback;

        public Regex Regex { get { return _regex; } }
        public ResponseParser.ResponseDelegate Callback { get { return _callback; } }

        /// <summary>
        /// Pairs a pattern with the callback Parse runs when it matches; both are fixed at
        /// construction and exposed read-only.
        /// </summary>
        public RegexHandler(Regex regex, ResponseParser.ResponseDelegate callback) {
            _regex = regex;
            _callback = callback;
        }
    }
}
