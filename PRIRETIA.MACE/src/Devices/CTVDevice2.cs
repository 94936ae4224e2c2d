/*
 * Presents a TV device as a two-position overscan switch built from its screen size and screen
 * position controls. Index 1 means the picture fills the screen: size at its horizontal and
 * vertical maximum, with position at 0,0. Index 0 restores the default size and centres it within
 * the maximum. Each change goes through a control's Editable slot, becomes Current, and is then
 * written by putting the whole TV aspect to the driver.
 */
using PRIRETIA.ACE.CLI.Aspect;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.MACE.AspectsLayer;

namespace PRIRETIA.MACE.Devices
{
    public class CTVDevice2 : ITVDevice
    {
        //TV Control
        private SDeviceTV2 m_sDeviceTV;

        //Constructor
        public CTVDevice2(SDeviceTV2 deviceTV)
        {
            m_sDeviceTV = deviceTV;
        }

        //check if Overscan control is supported
        public bool isOverscanSupported()
        {
            // Support is read from the overscan control even though the setting itself is applied
            // through the size and position controls.
            return m_sDeviceTV.ScreenAdjustment.Overscan.Current.GetOverscanSupported();
        }

        //get ticks number from overscan control
        public int getOverscanTicks()
        {
            //fixed tick at 2 since there are only 2 modes, on and off.
            return 2;
        }

        //get current overscan index, start from 0
        public int getCurrentOverscan()
        {
            //underscan off and plus overscan off
            if ((m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Current.GetVerCurrent() == m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Current.GetVerMax())
                && (m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Current.GetHorCurrent() == m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Current.GetHorMax())
                && (m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Current.GetHorCurrent() == 0) 
                && (m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Current.GetVerCurrent() == 0))
                return 1;
            else
                return 0;
        }

        //iIndex start from 0
        public bool setCurrentOverscan(int iIndex)
        {
            if (1 <= iIndex)
            {
                m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Editable = m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Current;
                // Position is zeroed and size maximised, the four values getCurrentOverscan checks
                // before it reports 1.
                m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Editable.Set(0, 0);
                m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Current = m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Editable;

                m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable = m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Current;
                m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable.Set(m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable.GetHorMax(), m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable.GetVerMax());
                m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Current = m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable;
                //call set to write it in the driver
                m_sDeviceTV.iAspect.Put(m_sDeviceTV);
            }
            else if(iIndex == 0)
            {
                m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Editable = m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Current;
                // Centres the default-size picture: each offset is half the gap between maximum
                // and default size, so a maximum of 100 and a default of 90 gives 5.
                m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Editable.Set((m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable.GetHorMax() - m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Default.GetHorCurrent()) / 2,
                                                                            (m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable.GetVerMax() - m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Default.GetVerCurrent()) / 2);
                m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Current = m_sDeviceTV.ScreenAdjustment.ScreenPositionCtrl.Editable;

                m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable = m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Current;
                // Size goes back to the control's Default values, not to any size set earlier.
                m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable.Set(m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Default.GetHorCurrent(), m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Default.GetVerCurrent());
                m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Current = m_sDeviceTV.ScreenAdjustment.ScreenSizeCtrl.Editable;

                //call set to write it in the driver
                m_sDeviceTV.iAspect.Put(m_sDeviceTV);
            }
            // Returns true on every path.
            return true;
        }
    }
}
