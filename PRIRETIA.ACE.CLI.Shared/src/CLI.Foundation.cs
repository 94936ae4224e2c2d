using System;
using System.Windows.Forms;
using PRIRETIA.ACE.LOG.Foundation;

namespace PRIRETIA.ACE.CLI.Foundation
{
	/// <summary>
	/// Handler of the caste events; the Runtime calls it with the newer caste.
	/// </summary>
	public delegate void NotifyCaste(SCaste newSCaste);

	/// <summary>
	/// Common base of the snapshots (caste, component, adapter, aspect, feature, property).
	/// The Runtime raises the version on every commit, so a later snapshot is the newer one.
	/// </summary>
	[Serializable]
	public partial class SCCAAFP
	{
		public int version;

		/// <summary>
		/// true if this snapshot is newer than the given one (or there is none)
		/// </summary>
		public bool isNewerThan(SCCAAFP other)
		{
			return (null == other) || (version > other.version);
		}
	}

	/// <summary>
	/// Snapshot of a caste; iCaste and iComponent stay live references into the Runtime.
	/// </summary>
	[Serializable]
	public partial class SCaste : SCCAAFP
	{
		public ICaste		iCaste;
		public IComponent	iComponent;
	}

	/// <summary>
	/// Snapshot of an adapter; iAdapter is the live adapter in the Runtime.
	/// </summary>
	[Serializable]
	public partial class SAdapter : SCCAAFP
	{
		public IAdapter iAdapter;
	}

	/// <summary>
	/// Snapshot of an aspect; iAspect is the live aspect in the Runtime.
	/// </summary>
	[Serializable]
	public partial class SAspect : SCCAAFP
	{
		public IAspect iAspect;
	}

	/// <summary>
	/// A setting as C (current, what the driver reports) and T (theoretic, what Put submits)
	/// </summary>
	[Serializable]
	public partial class SPropertySetting_float
	{
		public float C;
		public float T;
	}

	/// <summary>
	/// A caste in the Runtime
	/// </summary>
	public partial interface ICaste
	{
		event NotifyCaste CasteValueChanges;
		event NotifyCaste CasteValueUpdated;

		SAdapter GetSAdapter(int adapterIndex);
	}

	/// <summary>
	/// An adapter in the Runtime
	/// </summary>
	public partial interface IAdapter
	{
		/// <summary>
		/// submits the snapshot's T values; Apply commits them
		/// </summary>
		void Put(SAdapter sAdapter);
	}

	/// <summary>
	/// An aspect in the Runtime
	/// </summary>
	public partial interface IAspect
	{
		/// <summary>
		/// submits the snapshot's T values; Apply commits them
		/// </summary>
		void Put(SAspect sAspect);

		/// <summary>
		/// shows the submitted values before Apply
		/// </summary>
		bool Preview { get; set; }
	}

	public partial interface IObserveCasteValueChanges
	{
		void NotifyeeCasteValueChanges(SCaste newSCaste);
	}

	public partial interface IObserveCasteValueUpdated
	{
		void NotifyeeCasteValueUpdated(SCaste newSCaste);
	}

	/// <summary>
	/// Lives in the observer's process; the Runtime calls it across processes and it forwards
	/// the caste to the observer.
	/// </summary>
	public partial class CasteValueChanges : MBRO
	{
		private IObserveCasteValueChanges m_Observer;
		private Control m_Control;

		public CasteValueChanges(IObserveCasteValueChanges observer)
		{
			m_Observer = observer;
		}

		/// <summary>
		/// forwards on the UI thread of the control
		/// </summary>
		public CasteValueChanges(IObserveCasteValueChanges observer, Control control) : this(observer)
		{
			m_Control = control;
		}

		public void NotifyCasteValueChanges(SCaste newSCaste)
		{
			UIThread.Post(m_Control, new NotifyCaste(m_Observer.NotifyeeCasteValueChanges), newSCaste);
		}
	}

	/// <summary>
	/// Lives in the observer's process; the Runtime calls it across processes and it forwards
	/// the caste to the observer.
	/// </summary>
	public partial class CasteValueUpdated : MBRO
	{
		private IObserveCasteValueUpdated m_Observer;

		public CasteValueUpdated(IObserveCasteValueUpdated observer)
		{
			m_Observer = observer;
		}

		public void NotifyCasteValueUpdated(SCaste newSCaste)
		{
			m_Observer.NotifyeeCasteValueUpdated(newSCaste);
		}
	}
}
