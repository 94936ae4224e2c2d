namespace PRIRETIA.ACE.LOG.Foundation.Service
{
	using System;
	using PRIRETIA.ACE.LOG.Foundation.Shared;


	internal sealed class LocalisationKey: ILocalisationKey
	{
		private readonly string _key;
		private readonly int    _hashCode;
		private readonly string _defaultValue;

		/// <summary>
		/// Both arguments must be non-null; the key's text never changes, so its hash is computed
		/// once here.
		/// </summary>
		internal LocalisationKey( string key, string defaultValue )
		{
			if( key == null )
				Services.ReportNullArgumentAndThrowException("key");

			if( defaultValue == null )
				Services.ReportNullArgumentAndThrowException("defaultValue");

			_key          = key;
			_hashCode     = _key.GetHashCode();
			_defaultValue = defaultValue;
		}

		// We must overide these methods as we want the class to behave
		// as if it were a string of _key, so that we can use it as a key
		// in a collection without any problems.

		#region System.Object overrides

		public sealed override int GetHashCode()
		{
			return _hashCode;
		}

		/// <summary>
		/// This is true when obj is a LocalisationKey or a string with the same text as the key.
		/// </summary>
		public sealed override bool Equals(object obj)
		{
			if( obj == null )
				return false;

			return _key.Equals( (obj is LocalisationKey) ? obj.ToString() : obj );
		}

		public sealed override string ToString()
		{
			return _key.ToString();
		}

		#endregion

		#region ILocalisationKey implementation

		/// <summary>
		/// When an application asks the local service for a localised string
		/// and its not available, we send the string used at compile time.
		/// </summary>
		public string defaultValue
		{
			get
			{
				return _defaultValue;
			}
		}

		#endregion
	}
}
