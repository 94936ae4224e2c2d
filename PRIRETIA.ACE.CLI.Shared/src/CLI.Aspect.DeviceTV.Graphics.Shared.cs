using System;
using PRIRETIA.ACE.CLI.Foundation;

namespace PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics.Shared
{
	/// <summary>
	/// Snapshot of the TV device of a display ("DeviceTV.&lt;display index&gt;"): its overscan and
	/// video mode
	/// </summary>
	[Serializable]
	public partial class SDeviceTV
	{
		public SVideoModeSupported	VideoModeSupported = new SVideoModeSupported();
		public SScreenAdjustment	ScreenAdjustment = new SScreenAdjustment();
	}
}
