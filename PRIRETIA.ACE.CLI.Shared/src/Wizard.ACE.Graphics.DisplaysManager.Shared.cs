using System;
using System.Collections;

namespace PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared
{
	/// <summary>
	/// How the displays of an adapter share the desktop. The names come from several versions of
	/// the callers; names for one value are aliases:
	/// Undefined/UNKNOWN: nothing chosen yet.
	/// SINGLE/NULL/Original: one display (SecondPage sets NULL for it, FourthPage reads SINGLE).
	/// EXTENDED/EXTEND/extend/HORTICALLY/Resolution_Change: one desktop spread over both displays
	/// side by side (the extend theater mode, bit 2).
	/// CLONE/clone/MIRROR/HCLONE/Pixel_Replication: both displays show the same desktop (the
	/// clone theater mode, bit 1).
	/// STRETCHED/STRETCH/LARGE_DESKTOP/VIDEOSTRETCH: one desktop stretched over both displays.
	/// VERTICALLY: one desktop spread over both displays one above the other.
	/// </summary>
	[Serializable]
	public enum MANNERISM
	{
		Undefined			= 0,
		UNKNOWN				= Undefined,
		SINGLE				= 1,
		NULL				= SINGLE,
		Original			= SINGLE,
		EXTENDED			= 2,
		EXTEND				= EXTENDED,
		extend				= EXTENDED,
		HORTICALLY			= EXTENDED,
		Resolution_Change	= EXTENDED,
		CLONE				= 3,
		clone				= CLONE,
		MIRROR				= CLONE,
		HCLONE				= CLONE,
		Pixel_Replication	= CLONE,
		STRETCHED			= 4,
		STRETCH				= STRETCHED,
		LARGE_DESKTOP		= STRETCHED,
		VIDEOSTRETCH		= STRETCHED,
		VERTICALLY			= 5
	}

	/// <summary>
	/// The manner in which the two controllers are linked
	/// </summary>
	[Serializable]
	public class LINKINFO
	{
		public MANNERISM manner = MANNERISM.Undefined;
	}

	/// <summary>
	/// Which displays (boxed display indexes) each controller drives, how the controllers are
	/// linked, and the positions (in availableDisplays) of the connected displays that are off
	/// </summary>
	[Serializable]
	public partial class MAPPINGINFO
	{
		public ArrayList firstController = new ArrayList();
		public ArrayList secondController = new ArrayList();
		public ArrayList offConnectedDisplays = new ArrayList();
		public LINKINFO linkInfo = new LINKINFO();

		/// <summary>
		/// takes the values of another mapping
		/// </summary>
		public void CloneInfo(MAPPINGINFO other)
		{
			firstController = new ArrayList(other.firstController);
			secondController = new ArrayList(other.secondController);
			offConnectedDisplays = new ArrayList(other.offConnectedDisplays);
			linkInfo = new LINKINFO();
			linkInfo.manner = other.linkInfo.manner;
		}

		internal static MAPPINGINFO Copy(MAPPINGINFO other)
		{
			if (null == other) { return null; }
			MAPPINGINFO mi = new MAPPINGINFO();
			mi.CloneInfo(other);
			return mi;
		}
	}
}
