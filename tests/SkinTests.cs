/*
 * Tests SkinFactory on a plain Form: applying skins, going back to the system skin, a missing
 * skin, the skin chooser, and passing controls to the engine. NewFactory sets the working
 * directory and initializes with three skin folders. Engine reads the engine control through the
 * private fields skinner and axWbocx by reflection, so renaming either field breaks every test
 * that inspects it. Choose drives the modal chooser from a timer on the same thread, because
 * ShowSkinSelectForm returns only when the dialog closes.
 */
namespace Tests
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;
	using AxWBOCXLib;
	using PRIRETIA.ACE.Skin;
	using Xunit;

	/// <summary>
	/// The skin library on the engine stand-in, with the skins shipped beside the built libraries.
	/// </summary>
	public class SkinTests
	{
		/// <summary>
		/// Applying this path turns skinning off: IsSkinned becomes false and the engine holds no
		/// windows.
		/// </summary>
		private const string SYSTEM_SKIN = @"System Skin\System Skin.uis";

		private static SkinFactory NewFactory(Form form, string initialSkin)
		{
			// As the programs do; the chooser's system preview is read relative to it.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			SkinFactory factory = new SkinFactory(form, null, null);
			// Takes skin folder names and the initial folder; the skin name then reads as
			// folder\folder.uis, for example Blackstar\Blackstar.uis.
			Assert.True(factory.Initialize(new string[] { "System Skin", "Blackstar", "TreeDee" }, initialSkin));
			return factory;
		}

		private static AxWbocx Engine(SkinFactory factory)
		{
			BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
			// Both fields are private, so they are read by reflection.
			object skinner = typeof(SkinFactory).GetField("skinner", flags).GetValue(factory);
			return (AxWbocx)skinner.GetType().GetField("axWbocx", flags).GetValue(skinner);
		}

		[Fact]
		public void FactoryAppliesSkinsAndRemovesThem()
		{
			Form form = new Form();
			SkinFactory factory = NewFactory(form, "Blackstar");
			AxWbocx engine = Engine(factory);
			Assert.True(factory.IsSkinned);
			Assert.Equal(@"Blackstar\Blackstar.uis", factory.CurrentSkinName);
			Assert.Equal(factory.CurrentSkinName, engine.LoadedUIS);
			// The skinned form's handle is registered with the engine as an int.
			Assert.True(engine.Windows.Contains((int)form.Handle));

			Assert.True(factory.ApplySkin(@"TreeDee\TreeDee.uis"));
			Assert.Equal(@"TreeDee\TreeDee.uis", factory.CurrentSkinName);
			Assert.Equal(factory.CurrentSkinName, engine.LoadedUIS);

			Assert.True(factory.ApplySkin(SYSTEM_SKIN));
			Assert.False(factory.IsSkinned);
			Assert.Equal(SYSTEM_SKIN, factory.CurrentSkinName);
			Assert.Empty(engine.Windows);
		}

		[Fact]
		public void MissingSkinLeavesSystemSkin()
		{
			Form form = new Form();
			SkinFactory factory = NewFactory(form, "System Skin");
			AxWbocx engine = Engine(factory);
			Assert.False(factory.IsSkinned);
			Assert.Empty(engine.Windows);

			// LoadUIS fails; SetSkin logs it through Services (no message box on this path).
			factory.ApplySkin(@"Missing\Missing.uis");
			// ApplySkin's result is not checked; only the unchanged system skin state is.
			Assert.False(factory.IsSkinned);
			Assert.Equal(SYSTEM_SKIN, factory.CurrentSkinName);
			Assert.Empty(engine.Windows);
		}

		/// <summary>
		/// Opens the chooser; once it is up, notes the listed skins and the preselected one, picks
		/// the skin at the index and presses the button.
		/// </summary>
		private static string Choose(SkinFactory factory, int index, string button)
		{
			string seen = null;
			// A Windows Forms timer ticks through the message loop the modal dialog runs, so it
			// fires while ShowSkinSelectForm is still blocked.
			Timer timer = new Timer();
			timer.Interval = 300;
			timer.Tick += delegate
			{
				// Stopped at once so the dialog is handled a single time.
				timer.Stop();
				foreach (Form dialog in Application.OpenForms)
				{
					if (dialog is SkinSelectForm)
					{
						ComboBox list = (ComboBox)dialog.Controls["lbSkinSel"];
						// Records the item count and the preselected item before the pick, e.g.
						// "3:Blackstar" with three skins and Blackstar current.
						seen = list.Items.Count + ":" + list.SelectedItem;
						list.SelectedIndex = index;
						((Button)dialog.Controls[button]).PerformClick();
						break;
					}
				}
			};
			timer.Start();
			factory.ShowSkinSelectForm();
			// Set by the timer before the dialog closed, so it is filled when ShowSkinSelectForm
			// returns.
			return seen;
		}

		[Fact]
		public void ChooserAppliesOnOkAndKeepsOnCancel()
		{
			Form form = new Form();
			SkinFactory factory = NewFactory(form, "Blackstar");

			// Picking TreeDee already previews it in the engine, but Cancel keeps Blackstar as the
			// current skin.
			Assert.Equal("3:Blackstar", Choose(factory, 2, "btnCancel"));
			Assert.Equal(@"TreeDee\TreeDee.uis", Engine(factory).PreviewUIS);
			Assert.Equal(@"Blackstar\Blackstar.uis", factory.CurrentSkinName);

			Assert.Equal("3:Blackstar", Choose(factory, 2, "btnOK"));
			Assert.Equal(@"TreeDee\TreeDee.uis", factory.CurrentSkinName);
			Assert.Equal(factory.CurrentSkinName, Engine(factory).LoadedUIS);
		}

		[Fact]
		public void PictureBoxAndFontWindowReachEngine()
		{
			Form form = new Form();
			SkinFactory factory = NewFactory(form, "Blackstar");
			PictureBox pictureBox = new PictureBox();
			form.Controls.Add(pictureBox);

			Assert.True(factory.PassPictureBoxForSkinning(pictureBox));
			Assert.True(factory.PreventFontOverride((int)form.Handle));
			// Both handles reach the engine's lists as ints.
			Assert.True(Engine(factory).Backgrounds.Contains((int)pictureBox.Handle));
			Assert.True(Engine(factory).FontWindows.Contains((int)form.Handle));
		}
	}
}
