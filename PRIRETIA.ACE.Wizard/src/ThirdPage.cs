/*
 * Shows a wizard page where the user picks one of three display modes: extended, clone, or one
 * large stretched desktop. Each mode appears only if the adapter the wizard points to supports it.
 * The constructor fills each mode's picture from an image list and, when this page opens first
 * after an MMVideo launch, resets the mode and detects displays. OnSetActive rebuilds visibility
 * and the checked button from the adapter flags and the stored mode. While it does, it raises the
 * wizard's bPagesOnSet flag so the CheckedChanged handler ignores those changes. The handler
 * stores the user's pick in DisplayModeSelected and enables Next only once a mode is chosen.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using PRIRETIA.ACE.Wizard.Foundation;

using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;

using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;

namespace PRIRETIA.ACE.Wizard
{
    /// <summary>
    /// The header controls set up in InitializeComponent (m_titleLabel, m_headerPanel and the rest)
    /// come from InteriorWizardPage.
    /// </summary>
    public class ThirdPage : InteriorWizardPage
    {
        /// <summary>
        /// Ctor
        /// </summary>
        /// <date>7/9/2007</date>
        public ThirdPage(DM_Wizard dm_Wizard)
        {
            try
            {
                InitializeComponent();

                this.dm_Wizard = dm_Wizard;

                if (null != dm_Wizard.skinFactory)
                {
                    // Skinning is optional; with no skin factory the picture box is still filled
                    // on the next line.
                    dm_Wizard.skinFactory.PassPictureBoxForSkinning(this.pbExtend);
                }
                // The image list order is fixed by these indices: 1 for extend, 0 for clone, 2 for
                // large desktop. The cast assumes each entry is a Bitmap, and its yellow pixels
                // are made transparent.
                this.pbExtend.Image = this.ilMode.Images[1];
                ((Bitmap)this.pbExtend.Image).MakeTransparent(Color.Yellow);

                if (null != dm_Wizard.skinFactory)
                {
                    dm_Wizard.skinFactory.PassPictureBoxForSkinning(this.pbClone);
                }
                this.pbClone.Image = this.ilMode.Images[0];
                ((Bitmap)this.pbClone.Image).MakeTransparent(Color.Yellow);

                if (null != dm_Wizard.skinFactory)
                {
                    dm_Wizard.skinFactory.PassPictureBoxForSkinning(this.pbLargeDesktop);
                }
                this.pbLargeDesktop.Image = this.ilMode.Images[2];
                ((Bitmap)this.pbLargeDesktop.Image).MakeTransparent(Color.Yellow);

                // If launched from MMVideo on this page, we still want to detect the monitors as the DM Page is not shown
                if ((DM_Wizard.WizardLaunchFrom.MMVideo == dm_Wizard.LaunchedFrom)
                &&  (dm_Wizard.FirstLoadPage == this.Name))
                {
                    // With the mode reset to UNKNOWN, OnSetActive later leaves every button
                    // unchecked and Next off until the user chooses.
                    dm_Wizard.DisplayModeSelected = MANNERISM.UNKNOWN;
                    dm_Wizard.GetConnectedDisplay();
                }

            }
            catch (System.Exception exception)
            {
                // A failure here is reported, not thrown, so the page still exists but some
                // pictures may be left unset.
                Services.Exception(exception);
            }
        }
 
        /// <date>7/9/2007</date>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // This also disposes ilMode, which InitializeComponent created inside this
                    // container.
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <date>7/9/2007</date>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ThirdPage));
            this.label1 = new System.Windows.Forms.Label();
            this.lbExpExtend = new System.Windows.Forms.Label();
            this.rbExtend = new System.Windows.Forms.RadioButton();
            this.rbClone = new System.Windows.Forms.RadioButton();
            this.lbExpClone = new System.Windows.Forms.Label();
            this.rbLargeDesktop = new System.Windows.Forms.RadioButton();
            this.lbExpLargeDesktop = new System.Windows.Forms.Label();
            this.pbExtend = new System.Windows.Forms.PictureBox();
            this.pbClone = new System.Windows.Forms.PictureBox();
            this.pbLargeDesktop = new System.Windows.Forms.PictureBox();
            this.ilMode = new System.Windows.Forms.ImageList(this.components);
            this.lbExpLargeDesktopVideo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_titleLabel.Name = "m_titleLabel";
            this.m_titleLabel.Text = resources.GetString("m_titleLabel.Text");
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_subtitleLabel.Name = "m_subtitleLabel";
            this.m_subtitleLabel.Text = resources.GetString("m_subtitleLabel.Text");
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Name = "m_headerPanel";
            // 
            // m_headerPicture
            // 
            this.m_headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_headerPicture.Image")));
            this.m_headerPicture.Name = "m_headerPicture";
            // 
            // m_headerSeparator
            // 
            this.m_headerSeparator.Name = "m_headerSeparator";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // lbExpExtend
            // 
            this.lbExpExtend.AccessibleDescription = resources.GetString("lbExpExtend.AccessibleDescription");
            this.lbExpExtend.AccessibleName = resources.GetString("lbExpExtend.AccessibleName");
            this.lbExpExtend.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbExpExtend.Anchor")));
            this.lbExpExtend.AutoSize = ((bool)(resources.GetObject("lbExpExtend.AutoSize")));
            this.lbExpExtend.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbExpExtend.Dock")));
            this.lbExpExtend.Enabled = ((bool)(resources.GetObject("lbExpExtend.Enabled")));
            this.lbExpExtend.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbExpExtend.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExpExtend.Image = ((System.Drawing.Image)(resources.GetObject("lbExpExtend.Image")));
            this.lbExpExtend.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExpExtend.ImageAlign")));
            this.lbExpExtend.ImageIndex = ((int)(resources.GetObject("lbExpExtend.ImageIndex")));
            this.lbExpExtend.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbExpExtend.ImeMode")));
            this.lbExpExtend.Location = ((System.Drawing.Point)(resources.GetObject("lbExpExtend.Location")));
            this.lbExpExtend.Name = "lbExpExtend";
            this.lbExpExtend.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbExpExtend.RightToLeft")));
            this.lbExpExtend.Size = ((System.Drawing.Size)(resources.GetObject("lbExpExtend.Size")));
            this.lbExpExtend.TabIndex = ((int)(resources.GetObject("lbExpExtend.TabIndex")));
            this.lbExpExtend.Text = resources.GetString("lbExpExtend.Text");
            this.lbExpExtend.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExpExtend.TextAlign")));
            this.lbExpExtend.Visible = ((bool)(resources.GetObject("lbExpExtend.Visible")));
            // 
            // rbExtend
            // 
            this.rbExtend.AccessibleDescription = resources.GetString("rbExtend.AccessibleDescription");
            this.rbExtend.AccessibleName = resources.GetString("rbExtend.AccessibleName");
            this.rbExtend.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbExtend.Anchor")));
            this.rbExtend.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbExtend.Appearance")));
            this.rbExtend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbExtend.BackgroundImage")));
            this.rbExtend.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExtend.CheckAlign")));
            this.rbExtend.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbExtend.Dock")));
            this.rbExtend.Enabled = ((bool)(resources.GetObject("rbExtend.Enabled")));
            this.rbExtend.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbExtend.FlatStyle")));
            this.rbExtend.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbExtend.Image = ((System.Drawing.Image)(resources.GetObject("rbExtend.Image")));
            this.rbExtend.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExtend.ImageAlign")));
            this.rbExtend.ImageIndex = ((int)(resources.GetObject("rbExtend.ImageIndex")));
            this.rbExtend.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbExtend.ImeMode")));
            this.rbExtend.Location = ((System.Drawing.Point)(resources.GetObject("rbExtend.Location")));
            this.rbExtend.Name = "rbExtend";
            this.rbExtend.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbExtend.RightToLeft")));
            this.rbExtend.Size = ((System.Drawing.Size)(resources.GetObject("rbExtend.Size")));
            this.rbExtend.TabIndex = ((int)(resources.GetObject("rbExtend.TabIndex")));
            this.rbExtend.Text = resources.GetString("rbExtend.Text");
            this.rbExtend.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExtend.TextAlign")));
            this.rbExtend.Visible = ((bool)(resources.GetObject("rbExtend.Visible")));
            this.rbExtend.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbClone
            // 
            this.rbClone.AccessibleDescription = resources.GetString("rbClone.AccessibleDescription");
            this.rbClone.AccessibleName = resources.GetString("rbClone.AccessibleName");
            this.rbClone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbClone.Anchor")));
            this.rbClone.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbClone.Appearance")));
            this.rbClone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbClone.BackgroundImage")));
            this.rbClone.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbClone.CheckAlign")));
            this.rbClone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbClone.Dock")));
            this.rbClone.Enabled = ((bool)(resources.GetObject("rbClone.Enabled")));
            this.rbClone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbClone.FlatStyle")));
            this.rbClone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbClone.Image = ((System.Drawing.Image)(resources.GetObject("rbClone.Image")));
            this.rbClone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbClone.ImageAlign")));
            this.rbClone.ImageIndex = ((int)(resources.GetObject("rbClone.ImageIndex")));
            this.rbClone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbClone.ImeMode")));
            this.rbClone.Location = ((System.Drawing.Point)(resources.GetObject("rbClone.Location")));
            this.rbClone.Name = "rbClone";
            this.rbClone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbClone.RightToLeft")));
            this.rbClone.Size = ((System.Drawing.Size)(resources.GetObject("rbClone.Size")));
            this.rbClone.TabIndex = ((int)(resources.GetObject("rbClone.TabIndex")));
            this.rbClone.Text = resources.GetString("rbClone.Text");
            this.rbClone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbClone.TextAlign")));
            this.rbClone.Visible = ((bool)(resources.GetObject("rbClone.Visible")));
            this.rbClone.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lbExpClone
            // 
            this.lbExpClone.AccessibleDescription = resources.GetString("lbExpClone.AccessibleDescription");
            this.lbExpClone.AccessibleName = resources.GetString("lbExpClone.AccessibleName");
            this.lbExpClone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbExpClone.Anchor")));
            this.lbExpClone.AutoSize = ((bool)(resources.GetObject("lbExpClone.AutoSize")));
            this.lbExpClone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbExpClone.Dock")));
            this.lbExpClone.Enabled = ((bool)(resources.GetObject("lbExpClone.Enabled")));
            this.lbExpClone.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbExpClone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExpClone.Image = ((System.Drawing.Image)(resources.GetObject("lbExpClone.Image")));
            this.lbExpClone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExpClone.ImageAlign")));
            this.lbExpClone.ImageIndex = ((int)(resources.GetObject("lbExpClone.ImageIndex")));
            this.lbExpClone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbExpClone.ImeMode")));
            this.lbExpClone.Location = ((System.Drawing.Point)(resources.GetObject("lbExpClone.Location")));
            this.lbExpClone.Name = "lbExpClone";
            this.lbExpClone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbExpClone.RightToLeft")));
            this.lbExpClone.Size = ((System.Drawing.Size)(resources.GetObject("lbExpClone.Size")));
            this.lbExpClone.TabIndex = ((int)(resources.GetObject("lbExpClone.TabIndex")));
            this.lbExpClone.Text = resources.GetString("lbExpClone.Text");
            this.lbExpClone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExpClone.TextAlign")));
            this.lbExpClone.Visible = ((bool)(resources.GetObject("lbExpClone.Visible")));
            // 
            // rbLargeDesktop
            // 
            this.rbLargeDesktop.AccessibleDescription = resources.GetString("rbLargeDesktop.AccessibleDescription");
            this.rbLargeDesktop.AccessibleName = resources.GetString("rbLargeDesktop.AccessibleName");
            this.rbLargeDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbLargeDesktop.Anchor")));
            this.rbLargeDesktop.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbLargeDesktop.Appearance")));
            this.rbLargeDesktop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbLargeDesktop.BackgroundImage")));
            this.rbLargeDesktop.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbLargeDesktop.CheckAlign")));
            this.rbLargeDesktop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbLargeDesktop.Dock")));
            this.rbLargeDesktop.Enabled = ((bool)(resources.GetObject("rbLargeDesktop.Enabled")));
            this.rbLargeDesktop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbLargeDesktop.FlatStyle")));
            this.rbLargeDesktop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLargeDesktop.Image = ((System.Drawing.Image)(resources.GetObject("rbLargeDesktop.Image")));
            this.rbLargeDesktop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbLargeDesktop.ImageAlign")));
            this.rbLargeDesktop.ImageIndex = ((int)(resources.GetObject("rbLargeDesktop.ImageIndex")));
            this.rbLargeDesktop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbLargeDesktop.ImeMode")));
            this.rbLargeDesktop.Location = ((System.Drawing.Point)(resources.GetObject("rbLargeDesktop.Location")));
            this.rbLargeDesktop.Name = "rbLargeDesktop";
            this.rbLargeDesktop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbLargeDesktop.RightToLeft")));
            this.rbLargeDesktop.Size = ((System.Drawing.Size)(resources.GetObject("rbLargeDesktop.Size")));
            this.rbLargeDesktop.TabIndex = ((int)(resources.GetObject("rbLargeDesktop.TabIndex")));
            this.rbLargeDesktop.Text = resources.GetString("rbLargeDesktop.Text");
            this.rbLargeDesktop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbLargeDesktop.TextAlign")));
            this.rbLargeDesktop.Visible = ((bool)(resources.GetObject("rbLargeDesktop.Visible")));
            this.rbLargeDesktop.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lbExpLargeDesktop
            // 
            this.lbExpLargeDesktop.AccessibleDescription = resources.GetString("lbExpLargeDesktop.AccessibleDescription");
            this.lbExpLargeDesktop.AccessibleName = resources.GetString("lbExpLargeDesktop.AccessibleName");
            this.lbExpLargeDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbExpLargeDesktop.Anchor")));
            this.lbExpLargeDesktop.AutoSize = ((bool)(resources.GetObject("lbExpLargeDesktop.AutoSize")));
            this.lbExpLargeDesktop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbExpLargeDesktop.Dock")));
            this.lbExpLargeDesktop.Enabled = ((bool)(resources.GetObject("lbExpLargeDesktop.Enabled")));
            this.lbExpLargeDesktop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbExpLargeDesktop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExpLargeDesktop.Image = ((System.Drawing.Image)(resources.GetObject("lbExpLargeDesktop.Image")));
            this.lbExpLargeDesktop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExpLargeDesktop.ImageAlign")));
            this.lbExpLargeDesktop.ImageIndex = ((int)(resources.GetObject("lbExpLargeDesktop.ImageIndex")));
            this.lbExpLargeDesktop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbExpLargeDesktop.ImeMode")));
            this.lbExpLargeDesktop.Location = ((System.Drawing.Point)(resources.GetObject("lbExpLargeDesktop.Location")));
            this.lbExpLargeDesktop.Name = "lbExpLargeDesktop";
            this.lbExpLargeDesktop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbExpLargeDesktop.RightToLeft")));
            this.lbExpLargeDesktop.Size = ((System.Drawing.Size)(resources.GetObject("lbExpLargeDesktop.Size")));
            this.lbExpLargeDesktop.TabIndex = ((int)(resources.GetObject("lbExpLargeDesktop.TabIndex")));
            this.lbExpLargeDesktop.Text = resources.GetString("lbExpLargeDesktop.Text");
            this.lbExpLargeDesktop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExpLargeDesktop.TextAlign")));
            this.lbExpLargeDesktop.Visible = ((bool)(resources.GetObject("lbExpLargeDesktop.Visible")));
            // 
            // pbExtend
            // 
            this.pbExtend.AccessibleDescription = resources.GetString("pbExtend.AccessibleDescription");
            this.pbExtend.AccessibleName = resources.GetString("pbExtend.AccessibleName");
            this.pbExtend.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbExtend.Anchor")));
            this.pbExtend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbExtend.BackgroundImage")));
            this.pbExtend.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbExtend.Dock")));
            this.pbExtend.Enabled = ((bool)(resources.GetObject("pbExtend.Enabled")));
            this.pbExtend.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbExtend.Image = ((System.Drawing.Image)(resources.GetObject("pbExtend.Image")));
            this.pbExtend.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbExtend.ImeMode")));
            this.pbExtend.Location = ((System.Drawing.Point)(resources.GetObject("pbExtend.Location")));
            this.pbExtend.Name = "pbExtend";
            this.pbExtend.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbExtend.RightToLeft")));
            this.pbExtend.Size = ((System.Drawing.Size)(resources.GetObject("pbExtend.Size")));
            this.pbExtend.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbExtend.SizeMode")));
            this.pbExtend.TabIndex = ((int)(resources.GetObject("pbExtend.TabIndex")));
            this.pbExtend.TabStop = false;
            this.pbExtend.Text = resources.GetString("pbExtend.Text");
            this.pbExtend.Visible = ((bool)(resources.GetObject("pbExtend.Visible")));
            // 
            // pbClone
            // 
            this.pbClone.AccessibleDescription = resources.GetString("pbClone.AccessibleDescription");
            this.pbClone.AccessibleName = resources.GetString("pbClone.AccessibleName");
            this.pbClone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbClone.Anchor")));
            this.pbClone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbClone.BackgroundImage")));
            this.pbClone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbClone.Dock")));
            this.pbClone.Enabled = ((bool)(resources.GetObject("pbClone.Enabled")));
            this.pbClone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbClone.Image = ((System.Drawing.Image)(resources.GetObject("pbClone.Image")));
            this.pbClone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbClone.ImeMode")));
            this.pbClone.Location = ((System.Drawing.Point)(resources.GetObject("pbClone.Location")));
            this.pbClone.Name = "pbClone";
            this.pbClone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbClone.RightToLeft")));
            this.pbClone.Size = ((System.Drawing.Size)(resources.GetObject("pbClone.Size")));
            this.pbClone.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbClone.SizeMode")));
            this.pbClone.TabIndex = ((int)(resources.GetObject("pbClone.TabIndex")));
            this.pbClone.TabStop = false;
            this.pbClone.Text = resources.GetString("pbClone.Text");
            this.pbClone.Visible = ((bool)(resources.GetObject("pbClone.Visible")));
            // 
            // pbLargeDesktop
            // 
            this.pbLargeDesktop.AccessibleDescription = resources.GetString("pbLargeDesktop.AccessibleDescription");
            this.pbLargeDesktop.AccessibleName = resources.GetString("pbLargeDesktop.AccessibleName");
            this.pbLargeDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbLargeDesktop.Anchor")));
            this.pbLargeDesktop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLargeDesktop.BackgroundImage")));
            this.pbLargeDesktop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbLargeDesktop.Dock")));
            this.pbLargeDesktop.Enabled = ((bool)(resources.GetObject("pbLargeDesktop.Enabled")));
            this.pbLargeDesktop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbLargeDesktop.Image = ((System.Drawing.Image)(resources.GetObject("pbLargeDesktop.Image")));
            this.pbLargeDesktop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbLargeDesktop.ImeMode")));
            this.pbLargeDesktop.Location = ((System.Drawing.Point)(resources.GetObject("pbLargeDesktop.Location")));
            this.pbLargeDesktop.Name = "pbLargeDesktop";
            this.pbLargeDesktop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbLargeDesktop.RightToLeft")));
            this.pbLargeDesktop.Size = ((System.Drawing.Size)(resources.GetObject("pbLargeDesktop.Size")));
            this.pbLargeDesktop.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbLargeDesktop.SizeMode")));
            this.pbLargeDesktop.TabIndex = ((int)(resources.GetObject("pbLargeDesktop.TabIndex")));
            this.pbLargeDesktop.TabStop = false;
            this.pbLargeDesktop.Text = resources.GetString("pbLargeDesktop.Text");
            this.pbLargeDesktop.Visible = ((bool)(resources.GetObject("pbLargeDesktop.Visible")));
            // 
            // ilMode
            // 
            this.ilMode.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilMode.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilMode.ImageSize")));
            this.ilMode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMode.ImageStream")));
            this.ilMode.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lbExpLargeDesktopVideo
            // 
            this.lbExpLargeDesktopVideo.AccessibleDescription = resources.GetString("lbExpLargeDesktopVideo.AccessibleDescription");
            this.lbExpLargeDesktopVideo.AccessibleName = resources.GetString("lbExpLargeDesktopVideo.AccessibleName");
            this.lbExpLargeDesktopVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbExpLargeDesktopVideo.Anchor")));
            this.lbExpLargeDesktopVideo.AutoSize = ((bool)(resources.GetObject("lbExpLargeDesktopVideo.AutoSize")));
            this.lbExpLargeDesktopVideo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbExpLargeDesktopVideo.Dock")));
            this.lbExpLargeDesktopVideo.Enabled = ((bool)(resources.GetObject("lbExpLargeDesktopVideo.Enabled")));
            this.lbExpLargeDesktopVideo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbExpLargeDesktopVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExpLargeDesktopVideo.Image = ((System.Drawing.Image)(resources.GetObject("lbExpLargeDesktopVideo.Image")));
            this.lbExpLargeDesktopVideo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExpLargeDesktopVideo.ImageAlign")));
            this.lbExpLargeDesktopVideo.ImageIndex = ((int)(resources.GetObject("lbExpLargeDesktopVideo.ImageIndex")));
            this.lbExpLargeDesktopVideo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbExpLargeDesktopVideo.ImeMode")));
            this.lbExpLargeDesktopVideo.Location = ((System.Drawing.Point)(resources.GetObject("lbExpLargeDesktopVideo.Location")));
            this.lbExpLargeDesktopVideo.Name = "lbExpLargeDesktopVideo";
            this.lbExpLargeDesktopVideo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbExpLargeDesktopVideo.RightToLeft")));
            this.lbExpLargeDesktopVideo.Size = ((System.Drawing.Size)(resources.GetObject("lbExpLargeDesktopVideo.Size")));
            this.lbExpLargeDesktopVideo.TabIndex = ((int)(resources.GetObject("lbExpLargeDesktopVideo.TabIndex")));
            this.lbExpLargeDesktopVideo.Text = resources.GetString("lbExpLargeDesktopVideo.Text");
            this.lbExpLargeDesktopVideo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExpLargeDesktopVideo.TextAlign")));
            this.lbExpLargeDesktopVideo.Visible = ((bool)(resources.GetObject("lbExpLargeDesktopVideo.Visible")));
            // 
            // ThirdPage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lbExpLargeDesktopVideo);
            this.Controls.Add(this.pbLargeDesktop);
            this.Controls.Add(this.pbClone);
            this.Controls.Add(this.pbExtend);
            this.Controls.Add(this.rbLargeDesktop);
            this.Controls.Add(this.lbExpLargeDesktop);
            this.Controls.Add(this.rbClone);
            this.Controls.Add(this.lbExpClone);
            this.Controls.Add(this.rbExtend);
            this.Controls.Add(this.lbExpExtend);
            this.Controls.Add(this.label1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ThirdPage";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lbExpExtend, 0);
            this.Controls.SetChildIndex(this.rbExtend, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.lbExpClone, 0);
            this.Controls.SetChildIndex(this.rbClone, 0);
            this.Controls.SetChildIndex(this.lbExpLargeDesktop, 0);
            this.Controls.SetChildIndex(this.rbLargeDesktop, 0);
            this.Controls.SetChildIndex(this.pbExtend, 0);
            this.Controls.SetChildIndex(this.pbClone, 0);
            this.Controls.SetChildIndex(this.pbLargeDesktop, 0);
            this.Controls.SetChildIndex(this.lbExpLargeDesktopVideo, 0);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Allows us to initialize the controls for this Wizard Page
        /// </summary>
        /// <date>7/9/2007</date>
        protected internal override bool OnSetActive()
        {
            if (!base.OnSetActive())
            {
                return false;
            }

            // Clearing and setting Checked below fires radioButton_CheckedChanged. Without this
            // flag, clearing rbExtend would overwrite the stored mode with UNKNOWN before the
            // switch could read it.
            this.dm_Wizard.bPagesOnSet = true;

            // The supported modes come from the first adapter at index
            // firstPRIRETIASpecificAdapter. The cast gives null when that entry is not an
            // SGraphicsAdapter.
            SGraphicsAdapter selectedAdapter = dm_Wizard.adapterList[dm_Wizard.firstPRIRETIASpecificAdapter] as SGraphicsAdapter;

            // These three flags decide which mode rows are shown at all.
            bool bExtended = selectedAdapter.displaysManagerExtendedSupported;
            bool bClone = selectedAdapter.displaysManagerCloneSupported;
            bool bStretched = selectedAdapter.displaysManagerStretchSupported;

            // Those special features does *not* function in this mode.
            bool bVideo = DM_Wizard.Views.FullScreenVideo == this.dm_Wizard.ViewSelected;

            // Clear the selection(s)
            this.rbExtend.Checked = false;
            this.rbClone.Checked = false;
            this.rbLargeDesktop.Checked = false;

            // Adjust visibility
            this.pbExtend.Visible           = bExtended;
            this.rbExtend.Visible           = bExtended;
            this.lbExpExtend.Visible        = bExtended;

            this.pbClone.Visible            = bClone;
            this.rbClone.Visible            = bClone;
            this.lbExpClone.Visible         = bClone;

            this.pbLargeDesktop.Visible     = bStretched;
            this.rbLargeDesktop.Visible     = bStretched;
            this.pbLargeDesktop.Enabled     = !bVideo && bStretched;
            this.rbLargeDesktop.Enabled     = !bVideo && bStretched;
            this.lbExpLargeDesktop.Visible  = bStretched;

            this.lbExpLargeDesktopVideo.Visible = bVideo && bStretched;

            // Make the appropriate selection based on last time the wizard ran
            switch (this.dm_Wizard.DisplayModeSelected)
            {
                // A stored mode is restored only if it is still offered. For example, a stored
                // CLONE on an adapter whose clone flag is false falls through to default.
                case MANNERISM.EXTENDED when bExtended:
                    this.rbExtend.Checked = true;
                    break;
                case MANNERISM.CLONE when bClone:
                    this.rbClone.Checked = true;
                    break;
                case MANNERISM.STRETCHED when bStretched && !bVideo:
                    this.rbLargeDesktop.Checked = true;
                    break;
                default:
                    // Any value other than the three handled modes, or one whose button can't be
                    // picked here, is treated as no choice, so the Next button below stays off
                    // until the user picks a mode.
                    this.dm_Wizard.DisplayModeSelected = MANNERISM.UNKNOWN;
                    break;
            }

            // These are the same button rules the CheckedChanged handler applies, so Next is on
            // only when a mode is chosen.
            if (this.dm_Wizard.DisplayModeSelected == MANNERISM.UNKNOWN)
            {
                Wizard.SetWizardButtons(WizardButton.Back);
            }
            else
            {
                Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
            }

            // From here on, clicks by the user reach the handler and are recorded.
            this.dm_Wizard.bPagesOnSet = false;

            return (true);
        }

                         
        /// <summary>
        ///  A RadioButton has been checked
        /// </summary>
        /// <date>5/10/2007</date>
        private void radioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Ignores the changes that OnSetActive makes itself.
            if (this.dm_Wizard.bPagesOnSet)
            {
                return;
            }

            // Retain the choice, so DM_Wrapper - Setdm can lock onto it.
            if (this.rbExtend.Checked)
            {
                // One click can fire this handler for both the newly checked and the unchecked
                // button. Reading all three states each time gives the same result whichever event
                // comes last.
                this.dm_Wizard.DisplayModeSelected = MANNERISM.EXTENDED;   
            }
            else if (this.rbClone.Checked)
            {
                this.dm_Wizard.DisplayModeSelected = MANNERISM.CLONE;
            }
            else if (this.rbLargeDesktop.Checked)
            {
                this.dm_Wizard.DisplayModeSelected = MANNERISM.STRETCHED;
            }
            else
            {
                // This branch is reached when no button is checked, as right after OnSetActive
                // clears them all.
                this.dm_Wizard.DisplayModeSelected = MANNERISM.UNKNOWN;
            }

            // Show the user what he can do with the var he select
            if (this.dm_Wizard.DisplayModeSelected == MANNERISM.UNKNOWN)
            {
                Wizard.SetWizardButtons(WizardButton.Back);
            }
            else
            {
                Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
            }
        }


		#region m E M B E R S
		/// <summary>
		/// Each mode has a radio button, an explanation label and a picture box; label1 and
		/// lbExpLargeDesktopVideo are shared text.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbExpExtend			;
        private System.Windows.Forms.RadioButton rbExtend		;
        private System.Windows.Forms.RadioButton rbClone		;
        private System.Windows.Forms.Label lbExpClone			;
        private System.Windows.Forms.RadioButton rbLargeDesktop	;
        private System.Windows.Forms.Label lbExpLargeDesktop	;
        private System.Windows.Forms.PictureBox pbExtend		;
        private System.Windows.Forms.PictureBox pbClone			;
        private System.Windows.Forms.PictureBox pbLargeDesktop	;
        private System.Windows.Forms.ImageList ilMode			;

		private System.Windows.Forms.Label		lbExpLargeDesktopVideo;
		/// <summary>
		/// This container is created in InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the state this page shares with the wizard: the adapter list and index, the
        /// selected mode and view, the launch source, and the bPagesOnSet guard.
        /// </summary>
        private DM_Wizard dm_Wizard;

		#endregion m E M B E R S
	}
}
