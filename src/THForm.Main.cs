/*
 * Starts the Windows Forms application and handles unhandled UI-thread errors. Main subscribes a
 * CustomExceptionHandler to Application.ThreadException and then runs a THForm. The handler logs
 * the exception message and stack trace through THForm.Debug, shows them in a modal box, and then
 * closes the application. Two enums give form controls numeric tags grouped into ranges and list
 * the tuner types.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using ZalbeTra.CommonComm;
using ZalbeTra.CrBasic;
using System.Media;
using System.Timers;

namespace ZalbeTra.TunerHelper
{
	public partial class THForm : System.Windows.Forms.Form
	{
		public delegate void DisplayStatusDelegate(String line);

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Subscribed before Application.Run so that exceptions thrown inside the message loop
			// reach this handler rather than the default Windows Forms error dialog.
			CustomExceptionHandler eh = new CustomExceptionHandler();
			// Add the event handler for handling UI thread exceptions to the event.
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(eh.OnThreadException);
			
			Application.Run(new THForm());
		}//Main
	}//THForm

    public class CustomExceptionHandler
    {
	    public CustomExceptionHandler()
	    {
        }//CustomExceptionHandler()
		/// <summary>
		/// The finally block exits the application whether the dialog succeeds or throws; a failure
		/// while showing it is only logged.
		/// </summary>
		public void OnThreadException(object sender, ThreadExceptionEventArgs t)
        {
			try
            {
                ShowThreadExceptionDialog(t.Exception);
    		}
            catch(Exception e)
            {
                THForm.Debug("CustomExceptionHandler.OnThreadException() error: " + e.Message);
            }
            finally
            {
                Application.Exit();
            }
        }//OnThreadException()
    	/* Creates an error message with the exception details and displays it.
         */
        private DialogResult ShowThreadExceptionDialog(Exception e)
        {
            string errorMsg = "An error occurred.\n\n";
            errorMsg += e.Message +  "\n\nStack Trace:\n" + e.StackTrace;
            // Logged before the modal box, so the details are recorded even while the dialog waits
            // to be dismissed.
            THForm.Debug(errorMsg);
            return MessageBox.Show(errorMsg, "Application Error", 
                                   MessageBoxButtons.OK, 
                                   MessageBoxIcon.Stop);
        }//ShowThreadExceptionDialog()
    }//CustomExceptionHandler
	
	/// <summary>
	/// Implicit numbering runs NONE=0, BTN_TUNER1..9=1..9, BTN_ZERO..BTN_NINE=10..19 and
	/// BTN_POWER..BTN_CABLE=20..29. Explicit values then start new blocks.
	/// </summary>
	public enum CtrlTag
	{
		NONE,
		BTN_TUNER1,
		BTN_TUNER2,
		BTN_TUNER3,
		BTN_TUNER4,
		BTN_TUNER5,
		BTN_TUNER6,
		BTN_TUNER7,
		BTN_TUNER8,
		BTN_TUNER9,

		BTN_ZERO,
		BTN_ONE,
		BTN_TWO,
		BTN_THREE,
		BTN_FOUR,
		BTN_FIVE,
		BTN_SIX,
		BTN_SEVEN,
		BTN_EIGHT,
		BTN_NINE,

		BTN_POWER,
		BTN_EXT_AV,
		BTN_ENTER,
		BTN_PREVIOUS,
		BTN_STORE_PRESET,
		BTN_DELETE_PRESET,
		BTN_SEARCH_UP,
		BTN_SEARCH_DOWN,
		BTN_AIR,
		BTN_CABLE,
   	
		/// <summary>
		/// Values 30..39 are unused; this block is 40..43.
		/// </summary>
		BTN_VOL_UP=40,
		BTN_VOL_DOWN,
		BTN_VOL_MUTE,
		TBAR_VOLUME,
		
		DDLST_STANDARD=50,
		TBAR_BASS,
		TBAR_TREBLE,
		BTN_BASS_UP,
		BTN_BASS_DOWN,
		BTN_BASS_MUTE,
		BTN_TREBLE_UP,
		BTN_TREBLE_DOWN,
		BTN_TREBLE_MUTE,
		BTN_UNLOCKED,
		BTN_STEREO,
		BTN_MONO,
		BTN_SAP,
		BTN_MONO_SAP,
		DDLST_CHANNEL_PLAN,
		BTN_UNLOCKED2,
		
		/// <summary>
		/// DDLST_STANDARD..BTN_UNLOCKED2 take 50..65, and this block runs 70..82.
		/// </summary>
		BTN_AV_STATUS=70,
		BTN_V_DETECT,
		BTN_ALPHA,
		BTN_NUMBER,
		BTN_BOTH,
		BTN_NONE,
		
		BTN_CAPTION1,
		BTN_CAPTION2,
		BTN_TEXT1,
		BTN_TEXT2,
		BTN_CC_ON,
		BTN_CC_OFF,
		BTN_CC_MUTE,
		
		BTN_REFRESH_LABELS=100,
		BTN_CLEAR_LABELS,
		/// <summary>
		/// 102 is skipped; from here the values continue through BTN_HYPHEN=117, so BTN_MENU is
		/// 118.
		/// </summary>
		BTN_SHOW_ID=103,
		BTN_TEXT,
		BTN_COMMAND,
		BTN_CLEAR,
		BTN_TIMEOUT_UP,
		BTN_TIMEOUT_DOWN,
		BTN_REFRESH,
        BTN_SEND_ALL,
        BTN_RESET,
        BTN_CHANNEL_UP,
        BTN_CHANNEL_DOWN,
        LBL_CHANNEL,
        LBL_FREQUENCY,
		TXT_TIMEOUT,
    //
    // Remote Control Buttons
    //
		BTN_HYPHEN,
		BTN_MENU,
		BTN_SELECT,
		BTN_EXIT,
		BTN_ARROW_UP,
		BTN_ARROW_DOWN,
		BTN_ARROW_LEFT,
		BTN_ARROW_RIGHT,
		BTN_ENTER_PIN,
		BTN_CONFIRM_PIN,
		BTN_CC,
		BTN_SIGNAL,
		BTN_INFO,
		BTN_LIST,
		BTN_AUDIO,
		BTN_RATIO,
		BTN_GUIDE,
		BTN_FAV,
		BTN_RESET2,
		BTN_OVERSCAN,
	}//CtrlTag
	
	/// <summary>
	/// Numbered 0..13, with ALL last at 13.
	/// </summary>
	public enum TunerType
	{
		NONE,
		MTA,
		STA,
		STS,
		STSi4,
		STSi6,
		ATSC,
		MCT,
		ATSCp,
		ATSCp1,
		ATSCpSDI,
		ATSC4,
		ATSC_SDI4,
		ALL
	}//TunerType
	
}//ZalbeTra.TunerHelper
