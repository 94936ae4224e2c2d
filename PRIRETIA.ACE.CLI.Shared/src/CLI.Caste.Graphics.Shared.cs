using System;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.DEM.Graphics.DisplaysManager.Shared;

namespace PRIRETIA.ACE.CLI.Caste.Graphics.Shared
{
	/// <summary>
	/// Snapshot of the graphics caste
	/// </summary>
	[Serializable]
	public partial class SGraphicsCaste : SCaste
	{
	}

	/// <summary>
	/// The graphics caste in the Runtime
	/// </summary>
	public partial interface IGraphicsCaste : ICaste
	{
		/// <summary>
		/// index of the adapter that drives the primary display
		/// </summary>
		int GetPrimary();

		/// <summary>
		/// snapshot of the named aspect of an adapter, null if the adapter has none
		/// </summary>
		SAspect GetSAspect(int adapterIndex, string aspectName);
	}

	/// <summary>
	/// Snapshot of a graphics adapter
	/// </summary>
	[Serializable]
	public partial class SGraphicsAdapter : SAdapter
	{
		public DisplaysManagerInfo	displaysManagerInfo;
		public bool					displaysManagerCloneSupported;
		public bool					displaysManagerStretchSupported;
		public bool					displaysManagerExtendedSupported;
	}
}
