/*
 * Keeps the communication and debug settings in memory and persists them to an INI file through
 * WinNative's profile-string calls. The constructor fixes the file path from a config directory.
 * WriteDefault creates the folders and a file of default values when no file exists, Read clears
 * the fields and then loads each key, and Write stores each field back, but only into a file that
 * already exists. Each Read* helper falls back to the same default it passes to the call (RS232,
 * 9600, COM 1, no IP address, port 0, flags off), while malformed numbers or flags throw.
 */
using System;
using System.Text;
using System.IO;
using System.Net;

using ZalbeTra.CrBasic;

namespace ZalbeTra.TunerHelper
{
    class ThSettings
    {
        /// <summary>
        /// The file name is joined to the config directory with a backslash; for example, a
        /// directory "D:\Data" gives "D:\Data\~THConfig.ini".
        /// </summary>
        public const string CONFIG_FILE_NAME = "~THConfig.ini";
        /// <summary>
        /// This path is relative to a drive: WriteDefault prefixes it with the SystemDrive
        /// environment variable.
        /// </summary>
        public const string NEW_CONFIG_PATH = "\\ZalbeTra Data\\Tuner Helper";
        public const string SECTION = "Tuner Helper Settings";
        private bool _debugging;
        private bool _showCommands;
        private int _comPort;
        private int _baudRate;
        private string _configDir;
        private string _filePath;
        private string _comType;
        private IPAddress _ipAddress;
        private int _ipPort;
        /// <summary>
        /// True when the config directory differs from the working directory, or when WriteDefault
        /// supplied its own directory. WriteDefault uses it to decide whether to create the data
        /// folders.
        /// </summary>
        private bool _newDataDir;
        public bool Debugging
        {
            get
            {
                return _debugging;
            }
            set
            {
                _debugging = value;
            }
        }
        public bool ShowCommands
        {
            get
            {
                return _showCommands;
            }
            set
            {
                _showCommands = value;
            }
        }
        public int ComPort
        {
            get
            {
                return _comPort;
            }
            set
            {
                _comPort = value;
            }
        }
        public int BaudRate
        {
            get
            {
                return _baudRate;
            }
            set
            {
                _baudRate = value;
            }
        }
        public string ConfigDir
        {
            get
            {
                return _configDir;
            }
            set
            {
                _configDir = value;
            }
        }
        public string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value;
            }
        }
        public string CommunicationType
        {
            get
            {
                return _comType;
            }
            set
            {
                _comType = value;
            }
        }
        public IPAddress IpAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
            }
        }
        public int IpPort
        {
            get
            {
                return _ipPort;
            }
            set
            {
                _ipPort = value;
            }
        }
        public bool NewDataDir
        {
            get
            {
                return _newDataDir;
            }
            set
            {
                _newDataDir = value;
            }
        }
        /// <summary>
        /// The check is an exact string comparison, so the working directory written with different
        /// letter case or a trailing backslash still counts as a new data directory.
        /// </summary>
        public ThSettings(string configDir)
        {
            _configDir = configDir;
            _filePath = configDir + "\\" + CONFIG_FILE_NAME;
            if (configDir != Environment.CurrentDirectory)
                _newDataDir = true;
        }
        /// <summary>
        /// Resets only the communication and debug fields. The config directory, file path and
        /// NewDataDir stay as they are, so Read can reload from the same file.
        /// </summary>
        public void Clear()
        {
            _baudRate = 0;
            _comPort = 0;
            _debugging = false;
            _showCommands = false;
            _comType = String.Empty;
            _ipAddress = null;
            _ipPort = 0;
        }
        /// <summary>
        /// Builds the port name from the stored number; for example, 3 gives "COM3", and after
        /// Clear the result is "COM0".
        /// </summary>
        public string ComPortName()
        {
            return "COM" + _comPort.ToString();
        }
        /// <summary>
        /// With no path set, this returns false and leaves the fields untouched. Otherwise the
        /// fields are cleared before the file check, so a missing file leaves every field at its
        /// cleared value and returns false.
        /// </summary>
        public bool Read()
        {
            if (_filePath == null || _filePath == String.Empty)
                return false;
            Clear();
            if (File.Exists(_filePath))
            {
                _comType = ReadComType();
                _comPort = ReadComPort();
                _baudRate = ReadBaudRate();
                _ipAddress = ReadIpAddress();
                _ipPort = ReadIpPort();
                _debugging = ReadDebugging();
                _showCommands = ReadShowCommands();
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Does not create the file, so WriteDefault has to run first for a new location. The
        /// result of each key write is ignored, so true only means the file existed.
        /// </summary>
        public bool Write()
        {
            if (_filePath == null || _filePath == String.Empty)
                return false;
            if (File.Exists(_filePath))
            {
                WriteComType(_comType);
                WriteComPort(_comPort);
                WriteBaudRate(_baudRate);
                WriteIpAddress(_ipAddress);
                WriteIpPort(_ipPort);
                WriteDebugging(_debugging);
                WriteShowCommands(_showCommands);
                return true;
            }
            else
                return false;
        }

        public bool WriteDefault()
        {
            // With no config directory, the file goes under the system drive, e.g. "C:\ZalbeTra
            // Data\Tuner Helper\~THConfig.ini".
            string drive = Environment.GetEnvironmentVariable("SystemDrive");
            if (_configDir == null || _configDir == String.Empty)
            {
                _configDir = drive + NEW_CONFIG_PATH;
                _newDataDir = true;
            }
            if (_filePath == null || _filePath == String.Empty)
            {
                _filePath = _configDir + "\\" + CONFIG_FILE_NAME;
            }
            // The folders created here are always the fixed pair under the system drive, made one
            // level at a time, whatever value _configDir holds.
            if (_newDataDir)
            {
                string dataDir = drive + "\\ZalbeTra Data";
                if (!File.Exists(dataDir))
                {
                    Directory.CreateDirectory(dataDir);
                }
                dataDir = Path.Combine(dataDir, "Tuner Helper");
                if (!File.Exists(dataDir))
                {
                    Directory.CreateDirectory(dataDir);
                }
            }                
            // An existing file is left as it is and counts as success; only a missing file is
            // created and filled with defaults.
            if (!File.Exists(_filePath))
            {
                FileStream fs = null;
                StreamWriter sw = null;
                bool created = true;
                try
                {
                    fs = File.Create(_filePath);
                    sw = new StreamWriter(fs);
                    if (fs == null || sw == null)
                        created = false;
                    else
                    {
                        // These defaults match the fallbacks of the Read* helpers, with the IP
                        // address and port left blank.
                        sw.WriteLine("[" + SECTION + "]");
                        sw.WriteLine("Communication=RS232");
                        sw.WriteLine("Baud Rate=9600");
                        sw.WriteLine("COM Port=1");
                        sw.WriteLine("IP Address=");
                        sw.WriteLine("IP Port=");
                        sw.WriteLine("Debugging=False");
                        sw.WriteLine("Show Commands=False");
                    }
                }
                catch (Exception e)
                {
                    // A failure while creating or writing is logged and reported as false instead
                    // of propagating to the caller.
                    THForm.Debug("ThSettings.WriteDefault() error: " + e.Message);
                    created = false;
                }
                finally
                {
                    // Closing the writer first flushes the buffered default lines before the
                    // stream itself is closed.
                    if (sw != null)
                    {
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                return created;
            }
            else
                return true;
        }
        /// <summary>
        /// Convert.ToBoolean accepts only "true" or "false" in any letter case. Any other text,
        /// such as "yes", throws FormatException, which Read passes on to its caller.
        /// </summary>
        public bool ReadDebugging()
        {
            StringBuilder value = new StringBuilder(64);
            if (WinNative.GetPrivateProfileString(SECTION,
                "Debugging", "false", value, 63, _filePath) > 0)
            {
                return Convert.ToBoolean(value.ToString().ToLower());
            }
            else
                return false;
        }
        public bool ReadShowCommands()
        {
            StringBuilder value = new StringBuilder(64);
            if (WinNative.GetPrivateProfileString(SECTION,
                "Show Commands", "false", value, 63, _filePath) > 0)
            {
                return Convert.ToBoolean(value.ToString().ToLower());
            }
            else
                return false;
        }
        /// <summary>
        /// int.Parse throws on text that is not a number, such as "COM2". A zero result from the
        /// call falls back to port 1.
        /// </summary>
        public int ReadComPort()
        {
            StringBuilder value = new StringBuilder(64);
            if (WinNative.GetPrivateProfileString(SECTION,
                "COM Port", "1", value, 63, _filePath) > 0)
            {
                return int.Parse(value.ToString());
            }
            else
                return 1;
        }
        public int ReadBaudRate()
        {
            StringBuilder value = new StringBuilder(64);
            if (WinNative.GetPrivateProfileString(SECTION,
                "Baud Rate", "9600", value, 63, _filePath) > 0)
            {
                return int.Parse(value.ToString());
            }
            else
                return 9600;
        }
        /// <summary>
        /// The text is returned exactly as stored, with no check against known communication types.
        /// </summary>
        public string ReadComType()
        {
            StringBuilder value = new StringBuilder(64);
            if (WinNative.GetPrivateProfileString(SECTION,
                "Communication", "RS232", value, 63, _filePath) > 0)
            {
                return value.ToString();
            }
            else
                return "RS232";
        }
        /// <summary>
        /// An empty value, or one that IPAddress.Parse rejects, yields null rather than an
        /// exception.
        /// </summary>
        public IPAddress ReadIpAddress()
        {
            IPAddress ipAddr = null;
            StringBuilder value = new StringBuilder(64);
            if (WinNative.GetPrivateProfileString(SECTION,
                "IP Address", "", value, 63, _filePath) > 0)
            {
                string strAddr = value.ToString();
                if (strAddr != null && strAddr != String.Empty)
                {
                    try
                    {
                        ipAddr = IPAddress.Parse(strAddr);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return ipAddr;
        }
        /// <summary>
        /// A zero result from the call falls back to port 0; text that is not a number throws from
        /// int.Parse.
        /// </summary>
        public int ReadIpPort()
        {
            StringBuilder value = new StringBuilder(64);
            if (WinNative.GetPrivateProfileString(SECTION,
                "IP Port", "0", value, 63, _filePath) > 0)
            {
                return int.Parse(value.ToString());
            }
            else
                return 0;
        }

        /// <summary>
        /// Flags are stored as "True" or "False", which ReadDebugging and ReadShowCommands parse
        /// back.
        /// </summary>
        public bool WriteDebugging(bool debugging)
        {
            return WinNative.WritePrivateProfileString(SECTION,
                "Debugging", debugging ? "True" : "False", _filePath);
        }

        public bool WriteShowCommands(bool showCommands)
        {
            return WinNative.WritePrivateProfileString(SECTION,
                "Show Commands", showCommands ? "True" : "False", _filePath);
        }

        public bool WriteComPort(int comPort)
        {
            return WinNative.WritePrivateProfileString(SECTION,
                "COM Port", comPort.ToString(), _filePath);
        }

        public bool WriteBaudRate(int baudRate)
        {
            return WinNative.WritePrivateProfileString(SECTION,
                "Baud Rate", baudRate.ToString(), _filePath);
        }

        public bool WriteComType(string comType)
        {
            return WinNative.WritePrivateProfileString(SECTION,
                "Communication", comType, _filePath);
        }

        /// <summary>
        /// A null address is stored as an empty value, which ReadIpAddress turns back into null.
        /// </summary>
        public bool WriteIpAddress(IPAddress ipAddr)
        {
            string strAddr = ipAddr == null ? "" : ipAddr.ToString();
            return WinNative.WritePrivateProfileString(SECTION,
                "IP Address", strAddr, _filePath);
        }
        public bool WriteIpPort(int ipPort)
        {
            return WinNative.WritePrivateProfileString(SECTION,
                "IP Port", ipPort.ToString(), _filePath);
        }

     }
}
