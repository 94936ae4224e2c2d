/*
 * Lets the user add a custom display format to a component-video device from this wizard page, and
 * supplies the validators the format dialog uses to check each candidate. The click handler uses
 * the device object the wizard populated, trying SDeviceCV first and SDeviceCV2 otherwise. It
 * reads the active adapter's current mode, sets minimum sizes for the two supported TV base modes,
 * and opens a format selection dialog. On OK it builds a DisplayCustomizedMode from the base mode
 * and the accepted size, adds it if the device's limit allows, and then stores and applies the
 * settings. The two validator classes turn a CustomModeInfo into a DisplayCustomizedMode and ask
 * the device aspect whether it is valid.
 */
using System;
using System.Windows.Forms;

using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.LOG.Foundation;


namespace PRIRETIA.ACE.Wizard
{
    public partial class FourthPage : PRIRETIA.ACE.Wizard.Foundation.InteriorWizardPage
    {
        #region Event Handlers
        /// <summary>
        /// Adds at most one custom format per click. If sDeviceCV is set, sDeviceCV2 is never
        /// looked at. Any exception from the chain is passed to Services.Exception and swallowed,
        /// so the page stays usable, but steps that finished before the throw are not undone.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {     
                SDeviceCV sDeviceCV = dm_Wizard.populateUIArgs.sDeviceCV;

