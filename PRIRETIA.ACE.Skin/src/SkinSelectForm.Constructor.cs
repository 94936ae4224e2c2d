namespace PRIRETIA.ACE.Skin
{
	using System.Windows.Forms;

	/// <summary>
	/// Skin Selection Form
	/// </summary>
	public sealed partial class SkinSelectForm
	{
		/// <summary>
		/// Builds the dialog for a factory and lists the factory's skins; Load restores the size
		/// kept here and preselects SelectedSkinName.
		/// </summary>
		/// <param name="mainForm">The skinned main window.</param>
		/// <param name="factory">The factory whose skins are listed and previewed.</param>
		public SkinSelectForm(Form mainForm, SkinFactory factory)
		{
			this.mainForm = mainForm;
			this.skinFactory = factory;
			this.currentSkinName = factory.CurrentSkinName;

			InitializeComponent();

			this.orgSize = this.Size;
			FillOutSkinList(factory.skins);
		}
	}
}
