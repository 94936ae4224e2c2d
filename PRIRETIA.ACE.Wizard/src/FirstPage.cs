using System;
using System.Drawing;
using System.Windows.Forms;

using PRIRETIA.ACE.Wizard.Foundation;

namespace PRIRETIA.ACE.Wizard
{
	/// <summary>
	/// Welcome page, shown only when the wizard is started on its own.
	/// </summary>
	public class FirstPage : InteriorWizardPage
	{
		#region Variable declaration
		private System.Windows.Forms.Label label1;
		#endregion Variable declaration

		public FirstPage()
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
			this.m_titleLabel.Text = "Welcome to the Desktop Setup Wizard";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Text = "This wizard helps you arrange your desktop over the displays attached to your graphics card.";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(40, 90);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(520, 200);
			this.label1.TabIndex = 0;
			this.label1.Text = "You will choose the displays to use, how the desktop spans two displays, and the output formats of a component video display. The wizard then shows the new layout and applies it.\n\nClick Next to continue.";
			// 
			// FirstPage
			// 
			this.Controls.Add(this.label1);
			this.Name = "FirstPage";
			this.Size = new System.Drawing.Size(600, 368);
			this.ResumeLayout(false);
		}

		protected internal override bool OnSetActive()
		{
			// When the base page refuses activation, this page leaves the wizard buttons
			// untouched.
			if (!base.OnSetActive())
				return false;

			// Only Next is passed, so Back and Finish stay off on this page.
			this.Wizard.SetWizardButtons(WizardButton.Next);
			return true;
		}
	}
}
