/*
 * Holds data passed along for populating the UI, and defines two WinForms controls: a hidden
 * control that only carries localized message labels, and a modal warning form. The warning form
 * loads its layout from resources and can hand its picture box to a skin factory. It then shows
 * the caller's message and closes with OK. Its icon comes from an icon file in the current working
 * directory when one exists, otherwise from the form's resources, and any failure there is logged
 * rather than thrown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;

namespace PRIRETIA.ACE.Wizard
{
	/// <summary>
	/// Only the registry prefix array is set by the constructor; every other public field starts
	/// unset.
	/// </summary>
	public sealed class PopulateUIArgs
	{
		public SDeviceCV sDeviceCV;
		public SDeviceCV2 sDeviceCV2;
		public SGraphicsAdapter sGraphicsAdapter;
		public SGraphicsCaste sGraphicsCaste;

		public ArrayList AdapterList;
		
		/// <summary>
		/// Readonly fixes only the array reference, so its single slot can still be overwritten.
		/// </summary>
		public readonly string[] RegistryPrefixes;
		/// <summary>
		/// Wraps the one prefix in a one-element array; a null prefix is stored as is.
		/// </summary>
		public PopulateUIArgs(string registryPrefix)
		{
			this.RegistryPrefixes = new string[1];
			this.RegistryPrefixes[0] = registryPrefix;
		}
	}

	/// <summary>
	/// In order to keep the internationalized strings, we create this 
	/// UserControl, but don't display it any way.
	/// </summary>
	internal sealed class StringHolder : System.Windows.Forms.UserControl
	{
		#region Class variables.
		/// <summary>
		/// Internal so code in the assembly can read the localized Text loaded into each label.
		/// </summary>
		internal System.Windows.Forms.Label lblStrMessage_nonRuntime;
		internal System.Windows.Forms.Label lblStrMessage_noWMISupported;
		internal System.Windows.Forms.Label lblStrMessage_nonPRIRETIASpecific;
		internal System.Windows.Forms.Label lblStrMessage_noPRIRETIADriver;
		private System.ComponentModel.Container components = null;
		#endregion
		#region Constructors and Destructors
		internal StringHolder()
		{
			InitializeComponent();
		}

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
		#endregion
		#region Code that was initialized by VS.Net
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StringHolder));
			this.lblStrMessage_nonRuntime = new System.Windows.Forms.Label();
			this.lblStrMessage_noWMISupported = new System.Windows.Forms.Label();
			this.lblStrMessage_nonPRIRETIASpecific = new System.Windows.Forms.Label();
			this.lblStrMessage_noPRIRETIADriver = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblStrMessage_nonRuntime
			// 
			this.lblStrMessage_nonRuntime.Font = ((System.Drawing.Font)(resources.GetObject("lblStrMessage_nonRuntime.Font")));
			this.lblStrMessage_nonRuntime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStrMessage_nonRuntime.Location = ((System.Drawing.Point)(resources.GetObject("lblStrMessage_nonRuntime.Location")));
			this.lblStrMessage_nonRuntime.Name = "lblStrMessage_nonRuntime";
			this.lblStrMessage_nonRuntime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStrMessage_nonRuntime.RightToLeft")));
			this.lblStrMessage_nonRuntime.Size = ((System.Drawing.Size)(resources.GetObject("lblStrMessage_nonRuntime.Size")));
			this.lblStrMessage_nonRuntime.TabIndex = 1;
			this.lblStrMessage_nonRuntime.Text = resources.GetString("lblStrMessage_nonRuntime.Text");
			this.lblStrMessage_nonRuntime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStrMessage_nonRuntime.TextAlign")));
			// 
			// lblStrMessage_noWMISupported
			// 
			this.lblStrMessage_noWMISupported.Font = ((System.Drawing.Font)(resources.GetObject("lblStrMessage_noWMISupported.Font")));
			this.lblStrMessage_noWMISupported.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStrMessage_noWMISupported.Location = ((System.Drawing.Point)(resources.GetObject("lblStrMessage_noWMISupported.Location")));
			this.lblStrMessage_noWMISupported.Name = "lblStrMessage_noWMISupported";
			this.lblStrMessage_noWMISupported.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStrMessage_noWMISupported.RightToLeft")));
			this.lblStrMessage_noWMISupported.Size = ((System.Drawing.Size)(resources.GetObject("lblStrMessage_noWMISupported.Size")));
			this.lblStrMessage_noWMISupported.TabIndex = 8;
			this.lblStrMessage_noWMISupported.Text = resources.GetString("lblStrMessage_noWMISupported.Text");
			this.lblStrMessage_noWMISupported.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStrMessage_noWMISupported.TextAlign")));
			// 
			// lblStrMessage_nonPRIRETIASpecific
			// 
			this.lblStrMessage_nonPRIRETIASpecific.Font = ((System.Drawing.Font)(resources.GetObject("lblStrMessage_nonPRIRETIASpecific.Font")));
			this.lblStrMessage_nonPRIRETIASpecific.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStrMessage_nonPRIRETIASpecific.Location = ((System.Drawing.Point)(resources.GetObject("lblStrMessage_nonPRIRETIASpecific.Location")));
			this.lblStrMessage_nonPRIRETIASpecific.Name = "lblStrMessage_nonPRIRETIASpecific";
			this.lblStrMessage_nonPRIRETIASpecific.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStrMessage_nonPRIRETIASpecific.RightToLeft")));
			this.lblStrMessage_nonPRIRETIASpecific.Size = ((System.Drawing.Size)(resources.GetObject("lblStrMessage_nonPRIRETIASpecific.Size")));
			this.lblStrMessage_nonPRIRETIASpecific.TabIndex = 7;
			this.lblStrMessage_nonPRIRETIASpecific.Text = resources.GetString("lblStrMessage_nonPRIRETIASpecific.Text");
			this.lblStrMessage_nonPRIRETIASpecific.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStrMessage_nonPRIRETIASpecific.TextAlign")));
			// 
			// lblStrMessage_noPRIRETIADriver
			// 
			this.lblStrMessage_noPRIRETIADriver.Font = ((System.Drawing.Font)(resources.GetObject("lblStrMessage_noPRIRETIADriver.Font")));
			this.lblStrMessage_noPRIRETIADriver.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStrMessage_noPRIRETIADriver.Location = ((System.Drawing.Point)(resources.GetObject("lblStrMessage_noPRIRETIADriver.Location")));
			this.lblStrMessage_noPRIRETIADriver.Name = "lblStrMessage_noPRIRETIADriver";
			this.lblStrMessage_noPRIRETIADriver.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStrMessage_noPRIRETIADriver.RightToLeft")));
			this.lblStrMessage_noPRIRETIADriver.Size = ((System.Drawing.Size)(resources.GetObject("lblStrMessage_noPRIRETIADriver.Size")));
			this.lblStrMessage_noPRIRETIADriver.TabIndex = 6;
			this.lblStrMessage_noPRIRETIADriver.Text = resources.GetString("lblStrMessage_noPRIRETIADriver.Text");
			this.lblStrMessage_noPRIRETIADriver.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStrMessage_noPRIRETIADriver.TextAlign")));
			// 
			// StringHolder
			// 
			this.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblStrMessage_noWMISupported,
																		  this.lblStrMessage_nonPRIRETIASpecific,
																		  this.lblStrMessage_noPRIRETIADriver,
																		  this.lblStrMessage_nonRuntime});
			this.Enabled = true;
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "StringHolder";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion
	}

	
	internal sealed class WarningDlg : System.Windows.Forms.Form 
	{
		// Cannot name the file skin.ico
		// The image for option is still the same as one in skin.ico. If we want to modify it in the future, please name
		// it differently.
		private const string BRANDING_ICON_FILE_NAME = "branding.ico";

		#region Class variables
		private System.Windows.Forms.Label lbWarningMessage;
		private System.Windows.Forms.PictureBox pbWarning;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Size captured before any skin is applied; the Load handler sets it back.
		/// </summary>
		private System.Drawing.Size originalSize;
		private System.ComponentModel.Container components = null;
		#endregion
		#region Constructors and Destructors. 
		internal WarningDlg(string currentSkinName, string WarningMessage)
		{
			InitializeComponent();
			this.originalSize = base.Size;

			// A null or empty skin name skips skinning and keeps the resource-defined look.
			if(currentSkinName != null && currentSkinName != "")
			{
				System.Collections.ArrayList controlList = new System.Collections.ArrayList();
				// add the control you want SkinMan to manage here
				controlList.Add(this.pbWarning);
				// Only the picture box is handed over for management, and no toolbar is passed.
				PRIRETIA.ACE.Skin.SkinFactory skinFactory = new PRIRETIA.ACE.Skin.SkinFactory(this /*as the form*/, null as ToolBar, controlList);
				// Create and apply the requested skin
				skinFactory.Initialize(currentSkinName);
			}

			// Replaces the label text loaded from resources with the caller's message.
			this.lbWarningMessage.Text = WarningMessage;
		}
		#endregion
		#region Code that was initialized by VS.Net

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WarningDlg));
			this.lbWarningMessage = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.pbWarning = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// lbWarningMessage
			// 
			this.lbWarningMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbWarningMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lbWarningMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbWarningMessage.Location = ((System.Drawing.Point)(resources.GetObject("lbWarningMessage.Location")));
			this.lbWarningMessage.Name = "lbWarningMessage";
			this.lbWarningMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWarningMessage.RightToLeft")));
			this.lbWarningMessage.Size = ((System.Drawing.Size)(resources.GetObject("lbWarningMessage.Size")));
			this.lbWarningMessage.TabIndex = 0;
			this.lbWarningMessage.Text = resources.GetString("lbWarningMessage.Text");
			this.lbWarningMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarningMessage.TextAlign")));
			// 
			// btnOk
			// 
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = ((System.Drawing.Point)(resources.GetObject("btnOk.Location")));
			this.btnOk.Name = "btnOk";
			this.btnOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOk.RightToLeft")));
			this.btnOk.Size = ((System.Drawing.Size)(resources.GetObject("btnOk.Size")));
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = resources.GetString("btnOk.Text");
			this.btnOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOk.TextAlign")));
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// pbWarning
			// 
			this.pbWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.pbWarning.Image = ((System.Drawing.Image)(resources.GetObject("pbWarning.Image")));
			this.pbWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pbWarning.Location = ((System.Drawing.Point)(resources.GetObject("pbWarning.Location")));
			this.pbWarning.Name = "pbWarning";
			this.pbWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbWarning.RightToLeft")));
			this.pbWarning.Size = ((System.Drawing.Size)(resources.GetObject("pbWarning.Size")));
			this.pbWarning.TabIndex = 3;
			this.pbWarning.TabStop = false;
			this.pbWarning.Text = resources.GetString("pbWarning.Text");
			// 
			// WarningDlg
			// 
			this.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pbWarning,
																		  this.btnOk,
																		  this.lbWarningMessage});
			this.Enabled = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Icon = this.GetBrandingIcon(resources);
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WarningDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.WarningDlg_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult lets a ShowDialog caller see OK, and Close then ends the
			// dialog.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void WarningDlg_Load(object sender, System.EventArgs e)
		{
			// Restores the constructor-time size when the form loads.
			this.Size = this.originalSize;
		}

		#region Branding Icon
		//-------------------------------------------------------------------------
		private Icon GetBrandingIcon(System.Resources.ResourceManager resources)
		//-------------------------------------------------------------------------
		{
			// Stays null if no file exists, resources is null, or loading throws; null is then
			// assigned to the form's Icon.
			Icon brandingIcon = null;
			try
			{
				// use the branding icon in the current directory if there is one, otherwise the form's own icon
				string brandingIconFilePath = Environment.CurrentDirectory + @"\" + BRANDING_ICON_FILE_NAME;
				// The path is built from the process working directory, not the executable's
				// folder, so it depends on where the program was started.
				if (System.IO.File.Exists(brandingIconFilePath))
					brandingIcon = new Icon(brandingIconFilePath);
				else if(resources != null)
					brandingIcon = (Icon)resources.GetObject("$this.Icon");
			}
			catch (Exception ex)
			{
				// Errors such as an unreadable icon file are logged and swallowed, so building the
				// dialog continues.
				LOG.Foundation.Services.Exception(ex);
			}
			return brandingIcon;
		}
		#endregion
	}
}
