/*
 * Adapts a digital flat panel device aspect to the IDFPDevice interface. It translates between
 * resolution modes and two things in the aspect: the troubleshoot force flags and the custom
 * formats. Mode detection first compares the adapter's current display mode with the 720p, 1080i
 * and 1080p base-mode constants held by the custom formats. It then compares that mode with each
 * custom format's own resulting width, height and refresh rate. EnableMode writes force flags and
 * puts the whole aspect to the driver only when they change, while setOptimized only edits the
 * adapter's Editable display mode.
 */
using System;
using PRIRETIA.ACE.CLI.Aspect.DeviceDFP2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using System.Collections;
using PRIRETIA.ACE.DEM.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.MACE.AspectsLayer;
namespace PRIRETIA.MACE.Devices
{
    /// <summary>
    /// Holds only the device aspect given at construction; the graphics adapter is passed into each
    /// call that needs display mode data rather than being stored.
    /// </summary>
    public class CDFPDevice2 : IDFPDevice
    {
        //DeviceDFP aspect
        private SDeviceDFP2 m_sDeviceDFP;

        //Constructor, initialize deviceDFP aspect
        public CDFPDevice2(SDeviceDFP2 devicedfp)
        {
            // Stored as given; every method below dereferences it on each call.
            m_sDeviceDFP = devicedfp;            
        }

        public bool isDeviceEnabled()
        {
            // True only when the display state equals Enabled; any other state value reads as
            // disabled.
            return (m_sDeviceDFP.DeviceInfo.DisplayState == DeviceProperty2State.Enabled);            
        }

        public bool getAvailFormats(ref bool b480p, ref bool b720p, ref bool b1080i, ref bool b1080p, SGraphicsAdapter SGAdapt)
        {
            // 480p is judged from the adapter's mode list, while 720p and both 1080 formats come
            // from the troubleshoot force flags instead.
            ArrayList modeList = SGAdapt.displaysManagerInfo.modeList;

            foreach (MODEINFO m in modeList)
            {
                if ((m.yRes == 480) && (m.xRes == 640) && (m.refreshRate == 60))
                {
                    // Only ever set to true: if no 640x480 entry at 60 Hz is found, the caller's
                    // value is left exactly as passed in.
                    b480p = true;                    
                }
            }            

            TroubleShoot tshoot = m_sDeviceDFP.TroubleShootControls.Control.Current;
            // These three are overwritten on every call with the current force settings, unlike
            // b480p.
            b720p = tshoot.GetForce720TroubleShoot();
            b1080i = tshoot.GetForce1080TroubleShoot();            
            b1080p = tshoot.GetForce1080pTroubleShoot();            
            // Always returns true; there is no failure path.
            return true;
        }

        //Get current resolution mode
        public ResolutionLayer.ResModes getCurrentMode(SGraphicsAdapter SGAdapt)
        {
            // Stays MODEUNKNOWN when neither a base mode nor any custom format matches; MODE480P
            // is never produced by this method.
            ResolutionLayer.ResModes mode = ResolutionLayer.ResModes.MODEUNKNOWN;            

            MODEINFO stMode = SGAdapt.displaysManagerInfo.mode.Control.Current;            

            // Base modes are tested in the order 1080i, 1080p, 720p, so if two sets of constants
            // were equal the earlier one would win.
            if ((stMode.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i)
                && (stMode.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i)
                && (stMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i))
            {
                mode = ResolutionLayer.ResModes.MODE1080I;
            }
            else if ((stMode.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p)
                && (stMode.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p)
                && (stMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p))
            {
                mode = ResolutionLayer.ResModes.MODE1080P;
            }
            else if ((stMode.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p)
                && (stMode.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p)
                && (stMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p))
            {
                mode = ResolutionLayer.ResModes.MODE720P;
            }
			else
			{
				// The current mode is not a base mode, so look for a custom format whose resulting
				// width, height and refresh rate equal it, then classify it by the base mode it
				// was built on.
				int uiNumAvailableCustomModes = m_sDeviceDFP.CustomFormats.Control.Current.Count;
				for (int ii = 0; ii < uiNumAvailableCustomModes; ++ii)
				{
					DisplayCustomizedMode dcmMode = m_sDeviceDFP.CustomFormats.Control.Current.GetFormatAt(ii);
					// The loop does not break on a match, so with several matching formats the
					// last one that fits a base mode decides; the custom format's own refresh rate
					// is compared with the base refresh constant.
					if ((dcmMode.modeHeight == stMode.yRes)
						&& (dcmMode.modeWidth == stMode.xRes)
						&& (dcmMode.refreshRate == stMode.refreshRate))
					{
						//Set the current resolution mode appropriately.
						if ((dcmMode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i)
							&& (dcmMode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i)
							&& (dcmMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i))
						{
							mode = ResolutionLayer.ResModes.MODE1080I;
						}
						else if ((dcmMode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p)
							&& (dcmMode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p)
							&& (dcmMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p))
						{
							mode = ResolutionLayer.ResModes.MODE1080P;
						}
						else if ((dcmMode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p)
							&& (dcmMode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p)
							&& (dcmMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p))
						{
							mode = ResolutionLayer.ResModes.MODE720P;
						}
					}
				}
			}
			return mode;
        }

