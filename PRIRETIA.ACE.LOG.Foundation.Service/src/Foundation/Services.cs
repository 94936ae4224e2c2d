/*
 * Gives every caller one static Services API. Each static forwards to Current, which is the
 * domain's initialised instance stored by DefaultDomainInitialize; when there is none, it is a
 * lazily created Service.Service that was never initialised. DefaultDomainInitialize stores the
 * new instance before calling DDInitialize on it, so statics used during initialisation already
 * reach it. Destroy calls DestroyMe only while an initialised instance exists. PublishObject is
 * the one static that never uses the fallback. Every settings call passes the fixed
 * settingsLocation path to the concrete registry methods.
 */
using System;
using System.Diagnostics;
using System.Reflection;


namespace PRIRETIA.ACE.LOG.Foundation
{
	/// <summary>
	/// The Services API that every process uses. The statics forward to this domain's Services
	/// (created by DefaultDomainInitialize); the abstract members are what Service implements.
	/// Before initialising (or after Destroy) the statics still read settings and log, through a
	/// Service that was never initialised.
	/// </summary>
	public abstract class Services : MBRO
	{
		#region Base state

		/// <summary>
		/// Registry path below the hive where every settings read and write starts. The concrete
		/// class appends the prefixes beneath it.
		/// </summary>
		private const string settingsLocation = @"Software\PRIRETIA\ACE\Settings";

		/// <summary>This AppDomain's initialised Services, null before DefaultDomainInitialize and after Destroy.</summary>
		protected static Services currentDomainServices = null;
		/// <summary>
		/// Created by Current on first use when no domain instance exists, then kept and reused.
		/// Its constructor runs, but neither initialise method does.
		/// </summary>
		private static Services uninitialisedServices = null;

		/// <summary>
		/// Set by the Service constructor to the local and roaming application-data folders with
		/// PRIRETIA\ACE\ appended. Both stay null until a Service has been constructed.
		/// </summary>
		public static string localACEPath = null;
		public static string roamingACEPath = null;
		protected static ShellType thisShellType = ShellType.GraphicUser;
		/// <summary>
		/// Shared by every instance. While false, LogDebug drops messages before any instance is
		/// reached.
		/// </summary>
		protected static bool Debugging = false;
		/// <summary>
		/// Both stay -1 until CommonInit assigns the debug-area indexes. A value of -1 makes
		/// AreaLookup return false.
		/// </summary>
		protected static int _PerformanceArea51 = -1;
		protected static int _EventRegistrars = -1;

		public static int PerformanceArea51
		{
			get { return _PerformanceArea51; }
		}

		/// <summary>Turns debug messages on or off and rechecks every debug area.</summary>
		protected bool DebugMessages
		{
			set
			{
				// The flag is stored before AreaRecheck runs, and AreaRecheck calls Check on every
				// registered area.
				Debugging = value;
				AreaRecheck();
			}
		}

		/// <summary>
		/// The initialised Services of this domain, else one that was never initialised.
		/// </summary>
		private static Services Current
		{
			get
			{
				Services current = currentDomainServices;
				// Read once into a local, so a Destroy that nulls the field cannot change the
				// value between the test and the return.
				if(null == current)
					{
					// The fallback's constructor creates the ACE folders and registry keys. Even a
					// log call made before initialisation therefore touches the file system and
					// registry.
					if(null == uninitialisedServices)
						{	uninitialisedServices = new Service.Service();}
					current = uninitialisedServices;
					}
				return current;
			}
		}

		#endregion

		#region Initialise and destroy

		public static void DefaultDomainInitialize(bool locally, string extraName, ShellType shellType)
		{
		// Stored as current before DDInitialize runs, so statics called during initialisation
		// reach this instance rather than the fallback. If DDInitialize throws, the field stays
		// set.
		Service.Service services = new Service.Service();
		currentDomainServices = services;
		services.DDInitialize(locally, extraName, shellType);
		}

		public static void Destroy()
		{
		// Nothing happens before initialisation or after a completed destroy, because DestroyMe
		// sets currentDomainServices to null.
		if(null != currentDomainServices)
			{	currentDomainServices.DestroyMe();}
		}

		public abstract void DDInitialize(bool inLocally, string extraName, ShellType shellType);
		public abstract void NDInitialize(Services refDefaultServices, string extraName, ShellType inShellType);
		protected abstract void DestroyMe();

		#endregion

		#region Publish and connect

		public static IMBRO ConnectToObject(string objName)
		{
		return Current.ConnectToObjectImpl(objName);
		}

		public static bool PublishObject(IMBRO obj, string objName)
		{
		// Unlike the other statics, no fallback is used here: before initialisation or after
		// Destroy the result is false.
		if(null == currentDomainServices)
			{	return false;}
		// Objects published here are registered under the Services publish type, the only type
		// that GetObjectRef and ConnectToObjectImpl search.
		return currentDomainServices.PublishObjectImpl(obj, "Services", objName);
		}

