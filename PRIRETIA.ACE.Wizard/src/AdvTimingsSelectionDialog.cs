using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Security;

using Microsoft.Win32;

using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.DEM.Graphics.DisplaysManager.Shared;
using ComponentVideoDisplayCustomizedModeStruct = PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared.DisplayCustomizedMode;
using PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;

namespace PRIRETIA.ACE.Wizard
{
	public partial class AdvTimingsSelectionDialog : Form
	{
		#region Constants
		private const string MAINTAIN_ASPECT_RATIO_KEY = "MaintainAspectRatio"; // Key for registry holding setting for asp ratio checkbox.
		private const string MAR_FALSE = "0"; // false means NO maintain aspect.
		private const string MAR_TRUE = "1"; // true means maintain aspect ratio.

		#endregion
		#region Member Variables

		// UI components.
		private System.Windows.Forms.Panel modeSizePanel;
		private System.Windows.Forms.Panel ctrlPanel;
		private System.Windows.Forms.CheckBox chbAspect;
		private System.Windows.Forms.TextBox tbHeight;
		private System.Windows.Forms.TextBox tbWidth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAccept;
		private System.Windows.Forms.Button IncVert;
		private System.Windows.Forms.Button btnDecHoriz;
		private System.Windows.Forms.Button btnDecVert;
		private System.Windows.Forms.Button btnIncHoriz;
		private System.Windows.Forms.PictureBox sizePictureBox;

		private enum ChangeType
		{
			Increase,
			Decrease
		} // used to describe whether to increase or decrease the 'mode' changed state.

		private enum DimensionChangeType
		{
			Width,
			Height
		} // Used to describe whether to change the width or the height.

		private MODEINFO currMode; // the mode we're building.
		private PopulateUIArgs popUIArgs = null;

		/// <summary>
		/// Set only in the constructor, and only for 720p and 1080i. Other mode types, or an
		/// exception earlier in the constructor, leave both at zero.
		/// </summary>
		private readonly uint MIN_HEIGHT;
		private readonly uint MIN_WIDTH;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Exceptions are logged, not rethrown, so the dialog can still open with later steps
		/// skipped.
		/// </summary>
		public AdvTimingsSelectionDialog ( PopulateUIArgs populateUIArgs, MODEINFO currentMode, ModeType currModeType )
		{
			try 
			{
				this.InitializeComponent();

				this.currMode = currentMode;
				this.popUIArgs = populateUIArgs;

				// popUIArgs must be set before this line, since the setting is read through its
				// RegistryPrefixes.
				this.chbAspect.Checked = ReadMaintainAspectRatioKey ();

				// position the form to the virtual desktop.
				this.Location = new Point(currMode.xPos, currMode.yPos);

				// set overall client size.
				this.ClientSize = new System.Drawing.Size(currMode.xRes, currMode.yRes);
				
				// set current mode size.
				modeSizePanel.ClientSize = new System.Drawing.Size(currMode.xRes, currMode.yRes);

				// set ctrl panel position to client on the center.
				ctrlPanel.Location = new Point(
					(ClientSize.Width / 2) - (ctrlPanel.Width / 2), 
					(ClientSize.Height / 2) - (ctrlPanel.Height / 2) );
				
				this.ValidateModeSizePanelPos ();
				this.UpdateSizeTextBoxes ();
				// modeSizePanel starts as large as the client area, so the control panel must be
				// raised above it.
				ctrlPanel.BringToFront ();

				// fixup the image with transparency (so that the outline shows and not the black around it)
				( this.sizePictureBox.Image as Bitmap ).MakeTransparent ( System.Drawing.Color.Yellow );

				// get the min height and width dynamically per mode...
				if ( ModeType.m720p == currModeType )
				{
					MIN_WIDTH = ( uint ) popUIArgs.sDeviceCV.CustomFormats.MIN_WIDTH_720p;
					MIN_HEIGHT = ( uint ) popUIArgs.sDeviceCV.CustomFormats.MIN_HEIGHT_720p;
				}
				else if ( ModeType.m1080i == currModeType )
				{
					MIN_WIDTH = ( uint ) popUIArgs.sDeviceCV.CustomFormats.MIN_WIDTH_1080i;
					MIN_HEIGHT = ( uint ) popUIArgs.sDeviceCV.CustomFormats.MIN_HEIGHT_1080i;
				}
			}
			catch ( Exception exc )
			{ 
				LOG.Foundation.Services.Exception ( exc );
			}
		}

		#endregion

		#region public to this class functions
	
