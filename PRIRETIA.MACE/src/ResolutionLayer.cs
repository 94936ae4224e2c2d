using System;
using System.Windows.Forms;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceDFP.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceDFP2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared;
using PRIRETIA.MACE.Devices;

namespace PRIRETIA.MACE
{
	/// <summary>
	/// Resolution Layer: HDTV modes of the active CV (or else DFP) display and the overscan of the
	/// active TV display, all of the primary adapter. Without such a display each query answers
	/// "none": not supported, MODEUNKNOWN, 0 ticks, optimized 2.
	/// </summary>
	public class ResolutionLayer : BaseLayer, IObserveCasteValueUpdated
	{
		/// <summary>
		/// the modes as numbered in the requests
		/// </summary>
		public enum ResModes
		{
			MODE480P	= 0,
			MODE720P	= 1,
			MODE1080I	= 2,
			MODE1080P	= 3,
			MODEUNKNOWN	= 4
		}

		/// <summary>
		/// the size and refresh rate of a mode
		/// </summary>
		public class Resolution
		{
			public int width;
			public int height;
			public int refreshRate;

			public Resolution(int width, int height, int refreshRate)
			{
				this.width			= width;
				this.height			= height;
				this.refreshRate	= refreshRate;
			}
		}

		// member variables
		private DisplayLayer		m_Display;
		private bool				m_bIsDirty;
		private SGraphicsAdapter	m_GraphicAdapt;
		private ICVDevice			m_CVDevice;
		private IDFPDevice			m_DFPDevice;
		private ITVDevice			m_TVDevice;
		/// <summary>
		/// the mode before the first SetMode that is not yet reverted
		/// </summary>
		private MODEINFO			m_RevertMode;
		private NotifyCaste			notifyCasteValueUpdated;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bRuntime">set to true once the Runtime is connected</param>
		/// <param name="display">says which display is active</param>
		/// <param name="textBox">the window's text box; the layer writes nothing to it</param>
		public ResolutionLayer(ref bool bRuntime, DisplayLayer display, RichTextBox textBox) : base(ref bRuntime)
		{
			m_Display	= display;
			m_bIsDirty	= false;

			if (bRuntime)
			{
				notifyCasteValueUpdated = new NotifyCaste(new CasteValueUpdated(this).NotifyCasteValueUpdated);
				m_SGraphicCaste.iCaste.CasteValueUpdated += notifyCasteValueUpdated;

				Refresh();
			}
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~ResolutionLayer()
		{
			Disconnect();
		}

		/// <summary>
		/// disconnect from caste
		/// </summary>
		public void Disconnect()
		{
			if (m_SGraphicCaste != null)
			{
				m_SGraphicCaste.iCaste.CasteValueUpdated -= notifyCasteValueUpdated;
			}

			notifyCasteValueUpdated = null;
		}

		#region refresh

		/// <summary>
		/// takes the primary adapter and wraps the device aspect of each active CV, DFP and TV
		/// display that is enabled
		/// </summary>
		protected void Refresh()
		{
			IGraphicsCaste iCaste = m_SGraphicCaste.iCaste as IGraphicsCaste;
			SGraphicsAdapter adapter = iCaste.GetSAdapter(iCaste.GetPrimary()) as SGraphicsAdapter;
			ICVDevice cvDevice = null;
			IDFPDevice dfpDevice = null;
			ITVDevice tvDevice = null;

			// the types of the active controller's displays, then the mapped display of each type
			int iActive = m_Display.getDispStatus();
			MAPPINGINFO mapping = adapter.displaysManagerInfo.mapping.Control.C;

			foreach (DISPLAYINFO di in adapter.displaysManagerInfo.availableDisplays)
			{
				if (!mapping.firstController.Contains(di.displayIndex) && !mapping.secondController.Contains(di.displayIndex))
				{
					continue;
				}

				string szIndex = "." + di.displayIndex.ToString();
				if (DISPLAYTYPE.CV == di.displayShowType && 0 != (iActive & DisplayLayer.CV) && null == cvDevice)
				{
					SAspect sAspect = adapter.iAdapter.GetSAspect("DeviceCV" + szIndex);
					ICVDevice device = (sAspect is SDeviceCV) ? new CVDevice1(sAspect as SDeviceCV) : null;
					sAspect = adapter.iAdapter.GetSAspect("DeviceCV2" + szIndex);
					device = (sAspect is SDeviceCV2) ? new CVDevice2(sAspect as SDeviceCV2) : device;
					cvDevice = (null != device && device.isDeviceEnabled()) ? device : null;
				}
				else if (DISPLAYTYPE.DFP == di.displayShowType && 0 != (iActive & DisplayLayer.DFP) && null == dfpDevice)
				{
					SAspect sAspect = adapter.iAdapter.GetSAspect("DeviceDFP" + szIndex);
					IDFPDevice device = (sAspect is SDeviceDFP) ? new CDFPDevice1(sAspect as SDeviceDFP) : null;
					sAspect = adapter.iAdapter.GetSAspect("DeviceDFP2" + szIndex);
					device = (sAspect is SDeviceDFP2) ? new CDFPDevice2(sAspect as SDeviceDFP2) : device;
					dfpDevice = (null != device && device.isDeviceEnabled()) ? device : null;
				}
				else if (DISPLAYTYPE.TV == di.displayShowType && 0 != (iActive & DisplayLayer.TV) && null == tvDevice)
				{
					SAspect sAspect = adapter.iAdapter.GetSAspect("DeviceTV" + szIndex);
					tvDevice = (sAspect is SDeviceTV) ? new CTVDevice1(sAspect as SDeviceTV) : null;
					sAspect = adapter.iAdapter.GetSAspect("DeviceTV2" + szIndex);
					tvDevice = (sAspect is SDeviceTV2) ? new CTVDevice2(sAspect as SDeviceTV2) : tvDevice;
				}
			}

			m_GraphicAdapt	= adapter;
			m_CVDevice		= cvDevice;
			m_DFPDevice		= dfpDevice;
			m_TVDevice		= tvDevice;
		}

		/// <summary>
		/// a caste value has been updated: take the newer adapter and devices
		/// </summary>
		public void NotifyeeCasteValueUpdated(SCaste newSCaste)
		{
			if (newSCaste.isNewerThan(m_SGraphicCaste))
			{
				m_SGraphicCaste = newSCaste as SGraphicsCaste;
				Refresh();
			}
		}

		#endregion

		#region modes

		public bool IsModeSupported(ResModes mode)
		{
			bool b480p = false, b720p = false, b1080i = false, b1080p = false;

			if (null != m_CVDevice)
			{
				m_CVDevice.getAvailFormats(ref b480p, ref b720p, ref b1080i);
			}
			else if (null != m_DFPDevice)
			{
				m_DFPDevice.getAvailFormats(ref b480p, ref b720p, ref b1080i, ref b1080p, m_GraphicAdapt);
			}

			switch (mode)
			{
				case ResModes.MODE480P:		return b480p;
				case ResModes.MODE720P:		return b720p;
				case ResModes.MODE1080I:	return b1080i;
				case ResModes.MODE1080P:	return b1080p;
			}
			return false;
		}

		public ResModes CurrentMode()
		{
			if (null != m_CVDevice)
			{
				return m_CVDevice.getCurrentMode(m_GraphicAdapt);
			}
			if (null != m_DFPDevice)
			{
				return m_DFPDevice.getCurrentMode(m_GraphicAdapt);
			}
			return ResModes.MODEUNKNOWN;
		}

		/// <summary>
		/// sets the adapter's mode to the mode's size and rate (its optimized variant if
		/// bOptimized), enabling the format on the device first if needed, and applies it
		/// </summary>
		/// <returns>false if there is no device or the device can't take the mode</returns>
		public bool SetMode(ResModes mode, bool bOptimized)
		{
			if (null == m_CVDevice && null == m_DFPDevice)
			{
				return false;
			}

			MODEINFO current = m_GraphicAdapt.displaysManagerInfo.mode.Control.C;

			if (!IsModeSupported(mode) && !((null != m_CVDevice) ? m_CVDevice.EnableMode(mode) : m_DFPDevice.EnableMode(mode)))
			{
				return false;
			}

			Resolution res = (null != m_CVDevice) ? m_CVDevice.getResolution(mode) : m_DFPDevice.getResolution(mode);
			if (null == res)
			{
				return false;
			}

			MODEINFO modeL = m_GraphicAdapt.displaysManagerInfo.mode.Control.L;
			modeL.xRes			= res.width;
			modeL.yRes			= res.height;
			modeL.refreshRate	= res.refreshRate;
			if (bOptimized)
			{
				if (null != m_CVDevice)
				{
					m_CVDevice.setOptimized(mode, true, m_GraphicAdapt);
				}
				else
				{
					m_DFPDevice.setOptimized(mode, true, m_GraphicAdapt);
				}
			}

			if (!m_bIsDirty)
			{
				m_RevertMode = current;
			}
			m_bIsDirty = true;
			ApplyMode();
			return true;
		}

		/// <summary>
		/// puts back the mode from before the changes that are not yet reverted
		/// </summary>
		public bool RevertMode()
		{
			bool bReverted = m_bIsDirty;
			m_bIsDirty = false;
			if (bReverted)
			{
				m_GraphicAdapt.displaysManagerInfo.mode.Control.L = m_RevertMode;
				ApplyMode();
			}
			return bReverted;
		}

		public bool isDirty()
		{
			return m_bIsDirty;
		}

		/// <summary>
		/// true if the adapter offers the mode's size and rate in its mode list
		/// </summary>
		public bool IsModeListed(ResModes mode)
		{
			Resolution res = (null != m_CVDevice) ? m_CVDevice.getResolution(mode) :
							 (null != m_DFPDevice) ? m_DFPDevice.getResolution(mode) : null;
			if (null == res)
			{
				return false;
			}

			foreach (MODEINFO mi in m_GraphicAdapt.displaysManagerInfo.modeList)
			{
				if (mi.xRes == res.width && mi.yRes == res.height && mi.refreshRate == res.refreshRate)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// switches the mode between its base size and its optimized size, and applies it
		/// </summary>
		public bool SetOptimized(ResModes mode, bool bOptimized)
		{
			if (null != m_CVDevice)
			{
				m_CVDevice.setOptimized(mode, bOptimized, m_GraphicAdapt);
			}
			else if (null != m_DFPDevice)
			{
				m_DFPDevice.setOptimized(mode, bOptimized, m_GraphicAdapt);
			}
			else
			{
				return false;
			}
			ApplyMode();
			return true;
		}

		/// <summary>
		/// 1 base mode, 0 optimized, 2 neither
		/// </summary>
		public int GetOptimized()
		{
			if (null != m_CVDevice)
			{
				return m_CVDevice.getOptimized(m_GraphicAdapt);
			}
			if (null != m_DFPDevice)
			{
				return m_DFPDevice.getOptimized(m_GraphicAdapt);
			}
			return 2;
		}

		/// <summary>
		/// hands the adapter's local mode to the Runtime and applies it
		/// </summary>
		private void ApplyMode()
		{
			m_GraphicAdapt.displaysManagerInfo.mode.Control.T = m_GraphicAdapt.displaysManagerInfo.mode.Control.L;
			m_GraphicAdapt.iAdapter.Put(m_GraphicAdapt);
			m_SGraphicCaste.iComponent.Apply(true, false);
		}

		#endregion

		#region overscan

		public bool IsOverscanSupported()
		{
			return (null != m_TVDevice) && m_TVDevice.isOverscanSupported();
		}

		public int GetOverscanTicks()
		{
			return (null != m_TVDevice) ? m_TVDevice.getOverscanTicks() : 0;
		}

		public int GetCurOverscan()
		{
			return (null != m_TVDevice) ? m_TVDevice.getCurrentOverscan() : 0;
		}

		/// <summary>
		/// sets the overscan tick, kept within 0 to ticks - 1
		/// </summary>
		public bool SetCurOverscan(int iTick)
		{
			if (null == m_TVDevice)
			{
				return false;
			}
			return m_TVDevice.setCurrentOverscan(Math.Max(0, Math.Min(iTick, m_TVDevice.getOverscanTicks() - 1)));
		}

		#endregion
	}
}
