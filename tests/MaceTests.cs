namespace Tests
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Threading;
	using Microsoft.Win32;
	using PRIRETIA.ACE.LOG.Foundation;
	using PRIRETIA.ACE.MediaCenter;
	using Xunit;

	/// <summary>
	/// MACE against the Runtime stand-in: MACE.exe itself, or its MACEWnd driven by the Media Center
	/// stand-in (each in its own process, as MACE's colour timer must not outlive its Runtime; a
	/// window built here is closed before its Runtime ends).
	/// </summary>
	[Collection("Runtime")]
	public class MaceTests
	{
		/// <summary>
		/// the Media Center stand-in: one request in, m.Result out
		/// </summary>
		private sealed class MediaCenter : IDisposable
		{
			private readonly Process m_Process = RuntimeProcess.Start("MediaCenter.exe", "");

			public long Send(string request)
			{
				m_Process.StandardInput.WriteLine(request);
				string reply = m_Process.StandardOutput.ReadLine();
				long result;
				Assert.True(long.TryParse(reply, out result), request + ": " + reply);
				return result;
			}

			/// <summary>
			/// repeats a request until it gives the value, for at most 10 s
			/// </summary>
			public long SendUntil(string request, long value)
			{
				long result = Send(request);
				for (int i = 0; i < 40 && result != value; ++i)
				{
					Thread.Sleep(250);
					result = Send(request);
				}
				return result;
			}

			public void Dispose()
			{
				m_Process.StandardInput.Close();
				if (!m_Process.WaitForExit(20000)) { m_Process.Kill(); }
				m_Process.Dispose();
			}
		}

		[Fact]
		public void StartsAndStaysUpWithRuntime()
		{
			using (RuntimeProcess runtime = new RuntimeProcess())
			{
				Process mace = RuntimeProcess.Start("MACE.exe", "");
				try
				{
					// Each of the three layers loads the caste before the window runs.
					Assert.True(runtime.WaitFor("GetSCaste Graphics", 3, 30000));
					Thread.Sleep(2000);
					Assert.False(mace.HasExited);
				}
				finally
				{
					mace.Kill();
				}
			}
		}

		[Fact]
		public void GivesUpWithoutRuntime()
		{
			Process client = RuntimeProcess.Start("MediaCenter.exe", "GetContrast");
			Assert.Equal("Could not connect to the ACE Runtime", client.StandardOutput.ReadLine());
			Assert.True(client.WaitForExit(10000));
		}

		[Fact]
		public void ColourIsPreviewedAppliedAndCancelled()
		{
			using (new RuntimeProcess())
			using (MediaCenter mc = new MediaCenter())
			{
				Assert.Equal(5000, mc.Send("GetContrast"));
				Assert.Equal(1, mc.Send("SetContrast 6000"));
				Assert.Equal(5000, mc.Send("GetContrast"));
				Assert.Equal(1, mc.Send("ApplyColour"));
				Assert.Equal(6000, mc.Send("GetContrast"));

				Assert.Equal(1, mc.Send("SetGamma 5000"));
				Assert.Equal(1, mc.Send("SetBrightness 8000"));
				Assert.Equal(1, mc.Send("CancelColour"));
				Assert.Equal(1, mc.Send("ApplyColour"));
				Assert.Equal(1666, mc.Send("GetGamma"));
				Assert.Equal(5000, mc.Send("GetBrightness"));
			}
		}

		[Fact]
		public void ColourSettersRefuseWithoutColourAspect()
		{
			string config = RuntimeProcess.Config("name=\"DisplaysColour2\"", "name=\"DisplaysColourNone\"");
			using (new RuntimeProcess(config))
			using (MediaCenter mc = new MediaCenter())
			{
				Assert.Equal(0, mc.Send("SetContrast 6000"));
				Assert.Equal(0, mc.Send("SetBrightness 6000"));
				Assert.Equal(0, mc.Send("GetContrast"));
			}
			File.Delete(config);
		}

		[Fact]
		public void DisplayIsSwitchedOnActiveController()
		{
			using (new RuntimeProcess())
			using (MediaCenter mc = new MediaCenter())
			{
				// CRT on the first controller; TV, DFP and CV free; the DFP has no candidate of its own.
				Assert.Equal(0x02 | 0x04 | 0x08 | 0x10, mc.Send("GetDisplayList"));
				Assert.Equal(0x02, mc.Send("GetActiveDisplay"));
				Assert.Equal(0x10, mc.Send("GetDisabledDisplays"));
				Assert.Equal(0, mc.Send("GetDirtyDisplay"));

				Assert.Equal(0, mc.Send("SetDisplayDevice 16"));
				Assert.Equal(1, mc.Send("GetDirtyDisplay"));
				Assert.Equal(1, mc.Send("SetDisplayDevice 4"));
				Assert.Equal(0x04, mc.Send("GetActiveDisplay"));
				Assert.Equal(0, mc.Send("GetDirtyDisplay"));
			}
		}

		[Fact]
		public void MediaCenterShellSwapsColours()
		{
			const string key = @"Software\PRIRETIA Technologies\Multimedia\MCE\Color";
			Registry.CurrentUser.DeleteSubKeyTree(key, false);
			using (RegistryKey colour = Registry.CurrentUser.CreateSubKey(key))
			{
				colour.SetValue("Bright", "8000");
				colour.Flush();
			}

			// A process named ehshell, as the Media Center shell is.
			string shell = Path.Combine(Path.GetTempPath(), "ehshell");
			File.Copy("/bin/sleep", shell, true);
			using (new RuntimeProcess())
			using (MediaCenter mc = new MediaCenter())
			{
				Assert.Equal(5000, mc.Send("GetBrightness"));
				Process ehshell = Process.Start(shell, "60");
				try
				{
					Assert.Equal(8000, mc.SendUntil("GetBrightness", 8000));
				}
				finally
				{
					ehshell.Kill();
				}
				Assert.Equal(5000, mc.SendUntil("GetBrightness", 5000));
			}

			// A closed window's colour layer no longer watches for the shell.
			Registry.CurrentUser.DeleteSubKeyTree(key, false);
			using (new RuntimeProcess())
			{
				Services.DefaultDomainInitialize(false, "MACE", ShellType.GraphicUser);
				bool bRuntime = false;
				new MediaCenterClient(ref bRuntime).Release();
				Process ehshell = Process.Start(shell, "60");
				Thread.Sleep(1500);
				ehshell.Kill();
				Services.Destroy();
				Assert.Null(Registry.CurrentUser.OpenSubKey(key));
			}
		}
	}
}
