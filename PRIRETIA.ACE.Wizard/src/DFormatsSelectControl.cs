namespace PRIRETIA.ACE.Wizard {
	using System;
	using System.Windows.Forms;

	using PRIRETIA.ACE.CLI.Foundation;
	using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;

	using PRIRETIA.ACE.LOG.Foundation;

	/// <summary>
	/// One column of formats for a dongle that reports none of its own (svideo): each custom box
	/// the user toggles is written to the device at once. 540p and 16:9 are never offered.
	/// DFormats2SelectControl reads this control's resources.
	/// </summary>
	public class DFormatsSelectControl : System.Windows.Forms.UserControl {
		//	CONTROLS
		private System.Windows.Forms.Label lbl480p;
		private System.Windows.Forms.Label lbl16by9;
		private System.Windows.Forms.Label lbl1080i;
		private System.Windows.Forms.Label lbl720p;
		private System.Windows.Forms.Label lbl540p;
		private System.Windows.Forms.Label lbl480i;
		private System.Windows.Forms.Label lblDongleSetting;
		private System.Windows.Forms.CheckBox chb16by9Custom;
		private System.Windows.Forms.CheckBox chb1080iCustom;
		private System.Windows.Forms.CheckBox chb720pCustom;
		private System.Windows.Forms.CheckBox chb540pCustom;
		private System.Windows.Forms.CheckBox chb480pCustom;
		private System.Windows.Forms.CheckBox chb480iCustom;
		//	VARIABLES
		private SDeviceCV sDeviceCV = null;

		/// <summary>
		/// True while PopulateUI fills the boxes, so that their CheckedChanged puts nothing.
		/// </summary>
		private bool bPopulating = false;

		/// <summary>
		/// Construct
		/// </summary>
		public DFormatsSelectControl(CVFormatPage parent) {
			// The parent page is not stored. The control reaches the device only through the
			// PopulateUIArgs that PopulateUI is given.
			InitializeComponent();
		}//Construct

		/// <summary>
		///	PopulateUI
		/// </summary>
		/// <param name="puia">PopulateUIArgs</param>
		public void PopulateUI(PopulateUIArgs puia) {
			bPopulating = true;
			try {
				FormatsInfo sFormatsInfoC = puia.sDeviceCV.FormatSettings.CustomSettings.T;

				chb480iCustom.Checked = sFormatsInfoC.F_480i30;
				chb480iCustom.Enabled = sFormatsInfoC.F_480i30_supported;
				chb480pCustom.Checked = sFormatsInfoC.F_480p60;
				chb480pCustom.Enabled = sFormatsInfoC.F_480p60_supported;
				chb720pCustom.Checked = sFormatsInfoC.F_720p60;
				chb720pCustom.Enabled = sFormatsInfoC.F_720p60_supported;
				chb1080iCustom.Checked = sFormatsInfoC.F_1080i30;
				chb1080iCustom.Enabled = sFormatsInfoC.F_1080i30_supported;

				// Setting Checked here raises CheckedChanged while bPopulating is still true, so
				// nothing is written. These two boxes also fall through to the handler's final
				// return, so they never reach the device.
				lbl540p.Visible = chb540pCustom.Visible = chb540pCustom.Checked = false;
				lbl16by9.Visible = chb16by9Custom.Visible = chb16by9Custom.Checked = false;

				// Assigned last, so an exception above keeps the previous device, or null, which
				// makes the handler ignore every click.
				sDeviceCV = puia.sDeviceCV;
			} catch (Exception ex) {
				Services.Exception(ex);
			}
			// This runs after the catch, so a failed populate still unmutes the boxes.
			bPopulating = false;
		}//PopulateUI

		/// <summary>
		/// Writes the one format the sender stands for.
		/// </summary>
		private void chbCustom_CheckedChanged(object sender, System.EventArgs e) {
			if (bPopulating || sDeviceCV == null)
				return;

			FormatsInfo sFormatsInfo = sDeviceCV.FormatSettings.CustomSettings.T;
			if (sender == chb480iCustom)
				sFormatsInfo.F_480i30 = chb480iCustom.Checked;
			else if (sender == chb480pCustom)
				sFormatsInfo.F_480p60 = chb480pCustom.Checked;
			else if (sender == chb720pCustom)
				sFormatsInfo.F_720p60 = chb720pCustom.Checked;
			else if (sender == chb1080iCustom)
				sFormatsInfo.F_1080i30 = chb1080iCustom.Checked;
			else
				return;
			// The whole T value is stored back before Put, because Put sends the complete
			// sDeviceCV.
			sDeviceCV.FormatSettings.CustomSettings.T = sFormatsInfo;
			sDeviceCV.iAspect.Put(sDeviceCV);
			// L is brought in line with T only after Put returns. An exception from Put leaves the
			// handler with L unchanged.
			sDeviceCV.FormatSettings.CustomSettings.L = sDeviceCV.FormatSettings.CustomSettings.T;
		}

		#region Component Designer generated code
		/// <summary>
		/// Every "<name>.<property>" key of the resources is applied to the control of that name.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DFormatsSelectControl));
			this.lbl480p = new System.Windows.Forms.Label();
			this.lbl16by9 = new System.Windows.Forms.Label();
			this.lbl1080i = new System.Windows.Forms.Label();
			this.lbl720p = new System.Windows.Forms.Label();
			this.lbl540p = new System.Windows.Forms.Label();
			this.lbl480i = new System.Windows.Forms.Label();
			this.lblDongleSetting = new System.Windows.Forms.Label();
			this.chb16by9Custom = new System.Windows.Forms.CheckBox();
			this.chb1080iCustom = new System.Windows.Forms.CheckBox();
			this.chb720pCustom = new System.Windows.Forms.CheckBox();
			this.chb540pCustom = new System.Windows.Forms.CheckBox();
			this.chb480pCustom = new System.Windows.Forms.CheckBox();
			this.chb480iCustom = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.lbl480p.Name = "lbl480p";
			this.lbl16by9.Name = "lbl16by9";
			this.lbl1080i.Name = "lbl1080i";
			this.lbl720p.Name = "lbl720p";
			this.lbl540p.Name = "lbl540p";
			this.lbl480i.Name = "lbl480i";
			this.lblDongleSetting.Name = "lblDongleSetting";
			this.chb16by9Custom.Name = "chb16by9Custom";
			this.chb1080iCustom.Name = "chb1080iCustom";
			this.chb720pCustom.Name = "chb720pCustom";
			this.chb540pCustom.Name = "chb540pCustom";
			this.chb480pCustom.Name = "chb480pCustom";
			this.chb480iCustom.Name = "chb480iCustom";
			foreach (Control control in new Control[] { this.lblDongleSetting, this.lbl480i, this.lbl480p, this.lbl540p, this.lbl720p, this.lbl1080i, this.lbl16by9,
				this.chb480iCustom, this.chb480pCustom, this.chb540pCustom, this.chb720pCustom, this.chb1080iCustom, this.chb16by9Custom })
			{
				resources.ApplyResources(control, control.Name);
				CheckBox checkBox = control as CheckBox;
				if (null != checkBox)
				{
					checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
					checkBox.CheckedChanged += new System.EventHandler(this.chbCustom_CheckedChanged);
				}
				else
					((Label)control).FlatStyle = System.Windows.Forms.FlatStyle.System;
				this.Controls.Add(control);
			}
			resources.ApplyResources(this, "$this");
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Name = "DFormatsSelectControl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
