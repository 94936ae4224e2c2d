using System;
using System.Collections;
using PRIRETIA.ACE.CLI.Foundation;

namespace PRIRETIA.ACE.CLI.Caste.Graphics.Shared
{
	public partial class SGraphicsCaste
	{
		/// <summary>
		/// Name of the driver registry value (and of the Dashboard setting) that says the LCD is
		/// built in
		/// </summary>
		public const string integratedLCD_Name = "IntegratedLCD";

		/// <summary>
		/// false when the system cannot tell the adapters (no WMI)
		/// </summary>
		public bool wmiSupport = true;
	}

	public partial interface IGraphicsCaste
	{
		/// <summary>
		/// The display sets (ArrayLists of display indexes) the controller can drive while the
		/// other controller drives otherControllerDisplays
		/// </summary>
		void GetControllerAllPossibleMapping(int adapterIndex, int controllerIndex, ArrayList otherControllerDisplays, out ArrayList candidates);

		/// <summary>
		/// a value under the adapter's driver registry key, null if there is none
		/// </summary>
		string ReadRegistryFromDriverPath(int adapterIndex, string valueName);
	}

	public partial class SGraphicsAdapter
	{
		/// <summary>
		/// driven by this maker's driver
		/// </summary>
		public bool PRIRETIASpecific;
		public bool active;
		public int controllerCount;
	}

	public partial class DISPLAYINFO
	{
		public string displayName;
		/// <summary>
		/// the type the driver reports; displayShowType is the one the user interface shows
		/// </summary>
		public int displayType = DISPLAYTYPE.Generic;
	}

	/// <summary>
	/// Display types as shown to the user; CRT to CV index the pictures, so they run from 0.
	/// </summary>
	public sealed class DISPLAYTYPE
	{
		public const int Generic			= -1;
		public const int CRT				= 0;
		public const int TV					= 1;
		public const int LCD				= 2;
		public const int DFP				= 3;
		public const int CV					= 4;
		public const int NUM_DISPLAY_TYPE	= 5;

		private DISPLAYTYPE()
		{
		}
	}
}
