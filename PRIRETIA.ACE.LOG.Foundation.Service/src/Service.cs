/*
 * Implements Services for one AppDomain. The constructor prepares the ACE folders and current-user
 * keys. DDInitialize for the default domain, or NDInitialize for other domains, then assigns debug
 * areas, registers a loopback remoting channel, publishes the instance and connects to a log
 * manager; DestroyMe undoes this. Published objects live in the default instance's myServices list
 * and are mirrored in the registry with channel URL and process ID. ConnectToObjectImpl uses that
 * registry data to ask the owner for an object over remoting. Messages flow through
 * LogGenMessageAtDepth to a local file or the log manager, and errors also reach the event log.
 */
using System;
using System.Runtime.Remoting;
using System.Collections;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Reflection;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

using PRIRETIA.ACE.LOG.Shared;

namespace PRIRETIA.ACE.LOG.Foundation.Service
{
	/// <summary>
	/// Each instance names itself in myService as "Services." plus the AppDomain friendly name, and
	/// DDInitialize or NDInitialize may append a further name.
	/// </summary>
	public sealed class Service : Services, IServices
		{
		private const string TrimWorkingSet_Default = "Active";
		/// <summary>
		/// Debug-area indexes assigned by CommonInit. They are static, so every instance sees the
		/// same values.
		/// </summary>
		private static int logTrim;
		private static int AssemblyLoadArea51;

		/// <summary>
		/// Event source and log name used when errors and exceptions are written to the system
		/// event log. The source is created under that log the first time it is needed.
		/// </summary>
		private const string	SYS_EVENT_SOURCE = "ACEEventLogSource";
		private const string	SYS_LOG_NAME	 = "ACEEventLog";
		/// <summary>
		/// Name the log manager is looked up under. ConnectToLogManager scans the Services registry
		/// subkeys for it in any letter case.
		/// </summary>
		private const string	remoteLoggerName = "LOG";
		private const string	ServicesName	 = "Services";

		/// <summary>
		/// Values placed in the privilege structure or passed to OpenProcessToken in SetPrivilege.
		/// </summary>
		private const int	SE_PRIVILEGE_ENABLED		= 2;
		private const int	TOKEN_ADJUST_PRIVILEGES		= 32;
		private const int	TOKEN_QUERY					= 8;
		private const int	TOKEN_ALL_ACCESS			= 2032127;
		private const int	PROCESS_QUERY_INFORMATION	= 1024;

		#region nested ENUMs
		/// <summary>
		/// Selects the hive in WriteRegistry and ReadRegistry. Only CurrentUser and LocalMachine
		/// are handled; any other value raises "Invalid HKEY Type", which those methods catch and
		/// log.
		/// </summary>
		public enum HKEYTYPE : int
		{	Unknown = -1
		, ClassesRoot = 0
		, CurrentConfig = 1
		, CurrentUser = 2
		, DynData = 3
		, LocalMachine = 4
		, PerformanceData = 5
		, Users = 6
		};
		#endregion

#region Privates
    /// <summary>
    /// True only while remoteLogger holds a log manager that accepted Client_Register. SendToLog
    /// forwards to the manager only then.
    /// </summary>
    private bool	logMgrRunning = false;
    /// <summary>
    /// Set by CommonInit, so a second initialise call on the same instance throws.
    /// </summary>
    private bool	Initialized = false;
    /// <summary>
    /// Channel registered by CreateRemotingChannel. PublishDefault refuses to publish while it is
    /// null, and DestroyMe unregisters it.
    /// </summary>
    private IChannel	chnl = null;
    private ILog	remoteLogger = null;
    private EventLogTraceListener
			logListener = null;
    /// <summary>
    /// Created only by DDInitialize, so only the default-domain instance holds a list. Every access
    /// locks on it.
    /// </summary>
    private ArrayList	myServices = null;
    /// <summary>
    /// First channel URL with "Services" appended. Each publication records it as ChannelUrl.
    /// </summary>
    private string	url = null;
    private bool	ErrorMessages = true;
    private bool	ExceptionMessages = true;
    /// <summary>
    /// When true, SendToLog writes to a per-service file instead of the log manager. Other domains
    /// copy the default domain's value.
    /// </summary>
    private bool	LocallyLogged = false;
    /// <summary>
    /// Opened lazily by WriteLocalFile in append mode and closed by DestroyMe.
    /// </summary>
    private StreamWriter
			localFile = null;
    /// <summary>
    /// The default-domain instance: this one after DDInitialize, or the passed instance after
    /// NDInitialize. Publishing and unpublishing always go through it.
    /// </summary>
    private Service	defaultDomainServices = null;
    private System.Threading.Thread
			trim = null;
    private int		currentProcessID;
    private Process	myProcess = null;
    /// <summary>
    /// Returned by ToString and ServiceName, used as the owner name of every publication made
    /// through this instance, and passed to Client_Unregister.
    /// </summary>
    internal string	myService = null;
		#endregion

		//	**************	File Scopers	**************
		static private string[] location = new string[] { "Runtime" };

		//	**************	Privates	**************
		static private readonly System.Collections.Hashtable
			myLocalisationKeys = new System.Collections.Hashtable();
		/// <summary>
		/// Registered debug areas, indexed by the values AreaAssign returns. The shown code only
		/// appends to this list, so an index stays valid once handed out.
		/// </summary>
		static private readonly System.Collections.ArrayList
			debugAreas = new ArrayList();

		//	Constructor

		public Service()
		{
		// Creates the folders and current-user keys that later code opens directly; for example,
		// ConnectToLogManager opens Services and DestroyMe opens Processes. Any failure is
		// reported and rethrown as an ApplicationException.
		try
			{
			#region Satisfy ShellServices, Sub and Log Requirements

			if(myService != null)
				{	throw new System.Exception("Services already implemented");}
			// Uses the AppDomain friendly name, so each domain in a process gets its own service
			// name.
			myService = "Services." + AppDomain.CurrentDomain.FriendlyName;
			AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);

			localACEPath =
				Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ) + @"\PRIRETIA\ACE\";
			if(!Directory.Exists(localACEPath))
				{	Directory.CreateDirectory(localACEPath);	}

			roamingACEPath =
				Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + @"\PRIRETIA\ACE\";
			if(!Directory.Exists(roamingACEPath))
				{	Directory.CreateDirectory(roamingACEPath);	}

