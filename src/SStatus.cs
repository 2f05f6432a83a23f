/*
 * Holds the S group of tuner status values and moves seven of them between a tuner file and a
 * device unit. Read routes each recognized key to one slot, with the shared key VMD split by tuner
 * type. Write emits each filled slot that passes AppliesTo for the type, and Send turns the same
 * slots into numbered S commands. Write and Send use the same empty-value and AppliesTo tests, but
 * Send uses a different order, and its command numbers do not follow the slot order.
 */
using System.IO;

namespace ZalbeTra.TunerHelper
{
    public class SStatus : TunerStatus
    {
        private Status _audioMode;
        private Status _audio;
        private Status _tuneMode;
        private Status _lockout;
        private Status _bass;
        private Status _treble;
        private Status _channelPlan;
        private Status _tvStandard;
        private Status _output;
        private Status _outputResolution;
        private Status _outputSetting;
        public Status AudioMode
        {
            get
            {
                return _audioMode;
            }
        }
        public Status Audio
        {
            get
            {
                return _audio;
            }
        }
        public Status TuneMode
        {
            get
            {
                return _tuneMode;
            }
        }
        public Status Lockout
        {
            get
            {
                return _lockout;
            }
        }
        public Status Bass
        {
            get
            {
                return _bass;
            }
        }
        public Status Treble
        {
            get
            {
                return _treble;
            }
        }
        public Status ChannelPlan
        {
            get
            {
                return _channelPlan;
            }
        }
        public Status TvStandard
        {
            get
            {
                return _tvStandard;
            }
        }
        public Status Output
        {
            get { return _output; }
        }
        public Status OutputResolution
        {
            get { return _outputResolution; }
        }
        public Status OutputSetting
        {
            get { return _outputSetting; }
        }

        public SStatus()
            : base("S")
        {
            // Tune mode and TV standard share the file key VMD, but their type lists share no
            // type: TV standard names only STSi4 and STSi6, and neither appears in tune mode's
            // list.
            _audioMode = new Status("AMD", new TunerType[] { TunerType.STA,
                 TunerType.STS, TunerType.STSi4, TunerType.STSi6 });
            _audio = new Status("", new TunerType[] { TunerType.STA });
            _tuneMode = new Status("VMD", new TunerType[] { TunerType.STA,
                    TunerType.STS, TunerType.ATSC, TunerType.ATSCp, TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.MCT, TunerType.ATSC4, TunerType.ATSC_SDI4 });
            _lockout = new Status("LMD", new TunerType[] { TunerType.STA,
                    TunerType.STS, TunerType.STSi4, TunerType.STSi6,
                    TunerType.ATSC, TunerType.ATSCp, TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.MCT, TunerType.ATSC4, TunerType.ATSC_SDI4 });
            // Bass and treble name only STA and STS. For any other type a stored level is kept but
            // is not written or sent.
            _bass = new Status("BLVL", new TunerType[] { TunerType.STA,
                    TunerType.STS });
            _treble = new Status("TLVL", new TunerType[] { TunerType.STA,
                    TunerType.STS });
            // Channel plan names only STSi4, which tune mode's list lacks. This matters because
            // both slots go out as S0 in Send.
            _channelPlan = new Status("PLAN", new TunerType[] { TunerType.STSi4 });
            _tvStandard = new Status("VMD", new TunerType[] { TunerType.STSi4,
                TunerType.STSi6 });
            _output = new Status("", new TunerType[] {TunerType.ATSC,
                    TunerType.ATSCp, TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.ATSC4, TunerType.ATSC_SDI4 });
            _outputResolution = new Status("", new TunerType[] {TunerType.ATSC,
                    TunerType.ATSCp, TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.ATSC4, TunerType.ATSC_SDI4 });
            _outputSetting = new Status("", new TunerType[] { TunerType.ATSC,
                    TunerType.ATSCp, TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.ATSC4, TunerType.ATSC_SDI4 });
        }

