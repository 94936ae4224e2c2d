using System;
using System.Linq;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics.Shared;
using PRIRETIA.ACE.DEM.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.MACE.Layers;

namespace PRIRETIA.MACE.Devices
{
    /// <summary>
    /// Implements the ICVDevice interface
    /// for a DeviceCV Version 2 device
    /// </summary>
    public class CVDevice2 : ICVDevice
    {
        /// <summary>
        /// Every method dereferences this version 2 device, so a null here fails on the first call.
        /// </summary>
        private SDeviceCV2 m_sDeviceCV = null;

        /// <summary>
        /// Constructor
        /// depending upon which physical CV device we're creating
        /// </summary>
        public CVDevice2( SDeviceCV2 devicecv2 )
        {
            // Stored as is; the caller and this wrapper share the same object.
            m_sDeviceCV = devicecv2;
        }

        /// <summary>
        /// Uses the version 2 property state; only Enabled returns true.
        /// </summary>
        public bool isDeviceEnabled()
        {
            return m_sDeviceCV.DeviceInfo.DisplayState == DeviceProperty2State.Enabled;
        }

        /// <summary>
        /// Always returns true; flags come from the custom set if UseCustomSettings is true, else
        /// from the dongle set.
        /// </summary>
        public bool getAvailFormats(ref bool b480p, ref bool b720p, ref bool b1080i)
        {
            if( m_sDeviceCV.Formats.UseCustomSettings.Control.T )
            {
                b480p = m_sDeviceCV.Formats.FormatSettings.CustomSettings.T.F_480p;
                b720p = m_sDeviceCV.Formats.FormatSettings.CustomSettings.T.F_720p;
                b1080i = m_sDeviceCV.Formats.FormatSettings.CustomSettings.T.F_1080i;
            }
            else
            {
                b480p = m_sDeviceCV.Formats.FormatSettings.DongleSettings.F_480p;
                b720p = m_sDeviceCV.Formats.FormatSettings.DongleSettings.F_720p;
                b1080i = m_sDeviceCV.Formats.FormatSettings.DongleSettings.F_1080i;
            }

            return true;
        }

        /// <summary>
        /// Given the current graphics adapter object
        /// determine the mode we're currently in
        /// CVDevice returns 480p, 720p, 1080i or unknown
        /// 
        /// Since we don't really know what we're looking for here
        /// i.e. fullscreen 1080i? underscanned 1080i? etc, the current
        /// mode is derived from the current graphics adapter
        /// </summary>
        public ResolutionLayer.ResModes getCurrentMode(SGraphicsAdapter SGAdapt)
        {
            // Reads the current (C) mode only; values staged in L are ignored.
            MODEINFO currentMode = SGAdapt.displaysManagerInfo.mode.Control.C;

            // The fixed 640x480 at 60 check runs first and takes priority over every custom
            // constant.
            if (currentMode.xRes == 640 && currentMode.yRes == 480 && currentMode.refreshRate == 60)
            {
                return ResolutionLayer.ResModes.MODE480P;
            }
            else if (currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_1080i
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i
                && (currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i || currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080p))
            {
                return ResolutionLayer.ResModes.MODE1080I;
            }
            else if (currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_1080i
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_1080i
                && (currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i || currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080p))
            {
                return ResolutionLayer.ResModes.MODE1080I;
            }
            else if (currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_720p
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_720p
                && currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p)
            {
                return ResolutionLayer.ResModes.MODE720P;
            }
            else if (currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_720p
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_720p
                && currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p)
            {
                return ResolutionLayer.ResModes.MODE720P;
            }

            // A known size at an unlisted refresh rate still falls through to MODEUNKNOWN.
            return ResolutionLayer.ResModes.MODEUNKNOWN;
        }

        /// <summary>
        /// Adds one format flag without clearing others, so repeated calls build up the enabled
        /// set.
        /// </summary>
        public bool EnableMode(ResolutionLayer.ResModes mode)
        {
            // An unhandled mode puts the custom-settings switch back to this value.
            bool bUseCustomSettings = m_sDeviceCV.Formats.UseCustomSettings.Control.T;

            //check if we're using custom settings
            //if not, set the appropriate values controls
            //to match the dongle...
            if (!m_sDeviceCV.Formats.UseCustomSettings.Control.T)
            {
                //copy the true UseCustomSettings value to the L value control 
                //first then change the L values, then copy back to the true value control settings
                m_sDeviceCV.Formats.UseCustomSettings.Control.L = m_sDeviceCV.Formats.UseCustomSettings.Control.T;
                // From here on the custom flags, not the dongle flags, decide the available
                // formats.
                m_sDeviceCV.Formats.UseCustomSettings.Control.L = true;

                //copy the custom true values to the L control
                //then change the L values and copy back to the custom true value control settings
                m_sDeviceCV.Formats.UseCustomSettings.Control.T = m_sDeviceCV.Formats.UseCustomSettings.Control.L;
                // Copying the dongle flags into the custom set keeps the formats offered before
                // the switch.
                m_sDeviceCV.Formats.FormatSettings.CustomSettings.L = m_sDeviceCV.Formats.FormatSettings.CustomSettings.T;
                m_sDeviceCV.Formats.FormatSettings.CustomSettings.L.F_480p = m_sDeviceCV.Formats.FormatSettings.DongleSettings.F_480p;
                m_sDeviceCV.Formats.FormatSettings.CustomSettings.L.F_720p = m_sDeviceCV.Formats.FormatSettings.DongleSettings.F_720p;
                m_sDeviceCV.Formats.FormatSettings.CustomSettings.L.F_1080i = m_sDeviceCV.Formats.FormatSettings.DongleSettings.F_1080i;
            }
            else
            {
                //get the current true values then change them and save
                //back to the true state
                m_sDeviceCV.Formats.FormatSettings.CustomSettings.L = m_sDeviceCV.Formats.FormatSettings.CustomSettings.T;
            }

            // The default case returns false before Put, leaving the custom flags unwritten and
            // undoing the custom-settings switch above.
            switch (mode)
            {
                case ResolutionLayer.ResModes.MODE480P:
                    {
                        m_sDeviceCV.Formats.FormatSettings.CustomSettings.L.F_480p = true;
                    }
                    break;
                case ResolutionLayer.ResModes.MODE720P:
                    {
                        m_sDeviceCV.Formats.FormatSettings.CustomSettings.L.F_720p = true;
                    }
                    break;
                case ResolutionLayer.ResModes.MODE1080I:
                    {
                        m_sDeviceCV.Formats.FormatSettings.CustomSettings.L.F_1080i = true;
                    }
                    break;
                default:
                    {
                        m_sDeviceCV.Formats.UseCustomSettings.Control.T = bUseCustomSettings;
                        return false;
                    }
            }

            //apply the changes
            m_sDeviceCV.Formats.FormatSettings.CustomSettings.T = m_sDeviceCV.Formats.FormatSettings.CustomSettings.L;
            // A single Put sends the whole version 2 device object, including the custom-settings
            // switch.
            m_sDeviceCV.iAspect.Put(m_sDeviceCV);

            return true;
        }

