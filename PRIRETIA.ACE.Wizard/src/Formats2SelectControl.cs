/*
 * Shows a device's video format flags as two columns of check boxes and writes user changes back
 * to the device object. PopulateUI fills the editable custom column and the disabled dongle column
 * from a PopulateUIArgs, hides the 540p row, and stores the device object for later writes. Each
 * custom check box has a CheckedChanged handler that puts the box state into the custom settings
 * and then passes the device object to its iAspect.Put. PopulateUI detaches the handlers while it
 * sets values, so loading the screen does not trigger writes, and reattaches them afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics;

namespace PRIRETIA.ACE.Wizard
{
	/// <summary>
	/// Lets the user select the custom video output formats of the device.
	/// </summary>
	public class Formats2SelectControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lbl480p;
		/// <summary>
		/// Custom column: these boxes can be edited, and each one's CheckedChanged handler writes
		/// its flag back to the device object.
		/// </summary>
		private System.Windows.Forms.CheckBox chb1080iCustom;
		private System.Windows.Forms.CheckBox chb720pCustom;
		private System.Windows.Forms.CheckBox chb540pCustom;
		private System.Windows.Forms.CheckBox chb480pCustom;
		private System.Windows.Forms.CheckBox chb480iCustom;
		/// <summary>
		/// Dongle column: PopulateUI fills these from DongleSettings and keeps them disabled, so
		/// they only display values and have no handlers.
		/// </summary>
		private System.Windows.Forms.CheckBox chb16by9Dongle;
		private System.Windows.Forms.CheckBox chb1080iDongle;
		private System.Windows.Forms.CheckBox chb720pDongle;
		private System.Windows.Forms.CheckBox chb540pDongle;
		private System.Windows.Forms.CheckBox chb480pDongle;
		private System.Windows.Forms.CheckBox chb480iDongle;
		private System.Windows.Forms.Label lbl16by9;
		private System.Windows.Forms.Label lbl1080i;
		private System.Windows.Forms.Label lbl720p;
		private System.Windows.Forms.Label lbl540p;
		private System.Windows.Forms.Label lbl480i;
		private System.Windows.Forms.CheckBox chb16by9Custom;
		private System.Windows.Forms.Label lbl16by9Custom;
		private System.Windows.Forms.Label lbl1080iCustom;
		private System.Windows.Forms.Label lbl720pCustom;
		private System.Windows.Forms.Label lbl540pCustom;
		private System.Windows.Forms.Label lbl480pCustom;
		private System.Windows.Forms.Label lbl480iCustom;
		private System.Windows.Forms.Label lblCustomSetting;
		private System.Windows.Forms.Label lblDongleSetting;

		

		/// <summary>
		/// Set by PopulateUI and null until then, so a CheckedChanged event before the first
		/// populate does nothing.
		/// </summary>
		SDeviceCV2 sDeviceCV2;
	
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// True while the six custom handlers are attached; keeps SetupEvents from subscribing
		/// twice and RemoveEvents from removing handlers that are not attached.
		/// </summary>
		private bool eventsSetup = false;
	
		public Formats2SelectControl(CV2FormatPage parent)
		{
			// The check boxes must exist before SetupEvents subscribes to their events, so this
			// order is required.
			InitializeComponent();
			SetupEvents();
		}

		public void PopulateUI(PopulateUIArgs puia)
		{
			try
			{
				// Detaches the handlers so that setting Checked below does not write back values
				// that were just read from the device.
				RemoveEvents();

				lbl1080i.Visible = true;
				chb1080iCustom.Checked = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_1080i30;
				// A custom box is editable only if the format is supported and custom settings are
				// in use. For example, supported true with UseCustomSettings.Control.T false gives
				// true & false = false, so the box shows its value but stays disabled.
				chb1080iCustom.Enabled = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_1080i30_supported & puia.sDeviceCV2.UseCustomSettings.Control.T;
				chb1080iDongle.Checked = puia.sDeviceCV2.FormatSettings.DongleSettings.F_1080i30;
				// Dongle values are display only, whatever they hold.
				chb1080iDongle.Enabled = false;
				// Forces a repaint so the disabled box shows its new Checked state.
				chb1080iDongle.Invalidate();

				lbl16by9.Visible = true;
				chb16by9Custom.Checked = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_16by9;
				chb16by9Custom.Enabled = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_16by9_supported & puia.sDeviceCV2.UseCustomSettings.Control.T;
				chb16by9Dongle.Checked = puia.sDeviceCV2.FormatSettings.DongleSettings.F_16by9;
				chb16by9Dongle.Enabled = false;
				chb16by9Dongle.Invalidate();

				lbl480i.Visible = true;
				chb480iCustom.Checked =  puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_480i30;
				chb480iCustom.Enabled = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_480i30_supported & puia.sDeviceCV2.UseCustomSettings.Control.T;
				chb480iDongle.Checked = puia.sDeviceCV2.FormatSettings.DongleSettings.F_480i30;
				chb480iDongle.Enabled = false;
				chb480iDongle.Invalidate();

				lbl480p.Visible = true;
				chb480pCustom.Checked = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_480p60;
				chb480pCustom.Enabled = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_480p60_supported & puia.sDeviceCV2.UseCustomSettings.Control.T;
				chb480pDongle.Checked = puia.sDeviceCV2.FormatSettings.DongleSettings.F_480p60;
				chb480pDongle.Enabled = false;
				chb480pDongle.Invalidate();

				lbl720p.Visible = true;
				chb720pCustom.Checked = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_720p60;
				chb720pCustom.Enabled = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_720p60_supported & puia.sDeviceCV2.UseCustomSettings.Control.T;
				chb720pDongle.Checked = puia.sDeviceCV2.FormatSettings.DongleSettings.F_720p60; 
				chb720pDongle.Enabled = false;
				chb720pDongle.Invalidate();

				//540p is not offered in the UI; its controls stay hidden and unchecked.

				lbl540p.Visible = false;
				// These boxes are cleared while the handlers are detached, so F_540p60 in the
				// device's custom settings is not changed here.
				chb540pDongle.Visible = false;
				chb540pDongle.Checked = false;
				chb540pCustom.Visible = false;
				chb540pCustom.Checked = false;
				
				// Stored before the handlers are reattached, so the first user change already has
				// a device object to write to.
				sDeviceCV2 = puia.sDeviceCV2;
				SetupEvents();
			}
			catch (Exception ex)
			{
				// If any step throws, the exception goes to Services.Exception and the SetupEvents
				// call above is skipped, so the handlers stay detached until a later PopulateUI
				// succeeds.
				Services.Exception(ex);
			}
		}

		private void SetupEvents()
		{
			if (!eventsSetup)
			{
				// The 540p handler is attached as well, although PopulateUI keeps that box hidden.
				chb480iCustom.CheckedChanged += new EventHandler(this.chb480iCustom_CheckedChanged);
				chb480pCustom.CheckedChanged += new EventHandler(this.chb480pCustom_CheckedChanged);
				chb540pCustom.CheckedChanged += new EventHandler(this.chb540pCustom_CheckedChanged);
				chb720pCustom.CheckedChanged += new EventHandler(this.chb720pCustom_CheckedChanged);
				chb1080iCustom.CheckedChanged += new EventHandler(this.chb1080iCustom_CheckedChanged);
				chb16by9Custom.CheckedChanged += new EventHandler(this.chb16by9Custom_CheckedChanged);
				eventsSetup = true;
			}
		}

		private void RemoveEvents()
		{
			if (eventsSetup)
			{
				// Removing with a new delegate works because delegates compare equal when their
				// target and method match.
				chb480iCustom.CheckedChanged -= new EventHandler(this.chb480iCustom_CheckedChanged);
				chb480pCustom.CheckedChanged -= new EventHandler(this.chb480pCustom_CheckedChanged);
				chb540pCustom.CheckedChanged -= new EventHandler(this.chb540pCustom_CheckedChanged);
				chb720pCustom.CheckedChanged -= new EventHandler(this.chb720pCustom_CheckedChanged);
				chb1080iCustom.CheckedChanged -= new EventHandler(this.chb1080iCustom_CheckedChanged);
				chb16by9Custom.CheckedChanged -= new EventHandler(this.chb16by9Custom_CheckedChanged);
				eventsSetup = false;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer components container is released here; base.Dispose handles the
			// rest.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void chb480iCustom_CheckedChanged(object sender, EventArgs e)
		{
			// Ignores check changes until PopulateUI has stored a device object.
			if (sDeviceCV2 != null)
			{
				// Reads the current custom settings and changes one flag. It then assigns the
				// result to L and reads L back into T before handing the device object to Put.
				FormatsInfo settings = sDeviceCV2.FormatSettings.CustomSettings.T;
				settings.F_480i30 = chb480iCustom.Checked;
				sDeviceCV2.FormatSettings.CustomSettings.L = settings;
				sDeviceCV2.FormatSettings.CustomSettings.T = sDeviceCV2.FormatSettings.CustomSettings.L;
				// Runs on every toggle, so each click leads to one Put call with the whole device
				// object.
				sDeviceCV2.iAspect.Put(sDeviceCV2);
			}
		}

		private void chb480pCustom_CheckedChanged(object sender, EventArgs e)
		{
			// Same steps as the 480i handler, applied to F_480p60.
			if (sDeviceCV2 != null)
			{
				FormatsInfo settings = sDeviceCV2.FormatSettings.CustomSettings.T;
				settings.F_480p60 = chb480pCustom.Checked;
				sDeviceCV2.FormatSettings.CustomSettings.L = settings;
				sDeviceCV2.FormatSettings.CustomSettings.T = sDeviceCV2.FormatSettings.CustomSettings.L;
				sDeviceCV2.iAspect.Put(sDeviceCV2);
			}
		}

		private void chb540pCustom_CheckedChanged(object sender, EventArgs e)
		{
			// Same steps, applied to F_540p60; this only runs if the hidden box's Checked value
			// changes while the handlers are attached.
			if (sDeviceCV2 != null)
			{
				FormatsInfo settings = sDeviceCV2.FormatSettings.CustomSettings.T;
				settings.F_540p60 = chb540pCustom.Checked;
				sDeviceCV2.FormatSettings.CustomSettings.L = settings;
				sDeviceCV2.FormatSettings.CustomSettings.T = sDeviceCV2.FormatSettings.CustomSettings.L;
				sDeviceCV2.iAspect.Put(sDeviceCV2);
			}
		}

		private void chb720pCustom_CheckedChanged(object sender, EventArgs e)
		{
			// Same steps, applied to F_720p60.
			if (sDeviceCV2 != null)
			{
				FormatsInfo settings = sDeviceCV2.FormatSettings.CustomSettings.T;
				settings.F_720p60 = chb720pCustom.Checked;
				sDeviceCV2.FormatSettings.CustomSettings.L = settings;
				sDeviceCV2.FormatSettings.CustomSettings.T = sDeviceCV2.FormatSettings.CustomSettings.L;
				sDeviceCV2.iAspect.Put(sDeviceCV2);
			}
		}

		private void chb1080iCustom_CheckedChanged(object sender, EventArgs e)
		{
			// Same steps, applied to F_1080i30.
			if (sDeviceCV2 != null)
			{
				FormatsInfo settings = sDeviceCV2.FormatSettings.CustomSettings.T;
				settings.F_1080i30 = chb1080iCustom.Checked;
				sDeviceCV2.FormatSettings.CustomSettings.L = settings;
				sDeviceCV2.FormatSettings.CustomSettings.T = sDeviceCV2.FormatSettings.CustomSettings.L;
				sDeviceCV2.iAspect.Put(sDeviceCV2);
			}
		}

		private void chb16by9Custom_CheckedChanged(object sender, EventArgs e)
		{
			// Same steps, applied to F_16by9.
			if (sDeviceCV2 != null)
			{
				FormatsInfo settings = sDeviceCV2.FormatSettings.CustomSettings.T;
				settings.F_16by9 = chb16by9Custom.Checked;
				sDeviceCV2.FormatSettings.CustomSettings.L = settings;
				sDeviceCV2.FormatSettings.CustomSettings.T = sDeviceCV2.FormatSettings.CustomSettings.L;
				// Like the other handlers, this writes through iAspect right away rather than
				// waiting for a later confirmation step.
				sDeviceCV2.iAspect.Put(sDeviceCV2);
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormatsSelectControl));
			this.chb16by9Custom = new System.Windows.Forms.CheckBox();
			this.chb1080iCustom = new System.Windows.Forms.CheckBox();
			this.chb720pCustom = new System.Windows.Forms.CheckBox();
			this.chb540pCustom = new System.Windows.Forms.CheckBox();
			this.chb480pCustom = new System.Windows.Forms.CheckBox();
			this.chb480iCustom = new System.Windows.Forms.CheckBox();
			this.chb16by9Dongle = new System.Windows.Forms.CheckBox();
			this.chb1080iDongle = new System.Windows.Forms.CheckBox();
			this.chb720pDongle = new System.Windows.Forms.CheckBox();
			this.chb540pDongle = new System.Windows.Forms.CheckBox();
			this.chb480pDongle = new System.Windows.Forms.CheckBox();
			this.chb480iDongle = new System.Windows.Forms.CheckBox();
			this.lbl16by9 = new System.Windows.Forms.Label();
			this.lbl1080i = new System.Windows.Forms.Label();
			this.lbl720p = new System.Windows.Forms.Label();
			this.lbl540p = new System.Windows.Forms.Label();
			this.lbl480p = new System.Windows.Forms.Label();
			this.lbl480i = new System.Windows.Forms.Label();
			this.lbl16by9Custom = new System.Windows.Forms.Label();
			this.lbl1080iCustom = new System.Windows.Forms.Label();
			this.lbl720pCustom = new System.Windows.Forms.Label();
			this.lbl540pCustom = new System.Windows.Forms.Label();
			this.lbl480pCustom = new System.Windows.Forms.Label();
			this.lbl480iCustom = new System.Windows.Forms.Label();
			this.lblCustomSetting = new System.Windows.Forms.Label();
			this.lblDongleSetting = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// chb16by9Custom
			// 
			this.chb16by9Custom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb16by9Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb16by9Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb16by9Custom.Location = ((System.Drawing.Point)(resources.GetObject("chb16by9Custom.Location")));
			this.chb16by9Custom.Name = "chb16by9Custom";
			this.chb16by9Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb16by9Custom.RightToLeft")));
			this.chb16by9Custom.Size = ((System.Drawing.Size)(resources.GetObject("chb16by9Custom.Size")));
			this.chb16by9Custom.TabIndex = 108;
			this.chb16by9Custom.Text = resources.GetString("chb16by9Custom.Text");
			this.chb16by9Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb16by9Custom.TextAlign")));
			// 
			// chb1080iCustom
			// 
			this.chb1080iCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb1080iCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb1080iCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb1080iCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb1080iCustom.Location")));
			this.chb1080iCustom.Name = "chb1080iCustom";
			this.chb1080iCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb1080iCustom.RightToLeft")));
			this.chb1080iCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb1080iCustom.Size")));
			this.chb1080iCustom.TabIndex = 107;
			this.chb1080iCustom.Text = resources.GetString("chb1080iCustom.Text");
			this.chb1080iCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb1080iCustom.TextAlign")));
			// 
			// chb720pCustom
			// 
			this.chb720pCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb720pCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb720pCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb720pCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb720pCustom.Location")));
			this.chb720pCustom.Name = "chb720pCustom";
			this.chb720pCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb720pCustom.RightToLeft")));
			this.chb720pCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb720pCustom.Size")));
			this.chb720pCustom.TabIndex = 106;
			this.chb720pCustom.Text = resources.GetString("chb720pCustom.Text");
			this.chb720pCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb720pCustom.TextAlign")));
			// 
			// chb540pCustom
			// 
			this.chb540pCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb540pCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb540pCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb540pCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb540pCustom.Location")));
			this.chb540pCustom.Name = "chb540pCustom";
			this.chb540pCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb540pCustom.RightToLeft")));
			this.chb540pCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb540pCustom.Size")));
			this.chb540pCustom.TabIndex = 105;
			this.chb540pCustom.Text = resources.GetString("chb540pCustom.Text");
			this.chb540pCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb540pCustom.TextAlign")));
			this.chb540pCustom.Visible = false;
			// 
			// chb480pCustom
			// 
			this.chb480pCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb480pCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb480pCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb480pCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb480pCustom.Location")));
			this.chb480pCustom.Name = "chb480pCustom";
			this.chb480pCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb480pCustom.RightToLeft")));
			this.chb480pCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb480pCustom.Size")));
			this.chb480pCustom.TabIndex = 104;
			this.chb480pCustom.Text = resources.GetString("chb480pCustom.Text");
			this.chb480pCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb480pCustom.TextAlign")));
			// 
			// chb480iCustom
			// 
			this.chb480iCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb480iCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb480iCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb480iCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb480iCustom.Location")));
			this.chb480iCustom.Name = "chb480iCustom";
			this.chb480iCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb480iCustom.RightToLeft")));
			this.chb480iCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb480iCustom.Size")));
			this.chb480iCustom.TabIndex = 103;
			this.chb480iCustom.Text = resources.GetString("chb480iCustom.Text");
			this.chb480iCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb480iCustom.TextAlign")));
			// 
			// chb16by9Dongle
			// 
			this.chb16by9Dongle.Enabled = false;
			this.chb16by9Dongle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb16by9Dongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb16by9Dongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb16by9Dongle.Location = ((System.Drawing.Point)(resources.GetObject("chb16by9Dongle.Location")));
			this.chb16by9Dongle.Name = "chb16by9Dongle";
			this.chb16by9Dongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb16by9Dongle.RightToLeft")));
			this.chb16by9Dongle.Size = ((System.Drawing.Size)(resources.GetObject("chb16by9Dongle.Size")));
			this.chb16by9Dongle.TabIndex = 102;
			this.chb16by9Dongle.TabStop = false;
			this.chb16by9Dongle.Text = resources.GetString("chb16by9Dongle.Text");
			this.chb16by9Dongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb16by9Dongle.TextAlign")));
			// 
			// chb1080iDongle
			// 
			this.chb1080iDongle.Enabled = false;
			this.chb1080iDongle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb1080iDongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb1080iDongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb1080iDongle.Location = ((System.Drawing.Point)(resources.GetObject("chb1080iDongle.Location")));
			this.chb1080iDongle.Name = "chb1080iDongle";
			this.chb1080iDongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb1080iDongle.RightToLeft")));
			this.chb1080iDongle.Size = ((System.Drawing.Size)(resources.GetObject("chb1080iDongle.Size")));
			this.chb1080iDongle.TabIndex = 101;
			this.chb1080iDongle.TabStop = false;
			this.chb1080iDongle.Text = resources.GetString("chb1080iDongle.Text");
			this.chb1080iDongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb1080iDongle.TextAlign")));
			// 
			// chb720pDongle
			// 
			this.chb720pDongle.Enabled = false;
			this.chb720pDongle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb720pDongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb720pDongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb720pDongle.Location = ((System.Drawing.Point)(resources.GetObject("chb720pDongle.Location")));
			this.chb720pDongle.Name = "chb720pDongle";
			this.chb720pDongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb720pDongle.RightToLeft")));
			this.chb720pDongle.Size = ((System.Drawing.Size)(resources.GetObject("chb720pDongle.Size")));
			this.chb720pDongle.TabIndex = 100;
			this.chb720pDongle.TabStop = false;
			this.chb720pDongle.Text = resources.GetString("chb720pDongle.Text");
			this.chb720pDongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb720pDongle.TextAlign")));
			// 
			// chb540pDongle
			// 
			this.chb540pDongle.Enabled = false;
			this.chb540pDongle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb540pDongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb540pDongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb540pDongle.Location = ((System.Drawing.Point)(resources.GetObject("chb540pDongle.Location")));
			this.chb540pDongle.Name = "chb540pDongle";
			this.chb540pDongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb540pDongle.RightToLeft")));
			this.chb540pDongle.Size = ((System.Drawing.Size)(resources.GetObject("chb540pDongle.Size")));
			this.chb540pDongle.TabIndex = 99;
			this.chb540pDongle.TabStop = false;
			this.chb540pDongle.Text = resources.GetString("chb540pDongle.Text");
			this.chb540pDongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb540pDongle.TextAlign")));
			this.chb540pDongle.Visible = false;
			// 
			// chb480pDongle
			// 
			this.chb480pDongle.Enabled = false;
			this.chb480pDongle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb480pDongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb480pDongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb480pDongle.Location = ((System.Drawing.Point)(resources.GetObject("chb480pDongle.Location")));
			this.chb480pDongle.Name = "chb480pDongle";
			this.chb480pDongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb480pDongle.RightToLeft")));
			this.chb480pDongle.Size = ((System.Drawing.Size)(resources.GetObject("chb480pDongle.Size")));
			this.chb480pDongle.TabIndex = 98;
			this.chb480pDongle.TabStop = false;
			this.chb480pDongle.Text = resources.GetString("chb480pDongle.Text");
			this.chb480pDongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb480pDongle.TextAlign")));
			// 
			// chb480iDongle
			// 
			this.chb480iDongle.Enabled = false;
			this.chb480iDongle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chb480iDongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.chb480iDongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chb480iDongle.Location = ((System.Drawing.Point)(resources.GetObject("chb480iDongle.Location")));
			this.chb480iDongle.Name = "chb480iDongle";
			this.chb480iDongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb480iDongle.RightToLeft")));
			this.chb480iDongle.Size = ((System.Drawing.Size)(resources.GetObject("chb480iDongle.Size")));
			this.chb480iDongle.TabIndex = 97;
			this.chb480iDongle.TabStop = false;
			this.chb480iDongle.Text = resources.GetString("chb480iDongle.Text");
			this.chb480iDongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb480iDongle.TextAlign")));
			// 
			// lbl16by9
			// 
			this.lbl16by9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl16by9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl16by9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl16by9.Location = ((System.Drawing.Point)(resources.GetObject("lbl16by9.Location")));
			this.lbl16by9.Name = "lbl16by9";
			this.lbl16by9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl16by9.RightToLeft")));
			this.lbl16by9.Size = ((System.Drawing.Size)(resources.GetObject("lbl16by9.Size")));
			this.lbl16by9.TabIndex = 120;
			this.lbl16by9.Text = resources.GetString("lbl16by9.Text");
			this.lbl16by9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl16by9.TextAlign")));
			// 
			// lbl1080i
			// 
			this.lbl1080i.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl1080i.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl1080i.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl1080i.Location = ((System.Drawing.Point)(resources.GetObject("lbl1080i.Location")));
			this.lbl1080i.Name = "lbl1080i";
			this.lbl1080i.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl1080i.RightToLeft")));
			this.lbl1080i.Size = ((System.Drawing.Size)(resources.GetObject("lbl1080i.Size")));
			this.lbl1080i.TabIndex = 119;
			this.lbl1080i.Text = resources.GetString("lbl1080i.Text");
			this.lbl1080i.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl1080i.TextAlign")));
			// 
			// lbl720p
			// 
			this.lbl720p.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl720p.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl720p.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl720p.Location = ((System.Drawing.Point)(resources.GetObject("lbl720p.Location")));
			this.lbl720p.Name = "lbl720p";
			this.lbl720p.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl720p.RightToLeft")));
			this.lbl720p.Size = ((System.Drawing.Size)(resources.GetObject("lbl720p.Size")));
			this.lbl720p.TabIndex = 118;
			this.lbl720p.Text = resources.GetString("lbl720p.Text");
			this.lbl720p.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl720p.TextAlign")));
			// 
			// lbl540p
			// 
			this.lbl540p.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl540p.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl540p.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl540p.Location = ((System.Drawing.Point)(resources.GetObject("lbl540p.Location")));
			this.lbl540p.Name = "lbl540p";
			this.lbl540p.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl540p.RightToLeft")));
			this.lbl540p.Size = ((System.Drawing.Size)(resources.GetObject("lbl540p.Size")));
			this.lbl540p.TabIndex = 117;
			this.lbl540p.Text = resources.GetString("lbl540p.Text");
			this.lbl540p.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl540p.TextAlign")));
			this.lbl540p.Visible = false;
			// 
			// lbl480p
			// 
			this.lbl480p.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl480p.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl480p.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl480p.Location = ((System.Drawing.Point)(resources.GetObject("lbl480p.Location")));
			this.lbl480p.Name = "lbl480p";
			this.lbl480p.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl480p.RightToLeft")));
			this.lbl480p.Size = ((System.Drawing.Size)(resources.GetObject("lbl480p.Size")));
			this.lbl480p.TabIndex = 116;
			this.lbl480p.Text = resources.GetString("lbl480p.Text");
			this.lbl480p.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl480p.TextAlign")));
			// 
			// lbl480i
			// 
			this.lbl480i.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl480i.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl480i.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl480i.Location = ((System.Drawing.Point)(resources.GetObject("lbl480i.Location")));
			this.lbl480i.Name = "lbl480i";
			this.lbl480i.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl480i.RightToLeft")));
			this.lbl480i.Size = ((System.Drawing.Size)(resources.GetObject("lbl480i.Size")));
			this.lbl480i.TabIndex = 115;
			this.lbl480i.Text = resources.GetString("lbl480i.Text");
			this.lbl480i.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl480i.TextAlign")));
			// 
			// lbl16by9Custom
			// 
			this.lbl16by9Custom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl16by9Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl16by9Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl16by9Custom.Location = ((System.Drawing.Point)(resources.GetObject("lbl16by9Custom.Location")));
			this.lbl16by9Custom.Name = "lbl16by9Custom";
			this.lbl16by9Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl16by9Custom.RightToLeft")));
			this.lbl16by9Custom.Size = ((System.Drawing.Size)(resources.GetObject("lbl16by9Custom.Size")));
			this.lbl16by9Custom.TabIndex = 126;
			this.lbl16by9Custom.Text = resources.GetString("lbl16by9Custom.Text");
			this.lbl16by9Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl16by9Custom.TextAlign")));
			// 
			// lbl1080iCustom
			// 
			this.lbl1080iCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl1080iCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl1080iCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl1080iCustom.Location = ((System.Drawing.Point)(resources.GetObject("lbl1080iCustom.Location")));
			this.lbl1080iCustom.Name = "lbl1080iCustom";
			this.lbl1080iCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl1080iCustom.RightToLeft")));
			this.lbl1080iCustom.Size = ((System.Drawing.Size)(resources.GetObject("lbl1080iCustom.Size")));
			this.lbl1080iCustom.TabIndex = 125;
			this.lbl1080iCustom.Text = resources.GetString("lbl1080iCustom.Text");
			this.lbl1080iCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl1080iCustom.TextAlign")));
			// 
			// lbl720pCustom
			// 
			this.lbl720pCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl720pCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl720pCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl720pCustom.Location = ((System.Drawing.Point)(resources.GetObject("lbl720pCustom.Location")));
			this.lbl720pCustom.Name = "lbl720pCustom";
			this.lbl720pCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl720pCustom.RightToLeft")));
			this.lbl720pCustom.Size = ((System.Drawing.Size)(resources.GetObject("lbl720pCustom.Size")));
			this.lbl720pCustom.TabIndex = 124;
			this.lbl720pCustom.Text = resources.GetString("lbl720pCustom.Text");
			this.lbl720pCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl720pCustom.TextAlign")));
			// 
			// lbl540pCustom
			// 
			this.lbl540pCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl540pCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl540pCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl540pCustom.Location = ((System.Drawing.Point)(resources.GetObject("lbl540pCustom.Location")));
			this.lbl540pCustom.Name = "lbl540pCustom";
			this.lbl540pCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl540pCustom.RightToLeft")));
			this.lbl540pCustom.Size = ((System.Drawing.Size)(resources.GetObject("lbl540pCustom.Size")));
			this.lbl540pCustom.TabIndex = 123;
			this.lbl540pCustom.Text = resources.GetString("lbl540pCustom.Text");
			this.lbl540pCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl540pCustom.TextAlign")));
			this.lbl540pCustom.Visible = false;
			// 
			// lbl480pCustom
			// 
			this.lbl480pCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl480pCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl480pCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl480pCustom.Location = ((System.Drawing.Point)(resources.GetObject("lbl480pCustom.Location")));
			this.lbl480pCustom.Name = "lbl480pCustom";
			this.lbl480pCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl480pCustom.RightToLeft")));
			this.lbl480pCustom.Size = ((System.Drawing.Size)(resources.GetObject("lbl480pCustom.Size")));
			this.lbl480pCustom.TabIndex = 122;
			this.lbl480pCustom.Text = resources.GetString("lbl480pCustom.Text");
			this.lbl480pCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl480pCustom.TextAlign")));
			// 
			// lbl480iCustom
			// 
			this.lbl480iCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl480iCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lbl480iCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl480iCustom.Location = ((System.Drawing.Point)(resources.GetObject("lbl480iCustom.Location")));
			this.lbl480iCustom.Name = "lbl480iCustom";
			this.lbl480iCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl480iCustom.RightToLeft")));
			this.lbl480iCustom.Size = ((System.Drawing.Size)(resources.GetObject("lbl480iCustom.Size")));
			this.lbl480iCustom.TabIndex = 121;
			this.lbl480iCustom.Text = resources.GetString("lbl480iCustom.Text");
			this.lbl480iCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl480iCustom.TextAlign")));
			// 
			// lblCustomSetting
			// 
			this.lblCustomSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblCustomSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lblCustomSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCustomSetting.Location = ((System.Drawing.Point)(resources.GetObject("lblCustomSetting.Location")));
			this.lblCustomSetting.Name = "lblCustomSetting";
			this.lblCustomSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCustomSetting.RightToLeft")));
			this.lblCustomSetting.Size = ((System.Drawing.Size)(resources.GetObject("lblCustomSetting.Size")));
			this.lblCustomSetting.TabIndex = 128;
			this.lblCustomSetting.Text = resources.GetString("lblCustomSetting.Text");
			this.lblCustomSetting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCustomSetting.TextAlign")));
			// 
			// lblDongleSetting
			// 
			this.lblDongleSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblDongleSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.lblDongleSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDongleSetting.Location = ((System.Drawing.Point)(resources.GetObject("lblDongleSetting.Location")));
			this.lblDongleSetting.Name = "lblDongleSetting";
			this.lblDongleSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDongleSetting.RightToLeft")));
			this.lblDongleSetting.Size = ((System.Drawing.Size)(resources.GetObject("lblDongleSetting.Size")));
			this.lblDongleSetting.TabIndex = 127;
			this.lblDongleSetting.Text = resources.GetString("lblDongleSetting.Text");
			this.lblDongleSetting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDongleSetting.TextAlign")));
			// 
			// Formats2SelectControl
			// 
			this.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.Controls.Add(this.lblCustomSetting);
			this.Controls.Add(this.lblDongleSetting);
			this.Controls.Add(this.lbl16by9Custom);
			this.Controls.Add(this.lbl1080iCustom);
			this.Controls.Add(this.lbl720pCustom);
			this.Controls.Add(this.lbl540pCustom);
			this.Controls.Add(this.lbl480pCustom);
			this.Controls.Add(this.lbl480iCustom);
			this.Controls.Add(this.lbl16by9);
			this.Controls.Add(this.lbl1080i);
			this.Controls.Add(this.lbl720p);
			this.Controls.Add(this.lbl540p);
			this.Controls.Add(this.lbl480p);
			this.Controls.Add(this.lbl480i);
			this.Controls.Add(this.chb16by9Custom);
			this.Controls.Add(this.chb1080iCustom);
			this.Controls.Add(this.chb720pCustom);
			this.Controls.Add(this.chb540pCustom);
			this.Controls.Add(this.chb480pCustom);
			this.Controls.Add(this.chb480iCustom);
			this.Controls.Add(this.chb16by9Dongle);
			this.Controls.Add(this.chb1080iDongle);
			this.Controls.Add(this.chb720pDongle);
			this.Controls.Add(this.chb540pDongle);
			this.Controls.Add(this.chb480pDongle);
			this.Controls.Add(this.chb480iDongle);
			this.Enabled = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Formats2SelectControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
	}
}
