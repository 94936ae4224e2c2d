/*
 * Connects to a runtime service, gets its graphics caste and reads or writes the primary display's
 * colour aspect as brightness, contrast and gamma values. BaseLayer polls for the runtime for up
 * to about a minute and reports through its ref flag whether it connected. ColourLayer builds on
 * that: Refresh picks the DisplaysColour2 or DisplaysColour aspect and records the choice in
 * m_iDispVer, which every getter, setter, Apply and Cancel branches on. A half-second timer
 * watches for a process named ehshell and, on each start or stop, swaps the current settings with
 * a set kept in the current user's registry. Disconnect unsubscribes from caste changes and stops
 * the timer.
 */
using System;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Diagnostics;


using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Foundation.Services;
using PRIRETIA.ACE.CLI.Foundation.Aspects;
using PRIRETIA.ACE.CLI.Foundation.Aspects.IPC;
using PRIRETIA.ACE.CLI.Component;
using PRIRETIA.ACE.CLI.Component.IPC;
using PRIRETIA.ACE.PAL;

using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DisplaysColour.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DisplaysColour2.Graphics.Shared;
using Colour1 = PRIRETIA.ACE.CLI.Aspect.DisplaysColour.Graphics.Shared;
using Colour2 = PRIRETIA.ACE.CLI.Aspect.DisplaysColour2.Graphics.Shared;



using PRIRETIA.ACE.LOG.Foundation;

using Microsoft.Win32;




namespace PRIRETIA.MACE
{
	/// <summary>
	/// Holds the runtime connection and the graphics caste that subclasses use; the caste stays
	/// null when the runtime could not be reached.
	/// </summary>
	public class BaseLayer
	{
		/// <summary>
		/// Runs once, before the first layer is built, so relative paths in everything that follows
		/// resolve against the application folder.
		/// </summary>
		static BaseLayer() {
			// .NET 2.0 hack to workaround where the current dir is not where the service is.	
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory); 
		}

		// Runtime loading control:
		private IComponent m_Runtime = null;
		// Caste Loading State:
		protected SGraphicsCaste m_SGraphicCaste =  null;

