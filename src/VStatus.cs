/*
 * Holds the V group of tuner status values and moves the volume level and the mute state between a
 * tuner file and a device unit. Read stores the VLVL level and turns the AMT flag into a letter.
 * Write emits each filled, applicable slot, and Send turns the mute letter into a single command
 * before it sends the level.
 */
using System.IO;

namespace ZalbeTra.TunerHelper
{
    public class VStatus : TunerStatus
    {
        private Status _power;
        private Status _volume;
        private Status _volumeMute;
        private Status _stereo;
        private Status _volume2;
        public Status Power
        {
            get { return _power; }
        }
        public Status Volume
        {
            get { return _volume; }
        }
        public Status VolumeMute
        {
            get { return _volumeMute; }
        }
        public Status Stereo
        {
            get { return _stereo; }
        }
        public Status Volume2
        {
            get { return _volume2; }
        }

        public VStatus()
            : base("V")
        {
            _power = new Status("", new TunerType[] { TunerType.ALL });
            _volume = new Status("VLVL", new TunerType[] { TunerType.STA,
                    TunerType.STS, TunerType.STSi4, TunerType.STSi6,
                    TunerType.ATSC, TunerType.ATSCp, TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.MCT, TunerType.ATSC4, TunerType.ATSC_SDI4 });
            _volumeMute = new Status("AMT", new TunerType[] { TunerType.ALL });
            _stereo = new Status("", new TunerType[] { TunerType.STA,
                    TunerType.STS, TunerType.STSi4, TunerType.STSi6 });
            _volume2 = new Status("", new TunerType[] { TunerType.ATSC,
                    TunerType.ATSCp, TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.ATSC4, TunerType.ATSC_SDI4 });
        }

        /// <summary>
        /// AMT values are stored as letters: "0" becomes "M", "1" becomes "U", and anything else is
        /// kept unchanged. Keys match without regard to case, and any other key returns false.
        /// </summary>
        public override bool Read(TunerType type, string key, string val)
        {
            bool read = true;
            if (string.Compare(key, "VLVL", true) == 0)
                _volume.Value = val;
            else if (string.Compare(key, "AMT", true) == 0)
            {
                if (val == "0")
                    _volumeMute.Value = "M";
                else if (val == "1")
                    _volumeMute.Value = "U";
                else
                    _volumeMute.Value = val;
            }
            else
                read = false;
            return read;
        }

        public override void Write(TunerType type, StreamWriter sw)
        {
            // Volume is written before mute; an empty value in either slot leaves out its line.
            if (_volume.Value != string.Empty && _volume.AppliesTo(type))
                sw.WriteLine(_volume.TnrString());
            if (_volumeMute.Value != string.Empty && _volumeMute.AppliesTo(type))
                sw.WriteLine(_volumeMute.TnrString());
        }

        /// <summary>
        /// Mute goes out before the level. Only "M" and "U" produce a command ("VM" and "VX"), so a
        /// value that Read kept unchanged, such as "2", sends nothing. The level then goes out as
        /// "VL=value".
        /// </summary>
        public override void Send(int unit, TunerType type)
        {
            if (_volumeMute.Value != string.Empty && _volumeMute.AppliesTo(type))
            {
                if (_volumeMute.Value == "U")
                    THForm.SendCmd(unit, "VX");
                else if (_volumeMute.Value == "M")
                    THForm.SendCmd(unit, "VM");

            }
            if (_volume.Value != string.Empty && _volume.AppliesTo(type))
                THForm.SendCmd(unit, "VL=" + _volume.Value);
        }
    }
}
