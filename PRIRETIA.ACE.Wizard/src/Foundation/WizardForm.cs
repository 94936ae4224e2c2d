using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PRIRETIA.ACE.Wizard.Foundation
{
	/// <summary>
	/// The wizard frame: one page shown at a time above an etched line, with Back, Next, Finish and
	/// Cancel below it. The pages are the InteriorWizardPage controls the subclass adds to Controls,
	/// in that order. A page's OnWizardNext/OnWizardBack returns the Name of the page to go to; an
	/// empty one means the next/previous page in that order.
	/// </summary>
	public class WizardForm : Form
	{
		#region Fields
		protected Button m_backButton;
		protected Button m_nextButton;
		protected Button m_cancelButton;
		protected Button m_finishButton;
		protected Label m_separator;

		private ArrayList m_pages = new ArrayList();
		private InteriorWizardPage m_currentPage = null;
		private string m_firstLoadPage = null;
		#endregion

		#region Constructors
		public WizardForm()
		{
			this.m_backButton = new Button();
			this.m_nextButton = new Button();
			this.m_cancelButton = new Button();
			this.m_finishButton = new Button();
			this.m_separator = new Label();

			this.m_backButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_backButton.Click += new EventHandler(this.m_backButton_Click);
			this.m_nextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_nextButton.Click += new EventHandler(this.m_nextButton_Click);
			this.m_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_cancelButton.Click += new EventHandler(this.m_cancelButton_Click);
			this.m_finishButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_finishButton.Visible = false;
			this.m_finishButton.Click += new EventHandler(this.m_finishButton_Click);

			this.m_separator.BorderStyle = BorderStyle.Fixed3D;
			this.m_separator.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			this.Controls.AddRange(new Control[] { this.m_separator, this.m_backButton, this.m_nextButton, this.m_finishButton, this.m_cancelButton });
			this.CancelButton = this.m_cancelButton;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Name of the page shown first; null or an unknown name means the first page added.
		/// </summary>
		public string FirstLoadPage
		{
			get { return m_firstLoadPage; }
			set { m_firstLoadPage = value; }
		}

		public InteriorWizardPage CurrentPage
		{
			get { return m_currentPage; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// The wizard is published for later launches to bring forward, so its lease never
		/// expires.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>
		/// Back and Next are enabled by their flags. Finish or DisabledFinish shows the Finish button
		/// (enabled or not) in place of Next.
		/// </summary>
		public void SetWizardButtons(WizardButton buttons)
		{
			bool bFinish = 0 != (buttons & (WizardButton.Finish | WizardButton.DisabledFinish));

			m_backButton.Enabled = 0 != (buttons & WizardButton.Back);
			m_nextButton.Enabled = 0 != (buttons & WizardButton.Next);
			m_nextButton.Visible = !bFinish;
			m_finishButton.Enabled = 0 != (buttons & WizardButton.Finish);
			m_finishButton.Visible = bFinish;
			if (bFinish)
				m_finishButton.BringToFront();
		}

		/// <summary>
		/// Collects the pages, fits them above the line and shows FirstLoadPage (or the first page
		/// that accepts activation).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			m_separator.SetBounds(0, m_nextButton.Top - 12, ClientSize.Width, 2);

			m_pages.Clear();
			foreach (Control control in Controls)
			{
				InteriorWizardPage page = control as InteriorWizardPage;
				if (null != page)
				{
					page.Visible = false;
					page.SetBounds(0, 0, ClientSize.Width, m_separator.Top);
					page.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
					m_pages.Add(page);
				}
			}

			int first = IndexOfPage(m_firstLoadPage);
			if (-1 == first || !ActivatePage(first))
			{
				for (int i = 0; i < m_pages.Count; ++i)
				{
					if (ActivatePage(i))
						break;
				}
			}

			base.OnLoad(e);
		}

		private int IndexOfPage(string name)
		{
			if (null != name)
			{
				for (int i = 0; i < m_pages.Count; ++i)
				{
					if (name == ((Control)m_pages[i]).Name)
						return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Shows the page if its OnSetActive accepts; the page shown before is hidden.
		/// </summary>
		private bool ActivatePage(int index)
		{
			InteriorWizardPage page = m_pages[index] as InteriorWizardPage;
			InteriorWizardPage previous = m_currentPage;

			m_currentPage = page;
			if (!page.OnSetActive())
			{
				m_currentPage = previous;
				return false;
			}

			page.Visible = true;
			page.BringToFront();
			if (null != previous && previous != page)
				previous.Visible = false;
			return true;
		}

		/// <summary>
		/// The next page in order follows by default only if it leads back here (its OnWizardBack
		/// is empty or names this page). Otherwise this page is the last of the path and Next ends
		/// the wizard, e.g. FourthPage when no FifthPage was added.
		/// </summary>
		private void m_nextButton_Click(object sender, EventArgs e)
		{
			if (null == m_currentPage)
				return;

			int current = m_pages.IndexOf(m_currentPage);
			string name = m_currentPage.OnWizardNext();
			int next;

			if (null != name && 0 < name.Length)
			{
				next = IndexOfPage(name);
			}
			else
			{
				next = -1;
				if (current + 1 < m_pages.Count)
				{
					string back = ((InteriorWizardPage)m_pages[current + 1]).OnWizardBack();
					if (null == back || 0 == back.Length || back == m_currentPage.Name)
						next = current + 1;
				}
				if (-1 == next)
				{
					m_finishButton_Click(sender, e);
					return;
				}
			}

			if (-1 != next)
				ActivatePage(next);
		}

		private void m_backButton_Click(object sender, EventArgs e)
		{
			if (null == m_currentPage)
				return;

			string name = m_currentPage.OnWizardBack();
			int previous = (null != name && 0 < name.Length) ? IndexOfPage(name) : m_pages.IndexOf(m_currentPage) - 1;

			if (0 <= previous)
				ActivatePage(previous);
		}

		private void m_finishButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void m_cancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion
	}
}
