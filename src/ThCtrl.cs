/*
 * Maps tagged WinForms controls of the tuner helper form to tuner settings in three directions:
 * reading a tuner's status value for a control, applying a control's action, and deciding whether
 * a control is enabled. TakeAction is the entry point for actions: unit 0 edits the tuner returned
 * by TunerManager.GetFileTuner in memory and then refreshes the matching status panel on the form,
 * while units 1 and up get text commands through the static THForm.SendCmd. Every path first turns
 * the control's string Tag into a CtrlTag with Utilities.ToNumber, treating -1 as no usable tag.
 * The form instance given to the constructor is shared by all paths for display updates and keypad
 * access.
 */
namespace ZalbeTra.TunerHelper
{
    using System;
    using System.Windows.Forms;
    using ZalbeTra.CommonComm;

    /// <summary>
    /// Stateless apart from the form reference; each CtrlTag is handled in up to four switches
    /// (Get, SendCmd, Set, EnableCtrl), so a new control usually needs a case in each of them.
    /// </summary>
    public class ThCtrl
    {
        /// <summary>
        /// Tag number ranges used by DoUpdate to pick which status panel to refresh: 20 to 39 T, 40
        /// to 49 V, 50 to 69 S, 70 to 98 Q. Each range ends where the next begins, so the order of
        /// these values must be kept when changing them.
        /// </summary>
        public const int TSTATUS_BEGIN = 20;
        public const int VSTATUS_BEGIN = 40;
        public const int SSTATUS_BEGIN = 50;
        public const int QSTATUS_BEGIN = 70;
        public const int STATUS_END = 99;

        /// <summary>
        /// Form that displays tuner state; used to redraw status panels, show audio, label and
        /// caption modes, and read or clear the keypad entry.
        /// </summary>
        private THForm _thForm;

        public ThCtrl(THForm thForm)
        {
            _thForm = thForm;
        }

        /// <summary>
        /// Returns the status text that a control should show for the given tuner, chosen by the
        /// control's tag. An unparsable tag and any tag without a case both give an empty string;
        /// several buttons in a group share one status field, so they all receive the same value
        /// and each decides its own look from it.
        /// </summary>
        public string Get(Tuner tuner, Control ctrl)
        {
            int tag = Utilities.ToNumber((string)ctrl.Tag);

            if (tag == -1)
            {
                return String.Empty;
            }

            CtrlTag ctrlTag = (CtrlTag)tag;
            String value = String.Empty;

            switch (ctrlTag)
            {
                case CtrlTag.BTN_POWER: value = tuner.TStatus.Power.Value; break;
                case CtrlTag.BTN_EXT_AV:   //fall through
                // The external AV button reads the same channel string as the channel label, so it
                // can tell whether the tuner is on the AV input.
                case CtrlTag.LBL_CHANNEL: value = tuner.TStatus.GetChannelString(); break;
                case CtrlTag.BTN_AIR:   //fall through
                case CtrlTag.BTN_CABLE: value = tuner.TStatus.Rf.Value; break;
                case CtrlTag.LBL_FREQUENCY: value = tuner.TStatus.Frequency.Value; break;
                case CtrlTag.BTN_VOL_MUTE: value = tuner.VStatus.VolumeMute.Value; break;
                case CtrlTag.TBAR_VOLUME:
                    // An empty volume (a type that keeps none) becomes "0", as bass and treble do.
                    value = (tuner.VStatus.Volume.Value == String.Empty) ? "0" : tuner.VStatus.Volume.Value;
                    break;
                // Tuning-mode types read TuneMode while STSi4 and STSi6 read TvStandard; any other
                // type leaves the value empty.
                case CtrlTag.DDLST_STANDARD:
                    if ((tuner.Type == TunerType.STA) || (tuner.Type == TunerType.STS) || 
                       Tuner.IsAtsc(tuner.Type) || (tuner.Type == TunerType.MCT))
                    {
                        value = tuner.SStatus.TuneMode.Value;
                    }
                    else if ((tuner.Type == TunerType.STSi4) || (tuner.Type == TunerType.STSi6))
                    {
                        value = tuner.SStatus.TvStandard.Value;
                    }
                    break;
                // Only STSi4 carries a channel plan, matching the enable rule in EnableCtrl; other
                // types return an empty string.
                case CtrlTag.DDLST_CHANNEL_PLAN:
                    if (tuner.Type == TunerType.STSi4)
                    {
                        value = tuner.SStatus.ChannelPlan.Value;
                    }
                    break;
                case CtrlTag.TBAR_BASS:
                    // An empty bass value is shown as "0" so the track bar always gets a number.
                    if (tuner.SStatus.Bass.Value == String.Empty)
                    {
                        value = "0";
                    }
                    else
                    {
                        value = tuner.SStatus.Bass.Value;
                    }
                    break;
                case CtrlTag.TBAR_TREBLE:
                    // Same rule as bass: an empty treble value becomes "0".
                    if (tuner.SStatus.Treble.Value == String.Empty)
                    {
                        value = "0";
                    }
                    else
                    {
                        value = tuner.SStatus.Treble.Value;
                    }
                    break;
                case CtrlTag.BTN_UNLOCKED: //fall through
                case CtrlTag.BTN_UNLOCKED2: value = tuner.SStatus.Lockout.Value; break;
                case CtrlTag.BTN_STEREO: //fall through
                case CtrlTag.BTN_MONO:   //fall through
                case CtrlTag.BTN_SAP:    //fall through
                case CtrlTag.BTN_MONO_SAP: value = tuner.SStatus.AudioMode.Value; break;
                // The AV status and video detect buttons each map to one Q field; the caption,
                // label and closed caption groups below share Q4, Q1 and Q0.
                case CtrlTag.BTN_AV_STATUS: value = tuner.QStatus.Q3.Value; break;
                case CtrlTag.BTN_V_DETECT: value = tuner.QStatus.Q2.Value; break;
                case CtrlTag.BTN_ALPHA: //fall through
                case CtrlTag.BTN_NUMBER: //fall through
                case CtrlTag.BTN_BOTH: //fall through
                case CtrlTag.BTN_NONE: value = tuner.QStatus.Q4.Value; break;
                case CtrlTag.BTN_CAPTION1: //fall through
                case CtrlTag.BTN_CAPTION2: //fall through
                case CtrlTag.BTN_TEXT1: //fall through
                case CtrlTag.BTN_TEXT2: value = tuner.QStatus.Q1.Value; break;
                case CtrlTag.BTN_CC_ON:   //fall through
                case CtrlTag.BTN_CC_OFF:   //fall through
                case CtrlTag.BTN_CC_MUTE: value = tuner.QStatus.Q0.Value; break;
            }

            return value;
        }