                if (sDeviceCV != null)
                {
                    // The adapter is picked by the device's ActualAdapterIndex. This ties the base
                    // mode to the adapter that drives this device rather than to another entry in
                    // adapterList.
                    SGraphicsAdapter activeGA = dm_Wizard.adapterList[sDeviceCV.DeviceInfo.ActualAdapterIndex] as SGraphicsAdapter;
                    
                    MODEINFO currentMode = activeGA.displaysManagerInfo.mode.Control.C;
                    
                    if (currentMode != null)
                    {
                        // The mode type decides what the dialog gets. 720p and 1080i get their own
                        // minimum sizes, and None ends the handler. Any other value leaves
                        // MinWidth and MinHeight as CustomFormatSelectionDialogArgs set them.
                        ModeType currentModeType = GetCurrentModeType(sDeviceCV, currentMode);
                
                        // Only the first registry prefix is passed. An empty RegistryPrefixes
                        // makes this index throw, which the catch below reports.
                        CustomFormatSelectionDialogArgs args = new CustomFormatSelectionDialogArgs(dm_Wizard.populateUIArgs.RegistryPrefixes[0]);
                
                        if (currentModeType == ModeType.TV720p59_94)
                        {
                            args.MinWidth = (uint)sDeviceCV.CustomFormats.MIN_WIDTH_720p;
                            args.MinHeight = (uint)sDeviceCV.CustomFormats.MIN_HEIGHT_720p;
                        }
                        else if (currentModeType == ModeType.TV1080i59_94)
                        {
                            args.MinWidth = (uint)sDeviceCV.CustomFormats.MIN_WIDTH_1080i;
                            args.MinHeight = (uint)sDeviceCV.CustomFormats.MIN_HEIGHT_1080i;
                        }
                        else if(currentModeType == ModeType.None)
                        {
                            //Log the error.
                            Services.LogError("Attempting to add a custom mode in a non-supported base mode = " + currentMode.xRes.ToString() + "x" + currentMode.yRes.ToString() + " @ " + currentMode.refreshRate.ToString() + "Hz");
                            // Disabling the button stops further attempts in a base mode that
                            // cannot take a custom format. Nothing in this handler enables it
                            // again.
                            btnAdd.Enabled = false;
                            return; //Unsupported mode.
                        }
                        
                        // The dialog gets a fresh MODEINFO filled by CloneInfo from the current
                        // mode, rather than the adapter's own object.
                        args.CurrentMode = new MODEINFO();
                        args.CurrentMode.CloneInfo(currentMode, true);
                        args.CurrentModeType = currentModeType;
                        // The validator is bound to this same device, so every candidate the
                        // dialog checks is judged against the device the format will be added to.
                        args.iCustomFormatValidator = new CustomFormatValidator(sDeviceCV);

                        ICustomFormatSelectionDialog dlg = CustomFormatSelectionDialogFactory.NewICustomFormatSelectionDialog(args);
                        
                        if (DialogResult.OK == dlg.ShowFormatSelectionDialog())
                        {
                            CustomModeInfo modeInfo = dlg.GetAcceptedCustomFormat();
                            
                            // The new entry takes its base size and refresh rate from currentMode
                            // and only the width and height from the dialog. For example, a
                            // 1280x720 base at 60 Hz with an accepted 1200x680 gives baseModeWidth
                            // 1280, baseModeHeight 720, modeWidth 1200, modeHeight 680 and
                            // refreshRate 60.
                            DisplayCustomizedMode customizedMode = new DisplayCustomizedMode();
                            customizedMode.baseModeHeight = (uint)currentMode.yRes;
                            customizedMode.baseModeWidth = (uint)currentMode.xRes;
                            customizedMode.modeHeight = modeInfo.ModeHeight;
                            customizedMode.modeWidth = modeInfo.ModeWidth;
                            customizedMode.refreshRate =  (uint)currentMode.refreshRate;
                            
                            //add a custom mode.  attention: if you ever want to make this a multi monitor test, there's something in here that would be really hard to chanage, since customized modes will only apply to the active adapter and device.
                            if (sDeviceCV.CustomFormats.MAX_ALLOWED_CUSTOMIZED_MODES > sDeviceCV.CustomFormats.Control.T.Count)
                            {
                                // This runs only while Control.T.Count is below
                                // MAX_ALLOWED_CUSTOMIZED_MODES. With a limit of 4 and 4 entries
                                // already present, the accepted format is dropped without a
                                // message and nothing is stored or applied. T is assigned to L,
                                // the format is added through L, and L is assigned back to T, so T
                                // ends up set from the extended list.
                                sDeviceCV.CustomFormats.Control.L = sDeviceCV.CustomFormats.Control.T;
                                sDeviceCV.CustomFormats.Control.L.AddFormat(customizedMode);
                                sDeviceCV.CustomFormats.Control.T = sDeviceCV.CustomFormats.Control.L;
                                
                                // Put stores the changed settings first, and then
                                // InternalIComponentApply applies them. Swapping the two calls
                                // would apply before the new format is stored.
                                sDeviceCV.iAspect.Put(sDeviceCV);
                                InternalIComponentApply();
                            }
                        }      
                    }
                }
                else
                {
                    // Reached only when sDeviceCV is null, and if sDeviceCV2 is also null the
                    // click does nothing. This path repeats the steps above with
                    // GetCurrentModeType2, the SDeviceCV2 limits and CustomFormatValidator2.
                    SDeviceCV2 sDeviceCV2 = dm_Wizard.populateUIArgs.sDeviceCV2;

                    if (sDeviceCV2 != null)
                    {
                        SGraphicsAdapter activeGA = dm_Wizard.adapterList[sDeviceCV2.DeviceInfo.ActualAdapterIndex] as SGraphicsAdapter;
                        
                        MODEINFO currentMode = activeGA.displaysManagerInfo.mode.Control.C;
                        
                        if (currentMode != null)
                        {
                            ModeType currentModeType = GetCurrentModeType2(sDeviceCV2, currentMode);
                            
                            CustomFormatSelectionDialogArgs args = new CustomFormatSelectionDialogArgs(dm_Wizard.populateUIArgs.RegistryPrefixes[0]);
                    
                            if (currentModeType == ModeType.TV720p59_94)
                            {
                                args.MinWidth = (uint)sDeviceCV2.CustomFormats.MIN_WIDTH_720p;
                                args.MinHeight = (uint)sDeviceCV2.CustomFormats.MIN_HEIGHT_720p;
                            }
                            else if (currentModeType == ModeType.TV1080i59_94)
                            {
                                args.MinWidth = (uint)sDeviceCV2.CustomFormats.MIN_WIDTH_1080i;
                                args.MinHeight = (uint)sDeviceCV2.CustomFormats.MIN_HEIGHT_1080i;
                            }
                            else if(currentModeType == ModeType.None)
                            {
                                //Log the error.
                                Services.LogError("Attempting to add a custom mode in a non-supported base mode = " + currentMode.xRes.ToString() + "x" + currentMode.yRes.ToString() + " @ " + currentMode.refreshRate.ToString() + "Hz");
                                // As on the SDeviceCV path, the button stays off after an
                                // unsupported base mode and the error is logged with its
                                // resolution and refresh rate.
                                btnAdd.Enabled = false;
                                return; //Unsupported mode.
                            }
                            
                            args.CurrentMode = new MODEINFO();
                            args.CurrentMode.CloneInfo(currentMode, true);
                            args.CurrentModeType = currentModeType;
                            args.iCustomFormatValidator = new CustomFormatValidator2(sDeviceCV2);

                            ICustomFormatSelectionDialog dlg = CustomFormatSelectionDialogFactory.NewICustomFormatSelectionDialog(args);
                            
                            if (DialogResult.OK == dlg.ShowFormatSelectionDialog())
                            {
                                CustomModeInfo modeInfo = dlg.GetAcceptedCustomFormat();
                                
                                DisplayCustomizedMode customizedMode = new DisplayCustomizedMode();
                                customizedMode.baseModeHeight = (uint)currentMode.yRes;
                                customizedMode.baseModeWidth = (uint)currentMode.xRes;
                                customizedMode.modeHeight = modeInfo.ModeHeight;
                                customizedMode.modeWidth = modeInfo.ModeWidth;
                                customizedMode.refreshRate =  (uint)currentMode.refreshRate;
                                
                                //add a custom mode.  attention: if you ever want to make this a multi monitor test, there's something in here that would be really hard to chanage, since customized modes will only apply to the active adapter and device.
                                if (sDeviceCV2.CustomFormats.MAX_ALLOWED_CUSTOMIZED_MODES > sDeviceCV2.CustomFormats.Control.T.Count)
                                {
                                    // The same count limit and T-to-L-to-T sequence as for
                                    // SDeviceCV apply to this device's own lists.
                                    sDeviceCV2.CustomFormats.Control.L = sDeviceCV2.CustomFormats.Control.T;
                                    sDeviceCV2.CustomFormats.Control.L.AddFormat(customizedMode);
                                    sDeviceCV2.CustomFormats.Control.T = sDeviceCV2.CustomFormats.Control.L;
                                    
                                    // Kept in the same order as the SDeviceCV path: Put stores the
                                    // device, then InternalIComponentApply applies it.
                                    sDeviceCV2.iAspect.Put(sDeviceCV2);
                                    InternalIComponentApply();
                                }
                            }      
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
            }
        }
        #endregion

        private static readonly string Wizard_Name = "Wizard";
        private static readonly string OldWizardNoRevertApply_Name = "OldWizardNoRevertApply";
    }