        public bool EnableMode(ResolutionLayer.ResModes mode)
        {
            // The three local flags start from the current settings, so enabling one mode leaves
            // the other two force flags as they were instead of clearing them.
            TroubleShoot stTroubleShoot = m_sDeviceDFP.TroubleShootControls.Control.Current;            
            
            bool force720film = stTroubleShoot.GetForce720TroubleShoot();
            bool force1080i = stTroubleShoot.GetForce1080TroubleShoot();
            bool force1080p = stTroubleShoot.GetForce1080pTroubleShoot();

            switch (mode)
            {
                case ResolutionLayer.ResModes.MODE720P:
                    {
                        // A mode whose force option is not enabled is refused before anything is
                        // edited.
                        if (!stTroubleShoot.GetForce720TroubleShootEnabled())
                        {
                            return false;
                        }
                        
                        force720film = true;

                        break;
                    }

                case ResolutionLayer.ResModes.MODE1080I:
                    {
                        if (!stTroubleShoot.GetForce1080TroubleShootEnabled())
                        {
                            return false;
                        }                        

                        force1080i = true;
                        break;
                    }

                case ResolutionLayer.ResModes.MODE1080P:
                    {
                        if (!stTroubleShoot.GetForce1080pTroubleShootEnabled())
                        {
                            return false;
                        }
                        force1080p = true;
                        break;
                    }
                // MODE480P, MODEUNKNOWN and any other value are rejected without touching the
                // settings.
                default:
                    return false;
            }

            //Now get the editable controls from the current settings.
            m_sDeviceDFP.TroubleShootControls.Control.Editable = m_sDeviceDFP.TroubleShootControls.Control.Current;

            //Now write the new settings to the ediable controls.
            m_sDeviceDFP.TroubleShootControls.Control.Editable.Set(force720film, force1080i, force1080p);

            //Check if the actually changed and upldate appropriately
            if (!m_sDeviceDFP.TroubleShootControls.Control.Editable.Equals(m_sDeviceDFP.TroubleShootControls.Control.Current))
            {
                //They changed, so set Current to Editable
                m_sDeviceDFP.TroubleShootControls.Control.Current = m_sDeviceDFP.TroubleShootControls.Control.Editable;
                //Set the aspect to the driver.
                m_sDeviceDFP.iAspect.Put(m_sDeviceDFP);
            }

            // True means the requested flag is now set, whether or not a driver write was needed.
            return true;
        }
        
        public ResolutionLayer.Resolution getResolution(ResolutionLayer.ResModes mode)
        {
            // MODEUNKNOWN returns null at once; any other mode the switch does not handle also
            // yields null.
            if (mode == ResolutionLayer.ResModes.MODEUNKNOWN)
                return null;
            ResolutionLayer.Resolution tempRes = null;

            switch (mode)
            {
                case ResolutionLayer.ResModes.MODE480P:
                    {
                        // 480p is fixed at 640x480 and 60 Hz, the same values getAvailFormats
                        // looks for in the mode list.
                        tempRes = new ResolutionLayer.Resolution(640, 480, 60);
                        break;
                    }
                case ResolutionLayer.ResModes.MODE720P:
                    {
                        // Arguments are width, height and refresh rate, taken from the same base
                        // constants that getCurrentMode matches against.
                        tempRes = new ResolutionLayer.Resolution(m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p,
                            m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p,
                            m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p);
                        break;
                    }
                case ResolutionLayer.ResModes.MODE1080I:
                    {
                        tempRes = new ResolutionLayer.Resolution(m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i,
                            m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i,
                            m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i);
                        break;
                    }
                case ResolutionLayer.ResModes.MODE1080P:
                    {
                        tempRes = new ResolutionLayer.Resolution(m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p,
                            m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p,
                            m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p);
                        break;
                    }
            }
            return tempRes;

        }
        //0 - unoptimized
        //1 - optimzied
        //2 - cannot optimze
        public int getOptimized(SGraphicsAdapter SGAdapt)
        {
            //Can not optimize at all.
            if ((!m_sDeviceDFP.CustomFormats.Supported) || (!m_sDeviceDFP.CustomFormats.Available))
            {
                // Returned before the adapter is read, so this result does not depend on the
                // current mode.
                return 2;
            }
            
            //Acquire mode information.
            MODEINFO stCurrentMode = SGAdapt.displaysManagerInfo.mode.Control.Current;            

            //Check if display is optimized.
            if ((stCurrentMode.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i)
                && (stCurrentMode.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i)
                && (stCurrentMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i))
            {
                // A current mode equal to any of the three base modes returns 1; the order of the
                // tests only matters if constants coincide.
                return 1;
            }
            else if ((stCurrentMode.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p)
                && (stCurrentMode.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p)
                && (stCurrentMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p))
            {
                return 1;
            }
            else if ((stCurrentMode.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p)
                && (stCurrentMode.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p)
                && (stCurrentMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p))
            {
                return 1;
            }

            //Mode is not optimized in this case.
            int uiNumAvailableCustomModes = m_sDeviceDFP.CustomFormats.Control.Current.Count;
            // Returns 0 as soon as the first custom format matches the current mode in width,
            // height and refresh rate together.
            for (int ii = 0; ii < uiNumAvailableCustomModes; ++ii)
            {
                DisplayCustomizedMode dcmMode = m_sDeviceDFP.CustomFormats.Control.Current.GetFormatAt(ii);
                if ((dcmMode.modeHeight == stCurrentMode.yRes)
                    && (dcmMode.modeWidth == stCurrentMode.xRes)
                    && (dcmMode.refreshRate == stCurrentMode.refreshRate))
                {
                    return 0;
                }
            }

            // A mode that matches neither a base mode nor a custom format also returns 2, the same
            // value as unsupported custom formats.
            return 2;
        }

