/*
 * Turns the wizard's display state into the text and pictures shown on the fourth page, and
 * applies the chosen display arrangement when Apply is clicked. BuildModeStrings and
 * BuildDisplayNames produce labels from mode and display records held in dm_Wizard.
 * LoadDisplayImage positions a monitor picture and a content picture for one display according to
 * the selected arrangement. The Apply handler dispatches on dm_Wizard.DisplayModeSelected to
 * SetSingle, SetDualCloneHStretch or SetExtend, optionally writes TV or theater-feature settings,
 * then commits through InternalIComponentApply when bApplyRequired is set. Page fields such as
 * currMode, firstSelectedDisplay, tmpDispManInfo and the apply-required flags carry state between
 * these steps, and most methods log exceptions instead of rethrowing them.
 */
using System;
using System.Collections;

using System.Windows.Forms;

using System.Drawing;

// Our cli shared Caste files ...
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared;

// Our cli shared Aspect files ...
using PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared;

// Our log files ...
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;

namespace PRIRETIA.ACE.Wizard
{
    public partial class FourthPage : PRIRETIA.ACE.Wizard.Foundation.InteriorWizardPage
    {
        /// <summary>
        /// Returns two strings: element 0 is the resolution with its refresh rate and element 1 is
        /// the colour-depth label. On any exception it logs and returns null instead of a partial
        /// array, so callers must check for null. The width is adjusted so the text matches the
        /// arrangement being chosen rather than the current one (currMode).
        /// </summary>
        private string[] BuildModeStrings(MODEINFO toProcess, int adapterIndex)
        {
            string[] ret = new string[2];

            try
            {
                // Mode
                ret[0] = toProcess.xRes + " x " + toProcess.yRes;

                // Base on Mode selected
                switch (dm_Wizard.DisplayModeSelected)
                {
                    // Leaving video stretch for horizontal halves the width. For example, xRes
                    // 2048 with currMode VIDEOSTRETCH shows "1024 x 768".
                    case MANNERISM.HORTICALLY: // Horizontal

                        // Mode
                        if (MANNERISM.VIDEOSTRETCH == currMode)
                        {
                            ret[0] = (toProcess.xRes / 2) + " x " + toProcess.yRes;
                        }
                    break;

                    // Choosing video stretch from any other current mode doubles the width. For
                    // example, xRes 1024 shows "2048 x 768".
                    case MANNERISM.VIDEOSTRETCH: // Video stretch

                        // Mode
                        if (MANNERISM.VIDEOSTRETCH != currMode)
                        {
                            ret[0] = (toProcess.xRes * 2) + " x " + toProcess.yRes;
                        }
                    break;

                    // Extended and clone use the same halving rule as the horizontal case.
                    default: // Extended/Clone

                        // Mode
                        if (MANNERISM.VIDEOSTRETCH == currMode)
                        {
                            ret[0] = (toProcess.xRes / 2) + " x " + toProcess.yRes;
                        }
                    break;
                }
                
                // The unit text comes from a label so it follows the page's language resources.
                // For example, "1024 x 768 @ 60" is followed by that label's text.
                ret[0] += " @ " + ((toProcess.refreshRate).ToString()) + lblstrPage4HZ.Text; // Refresh rate

                // Only 8, 16 and 32 bits map to the Low, Medium and High labels. Any other depth,
                // such as 24, is shown as its raw number, "24".
                switch ((int)toProcess.colourDepth)
                {
                    case 16:
                        ret[1] = lblstrMedium.Text;
                        break;
                    case 8:
                        ret[1] = lblstrLow.Text;
                        break;
                    case 32:
                        ret[1] = lblstrHigh.Text;
                        break;
                    default:  
                        // This is when we don't know so just use the value.
                        ret[1] = (toProcess.colourDepth).ToString();
                        break;
                }
            }
            catch (Exception x)
            {
                LOG.Foundation.Services.Exception(x);

                // ret got to be null
                ret = null;
            }

            // Return the string
            return ret;
        }

