namespace Tests
{
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using Xunit;

	/// <summary>
	/// MACE's HDTV mode and overscan requests (1038-1052) through MACEWnd, driven by the Media
	/// Center stand-in, against the Runtime stand-in with CV, DFP or TV device aspects
	/// </summary>
	[Collection("Runtime")]
	public class ResolutionTests
	{
		private const string MMVideo = "<Aspect name=\"MMVideo\" displayMode=\"3\" />";

		/// <summary>
		/// the shipped configuration with the given display alone on the first controller and a
		/// device aspect (and modes) added
		/// </summary>
		private static string Config(int display, string aspect, string modes = "")
		{
			string path = RuntimeProcess.Config("<Mapping first=\"0\"", "<Mapping first=\"" + display + "\"");
			File.WriteAllText(path, File.ReadAllText(path).Replace(MMVideo, MMVideo + aspect + modes));
			return path;
		}

		/// <summary>
		/// one MACEWnd in a Media Center stand-in process: the replies to the requests
		/// ("name,WParam,LParam"), in order
		/// </summary>
		private static long[] Send(params string[] requests)
		{
			using (Process mc = RuntimeProcess.Start("MediaCenter.exe", string.Join(" ", requests)))
			{
				List<long> replies = new List<long>();
				string line;
				while (null != (line = mc.StandardOutput.ReadLine()))
				{
					replies.Add(long.Parse(line));
				}
				Assert.True(mc.WaitForExit(20000));
				return replies.ToArray();
			}
		}

		[Fact]
		public void CVModesSupportedAndListed()
		{
			string config = Config(4, "<Aspect name=\"DeviceCV.4\" DeviceInfo.DisplayState=\"Attached\" FormatSettings.DongleSettings=\"F_480p60,F_720p60\" />");
			using (new RuntimeProcess(config))
			{
				// 1080i is a dongle format but not a mode of the adapter; CV has no 1080p.
				Assert.Equal(new long[] { 1, 1, 0, 0, 1, 1, 0 }, Send("Is480pSupported", "Is720pSupported", "Is1080iSupported", "Is1080pSupported",
					"IsModeListed,0", "IsModeListed,1", "IsModeListed,2"));
			}
			File.Delete(config);
		}

		[Fact]
		public void DFPModesSupportedAndListed()
		{
			string config = Config(3, "<Aspect name=\"DeviceDFP.3\" DeviceInfo.DisplayState=\"Attached\" TroubleShootControls.Control=\"false,true,true,true,true,true\" />");
			using (new RuntimeProcess(config))
			{
				Assert.Equal(new long[] { 1, 0, 1, 1, 1, 0, 0 }, Send("Is480pSupported", "Is720pSupported", "Is1080iSupported", "Is1080pSupported",
					"IsModeListed,0", "IsModeListed,3", "IsModeListed,2"));
			}
			File.Delete(config);
		}

		[Fact]
		public void ModeIsSetAndReverted()
		{
			string config = Config(4, "<Aspect name=\"DeviceCV2.4\" DeviceInfo.DisplayState=\"Attached\" FormatSettings.DongleSettings=\"F_720p60\" />",
				"<Mode xRes=\"1920\" yRes=\"1080\" refreshRate=\"30\" />");
			using (new RuntimeProcess(config))
			{
				// 1024x768 is no HDTV mode; 1080i is first enabled among the custom formats.
				Assert.Equal(new long[] { 4, 0, 0, 1, 2, 1, 1, 1, 4, 0 }, Send("GetCurrentMode", "IsModeDirty", "Is1080iSupported",
					"SetCurrentMode,2", "GetCurrentMode", "IsModeDirty", "Is1080iSupported", "RevertMode", "GetCurrentMode", "IsModeDirty"));
				// The Runtime holds the custom formats.
				Assert.Equal(new long[] { 1 }, Send("Is1080iSupported"));
			}
			File.Delete(config);
		}

		[Fact]
		public void ModeIsOptimized()
		{
			string config = Config(4, "<Aspect name=\"DeviceCV.4\" DeviceInfo.DisplayState=\"Attached\" FormatSettings.DongleSettings=\"F_720p60\" />",
				"<Mode xRes=\"1152\" yRes=\"648\" refreshRate=\"60\" />");
			using (new RuntimeProcess(config))
			{
				Assert.Equal(new long[] { 2, 1, 1, 1, 0, 1, 1, 1 }, Send("GetScreenOptimized", "SetCurrentMode,1", "GetScreenOptimized",
					"SetScreenOptimized,1,1", "GetScreenOptimized", "GetCurrentMode", "SetScreenOptimized,1,0", "GetScreenOptimized"));
			}
			File.Delete(config);
		}

		[Theory]
		[InlineData("<Aspect name=\"DeviceTV.1\" ScreenAdjustment.Overscan=\"true,-2,8,3\" />", 11, 5, 7, 10)]
		[InlineData("<Aspect name=\"DeviceTV2.1\" ScreenAdjustment.Overscan=\"true,0,0,0\" ScreenAdjustment.ScreenSizeCtrl=\"90,90,100,100\" ScreenAdjustment.ScreenPositionCtrl=\"5,5,10,10\" />", 2, 0, 1, 1)]
		public void OverscanOnTV(string aspect, int ticks, int current, int set, int highest)
		{
			string config = Config(1, aspect);
			using (new RuntimeProcess(config))
			{
				Assert.Equal(new long[] { 1, ticks, current, 1, set }, Send("QueryOverscan", "GetOverscanTicks", "GetOverscanPosition",
					"SetOverscanPosition," + set, "GetOverscanPosition"));
				// The Runtime holds the tick; one past the range is kept to the highest.
				Assert.Equal(new long[] { set, 1, highest }, Send("GetOverscanPosition", "SetOverscanPosition," + (ticks + 1), "GetOverscanPosition"));
			}
			File.Delete(config);
		}

		[Fact]
		public void NoDeviceAnswersNone()
		{
			using (new RuntimeProcess())
			{
				Assert.Equal(new long[] { 0, 0, 0, 0, 4, 0, 1, 0, 0, 0, 0, 1, 0, 1, 2 }, Send("Is480pSupported", "Is720pSupported", "Is1080iSupported",
					"Is1080pSupported", "GetCurrentMode", "SetCurrentMode,1", "RevertMode", "IsModeDirty", "QueryOverscan", "GetOverscanTicks",
					"GetOverscanPosition", "SetOverscanPosition,1", "IsModeListed,1", "SetScreenOptimized,1,1", "GetScreenOptimized"));
			}
		}
	}
}
