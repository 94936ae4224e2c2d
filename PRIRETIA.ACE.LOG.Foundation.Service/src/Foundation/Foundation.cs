using System;


namespace PRIRETIA.ACE.LOG.Foundation
{
	/// <summary>
	/// An object that can be published through Services and reached from other processes.
	/// </summary>
	public interface IMBRO
	{
	}

	/// <summary>
	/// A published object: marshalled by reference, and kept alive for as long as its process publishes it.
	/// </summary>
	public abstract class MBRO : MarshalByRefObject, IMBRO
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>
	/// What a process's Services offers to the LOG manager it registers with.
	/// </summary>
	public interface IServices
	{
	}

	/// <summary>
	/// The kind of program that initialises Services.
	/// </summary>
	public enum ShellType
	{
		GraphicUser,
		CCC
	}

	/// <summary>
	/// The kind of a logged message.
	/// </summary>
	public enum MessageType
	{
		Debug,
		Error,
		Exception
	}

	public interface ILocalisationKey
	{
		string defaultValue { get; }
	}

	public interface ILocalisationCache
	{
		void AddLocalisation(ILocalisationKey key, string entry);
		string GetLocalisation(ILocalisationKey key);
		void ClearAllLocalisations();
	}

	public interface IQueueServer
	{
	}

	/// <summary>
	/// A queue server as Services hands one out.
	/// </summary>
	public class QueueServer : MBRO, IQueueServer
	{
	}
}

namespace PRIRETIA.ACE.LOG.Foundation.Shared
{
}
