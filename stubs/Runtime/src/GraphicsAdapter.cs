// Stands in for a graphics adapter of the driver: its displays, the display mapping, the modes
// and the aspects of its primary display.
using System;
using System.Collections;
using System.Xml;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.DEM.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;

namespace PRIRETIA.ACE.Runtime
{
	/// <summary>
	/// An aspect kept by the Runtime
	/// </summary>
	public interface IRuntimeAspect
	{
		SAspect GetSAspect(int iVersion);

		/// <summary>
		/// makes the submitted values current
		/// </summary>
		void Commit();
	}

	/// <summary>
	/// A graphics adapter; Put submits a mapping and a mode, Commit makes them current
	/// </summary>
	public partial class GraphicsAdapter : MBRO, IAdapter
	{
		private int			m_iIndex;
		private bool		m_bClone, m_bStretch, m_bExtended;
		private ArrayList	m_Displays;
		private ArrayList	m_FirstCandidates = new ArrayList();
		private ArrayList	m_SecondCandidates = new ArrayList();
		private ArrayList	m_Modes = new ArrayList();
		private MAPPINGINFO	m_MappingC = new MAPPINGINFO();
		private MAPPINGINFO	m_MappingT = new MAPPINGINFO();
		private MODEINFO	m_ModeC;
		private MODEINFO	m_ModeT;
		private Hashtable	m_Aspects = new Hashtable();

		public GraphicsAdapter(int iIndex, XmlElement xAdapter)
		{
			m_iIndex	= iIndex;
			m_bClone	= ("true" == xAdapter.GetAttribute("clone"));
			m_bStretch	= ("true" == xAdapter.GetAttribute("stretch"));
			m_bExtended	= ("true" == xAdapter.GetAttribute("extended"));

			m_Displays = Displays(xAdapter);

			XmlElement xMapping = xAdapter.SelectSingleNode("Mapping") as XmlElement;
			m_MappingC.firstController	= Indexes(xMapping.GetAttribute("first"));
			m_MappingC.secondController	= Indexes(xMapping.GetAttribute("second"));
			m_MappingT.CloneInfo(m_MappingC);

			foreach (XmlElement x in xAdapter.SelectNodes("Candidates"))
			{
				("1" == x.GetAttribute("controller") ? m_SecondCandidates : m_FirstCandidates).Add(Indexes(x.GetAttribute("displays")));
			}

			foreach (XmlElement x in xAdapter.SelectNodes("Mode"))
			{
				MODEINFO mi = new MODEINFO();
				mi.xRes			= Int32.Parse(x.GetAttribute("xRes"));
				mi.yRes			= Int32.Parse(x.GetAttribute("yRes"));
				mi.refreshRate	= Int32.Parse(x.GetAttribute("refreshRate"));
				m_Modes.Add(mi);
				if ("true" == x.GetAttribute("current"))
				{
					m_ModeC = mi;
				}
			}
			m_ModeT = m_ModeC;

			foreach (XmlElement x in xAdapter.SelectNodes("Aspect"))
			{
				string szName = x.GetAttribute("name");
				if (szName.StartsWith("DisplaysColour"))
				{
					m_Aspects[szName] = new ColourAspect("DisplaysColour2" == szName, x);
				}
				else if (!CreateAspect(szName, x))
				{
					Console.Error.WriteLine("Unknown aspect " + szName);
				}
			}

			Configure(xAdapter);
			ConfigureManager(xAdapter);
			Connect();
		}

		#region configuration

		private static int ShowType(string szType)
		{
			int iType = Array.IndexOf(new string[] { "CRT", "TV", "LCD", "DFP", "CV" }, szType);
			return (iType >= 0) ? iType : Int32.Parse(szType);
		}

		/// <summary>
		/// the configured displays
		/// </summary>
		private static ArrayList Displays(XmlElement xAdapter)
		{
			ArrayList displays = new ArrayList();
			foreach (XmlElement x in xAdapter.SelectNodes("Display"))
			{
				DISPLAYINFO di = new DISPLAYINFO();
				di.displayIndex		= Int32.Parse(x.GetAttribute("index"));
				di.displayShowType	= ShowType(x.GetAttribute("type"));
				di.displayStatus	= ("true" == x.GetAttribute("status"));
				di.displayName		= x.GetAttribute("name");
				displays.Add(di);
			}
			return displays;
		}

		private static ArrayList Indexes(string szList)
		{
			ArrayList al = new ArrayList();
			foreach (string sz in szList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				al.Add(Int32.Parse(sz.Trim()));
			}
			return al;
		}

		#endregion

		/// <summary>
		/// gives each display the adapter and controller of the current mapping, -1 if unmapped
		/// </summary>
		private void Connect()
		{
			foreach (DISPLAYINFO di in m_Displays)
			{
				di.controllerIndex = m_MappingC.firstController.Contains(di.displayIndex) ? 0 :
									 m_MappingC.secondController.Contains(di.displayIndex) ? 1 : -1;
				di.adapterIndex = (-1 == di.controllerIndex) ? -1 : m_iIndex;
			}
		}

		public SGraphicsAdapter GetSAdapter(int iVersion)
		{
			lock (this)
			{
				SGraphicsAdapter sa = new SGraphicsAdapter();
				sa.version	= iVersion;
				sa.iAdapter	= this;
				sa.displaysManagerCloneSupported	= m_bClone;
				sa.displaysManagerStretchSupported	= m_bStretch;
				sa.displaysManagerExtendedSupported	= m_bExtended;

				DisplaysManagerInfo info = new DisplaysManagerInfo();
				sa.displaysManagerInfo = info;
				info.availableDisplays.AddRange(m_Displays);
				info.modeList.AddRange(Modes(new ArrayList()));
				info.firstControllerList.AddRange(m_FirstCandidates);
				info.secondControllerList.AddRange(m_SecondCandidates);
				info.mapping.Control.C = m_MappingC;
				info.mapping.Control.T = m_MappingT;
				info.mapping.Control.L = m_MappingT;
				info.mode.Control.C = m_ModeC;
				info.mode.Control.T = m_ModeT;
				info.mode.Control.L = m_ModeT;
				Describe(sa);
				DescribeManager(sa);
				return sa;
			}
		}

		public SAspect GetSAspect(string szName, int iVersion)
		{
			IRuntimeAspect aspect = m_Aspects[szName] as IRuntimeAspect;
			return (null == aspect) ? null : aspect.GetSAspect(iVersion);
		}

		/// <summary>
		/// submits the snapshot's mapping and mode
		/// </summary>
		public void Put(SAdapter sAdapter)
		{
			DisplaysManagerInfo info = (sAdapter as SGraphicsAdapter).displaysManagerInfo;
			lock (this)
			{
				m_MappingT.CloneInfo(info.mapping.Control.T);
				m_ModeT = info.mode.Control.T;
			}
		}

		public void Commit()
		{
			CommitManager();
			lock (this)
			{
				m_MappingC.CloneInfo(m_MappingT);
				m_ModeC = m_ModeT;
				Connect();
			}
			foreach (IRuntimeAspect aspect in m_Aspects.Values)
			{
				aspect.Commit();
			}
		}
	}
}
