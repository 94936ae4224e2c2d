// Stands in for AxWBOCXLib.AxWbocx, the Windows Forms wrapper around the skin engine's ActiveX control
// (.uis skins). The control needs COM and the engine's Windows binary, so it cannot run here. This one
// keeps the state the calls set (root path, loaded .uis file, attached windows, picture boxes, windows
// that keep their font) and, in a 32-bit process, draws a plain preview; it skins nothing.
namespace AxWBOCXLib
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// The skin engine control. It derives from AxHost because DirectSkinWrapper sets its OcxState
	/// through an AxHost cast; no ActiveX object is created, so its handle is never needed.
	/// </summary>
	public class AxWbocx : System.Windows.Forms.AxHost
	{
		private string m_strHelpLoc;
		private string m_strRootPath;
		/// <summary>
		/// The .uis file of the last successful LoadUIS, as given (relative to the root path).
		/// </summary>
		private string m_strLoadedUIS;
		/// <summary>
		/// The .uis file of the last preview.
		/// </summary>
		private string m_strPreviewUIS;
		private bool m_bInitialized;
		private int m_iToolbar;
		private bool m_bUnicode;
		private int m_iVersionExpected;
		private ArrayList m_alWindows = new ArrayList();
		private ArrayList m_alBackgrounds = new ArrayList();
		private ArrayList m_alFontWindows = new ArrayList();

		public AxWbocx() : base("00000000-0000-0000-0000-000000000000")
		{
		}

		#region Kept state
		/// <summary>
		/// The loaded .uis file, relative to the root path; null before the first LoadUIS.
		/// </summary>
		public string LoadedUIS
		{
			get
			{
				return m_strLoadedUIS;
			}
		}

		/// <summary>
		/// Handles of the windows the skin is applied to (DoWindow, until DetachWindow or UndoWB).
		/// </summary>
		public ArrayList Windows
		{
			get
			{
				return m_alWindows;
			}
		}

		/// <summary>
		/// Handles of the picture boxes given special background support.
		/// </summary>
		public ArrayList Backgrounds
		{
			get
			{
				return m_alBackgrounds;
			}
		}

		/// <summary>
		/// Handles of the windows that keep their own font.
		/// </summary>
		public ArrayList FontWindows
		{
			get
			{
				return m_alFontWindows;
			}
		}
		/// <summary>
		/// The .uis file of the last preview; null before the first.
		/// </summary>
		public string PreviewUIS
		{
			get
			{
				return m_strPreviewUIS;
			}
		}
		#endregion

		#region Engine calls
		public void SetWbHelp2Loc(string strPath)
		{
			m_strHelpLoc = strPath;
		}

		public void SetRootPathStr(string strPath)
		{
			m_strRootPath = strPath;
		}

		/// <summary>
		/// Loads a skin file; it must exist under the root path.
		/// </summary>
		public void LoadUIS(string strFile)
		{
			string strFull = Path.Combine(m_strRootPath, strFile);
			if (!File.Exists(strFull))
			{
				throw new FileNotFoundException("Skin file not found", strFull);
			}
			m_strLoadedUIS = strFile;
		}

		/// <summary>
		/// Re-reads the loaded file into the engine; the loaded name is all that is kept.
		/// </summary>
		public void ReloadUISEx()
		{
		}

		public void InitWB()
		{
			m_bInitialized = true;
		}

		/// <summary>
		/// Undoes the skinning of every window.
		/// </summary>
		public void UndoWB()
		{
			m_bInitialized = false;
			m_alWindows.Clear();
		}

		public void DoWindow(int hWnd)
		{
			if (!m_alWindows.Contains(hWnd))
			{
				m_alWindows.Add(hWnd);
			}
		}

		public void DetachWindow(int hWnd)
		{
			m_alWindows.Remove(hWnd);
		}

		public void RefreshWindow(int hWnd)
		{
			Control ctrl = Control.FromHandle(new IntPtr(hWnd));
			if (ctrl != null)
			{
				ctrl.Invalidate(true);
			}
		}

		public void UseToolbarBackground(int hWnd)
		{
			m_iToolbar = hWnd;
		}

		public void EnableSpecialBackgroundSupport(int hWnd)
		{
			m_alBackgrounds.Add(hWnd);
		}

		public void PreventFontOverride(int hWnd)
		{
			m_alFontWindows.Add(hWnd);
		}

		public void SetUnicode(bool bUnicode)
		{
			m_bUnicode = bUnicode;
		}

		public void SetVersionExpected(int iVersion)
		{
			m_iVersionExpected = iVersion;
		}

		/// <summary>
		/// An int carries a whole device context only in a 32-bit process, which the engine is;
		/// in a 64-bit one the caller's cast has cut the handle, and nothing can be drawn through it.
		/// </summary>
		private static bool DCFitsInInt
		{
			get
			{
				return IntPtr.Size == 4;
			}
		}

		/// <summary>
		/// Draws a skin item as a plain filled rectangle.
		/// </summary>
		public void DrawSkinnedItemExSafe(int index, int left, int top, int right, int bottom, short imgNo, short item, int hDC, int hdc2)
		{
			if (DCFitsInInt)
			{
				using (Graphics gra = Graphics.FromHdc(new IntPtr(hDC)))
				{
					gra.FillRectangle(SystemBrushes.Control, left, top, right - left, bottom - top);
				}
			}
		}

		/// <summary>
		/// Draws a plain preview of a skin: a frame with the skin's folder name.
		/// </summary>
		public void PreviewSkinToDC(string strFile, int hDC, int iWidth, int iHeight)
		{
			m_strPreviewUIS = strFile;
			if (DCFitsInInt)
			{
				using (Graphics gra = Graphics.FromHdc(new IntPtr(hDC)))
				{
					gra.FillRectangle(SystemBrushes.AppWorkspace, 0, 0, iWidth, iHeight);
					gra.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, iWidth, 18);
					gra.DrawString(Path.GetDirectoryName(strFile.Replace('\\', '/')), SystemFonts.DefaultFont, SystemBrushes.ActiveCaptionText, 4, 3);
				}
			}
		}
		#endregion
	}
}
