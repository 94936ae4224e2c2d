using System;
using System.Linq;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.DEM.Graphics.DisplaysManager.Shared;
using System.Windows.Forms;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;
using PRIRETIA.MACE.Layers;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;

namespace PRIRETIA.MACE.Devices
{
    /// <summary>
    /// Implements the ICVDevice interface
    /// for a DeviceCV Version 1 device
    /// </summary>
    public class CVDevice1 : ICVDevice
    {
        /// <summary>
        /// Every method reads through this device object, so it must be set before any call; the
        /// constructor stores it as given.
        /// </summary>
        private SDeviceCV m_sDeviceCV = null;

        /// <summary>
        /// Constructor
        /// depending upon which physical CV device we're creating
        /// </summary>
        public CVDevice1( SDeviceCV devicecv )
        {
            // No copy is made, so changes made here and by other holders of the same object are
            // shared.
            m_sDeviceCV = devicecv;
        }

        /// <summary>
        /// Only the Enabled state counts as on; any other display state reports false.
        /// </summary>
        public bool isDeviceEnabled()
        {
            return m_sDeviceCV.DeviceInfo.DisplayState == DevicePropertyState.Enabled;
        }

        /// <summary>
        /// Always returns true; the three flags come from the custom set when custom settings are
        /// in use, otherwise from the dongle set.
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
            // Only the current (C) mode is read; pending changes in the L mode do not affect the
            // result.
            MODEINFO currentMode = SGAdapt.displaysManagerInfo.mode.Control.C;
            
            // 480p is a fixed 640x480 at 60 and is tested first, so it wins even if a custom
            // constant happens to equal it.
            if( currentMode.xRes == 640 && currentMode.yRes == 480 && currentMode.refreshRate == 60 )
            {
                return ResolutionLayer.ResModes.MODE480P;
            }
            else if( currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_1080i 
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i 
                && ( currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i || currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080p ) )
            {
                return ResolutionLayer.ResModes.MODE1080I;
            }
            else if( currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_1080i 
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_1080i 
                && ( currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i || currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080p ) )
            {
                return ResolutionLayer.ResModes.MODE1080I;
            }
            else if( currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_720p 
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_720p 
                && currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p )
            {
                return ResolutionLayer.ResModes.MODE720P;
            }
            else if( currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_720p 
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_720p 
                && currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p )
            {
                return ResolutionLayer.ResModes.MODE720P;
            }

            // Any size or refresh rate not listed above, including a right size at the wrong rate,
            // gives MODEUNKNOWN.
            return ResolutionLayer.ResModes.MODEUNKNOWN;
        }