        /// <summary>
        /// Builds one name per entry of dm_Wizard.DisplayConnected, in the same order, so an index
        /// into the result matches an index into that list. When no display is connected it returns
        /// null rather than an empty array, and it also returns null after a logged exception.
        /// </summary>
        private string[] BuildDisplayNames()
        {
            string[] ret = null;
            int index = 0;

            try
            {
                // Do we have information?
                if (dm_Wizard.DisplayConnected.Count > 0)
                {
                    ret = new string[dm_Wizard.DisplayConnected.Count];

                    // Loop through the displays returned ...
                    foreach (DISPLAYINFO di in dm_Wizard.DisplayConnected)
                    {
                        // The null test comes first so ToUpper is never called on a null name.
                        // Names that are missing, empty or "DEFAULT" in any letter case are
                        // replaced by a localized default chosen from the display type.
                        if ((null == di.displayName) || ("" == di.displayName) || ("DEFAULT" == di.displayName.ToUpper()))
                        {
                            // String resource
                            if (DISPLAYTYPE.CRT == di.displayShowType)
                            {
                                ret[index] = lblstrDefaultCRT.Text;
                            }
                            else
                                if (DISPLAYTYPE.TV == di.displayShowType)
                                {
                                    ret[index] = lblstrDefaultTV.Text;
                                }
                                else
                                    if (DISPLAYTYPE.LCD == di.displayShowType)
                                    {
                                        ret[index] = lblstrDefaultLCD.Text;
                                    }
                                    else
                                        if (DISPLAYTYPE.CV == di.displayShowType)
                                        {
                                            ret[index] = lblstrDefaultCV.Text;
                                        }
                                        else
                                            if (DISPLAYTYPE.DFP == di.displayShowType)
                                            {
                                                ret[index] = lblstrDefaultDFP.Text;
                                            }
                                            else
                                            {
                                                // A type with no localized default falls back to the
                                                // type value's own text.
                                                ret[index] = di.displayShowType.ToString();
                                            }
                        }
                        else
                        {
                            ret[index] = di.displayName;
                        }

                        ++index;
                    }
                }
            }
            catch (Exception x)
            {
                LOG.Foundation.Services.Exception(x);

                // ret got to be null
                ret = null;
            }

            // Return the string
            return ret;
        }

