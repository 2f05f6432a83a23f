/*
 * Holds tuner settings and moves them between a tnr file, memory and a tuner unit. Each Status is
 * one setting: a file key (the abbreviation), a value string, and the tuner types it applies to.
 * TStatus groups the T settings. Read fills values from key/value pairs, or SetChannelString fills
 * the channel parts. Write turns the values back into file lines, and Send turns them into unit
 * commands, each skipping settings that are empty or do not apply to the tuner type. Power is
 * stored as M or U, and Send maps those letters to its commands.
 */
using System;
using System.IO;
using System.Threading;

namespace ZalbeTra.TunerHelper {
    public class Status
    {
        /// <summary>
        /// Tuner types this setting is meant for. Null means it applies to none, and an ALL entry
        /// matches every type.
        /// </summary>
        private TunerType[] _tunerTypes;
        private string _abbreviation;
        private string _value;

        public string Abbreviation
        {
            get { return _abbreviation; }
            set { _abbreviation = value; }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// The value starts empty, which TnrString, TStatus.Write and TStatus.Send all treat as not
        /// set.
        /// </summary>
        public Status(string abb, TunerType[] tunerTypes)
        {
            _abbreviation = abb;
            _tunerTypes = tunerTypes;
            _value = string.Empty;
        }

        /// <summary>
        /// Scans the list in order and returns on the first ALL or exact match; a null list always
        /// gives false. Example: a list of {STS, MCT} gives true for MCT and false for ATSC.
        /// </summary>
        public bool AppliesTo(TunerType type)
        {
            if(_tunerTypes == null)
            {
                return false;
            }
            for(int i=0; i < _tunerTypes.Length; i++)
            {
                if(_tunerTypes[i] == TunerType.ALL ||
                    _tunerTypes[i] == type)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a file line such as PCH=12. Returns empty text when either part is empty, so a
        /// setting built with an empty abbreviation never produces a line.
        /// </summary>
        public string TnrString()
        {
            if(_abbreviation != string.Empty &&
                _value != string.Empty)
            {
                return _abbreviation + "=" + _value;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Holds the T group of settings for one tuner; the base class is given the command letter T.
    /// </summary>
    public class TStatus : TunerStatus
    {
        private Status _power;
        private Status _channel;
        private Status _videoMute;
        private Status _videoPresent;
        private Status _frequency;
        private Status _tvStandard;

        private Status _input;

        // only used for ATSC
        private Status _rf;
        private Status _resolution; 
        private Status _minorChannel;

        private Status _function;

        public Status Power
        {
            get { return _power; }
        }

        public Status Channel
        {
            get { return _channel; }
        }

        public Status VideoMute
        {
            get { return _videoMute; }
        }

        public Status VideoPresent
        {
            get { return _videoPresent; }
        }

        public Status Frequency
        {
            get { return _frequency; }
        }

        public Status TvStandard
        {
            get { return _tvStandard; }
        }

        public Status Input
        {
            get { return _input; }
        }

        public Status Rf
        {
            get { return _rf; }
        }

        public Status Resolution
        {
            get { return _resolution; }
        }

        public Status MinorChannel
        {
            get { return _minorChannel; }
        }

        public Status Function
        {
            get { return _function; }
        }

        public TStatus() : base("T")
        {
            // Power and channel apply to every tuner type, and their abbreviations are the keys
            // that Read recognises.
            _power = new Status("AVM", new TunerType[]{TunerType.ALL});
            _channel = new Status("PCH", new TunerType[]{TunerType.ALL});

            // not stored in or set from a file
            _videoMute = new Status("", new TunerType[]{
                TunerType.STA, TunerType.STS, TunerType.STSi4, TunerType.STSi6, TunerType.MCT});
            _videoPresent = new Status("", new TunerType[]{
                TunerType.STS, TunerType.STSi4, TunerType.STSi6, TunerType.MCT});

            // so this only applies to an sts with frequency select
            // ie stsi6
            _frequency = new Status("FRQ", new TunerType[]{TunerType.STSi6});
            // TV standard, like video mute, video present and resolution, has an empty
            // abbreviation, so even with a value it yields no file line.
            _tvStandard = new Status("", new TunerType[]{TunerType.STSi6});

            // Input and function get a null type list, so AppliesTo is false for them on every
            // tuner type.
            _input = new Status("", null);

            // RF, resolution and minor channel share the same six types that Tuner.IsAtsc accepts.
            _rf = new Status("RF", new TunerType[]{TunerType.ATSC, TunerType.ATSCp, 
                                                      TunerType.ATSCp1, 
                                                      TunerType.ATSCpSDI, 
                                                      TunerType.ATSC4, 
                                                      TunerType.ATSC_SDI4});

            _resolution = new Status("", new TunerType[]{TunerType.ATSC, 
                                                         TunerType.ATSCp, 
                                                         TunerType.ATSCp1, 
                                                         TunerType.ATSCpSDI, 
                                                         TunerType.ATSC4, 
                                                         TunerType.ATSC_SDI4});
            _minorChannel = new Status("PCHMI", new TunerType[]{TunerType.ATSC,
                                                         TunerType.ATSCp, 
                                                         TunerType.ATSCp1, 
                                                         TunerType.ATSCpSDI, 
                                                         TunerType.ATSC4, 
                                                         TunerType.ATSC_SDI4});

            _function = new Status("", null);
        }

        /// <summary>
        /// Matches the key case-insensitively against AVM, PCH, PCHMI, FRQ and RF and stores the
        /// value; the type argument is not consulted. Returns false for any other key, so
        /// Tuner.ReadTnrLine can offer the line to the next status group.
        /// </summary>
        public override bool Read(TunerType type, string key, string val)
        {
            bool res = true;

            if(string.Compare(key, "AVM", true) == 0)
            {
                // A power value of 0 or 1 is stored as M or U, the letters Send turns into
                // commands. Any other text is kept unchanged, and Send then sends no power command
                // for it.
                if(val == "0")
                {
                    _power.Value = "M";
                }
                else if(val == "1")
                {
                    _power.Value = "U";
                }
                else
                {
                    _power.Value = val;
                }
            }
            else if(string.Compare(key, "PCH", true) == 0)
            {
                _channel.Value = val;
            }
            else if(string.Compare(key, "PCHMI", true) == 0)
            {
                _minorChannel.Value = val;
            }
            else if(string.Compare(key, "FRQ", true) == 0)
            {
                _frequency.Value = val;
            }
            else if(string.Compare(key, "RF", true) == 0)
            {
                _rf.Value = val;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Writes one line per setting that has a value and applies to the type, in the fixed order
        /// AVM, PCH, PCHMI, FRQ, RF. Read accepts the same keys, so the output reads back. Example:
        /// power U and channel 12 give AVM=U and PCH=12, and U is kept as is on reading.
        /// </summary>
        public override void Write(TunerType type, StreamWriter sw)
        {
            if(_power.Value != string.Empty && _power.AppliesTo(type))
            {
                sw.WriteLine(_power.TnrString());
            }
            if(_channel.Value != string.Empty && _channel.AppliesTo(type))
            {
                sw.WriteLine(_channel.TnrString());
            }
            if(_minorChannel.Value != string.Empty && _minorChannel.AppliesTo(type))
            {
                sw.WriteLine(_minorChannel.TnrString());
            }
            if(_frequency.Value != string.Empty && _frequency.AppliesTo(type))
            {
                sw.WriteLine(_frequency.TnrString());
            }
            if(_rf.Value != string.Empty && _rf.AppliesTo(type))
            {
                sw.WriteLine(_rf.TnrString());
            }
        }

        /// <summary>
        /// Sends to the unit in order: power, then RF source, then channel. Power U sends XX and M
        /// sends XM. RF A or C sends KK with the decimal text of 0x99 or 0x9A. Any other value
        /// sends nothing for that setting.
        /// </summary>
        public override void Send(int unit, TunerType type)
        {
            if(_power.Value != string.Empty && _power.AppliesTo(type))
            {
                if(_power.Value == "U")
                {
                    THForm.SendCmd(unit, "XX");
                }
                else if(_power.Value == "M")
                {
                    THForm.SendCmd(unit, "XM");
                } 
            }
            if(_rf.Value != string.Empty && _rf.AppliesTo(type))
            {
                // 0x99 = 153 = Off-Air
                // 0x9A = 154 = Cable
                if(_rf.Value == "A")
                {
                    THForm.SendCmd(unit, "KK=" + 0x99.ToString());
                }
                else if(_rf.Value == "C")
                {
                    THForm.SendCmd(unit, "KK=" + 0x9A.ToString());
                }
            }
            // The channel is sent whenever GetChannelString gives text, without an AppliesTo
            // check.
            string s = GetChannelString();
            if(s != string.Empty)
            {
                // cannot send channel command (TC) too quickly
                // or it will not respond
                THForm.SendCmd(unit, "TC=" + s);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Strips leading zeros from the major channel, so 012 becomes 12. For an ATSC tuner that
        /// also has a minor channel, the minor is stripped too and appended after a dash: major 012
        /// and minor 03 give 12-3. The tuner type comes from looking up this object's own Unit
        /// text, not from a parameter.
        /// </summary>
        public string GetChannelString()
        {
            string s = string.Empty;
            // Zeros alone ("000", or "0" from SetChannelString) would otherwise be trimmed to an
            // empty string, so channel zero is kept as "0".
            if(_channel.Value != string.Empty && _channel.Value.TrimStart(new char[]{'0'}) == string.Empty)
            {
                s = "0";
            }
            else
            {
                s = _channel.Value.TrimStart(new char[]{'0'});
                TunerType type = TunerManager.GetTunerType(
                    Utilities.ToNumber(this._unit));
                if(Tuner.IsAtsc(type) && 
                    _channel.Value != string.Empty &&
                    _minorChannel.Value != string.Empty)
                {
                    if(_minorChannel.Value.TrimStart(new char[]{'0'}) == string.Empty)
                    {
                        s += "-0";
                    }
                    else
                    {
                        s += "-" + _minorChannel.Value.TrimStart(new char[]{'0'});
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Splits the text with the Utilities helpers and stores each part as a plain number. If no
        /// major channel is found (-1), nothing changes; if no minor channel is found, the old
        /// minor value is kept.
        /// </summary>
        public void SetChannelString(string chStr)
        {
            // assume tnr file was formated correctly
            int channel = Utilities.MajorChannel(chStr);
            if(channel == -1)
            {
                return;
            }
            _channel.Value = channel.ToString();

            int minorChannel = Utilities.MinorChannel(chStr);
            if(minorChannel > -1)
            {
                _minorChannel.Value = minorChannel.ToString();
            }
        }
    }
}
