/*
 * Shows two radio-button groups that mirror the custom and dongle format settings of an SDeviceCV,
 * and writes back changes to the custom group only. PopulateUI detaches the CheckedChanged
 * handlers, sets the panels and checked buttons from the device state, stores the device object
 * and then reattaches the handlers. Because of that order, only later user clicks reach
 * rbCustom_CheckedChanged. That handler maps the checked custom button back to a JapaneseFormats
 * value, writes it into the stored SDeviceCV and passes the object to its iAspect's Put. The
 * dongle group has no handlers, and PopulateUI disables its panel.
 */
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PRIRETIA.ACE.Wizard
{
    public class JapaneseFormatsSelectControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Designer setup hides this panel and adds no child controls to it.
        /// </summary>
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

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel plDongle;
        private System.Windows.Forms.RadioButton rbD5Dongle;
        private System.Windows.Forms.RadioButton rbD4Dongle;
        private System.Windows.Forms.RadioButton rbD3Dongle;
        private System.Windows.Forms.RadioButton rbD2Dongle;
        private System.Windows.Forms.RadioButton rbD1Dongle;
        private System.Windows.Forms.Label lblDongleSetting;
        private System.Windows.Forms.Label lblCustomSetting;
        private System.Windows.Forms.Label lblD1Custom;
        private System.Windows.Forms.Label lblD3Custom;
        private System.Windows.Forms.Label lblD4Custom;
        private System.Windows.Forms.Label lblD5Custom;
        private System.Windows.Forms.Label lblD2Custom;

        /// <summary>
        /// True while the five custom handlers are attached. SetupEvents and RemoveEvents check it,
        /// so repeated calls never attach a handler twice or remove one that is not attached.
        /// </summary>
        private bool eventsSetup = false;

        /// <summary>
        /// Each of the five handler fields wraps rbCustom_CheckedChanged; they are the delegates
        /// that SetupEvents adds and RemoveEvents removes.
        /// </summary>
        private EventHandler rbD1CheckedHandler;
        /// <summary>
        /// Stays null until PopulateUI completes. While it is null, rbCustom_CheckedChanged does
        /// nothing, so clicks made before population are not written anywhere.
        /// </summary>
        private SDeviceCV sDeviceCV;
        private EventHandler rbD2CheckedHandler;
        private EventHandler rbD3CheckedHandler;
        private EventHandler rbD4CheckedHandler;
        private EventHandler rbD5CheckedHandler;

        /// <summary>
        /// Handlers are attached right away, but sDeviceCV is still null, so no CheckedChanged
        /// event has any effect until PopulateUI has run.
        /// </summary>
        public JapaneseFormatsSelectControl(CVFormatPage parent)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.rbD1CheckedHandler = new EventHandler(this.rbCustom_CheckedChanged);
            this.rbD2CheckedHandler = new EventHandler(this.rbCustom_CheckedChanged);
            this.rbD3CheckedHandler = new EventHandler(this.rbCustom_CheckedChanged);
            this.rbD4CheckedHandler = new EventHandler(this.rbCustom_CheckedChanged);
            this.rbD5CheckedHandler = new EventHandler(this.rbCustom_CheckedChanged);

            this.SetupEvents();
        }

        #region Methods

        public void PopulateUI(PopulateUIArgs puia)
        {
            try
            {
                // Handlers must be off here because the Checked assignments below raise
                // CheckedChanged. Attached handlers would write each value straight back to the
                // device and call Put during population.
                this.RemoveEvents();

                // Update components
                this.plCustom.Enabled = puia.sDeviceCV.UseCustomSettings.Control.T;

                // If CustomSettings matches none of the five values, no custom button is checked
                // here and the earlier selection remains.
                if (puia.sDeviceCV.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.D1_MT20U5150HD)
                {
                    this.rbD1Custom.Checked = true;
                }
                else if (JapaneseFormats.D2_D5000HD == puia.sDeviceCV.JapaneseFormatSettings.CustomSettings.T)
                {
                    this.rbD2Custom.Checked = true;
                }
                else if (JapaneseFormats.D3_MT20D5000_PROTOHD == puia.sDeviceCV.JapaneseFormatSettings.CustomSettings.T)
                {
                    this.rbD3Custom.Checked = true;
                }
                else if (JapaneseFormats.D4_D5100HD == puia.sDeviceCV.JapaneseFormatSettings.CustomSettings.T)
                {
                    this.rbD4Custom.Checked = true;
                }
                else if (JapaneseFormats.D5_GENERICHD == puia.sDeviceCV.JapaneseFormatSettings.CustomSettings.T)
                {
                    this.rbD5Custom.Checked = true;
                }

                // Disabled on every populate, so the dongle group only displays its setting.
                if (this.plDongle.Enabled)
                {
                    this.plDongle.Enabled = false;
                }

                if (puia.sDeviceCV.JapaneseFormatSettings.DongleSettings == JapaneseFormats.D1_MT20U5150HD)
                {
                    this.rbD1Dongle.Checked = true;
                }
                else if (JapaneseFormats.D2_D5000HD == puia.sDeviceCV.JapaneseFormatSettings.DongleSettings)
                {
                    this.rbD2Dongle.Checked = true;
                }
                else if (JapaneseFormats.D3_MT20D5000_PROTOHD == puia.sDeviceCV.JapaneseFormatSettings.DongleSettings)
                {
                    this.rbD3Dongle.Checked = true;
                }
                else if (JapaneseFormats.D4_D5100HD == puia.sDeviceCV.JapaneseFormatSettings.DongleSettings)
                {
                    this.rbD4Dongle.Checked = true;
                }
                else if (JapaneseFormats.D5_GENERICHD == puia.sDeviceCV.JapaneseFormatSettings.DongleSettings)
                {
                    this.rbD5Dongle.Checked = true;
                }

                // D5 is not really selectable, hide it
                this.lblD5.Visible =
                    this.rbD5Custom.Visible = this.rbD5Custom.Checked = false;

                // D5 is hidden and unchecked in the dongle group as well. If D5 was the stored
                // value, neither group then shows a checked button.
                this.rbD5Dongle.Visible = this.rbD5Dongle.Checked = false;
                // Stored only after the buttons are set, just before the handlers are reattached.
                sDeviceCV = puia.sDeviceCV;
                this.SetupEvents();
            }
            catch (Exception exception)
            {
                // The exception is logged and not rethrown. If it occurs before SetupEvents runs,
                // the handlers stay detached and sDeviceCV keeps its old value until a later call
                // succeeds.
                LOG.Foundation.Services.Exception(exception);
            }
        }

        private void SetupEvents()
        {
            if (!this.eventsSetup)
            {
                this.rbD1Custom.CheckedChanged += this.rbD1CheckedHandler;
                this.rbD2Custom.CheckedChanged += this.rbD2CheckedHandler;
                this.rbD3Custom.CheckedChanged += this.rbD3CheckedHandler;
                this.rbD4Custom.CheckedChanged += this.rbD4CheckedHandler;
                this.rbD5Custom.CheckedChanged += this.rbD5CheckedHandler;
                this.eventsSetup = true;
            }
        }

        private void RemoveEvents()
        {
            if (this.eventsSetup)
            {
                this.rbD1Custom.CheckedChanged -= this.rbD1CheckedHandler;
                this.rbD2Custom.CheckedChanged -= this.rbD2CheckedHandler;
                this.rbD3Custom.CheckedChanged -= this.rbD3CheckedHandler;
                this.rbD4Custom.CheckedChanged -= this.rbD4CheckedHandler;
                this.rbD5Custom.CheckedChanged -= this.rbD5CheckedHandler;
                this.eventsSetup = false;
            }
        }

        /// <summary>
        /// One click can raise CheckedChanged for both the newly checked and the newly unchecked
        /// button. Each run recomputes the selection from all five buttons, so the last write
        /// reflects the state at that moment.
        /// </summary>
        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (null != sDeviceCV)
            {
                // Used when no custom button is checked. For example, if the checked button
                // becomes unchecked with no other checked, D1 is written.
                JapaneseFormats selection = JapaneseFormats.D1_MT20U5150HD;

                // Check to see what radio button is clicked, report it to the aspect.
                if (this.rbD1Custom.Checked)
                {
                    selection = JapaneseFormats.D1_MT20U5150HD;
                }
                else if (this.rbD2Custom.Checked)
                {
                    selection = JapaneseFormats.D2_D5000HD;
                }
                else if (this.rbD3Custom.Checked)
                {
                    selection = JapaneseFormats.D3_MT20D5000_PROTOHD;
                }
                else if (this.rbD4Custom.Checked)
                {
                    selection = JapaneseFormats.D4_D5100HD;
                }
                else if (this.rbD5Custom.Checked)
                {
                    selection = JapaneseFormats.D5_GENERICHD;
                }

                // The selection is written into the shared device object before the whole object
                // is handed to Put.
                sDeviceCV.JapaneseFormatSettings.CustomSettings.T = selection;
                this.sDeviceCV.iAspect.Put(this.sDeviceCV);
            }
       }
        #endregion

        #region Miscellaneous

        /// <summary>
        /// The components container is disposed only when disposing is true; the base class always
        /// runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JapaneseFormatsSelectControl));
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
            this.plDongle = new System.Windows.Forms.Panel();
            this.rbD5Dongle = new System.Windows.Forms.RadioButton();
            this.rbD4Dongle = new System.Windows.Forms.RadioButton();
            this.rbD3Dongle = new System.Windows.Forms.RadioButton();
            this.rbD2Dongle = new System.Windows.Forms.RadioButton();
            this.rbD1Dongle = new System.Windows.Forms.RadioButton();
            this.lblD1 = new System.Windows.Forms.Label();
            this.lblDongleSetting = new System.Windows.Forms.Label();
            this.lblCustomSetting = new System.Windows.Forms.Label();
            this.lblD1Custom = new System.Windows.Forms.Label();
            this.lblD2Custom = new System.Windows.Forms.Label();
            this.lblD3Custom = new System.Windows.Forms.Label();
            this.lblD4Custom = new System.Windows.Forms.Label();
            this.lblD5Custom = new System.Windows.Forms.Label();
            this.plCustom.SuspendLayout();
            this.plDongle.SuspendLayout();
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
            // plDongle
            // 
            this.plDongle.Controls.Add(this.rbD5Dongle);
            this.plDongle.Controls.Add(this.rbD4Dongle);
            this.plDongle.Controls.Add(this.rbD3Dongle);
            this.plDongle.Controls.Add(this.rbD2Dongle);
            this.plDongle.Controls.Add(this.rbD1Dongle);
            this.plDongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.plDongle.Location = ((System.Drawing.Point)(resources.GetObject("plDongle.Location")));
            this.plDongle.Name = "plDongle";
            this.plDongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("plDongle.RightToLeft")));
            this.plDongle.Size = ((System.Drawing.Size)(resources.GetObject("plDongle.Size")));
            this.plDongle.TabIndex = 9;
            this.plDongle.Text = resources.GetString("plDongle.Text");
            // 
            // rbD5Dongle
            // 
            this.rbD5Dongle.Enabled = false;
            this.rbD5Dongle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbD5Dongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbD5Dongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbD5Dongle.Location = ((System.Drawing.Point)(resources.GetObject("rbD5Dongle.Location")));
            this.rbD5Dongle.Name = "rbD5Dongle";
            this.rbD5Dongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD5Dongle.RightToLeft")));
            this.rbD5Dongle.Size = ((System.Drawing.Size)(resources.GetObject("rbD5Dongle.Size")));
            this.rbD5Dongle.TabIndex = 4;
            this.rbD5Dongle.Text = resources.GetString("rbD5Dongle.Text");
            this.rbD5Dongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD5Dongle.TextAlign")));
            this.rbD5Dongle.Visible = false;
            // 
            // rbD4Dongle
            // 
            this.rbD4Dongle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbD4Dongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbD4Dongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbD4Dongle.Location = ((System.Drawing.Point)(resources.GetObject("rbD4Dongle.Location")));
            this.rbD4Dongle.Name = "rbD4Dongle";
            this.rbD4Dongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD4Dongle.RightToLeft")));
            this.rbD4Dongle.Size = ((System.Drawing.Size)(resources.GetObject("rbD4Dongle.Size")));
            this.rbD4Dongle.TabIndex = 3;
            this.rbD4Dongle.Text = resources.GetString("rbD4Dongle.Text");
            this.rbD4Dongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD4Dongle.TextAlign")));
            // 
            // rbD3Dongle
            // 
            this.rbD3Dongle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbD3Dongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbD3Dongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbD3Dongle.Location = ((System.Drawing.Point)(resources.GetObject("rbD3Dongle.Location")));
            this.rbD3Dongle.Name = "rbD3Dongle";
            this.rbD3Dongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD3Dongle.RightToLeft")));
            this.rbD3Dongle.Size = ((System.Drawing.Size)(resources.GetObject("rbD3Dongle.Size")));
            this.rbD3Dongle.TabIndex = 2;
            this.rbD3Dongle.Text = resources.GetString("rbD3Dongle.Text");
            this.rbD3Dongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD3Dongle.TextAlign")));
            // 
            // rbD2Dongle
            // 
            this.rbD2Dongle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbD2Dongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbD2Dongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbD2Dongle.Location = ((System.Drawing.Point)(resources.GetObject("rbD2Dongle.Location")));
            this.rbD2Dongle.Name = "rbD2Dongle";
            this.rbD2Dongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD2Dongle.RightToLeft")));
            this.rbD2Dongle.Size = ((System.Drawing.Size)(resources.GetObject("rbD2Dongle.Size")));
            this.rbD2Dongle.TabIndex = 1;
            this.rbD2Dongle.Text = resources.GetString("rbD2Dongle.Text");
            this.rbD2Dongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD2Dongle.TextAlign")));
            // 
            // rbD1Dongle
            // 
            this.rbD1Dongle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbD1Dongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbD1Dongle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbD1Dongle.Location = ((System.Drawing.Point)(resources.GetObject("rbD1Dongle.Location")));
            this.rbD1Dongle.Name = "rbD1Dongle";
            this.rbD1Dongle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbD1Dongle.RightToLeft")));
            this.rbD1Dongle.Size = ((System.Drawing.Size)(resources.GetObject("rbD1Dongle.Size")));
            this.rbD1Dongle.TabIndex = 0;
            this.rbD1Dongle.Text = resources.GetString("rbD1Dongle.Text");
            this.rbD1Dongle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbD1Dongle.TextAlign")));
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
            // lblCustomSetting
            // 
            this.lblCustomSetting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCustomSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCustomSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCustomSetting.Location = ((System.Drawing.Point)(resources.GetObject("lblCustomSetting.Location")));
            this.lblCustomSetting.Name = "lblCustomSetting";
            this.lblCustomSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCustomSetting.RightToLeft")));
            this.lblCustomSetting.Size = ((System.Drawing.Size)(resources.GetObject("lblCustomSetting.Size")));
            this.lblCustomSetting.TabIndex = 129;
            this.lblCustomSetting.Text = resources.GetString("lblCustomSetting.Text");
            this.lblCustomSetting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCustomSetting.TextAlign")));
            // 
            // lblD1Custom
            // 
            this.lblD1Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblD1Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblD1Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblD1Custom.Location = ((System.Drawing.Point)(resources.GetObject("lblD1Custom.Location")));
            this.lblD1Custom.Name = "lblD1Custom";
            this.lblD1Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD1Custom.RightToLeft")));
            this.lblD1Custom.Size = ((System.Drawing.Size)(resources.GetObject("lblD1Custom.Size")));
            this.lblD1Custom.TabIndex = 130;
            this.lblD1Custom.Text = resources.GetString("lblD1Custom.Text");
            this.lblD1Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD1Custom.TextAlign")));
            // 
            // lblD2Custom
            // 
            this.lblD2Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblD2Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblD2Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblD2Custom.Location = ((System.Drawing.Point)(resources.GetObject("lblD2Custom.Location")));
            this.lblD2Custom.Name = "lblD2Custom";
            this.lblD2Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD2Custom.RightToLeft")));
            this.lblD2Custom.Size = ((System.Drawing.Size)(resources.GetObject("lblD2Custom.Size")));
            this.lblD2Custom.TabIndex = 131;
            this.lblD2Custom.Text = resources.GetString("lblD2Custom.Text");
            this.lblD2Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD2Custom.TextAlign")));
            // 
            // lblD3Custom
            // 
            this.lblD3Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblD3Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblD3Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblD3Custom.Location = ((System.Drawing.Point)(resources.GetObject("lblD3Custom.Location")));
            this.lblD3Custom.Name = "lblD3Custom";
            this.lblD3Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD3Custom.RightToLeft")));
            this.lblD3Custom.Size = ((System.Drawing.Size)(resources.GetObject("lblD3Custom.Size")));
            this.lblD3Custom.TabIndex = 132;
            this.lblD3Custom.Text = resources.GetString("lblD3Custom.Text");
            this.lblD3Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD3Custom.TextAlign")));
            // 
            // lblD4Custom
            // 
            this.lblD4Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblD4Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblD4Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblD4Custom.Location = ((System.Drawing.Point)(resources.GetObject("lblD4Custom.Location")));
            this.lblD4Custom.Name = "lblD4Custom";
            this.lblD4Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD4Custom.RightToLeft")));
            this.lblD4Custom.Size = ((System.Drawing.Size)(resources.GetObject("lblD4Custom.Size")));
            this.lblD4Custom.TabIndex = 133;
            this.lblD4Custom.Text = resources.GetString("lblD4Custom.Text");
            this.lblD4Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD4Custom.TextAlign")));
            // 
            // lblD5Custom
            // 
            this.lblD5Custom.Enabled = false;
            this.lblD5Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblD5Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblD5Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblD5Custom.Location = ((System.Drawing.Point)(resources.GetObject("lblD5Custom.Location")));
            this.lblD5Custom.Name = "lblD5Custom";
            this.lblD5Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblD5Custom.RightToLeft")));
            this.lblD5Custom.Size = ((System.Drawing.Size)(resources.GetObject("lblD5Custom.Size")));
            this.lblD5Custom.TabIndex = 134;
            this.lblD5Custom.Text = resources.GetString("lblD5Custom.Text");
            this.lblD5Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblD5Custom.TextAlign")));
            this.lblD5Custom.Visible = false;
            // 
            // JapaneseFormatsSelectControl
            // 
            this.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.Controls.Add(this.lblD5Custom);
            this.Controls.Add(this.lblD4Custom);
            this.Controls.Add(this.lblD3Custom);
            this.Controls.Add(this.lblD2Custom);
            this.Controls.Add(this.lblD1Custom);
            this.Controls.Add(this.lblCustomSetting);
            this.Controls.Add(this.lblDongleSetting);
            this.Controls.Add(this.plOptmized);
            this.Controls.Add(this.plCustom);
            this.Controls.Add(this.lblD5);
            this.Controls.Add(this.lblD4);
            this.Controls.Add(this.lblD3);
            this.Controls.Add(this.lblD2);
            this.Controls.Add(this.plDongle);
            this.Controls.Add(this.lblD1);
            this.Enabled = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "JapaneseFormatsSelectControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.plCustom.ResumeLayout(false);
            this.plDongle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
