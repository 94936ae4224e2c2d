using System;
using PRIRETIA.ACE.CLI.Foundation;

namespace PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared
{
	/// <summary>
	/// Snapshot of the version 2 TV device of a display ("DeviceTV2.&lt;display index&gt;"): its
	/// overscan, video mode, screen size and screen position
	/// </summary>
	[Serializable]
	public partial class SDeviceTV2
	{
		public SVideoModeSupported	VideoModeSupported = new SVideoModeSupported();
		public SScreenAdjustment2	ScreenAdjustment = new SScreenAdjustment2();
	}
}
