/*
 * Runs the display wizard's summary page and custom format dialog against a Runtime process
 * started from a temporary copy of CONFIG, then checks what the Runtime holds. Each test builds a
 * Wizard, which starts the Runtime, connects the wizard to it, sets the selected displays, mode
 * and view the earlier pages would have left, and opens the form directly on FourthPage. Apply
 * clicks the page's Apply button and pumps messages until the wizard's Next button is enabled
 * again; only then do the tests read the adapter's mapping, mode or aspects. Dispose closes the
 * form and calls Services.Destroy before ending the Runtime process.
 */
namespace Tests
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using PRIRETIA.ACE.LOG.Foundation;
	using PRIRETIA.ACE.CLI.Foundation;
	using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
	using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
	using PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared;
	using PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared;
	using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;
	using PRIRETIA.ACE.Wizard;
	using Xunit;
	using static Fields;

	/// <summary>
	/// The wizard's summary page (FourthPage) and custom format dialog against the Runtime
	/// stand-in: a card driven through two adapters (the second one off), a monitor, a TV and a
	/// component video display.
	/// </summary>
	[Collection("Runtime")]
	public class FourthPageTests
	{
		/// <summary>
		/// MAPPED, CURRENT and CV720 are placeholders the Wizard fills in. The Mode elements that
		/// carry CURRENT or CV720 are not well-formed XML until then, so each placeholder has to be
		/// either replaced or stripped before the Runtime reads the file.
		/// </summary>
		private const string CONFIG = @"<Runtime primary='0' language='en-US'>
	<Adapter name='Card' PRIRETIASpecific='true' active='true' controllers='2' clone='true' stretch='true' extended='true' firstControllerAdapter='0' secondControllerAdapter='1'>
		<Display index='0' type='CRT' name='Monitor' status='true' />
		<Display index='1' type='TV' name='' status='true' />
		<Display index='4' type='CV' name='' status='true' />
		<Mapping first='MAPPED' second='' manner='SINGLE' />
		<Mode xRes='1024' yRes='768' refreshRate='60' CURRENT />
		<Mode xRes='720' yRes='480' refreshRate='60' displays='1' />
		<Mode xRes='640' yRes='432' refreshRate='60' displays='4' />
		<Mode xRes='1280' yRes='720' refreshRate='60' displays='4' CV720 />
		<Aspect name='MMVideo' displayMode='0' />
		<Aspect name='DeviceTV2.1' VideoModeSupported.bSupported='true' ScreenAdjustment.VideoMode='false' />
		<Aspect name='DeviceCV.4' DeviceInfo.DisplayState='Attached' Connection_Type.DongleType='component' UseCustomSettings.Control='false'
			FormatSettings.DongleSettings='F_480p60,F_720p60' CenterTimingSupport.Control='true' CustomFormats.AddModeAvailable='true' />
	</Adapter>
	<Adapter name='Card, second controller' PRIRETIASpecific='true' active='false' controllers='1' firstControllerAdapter='0' secondControllerAdapter='1'>
		<Display index='1' type='TV' name='' status='true' />
		<Mapping first='' second='' />
		<Mode xRes='1024' yRes='768' refreshRate='60' current='true' />
	</Adapter>
</Runtime>";

		/// <summary>
		/// the Runtime and the wizard shown on FourthPage, launched from the Dashboard, with the
		/// choices of the pages before it
		/// </summary>
		private sealed class Wizard : IDisposable
		{
			private readonly RuntimeProcess m_Runtime;
			public readonly DM_Wizard Form;
			public readonly FourthPage Page;

			/// <summary>
			/// cvMapped: the CV display drives the desktop at 1280 x 720 (else the monitor, at 1024 x 768)
			/// </summary>
			public Wizard(bool cvMapped, MANNERISM mode, bool video, params int[] selected)
				: this(CONFIG.Replace("MAPPED", cvMapped ? "4" : "0").Replace(cvMapped ? "CV720" : "CURRENT", "current='true'"), mode, video, selected)
			{
			}

			/// <summary>
			/// config: CONFIG with its mapping and current mode filled in
			/// </summary>
			public Wizard(string config, MANNERISM mode, bool video, params int[] selected)
			{
				// A fresh file name for each Wizard, so tests never share a configuration file.
				string path = Path.Combine(Path.GetTempPath(), "FourthPage." + Guid.NewGuid().ToString("N") + ".xml");
				// Strips whichever mode placeholder the caller left unused. For example, with
				// cvMapped false, CURRENT has already become current='true' and only CV720 is
				// removed here. The replacement is case-sensitive, so it leaves current='true'
				// alone.
				File.WriteAllText(path, config.Replace("CV720", "").Replace("CURRENT", ""));
				m_Runtime = new RuntimeProcess(path);
				// The order matters: Services are initialized with the Runtime process already
				// running, before either ConnectToRuntime call.
				Services.DefaultDomainInitialize(false, "DM_Wizard", ShellType.CCC);
				Assert.True(DM_Wizard.ConnectToRuntime());
				Form = new DM_Wizard(DM_Wizard.WizardLaunchFrom.DisplayManager);
				Assert.Equal(DM_Wizard.RuntimeConnectionResult.Success, Form.ConnectToRuntime(DM_Wizard.iRT));

				// What SecondPage's check boxes and ThirdPage's radio buttons leave behind.
				Form.GetConnectedDisplay();
				// selected holds positions in DisplayConnected, not the index attributes of the
				// configuration. The labels checked below show position 1 as the television.
				for (int i = 0; i < Form.DisplayConnected.Count; ++i)
				{
					((DISPLAYINFO)Form.DisplayConnected[i]).displayStatus = (0 <= Array.IndexOf(selected, i));
				}
				// Mode and view are set directly, so FourthPage sees them without SecondPage or
				// ThirdPage ever being shown.
				Form.DisplayModeSelected = mode;
				Form.ViewSelected = video ? DM_Wizard.Views.FullScreenVideo : DM_Wizard.Views.Desktop;

				// Set before AddPages, so the form opens on FourthPage.
				Form.FirstLoadPage = "FourthPage";
				Form.AddPages(Form);
				Form.Show();
				Page = Field<FourthPage>(Form, "fourthPage");
				// The page is read from the form's fourthPage field and waited for until it is
				// current.
				Pump(() => Form.CurrentPage == Page);
			}

			public T Control<T>(string name)
			{
				return Field<T>(Page, name);
			}

			public SGraphicsAdapter Adapter(int index)
			{
				return (Form.sGraphicsCaste.iCaste as IGraphicsCaste).GetSAdapter(index) as SGraphicsAdapter;
			}

			/// <summary>
			/// Looks up the aspect on adapter 0 only, the first adapter (name 'Card').
			/// </summary>
			public SAspect Aspect(string name)
			{
				return Adapter(0).iAdapter.GetSAspect(name);
			}

			public void Apply()
			{
				Control<Button>("btnApply").PerformClick();
				// Returns only once Next is enabled, which the tests treat as the commit being
				// done. If that never happens within Pump's time limit, Pump's assertion fails.
				Pump(() => Field<Button>(Form, "m_nextButton").Enabled);
			}

			public void Dispose()
			{
				Form.Close();
				Form.Dispose();
				Services.Destroy();
				m_Runtime.Dispose();
			}
		}

		/// <summary>
		/// runs the user interface (and the Runtime's posted notifications) until the condition
		/// holds, for at most 20 s
		/// </summary>
		private static void Pump(Func<bool> condition)
		{
			// Checks the condition before running any message, so a condition that already holds
			// returns at once. After 20 s, the final assertion fails the test.
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.True(condition());
		}

		/// <summary>
		/// Returns first controller, second controller and the manner's number, joined by "|". For
		/// example, the TV alone on the first controller gives "1||" followed by the number of
		/// SINGLE.
		/// </summary>
		private static string Mapping(MAPPINGINFO m)
		{
			return string.Join(",", m.firstController.ToArray()) + "|" + string.Join(",", m.secondController.ToArray()) + "|" + (int)m.linkInfo.manner;
		}

		[Fact]
		public void SingleDisplayIsShownAndApplied()
		{
			using (Wizard w = new Wizard(false, MANNERISM.NULL, false, 1))
			{
				Assert.Equal("Single Display", Field<Label>(w.Page, "m_titleLabel").Text);
				Assert.Equal("Display: Television", w.Control<Label>("lbDisplay1").Text);
				Assert.Equal("Resolution: 1024 x 768 @ 60Hz", w.Control<Label>("lbResolution1").Text);
				Assert.Equal("Colours: Highest (32 bit)", w.Control<Label>("lbColorDepth1").Text);
				// Next stays disabled until Apply has been clicked.
				Assert.False(Field<Button>(w.Form, "m_nextButton").Enabled);

				w.Apply();
				Assert.Equal("1||" + (int)MANNERISM.SINGLE, Mapping(w.Adapter(0).displaysManagerInfo.mapping.Control.C));
				Assert.False(w.Control<Button>("btnApply").Enabled);
			}
		}

		[Theory]
		[InlineData(MANNERISM.CLONE)]
		[InlineData(MANNERISM.STRETCHED)]
		[InlineData(MANNERISM.EXTENDED)]
		public void TwoDisplaysAreApplied(MANNERISM mode)
		{
			// Positions 0 and 1: the monitor goes to the first controller and the TV to the
			// second, which gives "0|1|" and the mode's number.
			using (Wizard w = new Wizard(false, mode, false, 0, 1))
			{
				Assert.EndsWith(": Television", w.Control<Label>("lbDisplay2").Text);
				w.Apply();
				Assert.Equal("0|1|" + (int)mode, Mapping(w.Adapter(0).displaysManagerInfo.mapping.Control.C));
				// Extend switches the card's second adapter on; the others leave it off.
				Assert.Equal(MANNERISM.EXTENDED == mode, w.Adapter(1).displaysManagerInfo.active.Control.C);
			}
		}

		[Fact]
		public void NewFirstDisplayOfAnUnchangedCloneIsApplied()
		{
			// The monitor and the CV on the first controller, cloned on the TV; the CV is to be alone there.
			string config = CONFIG.Replace("first='MAPPED' second=''", "first='0,4' second='1'").Replace("manner='SINGLE'", "manner='CLONE'").Replace("CURRENT", "current='true'");
			using (Wizard w = new Wizard(config, MANNERISM.CLONE, false, 1, 2))
			{
				w.Apply();
				Assert.Equal("4|1|" + (int)MANNERISM.CLONE, Mapping(w.Adapter(0).displaysManagerInfo.mapping.Control.C));
			}
		}

		[Fact]
		public void VideoViewSetsTheaterAndTvVideoMode()
		{
			using (Wizard w = new Wizard(false, MANNERISM.CLONE, true, 0, 1))
			{
				Assert.Equal("Same Desktop with Full-Screen Video", Field<Label>(w.Page, "m_titleLabel").Text);
				w.Apply();
				Assert.Equal(1, ((SMMVideo)w.Aspect("MMVideo")).theaterFeature.displayMode.C);
			}
			// With the TV alone in video view, the committed mode is 720 x 480 @ 60, the Mode the
			// configuration gives display 1.
			using (Wizard w = new Wizard(false, MANNERISM.SINGLE, true, 1))
			{
				w.Apply();
				Assert.True(((SDeviceTV2)w.Aspect("DeviceTV2.1")).ScreenAdjustment.VideoMode.C);
				MODEINFO mode = w.Adapter(0).displaysManagerInfo.mode.Control.C;
				Assert.Equal("720x480@60", mode.xRes + "x" + mode.yRes + "@" + mode.refreshRate);
			}
		}

		[Fact]
		public void ComponentVideoModeIsChosenAndApplied()
		{
			// Position 2 alone is the CV display; the desktop stays at 1024 x 768.
			using (Wizard w = new Wizard(false, MANNERISM.SINGLE, false, 2))
			{
				ComboBox modes = w.Control<ComboBox>("cbCVModes");
				Assert.Equal(new object[] { "480i Standard ( 720 x 480 @ 30Hz )", "480i Optimized ( 640 x 432 @ 30Hz )",
					"720p Standard ( 1280 x 720 @ 60Hz )", "720p Optimized ( 1152 x 648 @ 60Hz )",
					"480p Standard ( 720 x 480 @ 60Hz )", "480p Optimized ( 640 x 432 @ 60Hz )" }, new ArrayList(modes.Items).ToArray());
				// Index 2 is "720p Standard ( 1280 x 720 @ 60Hz )".
				Assert.Equal(2, modes.SelectedIndex);

				// Index 5 is "480p Optimized", which matches the configured 640 x 432 @ 60 Mode
				// for display 4.
				modes.SelectedIndex = 5;
				w.Apply();
				MODEINFO mode = w.Adapter(0).displaysManagerInfo.mode.Control.C;
				Assert.Equal("640x432@60", mode.xRes + "x" + mode.yRes + "@" + mode.refreshRate);
				Assert.Equal("4||" + (int)MANNERISM.SINGLE, Mapping(w.Adapter(0).displaysManagerInfo.mapping.Control.C));
				// The page, told of the change, now selects the current mode.
				Assert.Equal(5, modes.SelectedIndex);
			}
		}

		[Fact]
		public void CustomFormatIsSizedAddedAndApplied()
		{
			// The CV drives the desktop at 1280 x 720, the base mode the custom format dialog
			// starts from.
			using (Wizard w = new Wizard(true, MANNERISM.SINGLE, false, 0))
			{
				string widths = "";
				// The timer is started before btnAdd is clicked, and the widths are checked right
				// after the click, so the tick must run while the dialog is open. Once the dialog
				// turns up by name, the tick stops the timer so the dialog is driven only once.
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 100;
				timer.Tick += delegate
				{
					Form dialog = Application.OpenForms["AdvTimingsSelectionDialog"];
					if (null == dialog) { return; }
					timer.Stop();
					Field<CheckBox>(dialog, "chbAspect").Checked = true;
					Field<Button>(dialog, "btnDecHoriz").PerformClick();
					// With the aspect box ticked, one horizontal step down from 1280 x 720 also
					// changes the height, giving 1279x719.
					widths += Field<TextBox>(dialog, "tbWidth").Text + "x" + Field<TextBox>(dialog, "tbHeight").Text + " ";
					Field<CheckBox>(dialog, "chbAspect").Checked = false;
					Field<Button>(dialog, "btnDecVert").PerformClick();
					// With the aspect box cleared, one vertical step changes only the height:
					// 1279x719 becomes 1279x718.
					widths += Field<TextBox>(dialog, "tbWidth").Text + "x" + Field<TextBox>(dialog, "tbHeight").Text;
					Field<Button>(dialog, "btnAccept").PerformClick();
				};
				timer.Start();
				w.Control<Button>("btnAdd").PerformClick();

				Assert.Equal("1279x719 1279x718", widths);
				// Waits for the Runtime to hold the accepted format, with base 1280x720 and size
				// 1279x718 @ 60.
				Pump(() => 1 == ((SDeviceCV)w.Aspect("DeviceCV.4")).CustomFormats.Control.C.Count);
				PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared.DisplayCustomizedMode added = ((SDeviceCV)w.Aspect("DeviceCV.4")).CustomFormats.Control.C.GetFormatAt(0);
				Assert.Equal("1280x720:1279x718@60", added.baseModeWidth + "x" + added.baseModeHeight + ":" + added.modeWidth + "x" + added.modeHeight + "@" + added.refreshRate);
				ComboBox modes = w.Control<ComboBox>("cbCVModes");
				// The combo box lists the custom entry only after the page has heard of the new
				// format, so the test waits for it.
				Pump(() => modes.Items.Contains("720p Custom ( 1279 x 718 @ 60Hz )"));

				// The committed format is a mode the display offers.
				modes.SelectedItem = "720p Custom ( 1279 x 718 @ 60Hz )";
				w.Apply();
				MODEINFO mode = w.Adapter(0).displaysManagerInfo.mode.Control.C;
				Assert.Equal("1279x718@60", mode.xRes + "x" + mode.yRes + "@" + mode.refreshRate);
				Assert.Equal("720p Custom ( 1279 x 718 @ 60Hz )", modes.SelectedItem);
				Assert.False(w.Control<Button>("btnApply").Enabled);
			}
		}

		[Fact]
		public void NoCustomFormatOnAModeThatIsNoBaseMode()
		{
			// The CV display is alone but not mapped, so the current mode is the monitor's 1024 x
			// 768.
			using (Wizard w = new Wizard(false, MANNERISM.SINGLE, false, 2))
			{
				// The desktop's 1024 x 768 is neither 720p nor 1080i.
				Button add = w.Control<Button>("btnAdd");
				add.PerformClick();
				Assert.Null(Application.OpenForms["AdvTimingsSelectionDialog"]);
				Assert.False(add.Enabled);
				Assert.Equal(0, ((SDeviceCV)w.Aspect("DeviceCV.4")).CustomFormats.Control.C.Count);
			}
		}

		[Theory]
		[InlineData("ThirdPage", 0, 1)]
		[InlineData("CVFormatPage", 2)]
		[InlineData("SecondPage", 1)]
		public void BackGoesToThePageThePathCameFrom(string page, params int[] selected)
		{
			// One selected position gives SINGLE; two give CLONE. The cases are: the monitor and
			// TV lead back to ThirdPage, the CV alone to CVFormatPage, and the TV alone to
			// SecondPage.
			using (Wizard w = new Wizard(false, 1 == selected.Length ? MANNERISM.SINGLE : MANNERISM.CLONE, false, selected))
			{
				// Calls the base form's private Back handler directly, with a null sender, instead
				// of clicking the button.
				typeof(PRIRETIA.ACE.Wizard.Foundation.WizardForm).GetMethod("m_backButton_Click", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(w.Form, new object[] { null, EventArgs.Empty });
				Assert.Equal(page, w.Form.CurrentPage.Name);
			}
		}
	}
}
