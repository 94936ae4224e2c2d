// Stands in for the driver's device aspects of a display, named "<Kind>.<display index>":
// component video (DeviceCV, DeviceCV2), digital flat panel (DeviceDFP, DeviceDFP2) and TV
// (DeviceTV, DeviceTV2). Configured as <Aspect name="DeviceCV2.4" ... /> on the adapter, where
// every other attribute sets one member of the aspect's snapshot by its path, e.g.
//   DeviceInfo.DisplayState="Attached"  Connection_Type.DongleType="HDMI"
//   UseCustomSettings.Control="true"  FormatSettings.DongleSettings="F_480p60,F_720p60" (flags set)
//   JapaneseFormatSettings.CustomSettings="j_1080i60"
//   CustomFormats.Control="1280x720:1200x680@60;1920x1080:1800x1000@30" (base:mode@rate)
//   CustomFormats.MIN_WIDTH_720p="1024" (and the other CustomFormats numbers and switches)
//   TroubleShootControls.Control="false,true,false,true,true,false" (forced 720p, 1080i, 1080p,
//   then which of them may be forced)
//   ScreenAdjustment.Overscan="true,0,10,5" (supported, min, max, current)
//   ScreenAdjustment.ScreenSizeCtrl="90,90,100,100" (hor, ver, hor max, ver max)
//   ScreenAdjustment.ScreenSizeCtrl.Default="95,95,100,100"  ScreenAdjustment.VideoMode="false"
// A setting takes the value in all its slots (C, T, L or Current, Editable, Default); a path to
// one slot sets that slot only. Unless configured, CustomFormats has the HD base modes 1280x720
// at 60 Hz, 1920x1080 at 30 Hz (1080i) and at 60 Hz (1080p), CV optimized sizes and minimum
// custom sizes of 90 % and 80 % of them, and at most 4 custom formats.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Aspect;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;

namespace PRIRETIA.ACE.Runtime
{
	/// <summary>
	/// A device aspect: its snapshot as the driver keeps it. Put takes the submitted values (T,
	/// Current) and tells the observers; Commit makes T current (C) and raises the version when
	/// that changed something, which makes the caste tell the observers again.
	/// </summary>
	public abstract class DeviceAspect : RuntimeAspect
	{
		private SAspect	m_S;
		private int		m_iVersion = 1;

		protected DeviceAspect(SAspect s, XmlElement xAspect)
		{
			m_S = s;
			SCustomFormats cf = CustomFormats(s);
			if (null != cf)
			{
				cf.VALID_BASE_MODE_WIDTH_720p	= 1280;	cf.VALID_BASE_MODE_HEIGHT_720p	= 720;	cf.VALID_REFRESH_RATE_720p	= 60;
				cf.VALID_BASE_MODE_WIDTH_1080i	= 1920;	cf.VALID_BASE_MODE_HEIGHT_1080i	= 1080;	cf.VALID_REFRESH_RATE_1080i	= 30;
				cf.VALID_BASE_MODE_WIDTH_1080p	= 1920;	cf.VALID_BASE_MODE_HEIGHT_1080p	= 1080;	cf.VALID_REFRESH_RATE_1080p	= 60;
				cf.VALID_CV_OPTIMIZED_MODE_WIDTH_720p	= 1152;	cf.VALID_CV_OPTIMIZED_MODE_HEIGHT_720p	= 648;
				cf.VALID_CV_OPTIMIZED_MODE_WIDTH_1080i	= 1728;	cf.VALID_CV_OPTIMIZED_MODE_HEIGHT_1080i	= 972;
				cf.MIN_WIDTH_720p	= 1024;	cf.MIN_HEIGHT_720p	= 576;
				cf.MIN_WIDTH_1080i	= 1536;	cf.MIN_HEIGHT_1080i	= 864;
				cf.MAX_ALLOWED_CUSTOMIZED_MODES = 4;
			}
			foreach (XmlAttribute x in xAspect.Attributes)
			{
				if ("name" != x.Name)
				{
					SetPath(m_S, x.Name.Split('.'), 0, x.Value);
				}
			}
		}

		#region aspect

		public override SAspect GetSAspect(int iVersion)
		{
			lock (this)
			{
				BinaryFormatter bf = new BinaryFormatter();
				MemoryStream ms = new MemoryStream();
				bf.Serialize(ms, m_S);
				ms.Position = 0;
				SAspect s = bf.Deserialize(ms) as SAspect;
				s.version = m_iVersion;
				s.iAspect = this;
				return s;
			}
		}

		public override void Put(SAspect sAspect)
		{
			Console.WriteLine("Put " + sAspect.GetType().Name);
			lock (this)
			{
				Take(m_S, sAspect);
				++m_iVersion;
			}
			Raise(GetSAspect(m_iVersion));
		}

