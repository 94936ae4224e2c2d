/*
 * A wizard page for choosing a device's output format. The constructor stacks four
 * format-selection controls in panelFormat, all hidden. Each time the page becomes active,
 * ArrangeUI shows just one of them, chosen by the connection's DongleType, and adjusts the radio
 * buttons, labels and pictures to match. The radio handler writes the custom-settings flag back
 * through iAspect.Put. SetAvailableButtons enables Next only when the current selection is
 * acceptable. The bArrangeUI flag stops the radio handler from acting while ArrangeUI sets Checked
 * from code.
 */
namespace PRIRETIA.ACE.Wizard
{
    using System;
    using PRIRETIA.ACE.LOG.Foundation;
    using PRIRETIA.ACE.Wizard.Foundation;
    using PRIRETIA.ACE.CLI.Foundation;
    using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;

    #region Class CV2FormatPage
	public class CV2FormatPage : InteriorWizardPage
	{
		#region Control Variables
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rbDongleSetting;
		private System.Windows.Forms.RadioButton rbCustomSetting;
		private System.Windows.Forms.ImageList ilDevice;
		private System.Windows.Forms.PictureBox pbCV;
		private System.Windows.Forms.PictureBox pbContent;
		private System.Windows.Forms.ImageList ilContent;
		private System.Windows.Forms.Label lbl1DumbNA;
		private System.Windows.Forms.Label lbl2DumbNA;
		private System.Windows.Forms.Label lblTitleDumbJP;
		private System.Windows.Forms.Label lblSubtitleDumbJP;
		private System.Windows.Forms.Label lbl1DumbJP;
		private System.Windows.Forms.Label lbl2DumbJP;
		private System.Windows.Forms.Panel panelFormat;
		#endregion

		#region Member Variables
		private DM_Wizard dm_Wizard;
		private PopulateUIArgs populateUIArgs;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// True only while ArrangeUI runs. It blocks re-entry into ArrangeUI and makes
		/// radioButton_CheckedChanged return early.
		/// </summary>
		private bool bArrangeUI = false;
		/// <summary>
		/// The X position of pbCV as laid out, captured once in the constructor. Shifts are
		/// computed from it, so repeated activations never accumulate.
		/// </summary>
		private int basePos = 0;
		/// <summary>
		/// Four child controls sharing panelFormat. After ArrangeUI handles a known DongleType,
		/// exactly one of them is visible.
		/// </summary>
		private Formats2SelectControl formatsSelectControl = null;
		private DFormats2SelectControl dformatsSelectControl = null;
		private JapaneseFormats2SelectControl japaneseFormatsSelectControl = null;
		private JapaneseDFormats2SelectControl japaneseDFormatsSelectControl = null;
		#endregion

		#region Constructor/Destructor/Dispose

		/// <summary>
		/// Exceptions are logged and not rethrown, so a failure partway through still yields a page
		/// object.
		/// </summary>
		public CV2FormatPage(DM_Wizard dm_Wizard)
		{
			try
			{
				InitializeComponent();

				this.dm_Wizard = dm_Wizard;

				// Each control sits at the panel origin at the panel's full size, so all four
				// overlap and only Visible decides which one shows. This relies on
				// InitializeComponent having already sized panelFormat.
				formatsSelectControl = new Formats2SelectControl(this);
				formatsSelectControl.Location = new System.Drawing.Point(0, 0);
				formatsSelectControl.Size = new System.Drawing.Size(panelFormat.Width, panelFormat.Height);
				formatsSelectControl.Visible = false;
				this.panelFormat.Controls.Add(formatsSelectControl);

				dformatsSelectControl = new DFormats2SelectControl(this);
				dformatsSelectControl.Location = new System.Drawing.Point(0, 0);
				dformatsSelectControl.Size = new System.Drawing.Size(panelFormat.Width, panelFormat.Height);
				dformatsSelectControl.Visible = false;
				this.panelFormat.Controls.Add(dformatsSelectControl);

				japaneseFormatsSelectControl = new JapaneseFormats2SelectControl(this);
				japaneseFormatsSelectControl.Location = new System.Drawing.Point(0, 0);
				japaneseFormatsSelectControl.Size = new System.Drawing.Size(panelFormat.Width, panelFormat.Height);
				japaneseFormatsSelectControl.Visible = false;
				this.panelFormat.Controls.Add(japaneseFormatsSelectControl);

				japaneseDFormatsSelectControl = new JapaneseDFormats2SelectControl(this);
				japaneseDFormatsSelectControl.Location = new System.Drawing.Point(0, 0);
				japaneseDFormatsSelectControl.Size = new System.Drawing.Size(panelFormat.Width, panelFormat.Height);
				japaneseDFormatsSelectControl.Visible = false;
				this.panelFormat.Controls.Add(japaneseDFormatsSelectControl);

				// Read before ArrangeUI moves pbCV, so it holds the designed position.
				basePos = pbCV.Location.X;

				if( dm_Wizard.skinFactory != null )
					dm_Wizard.skinFactory.PassPictureBoxForSkinning(this.pbCV);
				// Yellow pixels in the assigned bitmap become transparent after the picture box
				// has been passed to the skin factory.
				pbCV.Image = ilDevice.Images[0];
				((System.Drawing.Bitmap)pbCV.Image).MakeTransparent(System.Drawing.Color.Yellow);

				if( dm_Wizard.skinFactory != null )
					dm_Wizard.skinFactory.PassPictureBoxForSkinning(this.pbContent);
				// Index 1 is used when the wizard's selected view is FullScreenVideo; otherwise
				// index 0.
				pbContent.Image = DM_Wizard.Views.FullScreenVideo == dm_Wizard.ViewSelected ? ilContent.Images[1] : ilContent.Images[0];
				((System.Drawing.Bitmap)pbContent.Image).MakeTransparent(System.Drawing.Color.Yellow);

				// This shared argument object is what ArrangeUI, the radio handler and
				// SetAvailableButtons read and modify through sDeviceCV2.
				populateUIArgs = dm_Wizard.populateUIArgs;
			}
			catch(Exception exc)
			{
				LOG.Foundation.Services.Exception( exc );
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )  if (components != null)  components.Dispose();
			base.Dispose( disposing );
		}