		/// <summary>
		/// Copies currMode but takes the resolution from modeSizePanel. If the copy throws, the
		/// partly filled value is still returned.
		/// </summary>
		public MODEINFO GetAcceptedTiming ()
		{
			MODEINFO retVal = new MODEINFO();

			try
			{
				// clone the unchanged values.
				retVal.CloneInfo ( currMode, true );

				// since we changed the screen res to cover the whole virtual desktop on dialog.show, we must 
				// use the current mode size panels dimensions to set resolution of newly minted mode.
				retVal.xRes = modeSizePanel.Width;
				retVal.yRes = modeSizePanel.Height;
			}
			catch ( Exception exc )
			{ 
				LOG.Foundation.Services.Exception ( exc );
			}

			return retVal;
		}

		/// <summary>
		/// Closes as Cancel and saves the checkbox state, like the Cancel button.
		/// </summary>
		public void ForceClose ()
		{
			this.DialogResult = DialogResult.Cancel;
			WriteMaintainAspectRatioKey ( this.chbAspect.Checked );

			this.Close ();
		}
		#endregion public to this class functions

		/* UI Handling */
		#region Event Handling
		private void btnIncHoriz_Click(object sender, System.EventArgs e)
		{
			// The panel size is the working state: read it, step it, write the result back, then
			// refresh the text boxes.
			ComponentVideoDisplayCustomizedModeStruct maintainedMode = this.GetCurrentMode();

			this.ChangeTimingDimension( ref maintainedMode, 
				AdvTimingsSelectionDialog.ChangeType.Increase, AdvTimingsSelectionDialog.DimensionChangeType.Width,
				this.chbAspect.Checked );

			this.modeSizePanel.Width = ( int )maintainedMode.modeWidth;
			this.modeSizePanel.Height = ( int )maintainedMode.modeHeight;

			this.UpdateSizeTextBoxes();
			// Must follow the size update, because the centred position is computed from the new
			// size.
			this.ValidateModeSizePanelPos();
		}

		private void btnDecVert_Click(object sender, System.EventArgs e)
		{
			ComponentVideoDisplayCustomizedModeStruct maintainedMode = this.GetCurrentMode();

			this.ChangeTimingDimension( ref maintainedMode, 
				AdvTimingsSelectionDialog.ChangeType.Decrease, AdvTimingsSelectionDialog.DimensionChangeType.Height,
				this.chbAspect.Checked );

			this.modeSizePanel.Width = ( int )maintainedMode.modeWidth;
			this.modeSizePanel.Height = ( int )maintainedMode.modeHeight;
			
			this.UpdateSizeTextBoxes();
			this.ValidateModeSizePanelPos();
		}

		private void btnDecHoriz_Click(object sender, System.EventArgs e)
		{
			ComponentVideoDisplayCustomizedModeStruct maintainedMode = this.GetCurrentMode();

			this.ChangeTimingDimension( ref maintainedMode, 
				AdvTimingsSelectionDialog.ChangeType.Decrease, AdvTimingsSelectionDialog.DimensionChangeType.Width,
				this.chbAspect.Checked );

			this.modeSizePanel.Width = ( int )maintainedMode.modeWidth;
			this.modeSizePanel.Height = ( int )maintainedMode.modeHeight;
			
			this.UpdateSizeTextBoxes();
			this.ValidateModeSizePanelPos();
		}

		private void IncVert_Click(object sender, System.EventArgs e)
		{
			ComponentVideoDisplayCustomizedModeStruct maintainedMode = this.GetCurrentMode();

			this.ChangeTimingDimension( ref maintainedMode, 
				AdvTimingsSelectionDialog.ChangeType.Increase, AdvTimingsSelectionDialog.DimensionChangeType.Height,
				this.chbAspect.Checked );

			this.modeSizePanel.Width = ( int )maintainedMode.modeWidth;
			this.modeSizePanel.Height = ( int )maintainedMode.modeHeight;
			
			this.UpdateSizeTextBoxes();
			this.ValidateModeSizePanelPos();
		}	

		/// <summary>
		/// The aspect checkbox is saved on Accept and Cancel alike.
		/// </summary>
		private void btnAccept_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			WriteMaintainAspectRatioKey ( this.chbAspect.Checked );
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			WriteMaintainAspectRatioKey ( this.chbAspect.Checked );
			this.Close();
		}

		#endregion Event Handling

		#region UTILITY

