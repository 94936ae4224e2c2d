using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.DEM.Graphics.DisplaysManager.Shared;


namespace PRIRETIA.MACE
{
	/// <summary>
	/// Display Layer
	/// </summary>
	public class DisplayLayer : BaseLayer, IObserveCasteValueUpdated
	{
		#region const

		// Display identification constants
		public const int CRT = 0x00000002;
		public const int TV = 0x00000004;
		public const int CV = 0x00000008;
		public const int DFP = 0x00000010;
		public const int LCD = 0x00000020;

		#endregion

		// member variables
		private SGraphicsAdapter	m_GraphicAdapt;
		private bool				m_bIsDirty;
		private ContList			m_ActiveController;
		private NotifyCaste	notifyCasteValueUpdated;

		/// <summary>
		/// Constructor
		/// </summary>
		public DisplayLayer(ref bool bRuntime) : base(ref bRuntime)
		{
			if (bRuntime)
			{
				notifyCasteValueUpdated = new NotifyCaste(new CasteValueUpdated(this).NotifyCasteValueUpdated); 
				// The handler is kept in a field so that Disconnect can remove this same delegate
				// instance from the event.
				m_SGraphicCaste.iCaste.CasteValueUpdated += notifyCasteValueUpdated;

				Refresh();
				m_bIsDirty = false;
			}
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~DisplayLayer()
		{
			// The finalizer unhooks from the caste event. Disconnect may also run earlier, and it
			// nulls the delegate so that unhooking twice removes nothing.
			Disconnect();
		}

		#region refresh

		/// <summary>
		/// update the caste
		/// </summary>
		protected void Refresh()
		{
			// get adapter for primary
			IGraphicsCaste iCaste = m_SGraphicCaste.iCaste as IGraphicsCaste;
			// The adapter is always the one for the primary display. Any other adapter is never
			// read or changed here.
			m_GraphicAdapt = iCaste.GetSAdapter(iCaste.GetPrimary()) as SGraphicsAdapter;

			// query the mapping info
			if (m_GraphicAdapt.displaysManagerInfo.mapping.Control.C.firstController.Count > 0)
			{
				m_ActiveController = ContList.FIRST;
			}
			else if (m_GraphicAdapt.displaysManagerInfo.mapping.Control.C.secondController.Count > 0)
			{
				m_ActiveController = ContList.SECOND;
			}
			else
			{
				m_ActiveController = ContList.NONE;
			}
		}

		#endregion

		#region simple methods

		/// <summary>
		/// a little helper
		/// </summary>
		private enum ContList
		{
			NONE	= 0,
			FIRST	= 1,
			SECOND	= 2
		}

		/// <summary>
		/// set a display to the primary one
		/// </summary>
		/// <param name="iDispBit">the bit of the diplay from the Agg</param>
		/// <returns>1 if the mapping was applied, otherwise 0</returns>
		public int setPrimDisp(int iDispBit)
		{
			if (ContList.NONE == m_ActiveController) { return 0; }

			// The dirty flag is set before any check below, so it stays set even when this returns
			// 0 because no display matched or the swap was refused. It is cleared only by
			// NotifyeeCasteValueUpdated.
			m_bIsDirty = true;

			int iSucc = 0;
			// Maps the request bit to the caste's show type: CRT 0x02 to 0, TV 0x04 to 1, LCD 0x20
			// to 2, DFP 0x10 to 3, CV 0x08 to 4. The lowest bit is tested first, so 0x12 (CRT and
			// DFP) selects CRT.
			int iDispFromCast = -1;

			// find the apropriate display to switch!!!
			if ((iDispBit & CRT) == CRT)
			{
				iDispFromCast = DISPLAYTYPE.CRT;
			}
			else if ((iDispBit & TV) == TV)
			{
				iDispFromCast = DISPLAYTYPE.TV;
			}
			else if ((iDispBit & CV) == CV)
			{
				iDispFromCast = DISPLAYTYPE.CV;
			}
			else if ((iDispBit & DFP) == DFP)
			{
				iDispFromCast = DISPLAYTYPE.DFP;
			}
			else if ((iDispBit & LCD) == LCD)
			{
				iDispFromCast = DISPLAYTYPE.LCD;
			}

			// now check the targetDisplay index!
			if (iDispFromCast == -1)
			{
				return iSucc;
			}

			// traverse all displays now
			DisplaysManagerInfo info = m_GraphicAdapt.displaysManagerInfo;
			ArrayList alTemp = info.availableDisplays;

			for (int i = 0; i < alTemp.Count; ++i)
			{
				DISPLAYINFO di = alTemp[i] as DISPLAYINFO;
				int iShowType = di.displayShowType;

				// only if the display is active and disconnected (target display)
				if ((di.displayStatus) && (-1 == di.adapterIndex) && (iShowType == iDispFromCast))
				{
					if (!isSwapOrAddAllowed(di.displayIndex))
					{
						// The loop stops at the first display of the requested type. If that
						// display may not be swapped, no later display of the same type is tried
						// and the result stays 0.
						break;
					}

					// set the new mapping in the LOG
					m_GraphicAdapt.displaysManagerInfo.mapping.Control.L = m_GraphicAdapt.displaysManagerInfo.mapping.Control.T;

					// we don't use the new ways to switch to a single display with ChangeMapToActiveList() because this does NOT allow a routing
					// of a display to 1 controller as done in the controlpanel (CRT/DFP select in "expert panel")

					if (ContList.FIRST == m_ActiveController)	// if the display is attached to the first controller
					{
						m_GraphicAdapt.displaysManagerInfo.mapping.Control.L.firstController.Clear();
						m_GraphicAdapt.displaysManagerInfo.mapping.Control.L.firstController.Add(di.displayIndex);
					}
					else if (ContList.SECOND == m_ActiveController)	// if the display is attached to the second controller
					{
						m_GraphicAdapt.displaysManagerInfo.mapping.Control.L.secondController.Clear();
						m_GraphicAdapt.displaysManagerInfo.mapping.Control.L.secondController.Add(di.displayIndex);
					}

					// set the new mapping in the Theoretic
					m_GraphicAdapt.displaysManagerInfo.mapping.Control.T = m_GraphicAdapt.displaysManagerInfo.mapping.Control.L;
					m_GraphicAdapt.iAdapter.Put(m_GraphicAdapt);

					// Only the controller found active in Refresh is rewritten. The other
					// controller's list in the mapping is left unchanged.
					m_SGraphicCaste.iComponent.Apply(true, false);
					iSucc = 1;

					break;
				}
			}

			return iSucc;
		}

		/// <summary>
		/// check which displays are active
		/// </summary>
		/// <returns>a combination of the displays</returns>
		public int getDispStatus()
		{
			int iRetVal = 0;

			if (ContList.NONE == m_ActiveController) { return iRetVal; }

			// traverse all displays now
			DisplaysManagerInfo info		= m_GraphicAdapt.displaysManagerInfo;
			ArrayList			alTemp		= info.availableDisplays;
			ArrayList			alActive	= (ContList.FIRST == m_ActiveController) ? m_GraphicAdapt.displaysManagerInfo.mapping.Control.C.firstController :
																				   m_GraphicAdapt.displaysManagerInfo.mapping.Control.C.secondController;
			// If the active controller's list is empty, the result is 0.
			int iCount = alActive.Count;

			for (int i = 0; i < iCount; ++i)
			{
				for (int j = 0; j < alTemp.Count; ++j)
				{
					DISPLAYINFO di = alTemp[j] as DISPLAYINFO;
					// Each index in the active controller's current mapping is matched against
					// every available display. A matching show type is turned into a bit by the
					// inverse of the table in setPrimDisp.
					int iDispIndexCont = (int) alActive[i];

					// only if the display is active and connected (active display)
					if (di.displayIndex == iDispIndexCont)
					{
						int iShowType = di.displayShowType;

						if (iShowType == DISPLAYTYPE.Generic)
						{
							// Show type -1 is reported as bit 0x01, which has no named constant.
							iRetVal |= 0x00000001;
						}
						else if (iShowType == DISPLAYTYPE.CRT)
						{
							iRetVal |= CRT;
						}
						else if (iShowType == DISPLAYTYPE.TV)
						{
							iRetVal |= TV;
						}
						else if (iShowType == DISPLAYTYPE.CV)
						{
							iRetVal |= CV;
						}
						else if (iShowType == DISPLAYTYPE.DFP)
						{
							iRetVal |= DFP;
						}
						else if (iShowType == DISPLAYTYPE.LCD)
						{
							iRetVal |= LCD;
						}
					}
				}
			}

			return iRetVal;
		}

		/// <summary>
		/// check which displays are available
		/// </summary>
		/// <returns>a combination of all of the available displays</returns>
		public int getAvailDisplays()
		{
			int iRetVal = 0;

			// traverse all displays now
			DisplaysManagerInfo info = m_GraphicAdapt.displaysManagerInfo;
			ArrayList alTemp = info.availableDisplays;

			int iCount = alTemp.Count;
			for (int i = 0; i < iCount; ++i)
			{
				DISPLAYINFO di = alTemp[i] as DISPLAYINFO;

				// only if the display is active and connected/disconnected 
				if ((di.displayStatus) && (-1 == di.adapterIndex) ||
					(di.controllerIndex == 0 || di.controllerIndex == 1))
				{
					int iShowType = di.displayShowType;

					switch (iShowType)
					{
					case DISPLAYTYPE.Generic:
						iRetVal |= 0x00000001;
						break;
					case DISPLAYTYPE.CRT:
						iRetVal |= CRT;
						break;
					case DISPLAYTYPE.TV:
						iRetVal |= TV;
						break;
					case DISPLAYTYPE.CV:
						iRetVal |= CV;
						break;
					case DISPLAYTYPE.DFP:
						iRetVal |= DFP;
						break;
					case DISPLAYTYPE.LCD:
						iRetVal |= LCD;
						break;
					}
				}
			}

			return iRetVal;
		}

		/// <summary>
		/// get a combination of disabled displays
		/// </summary>
		/// <returns></returns>
		public int getDisabledDisplays()
		{
			int iRetVal = 0;

			// traverse all displays now
			DisplaysManagerInfo info = m_GraphicAdapt.displaysManagerInfo;
			ArrayList alTemp = info.availableDisplays;

			int iCount = alTemp.Count;
			for (int i = 0; i < iCount; ++i)
			{
				DISPLAYINFO di = alTemp[i] as DISPLAYINFO;

				// only if the display is active and connected/disconnected 
				if ((di.displayStatus) && (-1 == di.adapterIndex) ||
					(di.controllerIndex == 0 || di.controllerIndex == 1))
				{
					if (!isSwapOrAddAllowed(di.displayIndex))
					{
						int iShowType = di.displayShowType;

						switch (iShowType)
						{
						case DISPLAYTYPE.Generic:
							iRetVal |= 0x00000001;
							break;
						case DISPLAYTYPE.CRT:
							iRetVal |= CRT;
							break;
						case DISPLAYTYPE.TV:
							iRetVal |= TV;
							break;
						case DISPLAYTYPE.CV:
							iRetVal |= CV;
							break;
						case DISPLAYTYPE.DFP:
							iRetVal |= DFP;
							break;
						case DISPLAYTYPE.LCD:
							iRetVal |= LCD;
							break;
						}
					}
				}
			}

			return iRetVal;
		}

		/// <summary>
		/// check if changes are made and not changed
		/// </summary>
		/// <returns>true if new settings</returns>
		public bool isDirty()
		{
			return m_bIsDirty;
		}

		/// <summary>
		/// disconnect from caste
		/// </summary>
		public void Disconnect()
		{
			// m_SGraphicCaste may be null when the base constructor did not connect.
			if (m_SGraphicCaste != null)
			{
				m_SGraphicCaste.iCaste.CasteValueUpdated -= notifyCasteValueUpdated; 
			}

			notifyCasteValueUpdated = null;
		}

		#endregion

		#region helpers

		/// <summary>
		/// returns false if no clone or extended display is supported
		/// </summary>
		/// <param name="targetDisplayIndex"></param>
		/// <returns></returns>
		bool isSwapOrAddAllowed(int targetDisplayIndex) 
		{
			bool retVal=false;
			// If the adapter supports none of clone, stretch or extended modes, every swap is
			// refused.
			if (m_GraphicAdapt.displaysManagerCloneSupported || 
				m_GraphicAdapt.displaysManagerStretchSupported || 
				m_GraphicAdapt.displaysManagerExtendedSupported) 
			{
				ArrayList al=null;
				// Any value other than FIRST, including NONE, reads the second controller's list.
				if (m_ActiveController==ContList.FIRST) 
				{
					al=m_GraphicAdapt.displaysManagerInfo.firstControllerList;
				}
				else
					{
					al=m_GraphicAdapt.displaysManagerInfo.secondControllerList;				
				}
				// A display is allowed only if some candidate list for the active controller holds
				// exactly that one display. For example, with target 3, a candidate [3] allows it,
				// but [3, 0] does not.
				foreach (ArrayList candidate in al)
				{
					// if the display is alone on a controller, it's o.k.
					if ((1== candidate.Count) && (((int) candidate[0] )== targetDisplayIndex)) 
					{
						retVal=true;
						break;
					}
				}
			}
			return retVal;
		}

		#endregion

		#region casteValueUpdated notifyee

		/// <summary>
		/// a caste value has been updated....
		/// </summary>
		/// <param name="newSCaste"></param>
		public void NotifyeeCasteValueUpdated(SCaste newSCaste)
		{
			// The dirty flag is cleared on every notification. The adapter and mapping are
			// reloaded only when the new caste is newer than the one held.
			m_bIsDirty = false;
			if (newSCaste.isNewerThan(m_SGraphicCaste)) 
			{
				m_SGraphicCaste = newSCaste as SGraphicsCaste;
				Refresh();
			}
		}

		#endregion
	}

