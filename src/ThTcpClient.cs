using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.IO;

using System.Windows.Forms;

      
namespace ZalbeTra.TunerHelper
{
    //
    //  ThTcpClient is a singleton. -- only one instance in THForm.
    //  Tcp is used for all TSG communications.
    //  ThTcpClient starts ClientThreadState as a thread that validates the connection 
    //  and transmits data.
    //
    public class ThTcpClient
    {
        // This event is invoked for cmds sent
        public static event THForm.DisplayStatusDelegate DisplayCmdSent = null;
        
        // This event is invoked in each client thread
        public static event THForm.DisplayStatusDelegate DisplayResponse = null;
       
        public static ThTcpClient Port = null;

        /// <summary>
        /// TCP commands end with CR only, but incoming lines are split on CR LF in ReadLines.
        /// </summary>
        private static string    TX_TERMINATOR = "\r";
       
        // Must be created to serve as primary queue of data to send to TG.
        public static Queue TcpQueue = null;

        private Thread _tcpThread = null;
        private ClientThreadState _threadState = null;

        //
        // Constructor.
        //
        public ThTcpClient()
        {
            if (ThTcpClient.TcpQueue == null)
            {
                ThTcpClient.TcpQueue = new Queue();
            }
        }

        //
        // Create loop thread for each connection to TSG IP port.
        //
        public void Start(IPAddress ipAddress, int port)
        {
            _threadState = new ClientThreadState(ipAddress, port);
            _tcpThread = new System.Threading.Thread(_threadState.RunTcpClient);
            _tcpThread.Name = "TcpThread";
            _tcpThread.Start();
        }

        //
        // Terminate ClientThreadState for each open connection.
        //
        public void Stop()
        {
            try
            {
                if (_threadState != null) _threadState.StopTcpClient();
                if (_tcpThread != null && _tcpThread.IsAlive)
                {
                    _tcpThread.Abort();
                    _tcpThread.Join();
                }

                // Pending commands are dropped on stop; they are not resent after the next Start.
                ThTcpClient.TcpQueue.Clear();
            }
            catch (Exception ex)
            {
                THForm.Debug("ThTcpClient.Stop() error: " + ex.Message);
            }
            finally
            {
                _tcpThread = null;
                _threadState = null;
            }
        }

        //
        // Put bytes on the queue for the client thread to send.
        //
        //
        public bool Send(byte[] bArray, int totalBytes)
        {
            TcpBytes tcpBytes = new TcpBytes(bArray, totalBytes);
            // The enqueue gives up after 100 ms of lock contention and returns false, so the data
            // is not sent.
            if (Monitor.TryEnter(ThTcpClient.TcpQueue, 100))
            {
                ThTcpClient.TcpQueue.Enqueue(tcpBytes);
                Monitor.Exit(ThTcpClient.TcpQueue);
                return true;
            }
            return false;
        }


        //
        // Send cmd to TSG as TCP. 
        //
        //   Add header, cpu, etc to cmd.  
        //   Display added cmd.
        //
        public void SendCmd(int unit, string cmd)
        {
            if (unit < 1 || unit >= TunerManager.MAX_TUNERS || cmd == null || cmd.Equals(String.Empty)) return;
            try
            {
                string txCmd = ">" + unit + cmd;
               
                string terminatedCmd = txCmd + TX_TERMINATOR;
                
                // GetBytes with ASCII gives one byte per character, so the string length equals
                // the byte count passed on.
                byte[] bArray = System.Text.Encoding.ASCII.GetBytes(terminatedCmd);
                
                Send(bArray, terminatedCmd.Length);
                
                //  don't display simple cmds
                if (txCmd.IndexOf("ID")==-1 && txCmd.IndexOf("EF")==-1) 
                { 
                    if (DisplayCmdSent != null) DisplayCmdSent.Invoke(txCmd); 
                }
            }
            catch (Exception ex)
            {
                THForm.Debug("ThTcpClient.SendCmd() error: " + ex.Message);
            }
        }

