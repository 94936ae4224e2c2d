using System;

namespace PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics.Shared
{
	/// <summary>
	/// The state of a version 2 display device. The names are one value: MACE tests Enabled
	/// (CVDevice2, CDFPDevice2); the wizard tests Attached (FourthPage.ArrangeUI) and DisplayState
	/// (FourthPage.RefreshCV2Modes) in the same places where its version 1 code tests ATTACHED: before it
	/// selects the current CV mode and offers custom formats. Any other state (e.g. 0) is a
	/// device that is not usable.
	/// </summary>
	[Serializable]
	public enum DeviceProperty2State
	{
		Attached		= 1,
		Enabled			= Attached,
		DisplayState	= Attached
	}

	/// <summary>
	/// Which display a version 2 device aspect belongs to
	/// </summary>
	[Serializable]
	public class SDeviceInfo2
	{
		public DeviceProperty2State	DisplayState;
		/// <summary>
		/// index of the adapter (in the caste) that drives the display
		/// </summary>
		public int					ActualAdapterIndex;
	}
}
