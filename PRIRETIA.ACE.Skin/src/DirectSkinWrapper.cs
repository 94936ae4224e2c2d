namespace PRIRETIA.ACE.Skin
{
	using System.Drawing;


	/// <summary>
	/// Summary description for DirectSkinWrapper.
	/// </summary>
	public class DirectSkinWrapper : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Internal so SkinFactory and SkinSelectForm can call the engine directly; it is null
		/// until InitializeComponent runs.
		/// </summary>
		internal AxWBOCXLib.AxWbocx axWbocx;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent creates the engine control and restores its saved state from the
		/// "axWbocx.OcxState" resource.
		/// </summary>
		public DirectSkinWrapper()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DirectSkinWrapper));
			this.axWbocx = new AxWBOCXLib.AxWbocx();
			((System.ComponentModel.ISupportInitialize)(this.axWbocx)).BeginInit();
			this.SuspendLayout();
			// 
			// axWbocx
			// 
			this.axWbocx.Enabled = true;
			this.axWbocx.Location = new System.Drawing.Point(48, 48);
			this.axWbocx.Name = "axWbocx";
			((System.Windows.Forms.AxHost)(this.axWbocx)).OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWbocx.OcxState")));
			this.axWbocx.Size = new System.Drawing.Size(100, 50);
			this.axWbocx.TabIndex = 0;
			// 
			// DirectSkinWrapper
			// 
			this.Controls.Add(this.axWbocx);
			this.Name = "DirectSkinWrapper";
			this.Size = new System.Drawing.Size(128, 64);
			((System.ComponentModel.ISupportInitialize)(this.axWbocx)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