        //
        // Send cmd string to the TCP device.
        //   
        //
        public void SendLiteralCmd(string cmd)
        {
            if (cmd == null || cmd.Equals(String.Empty)) return;
            try
            {
                string terminatedCmd = cmd + TX_TERMINATOR;

                byte[] bArray = System.Text.Encoding.ASCII.GetBytes(terminatedCmd);
                Send(bArray, terminatedCmd.Length);
                
                if (DisplayCmdSent != null) DisplayCmdSent.Invoke(cmd);
            }
            catch (Exception ex)
            {
                THForm.Debug("ThTcpClient.SendLiteralCmd() error: " + ex.Message);
            }
        }

        public bool IsOnline()
        {
            // Calling this before Start throws NullReferenceException, because _threadState is
            // only created in Start.
            return _threadState.Online;
        }

        //
        // For client threads to use
        //
        internal static void DoDisplayResponse(string line)
        {
            if (DisplayResponse != null) DisplayResponse.Invoke(line);
        }

    }


    //
    // Each ClientThreadState represents a connection to a remote device.
    // Each instance has own IP and port.
    //
    //
    public class ClientThreadState
    {
        private const int BUFFER_SIZE = 4096;

        private Socket _tcpClient = null;
        private System.Net.IPAddress _ipAddress = null;
        private int _port = 0;
        private bool _online = false;
        private bool _runStatus = false;

        private byte[] _readBuffer = null;
        private byte[] _copyBuffer = null;
        private int _readPtr = 0;


        //
        // Get online indicator
        //
        //
        internal bool Online
        {
            get { return _online; }
        }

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
        // Constructor saves the IP address and port number and initializes read buffer.
        //
        public ClientThreadState(System.Net.IPAddress ipAddress, int port)
        {
            _ipAddress = ipAddress;
            _port = port;
            _readBuffer = new byte[BUFFER_SIZE];
            _copyBuffer = new byte[BUFFER_SIZE];
            _readPtr = 0;
        }

        //
        // Thread loop for listening for data to send and to protect against 'dropped' connections that terminate the socket .
        //
        //
        public void RunTcpClient()
        {
            _runStatus = true;
            while (_runStatus)
            {
                // Each pass first reconnects if needed, then drains incoming data, then sends the
                // whole queue, about every 100 ms.
                Thread.Sleep(100);

                // check for connection closed by remote device; terminates socket. Outside the
                // connect, the socket is used under the lock that StopTcpClient closes it in.
                Monitor.Enter(this);
                if (_tcpClient != null && !_tcpClient.Connected)
                {
                    Close();
                }
                Monitor.Exit(this);

                // if connection isn't open, try again, unless the loop is stopping
                if (_tcpClient == null && _runStatus)
                {
                    try
                    {
                        IPEndPoint ep = new IPEndPoint(_ipAddress, _port);
                        _tcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        _tcpClient.NoDelay = true;
                        // The short timeouts keep a stalled send or receive from blocking this
                        // loop for long.
                        _tcpClient.ReceiveTimeout = 100;
                        _tcpClient.SendTimeout = 100;

                        // If the connect fails, the socket is closed and the next try comes after
                        // the next 100 ms sleep, so an unreachable device is retried continuously.
                        _tcpClient.Connect(ep);
                        _online = true;
                    }
                    catch (Exception ex)
                    {
                        THForm.Debug("ClientThreadState.RunTcpClient() error:  Could not open TCP connection; " + ex.ToString());
                        Close();
                        continue;
                    }
                }
                //
                // if connection is open, check for any data to read, then send any data in queue
                //
                //
                Monitor.Enter(this);
                if (_tcpClient != null)
                {
                    while (_tcpClient != null && _tcpClient.Available > 0)
                    {
                        if (_tcpClient.Connected)
                        {
                            ReceiveData();
                            // The lock is let go while the lines go to the display, which waits
                            // for the UI thread, and that thread may be waiting for the lock.
                            Monitor.Exit(this);
                            ReadLines();        // appends read data to leftover data; parsed lines are sent to display
                            Monitor.Enter(this);
                        }
                        else
                        {
                            Close();
                            THForm.Debug("ClientThreadState.RunTcpClient() error:  TcpClient unexpectedly disconnected.");
                            break;
                        }
                    }
                }

                // Sending continues until the queue is empty or the lock is not obtained within 50
                // ms. A disconnect here closes the socket, which ends the loop, and the dequeued
                // item is lost.
                while (_tcpClient != null)
                {
                    byte[] bArray = null;
                    int totalBytes = 0;

                    if (Monitor.TryEnter(ThTcpClient.TcpQueue, 50))
                    {
                        if (ThTcpClient.TcpQueue.Count > 0)
                        {
                            TcpBytes tb = (TcpBytes)ThTcpClient.TcpQueue.Dequeue();
                            bArray = tb.BArray;
                            totalBytes = tb.TotalBytes ;
                        }
                        Monitor.Exit(ThTcpClient.TcpQueue);
                    }

                    if (bArray == null || totalBytes == 0) break;

                    // before writing, make sure connected.  
                    if (_tcpClient.Connected)
                    {
                        SendData(bArray, totalBytes);
                    }
                    else
                    {
                        Close();
                        THForm.Debug("ClientThreadState.RunTcpClient() error:  TcpClient unexpectedly disconnected.");
                    }
                }
                Monitor.Exit(this);

            }
        }