	/// <summary>
	/// Hidden window that answers the display, colour and resolution requests.
	/// </summary>
	public class MACEWnd : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox		m_TextBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DisplayLayer	m_Display	= null;
		private ColourLayer		m_Colour	= null;
		private ResolutionLayer	m_Resolution= null;

		public MACEWnd(ref bool bRuntime)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// bRuntime is passed by reference, and each layer's constructor may clear it.
			// Construction stops at the first failure, so later layers stay null and Main does not
			// start the message loop.
			m_Display = new DisplayLayer(ref bRuntime);
			if (!bRuntime) { return; }

			m_Colour				= new ColourLayer(ref bRuntime);
			if (!bRuntime) { return; }

			// The resolution layer is given the display layer and the text box.
			m_Resolution			= new ResolutionLayer(ref bRuntime, m_Display, m_TextBox);
			if (!bRuntime) { return; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}

				// The layers unhook from the Runtime with the window.
				if (m_Display != null) { m_Display.Disconnect(); }
				if (m_Colour != null) { m_Colour.Disconnect(); }
				if (m_Resolution != null) { m_Resolution.Disconnect(); }
			}
			base.Dispose(disposing);
		}

		#region windows procedure

		// windows stuff
		protected override void WndProc(ref Message m)
		{
			IntPtr	pRetVal;
			switch (m.Msg)
			{
				// The private messages start at 1025, one above WM_USER (1024). Anything not
				// listed goes to the base form.
				case 1025:	// get contrast
					// Colour values cross the message as hundredths. A contrast of 1.25 is
					// returned as 125, and the cast truncates, so 0.999 comes back as 99.
					pRetVal = (IntPtr) ((int) (m_Colour.getContrast() * 100.0F));
					m.Result = pRetVal; 
					break;
				case 1026:	// set contrast
					// WParam is read as a whole number of hundredths: 80 sets 0.8. Negative values
					// are kept by the cast to long.
					pRetVal = (IntPtr) m_Colour.setContrast(((long) m.WParam) / 100.0F);
					m.Result = pRetVal; 
					break;
				case 1027:	// get gamma
					pRetVal = (IntPtr) ((int) (m_Colour.getGamma() * 100.0F));
					m.Result = pRetVal; 
					break;
				case 1028:	// set gamma
					pRetVal = (IntPtr) m_Colour.setGamma(((long) m.WParam) / 100.0F);
					m.Result = pRetVal; 
					break;
				case 1029:	// get brightness
					pRetVal = (IntPtr) ((int) (m_Colour.getBrightness() * 100.0F));
					m.Result = pRetVal; 
					break;
				case 1030:	// set brightness
					pRetVal = (IntPtr) m_Colour.setBrightness(((long) m.WParam) / 100.0F);
					m.Result = pRetVal; 
					break;
				case 1031:	// apply colour
					m_Colour.Apply();
					pRetVal = (IntPtr) 1;
					m.Result = pRetVal; 
					break;
				case 1032:	// cancel colour
					m_Colour.Cancel();
					pRetVal = (IntPtr) 1;
					m.Result = pRetVal; 
					break;

				case 1033:	// get display list
					pRetVal = (IntPtr) m_Display.getAvailDisplays();
					m.Result = pRetVal; 
					break;
				case 1034:	// get active display
					pRetVal = (IntPtr) m_Display.getDispStatus();
					m.Result = pRetVal; 
					break;
				case 1035:	// set display device
					pRetVal = (IntPtr) m_Display.setPrimDisp((int) m.WParam);
					m.Result = pRetVal; 
					break;
				case 1036:	// apply display
					// This reports 1 and does no work of its own. The display mapping was already
					// applied inside setPrimDisp.
					pRetVal = (IntPtr) 1;
					m.Result = pRetVal; 

					break;
				case 1037:	// get dirty display
					pRetVal = (IntPtr) (m_Display.isDirty() ? 1 : 0);
					m.Result = pRetVal; 
					break;

				#region Resolution

				case 1038:	// 480p supported
					pRetVal = (IntPtr) (m_Resolution.IsModeSupported(ResolutionLayer.ResModes.MODE480P) ? 1 : 0);
					m.Result = pRetVal; 
					break;
				case 1039:	// 720p supported
					pRetVal = (IntPtr) (m_Resolution.IsModeSupported(ResolutionLayer.ResModes.MODE720P) ? 1 : 0);
					m.Result = pRetVal; 
					break;
				case 1040:	// 1080i supported
					pRetVal = (IntPtr) (m_Resolution.IsModeSupported(ResolutionLayer.ResModes.MODE1080I) ? 1 : 0);
					m.Result = pRetVal; 
					break;

				case 1041:	// 1080p supported
					pRetVal = (IntPtr) (m_Resolution.IsModeSupported(ResolutionLayer.ResModes.MODE1080P) ? 1 : 0);
					m.Result = pRetVal; 
					break;
				
				case 1042:	// get current mode
				
					// first find out the proper id
					ResolutionLayer.ResModes rmRetVal;

					rmRetVal = m_Resolution.CurrentMode();
					// The mode is returned as the integer value of ResModes.
					pRetVal = (IntPtr) (int) rmRetVal;
					m.Result = pRetVal; 
					break;

				case 1043:	// set current mode
					// WParam carries the ResModes value, and LParam equal to exactly 1 sets the
					// flag. Any other LParam, including 2, counts as false.
					pRetVal = (IntPtr) (m_Resolution.SetMode((ResolutionLayer.ResModes) (int) m.WParam, ((int) m.LParam) == 1) ? 1 : 0);
					m.Result = pRetVal; 
					break;

				case 1044:	// revert
					m_Resolution.RevertMode();
					pRetVal = (IntPtr) 1;
					m.Result = pRetVal; 
					break;

				case 1045:	// is mode dirty
					pRetVal = (IntPtr) (m_Resolution.isDirty() ? 1 : 0);
					m.Result = pRetVal; 
					break;

				case 1046:	// query overscan
					pRetVal = (IntPtr) (m_Resolution.IsOverscanSupported() ? 1 : 0);
					m.Result = pRetVal; 
					break;

				case 1047:	// get overscan ticks
					pRetVal = (IntPtr) m_Resolution.GetOverscanTicks();
					m.Result = pRetVal; 
					break;

				case 1048:	// get overscan tick position
					pRetVal = (IntPtr) m_Resolution.GetCurOverscan();
					m.Result = pRetVal; 
					break;

				case 1049:	// set overscan tick position
					// The tick position is passed through without a range check here, and the
					// reply is always 1.
					m_Resolution.SetCurOverscan((int) m.WParam);
					pRetVal = (IntPtr) 1;
					m.Result = pRetVal; 
					break;

				case 1050:	// is mode listed
					pRetVal = (IntPtr) (m_Resolution.IsModeListed((ResolutionLayer.ResModes) (int) m.WParam) ? 1 : 0);
					m.Result = pRetVal; 
					break;

				case 1051:	// set screen optimized
					// The same LParam rule applies here: only 1 means true.
					m_Resolution.SetOptimized((ResolutionLayer.ResModes) (int) m.WParam, ((int) m.LParam) == 1);
					pRetVal = (IntPtr) 1;
					m.Result = pRetVal; 
					break;

				case 1052:	// get screen optimized
					pRetVal = (IntPtr) m_Resolution.GetOptimized();
					m.Result = pRetVal; 
					break;

				#endregion

				case 1056:	// get disabled displays
					pRetVal = (IntPtr) m_Display.getDisabledDisplays();
					m.Result = pRetVal; 
					break;

				default:
					base.WndProc (ref m);
					break;
			}
		}

		#endregion


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_TextBox = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// m_TextBox
			// 
			this.m_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_TextBox.AutoSize = true;
			this.m_TextBox.Location = new System.Drawing.Point(0, 0);
			this.m_TextBox.Name = "m_TextBox";
			this.m_TextBox.ReadOnly = true;
			this.m_TextBox.Size = new System.Drawing.Size(264, 192);
			this.m_TextBox.TabIndex = 0;
			this.m_TextBox.Text = "";
			// 
			// MACEWnd
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 174);
			this.ControlBox = false;
			this.Controls.Add(this.m_TextBox);
			this.Location = new System.Drawing.Point(-2048, -2048);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MACEWnd";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MACEWnd";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Windows Forms needs a single-threaded apartment for the message loop.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The services domain must be set up before any layer connects, and it is destroyed
			// after the loop ends or after the error is shown.
			Services.DefaultDomainInitialize(false, "", ShellType.GraphicUser);
			bool bRuntime = false;
			MACEWnd WMCWindow = new MACEWnd(ref bRuntime);

			// The form is run only when every layer connected. Otherwise a message box is shown
			// and the process ends.
			if (bRuntime)
			{
				Application.Run(WMCWindow);
			}
			else
			{
				MessageBox.Show("Could not connect to the ACE Runtime","MACE Service",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			Services.Destroy();
		}

	}
}
