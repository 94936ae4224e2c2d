// Stands in for the Media Center client that sends MACE its window messages. Window messages
// can't cross processes here, so it builds MACE's own MACEWnd in this process and hands each
// request to its WndProc as a Message, then prints m.Result.
// A request is a message name or number, then WParam and LParam (0 if left out), e.g.
// "SetContrast 60" or "1035 4". Requests are taken from the arguments, one per argument with
// its parts separated by commas, or else one per line from the standard input.
using System;
using System.Reflection;
using System.Windows.Forms;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.MACE;

namespace PRIRETIA.ACE.MediaCenter
{
	/// <summary>
	/// MACE's window with a way in for the requests
	/// </summary>
	public class MediaCenterClient : MACEWnd
	{
		/// <summary>
		/// names of the messages 1025..1056
		/// </summary>
		private static readonly string[] s_szNames =
		{
			"GetContrast", "SetContrast", "GetGamma", "SetGamma", "GetBrightness", "SetBrightness", "ApplyColour", "CancelColour",
			"GetDisplayList", "GetActiveDisplay", "SetDisplayDevice", "ApplyDisplay", "GetDirtyDisplay",
			"Is480pSupported", "Is720pSupported", "Is1080iSupported", "Is1080pSupported", "GetCurrentMode", "SetCurrentMode",
			"RevertMode", "IsModeDirty", "QueryOverscan", "GetOverscanTicks", "GetOverscanPosition", "SetOverscanPosition",
			"IsModeListed", "SetScreenOptimized", "GetScreenOptimized", "", "", "", "GetDisabledDisplays"
		};

		public MediaCenterClient(ref bool bRuntime) : base(ref bRuntime)
		{
		}

		/// <summary>
		/// runs one request through MACEWnd.WndProc
		/// </summary>
		/// <param name="szRequest">name or number, WParam, LParam</param>
		/// <returns>m.Result</returns>
		public long Send(string szRequest)
		{
			string[] szParts = szRequest.Split(new char[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			int iMsg = Array.IndexOf(s_szNames, szParts[0]);
			iMsg = (iMsg >= 0) ? 1025 + iMsg : Int32.Parse(szParts[0]);
			long lWParam = (szParts.Length > 1) ? Int64.Parse(szParts[1]) : 0;
			long lLParam = (szParts.Length > 2) ? Int64.Parse(szParts[2]) : 0;

			Message m = Message.Create(Handle, iMsg, new IntPtr(lWParam), new IntPtr(lLParam));
			WndProc(ref m);
			return m.Result.ToInt64();
		}

		/// <summary>
		/// closes the window, which unhooks its layers from the Runtime; their finalizers would
		/// unhook them again, when the proxies they call may be finalized already, so they are kept
		/// from running
		/// </summary>
		public void Release()
		{
			Dispose();
			foreach (FieldInfo fi in typeof(MACEWnd).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
			{
				BaseLayer layer = fi.GetValue(this) as BaseLayer;
				if (null != layer)
				{
					GC.SuppressFinalize(layer);
				}
			}
		}

		[STAThread]
		static int Main(string[] args)
		{
			Services.DefaultDomainInitialize(false, "", ShellType.GraphicUser);
			bool bRuntime = false;
			MediaCenterClient client = new MediaCenterClient(ref bRuntime);
			if (!bRuntime)
			{
				Console.WriteLine("Could not connect to the ACE Runtime");
				Services.Destroy();
				return 1;
			}

			if (args.Length > 0)
			{
				foreach (string szRequest in args)
				{
					Console.WriteLine(client.Send(szRequest));
				}
			}
			else
			{
				string szLine;
				while (null != (szLine = Console.ReadLine()))
				{
					if (szLine.Trim().Length > 0)
					{
						Console.WriteLine(client.Send(szLine));
					}
				}
			}
			client.Release();
			Services.Destroy();
			return 0;
		}
	}
}
