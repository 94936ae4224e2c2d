namespace Tests
{
	using System;
	using System.IO;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using PRIRETIA.ACE.CLI.Foundation;
	using PRIRETIA.ACE.LOG.Foundation;
	using PRIRETIA.ACE.Wizard;
	using PRIRETIA.ACE.Wizard.Foundation;
	using Xunit;
	using static Fields;

	/// <summary>
	/// The component-video format pages in the wizard, against the Runtime stand-in with one CV
	/// display (index 4) on, whose device aspect the test configures.
	/// </summary>
	[Collection("Runtime")]
	public class CVFormatPageTests
	{
		/// <summary>
		/// The custom formats 480p (all but 540p and 16:9 supported), the dongle's 720p, the
		/// custom Japanese format D2.
		/// </summary>
		private const string FORMATS = "DeviceInfo.DisplayState=\"Attached\" UseCustomSettings.Control=\"false\" "
			+ "FormatSettings.CustomSettings=\"F_480p60,F_480i30_supported,F_480p60_supported,F_720p60_supported,F_1080i30_supported\" "
			+ "FormatSettings.DongleSettings=\"F_720p60,F_720p60_supported\" JapaneseFormatSettings.CustomSettings=\"j_480p60\"";

		/// <summary>
		/// The wizard from the Dashboard (SecondPage first) on the Runtime with the aspect.
		/// </summary>
		private sealed class Wizard : IDisposable
		{
			private readonly RuntimeProcess m_Runtime;
			public readonly DM_Wizard Form;
			public readonly string Aspect;

			public Wizard(string aspect, string dongleType, string settings)
			{
				Aspect = aspect;
				string mapping = "<Mapping first=\"0\" second=\"\" manner=\"SINGLE\" />";
				string config = RuntimeProcess.Config(mapping, mapping.Replace("\"0\"", "\"4\"")
					+ "<Aspect name=\"" + aspect + "\" Connection_Type.DongleType=\"" + dongleType + "\" " + settings + " />");
				// without a skin, which the test runner's copy of the skin library would not find
				File.WriteAllText(config, File.ReadAllText(config).Replace(" skin=\"System Skin\"", ""));
				m_Runtime = new RuntimeProcess(config);
				Services.DefaultDomainInitialize(false, "CVFormatPageTests", ShellType.GraphicUser);
				Assert.True(DM_Wizard.ConnectToRuntime());
				Form = new DM_Wizard(DM_Wizard.WizardLaunchFrom.DisplayManager);
				Assert.Equal(DM_Wizard.RuntimeConnectionResult.Success, Form.ConnectToRuntime(DM_Wizard.iRT));
				Form.AddPages(Form);
				Form.Show();
				Pump(() => "SecondPage" == Form.CurrentPage.Name);
			}

			/// <summary>
			/// the aspect as the Runtime holds it
			/// </summary>
			public object Held(string path)
			{
				return Value((Form.adapterList[0] as SAdapter).iAdapter.GetSAspect(Aspect), path);
			}

			public void Click(string button)
			{
				Field<Button>(Form, button).PerformClick();
				Pump(() => true);
			}

			public bool Next
			{
				get { return Field<Button>(Form, "m_nextButton").Enabled; }
			}

			public void Dispose()
			{
				Form.Close();
				Form.Dispose();
				Services.Destroy();
				m_Runtime.Dispose();
			}
		}

		private static bool Checked(ButtonBase box)
		{
			return (box is CheckBox) ? ((CheckBox)box).Checked : ((RadioButton)box).Checked;
		}

		private static void Check(ButtonBase box, bool value)
		{
			if (box is CheckBox) { ((CheckBox)box).Checked = value; } else { ((RadioButton)box).Checked = value; }
		}

		/// <summary>
		/// the member at a dotted path of fields and properties
		/// </summary>
		private static object Value(object o, string path)
		{
			foreach (string name in path.Split('.'))
			{
				FieldInfo f = o.GetType().GetField(name);
				o = (null != f) ? f.GetValue(o) : o.GetType().GetProperty(name).GetValue(o, null);
			}
			return o;
		}

		/// <summary>
		/// runs the wizard's messages (the Runtime's echo among them) until done, at most 10 s
		/// </summary>
		private static void Pump(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			do
			{
				Application.DoEvents();
				Thread.Sleep(20);
			} while (!done() && DateTime.Now < end);
			Assert.True(done());
		}

		/// <summary>
		/// SecondPage's Next leads to the page, which shows the dongle type's control with the
		/// held formats (shown is ticked); the custom settings and the picked format (pick) are put
		/// to the Runtime; Next goes to FourthPage and back, and Back to SecondPage.
		/// </summary>
		private static void PicksFormat(string aspect, string page, string dongleType, string control, string shown, string pick, string heldPath, object heldValue)
		{
			using (Wizard wizard = new Wizard(aspect, dongleType, FORMATS))
			{
				wizard.Click("m_nextButton");
				Assert.Equal(page, wizard.Form.CurrentPage.Name);
				Control shownPage = wizard.Form.CurrentPage;
				foreach (string name in new string[] { "formatsSelectControl", "dformatsSelectControl", "japaneseFormatsSelectControl", "japaneseDFormatsSelectControl" })
				{
					Assert.Equal(name == control, Field<Control>(shownPage, name).Visible);
				}
				Control formats = Field<Control>(shownPage, control);
				Assert.True(Checked(Field<ButtonBase>(formats, shown)));

				RadioButton custom = Field<RadioButton>(shownPage, "rbCustomSetting");
				if (custom.Visible)
				{
					Assert.True(wizard.Next);
					custom.Checked = true;
					Assert.True((bool)wizard.Held("UseCustomSettings.Control.T"));
				}
				ButtonBase box = Field<ButtonBase>(formats, pick);
				Pump(() => box.Enabled && box.Parent.Enabled);
				Check(box, true);
				Assert.Equal(heldValue, wizard.Held(heldPath));
				Pump(() => wizard.Next);

				wizard.Click("m_nextButton");
				Assert.Equal("FourthPage", wizard.Form.CurrentPage.Name);
				wizard.Click("m_backButton");
				Assert.Equal(page, wizard.Form.CurrentPage.Name);
				wizard.Click("m_backButton");
				Assert.Equal("SecondPage", wizard.Form.CurrentPage.Name);
			}
		}

		[Theory]
		[InlineData("HDMI", "formatsSelectControl", "chb720pDongle", "chb720pCustom", "FormatSettings.CustomSettings.T.F_720p60", true)]
		[InlineData("VCCS", "dformatsSelectControl", "chb480pCustom", "chb720pCustom", "FormatSettings.CustomSettings.T.F_720p60", true)]
		[InlineData("VCCSHDMI", "japaneseFormatsSelectControl", "rbD2Custom", "rbD4Custom", "JapaneseFormatSettings.CustomSettings.T", 3)]
		[InlineData("VCCSHB", "japaneseDFormatsSelectControl", "rbD2Custom", "rbD4Custom", "JapaneseFormatSettings.CustomSettings.T", 3)]
		public void CV2FormatPagePutsTheChosenFormat(string dongleType, string control, string shown, string pick, string heldPath, object heldValue)
		{
			PicksFormat("DeviceCV2.4", "CV2FormatPage", dongleType, control, shown, pick, heldPath, heldValue is int ? Enum.ToObject(typeof(PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.JapaneseFormats), heldValue) : heldValue);
		}

		[Theory]
		[InlineData("component", "formatsSelectControl", "chb480pCustom", "chb720pCustom", "FormatSettings.CustomSettings.T.F_720p60", true)]
		[InlineData("svideo", "dformatsSelectControl", "chb480pCustom", "chb1080iCustom", "FormatSettings.CustomSettings.T.F_1080i30", true)]
		[InlineData("japanesev", "japaneseFormatsSelectControl", "rbD2Custom", "rbD4Custom", "JapaneseFormatSettings.CustomSettings.T", 3)]
		[InlineData("custom", "japaneseDFormatsSelectControl", "rbD2Custom", "rbD4Custom", "JapaneseFormatSettings.CustomSettings.T", 3)]
		public void CVFormatPagePutsTheChosenFormat(string dongleType, string control, string shown, string pick, string heldPath, object heldValue)
		{
			PicksFormat("DeviceCV.4", "CVFormatPage", dongleType, control, shown, pick, heldPath, heldValue is int ? Enum.ToObject(typeof(PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared.JapaneseFormats), heldValue) : heldValue);
		}

		/// <summary>
		/// Clearing the only custom format takes Next away, once the Runtime's echo is in.
		/// </summary>
		[Fact]
		public void NoFormatChosenOffersNoNext()
		{
			using (Wizard wizard = new Wizard("DeviceCV2.4", "VCCS", "FormatSettings.CustomSettings=\"F_480p60,F_480p60_supported\""))
			{
				wizard.Click("m_nextButton");
				Assert.True(wizard.Next);
				Check(Field<ButtonBase>(Field<Control>(wizard.Form.CurrentPage, "dformatsSelectControl"), "chb480pCustom"), false);
				Assert.False((bool)wizard.Held("FormatSettings.CustomSettings.T.F_480p60"));
				Pump(() => !wizard.Next);
			}
		}
	}
}