			Registry.CurrentUser.CreateSubKey(@"Software\PRIRETIA\ACE\Settings").Close();
			Registry.CurrentUser.CreateSubKey(@"Software\PRIRETIA\ACE\Dismissables").Close();
			Registry.CurrentUser.CreateSubKey(@"Software\PRIRETIA\ACE\Services").Close();
			Registry.CurrentUser.CreateSubKey(@"Software\PRIRETIA\ACE\AppDomains").Close();
			Registry.CurrentUser.CreateSubKey(Processes).Close();
			// The machine-wide key can need rights the user lacks, so a failure here is ignored,
			// unlike failures for the current-user keys above.
			try
				{	Registry.LocalMachine.CreateSubKey(@"Software\PRIRETIA\ACE\Settings").Close();	}
			catch
				{	}

			#endregion
			}
		catch(System.Exception e)
			{	ReportExceptionAndThrowException(e);}

		return;
		}

		//	Initialize this Domain's S utility - need to "impersonate" the ShellService

		public sealed override void DDInitialize
			(
			bool inLocally,
			string extraName,
			ShellType shellType
			)
		{
		// extraName is required here but optional in NDInitialize.
		if(null == extraName)
			{	ReportNullArgumentAndThrowException("extraName");}
		try
			{
			// CommonInit throws if this instance was initialised before. The catch below reports
			// that and rethrows it as an ApplicationException.
			CommonInit();
			DebugArea(PerformanceArea51);

			thisShellType = shellType;
			// The default domain is its own default, so PublishObjectImpl below forwards to this
			// instance's PublishDefault.
			defaultDomainServices = this;
			myService += "."+extraName;

			// Must exist before publishing, because PublishDefault locks on it.
			myServices = new ArrayList();
			lastTime = System.DateTime.Now;

			// The channel is registered before Marshal so that its URL can be read below and
			// PublishDefault finds chnl set.
			IChannelReceiver channel = CreateRemotingChannel();
			lastTime = System.DateTime.Now;
			// Exposes this instance at the well-known URI "Services", the endpoint that
			// ConnectToObjectImpl reaches through Activator.GetObject.
			RemotingServices.Marshal(this, ServicesName);
			lastTime = System.DateTime.Now;
			url = channel.GetUrlsForUri("")[0] + ServicesName;
			lastTime = System.DateTime.Now;
			Locally = inLocally;

			// Records this domain's service under the AppDomains publish type, in both the
			// published list and the registry.
			this.PublishObjectImpl(this, "AppDomains", myService);
			lastTime = System.DateTime.Now;
			// Runs after the channel is registered and this instance is published, since the log
			// manager is found through the registry and reached over remoting.
			ConnectToLogManager();
			lastTime = System.DateTime.Now;

			string trim;
			// Read from Settings\Runtime for the current user. A missing value means "Active"; any
			// other value, compared case-sensitively, leaves the trim thread unstarted.
			trim = ReadSettingFromUser(location,"TrimWorkingSet");
			if(trim == null)
				{	trim = TrimWorkingSet_Default;}
			if(String.Equals(trim,TrimWorkingSet_Default))
				{
				if(this.trim == null)
					{	this.trim = new System.Threading.Thread(TrimThread);}
				if(this.trim != null)
					{
					// Background, so the thread does not keep the process alive.
					this.trim.IsBackground = true;
					this.trim.Name = "Working Set Active Trim Routine";
					this.trim.Priority = ThreadPriority.BelowNormal;
					this.trim.Start();
					}
				}
			}
		catch(System.Exception e)
			{	Services.ReportExceptionAndThrowException(e);}

		lastTime = System.DateTime.Now;
		return;
		}

		//	Initialize this Domain's Services - impersonating the Default Domain
		//	But first, get a reference to the Default Domain's Services

		public sealed override void NDInitialize
			(
			Services refDefaultServices
			, string extraName
			, ShellType inShellType
			)
		{
		// Sets up an instance for a non-default domain. It copies the debug and local-logging
		// switches from the default instance and publishes itself through that instance.
		if(null == refDefaultServices)
			{	ReportNullArgumentAndThrowException("refDefaultServices");}
		CommonInit();
		thisShellType = inShellType;
		// The returned channel is discarded; only chnl keeps it, and url stays null in this
		// instance.
		CreateRemotingChannel();
		if(extraName != null)
			{	myService += "."+extraName;}

		try
			{
			// If the argument is not a Service, the cast yields null. The next line then throws,
			// and the catch reports and rethrows.
			defaultDomainServices = refDefaultServices as Service;

			// Assigning DebugMessages also rechecks every debug area.
			DebugMessages = defaultDomainServices.Debugs;
			Locally = defaultDomainServices.Locally;

			this.PublishObjectImpl(this, "AppDomains", myService);

			ConnectToLogManager();
			}
		catch(System.Exception e)
			{	Services.ReportExceptionAndThrowException(e);}
		return;
		}


		protected sealed override void DestroyMe()
		{
		// True when the current domain instance is this instance's default. For the instance set
		// up by DDInitialize, both are the same object.
		if(Services.currentDomainServices == defaultDomainServices)
			{
			if(trim != null)
				{
				try
					{	trim.Abort();
						trim = null;
					}
				catch
					{	}
				}
			if(myProcess != null)
				{
				try
					{	myProcess.Close();
						myProcess = null;
					}
				catch
					{	}
				}
			}

		IMBRO serviceUnpublish = null;
		// Each UnPublish call removes at most one entry owned by this service name, so the loop
		// repeats until none is returned. Local objects are disconnected from remoting; proxies
		// are left alone.
		do
			{
			try
				{	serviceUnpublish = defaultDomainServices.UnPublish(myService);
					if (serviceUnpublish != null)
						{
						if(!RemotingServices.IsTransparentProxy(serviceUnpublish))
							{	RemotingServices.Disconnect(serviceUnpublish as MarshalByRefObject);}
						}
				}
			catch
				{}
			}
		while(serviceUnpublish != null);

		if(Services.currentDomainServices == defaultDomainServices)
			{
			// Deletes this process's Processes subtree together with its publication records. A
			// missing key is ignored.
			RegistryKey regKey = null;
			try
				{	regKey = Registry.CurrentUser.OpenSubKey(Processes, true);
					regKey.DeleteSubKeyTree(Process.GetCurrentProcess().Id.ToString());
				}
			catch
				{	}
			finally
				{	if(regKey != null)
						{	regKey.Close();}
				}
			}

		try
			{	DisconnectLogManager();	}
		catch
			{	}

		try
			{
			// Must run before the field is cleared below, since the field is the object being
			// disconnected.
			RemotingServices.Disconnect(Services.currentDomainServices);
			}
		catch
			{	}

		try
			{
			if(logListener != null)
				{
				logListener.Close();
				logListener = null;
				}
			}
		catch
			{	}
		try
			{
			if(chnl != null)
				{
				ChannelServices.UnregisterChannel(chnl);
				chnl = null;
				}
			}
		catch
			{	}

	// From here on, the statics fall back to the uninitialised instance and PublishObject returns
	// false.
	Services.currentDomainServices = null;
	defaultDomainServices = null;
	try
		{
		if(localFile != null)
			{	localFile.Close();}
		localFile = null;
		}
	catch
		{	}
	try
		{	myLocalisationKeys.Clear();	}
	catch
		{	}
	return;
	}

		//	A remotable method that allows access from other Domains

		public IMBRO GetObjectRef(string objName)
		{
		// Runs over remoting on the default instance. It returns the first entry with this exact,
		// case-sensitive name published as "Services", or null; errors are logged and also give
		// null.
		IEnumerator theIndex;
		PublishedObject item;
		try
			{
			lock(myServices)
				{
				theIndex = myServices.GetEnumerator();
				while (theIndex.MoveNext())
					{
					item = theIndex.Current as PublishedObject;
					if(item != null)
						{
						if((item.objName == objName)
						&& (item.publishType == ServicesName))
							{
							return item.obj as IMBRO;
							}
						}
					}
				}
			}
		catch(System.Exception ex)
			{	Services.Exception(ex);}
		return null;
		}

		//	String representation of this Class

		public sealed override string ToString()
			{	return myService;}

		protected sealed override void LogGenMessage
			(
			MessageType messageType
			,string logInfo
			)
		{
		LogGenMessageAtDepth(messageType, logInfo, 0);
		}

		/// <summary>
		/// Returns the method name recorded in the SLog. extraDepth is handed to SLog; ReportError
		/// passes 3, while the other callers in this class pass 0 or 1.
		/// </summary>
		private string LogGenMessageAtDepth
			(
			MessageType messageType,
			string logInfo,
			int extraDepth
			)
		{
			//	Any necessary argument checking
		if(null == logInfo)
			{	ReportNullArgumentAndThrowException("logInfo");}

		SLog m = null;

			//	If this is a Debug message, just send it to the LogManager
			//	Or if an error or exception to the LogManager
		if((MessageType.Debug == messageType)
		|| (ErrorMessages
			&& (MessageType.Error == messageType))
		|| (ExceptionMessages
			&& (MessageType.Exception == messageType)))
			{
			m = new SLog(messageType, logInfo, extraDepth);
			SendToLog(m);
			}
			//	If not a Debug message, log directly to the logListener
		if(MessageType.Debug != messageType)
			{
				//	See if we have an "ACEEventLogSource" 
			if(null == logListener)
				{
				// While creation fails, logListener stays null, so each later message tries again.
				// Creating the source can need rights the user lacks.
				try
					{
					logListener = new EventLogTraceListener(SYS_EVENT_SOURCE);
					if(!EventLog.SourceExists(SYS_EVENT_SOURCE))
						{	EventLog.CreateEventSource(SYS_EVENT_SOURCE,SYS_LOG_NAME);	}
					}
				catch
					{	}
				}
				//	If a logListener was created, write to WriteLine
			if( null != logListener )
				{
				if(null == m)
					{	m = new SLog(messageType, logInfo,extraDepth);}

				try
					{
					logListener.WriteLine(m.ToString());
					logListener.Flush();
					}
				catch (Exception e)
					{
					// Any failed write clears the whole event log. The clearing, or its failure,
					// is reported only through SendToLog, never back into the event log.
					try
						{
						logListener.EventLog.Clear();
						m = new SLog(MessageType.Exception, "Auto-clearing System Log File: " + e.Message, extraDepth );
						SendToLog(m);
						}
					catch(Exception ex)
						{
						try
							{
							m = new SLog(MessageType.Exception, "Auto-clearing System Log File failed: " + ex.Message, extraDepth );
							SendToLog(m);
							}
						catch
							{	}
						}
					}
				}
			}
		return m.methodName;
		}

		private void SendToLog(SLog message)
			{
			try
				{
				// The local file takes precedence over the log manager; with neither, the message
				// is dropped. Any failure sets Debugging false, which stops LogDebug from
				// forwarding anything further.
				if(LocallyLogged)
					{	WriteLocalFile(message);}
				else if(logMgrRunning)
					{	remoteLogger.SendLogMessage(message);}
				}
			catch
				{
				Debugging = false;
				}
			}

		private void WriteLocalFile
			(
			SLog message
			)
			{
			// For a service named Services.App.Main the file is
			// localACEPath/Services.App.Main.log.txt. It stays open until DestroyMe.
			if(null == localFile)
				{	localFile = File.AppendText(localACEPath + "/"
							+ myService + ".log.txt");
				}
			if(null != localFile)
				{	localFile.WriteLine(message.ToString()); }
			}

			//	Connect and Register with the LogManager

		protected sealed override void ConnectToLogManager()
			{
		if(!logMgrRunning)
			{
			// This key exists because the constructor created it.
			RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\PRIRETIA\ACE\Services");
			bool haveLogReg = false;
			string[] subKeys = regKey.GetSubKeyNames();
			regKey.Close();
			if(subKeys != null)
				{
				for(int i = 0; i < subKeys.Length; ++i)
					{
					// Any subkey containing "LOG" in any letter case counts, and the first match
					// ends the search. The match only decides whether to try; the connection below
					// always asks for the entry named exactly LOG.
					haveLogReg = (subKeys[i].IndexOf(remoteLoggerName, StringComparison.OrdinalIgnoreCase) >= 0);
					if(haveLogReg)
						{	break;}
					}
				}
			if(haveLogReg == true)
				{
				ILog logManager = null;
				try
					{
					logManager = this.ConnectToObjectImpl(remoteLoggerName) as ILog;

					if ((logManager != null)
					&& (myService != null))
						{
						// logMgrRunning is set only after registration succeeds, so if the call
						// throws, SendToLog still cannot reach a manager.
						logManager.Client_Register(this);
						remoteLogger = logManager;
						logMgrRunning = true;
						if(Debugging)
							{	LogGenMessageAtDepth(MessageType.Debug, "Client registered", 0);}
						}
					}
				catch (Exception e)
					{	Services.Exception(e);}
				}
			}
			}

			//	Unregister from the LogManager

		private void DisconnectLogManager()
			{
		if (logMgrRunning == true)
			{
			try
				{
				if(myService != null)
					{
					if(Debugging)
						{	LogGenMessageAtDepth(MessageType.Debug, "Client unregistering", 1);}

					remoteLogger.Client_Unregister(myService);
					}
				}
			catch(Exception e)
				{	Services.Exception(e);}
			}
		// Reset even when unregistering fails, so SendToLog stops using that manager.
		logMgrRunning = false;
		remoteLogger = null;
		}

		protected sealed override bool AreaLookup(int myAreaAsInt)
			{
		// With two areas assigned, 1 returns that area's enabled flag, while 2 or -1 return false.
		return ((0 <= myAreaAsInt) &&
			(debugAreas.Count > myAreaAsInt)) ? (debugAreas[myAreaAsInt] as Area51).enabled : false;
			}

		protected sealed override int AreaAssign(string myAreaAsString)
			{
		// Searches by exact name under the debugAreas lock; a new name is appended, so its index
		// equals the prior count (the third new name gets 2). Check runs on the found or new area
		// every time.
		int index = -1;
		Area51 a51 = null;

		lock(debugAreas)
			{
			int i;
			int n = debugAreas.Count;
			for (i = 0; i < n; ++i)
				{
				a51 = debugAreas[i] as Area51;
				if (a51 != null)
					{
					if (a51.name == myAreaAsString)
						{
						index = i;
						break;
						}
					}
				}
			if (-1 == index)
				{
				a51 = new Area51(myAreaAsString);
				index = debugAreas.Add(a51);
				}
			if (a51 != null)
				{	a51.Check();}
			}
		return index;
		}

		protected sealed override void AreaRecheck()
			{
		// Count is read once, without the lock, so areas added during the loop are not checked in
		// this pass.
		int i, n = debugAreas.Count;
		for (i = 0; i < n; ++i)
			{
			Area51 a51 = debugAreas[i] as Area51;
			if (a51 != null)
				{ a51.Check(); }
			}
		}

		protected sealed override bool PublishObjectImpl
			(
			IMBRO obj,
			string publishType,
			string objName
			)
		{
		if (null == obj)
			{ ReportNullArgumentAndThrowException("obj"); }

		if (null == publishType)
			{ ReportNullArgumentAndThrowException("publishType"); }

		if (null == objName)
			{ ReportNullArgumentAndThrowException("objName"); }

		// A transparent proxy is rejected with a thrown error. A non-proxy that is not a
		// MarshalByRefObject makes the method return false.
		if(RemotingServices.IsTransparentProxy(obj))
			{ ReportErrorAndThrowException("Attempted to publish a non-local remoting object: "+ obj.ToString()); }

		MarshalByRefObject o = obj as MarshalByRefObject;
		if(null == o)
			{	return false;	}
		// The record is made by the default instance, with this instance's service name as owner,
		// so DestroyMe can later remove it by that name.
		return defaultDomainServices.PublishDefault(o,
			publishType
			, objName
			, myService);
		}

		//	This method should always be called on myDefaultDomain

		public bool PublishDefault
			(
			MarshalByRefObject obj,
			string publishType,
			string objName,
			string serviceName
			)
		{
		if(null == obj)
			{	ReportNullArgumentAndThrowException("obj");}

		if(null == publishType)
			{	ReportNullArgumentAndThrowException("publishType");}

		if(null == objName)
			{	ReportNullArgumentAndThrowException("objName");}

		if(null == serviceName)
			{	ReportNullArgumentAndThrowException("serviceName");}

		bool retVal = false;
		RegistryKey regKey = null;


		try
			{
			// Checked on the instance running this method, the default one, because its channel
			// URL is the one recorded.
			if(chnl == null)
				{	
				LogError("Remoting Channel has not been created");
				return false;	
				}

			lock(myServices)
				{
				// A repeated name adds another entry, and GetObjectRef returns the earlier one.
				PublishedObject item = new PublishedObject();
				item.serviceName = serviceName;
				item.objName = objName;
				item.obj = obj;
				item.publishType = publishType;
				myServices.Add(item);
				}

			// For type Services and name LOG, this writes ChannelUrl and ProcessID under
			// Software\PRIRETIA\ACE\Services\LOG. It then adds a value LOG under
			// Processes\<pid>\Services, which UnPublish and DestroyMe remove.
			regKey = Registry.CurrentUser.CreateSubKey(@"Software\PRIRETIA\ACE\" + publishType + @"\" + objName);
			regKey.SetValue("ChannelUrl",url);
			regKey.SetValue("ProcessID",currentProcessID);
			regKey.Close();
			regKey = Registry.CurrentUser.CreateSubKey(myProcessRegistry + publishType);
			regKey.SetValue(objName,objName);

			retVal = true;
			}
		catch(Exception e)
			{
			Services.Exception(e);
			return false;
			}
		finally
			{
			if(regKey!=null)
				{
				regKey.Close();
				regKey = null;
				}
			}
		return retVal;
		}

		//	Allows access from other Domains

		protected sealed override IMBRO ConnectToObjectImpl
			(
			string objName
			)
		{
		if(null == objName)
			{	ReportNullArgumentAndThrowException("objName");}

		string         url = null;
		IMBRO newObjRef = null;
		RegistryKey regKey = null;


		try
			{
			// Only objects published as Services can be found, through the entry PublishDefault
			// wrote. A missing key or a missing ProcessID gives null.
			regKey = Registry.CurrentUser.OpenSubKey(@"Software\PRIRETIA\ACE\Services\" + objName);
			if (regKey != null)
				{
				object pidObj = regKey.GetValue("ProcessID");
				if(pidObj != null)
					{
					// PublishDefault stores the process ID as an int, so the cast expects a
					// registry DWORD.
					int pid = (int)pidObj;
					try
						{
						url = regKey.GetValue("ChannelUrl").ToString();

						// Builds a proxy to the owning Service at the recorded URL. GetObjectRef
						// then runs in the owning domain and returns the object or null.
						Service svc = Activator.GetObject(typeof(Service), url) as Service;
						newObjRef = svc.GetObjectRef(objName);
						}
					catch(Exception e)
						{
						Services.Exception(e, objName+"@"+pid);
						}
					}
				}
			}
		catch(Exception e)
			{ Services.Exception(e); }
		finally
			{
			if(null != regKey)
				{
				regKey.Close();
				regKey = null;
				}
			}
		return newObjRef;
		}

		//	Return an Array of published objects from within this Domain

		public string[] GetPublishedDefault
			(
			string serviceName
			)
		{
		if(null == serviceName)
			{	ReportNullArgumentAndThrowException("serviceName");}

		string[] nameArray = null;
		int usedNamesIn, sizeNamesArray;
		IEnumerator theIndex;
		PublishedObject item;

		// The array is sized for every entry, filled with matches, then shrunk; 5 entries with 2
		// matches give a 2-element array. The match is exact and case-sensitive, unlike the one in
		// UnPublish.
		lock(myServices)
			{
			usedNamesIn = 0;
			sizeNamesArray = myServices.Count;
			nameArray = new string[ sizeNamesArray ];
			theIndex = myServices.GetEnumerator();
			while (theIndex.MoveNext())
				{
				item = theIndex.Current as PublishedObject;
				if(item != null)
					{
					if(serviceName == item.serviceName)
						{	nameArray[usedNamesIn++] = item.objName;}
					}
				}
			}
		Array.Resize(ref nameArray, usedNamesIn);
		return nameArray;
		}

		//	unPublish - remove object from services list

		public IMBRO UnPublish
			(
			string whereFrom
			)
		{
		if(whereFrom == null)
			{	ReportNullArgumentAndThrowException("whereFrom");}

		IEnumerator theIndex;
		object itemValue;
		PublishedObject item;
		string   itemServ;
		string objName;
		IMBRO unpublished;
		RegistryKey regKey;

		try
			{
			lock(myServices)
				{
				theIndex = myServices.GetEnumerator();
				while (theIndex.MoveNext())
					{
					itemValue = theIndex.Current;
					if(itemValue == null)
						{	continue;}
					item = itemValue as PublishedObject;
					if(item == null)
						{	continue;}
					itemServ = item.serviceName;
					// Owner names match without regard to case. Only the first match is handled,
					// and the method returns right after the list changes, so the enumerator is
					// not advanced afterwards.
					if(0 == String.Compare(whereFrom, itemServ, true, CultureInfo.InvariantCulture))
						{
						try
							{	myServices.Remove(item);}
						catch
							{	}

						objName = item.objName;
						unpublished = item.obj as IMBRO;
						regKey = null;
						try
							{
							// Removes the object's key under its publish type and its value in
							// this process's record. Registry failures are ignored; the entry is
							// dropped from the list anyway.
							regKey = Registry.CurrentUser.OpenSubKey(@"Software\PRIRETIA\ACE\" + item.publishType, true);
							regKey.DeleteSubKeyTree(objName);
							regKey.Close();
							regKey = Registry.CurrentUser.OpenSubKey(myProcessRegistry + item.publishType, true);
							regKey.DeleteValue(item.objName);
							}
						catch
							{	}
						finally
							{	if(regKey != null)
								{	regKey.Close();}
							}
						// Clears the removed entry so it no longer references the object.
						item.serviceName = null;
						item.objName = null;
						item.obj = null;
						item.publishType = null;
						return unpublished;
						}
					}
				}
			}
		catch
			{	}
		return null;
		}

		protected sealed override void BrowseMe
			(
			string AnyURL
			)
		{
		if(AnyURL == null)
			{	ReportNullArgumentAndThrowException("AnyURL");}
		try
			{
			// Starts with IExplore.exe. It is replaced first by the Start Menu Internet client
			// name and then, when present, by that client's open command.
			string cmdLine = "IExplore.exe";
			RegistryKey browser = null;

			try
				{
				browser = Registry.LocalMachine.OpenSubKey(@"Software\Clients\StartMenuInternet");
				if(browser != null)
					{
					string browserName = (String)browser.GetValue("");
					if(browserName != null && 0 < browserName.Length)
						{
						cmdLine = browserName;
						string browserCmd = browserName + @"\shell\open\command";
						RegistryKey startMenuInternet = browser;
						// The command key is opened relative to StartMenuInternet before that key
						// is closed.
						browser = browser.OpenSubKey(browserCmd);
						startMenuInternet.Close();
						if(browser != null)
							{
							String browserCmdValue = (browser.GetValue("") as string);
							if(browserCmdValue != null && 0 < browserCmdValue.Length)
								{
								cmdLine = browserCmdValue;
								}
							}
						}
					}
				}
			catch (Exception ex)
				{
				Services.Exception(ex, "reading registry key");
				}
			finally
				{
				if (browser!=null)
					{
					browser.Close();
					}
				// Runs in finally, so the browser starts with whatever cmdLine was reached even
				// when the registry read failed. The URL is the argument string.
				Process start = Process.Start(cmdLine, AnyURL);
				if (start!=null)
					{ start.Close(); }
				start = null;
				}
			}
		catch (Exception e)
			{
			Services.Exception(e, AnyURL);
			}
		}

		protected sealed override bool RebootMe()
			{
		bool retVal = true;
		try
			{
			// The shutdown privilege is enabled on this process's token first. True means the
			// privilege step succeeded and the shutdown call returned without an exception.
			if(SetPrivilege("SeShutdownPrivilege",true))
				{
				AdvAPI32.InitiateSystemShutdown("", "", 0, true, true);
				}
			else
				{
				// Unable to get privileges to shutdown
				LogError("Cannot reboot - failed to get ShutdownPrivilege");
				retVal = false;
				}
			}
		catch (Exception e)
			{
			retVal = false;
			Services.Exception(e);
			}
		return retVal;
		}

		protected sealed override void WipeAllDismissablesImpl()
			{
		RegistryKey regKey = null;
		try
			{
			// Deletes the whole Dismissables subtree. The next Service constructor recreates the
			// empty key.
			regKey = Registry.CurrentUser.OpenSubKey(@"Software\PRIRETIA\ACE", true);
			if(regKey != null)
				{	regKey.DeleteSubKeyTree("Dismissables");}
			}
		catch(System.Exception e)
			{	Services.Exception(e);}
		finally
			{
			if(regKey != null)
				{	regKey.Close();}
			}
		}

		protected sealed override void WriteRegistryFromSystem
			(
			string location,
			string[] Prefixes,
			string   Name,
			string   Value
			)
		{
		// Null arguments throw. Failures inside WriteRegistry, such as missing rights on the
		// machine hive, are only logged.
		WriteRegistry(HKEYTYPE.LocalMachine, location, Prefixes, Name, Value);
		}

		protected sealed override string ReadRegistryFromSystem
			(
			string location,
			string[] Prefixes,
			string   Name
			)
		{
		return ReadRegistry(HKEYTYPE.LocalMachine, location, Prefixes, Name);
		}

		protected sealed override void WriteRegistryFromUser
			(
			string location,
			string[] Prefixes,
			string   Name,
			string   Value
			)
		{
		WriteRegistry(HKEYTYPE.CurrentUser, location, Prefixes, Name, Value);
		}

		protected sealed override string ReadRegistryFromUser
			(
			string location,
			string[] Prefixes,
			string   Name
			)
		{
		return ReadRegistry(HKEYTYPE.CurrentUser, location, Prefixes, Name);
		}

		protected sealed override bool CombineClientIntoList
			(
			object  lockObject,
			ref Delegate list,
			Delegate client,
			string  caller,
			string description
			)
		{
		if(null == lockObject)
			{	ReportNullArgumentAndThrowException("lockObject");}
		if(null == client)
			{	ReportNullArgumentAndThrowException("client");}
		if(null == caller)
			{	ReportNullArgumentAndThrowException("caller");}
		if(null == description)
			{	ReportNullArgumentAndThrowException("description");}

		int oldCount = 0;
		int newCount = 0;
		try
			{
			// The duplicate check and the add run under the caller's lock, so callers that share
			// that lock see them as one step.
			lock(lockObject)
				{
				if(!Equals(list, null))
					{
					Delegate[] dList = list.GetInvocationList();
					oldCount = dList.Length;
					foreach (Delegate d in dList)
						{
						if(!Equals(d, null)
						&& Equals(d, client))
							{
							// A duplicate raises an ApplicationException. The outer catch logs it,
							// leaving the list unchanged and newCount 0, so the method returns
							// false.
							ReportErrorAndThrowException("Client already registered");
							}
						}
					}
				try
					{	list = Delegate.Combine(list,client);
					}
				catch(Exception e)
					{	Services.Exception(e, "adding into "+caller+"."+description);}

				if(!Equals(list, null))
					{
					Delegate[] dList = list.GetInvocationList();
					newCount = dList.Length;
					}
				}
			if(Debugging)
				{
				Services.LogDebug(caller, null,
					Convert.ToString(oldCount)+"-:->"+Convert.ToString(newCount)
					+" ["+description+"]");
				}
			}
		catch(Exception e)
			{	Services.Exception(e, "registering into "+caller+"."+description);}

		// True only when the list went from empty to non-empty, as in 0 -> 1.
		return ((0 != newCount) && (0 == oldCount));
		}

		protected sealed override bool RemoveClientFromList
			(
			object  lockObject,
			ref Delegate list,
			Delegate client,
			string  caller,
			string  description
			)
		{
		if(null == lockObject)
			{	ReportNullArgumentAndThrowException("lockObject");}
		if(null == client)
			{	ReportNullArgumentAndThrowException("client");}
		if(null == caller)
			{	ReportNullArgumentAndThrowException("caller");}
		if(null == description)
			{	ReportNullArgumentAndThrowException("description");}

		int oldCount = 0;
		int newCount = 0;
		try
			{
			lock(lockObject)
				{
				if(!Equals(list, null))
					{
					Delegate[] dList = list.GetInvocationList();
					oldCount = dList.Length;

					bool found = false;
					foreach (Delegate d in dList)
						{
						if(!Equals(d, null)
						&& Equals(d, client))
							{	found = true;	}
						}
					if(!found)
						{
						ReportErrorAndThrowException("Client not already registered");
						}
					try
						{	list = Delegate.Remove(list,client);}
					catch(Exception e)
						{	Services.Exception(e, "removing from "+caller+"."+description);}

					if(!Equals(list, null))
						{
						Delegate[] d2List = list.GetInvocationList();
						newCount = d2List.Length;
						}
					}
				else
					{
					ReportErrorAndThrowException("No list from which to remove Client");
					}
				}
			if(Debugging)
				{
				Services.LogDebug(caller, null,
					Convert.ToString(oldCount)+"-:->"+Convert.ToString(newCount)
					+" ["+description+"]"
					);
				}
			}
		catch(Exception e)
			{	Services.Exception(e, "unregistering from "+caller+"."+description);}

		// True only when the last client was removed, as in 1 -> 0. An unknown client or a null
		// list raises an error that is logged and gives false.
		return ((0 == newCount) && (0 != oldCount));
		}

		protected sealed override void ReportNullArgumentThrowException(string argName)
			{
		string methodName, message;
		// ReportError logs the message as an error first, so the log entry and the thrown
		// exception carry the same method name and text.
		ReportError("Name of null argument is", argName,
			out methodName,
			out message
			);
		throw new ArgumentNullException(argName,"From method ("
			+ methodName
			+ ") message ("
			+ message
			+ ") ");
		}

		protected sealed override void ReportNullObjectMaybeException(string objName, bool throwOne)
			{
		string methodName, message;
		ReportError("Name of null object is", objName,
			out methodName,
			out message
			);
		// With throwOne false, the null is only logged.
		if(throwOne)
			{
			throw new ApplicationException("From method ("
				+ methodName
				+ ") message ("
				+ message
				+ ") ");
			}
		}

		protected sealed override void ReportErrorThenThrowException(string error)
			{
		string methodName, message;
		ReportError(error, String.Empty,
			out methodName,
			out message
			);
		throw new ApplicationException("From method ("
			+ methodName
			+ ") message ("
			+ message
			+ ") ");
		}

		protected sealed override void ReportExceptionThenThrowException
			(
			Exception e,
			string where
			)
		{
		string methodName, message;
		// The caught exception's message becomes the text and the caller's name the detail; "Disk
		// full" and "Load" give "Disk full [Load]".
		ReportError(e.Message, where,
			out methodName,
			out message
			);
		throw new ApplicationException("From method ("
			+ methodName
			+ ") caught exception ("
			+ message
			+ ") ");
		}

		protected sealed override string NameOfCallersCaller()
			{
		try
			{
			StackTrace st = new StackTrace();
			// GetFrame returns null when the stack is shallower than four frames. The dereference
			// then throws, and "N/A" is returned after logging.
			StackFrame	sf = st.GetFrame(3);
			MethodBase mb = sf.GetMethod();
			return mb.Name;
			}
		catch (Exception e)
			{	Services.Exception(e);}
		return "N/A";
		}

		protected sealed override ILocalisationCache NewILocalisationCacheImpl()
			{
		return new LocalisationCache();
		}

		protected sealed override ILocalisationKey NewILocalisationKeyImpl(string[] keys)
			{
		if((null == keys)
		|| (0 >= keys.Length))
			{	ReportNullArgumentAndThrowException("keys");			}
		bool somethingAdded = false;
		StringBuilder sb = new StringBuilder();
		// Keys are joined with commas between them, so {"A","B"} gives "A,B".
		foreach(String key in keys)
			{
			if((null != sb)
			&& !Equals(sb, string.Empty))
				{
				if(somethingAdded)
					{	sb.Append(","); }
				sb.Append(key);
				somethingAdded = true;
				}
			}
		if(!somethingAdded)
			{	Services.ReportErrorAndThrowException("Could not add new key");}

		String newKeyName = sb.ToString();
		// Cached by joined name in a static table shared by every instance, so equal key lists
		// return the same object. The last key is passed separately to LocalisationKey.
		LocalisationKey result = myLocalisationKeys[ newKeyName ] as LocalisationKey;
		if(null == result)
			{
			result = new LocalisationKey(newKeyName, keys[keys.Length-1]);
			myLocalisationKeys[ newKeyName ] = result;
			}
		return result;
		}

		protected sealed override IQueueServer NewIQueueServerImpl()
			{
			IQueueServer result = null;
			QueueServer qserver = new QueueServer();
			if (qserver != null)
				{
				result = qserver;
				}
			return result;
			}

		private void CommonInit()
			{
		// Runs once per instance: it assigns the named debug areas and captures the process. A
		// second call throws.
		if(Initialized == false)
			{
			Initialized = true;
            // Goes through the static and Current, but debugAreas is static, so the index is the
            // same whichever instance answers.
            logTrim = Services.DebugArea("Trim");
			_PerformanceArea51 = DebugArea("Performance");
			_EventRegistrars	 = DebugArea("EventRegistrars");
AssemblyLoadArea51 = DebugArea("AssemblyLoads");

			lastTime = System.DateTime.Now;
			myProcess = Process.GetCurrentProcess();
			currentProcessID = myProcess.Id;
			}
		else
			{
			Services.ReportErrorAndThrowException("Attempted to intialize more than once");
			}
		}

		//	**************	Private Methods	**************
		private void WriteRegistry
			(
			HKEYTYPE keyType,
			string location,
			string[] Prefixes,
			string   Name,
			string   Value
			)
		{
		if(location == null)
			{	ReportNullArgumentAndThrowException("location");}
		if(Prefixes == null)
			{	ReportNullArgumentAndThrowException("Prefixes");}
		if(Name == null)
			{	ReportNullArgumentAndThrowException("Name");}
		if(Value == null)
			{	ReportNullArgumentAndThrowException("Value");}

		RegistryKey regKey = null;
		try
			{
			// CreateSubKey makes any missing keys along the path, so a write can create the whole
			// prefix chain.
			switch(keyType)
				{
				case HKEYTYPE.LocalMachine:
					regKey = Registry.LocalMachine.CreateSubKey(GetLocation(location, Prefixes));
					break;
				case HKEYTYPE.CurrentUser:
					regKey = Registry.CurrentUser.CreateSubKey(GetLocation(location, Prefixes));
					break;
				default:
					throw new ApplicationException("Invalid HKEY Type");
				}
			if(null != regKey)
				{	regKey.SetValue(Name, Value);}
			}
		catch(System.Exception e)
			{	Services.Exception(e);}
		finally
			{
			if(regKey != null)
				{	regKey.Close();}
			}
		}

		private string ReadRegistry
			(
			HKEYTYPE keyType,
			string location,
			string[] Prefixes,
			string   Name
			)
		{
		if(location == null)
			{	ReportNullArgumentAndThrowException("location");}
		if(Prefixes == null)
			{	ReportNullArgumentAndThrowException("Prefixes");}
		if(Name == null)
			{	ReportNullArgumentAndThrowException("Name");}

		string retVal = null;
		RegistryKey regKey = null;
		try
			{
			switch(keyType)
				{
				case HKEYTYPE.LocalMachine:
					regKey = Registry.LocalMachine.OpenSubKey(GetLocation(location, Prefixes));
					break;
				case HKEYTYPE.CurrentUser:
					regKey = Registry.CurrentUser.OpenSubKey(GetLocation(location, Prefixes));
					break;
				default:
					throw new ApplicationException("Invalid HKEY Type");
				}
			if(regKey != null)
				{
				retVal = regKey.GetValue(Name) as string;
				// An empty name reads the key's default value. An existing key without one reads
				// as empty, while a missing key gives null.
				if((retVal == null)
				&& (Name == String.Empty))
					{	retVal = String.Empty;}
				}
			}
		catch(System.Exception e)
			{	Services.Exception(e);}
		finally
			{
			if(regKey != null)
				{	regKey.Close();}
			}
		return retVal;
		}

		private static string GetLocation(string location, string[] Prefixes)
			{
		// Null prefixes are skipped: base Settings with {"Runtime", null, "X"} gives
		// Settings\Runtime\X. An empty array returns the base unchanged.
		int count = Prefixes.Length;
		for (int index = 0; index < count; ++index)
			{
			string prefix = Prefixes[index];
			if (prefix != null)
				{	location += @"\" + prefix;}
			}
		return location;
		}

		//	AdjustTokenPrivileges API to enable SeShutdownPrivilege

		private bool SetPrivilege
			(
			string  lpszPrivilege,
			bool bEnablePrivilege
			)
		{
		bool retVal = false;
		int dwReturnLength = 0;
		IntPtr hToken = IntPtr.Zero;
		try
			{
			AdvAPI32.TOKEN_PRIVILEGES NewState, PreviousState;
			NewState = new AdvAPI32.TOKEN_PRIVILEGES();
			// Privileges is a flat int array for one entry. Index 0 and 1 take the LUID low and
			// high parts, and index 2 takes the attribute flags.
			NewState.Privileges = new int[3];
			PreviousState = new AdvAPI32.TOKEN_PRIVILEGES();
			PreviousState.Privileges = new int[3];
			AdvAPI32.LUID luid = new AdvAPI32.LUID();

			// Enable shutdown privilege.
			NewState.PrivilegeCount = 1;
			if(bEnablePrivilege)
			   NewState.Privileges[2] = SE_PRIVILEGE_ENABLED;
			else
			   NewState.Privileges[2] = 0;

			// A null system name looks the privilege up on the local machine.
			if(AdvAPI32.LookupPrivilegeValue(null, lpszPrivilege, ref luid))
				{
				// Open a handle to our own process.  
				Process myProcess = Process.GetCurrentProcess();
				if((myProcess.Handle != IntPtr.Zero) &&
					(AdvAPI32.OpenProcessToken(myProcess.Handle, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref hToken) != 0)
					)
					{
					// Update the privilege information
					NewState.PrivilegeCount = 1;
					NewState.Privileges[2] = SE_PRIVILEGE_ENABLED;
					NewState.Privileges[1]= luid.HighPart;
					NewState.Privileges[0] = luid.LowPart;

					// Adjust this process's privileges
					IntPtr pNewState = Marshal.AllocHGlobal(256);
					Marshal.StructureToPtr(NewState,pNewState,true);
					// AdjustTokenPrivileges can return nonzero without assigning every privilege,
					// so success also requires the last Win32 error to be zero.
					if(((AdvAPI32.AdjustTokenPrivileges(hToken, 0, pNewState, 256, IntPtr.Zero, ref dwReturnLength) != 0)
						&& (Marshal.GetLastWin32Error() == 0)
						))
						{
						retVal = true;
						}
        				PreviousState = (AdvAPI32.TOKEN_PRIVILEGES) Marshal.PtrToStructure(pNewState, typeof(AdvAPI32.TOKEN_PRIVILEGES));
					Marshal.FreeHGlobal(pNewState);
					}
				}
			}
		catch(System.Exception e)
			{
			Services.Exception(e);
			}
		finally
			{
			// The token handle is closed on every path.
			if(hToken != IntPtr.Zero)
				{	Kernel32.CloseHandle(hToken);}
			}
		return retVal;
		}

		private IChannelReceiver CreateRemotingChannel()
		{
		IChannelReceiver retVal = null;
			IClientFormatterSinkProvider clientFormatter = null;
			IServerFormatterSinkProvider serverFormatter = null;
		try
			{
			IDictionary serviceProperties = new Hashtable();
			IDictionary serviceClientServerProps = new Hashtable();

			// Port 0 lets the system pick a free port. The channel binds to the loopback address
			// and rejects remote requests, so only local processes can connect.
			serviceProperties["port"] = 0;
			serviceProperties["useIpAddress"] = true;
			serviceProperties["bindTo"] = "127.0.0.1";
			serviceProperties["name"] = "ACE";
			serviceProperties["rejectRemoteRequests"] = true;

			serviceClientServerProps["includeVersions"] = true;

			string[] location = new string[] {};
			// FormatterSinkProvider is read directly under Settings. "soap" selects SOAP
			// formatters; any other value, or none, selects binary. Both use full type filtering,
			// so references such as this instance, passed to Client_Register, can cross the
			// channel.
			string formatterSink = ReadSettingFromUser(location,"FormatterSinkProvider");

			switch (formatterSink)
			{
				case "soap" :
					clientFormatter =
						new SoapClientFormatterSinkProvider(
							serviceClientServerProps,
							null
						);
					serverFormatter =
						new SoapServerFormatterSinkProvider(
							serviceClientServerProps,
							null
						);
					(serverFormatter as SoapServerFormatterSinkProvider).TypeFilterLevel =
						TypeFilterLevel.Full;
					break;
				default :
					clientFormatter =
						new BinaryClientFormatterSinkProvider(
							serviceClientServerProps,
							null
						);
					serverFormatter =
						new BinaryServerFormatterSinkProvider(
							serviceClientServerProps,
							null
						);
					(serverFormatter as BinaryServerFormatterSinkProvider).TypeFilterLevel =
						TypeFilterLevel.Full;
					break;
			}

			location = new string[] {};
			// "http" selects HttpChannel and anything else TCP. Both get the same properties and
			// formatters, and the new channel is stored in chnl as well as returned.
			string channelType = ReadSettingFromUser(location,"Channel");

			switch (channelType)
			{
				case "http" :
					chnl =
						// HttpChannel
						retVal = new System.Runtime.Remoting.Channels.Http.HttpChannel(
						serviceProperties,
						clientFormatter,
						serverFormatter
						);
					break;
				default:
					chnl =
						// TcpChannel
						retVal = new System.Runtime.Remoting.Channels.Tcp.TcpChannel(
						serviceProperties,
						clientFormatter,
						serverFormatter
						);
					break;
			}

			ChannelServices.RegisterChannel(chnl);
			}
		catch (Exception e)
			{
			Services.Exception(e);
			// The error is logged and any channel already built is unregistered.
			if(chnl != null)
				{	ChannelServices.UnregisterChannel(chnl);}
			}
		return retVal;
		}

		private void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
		}

		//	Periodically trims the working set when the process memory changes noticeably

		private void TrimThread()
			{
		// Waits 10 s, then polls with a delay that grows by one second up to 30 s, with tolerance
		// 4 per second of delay. At delay 5 the tolerance is 20, so a change of more than 20 in
		// NonpagedSystemMemorySize since the last recorded size triggers a trim, resets the delay
		// and sleeps 10 s.
		int delaySeconds = 0;
		int lastSize = 0;
		int currentSize;
		int tolerance = 4;
		System.Threading.Thread.Sleep(10000);
		try
			{
			while(true)
				{
				myProcess.Refresh();
				if(30 > delaySeconds)
					{
					++delaySeconds;
					tolerance = 4 * delaySeconds;
					}
				System.Threading.Thread.Sleep(delaySeconds * 1000);
				currentSize = myProcess.NonpagedSystemMemorySize;
				int change = lastSize - currentSize;
				if((-tolerance > change) || (tolerance < change))
					{
					// Writing the property back sets the process working-set limits again with the
					// same value.
					myProcess.MinWorkingSet = myProcess.MinWorkingSet;
					lastSize = currentSize;
					delaySeconds = 0;
					System.Threading.Thread.Sleep(10000);
					}
				}
			}
		catch
			{	}
		}

		private void ReportError
			(
			string text,
			string detail,
			out string methodName,
			out string message
			)
		{
		if(Equals(detail,null))
			{	detail = String.Empty;}
		if(Equals(text,null))
			{	text = String.Empty;}

		bool hasDetail = detail.Length > 0;
		bool hasText = text.Length > 0;

		// Text "Name of null argument is" with detail "keys" gives "Name of null argument is
		// [keys]". When only one part is non-empty, that part alone is used.
		if (hasDetail && hasText)
			{	message = text + " [" + detail + "]"; }
		else if (hasText)
			{	message = text; }
		else if (hasDetail)
			{	message = detail; }
		else
			{	message = String.Empty; }

		// Logs the message as an error at depth 3. The method name SLog records is returned for
		// the caller's exception text.
		methodName = LogGenMessageAtDepth(MessageType.Error, message, 3);
		}

		private static DateTime 	lastTime = System.DateTime.Now;
		/// <summary>
		/// myProcessRegistry appends this process's ID, as in Processes\1234\. PublishDefault
		/// records publications there by type, and DestroyMe deletes the whole subtree.
		/// </summary>
		private static string	Processes = @"Software\PRIRETIA\ACE\Processes\";
		private static string	myProcessRegistry = Processes
				+ Process.GetCurrentProcess().Id + @"\";

		/// <summary>
		/// Reads and writes the static flag shared by every instance, without the area recheck that
		/// DebugMessages performs.
		/// </summary>
		public bool Debugs
			{
			get { return Debugging; }
			set { Debugging = value; }
			}

		public bool Errors
			{
			get { return ErrorMessages; }
			set { ErrorMessages = value; }
			}

		public bool Exceptions
			{
			get { return ExceptionMessages; }
			set { ExceptionMessages = value; }
			}

		public bool Locally
			{
			get { return LocallyLogged; }
			set { LocallyLogged = value; }
			}

		public string ServiceName()
			{	return myService;}

		/// <summary>
		/// Lists the assemblies of the domain running the call, which for a remoted call is this
		/// instance's domain.
		/// </summary>
		public string[] GetAssemblies()
			{
			Assembly[]
				assemblies = AppDomain.CurrentDomain.GetAssemblies();
			int length = assemblies.Length;
			string[]
				assemblyNames = new string[length];
			for(int i = 0; i < length; ++i)
				{
				assemblyNames[i] = assemblies[i].FullName;
				}
			return assemblyNames;
			}

		/// <summary>
		/// Asks the default instance for the names published under this service name.
		/// </summary>
		public string[] GetPublishedObjects()
			{	return defaultDomainServices.GetPublishedDefault(myService);	}
	}
}
