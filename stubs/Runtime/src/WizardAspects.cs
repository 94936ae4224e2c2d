// Stands in for the driver's aspect events (AspectValueChanges, raised with the newer snapshot
// after Apply changed an aspect's current values) and for the multimedia video aspect of an
// adapter ("MMVideo"; configured as <Aspect name="MMVideo" displayMode="3" />, absent when the
// adapter has no such support; displayMode: the theater mode bits, 1 clone, 2 extend).
using System;
using System.Text;
using System.Xml;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared;

namespace PRIRETIA.ACE.Runtime
{
	/// <summary>
	/// An aspect whose observers are told when Apply changed it
	/// </summary>
	public interface IObservedAspect
	{
		/// <summary>
		/// the current values as text, compared before and after a commit
		/// </summary>
		string State();

		/// <summary>
		/// tells the observers of AspectValueChanges
		/// </summary>
		void Raise(SAspect newSAspect);
	}

	/// <summary>
	/// The observers of an aspect's AspectValueChanges
	/// </summary>
	public sealed class AspectObservers
	{
		private NotifyAspect m_Handlers;

		public void Add(NotifyAspect handler)
		{
			lock (this) { m_Handlers += handler; }
		}

		public void Remove(NotifyAspect handler)
		{
			lock (this) { m_Handlers -= handler; }
		}

		/// <summary>
		/// calls each observer; one that can't be reached any more is dropped
		/// </summary>
		public void Raise(SAspect newSAspect)
		{
			NotifyAspect handlers;
			lock (this) { handlers = m_Handlers; }
			if (null == handlers) { return; }

			foreach (NotifyAspect handler in handlers.GetInvocationList())
			{
				try
				{
					handler(newSAspect);
				}
				catch (Exception)
				{
					Remove(handler);
				}
			}
		}
	}

	/// <summary>
	/// Base of an aspect kept by the Runtime: the aspect event and the preview flag
	/// </summary>
	public abstract class RuntimeAspect : MBRO, IAspect, IRuntimeAspect, IObservedAspect
	{
		private AspectObservers	m_Observers = new AspectObservers();
		private bool			m_bPreview;

		public event NotifyAspect AspectValueChanges
		{
			add		{ m_Observers.Add(value); }
			remove	{ m_Observers.Remove(value); }
		}

		public void Raise(SAspect newSAspect)
		{
			m_Observers.Raise(newSAspect);
		}

		public bool Preview
		{
			get { return m_bPreview; }
			set { m_bPreview = value; }
		}

		public abstract SAspect GetSAspect(int iVersion);
		public abstract void Put(SAspect sAspect);
		public abstract void Commit();
		public abstract string State();
	}

	public partial class ColourAspect : IObservedAspect
	{
		private AspectObservers m_Observers = new AspectObservers();

		public event NotifyAspect AspectValueChanges
		{
			add		{ m_Observers.Add(value); }
			remove	{ m_Observers.Remove(value); }
		}

		public void Raise(SAspect newSAspect)
		{
			m_Observers.Raise(newSAspect);
		}

		public string State()
		{
			StringBuilder sb = new StringBuilder();
			lock (this)
			{
				foreach (float f in m_C)
				{
					sb.Append(f).Append(',');
				}
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// The multimedia video aspect: the theater display modes, C current and T submitted
	/// </summary>
	public class MMVideoAspect : RuntimeAspect
	{
		private int m_iDisplayModeC;
		private int m_iDisplayModeT;

		public MMVideoAspect(XmlElement xAspect)
		{
			m_iDisplayModeC = Int32.Parse(xAspect.GetAttribute("displayMode"));
			m_iDisplayModeT = m_iDisplayModeC;
		}

		public override SAspect GetSAspect(int iVersion)
		{
			SMMVideo s = new SMMVideo();
			lock (this)
			{
				s.version = iVersion;
				s.iAspect = this;
				s.theaterFeature.displayMode.C = m_iDisplayModeC;
				s.theaterFeature.displayMode.T = m_iDisplayModeT;
				s.theaterFeature.displayMode.L = m_iDisplayModeT;
			}
			return s;
		}

		/// <summary>
		/// submits the snapshot's theater display mode
		/// </summary>
		public override void Put(SAspect sAspect)
		{
			lock (this)
			{
				m_iDisplayModeT = (sAspect as SMMVideo).theaterFeature.displayMode.T;
			}
		}

		public override void Commit()
		{
			lock (this)
			{
				m_iDisplayModeC = m_iDisplayModeT;
			}
		}

		public override string State()
		{
			return m_iDisplayModeC.ToString();
		}
	}
}