        /// <summary>
        /// Shows the monitor picture for one connected display and places pbContent over it. The
        /// picture box comes from pbDisplay1 for the first selected display and from pbDisplay2
        /// otherwise, indexed by display type. Its image is loaded and skinned only on first use.
        /// Any exception is logged, and the layout is then left as it was.
        /// </summary>
        private void LoadDisplayImage(ref System.Windows.Forms.PictureBox pbContent, int displayIndex)
        {
            try
            {
                PictureBox DisplayPictureBox;
                System.Drawing.Point Offset = new System.Drawing.Point(0, 0);
                // displayShowType is used directly as an index into the pbDisplay arrays, so every
                // type value that reaches here must be a valid index into them.
                int MonitorType = (dm_Wizard.DisplayConnected[displayIndex] as DISPLAYINFO).displayShowType;

                if (firstSelectedDisplay == displayIndex) //First display
                    DisplayPictureBox = pbDisplay1[MonitorType];
                else
                    DisplayPictureBox = pbDisplay2[MonitorType];

                //Show the display
                DisplayPictureBox.Visible = true;


                /// Load image if it's not done, otherwise, skip this step to save time
                //
                if (null == DisplayPictureBox.Image)
                {
                    // Are we supporting skins?
                    if (null != dm_Wizard.skinFactory)
                    {
                        // Skin this image ...
                        dm_Wizard.skinFactory.PassPictureBoxForSkinning(DisplayPictureBox);
                    }

                    //Set the display type
                    if (DISPLAYTYPE.CRT == MonitorType)
                    {
                        // Device image list indexes: CRT 0, TV 1, LCD 2 (or 0, the CRT image, when
                        // the LCD is integrated), DFP 3, CV 4. After loading, yellow pixels are
                        // made transparent once, because later calls skip this block while Image
                        // is non-null.
                        DisplayPictureBox.Image = ilDevice.Images[0];
                    }
                    else if (DISPLAYTYPE.TV == MonitorType)
                    {
                        DisplayPictureBox.Image = ilDevice.Images[1];
                    }
                    else if (DISPLAYTYPE.LCD == MonitorType)
                    {
                        if (dm_Wizard.bIntegratedLCD)
                        {
                            DisplayPictureBox.Image = ilDevice.Images[0];
                        }
                        else
                        {
                            DisplayPictureBox.Image = ilDevice.Images[2];
                        }
                    }
                    else if (DISPLAYTYPE.DFP == MonitorType)
                    {
                        DisplayPictureBox.Image = ilDevice.Images[3];
                    }
                    else if (DISPLAYTYPE.CV == MonitorType)
                    {
                        DisplayPictureBox.Image = ilDevice.Images[4];
                    }

                    // we need to make the image transparent ...
                    (DisplayPictureBox.Image as System.Drawing.Bitmap).MakeTransparent(Color.Yellow);

                }//if null==DisplayPictureBox.Image
                //

                if (DISPLAYTYPE.CRT == MonitorType)
                {
                    // Offset is the inset of the content picture from the monitor picture's
                    // top-left corner: 30 pixels right and 9 down for every type except LCD, which
                    // uses 10 down.
                    Offset.X = 30;
                    Offset.Y = 9;
                }
                else if (DISPLAYTYPE.TV == MonitorType)
                {
                    Offset.X = 30;
                    Offset.Y = 9;
                }
                else if (DISPLAYTYPE.LCD == MonitorType)
                {
                    Offset.X = 30;
                    Offset.Y = 10;
                }
                else if (DISPLAYTYPE.DFP == MonitorType)
                {
                    Offset.X = 30;
                    Offset.Y = 9;
                }
                else if (DISPLAYTYPE.CV == MonitorType)
                {
                    Offset.X = 30;
                    Offset.Y = 9;
                }

                // Layout per arrangement. The first selected display sits at baseLeft and the
                // second at baseLeft + 170. Single mode instead uses its own spot, which shifts
                // left and down when CV is on. No layout is applied for any other arrangement
                // value.
                switch (dm_Wizard.DisplayModeSelected)
                {
                        // Single ...
                    case MANNERISM.SINGLE:
                        // be sure this is in the proper place
                        if (0 < dm_Wizard.iCVOn)
                        {
                            //First display is CV
                            DisplayPictureBox.Location = new Point(baseLeft - 60, baseTop + 64);
                            // Content Y is taken from the monitor's Top after its Location has
                            // been set. For example, with baseTop 100 and a CRT, the monitor Top
                            // is 164 and the content Y is 173.
                            pbContent.Location = new Point(baseLeft - 60 + Offset.X, DisplayPictureBox.Top + Offset.Y);
                        }
                        else
                        {
                            DisplayPictureBox.Location = new Point(baseLeft + 100, baseTop + 24);
                            pbContent.Location = new Point(baseLeft + 100 + Offset.X, DisplayPictureBox.Top + Offset.Y);
                        }

                        // The full-screen video flag selects controller image 3 instead of the
                        // normal single-display image 0.
                        if (bViewFullScreenVideo)
                        {
                            pbContent.Image = ilController.Images[3];
                        }
                        else
                        {
                            pbContent.Image = ilController.Images[0];
                        }
                        break;

                        // Horizontally...
                    case MANNERISM.HORTICALLY:

                        // First Controller ...
                        if (firstSelectedDisplay == displayIndex) //First display
                        {
                            DisplayPictureBox.Location = new Point(baseLeft, baseTop + 24);
                            pbContent.Location = new Point(baseLeft + Offset.X, DisplayPictureBox.Top + Offset.Y);
                            pbContent.Image = ilController.Images[1];
                        }
                        else // Second Controller ...
                        {
                            // The second display keeps its current Top and only moves
                            // horizontally. For example, with baseLeft 20 and a CRT, the monitor X
                            // is 190 and the content X is 220.
                            DisplayPictureBox.Location = new Point(baseLeft + 170 , DisplayPictureBox.Top);
                            pbContent.Location = new Point(baseLeft + 170 + Offset.X, DisplayPictureBox.Top + Offset.Y);
                            if (bViewFullScreenVideo)
                            {
                                pbContent.Image = ilController.Images[3];
                            }
                            else
                            {
                                pbContent.Image = ilController.Images[2];
                            }
                        }
                        break;

                        // Horizontal Clone ...
                    case MANNERISM.HCLONE:
                        // First controller ...
                        if (firstSelectedDisplay == displayIndex) //First display
                        {
                            DisplayPictureBox.Location = new Point(baseLeft, baseTop + 24);
                            pbContent.Location = new Point(baseLeft + Offset.X, DisplayPictureBox.Top + Offset.Y);
                            pbContent.Image = ilController.Images[1];
                        }
                        else // Second controller
                        {
                            DisplayPictureBox.Location = new Point(baseLeft + 170 , DisplayPictureBox.Top);
                            pbContent.Location = new Point(baseLeft + 170 + Offset.X, DisplayPictureBox.Top + Offset.Y);
                            // In clone mode both displays show controller image 1 unless
                            // full-screen video is on for the second display.
                            if (bViewFullScreenVideo)
                            {
                                pbContent.Image = ilController.Images[3];
                            }
                            else
                            {
                                pbContent.Image = ilController.Images[1];
                            }
                        }
                        break;

                        // Video Stretch ...
                    case MANNERISM.VIDEOSTRETCH:
                        // First controller ...
                        if (firstSelectedDisplay == displayIndex) //First display
                        {
                            DisplayPictureBox.Location = new Point(baseLeft, baseTop + 24);
                            pbContent.Location = new Point(baseLeft + Offset.X, DisplayPictureBox.Top + Offset.Y);
                            // Video stretch draws the two halves from a separate image list, with
                            // image 0 on the first display and image 1 on the second.
                            pbContent.Image = ilStretchMode.Images[0];
                        }
                        else
                        {
                            DisplayPictureBox.Location = new Point(baseLeft + 170, DisplayPictureBox.Top);
                            pbContent.Location = new Point(baseLeft + 170 + Offset.X, DisplayPictureBox.Top + Offset.Y);
                            pbContent.Image = ilStretchMode.Images[1];
                        }
                        break;
                }
            }
            catch (Exception x)
            {
                LOG.Foundation.Services.Exception(x);
            }
        }

