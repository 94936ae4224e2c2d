using System;
using PRIRETIA.ACE.LOG.Foundation.Shared;


#region Published Object

namespace PRIRETIA.ACE.LOG.Foundation.Service
{
	/// <summary>
	/// An item equals itself and its o; hashing and text come from o, so o must be set before the object is compared,
	/// hashed or printed.
	/// </summary>
	[Serializable]
	internal sealed class PublishedObject
	{
		public string n;
		public string s;
		public string t;
		public MarshalByRefObject o;

		#region System.Object overrides

		public sealed override string ToString()
		{
			return o.ToString();
		}

		public sealed override int GetHashCode()
		{
			return o.GetHashCode();
		}

		public sealed override bool Equals(object obj)
		{
			return ReferenceEquals(this, obj) || o.Equals(obj);
		}

		#endregion
	}
}

#endregion
