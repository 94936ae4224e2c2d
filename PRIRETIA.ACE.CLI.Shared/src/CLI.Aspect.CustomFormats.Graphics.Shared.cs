using System;
using PRIRETIA.ACE.CLI.Foundation;

namespace PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared
{
	/// <summary>
	/// A custom format: a mode of modeWidth x modeHeight at refreshRate shown inside the base mode
	/// of baseModeWidth x baseModeHeight (720p or 1080i/p)
	/// </summary>
	[Serializable]
	public struct DisplayCustomizedMode
	{
		public uint baseModeWidth;
		public uint baseModeHeight;
		public uint modeWidth;
		public uint modeHeight;
		public uint refreshRate;
	}

	/// <summary>
	/// The custom formats of a device. AddFormat builds a new list, so a copy of this value never
	/// shares its formats with another (L = T; L.AddFormat(m); T = L).
	/// </summary>
	[Serializable]
	public struct DisplayCustomizedModeList
	{
		private DisplayCustomizedMode[] m_Formats;

		public int Count
		{
			get { return (null == m_Formats) ? 0 : m_Formats.Length; }
		}

		public DisplayCustomizedMode GetFormatAt(int index)
		{
			return m_Formats[index];
		}

		public void AddFormat(DisplayCustomizedMode mode)
		{
			DisplayCustomizedMode[] formats = new DisplayCustomizedMode[Count + 1];
			if (null != m_Formats)
				m_Formats.CopyTo(formats, 0);
			formats[Count] = mode;
			m_Formats = formats;
		}
	}

	/// <summary>
	/// The custom format list as C, T and L; the newer devices read it as Current, which is T.
	/// </summary>
	[Serializable]
	public class SPropertySetting_DisplayCustomizedModeList : SPropertySetting<DisplayCustomizedModeList>
	{
		public DisplayCustomizedModeList Current
		{
			get { return T; }
		}
	}

	/// <summary>
	/// The custom formats of a CV or DFP device and the sizes and rates of its base modes.
	/// A CV device shows the base modes shrunk to the CV optimized sizes; custom formats must be
	/// at least MIN_WIDTH x MIN_HEIGHT of their base mode.
	/// </summary>
	[Serializable]
	public class SCustomFormats
	{
		public SPropertySetting_DisplayCustomizedModeList Control = new SPropertySetting_DisplayCustomizedModeList();

		/// <summary>
		/// the device takes custom formats (DFP), one can be added now, and at most this many
		/// </summary>
		public bool Supported;
		public bool Available;
		public bool AddModeAvailable;
		public int	MAX_ALLOWED_CUSTOMIZED_MODES;

		public int	MIN_WIDTH_720p;
		public int	MIN_HEIGHT_720p;
		public int	MIN_WIDTH_1080i;
		public int	MIN_HEIGHT_1080i;

		public int	VALID_BASE_MODE_WIDTH_720p;
		public int	VALID_BASE_MODE_HEIGHT_720p;
		public int	VALID_BASE_MODE_WIDTH_1080i;
		public int	VALID_BASE_MODE_HEIGHT_1080i;
		public int	VALID_BASE_MODE_WIDTH_1080p;
		public int	VALID_BASE_MODE_HEIGHT_1080p;

		public int	VALID_CV_OPTIMIZED_MODE_WIDTH_720p;
		public int	VALID_CV_OPTIMIZED_MODE_HEIGHT_720p;
		public int	VALID_CV_OPTIMIZED_MODE_WIDTH_1080i;
		public int	VALID_CV_OPTIMIZED_MODE_HEIGHT_1080i;

		public int	VALID_REFRESH_RATE_720p;
		public int	VALID_REFRESH_RATE_1080i;
		public int	VALID_REFRESH_RATE_1080p;

		/// <summary>
		/// the wizard's names of the 720p and 1080i rates: one value with VALID_REFRESH_RATE_720p
		/// and _1080i (both are compared with the rate of the same base mode)
		/// </summary>
		public int VALID_REFRESH_RATE_720p60
		{
			get { return VALID_REFRESH_RATE_720p; }
		}

		public int VALID_REFRESH_RATE_1080i30
		{
			get { return VALID_REFRESH_RATE_1080i; }
		}
	}
}
