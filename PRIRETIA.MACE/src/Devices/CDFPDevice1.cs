/*
 * Answers display-mode questions for one DFP device by comparing the device record passed to the
 * constructor with a graphics adapter's mode data. The active mode (mode.Control.C) is classified
 * against the device's 720p, 1080i and 1080p base triples of width, height and refresh rate, then
 * against the actual sizes in its custom format list. EnableMode writes through the troubleshoot
 * control. It loads L from T, sets the force flags on L, and stores T and puts the device record
 * through iAspect only when L no longer equals T. setOptimized writes only into the adapter's
 * pending mode (mode.Control.L), and nothing in this class applies that pending mode.
 */
using System;

using CUSC = PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceDFP.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;

using PRIRETIA.ACE.CLI.Foundation;

namespace PRIRETIA.MACE.Devices
{
    public class CDFPDevice1 : IDFPDevice
    {
        
        /// <summary>
        /// The device record that every method reads: display state, troubleshoot force flags, and
        /// the standard and custom format tables.
        /// </summary>
        private SDeviceDFP m_sDeviceDFP = null;

        /// <summary>
        /// Stores the argument without a null check. A null record only surfaces as a
        /// NullReferenceException on the first method call that dereferences it.
        /// </summary>
        public CDFPDevice1 ( SDeviceDFP devicedfp )
        {
            m_sDeviceDFP = devicedfp;
        }

        public bool isDeviceEnabled()
        {
            // True only when DisplayState is exactly enabled; every other state gives false.
            return (m_sDeviceDFP.DeviceInfo.DisplayState == DevicePropertyState.enabled);
        }

        //gets the availability of formats for this device
        public bool getAvailFormats(ref bool b480p, ref bool b720p, ref bool b1080i, ref bool b1080p, CUSC.SGraphicsAdapter SGAdapt)
        {
            // The 480p flag comes from the adapter's mode list, while the other three flags come
            // from the troubleshoot force settings, not from the list. b480p is only ever set to
            // true, so the value the caller passes in is kept when no entry matches.
            System.Collections.ArrayList MList = SGAdapt.displaysManagerInfo.modeList;

            // The foreach casts each ArrayList element to MODEINFO, so an element of another type
            // throws InvalidCastException. Several matching entries simply set the flag to true
            // again.
            foreach ( CUSC.MODEINFO mode in MList )
            {
                if ( ( mode.yRes == 480 ) && ( mode.xRes == 640 ) && ( mode.refreshRate == 60) )
                {
                    b480p = true;
                }
            }


            // Unlike b480p, these three outputs are overwritten every time with the current force
            // flags.
            TroubleShoot troubleshoot =
                m_sDeviceDFP.TroubleShootControls.Control.T;

            b720p   = troubleshoot.GetForce720TroubleShoot();
            b1080i  = troubleshoot.GetForce1080TroubleShoot();
            b1080p  = troubleshoot.GetForce1080pTroubleShoot();

            // Always true; the method has no failure result, only exceptions.
            return true;
        }


