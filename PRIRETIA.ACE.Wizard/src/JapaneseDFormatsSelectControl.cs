/*
 * Provides a WinForms user control with radio buttons for picking a Japanese format and writes the
 * chosen format back into the device settings. PopulateUI takes the settings object from its
 * arguments, shows only the options the restriction and dongle settings allow, and checks the
 * button that matches the current custom format. The handlers are detached while PopulateUI sets
 * buttons in code, so that setup does not write back through rbCustom_CheckedChanged. After that,
 * any change the user makes runs the shared handler, which stores the new format and passes the
 * whole settings object to its Put call.
 */
namespace PRIRETIA.ACE.Wizard
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CV_DEVICE = PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
	using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
    using PRIRETIA.ACE.LOG.Foundation;

	/// <summary>
	/// Summary description for SelectControl.
	/// </summary>
	public class JapaneseDFormatsSelectControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel plOptmized;
		private System.Windows.Forms.Panel plCustom;
		private System.Windows.Forms.RadioButton rbD5Custom;
		private System.Windows.Forms.RadioButton rbD4Custom;
		private System.Windows.Forms.RadioButton rbD3Custom;
		private System.Windows.Forms.RadioButton rbD2Custom;
		private System.Windows.Forms.RadioButton rbD1Custom;
		private System.Windows.Forms.Label lblD5;
		private System.Windows.Forms.Label lblD4;
		private System.Windows.Forms.Label lblD3;
		private System.Windows.Forms.Label lblD2;
		private System.Windows.Forms.Label lblD1;
		private System.Windows.Forms.Label lblDongleSetting;

		/// <summary>
		/// All five delegates wrap the same method. SetupEvents and RemoveEvents add and remove
		/// these same instances.
		/// </summary>
		private EventHandler rbD1CheckedHandler;
		private EventHandler rbD2CheckedHandler;
		private EventHandler rbD3CheckedHandler;
		private EventHandler rbD4CheckedHandler;
		private EventHandler rbD5CheckedHandler;

		private SDeviceCV sDeviceCV;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Tracks whether the handlers are attached. SetupEvents and RemoveEvents check it, so
		/// repeated calls never attach a handler twice or remove one that is absent.
		/// </summary>
		private bool eventsSetup = false;

		public JapaneseDFormatsSelectControl( CVFormatPage parent )
		{
			InitializeComponent();

			// The delegates must exist before SetupEvents runs. Otherwise it would subscribe nulls
			// and still set eventsSetup, so later calls would not subscribe them.
			rbD1CheckedHandler = new EventHandler(rbCustom_CheckedChanged);
			rbD2CheckedHandler = new EventHandler(rbCustom_CheckedChanged);
			rbD3CheckedHandler = new EventHandler(rbCustom_CheckedChanged);
			rbD4CheckedHandler = new EventHandler(rbCustom_CheckedChanged);
			rbD5CheckedHandler = new EventHandler(rbCustom_CheckedChanged);

			// Set this after we update the flag
			SetupEvents();
		}

		public void PopulateUI(PopulateUIArgs puia)
		{
			// Set before the try block. Until the first PopulateUI call it is null, and the change
			// handler does nothing.
			sDeviceCV = puia.sDeviceCV;
			try
			{
				// Update Flag
				RemoveEvents();

                rbD1Custom.Visible = true;


				// With restriction on, the dongle setting limits the options. RoundRobin shows
				// only D1, DM shows D1 and D2, RLRoundRobin shows D1 to D3, and any other value
				// shows D1 to D4. With restriction off, D1 to D4 are shown.
				if ( sDeviceCV.JapaneseFormatSettings.RestrictFormatSelection )
				{
					// Check for limited use
					if ( sDeviceCV.JapaneseFormatSettings.DongleSettings == JapaneseFormats.RoundRobin )
					{
						rbD2Custom.Visible = false;
						rbD3Custom.Visible = false;
						rbD4Custom.Visible = false;

						lblD2.Visible = false;
						lblD3.Visible = false;
						lblD4.Visible = false;
					}
					else if ( JapaneseFormats.DM == sDeviceCV.JapaneseFormatSettings.DongleSettings )
					{
						rbD2Custom.Visible = true;
						rbD3Custom.Visible = false;
						rbD4Custom.Visible = false;

						lblD2.Visible = true;
						lblD3.Visible = false;
						lblD4.Visible = false;
					}
					else if ( JapaneseFormats.RLRoundRobin == sDeviceCV.JapaneseFormatSettings.DongleSettings )
					{
						// RL-RoundRobin
						rbD2Custom.Visible = true;
						rbD3Custom.Visible = true;
						rbD4Custom.Visible = false;

						lblD2.Visible = true;
						lblD3.Visible = true;
						lblD4.Visible = false;
					}
					else
					{
						// RL-D
						rbD2Custom.Visible = true;
						rbD3Custom.Visible = true;
						rbD4Custom.Visible = true;

						lblD2.Visible = true;
						lblD3.Visible = true;
						lblD4.Visible = true;
					}
				}
				else
				{
					rbD2Custom.Visible = true;
					rbD3Custom.Visible = true;
					rbD4Custom.Visible = true;

					lblD2.Visible = true;
					lblD3.Visible = true;
					lblD4.Visible = true;
				}

				// Which is on?
				if ( sDeviceCV.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.RoundRobin )
				{
					// Round Robin
					rbD1Custom.Checked = true;
				}
				else if ( JapaneseFormats.DM == sDeviceCV.JapaneseFormatSettings.CustomSettings.T )
				{
					// DM
					rbD2Custom.Checked = true;
				}
				else if ( JapaneseFormats.RLRoundRobin == sDeviceCV.JapaneseFormatSettings.CustomSettings.T )
				{
					// RL-Roundrobin
					rbD3Custom.Checked = true;
				}
				else if ( JapaneseFormats.RLD == sDeviceCV.JapaneseFormatSettings.CustomSettings.T )
				{
					// RLD
					rbD4Custom.Checked = true;
				}

				// If CustomSettings.T matched none of the four values above, no button was checked
				// here, so the earlier check state stays as it was.
				lblD5.Visible = false;
				rbD5Custom.Visible = false;
				rbD5Custom.Checked = false;

				// Reset Event Flag
				SetupEvents();
			}
			catch(Exception ex)
			{
				// An exception thrown after RemoveEvents skips SetupEvents. The handlers then stay
				// detached until a later PopulateUI call completes.
				LOG.Foundation.Services.Exception(ex);
			}
		}

		private void SetupEvents()
		{
			if ( ! eventsSetup )
			{
				rbD1Custom.CheckedChanged += rbD1CheckedHandler;
				rbD2Custom.CheckedChanged += rbD2CheckedHandler;
				rbD3Custom.CheckedChanged += rbD3CheckedHandler;
				rbD4Custom.CheckedChanged += rbD4CheckedHandler;
				rbD5Custom.CheckedChanged += rbD5CheckedHandler;

				eventsSetup = true;
			}
		}

		private void RemoveEvents()
		{
			if ( eventsSetup )
			{
				rbD1Custom.CheckedChanged -= rbD1CheckedHandler;
				rbD2Custom.CheckedChanged -= rbD2CheckedHandler;
				rbD3Custom.CheckedChanged -= rbD3CheckedHandler;
				rbD4Custom.CheckedChanged -= rbD4CheckedHandler;
				rbD5Custom.CheckedChanged -= rbD5CheckedHandler;

				eventsSetup = false;
			}
		}

		/// <summary>
		/// This runs on every CheckedChanged, including when a button becomes unchecked. It scans
		/// D1 to D5 in order and takes the first checked one. If none is checked, it falls back to
		/// RoundRobin.
		/// </summary>
		private void rbCustom_CheckedChanged( System.Object sender, System.EventArgs e )
		{
			if ( sDeviceCV != null )
			{
				// Which is on?
				JapaneseFormats newFormat = JapaneseFormats.RoundRobin;
				if ( rbD1Custom.Checked )
				{
					newFormat = JapaneseFormats.RoundRobin;
				}
				else if ( rbD2Custom.Checked )
				{
					newFormat = JapaneseFormats.DM;
				}
				else if ( rbD3Custom.Checked )
				{
					newFormat = JapaneseFormats.RLRoundRobin;
				}
				else if ( rbD4Custom.Checked )
				{
					newFormat = JapaneseFormats.RLD;
				}
				else if ( rbD5Custom.Checked )
				{
					newFormat = JapaneseFormats.FRAMEbyFRAME;
				}

				// Put it in the SDevice
				sDeviceCV.JapaneseFormatSettings.CustomSettings.T = newFormat;

				// The whole settings object is passed to Put after every change, not just the
				// format field.
				sDeviceCV.iAspect.Put( sDeviceCV );
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is released here. The child controls are in Controls,
			// which the base UserControl disposes.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JapaneseDFormatsSelectControl));
			this.plOptmized = new System.Windows.Forms.Panel();
			this.plCustom = new System.Windows.Forms.Panel();
			this.rbD5Custom = new System.Windows.Forms.RadioButton();
			this.rbD4Custom = new System.Windows.Forms.RadioButton();
			this.rbD3Custom = new System.Windows.Forms.RadioButton();
			this.rbD2Custom = new System.Windows.Forms.RadioButton();
			this.rbD1Custom = new System.Windows.Forms.RadioButton();
			this.lblD5 = new System.Windows.Forms.Label();
			this.lblD4 = new System.Windows.Forms.Label();
			this.lblD3 = new System.Windows.Forms.Label();
			this.lblD2 = new System.Windows.Forms.Label();
			this.lblD1 = new System.Windows.Forms.Label();
			this.lblDongleSetting = new System.Windows.Forms.Label();
			this.plCustom.SuspendLayout();
			this.SuspendLayout();
			// 
			// plOptmized
			// 
			this.plOptmized.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.plOptmized.Location = ((System.Drawing.Point)(resources.GetObject("plOptmized.Location")));
			this.plOptmized.Name = "plOptmized";
			this.plOptmized.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("plOptmized.RightToLeft")));
			this.plOptmized.Size = ((System.Drawing.Size)(resources.GetObject("plOptmized.Size")));
			this.plOptmized.TabIndex = 15;
			this.plOptmized.Text = resources.GetString("plOptmized.Text");
			this.plOptmized.Visible = false;
			// 
			// plCustom
			// 
			this.plCustom.Controls.Add(this.rbD5Custom);
			this.plCustom.Controls.Add(this.rbD4Custom);
			this.plCustom.Controls.Add(this.rbD3Custom);
			this.plCustom.Controls.Add(this.rbD2Custom);
			this.plCustom.Controls.Add(this.rbD1Custom);
			this.plCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.plCustom.Location = ((System.Drawing.Point)(resources.GetObject("plCustom.Location")));
			this.plCustom.Name = "plCustom";
			this.plCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("plCustom.RightToLeft")));
			this.plCustom.Size = ((System.Drawing.Size)(resources.GetObject("plCustom.Size")));
			this.plCustom.TabIndex = 14;
			this.plCustom.Text = resources.GetString("plCustom.Text");
			// 
			// rbD5Custom
			// 
			this.rbD5Custom.Enabled = false;
			this.rbD5Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbD5Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rbD5Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbD5Custom.Location = ((System.Drawing.Point)(resources.GetObject("rbD5Custom.Location")));
			this.rbD5Custom.Name = "rbD5Custom";
			this.rbD5Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD5Custom.RightToLeft")));
			this.rbD5Custom.Size = ((System.Drawing.Size)(resources.GetObject("rbD5Custom.Size")));
			this.rbD5Custom.TabIndex = 4;
			this.rbD5Custom.Text = resources.GetString("rbD5Custom.Text");
			this.rbD5Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD5Custom.TextAlign")));
			this.rbD5Custom.Visible = false;
			// 
			// rbD4Custom
			// 
			this.rbD4Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbD4Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rbD4Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbD4Custom.Location = ((System.Drawing.Point)(resources.GetObject("rbD4Custom.Location")));
			this.rbD4Custom.Name = "rbD4Custom";
			this.rbD4Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD4Custom.RightToLeft")));
			this.rbD4Custom.Size = ((System.Drawing.Size)(resources.GetObject("rbD4Custom.Size")));
			this.rbD4Custom.TabIndex = 3;
			this.rbD4Custom.Text = resources.GetString("rbD4Custom.Text");
			this.rbD4Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD4Custom.TextAlign")));
			// 
			// rbD3Custom
			// 
			this.rbD3Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbD3Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rbD3Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbD3Custom.Location = ((System.Drawing.Point)(resources.GetObject("rbD3Custom.Location")));
			this.rbD3Custom.Name = "rbD3Custom";
			this.rbD3Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD3Custom.RightToLeft")));
			this.rbD3Custom.Size = ((System.Drawing.Size)(resources.GetObject("rbD3Custom.Size")));
			this.rbD3Custom.TabIndex = 2;
			this.rbD3Custom.Text = resources.GetString("rbD3Custom.Text");
			this.rbD3Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD3Custom.TextAlign")));
			// 
			// rbD2Custom
			// 
			this.rbD2Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbD2Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rbD2Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbD2Custom.Location = ((System.Drawing.Point)(resources.GetObject("rbD2Custom.Location")));
			this.rbD2Custom.Name = "rbD2Custom";
			this.rbD2Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD2Custom.RightToLeft")));
			this.rbD2Custom.Size = ((System.Drawing.Size)(resources.GetObject("rbD2Custom.Size")));
			this.rbD2Custom.TabIndex = 1;
			this.rbD2Custom.Text = resources.GetString("rbD2Custom.Text");
			this.rbD2Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD2Custom.TextAlign")));
			// 
			// rbD1Custom
			// 
			this.rbD1Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbD1Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rbD1Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbD1Custom.Location = ((System.Drawing.Point)(resources.GetObject("rbD1Custom.Location")));
			this.rbD1Custom.Name = "rbD1Custom";
			this.rbD1Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD1Custom.RightToLeft")));
			this.rbD1Custom.Size = ((System.Drawing.Size)(resources.GetObject("rbD1Custom.Size")));
			this.rbD1Custom.TabIndex = 0;
			this.rbD1Custom.Text = resources.GetString("rbD1Custom.Text");
			this.rbD1Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD1Custom.TextAlign")));
			// 
			// lblD5
			// 
			this.lblD5.Enabled = false;
			this.lblD5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblD5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblD5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblD5.Location = ((System.Drawing.Point)(resources.GetObject("lblD5.Location")));
			this.lblD5.Name = "lblD5";
			this.lblD5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD5.RightToLeft")));
			this.lblD5.Size = ((System.Drawing.Size)(resources.GetObject("lblD5.Size")));
			this.lblD5.TabIndex = 13;
			this.lblD5.Text = resources.GetString("lblD5.Text");
			this.lblD5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD5.TextAlign")));
			this.lblD5.Visible = false;
			// 
			// lblD4
			// 
			this.lblD4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblD4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblD4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblD4.Location = ((System.Drawing.Point)(resources.GetObject("lblD4.Location")));
			this.lblD4.Name = "lblD4";
			this.lblD4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD4.RightToLeft")));
			this.lblD4.Size = ((System.Drawing.Size)(resources.GetObject("lblD4.Size")));
			this.lblD4.TabIndex = 12;
			this.lblD4.Text = resources.GetString("lblD4.Text");
			this.lblD4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD4.TextAlign")));
			// 
			// lblD3
			// 
			this.lblD3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblD3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblD3.Location = ((System.Drawing.Point)(resources.GetObject("lblD3.Location")));
			this.lblD3.Name = "lblD3";
			this.lblD3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD3.RightToLeft")));
			this.lblD3.Size = ((System.Drawing.Size)(resources.GetObject("lblD3.Size")));
			this.lblD3.TabIndex = 11;
			this.lblD3.Text = resources.GetString("lblD3.Text");
			this.lblD3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD3.TextAlign")));
			// 
			// lblD2
			// 
			this.lblD2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblD2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblD2.Location = ((System.Drawing.Point)(resources.GetObject("lblD2.Location")));
			this.lblD2.Name = "lblD2";
			this.lblD2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD2.RightToLeft")));
			this.lblD2.Size = ((System.Drawing.Size)(resources.GetObject("lblD2.Size")));
			this.lblD2.TabIndex = 10;
			this.lblD2.Text = resources.GetString("lblD2.Text");
			this.lblD2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD2.TextAlign")));
			// 
			// lblD1
			// 
			this.lblD1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblD1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblD1.Location = ((System.Drawing.Point)(resources.GetObject("lblD1.Location")));
			this.lblD1.Name = "lblD1";
			this.lblD1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD1.RightToLeft")));
			this.lblD1.Size = ((System.Drawing.Size)(resources.GetObject("lblD1.Size")));
			this.lblD1.TabIndex = 8;
			this.lblD1.Text = resources.GetString("lblD1.Text");
			this.lblD1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD1.TextAlign")));
			// 
			// lblDongleSetting
			// 
			this.lblDongleSetting.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDongleSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblDongleSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDongleSetting.Location = ((System.Drawing.Point)(resources.GetObject("lblDongleSetting.Location")));
			this.lblDongleSetting.Name = "lblDongleSetting";
			this.lblDongleSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDongleSetting.RightToLeft")));
			this.lblDongleSetting.Size = ((System.Drawing.Size)(resources.GetObject("lblDongleSetting.Size")));
			this.lblDongleSetting.TabIndex = 128;
			this.lblDongleSetting.Text = resources.GetString("lblDongleSetting.Text");
			this.lblDongleSetting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDongleSetting.TextAlign")));
			// 
			// JapaneseDFormatsSelectControl
			// 
			this.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.Controls.Add(this.lblDongleSetting);
			this.Controls.Add(this.plOptmized);
			this.Controls.Add(this.plCustom);
			this.Controls.Add(this.lblD5);
			this.Controls.Add(this.lblD4);
			this.Controls.Add(this.lblD3);
			this.Controls.Add(this.lblD2);
			this.Controls.Add(this.lblD1);
			this.Enabled = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "JapaneseDFormatsSelectControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.plCustom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