        /// <summary>
        /// Only ever turns a format flag on; flags already set stay set, so enabling 720p while
        /// 1080i is on leaves both on.
        /// </summary>
        public bool EnableMode( ResolutionLayer.ResModes mode )
        {
            // An unhandled mode puts the custom-settings switch back to this value.
            bool bUseCustomSettings = m_sDeviceCV.Formats.UseCustomSettings.Control.T;

            //check if we're using custom settings
            //if not, set the appropriate values controls
            //to match the dongle...
            if( !m_sDeviceCV.Formats.UseCustomSettings.Control.T )
            {
                //copy the true UseCustomSettings value to the L value control 
                //first then change the L values, then copy back to the true value control settings
                m_sDeviceCV.Formats.UseCustomSettings.Control.L = m_sDeviceCV.Formats.UseCustomSettings.Control.T;
                // Switching to custom settings here means the custom flags are used from now on
                // instead of the dongle flags.
                m_sDeviceCV.Formats.UseCustomSettings.Control.L = true;
            
                //copy the custom true values to the L control
                //then change the L values and copy back to the custom true value control settings
                m_sDeviceCV.Formats.UseCustomSettings.Control.T = m_sDeviceCV.Formats.UseCustomSettings.Control.L;
                // The custom set is seeded from the dongle flags so the formats the dongle already
                // offered stay available after the switch.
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

            // An unknown mode returns false before Put, so the custom flags are not written back,
            // and the switch to custom settings above is undone.
            switch( mode )
            {
                case ResolutionLayer.ResModes.MODE480P :
                    {
                        m_sDeviceCV.Formats.FormatSettings.CustomSettings.L.F_480p = true;
                    }
                    break;
                case ResolutionLayer.ResModes.MODE720P :
                    {
                        m_sDeviceCV.Formats.FormatSettings.CustomSettings.L.F_720p = true;
                    }
                    break;
                case ResolutionLayer.ResModes.MODE1080I :
                    {
                        m_sDeviceCV.Formats.FormatSettings.CustomSettings.L.F_1080i = true;
                    }
                    break;
                default :
                    {
                        m_sDeviceCV.Formats.UseCustomSettings.Control.T = bUseCustomSettings;
                        return false;
                    }
            }

            //apply the changes
            m_sDeviceCV.Formats.FormatSettings.CustomSettings.T = m_sDeviceCV.Formats.FormatSettings.CustomSettings.L;
            // Put writes the whole device object, so every change made above is sent in a single
            // call.
            m_sDeviceCV.iAspect.Put( m_sDeviceCV );

            return true;
        }

        /// <summary>
        /// Always returns the base resolution, never the screen-optimized one; 1080i uses the 1080i
        /// refresh rate, not the 1080p one.
        /// </summary>
        public ResolutionLayer.Resolution getResolution( ResolutionLayer.ResModes mode )
        {
            //If the mode is unknown, fall back
            if( mode == ResolutionLayer.ResModes.MODEUNKNOWN )
            {
                // Callers must handle null; any mode without a case below also yields null.
                return null;
            }

            ResolutionLayer.Resolution res = null;
			
            switch( mode )
            {
                case ResolutionLayer.ResModes.MODE480P :
                    {
                        // Fixed 640x480 at 60, the same values getCurrentMode tests for 480p.
                        res = new ResolutionLayer.Resolution( 640, 480, 60 );
                    }
                    break;
                case ResolutionLayer.ResModes.MODE720P :
                    {
                        res = new ResolutionLayer.Resolution( m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_720p, m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_720p, m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p );
                    }
                    break;
                case ResolutionLayer.ResModes.MODE1080I :
                    {
                        res = new ResolutionLayer.Resolution( m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_1080i, m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i, m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i );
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
        public int getOptimized( SGraphicsAdapter SGAdapt )
        {
            // The same size and rate tests as getCurrentMode, but the result says which variant
            // matched, not which format.
            MODEINFO currentMode = SGAdapt.displaysManagerInfo.mode.Control.C;
            
            // Base sizes are tested before optimized sizes, so if the two ever matched, 1 would be
            // returned.
            if( currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_1080i 
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i 
                && ( currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i || currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080p ) )
            {
                return 1;
            }
            else if( currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_1080i 
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_1080i 
                && ( currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080i || currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_1080p ) )
            {
                return 0;
            }
            else if( currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_WIDTH_720p 
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_BASE_MODE_HEIGHT_720p 
                && currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p )
            {
                return 1;
            }
            else if( currentMode.xRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_720p 
                && currentMode.yRes == m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_720p 
                && currentMode.refreshRate == m_sDeviceCV.CustomFormats.VALID_REFRESH_RATE_720p )
            {
                return 0;
            }

            // 480p never matches any case and always returns 2.
            return 2;
        }

        /// <summary>
        /// Given the graphics adapter object and mode,
        /// we will check if we want to do an optimized setting
        /// for the specified resolution
        /// </summary>
        /// <returns>always false</returns>
        public bool setOptimized( ResolutionLayer.ResModes mode, bool bOptimzied, SGraphicsAdapter SGAdapt )
        {
            // Only the pending L mode of the adapter is changed; nothing is applied here, so the
            // caller must commit the adapter.
            switch( mode )
            {
                case ResolutionLayer.ResModes.MODE1080I :
                    {
                        //if we want to be optimized, set the appropriate values
                        if( bOptimzied )
                        {
                            SGAdapt.displaysManagerInfo.mode.Control.L.xRes = m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_WIDTH_1080i;
                            SGAdapt.displaysManagerInfo.mode.Control.L.yRes = m_sDeviceCV.CustomFormats.VALID_CV_OPTIMIZED_MODE_HEIGHT_1080i;
                            // Always the 1080i refresh rate, even when the current mode is running
                            // at the 1080p rate.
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
                case ResolutionLayer.ResModes.MODE720P :
                    {
                        if( bOptimzied )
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

            // Modes other than 720p and 1080i leave the adapter untouched; the result is false in
            // every case.
            return false;
        }
    }
}
