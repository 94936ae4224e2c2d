/*
 * Exposes a TV device's overscan control as a zero-based index with a tick count, converting
 * between index and raw value by subtracting or adding the control's minimum. A new value goes
 * through the control's Editable slot, becomes Current, and the whole TV aspect is then put to the
 * driver.
 */
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.MACE.AspectsLayer;
using System.Runtime.CompilerServices;
namespace PRIRETIA.MACE.Devices
{
    public class CTVDevice1 : ITVDevice
    {

        //TV Control
        private SDeviceTV m_sDeviceTV;

        //Constructor
        public CTVDevice1(SDeviceTV deviceTV)
        {
            m_sDeviceTV = deviceTV;
        }

        //check if Overscan control is supported
        public bool isOverscanSupported()
        {
            return m_sDeviceTV.ScreenAdjustment.Overscan.Current.GetOverscanSupported();
        }

        //get ticks number from overscan control
        public int getOverscanTicks()
        {
            int iLeft = m_sDeviceTV.ScreenAdjustment.Overscan.Current.GetOverscanMin();
            int iRight = m_sDeviceTV.ScreenAdjustment.Overscan.Current.GetOverscanMax();
          

            // Plus one because both ends count: a range of -5 to 5 gives 11 ticks, indices 0 to
            // 10.
            return iRight - iLeft +1;
        }

        //get current overscan index, start from 0
        public int getCurrentOverscan()
        {
            int iBase = m_sDeviceTV.ScreenAdjustment.Overscan.Current.GetOverscanMin();
            // With a minimum of -5, a raw value of 2 gives index 7.
            return m_sDeviceTV.ScreenAdjustment.Overscan.Current.GetOverscanCurrent() - iBase;
        }

        //iIndex start from 0
        public bool setCurrentOverscan(int iIndex)
        {
            // iIndex is not checked against the tick count; index 7 with a minimum of -5 is
            // written as raw value 2.
            int iBase = m_sDeviceTV.ScreenAdjustment.Overscan.Current.GetOverscanMin();
            m_sDeviceTV.ScreenAdjustment.Overscan.Editable = m_sDeviceTV.ScreenAdjustment.Overscan.Current;
            m_sDeviceTV.ScreenAdjustment.Overscan.Editable.Set(iIndex + iBase);
            m_sDeviceTV.ScreenAdjustment.Overscan.Current = m_sDeviceTV.ScreenAdjustment.Overscan.Editable;

            //call set to write it in the driver
            m_sDeviceTV.iAspect.Put(m_sDeviceTV);
            m_sDeviceTV.iAspect.Preview = true;

            // Returns true on every call.
            return true;
        }
    }
}
