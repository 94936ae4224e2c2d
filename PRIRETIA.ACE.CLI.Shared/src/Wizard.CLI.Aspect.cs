using System;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;

namespace PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared
{
	public partial class SDeviceCV : SAspect
	{
		/// <summary>
		/// the display type that has this aspect ("DeviceCV.&lt;display index&gt;")
		/// </summary>
		public const int DeviceType = DISPLAYTYPE.CV;
	}
}

namespace PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared
{
	public partial class SDeviceCV2 : SAspect
	{
		/// <summary>
		/// the display type that has this aspect ("DeviceCV2.&lt;display index&gt;")
		/// </summary>
		public const int DeviceType = DISPLAYTYPE.CV;
	}
}

namespace PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics.Shared
{
	public partial class SDeviceTV : SAspect
	{
		/// <summary>
		/// the display type that has this aspect ("DeviceTV.&lt;display index&gt;")
		/// </summary>
		public const int DeviceType = DISPLAYTYPE.TV;
	}
}

namespace PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared
{
	public partial class SDeviceTV2 : SAspect
	{
		/// <summary>
		/// the display type that has this aspect ("DeviceTV2.&lt;display index&gt;")
		/// </summary>
		public const int DeviceType = DISPLAYTYPE.TV;
	}
}

namespace PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared
{
	/// <summary>
	/// Snapshot of the multimedia video aspect of an adapter ("MMVideo")
	/// </summary>
	[Serializable]
	public partial class SMMVideo : SAspect
	{
	}
}

namespace PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared
{
	/// <summary>
	/// The kind of a component-video mode. Names for one value are aliases: m720p/TV720p59_94/
	/// Orig_720p is the 1280 x 720 base mode, m1080i/TV1080i59_94/Orig_1080i the 1920 x 1080 one.
	/// None/Custom is a current mode that is no base mode (FourthPage.GetCurrentModeType names it Custom, and
	/// FourthPage.btnAdd_Click refuses to add a custom format to it as None).
	/// </summary>
	public enum ModeType
	{
		None			= 0,
		m720p			= 1,
		TV720p59_94		= m720p,
		Orig_720p		= m720p,
		m1080i			= 2,
		TV1080i59_94	= m1080i,
		Orig_1080i		= m1080i,
		Custom			= None
	}
}
