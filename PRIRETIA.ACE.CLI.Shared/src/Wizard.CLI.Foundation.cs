using System;
using System.Windows.Forms;
using PRIRETIA.ACE.LOG.Foundation;

namespace PRIRETIA.ACE.CLI.Foundation
{
	/// <summary>
	/// Handler of an aspect's events; the Runtime calls it with the newer aspect.
	/// </summary>
	public delegate void NotifyAspect(SAspect newSAspect);

	/// <summary>
	/// Handler of the Runtime's exit event.
	/// </summary>
	public delegate void NotifyComponent();

	/// <summary>
	/// Handler of the skin event; the Runtime calls it with the new skin.
	/// </summary>
	public delegate void NotifySkin(Flesh newSkin);

	/// <summary>
	/// The language of the Runtime's user interface, e.g. "en-US"
	/// </summary>
	[Serializable]
	public class LanguageInfo
	{
		public string code;
	}

	/// <summary>
	/// The skin the Runtime's user interface wears; skinName names the folder and .uis file.
	/// </summary>
	[Serializable]
	public class Flesh
	{
		public string skinName;
	}

	public partial interface IComponent
	{
		LanguageInfo Language { get; }

		/// <summary>
		/// the current skin, null if none
		/// </summary>
		Flesh Skin { get; }

		/// <summary>
		/// detects the displays again; a change raises the caste events
		/// </summary>
		void Detect();

		/// <summary>
		/// raised when the Runtime is exiting
		/// </summary>
		event NotifyComponent ComponentExiting;

		/// <summary>
		/// raised when the skin changes
		/// </summary>
		event NotifySkin SkinMolting;
	}

	public partial class SAdapter
	{
		public string name;
	}

	public partial interface ICaste
	{
		int GetNumberOfAdapters();
	}

	public partial interface IAdapter
	{
		/// <summary>
		/// snapshot of the named aspect ("MMVideo", "DeviceCV.&lt;display index&gt;", ...), null if
		/// the adapter has none
		/// </summary>
		SAspect GetSAspect(string aspectName);
	}

	public partial interface IAspect
	{
		/// <summary>
		/// raised with the newer aspect after a change was committed
		/// </summary>
		event NotifyAspect AspectValueChanges;
	}

	public partial interface IObserveAspectValueChanges
	{
		void NotifyeeAspectValueChanges(SAspect newSAspect);
	}

	public partial interface IObserveComponentExiting
	{
		void NotifyeeComponentExiting();
	}

	public partial interface IObserveSkinMolting
	{
		void NotifyeeSkinMolting(Flesh newSkin);
	}

	/// <summary>
	/// A published user interface that another launch can bring forward
	/// </summary>
	public partial interface IClient
	{
		void Show();
	}

	/// <summary>
	/// Runs an observer's handler on the UI thread of the given control (or of its nearest parent
	/// with a window), or at once when there is none or the caller is on that thread already. The
	/// call is posted, so the Runtime raising the event never waits on the user interface.
	/// </summary>
	internal sealed class UIThread
	{
		private UIThread()
		{
		}

		internal static void Post(Control control, Delegate handler, params object[] args)
		{
			while (null != control && !control.IsHandleCreated)
				control = control.Parent;

			if (null != control && control.InvokeRequired)
				control.BeginInvoke(handler, args);
			else
				handler.DynamicInvoke(args);
		}
	}

	/// <summary>
	/// Lives in the observer's process; the Runtime calls it across processes and it forwards
	/// the aspect to the observer, on the UI thread of the control.
	/// </summary>
	public partial class AspectValueChanges : MBRO
	{
		private IObserveAspectValueChanges m_Observer;
		private Control m_Control;

		public AspectValueChanges(IObserveAspectValueChanges observer, Control control)
		{
			m_Observer = observer;
			m_Control = control;
		}

		public void NotifyAspectValueChanges(SAspect newSAspect)
		{
			UIThread.Post(m_Control, new NotifyAspect(m_Observer.NotifyeeAspectValueChanges), newSAspect);
		}
	}

	/// <summary>
	/// Lives in the observer's process; the Runtime calls it across processes when it exits.
	/// </summary>
	public partial class ComponentExiting : MBRO
	{
		private IObserveComponentExiting m_Observer;

		public ComponentExiting(IObserveComponentExiting observer)
		{
			m_Observer = observer;
		}

		public void NotifyComponentExiting()
		{
			UIThread.Post(m_Observer as Control, new NotifyComponent(m_Observer.NotifyeeComponentExiting));
		}
	}

	/// <summary>
	/// Lives in the observer's process; the Runtime calls it across processes with the new skin
	/// and it forwards the skin to the observer, on the UI thread of the control.
	/// </summary>
	public partial class SkinMolting : MBRO
	{
		private IObserveSkinMolting m_Observer;
		private Control m_Control;

		public SkinMolting(IObserveSkinMolting observer, Control control)
		{
			m_Observer = observer;
			m_Control = control;
		}

		public void NotifySkinMolting(Flesh newSkin)
		{
			UIThread.Post(m_Control, new NotifySkin(m_Observer.NotifyeeSkinMolting), newSkin);
		}
	}
}
