using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;

namespace PRIRETIA.MACE.Devices
{
	/// <summary>
	/// A component video (CV) device as ResolutionLayer uses it: formats 480p, 720p and 1080i
	/// </summary>
	public interface ICVDevice
	{
		bool isDeviceEnabled();
		bool getAvailFormats(ref bool b480p, ref bool b720p, ref bool b1080i);
		ResolutionLayer.ResModes getCurrentMode(SGraphicsAdapter SGAdapt);
		bool EnableMode(ResolutionLayer.ResModes mode);
		ResolutionLayer.Resolution getResolution(ResolutionLayer.ResModes mode);
		int getOptimized(SGraphicsAdapter SGAdapt);
		bool setOptimized(ResolutionLayer.ResModes mode, bool bOptimzied, SGraphicsAdapter SGAdapt);
	}

	/// <summary>
	/// A digital flat panel (DFP) device as ResolutionLayer uses it: formats 480p to 1080p
	/// </summary>
	public interface IDFPDevice
	{
		bool isDeviceEnabled();
		bool getAvailFormats(ref bool b480p, ref bool b720p, ref bool b1080i, ref bool b1080p, SGraphicsAdapter SGAdapt);
		ResolutionLayer.ResModes getCurrentMode(SGraphicsAdapter SGAdapt);
		bool EnableMode(ResolutionLayer.ResModes mode);
		ResolutionLayer.Resolution getResolution(ResolutionLayer.ResModes mode);
		int getOptimized(SGraphicsAdapter SGAdapt);
		bool setOptimized(ResolutionLayer.ResModes mode, bool bOptimzied, SGraphicsAdapter SGAdapt);
	}

	/// <summary>
	/// A TV device as ResolutionLayer uses it: the overscan as ticks counted from 0
	/// </summary>
	public interface ITVDevice
	{
		bool isOverscanSupported();
		int getOverscanTicks();
		int getCurrentOverscan();
		bool setCurrentOverscan(int iIndex);
	}
}

// Namespaces that the device classes import and take nothing from.

namespace PRIRETIA.MACE.Layers
{
}

namespace PRIRETIA.MACE.AspectsLayer
{
}
