namespace PRIRETIA.ACE.Wizard
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	public partial class AdvTimingsSelectionDialog : System.Windows.Forms.Form
	{
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Values load from resources; the constructor then overrides form size, position and panel
		/// placement.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdvTimingsSelectionDialog));
			this.modeSizePanel = new System.Windows.Forms.Panel();
			this.ctrlPanel = new System.Windows.Forms.Panel();
			this.sizePictureBox = new System.Windows.Forms.PictureBox();
			this.chbAspect = new System.Windows.Forms.CheckBox();
			this.tbHeight = new System.Windows.Forms.TextBox();
			this.tbWidth = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAccept = new System.Windows.Forms.Button();
			this.IncVert = new System.Windows.Forms.Button();
			this.btnDecHoriz = new System.Windows.Forms.Button();
			this.btnDecVert = new System.Windows.Forms.Button();
			this.btnIncHoriz = new System.Windows.Forms.Button();
			this.ctrlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// modeSizePanel
			// 
			this.modeSizePanel.AccessibleDescription = resources.GetString("modeSizePanel.AccessibleDescription");
			this.modeSizePanel.AccessibleName = resources.GetString("modeSizePanel.AccessibleName");
			this.modeSizePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("modeSizePanel.Anchor")));
			this.modeSizePanel.AutoScroll = ((bool)(resources.GetObject("modeSizePanel.AutoScroll")));
			this.modeSizePanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("modeSizePanel.AutoScrollMargin")));
			this.modeSizePanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("modeSizePanel.AutoScrollMinSize")));
			this.modeSizePanel.BackColor = System.Drawing.SystemColors.Control;
			this.modeSizePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("modeSizePanel.BackgroundImage")));
			this.modeSizePanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("modeSizePanel.Dock")));
			this.modeSizePanel.Enabled = ((bool)(resources.GetObject("modeSizePanel.Enabled")));
			this.modeSizePanel.Font = ((System.Drawing.Font)(resources.GetObject("modeSizePanel.Font")));
			this.modeSizePanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("modeSizePanel.ImeMode")));
			this.modeSizePanel.Location = ((System.Drawing.Point)(resources.GetObject("modeSizePanel.Location")));
			this.modeSizePanel.Name = "modeSizePanel";
			this.modeSizePanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("modeSizePanel.RightToLeft")));
			this.modeSizePanel.Size = ((System.Drawing.Size)(resources.GetObject("modeSizePanel.Size")));
			this.modeSizePanel.TabIndex = ((int)(resources.GetObject("modeSizePanel.TabIndex")));
			this.modeSizePanel.Text = resources.GetString("modeSizePanel.Text");
			this.modeSizePanel.Visible = ((bool)(resources.GetObject("modeSizePanel.Visible")));
			// 
			// ctrlPanel
			// 
			this.ctrlPanel.AccessibleDescription = resources.GetString("ctrlPanel.AccessibleDescription");
			this.ctrlPanel.AccessibleName = resources.GetString("ctrlPanel.AccessibleName");
			this.ctrlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrlPanel.Anchor")));
			this.ctrlPanel.AutoScroll = ((bool)(resources.GetObject("ctrlPanel.AutoScroll")));
			this.ctrlPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ctrlPanel.AutoScrollMargin")));
			this.ctrlPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ctrlPanel.AutoScrollMinSize")));
			this.ctrlPanel.BackColor = System.Drawing.SystemColors.Control;
			this.ctrlPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlPanel.BackgroundImage")));
			this.ctrlPanel.Controls.Add(this.sizePictureBox);
			this.ctrlPanel.Controls.Add(this.chbAspect);
			this.ctrlPanel.Controls.Add(this.tbHeight);
			this.ctrlPanel.Controls.Add(this.tbWidth);
			this.ctrlPanel.Controls.Add(this.label2);
			this.ctrlPanel.Controls.Add(this.label1);
			this.ctrlPanel.Controls.Add(this.btnCancel);
			this.ctrlPanel.Controls.Add(this.btnAccept);
			this.ctrlPanel.Controls.Add(this.IncVert);
			this.ctrlPanel.Controls.Add(this.btnDecHoriz);
			this.ctrlPanel.Controls.Add(this.btnDecVert);
			this.ctrlPanel.Controls.Add(this.btnIncHoriz);
			this.ctrlPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrlPanel.Dock")));
			this.ctrlPanel.Enabled = ((bool)(resources.GetObject("ctrlPanel.Enabled")));
			this.ctrlPanel.Font = ((System.Drawing.Font)(resources.GetObject("ctrlPanel.Font")));
			this.ctrlPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrlPanel.ImeMode")));
			this.ctrlPanel.Location = ((System.Drawing.Point)(resources.GetObject("ctrlPanel.Location")));
			this.ctrlPanel.Name = "ctrlPanel";
			this.ctrlPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrlPanel.RightToLeft")));
			this.ctrlPanel.Size = ((System.Drawing.Size)(resources.GetObject("ctrlPanel.Size")));
			this.ctrlPanel.TabIndex = ((int)(resources.GetObject("ctrlPanel.TabIndex")));
			this.ctrlPanel.Text = resources.GetString("ctrlPanel.Text");
			this.ctrlPanel.Visible = ((bool)(resources.GetObject("ctrlPanel.Visible")));
			// 
			// sizePictureBox
			// 
			this.sizePictureBox.AccessibleDescription = resources.GetString("sizePictureBox.AccessibleDescription");
			this.sizePictureBox.AccessibleName = resources.GetString("sizePictureBox.AccessibleName");
			this.sizePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sizePictureBox.Anchor")));
			this.sizePictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sizePictureBox.BackgroundImage")));
			this.sizePictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sizePictureBox.Dock")));
			this.sizePictureBox.Enabled = ((bool)(resources.GetObject("sizePictureBox.Enabled")));
			this.sizePictureBox.Font = ((System.Drawing.Font)(resources.GetObject("sizePictureBox.Font")));
			this.sizePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("sizePictureBox.Image")));
			this.sizePictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sizePictureBox.ImeMode")));
			this.sizePictureBox.Location = ((System.Drawing.Point)(resources.GetObject("sizePictureBox.Location")));
			this.sizePictureBox.Name = "sizePictureBox";
			this.sizePictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sizePictureBox.RightToLeft")));
			this.sizePictureBox.Size = ((System.Drawing.Size)(resources.GetObject("sizePictureBox.Size")));
			this.sizePictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("sizePictureBox.SizeMode")));
			this.sizePictureBox.TabIndex = ((int)(resources.GetObject("sizePictureBox.TabIndex")));
			this.sizePictureBox.TabStop = false;
			this.sizePictureBox.Text = resources.GetString("sizePictureBox.Text");
			this.sizePictureBox.Visible = ((bool)(resources.GetObject("sizePictureBox.Visible")));
			// 
			// chbAspect
			// 
			this.chbAspect.AccessibleDescription = resources.GetString("chbAspect.AccessibleDescription");
			this.chbAspect.AccessibleName = resources.GetString("chbAspect.AccessibleName");
			this.chbAspect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chbAspect.Anchor")));
			this.chbAspect.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chbAspect.Appearance")));
			this.chbAspect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chbAspect.BackgroundImage")));
			this.chbAspect.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbAspect.CheckAlign")));
			this.chbAspect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chbAspect.Dock")));
			this.chbAspect.Enabled = ((bool)(resources.GetObject("chbAspect.Enabled")));
			this.chbAspect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chbAspect.FlatStyle")));
			this.chbAspect.Font = ((System.Drawing.Font)(resources.GetObject("chbAspect.Font")));
			this.chbAspect.Image = ((System.Drawing.Image)(resources.GetObject("chbAspect.Image")));
			this.chbAspect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbAspect.ImageAlign")));
			this.chbAspect.ImageIndex = ((int)(resources.GetObject("chbAspect.ImageIndex")));
			this.chbAspect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chbAspect.ImeMode")));
			this.chbAspect.Location = ((System.Drawing.Point)(resources.GetObject("chbAspect.Location")));
			this.chbAspect.Name = "chbAspect";
			this.chbAspect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chbAspect.RightToLeft")));
			this.chbAspect.Size = ((System.Drawing.Size)(resources.GetObject("chbAspect.Size")));
			this.chbAspect.TabIndex = ((int)(resources.GetObject("chbAspect.TabIndex")));
			this.chbAspect.Text = resources.GetString("chbAspect.Text");
			this.chbAspect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbAspect.TextAlign")));
			this.chbAspect.Visible = ((bool)(resources.GetObject("chbAspect.Visible")));
			// 
			// tbHeight
			// 
			this.tbHeight.AccessibleDescription = resources.GetString("tbHeight.AccessibleDescription");
			this.tbHeight.AccessibleName = resources.GetString("tbHeight.AccessibleName");
			this.tbHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbHeight.Anchor")));
			this.tbHeight.AutoSize = ((bool)(resources.GetObject("tbHeight.AutoSize")));
			this.tbHeight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbHeight.BackgroundImage")));
			this.tbHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbHeight.Dock")));
			this.tbHeight.Enabled = ((bool)(resources.GetObject("tbHeight.Enabled")));
			this.tbHeight.Font = ((System.Drawing.Font)(resources.GetObject("tbHeight.Font")));
			this.tbHeight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbHeight.ImeMode")));
			this.tbHeight.Location = ((System.Drawing.Point)(resources.GetObject("tbHeight.Location")));
			this.tbHeight.MaxLength = ((int)(resources.GetObject("tbHeight.MaxLength")));
			this.tbHeight.Multiline = ((bool)(resources.GetObject("tbHeight.Multiline")));
			this.tbHeight.Name = "tbHeight";
			this.tbHeight.PasswordChar = ((char)(resources.GetObject("tbHeight.PasswordChar")));
			this.tbHeight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbHeight.RightToLeft")));
			this.tbHeight.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbHeight.ScrollBars")));
			this.tbHeight.Size = ((System.Drawing.Size)(resources.GetObject("tbHeight.Size")));
			this.tbHeight.TabIndex = ((int)(resources.GetObject("tbHeight.TabIndex")));
			this.tbHeight.Text = resources.GetString("tbHeight.Text");
			this.tbHeight.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbHeight.TextAlign")));
			this.tbHeight.Visible = ((bool)(resources.GetObject("tbHeight.Visible")));
			this.tbHeight.WordWrap = ((bool)(resources.GetObject("tbHeight.WordWrap")));
			// 
			// tbWidth
			// 
			this.tbWidth.AccessibleDescription = resources.GetString("tbWidth.AccessibleDescription");
			this.tbWidth.AccessibleName = resources.GetString("tbWidth.AccessibleName");
			this.tbWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbWidth.Anchor")));
			this.tbWidth.AutoSize = ((bool)(resources.GetObject("tbWidth.AutoSize")));
			this.tbWidth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbWidth.BackgroundImage")));
			this.tbWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbWidth.Dock")));
			this.tbWidth.Enabled = ((bool)(resources.GetObject("tbWidth.Enabled")));
			this.tbWidth.Font = ((System.Drawing.Font)(resources.GetObject("tbWidth.Font")));
			this.tbWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbWidth.ImeMode")));
			this.tbWidth.Location = ((System.Drawing.Point)(resources.GetObject("tbWidth.Location")));
			this.tbWidth.MaxLength = ((int)(resources.GetObject("tbWidth.MaxLength")));
			this.tbWidth.Multiline = ((bool)(resources.GetObject("tbWidth.Multiline")));
			this.tbWidth.Name = "tbWidth";
			this.tbWidth.PasswordChar = ((char)(resources.GetObject("tbWidth.PasswordChar")));
			this.tbWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbWidth.RightToLeft")));
			this.tbWidth.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbWidth.ScrollBars")));
			this.tbWidth.Size = ((System.Drawing.Size)(resources.GetObject("tbWidth.Size")));
			this.tbWidth.TabIndex = ((int)(resources.GetObject("tbWidth.TabIndex")));
			this.tbWidth.Text = resources.GetString("tbWidth.Text");
			this.tbWidth.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbWidth.TextAlign")));
			this.tbWidth.Visible = ((bool)(resources.GetObject("tbWidth.Visible")));
			this.tbWidth.WordWrap = ((bool)(resources.GetObject("tbWidth.WordWrap")));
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
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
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
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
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
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAccept
			// 
			this.btnAccept.AccessibleDescription = resources.GetString("btnAccept.AccessibleDescription");
			this.btnAccept.AccessibleName = resources.GetString("btnAccept.AccessibleName");
			this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAccept.Anchor")));
			this.btnAccept.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAccept.BackgroundImage")));
			this.btnAccept.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAccept.Dock")));
			this.btnAccept.Enabled = ((bool)(resources.GetObject("btnAccept.Enabled")));
			this.btnAccept.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAccept.FlatStyle")));
			this.btnAccept.Font = ((System.Drawing.Font)(resources.GetObject("btnAccept.Font")));
			this.btnAccept.Image = ((System.Drawing.Image)(resources.GetObject("btnAccept.Image")));
			this.btnAccept.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAccept.ImageAlign")));
			this.btnAccept.ImageIndex = ((int)(resources.GetObject("btnAccept.ImageIndex")));
			this.btnAccept.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAccept.ImeMode")));
			this.btnAccept.Location = ((System.Drawing.Point)(resources.GetObject("btnAccept.Location")));
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAccept.RightToLeft")));
			this.btnAccept.Size = ((System.Drawing.Size)(resources.GetObject("btnAccept.Size")));
			this.btnAccept.TabIndex = ((int)(resources.GetObject("btnAccept.TabIndex")));
			this.btnAccept.Text = resources.GetString("btnAccept.Text");
			this.btnAccept.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAccept.TextAlign")));
			this.btnAccept.Visible = ((bool)(resources.GetObject("btnAccept.Visible")));
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			// 
			// IncVert
			// 
			this.IncVert.AccessibleDescription = resources.GetString("IncVert.AccessibleDescription");
			this.IncVert.AccessibleName = resources.GetString("IncVert.AccessibleName");
			this.IncVert.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IncVert.Anchor")));
			this.IncVert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IncVert.BackgroundImage")));
			this.IncVert.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IncVert.Dock")));
			this.IncVert.Enabled = ((bool)(resources.GetObject("IncVert.Enabled")));
			this.IncVert.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("IncVert.FlatStyle")));
			this.IncVert.Font = ((System.Drawing.Font)(resources.GetObject("IncVert.Font")));
			this.IncVert.Image = ((System.Drawing.Image)(resources.GetObject("IncVert.Image")));
			this.IncVert.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("IncVert.ImageAlign")));
			this.IncVert.ImageIndex = ((int)(resources.GetObject("IncVert.ImageIndex")));
			this.IncVert.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IncVert.ImeMode")));
			this.IncVert.Location = ((System.Drawing.Point)(resources.GetObject("IncVert.Location")));
			this.IncVert.Name = "IncVert";
			this.IncVert.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IncVert.RightToLeft")));
			this.IncVert.Size = ((System.Drawing.Size)(resources.GetObject("IncVert.Size")));
			this.IncVert.TabIndex = ((int)(resources.GetObject("IncVert.TabIndex")));
			this.IncVert.Text = resources.GetString("IncVert.Text");
			this.IncVert.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("IncVert.TextAlign")));
			this.IncVert.Visible = ((bool)(resources.GetObject("IncVert.Visible")));
			this.IncVert.Click += new System.EventHandler(this.IncVert_Click);
			// 
			// btnDecHoriz
			// 
			this.btnDecHoriz.AccessibleDescription = resources.GetString("btnDecHoriz.AccessibleDescription");
			this.btnDecHoriz.AccessibleName = resources.GetString("btnDecHoriz.AccessibleName");
			this.btnDecHoriz.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDecHoriz.Anchor")));
			this.btnDecHoriz.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDecHoriz.BackgroundImage")));
			this.btnDecHoriz.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDecHoriz.Dock")));
			this.btnDecHoriz.Enabled = ((bool)(resources.GetObject("btnDecHoriz.Enabled")));
			this.btnDecHoriz.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDecHoriz.FlatStyle")));
			this.btnDecHoriz.Font = ((System.Drawing.Font)(resources.GetObject("btnDecHoriz.Font")));
			this.btnDecHoriz.Image = ((System.Drawing.Image)(resources.GetObject("btnDecHoriz.Image")));
			this.btnDecHoriz.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDecHoriz.ImageAlign")));
			this.btnDecHoriz.ImageIndex = ((int)(resources.GetObject("btnDecHoriz.ImageIndex")));
			this.btnDecHoriz.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDecHoriz.ImeMode")));
			this.btnDecHoriz.Location = ((System.Drawing.Point)(resources.GetObject("btnDecHoriz.Location")));
			this.btnDecHoriz.Name = "btnDecHoriz";
			this.btnDecHoriz.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDecHoriz.RightToLeft")));
			this.btnDecHoriz.Size = ((System.Drawing.Size)(resources.GetObject("btnDecHoriz.Size")));
			this.btnDecHoriz.TabIndex = ((int)(resources.GetObject("btnDecHoriz.TabIndex")));
			this.btnDecHoriz.Text = resources.GetString("btnDecHoriz.Text");
			this.btnDecHoriz.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDecHoriz.TextAlign")));
			this.btnDecHoriz.Visible = ((bool)(resources.GetObject("btnDecHoriz.Visible")));
			this.btnDecHoriz.Click += new System.EventHandler(this.btnDecHoriz_Click);
			// 
			// btnDecVert
			// 
			this.btnDecVert.AccessibleDescription = resources.GetString("btnDecVert.AccessibleDescription");
			this.btnDecVert.AccessibleName = resources.GetString("btnDecVert.AccessibleName");
			this.btnDecVert.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDecVert.Anchor")));
			this.btnDecVert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDecVert.BackgroundImage")));
			this.btnDecVert.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDecVert.Dock")));
			this.btnDecVert.Enabled = ((bool)(resources.GetObject("btnDecVert.Enabled")));
			this.btnDecVert.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDecVert.FlatStyle")));
			this.btnDecVert.Font = ((System.Drawing.Font)(resources.GetObject("btnDecVert.Font")));
			this.btnDecVert.Image = ((System.Drawing.Image)(resources.GetObject("btnDecVert.Image")));
			this.btnDecVert.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDecVert.ImageAlign")));
			this.btnDecVert.ImageIndex = ((int)(resources.GetObject("btnDecVert.ImageIndex")));
			this.btnDecVert.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDecVert.ImeMode")));
			this.btnDecVert.Location = ((System.Drawing.Point)(resources.GetObject("btnDecVert.Location")));
			this.btnDecVert.Name = "btnDecVert";
			this.btnDecVert.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDecVert.RightToLeft")));
			this.btnDecVert.Size = ((System.Drawing.Size)(resources.GetObject("btnDecVert.Size")));
			this.btnDecVert.TabIndex = ((int)(resources.GetObject("btnDecVert.TabIndex")));
			this.btnDecVert.Text = resources.GetString("btnDecVert.Text");
			this.btnDecVert.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDecVert.TextAlign")));
			this.btnDecVert.Visible = ((bool)(resources.GetObject("btnDecVert.Visible")));
			this.btnDecVert.Click += new System.EventHandler(this.btnDecVert_Click);
			// 
			// btnIncHoriz
			// 
			this.btnIncHoriz.AccessibleDescription = resources.GetString("btnIncHoriz.AccessibleDescription");
			this.btnIncHoriz.AccessibleName = resources.GetString("btnIncHoriz.AccessibleName");
			this.btnIncHoriz.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnIncHoriz.Anchor")));
			this.btnIncHoriz.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIncHoriz.BackgroundImage")));
			this.btnIncHoriz.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnIncHoriz.Dock")));
			this.btnIncHoriz.Enabled = ((bool)(resources.GetObject("btnIncHoriz.Enabled")));
			this.btnIncHoriz.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnIncHoriz.FlatStyle")));
			this.btnIncHoriz.Font = ((System.Drawing.Font)(resources.GetObject("btnIncHoriz.Font")));
			this.btnIncHoriz.Image = ((System.Drawing.Image)(resources.GetObject("btnIncHoriz.Image")));
			this.btnIncHoriz.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnIncHoriz.ImageAlign")));
			this.btnIncHoriz.ImageIndex = ((int)(resources.GetObject("btnIncHoriz.ImageIndex")));
			this.btnIncHoriz.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnIncHoriz.ImeMode")));
			this.btnIncHoriz.Location = ((System.Drawing.Point)(resources.GetObject("btnIncHoriz.Location")));
			this.btnIncHoriz.Name = "btnIncHoriz";
			this.btnIncHoriz.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnIncHoriz.RightToLeft")));
			this.btnIncHoriz.Size = ((System.Drawing.Size)(resources.GetObject("btnIncHoriz.Size")));
			this.btnIncHoriz.TabIndex = ((int)(resources.GetObject("btnIncHoriz.TabIndex")));
			this.btnIncHoriz.Text = resources.GetString("btnIncHoriz.Text");
			this.btnIncHoriz.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnIncHoriz.TextAlign")));
			this.btnIncHoriz.Visible = ((bool)(resources.GetObject("btnIncHoriz.Visible")));
			this.btnIncHoriz.Click += new System.EventHandler(this.btnIncHoriz_Click);
			// 
			// AdvTimingsSelectionDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(153)), ((System.Byte)(255)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.modeSizePanel);
			this.Controls.Add(this.ctrlPanel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "AdvTimingsSelectionDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ctrlPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
