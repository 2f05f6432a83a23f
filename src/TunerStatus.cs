/*
 * Base for a group of tuner settings. It keeps a command letter and a unit text. By default it
 * claims no file keys, sends nothing and writes nothing, leaving subclasses such as TStatus to
 * override Read, Send and Write.
 */
using System.IO;

namespace ZalbeTra.TunerHelper {
    public class TunerStatus
    {
        protected string _unit;
        protected string _cmd;

        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        public string Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        public TunerStatus(string cmd) 
        {
            _cmd = cmd;
        }

        public virtual bool Read(TunerType type, string key, string val)
        {
            return false;
        }

        public virtual void Send(int unit, TunerType type)
        {
            return;
        }

        public virtual void Write(TunerType type, StreamWriter sw)
        {
        }
    }
}