        #region Controls Events
        /// <summary>
        /// bPagesOnSet is raised only while the page lays itself out and refreshes CV modes, and is
        /// cleared before returning true. iCVOn 1 refreshes the CV modes and 2 refreshes the CV2
        /// modes; any other value refreshes neither.
        /// </summary>
        protected internal override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            dm_Wizard.bPagesOnSet = true;

            // Lay out the UI for this page
            ArrangeUI();

            //Show/Hide the CV and Apply button
            if (dm_Wizard.iCVOn == 1)
            {
                RefreshCVModes();
            }
            else if (dm_Wizard.iCVOn == 2)
            {
                RefreshCV2Modes();
            }

            dm_Wizard.bPagesOnSet = false;

            return true;
        }

        /// <summary>
        /// Returns the name of the previous page. With two displays selected it goes to ThirdPage.
        /// Otherwise iCVOn picks the CV or CV2 format page, and any other value, including 0, goes
        /// to SecondPage.
        /// </summary>
        protected internal override string OnWizardBack()
        {
            if (2 == dm_Wizard.numDisplaySelected)
            {
                return "ThirdPage";
            }
            else
            {
                switch (dm_Wizard.iCVOn)
                {
                    case 0:
                    default:
                        return "SecondPage";
                    case 1:
                        return "CVFormatPage";
                    case 2:
                        return "CV2FormatPage";
                }
            }
        }
        #endregion

