/*
 * Sets up one wizard page: it declares the page's labels, picture boxes and image lists, a set of
 * flags for pending apply work, one default video mode per display type, and the texts that
 * describe TV output modes. The constructor runs the designer setup first, because every later
 * step reads label positions or label texts that it creates. It then builds two rows of preview
 * picture boxes and fills the default modes. It composes the mode texts, may copy the wizard's
 * current mode into its selection, and reads a stored setting into noRevertApply.
 */
namespace PRIRETIA.ACE.Wizard
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    using PRIRETIA.ACE.LOG.Foundation;
    using PRIRETIA.ACE.Wizard.Foundation;
    using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
    using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;


    /// <summary>
    /// the wizard page 4
    /// </summary>
    /// 
    public partial class FourthPage : InteriorWizardPage
    {
        #region values
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbDisplay1;
        private System.Windows.Forms.Label lbColorDepth1;
        private System.Windows.Forms.Label lbDisplay2;
        private System.Windows.Forms.Label lbColorDepth2;
        private System.Windows.Forms.PictureBox pbContent1;
        private System.Windows.Forms.PictureBox pbContent2; 
        private System.Windows.Forms.Label lblstrPage4TitleExtend;
        private System.Windows.Forms.Label lblstrPage4TitleClone;
        private System.Windows.Forms.Label lblstrPage4TitleSingle;
        private System.Windows.Forms.Label lblstrPage4TitleLargeDesktop;
        private System.Windows.Forms.Label lblstrPage4SubTitle;
        private System.Windows.Forms.Label lblstrPage4Label1;
        private System.Windows.Forms.Label lblstrDisplay;
        private System.Windows.Forms.Label lblstrColorDepth;
        private System.Windows.Forms.Label lblstrRightmost;
        private System.Windows.Forms.Label lblstrClone;
        private System.Windows.Forms.Label lblstrMain;
        private System.Windows.Forms.Label lblstrHigh;
        private System.Windows.Forms.Label lblstrLow;
        private System.Windows.Forms.Label lbResolution1;
        private System.Windows.Forms.Label lbResolution2;
        private System.Windows.Forms.Label lblstrResolution;
        private System.Windows.Forms.Label lblstrMedium;
        private System.Windows.Forms.ImageList ilDevice;
        private System.Windows.Forms.ImageList ilController;
        private System.Windows.Forms.ImageList ilStretchMode;
        private System.Windows.Forms.Label lblstrPage4HZ;
        
        private System.Windows.Forms.Label label1Video;
        private System.Windows.Forms.Label lblstrPage4TitleExtendVideo;
        private System.Windows.Forms.Label lblstrPage4TitleCloneVideo;
        private System.Windows.Forms.Label lblstrPage4TitleLargeDesktopVideo;
        private System.Windows.Forms.Label lblstrPage4TitleSingleVideo;
        private System.Windows.Forms.Label lblstrDefaultCRT;
        private System.Windows.Forms.Label lblstrDefaultCV;
        private System.Windows.Forms.Label lblstrDefaultDFP;
        private System.Windows.Forms.Label lblstrDefaultLCD;
        private System.Windows.Forms.Label lblstrDefaultTV;
        private System.Windows.Forms.Label lblstr720Custom;
        private System.Windows.Forms.Label lblstr1080Custom;
        private System.Windows.Forms.Label lblstr480iStandard;
        private System.Windows.Forms.Label lblstr480iOptimized;
        private System.Windows.Forms.Label lblstr480pStandard;
        private System.Windows.Forms.Label lblstr480pOptimized;
        private System.Windows.Forms.Label lblstr540pStandard;
        private System.Windows.Forms.Label lblstr720pStandard;
        private System.Windows.Forms.Label lblstr720pOptimized;
        private System.Windows.Forms.Label lblstr1080iStandard;
        private System.Windows.Forms.Label lblstr1080iOptimized;
        /// <summary>
        /// Each array holds five picture boxes that are created in the constructor, not by the
        /// designer; until then every slot is null.
        /// </summary>
        private System.Windows.Forms.PictureBox[] pbDisplay1 = new PictureBox[5];
        private System.Windows.Forms.PictureBox[] pbDisplay2 = new PictureBox[5];
        private System.Windows.Forms.Label lblstr540pOptimized;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ComboBox cbCVModes;
        private Button btnApply;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The owning wizard, passed into the constructor; the page reads its launch source, first
        /// page name and current mode, and may write its selected mode.
        /// </summary>
        private DM_Wizard dm_Wizard;
        private DisplaysManagerInfo tmpDispManInfo;
        /// <summary>
        /// Taken from lbDisplay1 after the designer setup, so they hold that label's laid-out
        /// position rather than zero.
        /// </summary>
        private int baseLeft, baseTop;
        private const int cloneTCM = 4;
        private const int extendOTM = 2;
        private const int cloneOTM = 1;

        /// <summary>
        /// Only the mapping flag starts true, so a newly built page reports bApplyRequired as true
        /// until that flag is cleared.
        /// </summary>
        private bool bMappingApplyRequired = true;
        private bool bModeApplyRequired = false;
        private bool bOTMApplyRequired = false;
        private bool bTVVideoModeApplyRequired = false;
        public bool bApplyRequired
        {
            // True as soon as any one of the four pending flags is set; it is false only when all
            // four are false.
            get { return (bMappingApplyRequired || bModeApplyRequired || bOTMApplyRequired || bTVVideoModeApplyRequired); }
        }
        private bool bViewFullScreenVideo = false;

        /// <summary>
        /// Both start at -1, a value that no zero-based index can equal.
        /// </summary>
        private int firstSelectedDisplay = -1;
        private int secondSelectedDisplay = -1;
        private bool bArrangeUI = false;
        private MANNERISM currMode;

        private string standardModeText480i;
        private string optimizedModeText480i;
        private string standardModeText480p;
        private string optimizedModeText480p;
        private string standardModeText540p;
        private string optimizedModeText540p;
        private string standardModeText720p;
        private string optimizedModeText720p;
        private string standardModeText1080i;
        private string optimizedModeText1080i;

        /// <summary>
        /// One slot per display type, indexed by casting a DISPLAYTYPE value to int; any slot the
        /// constructor does not fill stays null.
        /// </summary>
        private MODEINFO[] videoModes = new MODEINFO[(int)DISPLAYTYPE.NUM_DISPLAY_TYPE];
        private int recommandCVModeIndex = 0;

        private bool noRevertApply;
        #endregion values

        #region constructor
        public FourthPage(DM_Wizard dm_Wizard)
        {
            // Any exception goes to Services.Exception and is not rethrown, so the page is still
            // created, but the steps after the failing one do not run; for example, a failure
            // inside the picture box loop leaves every videoModes slot null.
            try
            {
                // This must come first, because the next lines read lbDisplay1's position and the
                // texts of several designer labels.
                InitializeComponent();

                this.dm_Wizard = dm_Wizard;

                this.baseLeft = this.lbDisplay1.Left;
                this.baseTop = this.lbDisplay1.Top;

                // Each pass adds one box to each row. All boxes of the first row share the point
                // (80, 136) and all of the second row share (250, 136). With a width of 150 this
                // leaves a 20 pixel gap between the rows. The boxes are disabled and skipped by
                // tab navigation, so they only show images, which they stretch to 150 by 123.
                for (int i = 0; i < 5; i++)
                {
                    pbDisplay1[i] = new PictureBox();
                    pbDisplay1[i].Enabled = false;
                    pbDisplay1[i].Location = new Point(80, 136);
                    pbDisplay1[i].Name = "pbDisplay1" + i.ToString();
                    pbDisplay1[i].Size = new System.Drawing.Size(150, 123);
                    pbDisplay1[i].TabStop = false;
                    pbDisplay1[i].SizeMode = PictureBoxSizeMode.StretchImage;
                    this.Controls.Add(pbDisplay1[i]);

                    pbDisplay2[i] = new PictureBox();
                    pbDisplay2[i].Enabled = false;
                    pbDisplay2[i].Location = new Point(250, 136);
                    pbDisplay2[i].Name = "pbDisplay2" + i.ToString();
                    pbDisplay2[i].Size = new System.Drawing.Size(150, 123);
                    pbDisplay2[i].TabStop = false;
                    pbDisplay2[i].SizeMode = PictureBoxSizeMode.StretchImage;
                    this.Controls.Add(pbDisplay2[i]);
                }

                // The defaults are 1280 x 1024 at 60 for CRT and DFP, and 720 x 480 at 60 for CV
                // and TV.
                videoModes[(int)DISPLAYTYPE.CRT] = new MODEINFO();
                videoModes[(int)DISPLAYTYPE.CRT].xRes = 1280;
                videoModes[(int)DISPLAYTYPE.CRT].yRes = 1024;
                videoModes[(int)DISPLAYTYPE.CRT].refreshRate = 60;
                
                videoModes[(int)DISPLAYTYPE.CV] = new MODEINFO();
                videoModes[(int)DISPLAYTYPE.CV].xRes = 720;
                videoModes[(int)DISPLAYTYPE.CV].yRes = 480;
                videoModes[(int)DISPLAYTYPE.CV].refreshRate = 60;
                
                videoModes[(int)DISPLAYTYPE.DFP] = new MODEINFO();
                videoModes[(int)DISPLAYTYPE.DFP].xRes = 1280;
                videoModes[(int)DISPLAYTYPE.DFP].yRes = 1024;
                videoModes[(int)DISPLAYTYPE.DFP].refreshRate = 60;
                
                videoModes[(int)DISPLAYTYPE.LCD] = new MODEINFO();
                videoModes[(int)DISPLAYTYPE.LCD].xRes = 0;//to make driver decide
                videoModes[(int)DISPLAYTYPE.LCD].yRes = 0;
                videoModes[(int)DISPLAYTYPE.LCD].refreshRate = 0;

                videoModes[(int)DISPLAYTYPE.TV] = new MODEINFO();
                videoModes[(int)DISPLAYTYPE.TV].xRes = 720;
                videoModes[(int)DISPLAYTYPE.TV].yRes = 480;
                videoModes[(int)DISPLAYTYPE.TV].refreshRate = 60;

                // Each text joins a localized label text with a fixed resolution and rate and the
                // localized unit from lblstrPage4HZ. For example, label "Standard" and unit "Hz"
                // give "Standard ( 720 x 480 @ 30Hz )". No space is added between the rate and the
                // unit. Interlaced modes use 30 and progressive modes use 60.
                standardModeText480i = this.lblstr480iStandard.Text + " ( 720 x 480 @ 30" + this.lblstrPage4HZ.Text + " )";
                optimizedModeText480i = this.lblstr480iOptimized.Text + " ( 640 x 432 @ 30" + this.lblstrPage4HZ.Text + " )";
                standardModeText480p = this.lblstr480pStandard.Text + " ( 720 x 480 @ 60" + this.lblstrPage4HZ.Text + " )";
                optimizedModeText480p = this.lblstr480pOptimized.Text + " ( 640 x 432 @ 60" + this.lblstrPage4HZ.Text + " )";
                // The 540p label texts carry their own resolution suffix.
                standardModeText540p = this.lblstr540pStandard.Text;
                optimizedModeText540p = this.lblstr540pOptimized.Text;
                // The optimized 720p size of 1152 x 648 keeps the 16:9 shape of 1280 x 720 at 90
                // percent per side, and 1776 x 1000 does the same for 1080i at a smaller scale.
                standardModeText720p = this.lblstr720pStandard.Text + " ( 1280 x 720 @ 60" + this.lblstrPage4HZ.Text + " )";
                optimizedModeText720p = this.lblstr720pOptimized.Text + " ( 1152 x 648 @ 60" + this.lblstrPage4HZ.Text + " )";
                standardModeText1080i = this.lblstr1080iStandard.Text + " ( 1920 x 1080 @ 30" + this.lblstrPage4HZ.Text + " )";
                optimizedModeText1080i = this.lblstr1080iOptimized.Text + " ( 1776 x 1000 @ 30" + this.lblstrPage4HZ.Text + " )";

                // This copies the wizard's current mode into its selection only when the wizard
                // was launched from MMVideo and this page, matched by Name, is the first page
                // loaded.
                if ((DM_Wizard.WizardLaunchFrom.MMVideo == dm_Wizard.LaunchedFrom) && (dm_Wizard.FirstLoadPage == this.Name))
                    dm_Wizard.DisplayModeSelected = dm_Wizard.currMode;

                // The flag is reset before the lookup, so a missing or non-true setting leaves it
                // false.
                noRevertApply = false;
                string setting = Services.ReadSettingFromSystem(new string[] { Wizard_Name }, OldWizardNoRevertApply_Name);
                // The null check runs before Services.TRUE, so an absent setting never reaches the
                // conversion and does not change the flag.
                if ((null != setting) && (Services.TRUE(setting)))
                    noRevertApply = true;
            }
            catch(Exception e)
            {
                // The exception ends the constructor here without rethrowing, so fields set after
                // the failure point keep their declared defaults, such as noRevertApply staying
                // false.
                Services.Exception(e);
            }
        }
        #endregion constructor
    }
}
