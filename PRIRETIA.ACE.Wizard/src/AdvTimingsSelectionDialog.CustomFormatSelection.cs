namespace PRIRETIA.ACE.Wizard
{
	using System;
	using System.Windows.Forms;
	using PRIRETIA.ACE.CLI.Foundation;
	using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
	using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
	using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
	using PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared;

	/// <summary>
	/// The dialog as the custom format selection dialog that CustomFormatSelectionDialogFactory
	/// makes: its settings prefix, smallest size, starting mode and device check come from the args.
	/// </summary>
	public partial class AdvTimingsSelectionDialog : ICustomFormatSelectionDialog
	{
		/// <summary>
		/// the device check of the args; null when made from PopulateUIArgs, then the CV aspect's own
		/// </summary>
		private ICustomFormatValidator m_iCustomFormatValidator = null;

		/// <summary>
		/// The args' MinWidth and MinHeight already are the device's limits for the mode type, so
		/// the type is not looked up again.
		/// </summary>
		public AdvTimingsSelectionDialog ( CustomFormatSelectionDialogArgs args )
			: this ( new PopulateUIArgs ( args.RegistryPrefix ), args.CurrentMode, ModeType.None )
		{
			MIN_WIDTH = args.MinWidth;
			MIN_HEIGHT = args.MinHeight;
			m_iCustomFormatValidator = args.iCustomFormatValidator;
		}

		public DialogResult ShowFormatSelectionDialog ()
		{
			return this.ShowDialog ();
		}

		/// <summary>
		/// the accepted size inside the starting mode, at its refresh rate
		/// </summary>
		public CustomModeInfo GetAcceptedCustomFormat ()
		{
			MODEINFO accepted = GetAcceptedTiming ();
			CustomModeInfo retVal = new CustomModeInfo ();

			retVal.BaseModeWidth = ( uint ) currMode.xRes;
			retVal.BaseModeHeight = ( uint ) currMode.yRes;
			retVal.ModeWidth = ( uint ) accepted.xRes;
			retVal.ModeHeight = ( uint ) accepted.yRes;
			retVal.RefreshRate = ( uint ) accepted.refreshRate;

			return retVal;
		}

		private bool IsComponentVideoCustomizedModeValid ( DisplayCustomizedMode mode )
		{
			if ( null == m_iCustomFormatValidator )
			{
				return ( ( ( SAspect ) popUIArgs.sDeviceCV ).iAspect as IDeviceCV ).IsComponentVideoCustomizedModeValid ( mode );
			}

			CustomModeInfo modeInfo = new CustomModeInfo ();
			modeInfo.BaseModeWidth = mode.baseModeWidth;
			modeInfo.BaseModeHeight = mode.baseModeHeight;
			modeInfo.ModeWidth = mode.modeWidth;
			modeInfo.ModeHeight = mode.modeHeight;
			modeInfo.RefreshRate = mode.refreshRate;

			return m_iCustomFormatValidator.IsCustomFormatValid ( modeInfo );
		}
	}
}