        #region Apply Image button events
        /// <summary>
        /// Applies the selected arrangement first and then, only if bApplyRequired is set, commits
        /// it through InternalIComponentApply. Any exception is logged, and a failure before the
        /// commit skips the commit.
        /// </summary>
        private void bApply_Click(object sender, EventArgs e)
        {
            try
            {
                // HV Clone ...
                switch (dm_Wizard.DisplayModeSelected)
                {

                        // Show Picture in Picture
                    case MANNERISM.SINGLE: // Single display

                        // First let other controller to resume to default setting
                        SetSingle(firstSelectedDisplay);

                        // When both TV aspects exist, the TV2 one is used and the older one is
                        // left untouched. The flag is set on T and the aspect is written back
                        // through its own iAspect.
                        if (bTVVideoModeApplyRequired)
                        {
                            if (null != dm_Wizard.sDeviceTV2)
                            {
                                dm_Wizard.sDeviceTV2.ScreenAdjustment.VideoMode.T = true;
                                dm_Wizard.sDeviceTV2.iAspect.Put(dm_Wizard.sDeviceTV2);
                            }
                            else if (null != dm_Wizard.sDeviceTV)
                            {
                                dm_Wizard.sDeviceTV.ScreenAdjustment.VideoMode.T = true;
                                dm_Wizard.sDeviceTV.iAspect.Put(dm_Wizard.sDeviceTV);
                            }
                        }

                        break;

                        // Show HCloned Display
                    case MANNERISM.HCLONE:

                        SetDualCloneHStretch(MANNERISM.HCLONE);

                        // The display-mode value is processed in this order: L is set from T,
                        // cloneOTM is ORed into L through tmpDisplayModeControl, L is masked with
                        // 3 to keep only its two low bits (for example 6 & 3 = 2), T is set back
                        // from L, and the video aspect is Put.
                        if (bOTMApplyRequired)
                        {
                            // Now apply the OTM
                            this.dm_Wizard.sMMVideoAspect.theaterFeature.displayMode.L = this.dm_Wizard.sMMVideoAspect.theaterFeature.displayMode.T;
                            SDisplayMode_Control tmpDisplayModeControl = this.dm_Wizard.sMMVideoAspect.theaterFeature.displayMode;
                            tmpDisplayModeControl.L = tmpDisplayModeControl.L | cloneOTM;
                            tmpDisplayModeControl = this.dm_Wizard.sMMVideoAspect.theaterFeature.displayMode;
                            tmpDisplayModeControl.L = tmpDisplayModeControl.L & 3;

                            this.dm_Wizard.sMMVideoAspect.theaterFeature.displayMode.T =
                                this.dm_Wizard.sMMVideoAspect.theaterFeature.displayMode.L;
                            this.dm_Wizard.sMMVideoAspect.iAspect.Put(this.dm_Wizard.sMMVideoAspect);
                        }
                        break;
                    case MANNERISM.VIDEOSTRETCH:

                        SetDualCloneHStretch(MANNERISM.VIDEOSTRETCH);
                        break;

                    case MANNERISM.HORTICALLY:
                        // Setup Extended then get out ...
                        SetExtend();

                        // For extended mode, extendOTM is ORed into T through
                        // tmpDisplayModeControl with no masking, and then the video aspect is Put.
                        if (bOTMApplyRequired)
                        {
                            SDisplayMode_Control tmpDisplayModeControl = this.dm_Wizard.sMMVideoAspect.theaterFeature.displayMode;
                            tmpDisplayModeControl.T = tmpDisplayModeControl.T | extendOTM;
                            this.dm_Wizard.sMMVideoAspect.iAspect.Put(this.dm_Wizard.sMMVideoAspect);
                        }
                        break;
                }


                // Runs after the arrangement-specific writes so the commit includes them.
                if (bApplyRequired)
                {
                    InternalIComponentApply();
                }
            }
            catch (Exception x)
            {
                LOG.Foundation.Services.Exception(x);
            }
        }
        #endregion

