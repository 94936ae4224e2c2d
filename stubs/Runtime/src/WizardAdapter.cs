// Stands in for what the graphics driver tells the Desktop Setup Wizard of an adapter: its name
// and kind, the display names, the link of the current mapping, the candidate display sets per
// controller, the values under its driver registry key, and its aspects by name. Configuration:
//   <Adapter name="..." PRIRETIASpecific="true" active="true" controllers="2" ...>
//   <Display ... name="..." />, <Mapping ... manner="SINGLE" /> (a MANNERISM name),
//   <Driver name="IntegratedLCD" value="1" />, <Aspect name="MMVideo" displayMode="3" />.
using System;
using System.Collections;
using System.Xml;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;

namespace PRIRETIA.ACE.Runtime
{
	/// <summary>
	/// The adapter's aspect table, by name ("DisplaysColour2", "MMVideo", "DeviceCV.4", ...).
	/// An aspect joins it in one of two ways:
	/// - configured: an element &lt;Aspect name="Kind.n" .../&gt; is handed to the constructor
	///   KindAspect(XmlElement) of a class of this assembly in this namespace, e.g. "DeviceCV.4" to
	///   DeviceCVAspect(XmlElement), "MMVideo" to MMVideoAspect(XmlElement);
	/// - in code: adapter.RegisterAspect("DeviceCV.4", aspect).
	/// The aspect implements IRuntimeAspect, and IObservedAspect for AspectValueChanges (deriving
	/// from RuntimeAspect gives both).
	/// </summary>
	public partial class GraphicsAdapter
	{
		private string		m_szName;
		private bool		m_bPRIRETIASpecific, m_bActive;
		private int			m_iControllerCount;
		private Hashtable	m_DriverValues = new Hashtable();

		/// <summary>
		/// the caste's version at the last commit or detection; aspects are given it
		/// </summary>
		internal int		m_iCasteVersion = 1;

		private void Configure(XmlElement xAdapter)
		{
			m_szName			= xAdapter.HasAttribute("name") ? xAdapter.GetAttribute("name") : null;
			m_bPRIRETIASpecific	= ("true" == xAdapter.GetAttribute("PRIRETIASpecific"));
			m_bActive			= ("true" == xAdapter.GetAttribute("active"));
			m_iControllerCount	= Int32.Parse(xAdapter.GetAttribute("controllers"));

			string szManner = (xAdapter.SelectSingleNode("Mapping") as XmlElement).GetAttribute("manner");
			if (0 < szManner.Length)
			{
				m_MappingC.linkInfo.manner = (MANNERISM) Enum.Parse(typeof(MANNERISM), szManner);
				m_MappingT.linkInfo.manner = m_MappingC.linkInfo.manner;
			}

			foreach (XmlElement x in xAdapter.SelectNodes("Driver"))
			{
				m_DriverValues[x.GetAttribute("name")] = x.GetAttribute("value");
			}
		}

		#region aspects

		public void RegisterAspect(string szName, IRuntimeAspect aspect)
		{
			lock (this)
			{
				m_Aspects[szName] = aspect;
			}
		}

		/// <summary>
		/// makes the configured aspect of a kind named by the name's part before the dot
		/// </summary>
		private bool CreateAspect(string szName, XmlElement xAspect)
		{
			Type type = GetType().Assembly.GetType(GetType().Namespace + "." + szName.Split('.')[0] + "Aspect");
			if (null == type)
			{
				return false;
			}
			RegisterAspect(szName, Activator.CreateInstance(type, new object[] { xAspect }) as IRuntimeAspect);
			return true;
		}

		public SAspect GetSAspect(string aspectName)
		{
			return GetSAspect(aspectName, m_iCasteVersion);
		}

		/// <summary>
		/// the observed aspects' current values, to tell after a commit which ones changed
		/// </summary>
		internal void AspectStates(Hashtable states)
		{
			lock (this)
			{
				foreach (object aspect in m_Aspects.Values)
				{
					IObservedAspect observed = aspect as IObservedAspect;
					if (null != observed)
					{
						states[observed] = observed.State();
					}
				}
			}
		}

		/// <summary>
		/// raises AspectValueChanges on each observed aspect whose values changed since states
		/// </summary>
		internal void RaiseAspects(Hashtable states, int iVersion)
		{
			m_iCasteVersion = iVersion;
			Hashtable aspects;
			lock (this)
			{
				aspects = (Hashtable) m_Aspects.Clone();
			}
			foreach (DictionaryEntry entry in aspects)
			{
				IObservedAspect observed = entry.Value as IObservedAspect;
				if (null != observed && observed.State() != (string) states[observed])
				{
					observed.Raise(GetSAspect((string) entry.Key, iVersion));
				}
			}
		}

		#endregion

		#region displays

