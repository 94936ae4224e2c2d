/*
 * Holds a DFP snapshot: a value-type record of three forced HDTV formats and whether each force is
 * allowed, kept as a C/T/L setting beside the device's info and custom formats. Set rewrites only
 * the three forces, so the allowed flags keep what the constructor gave them.
 */
using System;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;

namespace PRIRETIA.ACE.CLI.Aspect.DeviceDFP.Graphics.Shared
{
	/// <summary>
	/// The HDTV formats a digital flat panel is forced to take (720p, 1080i, 1080p), and which of
	/// the three forces the device allows
	/// </summary>
	[Serializable]
	public struct TroubleShoot
	{
		/// <summary>
		/// The forced formats, written by the constructor and by Set.
		/// </summary>
		private bool m_bForce720;
		private bool m_bForce1080;
		private bool m_bForce1080p;
		/// <summary>
		/// The allowed flags are written only by the constructor, so a default TroubleShoot has all
		/// six flags false.
		/// </summary>
		private bool m_bForce720Enabled;
		private bool m_bForce1080Enabled;
		private bool m_bForce1080pEnabled;

		public TroubleShoot(bool bForce720, bool bForce1080, bool bForce1080p, bool bForce720Enabled, bool bForce1080Enabled, bool bForce1080pEnabled)
		{
			m_bForce720				= bForce720;
			m_bForce1080			= bForce1080;
			m_bForce1080p			= bForce1080p;
			m_bForce720Enabled		= bForce720Enabled;
			m_bForce1080Enabled		= bForce1080Enabled;
			m_bForce1080pEnabled	= bForce1080pEnabled;
		}

		public bool GetForce720TroubleShoot()
		{
			return m_bForce720;
		}

		public bool GetForce1080TroubleShoot()
		{
			return m_bForce1080;
		}

		public bool GetForce1080pTroubleShoot()
		{
			return m_bForce1080p;
		}

		public bool GetForce720TroubleShootEnabled()
		{
			return m_bForce720Enabled;
		}

		public bool GetForce1080TroubleShootEnabled()
		{
			return m_bForce1080Enabled;
		}

		public bool GetForce1080pTroubleShootEnabled()
		{
			return m_bForce1080pEnabled;
		}

		/// <summary>
		/// Called on Control.L itself, this edits that field in place; called on a copy, it changes
		/// only the copy.
		/// </summary>
		public void Set(bool bForce720, bool bForce1080, bool bForce1080p)
		{
			m_bForce720		= bForce720;
			m_bForce1080	= bForce1080;
			m_bForce1080p	= bForce1080p;
		}
	}

	[Serializable]
	public class STroubleShootControls
	{
		/// <summary>
		/// C, T and L each hold a separate copy of TroubleShoot.
		/// </summary>
		public SPropertySetting<TroubleShoot> Control = new SPropertySetting<TroubleShoot>();
	}

	/// <summary>
	/// Snapshot of the digital flat panel (DFP) device of a display ("DeviceDFP.&lt;display index&gt;")
	/// </summary>
	[Serializable]
	public partial class SDeviceDFP : SAspect
	{
		public SDeviceInfo				DeviceInfo = new SDeviceInfo();
		public STroubleShootControls	TroubleShootControls = new STroubleShootControls();
		public SCustomFormats			CustomFormats = new SCustomFormats();
	}
}
