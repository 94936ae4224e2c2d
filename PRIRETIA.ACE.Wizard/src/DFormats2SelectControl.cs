/*
 * Shows one checkbox per custom output format of a CV2 device and writes each user toggle straight
 * back to the device. PopulateUI detaches the checkbox handlers, loads checked and enabled states
 * from the device's custom format settings, hides the 16by9 and 540p rows, stores the device and
 * reattaches the handlers. Each handler then changes one flag in the device's T settings, mirrors
 * the result into L and back, and passes the whole device to iAspect.Put. The eventsSetup flag
 * keeps attach and detach paired so no handler is ever subscribed twice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using Timer = System.Windows.Forms.Timer;
using PRIRETIA.ACE.Wizard;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;
using PRIRETIA.ACE.LOG.Foundation;

namespace PRIRETIA.ACE.Wizard
{
    /// <summary>
    /// Summary description for DFormats2SelectControl.
    /// </summary>
    public class DFormats2SelectControl : UserControl
    {
        private System.Windows.Forms.Label lbl480p;
        private System.Windows.Forms.Label lbl16by9;
        private System.Windows.Forms.Label lbl1080i;
        private System.Windows.Forms.Label lbl720p;
        private System.Windows.Forms.Label lbl540p;
        private System.Windows.Forms.Label lbl480i;
        private System.Windows.Forms.Label lblDongleSetting;
        /// <summary>
        /// Each checkbox maps to one FormatsInfo flag through its own CheckedChanged handler. After
        /// PopulateUI its Enabled state follows the matching _supported flag.
        /// </summary>
        private System.Windows.Forms.CheckBox chb16by9Custom;
        private System.Windows.Forms.CheckBox chb1080iCustom;
        private System.Windows.Forms.CheckBox chb720pCustom;
        private System.Windows.Forms.CheckBox chb540pCustom;
        private System.Windows.Forms.CheckBox chb480pCustom;
        private System.Windows.Forms.CheckBox chb480iCustom;

        /// <summary>
        /// This is the device whose settings are shown and edited. It is null until the first
        /// PopulateUI call, and every handler does nothing while it is null.
        /// </summary>
        private SDeviceCV2 sDeviceCV2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// This is true while the six CheckedChanged handlers are attached. SetupEvents and
        /// RemoveEvents test it, so each handler is attached at most once and is only detached when
        /// it is attached.
        /// </summary>
        private bool eventsSetup = false;

        /// <summary>
        /// Class Constructor
        /// </summary>
        public DFormats2SelectControl(CV2FormatPage parent)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // The handlers are attached right away, but sDeviceCV2 is still null here, so any
            // CheckedChanged event before PopulateUI is ignored.
            SetupEvents();
        }

        /// <summary>
        /// Loads the control from puia.sDeviceCV2 and may be called again for another device. The
        /// detach and attach pair around the body stops the Checked assignments below from firing
        /// the handlers and calling Put with values that were just read from the device.
        /// </summary>
        public void PopulateUI(PopulateUIArgs puia)
        {
            try
            {
                // This must come first. Otherwise setting Checked below would run the handlers and
                // write the new device's values into the previously stored device, or do nothing
                // on the first call.
                this.RemoveEvents();
                //======================
                // 1080i will be 1080i30
                //======================
                this.lbl1080i.Visible = true;
                this.chb1080iCustom.Checked = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_1080i30;
                // A checkbox for an unsupported format still shows its current value but is greyed
                // out, so the user cannot change it.
                this.chb1080iCustom.Enabled = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_1080i30_supported;
                //======================
                // hide 16by9
                //======================
                this.lbl16by9.Visible = false;
                // The hidden rows are forced unchecked while the handlers are detached, so this
                // does not change F_16by9 (or F_540p60 below) on the device.
                this.chb16by9Custom.Visible = false;
                this.chb16by9Custom.Checked = false;

                //======================
                // 480i will be 480i30
                //======================
                this.lbl480i.Visible = true;
                this.chb480iCustom.Checked = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_480i30;
                this.chb480iCustom.Enabled = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_480i30_supported;

                //======================
                //  480p will be 480p60
                //======================
                this.lbl480p.Visible = true;
                this.chb480pCustom.Checked = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_480p60;
                this.chb480pCustom.Enabled = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_480p60_supported;

                //======================
                //  hide 540p
                //======================
                this.lbl540p.Visible = false;
                this.chb540pCustom.Visible = false;
                this.chb540pCustom.Checked = false;

                //======================
                //  720p will be 720p60
                //======================
                this.lbl720p.Visible = true;
                this.chb720pCustom.Checked = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_720p60;
                this.chb720pCustom.Enabled = puia.sDeviceCV2.FormatSettings.CustomSettings.T.F_720p60_supported;

                // The device is stored only after every read has succeeded. If any read throws,
                // the catch skips this line and SetupEvents, so the handlers stay detached and the
                // earlier device stays stored until a later call completes.
                this.sDeviceCV2 = puia.sDeviceCV2;
                this.SetupEvents();
            }
            catch (System.Exception e)
            {
                // The error is reported through Services.Exception and not rethrown, so the caller
                // carries on as if population had finished.
                Services.Exception(e);
            }
        }

        /// <summary>
        /// Allow the UI events to be setup once.
        /// </summary>
        private void SetupEvents()
        {
            // A second += of the same handler would make each toggle run its handler twice and
            // call Put twice.
            if (!this.eventsSetup)
            {
                this.chb480iCustom.CheckedChanged += new System.EventHandler(this.chb480iCustom_CheckedChanged);
                this.chb480pCustom.CheckedChanged += new System.EventHandler(this.chb480pCustom_CheckedChanged);
                this.chb540pCustom.CheckedChanged += new System.EventHandler(this.chb540pCustom_CheckedChanged);
                this.chb720pCustom.CheckedChanged += new System.EventHandler(this.chb720pCustom_CheckedChanged);
                this.chb1080iCustom.CheckedChanged += new System.EventHandler(this.chb1080iCustom_CheckedChanged);
                this.chb16by9Custom.CheckedChanged += new System.EventHandler(this.chb16by9Custom_CheckedChanged);

                this.eventsSetup = true;
            }
        }

        /// <summary>
        /// Remove the UI events if they are setup.
        /// </summary>
        private void RemoveEvents()
        {
            if (this.eventsSetup)
            {
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match.
                this.chb480iCustom.CheckedChanged -= new System.EventHandler(this.chb480iCustom_CheckedChanged);
                this.chb480pCustom.CheckedChanged -= new System.EventHandler(this.chb480pCustom_CheckedChanged);
                this.chb540pCustom.CheckedChanged -= new System.EventHandler(this.chb540pCustom_CheckedChanged);
                this.chb720pCustom.CheckedChanged -= new System.EventHandler(this.chb720pCustom_CheckedChanged);
                this.chb1080iCustom.CheckedChanged -= new System.EventHandler(this.chb1080iCustom_CheckedChanged);
                this.chb16by9Custom.CheckedChanged -= new System.EventHandler(this.chb16by9Custom_CheckedChanged);
                this.eventsSetup = false;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here, and only when disposing is true.
            // base.Dispose then releases the child controls and the window handle.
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

        #region Event Handlers
        /// <summary>
        /// Every handler takes the same steps. It reads T, sets one flag from the checkbox, stores
        /// the result in L, assigns L back to T so both hold the edited value, then calls Put. For
        /// example, unticking 480i leaves F_480i30 false in both L and T before Put runs.
        /// </summary>
        private void chb480iCustom_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.sDeviceCV2 != null)
            {
                PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.FormatsInfo settings = this.sDeviceCV2.FormatSettings.CustomSettings.T;
                settings.F_480i30 = chb480iCustom.Checked;
                this.sDeviceCV2.FormatSettings.CustomSettings.L = settings;
                this.sDeviceCV2.FormatSettings.CustomSettings.T = this.sDeviceCV2.FormatSettings.CustomSettings.L;
                // Put receives the whole device object with all of its settings, not just the flag
                // that changed.
                this.sDeviceCV2.iAspect.Put(this.sDeviceCV2);
            }
        }
        private void chb480pCustom_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.sDeviceCV2 != null)
            {
                PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.FormatsInfo settings = this.sDeviceCV2.FormatSettings.CustomSettings.T;
                settings.F_480p60 = chb480pCustom.Checked;
                this.sDeviceCV2.FormatSettings.CustomSettings.L = settings;
                this.sDeviceCV2.FormatSettings.CustomSettings.T = this.sDeviceCV2.FormatSettings.CustomSettings.L;
                this.sDeviceCV2.iAspect.Put(this.sDeviceCV2);
            }
        }
        private void chb540pCustom_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.sDeviceCV2 != null)
            {
                PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.FormatsInfo settings = this.sDeviceCV2.FormatSettings.CustomSettings.T;
                // This row is hidden by PopulateUI and its checkbox is disabled in the designer,
                // so a user click cannot reach this handler.
                settings.F_540p60 = chb540pCustom.Checked;
                this.sDeviceCV2.FormatSettings.CustomSettings.L = settings;
                this.sDeviceCV2.FormatSettings.CustomSettings.T = this.sDeviceCV2.FormatSettings.CustomSettings.L;
                this.sDeviceCV2.iAspect.Put(this.sDeviceCV2);
            }
        }
        private void chb720pCustom_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.sDeviceCV2 != null)
            {
                PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.FormatsInfo settings = this.sDeviceCV2.FormatSettings.CustomSettings.T;
                // The 720p checkbox drives only F_720p60, the same flag PopulateUI reads for this
                // row.
                settings.F_720p60 = chb720pCustom.Checked;
                this.sDeviceCV2.FormatSettings.CustomSettings.L = settings;
                this.sDeviceCV2.FormatSettings.CustomSettings.T = this.sDeviceCV2.FormatSettings.CustomSettings.L;
                this.sDeviceCV2.iAspect.Put(this.sDeviceCV2);
            }
        }
        private void chb1080iCustom_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.sDeviceCV2 != null)
            {
                PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.FormatsInfo settings = this.sDeviceCV2.FormatSettings.CustomSettings.T;
                // The 1080i checkbox drives only F_1080i30, matching the flag PopulateUI reads and
                // the _supported flag it uses for Enabled.
                settings.F_1080i30 = chb1080iCustom.Checked;
                this.sDeviceCV2.FormatSettings.CustomSettings.L = settings;
                this.sDeviceCV2.FormatSettings.CustomSettings.T = this.sDeviceCV2.FormatSettings.CustomSettings.L;
                this.sDeviceCV2.iAspect.Put(this.sDeviceCV2);
            }
        }
        private void chb16by9Custom_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.sDeviceCV2 != null)
            {
                PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared.FormatsInfo settings = this.sDeviceCV2.FormatSettings.CustomSettings.T;
                // Like 540p, this row is hidden, and PopulateUI never enables its checkbox, so
                // only a Checked change made in code while the handlers are attached would run
                // this.
                settings.F_16by9 = chb16by9Custom.Checked;
                this.sDeviceCV2.FormatSettings.CustomSettings.L = settings;
                this.sDeviceCV2.FormatSettings.CustomSettings.T = this.sDeviceCV2.FormatSettings.CustomSettings.L;
                this.sDeviceCV2.iAspect.Put(this.sDeviceCV2);
            }
        }

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DFormatsSelectControl));
            this.chb16by9Custom = new System.Windows.Forms.CheckBox();
            this.chb1080iCustom = new System.Windows.Forms.CheckBox();
            this.chb720pCustom = new System.Windows.Forms.CheckBox();
            this.chb540pCustom = new System.Windows.Forms.CheckBox();
            this.chb480pCustom = new System.Windows.Forms.CheckBox();
            this.chb480iCustom = new System.Windows.Forms.CheckBox();
            this.lbl16by9 = new System.Windows.Forms.Label();
            this.lbl1080i = new System.Windows.Forms.Label();
            this.lbl720p = new System.Windows.Forms.Label();
            this.lbl540p = new System.Windows.Forms.Label();
            this.lbl480p = new System.Windows.Forms.Label();
            this.lbl480i = new System.Windows.Forms.Label();
            this.lblDongleSetting = new System.Windows.Forms.Label();

            this.SuspendLayout();
            // 
            // chb16by9Custom
            // 
            this.chb16by9Custom.Enabled = false;
            this.chb16by9Custom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chb16by9Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chb16by9Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chb16by9Custom.Location = ((System.Drawing.Point)(resources.GetObject("chb16by9Custom.Location")));
            this.chb16by9Custom.Name = "chb16by9Custom";
            this.chb16by9Custom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb16by9Custom.RightToLeft")));
            this.chb16by9Custom.Size = ((System.Drawing.Size)(resources.GetObject("chb16by9Custom.Size")));
            this.chb16by9Custom.TabIndex = 102;
            this.chb16by9Custom.TabStop = false;
            this.chb16by9Custom.Text = resources.GetString("chb16by9Custom.Text");
            this.chb16by9Custom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb16by9Custom.TextAlign")));
            // 
            // chb1080iCustom
            // 
            this.chb1080iCustom.Enabled = false;
            this.chb1080iCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chb1080iCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chb1080iCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chb1080iCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb1080iCustom.Location")));
            this.chb1080iCustom.Name = "chb1080iCustom";
            this.chb1080iCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb1080iCustom.RightToLeft")));
            this.chb1080iCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb1080iCustom.Size")));
            this.chb1080iCustom.TabIndex = 101;
            this.chb1080iCustom.TabStop = false;
            this.chb1080iCustom.Text = resources.GetString("chb1080iCustom.Text");
            this.chb1080iCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb1080iCustom.TextAlign")));
            // 
            // chb720pCustom
            // 
            this.chb720pCustom.Enabled = false;
            this.chb720pCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chb720pCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chb720pCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chb720pCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb720pCustom.Location")));
            this.chb720pCustom.Name = "chb720pCustom";
            this.chb720pCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb720pCustom.RightToLeft")));
            this.chb720pCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb720pCustom.Size")));
            this.chb720pCustom.TabIndex = 100;
            this.chb720pCustom.TabStop = false;
            this.chb720pCustom.Text = resources.GetString("chb720pCustom.Text");
            this.chb720pCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb720pCustom.TextAlign")));
            // 
            // chb540pCustom
            // 
            this.chb540pCustom.Enabled = false;
            this.chb540pCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chb540pCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chb540pCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chb540pCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb540pCustom.Location")));
            this.chb540pCustom.Name = "chb540pCustom";
            this.chb540pCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb540pCustom.RightToLeft")));
            this.chb540pCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb540pCustom.Size")));
            this.chb540pCustom.TabIndex = 99;
            this.chb540pCustom.TabStop = false;
            this.chb540pCustom.Text = resources.GetString("chb540pCustom.Text");
            this.chb540pCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb540pCustom.TextAlign")));
            this.chb540pCustom.Visible = false;
            // 
            // chb480pCustom
            // 
            this.chb480pCustom.Enabled = false;
            this.chb480pCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chb480pCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chb480pCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chb480pCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb480pCustom.Location")));
            this.chb480pCustom.Name = "chb480pCustom";
            this.chb480pCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb480pCustom.RightToLeft")));
            this.chb480pCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb480pCustom.Size")));
            this.chb480pCustom.TabIndex = 98;
            this.chb480pCustom.TabStop = false;
            this.chb480pCustom.Text = resources.GetString("chb480pCustom.Text");
            this.chb480pCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb480pCustom.TextAlign")));
            // 
            // chb480iCustom
            // 
            this.chb480iCustom.Enabled = false;
            this.chb480iCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chb480iCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chb480iCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chb480iCustom.Location = ((System.Drawing.Point)(resources.GetObject("chb480iCustom.Location")));
            this.chb480iCustom.Name = "chb480iCustom";
            this.chb480iCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chb480iCustom.RightToLeft")));
            this.chb480iCustom.Size = ((System.Drawing.Size)(resources.GetObject("chb480iCustom.Size")));
            this.chb480iCustom.TabIndex = 97;
            this.chb480iCustom.TabStop = false;
            this.chb480iCustom.Text = resources.GetString("chb480iCustom.Text");
            this.chb480iCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chb480iCustom.TextAlign")));
            // 
            // lbl16by9
            // 
            this.lbl16by9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl16by9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.lbl1080i.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl1080i.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.lbl720p.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl720p.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.lbl540p.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl540p.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.lbl480p.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl480p.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.lbl480i.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl480i.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl480i.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl480i.Location = ((System.Drawing.Point)(resources.GetObject("lbl480i.Location")));
            this.lbl480i.Name = "lbl480i";
            this.lbl480i.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl480i.RightToLeft")));
            this.lbl480i.Size = ((System.Drawing.Size)(resources.GetObject("lbl480i.Size")));
            this.lbl480i.TabIndex = 115;
            this.lbl480i.Text = resources.GetString("lbl480i.Text");
            this.lbl480i.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl480i.TextAlign")));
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
            this.lblDongleSetting.TabIndex = 127;
            this.lblDongleSetting.Text = resources.GetString("lblDongleSetting.Text");
            this.lblDongleSetting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDongleSetting.TextAlign")));

            // 
            // DFormats2SelectControl
            // 
            this.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.Controls.Add(this.lblDongleSetting);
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
            this.Enabled = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "DFormatsSelectControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }
        #endregion
    }
}