		/// <summary>
		/// the candidate display sets of a controller that share no display with otherDisplays
		/// </summary>
		internal ArrayList Candidates(int iController, ArrayList otherDisplays)
		{
			ArrayList candidates = new ArrayList();
			foreach (ArrayList set in (1 == iController) ? m_SecondCandidates : m_FirstCandidates)
			{
				bool bShared = false;
				foreach (object display in otherDisplays)
				{
					bShared |= set.Contains(display);
				}
				if (!bShared)
				{
					candidates.Add(new ArrayList(set));
				}
			}
			return candidates;
		}

		internal string ReadDriverValue(string szName)
		{
			return m_DriverValues[szName] as string;
		}

		/// <summary>
		/// takes the displays of the configuration again; true if any of them changed
		/// </summary>
		internal bool Detect(XmlElement xAdapter)
		{
			ArrayList displays = Displays(xAdapter);

			lock (this)
			{
				bool bChanged = (displays.Count != m_Displays.Count);
				for (int i = 0; !bChanged && i < displays.Count; ++i)
				{
					DISPLAYINFO diNew = displays[i] as DISPLAYINFO;
					DISPLAYINFO diOld = m_Displays[i] as DISPLAYINFO;
					bChanged = diNew.displayIndex != diOld.displayIndex || diNew.displayShowType != diOld.displayShowType
						|| diNew.displayStatus != diOld.displayStatus || diNew.displayName != diOld.displayName;
				}
				if (bChanged)
				{
					m_Displays = displays;
					Connect();
				}
				return bChanged;
			}
		}

		/// <summary>
		/// the positions in the display list of the connected displays the mapping leaves off
		/// </summary>
		private void SetOffConnected(MAPPINGINFO mapping)
		{
			mapping.offConnectedDisplays = new ArrayList();
			for (int i = 0; i < m_Displays.Count; ++i)
			{
				DISPLAYINFO di = m_Displays[i] as DISPLAYINFO;
				if (di.displayStatus && !mapping.firstController.Contains(di.displayIndex) && !mapping.secondController.Contains(di.displayIndex))
				{
					mapping.offConnectedDisplays.Add(i);
				}
			}
		}

		#endregion

		/// <summary>
		/// fills what the adapter's snapshot tells besides displays, mapping and modes
		/// </summary>
		private void Describe(SGraphicsAdapter sa)
		{
			sa.name				= m_szName;
			sa.PRIRETIASpecific	= m_bPRIRETIASpecific;
			sa.active			= m_bActive;
			sa.controllerCount	= m_iControllerCount;

			SPropertySetting_MAPPINGINFO mapping = sa.displaysManagerInfo.mapping.Control;
			SetOffConnected(mapping.C);
			SetOffConnected(mapping.T);
			SetOffConnected(mapping.L);
		}
	}

	public partial class GraphicsCaste
	{
		public int GetNumberOfAdapters()
		{
			return m_Adapters.Count;
		}

		public void GetControllerAllPossibleMapping(int adapterIndex, int controllerIndex, ArrayList otherControllerDisplays, out ArrayList candidates)
		{
			candidates = (m_Adapters[adapterIndex] as GraphicsAdapter).Candidates(controllerIndex, otherControllerDisplays);
		}

		public string ReadRegistryFromDriverPath(int adapterIndex, string valueName)
		{
			return (m_Adapters[adapterIndex] as GraphicsAdapter).ReadDriverValue(valueName);
		}

		/// <summary>
		/// takes each adapter's displays from the configuration again; a change raises the version
		/// and tells the observers
		/// </summary>
		internal void Detect(XmlDocument doc)
		{
			NotifyCaste updated, changes;
			SCaste sCaste;
			lock (m_Lock)
			{
				bool bChanged = false;
				XmlNodeList xAdapters = doc.DocumentElement.SelectNodes("Adapter");
				for (int i = 0; i < m_Adapters.Count && i < xAdapters.Count; ++i)
				{
					bChanged |= (m_Adapters[i] as GraphicsAdapter).Detect(xAdapters[i] as XmlElement);
				}
				if (!bChanged)
				{
					return;
				}
				++m_iVersion;
				foreach (GraphicsAdapter adapter in m_Adapters)
				{
					adapter.m_iCasteVersion = m_iVersion;
				}
				sCaste = GetSCaste();
				updated = m_CasteValueUpdated;
				changes = m_CasteValueChanges;
			}
			Raise(updated, sCaste, true);
			Raise(changes, sCaste, false);
		}

		private Hashtable AspectStates()
		{
			Hashtable states = new Hashtable();
			foreach (GraphicsAdapter adapter in m_Adapters)
			{
				adapter.AspectStates(states);
			}
			return states;
		}

		private void RaiseAspects(Hashtable states)
		{
			foreach (GraphicsAdapter adapter in m_Adapters)
			{
				adapter.RaiseAspects(states, m_iVersion);
			}
		}
	}
}
