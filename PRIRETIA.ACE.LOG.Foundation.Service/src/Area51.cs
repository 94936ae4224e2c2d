using System;
using Microsoft.Win32;


namespace PRIRETIA.ACE.LOG.Foundation.Service
{
	internal sealed class Area51
	{
		public readonly string name;
		public bool enabled = false;

		public Area51(string myAreaAsString)
		{
			name = myAreaAsString;
		}

		public sealed override int GetHashCode()
		{
			return name.GetHashCode();
		}

		public sealed override string ToString()
		{
			return name.ToString();
		}

		/// <summary>
		/// An area equals another area or a string with the same text.
		/// </summary>
		public sealed override bool Equals(object obj)
		{
			return name.Equals((obj is Area51) ? obj.ToString() : obj);
		}

		/// <summary>
		/// Sets enabled to true only when the area's subkey exists under the current user's debugging
		/// key; the key's values are not read.
		/// </summary>
		public void Check()
		{
			// Reset first so a missing key or a failed open leaves the area off.
			enabled = false;

			RegistryKey key = null;

			try
			{
				key = Registry.CurrentUser.OpenSubKey( @"Software\PRIRETIA\ACE\Debugging\" + name );
				if( null != key )
				   enabled = true;
			}
			catch( Exception e )
			{
				Services.Exception(e);
			}
			finally
			{
				// The key is closed on every path, including after a logged exception.
				if( null != key )
					key.Close();
			}
		}
	}
}
