namespace Tests
{
	using System;
	using System.Reflection;

	/// <summary>
	/// The fields the tests read of the forms and pages under test.
	/// </summary>
	internal static class Fields
	{
		/// <summary>
		/// a field of the object, declared by its class or a class it derives from, public or not
		/// </summary>
		public static T Field<T>(object o, string name)
		{
			for (Type type = o.GetType(); null != type; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (null != field) { return (T)field.GetValue(o); }
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}
	}
}