        //
        // Send data packet.
        //
        //
        private int SendData(byte[] bArray, int totalBytes)
        {
            int bytesSent = 0;
            int tBytes = totalBytes;
 
            try
            {
                // Send may accept fewer bytes than asked, so up to 10 tries continue from the
                // offset of the bytes already sent.
                for (int i = 0; i < 10 && bytesSent < totalBytes; i++)
                {
                    bytesSent += _tcpClient.Send(bArray, bytesSent, tBytes, SocketFlags.None);
                    tBytes = totalBytes - bytesSent;
                }
                // This short pause after each packet spaces commands to the device.
                System.Threading.Thread.Sleep(10);
            }
            catch (Exception ex)
            {
                THForm.Debug("ClientThreadState.SendData() error: " + ex.Message);
                Close();
            }

            return bytesSent;
        }

 
        //
        // Read bytes. Accumulates all data arriving quickly in 1 read(s).
        //
        //
        private int ReceiveData()
        {
            int bytesPending = 0;

            int bytesRead = 0;
            // Reads are limited to the free space after the leftover bytes. A buffer filled
            // without a CR LF holds no whole line and is dropped; else Receive would read nothing
            // and the loop in RunTcpClient would keep spinning while data is still available.
            if (_readPtr == BUFFER_SIZE)
            {
                Array.Clear(_readBuffer, 0, BUFFER_SIZE);
                _readPtr = 0;
            }
            int len = BUFFER_SIZE - _readPtr;

            try
            {
                for (int i = 0; i < 10 && _tcpClient.Available > 0; i++)
                {
                    bytesRead = _tcpClient.Receive(_readBuffer, _readPtr, len, SocketFlags.None);
                    bytesPending += bytesRead;
                    _readPtr += bytesRead;
                    len -= bytesRead;
                }
            }
            catch (Exception ex)
            {
                THForm.Debug("ClientThreadState.ReceiveData() error: " + ex.Message);
                Close();
            }

            return bytesPending;
        }

