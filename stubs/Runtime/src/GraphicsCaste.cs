// Stands in for the graphics caste of the Runtime: the adapters of the simulated graphics driver
// and the caste events.
using System;
using System.Collections;
using System.Xml;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;

namespace PRIRETIA.ACE.Runtime
{
	/// <summary>
	/// The graphics caste: adapters read from the configuration, a version raised on each commit
	/// </summary>
	public partial class GraphicsCaste : MBRO, IGraphicsCaste
	{
		private IComponent	m_iComponent;
		private ArrayList	m_Adapters = new ArrayList();
		private int			m_iPrimary;
		private int			m_iVersion = 1;
		private object		m_Lock = new object();

		private NotifyCaste	m_CasteValueChanges;
		private NotifyCaste	m_CasteValueUpdated;

		public GraphicsCaste(IComponent iComponent, string szConfigPath)
		{
			m_iComponent = iComponent;

			XmlDocument doc = new XmlDocument();
			doc.Load(szConfigPath);
			m_iPrimary = Int32.Parse(doc.DocumentElement.GetAttribute("primary"));
			foreach (XmlElement xAdapter in doc.DocumentElement.SelectNodes("Adapter"))
			{
				m_Adapters.Add(new GraphicsAdapter(m_Adapters.Count, xAdapter));
			}
		}

		#region events

		public event NotifyCaste CasteValueChanges
		{
			add		{ lock (m_Lock) { m_CasteValueChanges += value; } }
			remove	{ lock (m_Lock) { m_CasteValueChanges -= value; } }
		}

		public event NotifyCaste CasteValueUpdated
		{
			add		{ lock (m_Lock) { m_CasteValueUpdated += value; } }
			remove	{ lock (m_Lock) { m_CasteValueUpdated -= value; } }
		}

		/// <summary>
		/// calls each observer; one that can't be reached any more is dropped
		/// </summary>
		private void Raise(NotifyCaste handlers, SCaste newSCaste, bool bUpdated)
		{
			if (null == handlers) { return; }

			foreach (NotifyCaste handler in handlers.GetInvocationList())
			{
				try
				{
					handler(newSCaste);
				}
				catch (Exception)
				{
					if (bUpdated) { CasteValueUpdated -= handler; }
					else { CasteValueChanges -= handler; }
				}
			}
		}

		#endregion

		public SGraphicsCaste GetSCaste()
		{
			SGraphicsCaste sCaste = new SGraphicsCaste();
			sCaste.version		= m_iVersion;
			sCaste.iCaste		= this;
			sCaste.iComponent	= m_iComponent;
			return sCaste;
		}

		public int GetPrimary()
		{
			return m_iPrimary;
		}

		public SAdapter GetSAdapter(int adapterIndex)
		{
			lock (m_Lock)
			{
				return (m_Adapters[adapterIndex] as GraphicsAdapter).GetSAdapter(m_iVersion);
			}
		}

		public SAspect GetSAspect(int adapterIndex, string aspectName)
		{
			lock (m_Lock)
			{
				return (m_Adapters[adapterIndex] as GraphicsAdapter).GetSAspect(aspectName, m_iVersion);
			}
		}

		/// <summary>
		/// commits every adapter's submitted values, then tells the observers
		/// </summary>
		public void Commit()
		{
			NotifyCaste updated, changes;
			SCaste sCaste;
			Hashtable states = AspectStates();
			lock (m_Lock)
			{
				++m_iVersion;
				foreach (GraphicsAdapter adapter in m_Adapters)
				{
					adapter.Commit();
				}
				sCaste = GetSCaste();
				updated = m_CasteValueUpdated;
				changes = m_CasteValueChanges;
			}
			// Observers call back into the caste, so they are told outside the lock.
			Raise(updated, sCaste, true);
			Raise(changes, sCaste, false);
			RaiseAspects(states);
		}
	}
}
