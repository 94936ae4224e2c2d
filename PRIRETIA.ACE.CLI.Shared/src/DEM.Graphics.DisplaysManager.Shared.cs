using System;
using System.Collections;
using PRIRETIA.ACE.DEM.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;

namespace PRIRETIA.ACE.CLI.Caste.Graphics.Shared
{
	/// <summary>
	/// What the displays manager knows of an adapter
	/// </summary>
	[Serializable]
	public partial class DisplaysManagerInfo
	{
		/// <summary>
		/// DISPLAYINFO of every display
		/// </summary>
		public DisplayInfoList	availableDisplays = new DisplayInfoList();
		/// <summary>
		/// MODEINFO of every mode the adapter offers
		/// </summary>
		public ArrayList		modeList = new ArrayList();
		/// <summary>
		/// candidate display sets per controller: ArrayLists of display indexes
		/// </summary>
		public ArrayList		firstControllerList = new ArrayList();
		public ArrayList		secondControllerList = new ArrayList();

		public SProperty_MAPPINGINFO	mapping = new SProperty_MAPPINGINFO();
		public SProperty_MODEINFO		mode = new SProperty_MODEINFO();
	}

	[Serializable]
	public partial class SProperty_MAPPINGINFO
	{
		public SPropertySetting_MAPPINGINFO Control = new SPropertySetting_MAPPINGINFO();
	}

	[Serializable]
	public partial class SProperty_MODEINFO
	{
		public SPropertySetting_MODEINFO Control = new SPropertySetting_MODEINFO();
	}

	/// <summary>
	/// The display mapping as C (current), T (submitted) and L (local). Each assignment stores a
	/// copy, so a caller may copy, edit and write back without touching the other values.
	/// </summary>
	[Serializable]
	public partial class SPropertySetting_MAPPINGINFO
	{
		private MAPPINGINFO m_C = new MAPPINGINFO();
		private MAPPINGINFO m_T = new MAPPINGINFO();
		private MAPPINGINFO m_L = new MAPPINGINFO();

		public MAPPINGINFO C
		{
			get { return m_C; }
			set { m_C = MAPPINGINFO.Copy(value); }
		}

		public MAPPINGINFO T
		{
			get { return m_T; }
			set { m_T = MAPPINGINFO.Copy(value); }
		}

		public MAPPINGINFO L
		{
			get { return m_L; }
			set { m_L = MAPPINGINFO.Copy(value); }
		}
	}

	/// <summary>
	/// The desktop mode as C (current), T (submitted) and L (local), each assignment a copy.
	/// The newer names are one value each: Current is C, Editable is L.
	/// </summary>
	[Serializable]
	public partial class SPropertySetting_MODEINFO
	{
		private MODEINFO m_C = new MODEINFO();
		private MODEINFO m_T = new MODEINFO();
		private MODEINFO m_L = new MODEINFO();

		public MODEINFO C
		{
			get { return m_C; }
			set { m_C = MODEINFO.Copy(value); }
		}

		public MODEINFO T
		{
			get { return m_T; }
			set { m_T = MODEINFO.Copy(value); }
		}

		public MODEINFO L
		{
			get { return m_L; }
			set { m_L = MODEINFO.Copy(value); }
		}

		public MODEINFO Current
		{
			get { return C; }
			set { C = value; }
		}

		public MODEINFO Editable
		{
			get { return L; }
			set { L = value; }
		}
	}

	/// <summary>
	/// A display of an adapter
	/// </summary>
	[Serializable]
	public partial class DISPLAYINFO
	{
		/// <summary>
		/// connected and switched on
		/// </summary>
		public bool displayStatus;
		public int	displayIndex;
		/// <summary>
		/// adapter and controller that drive it, -1 if none
		/// </summary>
		public int	adapterIndex = -1;
		public int	controllerIndex = -1;
		/// <summary>
		/// -1 generic, 0 CRT, 1 TV, 2 LCD, 3 DFP, 4 CV
		/// </summary>
		public int	displayShowType = -1;
	}

	/// <summary>
	/// A desktop mode
	/// </summary>
	[Serializable]
	public partial class MODEINFO
	{
		public int xRes;
		public int yRes;
		public int refreshRate;

		internal static MODEINFO Copy(MODEINFO other)
		{
			return (null == other) ? null : (MODEINFO) other.MemberwiseClone();
		}
	}
}

namespace PRIRETIA.ACE.DEM.Graphics.DisplaysManager.Shared
{
	/// <summary>
	/// The displays of an adapter; read as an ArrayList or by Length.
	/// </summary>
	[Serializable]
	public partial class DisplayInfoList : ArrayList
	{
		public int Length
		{
			get { return Count; }
		}
	}
}
