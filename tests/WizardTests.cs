/*
 * Drives the Desktop Setup Wizard end to end. Its private static Main is invoked by reflection on
 * a background STA thread, its forms are found through Application.OpenForms, and every read or
 * click is marshalled onto the wizard's UI thread with Invoke. Each test first starts a
 * RuntimeProcess, usually with an edited configuration copy, and the page shown follows that
 * configuration and the launch argument. Private controls of the wizard and its pages are reached
 * through Fields. Window titles and stacking order are read from X11, so the second-launch test
 * needs an X display.
 */
namespace Tests
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;
	using PRIRETIA.ACE.LOG.Foundation;
	using PRIRETIA.ACE.Wizard;
	using Xunit;
	using static Fields;

	/// <summary>
	/// The Desktop Setup Wizard started by its own Main on a UI thread of this process (or as
	/// DM_Wizard.exe), against the Runtime stand-in in its own process.
	/// </summary>
	[Collection("Runtime")]
	public class WizardTests
	{
		/// <summary>
		/// Main is not public, so it is looked up with non-public static binding.
		/// </summary>
		private static readonly MethodInfo s_Main = typeof(DM_Wizard).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

		#region helpers

		private static Thread Launch(params string[] args)
		{
			// The mutex an earlier Main left behind goes with its handle (a process would end).
			GC.Collect();
			GC.WaitForPendingFinalizers();
			// The argument array is wrapped once more because Invoke takes Main's parameters as an
			// object array.
			Thread thread = new Thread(delegate() { s_Main.Invoke(null, new object[] { args }); });
			// Windows Forms needs a single-threaded apartment; a background thread cannot keep the
			// test process alive if the wizard never closes.
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			return thread;
		}

		/// <summary>
		/// the shown form of the type for which ready holds, asked on its UI thread
		/// </summary>
		private static T Wait<T>(Func<T, bool> ready) where T : Form
		{
			// Polls every 200 ms for up to 40 seconds, then throws a TimeoutException naming the
			// type.
			DateTime end = DateTime.Now.AddSeconds(40);
			while (DateTime.Now < end)
			{
				try
				{
					// OpenForms can change while another thread enumerates it; the resulting
					// InvalidOperationException is swallowed and the scan retried.
					foreach (Form form in Application.OpenForms)
					{
						T t = form as T;
						// IsHandleCreated is checked first because Invoke needs the form's window
						// handle.
						if (null != t && t.IsHandleCreated && On(t, () => t.Visible && ready(t))) { return t; }
					}
				}
				catch (InvalidOperationException) { }
				Thread.Sleep(200);
			}
			throw new TimeoutException(typeof(T).Name);
		}

		private static DM_Wizard Wizard()
		{
			// The wizard counts as ready once it has a current page.
			return Wait<DM_Wizard>(w => null != w.CurrentPage);
		}

		private static R On<R>(Control control, Func<R> f)
		{
			// Invoke blocks until f has run on the control's thread and hands back its result as
			// object.
			return (R)control.Invoke(f);
		}

		private static string Page(DM_Wizard w)
		{
			return On(w, () => w.CurrentPage.Name);
		}

		private static bool Next(DM_Wizard w)
		{
			return On(w, () => Field<Button>(w, "m_nextButton").Enabled);
		}

		/// <summary>
		/// presses a wizard button; returns the page then shown
		/// </summary>
		private static string Press(DM_Wizard w, string button)
		{
			// The click runs synchronously on the UI thread, so the page read afterwards is the
			// one the click led to.
			On(w, () => { Field<Button>(w, button).PerformClick(); return 0; });
			return Page(w);
		}

		private static void Check(DM_Wizard w, string name, bool value)
		{
			On(w, delegate
			{
				// Searches nested controls too; the control must exist and be a check box or a
				// radio button.
				Control c = w.CurrentPage.Controls.Find(name, true)[0];
				if (c is CheckBox) { ((CheckBox)c).Checked = value; }
				else { ((RadioButton)c).Checked = value; }
				return 0;
			});
		}

		/// <summary>
		/// SecondPage's display check boxes shown, as name:checked
		/// </summary>
		private static string Boxes(DM_Wizard w)
		{
			return On(w, delegate
			{
				List<string> boxes = new List<string>();
				// Only visible check boxes of the page's displays panel count, in the panel's
				// control order.
				foreach (Control c in Field<Panel>(w.CurrentPage, "panelDisplays").Controls)
				{
					if (c is CheckBox && c.Visible) { boxes.Add(c.Name + ":" + ((CheckBox)c).Checked); }
				}
				return string.Join(" ", boxes);
			});
		}

		private static void Close(DM_Wizard w, Thread thread)
		{
			On(w, () => { w.Close(); return 0; });
			// Main returns once its form is closed, so the thread ends.
			Assert.True(thread.Join(30000));
		}

		private static string PageOfLaunch(params string[] args)
		{
			Thread thread = Launch(args);
			DM_Wizard w = Wizard();
			string page = Page(w);
			Close(w, thread);
			return page;
		}

		#endregion

		[Fact]
		public void OpensOnThePageOfItsLaunch()
		{
			using (new RuntimeProcess())
			{
				Assert.Equal("FirstPage", PageOfLaunch());
				Assert.Equal("SecondPage", PageOfLaunch("dashboard"));
				Assert.Equal("ThirdPage", PageOfLaunch("MMVIDEO"));
			}
			// With a second display set and the manner EXTENDED, an MMVIDEO launch opens on
			// FourthPage instead of ThirdPage.
			string config = RuntimeProcess.Config("second=\"\" manner=\"SINGLE\"", "second=\"3\" manner=\"EXTENDED\"");
			using (new RuntimeProcess(config))
			{
				Assert.Equal("FourthPage", PageOfLaunch("MMVIDEO"));
			}
			File.Delete(config);
		}

		[Fact]
		public void WarnsWithoutRuntimeAndHandsOverWithoutOldStyle()
		{
			string[] root = new string[] { "" };
			// OldStyle true, no Runtime running: the wizard is expected to show a warning and log
			// the failed connection.
			Services.WriteSettingFromSystem(root, "OldStyle", "true");
			// Stands in for the log manager, so the wizard's error can be read back from it
			// afterwards.
			Process manager = ServicesTests.StartPublisher("LOG");
			try
			{
				Thread thread = Launch();
				Form dlg = Wait<Form>(d => "WarningDlg" == d.GetType().Name);
				Assert.Contains("Runtime is not available", On(dlg, () => Field<Label>(dlg, "lbWarningMessage").Text));
				On(dlg, () => { dlg.Close(); return 0; });
				Assert.True(thread.Join(30000));

				Services.DefaultDomainInitialize(false, "Tests", ShellType.GraphicUser);
				Assert.Contains(((Recorder)Services.ConnectToObject("LOG")).Received(), m => m.Contains("Connect to Runtime component failed!"));
			}
			finally
			{
				Services.Destroy();
				manager.StandardInput.WriteLine();
				manager.StandardInput.WriteLine();
				manager.WaitForExit(10000);
			}

			// Without OldStyle the Control Center (CLI.EXE beside the wizard) is started instead.
			string cli = Path.Combine(RuntimeProcess.BuildDir, "CLI.EXE");
			string output = Path.GetTempFileName();
			File.WriteAllText(cli, "#!/bin/sh\necho \"$@\" > " + output + "\n");
			Process.Start("chmod", "+x " + cli).WaitForExit();
			Services.WriteSettingFromSystem(root, "OldStyle", "false");
			try
			{
				// Main is called on this thread; with OldStyle false it shows no wizard and starts
				// CLI.EXE.
				s_Main.Invoke(null, new object[] { new string[0] });
				// Waits up to five seconds (50 times 100 ms) for the script to record the argument
				// Wizard.
				for (int i = 0; i < 50 && "Wizard\n" != File.ReadAllText(output); ++i) { Thread.Sleep(100); }
				Assert.Equal("Wizard\n", File.ReadAllText(output));
			}
			finally
			{
				// Restores OldStyle true, which the other tests of this class run with.
				Services.WriteSettingFromSystem(root, "OldStyle", "true");
				File.Delete(cli);
				File.Delete(output);
			}
		}

		#region X windows

		[DllImport("libX11.so.6")]
		private static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport("libX11.so.6")]
		private static extern IntPtr XDefaultRootWindow(IntPtr display);
		[DllImport("libX11.so.6")]
		private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
		[DllImport("libX11.so.6")]
		private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
		[DllImport("libX11.so.6")]
		private static extern int XCloseDisplay(IntPtr display);

		/// <summary>
		/// the titles of the top-level windows, from the bottom of the stack to the top
		/// </summary>
		private static List<string> Windows()
		{
			List<string> titles = new List<string>();
			IntPtr display = XOpenDisplay(IntPtr.Zero);
			IntPtr root, parent, children;
			int count;
			// XQueryTree lists the root's children from the bottom of the stacking order to the
			// top.
			XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
			for (int i = 0; i < count; ++i)
			{
				IntPtr name;
				// Reads the i-th window id from the returned array; windows without a name are
				// skipped.
				if (0 != XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out name) && IntPtr.Zero != name)
				{
					titles.Add(Marshal.PtrToStringAnsi(name));
				}
			}
			XCloseDisplay(display);
			return titles;
		}

		#endregion

		/// <summary>
		/// "Tests.exe wizard": a launch in a process that holds the wizard's mutex, as the first launch's process does
		/// (Mono shares no named mutex between processes).
		/// </summary>
		public static int SecondLaunch()
		{
			// Owning the named mutex from the start makes Main take this process for a second
			// launch.
			using (Mutex mutex = new Mutex(true, "Wizard.DisplayManager"))
			{
				s_Main.Invoke(null, new object[] { new string[0] });
			}
			return 0;
		}

		[Fact]
		public void SecondLaunchBringsTheRunningWizardForward()
		{
			// Windows that earlier tests' wizards left in this process are not counted as the first launch's.
			int earlier = Windows().FindAll(t => "Desktop Setup Wizard" == t).Count;
			using (new RuntimeProcess())
			{
				Process first = RuntimeProcess.Start("DM_Wizard.exe", "");
				Form cover = null;
				try
				{
					// Waits up to 30 seconds for one more wizard title than before.
					for (int i = 0; i < 300 && earlier == Windows().FindAll(t => "Desktop Setup Wizard" == t).Count; ++i) { Thread.Sleep(100); }
					// The Cover form, shown last, goes above the wizard; the assert checks that
					// before the second launch.
					Thread ui = new Thread(delegate() { cover = new Form(); cover.Text = "Cover"; Application.Run(cover); });
					ui.IsBackground = true;
					ui.Start();
					for (int i = 0; i < 100 && !Windows().Contains("Cover"); ++i) { Thread.Sleep(100); }
					List<string> before = Windows();
					Assert.True(before.LastIndexOf("Cover") > before.LastIndexOf("Desktop Setup Wizard"));

					// The second launch ends by itself: it opened no wizard of its own.
					Process second = RuntimeProcess.Start("Tests.exe", "wizard");
					// The second launch exits and the wizard is then stacked above Cover.
					Assert.True(second.WaitForExit(30000));
					List<string> after = Windows();
					Assert.True(after.LastIndexOf("Desktop Setup Wizard") > after.LastIndexOf("Cover"));
				}
				finally
				{
					// Killed because the wizard in that process does not close by itself.
					first.Kill();
					if (null != cover) { cover.Invoke(new MethodInvoker(cover.Close)); }
				}
			}
		}

		[Fact]
		public void SecondPageOffersAllowedDisplaySelections()
		{
			// Inserts a DeviceCV.4 aspect before MMVideo in the configuration copy.
			string config = RuntimeProcess.Config("<Aspect name=\"MMVideo\"", "<Aspect name=\"DeviceCV.4\" /><Aspect name=\"MMVideo\"");
			using (new RuntimeProcess(config))
			{
				Thread thread = Launch("DASHBOARD");
				DM_Wizard w = Wizard();
				// The LCD is not connected; the CRT is on.
				Assert.Equal("cbMonitor0:True cbTV:False cbDFP:False cbCV:False", Boxes(w));
				Assert.True(On(w, () => w.CurrentPage.Controls.Find("rbVideo", true)[0].Visible));
				Assert.True(Next(w));

				// No candidate of the second controller has the CV.
				Check(w, "cbCV", true);
				// Next stays disabled while the chosen displays have no allowed assignment.
				Assert.False(Next(w));
				Check(w, "cbCV", false);
				Check(w, "cbTV", true);
				// A TV leads to ThirdPage, the CV alone to CVFormatPage, the DFP alone to
				// FourthPage.
				Assert.Equal("ThirdPage", Press(w, "m_nextButton"));
				Assert.Equal("SecondPage", Press(w, "m_backButton"));

				Check(w, "cbMonitor0", false);
				Check(w, "cbTV", false);
				Check(w, "cbCV", true);
				Assert.Equal("CVFormatPage", Press(w, "m_nextButton"));
				Assert.Equal("SecondPage", Press(w, "m_backButton"));
				Check(w, "cbCV", false);
				Check(w, "cbDFP", true);
				Assert.Equal("FourthPage", Press(w, "m_nextButton"));
				Close(w, thread);
			}
			File.Delete(config);
		}

		[Fact]
		public void ThirdPageOffersTheAdaptersModes()
		{
			// With stretch set to true, the TV choice offers all three desktop modes.
			string config = RuntimeProcess.Config("stretch=\"false\"", "stretch=\"true\"");
			using (new RuntimeProcess(config))
			{
				Thread thread = Launch("DASHBOARD");
				DM_Wizard w = Wizard();
				Check(w, "cbTV", true);
				Assert.Equal("ThirdPage", Press(w, "m_nextButton"));
				Func<string> modes = () => On(w, delegate
				{
					string s = "";
					foreach (string name in new string[] { "rbExtend", "rbClone", "rbLargeDesktop" })
					{
						Control rb = w.CurrentPage.Controls.Find(name, true)[0];
						// A mode counts only when it is both visible and enabled.
						s += rb.Visible && rb.Enabled ? name + " " : "";
					}
					return s;
				});
				Assert.Equal("rbExtend rbClone rbLargeDesktop ", modes());
				// Next is disabled until a mode is chosen.
				Assert.False(Next(w));
				Check(w, "rbLargeDesktop", true);
				Assert.True(Next(w));

				// The full-screen video view has no large desktop, so the choice is gone.
				Press(w, "m_backButton");
				Check(w, "rbVideo", true);
				Assert.Equal("ThirdPage", Press(w, "m_nextButton"));
				Assert.Equal("rbExtend rbClone ", modes());
				Assert.False(Next(w));
				Check(w, "rbExtend", true);
				Assert.True(Next(w));
				Close(w, thread);
			}
			File.Delete(config);
		}

		[Fact]
		public void RuntimeNotificationsReachTheWizard()
		{
			// Replacing the text with itself only asserts it is present and yields a copy the test
			// can edit while the Runtime runs.
			string config = RuntimeProcess.Config("name=\"Panel\" status=\"false\"", "name=\"Panel\" status=\"false\"");
			Thread thread;
			using (RuntimeProcess runtime = new RuntimeProcess(config))
			{
				thread = Launch("DASHBOARD");
				DM_Wizard w = Wizard();

				// The LCD is plugged in.
				File.WriteAllText(config, File.ReadAllText(config).Replace("name=\"Panel\" status=\"false\"", "name=\"Panel\" status=\"true\""));
				// After "detect" on stdin, the Runtime prints Detect once it has notified the
				// change; the wizard then shows the LCD check box, unchecked.
				runtime.Send("detect");
				Assert.True(runtime.WaitFor("Detect", 1, 30000), "the Runtime did not finish notifying the change");
				Wait<DM_Wizard>(x => Boxes(x).Contains("cbLCD:False"));

				// The wizard's skinFactory field shows the skin the Runtime asked for.
				runtime.Send("skin Blackstar");
				Wait<DM_Wizard>(x => @"Blackstar\Blackstar.uis" == x.skinFactory.CurrentSkinName);
			}
			// The Runtime's exit closes the wizard.
			Assert.True(thread.Join(30000));
			File.Delete(config);
		}
	}
}
