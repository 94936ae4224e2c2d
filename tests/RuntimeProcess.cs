namespace Tests
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Threading;
	using Xunit;

	/// <summary>
	/// The Runtime stand-in (Runtime.exe in the build folder) run as its own process, with the
	/// lines it prints. Tests that start it belong to the collection "Runtime", so that no two
	/// run at once (they would publish the same name).
	/// </summary>
	public sealed class RuntimeProcess : IDisposable
	{
		private readonly Process m_Process;
		private readonly List<string> m_Lines = new List<string>();

		/// <summary>
		/// starts the Runtime with a configuration (null: the shipped Runtime.xml) and waits until
		/// it has published itself
		/// </summary>
		public RuntimeProcess(string configPath = null)
		{
			m_Process = Start("Runtime.exe", configPath == null ? "" : "\"" + configPath + "\"");
			m_Process.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e)
			{
				lock (m_Lines)
				{
					if (e.Data != null) { m_Lines.Add(e.Data); }
					Monitor.PulseAll(m_Lines);
				}
			};
			m_Process.BeginOutputReadLine();
			Assert.True(WaitFor("Runtime ready", 1, 30000), "the Runtime did not start");
		}

		/// <summary>
		/// the folder of the built programs
		/// </summary>
		public static string BuildDir
		{
			get { return Path.GetDirectoryName(new Uri(typeof(RuntimeProcess).Assembly.CodeBase).LocalPath); }
		}

		/// <summary>
		/// starts a program of the build folder under mono, standard input and output redirected
		/// </summary>
		public static Process Start(string program, string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(BuildDir, program) + "\" " + arguments);
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			info.WorkingDirectory = BuildDir;
			return Process.Start(info);
		}

		/// <summary>
		/// writes the shipped configuration with one text replaced to a temporary file
		/// </summary>
		public static string Config(string oldText, string newText)
		{
			string path = Path.Combine(Path.GetTempPath(), "Runtime." + Guid.NewGuid().ToString("N") + ".xml");
			string text = File.ReadAllText(Path.Combine(BuildDir, "Runtime.xml"));
			Assert.Contains(oldText, text);
			File.WriteAllText(path, text.Replace(oldText, newText));
			return path;
		}

		/// <summary>
		/// waits until the Runtime has printed a line count times
		/// </summary>
		public bool WaitFor(string line, int count, int timeoutMs)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			lock (m_Lines)
			{
				while (m_Lines.FindAll(l => l == line).Count < count)
				{
					TimeSpan left = end - DateTime.Now;
					if (left <= TimeSpan.Zero || m_Process.HasExited) { return false; }
					Monitor.Wait(m_Lines, left < TimeSpan.FromSeconds(1) ? left : TimeSpan.FromSeconds(1));
				}
			}
			return true;
		}

		/// <summary>
		/// writes a command line to the Runtime's standard input
		/// </summary>
		public void Send(string line)
		{
			m_Process.StandardInput.WriteLine(line);
		}

		public void Dispose()
		{
			try
			{
				m_Process.StandardInput.WriteLine("exit");
				if (!m_Process.WaitForExit(10000)) { m_Process.Kill(); }
			}
			catch (Exception)
			{
				if (!m_Process.HasExited) { m_Process.Kill(); }
			}
			m_Process.Dispose();
		}
	}
}