		protected abstract bool PublishObjectImpl(IMBRO obj, string publishType, string objName);
		protected abstract IMBRO ConnectToObjectImpl(string objName);

		#endregion

		#region Logging

		public static void LogError(string logInfo)
		{
		Current.LogGenMessage(MessageType.Error, logInfo);
		}

		public static void LogDebug(string caller, object about, string logInfo)
		{
		// The flag is tested before any instance is reached, so disabled debug output costs only
		// this check. The about argument plays no part in the message.
		if(Debugging)
			{	Current.LogGenMessage(MessageType.Debug, caller + ": " + logInfo);}
		}

		public static void Exception(Exception e)
		{
		Current.LogGenMessage(MessageType.Exception, e.ToString());
		}

		public static void Exception(Exception e, string where)
		{
		Current.LogGenMessage(MessageType.Exception, where + ": " + e.ToString());
		}

		public static void ReportNullArgumentAndThrowException(string argName)
		{
		Current.ReportNullArgumentThrowException(argName);
		}

		public static void ReportErrorAndThrowException(string error)
		{
		Current.ReportErrorThenThrowException(error);
		}

		public static void ReportExceptionAndThrowException(Exception e)
		{
		// StackFrame(1) is the method that called this static, and its name becomes the where text
		// of the report.
		Current.ReportExceptionThenThrowException(e, new StackFrame(1).GetMethod().Name);
		}

		protected abstract void LogGenMessage(MessageType messageType, string logInfo);
		protected abstract void ConnectToLogManager();
		protected abstract void ReportNullArgumentThrowException(string argName);
		protected abstract void ReportNullObjectMaybeException(string objName, bool throwOne);
		protected abstract void ReportErrorThenThrowException(string error);
		protected abstract void ReportExceptionThenThrowException(Exception e, string where);
		protected abstract string NameOfCallersCaller();

		#endregion

		#region Debug areas

		/// <summary>The stable index of a named debug area.</summary>
		public static int DebugArea(string area)
		{
		// Repeated calls with the same name return the same index, because AreaAssign reuses an
		// existing entry.
		return Current.AreaAssign(area);
		}

		/// <summary>True when the area's key exists under Software\PRIRETIA\ACE\Debugging.</summary>
		public static bool DebugArea(int area)
		{
		// An index outside the assigned range, such as the initial -1, gives false.
		return Current.AreaLookup(area);
		}

		protected abstract bool AreaLookup(int myAreaAsInt);
		protected abstract int AreaAssign(string myAreaAsString);
		protected abstract void AreaRecheck();

		#endregion

		#region Settings

		public static string ReadSettingFromSystem(string[] prefixes, string name)
		{
		// Reads from the local-machine hive. For prefixes {"A","B"} the key is
		// Software\PRIRETIA\ACE\Settings\A\B. Null comes back when the key or value is missing or
		// is not a string.
		return Current.ReadRegistryFromSystem(settingsLocation, prefixes, name);
		}

		public static void WriteSettingFromSystem(string[] prefixes, string name, string value)
		{
		Current.WriteRegistryFromSystem(settingsLocation, prefixes, name, value);
		}

		public static string ReadSettingFromUser(string[] prefixes, string name)
		{
		// Current-user counterpart of ReadSettingFromSystem, with the same path building and the
		// same null result.
		return Current.ReadRegistryFromUser(settingsLocation, prefixes, name);
		}

		public static void WriteSettingFromUser(string[] prefixes, string name, string value)
		{
		Current.WriteRegistryFromUser(settingsLocation, prefixes, name, value);
		}

		/// <summary>"1" or "true" in any letter case; anything else, null included, is false.</summary>
		public static bool TRUE(string setting)
		{
		// Trim runs before each comparison, so " 1 " and " TRUE " count as true, while "yes" and
		// "0" count as false.
		return (null != setting)
			&& (("1" == setting.Trim()) || (0 == String.Compare(setting.Trim(), "true", true)));
		}

		protected abstract void WriteRegistryFromSystem(string location, string[] Prefixes, string Name, string Value);
		protected abstract string ReadRegistryFromSystem(string location, string[] Prefixes, string Name);
		protected abstract void WriteRegistryFromUser(string location, string[] Prefixes, string Name, string Value);
		protected abstract string ReadRegistryFromUser(string location, string[] Prefixes, string Name);
		protected abstract void WipeAllDismissablesImpl();

		#endregion

		#region Others

		protected abstract void BrowseMe(string AnyURL);
		protected abstract bool RebootMe();
		protected abstract bool CombineClientIntoList(object lockObject, ref Delegate list, Delegate client, string caller, string description);
		protected abstract bool RemoveClientFromList(object lockObject, ref Delegate list, Delegate client, string caller, string description);
		protected abstract ILocalisationCache NewILocalisationCacheImpl();
		protected abstract ILocalisationKey NewILocalisationKeyImpl(string[] keys);
		protected abstract IQueueServer NewIQueueServerImpl();

		#endregion
	}
}