		private ComponentVideoDisplayCustomizedModeStruct GetCurrentMode ()
		{
			ComponentVideoDisplayCustomizedModeStruct retVal = new ComponentVideoDisplayCustomizedModeStruct ();

			retVal.baseModeHeight = ( uint ) this.currMode.yRes;
			retVal.baseModeWidth = ( uint ) this.currMode.xRes;
			retVal.modeHeight = ( uint ) this.modeSizePanel.Height;
			retVal.modeWidth = ( uint ) this.modeSizePanel.Width;
			retVal.refreshRate = ( uint ) this.currMode.refreshRate;

			return retVal;
		}

		/// <summary>
		/// Steps one dimension by one pixel. With the ratio locked, the other dimension moves by
		/// the rounded ratio between them. The result is clamped and stepped again until the device
		/// accepts it.
		/// </summary>
		private void ChangeTimingDimension ( ref ComponentVideoDisplayCustomizedModeStruct modeInfo, 
			AdvTimingsSelectionDialog.ChangeType ctype, AdvTimingsSelectionDialog.DimensionChangeType dtype,
			bool maintainRatio )
		{
			int multiplier = 0;
			double adjustment = 0.0;
			bool retryAdjust = false;

			// A starting size the device rejects is left unchanged, so the click has no effect.
			if ( ! this.IsComponentVideoCustomizedModeValid ( modeInfo ) )
			{
				LOG.Foundation.Services.LogError ( "Invalid base mode! " );
				return;
			}

			// figure out multiplier from the enumeration send in.
			switch ( ctype )
			{
				case AdvTimingsSelectionDialog.ChangeType.Increase:
				{
					multiplier = 1;
					break;
				}
				case AdvTimingsSelectionDialog.ChangeType.Decrease:
				{
					multiplier = -1;
					break;
				}
			}

			// do-while on retry adjust (which is set in the case where we'd end up with a damaged userMode due to the wrapping condition invalidating
			// a 'maintained asp ratio' combination, for example...
			do
			{
				// adjust the mode
				switch ( dtype )
				{
					// Adding (uint)-1 wraps modulo 2^32, which is a one-pixel decrement under
					// default unchecked arithmetic.
					case AdvTimingsSelectionDialog.DimensionChangeType.Height:
					{
						// apply raw multiplied amount.
						modeInfo.modeHeight += ( uint ) multiplier;

						// Subtracting multiplier restores the old height. Example: 1280x720 grown
						// to height 721 gives 1280/720 + 0.5 = 2.28, truncated to 2, so width
						// becomes 1282.
						if ( maintainRatio )
						{
							// calc adjustment factor as the unchanged 'width' divided by the 'changed' height both multiplied by multiplier.
							// then round to nearest int via compiler...
							adjustment = ( modeInfo.modeWidth / ( (double) modeInfo.modeHeight - multiplier ) ) + 0.5;

							// apply to width.
							modeInfo.modeWidth += ( uint ) ( ( multiplier * (int) adjustment ) );
						}
						break;
					}
					case AdvTimingsSelectionDialog.DimensionChangeType.Width:
					{
						modeInfo.modeWidth += ( uint ) multiplier;

						if ( maintainRatio )
						{
							// Example: 1280x720 shrunk to width 1279 gives 720/1280 + 0.5 = 1.06,
							// truncated to 1, so height drops to 719.
							adjustment = ( modeInfo.modeHeight / ( (double) modeInfo.modeWidth - multiplier ) ) + 0.5;
							modeInfo.modeHeight += ( uint ) ( ( multiplier * (int) adjustment ) );
						}
						break;
					}
				}

				// Clamping runs before the validity check. A rejected size is stepped again in the
				// same direction, so one click can move more than one pixel.
				this.EnforceBoundaryConditions ( ref modeInfo, maintainRatio );

				// now if we messed up the asp ratio we need to adjust again so that wrapping doesn't mess up userMode 
				retryAdjust = this.IsComponentVideoCustomizedModeValid ( modeInfo ) != true;

			} while ( retryAdjust  );
		}

