namespace PRIRETIA.ACE.Wizard
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	public partial class FourthPage
	{
		#region Component Designer generated code
		/// <summary>
		/// Builds the page's controls from FourthPage.resx. The hidden lblstr* labels only carry
		/// the page's localized strings (titles, default display names, mode captions, "Hz"); the
		/// display pictures pbDisplay1/pbDisplay2 are made by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FourthPage));
			this.label1 = new System.Windows.Forms.Label();
			this.label1Video = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lbDisplay1 = new System.Windows.Forms.Label();
			this.lbResolution1 = new System.Windows.Forms.Label();
			this.lbColorDepth1 = new System.Windows.Forms.Label();
			this.lbDisplay2 = new System.Windows.Forms.Label();
			this.lbResolution2 = new System.Windows.Forms.Label();
			this.lbColorDepth2 = new System.Windows.Forms.Label();
			this.lblstrPage4TitleExtend = new System.Windows.Forms.Label();
			this.lblstrPage4TitleClone = new System.Windows.Forms.Label();
			this.lblstrPage4TitleSingle = new System.Windows.Forms.Label();
			this.lblstrPage4TitleLargeDesktop = new System.Windows.Forms.Label();
			this.lblstrPage4TitleExtendVideo = new System.Windows.Forms.Label();
			this.lblstrPage4TitleCloneVideo = new System.Windows.Forms.Label();
			this.lblstrPage4TitleSingleVideo = new System.Windows.Forms.Label();
			this.lblstrPage4TitleLargeDesktopVideo = new System.Windows.Forms.Label();
			this.lblstrPage4SubTitle = new System.Windows.Forms.Label();
			this.lblstrPage4Label1 = new System.Windows.Forms.Label();
			this.lblstrDisplay = new System.Windows.Forms.Label();
			this.lblstrMain = new System.Windows.Forms.Label();
			this.lblstrClone = new System.Windows.Forms.Label();
			this.lblstrRightmost = new System.Windows.Forms.Label();
			this.lblstrResolution = new System.Windows.Forms.Label();
			this.lblstrColorDepth = new System.Windows.Forms.Label();
			this.lblstrHigh = new System.Windows.Forms.Label();
			this.lblstrMedium = new System.Windows.Forms.Label();
			this.lblstrLow = new System.Windows.Forms.Label();
			this.lblstrPage4HZ = new System.Windows.Forms.Label();
			this.lblstrDefaultCRT = new System.Windows.Forms.Label();
			this.lblstrDefaultTV = new System.Windows.Forms.Label();
			this.lblstrDefaultLCD = new System.Windows.Forms.Label();
			this.lblstrDefaultDFP = new System.Windows.Forms.Label();
			this.lblstrDefaultCV = new System.Windows.Forms.Label();
			this.lblstr480iStandard = new System.Windows.Forms.Label();
			this.lblstr480iOptimized = new System.Windows.Forms.Label();
			this.lblstr480pStandard = new System.Windows.Forms.Label();
			this.lblstr480pOptimized = new System.Windows.Forms.Label();
			this.lblstr540pStandard = new System.Windows.Forms.Label();
			this.lblstr540pOptimized = new System.Windows.Forms.Label();
			this.lblstr720pStandard = new System.Windows.Forms.Label();
			this.lblstr720pOptimized = new System.Windows.Forms.Label();
			this.lblstr1080iStandard = new System.Windows.Forms.Label();
			this.lblstr1080iOptimized = new System.Windows.Forms.Label();
			this.lblstr720Custom = new System.Windows.Forms.Label();
			this.lblstr1080Custom = new System.Windows.Forms.Label();
			this.pbContent1 = new System.Windows.Forms.PictureBox();
			this.pbContent2 = new System.Windows.Forms.PictureBox();
			this.ilDevice = new System.Windows.Forms.ImageList(this.components);
			this.ilController = new System.Windows.Forms.ImageList(this.components);
			this.ilStretchMode = new System.Windows.Forms.ImageList(this.components);
			this.cbCVModes = new System.Windows.Forms.ComboBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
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
			// m_headerPicture
			// 
			this.m_headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_headerPicture.Image")));
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = 0;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// label1Video
			// 
			this.label1Video.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1Video.Location = ((System.Drawing.Point)(resources.GetObject("label1Video.Location")));
			this.label1Video.Name = "label1Video";
			this.label1Video.Size = ((System.Drawing.Size)(resources.GetObject("label1Video.Size")));
			this.label1Video.TabIndex = 1;
			this.label1Video.Text = resources.GetString("label1Video.Text");
			// 
			// label2
			// 
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = 2;
			this.label2.Text = resources.GetString("label2.Text");
			// 
			// label3
			// 
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = 3;
			this.label3.Text = resources.GetString("label3.Text");
			// 
			// lbDisplay1
			// 
			this.lbDisplay1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbDisplay1.Location = ((System.Drawing.Point)(resources.GetObject("lbDisplay1.Location")));
			this.lbDisplay1.Name = "lbDisplay1";
			this.lbDisplay1.Size = ((System.Drawing.Size)(resources.GetObject("lbDisplay1.Size")));
			this.lbDisplay1.TabIndex = 4;
			this.lbDisplay1.Text = resources.GetString("lbDisplay1.Text");
			// 
			// lbResolution1
			// 
			this.lbResolution1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbResolution1.Location = ((System.Drawing.Point)(resources.GetObject("lbResolution1.Location")));
			this.lbResolution1.Name = "lbResolution1";
			this.lbResolution1.Size = ((System.Drawing.Size)(resources.GetObject("lbResolution1.Size")));
			this.lbResolution1.TabIndex = 5;
			this.lbResolution1.Text = resources.GetString("lbResolution1.Text");
			// 
			// lbColorDepth1
			// 
			this.lbColorDepth1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbColorDepth1.Location = ((System.Drawing.Point)(resources.GetObject("lbColorDepth1.Location")));
			this.lbColorDepth1.Name = "lbColorDepth1";
			this.lbColorDepth1.Size = ((System.Drawing.Size)(resources.GetObject("lbColorDepth1.Size")));
			this.lbColorDepth1.TabIndex = 6;
			this.lbColorDepth1.Text = resources.GetString("lbColorDepth1.Text");
			// 
			// lbDisplay2
			// 
			this.lbDisplay2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbDisplay2.Location = ((System.Drawing.Point)(resources.GetObject("lbDisplay2.Location")));
			this.lbDisplay2.Name = "lbDisplay2";
			this.lbDisplay2.Size = ((System.Drawing.Size)(resources.GetObject("lbDisplay2.Size")));
			this.lbDisplay2.TabIndex = 7;
			this.lbDisplay2.Text = resources.GetString("lbDisplay2.Text");
			// 
			// lbResolution2
			// 
			this.lbResolution2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbResolution2.Location = ((System.Drawing.Point)(resources.GetObject("lbResolution2.Location")));
			this.lbResolution2.Name = "lbResolution2";
			this.lbResolution2.Size = ((System.Drawing.Size)(resources.GetObject("lbResolution2.Size")));
			this.lbResolution2.TabIndex = 8;
			this.lbResolution2.Text = resources.GetString("lbResolution2.Text");
			// 
			// lbColorDepth2
			// 
			this.lbColorDepth2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbColorDepth2.Location = ((System.Drawing.Point)(resources.GetObject("lbColorDepth2.Location")));
			this.lbColorDepth2.Name = "lbColorDepth2";
			this.lbColorDepth2.Size = ((System.Drawing.Size)(resources.GetObject("lbColorDepth2.Size")));
			this.lbColorDepth2.TabIndex = 9;
			this.lbColorDepth2.Text = resources.GetString("lbColorDepth2.Text");
			// 
			// pbContent1
			// 
			this.pbContent1.Location = ((System.Drawing.Point)(resources.GetObject("pbContent1.Location")));
			this.pbContent1.Name = "pbContent1";
			this.pbContent1.Size = ((System.Drawing.Size)(resources.GetObject("pbContent1.Size")));
			this.pbContent1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbContent1.TabStop = false;
			// 
			// pbContent2
			// 
			this.pbContent2.Location = ((System.Drawing.Point)(resources.GetObject("pbContent2.Location")));
			this.pbContent2.Name = "pbContent2";
			this.pbContent2.Size = ((System.Drawing.Size)(resources.GetObject("pbContent2.Size")));
			this.pbContent2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbContent2.TabStop = false;
			// 
			// ilDevice
			// 
			this.ilDevice.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilDevice.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilDevice.ImageSize")));
			this.ilDevice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDevice.ImageStream")));
			this.ilDevice.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilController
			// 
			this.ilController.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilController.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilController.ImageSize")));
			this.ilController.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilController.ImageStream")));
			this.ilController.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilStretchMode
			// 
			this.ilStretchMode.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilStretchMode.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilStretchMode.ImageSize")));
			this.ilStretchMode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStretchMode.ImageStream")));
			this.ilStretchMode.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cbCVModes
			// 
			this.cbCVModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCVModes.Location = ((System.Drawing.Point)(resources.GetObject("cbCVModes.Location")));
			this.cbCVModes.Name = "cbCVModes";
			this.cbCVModes.Size = ((System.Drawing.Size)(resources.GetObject("cbCVModes.Size")));
			this.cbCVModes.TabIndex = 10;
			this.cbCVModes.SelectedIndexChanged += new System.EventHandler(this.selDisplaySettings_dataChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAdd.Location = ((System.Drawing.Point)(resources.GetObject("btnAdd.Location")));
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = ((System.Drawing.Size)(resources.GetObject("btnAdd.Size")));
			this.btnAdd.TabIndex = 11;
			this.btnAdd.Text = resources.GetString("btnAdd.Text");
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = ((System.Drawing.Point)(resources.GetObject("btnApply.Location")));
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = ((System.Drawing.Size)(resources.GetObject("btnApply.Size")));
			this.btnApply.TabIndex = 12;
			this.btnApply.Text = resources.GetString("btnApply.Text");
			this.btnApply.Click += new System.EventHandler(this.bApply_Click);
			// 
			// lblstrPage4TitleExtend
			// 
			this.lblstrPage4TitleExtend.Name = "lblstrPage4TitleExtend";
			this.lblstrPage4TitleExtend.Text = resources.GetString("lblstrPage4TitleExtend.Text");
			this.lblstrPage4TitleExtend.Visible = false;
			// 
			// lblstrPage4TitleClone
			// 
			this.lblstrPage4TitleClone.Name = "lblstrPage4TitleClone";
			this.lblstrPage4TitleClone.Text = resources.GetString("lblstrPage4TitleClone.Text");
			this.lblstrPage4TitleClone.Visible = false;
			// 
			// lblstrPage4TitleSingle
			// 
			this.lblstrPage4TitleSingle.Name = "lblstrPage4TitleSingle";
			this.lblstrPage4TitleSingle.Text = resources.GetString("lblstrPage4TitleSingle.Text");
			this.lblstrPage4TitleSingle.Visible = false;
			// 
			// lblstrPage4TitleLargeDesktop
			// 
			this.lblstrPage4TitleLargeDesktop.Name = "lblstrPage4TitleLargeDesktop";
			this.lblstrPage4TitleLargeDesktop.Text = resources.GetString("lblstrPage4TitleLargeDesktop.Text");
			this.lblstrPage4TitleLargeDesktop.Visible = false;
			// 
			// lblstrPage4TitleExtendVideo
			// 
			this.lblstrPage4TitleExtendVideo.Name = "lblstrPage4TitleExtendVideo";
			this.lblstrPage4TitleExtendVideo.Text = resources.GetString("lblstrPage4TitleExtendVideo.Text");
			this.lblstrPage4TitleExtendVideo.Visible = false;
			// 
			// lblstrPage4TitleCloneVideo
			// 
			this.lblstrPage4TitleCloneVideo.Name = "lblstrPage4TitleCloneVideo";
			this.lblstrPage4TitleCloneVideo.Text = resources.GetString("lblstrPage4TitleCloneVideo.Text");
			this.lblstrPage4TitleCloneVideo.Visible = false;
			// 
			// lblstrPage4TitleSingleVideo
			// 
			this.lblstrPage4TitleSingleVideo.Name = "lblstrPage4TitleSingleVideo";
			this.lblstrPage4TitleSingleVideo.Text = resources.GetString("lblstrPage4TitleSingleVideo.Text");
			this.lblstrPage4TitleSingleVideo.Visible = false;
			// 
			// lblstrPage4TitleLargeDesktopVideo
			// 
			this.lblstrPage4TitleLargeDesktopVideo.Name = "lblstrPage4TitleLargeDesktopVideo";
			this.lblstrPage4TitleLargeDesktopVideo.Text = resources.GetString("lblstrPage4TitleLargeDesktopVideo.Text");
			this.lblstrPage4TitleLargeDesktopVideo.Visible = false;
			// 
			// lblstrPage4SubTitle
			// 
			this.lblstrPage4SubTitle.Name = "lblstrPage4SubTitle";
			this.lblstrPage4SubTitle.Text = resources.GetString("lblstrPage4SubTitle.Text");
			this.lblstrPage4SubTitle.Visible = false;
			// 
			// lblstrPage4Label1
			// 
			this.lblstrPage4Label1.Name = "lblstrPage4Label1";
			this.lblstrPage4Label1.Text = resources.GetString("lblstrPage4Label1.Text");
			this.lblstrPage4Label1.Visible = false;
			// 
			// lblstrDisplay
			// 
			this.lblstrDisplay.Name = "lblstrDisplay";
			this.lblstrDisplay.Text = resources.GetString("lblstrDisplay.Text");
			this.lblstrDisplay.Visible = false;
			// 
			// lblstrMain
			// 
			this.lblstrMain.Name = "lblstrMain";
			this.lblstrMain.Text = resources.GetString("lblstrMain.Text");
			this.lblstrMain.Visible = false;
			// 
			// lblstrClone
			// 
			this.lblstrClone.Name = "lblstrClone";
			this.lblstrClone.Text = resources.GetString("lblstrClone.Text");
			this.lblstrClone.Visible = false;
			// 
			// lblstrRightmost
			// 
			this.lblstrRightmost.Name = "lblstrRightmost";
			this.lblstrRightmost.Text = resources.GetString("lblstrRightmost.Text");
			this.lblstrRightmost.Visible = false;
			// 
			// lblstrResolution
			// 
			this.lblstrResolution.Name = "lblstrResolution";
			this.lblstrResolution.Text = resources.GetString("lblstrResolution.Text");
			this.lblstrResolution.Visible = false;
			// 
			// lblstrColorDepth
			// 
			this.lblstrColorDepth.Name = "lblstrColorDepth";
			this.lblstrColorDepth.Text = resources.GetString("lblstrColorDepth.Text");
			this.lblstrColorDepth.Visible = false;
			// 
			// lblstrHigh
			// 
			this.lblstrHigh.Name = "lblstrHigh";
			this.lblstrHigh.Text = resources.GetString("lblstrHigh.Text");
			this.lblstrHigh.Visible = false;
			// 
			// lblstrMedium
			// 
			this.lblstrMedium.Name = "lblstrMedium";
			this.lblstrMedium.Text = resources.GetString("lblstrMedium.Text");
			this.lblstrMedium.Visible = false;
			// 
			// lblstrLow
			// 
			this.lblstrLow.Name = "lblstrLow";
			this.lblstrLow.Text = resources.GetString("lblstrLow.Text");
			this.lblstrLow.Visible = false;
			// 
			// lblstrPage4HZ
			// 
			this.lblstrPage4HZ.Name = "lblstrPage4HZ";
			this.lblstrPage4HZ.Text = resources.GetString("lblstrPage4HZ.Text");
			this.lblstrPage4HZ.Visible = false;
			// 
			// lblstrDefaultCRT
			// 
			this.lblstrDefaultCRT.Name = "lblstrDefaultCRT";
			this.lblstrDefaultCRT.Text = resources.GetString("lblstrDefaultCRT.Text");
			this.lblstrDefaultCRT.Visible = false;
			// 
			// lblstrDefaultTV
			// 
			this.lblstrDefaultTV.Name = "lblstrDefaultTV";
			this.lblstrDefaultTV.Text = resources.GetString("lblstrDefaultTV.Text");
			this.lblstrDefaultTV.Visible = false;
			// 
			// lblstrDefaultLCD
			// 
			this.lblstrDefaultLCD.Name = "lblstrDefaultLCD";
			this.lblstrDefaultLCD.Text = resources.GetString("lblstrDefaultLCD.Text");
			this.lblstrDefaultLCD.Visible = false;
			// 
			// lblstrDefaultDFP
			// 
			this.lblstrDefaultDFP.Name = "lblstrDefaultDFP";
			this.lblstrDefaultDFP.Text = resources.GetString("lblstrDefaultDFP.Text");
			this.lblstrDefaultDFP.Visible = false;
			// 
			// lblstrDefaultCV
			// 
			this.lblstrDefaultCV.Name = "lblstrDefaultCV";
			this.lblstrDefaultCV.Text = resources.GetString("lblstrDefaultCV.Text");
			this.lblstrDefaultCV.Visible = false;
			// 
			// lblstr480iStandard
			// 
			this.lblstr480iStandard.Name = "lblstr480iStandard";
			this.lblstr480iStandard.Text = resources.GetString("lblstr480iStandard.Text");
			this.lblstr480iStandard.Visible = false;
			// 
			// lblstr480iOptimized
			// 
			this.lblstr480iOptimized.Name = "lblstr480iOptimized";
			this.lblstr480iOptimized.Text = resources.GetString("lblstr480iOptimized.Text");
			this.lblstr480iOptimized.Visible = false;
			// 
			// lblstr480pStandard
			// 
			this.lblstr480pStandard.Name = "lblstr480pStandard";
			this.lblstr480pStandard.Text = resources.GetString("lblstr480pStandard.Text");
			this.lblstr480pStandard.Visible = false;
			// 
			// lblstr480pOptimized
			// 
			this.lblstr480pOptimized.Name = "lblstr480pOptimized";
			this.lblstr480pOptimized.Text = resources.GetString("lblstr480pOptimized.Text");
			this.lblstr480pOptimized.Visible = false;
			// 
			// lblstr540pStandard
			// 
			this.lblstr540pStandard.Name = "lblstr540pStandard";
			this.lblstr540pStandard.Text = resources.GetString("lblstr540pStandard.Text");
			this.lblstr540pStandard.Visible = false;
			// 
			// lblstr540pOptimized
			// 
			this.lblstr540pOptimized.Name = "lblstr540pOptimized";
			this.lblstr540pOptimized.Text = resources.GetString("lblstr540pOptimized.Text");
			this.lblstr540pOptimized.Visible = false;
			// 
			// lblstr720pStandard
			// 
			this.lblstr720pStandard.Name = "lblstr720pStandard";
			this.lblstr720pStandard.Text = resources.GetString("lblstr720pStandard.Text");
			this.lblstr720pStandard.Visible = false;
			// 
			// lblstr720pOptimized
			// 
			this.lblstr720pOptimized.Name = "lblstr720pOptimized";
			this.lblstr720pOptimized.Text = resources.GetString("lblstr720pOptimized.Text");
			this.lblstr720pOptimized.Visible = false;
			// 
			// lblstr1080iStandard
			// 
			this.lblstr1080iStandard.Name = "lblstr1080iStandard";
			this.lblstr1080iStandard.Text = resources.GetString("lblstr1080iStandard.Text");
			this.lblstr1080iStandard.Visible = false;
			// 
			// lblstr1080iOptimized
			// 
			this.lblstr1080iOptimized.Name = "lblstr1080iOptimized";
			this.lblstr1080iOptimized.Text = resources.GetString("lblstr1080iOptimized.Text");
			this.lblstr1080iOptimized.Visible = false;
			// 
			// lblstr720Custom
			// 
			this.lblstr720Custom.Name = "lblstr720Custom";
			this.lblstr720Custom.Text = resources.GetString("lblstr720Custom.Text");
			this.lblstr720Custom.Visible = false;
			// 
			// lblstr1080Custom
			// 
			this.lblstr1080Custom.Name = "lblstr1080Custom";
			this.lblstr1080Custom.Text = resources.GetString("lblstr1080Custom.Text");
			this.lblstr1080Custom.Visible = false;
			// 
			// FourthPage
			// 
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.cbCVModes);
			this.Controls.Add(this.pbContent2);
			this.Controls.Add(this.pbContent1);
			this.Controls.Add(this.lbColorDepth2);
			this.Controls.Add(this.lbResolution2);
			this.Controls.Add(this.lbDisplay2);
			this.Controls.Add(this.lbColorDepth1);
			this.Controls.Add(this.lbResolution1);
			this.Controls.Add(this.lbDisplay1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1Video);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblstr1080Custom);
			this.Controls.Add(this.lblstr720Custom);
			this.Controls.Add(this.lblstr1080iOptimized);
			this.Controls.Add(this.lblstr1080iStandard);
			this.Controls.Add(this.lblstr720pOptimized);
			this.Controls.Add(this.lblstr720pStandard);
			this.Controls.Add(this.lblstr540pOptimized);
			this.Controls.Add(this.lblstr540pStandard);
			this.Controls.Add(this.lblstr480pOptimized);
			this.Controls.Add(this.lblstr480pStandard);
			this.Controls.Add(this.lblstr480iOptimized);
			this.Controls.Add(this.lblstr480iStandard);
			this.Controls.Add(this.lblstrDefaultCV);
			this.Controls.Add(this.lblstrDefaultDFP);
			this.Controls.Add(this.lblstrDefaultLCD);
			this.Controls.Add(this.lblstrDefaultTV);
			this.Controls.Add(this.lblstrDefaultCRT);
			this.Controls.Add(this.lblstrPage4HZ);
			this.Controls.Add(this.lblstrLow);
			this.Controls.Add(this.lblstrMedium);
			this.Controls.Add(this.lblstrHigh);
			this.Controls.Add(this.lblstrColorDepth);
			this.Controls.Add(this.lblstrResolution);
			this.Controls.Add(this.lblstrRightmost);
			this.Controls.Add(this.lblstrClone);
			this.Controls.Add(this.lblstrMain);
			this.Controls.Add(this.lblstrDisplay);
			this.Controls.Add(this.lblstrPage4Label1);
			this.Controls.Add(this.lblstrPage4SubTitle);
			this.Controls.Add(this.lblstrPage4TitleLargeDesktopVideo);
			this.Controls.Add(this.lblstrPage4TitleSingleVideo);
			this.Controls.Add(this.lblstrPage4TitleCloneVideo);
			this.Controls.Add(this.lblstrPage4TitleExtendVideo);
			this.Controls.Add(this.lblstrPage4TitleLargeDesktop);
			this.Controls.Add(this.lblstrPage4TitleSingle);
			this.Controls.Add(this.lblstrPage4TitleClone);
			this.Controls.Add(this.lblstrPage4TitleExtend);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "FourthPage";
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion
	}
}
