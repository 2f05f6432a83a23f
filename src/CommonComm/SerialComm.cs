using System;
using System.IO.Ports;
using System.Threading;

namespace ZalbeTra.CommonComm
{
    public enum TransmissionType { Unidirectional }

    public delegate void LogErrorDelegate(string msg);

    //
    // Base class of a serial link. OpenPort opens the port and starts a reader thread that calls
    // ReadString for each incoming line while the port is open; WriteData writes through
    // WriteString. Errors go to the LogErrorDelegate.
    //
    public class SerialComm
    {
        // A read gives up after this long, so the reader thread sees a closed port.
        private const int READ_TIMEOUT = 500;

        protected SerialPort _port = null;
        private LogErrorDelegate _logError = null;
        private Thread _readThread = null;

        public SerialComm(int baudRate, string portName, TransmissionType type, LogErrorDelegate logError)
        {
            _port = new SerialPort(portName, baudRate);
            _port.ReadTimeout = READ_TIMEOUT;
            _logError = logError;
        }

        public void OpenPort()
        {
            _port.Open();
            _readThread = new Thread(ReadLoop);
            _readThread.Name = "SerialReadThread";
            _readThread.IsBackground = true;
            _readThread.Start();
        }

        public void ClosePort()
        {
            _port.Close();
            if (_readThread != null && _readThread != Thread.CurrentThread) _readThread.Join(2 * READ_TIMEOUT);
            _readThread = null;
        }

        public bool IsOpen()
        {
            return _port.IsOpen;
        }

        public bool WriteData(string data)
        {
            try
            {
                return WriteString(data);
            }
            catch (Exception ex)
            {
                LogError("SerialComm.WriteData() error: " + ex.Message);
                return false;
            }
        }

        protected virtual bool WriteString(string msg)
        {
            _port.Write(msg);
            return true;
        }

        protected virtual string ReadString()
        {
            return _port.ReadLine();
        }

        private void ReadLoop()
        {
            while (_port.IsOpen)
            {
                try
                {
                    ReadString();
                }
                catch (TimeoutException)
                {
                }
                catch (Exception ex)
                {
                    if (_port.IsOpen) LogError("SerialComm.ReadLoop() error: " + ex.Message);
                    Thread.Sleep(READ_TIMEOUT);
                }
            }
        }

        private void LogError(string msg)
        {
            if (_logError != null) _logError(msg);
        }
    }
}