        /// <summary>
        /// Keys match without regard to case. An unknown key returns false and changes nothing. A
        /// known key overwrites the previous value, so when a file repeats a key, the last one
        /// wins.
        /// </summary>
        public override bool Read(TunerType type, string key, string val)
        {
            bool read = true;
            if (string.Compare(key, "AMD", true) == 0)
                _audioMode.Value = val;
            else if (string.Compare(key, "VMD", true) == 0)
            {
                // VMD means tune mode or TV standard depending on the tuner type, split as
                // Write splits them. For a type matched by neither branch, the key still counts
                // as read but nothing is stored.
                if (type == TunerType.STA || type == TunerType.STS || Tuner.IsAtsc(type) || type == TunerType.MCT)
                    _tuneMode.Value = val;
                else if (type == TunerType.STSi4 || type == TunerType.STSi6)
                    _tvStandard.Value = val;
            }
            else if (string.Compare(key, "LMD", true) == 0)
                _lockout.Value = val;
            else if (string.Compare(key, "BLVL", true) == 0)
                _bass.Value = val;
            else if (string.Compare(key, "TLVL", true) == 0)
                _treble.Value = val;
            else if (string.Compare(key, "PLAN", true) == 0)
                _channelPlan.Value = val;
            else
                read = false;
            return read;
        }

        /// <summary>
        /// Tune mode and TV standard come right after audio mode, so whichever one supplies the VMD
        /// line writes it just after any AMD line.
        /// </summary>
        public override void Write(TunerType type, StreamWriter sw)
        {
            if (_audioMode.Value != string.Empty && _audioMode.AppliesTo(type))
                sw.WriteLine(_audioMode.TnrString());
            if (_tuneMode.Value != string.Empty && _tuneMode.AppliesTo(type))
                sw.WriteLine(_tuneMode.TnrString());
            if (_tvStandard.Value != string.Empty && _tvStandard.AppliesTo(type))
                sw.WriteLine(_tvStandard.TnrString());
            if (_lockout.Value != string.Empty && _lockout.AppliesTo(type))
                sw.WriteLine(_lockout.TnrString());
            if (_bass.Value != string.Empty && _bass.AppliesTo(type))
                sw.WriteLine(_bass.TnrString());
            if (_treble.Value != string.Empty && _treble.AppliesTo(type))
                sw.WriteLine(_treble.TnrString());
            if (_channelPlan.Value != string.Empty && _channelPlan.AppliesTo(type))
                sw.WriteLine(_channelPlan.TnrString());
        }

        /// <summary>
        /// Each filled, applicable slot becomes one "Sn=value" command; for example, a lockout
        /// value of 1 sends "S4=1". Sending runs in the order audio mode, lockout, bass, treble, TV
        /// standard, then the two S0 slots, tune mode and channel plan, whose type lists share no
        /// type.
        /// </summary>
        public override void Send(int unit, TunerType type)
        {
            if (_audioMode.Value != string.Empty && _audioMode.AppliesTo(type))
                THForm.SendCmd(unit, "S7=" + _audioMode.Value);
            if (_lockout.Value != string.Empty && _lockout.AppliesTo(type))
                THForm.SendCmd(unit, "S4=" + _lockout.Value);
            if (_bass.Value != string.Empty && _bass.AppliesTo(type))
                THForm.SendCmd(unit, "S8=" + _bass.Value);
            if (_treble.Value != string.Empty && _treble.AppliesTo(type))
                THForm.SendCmd(unit, "S9=" + _treble.Value);
            if (_tvStandard.Value != string.Empty && _tvStandard.AppliesTo(type))
                THForm.SendCmd(unit, "S3=" + _tvStandard.Value);
            if (_tuneMode.Value != string.Empty && _tuneMode.AppliesTo(type))
                THForm.SendCmd(unit, "S0=" + _tuneMode.Value);
            if (_channelPlan.Value != string.Empty && _channelPlan.AppliesTo(type))
                THForm.SendCmd(unit, "S0=" + _channelPlan.Value);
        }
    }
}
