// Stands in for the Control Center's runtime process and the graphics driver behind it: it
// publishes the component "Runtime" and keeps a simulated graphics adapter read from a
// configuration file (Runtime.xml beside the program, or the path given as first argument).
// It stays up until a line "exit" arrives on its standard input, or until it is killed.
using System;
using System.IO;
using System.Threading;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;

namespace PRIRETIA.ACE.Runtime
{
	/// <summary>
	/// The component published as "Runtime"
	/// </summary>
	public partial class RuntimeComponent : MBRO, IComponent
	{
		private GraphicsCaste m_Graphics;

		public RuntimeComponent(string szConfigPath)
		{
			m_Graphics = new GraphicsCaste(this, szConfigPath);
			Configure(szConfigPath);
		}

		public SCaste GetSCaste(string casteName)
		{
			Console.WriteLine("GetSCaste " + casteName);
			return ("Graphics" == casteName) ? m_Graphics.GetSCaste() : null;
		}

		public void Apply(bool bNoRevert, bool bAsync)
		{
			Console.WriteLine("Apply");
			m_Graphics.Commit();
		}

		[STAThread]
		static int Main(string[] args)
		{
			string szConfig = (args.Length > 0) ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Runtime.xml");

			Services.DefaultDomainInitialize(false, "", ShellType.GraphicUser);
			RuntimeComponent runtime = new RuntimeComponent(szConfig);
			if (!Services.PublishObject(runtime, "Runtime"))
			{
				Console.Error.WriteLine("Could not publish the Runtime");
				Services.Destroy();
				return 1;
			}
			Console.WriteLine("Runtime ready");

			// A terminal or an empty input leaves it running until it is killed.
			if (Console.IsInputRedirected)
			{
				string szLine;
				while (null != (szLine = Console.ReadLine()))
				{
					if ("exit" == szLine.Trim())
					{
						runtime.Exiting();
						Services.Destroy();
						return 0;
					}
					runtime.Command(szLine.Trim());
				}
			}
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
