using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRIRETIA.ACE.Wizard.Foundation
{
	/// <summary>
	/// Base of every wizard page: a white header band with a title, a subtitle and a picture, an
	/// etched line under it, and the calls the WizardForm makes when the page is shown or left.
	/// The header controls are children of the page itself, so a subclass can order them with
	/// Controls.SetChildIndex.
	/// </summary>
	public class InteriorWizardPage : UserControl
	{
		#region Fields
		protected Label m_titleLabel;
		protected Label m_subtitleLabel;
		protected Panel m_headerPanel;
		protected PictureBox m_headerPicture;
		protected Label m_headerSeparator;
		#endregion

		#region Constructors
		public InteriorWizardPage()
		{
			this.m_titleLabel = new Label();
			this.m_subtitleLabel = new Label();
			this.m_headerPanel = new Panel();
			this.m_headerPicture = new PictureBox();
			this.m_headerSeparator = new Label();

			this.m_headerPanel.BackColor = SystemColors.Window;
			this.m_headerPanel.SetBounds(0, 0, 600, 64);
			this.m_headerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			this.m_titleLabel.BackColor = SystemColors.Window;
			this.m_titleLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_titleLabel.SetBounds(20, 10, 500, 20);

			this.m_subtitleLabel.BackColor = SystemColors.Window;
			this.m_subtitleLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_subtitleLabel.SetBounds(40, 32, 480, 30);

			this.m_headerPicture.BackColor = SystemColors.Window;
			this.m_headerPicture.SetBounds(540, 8, 48, 48);
			this.m_headerPicture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.m_headerPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.m_headerPicture.TabStop = false;

			this.m_headerSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.m_headerSeparator.SetBounds(0, 64, 600, 2);
			this.m_headerSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			this.Controls.AddRange(new Control[] { this.m_headerPicture, this.m_subtitleLabel, this.m_titleLabel, this.m_headerSeparator, this.m_headerPanel });
		}
		#endregion

		#region Properties
		/// <summary>
		/// The wizard form the page was added to.
		/// </summary>
		protected WizardForm Wizard
		{
			get { return this.Parent as WizardForm; }
		}
		#endregion

		#region Wizard calls
		/// <summary>
		/// Called before the page is shown; false keeps the page from showing.
		/// </summary>
		protected internal virtual bool OnSetActive()
		{
			return true;
		}

		/// <summary>
		/// Returns the Name of the page Next goes to; empty means the next page in order.
		/// </summary>
		protected internal virtual string OnWizardNext()
		{
			return String.Empty;
		}

		/// <summary>
		/// Returns the Name of the page Back goes to; empty means the previous page in order.
		/// </summary>
		protected internal virtual string OnWizardBack()
		{
			return String.Empty;
		}
		#endregion
	}
}