		/// <summary>
		/// The flag is the only way a caller learns whether the runtime was found, because a
		/// constructor cannot return a status.
		/// </summary>
		public BaseLayer(ref bool bRuntime)
		{
			// Cleared first so that every early return below leaves it false.
			bRuntime = false;

			// Try to connect to runtime until confirmed

			DateTime testStart = DateTime.Now;

			// Retries about twice a second until the runtime answers or the time limit below is
			// reached.
			while (m_Runtime == null)
			{
				m_Runtime = Services.ConnectToObject("Runtime") as IComponent; 

                if (m_Runtime == null)
                {
                    DateTime testNow = DateTime.Now;
                    // Minutes is only the whole-minute part of the span, so this is true once at
                    // least 60 seconds have passed; for example, 59.9 seconds still gives 0 and
                    // the loop keeps trying.
                    if ((testNow - testStart).Minutes > 0)
                    {
                        // Leaves the layer with no runtime and no caste, and bRuntime still false.
                        return;  // we cannot be invoked from the Runtime or this function would hang.
                    }
                    Thread.Sleep(500); // Wait .5 Second after failing to Connect to IRuntime...
                }
			}

			// Load Caste:
			if (m_SGraphicCaste == null)
			{
				// ask for the caste to be loaded from the Runtime...
				m_SGraphicCaste = m_Runtime.GetSCaste("Graphics") as SGraphicsCaste; 
			}

			// Set only after the caste request, although the cast may still have left
			// m_SGraphicCaste null.
			bRuntime = true;
		}
	}

	/// <summary>
	/// Exposes one brightness, contrast and gamma value per setting over whichever colour aspect
	/// the primary display offers, and switches between two stored setting sets as the ehshell
	/// process starts and stops.
	/// </summary>
	public class ColourLayer : BaseLayer, IObserveCasteValueChanges
	{
	    // Caste pointers:
		private const string m_szRegKey = @"Software\PRIRETIA Technologies\Multimedia\MCE\Color";
		/// <summary>
		/// Polls for the ehshell process every 500 ms; it is created last in the constructor and
		/// disposed in Disconnect.
		/// </summary>
		private System.Threading.Timer m_Timer;

		/// <summary>
		/// The Colour1 desktop and full-screen 3D features, used only when m_iDispVer is 1.
		/// </summary>
		private Colour1.SDisplaysColourFeature m_DispFeat;
		private Colour1.SDisplaysColourFeature m_DispFeat3D;
		private IAspect_DisplaysColour m_iDispAspect;
		private SDisplaysColour m_SDispAspect;

		/// <summary>
		/// The Colour2 counterparts, used only when m_iDispVer is 2.
		/// </summary>
		private Colour2.SDisplaysColourFeature m_DispFeat2;
		private Colour2.SDisplaysColourFeature m_DispFeat3D2;
		private IAspect_DisplaysColour2 m_iDispAspect2;
		private SDisplaysColour2 m_SDispAspect2;

		/// <summary>
		/// Which aspect set is live: 0 for none, 1 for DisplaysColour, 2 for DisplaysColour2; set
		/// only by Refresh.
		/// </summary>
		private int m_iDispVer;
		/// <summary>
		/// Remembers the last seen state of the ehshell process, so the timer acts only when that
		/// state changes rather than on every tick.
		/// </summary>
		private bool  m_bEHShellActive;

		/// <summary>
		/// Kept in a field so Disconnect can remove the same delegate instance it added.
		/// </summary>
		private NotifyCaste notifyCasteValueChanges;


		public ColourLayer(ref bool bRuntime)
			: base(ref bRuntime)
		{
			// Without a runtime there is no caste, so no subscription, aspect or timer is set up.
			if (!bRuntime)
			{
				return;
			}

			m_bEHShellActive = false;

			notifyCasteValueChanges = new NotifyCaste((new CasteValueChanges(this)).NotifyCasteValueChanges);
			m_SGraphicCaste.iCaste.CasteValueChanges += notifyCasteValueChanges;

			// Must run before the timer starts so m_iDispVer and the aspect fields are set by the
			// first tick.
			this.Refresh();

			TimerCallback timerDelegate = new TimerCallback(TimerCallback);

			// Create a timer that signals the delegate to invoke  
			// TimerCallback after half a second, and every half second 
			// thereafter. 

			m_Timer = new System.Threading.Timer(timerDelegate, this, 500, 500);
		}

		/// <summary>
		/// Disconnect returns at once when no caste was loaded, so a layer that failed to connect
		/// is also finalised without error.
		/// </summary>
		~ColourLayer()
		{
			this.Disconnect();
		}

		//Timer callback
		private static void TimerCallback(Object state)
		{
			// The state object is the layer itself, passed in when the timer was created.
			ColourLayer pColorLayer = state as ColourLayer;
			Process[] processes = Process.GetProcessesByName("ehshell");
        
			// Start transition: save the current settings as the Orig values, then load the
			// Bright, Contrast and Gamma values saved at the last stop.
			if (processes.Length > 0)
			{
				if (pColorLayer.m_bEHShellActive == false)
				{
					pColorLayer.m_bEHShellActive = true;

					RegistryKey ourProductsKey = Registry.CurrentUser.CreateSubKey(m_szRegKey);
                    
					if(ourProductsKey != null)
					{
                    
						// Values are stored multiplied by 100 and divided by 100 when read back;
						// for example, a brightness of 50 is stored as 5000 and restored as 50.
						ourProductsKey.SetValue("OrigBright", new IntPtr((int)(pColorLayer.getBrightness()*100)));
						ourProductsKey.SetValue("OrigContrast", new IntPtr((int)(pColorLayer.getContrast()*100)));
						ourProductsKey.SetValue("OrigGamma", new IntPtr((int)(pColorLayer.getGamma()*100)));

						object val;
                    
						val = ourProductsKey.GetValue("Bright");
						// A missing value leaves that setting as it is, so on the first start only
						// the Orig values are written.
						if (val != null)
						{
							int temp = Int32.Parse((string)val);
							pColorLayer.setBrightness((float)temp/(float)100);
						}

						val = ourProductsKey.GetValue("Contrast");
						if (val != null)
						{
							int temp = Int32.Parse((string)val);
							pColorLayer.setContrast((float)temp/(float)100);
						}

						val = ourProductsKey.GetValue("Gamma");
						if (val != null)
						{
							int temp = Int32.Parse((string)val);
							pColorLayer.setGamma((float)temp/(float)100);
						}

						ourProductsKey.Close();

						// The setters only update the aspect and its preview; this call makes the
						// caste component apply them.
						pColorLayer.Apply();
					}
				}
			}
         
			// Stop transition: the reverse of the start path, saving the current settings as
			// Bright, Contrast and Gamma and restoring the Orig values.
			if (processes.Length == 0)
			{
				if (pColorLayer.m_bEHShellActive == true)
				{
					// replace with hold reg values
					pColorLayer.m_bEHShellActive = false; 
                                  
					RegistryKey ourProductsKey = Registry.CurrentUser.CreateSubKey(m_szRegKey);
                     
					if(ourProductsKey != null)
					{
						ourProductsKey.SetValue("Bright", new IntPtr((int)(pColorLayer.getBrightness()*100)));
						ourProductsKey.SetValue("Contrast", new IntPtr((int)(pColorLayer.getContrast()*100)));
						ourProductsKey.SetValue("Gamma", new IntPtr((int)(pColorLayer.getGamma()*100)));

						object val;
                    
						val = ourProductsKey.GetValue("OrigBright");
						if (val != null)
						{
							int temp = Int32.Parse((string)val);
							pColorLayer.setBrightness((float)temp/(float)100);
						}

						val = ourProductsKey.GetValue("OrigContrast");
						if (val != null)
						{
							int temp = Int32.Parse((string)val);
							pColorLayer.setContrast((float)temp/(float)100);
						}

						val = ourProductsKey.GetValue("OrigGamma");
						if (val != null)
						{
							int temp = Int32.Parse((string)val);
							pColorLayer.setGamma((float)temp/(float)100);
						}

						pColorLayer.Apply();

						ourProductsKey.Close();
					}
				}
			}
		}

		/// <summary>
		/// Does nothing while no colour aspect is available.
		/// </summary>
		public void Apply()
		{
            if (m_iDispVer == 0)
            {
                return;
            }

            m_SGraphicCaste.iComponent.Apply(true, false);

		}

		/// <summary>
		/// For every gamma, brightness and contrast channel of both the desktop and full-screen 3D
		/// features, copies C into T, then puts the aspect back and turns both previews on; with
		/// m_iDispVer 0 it does nothing.
		/// </summary>
		public void Cancel() 
		{
            if (m_iDispVer == 1)
            {
                m_DispFeat.GammaRedControl.T = m_DispFeat.GammaRedControl.C;
                m_DispFeat.GammaGreenControl.T = m_DispFeat.GammaGreenControl.C;
                m_DispFeat.GammaBlueControl.T = m_DispFeat.GammaBlueControl.C;

                m_DispFeat.BrightnessRedControl.T = m_DispFeat.BrightnessRedControl.C;
                m_DispFeat.BrightnessGreenControl.T = m_DispFeat.BrightnessGreenControl.C;
                m_DispFeat.BrightnessBlueControl.T = m_DispFeat.BrightnessBlueControl.C;

                m_DispFeat.ContrastRedControl.T = m_DispFeat.ContrastRedControl.C;
                m_DispFeat.ContrastGreenControl.T = m_DispFeat.ContrastGreenControl.C;
                m_DispFeat.ContrastBlueControl.T = m_DispFeat.ContrastBlueControl.C;

                m_DispFeat3D.GammaRedControl.T = m_DispFeat3D.GammaRedControl.C;
                m_DispFeat3D.GammaGreenControl.T = m_DispFeat3D.GammaGreenControl.C;
                m_DispFeat3D.GammaBlueControl.T = m_DispFeat3D.GammaBlueControl.C;

                m_DispFeat3D.BrightnessRedControl.T = m_DispFeat3D.BrightnessRedControl.C;
                m_DispFeat3D.BrightnessGreenControl.T = m_DispFeat3D.BrightnessGreenControl.C;
                m_DispFeat3D.BrightnessBlueControl.T = m_DispFeat3D.BrightnessBlueControl.C;

                m_DispFeat3D.ContrastRedControl.T = m_DispFeat3D.ContrastRedControl.C;
                m_DispFeat3D.ContrastGreenControl.T = m_DispFeat3D.ContrastGreenControl.C;
                m_DispFeat3D.ContrastBlueControl.T = m_DispFeat3D.ContrastBlueControl.C;

                m_iDispAspect.Put(m_SDispAspect);
                m_iDispAspect.PreviewDesktop = true;
                m_iDispAspect.Preview3D = true;
            }
            else if (m_iDispVer == 2)
            {
                m_DispFeat2.GammaRedControl.T = m_DispFeat2.GammaRedControl.C;
                m_DispFeat2.GammaGreenControl.T = m_DispFeat2.GammaGreenControl.C;
                m_DispFeat2.GammaBlueControl.T = m_DispFeat2.GammaBlueControl.C;

                m_DispFeat2.BrightnessRedControl.T = m_DispFeat2.BrightnessRedControl.C;
                m_DispFeat2.BrightnessGreenControl.T = m_DispFeat2.BrightnessGreenControl.C;
                m_DispFeat2.BrightnessBlueControl.T = m_DispFeat2.BrightnessBlueControl.C;

                m_DispFeat2.ContrastRedControl.T = m_DispFeat2.ContrastRedControl.C;
                m_DispFeat2.ContrastGreenControl.T = m_DispFeat2.ContrastGreenControl.C;
                m_DispFeat2.ContrastBlueControl.T = m_DispFeat2.ContrastBlueControl.C;

                m_DispFeat3D2.GammaRedControl.T = m_DispFeat3D2.GammaRedControl.C;
                m_DispFeat3D2.GammaGreenControl.T = m_DispFeat3D2.GammaGreenControl.C;
                m_DispFeat3D2.GammaBlueControl.T = m_DispFeat3D2.GammaBlueControl.C;

                m_DispFeat3D2.BrightnessRedControl.T = m_DispFeat3D2.BrightnessRedControl.C;
                m_DispFeat3D2.BrightnessGreenControl.T = m_DispFeat3D2.BrightnessGreenControl.C;
                m_DispFeat3D2.BrightnessBlueControl.T = m_DispFeat3D2.BrightnessBlueControl.C;

                m_DispFeat3D2.ContrastRedControl.T = m_DispFeat3D2.ContrastRedControl.C;
                m_DispFeat3D2.ContrastGreenControl.T = m_DispFeat3D2.ContrastGreenControl.C;
                m_DispFeat3D2.ContrastBlueControl.T = m_DispFeat3D2.ContrastBlueControl.C;

                m_iDispAspect2.Put(m_SDispAspect2);
                m_iDispAspect2.PreviewDesktop = true;
                m_iDispAspect2.Preview3D = true;
            }
		}

		/// <summary>
		/// Reads only the red channel, while setBrightness writes all channels alike. Maps C to the
		/// caller's scale as (C + 100) / 2, so C = 0 gives 50 and C = -100 gives 0.
		/// </summary>
		public float getBrightness()
		{
			if (m_iDispVer == 1)
			{
				return (m_DispFeat.BrightnessRedControl.C + 100) / 2;
			}
			else if (m_iDispVer == 2)
			{
				return (m_DispFeat2.BrightnessRedControl.C + 100) / 2;
			}

			return 0;
		}

		/// <summary>
		/// Returns 1 when an aspect took the value and 0 when none is available. The inverse of
		/// getBrightness: 50 becomes 50 * 2 - 100 = 0.
		/// </summary>
		public int setBrightness(float fVal)
		{
			float val = fVal * 2 - 100;
			if (m_iDispVer == 1)
			{
				m_iDispAspect.SetAllChannel(Colour1.DisplaysColourSelection.Desktop, Colour1.ColorChannel.Brightness, val);
				m_iDispAspect.SetAllChannel(Colour1.DisplaysColourSelection.FullScreen3D, Colour1.ColorChannel.Brightness, val);
				m_iDispAspect.PreviewDesktop = true;
				m_iDispAspect.Preview3D = true;
			}
			else if (m_iDispVer == 2)
			{
				m_iDispAspect2.SetAllChannel(Colour2.DisplaysColourSelection.Desktop, Colour2.ColorChannel.Brightness, val);
				m_iDispAspect2.SetAllChannel(Colour2.DisplaysColourSelection.FullScreen3D, Colour2.ColorChannel.Brightness, val);
				m_iDispAspect2.PreviewDesktop = true;
				m_iDispAspect2.Preview3D = true;
			}
			else
			{
				return 0;
			}

			return 1;
		}

		/// <summary>
		/// Maps C as (C - 0.5) / 3 * 100, so C = 2.0 gives 50 and C = 0.5 gives 0.
		/// </summary>
		public float getGamma()
		{
			if (m_iDispVer == 1)
			{
				return ((m_DispFeat.GammaRedControl.C - 0.5F) / 3) * 100;
			}
			else if (m_iDispVer == 2)
			{
				return ((m_DispFeat2.GammaRedControl.C - 0.5F) / 3) * 100;
			}

			return 0;
		}

		/// <summary>
		/// The inverse of getGamma: 50 becomes 50 / 100 * 3 + 0.5 = 2.0; returns 1 on success and 0
		/// when no aspect is available.
		/// </summary>
		public int setGamma(float fVal)
		{
			float val = fVal / 100 * 3 + 0.5F;
			if (m_iDispVer == 1)
			{
				m_iDispAspect.SetAllChannel(Colour1.DisplaysColourSelection.Desktop, Colour1.ColorChannel.Gamma, val);
				m_iDispAspect.SetAllChannel(Colour1.DisplaysColourSelection.FullScreen3D, Colour1.ColorChannel.Gamma, val);

				m_iDispAspect.PreviewDesktop = true;
				m_iDispAspect.Preview3D = true;
			}
			else if (m_iDispVer == 2)
			{
				m_iDispAspect2.SetAllChannel(Colour2.DisplaysColourSelection.Desktop, Colour2.ColorChannel.Gamma, val);
				m_iDispAspect2.SetAllChannel(Colour2.DisplaysColourSelection.FullScreen3D, Colour2.ColorChannel.Gamma, val);

				m_iDispAspect2.PreviewDesktop = true;
				m_iDispAspect2.Preview3D = true;
			}
			else
			{
				return 0;
			}

			return 1;
		}

		/// <summary>
		/// Halves C and casts the result to int, so fractions are dropped before it is returned as
		/// a float.
		/// </summary>
		public float getContrast()
		{
			if (m_iDispVer == 1)
			{
				return (int)((m_DispFeat.ContrastRedControl.C / 2));
			}
			else if (m_iDispVer == 2)
			{
				return (int) ((m_DispFeat2.ContrastRedControl.C / 2));
			}

			return 0;
		}

		/// <summary>
		/// The caller's value is doubled, so 75 becomes 150; getContrast halves it back to 75.
		/// </summary>
		public int setContrast(float fVal)
		{
			float val = fVal * 2;
			if (m_iDispVer == 1)
			{
				m_iDispAspect.SetAllChannel(Colour1.DisplaysColourSelection.Desktop, Colour1.ColorChannel.Contrast, val);
				m_iDispAspect.SetAllChannel(Colour1.DisplaysColourSelection.FullScreen3D, Colour1.ColorChannel.Contrast, val);

				m_iDispAspect.PreviewDesktop = true;
				m_iDispAspect.Preview3D = true;
			}
			else if (m_iDispVer == 2)
			{
				m_iDispAspect2.SetAllChannel(Colour2.DisplaysColourSelection.Desktop, Colour2.ColorChannel.Contrast, val);
				m_iDispAspect2.SetAllChannel(Colour2.DisplaysColourSelection.FullScreen3D, Colour2.ColorChannel.Contrast, val);

				m_iDispAspect2.PreviewDesktop = true;
				m_iDispAspect2.Preview3D = true;
			}
			else
			{
				return 0;
			}

			return 1;
		}

		/// <summary>
		/// Looks up both aspect kinds on the primary display and prefers DisplaysColour2 when
		/// present; it is rerun whenever a newer caste arrives.
		/// </summary>
		protected void Refresh() 
		{
			IGraphicsCaste caste = m_SGraphicCaste.iCaste as IGraphicsCaste;

			
			m_SDispAspect = null;
			m_SDispAspect2 = null;

			m_SDispAspect = caste.GetSAspect(caste.GetPrimary(),"DisplaysColour") as SDisplaysColour;
			m_SDispAspect2 = caste.GetSAspect(caste.GetPrimary(),"DisplaysColour2") as SDisplaysColour2;

			if(null != m_SDispAspect2)
			{
				this.m_iDispAspect2 = m_SDispAspect2.iAspect as IAspect_DisplaysColour2;
				// Preview is switched on for whichever aspect is chosen, before any setter runs.
				this.m_iDispAspect2.Preview = true;

				this.m_DispFeat2 = m_SDispAspect2.Desktop;
				this.m_DispFeat3D2 = m_SDispAspect2.FullScreen3D;

				m_iDispVer = 2;
			}
			else if(null != m_SDispAspect)
			{
				this.m_iDispAspect = m_SDispAspect.iAspect as IAspect_DisplaysColour;
				this.m_iDispAspect.Preview = true;

				this.m_DispFeat = m_SDispAspect.Desktop;
				this.m_DispFeat3D = m_SDispAspect.FullScreen3D;

				m_iDispVer = 1;
			}
			else
			{
				m_iDispVer = 0;
			}

		}

		/// <summary>
		/// Safe to call more than once: the timer is nulled after disposal, and a layer without a
		/// caste returns at once.
		/// </summary>
		public void Disconnect()
		{
			if (m_SGraphicCaste == null)
			{
				return;
			}

			m_SGraphicCaste.iCaste.CasteValueChanges -= notifyCasteValueChanges;
			notifyCasteValueChanges = null;

			// The colour timer stops with the layer, so nothing is polled or changed afterwards.
			if (m_Timer != null)
			{
				m_Timer.Dispose();
				m_Timer = null;
			}
		}



		//[Implement IObserveCasteValueChanges]:
		public virtual void NotifyeeCasteValueChanges(SCaste newSCaste)
		{
			// Older or equal castes are ignored, so a late notification cannot replace newer
			// state.
			if(newSCaste.isNewerThan(m_SGraphicCaste))
			{
				this.m_SGraphicCaste = newSCaste as SGraphicsCaste;
				// Re-reads the aspects because the new caste may offer a different colour aspect,
				// which changes m_iDispVer.
				this.Refresh();
			}
		}

	}
}
