/*
 * Tests Services across processes: publishing and connecting by name, error logging, settings and
 * debug areas, with this test assembly also run as the publishing process. Main, run as "publish
 * NAME", initializes Services, publishes a Recorder and prints "ready". It then waits on stdin:
 * the first line destroys Services and prints "destroyed", the second ends the process.
 * StartPublisher starts that mode under mono and blocks until "ready", so a test can connect by
 * name at once. Parallel test runs are turned off for the assembly, so two tests never share
 * Services' static state or published names at the same time.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.LOG.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>An object another process publishes: answers calls and records the log messages sent to it.</summary>
	public class Recorder : MBRO, ILog
	{
		/// <summary>
		/// Every entry added below is a string, which Received needs when it copies the list into a
		/// string array.
		/// </summary>
		public ArrayList Messages = new ArrayList();
		public string Hello(string who) { return "hello " + who + " from " + Process.GetCurrentProcess().Id; }
		public void Client_Register(IServices client) { Messages.Add("register " + client); }
		public void Client_Unregister(string serviceName) { Messages.Add("unregister " + serviceName); }
		public void SendLogMessage(SLog message) { Messages.Add(message.ToString()); }
		public string[] Received() { return (string[])Messages.ToArray(typeof(string)); }
	}

	public class ServicesTests
	{
		/// <summary>"Tests.exe publish NAME": publishes a Recorder as NAME; a line on stdin destroys Services, a second ends.
		/// "Tests.exe wizard": see WizardTests.SecondLaunch.</summary>
		public static int Main(string[] args)
		{
			// The "wizard" mode returns before Services is set up here; any other first argument
			// publishes under the name in args[1].
			if ("wizard" == args[0])
				return WizardTests.SecondLaunch();
			Services.DefaultDomainInitialize(false, "Publisher", ShellType.GraphicUser);
			// StartPublisher asserts this first line, so "failed" makes the starting test fail
			// instead of hanging.
			Console.WriteLine(Services.PublishObject(new Recorder(), args[1]) ? "ready" : "failed");
			Console.In.ReadLine();
			Services.Destroy();
			Console.WriteLine("destroyed");
			// The second wait keeps the process alive after Destroy, so tests can check that the
			// name no longer resolves while the publisher still runs.
			Console.In.ReadLine();
			return 0;
		}

		public static Process StartPublisher(string name)
		{
			// Runs this same assembly under mono with "publish NAME"; stdin and stdout are
			// redirected because they carry the ready, destroy and exit exchange.
			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + new Uri(typeof(ServicesTests).Assembly.CodeBase).LocalPath + "\" publish " + name);
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = true;
			psi.RedirectStandardOutput = true;
			Process p = Process.Start(psi);
			Assert.Equal("ready", p.StandardOutput.ReadLine());
			return p;
		}

		[Fact]
		public void PublishedObjectIsCalledFromAnotherProcessUntilDestroy()
		{
			Process publisher = StartPublisher("Echo.Test");
			Services.DefaultDomainInitialize(false, "Connector", ShellType.GraphicUser);
			try
			{
				Recorder echo = Services.ConnectToObject("Echo.Test") as Recorder;
				// The reply carries the publisher's process id, which shows the call ran in the
				// other process and not on a local copy.
				Assert.Equal("hello test from " + publisher.Id, echo.Hello("test"));

				// An empty line makes the publisher call Services.Destroy, so afterwards
				// ConnectToObject gives null.
				publisher.StandardInput.WriteLine();
				Assert.Equal("destroyed", publisher.StandardOutput.ReadLine());
				Assert.Null(Services.ConnectToObject("Echo.Test"));
			}
			finally
			{
				Services.Destroy();
				// The publisher is at its second wait by now (or still at the first if an assert
				// failed early), and one more line moves it on.
				publisher.StandardInput.WriteLine();
				publisher.WaitForExit(10000);
			}
		}

		[Fact]
		public void ErrorsGoToTheLocalFileOrTheLogManager()
		{
			// With the first argument true, the error is expected in a file under local
			// application data whose name ends in the domain name, here LocalLog.
			Services.DefaultDomainInitialize(true, "LocalLog", ShellType.GraphicUser);
			Services.LogError("written locally");
			Services.Destroy();
			string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PRIRETIA/ACE");
			string file = Directory.GetFiles(dir, "*.LocalLog.log.txt")[0];
			// The logged line holds the level and the calling class and method before the text.
			Assert.Contains("Error ServicesTests.ErrorsGoToTheLocalFileOrTheLogManager: written locally", File.ReadAllText(file));
			File.Delete(file);

			// A Recorder published as "LOG" takes the log manager's place: the new domain
			// registers with it first, and the exception is the last message it receives.
			Process manager = StartPublisher("LOG");
			Services.DefaultDomainInitialize(false, "ManagedLog", ShellType.GraphicUser);
			try
			{
				Services.Exception(new ApplicationException("sent to the manager"));
				string[] received = (Services.ConnectToObject("LOG") as Recorder).Received();
				Assert.StartsWith("register Services.", received[0]);
				Assert.Contains("sent to the manager", received[received.Length - 1]);
			}
			finally
			{
				Services.Destroy();
				// Two lines: the first destroys the publisher's Services, the second ends it.
				manager.StandardInput.WriteLine();
				manager.StandardInput.WriteLine();
				manager.WaitForExit(10000);
			}
		}

		[Fact]
		public void SettingsReadBackAndTRUE()
		{
			string[] prefixes = new string[] { "Tests" };
			Services.WriteSettingFromUser(prefixes, "Colour", "blue");
			Assert.Equal("blue", Services.ReadSettingFromUser(prefixes, "Colour"));
			Services.WriteSettingFromSystem(prefixes, "OldStyle", "True");
			// TRUE accepts "True" read back from a system setting; null and "0" are both false,
			// and a setting never written reads as null.
			Assert.True(Services.TRUE(Services.ReadSettingFromSystem(prefixes, "OldStyle")));
			Assert.Null(Services.ReadSettingFromSystem(prefixes, "Missing"));
			Assert.False(Services.TRUE(null));
			Assert.False(Services.TRUE("0"));
		}

		[Fact]
		public void DebugAreaIsOnWhenItsKeyExists()
		{
			// The name maps to a number that later calls take; the area is off until its key
			// exists under the current user's Debugging key.
			int area = Services.DebugArea("TestArea");
			Assert.False(Services.DebugArea(area));
			Registry.CurrentUser.CreateSubKey(@"Software\PRIRETIA\ACE\Debugging\TestArea").Close();
			try
			{
				// Creating the key gives the same number back and turns the area on.
				Assert.Equal(area, Services.DebugArea("TestArea"));
				Assert.True(Services.DebugArea(area));
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree(@"Software\PRIRETIA\ACE\Debugging\TestArea");
			}
		}

		[Fact]
		public void UnPublishRemovesTheItemAndLeavesNoHoles()
		{
			// A Service instance of its own, not the static Services, so its lists can be checked
			// directly.
			PRIRETIA.ACE.LOG.Foundation.Service.Service service = new PRIRETIA.ACE.LOG.Foundation.Service.Service();
			service.DDInitialize(false, "Lists", ShellType.GraphicUser);
			try
			{
				Recorder first = new Recorder();
				service.PublishDefault(first, "Services", "First.Test", "one");
				service.PublishDefault(new Recorder(), "Services", "Second.Test", "two");
				// UnPublish takes the key given last to PublishDefault and returns the object
				// stored under it; GetPublishedDefault then lists only the names left under each
				// key.
				Assert.Same(first, service.UnPublish("one"));
				Assert.Equal(new string[] { "Second.Test" }, service.GetPublishedDefault("two"));
				Assert.Empty(service.GetPublishedDefault("one"));
			}
			finally
			{
				// Removes every entry still under "two", then drops the remoting object and all
				// channels, so later tests in this process can register their own.
				while(null != service.UnPublish("two")) { }
				System.Runtime.Remoting.RemotingServices.Disconnect(service);
				foreach(System.Runtime.Remoting.Channels.IChannel channel in System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels)
					System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(channel);
			}
		}
	}
}