        //returns the MODE object that represents the current mode that is set. It could be custom or standard
        public ResolutionLayer.ResModes getCurrentMode(CUSC.SGraphicsAdapter SGAdapt)
        {
            // Default is unknown.
            ResolutionLayer.ResModes mode = ResolutionLayer.ResModes.MODEUNKNOWN;

            // Classifies the mode the adapter currently reports. The standard base triples are
            // tested in the order 1080i, 1080p, 720p, and the first exact match wins without
            // consulting the custom list.
            CUSC.MODEINFO ModeInfo = SGAdapt.displaysManagerInfo.mode.Control.C;

            // Standard formats
            if ((ModeInfo.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i) &&
                (ModeInfo.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i) &&
                (ModeInfo.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i))
            {
                mode = ResolutionLayer.ResModes.MODE1080I;
            }
            else if ((ModeInfo.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p) &&
                     (ModeInfo.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p) &&
                     (ModeInfo.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p))
            {
                mode = ResolutionLayer.ResModes.MODE1080P;
            }
            else if ((ModeInfo.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p) &&
                     (ModeInfo.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p) &&
                     (ModeInfo.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p))
            {
                mode = ResolutionLayer.ResModes.MODE720P;
            }
            else
            {
                // The current mode is not a standard triple, so a custom format is looked for
                // whose actual width, height and rate equal it, and the mode is classified by that
                // format's base size.
                int nCustomModeList = m_sDeviceDFP.CustomFormats.Control.C.Count;

                PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared.DisplayCustomizedMode custommode;

                int i = 0;
                // The loop never breaks, so when several custom formats match the current mode,
                // the last one with a recognised base decides. A matching format whose base is
                // unrecognised leaves any earlier result in place.
                for (i = 0; i < nCustomModeList; i++ )
                {
                    custommode = m_sDeviceDFP.CustomFormats.Control.C.GetFormatAt( i );

                    if ( ( custommode.modeHeight == ModeInfo.yRes ) &&
                        ( custommode.modeWidth == ModeInfo.xRes ) &&
                        ( custommode.refreshRate == ModeInfo.refreshRate ) )
                    {
                        // Custom modes

                        if ( ( custommode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i ) &&
                            ( custommode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i ) &&
                            ( custommode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i ) )
                        {
                            mode = ResolutionLayer.ResModes.MODE1080I;
                        }
                        else if (( custommode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p ) &&
                            ( custommode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p ) &&
                            ( custommode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p ))
                        {
                            mode = ResolutionLayer.ResModes.MODE1080P;
                        }
                        else if (( custommode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p ) &&
                            ( custommode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p ) &&
                            ( custommode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p ))
                        {
                            mode = ResolutionLayer.ResModes.MODE720P;
                        }
                    } // if
                } // for (i = 0; i < nCustomModeList; i++)
            } // End else {

            // MODEUNKNOWN when neither path matched. MODE480P is never returned here, even for
            // 640x480 at 60.
            return mode;
        }



        //sets the mode
        public bool EnableMode( ResolutionLayer.ResModes mode)
        {
            // Get the current state.
            TroubleShoot troubleshoot = m_sDeviceDFP.TroubleShootControls.Control.T;
            // Starts from the current force flags so that enabling one mode leaves the other two
            // as they were. This method only turns flags on and never clears one.
            bool b720p   = troubleshoot.GetForce720TroubleShoot();
            bool b1080i  = troubleshoot.GetForce1080TroubleShoot();
            bool b1080p  = troubleshoot.GetForce1080pTroubleShoot();

            // Turn it on as required.
            switch (mode)
            {
                case ResolutionLayer.ResModes.MODE720P:

                    // A mode whose force option is not enabled is refused with false, and nothing
                    // is written.
                    if (!troubleshoot.GetForce720TroubleShootEnabled())
                    {
                        return false;
                    }

                    b720p   = true;
                    break;

                case ResolutionLayer.ResModes.MODE1080I:

                    if (!troubleshoot.GetForce1080TroubleShootEnabled())
                    {
                        return false;
                    }

                    b1080i  = true;
                    break;

                case ResolutionLayer.ResModes.MODE1080P:
                    if (!troubleshoot.GetForce1080pTroubleShootEnabled())
                    {
                        return false;
                    }

                    b1080p   = true;
                    break;

                // Any other mode, including MODE480P and MODEUNKNOWN, is rejected without any
                // change.
                default:
                    return false;
            }

           
            // L is loaded from T and then given the three flags. The Equals test that follows
            // decides whether T is replaced and the record is put through iAspect.
            m_sDeviceDFP.TroubleShootControls.Control.L = m_sDeviceDFP.TroubleShootControls.Control.T;
            
            m_sDeviceDFP.TroubleShootControls.Control.L.Set(b720p, b1080i, b1080p);
           
            // Did anything change?
            if (! (m_sDeviceDFP.TroubleShootControls.Control.L.Equals(m_sDeviceDFP.TroubleShootControls.Control.T)))
            {
                // It changed, so update the Aspect.
                m_sDeviceDFP.TroubleShootControls.Control.T = m_sDeviceDFP.TroubleShootControls.Control.L;
                // Put receives the whole device record, not just the troubleshoot control.
                m_sDeviceDFP.iAspect.Put( m_sDeviceDFP );
            }

            // True means the request was accepted, whether or not anything was stored.
            return true;
        }

