/*
 * A Windows Forms control that offers D1–D5 radio buttons for picking a Japanese D output format
 * on a component video device, and writes the choice back to that device. PopulateUI takes the
 * device from its argument, detaches the button handlers, and shows or hides buttons according to
 * the dongle restriction. It then checks the button that matches the stored custom format and
 * reattaches the handlers. When the user changes a button, rbCustom_CheckedChanged maps the
 * checked button to a format, stores it, and calls Put on the device's aspect. The eventsSetup
 * flag keeps the handler subscription single across repeated PopulateUI calls.
 */
using System ;
using System.Drawing ;
using System.Windows.Forms ;
using System.ComponentModel ;

using PRIRETIA.ACE.LOG.Foundation ;


using PRIRETIA.ACE.CLI.Foundation ;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared ;

namespace PRIRETIA.ACE.Wizard
{
	/// <summary>
	/// Selection of the Japanese D format for a component video device.
	/// </summary>
	public class JapaneseDFormats2SelectControl : System.Windows.Forms.UserControl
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
		/// Each button's delegate is kept in a field so RemoveEvents can unsubscribe exactly the
		/// instances SetupEvents added.
		/// </summary>
		private System.EventHandler rbD1CheckedHandler;
		private System.EventHandler rbD2CheckedHandler;
		private System.EventHandler rbD3CheckedHandler;
		private System.EventHandler rbD4CheckedHandler;
		private System.EventHandler rbD5CheckedHandler;

        /// <summary>
        /// Stays null until PopulateUI runs, and the change handler does nothing while it is null.
        /// </summary>
        private SDeviceCV2 sDeviceCV2 = null ;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True while the handlers are attached; it stops a second SetupEvents call from
		/// subscribing again, which would make each change run the handler twice.
		/// </summary>
		private bool eventsSetup = false ;
		public JapaneseDFormats2SelectControl(CV2FormatPage parent)
		{
			InitializeComponent();			

			rbD1CheckedHandler = new System.EventHandler ( rbCustom_CheckedChanged ) ;
			rbD2CheckedHandler = new System.EventHandler ( rbCustom_CheckedChanged ) ;
			rbD3CheckedHandler = new System.EventHandler ( rbCustom_CheckedChanged ) ;
			rbD4CheckedHandler = new System.EventHandler ( rbCustom_CheckedChanged ) ;
			rbD5CheckedHandler = new System.EventHandler ( rbCustom_CheckedChanged ) ;

			// Subscribes here so changes the user makes before any PopulateUI call still reach the
			// handler, which ignores them until a device is set.
			this.SetupEvents ( ) ;
		}

		public void PopulateUI ( PopulateUIArgs puia )
		{			
			this.sDeviceCV2 = puia.sDeviceCV2 ;

			try
			{
				// Detaching first means the Checked assignments below do not fire the handler and
				// push the stored value back to the device.
				this.RemoveEvents ( ) ;

				this.rbD1Custom.Visible = true;
				// With restriction on, the dongle setting caps the offered formats; D1 is always
				// shown. For example, a 720P dongle value shows D1–D3 and hides D4, and an
				// unlisted value shows all four.
				if (sDeviceCV2.JapaneseFormatSettings.RestrictFormatSelection)
				{
					if (sDeviceCV2.JapaneseFormatSettings.DongleSettings == JapaneseFormats.NTSC_1080i_59_94)
					{
						this.rbD2Custom.Visible = false;
						this.rbD3Custom.Visible = false;
						this.rbD4Custom.Visible = false;

						this.lblD2.Visible = false;
						this.lblD3.Visible = false;
						this.lblD4.Visible = false;
					}
					else
						if (JapaneseFormats.NTSC_1080P_59_9413 == sDeviceCV2.JapaneseFormatSettings.DongleSettings)
					{
						this.rbD2Custom.Visible = true;
						this.rbD3Custom.Visible = false;
						this.rbD4Custom.Visible = false;

						this.lblD2.Visible = true;
						this.lblD3.Visible = false;
						this.lblD4.Visible = false;
					}
						else
						if (JapaneseFormats.NTSC_720P_59_94 == sDeviceCV2.JapaneseFormatSettings.DongleSettings)
					{
						this.rbD2Custom.Visible = true;
						this.rbD3Custom.Visible = true;
						this.rbD4Custom.Visible = false;

						this.lblD2.Visible = true;
						this.lblD3.Visible = true;
						this.lblD4.Visible = false;
					}
					else
					{
						this.rbD2Custom.Visible = true;
						this.rbD3Custom.Visible = true;
						this.rbD4Custom.Visible = true;

						this.lblD2.Visible = true;
						this.lblD3.Visible = true;
						this.lblD4.Visible = true;
					}

				}
				else
				{
					this.rbD2Custom.Visible = true;
					this.rbD3Custom.Visible = true;
					this.rbD4Custom.Visible = true;

					this.lblD2.Visible = true;
					this.lblD3.Visible = true;
					this.lblD4.Visible = true;
				}

				// If T matches none of the four formats, no button is set here and whatever was
				// checked before stays checked.
				if ( this.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.NTSC_1080i_59_94 )
				{
					this.rbD1Custom.Checked = true ;
				}
				else
					if ( JapaneseFormats.NTSC_1080P_59_9413 == this.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T )
				{
					this.rbD2Custom.Checked = true ;
				}
					else
					if ( JapaneseFormats.NTSC_720P_59_94 == this.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T )
				{
					this.rbD3Custom.Checked = true ;
				}
					else if( JapaneseFormats.NTSC_480P_59_94 == this.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T )
				{
					this.rbD4Custom.Checked = true ;
				}

				//Currently D5 Format is not supported. Therefore hiding the D5 format option.
				this.lblD5.Visible = false ;
				this.rbD5Custom.Visible = false ;
				// D5 is cleared while the handlers are still detached, so this does not change the
				// stored format.
				this.rbD5Custom.Checked= false;


				// Reattached only on the normal path; if an exception is thrown earlier,
				// eventsSetup stays false and later changes are not handled until the next
				// successful PopulateUI.
				this.SetupEvents ( ) ;
			}
			catch ( System.Exception e )
			{
				// Logged, not rethrown, so the caller sees no failure.
				LOG.Foundation.Services.Exception(e);
			}
		}

