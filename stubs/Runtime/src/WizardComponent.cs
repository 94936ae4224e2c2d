// Stands in for the Control Center's runtime as the wizard sees it: the language and skin of its
// user interface, the system settings an installation holds, display detection, and the exit and
// skin events. Read from the configuration's root element:
//   <Runtime language="en-US" skin="System Skin">  (no skin attribute: the Runtime has no skin)
//   <Setting prefix="" name="OldStyle" value="true" />  written to the system settings at start
//   (prefix: the setting's path below the settings key, parts separated by a backslash).
// Lines on its standard input (besides "exit", which now raises ComponentExiting first):
//   skin <name>   wears the skin <name> and raises SkinMolting with it
//   detect        reads the configured displays again (Detect), as on a display hot-plug
using System;
using System.Xml;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;

namespace PRIRETIA.ACE.Runtime
{
	public partial class RuntimeComponent
	{
		private string			m_szConfigPath;
		private LanguageInfo	m_Language = new LanguageInfo();
		private Flesh			m_Skin;
		private object			m_EventLock = new object();

		private NotifyComponent	m_ComponentExiting;
		private NotifySkin		m_SkinMolting;

		/// <summary>
		/// reads the language and the skin, and writes the configured system settings
		/// </summary>
		private void Configure(string szConfigPath)
		{
			m_szConfigPath = szConfigPath;
			XmlDocument doc = new XmlDocument();
			doc.Load(szConfigPath);
			XmlElement xRoot = doc.DocumentElement;

			m_Language.code = xRoot.GetAttribute("language");
			if (xRoot.HasAttribute("skin"))
			{
				m_Skin = new Flesh();
				m_Skin.skinName = xRoot.GetAttribute("skin");
			}
			foreach (XmlElement x in xRoot.SelectNodes("Setting"))
			{
				Services.WriteSettingFromSystem(x.GetAttribute("prefix").Split('\\'), x.GetAttribute("name"), x.GetAttribute("value"));
			}
		}

		public LanguageInfo Language
		{
			get { return m_Language; }
		}

		public Flesh Skin
		{
			get { return m_Skin; }
		}

		/// <summary>
		/// reads the configured displays again; a change raises the caste events
		/// </summary>
		public void Detect()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(m_szConfigPath);
			m_Graphics.Detect(doc);
			Console.WriteLine("Detect");
		}

		#region events

		public event NotifyComponent ComponentExiting
		{
			add		{ lock (m_EventLock) { m_ComponentExiting += value; } }
			remove	{ lock (m_EventLock) { m_ComponentExiting -= value; } }
		}

		public event NotifySkin SkinMolting
		{
			add		{ lock (m_EventLock) { m_SkinMolting += value; } }
			remove	{ lock (m_EventLock) { m_SkinMolting -= value; } }
		}

		/// <summary>
		/// calls each observer; one that can't be reached any more is skipped
		/// </summary>
		private static void Raise(Delegate handlers, params object[] args)
		{
			if (null == handlers) { return; }

			foreach (Delegate handler in handlers.GetInvocationList())
			{
				try
				{
					handler.DynamicInvoke(args);
				}
				catch (Exception)
				{
				}
			}
		}

		#endregion

		/// <summary>
		/// tells the observers that the Runtime exits
		/// </summary>
		private void Exiting()
		{
			Raise(m_ComponentExiting);
		}

		/// <summary>
		/// carries out a line of the standard input other than "exit"
		/// </summary>
		private void Command(string szLine)
		{
			if (szLine.StartsWith("skin "))
			{
				Flesh skin = new Flesh();
				skin.skinName = szLine.Substring(5).Trim();
				m_Skin = skin;
				Raise(m_SkinMolting, skin);
				Console.WriteLine("Skin " + skin.skinName);
			}
			else if ("detect" == szLine)
			{
				Detect();
			}
		}
	}
}