        //get the resolution object for the given mode
        public ResolutionLayer.Resolution getResolution(ResolutionLayer.ResModes mode)
        {
            // MODEUNKNOWN returns null at once. The switch has no default case, so any other
            // unlisted mode also falls through with res still null; callers must handle null.
            if (ResolutionLayer.ResModes.MODEUNKNOWN == mode)
            {
                return null;
            }

            ResolutionLayer.Resolution res = null;
            

            switch (mode)
            {
                case ResolutionLayer.ResModes.MODE480P:
                    // 480p uses the fixed literal triple 640x480 at 60, the same one
                    // getAvailFormats searches for. The other modes take width, height and rate,
                    // in that argument order, from the device's format constants.
                    res = new ResolutionLayer.Resolution(640, 480, 60);
                    break;

                case ResolutionLayer.ResModes.MODE720P:
                    res = new ResolutionLayer.Resolution(
                        m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p,
                        m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p,
                        m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p);
                    break;

                case ResolutionLayer.ResModes.MODE1080I:
                    res = new ResolutionLayer.Resolution(
                        m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i,
                        m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i,
                        m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i);
                    break;

                case ResolutionLayer.ResModes.MODE1080P:
                    res = new ResolutionLayer.Resolution(
                        m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p,
                        m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p,
                        m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p);
                    break;

            } // switch (mode)   


            return res;


        }

        //returns 1 for a standard mode, 0 for an optimized custom mode and 2 otherwise
        public int getOptimized( CUSC.SGraphicsAdapter SGAdapt)
        {
            // Reads the adapter's current mode, the same source getCurrentMode uses.
            CUSC.MODEINFO ModeInfo; 
            ModeInfo = SGAdapt.displaysManagerInfo.mode.Control.C;

            // && binds tighter than ||, so this is three whole triples joined by OR, and any one
            // full match returns 1. Because this test runs first, a custom format whose size
            // equals a standard triple still reports 1.
            if ((ModeInfo.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i) &&
                (ModeInfo.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i) &&
                (ModeInfo.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i) || 


                (ModeInfo.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p ) &&
                (ModeInfo.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p ) &&
                (ModeInfo.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p) || 

                (ModeInfo.xRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p) &&
                (ModeInfo.yRes == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p)  &&
                (ModeInfo.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p))
            {
                return 1;
            }

            // Here any custom format whose actual width, height and rate equal the current mode
            // gives 0, whatever its base mode, unlike the base checks in getCurrentMode. An empty
            // list skips the loop and yields 2.
            int nCustomModeList = m_sDeviceDFP.CustomFormats.Control.C.Count;

            PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared.DisplayCustomizedMode custommode;

            int i = 0;
            for (i = 0; i < nCustomModeList; i++ )
            {
                 custommode = m_sDeviceDFP.CustomFormats.Control.C.GetFormatAt( i );

                 if ( ( custommode.modeHeight == ModeInfo.yRes ) &&
                     ( custommode.modeWidth == ModeInfo.xRes ) &&
                     ( custommode.refreshRate == ModeInfo.refreshRate ) )
                 {
                     return 0;
                }
            }

            return 2;
        }



