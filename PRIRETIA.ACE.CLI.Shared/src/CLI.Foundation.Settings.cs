using System;

namespace PRIRETIA.ACE.CLI.Foundation
{
	/// <summary>
	/// A setting of an aspect as C (current, what the driver reports), T (theoretic, what Put
	/// submits) and L (local, the caller's scratch copy). The values are fields, so a value type
	/// is copied on every assignment and may be edited in place (L.F_x = ...).
	/// </summary>
	[Serializable]
	public class SPropertySetting<TValue>
	{
		public TValue C;
		public TValue T;
		public TValue L;
	}

	[Serializable]
	public partial class SPropertySetting_bool : SPropertySetting<bool>
	{
	}

	/// <summary>
	/// A switch of an aspect (UseCustomSettings, CenterTimingSupport)
	/// </summary>
	[Serializable]
	public partial class SProperty_bool
	{
		public SPropertySetting_bool Control = new SPropertySetting_bool();
	}
}