    /// <summary>
    /// Adapts the dialog's ICustomFormatValidator check to an SDeviceCV. It keeps the device given
    /// at construction and forwards each candidate to that device's aspect.
    /// </summary>
    internal class CustomFormatValidator : ICustomFormatValidator
    {
        private SDeviceCV sDeviceCV;
        
        public CustomFormatValidator(SDeviceCV s)
        {
            sDeviceCV = s;
        }

        /// <summary>
        /// Copies all five fields of the candidate, its base mode included, into a
        /// DisplayCustomizedMode and lets the IDeviceCV aspect decide. Returns false when the
        /// aspect rejects the mode and also when any step throws. If iAspect is not an IDeviceCV,
        /// the as cast yields null and the call throws, which is reported here rather than passed
        /// to the dialog.
        /// </summary>
        public bool IsCustomFormatValid(CustomModeInfo mode)
        {
            // Starting at false makes any failure before the aspect answers count as an invalid
            // format.
            bool retVal = false;

            try
            {
                DisplayCustomizedMode dcm = new DisplayCustomizedMode();
                dcm.baseModeWidth = mode.BaseModeWidth;
                dcm.baseModeHeight = mode.BaseModeHeight;
                dcm.modeWidth = mode.ModeWidth;
                dcm.modeHeight = mode.ModeHeight;
                dcm.refreshRate = mode.RefreshRate;

                retVal = (sDeviceCV.iAspect as IDeviceCV).IsComponentVideoCustomizedModeValid(dcm);
            }
            catch (Exception e)
            {
                Services.Exception(e);
            }

            return retVal;
        }
    }


    /// <summary>
    /// Same adapter as CustomFormatValidator, but for an SDeviceCV2, whose aspect is checked
    /// through IDeviceCV2.
    /// </summary>
    internal class CustomFormatValidator2 : ICustomFormatValidator
    {
        private SDeviceCV2 sDeviceCV2;
        
        public CustomFormatValidator2(SDeviceCV2 s)
        {
            sDeviceCV2 = s;
        }

        /// <summary>
        /// Builds the DisplayCustomizedMode from the five candidate fields in the same way as the
        /// SDeviceCV validator. Returns false on rejection or on any exception, which
        /// Services.Exception records.
        /// </summary>
        public bool IsCustomFormatValid(CustomModeInfo mode)
        {
            bool retVal = false;

            try
            {
                DisplayCustomizedMode dcm = new DisplayCustomizedMode();
                dcm.baseModeWidth = mode.BaseModeWidth;
                dcm.baseModeHeight = mode.BaseModeHeight;
                dcm.modeWidth = mode.ModeWidth;
                dcm.modeHeight = mode.ModeHeight;
                dcm.refreshRate = mode.RefreshRate;

                // The cast targets IDeviceCV2, so an aspect that only implements IDeviceCV becomes
                // null here and ends in the catch with a false result.
                retVal = (sDeviceCV2.iAspect as IDeviceCV2).IsComponentVideoCustomizedModeValid(dcm);
            }
            catch (Exception e)
            {
                Services.Exception(e);
            }

            return retVal;
        }
    }
}