		#endregion

		#region Control Initialization
		/// <summary>
		/// Property values load from the resource set of CVFormatPage. The m_ header members are
		/// inherited from the base page. Each SetChildIndex(x, 0) moves x to the front, so the last
		/// control set ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CVFormatPage));
			this.label1 = new System.Windows.Forms.Label();
			this.ilDevice = new System.Windows.Forms.ImageList(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.rbDongleSetting = new System.Windows.Forms.RadioButton();
			this.rbCustomSetting = new System.Windows.Forms.RadioButton();
			this.pbCV = new System.Windows.Forms.PictureBox();
			this.pbContent = new System.Windows.Forms.PictureBox();
			this.ilContent = new System.Windows.Forms.ImageList(this.components);
			this.panelFormat = new System.Windows.Forms.Panel();
			this.lbl1DumbNA = new System.Windows.Forms.Label();
			this.lbl2DumbNA = new System.Windows.Forms.Label();
			this.lblTitleDumbJP = new System.Windows.Forms.Label();
			this.lblSubtitleDumbJP = new System.Windows.Forms.Label();
			this.lbl1DumbJP = new System.Windows.Forms.Label();
			this.lbl2DumbJP = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = ((string)(resources.GetObject("m_titleLabel.Text")));
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Text = ((string)(resources.GetObject("m_subtitleLabel.Text")));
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
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = ((string)(resources.GetObject("label1.Text")));
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// ilDevice
			// 
			this.ilDevice.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilDevice.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilDevice.ImageSize")));
			this.ilDevice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDevice.ImageStream")));
			this.ilDevice.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = ((string)(resources.GetObject("label2.AccessibleDescription")));
			this.label2.AccessibleName = ((string)(resources.GetObject("label2.AccessibleName")));
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = ((string)(resources.GetObject("label2.Text")));
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = ((string)(resources.GetObject("label3.AccessibleDescription")));
			this.label3.AccessibleName = ((string)(resources.GetObject("label3.AccessibleName")));
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = ((string)(resources.GetObject("label3.Text")));
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// rbDongleSetting
			// 
			this.rbDongleSetting.AccessibleDescription = ((string)(resources.GetObject("rbDongleSetting.AccessibleDescription")));
			this.rbDongleSetting.AccessibleName = ((string)(resources.GetObject("rbDongleSetting.AccessibleName")));
			this.rbDongleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDongleSetting.Anchor")));
			this.rbDongleSetting.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDongleSetting.Appearance")));
			this.rbDongleSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDongleSetting.BackgroundImage")));
			this.rbDongleSetting.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDongleSetting.CheckAlign")));
			this.rbDongleSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDongleSetting.Dock")));
			this.rbDongleSetting.Enabled = ((bool)(resources.GetObject("rbDongleSetting.Enabled")));
			this.rbDongleSetting.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDongleSetting.FlatStyle")));
			this.rbDongleSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rbDongleSetting.Image = ((System.Drawing.Image)(resources.GetObject("rbDongleSetting.Image")));
			this.rbDongleSetting.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDongleSetting.ImageAlign")));
			this.rbDongleSetting.ImageIndex = ((int)(resources.GetObject("rbDongleSetting.ImageIndex")));
			this.rbDongleSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDongleSetting.ImeMode")));
			this.rbDongleSetting.Location = ((System.Drawing.Point)(resources.GetObject("rbDongleSetting.Location")));
			this.rbDongleSetting.Name = "rbDongleSetting";
			this.rbDongleSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDongleSetting.RightToLeft")));
			this.rbDongleSetting.Size = ((System.Drawing.Size)(resources.GetObject("rbDongleSetting.Size")));
			this.rbDongleSetting.TabIndex = ((int)(resources.GetObject("rbDongleSetting.TabIndex")));
			this.rbDongleSetting.Text = ((string)(resources.GetObject("rbDongleSetting.Text")));
			this.rbDongleSetting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDongleSetting.TextAlign")));
			this.rbDongleSetting.Visible = ((bool)(resources.GetObject("rbDongleSetting.Visible")));
			this.rbDongleSetting.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// rbCustomSetting
			// 
			this.rbCustomSetting.AccessibleDescription = ((string)(resources.GetObject("rbCustomSetting.AccessibleDescription")));
			this.rbCustomSetting.AccessibleName = ((string)(resources.GetObject("rbCustomSetting.AccessibleName")));
			this.rbCustomSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbCustomSetting.Anchor")));
			this.rbCustomSetting.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbCustomSetting.Appearance")));
			this.rbCustomSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbCustomSetting.BackgroundImage")));
			this.rbCustomSetting.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCustomSetting.CheckAlign")));
			this.rbCustomSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbCustomSetting.Dock")));
			this.rbCustomSetting.Enabled = ((bool)(resources.GetObject("rbCustomSetting.Enabled")));
			this.rbCustomSetting.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbCustomSetting.FlatStyle")));
			this.rbCustomSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rbCustomSetting.Image = ((System.Drawing.Image)(resources.GetObject("rbCustomSetting.Image")));
			this.rbCustomSetting.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCustomSetting.ImageAlign")));
			this.rbCustomSetting.ImageIndex = ((int)(resources.GetObject("rbCustomSetting.ImageIndex")));
			this.rbCustomSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbCustomSetting.ImeMode")));
			this.rbCustomSetting.Location = ((System.Drawing.Point)(resources.GetObject("rbCustomSetting.Location")));
			this.rbCustomSetting.Name = "rbCustomSetting";
			this.rbCustomSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbCustomSetting.RightToLeft")));
			this.rbCustomSetting.Size = ((System.Drawing.Size)(resources.GetObject("rbCustomSetting.Size")));
			this.rbCustomSetting.TabIndex = ((int)(resources.GetObject("rbCustomSetting.TabIndex")));
			this.rbCustomSetting.Text = ((string)(resources.GetObject("rbCustomSetting.Text")));
			this.rbCustomSetting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCustomSetting.TextAlign")));
			this.rbCustomSetting.Visible = ((bool)(resources.GetObject("rbCustomSetting.Visible")));
			this.rbCustomSetting.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// pbCV
			// 
			this.pbCV.AccessibleDescription = ((string)(resources.GetObject("pbCV.AccessibleDescription")));
			this.pbCV.AccessibleName = ((string)(resources.GetObject("pbCV.AccessibleName")));
			this.pbCV.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbCV.Anchor")));
			this.pbCV.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbCV.BackgroundImage")));
			this.pbCV.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbCV.Dock")));
			this.pbCV.Enabled = ((bool)(resources.GetObject("pbCV.Enabled")));
			this.pbCV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.pbCV.Image = ((System.Drawing.Image)(resources.GetObject("pbCV.Image")));
			this.pbCV.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbCV.ImeMode")));
			this.pbCV.Location = ((System.Drawing.Point)(resources.GetObject("pbCV.Location")));
			this.pbCV.Name = "pbCV";
			this.pbCV.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbCV.RightToLeft")));
			this.pbCV.Size = ((System.Drawing.Size)(resources.GetObject("pbCV.Size")));
			this.pbCV.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbCV.SizeMode")));
			this.pbCV.TabIndex = ((int)(resources.GetObject("pbCV.TabIndex")));
			this.pbCV.TabStop = false;
			this.pbCV.Text = ((string)(resources.GetObject("pbCV.Text")));
			this.pbCV.Visible = ((bool)(resources.GetObject("pbCV.Visible")));
			// 
			// pbContent
			// 
			this.pbContent.AccessibleDescription = ((string)(resources.GetObject("pbContent.AccessibleDescription")));
			this.pbContent.AccessibleName = ((string)(resources.GetObject("pbContent.AccessibleName")));
			this.pbContent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbContent.Anchor")));
			this.pbContent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbContent.BackgroundImage")));
			this.pbContent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbContent.Dock")));
			this.pbContent.Enabled = ((bool)(resources.GetObject("pbContent.Enabled")));
			this.pbContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.pbContent.Image = ((System.Drawing.Image)(resources.GetObject("pbContent.Image")));
			this.pbContent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbContent.ImeMode")));
			this.pbContent.Location = ((System.Drawing.Point)(resources.GetObject("pbContent.Location")));
			this.pbContent.Name = "pbContent";
			this.pbContent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbContent.RightToLeft")));
			this.pbContent.Size = ((System.Drawing.Size)(resources.GetObject("pbContent.Size")));
			this.pbContent.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbContent.SizeMode")));
			this.pbContent.TabIndex = ((int)(resources.GetObject("pbContent.TabIndex")));
			this.pbContent.TabStop = false;
			this.pbContent.Text = ((string)(resources.GetObject("pbContent.Text")));
			this.pbContent.Visible = ((bool)(resources.GetObject("pbContent.Visible")));
			// 
			// ilContent
			// 
			this.ilContent.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilContent.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilContent.ImageSize")));
			this.ilContent.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilContent.ImageStream")));
			this.ilContent.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelFormat
			// 
			this.panelFormat.AccessibleDescription = ((string)(resources.GetObject("panelFormat.AccessibleDescription")));
			this.panelFormat.AccessibleName = ((string)(resources.GetObject("panelFormat.AccessibleName")));
			this.panelFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelFormat.Anchor")));
			this.panelFormat.AutoScroll = ((bool)(resources.GetObject("panelFormat.AutoScroll")));
			this.panelFormat.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelFormat.AutoScrollMargin")));
			this.panelFormat.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelFormat.AutoScrollMinSize")));
			this.panelFormat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelFormat.BackgroundImage")));
			this.panelFormat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelFormat.Dock")));
			this.panelFormat.Enabled = ((bool)(resources.GetObject("panelFormat.Enabled")));
			this.panelFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.panelFormat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelFormat.ImeMode")));
			this.panelFormat.Location = ((System.Drawing.Point)(resources.GetObject("panelFormat.Location")));
			this.panelFormat.Name = "panelFormat";
			this.panelFormat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelFormat.RightToLeft")));
			this.panelFormat.Size = ((System.Drawing.Size)(resources.GetObject("panelFormat.Size")));
			this.panelFormat.TabIndex = ((int)(resources.GetObject("panelFormat.TabIndex")));
			this.panelFormat.Text = ((string)(resources.GetObject("panelFormat.Text")));
			this.panelFormat.Visible = ((bool)(resources.GetObject("panelFormat.Visible")));
			// 
			// lbl1DumbNA
			// 
			this.lbl1DumbNA.AccessibleDescription = ((string)(resources.GetObject("lbl1DumbNA.AccessibleDescription")));
			this.lbl1DumbNA.AccessibleName = ((string)(resources.GetObject("lbl1DumbNA.AccessibleName")));
			this.lbl1DumbNA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl1DumbNA.Anchor")));
			this.lbl1DumbNA.AutoSize = ((bool)(resources.GetObject("lbl1DumbNA.AutoSize")));
			this.lbl1DumbNA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl1DumbNA.Dock")));
			this.lbl1DumbNA.Enabled = ((bool)(resources.GetObject("lbl1DumbNA.Enabled")));
			this.lbl1DumbNA.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl1DumbNA.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lbl1DumbNA.Image = ((System.Drawing.Image)(resources.GetObject("lbl1DumbNA.Image")));
			this.lbl1DumbNA.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl1DumbNA.ImageAlign")));
			this.lbl1DumbNA.ImageIndex = ((int)(resources.GetObject("lbl1DumbNA.ImageIndex")));
			this.lbl1DumbNA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl1DumbNA.ImeMode")));
			this.lbl1DumbNA.Location = ((System.Drawing.Point)(resources.GetObject("lbl1DumbNA.Location")));
			this.lbl1DumbNA.Name = "lbl1DumbNA";
			this.lbl1DumbNA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl1DumbNA.RightToLeft")));
			this.lbl1DumbNA.Size = ((System.Drawing.Size)(resources.GetObject("lbl1DumbNA.Size")));
			this.lbl1DumbNA.TabIndex = ((int)(resources.GetObject("lbl1DumbNA.TabIndex")));
			this.lbl1DumbNA.Text = ((string)(resources.GetObject("lbl1DumbNA.Text")));
			this.lbl1DumbNA.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl1DumbNA.TextAlign")));
			this.lbl1DumbNA.Visible = ((bool)(resources.GetObject("lbl1DumbNA.Visible")));
			// 
			// lbl2DumbNA
			// 
			this.lbl2DumbNA.AccessibleDescription = ((string)(resources.GetObject("lbl2DumbNA.AccessibleDescription")));
			this.lbl2DumbNA.AccessibleName = ((string)(resources.GetObject("lbl2DumbNA.AccessibleName")));
			this.lbl2DumbNA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl2DumbNA.Anchor")));
			this.lbl2DumbNA.AutoSize = ((bool)(resources.GetObject("lbl2DumbNA.AutoSize")));
			this.lbl2DumbNA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl2DumbNA.Dock")));
			this.lbl2DumbNA.Enabled = ((bool)(resources.GetObject("lbl2DumbNA.Enabled")));
			this.lbl2DumbNA.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl2DumbNA.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lbl2DumbNA.Image = ((System.Drawing.Image)(resources.GetObject("lbl2DumbNA.Image")));
			this.lbl2DumbNA.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl2DumbNA.ImageAlign")));
			this.lbl2DumbNA.ImageIndex = ((int)(resources.GetObject("lbl2DumbNA.ImageIndex")));
			this.lbl2DumbNA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl2DumbNA.ImeMode")));
			this.lbl2DumbNA.Location = ((System.Drawing.Point)(resources.GetObject("lbl2DumbNA.Location")));
			this.lbl2DumbNA.Name = "lbl2DumbNA";
			this.lbl2DumbNA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl2DumbNA.RightToLeft")));
			this.lbl2DumbNA.Size = ((System.Drawing.Size)(resources.GetObject("lbl2DumbNA.Size")));
			this.lbl2DumbNA.TabIndex = ((int)(resources.GetObject("lbl2DumbNA.TabIndex")));
			this.lbl2DumbNA.Text = ((string)(resources.GetObject("lbl2DumbNA.Text")));
			this.lbl2DumbNA.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl2DumbNA.TextAlign")));
			this.lbl2DumbNA.Visible = ((bool)(resources.GetObject("lbl2DumbNA.Visible")));
			// 
			// lblTitleDumbJP
			// 
			this.lblTitleDumbJP.AccessibleDescription = ((string)(resources.GetObject("lblTitleDumbJP.AccessibleDescription")));
			this.lblTitleDumbJP.AccessibleName = ((string)(resources.GetObject("lblTitleDumbJP.AccessibleName")));
			this.lblTitleDumbJP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitleDumbJP.Anchor")));
			this.lblTitleDumbJP.AutoSize = ((bool)(resources.GetObject("lblTitleDumbJP.AutoSize")));
			this.lblTitleDumbJP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTitleDumbJP.Dock")));
			this.lblTitleDumbJP.Enabled = ((bool)(resources.GetObject("lblTitleDumbJP.Enabled")));
			this.lblTitleDumbJP.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTitleDumbJP.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblTitleDumbJP.Image = ((System.Drawing.Image)(resources.GetObject("lblTitleDumbJP.Image")));
			this.lblTitleDumbJP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitleDumbJP.ImageAlign")));
			this.lblTitleDumbJP.ImageIndex = ((int)(resources.GetObject("lblTitleDumbJP.ImageIndex")));
			this.lblTitleDumbJP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTitleDumbJP.ImeMode")));
			this.lblTitleDumbJP.Location = ((System.Drawing.Point)(resources.GetObject("lblTitleDumbJP.Location")));
			this.lblTitleDumbJP.Name = "lblTitleDumbJP";
			this.lblTitleDumbJP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTitleDumbJP.RightToLeft")));
			this.lblTitleDumbJP.Size = ((System.Drawing.Size)(resources.GetObject("lblTitleDumbJP.Size")));
			this.lblTitleDumbJP.TabIndex = ((int)(resources.GetObject("lblTitleDumbJP.TabIndex")));
			this.lblTitleDumbJP.Text = ((string)(resources.GetObject("lblTitleDumbJP.Text")));
			this.lblTitleDumbJP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitleDumbJP.TextAlign")));
			this.lblTitleDumbJP.Visible = ((bool)(resources.GetObject("lblTitleDumbJP.Visible")));
			// 
			// lblSubtitleDumbJP
			// 
			this.lblSubtitleDumbJP.AccessibleDescription = ((string)(resources.GetObject("lblSubtitleDumbJP.AccessibleDescription")));
			this.lblSubtitleDumbJP.AccessibleName = ((string)(resources.GetObject("lblSubtitleDumbJP.AccessibleName")));
			this.lblSubtitleDumbJP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSubtitleDumbJP.Anchor")));
			this.lblSubtitleDumbJP.AutoSize = ((bool)(resources.GetObject("lblSubtitleDumbJP.AutoSize")));
			this.lblSubtitleDumbJP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSubtitleDumbJP.Dock")));
			this.lblSubtitleDumbJP.Enabled = ((bool)(resources.GetObject("lblSubtitleDumbJP.Enabled")));
			this.lblSubtitleDumbJP.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSubtitleDumbJP.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblSubtitleDumbJP.Image = ((System.Drawing.Image)(resources.GetObject("lblSubtitleDumbJP.Image")));
			this.lblSubtitleDumbJP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubtitleDumbJP.ImageAlign")));
			this.lblSubtitleDumbJP.ImageIndex = ((int)(resources.GetObject("lblSubtitleDumbJP.ImageIndex")));
			this.lblSubtitleDumbJP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSubtitleDumbJP.ImeMode")));
			this.lblSubtitleDumbJP.Location = ((System.Drawing.Point)(resources.GetObject("lblSubtitleDumbJP.Location")));
			this.lblSubtitleDumbJP.Name = "lblSubtitleDumbJP";
			this.lblSubtitleDumbJP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSubtitleDumbJP.RightToLeft")));
			this.lblSubtitleDumbJP.Size = ((System.Drawing.Size)(resources.GetObject("lblSubtitleDumbJP.Size")));
			this.lblSubtitleDumbJP.TabIndex = ((int)(resources.GetObject("lblSubtitleDumbJP.TabIndex")));
			this.lblSubtitleDumbJP.Text = ((string)(resources.GetObject("lblSubtitleDumbJP.Text")));
			this.lblSubtitleDumbJP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubtitleDumbJP.TextAlign")));
			this.lblSubtitleDumbJP.Visible = ((bool)(resources.GetObject("lblSubtitleDumbJP.Visible")));
			// 
			// lbl1DumbJP
			// 
			this.lbl1DumbJP.AccessibleDescription = ((string)(resources.GetObject("lbl1DumbJP.AccessibleDescription")));
			this.lbl1DumbJP.AccessibleName = ((string)(resources.GetObject("lbl1DumbJP.AccessibleName")));
			this.lbl1DumbJP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl1DumbJP.Anchor")));
			this.lbl1DumbJP.AutoSize = ((bool)(resources.GetObject("lbl1DumbJP.AutoSize")));
			this.lbl1DumbJP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl1DumbJP.Dock")));
			this.lbl1DumbJP.Enabled = ((bool)(resources.GetObject("lbl1DumbJP.Enabled")));
			this.lbl1DumbJP.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl1DumbJP.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lbl1DumbJP.Image = ((System.Drawing.Image)(resources.GetObject("lbl1DumbJP.Image")));
			this.lbl1DumbJP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl1DumbJP.ImageAlign")));
			this.lbl1DumbJP.ImageIndex = ((int)(resources.GetObject("lbl1DumbJP.ImageIndex")));
			this.lbl1DumbJP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl1DumbJP.ImeMode")));
			this.lbl1DumbJP.Location = ((System.Drawing.Point)(resources.GetObject("lbl1DumbJP.Location")));
			this.lbl1DumbJP.Name = "lbl1DumbJP";
			this.lbl1DumbJP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl1DumbJP.RightToLeft")));
			this.lbl1DumbJP.Size = ((System.Drawing.Size)(resources.GetObject("lbl1DumbJP.Size")));
			this.lbl1DumbJP.TabIndex = ((int)(resources.GetObject("lbl1DumbJP.TabIndex")));
			this.lbl1DumbJP.Text = ((string)(resources.GetObject("lbl1DumbJP.Text")));
			this.lbl1DumbJP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl1DumbJP.TextAlign")));
			this.lbl1DumbJP.Visible = ((bool)(resources.GetObject("lbl1DumbJP.Visible")));
			// 
			// lbl2DumbJP
			// 
			this.lbl2DumbJP.AccessibleDescription = ((string)(resources.GetObject("lbl2DumbJP.AccessibleDescription")));
			this.lbl2DumbJP.AccessibleName = ((string)(resources.GetObject("lbl2DumbJP.AccessibleName")));
			this.lbl2DumbJP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl2DumbJP.Anchor")));
			this.lbl2DumbJP.AutoSize = ((bool)(resources.GetObject("lbl2DumbJP.AutoSize")));
			this.lbl2DumbJP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl2DumbJP.Dock")));
			this.lbl2DumbJP.Enabled = ((bool)(resources.GetObject("lbl2DumbJP.Enabled")));
			this.lbl2DumbJP.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl2DumbJP.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lbl2DumbJP.Image = ((System.Drawing.Image)(resources.GetObject("lbl2DumbJP.Image")));
			this.lbl2DumbJP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl2DumbJP.ImageAlign")));
			this.lbl2DumbJP.ImageIndex = ((int)(resources.GetObject("lbl2DumbJP.ImageIndex")));
			this.lbl2DumbJP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl2DumbJP.ImeMode")));
			this.lbl2DumbJP.Location = ((System.Drawing.Point)(resources.GetObject("lbl2DumbJP.Location")));
			this.lbl2DumbJP.Name = "lbl2DumbJP";
			this.lbl2DumbJP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl2DumbJP.RightToLeft")));
			this.lbl2DumbJP.Size = ((System.Drawing.Size)(resources.GetObject("lbl2DumbJP.Size")));
			this.lbl2DumbJP.TabIndex = ((int)(resources.GetObject("lbl2DumbJP.TabIndex")));
			this.lbl2DumbJP.Text = ((string)(resources.GetObject("lbl2DumbJP.Text")));
			this.lbl2DumbJP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl2DumbJP.TextAlign")));
			this.lbl2DumbJP.Visible = ((bool)(resources.GetObject("lbl2DumbJP.Visible")));
			// 
			// $this
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbl2DumbJP);
			this.Controls.Add(this.lbl1DumbJP);
			this.Controls.Add(this.lblSubtitleDumbJP);
			this.Controls.Add(this.lblTitleDumbJP);
			this.Controls.Add(this.lbl2DumbNA);
			this.Controls.Add(this.lbl1DumbNA);
			this.Controls.Add(this.panelFormat);
			this.Controls.Add(this.pbContent);
			this.Controls.Add(this.pbCV);
			this.Controls.Add(this.rbCustomSetting);
			this.Controls.Add(this.rbDongleSetting);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CV2FormatPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.rbDongleSetting, 0);
			this.Controls.SetChildIndex(this.rbCustomSetting, 0);
			this.Controls.SetChildIndex(this.pbCV, 0);
			this.Controls.SetChildIndex(this.pbContent, 0);
			this.Controls.SetChildIndex(this.panelFormat, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.lbl1DumbNA, 0);
			this.Controls.SetChildIndex(this.lbl2DumbNA, 0);
			this.Controls.SetChildIndex(this.lblTitleDumbJP, 0);
			this.Controls.SetChildIndex(this.lblSubtitleDumbJP, 0);
			this.Controls.SetChildIndex(this.lbl1DumbJP, 0);
			this.Controls.SetChildIndex(this.lbl2DumbJP, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#region Functions
		public void ArrangeUI()
		{
			if (bArrangeUI)
				return;
			bArrangeUI = true;

			try
			{
				formatsSelectControl.Visible = false;
				japaneseFormatsSelectControl.Visible = false;
				dformatsSelectControl.Visible = false;
				japaneseDFormatsSelectControl.Visible = false;
				// HDMI and VCCSHDMI show the radio pair and check one from UseCustomSettings. VCCS
				// and VCCSHB hide the pair and take their text from the spare labels.
				switch (populateUIArgs.sDeviceCV2.Connection_Type.DongleType)
				{
					case ConnectType.HDMI:
						rbCustomSetting.Visible = true;
						rbDongleSetting.Visible = true;
						label3.Visible = true;
						// Setting Checked raises radioButton_CheckedChanged, which returns at once
						// here because bArrangeUI is true, so nothing is written back.
						if (populateUIArgs.sDeviceCV2.UseCustomSettings.Control.T)
							rbCustomSetting.Checked = true;
						else
							rbDongleSetting.Checked = true;
						formatsSelectControl.Visible = true;
						formatsSelectControl.PopulateUI(populateUIArgs);
						formatsSelectControl.BringToFront();
						break;
					
					case ConnectType.VCCS:
						rbCustomSetting.Visible = false;
						rbDongleSetting.Visible = false;
						// Text is copied from lbl1DumbNA and lbl2DumbNA, which serve only as
						// holders for this wording.
						label1.Text = lbl1DumbNA.Text;
						label2.Text = lbl2DumbNA.Text;
						label3.Visible = false;
						// Computed from basePos, so the result is the same on every activation;
						// for example, basePos 200 always gives X 120. The HDMI and VCCSHDMI cases
						// leave pbCV where it is.
						pbCV.Location = new System.Drawing.Point(basePos-80, pbCV.Location.Y);
						dformatsSelectControl.Visible = true;
						dformatsSelectControl.PopulateUI(populateUIArgs);
						dformatsSelectControl.BringToFront();
						break;
					
					case ConnectType.VCCSHDMI:
						rbCustomSetting.Visible = true;
						rbDongleSetting.Visible = true;
						label3.Visible = true;
						if (populateUIArgs.sDeviceCV2.UseCustomSettings.Control.T)
							rbCustomSetting.Checked = true;
						else
							rbDongleSetting.Checked = true;
						japaneseFormatsSelectControl.Visible = true;
						japaneseFormatsSelectControl.PopulateUI(populateUIArgs);
						japaneseFormatsSelectControl.BringToFront();
						break;
					
					case ConnectType.VCCSHB:
						rbCustomSetting.Visible = false;
						rbDongleSetting.Visible = false;
						// Only this case also replaces the inherited header title and subtitle.
						m_titleLabel.Text = lblTitleDumbJP.Text;
						m_subtitleLabel.Text = lblSubtitleDumbJP.Text;
						label1.Text = lbl1DumbJP.Text;
						label2.Text = lbl2DumbJP.Text;
						label3.Visible = false;
						pbCV.Location = new System.Drawing.Point(basePos-80, pbCV.Location.Y);
						japaneseDFormatsSelectControl.Visible = true;
						japaneseDFormatsSelectControl.PopulateUI(populateUIArgs);
						japaneseDFormatsSelectControl.BringToFront();
						break;
					
					// No format control is shown. SetAvailableButtons then finds no matching case
					// and enables Back alone.
					default:
						LOG.Foundation.Services.LogError("The connection type is not a dongle!");
						break;
				}
				// pbContent follows pbCV at an offset of (30, 9); for example, pbCV at (120, 50)
				// puts it at (150, 59).
				pbContent.Location = new System.Drawing.Point(pbCV.Location.X + 30, pbCV.Location.Y + 9);
				SetAvailableButtons();
			}
			catch(Exception exc)
			{
				LOG.Foundation.Services.Exception(exc);
			}

			// Cleared after the try/catch, so an exception inside does not leave the flag stuck at
			// true.
			bArrangeUI = false;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// If the base refuses activation, the page is not arranged. bPagesOnSet on the shared
		/// wizard is true only for the duration of ArrangeUI.
		/// </summary>
		protected internal override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;

			dm_Wizard.bPagesOnSet = true;

			ArrangeUI();

			dm_Wizard.bPagesOnSet = false;

			return true;			// Initialization is okay
		}		
		#endregion
		#region Events
		/// <summary>
		/// The stored flag is changed and Put is called only when the flag differs from the checked
		/// button. Switching buttons raises CheckedChanged on both, but this check yields at most
		/// one Put.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (bArrangeUI)
				return;

			if (rbCustomSetting.Checked)
			{
				if (!populateUIArgs.sDeviceCV2.UseCustomSettings.Control.T)
				{
					populateUIArgs.sDeviceCV2.UseCustomSettings.Control.T = true; 
					populateUIArgs.sDeviceCV2.iAspect.Put(populateUIArgs.sDeviceCV2);
				}
			}
			else if (rbDongleSetting.Checked)
			{
				if (populateUIArgs.sDeviceCV2.UseCustomSettings.Control.T)
				{
					populateUIArgs.sDeviceCV2.UseCustomSettings.Control.T = false;
					populateUIArgs.sDeviceCV2.iAspect.Put(populateUIArgs.sDeviceCV2);
				}
			}
			SetAvailableButtons();
		}

