// Stands in for the driver's colour aspect of the primary display (DisplaysColour or
// DisplaysColour2): gamma, brightness and contrast of each colour, for the desktop and for
// full-screen 3D.
using System;
using System.Xml;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;
using Colour1 = PRIRETIA.ACE.CLI.Aspect.DisplaysColour.Graphics.Shared;
using Colour2 = PRIRETIA.ACE.CLI.Aspect.DisplaysColour2.Graphics.Shared;

namespace PRIRETIA.ACE.Runtime
{
	/// <summary>
	/// Values by [selection, channel, colour]: selection desktop 0, full-screen 3D 1; channel
	/// gamma 0, brightness 1, contrast 2; colour red 0, green 1, blue 2.
	/// </summary>
	public partial class ColourAspect : MBRO, Colour1.IAspect_DisplaysColour, Colour2.IAspect_DisplaysColour2, IRuntimeAspect
	{
		private bool		m_bVersion2;
		private float[,,]	m_C = new float[2, 3, 3];
		private float[,,]	m_T = new float[2, 3, 3];
		private bool		m_bPreview, m_bPreviewDesktop, m_bPreview3D;

		public ColourAspect(bool bVersion2, XmlElement xAspect)
		{
			m_bVersion2 = bVersion2;
			string[] szChannels = { "gamma", "brightness", "contrast" };
			for (int iSel = 0; iSel < 2; ++iSel)
			{
				for (int iChannel = 0; iChannel < 3; ++iChannel)
				{
					for (int iColour = 0; iColour < 3; ++iColour)
					{
						m_C[iSel, iChannel, iColour] = Single.Parse(xAspect.GetAttribute(szChannels[iChannel]), System.Globalization.CultureInfo.InvariantCulture);
					}
				}
			}
			Array.Copy(m_C, m_T, m_C.Length);
		}

		#region controls

		/// <summary>
		/// the nine controls of a feature in the order channel, colour
		/// </summary>
		private static SPropertySetting_float[] Controls(Colour1.SDisplaysColourFeature f)
		{
			return new SPropertySetting_float[] { f.GammaRedControl, f.GammaGreenControl, f.GammaBlueControl,
				f.BrightnessRedControl, f.BrightnessGreenControl, f.BrightnessBlueControl,
				f.ContrastRedControl, f.ContrastGreenControl, f.ContrastBlueControl };
		}

		private static SPropertySetting_float[] Controls(Colour2.SDisplaysColourFeature f)
		{
			return new SPropertySetting_float[] { f.GammaRedControl, f.GammaGreenControl, f.GammaBlueControl,
				f.BrightnessRedControl, f.BrightnessGreenControl, f.BrightnessBlueControl,
				f.ContrastRedControl, f.ContrastGreenControl, f.ContrastBlueControl };
		}

		private void Fill(int iSel, SPropertySetting_float[] controls)
		{
			for (int i = 0; i < 9; ++i)
			{
				controls[i].C = m_C[iSel, i / 3, i % 3];
				controls[i].T = m_T[iSel, i / 3, i % 3];
			}
		}

		private void Take(int iSel, SPropertySetting_float[] controls)
		{
			for (int i = 0; i < 9; ++i)
			{
				m_T[iSel, i / 3, i % 3] = controls[i].T;
			}
		}

		#endregion

		public SAspect GetSAspect(int iVersion)
		{
			lock (this)
			{
				if (m_bVersion2)
				{
					Colour2.SDisplaysColour2 s2 = new Colour2.SDisplaysColour2();
					Fill(0, Controls(s2.Desktop));
					Fill(1, Controls(s2.FullScreen3D));
					s2.version = iVersion;
					s2.iAspect = this;
					return s2;
				}
				Colour1.SDisplaysColour s1 = new Colour1.SDisplaysColour();
				Fill(0, Controls(s1.Desktop));
				Fill(1, Controls(s1.FullScreen3D));
				s1.version = iVersion;
				s1.iAspect = this;
				return s1;
			}
		}

		/// <summary>
		/// submits the T values of a snapshot
		/// </summary>
		public void Put(SAspect sAspect)
		{
			lock (this)
			{
				Colour1.SDisplaysColour s1 = sAspect as Colour1.SDisplaysColour;
				Colour2.SDisplaysColour2 s2 = sAspect as Colour2.SDisplaysColour2;
				if (null != s1)
				{
					Take(0, Controls(s1.Desktop));
					Take(1, Controls(s1.FullScreen3D));
				}
				else if (null != s2)
				{
					Take(0, Controls(s2.Desktop));
					Take(1, Controls(s2.FullScreen3D));
				}
			}
		}

		private void SetAll(int iSel, int iChannel, float fValue)
		{
			lock (this)
			{
				for (int iColour = 0; iColour < 3; ++iColour)
				{
					m_T[iSel, iChannel, iColour] = fValue;
				}
			}
		}

		public void SetAllChannel(Colour1.DisplaysColourSelection selection, Colour1.ColorChannel channel, float fValue)
		{
			SetAll((int) selection, (int) channel, fValue);
		}

		public void SetAllChannel(Colour2.DisplaysColourSelection selection, Colour2.ColorChannel channel, float fValue)
		{
			SetAll((int) selection, (int) channel, fValue);
		}

		public void Commit()
		{
			lock (this)
			{
				Array.Copy(m_T, m_C, m_T.Length);
			}
		}

		#region preview

		public bool Preview
		{
			get { return m_bPreview; }
			set { m_bPreview = value; }
		}

		public bool PreviewDesktop
		{
			get { return m_bPreviewDesktop; }
			set { m_bPreviewDesktop = value; }
		}

		public bool Preview3D
		{
			get { return m_bPreview3D; }
			set { m_bPreview3D = value; }
		}

		#endregion
	}
}
