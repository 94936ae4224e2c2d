/*
 * Fills cbCVModes for the version 2 device from its connection type and format settings, picks an
 * entry, and turns that entry into a pending width, height and refresh rate on an adapter.
 * RefreshCV2Modes builds the list from standard/optimized pairs and then custom modes. It selects
 * either the entry matching the adapter's mode.Control.C or a recommended index, then calls
 * BuildCVMode. BuildCVMode parses the selected text back into numbers, so every entry must follow
 * the layout ModeToListString produces, and it also runs when the display settings panel reports a
 * change. RefreshOTMMode and RefreshTVVideoMode set apply flags for full-screen video, and they
 * and BuildCVMode pass !bApplyRequired to SetAvailableButtons. GetCurrentModeType and
 * GetCurrentModeType2 sort a mode into 720p, 1080i or custom by its exact base values.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;
// This part serves the version 2 device, whose formats the DeviceCV namespace also names.
using ConnectType = PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.ConnectType;
using FormatsInfo = PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.FormatsInfo;
using JapaneseFormats = PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.JapaneseFormats;

namespace PRIRETIA.ACE.Wizard
{
	/// <summary>
	/// Summary description for FourthPage.
	/// </summary>
	public partial class FourthPage : PRIRETIA.ACE.Wizard.Foundation.InteriorWizardPage {
		#region Methods

		#region Public Methods

		/// <summary>
		/// Does nothing unless dm_Wizard.iCVOn is 2. The list is cleared and rebuilt on every call,
		/// so the recommendation and selection are worked out afresh each time.
		/// </summary>
		public void RefreshCV2Modes() {
			try {
				if (dm_Wizard.iCVOn == 2) {
					SDeviceCV2 tmpDeviceCV2 = dm_Wizard.populateUIArgs.sDeviceCV2;
					// Stays 0 when no case below moves it, and 0 is then the first listed entry.
					recommandCVModeIndex = 0;

					// Clear out existing modes
					cbCVModes.Items.Clear();

					// Built-in entries are always added in standard/optimized pairs to an empty
					// list, so each standard entry sits at an even index with its optimized
					// partner right after it. A connection type with no case here adds no built-in
					// entries.
					switch (tmpDeviceCV2.Connection_Type.DongleType) {
						case ConnectType.XPRESS:
							// XPRESS forces 480i on and 540p off in both the dongle and custom
							// flag sets before either is read, so whichever set drives the list
							// below shows 480i and leaves out 540p.
							tmpDeviceCV2.FormatSettings.DongleSettings.F_480i30 = true;
							tmpDeviceCV2.FormatSettings.DongleSettings.F_540p60 = false ;

							// The custom flags are changed on a local FormatsInfo and assigned
							// back through T, so the checks below read the forced values.
							FormatsInfo tmpXpressFormatsInfo = tmpDeviceCV2.FormatSettings.CustomSettings.T;
							tmpXpressFormatsInfo.F_480i30 = true;
							tmpXpressFormatsInfo.F_540p60 = false;
							tmpDeviceCV2.FormatSettings.CustomSettings.T = tmpXpressFormatsInfo;

                            // UseCustomSettings only chooses which flag set is read; both branches
                            // add the same entries in the same order.
                            if (tmpDeviceCV2.UseCustomSettings.Control.T)
							{
								// Determine which modes to select from
								if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_720p60) {
									cbCVModes.Items.Add(standardModeText720p);
									cbCVModes.Items.Add(optimizedModeText720p);
									// Count - 2 is the index of the standard entry just added.
									// Only 720p, 1080i and 480p move the recommendation, so the
									// last of them listed wins. With 720p, 480p and 480i on, the
									// list is 720p(0,1), 480p(2,3), 480i(4,5), and the index ends
									// at 2.
									recommandCVModeIndex = (cbCVModes.Items.Count - 2);
								}

								if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_1080i30) {
									cbCVModes.Items.Add(standardModeText1080i);
									cbCVModes.Items.Add(optimizedModeText1080i);
									recommandCVModeIndex = (cbCVModes.Items.Count - 2);
								}
							
								if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_480p60) {
									cbCVModes.Items.Add(standardModeText480p);
									cbCVModes.Items.Add(optimizedModeText480p);
									recommandCVModeIndex = (cbCVModes.Items.Count - 2);
								}

								// 480i and 540p never move the recommendation. When none of the
								// three formats above is on, index 0 lands on the standard 480i
								// entry.
								if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_480i30) {
									cbCVModes.Items.Add(standardModeText480i);
									cbCVModes.Items.Add(optimizedModeText480i);
								}

								if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_540p60) {
									cbCVModes.Items.Add(standardModeText540p);
									cbCVModes.Items.Add(optimizedModeText540p);
								}
							}
							else
							{
								// Same order and index rules as the custom branch, read from
								// DongleSettings.
								if (tmpDeviceCV2.FormatSettings.DongleSettings.F_720p60) {
									cbCVModes.Items.Add(standardModeText720p);
									cbCVModes.Items.Add(optimizedModeText720p);
									recommandCVModeIndex = (cbCVModes.Items.Count - 2);
								}

								if (tmpDeviceCV2.FormatSettings.DongleSettings.F_1080i30) {
									cbCVModes.Items.Add(standardModeText1080i);
									cbCVModes.Items.Add(optimizedModeText1080i);
									recommandCVModeIndex = (cbCVModes.Items.Count - 2);
								}
							
								if (tmpDeviceCV2.FormatSettings.DongleSettings.F_480p60) {
									cbCVModes.Items.Add(standardModeText480p);
									cbCVModes.Items.Add(optimizedModeText480p);
									recommandCVModeIndex = (cbCVModes.Items.Count - 2);
								}

								if (tmpDeviceCV2.FormatSettings.DongleSettings.F_480i30) {
									cbCVModes.Items.Add(standardModeText480i);
									cbCVModes.Items.Add(optimizedModeText480i);
								}

								if (tmpDeviceCV2.FormatSettings.DongleSettings.F_540p60) {
									cbCVModes.Items.Add(standardModeText540p);
									cbCVModes.Items.Add(optimizedModeText540p);
								}
							}
							break;

						// VIDEOWONDER always reads the custom flag set, whatever UseCustomSettings
						// says, and also forces F_16by9 off.
						case ConnectType.VIDEOWONDER:
							FormatsInfo tmpVideoWonderFormatsInfo = tmpDeviceCV2.FormatSettings.CustomSettings.T;
							tmpVideoWonderFormatsInfo.F_480i30 = true;
							tmpVideoWonderFormatsInfo.F_540p60 = false;
							tmpVideoWonderFormatsInfo.F_16by9 = false;
							tmpDeviceCV2.FormatSettings.CustomSettings.T = tmpVideoWonderFormatsInfo;

							if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_720p60) {
								cbCVModes.Items.Add(standardModeText720p);
								cbCVModes.Items.Add(optimizedModeText720p);
								recommandCVModeIndex = (cbCVModes.Items.Count - 2);
							}

							if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_1080i30) {
								cbCVModes.Items.Add(standardModeText1080i);
								cbCVModes.Items.Add(optimizedModeText1080i);
								recommandCVModeIndex = (cbCVModes.Items.Count - 2);
							}
							
							if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_480p60) {
								cbCVModes.Items.Add(standardModeText480p);
								cbCVModes.Items.Add(optimizedModeText480p);
								recommandCVModeIndex = (cbCVModes.Items.Count - 2);
							}

							if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_480i30) {
								cbCVModes.Items.Add(standardModeText480i);
								cbCVModes.Items.Add(optimizedModeText480i);
							}

							if (tmpDeviceCV2.FormatSettings.CustomSettings.T.F_540p60) {
								cbCVModes.Items.Add(standardModeText540p);
								cbCVModes.Items.Add(optimizedModeText540p);
							}
							break;

						case ConnectType.DVI_AND_YUV:
                            // DVI_AND_YUV reads a single JapaneseFormats value instead of separate
                            // flags, taken from custom or dongle settings as UseCustomSettings
                            // chooses.
                            JapaneseFormats tmpDeviceCV2_Jpn_Formats = (tmpDeviceCV2.UseCustomSettings.Control.T) ?
								tmpDeviceCV2.JapaneseFormatSettings.CustomSettings.T
								:
                                tmpDeviceCV2.JapaneseFormatSettings.DongleSettings;

							// 480i is always listed first, at 0 and 1, so the fixed indices below
							// count from it.
							cbCVModes.Items.Add(standardModeText480i);
							cbCVModes.Items.Add(optimizedModeText480i);

                            // Any JapaneseFormats value without a case lists only 480i and leaves
                            // the recommendation at 0.
                            switch (tmpDeviceCV2_Jpn_Formats)
                            {
								case JapaneseFormats.Fmts480p:
									cbCVModes.Items.Add(standardModeText480p);
									cbCVModes.Items.Add(optimizedModeText480p);
									// Index 2 is the standard 480p entry.
									recommandCVModeIndex = 2;
									break;

								case JapaneseFormats.Fmts480p_1080i:
									cbCVModes.Items.Add(standardModeText480p);
									cbCVModes.Items.Add(optimizedModeText480p);

									cbCVModes.Items.Add(standardModeText1080i);
									cbCVModes.Items.Add(optimizedModeText1080i);
									// Index 4 is the standard 1080i entry, which follows 480p.
									recommandCVModeIndex = 4;
									break;
								
								case JapaneseFormats.Fmts720p_480p_1080i:
									cbCVModes.Items.Add(standardModeText480p);
									cbCVModes.Items.Add(optimizedModeText480p);

									cbCVModes.Items.Add(standardModeText720p);
									cbCVModes.Items.Add(optimizedModeText720p);

									cbCVModes.Items.Add(standardModeText1080i);
									cbCVModes.Items.Add(optimizedModeText1080i);
									// Here index 4 is the standard 720p entry, because 720p is
									// added before 1080i. 1080i sits at 6 and 7.
									recommandCVModeIndex = 4;
									break;
							}
							break;

						// DUAL_LINK lists the same entries as DVI_AND_YUV but always reads the
						// custom Japanese setting.
						case ConnectType.DUAL_LINK:
							cbCVModes.Items.Add(standardModeText480i);
							cbCVModes.Items.Add(optimizedModeText480i);
							switch (tmpDeviceCV2.JapaneseFormatSettings.CustomSettings.T) {
								case JapaneseFormats.Fmts480p:
									cbCVModes.Items.Add(standardModeText480p);
									cbCVModes.Items.Add(optimizedModeText480p);
									recommandCVModeIndex = 2;
									break;

								case JapaneseFormats.Fmts480p_1080i:
									cbCVModes.Items.Add(standardModeText480p);
									cbCVModes.Items.Add(optimizedModeText480p);

									cbCVModes.Items.Add(standardModeText1080i);
									cbCVModes.Items.Add(optimizedModeText1080i);
									recommandCVModeIndex = 4;
									break;
								
								case JapaneseFormats.Fmts720p_480p_1080i:
									cbCVModes.Items.Add(standardModeText480p);
									cbCVModes.Items.Add(optimizedModeText480p);

									cbCVModes.Items.Add(standardModeText720p);
									cbCVModes.Items.Add(optimizedModeText720p);

									cbCVModes.Items.Add(standardModeText1080i);
									cbCVModes.Items.Add(optimizedModeText1080i);
									recommandCVModeIndex = 4;
									break;
							}
							break;
					}

					// Adding one moves the recommendation from a standard entry to its optimized
					// partner, for example from 2 to 3.
					if (true == bViewFullScreenVideo) {
						// Not much known about the video to be played, and no full screen video
						// modes for Japanese video, so we error on the side of caution.
						recommandCVModeIndex++;
					}

					// Add custom modes to list
					for (int i = 0; i < tmpDeviceCV2.CustomFormats.Control.T.Count; i++) {
						// Custom modes are appended after every built-in entry, so the recommended
						// index computed above still points at the same item.
						DisplayCustomizedMode mode = tmpDeviceCV2.CustomFormats.Control.T.GetFormatAt(i);

						// Create mode string and add it to the list
						cbCVModes.Items.Add(ModeToListString(mode));
					}

					// -1 means no entry matched. The search runs only when dm_Wizard.bPagesOnSet
					// is false and the device is in DeviceProperty2State.DisplayState.
					int ListIndxFound = -1;
					if (false == dm_Wizard.bPagesOnSet && DeviceProperty2State.DisplayState == tmpDeviceCV2.DeviceInfo.DisplayState) {
						// This adapter comes from the device's ActualAdapterIndex, while
						// BuildCVMode writes to the adapter at firstPRIRETIASpecificAdapter.
						SGraphicsAdapter deviceAdapter = dm_Wizard.adapterList[tmpDeviceCV2.DeviceInfo.ActualAdapterIndex] as SGraphicsAdapter;
						MODEINFO tmpCurMode = deviceAdapter.displaysManagerInfo.mode.Control.C;
						for (int i=0; i<cbCVModes.Items.Count; i++) {
							string itemText = cbCVModes.Items[i].ToString( );
							// Only the text from the first "(" onward is searched, so the label
							// before it takes no part in matching.
							itemText = itemText.Substring( itemText.IndexOf( "(" ) );
							// Each number only has to appear somewhere in that text, not as its
							// own field, and the first entry containing all three wins. For a mode
							// of 1280, 720 and 60, "( 1280 x 720 @ 60...)" matches.
							if (0 <= itemText.IndexOf( tmpCurMode.xRes.ToString( ) )
								&& 0 <= itemText.IndexOf( tmpCurMode.yRes.ToString( ) )
								&& 0 <= itemText.IndexOf( tmpCurMode.refreshRate.ToString( ) )) {
								ListIndxFound = i;
								break;
							}
						}
					}
					// A matching entry takes precedence over the recommendation.
					if (0 > ListIndxFound)
						cbCVModes.SelectedIndex = recommandCVModeIndex;
					else
						cbCVModes.SelectedIndex = ListIndxFound;
					// Must follow the selection, because BuildCVMode parses
					// cbCVModes.SelectedItem.
					BuildCVMode();

					// Refresh custom mode button
					btnAdd.Enabled = (DeviceProperty2State.DisplayState == tmpDeviceCV2.DeviceInfo.DisplayState);
					// Each later check runs only while the button is still enabled. It ends
					// enabled only if the device is in DisplayState, CenterTimingSupport.Control.T
					// and AddModeAvailable are true, and the custom count has not reached
					// MAX_ALLOWED_CUSTOMIZED_MODES.
					if (true == btnAdd.Enabled) btnAdd.Enabled = tmpDeviceCV2.CenterTimingSupport.Control.T;
					if (true == btnAdd.Enabled) btnAdd.Enabled = tmpDeviceCV2.CustomFormats.AddModeAvailable;
					if (true == btnAdd.Enabled) btnAdd.Enabled = ! (
							(tmpDeviceCV2.CustomFormats.MAX_ALLOWED_CUSTOMIZED_MODES == dm_Wizard.populateUIArgs.sDeviceCV2.CustomFormats.Control.T.Count)
							);
				}
			}
			catch (Exception e) {
				// Any exception ends the refresh at that point and goes to Services.Exception, and
				// entries already added stay in the list.
				Services.Exception(e);
			}
		}

		/// <summary>
		/// RefreshOTMMode - Checks whether or not OTM mode has to be floated to
		/// the workaround panel, based on selection
		/// </summary>
		public void RefreshOTMMode() {
			// Cleared on each call. It becomes true only during full-screen video when the
			// relevant bit is clear in theaterFeature.displayMode.C: extendOTM for
			// Resolution_Change, cloneOTM for Pixel_Replication. Any other mode leaves it false.
			bOTMApplyRequired = false;

			if (bViewFullScreenVideo) {
				if (MANNERISM.Resolution_Change == dm_Wizard.DisplayModeSelected) {
					if (0 == (dm_Wizard.sMMVideoAspect.theaterFeature.displayMode.C & extendOTM)) {
						bOTMApplyRequired = true;
					}
				}
				else if (MANNERISM.Pixel_Replication == dm_Wizard.DisplayModeSelected) {
					if (0 == (dm_Wizard.sMMVideoAspect.theaterFeature.displayMode.C & cloneOTM)) {
						bOTMApplyRequired = true;
					}
				}
				// Buttons are refreshed only in the full-screen branch; otherwise the flag is
				// cleared without touching them.
				SetAvailableButtons(!bApplyRequired);
			}
		}

		/// <summary>
		/// RefreshTVVideoMode - Checks whether or not tv video mode needs to be switched
		/// on after playback.
		/// </summary>
		public void RefreshTVVideoMode(){
			// Cleared on each call, and set only when full-screen video is on, the first selected
			// display shows as DISPLAYTYPE.TV and the display mode is MANNERISM.Original.
			bTVVideoModeApplyRequired =false;

			if(this.bViewFullScreenVideo
				&&	((DISPLAYINFO)this.dm_Wizard.DisplayConnected[this.dm_Wizard.firstSelectedDisplay]).displayShowType == DISPLAYTYPE.TV
				&&	this.dm_Wizard.DisplayModeSelected == MANNERISM.Original
				){
				// sDeviceTV2 is checked first and needs support plus VideoMode.T off. sDeviceTV
				// also needs VideoMode.bAdjustable. With neither device present, the flag stays
				// false.
				if(this.dm_Wizard.sDeviceTV2 !=null){
					this.bTVVideoModeApplyRequired = (this.dm_Wizard.sDeviceTV2.VideoModeSupported.bSupported && ! this.dm_Wizard.sDeviceTV2.ScreenAdjustment.VideoMode.T);
				}
				else if(this.dm_Wizard.sDeviceTV !=null){
					this.bTVVideoModeApplyRequired = (this.dm_Wizard.sDeviceTV.VideoModeSupported.bSupported &&
							this.dm_Wizard.sDeviceTV.ScreenAdjustment.VideoMode.bAdjustable && ! this.dm_Wizard.sDeviceTV.ScreenAdjustment.VideoMode.T);
				}
				this.SetAvailableButtons(!this.bApplyRequired);
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// BuildCVMode - Remembers selected CV mode to eventually be applied when
		/// user clicks Next button
		/// </summary>
		private void BuildCVMode() {
			// Works on the selected entry's text, so cbCVModes needs a selection before this runs.
			MODEINFO tmpMode = new MODEINFO();

			try {
				// Parse Mode from index
				string strMode = (string) cbCVModes.SelectedItem;
				// The text must read "label ( W x H @ RR...)". For "A ( 1280 x 720 @ 60Hz )",
				// openIndex is 1, crossIndex 8 and atIndex 15, which gives "1280" and "720 ".
				// Convert.ToInt32 accepts the trailing space.
				int openIndex = strMode.IndexOf(" ( ");
				int crossIndex = strMode.IndexOf(" x ");
				int atIndex = strMode.IndexOf("@ ");

				tmpMode.xRes = Convert.ToInt32(strMode.Substring(openIndex+3, crossIndex-openIndex-3));
				tmpMode.yRes = Convert.ToInt32(strMode.Substring(crossIndex+3, atIndex-crossIndex-3));
				// Exactly two characters after "@ " are read, so the rate in the text must have
				// two digits.
				tmpMode.refreshRate = Convert.ToInt32(strMode.Substring(atIndex+2,2));

				// Adapter holds mode information
				ArrayList adapterList = dm_Wizard.adapterList;
				// The parsed values go to the adapter at dm_Wizard.firstPRIRETIASpecificAdapter.
				SGraphicsAdapter current_Adapter = adapterList[dm_Wizard.firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
				tmpDispManInfo = current_Adapter.displaysManagerInfo;

				// Set UI selection
				if (tmpMode.xRes != tmpDispManInfo.mode.Control.L.xRes)
					tmpDispManInfo.mode.Control.L.xRes = tmpMode.xRes;
				if (tmpMode.yRes != tmpDispManInfo.mode.Control.L.yRes)
					tmpDispManInfo.mode.Control.L.yRes = tmpMode.yRes;
				if (tmpMode.refreshRate != tmpDispManInfo.mode.Control.L.refreshRate)
					tmpDispManInfo.mode.Control.L.refreshRate = tmpMode.refreshRate;

				// Applying is needed when any parsed value differs from mode.Control.C. Picking
				// 1280 x 720 at 60 while mode.Control.C holds 1280, 720 and 60 clears
				// bModeApplyRequired.
				bModeApplyRequired = (tmpMode.xRes != tmpDispManInfo.mode.Control.C.xRes ||
					tmpMode.yRes != tmpDispManInfo.mode.Control.C.yRes ||
					tmpMode.refreshRate != tmpDispManInfo.mode.Control.C.refreshRate);
				SetAvailableButtons(!bApplyRequired);

				// Release Objects
				tmpDispManInfo = null;
				current_Adapter = null;
			} catch (Exception e) {
				// A failure skips every remaining step, including clearing tmpDispManInfo, and
				// passes the exception to Services.Exception.
				Services.Exception(e);
			}
		}

		/// <summary>
		/// GetCurrentModeType - Converts MODEINFO into ModeType
		/// </summary>
		/// <param name="s">GALADRIEL Device</param>
		/// <param name="mode">Misc. mode information</param>
		/// <returns>Type of mode selected</returns>
		private ModeType GetCurrentModeType(SDeviceCV s, MODEINFO mode) {
			// All three values must equal one base mode exactly, and 720p is tested before 1080i.
			// Any other mode is Custom, including a 720p size at another rate. The starting value
			// is always replaced.
			ModeType modeType = ModeType.Orig_720p;

			if ((s.CustomFormats.VALID_BASE_MODE_WIDTH_720p == mode.xRes) &&
				(s.CustomFormats.VALID_BASE_MODE_HEIGHT_720p == mode.yRes) &&
				(s.CustomFormats.VALID_REFRESH_RATE_720p60 == mode.refreshRate))
			{
				modeType = ModeType.Orig_720p;
			}
			else if ((s.CustomFormats.VALID_BASE_MODE_WIDTH_1080i == mode.xRes) &&
				(s.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i == mode.yRes) &&
				(s.CustomFormats.VALID_REFRESH_RATE_1080i30 == mode.refreshRate))
			{
				modeType = ModeType.Orig_1080i;
			}
			else {
				// Custom format
				modeType = ModeType.Custom;
			}

			return modeType;
		}

		/// <summary>
		/// GetCurrentModeType2 - Converts MODEINFO into ModeType
		/// </summary>
		/// <param name="s">Galadriel2 Device</param>
		/// <param name="mode">Misc. mode information</param>
		/// <returns>Type of mode selected</returns>
		private ModeType GetCurrentModeType2(SDeviceCV2 s, MODEINFO mode) {
			// Same rules as GetCurrentModeType, read from the SDeviceCV2 constants.
			ModeType modeType = ModeType.Orig_720p;

			if ((s.CustomFormats.VALID_BASE_MODE_WIDTH_720p == mode.xRes) &&
				(s.CustomFormats.VALID_BASE_MODE_HEIGHT_720p == mode.yRes) &&
				(s.CustomFormats.VALID_REFRESH_RATE_720p60 == mode.refreshRate))
			{
				modeType = ModeType.Orig_720p;
			}
			else if ((s.CustomFormats.VALID_BASE_MODE_WIDTH_1080i == mode.xRes) &&
				(s.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i == mode.yRes) &&
				(s.CustomFormats.VALID_REFRESH_RATE_1080i30 == mode.refreshRate))
			{
				modeType = ModeType.Orig_1080i;
			}
			else {
				// Custom format
				modeType = ModeType.Custom;
			}

			return modeType;
		}

		#endregion

		/// <summary>
		/// Builds the layout that BuildCVMode parses and that RefreshCV2Modes searches after "(". A
		/// baseModeHeight of 720 picks lblstr720Custom, and every other height picks
		/// lblstr1080Custom.
		/// </summary>
		private string ModeToListString(DisplayCustomizedMode modeInfo) {
			string tmpDimension, tmpBaseDimension, tmpText;

			tmpDimension = modeInfo.modeWidth.ToString() + " x " + modeInfo.modeHeight.ToString();

			tmpBaseDimension = (720 == modeInfo.baseModeHeight) ? lblstr720Custom.Text : lblstr1080Custom.Text;

			// For a 1280 x 720 mode at 60 on a 720 base, this gives the 720 label, " ( 1280 x 720
			// @ 60", the text of lblstrPage4HZ and " )".
			tmpText = tmpBaseDimension + " ( " + tmpDimension + " @ " + modeInfo.refreshRate.ToString() + lblstrPage4HZ.Text + " )";

			return tmpText;
		}

		/// <summary>
		/// Event handler for when the panel is refreshed
		/// </summary>
		private void selDisplaySettings_dataChanged(object sender, EventArgs e) {
			// Recomputes the values written to the adapter and bModeApplyRequired from the current
			// selection whenever the panel reports a data change.
			BuildCVMode();
		}
		#endregion
	}
}