        /***
         * This function is intended to be used only if
         * getOptimized returns 0. Other wise
         * behaivor is undefined
         * ***/
        public bool setOptimized(ResolutionLayer.ResModes mode, bool bOptimzied, SGraphicsAdapter SGAdapt)
        {
            // True selects the custom format built on the requested base mode, and false selects
            // the base mode itself; either way only the adapter's Editable mode is written,
            // Current is not assigned, and nothing is put to the driver here.
            if (bOptimzied)
            {                
                // The mode test sits inside the loop, so for MODE480P or MODEUNKNOWN every format
                // is visited and nothing is written.
                for (int ii = 0; ii < m_sDeviceDFP.CustomFormats.Control.Current.Count; ++ii)
                {
                    DisplayCustomizedMode dcmMode = m_sDeviceDFP.CustomFormats.Control.Current.GetFormatAt(ii);

                    //Setup for 1080i
                    if (mode == ResolutionLayer.ResModes.MODE1080I)
                    {
                        if ((dcmMode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i)
                                && (dcmMode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i)
                                && (dcmMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i))
                        {
                            //Insert the display mode 
                            SGAdapt.displaysManagerInfo.mode.Control.Editable.xRes = (int)dcmMode.modeWidth;
                            SGAdapt.displaysManagerInfo.mode.Control.Editable.yRes = (int)dcmMode.modeHeight;
                            SGAdapt.displaysManagerInfo.mode.Control.Editable.refreshRate = (int)dcmMode.refreshRate;
                            // Stops at the first custom format built on this base, so later
                            // matching formats are ignored; if none match, Editable keeps its
                            // earlier values.
                            break;
                        }
                    }//Setup for 1080p
                    else if (mode == ResolutionLayer.ResModes.MODE1080P)
                    {
                        if ((dcmMode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p)
                                && (dcmMode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p)
                                && (dcmMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p))
                        {
                            //Insert the display mode 
                            SGAdapt.displaysManagerInfo.mode.Control.Editable.xRes = (int)dcmMode.modeWidth;
                            SGAdapt.displaysManagerInfo.mode.Control.Editable.yRes = (int)dcmMode.modeHeight;
                            SGAdapt.displaysManagerInfo.mode.Control.Editable.refreshRate = (int)dcmMode.refreshRate;
                            break;
                        }
                    }
                    else if (mode == ResolutionLayer.ResModes.MODE720P)
                    {
                        //Setup for 720p
                        if ((dcmMode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p)
                            && (dcmMode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p)
                            && (dcmMode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p))
                        {
                            //Insert the display mode 
                            SGAdapt.displaysManagerInfo.mode.Control.Editable.xRes = (int)dcmMode.modeWidth;
                            SGAdapt.displaysManagerInfo.mode.Control.Editable.yRes = (int)dcmMode.modeHeight;
                            SGAdapt.displaysManagerInfo.mode.Control.Editable.refreshRate = (int)dcmMode.refreshRate;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Writes the base constants back in place of any custom format; other modes fall
                // through with no change.
                if (mode == ResolutionLayer.ResModes.MODE1080I)
                {
                    SGAdapt.displaysManagerInfo.mode.Control.Editable.xRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i;
                    SGAdapt.displaysManagerInfo.mode.Control.Editable.yRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i;
                    SGAdapt.displaysManagerInfo.mode.Control.Editable.refreshRate = m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i;
                }
                else if (mode == ResolutionLayer.ResModes.MODE1080P)
                {
                    SGAdapt.displaysManagerInfo.mode.Control.Editable.xRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p;
                    SGAdapt.displaysManagerInfo.mode.Control.Editable.yRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p;
                    SGAdapt.displaysManagerInfo.mode.Control.Editable.refreshRate = m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p;
                }
                else if (mode == ResolutionLayer.ResModes.MODE720P)
                {
                    SGAdapt.displaysManagerInfo.mode.Control.Editable.xRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p;
                    SGAdapt.displaysManagerInfo.mode.Control.Editable.yRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p;
                    SGAdapt.displaysManagerInfo.mode.Control.Editable.refreshRate = m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p;
                }
            }
            // Always true, even when no custom format matched or the mode was not handled.
            return true;
        }        
    }

}
