using System;
using PRIRETIA.ACE.CLI.Foundation;

namespace PRIRETIA.ACE.CLI.Aspect.DisplaysColour.Graphics.Shared
{
	public enum DisplaysColourSelection
	{
		Desktop		= 0,
		FullScreen3D	= 1
	}

	public enum ColorChannel
	{
		Gamma		= 0,
		Brightness	= 1,
		Contrast	= 2
	}

	/// <summary>
	/// Snapshot of the colour aspect of a display: one feature for the desktop, one for
	/// full-screen 3D
	/// </summary>
	[Serializable]
	public partial class SDisplaysColour : SAspect
	{
		public SDisplaysColourFeature Desktop = new SDisplaysColourFeature();
		public SDisplaysColourFeature FullScreen3D = new SDisplaysColourFeature();
	}

	/// <summary>
	/// Gamma (0.5..3.5), brightness (-100..100) and contrast (0..200) of each colour
	/// </summary>
	[Serializable]
	public partial class SDisplaysColourFeature
	{
		public SPropertySetting_float GammaRedControl = new SPropertySetting_float();
		public SPropertySetting_float GammaGreenControl = new SPropertySetting_float();
		public SPropertySetting_float GammaBlueControl = new SPropertySetting_float();
		public SPropertySetting_float BrightnessRedControl = new SPropertySetting_float();
		public SPropertySetting_float BrightnessGreenControl = new SPropertySetting_float();
		public SPropertySetting_float BrightnessBlueControl = new SPropertySetting_float();
		public SPropertySetting_float ContrastRedControl = new SPropertySetting_float();
		public SPropertySetting_float ContrastGreenControl = new SPropertySetting_float();
		public SPropertySetting_float ContrastBlueControl = new SPropertySetting_float();
	}

	/// <summary>
	/// The colour aspect in the Runtime
	/// </summary>
	public partial interface IAspect_DisplaysColour : IAspect
	{
		bool PreviewDesktop { get; set; }
		bool Preview3D { get; set; }

		/// <summary>
		/// submits one value for the red, green and blue control of a channel
		/// </summary>
		void SetAllChannel(DisplaysColourSelection selection, ColorChannel channel, float fValue);
	}
}