		/// <summary>
		/// Fixed page name, whatever the connection type or selection.
		/// </summary>
		protected internal override string OnWizardNext()
		{
			return "FourthPage";
		}

		protected internal override string OnWizardBack()
		{
			return "SecondPage";
		}
		#endregion

		#region Helper
		/// <summary>
		/// Back is always enabled; Next is added by the case rules. Any exception is logged, and in
		/// that case SetWizardButtons is not reached.
		/// </summary>
		public void SetAvailableButtons()
		{
			try
			{
				WizardButton buttonFlags = WizardButton.Back;

				switch (populateUIArgs.sDeviceCV2.Connection_Type.DongleType)
				{
					case ConnectType.HDMI:
						// With Custom checked and all six flags false, only Back is enabled. With
						// Dongle checked, the flags are ignored.
						if ( (rbDongleSetting.Checked) ||
							 (rbCustomSetting.Checked && (
							     populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_480i30 || 
							     populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_480p60 ||
							     populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_540p60 ||
							     populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_720p60 ||  
							     populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_1080i30 ||
							     populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_16by9 ) ) )
							buttonFlags |= WizardButton.Next;
					break;

					case ConnectType.VCCS:
						// With no radio buttons in this mode, Next depends only on at least one
						// format flag being set.
						if ( populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_480i30 || 
							 populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_480p60 ||
							 populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_540p60 ||
							 populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_720p60 ||  
							 populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_1080i30 ||
							 populateUIArgs.sDeviceCV2.FormatSettings.CustomSettings.T.F_16by9)
							buttonFlags |= WizardButton.Next;
						break;

					case ConnectType.VCCSHDMI:
						// The Japanese setting is a single value compared for equality, unlike the
						// HDMI flags. Any value other than the five listed leaves Custom without
						// Next.
						if ( (rbDongleSetting.Checked) ||
							 (rbCustomSetting.Checked && (
							     populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_480i60_SMPTE ||
							     populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_480p60 ||  
								 populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_720p60 ||
								 populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_1080i60 ||
								 populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_original ) ) )
							buttonFlags |= WizardButton.Next;
						break;

					case ConnectType.VCCSHB:
						// Same five values as VCCSHDMI, but with no Dongle alternative.
						if ( populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_480i60_SMPTE ||
							 populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_480p60 ||  
							 populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_720p60 ||
							 populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_1080i60 ||
							 populateUIArgs.sDeviceCV2.JapaneseFormatSettings.CustomSettings.T == JapaneseFormats.j_original )
							buttonFlags |= WizardButton.Next;
						break;
				}
				this.Wizard.SetWizardButtons(buttonFlags);
			}
			catch(Exception exc)
			{
				LOG.Foundation.Services.Exception(exc);
			}
		}
		#endregion
	}
	#endregion
}
