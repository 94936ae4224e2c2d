using System;
using System.Collections;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;

namespace PRIRETIA.ACE.CLI.Caste.Graphics.Shared
{
	public partial interface IGraphicsCaste
	{
		/// <summary>
		/// submits the state of several adapters at once (DM_INFO each): switched on or off, the
		/// mapping and mode, and the primary one; Apply commits it
		/// </summary>
		void RequestDisplaysManagerMultipleAssign(ArrayList dmInfos);

		/// <summary>
		/// the other adapters (indexes) of the card the adapter belongs to; returns their count
		/// </summary>
		int HuntCousins(int adapterIndex, out ArrayList cousinIndexes);
	}

	/// <summary>
	/// The state asked of one adapter in a multiple-assign request. The constructor copies the
	/// mode and the mapping, so a caller may edit them without touching its snapshot.
	/// </summary>
	[Serializable]
	public class DM_INFO
	{
		public int			adapterIndex;
		public bool			isActive;
		public bool			isPrimary;
		public MODEINFO		modeinfo;
		public MAPPINGINFO	mappinginfo;
		/// <summary>
		/// the adapter is to be the primary one after the request
		/// </summary>
		public bool			setPrimary;

		public DM_INFO(int adapterIndex, bool isActive, bool isPrimary, MODEINFO mode, MAPPINGINFO mapping, bool setPrimary)
		{
			this.adapterIndex	= adapterIndex;
			this.isActive		= isActive;
			this.isPrimary		= isPrimary;
			this.modeinfo		= MODEINFO.Copy(mode);
			this.mappinginfo	= MAPPINGINFO.Copy(mapping);
			this.setPrimary		= setPrimary;
		}
	}

	public partial class DisplaysManagerInfo
	{
		/// <summary>
		/// the adapter is switched on (C), is to be (T)
		/// </summary>
		public SProperty_bool	active = new SProperty_bool();
		/// <summary>
		/// the adapter drives the primary display
		/// </summary>
		public SProperty_bool	primary = new SProperty_bool();
		/// <summary>
		/// the adapters (indexes) through which the card's first and second controller are driven;
		/// both the adapter's own index on a card shown as one adapter
		/// </summary>
		public int				firstControllerDEMAdapterIndex;
		public int				secondControllerDEMAdapterIndex;
	}

	public partial class MODEINFO
	{
		/// <summary>
		/// bits per pixel
		/// </summary>
		public int colourDepth;
		/// <summary>
		/// where the display's desktop starts on the virtual desktop
		/// </summary>
		public int xPos;
		public int yPos;

		/// <summary>
		/// takes the values of another mode; bPosition: also its place on the virtual desktop
		/// </summary>
		public void CloneInfo(MODEINFO other, bool bPosition)
		{
			xRes		= other.xRes;
			yRes		= other.yRes;
			refreshRate	= other.refreshRate;
			colourDepth	= other.colourDepth;
			if (bPosition)
			{
				xPos = other.xPos;
				yPos = other.yPos;
			}
		}
	}
}

namespace PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared
{
	/// <summary>
	/// The theater display mode bits: 1 clone (pixel replication), 2 extend (resolution change),
	/// as C (current), T (submitted) and L (local)
	/// </summary>
	[Serializable]
	public class SDisplayMode_Control
	{
		public int C;
		public int T;
		public int L;
	}

	/// <summary>
	/// The theater feature: how full-screen video goes to the second display
	/// </summary>
	[Serializable]
	public class STheaterFeature
	{
		public SDisplayMode_Control displayMode = new SDisplayMode_Control();
	}

	public partial class SMMVideo
	{
		public STheaterFeature theaterFeature = new STheaterFeature();
	}
}

namespace PRIRETIA.ACE.CLI.Foundation
{
	public partial interface IComponent
	{
		/// <summary>
		/// commits every submitted value at once, like Apply(bNoRevert, false)
		/// </summary>
		void Apply(bool bNoRevert);
	}
}
