/*
 * Acts as the main window for controlling tuners. At load it reads or writes the settings file,
 * opens a serial or TCP/IP link as the settings direct, subscribes to the static TunerManager and
 * transport events, and starts a TunerPoller. Each status handler moves itself onto the UI thread
 * with Invoke and redraws controls from values that ThCtrl reads out of a Tuner, showing on/off
 * state by swapping a button between its A and B image lists. The static SendCmd and
 * SendLiteralCmd route commands to the static port that matches the configured type, and Debug
 * writes to an optional log. CloseDown stops the poller, then the ports, then the logger.
 */
using ZalbeTra.CrBasic;
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZalbeTra.TunerHelper
    {
    public partial class THForm : Form
        {
        /// <summary>
        /// Created and started at the end of THForm_Load and stopped and cleared in CloseDown; null
        /// means no poller is running, which lets CloseDown skip it.
        /// </summary>
        private TunerPoller _poller = null;
        private Button _currentAudioBtn;
        private bool _listViewClickBlock;
        /// <summary>
        /// Built in THForm_Load around this form; every status handler calls Get(tuner, control),
        /// passing the control that will show the value, to fetch the text for it.
        /// </summary>
        private ThCtrl _thCtrl = null;
        /// <summary>
        /// Static so the static Debug method can reach it; null means logging is off, and
        /// StartLogger and StopLogger test that null to make repeated calls harmless.
        /// </summary>
        private static LogWriter _logger = null;
        /// <summary>
        /// Static because the static SendCmd and SendLiteralCmd read CommunicationType from it; it
        /// is only assigned in THForm_Load, so neither may be called before the form has loaded.
        /// </summary>
        private static ThSettings _settings;
        public TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Panel panel2;
        private Panel panel6;
        private Panel panel1;
        private Panel panel4;
        /// <summary>
        /// The A and B lists each come in small, medium and large sizes; the handlers show a
        /// button's state by setting its ImageList to the A or B list of the same size.
        /// </summary>
        private ImageList ImageListSmallA;
        private ImageList ImageListMedA;
        private ImageList ImageListLargeA;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem miOpenFile;
        private MenuItem menuItem4;
        private MenuItem miSaveFile;
        private MenuItem miSaveFileAs;
        private MenuItem menuItem7;
        private MenuItem miExit;
        private MenuItem menuItem11;
        private MenuItem miAbout;
        private MenuItem miHelp;
        private Label lblChannelPreset;
        private Label label2;
        private Label label3;
        private Label label4;
        private Panel pnlExtAV;
        private Label label6;
        private Panel panel7;
        private Label label7;
        private Panel pnlOnScreen;
        private Label lblOnScreenDisplay;
        private Label label11;
        private Label label12;
        private Panel pnlLabels;
        private Label lblTRandLabels;
        private Panel pnlLabelMode;
        private Label label17;
        private Panel pnlAudioMode;
        private Label label14;
        private Panel pnlSpecial;
        private Label label18;
        private ImageList ImageListLargeB;
        private ImageList ImageListSmallB;
        private ImageList ImageListMedB;
        private System.ComponentModel.IContainer components;
        private Button btnExtAV;
        private Button btnVolMute;
        private Button btnVolDown;
        private Button btnVolUp;
        private TrackBar tbarVolume;
        private Button btnPower;
        private Button btnEnter;
        private Button btnPrevious;
        private TextBox txtTimeout;
        private Button btnTimeoutUp;
        private Button btnTimeoutDown;
        private Button btnClear;
        private Button btnShowID;
        private Button btnCommand;
        private TextBox txtMessage;
        private Button btnCCMute;
        private Button btnText2;
        private Button btnCCOn;
        private Button btnCCOff;
        private Button btnCaption1;
        private Button btnCaption2;
        private Button btnText1;
        private Button btnUnlocked;
        private Button btnMonoSAP;
        private Button btnStereo;
        private Button btnMono;
        private Button btnSAP;
        private Button btnNone;
        private Button btnAlpha;
        private Button btnNumber;
        private Button btnBoth;
        private Button btnClearLabels;
        private Button btnTrebleMute;
        private Button btnTrebleDown;
        private TrackBar tbarTreble;
        private Button btnBassMute;
        private Button btnBassDown;
        private Button btnBassUp;
        private TrackBar tbarBass;
        private Button btnText;
        private ListView lstvwChannels;
        private Panel pnlChannels;
        private TextBox txtChannels;
        private Label lblCh;
        private Button btnTrebleUp;
        private Button btnVDetect;
        private Button btnAVStatus;
        private Button btnReset;
        private Label label16;
        private Button btnTuner1;
        private Button btnTuner2;
        private Button btnTuner3;
        private Button btnTuner4;
        private Button btnTuner6;
        private Button btnTuner7;
        private Button btnTuner8;
        private Button btnTuner9;
        private Button btnTuner5;
        private Panel pnlTreble;
        private Panel pnlBass;
        private Button btnRefreshLabels;
        private OpenFileDialog openFileDialog1;
        private Panel panel3;
        private TabPage tabPage4;
        private Button btnChannelDown;
        private Button btnZero;
        private Button btnChannelUp;
        private Button btnNine;
        private Button btnEight;
        private Button btnSeven;
        private Button btnSix;
        private Button btnFive;
        private Button btnOne;
        private Button btnFour;
        private Button btnTwo;
        private Button btnThree;
        private ComboBox ddlstSendAll;
        private Panel pnlSendAll;
        private Button btnSendAll;
        private GroupBox groupBox2;
        private GroupBox gbTimeout;
        private Label label9;
        private Label label25;
        private Button btnRefresh;
        private Label label10;
        private GroupBox groupBox3;
        private Label label15;
        private RadioButton radbtnCom1;
        private Label label26;
        private RadioButton radbtnCom8;
        private RadioButton radbtnCom7;
        private RadioButton radbtnCom6;
        private RadioButton radbtnCom5;
        private RadioButton radbtnCom4;
        private RadioButton radbtnCom3;
        private RadioButton radbtnCom2;
        private RadioButton radbtnBaud19200;
        private RadioButton radbtnBaud9600;
        private RadioButton radbtnBaud2400;
        private Label lblChannel;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel1;
        private ToolStripStatusLabel statusLabel2;
        private ToolStripStatusLabel statusLabel3;
        private ToolStripStatusLabel statusLabel4;
        private PictureBox pictureBox1;
        private Button btnStorePreset;
        private Timer audioTimer;
        private ColumnHeader hdrChannel;
        private ColumnHeader hdrLabel;
        private ColumnHeader hdrBlank;
        private Label label1;
        private Label lblEnter;
        private Label lblLoading;
        private Button btnDeletePreset;
        private GroupBox gbFrequency;
        private Label lblFrequency;
        private Button btnSearchDown;
        private Button btnSearchUp;
        private Label lblFreqLabel;
        private GroupBox gbStandard;
        private ComboBox ddlstStandard;
        private Label label22;
        /// <summary>
        /// Stopped by TunerManager_UpdateTStatus each time a channel report arrives, at the same
        /// moment _keyPadNumber is cleared.
        /// </summary>
        private Timer keyPadTimer;
        private GroupBox gbChannelPlan;
        private ComboBox ddlstChannelPlan;
        private Label label5;
        private IPAddressControlLib.IPAddressControl ipAddressControl;
        private RadioButton radbtnRS232;
        private GroupBox gbComPort;
        private GroupBox gbBaudRate;
        private RadioButton radbtnIP;
        private GroupBox gbTcpIp;
        private Button btnUpdateIP;
        private TextBox txtIpPort;
        private Label label19;
        private Label label13;
        private Label label24;
        private Label label21;
        private Button btnHyphen;
        private TabPage tabPage5;
        private Label label46;
        private Label label45;
        private Label label44;
        private Button btnUnlocked2;
        private Label label47;
        private Button btnArrowLeft;
        private Button btnArrowRight;
        private Button btnArrowDown;
        private Button btnArrowUp;
        private Label lblMenuOperation;
        private Button btnExit;
        private Button btnMenu;
        private Label lblPINHelp;
        private Button btnSelect;
        private Label lblPIN;
        private PictureBox picboxDivider;
        private Button btnEnterPIN;
        private TextBox txtConfirmPIN;
        private TextBox txtPIN;
        private Label lblConfirmPIN;
        private Button btnConfirmPIN;
        private Button btnCable;
        private Button btnAir;
        private Label lblSpecialFunctions;
        private Button btnAudio;
        private Button btnCC;
        private Button btnRatio;
        private Button btnSignal;
        private Button btnGuide;
        private Button btnInfo;
        private Button btnReset2;
        private Button btnFav;
        private Button btnList;
        private GroupBox groupBox1;
        private GroupBox gbOverscan;
        private ComboBox ddlstOverscan;
        private Button btnOverscan;
        private ListBox lstboxSent;
        private ListBox lstboxRecvd;
        private MenuItem menuItem3;
        private MenuItem miShowCmds;
        private Label lblSent;
        private Label lblReceived;
        private Label label20;

        /// <summary>
        /// Handlers are subscribed first, so events raised once the ports and poller start already
        /// reach the form; settings must then be read before logging, command display and the links
        /// are set up. The fifth tab is removed only when exactly five tabs exist, so any other
        /// count leaves the tabs alone. Setting ddlstOverscan.SelectedIndex to 3 needs at least
        /// four items in the list, or the ComboBox throws.
        /// </summary>
        private void THForm_Load(object sender, EventArgs e)
            {
            // add event handlers...
            TunerManager.UpdateTuners += TunerManager_UpdateTuners;
            // Every handler subscribed here redraws controls, so each one checks InvokeRequired
            // and calls itself again on the UI thread when it is raised from another thread.
            TunerManager.UpdateTStatus += TunerManager_UpdateTStatus;
            TunerManager.UpdateVStatus += TunerManager_UpdateVStatus;
            TunerManager.UpdateSStatus += TunerManager_UpdateSStatus;
            TunerManager.UpdateQStatus += TunerManager_UpdateQStatus;
            TunerManager.UpdateActiveTuner += TunerManager_UpdateActiveTuner;
            TunerManager.UpdateLabelList += TunerManager_UpdateLabelList;
            // The serial and TCP sources are wired to the same two Rs232Comm_ handlers, so sent
            // commands and responses are displayed the same way whichever transport is in use.
            Rs232Comm.DisplayCmdSent += Rs232Comm_DisplayCmdSent;
            ThSerialComm.DisplayResponse += Rs232Comm_DisplayResponse;
            ThTcpClient.DisplayCmdSent += Rs232Comm_DisplayCmdSent;
            ThTcpClient.DisplayResponse += Rs232Comm_DisplayResponse;
            // remove CEC control if present
            if (tabControl1.TabPages.Count == 5)
                tabControl1.TabPages.Remove(tabPage5);
            // at startup default to Overscan: Off
            ddlstOverscan.SelectedIndex = 3;
            // set default for Emphasis Control...
            SetEmphasisControl(true);
            // set our instance of the control class...
            _thCtrl = new ThCtrl(this);
            // initialize settings...
            _settings = new ThSettings(GetAppDataPath());
            // can't continue without settings...
            bool isSettings = _settings.Read();
            // When Read reports failure the user is warned, a default file is written, and the
            // settings are read again.
            if (!isSettings)
                {
                string m = @"Cannot find ~THConfig.ini. Default file will be written.";
                MessageBox.Show(this, m, @"Application Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The || short-circuits: if WriteDefault fails, the second Read is not tried and
                // startup ends.
                if (!_settings.WriteDefault() || !_settings.Read())
                    {
                    m = @"Cannot write or read ~THConfig.ini. Cannot start Tuner Helper.";
                    MessageBox.Show(this, m, @"Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Application.Exit only asks the message loop to finish, so the return is what
                    // stops the rest of this handler from running with unread settings.
                    Application.Exit();
                    return;
                    }
                }
            // if debugging, start the logger...
            if (_settings.Debugging)
                StartLogger();
            // shutdown logger if settings has changed...
            else
                StopLogger();
            // don't show commands?
            SetupShowCmds(_settings.ShowCommands);
            // first RS232 communications...
            bool rs232Ok = InitializeRs232();
            // then IP communications...
            bool tcpIpOk = InitializeTcpIp();
            // report success...
            if (rs232Ok && tcpIpOk)
                Debug(@"Tuner Helper started successfully.");
            // and run the polling process...
            _poller = new TunerPoller();
            // The poller is started even when a link failed, because rs232Ok and tcpIpOk only
            // decide whether the success line is logged.
            _poller.Start();
            }

        /// <summary>
        /// Fills the COM port list and baud rate display before the mode check, so the settings tab
        /// is filled even in IP mode, where it returns true without touching the serial port. It
        /// returns false when FindComPorts finds no ports, when Open reports failure, or when
        /// creating or opening the port throws. Each of these cases is shown in a dialog and
        /// logged.
        /// </summary>
        private bool InitializeRs232()
            {
            // set out controls...
            radbtnRS232.Checked = _settings.CommunicationType == @"RS232";
            // Both radio buttons are set from the same string; a value other than RS232 or IP
            // leaves both unchecked.
            radbtnIP.Checked = _settings.CommunicationType == @"IP";
            // load available COM ports...
            string[] portNames = FindComPorts();
            // A null result from FindComPorts means no ports were found; the list is then left
            // unfilled, and unless the mode is IP the method falls through to the no-ports
            // warning.
            if (portNames != null)
                DisplayComPorts(portNames, _settings.ComPortName());
            // load current COM port settings...
            DisplayBaudRate(_settings.BaudRate);
            // not communicating by serial, so return...
            if (_settings.CommunicationType == @"IP") return true;
            // if COM ports were found...
            if (portNames != null)
                {
                try
                    {
                    // Rs232Comm.Port is static and is assigned before Open, so after a failed Open
                    // it still holds the unopened instance, which CloseDown will later Close.
                    // After a successful Open the UI thread pauses for 100 ms before returning
                    // true.
                    Rs232Comm.Port = new Rs232Comm(_settings.BaudRate, _settings.ComPortName());
                    // open the default RS232 port...
                    if (Rs232Comm.Port.Open())
                        System.Threading.Thread.Sleep(100);
                    // but not connected?
                    else
                        {
                        string s1 = @"Could not open RS232 connection.";
                        MessageBox.Show(this, s1, @"Tuner Helper Start Up", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Debug(s1);
                        return false;
                        }
                    }
                // any problems opening the port?
                catch (Exception ie)
                    {
                    // The exception message is appended so the dialog and the log both carry the
                    // cause.
                    string s2 = @"Could not open RS232 connection. " + ie.Message;
                    MessageBox.Show(this, s2, @"Tuner Helper Start Up", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Debug(s2);
                    return false;
                    }
                return true;
                }
            // no COM ports available...
            string s = @"No COM ports are available.";
            // Reached only when FindComPorts returned null and the type is not IP, including any
            // type other than RS232.
            MessageBox.Show(this, s, @"Tuner Helper Start Up", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Debug(s);
            return false;
            }

        /// <summary>
        /// Shows the stored address and port before the mode check, then starts the TCP client for
        /// any type other than RS232. Every path returns true; whether the connection succeeds is
        /// not part of the result.
        /// </summary>
        private bool InitializeTcpIp()
            {
            // set up radio buttons...
            radbtnRS232.Checked = _settings.CommunicationType == @"RS232";
            radbtnIP.Checked = _settings.CommunicationType == @"IP";
            // load current IP address settings...
            DisplayTcpSettings(_settings.IpAddress, _settings.IpPort);
            // not communicating by TCP/IP, so return...
            if (_settings.CommunicationType == @"RS232") return true;
            // open the port...
            Cursor origCursor = Cursor.Current;
            // The wait cursor is restored right after Start returns, so it shows only while Start
            // holds the UI thread.
            Cursor.Current = Cursors.WaitCursor;
            // Static like Rs232Comm.Port; this is the instance that SendCmd and SendLiteralCmd use
            // in IP mode.
            ThTcpClient.Port = new ThTcpClient();
            ThTcpClient.Port.Start(_settings.IpAddress, _settings.IpPort);
            Cursor.Current = origCursor;
            return true;
            }

        /// <summary>
        /// Only changes the first status strip item; stopping the poller, the ports and the logger
        /// is done in CloseDown.
        /// </summary>
        private void THForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
            {
            statusStrip.Items[0].Text = @"Closing down...";
            }

        /// <summary>
        /// Does nothing if a logger is already running.
        /// </summary>
        private void StartLogger()
            {
            // already started?
            if (_logger != null) return;
            // or start...
            try
                {
                _logger = new LogWriter(true);
                // Debug is called straight after Start, so the first line written confirms that
                // the log opened.
                _logger.Start(@"ThDebug", GetAppDataPath());
                Debug(@"Debugging logger started.");
                }
            catch (Exception e1)
                {
                string m = @"Problem opening Tuner Helper Debug file. " + e1.Message;
                MessageBox.Show(this, m, @"Tuner Helper Start Up", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // After a failure the field goes back to null, so Debug stays silent and a later
                // call can try again.
                _logger = null;
                }
            }

        private void StopLogger()
            {
            // already stopped?
            if (_logger == null) return;
            // or stop...
            Debug(@"Debugging logger stopped.");
            // The stop message is written before Dispose, because Debug does nothing once _logger
            // is null.
            _logger.Dispose();
            _logger = null;
            }

        /// <summary>
        /// Stops the poller first, then each port, then the logger last, so the closing message
        /// still reaches the log. Each piece is set to null after it stops, so a second call skips
        /// whatever is already shut.
        /// </summary>
        public void CloseDown()
            {
            // shut down poller...
            if (_poller != null)
                {
                _poller.Stop();
                _poller = null;
                }
            // shut down RS-232 port...
            if (Rs232Comm.Port != null)
                {
                Rs232Comm.Port.Close();
                // The UI thread waits one second after closing each port, so closing both links
                // adds about two seconds.
                System.Threading.Thread.Sleep(1000);
                Rs232Comm.Port = null;
                }
            // shut down IP port...
            if (ThTcpClient.Port != null)
                {
                ThTcpClient.Port.Stop();
                System.Threading.Thread.Sleep(1000);
                ThTcpClient.Port = null;
                }
            // log close...
            Debug(@"Tuner Helper closed successfully.");
            // done debugging...
            StopLogger();
            }

        /// <summary>
        /// Does nothing while no logger is running, so callers never need to check whether
        /// debugging is on.
        /// </summary>
        public static void Debug(string msg)
            {
            if (_logger == null) return;
            _logger.Write(msg);
            }

        /// <summary>
        /// Highlights either the tuner label or the AV label on the first tab: true makes label32
        /// red and label30 DarkSlateBlue, and false swaps the two colours.
        /// </summary>
        private void SetEmphasisControl(bool isTuners)
            {
            TabPage p = tabControl1.TabPages[0];
            Label tunersLabel = null;
            Label avLabel = null;
            // The false argument limits Find to the tab's direct children; a label nested inside a
            // panel would not be found.
            Control[] control = p.Controls.Find("label32", false);
            if (control != null && control.Length > 0)
                tunersLabel = (Label)control[0];
            control = p.Controls.Find("label30", false);
            if (control != null && control.Length > 0)
                avLabel = (Label)control[0];
            // If either label is missing no colour changes; a matching control that is not a Label
            // would make the cast above throw.
            if (tunersLabel != null && avLabel != null)
                {
                // set colors...
                tunersLabel.BackColor = isTuners ? System.Drawing.Color.Red : System.Drawing.Color.DarkSlateBlue;
                avLabel.BackColor = isTuners ? System.Drawing.Color.DarkSlateBlue : System.Drawing.Color.Red;
                }
            }

        /// <summary>
        /// On Windows NT 6 or later the path is built from the SystemDrive variable, for example
        /// "C:" gives "C:\ZalbeTra Data\Tuner Helper". On anything else the current working
        /// directory is used, so the result then depends on where the program was started.
        /// </summary>
        private string GetAppDataPath()
            {
            OperatingSystem os = Environment.OSVersion;
            Version v = os.Version;
            string path = string.Empty;
            if (os.Platform == PlatformID.Win32NT && v.Major >= 6)
                {
                // If SystemDrive is not set, GetEnvironmentVariable gives null, and += then leaves
                // just "\ZalbeTra Data\Tuner Helper", which resolves against the root of the
                // current drive.
                path = Environment.GetEnvironmentVariable(@"SystemDrive");
                path += @"\ZalbeTra Data\Tuner Helper";
                }
            else
                path = Environment.CurrentDirectory;
            return path;
            }

        /// <summary>
        /// Picks the transport from CommunicationType on every call and passes the unit number on
        /// to it. It relies on the matching static Port having been created at startup; with any
        /// other type value nothing is sent.
        /// </summary>
        public static void SendCmd(int unit, string cmd)
            {
            // send to device?
            if (_settings.CommunicationType == @"RS232")
                Rs232Comm.Port.SendCmd(unit, cmd);

            else if (_settings.CommunicationType == @"IP")
                ThTcpClient.Port.SendCmd(unit, cmd);
            }

        /// <summary>
        /// Uses the same dispatch as SendCmd, but the port's SendLiteralCmd takes no unit number.
        /// </summary>
        public static void SendLiteralCmd(string cmd)
            {
            // send to device?
            if (_settings.CommunicationType == @"RS232")
                Rs232Comm.Port.SendLiteralCmd(cmd);

            else if (_settings.CommunicationType == @"IP")
                ThTcpClient.Port.SendLiteralCmd(cmd);
            }

        /// <summary>
        /// Redraws the tuner buttons and the Send-All list from TunerManager's current state; the
        /// Tuner argument is ignored.
        /// </summary>
        private void TunerManager_UpdateTuners(Tuner notUsed)
            {
            // block multi-thread calls...
            if (InvokeRequired)
                {
                TunerManager.TunerUpdateDelegate d = new TunerManager.TunerUpdateDelegate(TunerManager_UpdateTuners);
                // Invoke blocks the raising thread until the UI thread has run the handler, and
                // the return stops the body from also running on the wrong thread.
                Invoke(d, new object[] { notUsed });
                return;
                }

            // The active unit is read once, so all the buttons are drawn against the same value.
            int activeUnit = TunerManager.GetActiveTuner();
            // find the button...
            bool hasTuner = false;
            // For example, with units 1 and 3 online and unit 3 active, button 3 gets the large B
            // list, button 1 the large A list, and every other button is disabled and shown with
            // A.
            for (int n = 1; n < TunerManager.MAX_TUNERS; n++)
                {
                Button b = GetTunerButton(n);
                // not online...
                if (!TunerManager.TunerIsOnline(n))
                    {
                    b.ImageList = ImageListLargeA;
                    b.Enabled = false;
                    }
                else
                    {
                    b.ImageList = activeUnit == n ? ImageListLargeB : ImageListLargeA;
                    b.Enabled = true;
                    // hasTuner becomes true once any unit is online. When none is online and the
                    // active unit is not 0, the tuner fields are cleared; an active unit of 0
                    // keeps its display.
                    hasTuner = true;
                    }
                }
            // update Send-All list...
            UpdateSendAllList(activeUnit);
            // clear displayed tuner fields if no tuners...
            if (!hasTuner && activeUnit != 0) ClearTunerFields();
            }

        /// <summary>
        /// Redraws power, channel, frequency and seek state, plus the RF display for ATSC types and
        /// the TV standard for STSi6. A null tuner is ignored, but only after the call has moved to
        /// the UI thread.
        /// </summary>
        public void TunerManager_UpdateTStatus(Tuner tuner)
            {
            // block multi-thread calls...
            if (InvokeRequired)
                {
                TunerManager.TunerUpdateDelegate d = new TunerManager.TunerUpdateDelegate(TunerManager_UpdateTStatus);
                Invoke(d, new object[] { tuner });
                return;
                }
            if (tuner == null) return;
            // update power and reset indicators...
            btnPower.ImageList = _thCtrl.Get(tuner, btnPower) == "U" ? ImageListLargeB : ImageListLargeA;
            // update channel number...
            keyPadTimer.Enabled = false;
            // Stopping keyPadTimer and clearing _keyPadNumber discards any channel digits still
            // being typed, so the reported channel replaces a half-entered one. When the channel
            // text is exactly "126", btnExtAV gets the large B list; any other text, including an
            // empty one, gives A.
            string ch = _thCtrl.Get(tuner, lblChannel);
            lblChannel.Text = ch;
            _keyPadNumber = string.Empty;
            // enable/disable EXT AV button...
            if (ch == "126")
                btnExtAV.ImageList = ImageListLargeB;
            else
                btnExtAV.ImageList = ImageListLargeA;
            // update frequency...
            lblFrequency.Text = _thCtrl.Get(tuner, lblFrequency);
            // update seek buttons...
            btnSearchUp.ImageList = ImageListSmallA;
            // Both seek buttons go back to the small A list on every channel report.
            btnSearchDown.ImageList = ImageListSmallA;
            // for ATSC tuners, update display...
            if (Tuner.IsAtsc(tuner.Type))
                DisplayRf(_thCtrl.Get(tuner, btnAir));
            // update STSi6 standard...
            if (tuner.Type == TunerType.STSi6)
                UpdateTvStandard(tuner.Type, tuner.TStatus.TvStandard.Value);
            }

        /// <summary>
        /// Redraws the volume trackbar and the mute button; "M" from ThCtrl selects the small B
        /// list, and anything else selects A.
        /// </summary>
        public void TunerManager_UpdateVStatus(Tuner tuner)
            {
            // block multi-thread calls...
            if (InvokeRequired)
                {
                TunerManager.TunerUpdateDelegate d = new TunerManager.TunerUpdateDelegate(TunerManager_UpdateVStatus);
                Invoke(d, new object[] { tuner });
                return;
                }
            // The volume text is converted with Utilities.ToNumber and written to
            // tbarVolume.Value; a number outside the trackbar's Minimum to Maximum range makes
            // that setter throw ArgumentOutOfRangeException.
            if (tuner == null) return;
            // update volume value...
            tbarVolume.Value = Utilities.ToNumber(_thCtrl.Get(tuner, tbarVolume));
            // update mute indicator...
            btnVolMute.ImageList = _thCtrl.Get(tuner, btnVolMute) == "M" ? ImageListSmallB : ImageListSmallA;
            }

        /// <summary>
        /// Both lock indicators take the value read with btnUnlocked as the key. ATSC types show it
        /// on btnUnlocked2 and all other types on btnUnlocked, with "0" giving the large A list and
        /// anything else B. The audio mode is then read with btnMono as the key.
        /// </summary>
        public void TunerManager_UpdateSStatus(Tuner tuner)
            {
            // block multi-thread calls...
            if (InvokeRequired)
                {
                TunerManager.TunerUpdateDelegate d = new TunerManager.TunerUpdateDelegate(TunerManager_UpdateSStatus);
                Invoke(d, new object[] { tuner });
                return;
                }
            if (tuner == null) return;
            // update display mode lists, validating input...
            UpdateTvStandard(tuner.Type, _thCtrl.Get(tuner, ddlstStandard));
            // Treble and bass must be written to their trackbars before the mute indicators are
            // set, because those compare the trackbar Value with MUTE_TREBLE and MUTE_BASS instead
            // of asking the tuner again. Both values pass through TrackBar.Value, so they must lie
            // within each bar's range.
            UpdateChannelPlan(tuner.Type, _thCtrl.Get(tuner, ddlstChannelPlan));
            // update treble value...
            tbarTreble.Value = Utilities.ToNumber(_thCtrl.Get(tuner, tbarTreble));
            // update bass value...
            tbarBass.Value = Utilities.ToNumber(_thCtrl.Get(tuner, tbarBass));
            // update treble mute indicator...
            btnTrebleMute.ImageList = tbarTreble.Value == Tuner.MUTE_TREBLE ? ImageListSmallB : ImageListSmallA;
            // update bass mute indicator...
            btnBassMute.ImageList = tbarBass.Value == Tuner.MUTE_BASS ? ImageListSmallB : ImageListSmallA;
            // update unlock indicator...
            if (Tuner.IsAtsc(tuner.Type))
                btnUnlocked2.ImageList = _thCtrl.Get(tuner, btnUnlocked) == "0" ? ImageListLargeA : ImageListLargeB;
            else
                btnUnlocked.ImageList = _thCtrl.Get(tuner, btnUnlocked) == "0" ? ImageListLargeA : ImageListLargeB;
            // update audio mode indicator...
            DisplayAudioMode(_thCtrl.Get(tuner, btnMono));
            }

        /// <summary>
        /// The two indicators use opposite senses: "0" gives btnAVStatus the A list but gives
        /// btnVDetect the B list. Label mode, caption type and caption mode are each handed to
        /// their own display helper.
        /// </summary>
        public void TunerManager_UpdateQStatus(Tuner tuner)
            {
            // block multi-thread calls...
            if (InvokeRequired)
                {
                TunerManager.TunerUpdateDelegate d = new TunerManager.TunerUpdateDelegate(TunerManager_UpdateQStatus);
                Invoke(d, new object[] { tuner });
                return;
                }
            if (tuner == null) return;
            // update AV Status...
            btnAVStatus.ImageList = _thCtrl.Get(tuner, btnAVStatus) == "0" ? ImageListLargeA : ImageListLargeB;
            // update Video Detect...
            btnVDetect.ImageList = _thCtrl.Get(tuner, btnVDetect) == "0" ? ImageListLargeB : ImageListLargeA;

            // update tuner label mode...
            DisplayLabelMode(_thCtrl.Get(tuner, btnAlpha));
            // update captioning type...
            DisplayCaptionType(_thCtrl.Get(tuner, btnCaption1));
            // update caption mode...
            DisplayCaptionMode(_thCtrl.Get(tuner, btnCCOn));
            }

        /// <summary>
        /// Switches the whole window to the given tuner: status strip, tabs, enabled controls, and
        /// the label list for non-ATSC types. A null tuner changes nothing.
        /// </summary>
        public void TunerManager_UpdateActiveTuner(Tuner tuner)
            {
            // block multi-thread calls...
            if (InvokeRequired)
                {
                TunerManager.TunerUpdateDelegate d = new TunerManager.TunerUpdateDelegate(TunerManager_UpdateActiveTuner);
                Invoke(d, new object[] { tuner });
                return;
                }
            if (tuner != null)
                {
                // update status strip...
                statusStrip.Items[0].Text = tuner.Name;
                // for online tuners...
                if (tuner.Unit != 0)
                    {
                    // TrimStart removes every leading '<', so "<<ID" is shown as "ID".
                    string id = tuner.IdString.TrimStart('<');
                    statusStrip.Items[1].Text = "Connected to " + id;
                    }
                // for offline tuners...
                else
                    {
                    // Unit 0 marks a tuner loaded from a file; the strip shows its path and
                    // empties the third and fourth items, which online units leave as they were.
                    statusStrip.Items[1].Text = @"File " + tuner.FilePath;
                    statusStrip.Items[2].Text = string.Empty;
                    statusStrip.Items[3].Text = string.Empty;
                    }

                // update tab display...
                UpdateTabs(tuner.Type);
                // change enabled state for all controls...
                EnableTunerDisplay(tuner);
                // update label list...
                if (!Tuner.IsAtsc(tuner.Type)) TunerManager_UpdateLabelList(tuner);
                // update entire UI for offline (file) tuners...
                if (tuner.Unit == 0)
                    {
                    // For a file tuner all four status handlers and the Send-All list are run here
                    // with unit 0; since this code is already on the UI thread, each one skips its
                    // Invoke step.
                    TunerManager_UpdateTStatus(tuner);
                    TunerManager_UpdateVStatus(tuner);
                    TunerManager_UpdateSStatus(tuner);
                    TunerManager_UpdateQStatus(tuner);
                    UpdateSendAllList(tuner.Unit);
                    }
                // For a file tuner this logs "Tuner 0 activated."
                Debug(@"Tuner " + tuner.Unit.ToString() + " activated.");
                }
            }

        /// <summary>
        /// Rebuilds the channel list for analog types and STSi6 and enables the label controls for
        /// any non-null tuner, whatever its type.
        /// </summary>
        private void TunerManager_UpdateLabelList(Tuner tuner)
            {
            // update labels on tab delegate...
            // block multi-thread calls...
            if (InvokeRequired)
                {
                TunerManager.TunerUpdateDelegate d = new TunerManager.TunerUpdateDelegate(TunerManager_UpdateLabelList);
                Invoke(d, new object[] { tuner });
                return;
                }
            if (tuner == null) return;
            // enable label controls...
            lblLoading.Visible = false;
            lstvwChannels.Enabled = true;
            // Refresh is enabled only for units other than 0.
            btnRefreshLabels.Enabled = (tuner.Unit != 0);
            btnClearLabels.Enabled = true;
            // Anolog channels...
            if (tuner.Type == TunerType.MTA || tuner.Type == TunerType.STA || tuner.Type == TunerType.STS || tuner.Type == TunerType.STSi4 || tuner.Type == TunerType.MCT)
                {
                // show listview and show checkmarks...
                lstvwChannels.Items.Clear();
                // The list is rebuilt with one checkbox row for each channel from 1 to
                // MAX_CHANNELS inclusive, so tuner.Channels must be indexable up to MAX_CHANNELS.
                lstvwChannels.BeginUpdate();
                lstvwChannels.CheckBoxes = true;
                // add channels to list, checking tuneable...
                for (int n = 1; n <= Tuner.MAX_CHANNELS; n++)
                    {
                    // A null channel gives an unchecked row with an empty label. For example,
                    // channel 5 in the tune ring gives a checked row whose sub-items are "5" and
                    // its label.
                    Channel ch = tuner.Channels[n];
                    ListViewItem item = new ListViewItem(string.Empty);
                    item.Checked = ch != null ? ch.InTuneRing : false;
                    item.SubItems.Add(n.ToString());
                    item.SubItems.Add(ch != null ? ch.Label : string.Empty);
                    lstvwChannels.Items.Add(item);
                    }
                lstvwChannels.EndUpdate();
                }
            // STSi6...
            else if (tuner.Type == TunerType.STSi6)
                {
                // show listview but hide checkmarks...
                lstvwChannels.Items.Clear();
                // Null channels are skipped here, so there are only as many rows as defined
                // channels, and the rows have no checkboxes.
                lstvwChannels.BeginUpdate();
                lstvwChannels.CheckBoxes = false;
                // add channels to list if not blank...
                for (int n = 1; n <= Tuner.MAX_CHANNELS; n++)
                    {
                    Channel ch = tuner.Channels[n];
                    if (ch != null)
                        {
                        ListViewItem item = new ListViewItem(string.Empty);
                        item.SubItems.Add(n.ToString());
                        item.SubItems.Add(ch.Label);
                        lstvwChannels.Items.Add(item);
                        }
                    }
                // Any other tuner type keeps the existing list contents, although the label
                // controls above have already been enabled.
                lstvwChannels.EndUpdate();
                }
            }
        }
    }
