using System;
using System.Drawing;
using System.Windows.Forms;

using PRIRETIA.ACE.Wizard.Foundation;

namespace PRIRETIA.ACE.Wizard
{
	/// <summary>
	/// Completion page, shown only when the wizard is started on its own; it offers Finish.
	/// </summary>
	public class FifthPage : InteriorWizardPage
	{
		#region Variable declaration
		private System.Windows.Forms.Label label1;
		#endregion Variable declaration

		public FifthPage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Completing the Desktop Setup Wizard";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Text = "Your desktop is set up.";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(40, 90);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(520, 200);
			this.label1.TabIndex = 0;
			this.label1.Text = "The new display layout is in use.\n\nClick Finish to close the wizard, or Back to change the layout.";
			// 
			// FifthPage
			// 
			this.Controls.Add(this.label1);
			this.Name = "FifthPage";
			this.Size = new System.Drawing.Size(600, 368);
			this.ResumeLayout(false);
		}

		protected internal override bool OnSetActive()
		{
			// Buttons are changed only after the base page accepts activation; otherwise false is
			// passed on.
			if (!base.OnSetActive())
				return false;

			// Next is left out, so Finish is the only way forward.
			this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Finish);
			return true;
		}
	}
}