		/// <summary>
		/// Clamps height to MIN_HEIGHT..yRes and width to MIN_WIDTH..xRes. With the ratio locked, a
		/// width at either limit pulls height to the matching limit. Only when it does not does a
		/// height at a limit pull width, so width wins.
		/// </summary>
		private void EnforceBoundaryConditions ( ref ComponentVideoDisplayCustomizedModeStruct modeInfo, bool maintainRatio )
		{
			// first check the height boundary conditions
			if ( modeInfo.modeHeight > this.currMode.yRes )
			{
				modeInfo.modeHeight = ( uint ) this.currMode.yRes;
			}
			else if ( modeInfo.modeHeight < MIN_HEIGHT )
			{
				modeInfo.modeHeight = MIN_HEIGHT;
			}

			// second check the width boundary conditions
			if ( modeInfo.modeWidth < MIN_WIDTH )
			{
				modeInfo.modeWidth = MIN_WIDTH;
			}
			else if ( modeInfo.modeWidth > this.currMode.xRes )
			{
				modeInfo.modeWidth = ( uint ) this.currMode.xRes;
			}

			// last do the check on whether to maintain the aspect ratio
			if ( maintainRatio )
			{
				bool needAdjust = false;
				if ( modeInfo.modeWidth == this.currMode.xRes )
				{
					modeInfo.modeHeight = ( uint ) this.currMode.yRes;
					needAdjust = true;
				}
				else if ( MIN_WIDTH == modeInfo.modeWidth )
				{
					modeInfo.modeHeight = MIN_HEIGHT;
					needAdjust = true;
				}

				if ( ! needAdjust )
				{
					if ( modeInfo.modeHeight == this.currMode.yRes )
					{
						modeInfo.modeWidth = ( uint ) this.currMode.xRes;
					}
					else if ( MIN_HEIGHT == modeInfo.modeHeight )
					{
						modeInfo.modeWidth = MIN_WIDTH;
					}
				}
			}
		}

		/// <summary>
		/// The working size lives in modeSizePanel; these boxes only mirror it.
		/// </summary>
		private void UpdateSizeTextBoxes ()
		{
			this.tbHeight.Text = this.modeSizePanel.Height.ToString ();
			this.tbWidth.Text = this.modeSizePanel.Width.ToString ();
		}

		/// <summary>
		/// Integer division: client 1280 and panel 1279 give x = 640 - 639 = 1 rather than 0.5.
		/// </summary>
		private void ValidateModeSizePanelPos ()
		{
			// reset to correct position when size of client area is updated...
			this.modeSizePanel.Location = new Point(
				(ClientSize.Width / 2) - (modeSizePanel.Width / 2), 
				(ClientSize.Height / 2) - (modeSizePanel.Height / 2) );
		}

		/// <summary>
		/// A missing or empty stored value is written back as "0" and read as false. An exception
		/// also yields false.
		/// </summary>
		private bool ReadMaintainAspectRatioKey ()
		{
			bool retVal = false;

			try 
			{
				string readVal = LOG.Foundation.Services.ReadSettingFromUser ( popUIArgs.RegistryPrefixes, MAINTAIN_ASPECT_RATIO_KEY );

				if ( ( null == readVal ) || ( readVal.Length == 0 ) )
				{
					// write it.
					readVal = BoolToStringInt ( retVal );
					LOG.Foundation.Services.WriteSettingFromUser ( popUIArgs.RegistryPrefixes, MAINTAIN_ASPECT_RATIO_KEY, readVal );
				}

				// either read from registy, or calculated one with false above.
				retVal = StringIntToBool ( readVal );
			}
			catch ( Exception exc )
			{ 
				LOG.Foundation.Services.Exception ( exc );
			}

			return retVal;
		}

		/// <summary>
		/// Errors are logged and not rethrown, so closing continues when the write fails.
		/// </summary>
		private void WriteMaintainAspectRatioKey ( bool val )
		{
			try 
			{
				string writeVal = BoolToStringInt ( val );

					// write it.
				LOG.Foundation.Services.WriteSettingFromUser ( popUIArgs.RegistryPrefixes, MAINTAIN_ASPECT_RATIO_KEY, writeVal );
			}
			catch ( Exception exc )
			{ 
				LOG.Foundation.Services.Exception ( exc );
			}
		}

		/// <summary>
		/// converts a bool to the "1" / "0" string stored in the registry.
		/// </summary>
		private string BoolToStringInt ( bool Value )
		{
			if ( Value )
			{
				return MAR_TRUE;
			}
			else
			{
				return MAR_FALSE;
			}

		}

		/// <summary>
		/// Only "1" gives true. Any text other than "0" is also logged. A null argument throws, so
		/// callers screen it first.
		/// </summary>
		private bool StringIntToBool ( string strint )
		{
			bool retval = false;
			if ( strint.Equals( MAR_TRUE ) )
			{
				retval = true;
			}
			else if ( strint.Equals( MAR_FALSE ) )
			{
				retval = false;
			}
			else
			{
				LOG.Foundation.Services.LogError ( "Invalid value passed to use custom settings conversion routine" );
			}

			return retval;
		}
		#endregion UTILITY
	}
}
