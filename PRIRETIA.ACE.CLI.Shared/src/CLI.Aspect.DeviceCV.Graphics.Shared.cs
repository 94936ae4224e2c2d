using System;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;

namespace PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared
{
	/// <summary>
	/// The kind of CV dongle. The names are one value by what each page does with it:
	/// component/XPRESS/HDMI is a North-American dongle that offers its own formats or custom
	/// ones (FourthPage.RefreshCVModes/RefreshCV2Modes read UseCustomSettings, CV2FormatPage shows the radios);
	/// svideo/VIDEOWONDER/VCCS a North-American dongle with custom formats only;
	/// japanesev/DVI_AND_YUV/VCCSHDMI a Japanese dongle with its own or a custom format;
	/// custom/DUAL_LINK/VCCSHB a Japanese dongle with a custom format only.
	/// </summary>
	[Serializable]
	public enum ConnectType
	{
		component		= 0,
		XPRESS			= component,
		HDMI			= component,
		svideo			= 1,
		VIDEOWONDER		= svideo,
		VCCS			= svideo,
		japanesev		= 2,
		DVI_AND_YUV		= japanesev,
		VCCSHDMI		= japanesev,
		custom			= 3,
		DUAL_LINK		= custom,
		VCCSHB			= custom
	}

	/// <summary>
	/// The Japanese format (D1 to D5 of the D connector), one value per radio button: every
	/// Japanese control writes the value of its n-th button under its own name, CV2FormatPage's
	/// Next accepts the five j_* values, and FourthPage offers 480p for D2, 480p and 1080i for D3,
	/// and 480p, 720p and 1080i for D4 (the D connector's 480p, 1080i and 720p levels).
	/// </summary>
	[Serializable]
	public enum JapaneseFormats
	{
		D1_MT20U5150HD			= 0,
		RoundRobin				= D1_MT20U5150HD,
		PC_98NX					= D1_MT20U5150HD,
		NTSC_1080i_59_94		= D1_MT20U5150HD,
		j_480i60_SMPTE			= D1_MT20U5150HD,

		D2_D5000HD				= 1,
		DM						= D2_D5000HD,
		PC_98					= D2_D5000HD,
		NTSC_1080P_59_9413		= D2_D5000HD,
		j_480p60				= D2_D5000HD,
		f_480					= D2_D5000HD,
		Fmts480p				= D2_D5000HD,

		D3_MT20D5000_PROTOHD	= 2,
		RLRoundRobin			= D3_MT20D5000_PROTOHD,
		V_98					= D3_MT20D5000_PROTOHD,
		NTSC_720P_59_94			= D3_MT20D5000_PROTOHD,
		j_1080i60				= D3_MT20D5000_PROTOHD,
		f_1080					= D3_MT20D5000_PROTOHD,
		Fmts480p_1080i			= D3_MT20D5000_PROTOHD,

		D4_D5100HD				= 3,
		RLD						= D4_D5100HD,
		V_AT					= D4_D5100HD,
		NTSC_480P_59_94			= D4_D5100HD,
		j_720p60				= D4_D5100HD,
		f_12801080				= D4_D5100HD,
		Fmts720p_480p_1080i		= D4_D5100HD,

		D5_GENERICHD			= 4,
		FRAMEbyFRAME			= D5_GENERICHD,
		V_GS					= D5_GENERICHD,
		NTSC_576i_50			= D5_GENERICHD,
		j_original				= D5_GENERICHD
	}

	/// <summary>
	/// The North-American formats of a CV dongle and which of them it can show. MACE's names
	/// F_480p, F_720p and F_1080i are the same flags as F_480p60, F_720p60 and F_1080i30.
	/// </summary>
	[Serializable]
	public struct FormatsInfo
	{
		public bool F_480i30;
		public bool F_480p60;
		public bool F_540p60;
		public bool F_720p60;
		public bool F_1080i30;
		public bool F_16by9;

		public bool F_480i30_supported;
		public bool F_480p60_supported;
		public bool F_540p60_supported;
		public bool F_720p60_supported;
		public bool F_1080i30_supported;
		public bool F_16by9_supported;

		public bool F_480p
		{
			get { return F_480p60; }
			set { F_480p60 = value; }
		}

		public bool F_720p
		{
			get { return F_720p60; }
			set { F_720p60 = value; }
		}

		public bool F_1080i
		{
			get { return F_1080i30; }
			set { F_1080i30 = value; }
		}
	}

	[Serializable]
	public partial class SPropertySetting_FormatsInfo : SPropertySetting<FormatsInfo>
	{
	}

	[Serializable]
	public partial class SPropertySetting_JapaneseFormats : SPropertySetting<JapaneseFormats>
	{
	}

	/// <summary>
	/// The custom formats (CustomSettings) and the dongle's own (DongleSettings)
	/// </summary>
	[Serializable]
	public class SFormatSettings
	{
		public SPropertySetting_FormatsInfo	CustomSettings = new SPropertySetting_FormatsInfo();
		public FormatsInfo					DongleSettings;
	}

	/// <summary>
	/// Whether the custom formats are used, and the formats
	/// </summary>
	[Serializable]
	public class SFormats
	{
		public SProperty_bool	UseCustomSettings = new SProperty_bool();
		public SFormatSettings	FormatSettings = new SFormatSettings();
	}

	/// <summary>
	/// The custom Japanese format and the dongle's own; with RestrictFormatSelection the custom
	/// one may go no higher than the dongle's.
	/// </summary>
	[Serializable]
	public class SJapaneseFormatSettings
	{
		public SPropertySetting_JapaneseFormats	CustomSettings = new SPropertySetting_JapaneseFormats();
		public JapaneseFormats					DongleSettings;
		public bool								RestrictFormatSelection;
	}

	[Serializable]
	public class SConnectionType
	{
		public ConnectType DongleType;
	}

	/// <summary>
	/// Snapshot of the component video (CV) device of a display ("DeviceCV.&lt;display index&gt;")
	/// </summary>
	[Serializable]
	public partial class SDeviceCV
	{
		public SDeviceInfo				DeviceInfo = new SDeviceInfo();
		public SConnectionType			Connection_Type = new SConnectionType();
		/// <summary>
		/// MACE reaches UseCustomSettings and FormatSettings through Formats, the wizard directly:
		/// one value either way.
		/// </summary>
		public SFormats					Formats = new SFormats();
		public SProperty_bool			CenterTimingSupport = new SProperty_bool();
		public SJapaneseFormatSettings	JapaneseFormatSettings = new SJapaneseFormatSettings();
		public SCustomFormats			CustomFormats = new SCustomFormats();

		public SProperty_bool UseCustomSettings
		{
			get { return Formats.UseCustomSettings; }
		}

		public SFormatSettings FormatSettings
		{
			get { return Formats.FormatSettings; }
		}
	}

	/// <summary>
	/// The CV device in the Runtime, besides IAspect
	/// </summary>
	public partial interface IDeviceCV
	{
		/// <summary>
		/// true if the device can show this custom format
		/// </summary>
		bool IsComponentVideoCustomizedModeValid(DisplayCustomizedMode mode);
	}
}
