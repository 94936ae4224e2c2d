using System;
using System.Windows.Forms;

namespace PRIRETIA.ACE.Wizard.Foundation
{
	/// <summary>
	/// The window-show call the wizard uses to bring itself forward. Here it acts on the form that
	/// owns the handle, on that form's UI thread, since the caller may be a remoting thread.
	/// </summary>
	public sealed class User32API
	{
		public const int SW_SHOWNORMAL = 1;
		public const int SW_MINIMIZE = 6;

		private delegate bool ShowFormHandler(Form form, int nCmdShow);

		private User32API()
		{
		}

		/// <summary>
		/// SW_MINIMIZE minimizes the window; SW_SHOWNORMAL restores it, shows it and brings it to
		/// the front. Returns false when the handle is not a form's.
		/// </summary>
		public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
		{
			Form form = Control.FromHandle(hWnd) as Form;
			if (null == form)
				return false;

			if (form.InvokeRequired)
				return (bool)form.Invoke(new ShowFormHandler(ShowForm), new object[] { form, nCmdShow });
			return ShowForm(form, nCmdShow);
		}

		private static bool ShowForm(Form form, int nCmdShow)
		{
			switch (nCmdShow)
			{
				case SW_MINIMIZE:
					form.WindowState = FormWindowState.Minimized;
					break;
				case SW_SHOWNORMAL:
					form.WindowState = FormWindowState.Normal;
					form.Visible = true;
					form.BringToFront();
					form.Activate();
					break;
				default:
					return false;
			}
			return true;
		}
	}
}
