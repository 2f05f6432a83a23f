/*
 * Form handlers that link the tuner-control screen to TunerManager and the _thCtrl helper. Serial
 * traffic arrives from other threads and is marshalled onto the UI thread before it is logged in
 * the sent and received lists. Button and trackbar handlers read the active unit from TunerManager
 * and either send short command strings with SendCmd or pass the control to _thCtrl.TakeAction.
 * Unit 0 is the file pseudo tuner, and several handlers update its stored values locally instead
 * of sending anything. Pressed and released looks come from swapping a button between paired "A"
 * and "B" image lists, and that choice also carries state between the mouse handlers.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace ZalbeTra.TunerHelper
{
	#region Application form

	public partial class THForm : Form
	{
		/**********************************************/
		/************* App Message Handling ***********/
		/**********************************************/

		#region App message handlers

		private void Rs232Comm_DisplayCmdSent( string line )
		{
			// The callback can arrive on a non-UI thread. The method re-enters itself through
			// Invoke, so the list-box work only runs on the thread that owns the form.
			if ( this.InvokeRequired )
			{
				DisplayStatusDelegate disp = new DisplayStatusDelegate(Rs232Comm_DisplayCmdSent);
				this.Invoke( disp, new object[]{line});
			}
			else
			{
				// Status strip item 2 holds the last command sent; item 3 is used for the last
				// response in the matching handler below.
				statusStrip.Items[2].Text = line;

				// Once the list holds 32766 entries it is emptied, so logging starts over from the
				// top instead of growing without end.
				if ( lstboxSent.Items.Count >= 32766 )
					lstboxSent.Items.Clear();

				// The list scrolls so the newest line sits on the bottom visible row. Example:
				// height 160 and ItemHeight 16 give 10 rows; a new row index of 12 sets TopIndex
				// to 12-9 = 3, showing rows 3 to 12.
				int displayRows = lstboxSent.Size.Height / lstboxSent.ItemHeight;
				int newRow = lstboxSent.Items.Add( line );
				if ( newRow > (displayRows-1) )
				{
					lstboxSent.TopIndex = newRow - (displayRows-1);
				}
				Debug(line);
			}
		}

		/// <summary>
		/// Mirror of Rs232Comm_DisplayCmdSent for received lines, using lstboxRecvd and status
		/// strip item 3. The same clearing and scrolling rules apply.
		/// </summary>
		private void Rs232Comm_DisplayResponse( string line )
		{
			if ( this.InvokeRequired )
			{
				DisplayStatusDelegate disp = new DisplayStatusDelegate(Rs232Comm_DisplayResponse);
				this.Invoke( disp, new object[]{line});
			}
			else
			{
				statusStrip.Items[3].Text = line;

				if ( lstboxRecvd.Items.Count >= 32766 )
					lstboxRecvd.Items.Clear();

				int displayRows = lstboxRecvd.Size.Height / lstboxRecvd.ItemHeight;
				int newRow = lstboxRecvd.Items.Add( line );
				if ( newRow > (displayRows-1) )
				{
					lstboxRecvd.TopIndex = newRow - (displayRows-1);
				}
				Debug(line);
			}
		}

		#endregion

		/**********************************************/
		/************ Tuner Display Control ***********/
		/**********************************************/

		#region Tuner Display control

		private System.Windows.Forms.Button GetTunerButton( int num )
		{
			System.Windows.Forms.Button btn = null;
			// Maps tuner numbers 1 to 9 to their buttons. Any other number returns null.
			switch ( num )
			{
				case 1:
					btn = this.btnTuner1;
					break;
				case 2:
					btn = this.btnTuner2;
					break;
				case 3:
					btn = this.btnTuner3;
					break;
				case 4:
					btn = this.btnTuner4;
					break;
				case 5:
					btn = this.btnTuner5;
					break;
				case 6:
					btn = this.btnTuner6;
					break;
				case 7:
					btn = this.btnTuner7;
					break;
				case 8:
					btn = this.btnTuner8;
					break;
				case 9:
					btn = this.btnTuner9;
					break;
			}
			return btn;
		}

		// Select TvStandard ddlst to display the specified tv standard
		private void UpdateTvStandard( TunerType type, string tvStandard )
		{
			// The raw standard is converted to its display label before lookup. A label that is
			// not in the drop-down leaves the current selection unchanged.
			string tvStd = Utilities.ToTvStandardLabel( type, tvStandard );
			int idx = ddlstStandard.Items.IndexOf( tvStd );
			if ( idx > -1 )
			{
				ddlstStandard.SelectedItem = ddlstStandard.Items[ idx ];
			}
		}

		// SetTvStandardList
		//	Initialize and load the TV standard ddlist to the specified tuner type
		private void SetTvStandardList( TunerType type )
		{
			// The list is cleared first, so the matching branch for the type always reloads its
			// standard array. The STA, STS and MCT types share STS_STANDARD.
			ddlstStandard.Items.Clear();
			if ( type == TunerType.STA || type == TunerType.STS || type == TunerType.MCT )
			{
				if ( ddlstStandard.Items == null || ddlstStandard.Items.Count == 0 || (string)ddlstStandard.Items[0] != Tuner.STS_STANDARD[0] )
					ddlstStandard.Items.AddRange( Tuner.STS_STANDARD );
			}
			else if ( type == TunerType.STSi4 )
			{
				if ( ddlstStandard.Items == null || ddlstStandard.Items.Count == 0 || (string)ddlstStandard.Items[0] != Tuner.STSiV4_STANDARD[0] )
					ddlstStandard.Items.AddRange( Tuner.STSiV4_STANDARD );
			}
			else if ( type == TunerType.STSi6 )
			{
				if ( ddlstStandard.Items == null || ddlstStandard.Items.Count == 0 || (string)ddlstStandard.Items[0] != Tuner.STSiV6_STANDARD[0] )
					ddlstStandard.Items.AddRange( Tuner.STSiV6_STANDARD );
			}

			// ATSC types then append ATSC_STANDARD after whatever was loaded above, unless item 1
			// already equals its second entry.
			if ( Tuner.IsAtsc(type) )
			{
				if ( ddlstStandard.Items == null || ddlstStandard.Items.Count == 0 || (string)ddlstStandard.Items[1] != Tuner.ATSC_STANDARD[1] )
					ddlstStandard.Items.AddRange( Tuner.ATSC_STANDARD );
			}
		}


		// Select ChannelPlan ddlst to display the specified channel plan
		private void UpdateChannelPlan( TunerType type, string plan )
		{
			// Only STSi4 tuners keep a channel plan here; for any other type the drop-down is left
			// alone.
			if ( type != TunerType.STSi4 )
				return;

			// The plan string is read as an index into the drop-down. Values that parse negative
			// or lie past the last item are ignored.
			int idx = Utilities.ToNumber( plan );
			if ( idx > -1 && idx < ddlstChannelPlan.Items.Count )
			{
				ddlstChannelPlan.SelectedItem = ddlstChannelPlan.Items[ idx ];
			}
		}

		/// <summary>
		/// Rebuilds the "Send All" destination list from the online tuners, but only when its
		/// contents changed. This avoids wiping the user's pick on every status update.
		/// </summary>
		private void UpdateSendAllList( int activeUnit )
		{
			// Remember the tuner currently selected
			string selectedItemText = ddlstSendAll.SelectedItem != null ? (string)ddlstSendAll.SelectedItem : string.Empty;

			// Build and array of online tuners
			ArrayList ar = new ArrayList( 10 );
			// The loop starts at 1 because unit 0 is the file pseudo tuner, which is never a
			// destination. Example: units 2 and 5 online give "to Tuner 2" and "to Tuner 5".
			for ( int i = 1; i < TunerManager.MAX_TUNERS; i++ )
			{
				if ( TunerManager.TunerIsOnline( i ) )
					ar.Add( "to Tuner " + i.ToString() );
			}

			// See if the contents of the SendAll list have changed
			bool isDifferent = false;
			if ( ddlstSendAll.Items == null )
			{
				isDifferent = ( ar.Count != 0 );
			}
			else if ( ar.Count != ddlstSendAll.Items.Count )
			{
				isDifferent = true;
			}
			else
			{
				// Entries are compared in order and without regard to case. The first mismatch
				// marks the list as changed.
				for ( int i = 0; i < ar.Count && i < ddlstSendAll.Items.Count && !isDifferent; i++ )
				{
					if ( string.Compare( (string)ar[i], (string)ddlstSendAll.Items[i], true ) != 0)
						isDifferent = true;
				}
			}

			// If the contents have changed update the list
			if ( isDifferent )
			{
				// The selection and text are reset before repopulating, so a stale entry does not
				// stay shown.
				ddlstSendAll.Items.Clear();
				ddlstSendAll.SelectedItem = null;
				ddlstSendAll.Text = string.Empty;
				ddlstSendAll.Items.AddRange( ar.ToArray() );

				// If possible reselect the tuner that was selected before
				if ( ddlstSendAll.Items.Count > 0 )
				{
					// FindString matches by prefix. The previous text is reselected if it is still
					// present, and an empty previous text matches the first item.
					int idx = ddlstSendAll.FindString( selectedItemText );
					if ( idx > -1 )
						ddlstSendAll.SelectedItem = ddlstSendAll.Items[ idx ];
				}
			}

			// Sending settings only makes sense from the file pseudo tuner, so the list is enabled
			// only when unit 0 is active and at least one destination exists.
			ddlstSendAll.Enabled = ( activeUnit == 0 && ddlstSendAll.Items.Count > 0 ); 
		}

		// Clear our display panel of all tuner settings.  This is used when
		// displaying a particular tuner that eventually times out and off line.
		private void ClearTunerFields()
		{
			// Every displayed setting and all four status-strip fields are blanked, so nothing
			// from the previous tuner remains on screen.
			lblChannel.Text = string.Empty;
			lblFrequency.Text = string.Empty;

			tbarVolume.Value = 0;
			tbarTreble.Value = 0;
			tbarBass.Value = 0;

			ddlstStandard.Items.Clear();
			lstvwChannels.Items.Clear();

			// Clear the status bar
			statusStrip.Items[0].Text = string.Empty;
			statusStrip.Items[1].Text = string.Empty;
			statusStrip.Items[2].Text = string.Empty;
			statusStrip.Items[3].Text = string.Empty;
		}

		// This method sets the buttons on the form to conditional enabled
		// states specific to the tuner capabilities
		private void EnableTunerDisplay( Tuner tuner )
		{
			// Each control's Enabled state comes from _thCtrl.EnableCtrl, queried with one
			// representative control per group. The related buttons then copy that result.
			TunerType type = tuner.Type;

			gbFrequency.Enabled = _thCtrl.EnableCtrl( tuner, this.lblFrequency );

			btnPrevious.Enabled = _thCtrl.EnableCtrl( tuner, this.btnPrevious );
			btnStorePreset.Enabled = _thCtrl.EnableCtrl( tuner, this.btnStorePreset );
			btnDeletePreset.Enabled = _thCtrl.EnableCtrl( tuner, this.btnDeletePreset );
			// STSi6 tuners label this field "Preset"; every other type labels it "Channel".
			lblChannelPreset.Text = (type == TunerType.STSi6) ? "Preset" : "Channel";
			pnlExtAV.Enabled = _thCtrl.EnableCtrl( tuner, this.btnExtAV );

			tbarVolume.Enabled = _thCtrl.EnableCtrl( tuner, this.tbarVolume );
			btnVolUp.Enabled = tbarVolume.Enabled;
			btnVolDown.Enabled = tbarVolume.Enabled;
			btnVolMute.Enabled = _thCtrl.EnableCtrl( tuner, this.btnVolMute );
			pnlTreble.Enabled = _thCtrl.EnableCtrl( tuner, this.tbarTreble );
			pnlBass.Enabled = _thCtrl.EnableCtrl( tuner, this.tbarBass );

			btnUnlocked.Enabled = _thCtrl.EnableCtrl( tuner, this.btnUnlocked );
			btnMono.Enabled = _thCtrl.EnableCtrl( tuner, this.btnMono );
			btnStereo.Enabled = btnMono.Enabled;
			btnMonoSAP.Enabled = btnMono.Enabled;
			btnSAP.Enabled = btnMono.Enabled;

			gbStandard.Enabled = _thCtrl.EnableCtrl( tuner, this.ddlstStandard );
			// The standard list is reloaded for this tuner's type before the channel plan group is
			// enabled.
			SetTvStandardList( type );
			gbChannelPlan.Enabled = _thCtrl.EnableCtrl( tuner, this.ddlstChannelPlan );

			// STSi4 and STSi6 tuners use a different set of image indices for the four audio-mode
			// buttons than the other types.
			if ( type == TunerType.STSi4 || type == TunerType.STSi6 )
			{
				btnStereo.ImageIndex = 58;
				btnMono.ImageIndex = 56;
				btnSAP.ImageIndex = 59;
				btnMonoSAP.ImageIndex = 57;
			}
			else
			{
				btnStereo.ImageIndex = 27;
				btnMono.ImageIndex = 16;
				btnSAP.ImageIndex = 25;
				btnMonoSAP.ImageIndex = 17;
			}
			pnlAudioMode.Enabled = _thCtrl.EnableCtrl( tuner, this.btnStereo );
			pnlLabelMode.Enabled = _thCtrl.EnableCtrl( tuner, this.btnAlpha );

			btnStereo.Enabled = _thCtrl.EnableCtrl( tuner, this.btnStereo );
			btnMono.Enabled = _thCtrl.EnableCtrl( tuner, this.btnMono );
			btnSAP.Enabled = _thCtrl.EnableCtrl( tuner, this.btnSAP );
			btnMonoSAP.Enabled = _thCtrl.EnableCtrl( tuner, this.btnMonoSAP );
			btnAVStatus.Enabled = _thCtrl.EnableCtrl( tuner, this.btnAVStatus );
			btnVDetect.Enabled = _thCtrl.EnableCtrl( tuner, this.btnVDetect );

			btnAlpha.Enabled = _thCtrl.EnableCtrl( tuner, this.btnAlpha );
			btnNumber.Enabled = btnAlpha.Enabled;
			btnBoth.Enabled = btnAlpha.Enabled;
			btnNone.Enabled = btnAlpha.Enabled;

			btnCaption1.Enabled = _thCtrl.EnableCtrl( tuner, this.btnCaption1 );
			btnCaption2.Enabled = btnCaption1.Enabled;
			btnText1.Enabled = btnCaption1.Enabled;
			btnText2.Enabled = btnCaption1.Enabled;

			btnCCOn.Enabled = _thCtrl.EnableCtrl( tuner, this.btnCCOn );
			btnCCOff.Enabled = _thCtrl.EnableCtrl( tuner, this.btnCCOff );
			btnCCMute.Enabled = _thCtrl.EnableCtrl( tuner, this.btnCCMute );

			// Configure Label Editor pushbuttons for tuner's synth type
			if ( type == TunerType.STSi6 )
			{
				// The STSi6 label editor works on presets, so its headers say "Preset" and the TR
				// column heading is blank.
				pnlLabels.Enabled = true;
				lblTRandLabels.Text = "Preset Labels";
				hdrBlank.Text = string.Empty;
				hdrChannel.Text = "Preset";
			}
			else if ( Tuner.IsAtsc( type ) || type == TunerType.MTA )
			{
				// ATSC and MTA tuners have the label editor panel disabled.
				pnlLabels.Enabled = false;
			}
			else
			{
				pnlLabels.Enabled = true;
				lblTRandLabels.Text = "Tune Ring and Channel Labels";
				hdrBlank.Text = "TR";
				hdrChannel.Text = "Channel";
			}

			// Set the keypad hyphen button if the current channel has a hyphenated major channel
			btnHyphen.Enabled = _thCtrl.EnableCtrl( tuner, this.btnHyphen );

			pnlSendAll.Enabled = _thCtrl.EnableCtrl( tuner, this.btnSendAll );

			// Reset our tuner display
			lblLoading.Visible = false;
			// The on-screen display is refreshed for this unit after the enable states above are
			// set.
			DisplayOnScreen( tuner.Unit, true );

			btnReset.Enabled = _thCtrl.EnableCtrl( tuner, this.btnReset );
			btnRefreshLabels.Enabled = _thCtrl.EnableCtrl( tuner, this.btnRefreshLabels );

			// Update the file menu
			miSaveFile.Enabled = (tuner.FilePath != string.Empty);

			// Do special stuff if displaying an ATSC tuner
			if ( Tuner.IsAtsc( tuner.Type ) )
			{
				// For ATSC tuners, the menu operations and special functions are enabled only for
				// a real tuner (unit not 0), never for the file pseudo tuner.
				EnableMenuOperation( (tuner.Unit != 0) );
				EnableSpecialFunctions( (tuner.Unit != 0) );
			}
		}

		private void UpdateTabs( TunerType type )
		{
			// The page at index 1 shows which layout is loaded: tabPage5 for ATSC and tabPage3
			// otherwise. The tabs are rebuilt only when the wrong page is there.
			TabPage tp = tabControl1.TabPages[1];
			if ( Tuner.IsAtsc( type) && tp != tabPage5 )
			{
				// SuspendLayout and ResumeLayout(false) group the clear and add into one change,
				// so the control does not re-layout after each page.
				tabControl1.SuspendLayout();
				tabControl1.TabPages.Clear();
				tabControl1.TabPages.AddRange( new TabPage[]{ 	tabPage1,
																tabPage5,
																tabPage2,
																tabPage4 } );
				tabControl1.ResumeLayout( false );
			}
			else if ( !Tuner.IsAtsc(type) && tp != tabPage3 )
			{
				tabControl1.SuspendLayout();
				tabControl1.TabPages.Clear();
				tabControl1.TabPages.AddRange( new TabPage[]{	tabPage1,
																tabPage3,
																tabPage2,
																tabPage4 } );
				tabControl1.ResumeLayout( false );
			}
		}
		#endregion


		/**********************************************/
		/************ Tuner Command Control ***********/
		/**********************************************/

		#region Tuner Command control

		private void btnRegular_MouseDown(object sender, MouseEventArgs e)
		{
			// Pressing switches the button to the "B" list of its size, which gives the pressed
			// look.
			Button btn = (Button)sender;

			if ( btn.ImageList == ImageListSmallA )
				btn.ImageList = ImageListSmallB;
			else if ( btn.ImageList == ImageListMedA )
				btn.ImageList = ImageListMedB;
			else if ( btn.ImageList == ImageListLargeA )
				btn.ImageList = ImageListLargeB;
		}

		/// <summary>
		/// Releasing restores the "A" image list and only then runs the button's action, so regular
		/// buttons act on release.
		/// </summary>
		private void btnRegular_MouseUp(object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;

			if ( btn.ImageList == ImageListSmallB )
				btn.ImageList = ImageListSmallA;
			else if ( btn.ImageList == ImageListMedB )
				btn.ImageList = ImageListMedA;
			else if ( btn.ImageList == ImageListLargeB )
				btn.ImageList = ImageListLargeA;

			ProcessClick( btn );
		}

		/// <summary>
		/// Sticky buttons latch. The first press moves from "A" to "B" and marks AccessibleName
		/// "down". A press while already on "B" marks it "up" and leaves the image alone.
		/// </summary>
		private void btnSticky_MouseDown(object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;

			if ( btn.ImageList == ImageListSmallA )
			{
				btn.ImageList = ImageListSmallB;
				btn.AccessibleName = "down";
				return;
			}
			if ( btn.ImageList == ImageListMedA )
			{
				btn.ImageList = ImageListMedB;
				btn.AccessibleName = "down";
				return;
			}
			if ( btn.ImageList == ImageListLargeA )
			{
				btn.ImageList = ImageListLargeB;
				btn.AccessibleName = "down";
				return;
			}

			btn.AccessibleName = "up";
		}

		/// <summary>
		/// The image is restored only when the press marked the button "up". A latched button
		/// therefore stays pressed-looking until it is clicked a second time. The action runs on
		/// every release.
		/// </summary>
		private void btnSticky_MouseUp(object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;

			if ( btn.AccessibleName == "up" )
			{
				if ( btn.ImageList == ImageListSmallB )
					btn.ImageList = ImageListSmallA;
				else if ( btn.ImageList == ImageListMedB)
					btn.ImageList = ImageListMedA;
				else if ( btn.ImageList == ImageListLargeB )
					btn.ImageList = ImageListLargeA;
			}

			ProcessClick( btn );
		}

		/// <summary>
		/// Sends the button's action to the active unit. Buttons whose result updates another
		/// control pass that control to TakeAction as well.
		/// </summary>
		private void ProcessClick( Button btn )
		{
			int unit = TunerManager.GetActiveTuner();
			TunerType type = TunerManager.GetTunerType( unit );

			if ( btn == this.btnExtAV ||
				btn == this.btnStorePreset ||
				btn == this.btnDeletePreset ||
				btn == this.btnChannelUp ||
				btn == this.btnChannelDown )
			{
				this._thCtrl.TakeAction( unit, btn, this.lblChannel );
				return;
			}

			if ( btn == this.btnClearLabels )
			{
				// The clear-labels action runs only when ClearLabelList returns true.
				if ( ClearLabelList( unit ) )
					_thCtrl.TakeAction( unit, btn );
				return;
			}

			if ( btn == this.btnOverscan )
			{
				this._thCtrl.TakeAction( unit, btn, this.ddlstOverscan );
				return;
			}

			// The following is used with all regular buttons that do not 
			// require additional control or displays
			_thCtrl.TakeAction( unit, btn );
		}

		// --------- Channel Search handlers ----------
		private void btnSearch_Click(object sender, EventArgs e)
		{
			Button btn = (Button)sender;
			int unit = TunerManager.GetActiveTuner();
			_thCtrl.TakeAction( unit, btn );
		}

		

		// --------- Preset/Tuner buttons handlers ----------
		private void btnTuner_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a button showing the released "A" list reacts, so pressing the already selected
			// tuner does nothing. The button keeps the "B" list after release and acts as the
			// selection marker.
			Button btn = (Button)sender;
			if ( btn.ImageList == ImageListLargeA )
			{
				btn.ImageList = ImageListLargeB;

				int tunerNum = Utilities.ToNumber( btn.Tag.ToString() );
				if ( TunerManager.TunerIsOnline( tunerNum ) )
				{
					SetEmphasisControl( true );

					// Reset previously selected tuner back up
					int oldTuner = TunerManager.GetActiveTuner();
					// The previously active tuner's button is returned to its released look, so
					// one tuner button at most appears selected.
					if ( oldTuner > 0 && oldTuner != tunerNum )
					{
						btn = GetTunerButton( oldTuner );
						btn.ImageList = ImageListLargeA;
					}

					TunerManager.Set( ThSetCmd.ACTIVE_TUNER, tunerNum );
				}
			}
		}

		private void btnTuner_MouseUp(object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;
			// The queries run only if this button is in the pressed state, meaning its MouseDown
			// was accepted. Four status queries go to the newly selected unit.
			if ( btn.ImageList == ImageListLargeB )
			{
				int tunerNum = Utilities.ToNumber( btn.Tag.ToString() );
				if ( TunerManager.TunerIsOnline( tunerNum ) )
				{
					SendCmd( tunerNum, "ST" );
					SendCmd( tunerNum, "SV" );
					SendCmd( tunerNum, "SS" );
					SendCmd( tunerNum, "SQ" );
					TunerType type = TunerManager.GetTunerType( tunerNum );
					// Non-ATSC tuners without a tune ring are also sent "$R" after a 150 ms pause.
					if ( !Tuner.IsAtsc( type ) && !TunerManager.TunerHasTuneRing( tunerNum ) )
					{
						Thread.Sleep( 150 );
						SendCmd( tunerNum, "$R" );
					}
				}
			}
		}

		// --------- Volume & Audio Mode button handlers
		private void btnVol_MouseDown(object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;
			if ( btn.ImageList == ImageListSmallA )
				btn.ImageList = ImageListSmallB;

			int unit = TunerManager.GetActiveTuner();
			// Unit 0 (the file pseudo tuner) and negative units send nothing on press. Real tuners
			// get "VU" or "VD".
			if ( unit > 0 )
			{
				if ( btn == btnVolUp )
				{
					SendCmd( unit, "VU" );
					return;
				}

				if ( btn == btnVolDown )
				{
					SendCmd( unit, "VD" );
					return;
				}
			}
		}

		private void btnVol_MouseUp(object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;
			if ( btn.ImageList == ImageListSmallB )
				btn.ImageList = ImageListSmallA;

			// A real tuner is sent "VV" on release. The file pseudo tuner has no device, so its
			// trackbar and stored volume are stepped here instead.
			int unit = TunerManager.GetActiveTuner();
			if ( unit > 0 )
			{
				SendCmd( unit, "VV" );
				return;
			}
			else if ( unit == 0 )
			{
				// File pseudo tuner.  We need to update the incrementer ourselves
				Tuner tn = TunerManager.GetFileTuner();
				if ( btn == btnVolUp )
				{
					// Steps by 8, clamped to the range. Example: Maximum 100 and Value 95 fail the
					// "< 92" test, so Value becomes 100; Value 50 becomes 58.
					if ( tbarVolume.Value < tbarVolume.Maximum - 8 )
						tbarVolume.Value += 8;
					else
						tbarVolume.Value = tbarVolume.Maximum;
					tn.VStatus.Volume.Value = tbarVolume.Value.ToString();
				}
				else if ( btn == btnVolDown )
				{
					// Values below 8 clamp to 0; otherwise 8 is subtracted.
					if ( tbarVolume.Value >= 8 )
						tbarVolume.Value -= 8;
					else
						tbarVolume.Value = 0;
					tn.VStatus.Volume.Value = tbarVolume.Value.ToString();
				}
			}
		}

		private void tbarVolume_MouseUp(object sender, MouseEventArgs e)
		{
			int unit = TunerManager.GetActiveTuner();
			_thCtrl.TakeAction( unit, tbarVolume );
		}

		private void ddlstStandard_SelectionChangeCommitted(object sender, EventArgs e)
		{
			int unit = TunerManager.GetActiveTuner();
			_thCtrl.TakeAction( unit, ddlstStandard );

			// If we are in STSi-4 TV mode, we continuously switch TV standards,
			// and don't need the Tune Ring and Channel Labels; we query the current
			// module for it after opening the TNR file.  Default to no.
			TunerType type = TunerManager.GetTunerType( unit );
			// Only STSi4 tuners have their tune-ring and label flags reset after a standard
			// change.
			if ( type == TunerType.STSi4 )
			{
				TunerManager.Set( ThSetCmd.HAS_TUNE_RING, unit, "false" );
				TunerManager.Set( ThSetCmd.HAS_LABELS, unit, "false" );
			}
		}

		private void ddlstChannelPlan_SelectionChangeCommitted(object sender, EventArgs e)
		{
			int unit = TunerManager.GetActiveTuner();
			_thCtrl.TakeAction( unit, ddlstChannelPlan );

			// If we are in STSi-4 TV mode, we continuously switch TV standards,
			// and don't need the Tune Ring and Channel Labels; we query the current
			// module for it after opening the TNR file.  Default to no.
			TunerManager.Set( ThSetCmd.HAS_TUNE_RING, unit, "false" );
			TunerManager.Set( ThSetCmd.HAS_LABELS, unit, "false" );
		}

		// --------- Keypad handlers ----------
		private void btnNumber_MouseUp(object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;
			if ( btn.ImageList == ImageListSmallB )
				btn.ImageList = ImageListSmallA;

			// Validate we have an active tuner
			int unit = TunerManager.GetActiveTuner();
			// A unit of -1 means no tuner is active, so the keypress is ignored.
			if ( unit == -1 )
				return;

			// See what has been pressed up to now
			string sendStr = this._keyPadNumber;

			// Verify the minor channel hyphen is following a number
			if ( btn == btnHyphen && sendStr == string.Empty )
				return;

			// Determine the tag (number) of the button pressed
			if ( btn == btnHyphen )
				sendStr += "-";
			else
			{
				int btnNum = Utilities.ToNumber( (string)btn.Tag );
				// Keypad digit button tags are offset by BTN_ZERO, so tag "13" dials 3.
				sendStr += ( btnNum - (int)CtrlTag.BTN_ZERO ).ToString();
			}

			// Reset the keypad number time out period 
			keyPadTimer.Enabled = false;
			Thread.Sleep( 10 );
			keyPadTimer.Enabled = true;

			// A real tuner receives every keystroke as typed. For the file pseudo tuner the
			// partial number is checked first.
			if ( unit != 0 )
			{
				// Dialing an actual tuner
				this._keyPadNumber = sendStr;
				this.lblChannel.Text = sendStr;
				this._thCtrl.TakeAction( unit, btn );
			}
			else
			{
				// Dialing a file tuner
				int major = Utilities.MajorChannel( sendStr );
				int minor = Utilities.MinorChannel( sendStr );
				if ( major <= Tuner.MAX_CHANNELS && major > 0 && minor < 10 )
				{
					this._keyPadNumber = sendStr;
					this.lblChannel.Text = sendStr;
					this._thCtrl.TakeAction( unit, btn );
				}
				else
				{
					// Invalid data - clear and exit
					this.lblChannel.Text = string.Empty;
					_keyPadNumber = string.Empty;
					this.keyPadTimer.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Runs when keypad entry times out. It discards the partial number and shows the current
		/// channel again.
		/// </summary>
		private void keyPadTimer_Tick(object sender, EventArgs e)
		{
			ClearKeyPadNumber();
			keyPadTimer.Enabled = false;

			// Refresh current channel information
			int unit = TunerManager.GetActiveTuner();
			// The file pseudo tuner is redrawn from its stored state; a real tuner is queried with
			// "ST".
			if ( unit == 0 )
			{
				// File pseudo tuner
				Tuner tn = TunerManager.GetFileTuner();
				if ( tn != null )
					TunerManager_UpdateTStatus( tn );
			}
			else
			{
				// Actual tuner
				SendCmd( unit, "ST" );
			}
		}

		// --------- Audio bar handlers ----------
		private void tbarBass_MouseUp(object sender, MouseEventArgs e)
		{
			int unit = TunerManager.GetActiveTuner();
			_thCtrl.TakeAction( unit, this.tbarBass );
		}

		private void tbarTreble_MouseUp(object sender, MouseEventArgs e)
		{
			int unit = TunerManager.GetActiveTuner();
			_thCtrl.TakeAction( unit, this.tbarTreble );
		}

		// --------- Audio buttons repeater handlers ----------
		private void btnAudio_MouseDown(object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;
			if ( btn.ImageList == ImageListSmallA )
				btn.ImageList = ImageListSmallB;

			// The held button is stored and the timer repeats its step for as long as the mouse
			// stays down.
			_currentAudioBtn = btn;
			this.audioTimer.Enabled = true;
		}

		private void btnAudio_MouseUp( object sender, MouseEventArgs e )
		{
			Button btn = (Button)sender;
			if ( btn.ImageList == ImageListSmallB )
				btn.ImageList = ImageListSmallA;
			// Stopping the timer and clearing _currentAudioBtn ends the repeat.
			audioTimer.Enabled = false;
			_currentAudioBtn = null;
		}

		private void audioTimer_Tick( object sender, EventArgs e )
		{
			int unit = TunerManager.GetActiveTuner();
			// A tick that finds no held button turns the timer off.
			if ( _currentAudioBtn == null )
			{
				audioTimer.Enabled = false;
				return;
			}

			// Each tick applies one step of the held treble or bass button and passes the matching
			// trackbar along.
			if ( _currentAudioBtn == btnTrebleUp || _currentAudioBtn == btnTrebleDown )
				_thCtrl.TakeAction( unit, this._currentAudioBtn, tbarTreble );

			if ( _currentAudioBtn == btnBassUp || _currentAudioBtn == btnBassDown )
				_thCtrl.TakeAction( unit, this._currentAudioBtn, tbarBass );
		}

		// -------- Send All button handler --------
		private void btnSendAll_Click(object sender, EventArgs e)
		{
			btnSendAll.ImageList = ImageListLargeA;

			// Validate situation
			int fileUnit = TunerManager.GetActiveTuner();
			// Settings are sent only from the file pseudo tuner (unit 0).
			if ( fileUnit != 0 )
				return;

			// Get dest unit
			string text = string.Empty;
			if ( ddlstSendAll.SelectedItem != null )
				text = ddlstSendAll.SelectedItem.ToString();
			if ( text == null || text == string.Empty )
				return;

			// Validate dest tuner type
			int tnrUnit = Utilities.ToNumber( text[9].ToString() );
			TunerType tnrType = TunerManager.GetTunerType( tnrUnit );
			Tuner tuner = TunerManager.GetFileTuner();
			// MTA and STA file settings can go to any tuner type. Other file types must match the
			// destination's type, or a warning is shown and nothing is sent.
			if ( tuner.Type != TunerType.MTA && tuner.Type != TunerType.STA && tuner.Type != tnrType )
			{
				string msg = "These settings may not be sent to a 232-" + tnrType.ToString() + " tuner.";
				MessageBox.Show( this, msg, "Send All", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			TunerManager.SendTnrFileSettings( tnrUnit );

			string info = "Tuner settings sent to Tuner " + tnrUnit.ToString();
			MessageBox.Show( this, info, "Send All", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
		}

		// -------- Reset and Clear button handlers --------
		private void btnRefreshLabels_Click(object sender, EventArgs e)
		{
			// The image is reset at once, so the button looks released even when the method
			// returns early.
			btnRefreshLabels.ImageList = ImageListMedA;

			int unit = TunerManager.GetActiveTuner();
			TunerType type = TunerManager.GetTunerType( unit );
			// Label refresh is skipped for ATSC, MTA and STA tuners.
			if ( Tuner.IsAtsc( type ) || type == TunerType.MTA || type == TunerType.STA )
				return;

			// "$R" goes first, then a 150 ms pause, then the label fetch. STSi6 tuners use "$G"
			// for presets; the others use "$N".
			SendCmd( unit, "$R" );
			Thread.Sleep( 150 );
			if ( type == TunerType.STSi6 )
			{
				TunerManager.SendMultipleCmds( "$G", unit );
				EnableLabelListControls( unit, true );
			}
			else
			{
				TunerManager.SendMultipleCmds( "$N", unit );
				EnableLabelListControls( unit, true );
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Button btn = (Button)sender;

			int unit = TunerManager.GetActiveTuner();
			// The file pseudo tuner cannot be reset, so only the button image is restored.
			if ( unit == 0 )
			{
				btn.ImageList = ( btn == btnReset ) ? ImageListLargeA : ImageListMedA;
				return;
			}

			DialogResult dr = MessageBox.Show( this, "This will reset the tuner to factory defaults. Continue with Reset?", "Reset", MessageBoxButtons.OKCancel, MessageBoxIcon.Question );
			if ( dr == DialogResult.OK )
			{
				// After "Z!" is sent, the first tab is selected and the displayed settings are
				// cleared.
				SendCmd( unit, "Z!" );

				// Clear the previous tuner tabs settings
				tabControl1.SelectedTab = tabControl1.TabPages[0];
				ClearTunerFields();

				// Reset the poller to refresh the tuner type
				if ( _poller != null )
					_poller.Stop();
				TunerManager.Reset( true );
				if ( _poller != null )
					_poller.Start();
			}
			// This handler serves btnReset, which uses the large image lists, and another button
			// that uses the medium ones. Each gets its own released list back.
			btn.ImageList = ( btn == btnReset ) ? ImageListLargeA : ImageListMedA;
		}

		#endregion


		/**********************************************/
		/********* Att-tuner Display handlers *********/
		/**********************************************/

		#region On-screen display control

		private void btnShowID_Click(object sender, EventArgs e)
		{
			btnShowID.ImageList = ImageListLargeA;

			int unit = TunerManager.GetActiveTuner();
			SendCmd( unit, "XX" );

			// The ID string is also written into txtMessage, so it is visible in the form as well
			// as on screen.
			string idstr = TunerManager.GetIdString( unit );
			txtMessage.Text = idstr;
			SendCmd( unit, "DN" + idstr );	// Will not display on RF standby tuner
			SendCmd( unit, "EB" );			// Will not display on RF standby tuner
			
			SendOnScreenTimeout( unit );
		}

		private void btnText_Click(object sender, EventArgs e)
		{
			btnText.ImageList = ImageListLargeA;

			int unit = TunerManager.GetActiveTuner();
			SendCmd( unit, "XX" );
			SendCmd( unit, "DM" );	// Will not display on RF standby tuner
			// At most MAX_ONSCREEN_ROWS lines are sent. Each non-blank line is sent with "E7=1"
			// before and "DW" before its text, and every line, blank or not, ends with "EB".
			for ( int i = 0; i < txtMessage.Lines.Length && i < Tuner.MAX_ONSCREEN_ROWS; i++ )
			{
				string line = txtMessage.Lines[i];
				if ( line != null && line.Length > 0 )
				{
					SendCmd( unit, "E7=1" );// Will not display on RF standby tuner
					SendCmd( unit, "DW" + line );
					SendCmd( unit, "EB" );  // Will not display on RF standby tuner
				} 
				else
					SendCmd( unit, "EB" );  // Will not display on RF standby tuner
			}

			SendOnScreenTimeout( unit );
		}

		private void btnCommand_Click(object sender, EventArgs e)
		{
			btnCommand.ImageList = ImageListLargeA;

			int unit = TunerManager.GetActiveTuner();
			// Send each line of text in the dialog
			for ( int i = 0; i < txtMessage.Lines.Length; i++ )
			{
				// Each non-blank line is trimmed, upper-cased and sent literally without a unit.
				// The timeout then goes to the active unit.
				string cmd = txtMessage.Lines[i].Trim();
				if ( cmd == string.Empty )
					continue;

				SendLiteralCmd( cmd.ToUpper() );
			}
			SendOnScreenTimeout( unit );
		}

		private void SendOnScreenTimeout( int unit )
		{
			// "Persist" in any case is sent as 255. Text that ToNumber returns -1 for is replaced
			// with 5, both in the command and in the box.
			string cmd = this.txtTimeout.Text.Trim();
			if ( string.Compare( "Persist", cmd, StringComparison.CurrentCultureIgnoreCase ) == 0 )
				cmd = "255";
			else
			{
				int num = Utilities.ToNumber( cmd );
				if ( num == -1 )
				{
					cmd = "5";
					txtTimeout.Text = "5";
				}
			}
			SendCmd( unit, "DQ=" + cmd );				// Will not display on RF standby tuner
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			btnClear.ImageList = ImageListLargeA;

			txtMessage.Clear();

			int unit = TunerManager.GetActiveTuner();
			TunerType type = TunerManager.GetTunerType( unit );
			if ( !Tuner.IsAtsc( type ) )
				SendCmd( unit, "DM" );			// Will not display on RF standby tuner
		}

		private void btnTimeoutUp_Click(object sender, EventArgs e)
		{
			// determine the value of the current timeout
			this.btnTimeoutUp.ImageList = ImageListSmallA;

			string cmd = txtTimeout.Text.Trim();
			// Up steps 5 to 30 by one, and 30 or more becomes "Persist". "Persist" wraps to 5, and
			// anything below 5, including unparsed text, becomes 5. Example: 29 gives 30, and 30
			// gives "Persist".
			if ( string.Compare( cmd, "Persist", true ) == 0 )
			{
				cmd = "5";
			}
			else
			{
				int num = Utilities.ToNumber( cmd );
				if ( num < 5 )
					cmd = "5";
				else if ( num >= 30 )
					cmd = "Persist";
				else
					cmd = ( num + 1 ).ToString();
			}
			txtTimeout.Text = cmd;
		}

		private void btnTimeoutDown_Click(object sender, EventArgs e)
		{
			// determine the value of the current timeout
			this.btnTimeoutDown.ImageList = ImageListSmallA;

			string cmd = txtTimeout.Text.Trim();
			// Down mirrors Up. "Persist" becomes 30, values of 5 or less become "Persist", values
			// above 30 clamp to 30, unparsed text becomes 5, and everything else drops by one.
			if ( string.Compare( cmd, "Persist", true ) == 0 )
			{
				cmd = "30";
			}
			else
			{
				int num = Utilities.ToNumber( cmd );
				if ( num == -1 )
					cmd = "5";
				else if ( num <= 5 )
					cmd = "Persist";
				else if ( num > 30 )
					cmd = "30";
				else
					cmd = ( num - 1 ).ToString();
			}
			txtTimeout.Text = cmd;
		}

		#endregion


		/**********************************************/
		/************** PIN Control handlers **********/
		/**********************************************/

		#region PIN handlers

		private void btnEnterPIN_Click(object sender, EventArgs e)
		{
			// Both PIN buttons share OnPinClick, each passing its own text box and action name.
			OnPinClick( btnEnterPIN, txtPIN, "Enter" );
		}

		private void btnConfirmPIN_Click(object sender, EventArgs e)
		{
			OnPinClick( btnConfirmPIN, txtConfirmPIN, "Confirm" );
		}

		#endregion
	}

	#endregion
}