        /// <summary>
        /// Gives the base size only; the 1080i entry uses the 1080i refresh rate.
        /// </summary>
        public ResolutionLayer.Resolution getResolution(ResolutionLayer.ResModes mode)
        {
            //If the mode is unknown, fall back
            if (mode == ResolutionLayer.ResModes.MODEUNKNOWN)
            {
                // Null for MODEUNKNOWN and for any mode with no case below.
                return null;
            }

            ResolutionLayer.Resolution res = null;

            switch (mode)
            {
                case ResolutionLayer.ResModes.MODE480P:
                    {
                        // Matches the fixed 640x480 at 60 test in getCurrentMode.
                        res = new ResolutionLayer.Resolution(640, 480, 60);
                    }
                    break;
                case ResolutionLayer.ResModes.MODE720P:
                    {
                        res = new ResolutionLayer.Resolution(m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_720p, m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_720p, m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p);
                    }
                    break;
                case ResolutionLayer.ResModes.MODE1080I:
                    {
                        res = new ResolutionLayer.Resolution(m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_1080i, m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i, m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i);
                    }
                    break;
            }

            return res;
        }

        /// <summary>
        /// Given the graphics adapter object, check the current
        /// mode to see if it matches one of the known resolutions.
        /// 
        /// Currently used for determining if it matches the base valid
        /// resolution or the CV Optimized resolution
        /// </summary>
        /// <returns>1 if base resolution, 0 if CV optimized resolution, 2 if it doesn't match</returns>
        public int getOptimized(SGraphicsAdapter SGAdapt)
        {
            // The order of tests matches getCurrentMode; 1 means base, 0 means optimized, 2 means
            // no match.
            MODEINFO currentMode = SGAdapt.displaysManagerInfo.mode.Control.C;

            // The base check comes first, so a size shared by both variants reports 1.
            if (currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_1080i
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i
                && (currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i || currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080p))
            {
                return 1;
            }
            else if (currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_1080i
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_1080i
                && (currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i || currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080p))
            {
                return 0;
            }
            else if (currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_720p
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_720p
                && currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p)
            {
                return 1;
            }
            else if (currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_720p
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_720p
                && currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p)
            {
                return 0;
            }

            // 480p is never checked here and always falls through to 2.
            return 2;
        }

        /// <summary>
        /// Given the graphics adapter object and mode,
        /// we will check if we want to do an optimized setting
        /// for the specified resolution
        /// </summary>
        /// <returns>always false</returns>
        public bool setOptimized(ResolutionLayer.ResModes mode, bool bOptimzied, SGraphicsAdapter SGAdapt)
        {
            // Writes only the adapter's pending L mode; the caller must apply the adapter for the
            // change to take effect.
            switch (mode)
            {
                case ResolutionLayer.ResModes.MODE1080I:
                    {
                        //if we want to be optimized, set the appropriate values
                        if (bOptimzied)
                        {
                            SGAdapt.displaysManagerInfo.mode.Control.L.xRes = m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_1080i;
                            SGAdapt.displaysManagerInfo.mode.Control.L.yRes = m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_1080i;
                            // Sets the 1080i rate even if the adapter is currently at the 1080p
                            // rate.
                            SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i;
                        }
                        else
                        {
                            SGAdapt.displaysManagerInfo.mode.Control.L.xRes = m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_1080i;
                            SGAdapt.displaysManagerInfo.mode.Control.L.yRes = m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i;
                            SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i;
                        }
                    }
                    break;
                case ResolutionLayer.ResModes.MODE720P:
                    {
                        if (bOptimzied)
                        {
                            SGAdapt.displaysManagerInfo.mode.Control.L.xRes = m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_720p;
                            SGAdapt.displaysManagerInfo.mode.Control.L.yRes = m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_720p;
                            SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p;
                        }
                        else
                        {
                            SGAdapt.displaysManagerInfo.mode.Control.L.xRes = m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_720p;
                            SGAdapt.displaysManagerInfo.mode.Control.L.yRes = m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_720p;
                            SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p;
                        }
                    }
                    break;
            }

            // Other modes are ignored, and the return value is false whether or not anything was
            // written.
            return false;
        }
    }
}
