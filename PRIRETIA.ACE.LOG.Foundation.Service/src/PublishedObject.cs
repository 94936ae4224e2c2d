using System;
using PRIRETIA.ACE.LOG.Foundation.Shared;


#region Published Object

namespace PRIRETIA.ACE.LOG.Foundation.Service
{
	/// <summary>
	/// An item equals itself and its obj; hashing and text come from obj, so obj must be set before the object is compared,
	/// hashed or printed.
	/// </summary>
	[Serializable]
	internal sealed class PublishedObject
	{
		public string objName;
		public string serviceName;
		public string publishType;
		public MarshalByRefObject obj;

		#region System.Object overrides

		public sealed override string ToString()
		{
			return obj.ToString();
		}

		public sealed override int GetHashCode()
		{
			return obj.GetHashCode();
		}

		public sealed override bool Equals(object obj)
		{
			return ReferenceEquals(this, obj) || this.obj.Equals(obj);
		}

		#endregion
	}
}

#endregion