		public override void Commit()
		{
			lock (this)
			{
				if (Commit(m_S))
				{
					++m_iVersion;
				}
			}
		}

		public override string State()
		{
			lock (this)
			{
				return m_iVersion.ToString();
			}
		}

		/// <summary>
		/// a custom format fits one of the base modes: the base mode's size and rate, and no
		/// smaller than the minimum or larger than the base
		/// </summary>
		public bool IsComponentVideoCustomizedModeValid(DisplayCustomizedMode mode)
		{
			lock (this)
			{
				SCustomFormats cf = CustomFormats(m_S);
				bool b720p = (mode.baseModeWidth == cf.VALID_BASE_MODE_WIDTH_720p) && (mode.baseModeHeight == cf.VALID_BASE_MODE_HEIGHT_720p)
					&& (mode.refreshRate == cf.VALID_REFRESH_RATE_720p);
				bool b1080i = (mode.baseModeWidth == cf.VALID_BASE_MODE_WIDTH_1080i) && (mode.baseModeHeight == cf.VALID_BASE_MODE_HEIGHT_1080i)
					&& (mode.refreshRate == cf.VALID_REFRESH_RATE_1080i);
				return (b720p || b1080i)
					&& (mode.modeWidth >= (b720p ? cf.MIN_WIDTH_720p : cf.MIN_WIDTH_1080i)) && (mode.modeWidth <= mode.baseModeWidth)
					&& (mode.modeHeight >= (b720p ? cf.MIN_HEIGHT_720p : cf.MIN_HEIGHT_1080i)) && (mode.modeHeight <= mode.baseModeHeight);
			}
		}

		/// <summary>
		/// the committed custom formats (none if the aspect has no CustomFormats)
		/// </summary>
		internal DisplayCustomizedModeList CommittedCustomFormats()
		{
			lock (this)
			{
				SCustomFormats cf = CustomFormats(m_S);
				return (null == cf) ? new DisplayCustomizedModeList() : cf.Control.C;
			}
		}

		/// <summary>
		/// the snapshot's custom formats, null if it has none
		/// </summary>
		private static SCustomFormats CustomFormats(SAspect s)
		{
			FieldInfo f = s.GetType().GetField("CustomFormats");
			return (null == f) ? null : f.GetValue(s) as SCustomFormats;
		}

		#endregion

		#region settings

		/// <summary>
		/// SPropertySetting&lt;&gt; or SPropertyControl&lt;&gt; if the type is such a setting, else null
		/// </summary>
		private static Type Setting(Type type, out Type valueType)
		{
			for (valueType = null; null != type; type = type.BaseType)
			{
				if (type.IsGenericType && (typeof(SPropertySetting<>) == type.GetGenericTypeDefinition() || typeof(SPropertyControl<>) == type.GetGenericTypeDefinition()))
				{
					valueType = type.GetGenericArguments()[0];
					return type.GetGenericTypeDefinition();
				}
			}
			return null;
		}

		private static object Get(object o, string szField)
		{
			return o.GetType().GetField(szField).GetValue(o);
		}

		private static void Set(object o, string szField, object value)
		{
			o.GetType().GetField(szField).SetValue(o, value);
		}

		/// <summary>
		/// the objects a snapshot holds in its fields (settings and groups of them)
		/// </summary>
		private static object[,] Members(object dst, object src)
		{
			FieldInfo[] fields = dst.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
			object[,] members = new object[fields.Length, 2];
			for (int i = 0; i < fields.Length; ++i)
			{
				if (!fields[i].FieldType.IsValueType && !fields[i].FieldType.IsInterface)
				{
					members[i, 0] = fields[i].GetValue(dst);
					members[i, 1] = (null == src) ? null : fields[i].GetValue(src);
				}
			}
			return members;
		}

		/// <summary>
		/// takes the submitted values of every setting: T (with L) or Current (with Editable)
		/// </summary>
		private static void Take(object dst, object src)
		{
			object[,] members = Members(dst, src);
			for (int i = 0; i < members.GetLength(0); ++i)
			{
				object d = members[i, 0], s = members[i, 1];
				Type valueType = null;
				Type setting = (null == d || null == s) ? null : Setting(d.GetType(), out valueType);
				if (typeof(SPropertySetting<>) == setting)
				{
					Set(d, "T", Get(s, "T"));
					Set(d, "L", Get(s, "T"));
				}
				else if (typeof(SPropertyControl<>) == setting)
				{
					Set(d, "Current", Get(s, "Current"));
					Set(d, "Editable", Get(s, "Current"));
				}
				else if (null != d && null != s)
				{
					Take(d, s);
				}
			}
		}

