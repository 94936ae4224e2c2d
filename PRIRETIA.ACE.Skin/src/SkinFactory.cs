namespace PRIRETIA.ACE.Skin
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Reflection;
	using System.IO;
	using LOG.Foundation;

	#region SkinFactory class

	/// <summary>
	/// A SkinFactory class is a helper class for adding the Window's user interface to DirectUI 2.0.<p/>
	/// For example, using the SkinFactory, you can apply some custom bitmap images to main form, tool bar, menu bar,<br/>
	/// and even OleObject in your application windows in run-time.
	/// Also you may want to adjust some color information on-the-fly in your app. Generally speaking, <br/>
	/// a SkinFactory has properties and methods that are invoked by the SkinFactory by using WBAPI20. <p/>
	/// WBOCX is a horizon between the Reference Base and the SkinFactory. <p/>
	/// By using WBOCX with WBCONTROL, the SkinFactory can apply the skins to any kinds of ActiveX controls.
	/// <br><br>Example of Application of SkinFactory.</br>
	/// <br>public class TestForm:Form</br>
	/// <br>{</br>
	/// <br>  ToolBar mToolBar;</br>
	/// <br>  SkinFactory skinFactory;</br>
	/// <br>  ArrayList pbList;</br>
	/// <br>  string[] mstrSkins = new string[]{"Skins/Direct-UI_2_0/Skins/Blackstar/Blackstar.uis", </br>
	/// <br>    "Skins/Direct-UI_2_0/Skins/MacOs/MacOs.uis", </br>
	/// <br>    "Skins/Direct-UI_2_0/Skins/System Skin/System Skin.uis", </br>
	/// <br>    "Skins/Direct-UI_2_0/Skins/TreeDee/TreeDee.uis" };</br>
	/// <br>  skinFactory = new SkinFactory(this, mToolBar, pbList);</br>
	/// <br>  skinFactory.Initialize(mstrSkins, "Skins/Direct-UI_2_0/Skins/Blackstar/Blackstar.uis");</br>
	/// <br>  skinFactory.ApplySkin(mstrSkins[1]);</br>
	/// <br>}</br>
	/// </summary>
	public class SkinFactory
	{
		/// <summary>
		/// Full skin names have the form "folder\file.uis", built from a bare list entry, so
		/// "System Skin" becomes this value. All comparisons against it are exact and
		/// case-sensitive.
		/// </summary>
		private const string SYSTEM_SKIN_NAME = @"System Skin\System Skin.uis";
		/// <summary>
		/// Appended to the assembly folder, which Path.GetDirectoryName returns without a trailing
		/// separator, hence the leading backslash.
		/// </summary>
		private const string SKIN_PARENT_PATH = @"\Skins";
		/// <summary>
		/// Set by the constructor, so the last factory built wins; Close resets it to null.
		/// </summary>
		private static SkinFactory _Instance = null;
		private SkinSelectForm skinSelectForm;
		private System.Windows.Forms.Form mainForm;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Collections.ArrayList pbList;
		private bool isInitialized;
		/// <summary>
		/// The Skins
		/// </summary>
		internal string[] skins;
		/// <summary>
		/// The Skinner Wrapper object that does the actual skinning.
		/// </summary>
		internal DirectSkinWrapper skinner;
		/// <summary>
		/// False means the plain system look. ApplySkin uses it to choose SetSkin for the first
		/// theme and ReSetSkin for a switch between themes.
		/// </summary>
		private bool isSkinned;
		/// <summary>
		/// Starts as the system skin, so the Equals calls in SetSkin and ReSetSkin have a value to
		/// compare unless CurrentSkinName is set to null.
		/// </summary>
		private string currentSkinName;


		/// <summary>
		/// Set skin from user selection
		/// </summary>
		/// <param name="skinName">Skin name.</param>
		/// <returns>true if success</returns>
		private bool ReSetSkin(string skinName)
		{
			try
			{
				// Returns false when the name is already current. Unlike SetSkin it leaves
				// currentSkinName alone; the callers update it only when this returns true.
				if (this.currentSkinName.Equals(skinName))
				{
					return false;
				}

				// A null name loads nothing but still returns true.
				if (skinName != null)
				{
					// These are the same steps in the same order as SetSkin: load the file, reload
					// it into the engine, apply it to the main window, then repaint.
					skinner.axWbocx.LoadUIS(skinName);
					skinner.axWbocx.ReloadUISEx();
					skinner.axWbocx.DoWindow((int)mainForm.Handle);
					skinner.axWbocx.RefreshWindow((int)mainForm.Handle);
				}
			}
			catch (Exception ex)
			{
				Services.Exception(ex);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Gets the SkinFacotory singleton
		/// </summary>
		public static SkinFactory Instance
		{
			get
			{
				return _Instance;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the this object has been Skinned.
		/// </summary>
		public bool IsInitialized
		{
			get
			{
				return isInitialized;
			}
			set
			{
				isInitialized = value;
			}
		}

       /// <summary>
       /// Gets or sets a value indicating whether the upplied skin is not the system skin.
       /// </summary>
       public bool IsSkinned
       {
           get
           {
               return this.isSkinned;
           }
           set
           {
               isSkinned = value;
           }
       }

       /// <summary>
       /// Gets or sets the name of the current applied skin.
       /// </summary>
       public string CurrentSkinName
       {
           get
           {
               return this.currentSkinName;
           }
           set
           {
               this.currentSkinName = value;
           }
       }

       /// <summary>
       /// Initializes a new instance of the SkinFactory class.
       /// </summary>
       public SkinFactory(Form mainForm, ToolBar toolBar, ArrayList pbList)
       {
           _Instance = this;
           this.mainForm = mainForm;
           this.toolBar = toolBar;
           this.pbList = pbList;

           // Set the initial skin to System's default.
           this.currentSkinName = SYSTEM_SKIN_NAME;

           skinner = new DirectSkinWrapper();
       }

       /// <summary>
       /// Initializes the DirectUi skinner object.
       /// </summary>
       /// <param name="initialSkinName">The initial skin to use.</param>
       /// <returns>Return if the Skinner initialized successfully.</returns>
       public bool Initialize(string initialSkinName)
       {
            bool blSuccess = false;
            try
            {
               // Skins are looked up under the folder of this assembly, not the working directory
               // that the dialog's icon and system-skin bitmap use.
               string currentPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                   SKIN_PARENT_PATH;

               // Set Location of WbHelp2
               skinner.axWbocx.SetWbHelp2Loc(currentPath);
               skinner.axWbocx.SetRootPathStr(currentPath);  

               // Load Skin file to Engine
               initialSkinName = initialSkinName + @"\" + initialSkinName + ".uis";
			   // Expects a bare skin folder name: "Blackstar" becomes "Blackstar\Blackstar.uis",
			   // resolved against the root path set above.
			   skinner.axWbocx.LoadUIS(initialSkinName);
				
               // Initialize Reference Base
               skinner.axWbocx.InitWB();

               // Apply Skin. But note that if you select 'System Skin', it is not necessary to apply supplied bitmap images.
               if (initialSkinName != SYSTEM_SKIN_NAME)
               {
                   // Passing "System Skin" yields SYSTEM_SKIN_NAME, so nothing is applied and
                   // isSkinned stays false. Any other name goes through SetSkin, because
                   // currentSkinName still holds the system skin unless CurrentSkinName was
                   // changed first.
                   SetSkin(initialSkinName);
                   this.isSkinned = true;
               }

               // Set before the toolbar and picture box steps, so a later failure leaves this true
               // while the method returns false.
               isInitialized = true;

               // To specify the UIS will use the toolbar background you can use the following API call to enable.
               // This is only required for toolbar background functionality.
               if (toolBar != null)
               {
                   skinner.axWbocx.UseToolbarBackground((int)this.toolBar.Handle);
               }

               // To specify UIS will use special backgrounds use the following API call 
               // on any pictures boxes that you want special background support for.
               // This is only required for special background functionality.
               if (pbList != null)
               {
                   for (int i = 0; i < pbList.Count; i++)
                   {
                       // Every entry must be a PictureBox. Any other type throws here and skips
                       // the remaining setup, including the Unicode and version calls.
                       PictureBox pb = (PictureBox)pbList[i];
                       skinner.axWbocx.EnableSpecialBackgroundSupport((int)pb.Handle);
                   }
               }

               // UNICODE support needed for WinCE
               skinner.axWbocx.SetUnicode(true);

               // Set version expected for UIS
               skinner.axWbocx.SetVersionExpected(107);
               skinner.axWbocx.SetVersionExpected(101);

               blSuccess = true;
           }
           catch(Exception ex)
           {
               MessageBox.Show("Skin Factory Initializing Failed : " + ex.Message);
           }

           return blSuccess;
       }

       /// <summary>
       /// Set the misc variables for the Skinner object.
       /// </summary>
       /// <param name="skins">The list of skins.</param>
       /// <param name="initialSkinName">Initial skin name.</param>
       /// <returns>Boolean indicating if the skinner was successfully initialized.</returns>
       public bool Initialize(string[] skins, string initialSkinName)
       {
           // List of Skins
           this.skins = skins;

           // Actual meat of the initialize.
           bool success = Initialize(initialSkinName);

           return success;
       }

       /// <summary>
       /// Using the SkinSelectForm class, user can select skins in running-time.
       /// </summary>
       public void ShowSkinSelectForm()
       {
            try
            {
                // A new dialog is built on every call and kept, since ApplySkin() and RemoveSkin()
                // read it afterwards; the one before it is released.
                if (skinSelectForm != null)
                {
                    skinSelectForm.Dispose();
                }
                skinSelectForm = new SkinSelectForm(mainForm, this);
				skinSelectForm.SelectedSkinName = currentSkinName;

				// Only OK applies the choice; Cancel leaves the current skin as it is.
				if (skinSelectForm.ShowDialog(mainForm) == DialogResult.OK)
                {
                    ApplySkin();
                }
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
            }
       }

       /// <summary>
       /// Set skin from current user skin selection.
       /// </summary>
       /// <param name="skinName">Skin to load.</param>
       /// <returns>true if success</returns>
       public bool SetSkin(string skinName)
       {
            try
            {
                // Returns false when the name is already current or the engine fails. The new name
                // is recorded after the engine calls run.
                if (!this.currentSkinName.Equals(skinName))
                {
                    skinner.axWbocx.LoadUIS(skinName);
                    skinner.axWbocx.ReloadUISEx();
                    skinner.axWbocx.DoWindow((int)mainForm.Handle);
                    skinner.axWbocx.RefreshWindow((int)mainForm.Handle);

                    this.currentSkinName = skinName;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
                return false;
            }

            return true;
       }

       /// <summary>
       /// Re-applies the skin background to the tool bar.
       /// </summary>
       /// <returns>true if success</returns>
       public bool Refresh()
       {

           try
           {
               // Always returns true. With no toolbar, or on an engine error, the exception is
               // only logged.
               skinner.axWbocx.UseToolbarBackground((int)toolBar.Handle);
           }
           catch (Exception ex)
           {
               Services.Exception(ex);
           }

           return true;
       }

       /// <summary>
       /// Apply current skin selected from user
       /// </summary>
       /// <returns>true if success</returns>
       public bool ApplySkin()
       {
            try
            {

                // Reads the dialog's choice, so ShowSkinSelectForm must have run first. Without a
                // dialog this throws and the method returns false.
                if (this.skinSelectForm.SelectedSkinName == SYSTEM_SKIN_NAME)
                {
                    RemoveSkin();
                }
                else
                {
                    // The first theme after the system look goes through SetSkin, and a switch
                    // between themes goes through ReSetSkin.
                    if (!isSkinned)
                    {
                        if (SetSkin(skinSelectForm.SelectedSkinName))
                        {
                            this.currentSkinName = skinSelectForm.SelectedSkinName;
                        }
                    }
                    else if (ReSetSkin(skinSelectForm.SelectedSkinName))
                    {
                        this.currentSkinName = skinSelectForm.SelectedSkinName;
                    }

                    isSkinned = true;
                }
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
                return false;
            }

            return true;
       }

       /// <summary>
       /// Set skin to user selection
       /// </summary>
       /// <param name="skinName">Skin to set.</param>
       /// <returns>true if success</returns>
       public bool ApplySkin(string skinName)
       {
            try
            {
                // Takes the full "name\name.uis" form. A name equal to the current one does
                // nothing and returns true; a null name throws and returns false.
                if (!skinName.Equals(this.currentSkinName))
                {
                    if (skinName.Equals(SYSTEM_SKIN_NAME))
                    {
                        RemoveSkin();
                    }
                    else if (!isSkinned)
                    {
                        if (SetSkin(skinName))
                        {
                            this.currentSkinName = skinName;
                            isSkinned = true;
                        }
                    }
                    else if (ReSetSkin(skinName))
                    {
                        this.currentSkinName = skinName;
                    }
                }
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
                return false;
            }

            return true;
       }


       /// <summary>
       /// Remove skin to system default skin
       /// </summary>
       /// <returns>true if success</returns>
       public bool RemoveSkin()
       {
            try
            {
                skinner.axWbocx.DetachWindow((int)mainForm.Handle);
                skinner.axWbocx.UndoWB();
                skinner.axWbocx.RefreshWindow((int)mainForm.Handle);
                this.currentSkinName = SYSTEM_SKIN_NAME;

                if (skinSelectForm != null)
                {
                    // Keeps the dialog in step, so a later ApplySkin() without reopening it sees
                    // the system skin.
                    skinSelectForm.SelectedSkinName = SYSTEM_SKIN_NAME;
                }

                isSkinned = false;
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
                return false;
            }

            return true;
       }

       /// <summary>
       /// Release all resources
       /// </summary>
       public void Close()
       {
            try
            {
                RemoveSkin();
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
            }
            finally
            {
                // Cleared even if RemoveSkin throws, so Instance is null after every Close.
                _Instance = null;
            }
       }

       /// <summary>
       /// Draw a skin item ie. DSBX_BACKGROUND_NORMAL.
       /// </summary>
       /// <param name="index">Some index</param>
       /// <param name="left">Left over.</param>
       /// <param name="top">Top over.</param>
       /// <param name="right">Right over.</param>
       /// <param name="bottom">Bottom over.</param>
       /// <param name="imgNo">Control image number.</param>
       /// <param name="item">Skin item to draw note no tiling support in Activex control.</param>
       /// <param name="hDC"></param>
       /// <param name="hdc2"></param>
       public void DrawCustomSkin(int index, int left, int top, int right, int bottom, short imgNo, short item, int hDC, int hdc2)
       {
           // There is no try/catch here, so engine errors reach the caller, unlike the other
           // wrappers in this class.
           skinner.axWbocx.DrawSkinnedItemExSafe(index, left, top, right, bottom, imgNo, item, hDC, hdc2);
       }

       /// <summary>
       /// Program Font always regarless of what skin is set.
       /// </summary>
       /// <param name="wndHandle">The window handle to set.</param>
       /// <returns>Success or failure</returns>
       public bool PreventFontOverride(int wndHandle)
       {
           bool blSuccess = false;
           try
           {
               skinner.axWbocx.PreventFontOverride(wndHandle);
               blSuccess = true;
           }
           catch (Exception ex)
           {
               Services.Exception(ex);
           }

           return blSuccess;
       }


       /// <summary>
       /// Helper function meant to be used to pass pictureboxes to the skinner when special skin items are needed.
       /// </summary>
       /// <param name="pictureBox"></param>
       /// <returns>Success or failure.</returns>
       public bool PassPictureBoxForSkinning(PictureBox pictureBox)
       {
           try
           {
               // This is the same call Initialize makes for each entry of pbList, for picture
               // boxes created after Initialize.
               skinner.axWbocx.EnableSpecialBackgroundSupport((int)pictureBox.Handle);
           }
           catch (Exception ex)
           {
               Services.Exception(ex);
               return false;
           }

           return true;
       }
   }

	#endregion
}
