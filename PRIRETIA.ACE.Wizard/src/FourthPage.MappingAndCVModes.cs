/*
 * Turns the wizard's two selected displays into adapter mapping requests, and fills and selects
 * the CV mode combo box. SetDualCloneHStretch and SetExtend both read dm_Wizard.adapterList and
 * the firstSelectedDisplay/secondSelectedDisplay indices. Both use swap2SelectedDeviceNeeded to
 * decide which display goes on the first controller. Then either the mapping is written into one
 * adapter's L and T fields and pushed with Put, or a list of DM_INFO entries goes to
 * RequestDisplaysManagerMultipleAssign; currMode being extend or clone picks the path. The field
 * tmpDispManInfo is shared scratch state that each method assigns and nulls again on a normal
 * exit. RefreshCVModes rebuilds the mode list, picks a selection and then calls BuildCVMode, while
 * SetAvailableButtons maps one flag onto the wizard buttons and the Apply button.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Security;

using PRIRETIA.ACE.Wizard.Foundation;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;

namespace PRIRETIA.ACE.Wizard
{
	public partial class FourthPage : InteriorWizardPage
	{
		/// <summary>
		/// Applies a two-display mapping with the given manner. In extend or clone mode the mapping
		/// goes across two adapters in one multiple-assign request. Otherwise it is written
		/// straight into the first PRIRETIA-specific adapter and pushed with Put. Exceptions are
		/// handed to Services.Exception and the method returns normally, so the caller cannot tell
		/// from the return whether anything was applied.
		/// </summary>
		private void SetDualCloneHStretch(MANNERISM setManner)
		{
			try
			{
				ArrayList tmpList = dm_Wizard.adapterList;
                SGraphicsAdapter sGraphicsAdapter = tmpList[dm_Wizard.firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                // tmpDispManInfo is a class field, not a local; it is reassigned several times
                // below and set to null again before a normal return.
                tmpDispManInfo = sGraphicsAdapter.displaysManagerInfo;

				// L is made to start from the current T mapping, so the single-adapter branch
				// below edits a mapping that begins from the adapter's present state before its
				// controller lists are cleared and refilled.
				tmpDispManInfo.mapping.Control.L = tmpDispManInfo.mapping.Control.T;

				MAPPINGINFO tmpMappingInfo = new MAPPINGINFO();
                tmpMappingInfo.CloneInfo(sGraphicsAdapter.displaysManagerInfo.mapping.Control.L);

				// Both extend and clone take the two-adapter path; any other value of currMode
				// falls to the single-adapter else branch.
				if(MANNERISM.extend == currMode || MANNERISM.clone == currMode)
				{
					int primeAdapterIndex;
					int secondaryAdapterIndex;

					// By default the first controller's adapter is prime and the second's is
					// secondary. The check below swaps them when the system primary is the second
					// controller's adapter. Example: indices 1 and 2 with GetPrimary() returning 2
					// give prime 2 and secondary 1.
					primeAdapterIndex = sGraphicsAdapter.displaysManagerInfo.firstControllerDEMAdapterIndex;
					secondaryAdapterIndex = sGraphicsAdapter.displaysManagerInfo.secondControllerDEMAdapterIndex;

                    if (dm_Wizard.iGraphicsCaste.GetPrimary() == sGraphicsAdapter.displaysManagerInfo.secondControllerDEMAdapterIndex)
                    {
                        primeAdapterIndex = sGraphicsAdapter.displaysManagerInfo.secondControllerDEMAdapterIndex;
                        secondaryAdapterIndex = sGraphicsAdapter.displaysManagerInfo.firstControllerDEMAdapterIndex;
                    }
                    
					// From here sGraphicsAdapter and tmpDispManInfo refer to the secondary
					// adapter, no longer to the first PRIRETIA-specific adapter.
					sGraphicsAdapter = tmpList[secondaryAdapterIndex] as SGraphicsAdapter;
					tmpDispManInfo = sGraphicsAdapter.displaysManagerInfo;

					// If the adapter about to be switched off is marked primary in its T state,
					// bMappingApplyRequired is cleared and the method returns before any request
					// is built or sent.
					if(tmpDispManInfo.primary.Control.T)
					{
						Services.LogError("Primary adapter can not be turned off !");
						bMappingApplyRequired = false;
						tmpDispManInfo = null;
                        return;
					}

					ArrayList managingDisplayList = new ArrayList();
					DM_INFO   smallDM = null;

					// The secondary adapter's entry carries its current T values unchanged except
					// isActive, which is forced to false so the request switches that adapter off.
					smallDM = new DM_INFO(secondaryAdapterIndex,
                                          sGraphicsAdapter.displaysManagerInfo.active.Control.T,
                                          sGraphicsAdapter.displaysManagerInfo.primary.Control.T,
                                          sGraphicsAdapter.displaysManagerInfo.mode.Control.T,
                                          sGraphicsAdapter.displaysManagerInfo.mapping.Control.T,
                                          sGraphicsAdapter.displaysManagerInfo.primary.Control.T);
           			smallDM.isActive = false;
					// This entry is added first, so the list sent below holds the secondary
					// adapter and then the prime one.
					managingDisplayList.Add(smallDM);
					smallDM = null;

					// second adapter we cloned to will be primary
					sGraphicsAdapter = tmpList[primeAdapterIndex] as SGraphicsAdapter;
					tmpDispManInfo = sGraphicsAdapter.displaysManagerInfo;

					// The prime adapter's entry keeps its current active, primary and mode values
					// but gets a mapping rebuilt from the two selected displays.
					smallDM = new DM_INFO(primeAdapterIndex,
                                          sGraphicsAdapter.displaysManagerInfo.active.Control.T,
                                          sGraphicsAdapter.displaysManagerInfo.primary.Control.T,
                                          sGraphicsAdapter.displaysManagerInfo.mode.Control.T,
                                          sGraphicsAdapter.displaysManagerInfo.mapping.Control.T,
                                          sGraphicsAdapter.displaysManagerInfo.primary.Control.T);

					// Both controller lists are emptied before adding, so each ends up holding
					// exactly one display index.
					smallDM.mappinginfo.firstController.Clear();
					smallDM.mappinginfo.secondController.Clear();

                    // When swap2SelectedDeviceNeeded is true the second selection goes on the
                    // first controller and the first selection on the second.
                    if (!dm_Wizard.swap2SelectedDeviceNeeded)
                    {
                        // Each DisplayConnected entry must be a DISPLAYINFO; if the as-cast yields
                        // null, reading displayIndex throws and control lands in the catch with no
                        // request sent.
                        smallDM.mappinginfo.firstController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                        smallDM.mappinginfo.secondController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                    }
                    else
                    {
                        smallDM.mappinginfo.firstController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                        smallDM.mappinginfo.secondController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                    }


					// The caller's manner is stored in the link info, so this one method serves
					// every manner passed in.
					smallDM.mappinginfo.linkInfo.manner = setManner;

					managingDisplayList.Add(smallDM);

					smallDM = null;

					// A single call carries both entries, so switching off the secondary adapter
					// and the new mapping on the prime adapter are requested together.
					dm_Wizard.iGraphicsCaste.RequestDisplaysManagerMultipleAssign(managingDisplayList);

					managingDisplayList = null;
				}
				else
				{
                    // Single-adapter path: sGraphicsAdapter and tmpDispManInfo still refer to the
                    // first PRIRETIA-specific adapter, and its own L mapping is rewritten in
                    // place.
                    tmpDispManInfo.mapping.Control.L.firstController.Clear();
                    tmpDispManInfo.mapping.Control.L.secondController.Clear();

                    if (!dm_Wizard.swap2SelectedDeviceNeeded)
                    {
                        tmpDispManInfo.mapping.Control.L.firstController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                        tmpDispManInfo.mapping.Control.L.secondController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                    }
                    else
                    {
                        tmpDispManInfo.mapping.Control.L.firstController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                        tmpDispManInfo.mapping.Control.L.secondController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                    }

					tmpDispManInfo.mapping.Control.L.linkInfo.manner = setManner;
					// T is set from the edited L before Put, so the adapter passed to Put carries
					// the new mapping as its T state.
					tmpDispManInfo.mapping.Control.T = tmpDispManInfo.mapping.Control.L;

					// Put receives the whole adapter object, including the displaysManagerInfo
					// just edited.
					sGraphicsAdapter.iAdapter.Put(sGraphicsAdapter);
				}

				// An exception skips this step and leaves tmpDispManInfo pointing at whichever
				// adapter info was current.
				tmpDispManInfo = null;
				sGraphicsAdapter = null;
			}
			catch (Exception ex)
			{
				// Errors are reported here and not rethrown.
				Services.Exception(ex);
			}
		}//SetDualCloneHStretch

		/// <summary>
		/// Sets up an extended desktop over the two selected displays. In extend or clone mode it
		/// rewrites the mapping on the adapter at firstControllerDEMAdapterIndex and Puts it.
		/// Otherwise it looks for one related inactive adapter to turn on and sends a single
		/// multiple-assign request. Exceptions go to Services.Exception.
		/// </summary>
		public void SetExtend()
		{
            try
            {
                ArrayList tmpList = dm_Wizard.adapterList;
                SGraphicsAdapter sGraphicsAdapter = null;
                // The shared field starts out null here and is set again only on the paths below
                // that need it.
                tmpDispManInfo = null;

                if (MANNERISM.extend == currMode || MANNERISM.clone == currMode)
                {
                    sGraphicsAdapter = tmpList[dm_Wizard.firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                    tmpDispManInfo = sGraphicsAdapter.displaysManagerInfo;

                    // The mapping is written on the adapter found at
                    // firstControllerDEMAdapterIndex, looked up through the first
                    // PRIRETIA-specific adapter, not on that specific adapter itself.
                    SGraphicsAdapter sGraphicsAdapterPrimary = tmpList[tmpDispManInfo.firstControllerDEMAdapterIndex] as SGraphicsAdapter;
                    sGraphicsAdapterPrimary.displaysManagerInfo.mapping.Control.L.firstController.Clear();
                    sGraphicsAdapterPrimary.displaysManagerInfo.mapping.Control.L.secondController.Clear();
                    
                    // The swap flag decides which selection goes on the first controller, as in
                    // SetDualCloneHStretch.
                    if (!dm_Wizard.swap2SelectedDeviceNeeded)
                    {
                        sGraphicsAdapterPrimary.displaysManagerInfo.mapping.Control.L.firstController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                        sGraphicsAdapterPrimary.displaysManagerInfo.mapping.Control.L.secondController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                    }
                    else
                    {
                        sGraphicsAdapterPrimary.displaysManagerInfo.mapping.Control.L.firstController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                        sGraphicsAdapterPrimary.displaysManagerInfo.mapping.Control.L.secondController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                    }

                    // The manner is always extend here, whatever currMode held.
                    sGraphicsAdapterPrimary.displaysManagerInfo.mapping.Control.L.linkInfo.manner = MANNERISM.extend;
                    // T takes the edited L so that Put sends the new mapping.
                    sGraphicsAdapterPrimary.displaysManagerInfo.mapping.Control.T = sGraphicsAdapterPrimary.displaysManagerInfo.mapping.Control.L;

                    sGraphicsAdapterPrimary.iAdapter.Put(sGraphicsAdapterPrimary);
                    
                    sGraphicsAdapterPrimary = null;
                }
                else
                {
                    ArrayList cousinIndices = null;
                    // HuntCousins fills cousinIndices with adapter indices related to the first
                    // PRIRETIA-specific adapter; the loop runs only when it returns a positive
                    // value.
                    int ret = dm_Wizard.iGraphicsCaste.HuntCousins(dm_Wizard.firstPRIRETIASpecificAdapter, out cousinIndices);
                    if (0 < ret)
                    {
                        for (int i=0; i < cousinIndices.Count; i++)
                        {
                            // ArrayList stores the indices as objects, so each one is unboxed back
                            // to int.
                            int adapterIndex = (int)cousinIndices[i];
                            sGraphicsAdapter = tmpList[adapterIndex] as SGraphicsAdapter;
                            tmpDispManInfo = sGraphicsAdapter.displaysManagerInfo;

                            // Only the first cousin whose current (C) active state is off is
                            // handled. The break below ends the loop after it, so at most one
                            // request is sent per call.
                            if(!tmpDispManInfo.active.Control.C)
                            {
                                //turn it on
                                ArrayList managingDisplayList = new ArrayList();
                                DM_INFO   smallDM = null;

                                // The cousin's entry copies its T state, passes false as the last
                                // argument and then sets isActive true, which asks for that
                                // adapter to be switched on.
                                smallDM = new DM_INFO(adapterIndex, tmpDispManInfo.active.Control.T, tmpDispManInfo.primary.Control.T,
                                                                tmpDispManInfo.mode.Control.T, tmpDispManInfo.mapping.Control.T, 
                                                                                false);
                                smallDM.isActive = true;
                                managingDisplayList.Add(smallDM);
                                // sGraphicsAdapter and tmpDispManInfo switch to the first
                                // PRIRETIA-specific adapter to check whether its T mapping already
                                // has a display on the first controller.
                                sGraphicsAdapter = tmpList[dm_Wizard.firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                                tmpDispManInfo = sGraphicsAdapter.displaysManagerInfo;
                                // When the first adapter maps nothing on its first controller, the
                                // selected displays go into the cousin's own entry (index 0) and
                                // the list holds one entry. Otherwise a second entry for the first
                                // adapter carries the mapping, and the cousin is only switched on.
                                if (0 == tmpDispManInfo.mapping.Control.T.firstController.Count)
                                {
                                    ((DM_INFO)managingDisplayList[0]).mappinginfo.firstController.Clear();
                                    ((DM_INFO)managingDisplayList[0]).mappinginfo.secondController.Clear();

                                    if (!dm_Wizard.swap2SelectedDeviceNeeded)
                                    {
                                        ((DM_INFO)managingDisplayList[0]).mappinginfo.firstController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                                        ((DM_INFO)managingDisplayList[0]).mappinginfo.secondController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                                    }
                                    else
                                    {
                                        ((DM_INFO)managingDisplayList[0]).mappinginfo.firstController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                                        ((DM_INFO)managingDisplayList[0]).mappinginfo.secondController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                                    }

                                    ((DM_INFO)managingDisplayList[0]).mappinginfo.linkInfo.manner = MANNERISM.extend;
                                }
                                
                                else
                                {
                                    // This entry keeps the first adapter's current T values and
                                    // replaces only its controller lists and manner.
                                    smallDM = new DM_INFO(dm_Wizard.firstPRIRETIASpecificAdapter, tmpDispManInfo.active.Control.T, tmpDispManInfo.primary.Control.T,
                                                    tmpDispManInfo.mode.Control.T, tmpDispManInfo.mapping.Control.T, false);
                                    smallDM.mappinginfo.firstController.Clear();
                                    smallDM.mappinginfo.secondController.Clear();

                                    if (!dm_Wizard.swap2SelectedDeviceNeeded)
                                    {
                                        smallDM.mappinginfo.firstController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                                        smallDM.mappinginfo.secondController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                                    }
                                    else
                                    {
                                        smallDM.mappinginfo.firstController.Add(((dm_Wizard.DisplayConnected[secondSelectedDisplay]) as DISPLAYINFO).displayIndex);
                                        smallDM.mappinginfo.secondController.Add(((dm_Wizard.DisplayConnected[firstSelectedDisplay]) as DISPLAYINFO).displayIndex);
                                    }

                                    smallDM.mappinginfo.linkInfo.manner = MANNERISM.extend;

                                    managingDisplayList.Add(smallDM);

                                    smallDM = null;
                                }

                                sGraphicsAdapter = null;
                                tmpDispManInfo = null;
                                
                                // One call carries either just the cousin, or the cousin followed
                                // by the first adapter.
                                dm_Wizard.iGraphicsCaste.RequestDisplaysManagerMultipleAssign(managingDisplayList);

                                managingDisplayList = null;

                                break;
                            }

                            // Active cousins reach here and the loop moves on without sending
                            // anything; if every cousin is active, no request is made at all.
                            sGraphicsAdapter = null;
                            tmpDispManInfo = null;
                        }
                    }

                    cousinIndices = null;
                }

                
                tmpDispManInfo = null;
                sGraphicsAdapter = null;

            }
            catch (Exception ex)
            {
                Services.Exception(ex);
            }
                  
		} //SetExtend
        
		
		/// <summary>
		/// Sets the wizard buttons from one flag. Back is always present. Outside the
		/// PROPERTIES_EMBEDDED_CV launch, true adds Next and false leaves only Back. In that launch
		/// Finish replaces Next: enabled when the flag is true and disabled when it is false.
		/// </summary>
		private void SetAvailableButtons(bool bEnableNext)
		{
			WizardButton btns = WizardButton.Back;

            if (LAUNCHEDFROM.PROPERTIES_EMBEDDED_CV != dm_Wizard.LaunchedFrom)
            {
                if (bEnableNext)
                    btns = btns | WizardButton.Next;
            }
            else
            {
                if (bEnableNext)
                    btns = btns | WizardButton.Finish;
                else
                    btns = btns | WizardButton.DisabledFinish;
            }               

			// The combined flag value is passed to the wizard in one call.
			Wizard.SetWizardButtons(btns);
            // Apply is enabled exactly when the flag is false, so Apply and moving on are never
            // enabled at the same time.
            btnApply.Enabled = !bEnableNext;
		}//SetAvailableButtons
        
        /// <summary>
        /// Rebuilds cbCVModes for the CV device, chooses its selection and then calls BuildCVMode.
        /// Nothing happens unless iCVOn is 1. Built-in items come in standard/optimized pairs,
        /// which lets the recommended index move from a standard entry to its optimized partner by
        /// adding one. Exceptions go to Services.Exception and can leave the list partly built.
        /// </summary>
        public void RefreshCVModes()
        {
            try{
                if (1 == dm_Wizard.iCVOn)
                {
                    SDeviceCV sDeviceCV = dm_Wizard.populateUIArgs.sDeviceCV;
                    cbCVModes.Items.Clear();
                    // recommandCVModeIndex is a field. It starts at 0, the standard 480i entry,
                    // and bViewFullScreenVideo later adds one to it. Example: component with 720p
                    // enabled recommends 2, or 3, optimized 720p, when full screen is on; with
                    // nothing extra added it gives 1, optimized 480i.
                    recommandCVModeIndex = 0;
                   
                    // add HDTV standard and recommended modes based on display connect type
                    cbCVModes.Items.Add(standardModeText480i);
                    cbCVModes.Items.Add(optimizedModeText480i);                 

                    JapaneseFormats jpFormats;

			        // Each branch appends further pairs in a fixed order and points the
			        // recommended index at the standard entry of the first pair it adds.
			        switch(sDeviceCV.Connection_Type.DongleType)
			        {
                        case ConnectType.component:
                            // For component connections the enabled formats come from
                            // CustomSettings.T when UseCustomSettings is on, otherwise from
                            // DongleSettings.
                            if (sDeviceCV.UseCustomSettings.Control.T)
                            {
                                if (sDeviceCV.FormatSettings.CustomSettings.T.F_720p60)
                                {
                                    cbCVModes.Items.Add(standardModeText720p);
                                    cbCVModes.Items.Add(optimizedModeText720p);
                                    // The <= 0 guard lets only the first added pair move the
                                    // index, and always to 2. Example: with 1080i and 480p enabled
                                    // but not 720p, 1080i lands at 2 and 3, 480p at 4 and 5, and
                                    // the recommendation is 2.
                                    if (recommandCVModeIndex <= 0)
                                        recommandCVModeIndex += 2;
                                }

                                if (sDeviceCV.FormatSettings.CustomSettings.T.F_1080i30)
                                {
                                    cbCVModes.Items.Add(standardModeText1080i);
                                    cbCVModes.Items.Add(optimizedModeText1080i);
                                    if (recommandCVModeIndex <= 0)
                                        recommandCVModeIndex += 2;
                                }

                                if (sDeviceCV.FormatSettings.CustomSettings.T.F_480p60)
                                {
                                    cbCVModes.Items.Add(standardModeText480p);
                                    cbCVModes.Items.Add(optimizedModeText480p);
                                    if (recommandCVModeIndex <= 0)
                                        recommandCVModeIndex += 2;
                                }
                            }
                            else
                            {
                                if (sDeviceCV.FormatSettings.DongleSettings.F_720p60)
                                {
                                    cbCVModes.Items.Add(standardModeText720p);
                                    cbCVModes.Items.Add(optimizedModeText720p);
                                    if (recommandCVModeIndex <= 0)
                                        recommandCVModeIndex += 2;
                                }

                                if (sDeviceCV.FormatSettings.DongleSettings.F_1080i30)
                                {
                                    cbCVModes.Items.Add(standardModeText1080i);
                                    cbCVModes.Items.Add(optimizedModeText1080i);
                                    if (recommandCVModeIndex <= 0)
                                        recommandCVModeIndex += 2;
                                }

                                if (sDeviceCV.FormatSettings.DongleSettings.F_480p60)
                                {
                                    cbCVModes.Items.Add(standardModeText480p);
                                    cbCVModes.Items.Add(optimizedModeText480p);
                                    if (recommandCVModeIndex <= 0)
                                        recommandCVModeIndex += 2;
                                }

                            }                            
                            break;
                        // S-video reads CustomSettings.T whether or not UseCustomSettings is on.
                        case ConnectType.svideo:
                            if (sDeviceCV.FormatSettings.CustomSettings.T.F_720p60)
                            {
                                cbCVModes.Items.Add(standardModeText720p);
                                cbCVModes.Items.Add(optimizedModeText720p);
                                if (recommandCVModeIndex <= 0)
                                    recommandCVModeIndex += 2;
                            }

                            if (sDeviceCV.FormatSettings.CustomSettings.T.F_1080i30)
                            {
                                cbCVModes.Items.Add(standardModeText1080i);
                                cbCVModes.Items.Add(optimizedModeText1080i);
                                if (recommandCVModeIndex <= 0)
                                    recommandCVModeIndex += 2;
                            }

                            if (sDeviceCV.FormatSettings.CustomSettings.T.F_480p60)
                            {
                                cbCVModes.Items.Add(standardModeText480p);
                                cbCVModes.Items.Add(optimizedModeText480p);
                                if (recommandCVModeIndex <= 0)
                                    recommandCVModeIndex += 2;
                            }

                            break;
                        // Japanese connections use one JapaneseFormats value. Each case lists
                        // every pair up to that format, always with 480p first at indices 2 and 3.
                        case ConnectType.japanesev:

                            if (sDeviceCV.UseCustomSettings.Control.T)
                            {
                                jpFormats = sDeviceCV.JapaneseFormatSettings.CustomSettings.T;
                            }
                            else
                            {
                                jpFormats = sDeviceCV.JapaneseFormatSettings.DongleSettings;
                            }

                            // A value outside the three cases adds nothing and leaves the
                            // recommendation at 0.
                            switch (jpFormats)
                            {
                                case JapaneseFormats.f_480:
                                    cbCVModes.Items.Add(standardModeText480p);
                                    cbCVModes.Items.Add(optimizedModeText480p);
                                    recommandCVModeIndex = 2;
                                    break;
                                case JapaneseFormats.f_1080:
                                    cbCVModes.Items.Add(standardModeText480p);
                                    cbCVModes.Items.Add(optimizedModeText480p);
                                    cbCVModes.Items.Add(standardModeText1080i);
                                    cbCVModes.Items.Add(optimizedModeText1080i);
                                    // Index 4 is the standard 1080i entry in this case.
                                    recommandCVModeIndex = 4;
                                    break;
                                case JapaneseFormats.f_12801080:
                                    cbCVModes.Items.Add(standardModeText480p);
                                    cbCVModes.Items.Add(optimizedModeText480p);
                                    cbCVModes.Items.Add(standardModeText720p);
                                    cbCVModes.Items.Add(optimizedModeText720p);
                                    cbCVModes.Items.Add(standardModeText1080i);
                                    cbCVModes.Items.Add(optimizedModeText1080i);
                                    // With 720p listed before 1080i, index 4 is the standard 720p
                                    // entry here, not 1080i.
                                    recommandCVModeIndex = 4;
                                    break;
                            }

                            break;
                        // Custom connections read the Japanese custom setting directly, without
                        // checking UseCustomSettings.
                        case ConnectType.custom:

                            switch (sDeviceCV.JapaneseFormatSettings.CustomSettings.T)
                            {
                                case JapaneseFormats.f_480:
                                    cbCVModes.Items.Add(standardModeText480p);
                                    cbCVModes.Items.Add(optimizedModeText480p);
                                    recommandCVModeIndex = 2;
                                    break;
                                case JapaneseFormats.f_1080:
                                    cbCVModes.Items.Add(standardModeText480p);
                                    cbCVModes.Items.Add(optimizedModeText480p);
                                    cbCVModes.Items.Add(standardModeText1080i);
                                    cbCVModes.Items.Add(optimizedModeText1080i);
                                    recommandCVModeIndex = 4;
                                    break;
                                case JapaneseFormats.f_12801080:
                                    cbCVModes.Items.Add(standardModeText480p);
                                    cbCVModes.Items.Add(optimizedModeText480p);
                                    cbCVModes.Items.Add(standardModeText720p);
                                    cbCVModes.Items.Add(optimizedModeText720p);
                                    cbCVModes.Items.Add(standardModeText1080i);
                                    cbCVModes.Items.Add(optimizedModeText1080i);
                                    recommandCVModeIndex = 4;
                                    break;
                            }
                            break;
			        }

                    // set default recommended mode
                    if (bViewFullScreenVideo)
                        recommandCVModeIndex++;

                    // add customized modes
                    int i;
                    // Custom formats are appended after all built-in pairs, so they never shift
                    // the recommended index; each entry of CustomFormats.Control.T becomes one
                    // item through ModeToListString.
                    DisplayCustomizedMode customizedMode;
                    for (i = 0; i < sDeviceCV.CustomFormats.Control.T.Count; i++)
                    {
                        customizedMode = sDeviceCV.CustomFormats.Control.T.GetFormatAt(i);
                        cbCVModes.Items.Add(ModeToListString(customizedMode));
                    }

                    // -1 means no item matched the current mode, and the recommended index is then
                    // used.
                    int cbCVModeIndex = -1;
                    // The current mode is searched for only when bPagesOnSet is false and the CV
                    // device is attached.
                    if (!dm_Wizard.bPagesOnSet &&
                        dm_Wizard.populateUIArgs.sDeviceCV.DeviceInfo.DisplayState == DevicePropertyState.ATTACHED )
                    {
                        // The adapter is picked by the device's ActualAdapterIndex, and its
                        // current (C) mode is the one matched.
                        SGraphicsAdapter sGraphicsAdapter = dm_Wizard.adapterList[dm_Wizard.populateUIArgs.sDeviceCV.DeviceInfo.ActualAdapterIndex] as SGraphicsAdapter;
                        MODEINFO targetMode = sGraphicsAdapter.displaysManagerInfo.mode.Control.C;
                        for (int j=0; j<cbCVModes.Items.Count; j++)
                        {
                            string szTime = cbCVModes.Items[j].ToString();
                            // Matching looks only at the text from the first "(" on. Every item
                            // text must contain "(", because IndexOf would return -1 and
                            // Substring(-1) throws, which ends in the catch before any selection
                            // is made.
                            szTime = szTime.Substring(szTime.IndexOf("("));

                            // Each of xRes, yRes and refreshRate only has to occur somewhere in
                            // that text as a substring, in any order, and the first item that
                            // passes is taken.
                            if ((0 <= szTime.IndexOf(targetMode.xRes.ToString())) &&
                                (0 <= szTime.IndexOf(targetMode.yRes.ToString())) &&
                                (0 <= szTime.IndexOf(targetMode.refreshRate.ToString())))
                            {
                                cbCVModeIndex = j;
                                break;
                            }
                        }
                    }

                    // A matched current mode takes priority over the recommendation.
                    if(cbCVModeIndex < 0)
                        cbCVModes.SelectedIndex = recommandCVModeIndex;
                    else
                        cbCVModes.SelectedIndex = cbCVModeIndex;

                    
                    
                    // BuildCVMode runs after SelectedIndex is set, so it sees the item just
                    // chosen.
                    BuildCVMode();

                    // UI should only be enabled if this is a CCC :: PropertiesWizard embedding
                    btnAdd.Enabled = (sDeviceCV.DeviceInfo.DisplayState == DevicePropertyState.ATTACHED);
                    // Each later check runs only while the earlier ones passed. Add ends up
                    // enabled only when the device is attached, center timing is supported,
                    // AddModeAvailable is true and the custom format count differs from
                    // MAX_ALLOWED_CUSTOMIZED_MODES.
                    if (btnAdd.Enabled)
					{
						btnAdd.Enabled = sDeviceCV.CenterTimingSupport.Control.T;
					}

                    if (btnAdd.Enabled)
					{
						btnAdd.Enabled = sDeviceCV.CustomFormats.AddModeAvailable;
					}

                    if (btnAdd.Enabled)
					{
						btnAdd.Enabled = (sDeviceCV.CustomFormats.MAX_ALLOWED_CUSTOMIZED_MODES != dm_Wizard.populateUIArgs.sDeviceCV.CustomFormats.Control.T.Count);
					}
                }
            }
            catch (Exception ex)
            {
                Services.Exception(ex);
            }
        }
    }
}