		private void SetupEvents ( )
		{
			if ( this.eventsSetup == false )
			{	
				this.rbD1Custom.CheckedChanged += this.rbD1CheckedHandler ;
				this.rbD2Custom.CheckedChanged += this.rbD2CheckedHandler ;
				this.rbD3Custom.CheckedChanged += this.rbD3CheckedHandler ;
				this.rbD4Custom.CheckedChanged += this.rbD4CheckedHandler ;
				this.rbD5Custom.CheckedChanged += this.rbD5CheckedHandler ;
			
				this.eventsSetup = true ;
			}	
		}

		private void RemoveEvents ( )
		{
			if ( this.eventsSetup )
			{	
				this.rbD1Custom.CheckedChanged -= this.rbD1CheckedHandler ;
				this.rbD2Custom.CheckedChanged -= this.rbD2CheckedHandler ;
				this.rbD3Custom.CheckedChanged -= this.rbD3CheckedHandler ;
				this.rbD4Custom.CheckedChanged -= this.rbD4CheckedHandler ;
				this.rbD5Custom.CheckedChanged -= this.rbD5CheckedHandler ;

				this.eventsSetup = false ;
			}	

		}

		/// <summary>
		/// Runs for every button whose Checked changes, so one click fires it for the button
		/// cleared and the button set. It reads all the buttons rather than the sender, so both
		/// calls store the same format.
		/// </summary>
		private void rbCustom_CheckedChanged(object sender, System.EventArgs e)
		{
			if( null != this.sDeviceCV2 )
			{
				// Kept as the value when no button is checked.
				JapaneseFormats newFormat = JapaneseFormats.NTSC_1080i_59_94;

				if ( rbD1Custom.Checked )
				{
					newFormat = JapaneseFormats.NTSC_1080i_59_94;
				}
				else
					if ( rbD2Custom.Checked )
				{
					newFormat = JapaneseFormats.NTSC_1080P_59_9413 ;
				}
					else
					if ( rbD3Custom.Checked )
				{
					newFormat = JapaneseFormats.NTSC_720P_59_94 ;
				}
					else if(rbD4Custom.Checked)
				{
					newFormat = JapaneseFormats.NTSC_480P_59_94 ;
				}
					else
					if ( rbD5Custom.Checked )
				{
					newFormat = JapaneseFormats.NTSC_576i_50 ;
				}

				this.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T = newFormat ;
				// Sends the whole device object, with the new custom format, through its aspect.
				this.sDeviceCV2.iAspect.Put(sDeviceCV2) ;
			}
		}

		/// <summary>
		/// Only designer components are released here; the buttons are disposed as child controls
		/// by the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.plCustom.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.rbD5Custom,
																				   this.rbD4Custom,
																				   this.rbD3Custom,
																				   this.rbD2Custom,
																				   this.rbD1Custom});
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
			// JapaneseDFormats2SelectControl
			// 
			this.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblDongleSetting,
																		  this.plOptmized,
																		  this.plCustom,
																		  this.lblD5,
																		  this.lblD4,
																		  this.lblD3,
																		  this.lblD2,
																		  this.lblD1});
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
