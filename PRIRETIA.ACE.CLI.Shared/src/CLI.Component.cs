using System;
using PRIRETIA.ACE.LOG.Foundation;

namespace PRIRETIA.ACE.CLI.Foundation
{
	/// <summary>
	/// The Runtime as published under the name "Runtime"
	/// </summary>
	public partial interface IComponent : IMBRO
	{
		/// <summary>
		/// snapshot of the named caste ("Graphics")
		/// </summary>
		SCaste GetSCaste(string casteName);

		/// <summary>
		/// commits every submitted value, then raises the caste events with the newer caste
		/// </summary>
		void Apply(bool bNoRevert, bool bAsync);
	}
}
