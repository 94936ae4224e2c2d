/*
 * Caches localised strings by the text of their keys, and returns the key's default value when
 * nothing is stored for that key.
 */
using System.Collections.Specialized;
using PRIRETIA.ACE.LOG.Foundation.Shared;


namespace PRIRETIA.ACE.LOG.Foundation.Service
{
	internal sealed class LocalisationCache: ILocalisationCache
	{
		private readonly StringDictionary localisations;

		internal LocalisationCache()
		{
			localisations = new StringDictionary();
		}

		public void AddLocalisation(ILocalisationKey key, string entry)
		{
			if( key == null )
				Services.ReportNullArgumentAndThrowException("key");

			if( entry == null )
				Services.ReportNullArgumentAndThrowException("entry");
				
			// StringDictionary ignores key case, so keys that differ only in case share one entry,
			// and adding again overwrites it.
			localisations[key.ToString()] = entry;
		}

		public string GetLocalisation(ILocalisationKey key)
		{
			if( key == null )
				Services.ReportNullArgumentAndThrowException("key");

			string entry = localisations[key.ToString()];
			// Null here means the key was never added or has been cleared.
			if( entry == null )
				return key.defaultValue;

			return entry;
		}

		public void ClearAllLocalisations()
		{
			localisations.Clear();
		}
	}
}