        /// <summary>
        /// Top-level controller for button actions. This function command may
        /// send a command to a tuner, or change the display, or both depending 
        /// on the control selected, and the associated helper parameters (if any).
        /// </summary>
        /// <param name="unit">Unit referenced by the action.</param>
        /// <param name="ctrl">Control that was actuated (usually a button)</param>
        /// <param name="helper">Additional support control related to the actuated
        /// control, such as a text box that provides additional information on that
        /// control. (E.g. VOLUME TEXT for MENU SELECT).
        /// </param>
        public void TakeAction(int unit, Control ctrl, Control helper)
        {
            // Unit 0 is edited in memory through the file tuner and then the form is refreshed;
            // units from 1 up to but not including TunerManager.MAX_TUNERS get commands sent to
            // the device. Any other unit, including negative ones, does nothing.
            if (unit == 0)
            {
                // Set must run before DoUpdate, because DoUpdate redraws the panel from the file
                // tuner's values that Set has just changed.
                Set(ctrl, helper);
                DoUpdate(unit, ctrl);
            }
            else if (unit > 0 && unit < TunerManager.MAX_TUNERS)
            {
                // 1 - 9, N/A for IR LISTEN
                SendCmd(unit, ctrl, helper);
            }
        }

        /// <summary>
        /// Overload for no helper
        /// </summary>
        public void TakeAction(int unit, Control ctrl)
        {
            // Passes a null helper, so only controls whose handling never reads the helper work
            // through this overload.
            TakeAction(unit, ctrl, null);
        }

        /// <summary>
        /// Overload for no controls at all (e.g. timeout, send all)
        /// </summary>
        public void TakeAction(int unit, CtrlTag ctrlTag)
        {
            // Builds an unparented Label solely to carry the tag as a string, since every handler
            // reads the tag from Control.Tag. Cases that cast the control to Button or TrackBar,
            // or that read a helper, need a real control and cannot be reached meaningfully this
            // way.
            Label lblDummy = new Label();
            lblDummy.Tag = ((int)ctrlTag).ToString();
            TakeAction(unit, lblDummy, null);
        }

