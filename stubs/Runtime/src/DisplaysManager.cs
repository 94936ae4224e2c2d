// Stands in for the driver's displays manager across adapters: a card whose two controllers are
// driven through two adapters (siblings), switched on and off together with their mappings by a
// multiple-assign request, the primary adapter, and the modes each display offers. Configuration:
//   <Adapter ... firstControllerAdapter="0" secondControllerAdapter="1">  the adapters (indexes)
//       through which the card's controllers are driven; default the adapter itself
//   <Mode ... colourDepth="32" displays="4" />  bits per pixel (default 32); offered only while one
//       of these displays is on the first controller (default: with every display)
// Each committed custom format of a component video device aspect (DeviceCV.n, DeviceCV2.n) is a
// mode that display n offers, at the format's refresh rate, for as long as it is committed.
// A mode the mapped display does not offer is not taken by Apply.
using System;
using System.Collections;
using System.Xml;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;

namespace PRIRETIA.ACE.Runtime
{
	public partial class RuntimeComponent
	{
		public void Apply(bool bNoRevert)
		{
			Apply(bNoRevert, false);
		}
	}

	public partial class GraphicsCaste
	{
		/// <summary>
		/// submits each adapter's state; a new primary is one at once
		/// </summary>
		public void RequestDisplaysManagerMultipleAssign(ArrayList dmInfos)
		{
			lock (m_Lock)
			{
				foreach (DM_INFO dmInfo in dmInfos)
				{
					(m_Adapters[dmInfo.adapterIndex] as GraphicsAdapter).Assign(dmInfo);
					if (dmInfo.setPrimary)
					{
						m_iPrimary = dmInfo.adapterIndex;
					}
				}
				for (int i = 0; i < m_Adapters.Count; ++i)
				{
					(m_Adapters[i] as GraphicsAdapter).m_bPrimary = (i == m_iPrimary);
				}
			}
			Console.WriteLine("MultipleAssign " + dmInfos.Count);
		}

		public int HuntCousins(int adapterIndex, out ArrayList cousinIndexes)
		{
			cousinIndexes = (m_Adapters[adapterIndex] as GraphicsAdapter).Cousins();
			return cousinIndexes.Count;
		}
	}

	public partial class GraphicsAdapter
	{
		private int			m_iFirstControllerAdapter, m_iSecondControllerAdapter;
		private bool		m_bActiveT;
		internal bool		m_bPrimary;
		/// <summary>
		/// the displays (ArrayList of indexes, empty: every display) that offer each of m_Modes
		/// </summary>
		private ArrayList	m_ModeDisplays = new ArrayList();

		private void ConfigureManager(XmlElement xAdapter)
		{
			m_iFirstControllerAdapter	= xAdapter.HasAttribute("firstControllerAdapter") ? Int32.Parse(xAdapter.GetAttribute("firstControllerAdapter")) : m_iIndex;
			m_iSecondControllerAdapter	= xAdapter.HasAttribute("secondControllerAdapter") ? Int32.Parse(xAdapter.GetAttribute("secondControllerAdapter")) : m_iIndex;
			m_bActiveT	= m_bActive;
			m_bPrimary	= (m_iIndex.ToString() == xAdapter.OwnerDocument.DocumentElement.GetAttribute("primary"));

			XmlNodeList xModes = xAdapter.SelectNodes("Mode");
			for (int i = 0; i < xModes.Count; ++i)
			{
				XmlElement x = xModes[i] as XmlElement;
				(m_Modes[i] as MODEINFO).colourDepth = x.HasAttribute("colourDepth") ? Int32.Parse(x.GetAttribute("colourDepth")) : 32;
				m_ModeDisplays.Add(Indexes(x.GetAttribute("displays")));
			}
		}

		/// <summary>
		/// fills the switched-on and primary states and the controllers' adapters
		/// </summary>
		private void DescribeManager(SGraphicsAdapter sa)
		{
			DisplaysManagerInfo info = sa.displaysManagerInfo;
			info.active.Control.C	= m_bActive;
			info.active.Control.T	= m_bActiveT;
			info.active.Control.L	= m_bActiveT;
			info.primary.Control.C	= m_bPrimary;
			info.primary.Control.T	= m_bPrimary;
			info.primary.Control.L	= m_bPrimary;
			info.firstControllerDEMAdapterIndex		= m_iFirstControllerAdapter;
			info.secondControllerDEMAdapterIndex	= m_iSecondControllerAdapter;
		}

		internal ArrayList Cousins()
		{
			ArrayList cousins = new ArrayList();
			foreach (int i in new int[] { m_iFirstControllerAdapter, m_iSecondControllerAdapter })
			{
				if (i != m_iIndex && !cousins.Contains(i))
				{
					cousins.Add(i);
				}
			}
			return cousins;
		}

		/// <summary>
		/// submits the state a multiple-assign request asks of this adapter
		/// </summary>
		internal void Assign(DM_INFO dmInfo)
		{
			lock (this)
			{
				m_bActiveT = dmInfo.isActive;
				m_MappingT.CloneInfo(dmInfo.mappinginfo);
				if (null != dmInfo.modeinfo)
				{
					m_ModeT = dmInfo.modeinfo;
				}
			}
		}

		/// <summary>
		/// before the commit: switches the adapter on or off, and drops a submitted mode that no
		/// display on the first controller offers
		/// </summary>
		private void CommitManager()
		{
			lock (this)
			{
				m_bActive = m_bActiveT;
				if (null != m_ModeT && !Offered(m_ModeT, m_MappingT.firstController))
				{
					Console.WriteLine("Mode not offered " + m_ModeT.xRes + "x" + m_ModeT.yRes + "@" + m_ModeT.refreshRate);
					m_ModeT = m_ModeC;
				}
			}
		}

		/// <summary>
		/// the configured modes and those of the committed component video custom formats, with
		/// the displays that offer each
		/// </summary>
		private ArrayList Modes(ArrayList modeDisplays)
		{
			ArrayList modes = new ArrayList(m_Modes);
			modeDisplays.AddRange(m_ModeDisplays);
			foreach (DictionaryEntry entry in m_Aspects)
			{
				string[] szName = ((string) entry.Key).Split('.');
				if ("DeviceCV" == szName[0] || "DeviceCV2" == szName[0])
				{
					DisplayCustomizedModeList formats = (entry.Value as DeviceAspect).CommittedCustomFormats();
					for (int i = 0; i < formats.Count; ++i)
					{
						MODEINFO mi = new MODEINFO();
						mi.xRes			= (int) formats.GetFormatAt(i).modeWidth;
						mi.yRes			= (int) formats.GetFormatAt(i).modeHeight;
						mi.refreshRate	= (int) formats.GetFormatAt(i).refreshRate;
						mi.colourDepth	= 32;
						modes.Add(mi);
						modeDisplays.Add(Indexes(szName[1]));
					}
				}
			}
			return modes;
		}

		private bool Offered(MODEINFO mode, ArrayList displays)
		{
			ArrayList modeDisplays = new ArrayList();
			ArrayList modes = Modes(modeDisplays);
			for (int i = 0; i < modes.Count; ++i)
			{
				MODEINFO mi = modes[i] as MODEINFO;
				ArrayList offeredBy = modeDisplays[i] as ArrayList;
				if (mi.xRes == mode.xRes && mi.yRes == mode.yRes && mi.refreshRate == mode.refreshRate)
				{
					if (0 == offeredBy.Count)
					{
						return true;
					}
					foreach (object display in displays)
					{
						if (offeredBy.Contains(display))
						{
							return true;
						}
					}
				}
			}
			return false;
		}
	}
}
