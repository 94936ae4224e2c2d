/*
 * Lets the user pick a skin from a drop-down, shows a preview of it, and gives the choice back to
 * the SkinFactory that owns it. Each list entry is a bare skin name, and the form turns a name N
 * into the path N\N.uis, which is how SkinFactory names skins. Picking an item fires
 * SelectedIndexChanged, which updates previewSkinName and selectedSkinName and repaints the
 * preview box. After ShowDialog returns OK, the factory reads SelectedSkinName to apply the skin.
 * The preview draws either a bitmap for the system skin or the factory's ActiveX skinner output.
 */
namespace PRIRETIA.ACE.Skin
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using AxWBOCXLib;
	using LOG.Foundation;
	

	#region C# skin selector.

	/// <summary>
	/// Skin Selection Form
	/// </summary>
	public sealed partial class SkinSelectForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared with the caller; the preview and Dispose both use the ActiveX control of its
		/// skinner.
		/// </summary>
		private SkinFactory skinFactory;
	   
		private const string BRANDING_ICON_FILE_NAME = "branding.ico";
		private string currentSkinName;
		private string selectedSkinName;
		/// <summary>
		/// The skin path painted in the preview box; while null, the paint handler shows the
		/// factory's current skin.
		/// </summary>
		private string previewSkinName;
		private Form mainForm;
		private Size orgSize;


		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.PictureBox previewSkinBox;
		
        private System.Windows.Forms.ComboBox lbSkinSel;
		private System.Windows.Forms.Label label1;
		
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer	components; 

		/// <summary>
		/// Holds a path such as Blackstar\Blackstar.uis, not a bare list entry; SkinFactory sets it
		/// before ShowDialog and reads it after OK.
		/// </summary>
		public string SelectedSkinName 
		{
			get
			{
				return selectedSkinName;
			}
			set
			{
				selectedSkinName = value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    // The ActiveX control belongs to the factory's skinner, so disposing this form
                    // also detaches this window from it and disposes that control.
                    if (skinFactory.skinner.axWbocx != null)
                    {
                        skinFactory.skinner.axWbocx.DetachWindow((int)this.Handle);

                        skinFactory.skinner.axWbocx.Dispose();
                    }

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
            }
		}


        /// <summary>
		/// Gets a branded icon;
		/// </summary>
		private System.Drawing.Icon GetBrandingIcon(System.Resources.ResourceManager resources)
		{
			System.Drawing.Icon resultIcon = null;

			try
			{
				// Looks in the process's current directory, which may not be the assembly's
				// folder; the resource icon is only the fallback.
				string lPath = System.Environment.CurrentDirectory + "\\" + BRANDING_ICON_FILE_NAME;  

				if (File.Exists(lPath))
				{
					resultIcon = new System.Drawing.Icon(lPath);
				}
				else if (resources != null)
				{
					resultIcon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
				}

			}
			catch (System.Exception ex)
			{
				Services.Exception(ex);
			}

			return resultIcon;
		}

		#region Windows Form Designer generated code
		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
            try
            {
                // With nothing selected, OK does nothing: the user picks a skin or cancels.
                if (0 > lbSkinSel.SelectedIndex)
                {
                    return;
                }

                // With the entry Blackstar selected, this yields Blackstar\Blackstar.uis.
                selectedSkinName = GetSelection() + @"\" + GetSelection() + ".uis";

                // Setting DialogResult closes the modal dialog, so ShowDialog returns OK and
                // SkinFactory then calls ApplySkin.
                DialogResult = DialogResult.OK;
                currentSkinName = selectedSkinName;
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
            }
		}

        /// <summary>
        /// Cancel skin selection and reset all
        /// </summary>
		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{
            try
            {
                previewSkinName = null;
                // Undoes any choice made through the list, so SelectedSkinName again matches the
                // applied skin; a closed modal form returns Cancel, so nothing is applied.
                selectedSkinName = skinFactory.CurrentSkinName;
                this.Close();
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
            }
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SkinSelectForm));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.previewSkinBox = new System.Windows.Forms.PictureBox();
			this.lbSkinSel = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// previewSkinBox
			// 
			this.previewSkinBox.BackColor = System.Drawing.Color.Transparent;
			this.previewSkinBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.previewSkinBox.Font = ((System.Drawing.Font)(resources.GetObject("previewSkinBox.Font")));
			this.previewSkinBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.previewSkinBox.Location = ((System.Drawing.Point)(resources.GetObject("previewSkinBox.Location")));
			this.previewSkinBox.Name = "previewSkinBox";
			this.previewSkinBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("previewSkinBox.RightToLeft")));
			this.previewSkinBox.Size = ((System.Drawing.Size)(resources.GetObject("previewSkinBox.Size")));
			this.previewSkinBox.TabIndex = 7;
			this.previewSkinBox.TabStop = false;
			this.previewSkinBox.Text = resources.GetString("previewSkinBox.Text");
			this.previewSkinBox.Paint += new System.Windows.Forms.PaintEventHandler(this.previewSkinBox_Paint);
			// 
			// lbSkinSel
			// 
			this.lbSkinSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lbSkinSel.Font = ((System.Drawing.Font)(resources.GetObject("lbSkinSel.Font")));
			this.lbSkinSel.ItemHeight = 13;
			this.lbSkinSel.Location = ((System.Drawing.Point)(resources.GetObject("lbSkinSel.Location")));
			this.lbSkinSel.Name = "lbSkinSel";
			this.lbSkinSel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSkinSel.RightToLeft")));
			this.lbSkinSel.Size = ((System.Drawing.Size)(resources.GetObject("lbSkinSel.Size")));
			this.lbSkinSel.TabIndex = 8;
			this.lbSkinSel.Text = resources.GetString("lbSkinSel.Text");
			this.lbSkinSel.SelectedIndexChanged += new System.EventHandler(this.lbSkinSel_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = 9;
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			// 
			// SkinSelectForm
			// 
			this.AutoScale = false;
			this.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbSkinSel);
			this.Controls.Add(this.previewSkinBox);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Enabled = true;
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = GetBrandingIcon(resources);
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SkinSelectForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.SkinSelectForm_Load);
			this.ResumeLayout(false);

		}

		private void SkinSelectForm_Load(object sender, System.EventArgs e)
		{
            try
            {
                // Centres the dialog over its owner: an owner at Left 100, Width 800 and a dialog
                // Width 400 give Left 100 + (800 - 400) / 2 = 300.
                this.Left = Owner.Left + (Owner.Width - this.Width) / 2;
                this.Top = Owner.Top + (Owner.Height - this.Height) / 2;

                this.Size = orgSize;

                if (selectedSkinName != null)
                {
                    // Strips the part from the last backslash: MacOs\MacOs.uis (length 15) gives
                    // iPos 5, and Remove(5, 10) leaves MacOs. A name with no backslash gives -1,
                    // and Remove throws, which the catch logs.
                    int iPos = selectedSkinName.LastIndexOf(@"\");
                    int iSel;
                    // FindString matches the first entry that starts with the text, ignoring case,
                    // and returns -1 if none does; -1 then clears the selection.
                    iSel = lbSkinSel.FindString(selectedSkinName.Remove(iPos, selectedSkinName.Length - iPos));
                    SetSelection(iSel);
                }
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
            }
		}
        
		#endregion

		/// <summary>
		/// Fill the combo box with the skins.
		/// </summary>
		/// <param name="skins">The skin name listing.</param>
		/// <returns>A boolean indicating success or failure.</returns>
		private bool FillOutSkinList(string[] skins)
		{
            try
            {
                // Fill out the Skin Combo Box with the skins in the list
                foreach (string skin in skins)
                {
                    lbSkinSel.Items.Add(skin);
                }
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
                return false;
            }

            return true;
		
		}
        
		/// <summary>
		/// Set the new currently selected skin.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void lbSkinSel_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			try
			{
				// When no item is selected, GetSelection returns an empty string, so the path
				// becomes \.uis.
				previewSkinName = GetSelection() + "\\" + GetSelection() + ".uis";
				previewSkinBox.Refresh();
				selectedSkinName = previewSkinName;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Paint the new previewe skin.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void previewSkinBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			IntPtr hdc = IntPtr.Zero;
			try
			{
				// The skinner draws straight onto this device context, which must be released in
				// the finally block before the Graphics object is used again.
				hdc = e.Graphics.GetHdc();
				
				System.Drawing.Graphics gra = Graphics.FromHdc(hdc);

				if(previewSkinName == null)
				{
					previewSkinName = skinFactory.CurrentSkinName;
				}
				
				// This literal must equal the system skin name in SkinFactory; that skin has no
				// UIS preview, so a bitmap loaded from a path relative to the current directory is
				// drawn instead.
				if(previewSkinName.Equals(@"System Skin\System Skin.uis"))
				{
				    	// Load Up the Preview Box
				    	System.Drawing.Image systemSkin = Image.FromFile(Path.Combine("Skins", "SystemSkin.bmp"));
				    
				    	// Paint the Box
				    	gra.DrawImage(systemSkin,0,0,this.previewSkinBox.Width,this.previewSkinBox.Height);
				    	systemSkin.Dispose();
				}
				else 
                {
                    // Before SkinFactory.Initialize succeeds, the skinner has no root path or skin
                    // loaded, so the preview is left blank.
                    if (skinFactory.IsInitialized)
                    {
                        // Call Into the DirectUi Code to Preview the Skin
                        // called from Graphics
                        skinFactory.skinner.axWbocx.PreviewSkinToDC(previewSkinName, (int)hdc, this.previewSkinBox.Width, this.previewSkinBox.Height);
                    }
                }
				gra.Dispose();

			}
			catch(Exception ex)
			{
                Services.Exception(ex);
			}
			finally
			{
				if (hdc.ToInt32() != 0)
				{
					e.Graphics.ReleaseHdc(hdc);
				}
			}
		}

		/// <summary>
		/// Sets the currently selected index.
		/// </summary>
		/// <param name="selName">The skin name</param>
		/// <returns>The index of the skin that was found.</returns>
		private bool SetSelection(string selName)
		{
			try
			{
				for(int i = 0; i < lbSkinSel.Items.Count; i++)
				{
					string strTemp = (string)lbSkinSel.Items[i];
					// An exact, case-sensitive match, unlike the prefix match that FindString uses
					// in the Load handler.
					if(strTemp == selName)
					{
						lbSkinSel.SelectedIndex = i;
						return true;
					}
				}

				return false;
			}
			catch(Exception ex)
			{
				Services.Exception(ex);
			}

			return false;
		}
		
		/// <summary>
		/// Adds a skin.
		/// </summary>
		/// <param name="selName">The name of the skin to add.</param>
		/// <returns>The index of the added item.</returns>
		public int AddSelection(string selName)
		{
            try
            {
                return lbSkinSel.Items.Add(selName);
            }
            catch (System.Exception ex)
            {
                Services.Exception(ex);
            }

            // Reached only after an exception; 0 is also the index a successful first add returns.
            return 0;
		}
		
		/// <summary>
		/// Set the index of the selected item.
		/// </summary>
		/// <param name="index">The index of the selected item in the skin combo box.</param>
		public void SetSelection(int index)
		{
			try
			{
				lbSkinSel.SelectedIndex = index;
			}
			catch(Exception ex)
			{
				Services.Exception(ex);
			}
		}

		/// <summary>
		/// Gets the currently selected items text.
		/// </summary>
		/// <returns>The string of the currently selected item.</returns>
		public string GetSelection()
		{
			try
			{
				// A SelectedIndex of -1 makes this throw; the exception is logged and the method
				// returns an empty string.
				return (string) lbSkinSel.Items[lbSkinSel.SelectedIndex];
			}
			catch (Exception ex)
			{
				Services.Exception(ex);
			}
			return string.Empty;
		}
	}

	#endregion
}