        /// <summary>
        /// Send this control's pending setting to the specific unit. Unit is [0,9].
        /// </summary>
        private void SendCmd(int unit, Control ctrl, Control helper)
        {
            // Unlike Get and Set, any negative result stops here, not just -1.
            int tag = Utilities.ToNumber((string)ctrl.Tag);
            if (tag < 0)
            {
                return;
            }

            CtrlTag ctrlTag = (CtrlTag)tag;
            Button btn = null;
            TrackBar tbar = null;
            Label lblHelper = null;
            ComboBox ddlst = null;
            int val;

            switch (ctrlTag)
            {
                case CtrlTag.BTN_POWER:
                    THForm.SendCmd(unit, "XT");
                    break;
                // Toggles the external AV input: if the helper label already shows "126" the
                // previous channel is restored, otherwise channel 126 is selected and the label
                // updated to match. The keypad entry is cleared in both cases so a half-typed
                // number is not applied afterwards.
                case CtrlTag.BTN_EXT_AV:
                    lblHelper = (Label)helper;
                    if (lblHelper.Text == "126")
                    {
                        ExternalAVReleased(unit, lblHelper);
                    }
                    else
                    {
                        THForm.SendCmd(unit, "TC=126");
                        lblHelper.Text = "126";
                    }
                    _thForm.ClearKeyPadNumber();
                    break;
                // The preset number comes from the helper label's text; each preset change is
                // followed by "$R".
                case CtrlTag.BTN_STORE_PRESET:
                    lblHelper = (Label)helper;
                    THForm.SendCmd(unit, "TS=" + lblHelper.Text);
                    THForm.SendCmd(unit, "$R");
                    break;
                case CtrlTag.BTN_DELETE_PRESET:
                    lblHelper = (Label)helper;
                    THForm.SendCmd(unit, "TE=" + lblHelper.Text);
                    THForm.SendCmd(unit, "$R");
                    break;
                case CtrlTag.BTN_VOL_MUTE:
                    THForm.SendCmd(unit, "VT");
                    break;
                case CtrlTag.BTN_CHANNEL_UP:
                    THForm.SendCmd(unit, "TU");
                    break;
                case CtrlTag.BTN_CHANNEL_DOWN:
                    THForm.SendCmd(unit, "TD");
                    break;
                case CtrlTag.BTN_ENTER:
                    THForm.SendCmd(unit, "KC");
                    break;
                case CtrlTag.BTN_PREVIOUS:
                    THForm.SendCmd(unit, "TP");
                    break;
                case CtrlTag.BTN_SEARCH_UP:
                    THForm.SendCmd(unit, "T]");
                    break;
                case CtrlTag.BTN_SEARCH_DOWN:
                    THForm.SendCmd(unit, "T[");
                    break;
                case CtrlTag.BTN_TREBLE_MUTE:
                    THForm.SendCmd(unit, "S9=" + Tuner.MUTE_TREBLE.ToString());
                    break;
                case CtrlTag.BTN_BASS_MUTE:
                    THForm.SendCmd(unit, "S8=" + Tuner.MUTE_BASS.ToString());
                    break;
                // Sends the next value without moving the track bar; the bar is only moved on the
                // unit 0 path in Set. Example: a bar at 5 sends "S9=6"; at Tuner.MAX_TREBLE
                // nothing is sent.
                case CtrlTag.BTN_TREBLE_UP:
                    tbar = (TrackBar)helper;
                    val = tbar.Value;
                    if (val < Tuner.MAX_TREBLE)
                    {
                        THForm.SendCmd(unit, "S9=" + (val + 1).ToString());
                    }
                    break;
                // Lower bound is 0, so a bar at 0 sends nothing and a bar at 3 sends "S9=2".
                case CtrlTag.BTN_TREBLE_DOWN:
                    tbar = (TrackBar)helper;
                    val = tbar.Value;
                    if (val > 0)
                    {
                        THForm.SendCmd(unit, "S9=" + (val - 1).ToString());
                    }
                    break;
                // Same as treble up, bounded by Tuner.MAX_BASS and sending S8.
                case CtrlTag.BTN_BASS_UP:
                    tbar = (TrackBar)helper;
                    val = tbar.Value;
                    if (val < Tuner.MAX_BASS)
                    {
                        THForm.SendCmd(unit, "S8=" + (val + 1).ToString());
                    }
                    break;
                case CtrlTag.BTN_BASS_DOWN:
                    tbar = (TrackBar)helper;
                    val = tbar.Value;
                    if (val > 0)
                    {
                        THForm.SendCmd(unit, "S8=" + (val - 1).ToString());
                    }
                    break;
                // The button's ImageList.Tag records its current look: "A" sends S4=0 and any
                // other value sends S4=7, the same values Set stores in Lockout.
                case CtrlTag.BTN_UNLOCKED:   //fall through
                case CtrlTag.BTN_UNLOCKED2:
                    btn = (Button)ctrl;
                    if ((string)btn.ImageList.Tag == "A")
                    {
                        THForm.SendCmd(unit, "S4=0");
                    }
                    else
                    {
                        THForm.SendCmd(unit, "S4=7");
                    }
                    break;
                // Each audio mode sends S7 with a code and shows the same code on the form, so the
                // display changes without waiting for a status reply.
                case CtrlTag.BTN_STEREO:
                    THForm.SendCmd(unit, "S7=1");
                    _thForm.DisplayAudioMode("1");
                    break;
                case CtrlTag.BTN_MONO:
                    THForm.SendCmd(unit, "S7=0");
                    _thForm.DisplayAudioMode("0");
                    break;
                case CtrlTag.BTN_SAP:
                    THForm.SendCmd(unit, "S7=3");
                    _thForm.DisplayAudioMode("3");
                    break;
                case CtrlTag.BTN_MONO_SAP:
                    THForm.SendCmd(unit, "S7=2");
                    _thForm.DisplayAudioMode("2");
                    break;
                // Each label mode sends TM with a code followed by a bare TC command, in that
                // order, then shows the code on the form.
                case CtrlTag.BTN_ALPHA:
                    THForm.SendCmd(unit, "TM=1");
                    THForm.SendCmd(unit, "TC");
                    _thForm.DisplayLabelMode("1");
                    break;
                case CtrlTag.BTN_NUMBER:
                    THForm.SendCmd(unit, "TM=2");
                    THForm.SendCmd(unit, "TC");
                    _thForm.DisplayLabelMode("2");
                    break;
                case CtrlTag.BTN_BOTH:
                    THForm.SendCmd(unit, "TM=3");
                    THForm.SendCmd(unit, "TC");
                    _thForm.DisplayLabelMode("3");
                    break;
                case CtrlTag.BTN_NONE:
                    THForm.SendCmd(unit, "TM=0");
                    THForm.SendCmd(unit, "TC");
                    _thForm.DisplayLabelMode("0");
                    break;
                // AV status sends Q3=0 when the button's image list tag is "A" and Q3=3 otherwise;
                // video detect below uses the reverse mapping, sending Q2=3 for "A".
                case CtrlTag.BTN_AV_STATUS:
                    btn = (Button)ctrl;
                    if ((string)btn.ImageList.Tag == "A")
                    {
                        THForm.SendCmd(unit, "Q3=0");
                    }
                    else
                    {
                        THForm.SendCmd(unit, "Q3=3");
                    }
                    break;
                case CtrlTag.BTN_V_DETECT:
                    btn = (Button)ctrl;
                    if ((string)btn.ImageList.Tag == "A")
                    {
                        THForm.SendCmd(unit, "Q2=3");
                    }
                    else
                    {
                        THForm.SendCmd(unit, "Q2=0");
                    }
                    break;
                // Air and cable are sent as key codes 153 and 154, and the form's RF display is
                // set to "A" or "C" directly.
                case CtrlTag.BTN_AIR:
                    THForm.SendCmd(unit, "KK=153");
                    _thForm.DisplayRf("A");
                    break;
                case CtrlTag.BTN_CABLE:
                    THForm.SendCmd(unit, "KK=154");
                    _thForm.DisplayRf("C");
                    break;
                // Besides sending TN=0,0, the tuner manager's clear labels setting for this unit
                // is set to "false".
                case CtrlTag.BTN_CLEAR_LABELS:
                    THForm.SendCmd(unit, "TN=0,0");
                    TunerManager.Set(ThSetCmd.CLEAR_LABELS, unit, "false");
                    break;
                case CtrlTag.BTN_CAPTION1:
                    THForm.SendCmd(unit, "Q1=1");
                    _thForm.DisplayCaptionType("1");
                    break;
                case CtrlTag.BTN_CAPTION2:
                    THForm.SendCmd(unit, "Q1=2");
                    _thForm.DisplayCaptionType("2");
                    break;
                case CtrlTag.BTN_TEXT1:
                    THForm.SendCmd(unit, "Q1=5");
                    _thForm.DisplayCaptionType("5");
                    break;
                case CtrlTag.BTN_TEXT2:
                    THForm.SendCmd(unit, "Q1=6");
                    _thForm.DisplayCaptionType("6");
                    break;
                case CtrlTag.BTN_CC_ON:
                    THForm.SendCmd(unit, "Q0=1");
                    _thForm.DisplayCaptionMode("1");
                    break;
                case CtrlTag.BTN_CC_OFF:
                    THForm.SendCmd(unit, "Q0=0");
                    _thForm.DisplayCaptionMode("0");
                    break;
                case CtrlTag.BTN_CC_MUTE:
                    THForm.SendCmd(unit, "Q0=2");
                    _thForm.DisplayCaptionMode("2");
                    break;
                case CtrlTag.DDLST_STANDARD:
                    ChangeTvStandard(unit, ctrl);
                    break;
                case CtrlTag.DDLST_CHANNEL_PLAN:
                    ChangeChannelPlan(unit, ctrl);
                    break;
                case CtrlTag.BTN_ZERO:
                case CtrlTag.BTN_ONE:
                case CtrlTag.BTN_TWO:
                case CtrlTag.BTN_THREE:
                case CtrlTag.BTN_FOUR:
                case CtrlTag.BTN_FIVE:
                case CtrlTag.BTN_SIX:
                case CtrlTag.BTN_SEVEN:
                case CtrlTag.BTN_EIGHT:
                case CtrlTag.BTN_NINE:
                    // The digit comes from the button's own tag, not from the keypad label, so one
                    // case serves all ten digit buttons.
                    btn = (Button)ctrl;
                    int numberKeyCode = Utilities.ToNumber((string)btn.Tag);
                    // Digit button tags are the digit plus BTN_ZERO, so the key code sent is the
                    // tag minus BTN_ZERO. For example, a tag of "13" sends "KC=3".
                    THForm.SendCmd(unit, "KC=" + (numberKeyCode - (int)CtrlTag.BTN_ZERO).ToString());
                    break;
                case CtrlTag.BTN_HYPHEN:
                    THForm.SendCmd(unit, "KK=99");
                    break;
                // Track bars send their absolute position: volume as VL, bass as S8 and treble as
                // S9.
                case CtrlTag.TBAR_VOLUME:
                    tbar = (TrackBar)ctrl;
                    THForm.SendCmd(unit, "VL=" + tbar.Value.ToString());
                    break;
                case CtrlTag.TBAR_BASS:
                    tbar = (TrackBar)ctrl;
                    THForm.SendCmd(unit, "S8=" + tbar.Value.ToString());
                    break;
                case CtrlTag.TBAR_TREBLE:
                    tbar = (TrackBar)ctrl;
                    THForm.SendCmd(unit, "S9=" + tbar.Value.ToString());
                    break;
                // The menu key is only sent to a tuner that TunerManager reports as powered on;
                // otherwise the user gets a warning box and nothing is sent.
                case CtrlTag.BTN_MENU:
                    if (TunerManager.TunerPoweredOn(unit))
                    {
                        THForm.SendCmd(unit, "KK=105");
                    }
                    else
                    {
                        string msg = "Tuner must be powered on to use Menu function.";
                        MessageBox.Show(msg, "Menu Operation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                case CtrlTag.BTN_SELECT:
                    THForm.SendCmd(unit, "KK=110");
                    break;
                case CtrlTag.BTN_EXIT:
                    THForm.SendCmd(unit, "KK=111");
                    break;
                case CtrlTag.BTN_ARROW_UP:
                    THForm.SendCmd(unit, "KK=108");
                    break;
                case CtrlTag.BTN_ARROW_DOWN:
                    THForm.SendCmd(unit, "KK=109");
                    break;
                case CtrlTag.BTN_ARROW_LEFT:
                    THForm.SendCmd(unit, "KK=107");
                    break;
                case CtrlTag.BTN_ARROW_RIGHT:
                    THForm.SendCmd(unit, "KK=106");
                    break;
                case CtrlTag.BTN_CC:
                    THForm.SendCmd(unit, "KK=115");
                    break;
                case CtrlTag.BTN_SIGNAL:
                    THForm.SendCmd(unit, "KK=81");
                    break;
                case CtrlTag.BTN_INFO:
                    THForm.SendCmd(unit, "KK=100");
                    break;
                case CtrlTag.BTN_LIST:
                    THForm.SendCmd(unit, "KK=95");
                    break;
                case CtrlTag.BTN_AUDIO:
                    THForm.SendCmd(unit, "KK=85");
                    break;
                case CtrlTag.BTN_RATIO:
                    THForm.SendCmd(unit, "KK=82");
                    break;
                case CtrlTag.BTN_GUIDE:
                    THForm.SendCmd(unit, "KK=63");
                    break;
                case CtrlTag.BTN_FAV:
                    THForm.SendCmd(unit, "KK=88");
                    break;
                // Overscan text is taken from the helper combo box with trailing percent signs
                // removed, so an item "5%" sends "D4=5". With no item selected nothing is sent.
                case CtrlTag.BTN_OVERSCAN:
                    ddlst = (ComboBox)helper;
                    if (ddlst.SelectedItem != null)
                    {
                        string strOverscan = ddlst.SelectedItem.ToString().TrimEnd('%');
                        THForm.SendCmd(unit, "D4=" + strOverscan);
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies a control's action to the file tuner in memory instead of sending a command, and
        /// for some controls also updates the form or the helper control. It mirrors SendCmd case
        /// by case, storing in the status fields the same codes SendCmd would send.
        /// </summary>
        private void Set(Control ctrl, Control helper)
        {
            Tuner t = TunerManager.GetFileTuner();

            int tag = Utilities.ToNumber((string)ctrl.Tag);
            if (tag == -1)
            {
                return;
            }
            CtrlTag ctrlTag = (CtrlTag)tag;

            Button btn = null;
            Label lblHelper = null;
            TrackBar tbar = null;

            switch (ctrlTag)
            {
                case CtrlTag.BTN_POWER:
                    btn = (Button)ctrl;
                    // An image list tag of "A" stores power "M", anything else stores "U"; the
                    // mute button below uses the opposite pairing, "A" giving "U".
                    t.TStatus.Power.Value = ((string)btn.ImageList.Tag == "A" ? "M" : "U");
                    break;
                // Same toggle as in SendCmd: a label showing "126" clears the stored channel,
                // otherwise the channel becomes "126".
                case CtrlTag.BTN_EXT_AV:
                    lblHelper = (Label)helper;
                    if (lblHelper.Text == "126")
                    {
                        t.TStatus.Channel.Value = String.Empty;
                    }
                    else
                    {
                        t.TStatus.Channel.Value = "126";
                    }
                    _thForm.ClearKeyPadNumber();
                    break;
                case CtrlTag.BTN_VOL_MUTE:
                    btn = (Button)ctrl;
                    t.VStatus.VolumeMute.Value = ((string)btn.ImageList.Tag == "A" ? "U" : "M");
                    break;
                // Channel up and down step through the file tuner's tune ring starting from the
                // channel shown in the helper label.
                case CtrlTag.BTN_CHANNEL_UP:
                    VirtualChannelArrows(helper, true);
                    break;
                case CtrlTag.BTN_CHANNEL_DOWN:
                    VirtualChannelArrows(helper, false);
                    break;
                case CtrlTag.BTN_TREBLE_MUTE:
                    t.SStatus.Treble.Value = Tuner.MUTE_TREBLE.ToString();
                    break;
                case CtrlTag.BTN_BASS_MUTE:
                    t.SStatus.Bass.Value = Tuner.MUTE_BASS.ToString();
                    break;
                // Here the limit is the track bar's own Maximum rather than Tuner.MAX_TREBLE, and
                // the bar is moved before its new value is stored, so the stored value and the bar
                // always agree.
                case CtrlTag.BTN_TREBLE_UP:
                    tbar = (TrackBar)helper;
                    if (tbar.Value < tbar.Maximum)
                    {
                        tbar.Value += 1;
                        t.SStatus.Treble.Value = tbar.Value.ToString();
                    }
                    break;
                case CtrlTag.BTN_TREBLE_DOWN:
                    tbar = (TrackBar)helper;
                    if (tbar.Value > 0)
                    {
                        tbar.Value -= 1;
                        t.SStatus.Treble.Value = tbar.Value.ToString();
                    }
                    break;
                case CtrlTag.BTN_BASS_UP:
                    tbar = (TrackBar)helper;
                    if (tbar.Value < tbar.Maximum)
                    {
                        tbar.Value += 1;
                        t.SStatus.Bass.Value = tbar.Value.ToString();
                    }
                    break;
                case CtrlTag.BTN_BASS_DOWN:
                    tbar = (TrackBar)helper;
                    if (tbar.Value > 0)
                    {
                        tbar.Value -= 1;
                        t.SStatus.Bass.Value = tbar.Value.ToString();
                    }
                    break;
                case CtrlTag.BTN_UNLOCKED:
                case CtrlTag.BTN_UNLOCKED2:
                    btn = (Button)ctrl;
                    if ((string)btn.ImageList.Tag == "A")
                    {
                        t.SStatus.Lockout.Value = "0";
                    }
                    else
                    {
                        t.SStatus.Lockout.Value = "7";
                    }
                    break;
                case CtrlTag.BTN_STEREO:
                    t.SStatus.AudioMode.Value = "1";
                    _thForm.DisplayAudioMode("1");
                    break;
                case CtrlTag.BTN_MONO:
                    t.SStatus.AudioMode.Value = "0";
                    _thForm.DisplayAudioMode("0");
                    break;
                case CtrlTag.BTN_SAP:
                    t.SStatus.AudioMode.Value = "3";
                    _thForm.DisplayAudioMode("3");
                    break;
                case CtrlTag.BTN_MONO_SAP:
                    t.SStatus.AudioMode.Value = "2";
                    _thForm.DisplayAudioMode("2");
                    break;
                case CtrlTag.BTN_ALPHA:
                    t.QStatus.Q4.Value = "1";
                    _thForm.DisplayLabelMode("1");
                    break;
                case CtrlTag.BTN_NUMBER:
                    t.QStatus.Q4.Value = "2";
                    _thForm.DisplayLabelMode("2");
                    break;
                case CtrlTag.BTN_BOTH:
                    t.QStatus.Q4.Value = "3";
                    _thForm.DisplayLabelMode("3");
                    break;
                case CtrlTag.BTN_NONE:
                    t.QStatus.Q4.Value = "0";
                    _thForm.DisplayLabelMode("0");
                    break;
                // Air and cable also change the stored tuning mode, not only the RF value.
                case CtrlTag.BTN_AIR:
                    SyncTvStandard("A", helper);
                    break;
                case CtrlTag.BTN_CABLE:
                    SyncTvStandard("C", helper);
                    break;
                case CtrlTag.BTN_AV_STATUS:
                    btn = (Button)ctrl;
                    if ((string)btn.ImageList.Tag == "A")
                    {
                        t.QStatus.Q3.Value = "0";
                    }
                    else
                    {
                        t.QStatus.Q3.Value = "3";
                    }
                    break;
                case CtrlTag.BTN_V_DETECT:
                    btn = (Button)ctrl;
                    if ((string)btn.ImageList.Tag == "A")
                    {
                        t.QStatus.Q2.Value = "3";
                    }
                    else
                    {
                        t.QStatus.Q2.Value = "0";
                    }
                    break;
                // The file tuner's labels are cleared directly with ClearLabels(false) instead of
                // through TunerManager.Set as on the device path.
                case CtrlTag.BTN_CLEAR_LABELS:
                    t.ClearLabels(false);
                    break;
                case CtrlTag.BTN_CAPTION1:
                    t.QStatus.Q1.Value = "1";
                    _thForm.DisplayCaptionType("1");
                    break;
                case CtrlTag.BTN_CAPTION2:
                    t.QStatus.Q1.Value = "2";
                    _thForm.DisplayCaptionType("2");
                    break;
                case CtrlTag.BTN_TEXT1:
                    t.QStatus.Q1.Value = "5";
                    _thForm.DisplayCaptionType("5");
                    break;
                case CtrlTag.BTN_TEXT2:
                    t.QStatus.Q1.Value = "6";
                    _thForm.DisplayCaptionType("6");
                    break;
                case CtrlTag.BTN_CC_ON:
                    t.QStatus.Q0.Value = "1";
                    _thForm.DisplayCaptionMode("1");
                    break;
                case CtrlTag.BTN_CC_OFF:
                    t.QStatus.Q0.Value = "0";
                    _thForm.DisplayCaptionMode("0");
                    break;
                case CtrlTag.BTN_CC_MUTE:
                    t.QStatus.Q0.Value = "2";
                    _thForm.DisplayCaptionMode("2");
                    break;
                case CtrlTag.DDLST_STANDARD:
                    SetTvStandard(ctrl);
                    break;
                case CtrlTag.DDLST_CHANNEL_PLAN:
                    SetChannelPlan(ctrl);
                    break;
                // Digits and the hyphen all store the whole keypad entry from the form, so the
                // channel reflects everything typed so far, not only the last key.
                case CtrlTag.BTN_ZERO:      
                case CtrlTag.BTN_ONE:
                case CtrlTag.BTN_TWO:
                case CtrlTag.BTN_THREE:  
                case CtrlTag.BTN_FOUR:
                case CtrlTag.BTN_FIVE:
                case CtrlTag.BTN_SIX:
                case CtrlTag.BTN_SEVEN:
                case CtrlTag.BTN_EIGHT:
                case CtrlTag.BTN_NINE:
                case CtrlTag.BTN_HYPHEN:
                    t.TStatus.SetChannelString(_thForm.GetKeyPadNumber());
                    break;
                // Moving the volume bar stores the new level and also marks the volume as unmuted.
                case CtrlTag.TBAR_VOLUME:
                    tbar = (TrackBar)ctrl;
                    t.VStatus.Volume.Value = tbar.Value.ToString();
                    t.VStatus.VolumeMute.Value = "U";
                    break;
                case CtrlTag.TBAR_BASS:
                    tbar = (TrackBar)ctrl;
                    t.SStatus.Bass.Value = tbar.Value.ToString();
                    break;
                case CtrlTag.TBAR_TREBLE:
                    tbar = (TrackBar)ctrl;
                    t.SStatus.Treble.Value = tbar.Value.ToString();
                    break;
            }
        }

        /// <summary>
        /// Refreshes one status panel on the form from the file tuner, chosen by which tag range
        /// the control's tag falls into. Example: a tag of 45 lies in 40 to 49 and refreshes
        /// VStatus; a tag below 20 or of 99 and above refreshes nothing.
        /// </summary>
        private void DoUpdate(int unit, Control ctrl)
        {
            int tag = (int)GetTag(ctrl);
            Tuner t = TunerManager.GetFileTuner();
            if (tag >= TSTATUS_BEGIN && tag < VSTATUS_BEGIN)
            {
                _thForm.TunerManager_UpdateTStatus(t);
            }
            else if (tag >= VSTATUS_BEGIN && tag < SSTATUS_BEGIN)
            {
                _thForm.TunerManager_UpdateVStatus(t);
            }
            else if (tag >= SSTATUS_BEGIN && tag < QSTATUS_BEGIN)
            {
                _thForm.TunerManager_UpdateSStatus(t);
            }
            else if (tag >= QSTATUS_BEGIN && tag < STATUS_END)
            {
                _thForm.TunerManager_UpdateQStatus(t);
            }
        }

        /// <summary>
        /// Decides whether a control is enabled for a tuner, mostly by asking the matching status
        /// field whether it applies to the tuner's type. Tags without a case and unparsable tags
        /// give false, so a new control stays disabled until it has a case here.
        /// </summary>
        public bool EnableCtrl(Tuner tuner, Control ctrl)
        {
            int tag = Utilities.ToNumber((string)ctrl.Tag);
            if (tag == -1)
            {
                return false;
            }

            CtrlTag ctrlTag = (CtrlTag)tag;
            bool enabled = false;

            switch (ctrlTag)
            {
                case CtrlTag.BTN_POWER:
                    enabled = tuner.TStatus.Power.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.BTN_EXT_AV:
                    // External AV is offered for every type except MTA and ATSC types.
                    enabled = ((tuner.Type != TunerType.MTA) && !Tuner.IsAtsc(tuner.Type));
                    break;
                case CtrlTag.BTN_STORE_PRESET:
                case CtrlTag.BTN_DELETE_PRESET:
                    // Presets exist only on STSi6 device units, never on the file tuner of unit 0.
                    enabled = ((tuner.Type == TunerType.STSi6) && tuner.Unit != 0);
                    break;
                case CtrlTag.TBAR_TREBLE:
                case CtrlTag.BTN_TREBLE_UP:
                case CtrlTag.BTN_TREBLE_DOWN:
                case CtrlTag.BTN_TREBLE_MUTE:
                    enabled = tuner.SStatus.Treble.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.TBAR_BASS:
                case CtrlTag.BTN_BASS_UP:
                case CtrlTag.BTN_BASS_DOWN:
                case CtrlTag.BTN_BASS_MUTE:
                    enabled = tuner.SStatus.Bass.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.BTN_UNLOCKED:
                case CtrlTag.BTN_UNLOCKED2:
                    enabled = tuner.SStatus.Lockout.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.BTN_STEREO:
                case CtrlTag.BTN_MONO:
                case CtrlTag.BTN_SAP:
                case CtrlTag.BTN_MONO_SAP:
                    enabled = tuner.SStatus.AudioMode.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.BTN_ALPHA:
                case CtrlTag.BTN_NUMBER:
                case CtrlTag.BTN_BOTH:
                case CtrlTag.BTN_NONE:
                    enabled = tuner.QStatus.Q4.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.BTN_AIR:
                case CtrlTag.BTN_CABLE:
                    enabled = tuner.TStatus.Rf.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.BTN_AV_STATUS:
                    enabled = tuner.QStatus.Q3.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.BTN_V_DETECT:
                    enabled = tuner.QStatus.Q2.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.BTN_CAPTION1:
                case CtrlTag.BTN_CAPTION2:
                case CtrlTag.BTN_TEXT1:
                case CtrlTag.BTN_TEXT2:
                    enabled = tuner.QStatus.Q1.AppliesTo(tuner.Type);
                    break;
                case CtrlTag.BTN_CC_ON:
                case CtrlTag.BTN_CC_OFF:
                    enabled = tuner.QStatus.Q0.AppliesTo(tuner.Type);
                    break;
                // Closed caption mute needs Q0 to apply and is also excluded for ATSC types,
                // unlike caption on and off.
                case CtrlTag.BTN_CC_MUTE:
                    enabled = (tuner.QStatus.Q0.AppliesTo(tuner.Type) && 
                               !Tuner.IsAtsc(tuner.Type) );
                    break;
                // The standard list is disabled for an STSi6 file tuner at unit 0; otherwise it is
                // enabled when either TuneMode or TvStandard applies to the type.
                case CtrlTag.DDLST_STANDARD:
                    enabled = (((tuner.Unit != 0) || 
                               (tuner.Type != TunerType.STSi6)) && 
                               (tuner.SStatus.TuneMode.AppliesTo(tuner.Type) ||
                               tuner.SStatus.TvStandard.AppliesTo(tuner.Type)));
                    break;
                case CtrlTag.DDLST_CHANNEL_PLAN:
                    enabled = (tuner.Type == TunerType.STSi4);
                    break;
                case CtrlTag.BTN_ZERO:      
                case CtrlTag.BTN_ONE:
                case CtrlTag.BTN_TWO:
                case CtrlTag.BTN_THREE:  
                case CtrlTag.BTN_FOUR:
                case CtrlTag.BTN_FIVE:
                case CtrlTag.BTN_SIX:
                case CtrlTag.BTN_SEVEN:
                case CtrlTag.BTN_EIGHT:
                case CtrlTag.BTN_NINE:
                    enabled = true;
                    break;
                case CtrlTag.BTN_VOL_UP:
                case CtrlTag.BTN_VOL_DOWN:
                case CtrlTag.TBAR_VOLUME:
                    enabled = (tuner.VStatus.Volume.AppliesTo(tuner.Type));
                    break;
                case CtrlTag.BTN_VOL_MUTE:
                    enabled = (tuner.VStatus.VolumeMute.AppliesTo(tuner.Type));
                    break;
                // Search and frequency display are limited to STSi6 device units, the same rule as
                // presets.
                case CtrlTag.BTN_SEARCH_UP:
                case CtrlTag.BTN_SEARCH_DOWN:
                case CtrlTag.LBL_FREQUENCY:
                    enabled = (tuner.Type == TunerType.STSi6) && (tuner.Unit != 0);
                    break;
                // Send all is only for the file tuner, while previous, refresh labels and reset
                // below are only for device units.
                case CtrlTag.BTN_SEND_ALL:
                    enabled = (tuner.Unit == 0);
                    break;
                case CtrlTag.BTN_PREVIOUS:
                case CtrlTag.BTN_REFRESH_LABELS:
                case CtrlTag.BTN_RESET:
                    enabled = !(tuner.Unit == 0);
                    break;
                // The hyphen key is only for ATSC types, where channels can contain one.
                case CtrlTag.BTN_HYPHEN:
					enabled = Tuner.IsAtsc(tuner.Type);
					break;
            }

            return enabled;
        }

        /// <summary>
        /// Like the other tag parsers but returns CtrlTag.NONE instead of -1 for an unusable tag,
        /// so callers can work with the enum directly.
        /// </summary>
        private CtrlTag GetTag(Control ctrl)
        {
            int tag = Utilities.ToNumber((string)ctrl.Tag);
            if (tag == -1)
            {
                return CtrlTag.NONE;
            }
            else
            {
                return ((CtrlTag)tag);
            }
        }

        /// <summary>
        /// Sends the newly selected standard from a combo box to a device unit; an empty selection
        /// sends nothing.
        /// </summary>
        private void ChangeTvStandard(int unit, Control ctrl)
        {
            ComboBox cb = (ComboBox)ctrl;
            int index = cb.SelectedIndex;
            if (index == -1)
            {
                return;
            }

            TunerType tunerType = TunerManager.GetTunerType(unit);
            // A unit of -1 or a tuner type of NONE sends nothing. Tuning-mode types send the raw
            // list index as S0, while STSi4 and STSi6 send the standard's string as S3.
            if ( ( unit != -1 ) && ( tunerType != TunerType.NONE ) )
            {
                if ((tunerType == TunerType.STA) || (tunerType == TunerType.STS) || 
                    Tuner.IsAtsc(tunerType) || (tunerType == TunerType.MCT))
                {
                    THForm.SendCmd(unit, "S0=" + index.ToString());
                }
                else if ((tunerType == TunerType.STSi4) || (tunerType == TunerType.STSi6))
                {
                    string standard = Utilities.TvStandardIndexToString(tunerType, index);
                    THForm.SendCmd(unit, "S3=" + standard);
                }
            }
        }

        /// <summary>
        /// Stores the selected standard in the file tuner. Unlike ChangeTvStandard, both
        /// tuning-mode and STSi4 or STSi6 types store the string from
        /// Utilities.TvStandardIndexToString, not the raw index.
        /// </summary>
        private void SetTvStandard(Control ctrl)
        {
            ComboBox cb = (ComboBox)ctrl;
            int index = cb.SelectedIndex;
            if (index == -1)
            {
                return;
            }

            Tuner t = TunerManager.GetFileTuner();
            string standard = Utilities.TvStandardIndexToString(t.Type, index);
            if ((t.Type == TunerType.STA) || (t.Type == TunerType.STS) ||
               Tuner.IsAtsc(t.Type) || (t.Type == TunerType.MCT))
            {
                t.SStatus.TuneMode.Value = standard;
            }
            else if ((t.Type == TunerType.STSi4) || (t.Type == TunerType.STSi6))
            {
                t.SStatus.TvStandard.Value = standard;
            }

            // For ATSC types the standard also decides the RF band: index 1 gives "A", any other
            // index gives "C". The T panel is refreshed here because DoUpdate refreshes only the
            // panel whose range holds this control's tag.
            if (Tuner.IsAtsc(t.Type))
            {
                if (index == 1)
                {
                    t.TStatus.Rf.Value = "A";
                }
                else
                {
                    t.TStatus.Rf.Value = "C";
                }
                _thForm.TunerManager_UpdateTStatus(t);
            }
        }

        /// <summary>
        /// Sets the file tuner's tuning mode and RF band together from the air or cable button,
        /// then refreshes the S panel so the standard list shows the new mode.
        /// </summary>
        private void SyncTvStandard(String type, Control ctrl)
        {
            Tuner t = TunerManager.GetFileTuner();
            if (type == "A")
            {
                t.SStatus.TuneMode.Value = "1";     // 1=air
                t.TStatus.Rf.Value = "A";
            }
            else
            {
                t.SStatus.TuneMode.Value = "0";     // 0=cable
                t.TStatus.Rf.Value = "C";
            }
            _thForm.TunerManager_UpdateSStatus(t);
        }

        /// <summary>
        /// Only STSi4 device units receive a channel plan, sent as S0 with the list index; an empty
        /// selection or another type sends nothing.
        /// </summary>
        private void ChangeChannelPlan(int unit, Control ctrl)
        {
            ComboBox cb = (ComboBox)ctrl;
            int index = cb.SelectedIndex;
            if (index == -1)
            {
                return;
            }

            TunerType tunerType = TunerManager.GetTunerType(unit);
            if ((unit != -1) && (tunerType == TunerType.STSi4))
            {
                THForm.SendCmd(unit, "S0=" + index.ToString());
            }
        }

        /// <summary>
        /// Stores the selected index as text in the file tuner; no type check is made here, so the
        /// caller relies on EnableCtrl to offer the list only for STSi4.
        /// </summary>
        private void SetChannelPlan(Control ctrl)
        {
            ComboBox cb = (ComboBox)ctrl;
            int index = cb.SelectedIndex;
            if (index == -1)
            {
                return;
            }

            Tuner t = TunerManager.GetFileTuner();

            t.SStatus.ChannelPlan.Value = index.ToString();
        }

        /// <summary>
        /// Moves the file tuner to the next or previous channel in its tune ring, starting from the
        /// number in the helper label. Unparsable label text counts as channel 0. If the ring gives
        /// -1 the stored channel is left alone, but the T panel is still refreshed.
        /// </summary>
        private void VirtualChannelArrows(Control helper, bool ascending)
        {
            Label lblChannel = (Label)helper;
            int channel = Utilities.ToNumber(lblChannel.Text);
            if (channel == -1)
            {
                channel = 0;
            }
            Tuner t = TunerManager.GetFileTuner();

            if (t == null)
            {
                return;
            }

            int nextChannel = ascending ? t.NextInTuneRing(channel) : t.PreviousInTuneRing(channel);
            if (nextChannel > -1)
            {
                t.TStatus.Channel.Value = nextChannel.ToString();
                // On STSi6 each channel has its own preset standard and frequency, so both are
                // copied from the preset, and the S panel is refreshed as well.
                if (t.Type == TunerType.STSi6)
                {
                    t.SStatus.TvStandard.Value = t.GetPresetTvStandard(nextChannel);
                    t.TStatus.Frequency.Value = t.GetPresetFrequency(nextChannel);
                }
            }
            _thForm.TunerManager_UpdateTStatus(t);
            if (t.Type == TunerType.STSi6)
            {
                _thForm.TunerManager_UpdateSStatus(t);
            }
        }

        /// <summary>
        /// Restores the channel used before external AV was selected. With no stored previous
        /// channel it sends TC=3 and the label text becomes empty.
        /// </summary>
        private void ExternalAVReleased(int unit, Label lblChannel)
        {
            String previousChannel = TunerManager.GetPreviousChannel(unit);
            if (previousChannel == String.Empty)
            {
                THForm.SendCmd(unit, "TC=3");
            }
            else
            {
                THForm.SendCmd(unit, "TC=" + previousChannel);
            }
            // Leading zeros are removed for display, for example "012" shows "12"; "000" is
            // handled first so it shows "0" instead of an empty label.
            if (previousChannel == "000")
            {
                lblChannel.Text = "0";
            }
            else
            {
                lblChannel.Text = previousChannel.TrimStart('0');
            }
        }
    }
}
