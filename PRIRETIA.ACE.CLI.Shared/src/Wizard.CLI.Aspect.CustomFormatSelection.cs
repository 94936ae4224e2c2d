using System;
using System.Windows.Forms;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;

namespace PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared
{
	/// <summary>
	/// A custom format as the selection dialog gives it: ModeWidth x ModeHeight shown inside the
	/// base mode BaseModeWidth x BaseModeHeight at RefreshRate
	/// </summary>
	[Serializable]
	public struct CustomModeInfo
	{
		public uint ModeWidth;
		public uint ModeHeight;
		public uint BaseModeWidth;
		public uint BaseModeHeight;
		public uint RefreshRate;
	}

	/// <summary>
	/// Tells whether the device can show a custom format
	/// </summary>
	public interface ICustomFormatValidator
	{
		bool IsCustomFormatValid(CustomModeInfo mode);
	}

	/// <summary>
	/// What the custom format selection dialog starts from: the settings prefix it keeps its own
	/// settings under, the smallest size it may go to, the current mode and its kind, and the
	/// device's check
	/// </summary>
	public class CustomFormatSelectionDialogArgs
	{
		public readonly string RegistryPrefix;
		public uint MinWidth;
		public uint MinHeight;
		public MODEINFO CurrentMode;
		public ModeType CurrentModeType = ModeType.None;
		public ICustomFormatValidator iCustomFormatValidator;

		public CustomFormatSelectionDialogArgs(string regPrefix)
		{
			RegistryPrefix = regPrefix;
		}
	}

	/// <summary>
	/// The custom format selection dialog
	/// </summary>
	public interface ICustomFormatSelectionDialog
	{
		/// <summary>
		/// shows the dialog modally; OK when the user accepted a format
		/// </summary>
		DialogResult ShowFormatSelectionDialog();

		/// <summary>
		/// the format accepted
		/// </summary>
		CustomModeInfo GetAcceptedCustomFormat();
	}

	/// <summary>
	/// Makes the custom format selection dialog: the class DialogTypeName (the Desktop Setup
	/// Wizard's AdvTimingsSelectionDialog) of the loaded assembly that holds it, made with the args.
	/// The dialog lives with the user interface that shows it, which this library can't reference.
	/// </summary>
	public sealed class CustomFormatSelectionDialogFactory
	{
		public const string DialogTypeName = "PRIRETIA.ACE.Wizard.AdvTimingsSelectionDialog";

		private CustomFormatSelectionDialogFactory()
		{
		}

		public static ICustomFormatSelectionDialog NewICustomFormatSelectionDialog(CustomFormatSelectionDialogArgs args)
		{
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(DialogTypeName);
				if (null != type)
				{
					return Activator.CreateInstance(type, new object[] { args }) as ICustomFormatSelectionDialog;
				}
			}
			throw new TypeLoadException(DialogTypeName);
		}
	}
}
