/*
 * Models one tuner: its identity, four groups of status settings, and a table of channel slots
 * indexed by channel number from 0 to MAX_CHANNELS. File lines enter through ReadTnrLine, which
 * handles type, channel and preset lines itself and passes the rest to the T, V, S and Q status
 * objects in turn. WriteStatus and WriteChannelsAndLabels produce the matching lines. Only a tuner
 * with unit 0 may push its status and channels to another unit, as THForm.SendCmd commands.
 * SendForLabels and SendForPresets query a unit and set the Getting and Has flags that mark
 * progress.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace ZalbeTra.TunerHelper {
    public class Tuner
    {
        /// <summary>
        /// The slot array has MAX_CHANNELS + 1 entries, so a channel number indexes it directly.
        /// EXT_AV_CHANNEL is left out of PreviousChannel tracking, and MAX_PRESETS bounds the TE
        /// command.
        /// </summary>
        public const int MAX_CHANNELS = 127;
        public const int MAX_PRESETS = 125;
        public const int EXT_AV_CHANNEL = 126;
        public const int MAX_TREBLE = 8;
        public const int MAX_BASS = 19;
        public const int MUTE_TREBLE = 4;
        public const int MUTE_BASS = 8;

        public static string[] STS_STANDARD = {
            "CATV", "Broadcast", "HRC", "IRC" };
        public static string[] STSiV6_STANDARD = {
            "PAL B/G/H A2", "PAL D/K A2", 
            "PAL B/G/H NICAM", "PAL D/K NICAM", "PAL I NICAM", "SECAM L NICAM" };
        public static string[] STSiV4_STANDARD = {
            "PAL B/G/H Europe", "PAL B/G/H Australia", 
            "PAL B/G/H NICAM", "PAL D/K NICAM", "PAL I NICAM" };
        public static string[] ATSC_STANDARD = {
            "CATV", "Off-Air", "HRC", "IRC", "Cable Auto" };

        public const int MAX_ONSCREEN_COLUMNS = 32;
        public const int MAX_ONSCREEN_ROWS = 13;

        private string _name;
        private int _unit;
        private string _filePath;

        private string _typeName;
        private string _version;
        private TunerType _type;

        private bool _isActive;
        private bool _online;

        private TStatus _tStatus;
        private VStatus _vStatus;
        private SStatus _sStatus;
        private QStatus _qStatus;

        private DateTime _idResponse;
        private string _idString;

        /// <summary>
        /// Slot i holds channel i, or null when the channel is unknown. ReadTnrLine fills slots and
        /// ClearChannels empties them.
        /// </summary>
        private Channel[] _channels;

        private string _previousChannel;
        private bool _hasLabels;
        private bool _hasTuneRing;
        private bool _hasPresets;
        private bool _gettingLabels;
        private bool _gettingPresets;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        public string TypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public TunerType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public bool Online
        {
            get { return _online; }
            set { _online = value; }
        }

        public TStatus TStatus
        {
            get { return _tStatus; }
            set { _tStatus = value; }
        }

        public VStatus VStatus
        {
            get { return _vStatus; }
            set { _vStatus = value; }
        }

        public SStatus SStatus
        {
            get { return _sStatus; }
            set { _sStatus = value; }
        }

        public QStatus QStatus
        {
            get { return _qStatus; }
            set { _qStatus = value; }
        }

        public DateTime IdResponse
        {
            get { return _idResponse; }
            set { _idResponse = value; }
        }

        public string IdString
        {
            get { return _idString; }
            set { _idString = value; }
        }

        public Channel[] Channels
        {
            get { return _channels; }
        }

        public string PreviousChannel
        {
            get { return _previousChannel; }
            set { _previousChannel = value; }
        }

        public bool HasLabels
        {
            get { return _hasLabels; }
            set { _hasLabels = value; }
        }

        public bool HasTuneRing
        {
            get { return _hasTuneRing; }
            set { _hasTuneRing = value; }
        }

        public bool HasPresets
        {
            get { return _hasPresets; }
            set { _hasPresets = value; }
        }

        public bool GettingLabels
        {
            get { return _gettingLabels; }
            set { _gettingLabels = value; }
        }

        public bool GettingPresets
        {
            get { return _gettingPresets; }
            set { _gettingPresets = value; }
        }

        /// <summary>
        /// Clear runs after the array is allocated because ClearChannels writes into it. It sets
        /// _unit to -1 before the real unit is stored. The status objects get a Unit text only for
        /// unit 0; for other units it stays unset.
        /// </summary>
        public Tuner(int unit)
        {
            _channels = new Channel[MAX_CHANNELS + 1];
            this.Clear();
            _unit = unit;
            if(unit == 0)
            {
                _tStatus.Unit = unit.ToString();
                _vStatus.Unit = _tStatus.Unit;
                _sStatus.Unit = _tStatus.Unit;
                _qStatus.Unit = _tStatus.Unit;
            }
        }

        /// <summary>
        /// Replaces the four status objects with new ones, so references taken earlier still point
        /// at the old objects.
        /// </summary>
        public void Clear()
        {
            _name = string.Empty;
            _unit = -1;
            _filePath = string.Empty;
            _typeName = string.Empty;
            _version = string.Empty;
            _type = TunerType.NONE;
            _isActive = false;
            _online = false;
            _tStatus = new TStatus();
            _vStatus = new VStatus();
            _sStatus = new SStatus();
            _qStatus = new QStatus();
            _idResponse = DateTime.MinValue;
            _idString = string.Empty;
            _previousChannel = string.Empty;
            _gettingLabels = false;
            _gettingPresets = false;
            _hasLabels = false;
            _hasTuneRing = false;
            _hasPresets = false;

            this.ClearChannels();
        }

        /// <summary>
        /// Nulls every slot from 0 to MAX_CHANNELS and resets the three Has flags; the Getting
        /// flags are left as they are.
        /// </summary>
        public void ClearChannels()
        {
            for(int i=0; i<=MAX_CHANNELS; i++)
            {
                _channels[i] = null;
            }
            _hasTuneRing = false;
            _hasPresets = false;
            _hasLabels = false;
        }

        /// <summary>
        /// Keeps channel objects with their tune-ring and preset data and only blanks labels. With
        /// resetFlags, labels are also marked as neither held nor being fetched.
        /// </summary>
        public void ClearLabels(bool resetFlags)
        {
            for(int i=0; i<_channels.Length; i++)
            {
                Channel c = _channels[i];
                if(c != null)
                {
                    c.Label = string.Empty;
                }
            }

            if(resetFlags)
            {
                _hasLabels = false;
                _gettingLabels = false;
            }
        }

        /// <summary>
        /// For STSi6, returns the highest filled slot from MAX_CHANNELS down to 1, or -1 when all
        /// are empty. Other non-ATSC types, including NONE, always give MAX_CHANNELS, and ATSC
        /// types give -1.
        /// </summary>
        public int LastChannel()
        {
            if(this.Type == TunerType.STSi6)
            {
                // there is no tune ring, hmm, this will technically be wrong
                // if the labels just happen to not be there because of
                // corrupt response
                for(int i=MAX_CHANNELS; i > 0; i--)
                {
                    if(_channels[i] != null)
                    {
                        return i;
                    }
                }
                return -1;
            }
            else if(!IsAtsc(this.Type))
            {
                return MAX_CHANNELS;
            }
            return -1;
        }

        /// <summary>
        /// Walks upward from start, wrapping from MAX_CHANNELS to 0, and returns the first slot in
        /// the tune ring. The start slot is checked last, so it is returned when it is the only
        /// one. Example: ring {5, 10} with start 10 gives 5 after wrapping. A start outside 0 to
        /// MAX_CHANNELS, or an empty ring, gives -1.
        /// </summary>
        public int NextInTuneRing(int start)
        {
            if(start < 0 || start > MAX_CHANNELS)
            {
                return -1;
            }

            int i = start;
            do
            {
                i++;
                if(i > Tuner.MAX_CHANNELS)
                {
                    i = 0;
                }
                if(_channels[i] != null && _channels[i].InTuneRing)
                {
                    return i;
                }
            }
            while(i != start);

            return -1;
        }

        /// <summary>
        /// Same walk as NextInTuneRing but downward, wrapping from 0 to MAX_CHANNELS; with ring {5,
        /// 10} and start 5 it returns 10.
        /// </summary>
        public int PreviousInTuneRing(int start)
        {
            if(start < 0 || start > MAX_CHANNELS)
            {
                return -1;
            }

            int i = start;
            do
            {
                i--;
                if(i < 0)
                {
                    i = Tuner.MAX_CHANNELS;
                }
                if(_channels[i] != null && _channels[i].InTuneRing)
                {
                    return i;
                }
            }
            while(i != start);

            return -1;
        }

        /// <summary>
        /// The old channel becomes PreviousChannel only if it converts to a number above zero that
        /// is not EXT_AV_CHANNEL. Example: moving from 12 to 15 sets PreviousChannel to 12, while
        /// moving away from 126 leaves it unchanged.
        /// </summary>
        public void SetNewChannel(string newChannelStr)
        {
            string currentChStr = _tStatus.Channel.Value;
            int currentChNum = Utilities.ToNumber(currentChStr);
            _tStatus.Channel.Value = newChannelStr;

            if(currentChNum > 0 && currentChNum != Tuner.EXT_AV_CHANNEL)
            {
                _previousChannel = currentChStr;
            }
        }

        /// <summary>
        /// Only channels 1 to MAX_CHANNELS count here, so slot 0 is never reported as in the ring,
        /// although NextInTuneRing can return it.
        /// </summary>
        public bool InTuneRing(string channelStr)
        {
            int ch = Utilities.ToNumber(channelStr);
            if(ch < 1 || ch > Tuner.MAX_CHANNELS)
            {
                return false;
            }
            Channel c = _channels[ch];
            if(c != null)
            {
                return c.InTuneRing;
            }
            return false;
        }

        /// <summary>
        /// Both preset getters accept slots 0 to MAX_CHANNELS and return empty text for an unknown
        /// slot or an out-of-range number.
        /// </summary>
        public string GetPresetTvStandard(int preset)
        {
            if(preset < 0 || preset > Tuner.MAX_CHANNELS)
            {
                return string.Empty;
            }
            Channel c = _channels[preset];
            if(c == null)
            {
                return string.Empty;
            }
            return c.TvStandard;
        }

        public string GetPresetFrequency(int preset)
        {
            if(preset < 0 || preset > Tuner.MAX_CHANNELS)
            {
                return string.Empty;
            }
            Channel c = _channels[preset];
            if(c == null)
            {
                return string.Empty;
            }
            return c.Frequency;
        }

        /// <summary>
        /// STSi6 only. Requests each preset slot from 1 to MAX_CHANNELS with $G and marks presets
        /// as being fetched. The parameter is ignored.
        /// </summary>
        public void SendForPresets(object notUsed)
        {
            if(_type != TunerType.STSi6)
            {
                return;
            }

            _gettingPresets = true;
            _hasPresets = false;

            bool somethingSent = false;

            for(int i=1; i<=Tuner.MAX_CHANNELS; i++)
            {
                Channel c = _channels[i];
                if(c != null && c.IsPreset)
                {
                    THForm.SendCmd(_unit, "$G=" + i.ToString());
                    somethingSent = true;
                }
            }

            // if nothing sent, all must have been received already
            if(!somethingSent)
            {
                _gettingPresets = false;
                _hasPresets = true;
            }
        }

        /// <summary>
        /// Does nothing for ATSC. STSi6 requests labels with $N only for filled slots, while other
        /// types request all MAX_CHANNELS slots. For those other types at least one command is
        /// always sent, so fetching stays marked as in progress.
        /// </summary>
        public void SendForLabels(object notUsed)
        {
            if(IsAtsc(this.Type))
            {
                return;
            }

            _gettingLabels = true;
            _hasLabels = false;

            bool somethingSent = false;

            for(int i=1; i<=Tuner.MAX_CHANNELS; i++)
            {
                Channel c = _channels[i];
                if(_type == TunerType.STSi6)
                {
                    // STSi6 has labels only for presets
                    if(c != null)
                    {
                        THForm.SendCmd(_unit, "$N=" + i.ToString());
                        somethingSent = true;
                    }
                }
                else if(!IsAtsc(_type))
                {
                    THForm.SendCmd(_unit, "$N=" + i.ToString());
                    somethingSent = true;
                }
            }

            // if nothing sent, all must have been received already
            if(!somethingSent)
            {
                _gettingLabels = false;
                _hasLabels = true;
            }
        }

        /// <summary>
        /// Returns true when some part of the tuner accepted the line. The type, channel and preset
        /// keys are matched case-insensitively here. Any other key goes to the T, V, S and Q status
        /// objects in that order, and the first to accept it wins.
        /// </summary>
        public bool ReadTnrLine(string key, string val)
        {
            if(string.Compare(key, "IsType", true) == 0)
            {
                // The number is cast to the enum without a range check.
                _type = (TunerType)Utilities.ToNumber(val);
                return true;
            }

            if(string.Compare(key, "CHANNEL", true) == 0)
            {
                // Expects number,label or number,label,inRing. CHANNEL=5,News,True stores label
                // News and puts 5 in the ring, and CHANNEL=5,News also puts it in the ring.
                // CHANNEL=5,News, leaves it out. A third field that bool.Parse cannot read makes
                // it throw.
                string[] sArray = val.Split(',');
                if(sArray.Length < 2 || sArray.Length > 3)
                {
                    return false;
                }
                int i = Utilities.ToNumber(sArray[0]);
                if(i < 1 || i > Tuner.MAX_CHANNELS)
                {
                    return false;
                }

                Channel c = new Channel();
                // A new object replaces any earlier one for the slot, so a repeated line overrides
                // the previous one entirely.
                _channels[i] = c;

                if(sArray[1] != string.Empty)
                {
                    c.Label = sArray[1];
                }

                if(sArray.Length == 2)
                {
                    c.InTuneRing = true;
                }
                else if(sArray.Length == 3)
                {
                    if(sArray[2] != string.Empty)
                    {
                        c.InTuneRing = bool.Parse(sArray[2]);
                    }
                }

                // Both flags are set for any accepted line, even one with an empty label.
                _hasTuneRing = true;
                _hasLabels = true;

                return true;
            }
            
            if(string.Compare(key, "PRESET", true) == 0)
            {
                // Expects number,frequency,standard,label, for example PRESET=3,175.25,1,News.
                // Unlike CHANNEL, slot 0 is accepted.
                string[] sArray = val.Split(',');
                if(sArray.Length != 4)
                {
                    return false;
                }
                int i = Utilities.ToNumber(sArray[0]);
                if(i > -1 && i <= Tuner.MAX_CHANNELS)
                {
                    Channel c = new Channel();
                    _channels[i] = c;

                    // IsPreset shares its field with InTuneRing, so the preset also counts as in
                    // the tune ring.
                    c.IsPreset = true;

                    if(sArray[1] != string.Empty)
                    {
                        c.Frequency = sArray[1];
                    }

                    if(sArray[2] != string.Empty)
                    {
                        c.TvStandard = sArray[2];
                    }

                    if(sArray[3] != string.Empty)
                    {
                        c.Label = sArray[3];
                    }

                    _hasTuneRing = true;
                    _hasPresets = true;

                    return true;
                }
                return false;
            }

            if(_tStatus.Read(_type, key, val))
            {
                return true;
            }

            if(_vStatus.Read(_type, key, val))
            {
                return true;
            }

            if(_sStatus.Read(_type, key, val))
            {
                return true;
            }

            if(_qStatus.Read(_type, key, val))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// IsType is written first, so on reading back _type is set before the status lines are
        /// handed to the status objects along with it.
        /// </summary>
        public void WriteStatus(StreamWriter sw)
        {
            sw.WriteLine("IsType=" + ((int)_type).ToString());
            _tStatus.Write(_type, sw);
            _vStatus.Write(_type, sw);
            _sStatus.Write(_type, sw);
            _qStatus.Write(_type, sw);
        }

        /// <summary>
        /// ATSC tuners store no channel lines and STSi6 stores presets. Other types store channel
        /// lines only once a tune ring is known.
        /// </summary>
        public void WriteChannelsAndLabels(StreamWriter sw)
        {
            if(IsAtsc(_type))
            {
                return;
            }
            if(_type == TunerType.STSi6)
            {
                this.WritePresets(sw);
                return;
            }
            if(!_hasTuneRing)
            {
                return;
            }
            this.WriteTuneRingAndLabels(sw);
        }

        /// <summary>
        /// Writes the three-field CHANNEL form that ReadTnrLine accepts, for slots 1 to
        /// MAX_CHANNELS that are in the ring or labelled. An unlabelled ring member gives
        /// CHANNEL=7,,True.
        /// </summary>
        public void WriteTuneRingAndLabels(StreamWriter sw)
        {
            for(int i=1; i<=Tuner.MAX_CHANNELS; i++)
            {
                Channel c = _channels[i];
                if(c != null)
                {
                    if(c.InTuneRing || c.Label != string.Empty)
                    {
                        StringBuilder sb = new StringBuilder("CHANNEL=");
                        sb.Append(i.ToString());
                        sb.Append(",");
                        sb.Append(c.Label);
                        sb.Append(",");
                        sb.Append(c.InTuneRing.ToString());
                        sw.WriteLine(sb.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Slot 0 is not written, so a preset read into slot 0 is dropped when saving.
        /// </summary>
        public void WritePresets(StreamWriter sw)
        {
            // write presets only (and label for preset only)
            for(int i=1; i<=Tuner.MAX_CHANNELS; i++)
            {
                Channel c = _channels[i];
                if(c != null && c.IsPreset)
                {
                    StringBuilder sb = new StringBuilder("PRESET=");
                    sb.Append(i.ToString());
                    sb.Append(",");
                    sb.Append(c.Frequency);
                    sb.Append(",");
                    sb.Append(c.TvStandard);
                    sb.Append(",");
                    sb.Append(c.Label);
                    sw.WriteLine(sb.ToString());
                }
            }
        }

        /// <summary>
        /// Sends this tuner's settings to another unit, with each group checking what applies to
        /// the tuner type. Only a tuner with unit 0 may send.
        /// </summary>
        public void SendStatus(int unit)
        {
            if(_unit != 0)
            {
                return;
            }

            _tStatus.Send(unit, _type);
            _vStatus.Send(unit, _type);
            _sStatus.Send(unit, _type);
            _qStatus.Send(unit, _type);
        }

        /// <summary>
        /// Copies the channel table to the target unit, starting with TN=0,0. For an STSi6 target
        /// it clears presets 1 to MAX_PRESETS, sends each label and preset, writes the current
        /// channel into memory, and ends with Z]. Other non-ATSC targets get the labels and one TR
        /// tune-ring command. An ATSC target gets only the first command. In both non-ATSC
        /// branches, the target's local labels and channel slots are cleared.
        /// </summary>
        public void SendChannelsAndLabels(Tuner toTuner)
        {
            if(_unit != 0)
            {
                return;
            }
            THForm.SendCmd(toTuner.Unit, "TN=0,0");

            int i;

            if(toTuner.Type == TunerType.STSi6)
            {
                toTuner.ClearLabels(true);
                THForm.SendCmd(toTuner.Unit, "TE=1-" + Tuner.MAX_PRESETS.ToString());

                for(i=1; i < _channels.Length; i++)
                {
                    if(_channels[i] != null)
                    {
                        if(_channels[i].Label != string.Empty)
                        {
                            THForm.SendCmd(toTuner.Unit, "TN=" + i.ToString() + "," +
                                _channels[i].Label);
                        }
                        this.SetPresetInMemory(toTuner.Unit, i, _channels[i]);
                    }
                }

                toTuner.ClearChannels();
                this.SetCurrentChannelInMemory(toTuner.Unit);
                THForm.SendCmd(toTuner.Unit, "Z]");
                return;
            }

            // sets tune ring and labels
            if(!IsAtsc(toTuner.Type))
            {
                toTuner.ClearLabels(true);
                // Index i of the array mirrors slot i; slots with no channel stay false and drop
                // out of the ring.
                bool[] tuneRingArray = TuneRingArray();
                for(i=1; i < _channels.Length; i++)
                {
                    if(_channels[i] != null)
                    {
                        tuneRingArray[i] = _channels[i].InTuneRing;
                        if(_channels[i].Label != string.Empty)
                        {
                            THForm.SendCmd(toTuner.Unit, "TN=" + i.ToString() + "," +
                                _channels[i].Label);
                        }
                    }
                }
                toTuner.ClearChannels();
                string tuneRingStr = Tuner.BuildTuneRing(tuneRingArray);
                THForm.SendCmd(toTuner.Unit, "TR=" + tuneRingStr);
            }
        }

        /// <summary>
        /// Writes one preset's frequency and TV standard straight into the unit's memory. Example:
        /// chNum 3 and 175.25 give 175.25 * 20 + 778 = 4283 = 0x10BB, so W 4536 10 and W 4537 BB
        /// are sent, then the standard text goes to 4641. Nothing is written when a field is empty,
        /// a number is not positive, or the frequency does not parse or is zero.
        /// </summary>
        private void SetPresetInMemory(int unit, int chNum, Channel channel)
        {
            // frequency is written as two bytes per preset,
            // value = (MHz * 20) + 778
            // tv standard is written as one byte per preset

            // special case
            if(channel.Frequency == string.Empty || channel.TvStandard == string.Empty || chNum <= 0 || unit <= 0)
            {
                return;
            }

            int memLocation = 0x4530 + (chNum * 2);

            double mhz = 0;
            try
            {
                mhz = double.Parse(channel.Frequency, CultureInfo.InvariantCulture);
            }
            catch(Exception)
            {
            }
            if(mhz == 0)
            {
                return;
            }
            int xValue = (int)(mhz * 20) + 778;

            byte b1 = (byte)(xValue / 256);
            byte b2 = (byte)(xValue & 0xFF);

            THForm.SendCmd(unit, "W " + memLocation.ToString("X4") + " " + b1.ToString("X2"));
            THForm.SendCmd(unit, "W " + (memLocation + 1).ToString("X4") + " " + b2.ToString("X2"));

            memLocation = 0x463E + chNum;
            THForm.SendCmd(unit, "W " + memLocation.ToString("X4") + " " + channel.TvStandard);
        }

        /// <summary>
        /// Uses this tuner's S-group TV standard and T-group channel and frequency. The standard
        /// and channel are written before the frequency is parsed, so an unreadable frequency still
        /// leaves them written. Channel 12 is written as W 4033 0C, and a non-numeric channel makes
        /// short.Parse throw.
        /// </summary>
        private void SetCurrentChannelInMemory(int unit)
        {
            // tvstandard is 4030
            if(this.SStatus.TvStandard.Value == string.Empty ||
                this.TStatus.Channel.Value == string.Empty ||
                this.TStatus.Frequency.Value == string.Empty ||
                unit <= 0)
            {
                return;
            }
            THForm.SendCmd(unit, "W 4030 " + this.SStatus.TvStandard.Value);

            // ch is 4033
            byte b = (byte)short.Parse(this.TStatus.Channel.Value);
            THForm.SendCmd(unit, "W 4033 " + b.ToString("X2"));

            // freq is 4031 - two bytes, see SetPresetInMemory
            double mhz = 0;
            try
            {
                mhz = double.Parse(this.TStatus.Frequency.Value, CultureInfo.InvariantCulture);
            }
            catch(Exception)
            {
            }
            if(mhz == 0)
            {
                return;
            }
            int xValue = (int)(mhz * 20) + 778;

            byte b1 = (byte)(xValue / 256);
            byte b2 = (byte)(xValue & 0xFF);
            THForm.SendCmd(unit, "W 4031 " + b1.ToString("X2"));
            THForm.SendCmd(unit, "W 4032 " + b2.ToString("X2"));
        }

        /// <summary>
        /// One flag per slot, with index equal to the channel number, for BuildTuneRing.
        /// </summary>
        public static bool[] TuneRingArray()
        {
            return new bool[Tuner.MAX_CHANNELS + 1];
        }

        /// <summary>
        /// Turns the flags into a list of numbers and ranges, starting at index 1 so slot 0 is
        /// ignored. Example: flags set at 1, 2, 3 and 5 give 1-3,5. A run that reaches the last
        /// index is closed after the loop. A null array gives empty text.
        /// </summary>
        public static string BuildTuneRing(bool[] bArray)
        {
            if(bArray == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            int lastOn = 0;
            bool inRange = false;
            for(int i=1; i<bArray.Length; i++)
            {
                if(bArray[i] && lastOn == 0)
                {
                    sb.Append(i.ToString());
                    lastOn = i;
                }
                else if(bArray[i] && lastOn == i - 1)
                {
                    inRange = true;
                    lastOn = i;
                }
                else if(!bArray[i] && lastOn == i-1 && inRange != false)
                {
                    sb.Append("-");
                    sb.Append(lastOn.ToString());
                    inRange = false;
                }
                else if(bArray[i])
                {
                    sb.Append(",");
                    sb.Append(i.ToString());
                    lastOn = i;
                }
            }
            if(inRange)
            {
                sb.Append("-");
                sb.Append(lastOn.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// True for the six ATSC types; everything else, including NONE, is false.
        /// </summary>
        public static bool IsAtsc(TunerType type)
        {
            switch(type)
            {
                case TunerType.ATSC:
                case TunerType.ATSCp:
                case TunerType.ATSCp1:
                case TunerType.ATSCpSDI:
                case TunerType.ATSC4:
                case TunerType.ATSC_SDI4:
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// One channel slot. IsPreset and InTuneRing read and write the same field, so setting either
    /// sets both.
    /// </summary>
    public class Channel
    {
        // label is used for every tuner type
        private string _label;

        // this is used only for STSi tuners for presets
        private string _frequency;
        private string _tvStandard;

        // used for all but stsi
        private bool _inTuneRing;

        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        public string Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }

        public string TvStandard
        {
            get { return _tvStandard; }
            set { _tvStandard = value; }
        }

        public bool InTuneRing
        {
            get { return _inTuneRing; }
            set { _inTuneRing = value; }
        }

        public bool IsPreset
        {
            get { return _inTuneRing; }
            set { _inTuneRing = value; }
        }

        /// <summary>
        /// Text fields start as empty strings, not null, matching the string.Empty checks in Tuner.
        /// </summary>
        public Channel()
        {
            _label = string.Empty;
            _frequency = string.Empty;
            _tvStandard = string.Empty;
            _inTuneRing = false;
        }
    }
}
