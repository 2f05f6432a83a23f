/*
 * Handles the tuner helper window's PIN entry, channel label and tune-ring editing, serial and
 * TCP/IP connection settings, mode-button highlighting and the File menu. Label and tune-ring
 * edits made in the channel list go two ways. For a nonzero active tuner they are sent as tuner
 * commands through SendCmd and mirrored with TunerManager.Set; for active tuner 0 they are written
 * into the Channels array of the tuner returned by TunerManager.GetFileTuner. Connection changes
 * follow a fixed order: stop _poller, close Rs232Comm.Port and stop ThTcpClient.Port, open the
 * chosen transport, then restart _poller. Each setting change writes _settings both in memory and
 * through its Write method. MouseDown and ItemCheck share _listViewClickBlock so that a
 * double-click edits a row instead of toggling its check box.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZalbeTra.TunerHelper
{
    public partial class THForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Keypad digits kept as a string; this part only clears it and hands it out.
        /// </summary>
        private string _keyPadNumber             = string.Empty;

        #region - FORM -----------------------------------------------------------------------------
        public THForm()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                // CloseDown runs only on the managed disposal path and before the designer
                // components are released, so anything it touches is still alive.
                this.CloseDown();
                
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sends the 4-digit PIN typed into the text box to the active tuner, one key press per digit.
        /// </summary>
        /// <param name="btn">Button control</param>
        /// <param name="txtBox">Control where PIN number is typed in.</param>
        /// <param name="type">Type of button - either Enter or Confirm</param>
        private void OnPinClick(System.Windows.Forms.Button btn, System.Windows.Forms.TextBox txtBox, string type)
        {
            btn.ImageList = ImageListMedA;

            int activeTuner = TunerManager.GetActiveTuner();
            string str = txtBox.Text;

            //--- check the format of what was entered ---
            str = str.Trim();
            // Trimming comes before the length check, so " 1234 " is accepted. Text that ToNumber
            // cannot read, such as "12a4", gives -1 and is rejected, as is "123" for having only
            // three characters.
            int num = Utilities.ToNumber(str);
            if (str.Length != 4 || num == -1)
            {
                string msg = string.Empty; 
                if (type == "Enter")
                    msg = "Type in a 4-number PIN and then click 'Enter'";
                else
                    msg = "Type in a 4-number PIN and then click 'Confirm'";

                // The type argument also builds the caption, so "Enter" shows an "Enter PIN"
                // title.
                MessageBox.Show(this, msg, type + " PIN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //--- type in the PIN number that user entered ---
            for (int i = 0; i < 4; i++)
            {
                // Each digit becomes its own key-code command, so "1234" sends KC=1, KC=2, KC=3
                // and KC=4 in that order.
                SendCmd(activeTuner, "KC=" + str[i].ToString());
            }
        }

        /// <summary>
        /// Go grab some on-screen info for the current channel and 
        /// display it in the On-Screen Display group box.
        /// </summary>
        public void DisplayOnScreen(int unit, bool hasTuneRing)
        {
            // There are three outcomes: ATSC units get a send-command layout, other nonzero units
            // with a tune ring get the full on-screen display, and everything else gets a disabled
            // panel.
            TunerType tnrType = TunerManager.GetTunerType(unit);

            // special set of on-screen controls - this is supposed to be a transmitter for ATSC
            // and not a TV tuner.
            if (unit != 0 && Tuner.IsAtsc(tnrType))
            {
                // The ATSC test comes first, so a nonzero ATSC unit takes this branch whether or
                // not it has a tune ring.
                lblOnScreenDisplay.Text = "Send Command";
                pnlOnScreen.Enabled = true;
                txtMessage.BackColor          = Color.CornflowerBlue;
                btnText.Enabled               = false;
                btnShowID.Enabled             = false;
                gbTimeout.Enabled             = false;
            }
            else if (unit != 0 && hasTuneRing)
            {
                lblOnScreenDisplay.Text = "On-Screen Display";
                pnlOnScreen.Enabled = true;
                txtMessage.BackColor = Color.CornflowerBlue;
                btnText.Enabled = true;
                btnShowID.Enabled = true;
                gbTimeout.Enabled = true;
            }
            else
            {
                // Unit 0 and units without a tune ring end up here. Only the panel is disabled and
                // the text box greyed. The Enabled flags of the individual buttons and the timeout
                // group are left as the last branch set them.
                lblOnScreenDisplay.Text = "On-Screen Display";
                pnlOnScreen.Enabled = false;
                txtMessage.BackColor = Color.Silver;
            }
        }

        #endregion

        #region - EVENTS -------------

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            //--- set up Channels tab ---
            int tabIdx = tabControl1.SelectedIndex;
            // The tab indices follow the section comments: 1 sets up the channel labels and 2 sets
            // up the advanced on-screen controls.
            int activeTuner = TunerManager.GetActiveTuner();
            if (tabIdx == 1)
            {
                TunerType tnrType = TunerManager.GetTunerType(activeTuner);
                // A nonzero tuner with no tune ring has nothing to show in the label list, so the
                // panel is disabled and no data is requested.
                if ((activeTuner != 0) && (!TunerManager.TunerHasTuneRing(activeTuner)))
                {
                    pnlLabels.Enabled = false;
                    return;
                }

                // Requiring activeTuner > 0 means tuner 0 and -1 never trigger a download here.
                // ATSC units are also skipped.
                if ((activeTuner > 0) && (!Tuner.IsAtsc(tnrType)))
                {
                    // This is an else-if chain, so one selection sends at most one request. An
                    // STSi6 whose presets are neither loading nor loaded gets $G. Once presets are
                    // loading or present, the label request ($N) happens on a later selection of
                    // this tab.
                    if (tnrType == TunerType.STSi6 &&  !TunerManager.TunerGettingPresets(activeTuner) &&
                        !TunerManager.TunerHasPresets(activeTuner))
                    {
                        // Switching the list into loading mode hides the list and buttons from the
                        // user while the multi-command request is outstanding.
                        EnableLabelListControls(activeTuner, true);

                        //--- the presets need to come before the stations/labels because of initialization ---
                        TunerManager.SendMultipleCmds("$G", activeTuner);
                    }
                    else  if (!TunerManager.TunerGettingLabels(activeTuner) &&
                              !TunerManager.TunerHasLabels(activeTuner))
                    {
                        EnableLabelListControls(activeTuner, true);
                        TunerManager.SendMultipleCmds("$N", activeTuner);
                    }
                }
            }

            //--- set up Advanced tab ---- 
            else if (tabIdx == 2)
            {
                // The tune-ring flag is passed so DisplayOnScreen can pick which set of on-screen
                // controls to enable.
                DisplayOnScreen(activeTuner, TunerManager.TunerHasTuneRing(activeTuner));
            }
        }

        //--- DoubleClick Event ---
        private void lstvwChannels_DoubleClick(object sender, System.EventArgs e)
        {
            // Both the list and the selection must be non-empty, because the next line indexes
            // SelectedItems[0].
            if ((lstvwChannels.Items.Count <= 0) || (lstvwChannels.SelectedItems.Count <= 0)) return;
            ListViewItem lvItem = lstvwChannels.SelectedItems[0];
            if (lvItem != null)
            {
                // Sub-item 1 holds the channel number and sub-item 2 holds its label.
                // txtChannels_KeyPress reads them the same way.
                lblCh.Text = lvItem.SubItems[1].Text;

                // The edit panel overlays the list, and the list is greyed until txtChannels_Leave
                // restores it.
                pnlChannels.Visible = true;
                lstvwChannels.BackColor = Color.LightGray;
                txtChannels.Text = lvItem.SubItems[2].Text;
                txtChannels.Focus();
            }
        }

        /// <summary>
        /// Both Enter ('\r') and Escape (27) take the same commit path below. Every other key just
        /// types into the box.
        /// </summary>
        private void txtChannels_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //--- user pressed Enter or Escape ---
            if (e.KeyChar != '\r' && e.KeyChar != (char)27)
            {
                return;
            }

            //--- get selected channel in list ---
            ListViewItem lvItem = lstvwChannels.SelectedItems[0];
            if (lvItem == null)
            {
                return;
            }
            
            // Labels are stored upper-cased and compared case-insensitively. For example, a stored
            // "ABC" with "abc" typed compares equal, so nothing is sent and the list is left as
            // is.
            string newLabel = txtChannels.Text.ToUpper();
            if (string.Compare(newLabel, lvItem.SubItems[2].Text, true) != 0)
            {
                //--- change on HelperForm ---
                lvItem.SubItems[2].Text = newLabel;

                //--- Send to tuner AND Change local copy in case we reload ---
                string ch = lvItem.SubItems[1].Text;
                int activeTuner = TunerManager.GetActiveTuner();
                if(activeTuner != 0)
                {
                    // The command carries the channel and the new label, e.g. "TN=12,NEWS".
                    // TunerManager then gets "12|NEWS" so its cached copy matches the tuner.
                    SendCmd(activeTuner, "TN=" + ch + "," + newLabel);
                    
                    //--- also update local sttings/channel memory ---
                    TunerManager.Set(ThSetCmd.LABEL, activeTuner, ch + "|" + newLabel);
                }
                else
                {
                    // Active tuner 0 edits the file tuner's in-memory channels instead of sending
                    // commands. Those edits are saved through the File menu.
                    Tuner fileTuner = TunerManager.GetFileTuner();
                    if(fileTuner == null)
                    {
                        //--- this should never happen ---
                        return;
                    }
                    // A channel number that fails to parse (-1) or falls outside
                    // 1..Tuner.MAX_CHANNELS is silently ignored. The list still shows the new
                    // label.
                    int channel = Utilities.ToNumber(ch);

                    // for now we will only support 127 labels
                    if(channel != -1 && channel > 0 && channel <= Tuner.MAX_CHANNELS)
                    {
                        // Channels is indexed directly by channel number. A missing slot gets a
                        // new Channel, so editing a never-used channel creates its entry.
                        Channel c = fileTuner.Channels[channel];
                        if(c == null)
                        {
                            c = new Channel();
                            fileTuner.Channels[channel] = c;
                        }
                        
                        c.Label = newLabel;
                    }
                }
            }

            // Moving focus back to the list raises txtChannels_Leave, which hides the edit panel
            // and restores the list colour.
            lstvwChannels.Focus();
        }

        private void txtChannels_Leave(object sender, System.EventArgs e)
        {
            lstvwChannels.BackColor = Color.White;
            pnlChannels.Visible = false;
        }

        private void lstvwChannels_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Check changes that arrive while no list item has focus are ignored, so they are
            // neither sent nor stored.
            if(lstvwChannels.FocusedItem == null)
            {
                return;
            }

            //--- Need to build array of booleans for tune ring, loop through in checking ---
            //--- the channels that are checked off to be in the tune ring. ---
            string tuneRing = BuildTuneRing();
            int activeTuner = TunerManager.GetActiveTuner();
            // List rows start at index 0 and channels start at 1, so row 0 is channel 1.
            int  ch = e.Item.Index + 1;
            if(activeTuner != 0)
            {
                // For a connected tuner the full ring goes out as TR=. TunerManager gets just the
                // changed channel, e.g. "5|True" when row 4 is checked, since bool.ToString gives
                // True or False.
                SendCmd(activeTuner, "TR=" + tuneRing);

                TunerManager.Set(ThSetCmd.CHANNEL_TUNE_RING, activeTuner, ch.ToString() + "|" + e.Item.Checked);
            }
            else
            {
                // For tuner 0 only the changed channel's InTuneRing flag is updated, creating the
                // Channel entry if the slot is empty.
                Tuner fileTuner = TunerManager.GetFileTuner();
                if(fileTuner == null)
                {
                    return;
                }

                // for now we will only support 127 labels
                if(ch != -1 && ch > 0 && ch <= Tuner.MAX_CHANNELS)
                {
                    Channel c = fileTuner.Channels[ch];
                    if(c == null)
                    {
                        c = new Channel();
                        fileTuner.Channels[ch] = c;
                    }
                    
                    c.InTuneRing = e.Item.Checked;
                }
            }
        }

        // Create array that has length of TuneRingSize, and for elements
        // that are checked in form, add them to the string
        private string BuildTuneRing()
        {
            // Returns an empty string when the list has no item collection. Otherwise it returns
            // whatever Tuner.BuildTuneRing makes of the flags.
            if(lstvwChannels.Items == null)
            {
                return string.Empty;
            }

            // Element 0 of the array is left untouched and row i fills element i+1, matching the
            // row-to-channel offset used in ItemChecked.
            bool[] tuneRing = Tuner.TuneRingArray();

            // The loop stops at whichever runs out first, the rows or the array. With an array of
            // length N, at most N-1 rows are copied. With three rows and a longer array, elements
            // 1, 2 and 3 are set.
            for(int i = 0; i < lstvwChannels.Items.Count && ((i+1) < tuneRing.Length); i++)
            {
                tuneRing[i+1] = lstvwChannels.Items[i].Checked;
            }

            return Tuner.BuildTuneRing(tuneRing);
        }

        /// <summary>
        /// Asks for confirmation only for a nonzero unit, and unit 0 is cleared without a prompt.
        /// Only the label column of the list is blanked here; the return value lets the caller
        /// decide whether to go on with clearing the tuner or file data.
        /// </summary>
        private bool ClearLabelList(int unit)
        {
            DialogResult rslt = DialogResult.OK;
            if (unit != 0)
            {
                rslt = MessageBox.Show(this, "This will clear all labels stored in tuner. Continue with clearing labels?", "Clear Labels", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }

            if (rslt == DialogResult.OK)
            {
                if (lstvwChannels.Items != null && lstvwChannels.Items.Count > 0)
                {
                    // Channel numbers and check states stay as they are; only sub-item 2, the
                    // label, is emptied.
                    for (int i = 0; i < lstvwChannels.Items.Count; i++)
                    {
                        ListViewItem item = lstvwChannels.Items[i];
                        item.SubItems[2].Text = string.Empty ;
                    }
                }

                return true;
            }

            // False means the user chose Cancel and nothing was changed.
            return false;
        }

        //--- This is another trick to avoid checking something off in the report (toggle) when a 
        //--- user wants to double-click to edit.
        private void lstvwChannels_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button double-click sets the block flag. A single click toggles the
            // check box as usual.
            if (e.Button == MouseButtons.Left && e.Clicks >= 2)
            {
                _listViewClickBlock = true; 
            }
        }

        // handler for ListViewItemCheck event
        private void lstvwChannels_ItemCheck(System.Object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // The flag turns the next check change into a no-op by putting back the current value,
            // then clears itself. One double-click cancels exactly one toggle.
            if (_listViewClickBlock)
            {
                e.NewValue = e.CurrentValue;
                _listViewClickBlock = false;
            }
        }
        #endregion

        //--- set RS-232 COM port to be used ---
        private void radbtnCom_CheckedChanged(object sender, EventArgs e)
        {
            // The event also fires for the radio button that lost its check, and that case is
            // skipped. Choosing the port already in use is skipped too.
            RadioButton button = (RadioButton)sender;
            if (!button.Checked || button.Text == _settings.ComPortName())
                return;

            // The button's Tag holds the port number as text. It is both written to storage and
            // set in memory so the restart below uses it.
            int port = Utilities.ToNumber((string)button.Tag);
            _settings.WriteComPort(port);
            _settings.ComPort = port;

            // In IP mode the new port is only saved. The serial link is reopened only while RS232
            // is the active transport.
            if (_settings.CommunicationType == "RS232")
            {
                //--- show wait cursor ---
                Cursor origCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // RestartRs232Port shows its own warning on failure, so only success needs a
                // message here.
                if (RestartRs232Port())
                {
                    MessageBox.Show(this, "COM port has been changed.", "COM Port",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                //--- show regular cursor ---
                Cursor.Current = origCursor;
            }
        }

        //--- set RS-232 port's baud rate to be used ---
        private void radbtnBaud_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            // The rate comes from the button's caption, so a "9600" button gives 9600.
            int rate = Utilities.ToNumber(button.Text);
            if (!button.Checked || rate == _settings.BaudRate)
                return;

            _settings.WriteBaudRate(rate);
            _settings.BaudRate = rate;

            // As with the COM port, the new baud rate is only saved in IP mode and takes effect
            // immediately only in RS232 mode.
            if (_settings.CommunicationType == "RS232")
            {
                //--- show wait cursor ---
                Cursor origCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                if (RestartRs232Port())
                {
                    MessageBox.Show(this, "Baud rate has been changed.", "Baud Rate",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                //--- show regular cursor ---
                Cursor.Current = origCursor;
            }
        }

        //--- Refresh button in Advanced Settings tab was just clicked - could mean User unplugged com
        //--- cable and switched to TCP/IP, so need to refresh buttons and settings for Advanced tab
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            btnRefresh.ImageList = ImageListLargeA;

            // The refresh only applies to the serial transport; in IP mode the click just changes
            // the button's image.
            if (_settings.CommunicationType == "RS232")
            {
                DoRs232Refresh();
            }
        }
        
        private void radbtnRS232_CheckedChanged(object sender, EventArgs e)
        {
            if (!radbtnRS232.Checked)
                return;

            // Unchecking the IP button raises radbtnIP_CheckedChanged with Checked false, which
            // returns at once, so only this handler acts.
            radbtnIP.Checked = false;

            // The transport type is stored before the checks below, so RS232 becomes the saved
            // mode even if no port or baud rate is selected and no connection is made.
            _settings.CommunicationType = "RS232";
            _settings.WriteComType("RS232");

            if (!radbtnCom1.Checked && !radbtnCom2.Checked && !radbtnCom3.Checked && !radbtnCom4.Checked &&
                !radbtnCom5.Checked && !radbtnCom6.Checked && !radbtnCom7.Checked && !radbtnCom8.Checked)
            {
                //--- do not restart if they are all unchecked ---
                return;
            }

            // DisplayBaudRate leaves all three unchecked for any other rate, which also stops the
            // restart here.
            if (!radbtnBaud2400.Checked && !radbtnBaud9600.Checked && !radbtnBaud19200.Checked)
            {
                //--- do not restart if they are all unchecked ---
                return;
            }

            //--- need to kill TCP port first ---
            if (ThTcpClient.Port != null)
            {
                // The TCP client is stopped, not cleared, and the one-second pause gives it time
                // to shut down before the serial port opens.
                ThTcpClient.Port.Stop();
                Thread.Sleep(1000);
            }

            DoRs232Refresh();
        }

        private void DoRs232Refresh()
        {
            //--- list all available COM ports ---
            string[] names = FindComPorts();
            // FindComPorts returns null when the system reports no ports. It may also reset
            // _settings.ComPort to the first available port before the buttons are drawn.
            if (names != null)
            {
                //--- show wait cursor ---
                Cursor origCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Checking the saved port's button here raises radbtnCom_CheckedChanged. That
                // handler returns early because the caption already equals the saved port name, so
                // the port is not restarted twice.
                DisplayComPorts(names, _settings.ComPortName());

                if (RestartRs232Port())
                {
                    MessageBox.Show(this, "COM ports and RS232 connection have been refreshed.", "Refresh",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // With no active tuner (-1), TunerManager is reset while the poller is
                    // stopped, so polling does not run during the reset.
                    if (TunerManager.GetActiveTuner() == -1)
                    {
                        _poller.Stop();
                        TunerManager.Reset(true);
                        _poller.Start();
                    }
                }

                //--- show regular cursor ---
                Cursor.Current = origCursor;
            }
            else
            {
                string msg = "No COM ports are available.";
                MessageBox.Show(this, msg, "Refresh", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Debug(msg);
            }
        }

        //--- IMPORTANT: This only tears down and recreates the RS232_COMM object, it does not
        //--- do anything to the TCP/IP - this should be handled by a separate method.
        /// <summary>
        /// Closes, releases and reopens the RS-232 port using the current settings.
        /// </summary>
        /// <returns>True on success, false otherwise.</returns>
        private bool RestartRs232Port()
        {
            // Returns true only when the new port's Open succeeds. Any exception or a failed Open
            // shows a warning and returns false.
            bool rslt = false;
            try
            {
                //--- stop poller ---
                if (_poller != null)
                {
                    _poller.Stop();
                }

                //--- close existing port ---
                if (Rs232Comm.Port != null)
                {
                    // The one-second pause after Close comes before the same port is reopened, and
                    // clearing the reference means a failed construction leaves no stale port.
                    Rs232Comm.Port.Close();
                    Thread.Sleep(1000);
                    Rs232Comm.Port = null;
                }

                //--- open the port ---
                Rs232Comm.Port = new Rs232Comm(_settings.BaudRate, _settings.ComPortName());
                if (!Rs232Comm.Port.Open())
                {
                    string msg = "Could not open RS232 connection.";
                    MessageBox.Show(this, msg, "Restart RS232", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Debug(msg);
                }
                else
                {
                    rslt = true;
                }

            }
            catch (Exception ex)
            {
                string msg = "Could not open RS232 connection.";
                MessageBox.Show(this, msg, "Restart RS232", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Debug("THForm.RestartRs232Port() error: " + ex.Message);
            }
            finally
            {
                //--- restart poller ---
                _poller.Start();
            }

            return rslt;
        }

        /// <summary>
        /// Call the system's GetPortNames and check to see if the selected COM port
        /// is in the list. If not, pick the first one on the list to be the active port.
        /// </summary>
        /// <returns></returns>
        private string[] FindComPorts()
        {
            string[] portNames = SerialPort.GetPortNames();
            if (portNames != null && portNames.Length > 0)
            {
                // The saved number is turned into a name such as "COM3" and matched against the
                // system list without regard to case.
                string com = "COM" + _settings.ComPort.ToString();
                bool foundPort = false;

                int i;
                for (i = 0; i < portNames.Length && !foundPort; i++)
                {
                    if (string.Compare(portNames[i], com, true) == 0)
                    {
                        foundPort = true;
                    }
                }

                if (!foundPort)
                {
                    // When the saved port is gone, the first reported port becomes the active one
                    // and is saved.
                    com = portNames[0];

                    // find the specific character that has the port index
                    int index = Utilities.ToNumber(com[3].ToString());
                    _settings.ComPort = index;
                    _settings.WriteComPort(index);
                }

                // The full list is returned even when the saved port was replaced. Null means no
                // ports at all.
                return portNames;
            }
            else
            {
                return null;
            }
        }

        #region - IP -------------------

        /// <summary>
        /// At most one baud button is checked. A rate other than these three leaves all unchecked.
        /// </summary>
        private void DisplayBaudRate(int baudRate)
        {
            radbtnBaud2400.Checked = (baudRate == 2400);
            radbtnBaud9600.Checked = (baudRate == 9600);
            radbtnBaud19200.Checked = (baudRate == 19200);
        }

        /// <summary>
        /// Displays available COM ports, and selects and checks the current one.
        /// </summary>
        /// <param name="ports"></param>
        /// <param name="selectedPort"></param>
        private void DisplayComPorts(string[] ports, string selectedPort)
        {
            // make them all not checked by default
            for (int i = 1; i <= 8; i++)
            {
                string name = "radbtnCom" + i.ToString();
                Control[] temp = this.Controls.Find(name, true);
                if (temp.Length > 0)
                {
                    bool portFound = false;
                    RadioButton radBtn = (RadioButton)temp[0];
                    for (int p = 0; p < ports.Length && !portFound; p++)
                    {
                        // A button is enabled when its caption exactly matches a reported port
                        // name. It is checked only if it is also the selected port; the rest are
                        // unchecked.
                        if (string.Compare(ports[p], radBtn.Text) == 0)
                        {
                            radBtn.Enabled = true;

                            if (string.Compare(radBtn.Text, selectedPort) == 0)
                            {
                                radBtn.Checked = true;
                            }
                            else
                            {
                                radBtn.Checked = false;
                            }

                            portFound = true;
                        }
                    }

                    // disable all the others
                    if (!portFound)
                    {
                        // Buttons for ports the system did not report are disabled. Their Checked
                        // state is not changed here.
                        radBtn.Enabled = false;
                    }
                }
            }
        }

        private void DisplayTcpSettings(IPAddress ipAddr, int ipPort)
        {
            // initial
            ipAddressControl.Text = string.Empty;
            txtIpPort.Text = string.Empty;

            // real values
            if (ipAddr != null)
            {
                ipAddressControl.Text = ipAddr.ToString();
            }

            if (ipPort > 0)
            {
                txtIpPort.Text = ipPort.ToString();
            }
        }

        private void radbtnIP_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!radbtnIP.Checked)
                return;

            radbtnRS232.Checked = false;

            _settings.CommunicationType = "IP";
            _settings.WriteComType("IP");

            // Warnings are suppressed here. If the address or port fields are invalid, only the IP
            // mode is saved and no connection is attempted.
            DoIpUpdate(false); 
        }

        private void btnUpdateIP_Click(object sender, EventArgs e)
        {
            btnUpdateIP.ImageList = ImageListLargeA;

            if (_settings.CommunicationType == "IP")
            {
                // Unlike switching to IP, an explicit update reports invalid fields to the user.
                DoIpUpdate(true);
            }
        }

        private void DoIpUpdate(bool displayWarning)
        {
            //--- check for valid IP and Port number ---
           IPAddress ipAddress = GetIpAddress(displayWarning);
            // GetIpPort returns 0 for text that cannot be parsed, so a typed port of 0 is treated
            // the same as invalid text.
            if (ipAddress == null)
                return;

            int ipPort = GetIpPort(displayWarning);
            if (ipPort == 0)
                return;

            //--- show wait cursor ---
            Cursor origCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Settings are saved before connecting, so they stay saved even if the connection then
            // fails.
            _settings.IpAddress = ipAddress;
            _settings.WriteIpAddress(ipAddress);
            _settings.IpPort = ipPort;
            _settings.WriteIpPort(ipPort);

            //--- stop poller ---
            if (_poller != null)
            {
                _poller.Stop();
            }

            //--- close existing port ---
            if (Rs232Comm.Port != null)
            {
                Rs232Comm.Port.Close();
                Thread.Sleep(1000);
                Rs232Comm.Port = null;
            }

            //--- need to kill TCP port first ---
            if (ThTcpClient.Port != null)
            {
                ThTcpClient.Port.Stop();
                Thread.Sleep(1000);
            }

            //--- open the port ---
            if (ThTcpClient.Port == null)
                ThTcpClient.Port = new ThTcpClient();

            ThTcpClient.Port.Start(_settings.IpAddress, _settings.IpPort);
            // The short wait gives Start time to connect before the poller resumes and IsOnline is
            // checked.
            Thread.Sleep(250);

            //--- start poller back up ---
            _poller.Start();

            // A failed connection is only reported. The poller keeps running and the saved
            // settings are not rolled back.
            if (ThTcpClient.Port.IsOnline() == false)
            {
                string msg = "Could not open TCP/IP connection.";
                MessageBox.Show(this, msg, "Use TCP/IP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Debug(msg);
            }

            //--- show regular cursor ---
            Cursor.Current = origCursor;
        }

        /// <summary>
        /// Grabs the IP address from the control and checks it for validity.
        /// </summary>
        /// <param name="displayWarning">Whether to display a warning or not for an invalid value.</param>
        /// <returns>Valid IP Address or null.</returns>
        private IPAddress GetIpAddress(bool displayWarning)
        {
            string ip = ipAddressControl.Text;

            //--- check IP format ---
            IPAddress ipAddress = null;
            try
            {
                // IPAddress.Parse throws on null or badly formed text. The catch turns that into a
                // null return, with a warning only when asked.
                ipAddress = IPAddress.Parse(ip);
            }
            catch (Exception)
            {
                if (displayWarning)
                {
                    MessageBox.Show(this, "IP Address is not valid.", "Use TCP/IP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return ipAddress;
        }

        /// <summary>
        /// Grabs the IP port from the control and checks it for validity.
        /// </summary>
        /// <param name="displayWarning">Whether to display a warning or not for an invalid value.</param>
        /// <returns>Valid IP port or zero.</returns>
        private int GetIpPort(bool displayWarning)
        {
            int ipPort = 0;
            try
            {
                // int.Parse throws on empty, non-numeric or out-of-range text. The catch leaves 0,
                // which callers treat as invalid.
                ipPort = int.Parse(txtIpPort.Text);
            }
            catch (Exception)
            {
                if (displayWarning)
                {
                    MessageBox.Show(this, "IP port is not valid.", "Use TCP/IP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return ipPort;
        }
        #endregion

        #region - display activity handlers --------------
        public void DisplayAudioMode(string audioMode)
        {
            // clear all 
            btnMono.ImageList = (audioMode == "0" ? ImageListLargeB : ImageListLargeA);
            // The button whose code matches gets the highlighted ImageListLargeB and all others
            // get ImageListLargeA. An unknown code, such as "7", leaves none highlighted.
            btnStereo.ImageList = (audioMode == "1" ? ImageListLargeB : ImageListLargeA);
            btnMonoSAP.ImageList = (audioMode == "2" ? ImageListLargeB : ImageListLargeA);
            btnSAP.ImageList = (audioMode == "3" ? ImageListLargeB : ImageListLargeA);
        }

        public void DisplayLabelMode(string labelMode)
        {
            btnAlpha.ImageList = (labelMode == "1" ? ImageListLargeB : ImageListLargeA);
            btnNumber.ImageList = (labelMode == "2" ? ImageListLargeB : ImageListLargeA);
            btnBoth.ImageList = (labelMode == "3" ? ImageListLargeB : ImageListLargeA);
            btnNone.ImageList = (labelMode == "0" ? ImageListLargeB : ImageListLargeA);
        }

        public void DisplayCaptionType(string captionType)
        {
            // Caption types map 1 and 2 to the caption buttons and 5 and 6 to the text buttons;
            // any other value highlights none.
            btnCaption1.ImageList = (captionType == "1" ? ImageListLargeB : ImageListLargeA);
            btnCaption2.ImageList = (captionType == "2" ? ImageListLargeB : ImageListLargeA);
            btnText1.ImageList = (captionType == "5" ? ImageListLargeB : ImageListLargeA);
            btnText2.ImageList = (captionType == "6" ? ImageListLargeB : ImageListLargeA);
        }

        public void DisplayCaptionMode(string captionMode)
        {
            btnCCOn.ImageList = (captionMode == "1" ? ImageListLargeB : ImageListLargeA);
            btnCCOff.ImageList = (captionMode == "0" ? ImageListLargeB : ImageListLargeA);
            btnCCMute.ImageList = (captionMode == "2" ? ImageListLargeB : ImageListLargeA);
        }

        public void DisplayRf(string rf)
        {
            // RF uses the medium image lists: "A" highlights Air, "C" highlights Cable, and
            // anything else highlights neither.
            btnAir.ImageList = (rf == "A" ? ImageListMedB : ImageListMedA);
            btnCable.ImageList = (rf == "C" ? ImageListMedB : ImageListMedA);
        }

        public void ClearKeyPadNumber()
        {
            _keyPadNumber = string.Empty;
        }

        public string GetKeyPadNumber()
        {
            return _keyPadNumber;
        }

        public void EnableLabelListControls(int unit, bool loading)
        {
            // While loading, the list and clear button are disabled and the loading label shows.
            // Afterwards the refresh button is enabled only for a nonzero unit.
            lblLoading.Visible = loading;
            lstvwChannels.Enabled = !loading;
            btnClearLabels.Enabled = !loading;
            btnRefreshLabels.Enabled = !loading && (unit != 0);
        }

        #endregion

        #region - for one BIG group box side, disable these controls when tuners are disconnected from use
        private void EnableMenuOperation(bool enabled)
        {
            // Switches every control in the menu-operation and PIN area together, so none of them
            // is left usable while the others are off.
            lblMenuOperation.Enabled = enabled;
            btnArrowUp.Enabled       = enabled;
            btnArrowDown.Enabled     = enabled;
            btnArrowRight.Enabled    = enabled;
            btnArrowLeft.Enabled     = enabled;
            btnMenu.Enabled          = enabled;
            btnSelect.Enabled        = enabled;
            btnExit.Enabled          = enabled;
            picboxDivider.Enabled    = enabled;
            lblPINHelp.Enabled       = enabled;
            lblPIN.Enabled           = enabled;
            txtPIN.Enabled           = enabled;
            btnEnterPIN.Enabled      = enabled;
            lblConfirmPIN.Enabled    = enabled;
            txtConfirmPIN.Enabled    = enabled;
            btnConfirmPIN.Enabled    = enabled;
        }

        private void EnableSpecialFunctions(bool enabled)
        {
            // Switches the special-function buttons and the overscan list together, as one group.
            lblSpecialFunctions.Enabled = enabled;
            btnCC.Enabled               = enabled;
            btnAudio.Enabled            = enabled;
            btnSignal.Enabled           = enabled;
            btnRatio.Enabled            = enabled;
            btnInfo.Enabled             = enabled;
            btnGuide.Enabled            = enabled;
            btnList.Enabled             = enabled;
            btnFav.Enabled              = enabled;
            btnReset2.Enabled           = enabled;
            btnOverscan.Enabled         = enabled;
            ddlstOverscan.Enabled       = enabled;
        }
        #endregion

        #region - FILE MENU ------------

        private void miHelp_Click(object sender, System.EventArgs e)
        {
            // The help file path comes from the process working directory, not from the
            // executable's folder, so a different start folder can leave the file unfound.
            string chm = Environment.CurrentDirectory + "\\TunerHelper3.chm";
            Help.ShowHelp(this, chm);
        }

        private void miAbout_Click(object sender, System.EventArgs e)
        {
            Form frmAbout = new About();
            // The dialog is modal, and it is disposed explicitly because a form shown with
            // ShowDialog is not disposed when it closes.
            frmAbout.ShowDialog(this);
            frmAbout.Dispose();
        }

        private void miExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void miOpenFile_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.InitialDirectory = GetAppDataPath();
            fd.Filter = "CR Tuner (*.tnr)|*.tnr";
            fd.RestoreDirectory = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                if (fd.FileName.Length > 0)
                {
                    // Only a successful read changes the form: it resets the emphasis control and
                    // returns to the first tab. A failed read leaves the form untouched.
                    if (TunerManager.ReadTnrFile(fd.FileName))
                    {
                        //--- need to take this off the bottom of the controls stack ---
                        SetEmphasisControl(false);

                        //--- return to default tab and group box ---
                        tabControl1.SelectedTab = tabControl1.TabPages[0];
                    }
                }
            }
        }

        private void miSaveFileAs_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = GetAppDataPath();
            fd.OverwritePrompt = true;
            fd.DefaultExt = "*.tnr";
            fd.Filter = "CR Tuner (*.tnr)|*.tnr";
            fd.RestoreDirectory = true;
            
            if(fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if(fd.FileName.Length > 0)
            {
                int activeTuner = TunerManager.GetActiveTuner();
                // Tuner 0 counts as saveable here, so a loaded file can be saved under a new name.
                // Only -1 gets the warning.
                if(activeTuner >= 0)
                {
                    TunerManager.WriteTnrFile(activeTuner, fd.FileName);

                    //--- need to emphasize the parent container control ON TOP of the stack ---
                    SetEmphasisControl(false);
                }
                else
                {
                    MessageBox.Show(this, "Select a tuner to save, or open a .tnr file to save.", "Save As" ,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void miSaveFile_Click(object sender, System.EventArgs e)
        {
            Tuner fileTuner = TunerManager.GetFileTuner();
            int activeTuner = TunerManager.GetActiveTuner();
            // The file tuner's stored path is the destination, but the data written is that of the
            // active tuner. Without a loaded file that has a path, the warning is shown instead.
            if (fileTuner != null && fileTuner.FilePath != string.Empty)
            {
                TunerManager.WriteTnrFile(activeTuner, fileTuner.FilePath);

                //--- need to emphasize the parent container control ON TOP of the stack ---
                SetEmphasisControl(false);
            }
            else
            {
                MessageBox.Show(this, "Select a tuner to save, or open a .tnr file to save.", "Save",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void miShowCmds_Click(object sender, System.EventArgs e)
        {
            // The menu item's current check state is inverted, so each click toggles the debug
            // view.
            SetupShowCmds(!miShowCmds.Checked);
        }

        /// <summary>
        /// Called from constructor on app startup, or when "Debug Window On/Off" 
        /// menu option is selected.
        /// </summary>
        /// <param name="start">Whether to show commands or not for debugging.</param>
        private void SetupShowCmds(bool start)
        {
            // The taller size makes room for the sent and received command lists. The setting is
            // written to storage and set in memory, so the choice persists.
            this.Size = (start ? new Size(600, 657) : new Size(600, 469));
            lstboxSent.Visible = start;
            lstboxRecvd.Visible = start;
            lblSent.Visible = start;
            lblReceived.Visible = start;
            miShowCmds.Checked = start;

            _settings.WriteShowCommands(start);
            _settings.ShowCommands = start;
        }

        #endregion
    }
}