        #region Apply bootom methods

        /// <summary>
        /// Simplified way to call apply based on global member noRevertApply
        /// </summary>
        /// <returns></returns>
        private bool InternalIComponentApply()
        {
            // ret becomes true as soon as both sGraphicsCaste and its iComponent exist, before
            // Apply runs. A logged exception from Apply therefore still returns true, while a
            // missing object logs an error and returns false. noRevertApply is passed straight
            // through to Apply.
            bool ret = false;

            try
            {
                if (null != dm_Wizard.sGraphicsCaste)
                {
                    if (null != dm_Wizard.sGraphicsCaste.iComponent)
                    {
                        ret = true;

                        dm_Wizard.sGraphicsCaste.iComponent.Apply(noRevertApply);
                    }
                    else
                        // Log the error ...
                        LOG.Foundation.Services.LogError("DB_DisplaysManagerAspects : sGraphicsCaste.iComponent is empty.");
                }
                else
                    // Log the error ...
                    LOG.Foundation.Services.LogError("DB_DisplaysManagerAspects : sGraphicsCaste is empty.");
            }
            catch (Exception x)
            {
                LOG.Foundation.Services.Exception(x);
            }

            return ret;
        }

        /// <summary>
        /// Switches the first Priretia-specific adapter to one display, identified by its position
        /// in DisplayConnected. From horizontal or vertical mode, where each controller is its own
        /// adapter, it deactivates one adapter and maps the display onto the other through a single
        /// multiple-assign request. Otherwise it edits the one adapter's mapping and Puts it.
        /// </summary>
        private void SetSingle(int DisplaySelected)
        {

            //adapterList is the list of all DC Groups to be processed.
            try
            {
                ArrayList adapterList = dm_Wizard.adapterList;
                SGraphicsAdapter selectedAdapter = adapterList[dm_Wizard.firstPRIRETIASpecificAdapter] as SGraphicsAdapter;

                MAPPINGINFO tmpMappingInfo = new MAPPINGINFO();
                tmpMappingInfo.CloneInfo(selectedAdapter.displaysManagerInfo.mapping.Control.L);
                if (MANNERISM.HORTICALLY == currMode || MANNERISM.VERTICALLY == currMode)
                {
                    //If DC2 is primary, turn off primary Adapter to be secondary adapter, then turn on DC2 to be primary adapter
                    int firstDCindex, secondDCindex;
                    firstDCindex = selectedAdapter.displaysManagerInfo.firstControllerDEMAdapterIndex;
                    secondDCindex = selectedAdapter.displaysManagerInfo.secondControllerDEMAdapterIndex;
                    // The adapter that stays on must be the current primary. For example, with
                    // controller adapter indexes 1 and 2 and GetPrimary returning 2, adapter 1 is
                    // turned off and adapter 2 keeps the display.
                    if (dm_Wizard.iGraphicsCaste.GetPrimary() == selectedAdapter.displaysManagerInfo.secondControllerDEMAdapterIndex)
                    {
                        firstDCindex = selectedAdapter.displaysManagerInfo.secondControllerDEMAdapterIndex;
                        secondDCindex = selectedAdapter.displaysManagerInfo.firstControllerDEMAdapterIndex;
                    }
                    // turn off DC1
                    selectedAdapter = adapterList[secondDCindex] as SGraphicsAdapter;
                    tmpDispManInfo = selectedAdapter.displaysManagerInfo;
                    // An adapter still flagged primary cannot be deactivated. The error is logged,
                    // bMappingApplyRequired is cleared and nothing is sent, so neither adapter
                    // changes.
                    if (tmpDispManInfo.primary.Control.T) //This is primary DC1. We can't do anything here.
                    {
                        LOG.Foundation.Services.LogError("Primary adapter can not be turned off !");
                        bMappingApplyRequired = false;
                    }
                    else
                    {
                        ArrayList _LocalDMInfoArrayList = new ArrayList();
                        DM_INFO tmpDMInfo = null;

                        // The entry starts from the adapter's current T values, with the primary
                        // flag also passed as the last argument, and is then only marked inactive.
                        tmpDMInfo = new DM_INFO(secondDCindex, tmpDispManInfo.active.Control.T, 
                            tmpDispManInfo.primary.Control.T, tmpDispManInfo.mode.Control.T, 
                            tmpDispManInfo.mapping.Control.T, tmpDispManInfo.primary.Control.T); //Preserve original primary info
                        tmpDMInfo.isActive = false;
                        _LocalDMInfoArrayList.Add(tmpDMInfo);

                        tmpDMInfo = null;
                        //turn on DC2
                        selectedAdapter = adapterList[firstDCindex] as SGraphicsAdapter;
                        tmpDispManInfo = selectedAdapter.displaysManagerInfo;


                        tmpDMInfo = new DM_INFO(firstDCindex, tmpDispManInfo.active.Control.T,
                             tmpDispManInfo.primary.Control.T, tmpDispManInfo.mode.Control.T,
                            tmpDispManInfo.mapping.Control.T, tmpDispManInfo.primary.Control.T);//We don't want to alter primary info here
                        // The mapping keeps the display's own displayIndex, not its position in
                        // DisplayConnected. It is placed alone on the first controller, the second
                        // controller is emptied and the link manner is set to SINGLE.
                        tmpDMInfo.mappinginfo.firstController.Clear();
                        //oposite display, which we preserve all original mod value and only change controller override
                        tmpDMInfo.mappinginfo.firstController.Add((dm_Wizard.DisplayConnected[DisplaySelected] as DISPLAYINFO).displayIndex);
                        tmpDMInfo.mappinginfo.secondController.Clear();
                        tmpDMInfo.mappinginfo.linkInfo.manner = MANNERISM.SINGLE;
                        _LocalDMInfoArrayList.Add(tmpDMInfo);

                        // Both entries go in one request, the deactivation entry first and then
                        // the remapped active adapter.
                        tmpDMInfo = null;
                        //Apply multiple DC info
                        dm_Wizard.iGraphicsCaste.RequestDisplaysManagerMultipleAssign(_LocalDMInfoArrayList);
                        _LocalDMInfoArrayList = null;
                    }
                }
                else //Hydra
                {
                    //Use primary adapter
                    selectedAdapter = adapterList[dm_Wizard.firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                    tmpDispManInfo = selectedAdapter.displaysManagerInfo;
                    // L is set from T so that mapping fields not edited below keep their current
                    // values. After the edit, T is set back from L before the adapter is Put.
                    tmpDispManInfo.mapping.Control.L = tmpDispManInfo.mapping.Control.T;

                    tmpDispManInfo.mapping.Control.L.firstController.Clear();
                    tmpDispManInfo.mapping.Control.L.firstController.Add((dm_Wizard.DisplayConnected[DisplaySelected] as DISPLAYINFO).displayIndex);
                    tmpDispManInfo.mapping.Control.L.secondController.Clear();
                    tmpDispManInfo.mapping.Control.L.linkInfo.manner = MANNERISM.SINGLE;
                    tmpDispManInfo.mapping.Control.T = tmpDispManInfo.mapping.Control.L;
                    // The mode is written only when bModeApplyRequired is set, taking the pending
                    // L value into T before the Put.
                    if (bModeApplyRequired)
                    {
                        tmpDispManInfo.mode.Control.T = tmpDispManInfo.mode.Control.L;
                    }

                    selectedAdapter.iAdapter.Put(selectedAdapter);
                }
                // tmpDispManInfo is a page field, so it is cleared on both paths to avoid holding
                // a previous adapter's info after this call.
                tmpDispManInfo = null;
                selectedAdapter = null;
            }
            catch (Exception x)
            {
                LOG.Foundation.Services.Exception(x);
            }
        }

        #endregion
    }
}
