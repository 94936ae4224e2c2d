/*
 * Shows each connected display as a row of icon and checkbox inside a panel, lets the user tick
 * which displays to use, and, when video is supported, choose between a desktop and a full-screen
 * video view. The constructor builds a fixed pool of rows sized by dm_Wizard.maxConnectedDisplays.
 * Each time the page becomes active, ArrangeUI fills those rows from dm_Wizard.DisplayConnected.
 * Checkbox clicks write their state back into the same DISPLAYINFO entries, and
 * SetAvailableButtons then enables Next and Back from the wizard's selection counts. OnWizardNext
 * stores the chosen view and returns the name of the next page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PRIRETIA.ACE.Wizard.Foundation;

using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;

namespace PRIRETIA.ACE.Wizard
{
	/// <summary>
	/// Display selection Page for ACE Wizard
	/// </summary>
	public class SecondPage : InteriorWizardPage
	{
		#region Variable declaration
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblstrMonitor;
		private System.Windows.Forms.Label lblstrLCD;
		private System.Windows.Forms.Label lblstrTV;
		private System.Windows.Forms.Label lblstrDFP;
		private System.Windows.Forms.Label lblstrCV;
		private System.Windows.Forms.Label lblstrIntegratedLCD;
		private System.Windows.Forms.ImageList ilDevice;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton rbDesktop;
		private System.Windows.Forms.RadioButton rbVideo;
		private System.Windows.Forms.PictureBox pbDesktop;
		private System.Windows.Forms.ImageList ilContent;
		private System.Windows.Forms.PictureBox pbVideo;
		private System.Windows.Forms.PictureBox pbLine;
		private System.Windows.Forms.Panel panelDisplays;
  		private System.ComponentModel.IContainer components = null;
		private DM_Wizard dm_Wizard;
		/// <summary>
		/// True while ArrangeUI runs; it blocks re-entry and makes checkBox_Changed ignore the
		/// CheckedChanged events that ArrangeUI raises when it sets Checked itself.
		/// </summary>
		private bool bArrangeUI = false;
		/// <summary>
		/// Forces the first ArrangeUI pass to fill the rows even when GetConnectedDisplay returns
		/// false; it is cleared after that pass.
		/// </summary>
		private bool bFirstTimeLaunched = true;

		/// <summary>
		/// One panel row: the type it last showed, whether it holds a connected display, one
		/// PictureBox per display type (only the matching one is shown), and its checkbox.
		/// </summary>
		struct DisplayType
		{
			public int displayType;
			public bool Connected;
			public System.Windows.Forms.PictureBox[] Image;
			public System.Windows.Forms.CheckBox cbChecked;
		};

		private int maxConnectedDisplays = 0;
		/// <summary>
		/// Indexed by position in dm_Wizard.DisplayConnected, not by display index;
		/// checkBox_Changed relies on the same ordering.
		/// </summary>
		private DisplayType[] Displays = null;
		#endregion Variable declaration

		public SecondPage(DM_Wizard dm_Wizard)
		{
			try
			{
				InitializeComponent();
				this.dm_Wizard = dm_Wizard;

				//Category variables for each Device
				maxConnectedDisplays = dm_Wizard.maxConnectedDisplays;
				// ArrangeUI assumes DisplayConnected never holds more than maxConnectedDisplays
				// entries, since it indexes this array by running count.
				Displays = new DisplayType[maxConnectedDisplays];

				for (int i = 0; i < maxConnectedDisplays; i++)
				{
					Displays[i].displayType = DISPLAYTYPE.Generic;
					Displays[i].Connected = false;
					// Each type gets its own PictureBox at the same spot, so a row that changes
					// type only switches which box is visible, and each box loads its image once.
					Displays[i].Image = new System.Windows.Forms.PictureBox[DISPLAYTYPE.NUM_DISPLAY_TYPE];
					for (int j = 0; j < DISPLAYTYPE.NUM_DISPLAY_TYPE; j++)
					{
						Displays[i].Image[j] = new System.Windows.Forms.PictureBox();
						Displays[i].Image[j].Size = new System.Drawing.Size(70, 54);
						// Rows are 60 pixels apart: row 2 puts its pictures at y=120 and its
						// checkbox at x=80, y=130 (10 + 2*60), to the right of the 70-pixel image.
						Displays[i].Image[j].Location = new System.Drawing.Point(0, i * 60);
						Displays[i].Image[j].SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
						Displays[i].Image[j].Visible = false;
						panelDisplays.Controls.Add(Displays[i].Image[j]);
					}
					Displays[i].cbChecked = new System.Windows.Forms.CheckBox();
					Displays[i].cbChecked.Size = new System.Drawing.Size(130, 24);
					Displays[i].cbChecked.Location = new System.Drawing.Point(80, 10 + i * 60);
					Displays[i].cbChecked.Visible = false;
					Displays[i].cbChecked.Enabled = false;
					Displays[i].cbChecked.Checked = false;
					Displays[i].cbChecked.TabStop = true;
					// TabIndex follows row order, so keyboard focus walks the displays from top to
					// bottom.
					Displays[i].cbChecked.TabIndex = i;
					Displays[i].cbChecked.FlatStyle = System.Windows.Forms.FlatStyle.System;
					Displays[i].cbChecked.CheckedChanged += new System.EventHandler(checkBox_Changed);
					panelDisplays.Controls.Add(Displays[i].cbChecked);
				}

				// With the video choice shown, the panel moves left and up to leave room for the
				// desktop and video pictures.
				panelDisplays.Location = dm_Wizard.bMMVideoSupported ? new Point(24, 130) : new Point(140, 120);
				if (dm_Wizard.bMMVideoSupported)
				{
					label2.Hide();
					label3.Show();
					label4.Show();
					pbLine.Show();
					pbDesktop.Image = ilContent.Images[0];
					pbDesktop.Show();
					pbVideo.Image = ilContent.Images[1];
					pbVideo.Show();

					// Restores the earlier choice when the user returns to this page; any view
					// other than Desktop selects video.
					if (dm_Wizard.ViewSelected == DM_Wizard.Views.Desktop)
					{
						rbDesktop.Checked = true;
						rbVideo.Checked = false;

					}
					else
					{
						rbDesktop.Checked = false;
						rbVideo.Checked = true;
					}

					rbDesktop.Show();
					rbVideo.Show();
				}
			}
			catch (Exception e)
			{
				// Errors are reported rather than rethrown, so a failure here leaves the page
				// partly built.
				Services.Exception(e);
			}
		}

		public void ArrangeUI()
		{
			try
			{
				if (bArrangeUI)
				{
					return;
				}

				int nbDisplaysConnectedInUse = 0;
				bArrangeUI = true;

				// When GetConnectedDisplay is false after the first pass, the rows keep their
				// earlier content and only the buttons are recomputed.
				if (dm_Wizard.GetConnectedDisplay()
					|| (bFirstTimeLaunched))
				{
					System.Windows.Forms.PictureBox Image;
					foreach (DISPLAYINFO DisplayConnectedInUse in dm_Wizard.DisplayConnected)
					{
						// Hides every type's picture first, so a row whose display type changed
						// does not show two icons.
						foreach (System.Windows.Forms.PictureBox Picture in Displays[nbDisplaysConnectedInUse].Image)
						{
							Picture.Hide();
						}
						// displayShowType is used directly as the index into the row's per-type
						// picture array.
						Image = Displays[nbDisplaysConnectedInUse].Image[DisplayConnectedInUse.displayShowType];
						// A box that already holds an image is reused as is, so skinning and
						// yellow-to-transparent conversion happen once per box.
						if (Image.Image == null)
						{
							if (dm_Wizard.skinFactory != null)
							{
								dm_Wizard.skinFactory.PassPictureBoxForSkinning(Image);
							}
							if (DISPLAYTYPE.CRT == DisplayConnectedInUse.displayShowType)
							{
								Image.Name = "pbMonitor" + DisplayConnectedInUse.displayIndex.ToString();
								// CRT, and LCD when bIntegratedLCD is false, share image 0; an
								// integrated LCD uses image 1.
								Image.Image = ilDevice.Images[0];
							}
							else if (DISPLAYTYPE.TV == DisplayConnectedInUse.displayShowType)
							{
								Image.Name = "pbTV";
								Image.Image = ilDevice.Images[2];
							}
							else if (DISPLAYTYPE.LCD == DisplayConnectedInUse.displayShowType)
							{
								Image.Name = "pbLCD";
								Image.Image = 
									(dm_Wizard.bIntegratedLCD) ?
									ilDevice.Images[1] :
									ilDevice.Images[0];
							}
							else if (DISPLAYTYPE.DFP == DisplayConnectedInUse.displayShowType)
							{
								Image.Name = "pbDFP";
								Image.Image = ilDevice.Images[3];
							}
							else if (DISPLAYTYPE.CV == DisplayConnectedInUse.displayShowType)
							{
								Image.Name = "pbCV";
								Image.Image = ilDevice.Images[4];
							}
							((Bitmap)Image.Image).MakeTransparent(Color.Yellow);
						}
						Image.Show();
						// Name and text are rewritten only when the type changes; because
						// displayType starts as Generic, each row is labelled on its first use.
						if (Displays[nbDisplaysConnectedInUse].displayType != DisplayConnectedInUse.displayShowType)
						{
							if (DISPLAYTYPE.CRT == DisplayConnectedInUse.displayShowType)
							{
								Displays[nbDisplaysConnectedInUse].cbChecked.Name = "cbMonitor" + DisplayConnectedInUse.displayIndex.ToString();
								// Checkbox captions come from the hidden lblstr labels, which are
								// filled from resources.
								Displays[nbDisplaysConnectedInUse].cbChecked.Text = lblstrMonitor.Text;
							}
							else if (DISPLAYTYPE.TV == DisplayConnectedInUse.displayShowType)
							{
								Displays[nbDisplaysConnectedInUse].cbChecked.Name = "cbTV";
								Displays[nbDisplaysConnectedInUse].cbChecked.Text = lblstrTV.Text;
							}
							else if (DISPLAYTYPE.LCD == DisplayConnectedInUse.displayShowType)
							{
								Displays[nbDisplaysConnectedInUse].cbChecked.Name = "cbLCD";
								Displays[nbDisplaysConnectedInUse].cbChecked.Text = 
									(dm_Wizard.bIntegratedLCD) ?
									lblstrIntegratedLCD.Text :
									lblstrLCD.Text;
							}
							else if (DISPLAYTYPE.DFP == DisplayConnectedInUse.displayShowType)
							{
								Displays[nbDisplaysConnectedInUse].cbChecked.Name = "cbDFP";
								Displays[nbDisplaysConnectedInUse].cbChecked.Text = lblstrDFP.Text;
							}
							else if (DISPLAYTYPE.CV == DisplayConnectedInUse.displayShowType)
							{
								Displays[nbDisplaysConnectedInUse].cbChecked.Name = "cbCV";
								Displays[nbDisplaysConnectedInUse].cbChecked.Text = lblstrCV.Text;
							}
							Displays[nbDisplaysConnectedInUse].displayType = DisplayConnectedInUse.displayShowType;
						}
						Displays[nbDisplaysConnectedInUse].cbChecked.Enabled = true;
						// Setting Checked fires checkBox_Changed, which returns at once because
						// bArrangeUI is true.
						Displays[nbDisplaysConnectedInUse].cbChecked.Checked = DisplayConnectedInUse.displayStatus;
						Displays[nbDisplaysConnectedInUse].cbChecked.Show();
						Displays[nbDisplaysConnectedInUse].Connected = true;
						nbDisplaysConnectedInUse++;
					}
					// Rows past the last connected display that were filled on an earlier pass are
					// hidden and disabled. For example, with three displays before and two now,
					// only row 2 is cleared.
					for (int nbDisplaysDisconnected = nbDisplaysConnectedInUse;
						nbDisplaysDisconnected < dm_Wizard.maxConnectedDisplays;
						nbDisplaysDisconnected++)
					{
						if (Displays[nbDisplaysDisconnected].Connected)
						{
							foreach (System.Windows.Forms.PictureBox Picture in Displays[nbDisplaysDisconnected].Image)
							{
								Picture.Hide();
							}
							Displays[nbDisplaysDisconnected].cbChecked.Hide();
							Displays[nbDisplaysDisconnected].cbChecked.Enabled = false;
							Displays[nbDisplaysDisconnected].Connected = false;
						}
					}
				}
				// Runs even when the rows were not refreshed, so the buttons always match the
				// current selection.
				SetAvailableButtons();
				bFirstTimeLaunched = false;
				bArrangeUI = false;
			}
			catch (Exception e)
			{
				// Clears the guard on failure so later calls and checkbox events are not blocked
				// for good.
				bArrangeUI = false;
				Services.Exception(e);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SecondPage));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblstrMonitor = new System.Windows.Forms.Label();
			this.lblstrLCD = new System.Windows.Forms.Label();
			this.lblstrTV = new System.Windows.Forms.Label();
			this.lblstrDFP = new System.Windows.Forms.Label();
			this.lblstrCV = new System.Windows.Forms.Label();
			this.ilDevice = new System.Windows.Forms.ImageList(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.rbDesktop = new System.Windows.Forms.RadioButton();
			this.rbVideo = new System.Windows.Forms.RadioButton();
			this.pbDesktop = new System.Windows.Forms.PictureBox();
			this.ilContent = new System.Windows.Forms.ImageList(this.components);
			this.pbVideo = new System.Windows.Forms.PictureBox();
			this.pbLine = new System.Windows.Forms.PictureBox();
			this.panelDisplays = new System.Windows.Forms.Panel();
			this.lblstrIntegratedLCD = new System.Windows.Forms.Label();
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
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// lblstrMonitor
			// 
			this.lblstrMonitor.AccessibleDescription = resources.GetString("lblstrMonitor.AccessibleDescription");
			this.lblstrMonitor.AccessibleName = resources.GetString("lblstrMonitor.AccessibleName");
			this.lblstrMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblstrMonitor.Anchor")));
			this.lblstrMonitor.AutoSize = ((bool)(resources.GetObject("lblstrMonitor.AutoSize")));
			this.lblstrMonitor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblstrMonitor.Dock")));
			this.lblstrMonitor.Enabled = ((bool)(resources.GetObject("lblstrMonitor.Enabled")));
			this.lblstrMonitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblstrMonitor.Image = ((System.Drawing.Image)(resources.GetObject("lblstrMonitor.Image")));
			this.lblstrMonitor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrMonitor.ImageAlign")));
			this.lblstrMonitor.ImageIndex = ((int)(resources.GetObject("lblstrMonitor.ImageIndex")));
			this.lblstrMonitor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblstrMonitor.ImeMode")));
			this.lblstrMonitor.Location = ((System.Drawing.Point)(resources.GetObject("lblstrMonitor.Location")));
			this.lblstrMonitor.Name = "lblstrMonitor";
			this.lblstrMonitor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblstrMonitor.RightToLeft")));
			this.lblstrMonitor.Size = ((System.Drawing.Size)(resources.GetObject("lblstrMonitor.Size")));
			this.lblstrMonitor.TabIndex = ((int)(resources.GetObject("lblstrMonitor.TabIndex")));
			this.lblstrMonitor.Text = resources.GetString("lblstrMonitor.Text");
			this.lblstrMonitor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrMonitor.TextAlign")));
			this.lblstrMonitor.Visible = ((bool)(resources.GetObject("lblstrMonitor.Visible")));
			// 
			// lblstrLCD
			// 
			this.lblstrLCD.AccessibleDescription = resources.GetString("lblstrLCD.AccessibleDescription");
			this.lblstrLCD.AccessibleName = resources.GetString("lblstrLCD.AccessibleName");
			this.lblstrLCD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblstrLCD.Anchor")));
			this.lblstrLCD.AutoSize = ((bool)(resources.GetObject("lblstrLCD.AutoSize")));
			this.lblstrLCD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblstrLCD.Dock")));
			this.lblstrLCD.Enabled = ((bool)(resources.GetObject("lblstrLCD.Enabled")));
			this.lblstrLCD.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblstrLCD.Image = ((System.Drawing.Image)(resources.GetObject("lblstrLCD.Image")));
			this.lblstrLCD.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrLCD.ImageAlign")));
			this.lblstrLCD.ImageIndex = ((int)(resources.GetObject("lblstrLCD.ImageIndex")));
			this.lblstrLCD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblstrLCD.ImeMode")));
			this.lblstrLCD.Location = ((System.Drawing.Point)(resources.GetObject("lblstrLCD.Location")));
			this.lblstrLCD.Name = "lblstrLCD";
			this.lblstrLCD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblstrLCD.RightToLeft")));
			this.lblstrLCD.Size = ((System.Drawing.Size)(resources.GetObject("lblstrLCD.Size")));
			this.lblstrLCD.TabIndex = ((int)(resources.GetObject("lblstrLCD.TabIndex")));
			this.lblstrLCD.Text = resources.GetString("lblstrLCD.Text");
			this.lblstrLCD.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrLCD.TextAlign")));
			this.lblstrLCD.Visible = ((bool)(resources.GetObject("lblstrLCD.Visible")));
			// 
			// lblstrTV
			// 
			this.lblstrTV.AccessibleDescription = resources.GetString("lblstrTV.AccessibleDescription");
			this.lblstrTV.AccessibleName = resources.GetString("lblstrTV.AccessibleName");
			this.lblstrTV.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblstrTV.Anchor")));
			this.lblstrTV.AutoSize = ((bool)(resources.GetObject("lblstrTV.AutoSize")));
			this.lblstrTV.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblstrTV.Dock")));
			this.lblstrTV.Enabled = ((bool)(resources.GetObject("lblstrTV.Enabled")));
			this.lblstrTV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblstrTV.Image = ((System.Drawing.Image)(resources.GetObject("lblstrTV.Image")));
			this.lblstrTV.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrTV.ImageAlign")));
			this.lblstrTV.ImageIndex = ((int)(resources.GetObject("lblstrTV.ImageIndex")));
			this.lblstrTV.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblstrTV.ImeMode")));
			this.lblstrTV.Location = ((System.Drawing.Point)(resources.GetObject("lblstrTV.Location")));
			this.lblstrTV.Name = "lblstrTV";
			this.lblstrTV.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblstrTV.RightToLeft")));
			this.lblstrTV.Size = ((System.Drawing.Size)(resources.GetObject("lblstrTV.Size")));
			this.lblstrTV.TabIndex = ((int)(resources.GetObject("lblstrTV.TabIndex")));
			this.lblstrTV.Text = resources.GetString("lblstrTV.Text");
			this.lblstrTV.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrTV.TextAlign")));
			this.lblstrTV.Visible = ((bool)(resources.GetObject("lblstrTV.Visible")));
			// 
			// lblstrDFP
			// 
			this.lblstrDFP.AccessibleDescription = resources.GetString("lblstrDFP.AccessibleDescription");
			this.lblstrDFP.AccessibleName = resources.GetString("lblstrDFP.AccessibleName");
			this.lblstrDFP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblstrDFP.Anchor")));
			this.lblstrDFP.AutoSize = ((bool)(resources.GetObject("lblstrDFP.AutoSize")));
			this.lblstrDFP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblstrDFP.Dock")));
			this.lblstrDFP.Enabled = ((bool)(resources.GetObject("lblstrDFP.Enabled")));
			this.lblstrDFP.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblstrDFP.Image = ((System.Drawing.Image)(resources.GetObject("lblstrDFP.Image")));
			this.lblstrDFP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrDFP.ImageAlign")));
			this.lblstrDFP.ImageIndex = ((int)(resources.GetObject("lblstrDFP.ImageIndex")));
			this.lblstrDFP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblstrDFP.ImeMode")));
			this.lblstrDFP.Location = ((System.Drawing.Point)(resources.GetObject("lblstrDFP.Location")));
			this.lblstrDFP.Name = "lblstrDFP";
			this.lblstrDFP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblstrDFP.RightToLeft")));
			this.lblstrDFP.Size = ((System.Drawing.Size)(resources.GetObject("lblstrDFP.Size")));
			this.lblstrDFP.TabIndex = ((int)(resources.GetObject("lblstrDFP.TabIndex")));
			this.lblstrDFP.Text = resources.GetString("lblstrDFP.Text");
			this.lblstrDFP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrDFP.TextAlign")));
			this.lblstrDFP.Visible = ((bool)(resources.GetObject("lblstrDFP.Visible")));
			// 
			// lblstrCV
			// 
			this.lblstrCV.AccessibleDescription = resources.GetString("lblstrCV.AccessibleDescription");
			this.lblstrCV.AccessibleName = resources.GetString("lblstrCV.AccessibleName");
			this.lblstrCV.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblstrCV.Anchor")));
			this.lblstrCV.AutoSize = ((bool)(resources.GetObject("lblstrCV.AutoSize")));
			this.lblstrCV.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblstrCV.Dock")));
			this.lblstrCV.Enabled = ((bool)(resources.GetObject("lblstrCV.Enabled")));
			this.lblstrCV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblstrCV.Image = ((System.Drawing.Image)(resources.GetObject("lblstrCV.Image")));
			this.lblstrCV.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrCV.ImageAlign")));
			this.lblstrCV.ImageIndex = ((int)(resources.GetObject("lblstrCV.ImageIndex")));
			this.lblstrCV.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblstrCV.ImeMode")));
			this.lblstrCV.Location = ((System.Drawing.Point)(resources.GetObject("lblstrCV.Location")));
			this.lblstrCV.Name = "lblstrCV";
			this.lblstrCV.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblstrCV.RightToLeft")));
			this.lblstrCV.Size = ((System.Drawing.Size)(resources.GetObject("lblstrCV.Size")));
			this.lblstrCV.TabIndex = ((int)(resources.GetObject("lblstrCV.TabIndex")));
			this.lblstrCV.Text = resources.GetString("lblstrCV.Text");
			this.lblstrCV.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrCV.TextAlign")));
			this.lblstrCV.Visible = ((bool)(resources.GetObject("lblstrCV.Visible")));
			// 
			// ilDevice
			// 
			this.ilDevice.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilDevice.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilDevice.ImageSize")));
			this.ilDevice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDevice.ImageStream")));
			this.ilDevice.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
			this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			// 
			// rbDesktop
			// 
			this.rbDesktop.AccessibleDescription = resources.GetString("rbDesktop.AccessibleDescription");
			this.rbDesktop.AccessibleName = resources.GetString("rbDesktop.AccessibleName");
			this.rbDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDesktop.Anchor")));
			this.rbDesktop.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDesktop.Appearance")));
			this.rbDesktop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDesktop.BackgroundImage")));
			this.rbDesktop.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDesktop.CheckAlign")));
			this.rbDesktop.Checked = true;
			this.rbDesktop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDesktop.Dock")));
			this.rbDesktop.Enabled = ((bool)(resources.GetObject("rbDesktop.Enabled")));
			this.rbDesktop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDesktop.FlatStyle")));
			this.rbDesktop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbDesktop.Image = ((System.Drawing.Image)(resources.GetObject("rbDesktop.Image")));
			this.rbDesktop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDesktop.ImageAlign")));
			this.rbDesktop.ImageIndex = ((int)(resources.GetObject("rbDesktop.ImageIndex")));
			this.rbDesktop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDesktop.ImeMode")));
			this.rbDesktop.Location = ((System.Drawing.Point)(resources.GetObject("rbDesktop.Location")));
			this.rbDesktop.Name = "rbDesktop";
			this.rbDesktop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDesktop.RightToLeft")));
			this.rbDesktop.Size = ((System.Drawing.Size)(resources.GetObject("rbDesktop.Size")));
			this.rbDesktop.TabIndex = ((int)(resources.GetObject("rbDesktop.TabIndex")));
			this.rbDesktop.TabStop = true;
			this.rbDesktop.Text = resources.GetString("rbDesktop.Text");
			this.rbDesktop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDesktop.TextAlign")));
			this.rbDesktop.Visible = ((bool)(resources.GetObject("rbDesktop.Visible")));
			// 
			// rbVideo
			// 
			this.rbVideo.AccessibleDescription = resources.GetString("rbVideo.AccessibleDescription");
			this.rbVideo.AccessibleName = resources.GetString("rbVideo.AccessibleName");
			this.rbVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbVideo.Anchor")));
			this.rbVideo.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbVideo.Appearance")));
			this.rbVideo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbVideo.BackgroundImage")));
			this.rbVideo.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbVideo.CheckAlign")));
			this.rbVideo.Checked = true;
			this.rbVideo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbVideo.Dock")));
			this.rbVideo.Enabled = ((bool)(resources.GetObject("rbVideo.Enabled")));
			this.rbVideo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbVideo.FlatStyle")));
			this.rbVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbVideo.Image = ((System.Drawing.Image)(resources.GetObject("rbVideo.Image")));
			this.rbVideo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbVideo.ImageAlign")));
			this.rbVideo.ImageIndex = ((int)(resources.GetObject("rbVideo.ImageIndex")));
			this.rbVideo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbVideo.ImeMode")));
			this.rbVideo.Location = ((System.Drawing.Point)(resources.GetObject("rbVideo.Location")));
			this.rbVideo.Name = "rbVideo";
			this.rbVideo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbVideo.RightToLeft")));
			this.rbVideo.Size = ((System.Drawing.Size)(resources.GetObject("rbVideo.Size")));
			this.rbVideo.TabIndex = ((int)(resources.GetObject("rbVideo.TabIndex")));
			this.rbVideo.TabStop = true;
			this.rbVideo.Text = resources.GetString("rbVideo.Text");
			this.rbVideo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbVideo.TextAlign")));
			this.rbVideo.Visible = ((bool)(resources.GetObject("rbVideo.Visible")));
			// 
			// pbDesktop
			// 
			this.pbDesktop.AccessibleDescription = resources.GetString("pbDesktop.AccessibleDescription");
			this.pbDesktop.AccessibleName = resources.GetString("pbDesktop.AccessibleName");
			this.pbDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbDesktop.Anchor")));
			this.pbDesktop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDesktop.BackgroundImage")));
			this.pbDesktop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbDesktop.Dock")));
			this.pbDesktop.Enabled = ((bool)(resources.GetObject("pbDesktop.Enabled")));
			this.pbDesktop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pbDesktop.Image = ((System.Drawing.Image)(resources.GetObject("pbDesktop.Image")));
			this.pbDesktop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbDesktop.ImeMode")));
			this.pbDesktop.Location = ((System.Drawing.Point)(resources.GetObject("pbDesktop.Location")));
			this.pbDesktop.Name = "pbDesktop";
			this.pbDesktop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbDesktop.RightToLeft")));
			this.pbDesktop.Size = ((System.Drawing.Size)(resources.GetObject("pbDesktop.Size")));
			this.pbDesktop.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbDesktop.SizeMode")));
			this.pbDesktop.TabIndex = ((int)(resources.GetObject("pbDesktop.TabIndex")));
			this.pbDesktop.TabStop = false;
			this.pbDesktop.Text = resources.GetString("pbDesktop.Text");
			this.pbDesktop.Visible = ((bool)(resources.GetObject("pbDesktop.Visible")));
			// 
			// ilContent
			// 
			this.ilContent.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilContent.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilContent.ImageSize")));
			this.ilContent.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilContent.ImageStream")));
			this.ilContent.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pbVideo
			// 
			this.pbVideo.AccessibleDescription = resources.GetString("pbVideo.AccessibleDescription");
			this.pbVideo.AccessibleName = resources.GetString("pbVideo.AccessibleName");
			this.pbVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbVideo.Anchor")));
			this.pbVideo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbVideo.BackgroundImage")));
			this.pbVideo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbVideo.Dock")));
			this.pbVideo.Enabled = ((bool)(resources.GetObject("pbVideo.Enabled")));
			this.pbVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pbVideo.Image = ((System.Drawing.Image)(resources.GetObject("pbVideo.Image")));
			this.pbVideo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbVideo.ImeMode")));
			this.pbVideo.Location = ((System.Drawing.Point)(resources.GetObject("pbVideo.Location")));
			this.pbVideo.Name = "pbVideo";
			this.pbVideo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbVideo.RightToLeft")));
			this.pbVideo.Size = ((System.Drawing.Size)(resources.GetObject("pbVideo.Size")));
			this.pbVideo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbVideo.SizeMode")));
			this.pbVideo.TabIndex = ((int)(resources.GetObject("pbVideo.TabIndex")));
			this.pbVideo.TabStop = false;
			this.pbVideo.Text = resources.GetString("pbVideo.Text");
			this.pbVideo.Visible = ((bool)(resources.GetObject("pbVideo.Visible")));
			// 
			// pbLine
			// 
			this.pbLine.AccessibleDescription = resources.GetString("pbLine.AccessibleDescription");
			this.pbLine.AccessibleName = resources.GetString("pbLine.AccessibleName");
			this.pbLine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbLine.Anchor")));
			this.pbLine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLine.BackgroundImage")));
			this.pbLine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbLine.Dock")));
			this.pbLine.Enabled = ((bool)(resources.GetObject("pbLine.Enabled")));
			this.pbLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pbLine.Image = ((System.Drawing.Image)(resources.GetObject("pbLine.Image")));
			this.pbLine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbLine.ImeMode")));
			this.pbLine.Location = ((System.Drawing.Point)(resources.GetObject("pbLine.Location")));
			this.pbLine.Name = "pbLine";
			this.pbLine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbLine.RightToLeft")));
			this.pbLine.Size = ((System.Drawing.Size)(resources.GetObject("pbLine.Size")));
			this.pbLine.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbLine.SizeMode")));
			this.pbLine.TabIndex = ((int)(resources.GetObject("pbLine.TabIndex")));
			this.pbLine.TabStop = false;
			this.pbLine.Text = resources.GetString("pbLine.Text");
			this.pbLine.Visible = ((bool)(resources.GetObject("pbLine.Visible")));
			// 
			// panelDisplays
			// 
			this.panelDisplays.AccessibleDescription = resources.GetString("panelDisplays.AccessibleDescription");
			this.panelDisplays.AccessibleName = resources.GetString("panelDisplays.AccessibleName");
			this.panelDisplays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelDisplays.Anchor")));
			this.panelDisplays.AutoScroll = ((bool)(resources.GetObject("panelDisplays.AutoScroll")));
			this.panelDisplays.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelDisplays.AutoScrollMargin")));
			this.panelDisplays.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelDisplays.AutoScrollMinSize")));
			this.panelDisplays.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelDisplays.BackgroundImage")));
			this.panelDisplays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelDisplays.Dock")));
			this.panelDisplays.Enabled = ((bool)(resources.GetObject("panelDisplays.Enabled")));
			this.panelDisplays.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelDisplays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelDisplays.ImeMode")));
			this.panelDisplays.Location = ((System.Drawing.Point)(resources.GetObject("panelDisplays.Location")));
			this.panelDisplays.Name = "panelDisplays";
			this.panelDisplays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelDisplays.RightToLeft")));
			this.panelDisplays.Size = ((System.Drawing.Size)(resources.GetObject("panelDisplays.Size")));
			this.panelDisplays.TabIndex = ((int)(resources.GetObject("panelDisplays.TabIndex")));
			this.panelDisplays.Text = resources.GetString("panelDisplays.Text");
			this.panelDisplays.Visible = ((bool)(resources.GetObject("panelDisplays.Visible")));
			// 
			// lblstrIntegratedLCD
			// 
			this.lblstrIntegratedLCD.AccessibleDescription = resources.GetString("lblstrIntegratedLCD.AccessibleDescription");
			this.lblstrIntegratedLCD.AccessibleName = resources.GetString("lblstrIntegratedLCD.AccessibleName");
			this.lblstrIntegratedLCD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblstrIntegratedLCD.Anchor")));
			this.lblstrIntegratedLCD.AutoSize = ((bool)(resources.GetObject("lblstrIntegratedLCD.AutoSize")));
			this.lblstrIntegratedLCD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblstrIntegratedLCD.Dock")));
			this.lblstrIntegratedLCD.Enabled = ((bool)(resources.GetObject("lblstrIntegratedLCD.Enabled")));
			this.lblstrIntegratedLCD.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblstrIntegratedLCD.Image = ((System.Drawing.Image)(resources.GetObject("lblstrIntegratedLCD.Image")));
			this.lblstrIntegratedLCD.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrIntegratedLCD.ImageAlign")));
			this.lblstrIntegratedLCD.ImageIndex = ((int)(resources.GetObject("lblstrIntegratedLCD.ImageIndex")));
			this.lblstrIntegratedLCD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblstrIntegratedLCD.ImeMode")));
			this.lblstrIntegratedLCD.Location = ((System.Drawing.Point)(resources.GetObject("lblstrIntegratedLCD.Location")));
			this.lblstrIntegratedLCD.Name = "lblstrIntegratedLCD";
			this.lblstrIntegratedLCD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblstrIntegratedLCD.RightToLeft")));
			this.lblstrIntegratedLCD.Size = ((System.Drawing.Size)(resources.GetObject("lblstrIntegratedLCD.Size")));
			this.lblstrIntegratedLCD.TabIndex = ((int)(resources.GetObject("lblstrIntegratedLCD.TabIndex")));
			this.lblstrIntegratedLCD.Text = resources.GetString("lblstrIntegratedLCD.Text");
			this.lblstrIntegratedLCD.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblstrIntegratedLCD.TextAlign")));
			this.lblstrIntegratedLCD.Visible = ((bool)(resources.GetObject("lblstrIntegratedLCD.Visible")));
			// 
			// SecondPage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.panelDisplays);
			this.Controls.Add(this.pbLine);
			this.Controls.Add(this.pbVideo);
			this.Controls.Add(this.pbDesktop);
			this.Controls.Add(this.rbVideo);
			this.Controls.Add(this.rbDesktop);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblstrCV);
			this.Controls.Add(this.lblstrDFP);
			this.Controls.Add(this.lblstrTV);
			this.Controls.Add(this.lblstrLCD);
			this.Controls.Add(this.lblstrMonitor);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblstrIntegratedLCD);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SecondPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.lblstrIntegratedLCD, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.lblstrMonitor, 0);
			this.Controls.SetChildIndex(this.lblstrLCD, 0);
			this.Controls.SetChildIndex(this.lblstrTV, 0);
			this.Controls.SetChildIndex(this.lblstrDFP, 0);
			this.Controls.SetChildIndex(this.lblstrCV, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.rbDesktop, 0);
			this.Controls.SetChildIndex(this.rbVideo, 0);
			this.Controls.SetChildIndex(this.pbDesktop, 0);
			this.Controls.SetChildIndex(this.pbVideo, 0);
			this.Controls.SetChildIndex(this.pbLine, 0);
			this.Controls.SetChildIndex(this.panelDisplays, 0);
			this.ResumeLayout(false);

		}

		private void checkBox_Changed(object sender, System.EventArgs e)
		{
			if (bArrangeUI)
			{
				return;
			}
			// Copies each checkbox into the DISPLAYINFO at the same position, which matches only
			// because ArrangeUI filled row i from DisplayConnected[i].
			for (int i = 0; i < dm_Wizard.DisplayConnected.Count; i++)
			{
				(dm_Wizard.DisplayConnected[i] as DISPLAYINFO).displayStatus = Displays[i].cbChecked.Checked;
			}
			SetAvailableButtons();
		}

		protected internal override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;

			// bPagesOnSet is true only for the length of the ArrangeUI call.
			dm_Wizard.bPagesOnSet = true;
			ArrangeUI();
			dm_Wizard.bPagesOnSet = false;

			return true;
		}

		protected internal override string OnWizardNext()
		{
			// With a single display selected, the selected display mode is reset to MANNERISM.NULL
			// before leaving the page.
			if (1 == dm_Wizard.numDisplaySelected)
			{
				dm_Wizard.DisplayModeSelected = MANNERISM.NULL;
			}

			// rbDesktop and rbVideo are read even when they are hidden; the designer checks
			// rbDesktop by default.
			if (rbDesktop.Checked)
			{
				dm_Wizard.ViewSelected = DM_Wizard.Views.Desktop;
			}
			else if (rbVideo.Checked)
			{
				dm_Wizard.ViewSelected = DM_Wizard.Views.FullScreenVideo;
			}

			// Two displays go to ThirdPage. Otherwise iCVOn picks the page, and any value other
			// than 1 or 2 leads to FourthPage.
			if (dm_Wizard.numDisplaySelected == 2)
			{
				return "ThirdPage";
			}
            

            switch ( dm_Wizard.iCVOn )
            {        
                case 1: 
                     return "CVFormatPage";
                case 2: 
                     return "CV2FormatPage";
                default: 
                     return "FourthPage";			
			}            			
		}

        private void SetAvailableButtons()
        {
            try
            {
                // Starts with no buttons, and flags are OR-ed in below.
                WizardButton wizardButton = 0;

                // Back is offered only when the wizard was not launched from elsewhere.
                if (DM_Wizard.WizardLaunchFrom.None == dm_Wizard.LaunchedFrom)
                {
                    wizardButton = WizardButton.Back;
                }

                switch (dm_Wizard.numDisplaySelected)
                {
                        // One Selected case
                    case 1:
                        // Amounts to: Next when mapping changes are supported, or else only when
                        // the selected display is at position 0.
                        if (dm_Wizard.bMappingChangeSupported 
						|| (!dm_Wizard.bMappingChangeSupported && dm_Wizard.firstSelectedDisplay == 0))
                        {
							wizardButton |= WizardButton.Next;
                        }
                        break;
                    case 2:
						// firstSelectedDisplay and secondSelectedDisplay are positions in
						// DisplayConnected; their displayIndex values are passed on to the pair
						// check.
						int firstIndex = (int)(dm_Wizard.DisplayConnected[dm_Wizard.firstSelectedDisplay] as DISPLAYINFO).displayIndex;
						int secondIndex = (int)(dm_Wizard.DisplayConnected[dm_Wizard.secondSelectedDisplay] as DISPLAYINFO).displayIndex;
						if (dm_Wizard.Check2SelectedDevicesAllowable(firstIndex, secondIndex) 
						&& dm_Wizard.bMappingChangeSupported) 
						{
							wizardButton |= WizardButton.Next;
						}
                        break;
                }

                // Any other selection count, such as 0 or 3, leaves at most Back enabled.
                this.Wizard.SetWizardButtons(wizardButton);
            }
            catch (Exception e)
            {
                Services.Exception(e);
            }
        }
	}
}