        //
        // Read string until terminator found - in this case CR/LF.  
        // Unused characters are preserved and added to read buffer for next read.
        //          http://en.wikipedia.org/wiki/Terminator_character      
        //
        //
        private void ReadLines()
        {
            string line = String.Empty;
            int lineStartPtr = 0;
            int BUFFER_MAX_INDEX = BUFFER_SIZE - 1;

            // A zero byte marks the end of valid data. The buffer is cleared after every parse to
            // keep this true, so data that contains a 0 byte cuts the scan short.
            for (int i = 0; i < BUFFER_SIZE && _readBuffer[i] != 0; i++)  // 0 => end of data
            {
                if (i < BUFFER_MAX_INDEX)
                {
                    // if see CR then LF then have terminator - skip over both bytes
                    // everything before is a valid string
                    if (_readBuffer[i] == 13 && (i + 1) < _readPtr && _readBuffer[i + 1] == 10)
                    {
                        line = Encoding.ASCII.GetString(_readBuffer, lineStartPtr, i - lineStartPtr);

                        TunerManager.AddResponse(line);

                        // Skip the LF so that the next line starts after it. For example,
                        // "AB\r\nC" gives the line "AB" and leaves "C" pending.
                        i++;   
                        lineStartPtr = i + 1;
                        //  don't display simple responses
                        if (line.IndexOf("ID") == -1 && line.IndexOf("EF") == -1)
                        {
                            ThTcpClient.DoDisplayResponse(line); // invokes event for main thread to handle
                        }
                    }
                }
            }

            // if accessed the whole buffer must be empty; don't need to copy or preserve; reset to beginning of buffer
            if (lineStartPtr == _readPtr)
            {
                Array.Clear(_readBuffer, 0, BUFFER_SIZE);
                _readPtr = 0;
            }
            else
            {
                // A partial line is moved to the front through _copyBuffer and _readPtr becomes
                // its length, so the next ReceiveData appends to it.
                Array.Copy(_readBuffer, lineStartPtr, _copyBuffer, 0, _readPtr - lineStartPtr);
                Array.Clear(_readBuffer, 0, BUFFER_SIZE);
                _copyBuffer.CopyTo(_readBuffer, 0);
                Array.Clear(_copyBuffer, 0, BUFFER_SIZE);
                _readPtr -= lineStartPtr;
            }
        }


        //
        // Terminate loop, close socket.
        //
        //
        public void StopTcpClient()
        {
            _runStatus = false;
            System.Threading.Thread.Sleep(100);
            lock (this)
            {
                Close();
            }
        }


        //
        // Close socket of current connection.
        //
        //
        private void Close()
        {
            _online = false;
            if (_tcpClient != null)
            {
                try
                {
                    // Shutting down the send side first lets the device see an orderly end before
                    // the socket is closed. _online is cleared first, so IsOnline reports offline
                    // at once.
                    _tcpClient.Shutdown(SocketShutdown.Send);
                    _tcpClient.Close();
                }
                catch (Exception ex)
                {
                    THForm.Debug("ClientThreadState.Close() error: " + ex.Message);
                }
                finally
                {
                    _tcpClient = null;
                }
            }
        }


        //
        //  Debug bytes as hex
        //
        //
        private void DebugCommand(byte[] bArray, int totalBytes)
        {
            StringBuilder message = new StringBuilder();
            // bArray must hold at least totalBytes bytes, or indexing throws.
            for (int i = 0; i < totalBytes; i++)
            {
                message.Append(bArray[i].ToString("X2"));
                message.Append(" ");
            }
            message.Append("bytes=" + totalBytes);
            THForm.Debug(message.ToString());
        }
    }


    //////////////////////////////////////////////////////
    //
    //
    // helper class for sending byte arrays 
    internal class TcpBytes
    {
        private byte[] _bArray = null;
        private int _totalBytes = 0;

        internal byte[] BArray
        {
            get { return _bArray; }
            set { _bArray = value; }
        }
        internal int TotalBytes
        {
            get { return _totalBytes; }
            set { _totalBytes = value; }
        }

        internal TcpBytes(byte[] bArray, int totalBytes)
        {
            _bArray = bArray;
            _totalBytes = totalBytes;
        }
    }

}
