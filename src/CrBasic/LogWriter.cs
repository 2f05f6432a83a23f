using System;
using System.IO;

namespace ZalbeTra.CrBasic
{
    //
    // Writes the debug log: one time-stamped line per message, in the file <name>.log in the
    // folder given to Start. Write may be called from any thread.
    //
    public class LogWriter : IDisposable
    {
        private readonly bool _autoFlush;
        private StreamWriter _writer = null;

        //
        // With autoFlush each line reaches the file as it is written.
        //
        public LogWriter(bool autoFlush)
        {
            _autoFlush = autoFlush;
        }

        //
        // Opens (appends to) the log file.
        //
        public void Start(string name, string folder)
        {
            lock (this)
            {
                _writer = new StreamWriter(Path.Combine(folder, name + ".log"), true);
                _writer.AutoFlush = _autoFlush;
            }
        }

        public void Write(string msg)
        {
            lock (this)
            {
                if (_writer == null) return;
                _writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg);
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                if (_writer != null) _writer.Close();
                _writer = null;
            }
        }
    }
}