        //sets/resets the optimize flag for the specified mode
        public bool setOptimized(ResolutionLayer.ResModes mode, bool bOptimzied, CUSC.SGraphicsAdapter SGAdapt )
        {
            // With the flag set, the pending mode receives the actual size and rate of the first
            // custom format whose base triple, including the refresh rate, matches the requested
            // mode. If none matches, or the mode is not 720p, 1080i or 1080p, the pending mode is
            // left untouched.
            if ( bOptimzied )
            {
                int nCustomModeList = m_sDeviceDFP.CustomFormats.Control.C.Count;

                PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared.DisplayCustomizedMode custommode;

                int i = 0;
                for (i = 0; i < nCustomModeList; i++ )
                {
                    custommode = m_sDeviceDFP.CustomFormats.Control.C.GetFormatAt( i );

                    // The mode test is repeated for every entry. For an unsupported mode each
                    // iteration falls through all branches, and the loop simply runs to the end.
                    if ( mode == ResolutionLayer.ResModes.MODE1080I )
                    {
                        if ( custommode.baseModeWidth != m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i ||
                            custommode.baseModeHeight != m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i ||
                            custommode.refreshRate != m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i)
                        {
                            continue;
                        }
                        else
                        {
                            // Each field is cast to int before it is assigned. The break leaves
                            // the for loop after this first match, so later matching formats are
                            // ignored.
                            SGAdapt.displaysManagerInfo.mode.Control.L.xRes = ( int )custommode.modeWidth;
                            SGAdapt.displaysManagerInfo.mode.Control.L.yRes = ( int )custommode.modeHeight;
                            SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = ( int )custommode.refreshRate;
                            break;
                         }
                    }
                    else if ( mode == ResolutionLayer.ResModes.MODE1080P )
                    {
                        if ( custommode.baseModeWidth != m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p ||
                            custommode.baseModeHeight != m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p ||
                            custommode.refreshRate != m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p)
                            {
                                continue;
                            }
                        else
                        {
                            SGAdapt.displaysManagerInfo.mode.Control.L.xRes = ( int )custommode.modeWidth;
                            SGAdapt.displaysManagerInfo.mode.Control.L.yRes = ( int )custommode.modeHeight;
                            SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = ( int )custommode.refreshRate;
                            break;
                        }
                    }
                    else if ( mode == ResolutionLayer.ResModes.MODE720P )
                    {
                        // Tests the same three equalities as the 1080i and 1080p branches, written
                        // as a positive match instead of continue on mismatch.
                        if ( custommode.baseModeWidth == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p &&
                            custommode.baseModeHeight == m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p &&
                            custommode.refreshRate == m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p )
                        {
                            SGAdapt.displaysManagerInfo.mode.Control.L.xRes = ( int )custommode.modeWidth;
                            SGAdapt.displaysManagerInfo.mode.Control.L.yRes = ( int )custommode.modeHeight;
                            SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = ( int )custommode.refreshRate;
                            break;
                        }
                    }
                }
            }
            else
            {
                // With the flag cleared, the mode's standard base triple is written into the
                // pending mode, replacing any custom size. An unsupported mode writes nothing.
                if ( mode == ResolutionLayer.ResModes.MODE1080I )
                {
                    SGAdapt.displaysManagerInfo.mode.Control.L.xRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080i;
                    SGAdapt.displaysManagerInfo.mode.Control.L.yRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080i;
                    SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080i;
                }
                else if ( mode == ResolutionLayer.ResModes.MODE1080P )
                {
                    SGAdapt.displaysManagerInfo.mode.Control.L.xRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_1080p;
                    SGAdapt.displaysManagerInfo.mode.Control.L.yRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_1080p;
                    SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_1080p;
                }
                else if ( mode == ResolutionLayer.ResModes.MODE720P )
                {
                    SGAdapt.displaysManagerInfo.mode.Control.L.xRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_WIDTH_720p;
                    SGAdapt.displaysManagerInfo.mode.Control.L.yRes = m_sDeviceDFP.CustomFormats.VALID_BASE_MODE_HEIGHT_720p;
                    SGAdapt.displaysManagerInfo.mode.Control.L.refreshRate = m_sDeviceDFP.CustomFormats.VALID_REFRESH_RATE_720p;
                }
            }

           // Always true, even when nothing was written. Only the pending mode (Control.L) can
           // change here; the current mode and the device record are not touched.
           return true;
        }
    }
}
