namespace PRIRETIA.ACE.Wizard
{
	/// <summary>
	/// The launch names of the older wizard versions, as values of DM_Wizard.WizardLaunchFrom,
	/// so that they compare with DM_Wizard.LaunchedFrom.
	/// </summary>
	public sealed class LAUNCHEDFROM
	{
		/// <summary>
		/// embedded in the properties of a component-video display, where the wizard ends on
		/// FourthPage (Finish instead of Next); DM_Wizard.Main has no argument that starts it
		/// </summary>
		public const DM_Wizard.WizardLaunchFrom PROPERTIES_EMBEDDED_CV = (DM_Wizard.WizardLaunchFrom)3;

		private LAUNCHEDFROM()
		{
		}
	}
}
