/*
 * Five-page wizard for calibrating a height sensor. The Next and Back buttons swap the Welcome,
 * Reference, Table, Sensor and Finally pages in and out of the form, and myPageIndex tracks the
 * current page from 0 to 4. The Table and Sensor pages share one HeightSensorSettings object,
 * which callers read through HeightSensor once DialogResIsOK is true. Separately, two status
 * handlers chain a measuring run: a 1001 status from the Location object starts a Z depth
 * measurement, that measurement's 1001 result records the sensor height and moves up, and the next
 * Location 1001 stores the height in the document settings and closes the dialog.
 */
namespace De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using De.Selmerex.CncGraF.Events;

    public class DlgHeightSensorCalibrate : Form
    {
        private De.Selmerex.CncGraF.Settings.HeightSensorSettings myHeightSensorSettings = new De.Selmerex.CncGraF.Settings.HeightSensorSettings();
        private System.ComponentModel.Container components;
        private WelcomePage myWelcomePage;
        private ReferencePage myReferencePage;
        private TablePage myTablePage;
        private SensorPage mySensorPage;
        private FinallyPage myFinallyPage;
        /// <summary>
        /// 0 is Welcome, 1 Reference, 2 Table, 3 Sensor and 4 Finally; the value must match the
        /// page currently held in Controls.
        /// </summary>
        private int myPageIndex;
        private CncGraFApp myParent;
        private De.Selmerex.CncGraF.SMC4D.Positions.Location myLocation;


        private De.Selmerex.SMC4D.Move.AxisMove myAxisMove;

        /// <summary>
        /// Stays false until the Z depth measurement has reported. It decides whether the next
        /// Location status 1001 starts a measurement or finishes the calibration.
        /// </summary>
        private bool myMoveUpAfterScan;

        private Panel panelNav;
        private LabelWithDivider labelWithDividerNav;
        private Button buttonBack;
        private Button buttonNext;
        private Button buttonCancel;
        /// <summary>
        /// Absolute Z captured after the measurement and before the move up; the zero point's Z is
        /// subtracted from it later.
        /// </summary>
        private float myHeightSensorZ;
        private bool myDialogResIsOK;

        public DlgHeightSensorCalibrate(CncGraFApp aParent)
        {
            this.myParent = aParent;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.InitPages();
            this.InitObjects();
        }
        /// <summary>
        /// Exposed so the pages, which are given this form, can reach the navigation buttons.
        /// </summary>
        public Button Next { get { return this.buttonNext; } }
        public Button Back { get { return this.buttonBack; } }

        /// <summary>
        /// Every page is created once and kept, so moving Back shows the same instances with their
        /// entries. Only the welcome page is added now, after panelNav, which makes it the last
        /// control in Controls.
        /// </summary>
        private void InitPages()
        {
            this.myWelcomePage = new WelcomePage(this.myParent, this);
            this.myWelcomePage.Dock = DockStyle.Fill;
            this.myWelcomePage.SetButtons();

            this.myReferencePage = new ReferencePage(this.myParent, this);
            this.myReferencePage.Dock = DockStyle.Fill;

            this.myTablePage = new TablePage(this.myParent, this, this.myHeightSensorSettings);
            this.myTablePage.Dock = DockStyle.Fill;

            this.mySensorPage = new SensorPage(this.myParent, this, this.myHeightSensorSettings);
            this.mySensorPage.Dock = DockStyle.Fill;

            this.myFinallyPage = new FinallyPage(this.myParent, this);
            this.myFinallyPage.Dock = DockStyle.Fill;

            this.Controls.Add(this.myWelcomePage);
        }

        private void InitObjects()
        {
            this.myLocation = new De.Selmerex.CncGraF.SMC4D.Positions.Location(this.myParent, false, false);
            this.myLocation.OnStatusEventHandler += new CncGraF.SMC4D.Positions.Location.StatusEventHandler(OnStatusEventHandler);

            this.myAxisMove = new De.Selmerex.SMC4D.Move.AxisMove(this.myParent.Document.Connector);
            this.myAxisMove.OnSMCStatusEventHandler += new De.Selmerex.SMC4D.Move.AxisMove.SMCStatusEventHandler(OnSMCStatusEventHandler);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgHeightSensorCalibrate));
            this.panelNav = new System.Windows.Forms.Panel();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.labelWithDividerNav = new System.Windows.Forms.LabelWithDivider();
            this.panelNav.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelNav
            // 
            this.panelNav.AccessibleDescription = null;
            this.panelNav.AccessibleName = null;
            resources.ApplyResources(this.panelNav, "panelNav");
            this.panelNav.BackgroundImage = null;
            this.panelNav.Controls.Add(this.buttonNext);
            this.panelNav.Controls.Add(this.buttonCancel);
            this.panelNav.Controls.Add(this.buttonBack);
            this.panelNav.Controls.Add(this.labelWithDividerNav);
            this.panelNav.Font = null;
            this.panelNav.Name = "panelNav";
            // 
            // buttonNext
            // 
            this.buttonNext.AccessibleDescription = null;
            this.buttonNext.AccessibleName = null;
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.BackgroundImage = null;
            this.buttonNext.Font = null;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.AccessibleDescription = null;
            this.buttonBack.AccessibleName = null;
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.BackgroundImage = null;
            this.buttonBack.Font = null;
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // labelWithDividerNav
            // 
            this.labelWithDividerNav.AccessibleDescription = null;
            this.labelWithDividerNav.AccessibleName = null;
            resources.ApplyResources(this.labelWithDividerNav, "labelWithDividerNav");
            this.labelWithDividerNav.Font = null;
            this.labelWithDividerNav.Name = "labelWithDividerNav";
            // 
            // DlgHeightSensorCalibrate
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.panelNav);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgHeightSensorCalibrate";
            this.ShowInTaskbar = false;
            this.panelNav.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void OnStatusEventHandler(object source, StatusEventArgs e)
        {
            if (e.Status == 1001)
            {
                // First pass: start the Z depth measurement, whose completion arrives in
                // OnSMCStatusEventHandler.
                if (!myMoveUpAfterScan)
                {
                    if (myParent.Document.Settings.Measure.FreePuffPermanently)
                        myAxisMove.ResetSwitches = false;
                    myAxisMove.RunMeasureToolZDepth();
                }
                else
                {
                    // Stores the height relative to the current zero point, e.g. a captured Z of
                    // 12.5 with a zero Z of 2.0 stores 10.5. The value goes to the document
                    // settings, not to myHeightSensorSettings.
                    myParent.Document.Settings.HeightSensor.HeightZ = (float)(myHeightSensorZ - this.myParent.Document.CncEditor.Edit.Positions.GetZero().Z);
                    myParent.Document.Settings.HeightSensor.Calibrated = true;
                    myParent.ShowOK("cncGraF_81", 81, MessageBoxIcon.Asterisk);
                    this.Close();
                }
            }
        }

        private void OnSMCStatusEventHandler(object source, De.Selmerex.SMC4D.Basics.SMCStatusEventArgs e)
        {
            if (e.Status == 1001)
            {
                // Shifts the coordinate Z by the negated measured position, then reads it back as
                // absolute Z. The flag must be set before the move up, so the Location status that
                // follows takes the finishing branch.
                myParent.Document.CoordinateAdmin.AddCoordinateZ(-1 * myAxisMove.GlobPosition.Z);
                this.myHeightSensorZ = (float)myParent.Document.CoordinateAdmin.GetAbsolutZ();

                myMoveUpAfterScan = true;
                myLocation.MoveUpAfterToolLength(false);
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            switch (this.myPageIndex)
            {
                // Welcome
                case 0:
                    this.myPageIndex++;

                    // Removes the last control, which is the current page because panelNav was
                    // added first and each page is added after it. This relies on no other control
                    // being added later.
                    this.Controls.RemoveAt(this.Controls.Count - 1);
                    this.myReferencePage.SetButtons();
                    this.Controls.Add(this.myReferencePage);
                    break;
                // Reference
                case 1:
                    this.myPageIndex++;

                    this.Controls.RemoveAt(this.Controls.Count - 1);
                    this.myTablePage.SetButtons();
                    this.Controls.Add(this.myTablePage);
                    break;
                // Table
                case 2:
                    this.myPageIndex++;

                    this.Controls.RemoveAt(this.Controls.Count - 1);
                    this.mySensorPage.SetButtons();
                    this.Controls.Add(this.mySensorPage);
                    break;
                // Sensor
                case 3:
                    this.myPageIndex++;

                    this.Controls.RemoveAt(this.Controls.Count - 1);
                    this.myFinallyPage.SetButtonText();
                    this.myFinallyPage.SetResults();
                    this.Controls.Add(this.myFinallyPage);

                    break;
                // Finally
                default:
                    this.myHeightSensorSettings.Calibrated = true;
                    this.myDialogResIsOK = true;
                    this.Close();
                    break;
            }
        }

        public De.Selmerex.CncGraF.Settings.HeightSensorSettings HeightSensor
        {
            get { return myHeightSensorSettings; }
        }

        public bool DialogResIsOK
        {
            get { return myDialogResIsOK; }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Mirrors buttonNext but adds the earlier page before calling its SetButtons. Back on
            // the Welcome page does nothing.
            switch (this.myPageIndex)
            {
                // Welcome
                case 0:
                    break;
                // Reference
                case 1:
                    this.myPageIndex--;

                    this.Controls.RemoveAt(this.Controls.Count - 1);
                    this.Controls.Add(this.myWelcomePage);
                    this.myWelcomePage.SetButtons();
                    break;
                // Table
                case 2:
                    this.myPageIndex--;

                    this.Controls.RemoveAt(this.Controls.Count - 1);
                    this.Controls.Add(this.myReferencePage);
                    this.myReferencePage.SetButtons();
                    break;
                // Sensor
                case 3:
                    this.myPageIndex--;

                    this.Controls.RemoveAt(this.Controls.Count - 1);
                    this.Controls.Add(this.myTablePage);
                    this.myTablePage.SetButtons();
                    break;
                // Finally
                case 4:
                    this.myPageIndex--;

                    this.Controls.RemoveAt(this.Controls.Count - 1);
                    // The Finally page's SetLastButtonText runs in place of the Sensor page's
                    // SetButtons before the Sensor page is shown again.
                    this.myFinallyPage.SetLastButtonText();
                    this.Controls.Add(this.mySensorPage);

                    break;
                default:
                    break;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting myDialogResIsOK, so DialogResIsOK stays false.
            this.Close();
        }
    }
}
