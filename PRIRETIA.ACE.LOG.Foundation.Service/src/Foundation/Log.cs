using System;
using System.Diagnostics;
using System.Reflection;
using PRIRETIA.ACE.LOG.Foundation;


namespace PRIRETIA.ACE.LOG.Shared
{
	/// <summary>
	/// The LOG manager that Services of every process send their messages to, once it is published as "LOG".
	/// </summary>
	public interface ILog
	{
		void Client_Register(IServices client);
		void Client_Unregister(string serviceName);
		void SendLogMessage(SLog message);
	}

	/// <summary>
	/// One log message, with the time and the method that logged it.
	/// </summary>
	[Serializable]
	public class SLog
	{
		public readonly MessageType messageType;
		public readonly string info;
		public readonly string methodName;
		public readonly DateTime time;

		/// <summary>
		/// extraDepth: how many more frames to go up past the first caller outside the logging code.
		/// </summary>
		public SLog(MessageType messageType, string info, int extraDepth)
		{
			this.messageType = messageType;
			this.info = info;
			this.time = DateTime.Now;
			this.methodName = "N/A";

			StackTrace st = new StackTrace();
			for(int i = 0; i < st.FrameCount; ++i)
			{
				MethodBase mb = st.GetFrame(i).GetMethod();
				if((null != mb.DeclaringType)
				&& (null != mb.DeclaringType.Namespace)
				&& mb.DeclaringType.Namespace.StartsWith("PRIRETIA.ACE.LOG"))
					continue;
				int at = Math.Min(i + extraDepth, st.FrameCount - 1);
				mb = st.GetFrame(at).GetMethod();
				methodName = ((null != mb.DeclaringType) ? mb.DeclaringType.Name + "." : "") + mb.Name;
				break;
			}
		}

		public override string ToString()
		{
			return time.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + messageType + " " + methodName + ": " + info;
		}
	}
}
