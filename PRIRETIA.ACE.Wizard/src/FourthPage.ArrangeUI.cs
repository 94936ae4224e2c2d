/*
 * Rebuilds the fourth wizard page from the display arrangement and view chosen on earlier pages.
 * ArrangeUI reads the displays manager info of the adapter at
 * dm_Wizard.firstPRIRETIASpecificAdapter and copies its pending T mapping and mode into L. It then
 * works out which applies are needed (mapping, mode, OTM, TV video mode) and lays out titles,
 * labels, images and mode strings for single, extend, clone or large desktop. For a single display
 * with CV on, it also shows the CV controls and may preselect the CV mode that matches the CV
 * adapter's current mode. The page's flags and tmpDispManInfo are shared fields that live only for
 * the length of one build.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using PRIRETIA.ACE.Wizard.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared;

namespace PRIRETIA.ACE.Wizard
{
    /// <summary>
    /// Description of FourthPage.
    /// </summary>
    public partial class FourthPage : InteriorWizardPage
    {
        #region Methods
        /// <summary>
        /// Runs in a fixed order: guard, load adapter state, settle the apply flags, reset the
        /// shared controls, then do the layout for each arrangement. The buttons are enabled last,
        /// so they reflect the flags set in this call.
        /// </summary>
        public void ArrangeUI()
        {
            // The whole build sits in one try block so that the catch can clear bArrangeUI,
            // whatever step fails.
            try
            {
                // Guard against re-entry. The flag is cleared at the end of a build, or when it
                // throws.
                if (true == bArrangeUI)
                {
                    return;
                }

                // The flag is set before any control is touched. Setting cbCVModes.SelectedIndex
                // below raises SelectedIndexChanged, and any handler that reaches back into
                // ArrangeUI returns at once.
                bArrangeUI = true;

                // adapterList holds SGraphicsAdapter entries. The firstPRIRETIASpecificAdapter
                // index and the DEM adapter indices used later all point into this list.
                ArrayList adapters = dm_Wizard.adapterList;
                // Everything below is read from and written to the first adapter that
                // dm_Wizard.firstPRIRETIASpecificAdapter points at.
                SGraphicsAdapter firstPRIRETIASpecificAdapter = adapters[dm_Wizard.firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                // tmpDispManInfo is a page field that the rest of the method reads and writes
                // through. It is set to null again at the end of a successful build.
                tmpDispManInfo = firstPRIRETIASpecificAdapter.displaysManagerInfo;
   
                // L takes the T mapping before anything reads it, so currMode and the controller
                // checks below all see the T values.
                this.tmpDispManInfo.mapping.Control.L = this.tmpDispManInfo.mapping.Control.T;

                MAPPINGINFO myMapping = new MAPPINGINFO();
                // myMapping is a separate MAPPINGINFO filled by CloneInfo, and only its
                // linkInfo.manner is read from it.
                myMapping.CloneInfo(tmpDispManInfo.mapping.Control.L);
                // currMode is later compared with dm_Wizard.DisplayModeSelected to decide whether
                // the mapping must be applied again.
                this.currMode = myMapping.linkInfo.manner;

                // The full-screen video branch below may overwrite the resolution and refresh rate
                // in this L mode. BuildModeStrings later reads that adjusted L.
                this.tmpDispManInfo.mode.Control.L = this.tmpDispManInfo.mode.Control.T;

                //
                // Label for which displays
                //
                dm_Wizard.GetConnectedDisplay();

                // BuildDisplayNames runs after GetConnectedDisplay, because strDisplayNames is
                // indexed with the same display indices as dm_Wizard.DisplayConnected.
                string[] strDisplayNames = BuildDisplayNames();
                // The selected display indices are copied into page fields and used as indices
                // into both DisplayConnected and strDisplayNames.
                this.firstSelectedDisplay = dm_Wizard.firstSelectedDisplay;
                this.secondSelectedDisplay = dm_Wizard.secondSelectedDisplay;

                // OK, when this page goes here, the mapping needs to be apply, and so far, the only thing
                // that admits a disable MappingApplyRequired is the workflow of "Just Apply OTM for Single
                // Display Videos"
                this.bMappingApplyRequired = true;

                // These flags are reset on every build, so each one reflects only the checks made
                // in this call.
                this.bModeApplyRequired = false;
                this.bOTMApplyRequired = false;
                this.bTVVideoModeApplyRequired = false;

                //
                // check if need video special treatment and do the apply
                //
                bViewFullScreenVideo = (DM_Wizard.Views.FullScreenVideo == dm_Wizard.ViewSelected);

                // Mode and OTM changes are only worked out for the full-screen video view. Other
                // views leave them false.
                if (bViewFullScreenVideo)
                {
                    if (MANNERISM.EXTEND == dm_Wizard.DisplayModeSelected)
                    {
                        // extendOTM is a bit mask tested against theaterFeature.displayMode.C. If
                        // none of its bits are set in C, OTM still has to be applied. If any of
                        // them are set, the AND is nonzero and no apply is flagged.
                        if (0 == (extendOTM & dm_Wizard.sMMVideoAspect.theaterFeature.displayMode.C))
                        {
                            bOTMApplyRequired = true;
                        }
                    }
                    else if (MANNERISM.CLONE == dm_Wizard.DisplayModeSelected)
                    {
                        // The same test as for extend, using the cloneOTM mask.
                        if (0 == (cloneOTM & dm_Wizard.sMMVideoAspect.theaterFeature.displayMode.C))
                        {
                            bOTMApplyRequired = true;
                        }
                    }
                    else
                    {
                        // Adjust the mode to the video mode of the connected display type.
                        if (0 == dm_Wizard.iCVOn)
                        {
                            // displayShowType of the first selected display is used directly as an
                            // index into videoModes.
                            int displayType = (int)(dm_Wizard.DisplayConnected[this.firstSelectedDisplay] as DISPLAYINFO).displayShowType;

                            // An xRes of 0 in the videoModes entry means there is no video mode
                            // for this display type, so the mode is left alone.
                            if (0 != videoModes[displayType].xRes)
                            {
                                if ((int)DISPLAYTYPE.CRT == displayType)
                                {
                                    // A CRT is only lowered, never raised. With a video mode of
                                    // 1024x768 and a current 1280x1024, both values become
                                    // 1024x768. With a current 800x600, nothing changes. If just
                                    // one dimension is too large, both are still replaced.
                                    if (videoModes[displayType].xRes < tmpDispManInfo.mode.Control.L.xRes ||
                                        videoModes[displayType].yRes < tmpDispManInfo.mode.Control.L.yRes)
                                    {
                                        tmpDispManInfo.mode.Control.L.xRes = videoModes[displayType].xRes;
                                        tmpDispManInfo.mode.Control.L.yRes = videoModes[displayType].yRes;
                                        bModeApplyRequired = true;
                                    }
                                }
                                else
                                {
                                    // For display types other than CRT, each dimension is forced
                                    // to match the video mode exactly, and each one that differs
                                    // flags a mode apply.
                                    if (videoModes[displayType].xRes != tmpDispManInfo.mode.Control.L.xRes)
                                    {
                                        tmpDispManInfo.mode.Control.L.xRes = videoModes[displayType].xRes;
                                        bModeApplyRequired = true;
                                    }

                                    if (videoModes[displayType].yRes != tmpDispManInfo.mode.Control.L.yRes)
                                    {
                                        tmpDispManInfo.mode.Control.L.yRes = videoModes[displayType].yRes;
                                        bModeApplyRequired = true;
                                    }

                                    if ((int)DISPLAYTYPE.TV == displayType)
                                    {
                                        // sDeviceTV2 takes precedence when present and only needs
                                        // the mode to be supported and not yet T. The sDeviceTV
                                        // path also requires VideoMode.bAdjustable.
                                        if (null != dm_Wizard.sDeviceTV2)
                                        {
                                            bTVVideoModeApplyRequired = dm_Wizard.sDeviceTV2.VideoModeSupported.bSupported &&
                                                !dm_Wizard.sDeviceTV2.ScreenAdjustment.VideoMode.T;
                                        }
                                        else if (null != dm_Wizard.sDeviceTV)
                                        {
                                            bTVVideoModeApplyRequired = dm_Wizard.sDeviceTV.VideoModeSupported.bSupported &&
                                                dm_Wizard.sDeviceTV.ScreenAdjustment.VideoMode.bAdjustable &&
                                                !dm_Wizard.sDeviceTV.ScreenAdjustment.VideoMode.T;
                                        }
                                    }
                                }

                                // The refresh rate is matched for every display type, CRT
                                // included.
                                if (videoModes[displayType].refreshRate != tmpDispManInfo.mode.Control.L.refreshRate)
                                {
                                    tmpDispManInfo.mode.Control.L.refreshRate = videoModes[displayType].refreshRate;
                                    bModeApplyRequired = true;
                                }
                            }
						}
                    }
                }

                // A mapping apply is skipped only when the arrangement is unchanged and the
                // controllers in use already drive the selected displays.
                if (currMode == dm_Wizard.DisplayModeSelected)
                {
                    if (MANNERISM.SINGLE == currMode)
                    {
                        // In single mode, no mapping apply is needed when the first controller
                        // already drives the selected display. For example, firstController[0] of
                        // 2 and a displayIndex of 2 clear the flag.
                        if ((int)tmpDispManInfo.mapping.Control.L.firstController[0] ==
                            (dm_Wizard.DisplayConnected[this.firstSelectedDisplay] as DISPLAYINFO).displayIndex)
                        {
                            this.bMappingApplyRequired = false;
                        }
                    }
                    else
                    {
                        // For Dual Display Video Mode Views, we need check MAPPING as well, cos we have alternative
                        // second controller setting, but we need check with first selected display first.
                        //
                        if (((int)tmpDispManInfo.mapping.Control.L.firstController[0] ==
                            (dm_Wizard.DisplayConnected[this.firstSelectedDisplay] as DISPLAYINFO).displayIndex) &&
                            ((int)tmpDispManInfo.mapping.Control.L.secondController[0] ==
                            (dm_Wizard.DisplayConnected[secondSelectedDisplay] as DISPLAYINFO).displayIndex))
                        {
                            this.bMappingApplyRequired = false;
                        }
                    }
                }

                int i;
                // pbDisplay1 and pbDisplay2 are both indexed 0 to 4 here, so each must hold at
                // least five entries. All ten are hidden on every build.
                for (i = 0; i < 5; i++)
                {
                    this.pbDisplay1[i].Visible = false;
                    this.pbDisplay2[i].Visible = false;
                  
                }

                // The view decides which of the two first labels is shown: label1Video for
                // full-screen video, label1 otherwise.
                if (bViewFullScreenVideo)
                {
                    this.label1.Hide();
                    this.label1Video.Show();
                }
                else
                {
                    this.label1.Show();
                    this.label1Video.Hide();
                }

                // First, Mode related setting
                //
                string[] strModes = BuildModeStrings(tmpDispManInfo.mode.Control.L, 0);
				
				// The CV controls start hidden on every build. Only the single-display branch with
				// CV on makes them visible again.
				btnAdd.Visible = false;
				cbCVModes.Visible = false;
				label2.Visible = false;
				label3.Visible = false;

                // A DisplayModeSelected value not listed here skips all the per-arrangement layout
                // below, but SetAvailableButtons and the cleanup still run.
                switch (dm_Wizard.DisplayModeSelected)
                {
                    case MANNERISM.SINGLE:
                        // Each arrangement has a plain title and a video title, and
                        // bViewFullScreenVideo picks between them.
                        this.m_titleLabel.Text = bViewFullScreenVideo ? this.lblstrPage4TitleSingleVideo.Text : this.lblstrPage4TitleSingle.Text;
                        this.lbDisplay1.Text = this.lblstrDisplay.Text + ": " + strDisplayNames[firstSelectedDisplay];
                        // LoadDisplayImage receives the picture box by ref, together with the
                        // index of the display whose image it shows.
                        LoadDisplayImage(ref this.pbContent1, firstSelectedDisplay);

                        // OK, Now we do not need caculate value, we have mode info available at hand, all we need
                        // do is pass it into BuildModeStrings, to generate what we need currently.
                        this.lbColorDepth1.Text = this.lblstrColorDepth.Text + strModes[1];

                        // iCVOn is 1 or 2 and chooses between sDeviceCV and sDeviceCV2. 0 means CV
                        // is off, and the plain resolution layout is used.
                        if (0 < dm_Wizard.iCVOn)
						{
							// Show CV informations 
							label2.Visible = true;
							
							// The CV layout stacks its labels 20 pixels apart from baseTop:
							// resolution at +54, color depth at +74 and label3 at +94. The
							// resolution label shows only its caption here, without the mode
							// string.
							lbDisplay1.Location = new System.Drawing.Point(this.baseLeft - 40, this.baseTop + 40);
							
							lbResolution1.Text = lblstrResolution.Text;
                            lbResolution1.Location = new System.Drawing.Point(this.baseLeft + 100, this.baseTop + 54);
                                                                                           
                            lbColorDepth1.Location = new System.Drawing.Point(this.baseLeft + 100, this.baseTop + 74);
							
							btnAdd.Visible = true;
							cbCVModes.Visible = true;
							
							// The recommended CV mode is only selected while dm_Wizard.bPagesOnSet
							// is false.
							if (false == dm_Wizard.bPagesOnSet)
							{
								// Select the Recommanded CV MODE
								if ((1 == dm_Wizard.iCVOn && DevicePropertyState.Attached == dm_Wizard.populateUIArgs.sDeviceCV.DeviceInfo.DisplayState) ||
									(2 == dm_Wizard.iCVOn && PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics.Shared.DeviceProperty2State.Attached == dm_Wizard.populateUIArgs.sDeviceCV2.DeviceInfo.DisplayState))
								{
                                    // iCVOn picks the CV device, and its
                                    // DeviceInfo.ActualAdapterIndex picks the adapter whose
                                    // current mode is matched.
                                    SGraphicsAdapter cvAdapter = (1 == dm_Wizard.iCVOn) ? dm_Wizard.adapterList[dm_Wizard.populateUIArgs.sDeviceCV.DeviceInfo.ActualAdapterIndex] as SGraphicsAdapter : dm_Wizard.adapterList[dm_Wizard.populateUIArgs.sDeviceCV2.DeviceInfo.ActualAdapterIndex] as SGraphicsAdapter;
									// The C mode of the CV adapter holds the resolution and
									// refresh rate searched for in the combo items.
									MODEINFO ctrlMode = cvAdapter.displaysManagerInfo.mode.Control.C;
									
									int Index = -1;

									// The old selection is kept so that BuildCVMode runs only when
									// the selection really changes.
									int currSelect = cbCVModes.SelectedIndex;

									for (int itemIndex = 0; itemIndex < (cbCVModes.Items.Count) ; itemIndex++)
									{
										string strMode = cbCVModes.Items[itemIndex].ToString();
										// Each item is expected to contain "(". Only the text from
										// the first "(" onward is searched.
										strMode = strMode.Substring(strMode.IndexOf("("));
										
										// The match is by substring: xRes, yRes and refreshRate
										// must each appear somewhere in that text, and the first
										// item that satisfies all three is taken.
										if (0 <= strMode.IndexOf(ctrlMode.xRes.ToString()) && 0 <= strMode.IndexOf(ctrlMode.yRes.ToString()) && 0 <= strMode.IndexOf(ctrlMode.refreshRate.ToString()))
										{
											Index = itemIndex;
											break;
										}
									}
									
									if (0 > Index)
									{
										// When no item matches, the combo falls back to
										// recommandCVModeIndex.
										cbCVModes.SelectedIndex = recommandCVModeIndex;
									}
									else
									{
										cbCVModes.SelectedIndex = Index;
									}
									
									// If the chosen index equals the one that was already
									// selected, BuildCVMode is not called again.
									if (currSelect != cbCVModes.SelectedIndex)
									{
										BuildCVMode();
									}                                   
								}
							}


							// label3 sits below the color depth line and is shown only in the CV
							// layout.
							label3.Visible = true;
							label3.Location = new System.Drawing.Point(this.baseLeft + 100, this.baseTop + 94);
                        }
                        else
                        {
                            // Without CV, the display label is centred further right, and the
                            // resolution and color depth go lower, at +148 and +168.
                            this.lbDisplay1.Location = new System.Drawing.Point(this.baseLeft + 120, this.baseTop);
                            this.lbResolution1.Text = this.lblstrResolution.Text + strModes[0];
                            this.lbResolution1.Location = new System.Drawing.Point(this.baseLeft + 100, this.baseTop + 148);

                            this.lbColorDepth1.Location = new System.Drawing.Point(this.baseLeft + 100, this.baseTop + 168);                            
                        }
                        
                        // Single mode shows one display, so every second-display control is
                        // hidden.
                        this.lbDisplay2.Visible = false;
                        this.pbContent2.Visible = false;
                        this.lbResolution2.Visible = false;
                        this.lbColorDepth2.Visible = false;
                        break;

                    // Extend shows both displays, each with its own resolution and color depth.
                    case MANNERISM.EXTEND:
                        this.m_titleLabel.Text = bViewFullScreenVideo ? this.lblstrPage4TitleExtendVideo.Text : this.lblstrPage4TitleExtend.Text;
                        this.lbDisplay1.Text = this.lblstrDisplay.Text + " 1: " + strDisplayNames[firstSelectedDisplay];
                        this.lbDisplay1.Location = new System.Drawing.Point(this.baseLeft + 20, this.baseTop);
                        LoadDisplayImage(ref this.pbContent1, firstSelectedDisplay);

                        this.lbDisplay2.Visible = true;
                        this.pbContent2.Visible = true;
                        this.lbDisplay2.Text = this.lblstrDisplay.Text + " 2: " + strDisplayNames[secondSelectedDisplay];
                        // For the second display only the left position is set. Top stays wherever
                        // the label already is.
                        this.lbDisplay2.Location = new System.Drawing.Point(this.baseLeft + 190, this.lbDisplay2.Top);
                        LoadDisplayImage(ref this.pbContent2, secondSelectedDisplay);

                        this.lbResolution1.Text = this.lblstrResolution.Text + strModes[0];
                        this.lbResolution1.Location = new System.Drawing.Point(this.baseLeft - 12, this.baseTop + 148);

                        this.lbColorDepth1.Text = this.lblstrColorDepth.Text + strModes[1];
                        this.lbColorDepth1.Location = new System.Drawing.Point(this.baseLeft - 12, this.baseTop + 168);
                        
                        SGraphicsAdapter secondPRIRETIASpecificAdapter = null;
                        // The second adapter is whichever DEM controller index is not the first
                        // adapter. With a first adapter of 0, a firstControllerDEMAdapterIndex of
                        // 0 and a secondControllerDEMAdapterIndex of 1, adapter 1 is used. If
                        // firstControllerDEMAdapterIndex is 2 instead, adapter 2 is used.
                        if (dm_Wizard.firstPRIRETIASpecificAdapter == firstPRIRETIASpecificAdapter.displaysManagerInfo.firstControllerDEMAdapterIndex) 
                        {
                            secondPRIRETIASpecificAdapter = adapters[firstPRIRETIASpecificAdapter.displaysManagerInfo.secondControllerDEMAdapterIndex] as SGraphicsAdapter;
                        }
                        else
                        {
                            secondPRIRETIASpecificAdapter 
                                = adapters[firstPRIRETIASpecificAdapter.displaysManagerInfo.firstControllerDEMAdapterIndex] as SGraphicsAdapter;
                        }
                        
                        // strModes is rebuilt from the second adapter's C mode, not from L. The
                        // first display's strings have already been placed, so overwriting them is
                        // harmless.
                        strModes = BuildModeStrings(secondPRIRETIASpecificAdapter.displaysManagerInfo.mode.Control.C, 1);
                        this.lbResolution2.Visible = true;
                        this.lbColorDepth2.Visible = true;

                        this.lbResolution2.Text = this.lblstrResolution.Text + strModes[0];
                        this.lbResolution2.Location = new System.Drawing.Point(this.baseLeft + 180, this.lbResolution2.Top);
                        this.lbColorDepth2.Text = this.lblstrColorDepth.Text + strModes[1];
                        this.lbColorDepth2.Location = new System.Drawing.Point(this.baseLeft + 180, this.lbColorDepth2.Top);                       
                        // The local reference is dropped once the second display's labels have
                        // been filled.
                        secondPRIRETIASpecificAdapter = null;

                        break;

                    // Clone shows both displays but only one resolution and color depth, set from
                    // the L mode.
                    case MANNERISM.CLONE:
                        this.m_titleLabel.Text = bViewFullScreenVideo ? this.lblstrPage4TitleCloneVideo.Text : this.lblstrPage4TitleClone.Text;
                        this.lbDisplay1.Text = this.lblstrMain.Text + " " + strDisplayNames[firstSelectedDisplay];
                        this.lbDisplay1.Location = new System.Drawing.Point(this.baseLeft + 20, this.baseTop);
                        LoadDisplayImage(ref this.pbContent1, firstSelectedDisplay);

                        this.lbDisplay2.Visible = true;
                        this.pbContent2.Visible = true;
                        this.lbDisplay2.Text = this.lblstrClone.Text + " " + strDisplayNames[secondSelectedDisplay];
                        this.lbDisplay2.Location = new System.Drawing.Point(this.baseLeft + 190, this.lbDisplay2.Top);
                        LoadDisplayImage(ref this.pbContent2, secondSelectedDisplay);

                        this.lbResolution1.Text = this.lblstrResolution.Text + strModes[0];
                        this.lbResolution1.Location = new System.Drawing.Point(this.baseLeft + 110, this.baseTop + 148);

                        this.lbColorDepth1.Text = this.lblstrColorDepth.Text + strModes[1];
                        this.lbColorDepth1.Location = new System.Drawing.Point(this.baseLeft + 110, this.baseTop + 168);

                        this.lbResolution2.Visible = false;
                        this.lbColorDepth2.Visible = false;

                        break;

                    // Large desktop labels the second display as rightmost and, as with clone,
                    // shows a single resolution and color depth.
                    case MANNERISM.LARGE_DESKTOP:
                        this.m_titleLabel.Text = bViewFullScreenVideo ? this.lblstrPage4TitleLargeDesktopVideo.Text : this.lblstrPage4TitleLargeDesktop.Text;
                        this.lbDisplay1.Text = this.lblstrMain.Text + " " + strDisplayNames[firstSelectedDisplay];
                        this.lbDisplay1.Location = new System.Drawing.Point(this.baseLeft + 20, this.baseTop);
                        LoadDisplayImage(ref this.pbContent1, firstSelectedDisplay);

                        this.lbDisplay2.Visible = true;
                        this.pbContent2.Visible = true;
                        this.lbDisplay2.Text = this.lblstrRightmost.Text + " " + strDisplayNames[secondSelectedDisplay];
                        this.lbDisplay2.Location = new System.Drawing.Point(this.baseLeft + 190, this.lbDisplay2.Top);
                        LoadDisplayImage(ref this.pbContent2, secondSelectedDisplay);

                        this.lbResolution1.Text = this.lblstrResolution.Text + strModes[0];
                        this.lbResolution1.Location = new System.Drawing.Point(this.baseLeft + 110, this.baseTop + 148);

                        this.lbColorDepth1.Text = this.lblstrColorDepth.Text + strModes[1];
                        this.lbColorDepth1.Location = new System.Drawing.Point(this.baseLeft + 110, this.baseTop + 168);

                        this.lbResolution2.Visible = false;
                        this.lbColorDepth2.Visible = false;
                        
                        break;
                }

                //
                // Call base class method to enable / disable help, back, next and finish buttons
                //
                SetAvailableButtons(!bApplyRequired);
                

                // The shared references are cleared after a successful build. The catch path
                // leaves tmpDispManInfo set.
                tmpDispManInfo = null;
                firstPRIRETIASpecificAdapter = null;

                // Clearing the flag last allows the next call to run a full build again.
                bArrangeUI = false;
            }
            catch (Exception e)
            {
                // Any failure is only reported. The page keeps whatever part of the layout was
                // already applied, and the next call builds it again.
                bArrangeUI = false;
                // The exception is handed to Services.Exception and is not rethrown, so the caller
                // carries on.
                Services.Exception(e);
            }
        }

        /// <summary>
        /// The standard WinForms dispose pattern: the designer components container is disposed
        /// only on an explicit dispose and when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && null != components)
            {
                components.Dispose();
            }
            // The base class dispose always runs, whether or not components was disposed.
            base.Dispose(disposing);
        }
		#endregion
    }
}