		/// <summary>
		/// makes T current in every C/T/L setting; true if any changed
		/// </summary>
		private static bool Commit(object o)
		{
			bool bChanged = false;
			object[,] members = Members(o, null);
			for (int i = 0; i < members.GetLength(0); ++i)
			{
				object d = members[i, 0];
				Type valueType = null;
				Type setting = (null == d) ? null : Setting(d.GetType(), out valueType);
				if (typeof(SPropertySetting<>) == setting)
				{
					if (!Equals(Get(d, "C"), Get(d, "T")))
					{
						Set(d, "C", Get(d, "T"));
						bChanged = true;
					}
				}
				else if (null != d && null == setting)
				{
					bChanged |= Commit(d);
				}
			}
			return bChanged;
		}

		#endregion

		#region configuration

		/// <summary>
		/// sets the member at the path from a configured text
		/// </summary>
		private static void SetPath(object o, string[] szPath, int i, string szValue)
		{
			FieldInfo f = o.GetType().GetField(szPath[i]);
			PropertyInfo p = (null == f) ? o.GetType().GetProperty(szPath[i]) : null;
			object member = (null != f) ? f.GetValue(o) : p.GetValue(o, null);
			Type valueType = null;
			Type setting = (null == member) ? null : Setting(member.GetType(), out valueType);
			if (i < szPath.Length - 1)
			{
				SetPath(member, szPath, i + 1, szValue);
			}
			else if (null != setting)
			{
				object value = Parse(valueType, szValue);
				foreach (string szSlot in (typeof(SPropertySetting<>) == setting) ? new string[] { "C", "T", "L" } : new string[] { "Current", "Editable", "Default" })
				{
					Set(member, szSlot, value);
				}
			}
			else
			{
				f.SetValue(o, Parse(f.FieldType, szValue));
			}
		}

		private static object Parse(Type type, string szValue)
		{
			if (typeof(bool) == type)
			{
				return ("true" == szValue);
			}
			if (typeof(int) == type)
			{
				return Int32.Parse(szValue);
			}
			if (type.IsEnum)
			{
				return Enum.Parse(type, szValue);
			}
			if (typeof(DisplayCustomizedModeList) == type)
			{
				DisplayCustomizedModeList list = new DisplayCustomizedModeList();
				foreach (string sz in szValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] szNumbers = sz.Split(':', 'x', '@');
					DisplayCustomizedMode mode = new DisplayCustomizedMode();
					mode.baseModeWidth	= UInt32.Parse(szNumbers[0]);
					mode.baseModeHeight	= UInt32.Parse(szNumbers[1]);
					mode.modeWidth		= UInt32.Parse(szNumbers[2]);
					mode.modeHeight		= UInt32.Parse(szNumbers[3]);
					mode.refreshRate	= UInt32.Parse(szNumbers[4]);
					list.AddFormat(mode);
				}
				return list;
			}

			// A value type given by its constructor's values, or a set of flags naming the bool
			// fields that are true.
			string[] szParts = szValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (ConstructorInfo c in type.GetConstructors())
			{
				ParameterInfo[] parameters = c.GetParameters();
				if (0 < szParts.Length && parameters.Length == szParts.Length)
				{
					object[] args = new object[szParts.Length];
					for (int i = 0; i < args.Length; ++i)
					{
						args[i] = Parse(parameters[i].ParameterType, szParts[i].Trim());
					}
					return c.Invoke(args);
				}
			}
			object flags = Activator.CreateInstance(type);
			foreach (string sz in szParts)
			{
				type.GetField(sz.Trim()).SetValue(flags, true);
			}
			return flags;
		}

		#endregion
	}

	public class DeviceCVAspect : DeviceAspect, PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared.IDeviceCV
	{
		public DeviceCVAspect(XmlElement xAspect) : base(new PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared.SDeviceCV(), xAspect)
		{
		}
	}

	public class DeviceCV2Aspect : DeviceAspect, PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.IDeviceCV2
	{
		public DeviceCV2Aspect(XmlElement xAspect) : base(new PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.SDeviceCV2(), xAspect)
		{
		}
	}

	public class DeviceDFPAspect : DeviceAspect
	{
		public DeviceDFPAspect(XmlElement xAspect) : base(new PRIRETIA.ACE.CLI.Aspect.DeviceDFP.Graphics.Shared.SDeviceDFP(), xAspect)
		{
		}
	}

	public class DeviceDFP2Aspect : DeviceAspect
	{
		public DeviceDFP2Aspect(XmlElement xAspect) : base(new PRIRETIA.ACE.CLI.Aspect.DeviceDFP2.Graphics.Shared.SDeviceDFP2(), xAspect)
		{
		}
	}

	public class DeviceTVAspect : DeviceAspect
	{
		public DeviceTVAspect(XmlElement xAspect) : base(new PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics.Shared.SDeviceTV(), xAspect)
		{
		}
	}

	public class DeviceTV2Aspect : DeviceAspect
	{
		public DeviceTV2Aspect(XmlElement xAspect) : base(new PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared.SDeviceTV2(), xAspect)
		{
		}
	}
}
