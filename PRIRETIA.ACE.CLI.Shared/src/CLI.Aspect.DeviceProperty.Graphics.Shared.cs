using System;

namespace PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared
{
	/// <summary>
	/// The state of a display device. The names are one value: MACE asks a device whether it is
	/// Enabled (CVDevice1) or enabled (CDFPDevice1) before it uses it, and the wizard asks the CV
	/// device whether it is Attached (FourthPage.ArrangeUI) or ATTACHED (FourthPage.RefreshCVModes) before it offers its
	/// modes and custom formats; each is the test "the device is there and usable". Any other
	/// state (e.g. 0) is a device that is not.
	/// </summary>
	[Serializable]
	public enum DevicePropertyState
	{
		Attached	= 1,
		ATTACHED	= Attached,
		Enabled		= Attached,
		enabled		= Attached
	}

	/// <summary>
	/// Which display a device aspect belongs to
	/// </summary>
	[Serializable]
	public class SDeviceInfo
	{
		public DevicePropertyState	DisplayState;
		/// <summary>
		/// index of the adapter (in the caste) that drives the display
		/// </summary>
		public int					ActualAdapterIndex;
	}
}
