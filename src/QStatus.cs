/*
 * Holds the Q group of tuner status values and moves five of them between a tuner file and a
 * device unit. Read stores a key/value pair in the matching slot. Write emits each filled slot as
 * a file line, and Send turns each filled slot into a "Qn=value" command for one unit. Write and
 * Send both skip a slot whose value is empty or whose AppliesTo check fails for the given type, so
 * the type passed in decides which of the five slots reach the output.
 */
using System.IO;

namespace ZalbeTra.TunerHelper
{
    public class QStatus : TunerStatus
    {
        private Status _q0;
        private Status _q1;
        private Status _q2;
        private Status _q3;
        private Status _q4;
        private Status _q5;
        private Status _q6;
        private Status _q7;
        public Status Q0
        {
            get { return _q0; }
        }
        public Status Q1
        {
            get { return _q1; }
        }
        public Status Q2
        {
            get { return _q2; }
        }
        public Status Q3
        {
            get { return _q3; }
        }
        public Status Q4
        {
            get { return _q4; }
        }
        public Status Q5
        {
            get { return _q5; }
        }
        public Status Q6
        {
            get { return _q6; }
        }
        public Status Q7
        {
            get { return _q7; }
        }


        public QStatus()
            : base("Q")
        {
            // Each slot pairs a file key with the tuner types it is listed for. CMD and CMT name
            // ten types, while VLD, AVD and TMD name only STS, STSi4, STSi6 and MCT, leaving the
            // ATSC types out of their lists.
            _q0 = new Status("CMD", new TunerType[] {TunerType.STS, TunerType.STSi4, 
                TunerType.STSi6, TunerType.ATSC, TunerType.ATSCp, TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.MCT, TunerType.ATSC4, TunerType.ATSC_SDI4 });
            _q1 = new Status("CMT", new TunerType[] {TunerType.STS, TunerType.STSi4, 
                TunerType.STSi6, TunerType.ATSC, TunerType.ATSCp, TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.MCT, TunerType.ATSC4, TunerType.ATSC_SDI4 });
            _q2 = new Status("VLD", new TunerType[] {TunerType.STS, 
                TunerType.STSi4, TunerType.STSi6, TunerType.MCT });
            _q3 = new Status("AVD", new TunerType[] {TunerType.STS, TunerType.STSi4, 
                TunerType.STSi6, TunerType.MCT });
            _q4 = new Status("TMD", new TunerType[] {TunerType.STS, TunerType.STSi4, 
                TunerType.STSi6, TunerType.MCT });
            _q5 = new Status("", new TunerType[] {TunerType.ATSC, TunerType.ATSCp,
                TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.ATSC4, TunerType.ATSC_SDI4 });
            _q6 = new Status("", new TunerType[] { TunerType.ATSC, TunerType.ATSCp,
                TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.ATSC4, TunerType.ATSC_SDI4 });
            _q7 = new Status("", new TunerType[] { TunerType.ATSC, TunerType.ATSCp,
                TunerType.ATSCp1, TunerType.ATSCpSDI, TunerType.ATSC4, TunerType.ATSC_SDI4 });
        }

        /// <summary>
        /// Keys match without regard to case, so "cmd" or "Cmd" both set Q0, and the type argument
        /// is not consulted here. Any other key returns false and leaves every slot unchanged; a
        /// repeated key overwrites the earlier value.
        /// </summary>
        public override bool Read(TunerType type, string key, string val)
        {
            bool read = true;
            if (string.Compare(key, "CMD", true) == 0)
                _q0.Value = val;
            else if (string.Compare(key, "CMT", true) == 0)
                _q1.Value = val;
            else if (string.Compare(key, "VLD", true) == 0)
                _q2.Value = val;
            else if (string.Compare(key, "AVD", true) == 0)
                _q3.Value = val;
            else if (string.Compare(key, "TMD", true) == 0)
                _q4.Value = val;
            else
                read = false;
            return read;
        }

        /// <summary>
        /// Lines come out in slot order, Q0 to Q4. A slot with an empty value writes nothing, so a
        /// file written this way simply lacks that key.
        /// </summary>
        public override void Write(TunerType type, StreamWriter sw)
        {
            if (_q0.Value != string.Empty && _q0.AppliesTo(type))
                sw.WriteLine(_q0.TnrString());
            if (_q1.Value != string.Empty && _q1.AppliesTo(type))
                sw.WriteLine(_q1.TnrString());
            if (_q2.Value != string.Empty && _q2.AppliesTo(type))
                sw.WriteLine(_q2.TnrString());
            if (_q3.Value != string.Empty && _q3.AppliesTo(type))
                sw.WriteLine(_q3.TnrString());
            if (_q4.Value != string.Empty && _q4.AppliesTo(type))
                sw.WriteLine(_q4.TnrString());
        }

        /// <summary>
        /// The command number follows the slot, not the key: the CMD value goes out as "Q0=…" and
        /// the TMD value as "Q4=…". Commands are sent one per filled, applicable slot, in order Q0
        /// to Q4.
        /// </summary>
        public override void Send(int unit, TunerType type)
        {
            if (_q0.Value != string.Empty && _q0.AppliesTo(type))
                THForm.SendCmd(unit, "Q0=" + _q0.Value);
            if (_q1.Value != string.Empty && _q1.AppliesTo(type))
                THForm.SendCmd(unit, "Q1=" + _q1.Value);
            if (_q2.Value != string.Empty && _q2.AppliesTo(type))
                THForm.SendCmd(unit, "Q2=" + _q2.Value);
            if (_q3.Value != string.Empty && _q3.AppliesTo(type))
                THForm.SendCmd(unit, "Q3=" + _q3.Value);
            if (_q4.Value != string.Empty && _q4.AppliesTo(type))
                THForm.SendCmd(unit, "Q4=" + _q4.Value);
        }
    }   //QStatus class
}
