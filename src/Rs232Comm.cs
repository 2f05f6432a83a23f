/*
 * Commands travel through one static queue shared by all Rs232Comm instances, which is also the
 * lock object. SendCmd and SendLiteralCmd put lines on it. A worker thread running
 * Rs232ThreadState.SendRs232 takes them off one at a time and writes them through a ThSerialComm,
 * opening the port on the first line and opening it again after it drops. ThSerialComm adds CR LF
 * to each write, and its base reader thread passes each received line to TunerManager.AddResponse
 * and the DisplayResponse event. Construct an Rs232Comm first so the queue exists, call Open to
 * start the worker, and call Close to stop it, close the port and empty the queue.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using ZalbeTra.CommonComm;


namespace ZalbeTra.TunerHelper
{
    /// <summary>
    /// All instances share the static Rs232Queue, so commands queued through any instance reach
    /// whichever worker thread is running.
    /// </summary>
    public class Rs232Comm
    {
        // generic port to send cmds 
        public static Rs232Comm Port = null;

        public static event THForm.DisplayStatusDelegate DisplayCmdSent = null;
        /// <summary>
        /// Producers and the worker both lock the queue object itself with Monitor. The first
        /// constructor creates it, so an Rs232Comm must be built before anything is sent.
        /// </summary>
        internal static Queue Rs232Queue = null;

        private Thread _rs232Thread = null;
        private Rs232ThreadState _threadState = null;
        private int _baudRate = 0;
        private string _portName = null;

        //
        //
        //
        public Rs232Comm(int baudRate, string portName)
        {
            _baudRate = baudRate;
            _portName = portName;
            if (Rs232Comm.Rs232Queue == null)
            {
                Rs232Comm.Rs232Queue = new Queue();
            }
        }

        //
        //  Send writes a line to the application queue
        //
        //
        private bool Send(string line)
        {
            // Waits up to 100 ms for the lock. If another thread holds it longer, the line is not
            // queued and false is returned; SendCmd and SendLiteralCmd do not check this result.
            if (Monitor.TryEnter(Rs232Comm.Rs232Queue, 100))
            {
                Rs232Comm.Rs232Queue.Enqueue(line);
                Monitor.Exit(Rs232Comm.Rs232Queue);
                return true;
            }
            return false;
        }

        //
        // Send cmd to TSG as RS232. 
        //
        //   Add header, cpu, etc to cmd.  
        //   Display added cmd.
        //
        public void SendCmd(int unit, string cmd)
        {
            // Units run from 1 to MAX_TUNERS - 1. An out-of-range unit or an empty command is
            // dropped without logging.
            if (unit < 1 || unit >= TunerManager.MAX_TUNERS || cmd == null || cmd.Equals(String.Empty)) return;
            try
            {
                // The unit number goes between the '>' header and the command, so unit 3 with
                // "CH5" gives ">3CH5". ThSerialComm adds the CR LF when it writes.
                string txCmd = ">" + unit + cmd;

                Send(txCmd);

                //  don't display simple cmds
                if (txCmd.IndexOf("ID") == -1 && txCmd.IndexOf("EF") == -1)
                {
                    // Subscribers run on the caller's thread, and they are called whatever Send
                    // returned.
                    if (DisplayCmdSent != null) DisplayCmdSent.Invoke(txCmd);
                }
            }
            catch (Exception ex)
            {
                THForm.Debug("Rs232Comm.SendCmd() error: " + ex.Message);
            }
        }

        //
        // Send the already formatted cmd.
        //
        //
        public void SendLiteralCmd(string cmd)
        {
            if(cmd == null || cmd.Equals(String.Empty)) return;
            try
            {
                Send(cmd); 
                // Unlike SendCmd, literal commands are always displayed, including those
                // containing ID or EF.
                if (DisplayCmdSent != null)  DisplayCmdSent.Invoke(cmd);
            }
            catch (Exception ex)
            {
                THForm.Debug("Rs232Comm.SendLiteralCmd() error: " + ex.Message);
            }
        }

        //
        // Start Rs232Thread.
        //
        //
        public bool Open()
        {
            if (_baudRate <= 0 || String.IsNullOrEmpty(_portName)) return false;

            // The worker opens the serial port only when the first line is queued, so a true
            // result means only that the thread started.
            _threadState = new Rs232ThreadState(_baudRate, _portName);
            _rs232Thread = new System.Threading.Thread(_threadState.SendRs232);
            _rs232Thread.Name = "Rs232Thread";
            _rs232Thread.Start();

            return true;
        }
       
        //
        // Stop Rs232Thread.
        //
        //
        public void Close()
        {
            try
            {
                // StopRs232 clears the run flag and closes the port under the worker's lock, and
                // then the thread is aborted and joined. Any lines still queued are thrown away
                // afterwards.
                if (_threadState != null) _threadState.StopRs232();
                if (_rs232Thread != null && _rs232Thread.IsAlive)
                {
                    _rs232Thread.Abort();
                    _rs232Thread.Join();
                }

                Rs232Comm.Rs232Queue.Clear();
            }
            catch (Exception ex)
            {
                THForm.Debug("Rs232Comm.Close() error: " + ex.Message);
            }
            finally
            {
                _rs232Thread = null;
                _threadState = null;
            }
        }
    }


    //
    // This class supports Rs232Comm.
    // Runs in Rs232Thread.
    public class Rs232ThreadState
    {
        private ThSerialComm _thComm = null;
        private int _baudRate = 0;
        private string _portName = null;
        private bool _runStatus = false;

        //
        // Get/Set RunStatus
        //
        //
        public bool RunStatus
        {
            get { return _runStatus; }
            set { _runStatus = value; }
        }

        //
        //
        //
        public Rs232ThreadState(int baudRate, string portName)
        {
            _baudRate = baudRate;
            _portName = portName;
        }
        
        //
        // Thread loop for listening for cmds to send.
        //
        //
        public void SendRs232()
        {
            _runStatus = true;
      
            while (_runStatus)
            {
                // Each pass sleeps 20 ms and takes at most one line, so a burst of queued commands
                // goes out one line per pass.
                Thread.Sleep(20);

                // find out if we have characters to send
                string line = String.Empty;
                // If the queue lock is not obtained within 50 ms, this pass sends nothing and the
                // line stays queued.
                if (Monitor.TryEnter(Rs232Comm.Rs232Queue, 50))
                {
                    if (Rs232Comm.Rs232Queue.Count > 0)
                    {
                        line = (string)Rs232Comm.Rs232Queue.Dequeue();
                    }
                    Monitor.Exit(Rs232Comm.Rs232Queue);
                }

                // if we have anything to transmit, do it, under the lock that StopRs232 closes the
                // port in
                if (line != String.Empty) lock (this)
                {
                    // A stopping loop opens no port again after StopRs232 has closed it.
                    if (!_runStatus) break;

                    // A port that closed since the last write is dropped here, so the null check
                    // below builds a new one.
                    if(_thComm!=null && !_thComm.IsOpen())
                    {
                        Close();
                    }

                    if (_thComm == null)
                    {
                        try
                        {
                            // OpenPort also starts the reader thread, so responses are read only
                            // after the first command has opened the port.
                            _thComm = new ThSerialComm(_baudRate, _portName);
                            _thComm.OpenPort();
                        }
                        catch (Exception ex)
                        {
                            THForm.Debug("Rs232ThreadState.SendRs232() error:  Could not open RS232 connection; " + ex.ToString());
                            Close();
                            // The line that failed to open the port is lost. The next queued line
                            // tries to open it again.
                            continue;
                        }
                    }

                    if (_thComm.IsOpen())
                    {
                        _thComm.WriteData(line);
                    }
                    else
                    {
                        // This line is not written. _thComm is null afterwards, so the next line
                        // opens the port again.
                        Close();
                        THForm.Debug("Rs232ThreadState.SendRs232() error:  Rs232 connection unexpectedly disconnected.");
                        continue;
                    }
                }
            }
        }

        //
        // Stop Rs232ThreadState.
        //
        //
        public void StopRs232()
        {
            // The sleep gives the loop time to see the cleared flag; the lock waits for a send in
            // progress, so the port is not closed under it.
            _runStatus = false;
            System.Threading.Thread.Sleep(50);
            lock (this)
            {
                Close();
            }
        }

        //
        // Closes serial port 
        //
        //
        private void Close()
        {
            if (_thComm != null)
            {
                try
                {
                    // ClosePort waits for the reader thread to end, for at most twice the 500 ms
                    // read timeout.
                    _thComm.ClosePort();
                }
                catch (Exception ex)
                {
                    THForm.Debug("Rs232ThreadState.Close() error: " + ex.Message);
                }
                finally
                {
                    // This is cleared even when closing fails, so SendRs232 builds a new port for
                    // the next line.
                    _thComm = null;
                }
            }
        }
    }


    //
    // This class supports Rs232ThreadState.
    //
    //
    public class ThSerialComm : SerialComm
    {
        /// <summary>
        /// Raised on the port's reader thread that OpenPort starts, not on the thread that sent the
        /// command.
        /// </summary>
        public static event THForm.DisplayStatusDelegate DisplayResponse = null;

        //
        // Constructor.
        //
        //
        public ThSerialComm(int baudRate, string portName) : base(baudRate, portName, TransmissionType.Unidirectional, new LogErrorDelegate(THForm.Debug))
        { }
        
        //
        // Writes to any connected READER on stream.
        //
        //
        protected override bool WriteString(string msg)
        {
            // Every line ends with CR LF, so ">3CH5" goes out as ">3CH5\r\n".
            msg = msg + '\r' + '\n';
            _port.Write(msg);
            return true;
        }

        //
        // Reads a string from stream.
        //
        //
        protected override string ReadString()
        {
            // The base reader loop calls this repeatedly. ReadLine blocks until a line arrives or
            // the 500 ms read timeout passes, and the loop swallows the resulting
            // TimeoutException.
            string data = _port.ReadLine();      // let the port deal
            
            // strip off any trailing CR/LF
            data = data.TrimEnd(new char[] { '\r', '\n' });

            // ReadLine stops at LF, so a CR LF reply keeps its CR until the trim removes it.
            // "OK\r" becomes "OK", and a bare "\r" becomes empty and is skipped.
            if (!String.IsNullOrEmpty(data))
            {
                // Every non-empty response reaches TunerManager, including the ID and EF responses
                // that are not displayed.
                TunerManager.AddResponse(data);

                //  don't display simple responses
                if (data.IndexOf("ID") == -1 && data.IndexOf("EF") == -1)
                {
                    if (DisplayResponse != null) DisplayResponse.Invoke(data);
                }

            }

            // The base loop ignores this value, because the response has already been handled
            // above.
            return String.Empty;
        }
    }
}
