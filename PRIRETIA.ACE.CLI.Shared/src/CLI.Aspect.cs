using System;
using PRIRETIA.ACE.CLI.Foundation;

namespace PRIRETIA.ACE.CLI.Aspect
{
	/// <summary>
	/// A setting of the newer two-slot kind: Current is the value Put submits (the T of the older
	/// settings) and Editable the caller's scratch copy (L); Default is the driver's default.
	/// Value types, so an assignment copies and Editable.Set(...) edits the field itself.
	/// </summary>
	[Serializable]
	public class SPropertyControl<TValue>
	{
		public TValue Current;
		public TValue Editable;
		public TValue Default;
	}

	/// <summary>
	/// The overscan of a TV: whether it can be changed, its range and its value
	/// </summary>
	[Serializable]
	public struct OverscanInfo
	{
		private bool	m_bSupported;
		private int		m_iMin;
		private int		m_iMax;
		private int		m_iCurrent;

		public OverscanInfo(bool bSupported, int iMin, int iMax, int iCurrent)
		{
			m_bSupported	= bSupported;
			m_iMin			= iMin;
			m_iMax			= iMax;
			m_iCurrent		= iCurrent;
		}

		public bool GetOverscanSupported()
		{
			return m_bSupported;
		}

		public int GetOverscanMin()
		{
			return m_iMin;
		}

		public int GetOverscanMax()
		{
			return m_iMax;
		}

		public int GetOverscanCurrent()
		{
			return m_iCurrent;
		}

		public void Set(int iCurrent)
		{
			m_iCurrent = iCurrent;
		}
	}

	/// <summary>
	/// A horizontal and vertical pair with its maxima: the screen size or position of a TV
	/// </summary>
	[Serializable]
	public struct HorVerInfo
	{
		private int m_iHorCurrent;
		private int m_iVerCurrent;
		private int m_iHorMax;
		private int m_iVerMax;

		public HorVerInfo(int iHorCurrent, int iVerCurrent, int iHorMax, int iVerMax)
		{
			m_iHorCurrent	= iHorCurrent;
			m_iVerCurrent	= iVerCurrent;
			m_iHorMax		= iHorMax;
			m_iVerMax		= iVerMax;
		}

		public int GetHorCurrent()
		{
			return m_iHorCurrent;
		}

		public int GetVerCurrent()
		{
			return m_iVerCurrent;
		}

		public int GetHorMax()
		{
			return m_iHorMax;
		}

		public int GetVerMax()
		{
			return m_iVerMax;
		}

		public void Set(int iHor, int iVer)
		{
			m_iHorCurrent = iHor;
			m_iVerCurrent = iVer;
		}
	}

	/// <summary>
	/// The video mode switch of a TV (T) and whether the TV lets it change (bAdjustable)
	/// </summary>
	[Serializable]
	public class SVideoModeSetting : SPropertySetting<bool>
	{
		public bool bAdjustable;
	}

	[Serializable]
	public class SVideoModeSupported
	{
		public bool bSupported;
	}

	/// <summary>
	/// The screen adjustments of a version 1 TV
	/// </summary>
	[Serializable]
	public class SScreenAdjustment
	{
		public SPropertyControl<OverscanInfo>	Overscan = new SPropertyControl<OverscanInfo>();
		public SVideoModeSetting				VideoMode = new SVideoModeSetting();
	}

	/// <summary>
	/// The screen adjustments of a version 2 TV: also its screen size and position
	/// </summary>
	[Serializable]
	public class SScreenAdjustment2 : SScreenAdjustment
	{
		public SPropertyControl<HorVerInfo> ScreenSizeCtrl = new SPropertyControl<HorVerInfo>();
		public SPropertyControl<HorVerInfo> ScreenPositionCtrl = new SPropertyControl<HorVerInfo>();
	}
}
