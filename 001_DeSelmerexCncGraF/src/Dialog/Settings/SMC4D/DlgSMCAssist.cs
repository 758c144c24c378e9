/*
 * Runs a multi-page wizard dialog that collects settings for a three-axis (X, Y, Z) machine
 * controller into one CustomerControlSettings object. That object is the state all handlers share:
 * each page's BeforeDisplay handler loads controls from it, and its BeforeMoveNext handler parses
 * the controls back into it. A timer is started when the connection page is shown. It polls the
 * selected page by name to enable Next only when the required fields are filled, and it refreshes
 * derived read-outs. Several embedded MoveControl instances are re-initialised with the wizard's
 * own Connector whenever a direction or motor-current option changes. A lazily created
 * ReferenceTour runs single-axis reference moves, and a running move is aborted when the user
 * leaves that page, presses a key or closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using De.Selmerex.SMC4D.Dialogs;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.CncGraF.Settings.SMC4D;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D
{
    // The namespace Dialog.File (Creator.File) would hide System.IO.File here.
    using File = System.IO.File;
    /// <summary>
    /// Summary description for DlgSMCAssist.
    /// </summary>
    public class DlgSMCAssist : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning application; gives access to the document's connector, coordinate admin, help and
        /// message boxes, and the free SN list passed to the Connector.
        /// </summary>
        private CncGraFApp myParent = null;
        /// <summary>
        /// Created the first time the reference-direction page is displayed and then reused for the
        /// rest of the dialog's life; stays null until then, which is why the timer, page handlers,
        /// key handler and close handler all check for null first.
        /// </summary>
        private De.Selmerex.CncGraF.Creator.Move.ReferenceTour myReferenceTour = null;
        /// <summary>
        /// Connector built in the constructor from the document connector and this wizard's
        /// SMCSettings; every MoveControl and the ReferenceTour receive this instance instead of
        /// the document connector.
        /// </summary>
        private De.Selmerex.SMC4D.Basics.Connector myConnector = null;

        /// <summary>
        /// Result of the wizard, created with the form and filled in page by page; exposed to the
        /// caller through the CustomerControlSettings property.
        /// </summary>
        private De.Selmerex.CncGraF.Settings.SMC4D.CustomerControlSettings myCustomerControlSettings = new De.Selmerex.CncGraF.Settings.SMC4D.CustomerControlSettings();

        private System.ComponentModel.IContainer components;
        private Divelements.WizardFramework.Wizard wizard;
        private Divelements.WizardFramework.IntroductionPage introductionPageWelcome;
        private Divelements.WizardFramework.WizardPage wizardPageAxislength;
        private Divelements.WizardFramework.FinishPage finishPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelAxisLengthZMM;
        private System.Windows.Forms.Label labelAxisLengthYMM;
        private System.Windows.Forms.Label labelAxisLengthXMM;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthZ;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthX;
        private System.Windows.Forms.Label labelAxisLengthZ;
        private System.Windows.Forms.Label labelAxisLengthY;
        private System.Windows.Forms.Label labelAxisLengthX;
        private Divelements.WizardFramework.WizardPage wizardPageAxisResolution;
        private Divelements.WizardFramework.InformationBox informationBox2;
        private System.Windows.Forms.Label labelX;
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnX;
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnZ;
        private System.Windows.Forms.Label labelWayTurn;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelZ;
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionX;
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionZ;
        private System.Windows.Forms.Label labelStepsTurn;
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnX;
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnZ;
        private System.Windows.Forms.Label labelWayTurnMMU;
        private System.Windows.Forms.Label labelResolutionMMStep;
        private Divelements.WizardFramework.WizardPage wizardPageFreeReferenceSwitches;
        private Divelements.WizardFramework.WizardPage wizardPageSMCOn;
        private System.Windows.Forms.Label labelSMCOnText;
        private System.Windows.Forms.Panel panelSMCOff;
        private System.Windows.Forms.Panel panelSMCOn;
        private Divelements.WizardFramework.WizardPage wizardPageReferenzInputs;
        private System.Windows.Forms.ComboBox comboBoxPinNumberZ;
        private System.Windows.Forms.Label labelNumberZ;
        private System.Windows.Forms.ComboBox comboBoxPinNumberY;
        private System.Windows.Forms.Label labelNumberY;
        private System.Windows.Forms.ComboBox comboBoxPinNumberX;
        private System.Windows.Forms.Label labelNumberX;
        private Divelements.WizardFramework.InformationBox informationBox1;
        private Divelements.WizardFramework.WizardPage wizardPageReferenceDirection;
        private Divelements.WizardFramework.WizardPage wizardPageMovingDirection;
        /// <summary>
        /// Polling timer whose Tick handler drives the Next-button state and the computed read-outs
        /// of whichever page is selected.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label labelAxislength;
        private System.Windows.Forms.CheckBox checkBoxZReferenceDriveDirectionInvert;
        private System.Windows.Forms.CheckBox checkBoxYReferenceDriveDirectionInvert;
        private System.Windows.Forms.CheckBox checkBoxXReferenceDriveDirectionInvert;
        private System.Windows.Forms.CheckBox checkBoxZDriveDirectionInvert;
        private System.Windows.Forms.CheckBox checkBoxYDriveDirectionInvert;
        private System.Windows.Forms.CheckBox checkBoxXDriveDirectionInvert;
        private System.Windows.Forms.LabelWithDivider labelWithDivider1;
        private System.Windows.Forms.LabelWithDivider labelWithDividerSyntaxEditor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LabelWithDivider labelWithDivider2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LabelWithDivider labelWithDivider3;
        private System.Windows.Forms.LabelWithDivider labelWithDivider4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.LabelWithDivider labelWithDivider5;
        private System.Windows.Forms.LabelWithDivider labelWithDivider6;
        private System.Windows.Forms.Panel panelRefDirectionInvert;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button buttonRefAbort;
        private System.Windows.Forms.Button buttonRefStartX;
        private Divelements.WizardFramework.InformationBox informationBox3;
        private System.Windows.Forms.LabelWithDivider labelWithDivider8;
        private System.Windows.Forms.LabelWithDivider labelWithDivider7;
        private Divelements.WizardFramework.InformationBox informationBox4;
        private Divelements.WizardFramework.WizardPage wizardPageSpeeds;
        private Divelements.WizardFramework.InformationBox informationBox6;
        private System.Windows.Forms.Panel panel9;
        private FloatingUpDown.FloatingUpDown floatingUpDownMaxSpeedXY;
        private System.Windows.Forms.Label labelMaxMM2;
        private FloatingUpDown.FloatingUpDown floatingUpDownMaxSpeedZ;
        private System.Windows.Forms.Label labelMaxMM1;
        private System.Windows.Forms.Label labelMaxXY;
        private System.Windows.Forms.Label labelMaxZ;
        private System.Windows.Forms.LabelWithDivider labelWithDivider11;
        private System.Windows.Forms.LabelWithDivider labelWithDivider9;
        private System.Windows.Forms.RadioButton radioButtonMaxSpeed;
        private De.Selmerex.CncGraF.Dialog.Move.MoveControl moveControlForAxis;
        private De.Selmerex.CncGraF.Dialog.Move.MoveControl moveControlSpeed;
        private De.Selmerex.CncGraF.Dialog.Move.MoveControl moveControlRefDirection;
        private De.Selmerex.SMC4D.Dialogs.InputControl inputControl;
        private Divelements.WizardFramework.WizardPage wizardPageMachineSettingsFile;
        private System.Windows.Forms.Label labelMachName;
        private System.Windows.Forms.TextBox textBoxMachName;
        private Divelements.WizardFramework.InformationBox informationBox5;
        private System.Windows.Forms.LabelWithDivider labelWithDivider10;
        private Divelements.WizardFramework.InformationBox informationBox7;
        private System.Windows.Forms.Button buttonRefStartZ;
        private System.Windows.Forms.Button buttonRefStartY;
        private Divelements.WizardFramework.WizardPage wizardPageAcceleration;
        private Divelements.WizardFramework.InformationBox informationBox8;
        private System.Windows.Forms.GroupBox groupBoxSpeedUp;
        private System.Windows.Forms.Label labelRampNumber;
        private System.Windows.Forms.Label labelHigh;
        private System.Windows.Forms.Label labeLLow;
        private System.Windows.Forms.Label labelJobAcceleration;
        /// <summary>
        /// Slider with Maximum 12 whose position is the reverse of the stored job acceleration; see
        /// the JobAcceleration property.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarJobAcceleration;
        private System.Windows.Forms.GroupBox groupBoxStartStopSpeed;
        private System.Windows.Forms.Label labelStartStopSpeedYMMSec;
        private System.Windows.Forms.TextBox textBoxStartStopY;
        private System.Windows.Forms.Label labelStartStopSpeedY;
        private FloatingUpDown.FloatingUpDown floatingUpDownStartStopSpeed;
        private System.Windows.Forms.Label labelStartStopSpeedZMMSec;
        private System.Windows.Forms.TextBox textBoxStartStopZ;
        private System.Windows.Forms.Label labelStartStopSpeedX;
        private System.Windows.Forms.Label labelStartStopSpeedXMMSec;
        private System.Windows.Forms.Label labelStartStopSpeedZ;
        private System.Windows.Forms.ComboBox comboBoxMaxSpeedAcceleration;
        private System.Windows.Forms.Label labelMoveAcceleration;
        private System.Windows.Forms.LabelWithDivider labelWithDivider12;
        private System.Windows.Forms.Button buttonDefaultAcceleration;
        private Divelements.WizardFramework.InformationBox informationBox9;
        private Divelements.WizardFramework.InformationBox informationBox10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelRefAcceleration;
        private System.Windows.Forms.ComboBox comboBoxRefSpeedAcceleration;
        private System.Windows.Forms.Label labelRefMM2;
        private System.Windows.Forms.RadioButton radioButtonRefSpeed;
        private System.Windows.Forms.Label labelRefMM1;
        private System.Windows.Forms.Label labelRefZ;
        private System.Windows.Forms.Label labelRefXY;
        private FloatingUpDown.FloatingUpDown floatingUpDownRefSpeedXY;
        private FloatingUpDown.FloatingUpDown floatingUpDownRefSpeedZ;
        private System.Windows.Forms.Label labelWarningText;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.GroupBox groupBoxLimitingMotor;
        private System.Windows.Forms.ComboBox comboBoxLimitingMotorCurrent;
        private System.Windows.Forms.Label labelLimitingMotorCurrent;
        private System.Windows.Forms.CheckBox checkBoxElectricInvert;
        private System.Windows.Forms.GroupBox groupBoxMovingDirection;
        private System.Windows.Forms.Label labelMotorCurrentText;
        private System.Windows.Forms.Label labelMotorCurrent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelHereHelp2;
        private System.Windows.Forms.LinkLabel linkLabelHereHelp;
        private System.Windows.Forms.Label labelReferenceMove;
        private System.Windows.Forms.Label labelWarningMove;
        private System.Windows.Forms.Label labelMachNameSample;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Divelements.WizardFramework.InformationBox informationBox12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private Divelements.WizardFramework.InformationBox informationBox11;
        #region DlgSMCAssist
        /// <summary>
        /// Builds the controls, creates the connector, and then applies the defaults to both the
        /// settings and the controls.
        /// </summary>
        public DlgSMCAssist(CncGraFApp aParent)
        {
            // Must run first, because every Init method below writes to controls that only exist
            // after this call.
            InitializeComponent();

            this.myParent=aParent;
            // Created before the Init calls on purpose: InitMotorCurrent changes the
            // electric-invert check box and the current combo box, whose change handlers
            // immediately call InitMove with myConnector.
            myConnector = new Connector(myParent.Document.Connector.Get(),myCustomerControlSettings.SMCSettings,myParent.Document.CoordinateAdmin.AbsolutGlobPosition,aParent.FreeSNList);

            // InitConnect shows the on or off panel now, so the page looks right even before the
            // timer's first tick.
            this.InitConnect();
            this.InitDefault();
            this.InitDefaultAcceleration();
            // Runs after InitDefault so the check boxes mirror whatever reference-direction flags
            // the new settings object starts with.
            this.InitReferenceInvert();
            this.InitMotorCurrent();
        }

        /// <summary>
        /// Shows exactly one of the two status panels according to whether the document connector
        /// is enabled, and blocks Next on the connection page while it is not.
        /// </summary>
        private void InitConnect()
        {
            panelSMCOff.Visible=!this.myParent.Document.Connector.Enabled;
            panelSMCOn.Visible=this.myParent.Document.Connector.Enabled;
            wizardPageSMCOn.AllowMoveNext = this.myParent.Document.Connector.Enabled;
        }

        /// <summary>
        /// Seeds speeds, reference speeds and acceleration indices that the speeds page later loads
        /// into its controls; area monitoring is switched off on all three axes.
        /// </summary>
        private void InitDefault()
        {
            this.myCustomerControlSettings.SMCSettings.MaximumSpeedXY=10;
            this.myCustomerControlSettings.SMCSettings.AxisZ.MaximumSpeed=5;
            this.myCustomerControlSettings.SMCSettings.AxisX.AreaMonitoring=false;
            this.myCustomerControlSettings.SMCSettings.AxisX.ReferenceSpeed=5;
            this.myCustomerControlSettings.SMCSettings.AxisY.AreaMonitoring=false;
            this.myCustomerControlSettings.SMCSettings.AxisY.ReferenceSpeed=5;
            this.myCustomerControlSettings.SMCSettings.AxisZ.AreaMonitoring=false;
            this.myCustomerControlSettings.SMCSettings.AxisZ.ReferenceSpeed=5;

            // Both values are combo-box indices (ManualAcceleration and ReferenceAcceleration map
            // them to SelectedIndex), so 1 selects the second entry of each four-item list.
            this.myCustomerControlSettings.SMCSettings.ManualAdvanceAcceleration=1;
            this.myCustomerControlSettings.SMCSettings.ReferenceAcceleration=1;
        }

        /// <summary>
        /// Resets the job ramp and start/stop speed; also used by the default button on the
        /// acceleration page.
        /// </summary>
        private void InitDefaultAcceleration()
        {
            // The label always shows the raw slider position, not the stored acceleration.
            this.labelRampNumber.Text="6";
            this.myCustomerControlSettings.SMCSettings.JobAcceleration=6;
            this.myCustomerControlSettings.SMCSettings.StartStopSpeed=2;

            // Writing the slider directly bypasses the JobAcceleration setter; with Maximum 12,
            // position 6 reads back as 12 − 6 = 6, so it matches the stored JobAcceleration of 6.
            this.trackBarJobAcceleration.Value=6;

            this.floatingUpDownStartStopSpeed.Value=2;
        }

        /// <summary>
        /// Sets SwitchByte to 4 and then checks the electric-invert box. If the box was unchecked,
        /// its CheckedChanged handler runs, recomputes the same 4 and re-initialises
        /// moveControlForAxis.
        /// </summary>
        private void InitMotorCurrent()
        {
            myCustomerControlSettings.SMCSettings.SwitchByte=4;
            ElectricInvert=true;
            // The setting is written before the property assignment, because selecting index 0
            // fires SelectedIndexChanged. That handler reads the combo back (index 0 → true) and
            // writes the value again, so both end up true.
            this.myCustomerControlSettings.SMCSettings.LimitingMotorCurrent=true;
            LimitingMotorCurrent=this.myCustomerControlSettings.SMCSettings.LimitingMotorCurrent;
        }

        /// <summary>
        /// Copies the settings' reference-direction flags into the check boxes; each change fires a
        /// handler that writes the same value back, so settings and boxes stay equal.
        /// </summary>
        private void InitReferenceInvert()
        {
            this.checkBoxXReferenceDriveDirectionInvert.Checked=myCustomerControlSettings.SMCSettings.AxisX.ReferenceDriveDirectionInvert;
            this.checkBoxYReferenceDriveDirectionInvert.Checked=myCustomerControlSettings.SMCSettings.AxisY.ReferenceDriveDirectionInvert;
            this.checkBoxZReferenceDriveDirectionInvert.Checked=myCustomerControlSettings.SMCSettings.AxisZ.ReferenceDriveDirectionInvert;
        }

        #endregion

        #region Events
        /// <summary>
        /// Dispatches on the selected page's Name string, so renaming a page in the designer
        /// silently removes it from this polling. Pages with no branch are left alone.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Re-evaluated on every tick, so connecting or disconnecting the controller while this
            // page is open flips the panels and the Next button without user action.
            if (wizard.SelectedPage.Name=="wizardPageSMCOn")
            {
                this.panelSMCOff.Visible=!this.myParent.Document.Connector.Enabled;
                this.panelSMCOn.Visible=this.myParent.Document.Connector.Enabled;
                this.wizardPageSMCOn.AllowMoveNext=this.myParent.Document.Connector.Enabled;
            }
            else
            if (wizard.SelectedPage.Name=="wizardPageAxislength")
            {
                // An empty axis-length box blocks Next. This guard is what lets the page's
                // BeforeMoveNext call int.Parse without checking for empty text.
                if (this.textBoxExAxisLengthX.Text.Length==0 || this.textBoxExAxisLengthY.Text.Length==0 || this.textBoxExAxisLengthZ.Text.Length==0)
                {
                    this.wizardPageAxislength.AllowMoveNext=false;
                }
                else
                {
                    this.wizardPageAxislength.AllowMoveNext=true;
                }
            }
            else
            if (wizard.SelectedPage.Name=="wizardPageAxisResolution")
            {
                // All six steps-per-turn and way-per-turn boxes must be non-empty before Next is
                // allowed. The resolution read-outs are refreshed on every tick whether or not
                // they are.
                if (this.textBoxExStepsTurnX.Text.Length==0 || this.textBoxExStepsTurnY.Text.Length==0 || this.textBoxExStepsTurnZ.Text.Length==0 || this.textBoxExWayTurnX.Text.Length==0 || this.textBoxExWayTurnY.Text.Length==0 || this.textBoxExWayTurnZ.Text.Length==0)
                {
                    this.wizardPageAxisResolution.AllowMoveNext=false;
                }
                else 
                {
                  
                    this.wizardPageAxisResolution.AllowMoveNext=true;
                }
                SetResolutionX();
                SetResolutionY();
                SetResolutionZ();
            }
            else
            if (wizard.SelectedPage.Name=="wizardPageSpeeds")
            {
                // Keeps moveControlSpeed in step with the speed fields while the user edits them,
                // since no ValueChanged handler is wired for those fields.
                SetSpeedToManualMove();
            }
            else
            if (wizard.SelectedPage.Name=="wizardPageReferenzInputs")
            {
                // The pin combo boxes are drop-down lists, so their text is empty until an item is
                // chosen; this keeps Next off until all three axes have a pin.
                if (comboBoxPinNumberX.Text.Length==0 || comboBoxPinNumberY.Text.Length==0 || comboBoxPinNumberZ.Text.Length==0)
                {
                    this.wizardPageReferenzInputs.AllowMoveNext=false;
                }
                else 
                {
                    this.wizardPageReferenzInputs.AllowMoveNext=true;
                }
            }
            else
            if (wizard.SelectedPage.Name=="wizardPageReferenceDirection")
            {
                // Null until this page's BeforeDisplay has created the tour. While a reference run
                // is active, the start buttons and the direction check boxes are locked, and they
                // are released when the status changes.
                if (this.myReferenceTour!=null)
                {
                    if (this.myReferenceTour.Reference.Status==De.Selmerex.SMC4D.Basics.SMCMachineState.ReferenceRun)
                    {
                        this.buttonRefStartX.Enabled=false;
                        this.buttonRefStartY.Enabled=false;
                        this.buttonRefStartZ.Enabled=false;

                        this.panelRefDirectionInvert.Enabled=false;
                    }
                    else
                    {
                        this.buttonRefStartX.Enabled=true;
                        this.buttonRefStartY.Enabled=true;
                        this.buttonRefStartZ.Enabled=true;

                        this.panelRefDirectionInvert.Enabled=true;
                    }
                }
            }
            else
            if (wizard.SelectedPage.Name=="wizardPageAcceleration")
            {
                // Recomputes the Y and Z start/stop equivalents from the single X value on every
                // tick.
                SetStartStopYZ();
            }
            else
            if (wizard.SelectedPage.Name=="wizardPageMachineSettingsFile")
            {
                // Only a non-empty machine name is required here; whether the file already exists
                // is checked when Next is pressed.
                if (this.textBoxMachName.Text.Length>0)
                {
                    this.wizardPageMachineSettingsFile.AllowMoveNext=true;
                }
                else
                {
                    this.wizardPageMachineSettingsFile.AllowMoveNext=false;
                }
            }
        }

        /// <summary>
        /// Allows Next only if the connector is already enabled, and starts the polling that keeps
        /// this and every later page up to date.
        /// </summary>
        private void wizardPageSMCOn_BeforeDisplay(object sender, System.EventArgs e)
        {
            this.wizardPageSMCOn.AllowMoveNext=this.myParent.Document.Connector.Enabled;
            this.timer.Start();
        }

        private void linkLabelHereHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the installation help topic through the document, owned by the main
            // application window.
            myParent.Document.ShowHelp("Installation.htm",myParent);
        }

        /// <summary>
        /// Parses each axis length once into CustomerControlSettings.AxisLength and once into the
        /// per-axis SMCSettings, so both copies hold the same integer. The text boxes are
        /// digit-only, and the timer guarantees they are non-empty.
        /// </summary>
        private void wizardPageAxislength_BeforeMoveNext(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.myCustomerControlSettings.AxisLength.X=int.Parse(this.textBoxExAxisLengthX.Text);
            this.myCustomerControlSettings.SMCSettings.AxisX.AxisLength=int.Parse(this.textBoxExAxisLengthX.Text);

            this.myCustomerControlSettings.AxisLength.Y=int.Parse(this.textBoxExAxisLengthY.Text);
            this.myCustomerControlSettings.SMCSettings.AxisY.AxisLength=int.Parse(this.textBoxExAxisLengthY.Text);

            this.myCustomerControlSettings.AxisLength.Z=int.Parse(this.textBoxExAxisLengthZ.Text);
            this.myCustomerControlSettings.SMCSettings.AxisZ.AxisLength=int.Parse(this.textBoxExAxisLengthZ.Text);
        }

        /// <summary>
        /// Commits steps and way per turn for each axis, and then prepares the moving-direction
        /// page that comes next.
        /// </summary>
        private void wizardPageAxisResolution_BeforeMoveNext(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.AxisX.StepsTurn=int.Parse(this.textBoxExStepsTurnX.Text);
            this.myCustomerControlSettings.SMCSettings.AxisY.StepsTurn=int.Parse(this.textBoxExStepsTurnY.Text);
            this.myCustomerControlSettings.SMCSettings.AxisZ.StepsTurn=int.Parse(this.textBoxExStepsTurnZ.Text);

            // WayTurn is parsed as double here, while SetResolution parses the same text as float
            // for the on-screen read-out.
            this.myCustomerControlSettings.SMCSettings.AxisX.WayTurn=double.Parse(this.textBoxExWayTurnX.Text);
            this.myCustomerControlSettings.SMCSettings.AxisY.WayTurn=double.Parse(this.textBoxExWayTurnY.Text);
            this.myCustomerControlSettings.SMCSettings.AxisZ.WayTurn=double.Parse(this.textBoxExWayTurnZ.Text);

            // moveControlRefDirection sits on the moving-direction page, so it is initialised only
            // after the resolution values it may use have been stored.
            this.moveControlRefDirection.InitMove(myParent, myConnector,this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,this.myParent.Document.CoordinateAdmin.RelativGlobPosition);

            // Setting Checked fires the drive-direction handlers whenever the value changes; each
            // writes the flag back and re-initialises moveControlForAxis.
            this.checkBoxXDriveDirectionInvert.Checked=this.myCustomerControlSettings.SMCSettings.AxisX.DriveDirectionInvert;
            this.checkBoxYDriveDirectionInvert.Checked=this.myCustomerControlSettings.SMCSettings.AxisY.DriveDirectionInvert;
            this.checkBoxZDriveDirectionInvert.Checked=this.myCustomerControlSettings.SMCSettings.AxisZ.DriveDirectionInvert;
        }

        /// <summary>
        /// Shows the X resolution read-out from the typed way and steps per turn. If either box is
        /// empty, nothing changes, and if either parses to 0 the read-out is cleared. A parse
        /// failure is swallowed and leaves the previous text in place. The Y and Z versions below
        /// follow the same rules for their own boxes.
        /// </summary>
        private void SetResolutionX()
        {
            try
            {
                if (this.textBoxExWayTurnX.Text.Length>0 && this.textBoxExStepsTurnX.Text.Length>0)
                {
                    float wt=float.Parse(this.textBoxExWayTurnX.Text);
                    int st=int.Parse(this.textBoxExStepsTurnX.Text);
                    if (wt!=0 && st!=0)
                    {
                        // For example, steps 200 and way 5 are passed to
                        // StepCalc.GetAxisResolution as (200, 5.0f), and the result's ToString
                        // goes into the read-only box.
                        this.textBoxExResolutionX.Text=StepCalc.GetAxisResolution(st,wt).ToString();
                    }
                    else
                    {
                        this.textBoxExResolutionX.Text="";
                    }
                }
            }
            catch
            {
            }
        }

        private void SetResolutionY()
        {
            try
            {
                if (this.textBoxExWayTurnY.Text.Length>0 && this.textBoxExStepsTurnY.Text.Length>0)
                {
                    float wt=float.Parse(this.textBoxExWayTurnY.Text);
                    int st=int.Parse(this.textBoxExStepsTurnY.Text);
                    if (wt!=0 && st!=0)
                    {
                        this.textBoxExResolutionY.Text=StepCalc.GetAxisResolution(st,wt).ToString();
                    }
                    else
                    {
                        this.textBoxExResolutionY.Text="";
                    }
                }
            }
            catch
            {
            }
        }

        private void SetResolutionZ()
        {
            try
            {
                if (this.textBoxExWayTurnZ.Text.Length>0 && this.textBoxExStepsTurnZ.Text.Length>0)
                {
                    float wt=float.Parse(this.textBoxExWayTurnZ.Text);
                    int st=int.Parse(this.textBoxExStepsTurnZ.Text);
                    if (wt!=0 && st!=0)
                    {
                        this.textBoxExResolutionZ.Text=StepCalc.GetAxisResolution(st,wt).ToString();
                    }
                    else
                    {
                        this.textBoxExResolutionZ.Text="";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits the three drive-direction flags, then initialises the move control of the
        /// free-reference-switches page with them.
        /// </summary>
        private void wizardPageMovingDirection_BeforeMoveNext(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.AxisX.DriveDirectionInvert=this.checkBoxXDriveDirectionInvert.Checked;
            this.myCustomerControlSettings.SMCSettings.AxisY.DriveDirectionInvert=this.checkBoxYDriveDirectionInvert.Checked;
            this.myCustomerControlSettings.SMCSettings.AxisZ.DriveDirectionInvert=this.checkBoxZDriveDirectionInvert.Checked;

            this.moveControlForAxis.InitMove(myParent, myConnector,this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,this.myParent.Document.CoordinateAdmin.RelativGlobPosition);
        }

        /// <summary>
        /// Applies a direction change at once and re-initialises moveControlForAxis, so that
        /// control uses the new direction. The Y and Z handlers below do the same for their axes.
        /// </summary>
        private void checkBoxXDriveDirectionInvert_CheckedChanged(object sender, System.EventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.AxisX.DriveDirectionInvert=this.checkBoxXDriveDirectionInvert.Checked;
            this.moveControlForAxis.InitMove(myParent, myConnector,this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,this.myParent.Document.CoordinateAdmin.RelativGlobPosition);
        }

        private void checkBoxYDriveDirectionInvert_CheckedChanged(object sender, System.EventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.AxisY.DriveDirectionInvert=this.checkBoxYDriveDirectionInvert.Checked;
            this.moveControlForAxis.InitMove(myParent, myConnector,this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,this.myParent.Document.CoordinateAdmin.RelativGlobPosition);
        }

        private void checkBoxZDriveDirectionInvert_CheckedChanged(object sender, System.EventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.AxisZ.DriveDirectionInvert=this.checkBoxZDriveDirectionInvert.Checked;
            this.moveControlForAxis.InitMove(myParent, myConnector,this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,this.myParent.Document.CoordinateAdmin.RelativGlobPosition);
        }

        /// <summary>
        /// Takes the new value from the LimitingMotorCurrent property, which maps combo index 0 to
        /// true and every other index to false.
        /// </summary>
        private void comboBoxLimitingMotorCurrent_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            myCustomerControlSettings.SMCSettings.LimitingMotorCurrent=LimitingMotorCurrent;
            this.moveControlForAxis.InitMove(myParent, myConnector,this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,this.myParent.Document.CoordinateAdmin.RelativGlobPosition);
        }

        /// <summary>
        /// SwitchByte is reset to 0 and becomes 4 only when the box is checked. For example,
        /// unchecking stores 0, then moveControlForAxis is re-initialised.
        /// </summary>
        private void checkBoxElectricInvert_CheckedChanged(object sender, System.EventArgs e)
        {
            myCustomerControlSettings.SMCSettings.SwitchByte=0;
            if (ElectricInvert)
            {
                myCustomerControlSettings.SMCSettings.SwitchByte=4;
            }
            this.moveControlForAxis.InitMove(myParent, myConnector,this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,this.myParent.Document.CoordinateAdmin.RelativGlobPosition);
        }

        /// <summary>
        /// Maps the two-item current-limit combo to a bool. Index 0 means true; index 1, or no
        /// selection (−1), means false. Setting it selects index 0 or 1, which fires
        /// comboBoxLimitingMotorCurrent_SelectedIndexChanged.
        /// </summary>
        public bool LimitingMotorCurrent
        {
            get
            {
                if (this.comboBoxLimitingMotorCurrent.SelectedIndex==0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value)
                {
                    this.comboBoxLimitingMotorCurrent.SelectedIndex=0;
                }
                else
                {
                    this.comboBoxLimitingMotorCurrent.SelectedIndex=1;
                }
            }
        }

        /// <summary>
        /// Thin wrapper over the check box; setting it to a different value fires
        /// checkBoxElectricInvert_CheckedChanged and so updates SwitchByte.
        /// </summary>
        public bool ElectricInvert
        {
            get
            {
                return this.checkBoxElectricInvert.Checked;
            }
            set
            {
                this.checkBoxElectricInvert.Checked=value;
            }
        }

        /// <summary>
        /// Uses the document connector, not myConnector, to determine the switch-invert settings
        /// and store them in SMCSettings before the input page is shown.
        /// </summary>
        private void wizardPageFreeReferenceSwitches_BeforeMoveNext(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SwitchAssist.SetSwitchInvert(myParent.Document.Connector,myCustomerControlSettings.SMCSettings);
        }

        /// <summary>
        /// Stops the input polling first, then stores each reference pin as the chosen number minus
        /// one; for example, a combo text of "3" is stored as byte 2.
        /// </summary>
        private void wizardPageReferenzInputs_BeforeMoveNext(object sender, System.ComponentModel.CancelEventArgs e)
        {
            inputControl.StopLoopReadSignalIn();
            this.myCustomerControlSettings.SMCSettings.AxisX.ReferencePinNumber=(byte)(int.Parse(this.comboBoxPinNumberX.Text)-1);
            this.myCustomerControlSettings.SMCSettings.AxisY.ReferencePinNumber=(byte)(int.Parse(this.comboBoxPinNumberY.Text)-1);
            this.myCustomerControlSettings.SMCSettings.AxisZ.ReferencePinNumber=(byte)(int.Parse(this.comboBoxPinNumberZ.Text)-1);

            // The speeds page comes next, so its move control is initialised here.
            this.moveControlSpeed.InitMove(myParent, myConnector,this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,this.myParent.Document.CoordinateAdmin.RelativGlobPosition);
        }

        /// <summary>
        /// Binds the input display to the document connector and starts reading input signals for
        /// as long as this page is shown.
        /// </summary>
        private void wizardPageReferenzInputs_BeforeDisplay(object sender, System.EventArgs e)
        {
            inputControl.Init(this.myParent.Document.Connector);
            inputControl.StartLoopReadSignalIn();
        }

        /// <summary>
        /// Loads the speed fields from the settings. X's reference speed stands for both X and Y,
        /// because the page has a single XY field. Then it syncs the enabled state and the move
        /// control.
        /// </summary>
        private void wizardPageSpeeds_BeforeDisplay(object sender, System.EventArgs e)
        {
            this.floatingUpDownMaxSpeedXY.Value=this.myCustomerControlSettings.SMCSettings.MaximumSpeedXY;
            this.floatingUpDownMaxSpeedZ.Value=this.myCustomerControlSettings.SMCSettings.AxisZ.MaximumSpeed;
            ManualAcceleration=this.myCustomerControlSettings.SMCSettings.ManualAdvanceAcceleration;

            this.floatingUpDownRefSpeedXY.Value=this.myCustomerControlSettings.SMCSettings.AxisX.ReferenceSpeed;
            this.floatingUpDownRefSpeedZ.Value=this.myCustomerControlSettings.SMCSettings.AxisZ.ReferenceSpeed;
            ReferenceAcceleration=this.myCustomerControlSettings.SMCSettings.ReferenceAcceleration;

            this.InitSpeedPanel();
            this.SetSpeedToManualMove();
        }

        /// <summary>
        /// Writes the single XY reference speed to both the X and Y axes, and copies the two
        /// acceleration combo indices back.
        /// </summary>
        private void wizardPageSpeeds_BeforeMoveNext(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.MaximumSpeedXY=this.floatingUpDownMaxSpeedXY.Value;
            this.myCustomerControlSettings.SMCSettings.AxisZ.MaximumSpeed=this.floatingUpDownMaxSpeedZ.Value;
            this.myCustomerControlSettings.SMCSettings.ManualAdvanceAcceleration=ManualAcceleration;

            this.myCustomerControlSettings.SMCSettings.AxisX.ReferenceSpeed=this.floatingUpDownRefSpeedXY.Value;
            this.myCustomerControlSettings.SMCSettings.AxisY.ReferenceSpeed=this.floatingUpDownRefSpeedXY.Value;
            this.myCustomerControlSettings.SMCSettings.AxisZ.ReferenceSpeed=this.floatingUpDownRefSpeedZ.Value;
            this.myCustomerControlSettings.SMCSettings.ReferenceAcceleration=ReferenceAcceleration;
        }

        /// <summary>
        /// Enables the maximum-speed group when its radio button is checked and the reference-speed
        /// group otherwise, so only one set is editable at a time.
        /// </summary>
        private void InitSpeedPanel()
        {
            this.floatingUpDownMaxSpeedXY.Enabled=this.radioButtonMaxSpeed.Checked;
            this.floatingUpDownMaxSpeedZ.Enabled=this.radioButtonMaxSpeed.Checked;
            this.comboBoxMaxSpeedAcceleration.Enabled=this.radioButtonMaxSpeed.Checked;
            this.labelMaxXY.Enabled=this.radioButtonMaxSpeed.Checked;
            this.labelMaxMM1.Enabled=this.radioButtonMaxSpeed.Checked;
            this.labelMaxZ.Enabled=this.radioButtonMaxSpeed.Checked;
            this.labelMaxMM2.Enabled=this.radioButtonMaxSpeed.Checked;
            this.labelMoveAcceleration.Enabled=this.radioButtonMaxSpeed.Checked;

            this.floatingUpDownRefSpeedXY.Enabled=!this.radioButtonMaxSpeed.Checked;
            this.floatingUpDownRefSpeedZ.Enabled=!this.radioButtonMaxSpeed.Checked;
            this.comboBoxRefSpeedAcceleration.Enabled=!this.radioButtonMaxSpeed.Checked;
            this.labelRefXY.Enabled=!this.radioButtonMaxSpeed.Checked;
            this.labelRefMM1.Enabled=!this.radioButtonMaxSpeed.Checked;
            this.labelRefZ.Enabled=!this.radioButtonMaxSpeed.Checked;
            this.labelRefMM2.Enabled=!this.radioButtonMaxSpeed.Checked;
            this.labelRefAcceleration.Enabled=!this.radioButtonMaxSpeed.Checked;
        }

        /// <summary>
        /// Feeds moveControlSpeed from whichever group is selected. In maximum-speed mode it also
        /// writes MaximumSpeedXY to the settings straight away. Any exception is swallowed, so the
        /// move control keeps its last values.
        /// </summary>
        private void SetSpeedToManualMove()
        {
            try
            {
                if (this.radioButtonMaxSpeed.Checked)
                {
                    this.moveControlSpeed.SpeedXY=(decimal)this.floatingUpDownMaxSpeedXY.Value;
                    this.moveControlSpeed.SpeedZ=(decimal)this.floatingUpDownMaxSpeedZ.Value;
                    this.myCustomerControlSettings.SMCSettings.MaximumSpeedXY=this.floatingUpDownMaxSpeedXY.Value;
                    this.moveControlSpeed.Acceleration=this.comboBoxMaxSpeedAcceleration.SelectedIndex;
                }
                else
                {
                    this.moveControlSpeed.SpeedXY=(decimal)this.floatingUpDownRefSpeedXY.Value;
                    this.moveControlSpeed.SpeedZ=(decimal)this.floatingUpDownRefSpeedZ.Value;
                    this.moveControlSpeed.Acceleration=this.comboBoxRefSpeedAcceleration.SelectedIndex;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The two radio buttons share a panel, so this fires both when reference speed is chosen
        /// and when it is left. Either way the move control gets the new speeds and is
        /// re-initialised.
        /// </summary>
        private void radioButtonRefSpeed_CheckedChanged(object sender, System.EventArgs e)
        {
            SetSpeedToManualMove();
            this.moveControlSpeed.InitMove(myParent, myConnector,this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,this.myParent.Document.CoordinateAdmin.RelativGlobPosition);
        }

        /// <summary>
        /// Maps directly to the SelectedIndex of the manual-move acceleration combo, whose four
        /// items give a range of 0 to 3.
        /// </summary>
        private int ManualAcceleration
        {
            set
            {
                this.comboBoxMaxSpeedAcceleration.SelectedIndex=value;
            }
            get
            {
                return this.comboBoxMaxSpeedAcceleration.SelectedIndex;
            }
        }

        /// <summary>
        /// Same mapping for the reference-move acceleration combo, also 0 to 3.
        /// </summary>
        private int ReferenceAcceleration
        {
            set
            {
                this.comboBoxRefSpeedAcceleration.SelectedIndex=value;
            }
            get
            {
                return this.comboBoxRefSpeedAcceleration.SelectedIndex;
            }
        }

        /// <summary>
        /// Only toggles the enabled state; the move control is updated by the reference radio's
        /// handler and by the timer.
        /// </summary>
        private void radioButtonMaxSpeed_CheckedChanged(object sender, System.EventArgs e)
        {
            InitSpeedPanel();
        }

        /// <summary>
        /// The tour is created only once, so its state survives leaving and re-entering the page.
        /// </summary>
        private void wizardPageReferenceDirection_BeforeDisplay(object sender, System.EventArgs e)
        {
            if (this.myReferenceTour==null)
            {
                this.myReferenceTour=new De.Selmerex.CncGraF.Creator.Move.ReferenceTour(this.myParent,this.myConnector);
            }
        }

        /// <summary>
        /// Leaving the page backwards while an axis is referencing aborts that run first;
        /// BeforeMoveNext below does the same going forward.
        /// </summary>
        private void wizardPageReferenceDirection_BeforeMoveBack(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.myReferenceTour!=null && this.myReferenceTour.Reference.Status==De.Selmerex.SMC4D.Basics.SMCMachineState.ReferenceRun)
            {
                this.myReferenceTour.AbortRefForOneAxis();
            }
        }

        private void wizardPageReferenceDirection_BeforeMoveNext(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.myReferenceTour!=null && this.myReferenceTour.Reference.Status==De.Selmerex.SMC4D.Basics.SMCMachineState.ReferenceRun)
            {
                this.myReferenceTour.AbortRefForOneAxis();
            }
        }

        /// <summary>
        /// Relies on BeforeDisplay having created the tour, since this button exists only on the
        /// reference-direction page. The Y and Z buttons rely on the same.
        /// </summary>
        private void buttonRefStartX_Click(object sender, System.EventArgs e)
        {
            this.myReferenceTour.StartRefForOneAxis(SMCAxisType.X);
        }

        private void buttonRefStartY_Click(object sender, System.EventArgs e)
        {
            this.myReferenceTour.StartRefForOneAxis(SMCAxisType.Y);
        }

        private void buttonRefStartZ_Click(object sender, System.EventArgs e)
        {
            this.myReferenceTour.StartRefForOneAxis(SMCAxisType.Z);
        }

        /// <summary>
        /// Aborts the current single-axis reference run started by one of the three start buttons.
        /// </summary>
        private void buttonRefAbort_Click(object sender, System.EventArgs e)
        {
            this.myReferenceTour.AbortRefForOneAxis();
        }

        /// <summary>
        /// Only stores the flag; unlike the drive-direction boxes, no move control is
        /// re-initialised.
        /// </summary>
        private void checkBoxXReferenceDriveDirectionInvert_CheckedChanged(object sender, System.EventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.AxisX.ReferenceDriveDirectionInvert=this.checkBoxXReferenceDriveDirectionInvert.Checked;
        }

        private void checkBoxYReferenceDriveDirectionInvert_CheckedChanged(object sender, System.EventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.AxisY.ReferenceDriveDirectionInvert=this.checkBoxYReferenceDriveDirectionInvert.Checked;
        }

        private void checkBoxZReferenceDriveDirectionInvert_CheckedChanged(object sender, System.EventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.AxisZ.ReferenceDriveDirectionInvert=this.checkBoxZReferenceDriveDirectionInvert.Checked;
        }

        /// <summary>
        /// Loads the ramp through the JobAcceleration setter, so the slider shows the reversed
        /// position.
        /// </summary>
        private void wizardPageAcceleration_BeforeDisplay(object sender, System.EventArgs e)
        {
            this.JobAcceleration=this.myCustomerControlSettings.SMCSettings.JobAcceleration;
            this.floatingUpDownStartStopSpeed.Value=this.myCustomerControlSettings.SMCSettings.StartStopSpeed;
        }

        /// <summary>
        /// Reads the ramp back through the JobAcceleration getter; the start/stop speed is
        /// converted through float before being stored as double.
        /// </summary>
        private void wizardPageAcceleration_BeforeMoveNext(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.myCustomerControlSettings.SMCSettings.JobAcceleration=this.JobAcceleration;
            this.myCustomerControlSettings.SMCSettings.StartStopSpeed=(double)(float)this.floatingUpDownStartStopSpeed.Value;
        }

        /// <summary>
        /// Mirrors the raw slider position in the label while dragging.
        /// </summary>
        private void trackBarJobAcceleration_Scroll(object sender, System.EventArgs e)
        {
            labelRampNumber.Text=this.trackBarJobAcceleration.Value.ToString();
        }

        private void buttonDefaultAcceleration_Click(object sender, System.EventArgs e)
        {
            this.InitDefaultAcceleration();
        }

        /// <summary>
        /// Reverses the slider against its Maximum of 12 in both directions. For example, a stored
        /// value of 4 puts the slider at 12 − 4 = 8 and the label shows "8"; reading the slider at
        /// 8 gives back 4.
        /// </summary>
        private int JobAcceleration
        {
            get
            {
                return Math.Abs(this.trackBarJobAcceleration.Maximum-this.trackBarJobAcceleration.Value);
            }
            set
            {
                this.trackBarJobAcceleration.Value=Math.Abs(this.trackBarJobAcceleration.Maximum-value);
                this.labelRampNumber.Text=this.trackBarJobAcceleration.Value.ToString();
            }
        }

        /// <summary>
        /// Converts the X start/stop speed into equal-step-rate values for Y and Z, as X's mm per
        /// step times the speed divided by that axis's mm per step. It uses the stored StepsTurn
        /// and WayTurn, not the text boxes.
        /// </summary>
        private void SetStartStopYZ()
        {
            try
            {
                double posMMX=GetStepMM(0);
                double posMMY=GetStepMM(1);
                double posMMZ=GetStepMM(2);

                double posY=0;
                double posZ=0;

                if (posMMY!=0)
                {
                    // Example: if GetStepMM gives 0.01 for X and 0.02 for Y at a speed of 2, then
                    // Y = 0.01 × 2 / 0.02 = 1. A zero divisor (unset resolution) shows "0.00"
                    // instead.
                    posY=posMMX*(double)this.floatingUpDownStartStopSpeed.Value/posMMY;
                    this.textBoxStartStopY.Text=posY.ToString();
                }
                else
                {
                    this.textBoxStartStopY.Text="0.00";
                }

                if (posMMZ!=0)
                {
                    posZ=posMMX*(double)this.floatingUpDownStartStopSpeed.Value/posMMZ;
                    this.textBoxStartStopZ.Text=posZ.ToString();
                }
                else
                {
                    this.textBoxStartStopZ.Text="0.00";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns StepCalc.GetStepMM for axis 0 (X), 1 (Y) or 2 (Z) from the stored settings. It
        /// returns 0 when steps or way is 0, when the index is anything else, or when the call
        /// throws.
        /// </summary>
        private double GetStepMM(int aC_Axis)
        {
            try
            {
                switch (aC_Axis)
                {
                    case 0:
                        if (this.myCustomerControlSettings.SMCSettings.AxisX.StepsTurn!=0 && this.myCustomerControlSettings.SMCSettings.AxisX.WayTurn!=0)
                        {
                            return StepCalc.GetStepMM(this.myCustomerControlSettings.SMCSettings.AxisX.StepsTurn,this.myCustomerControlSettings.SMCSettings.AxisX.WayTurn);
                        }
                        return 0;
                    case 1:
                        if (this.myCustomerControlSettings.SMCSettings.AxisY.StepsTurn!=0 && this.myCustomerControlSettings.SMCSettings.AxisY.WayTurn!=0)
                        {
                            return StepCalc.GetStepMM(this.myCustomerControlSettings.SMCSettings.AxisY.StepsTurn,this.myCustomerControlSettings.SMCSettings.AxisY.WayTurn);
                        }
                        return 0;
                    case 2:
                        if (this.myCustomerControlSettings.SMCSettings.AxisZ.StepsTurn!=0 && this.myCustomerControlSettings.SMCSettings.AxisZ.WayTurn!=0)
                        {
                            return StepCalc.GetStepMM(this.myCustomerControlSettings.SMCSettings.AxisZ.StepsTurn,this.myCustomerControlSettings.SMCSettings.AxisZ.WayTurn);
                        }
                        return 0;
                }
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Reading this property also copies the text into SMCSettings.Name. The BeforeMoveNext
        /// handler below is the shown code that reads it, so the name is stored only when the user
        /// presses Next on that page.
        /// </summary>
        public string MachineName
        {
            get
            {
                this.myCustomerControlSettings.SMCSettings.Name=this.textBoxMachName.Text;
                return this.textBoxMachName.Text;
            }
        }

        private void wizardPageMachineSettingsFile_BeforeMoveNext(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // For example, the name "Mill1" gives CurrentDirectory + "\machine\Mill1.xml". The
            // name is used as typed.
            string fileName=this.myParent.Document.CurrentDirectory+"\\machine\\"+this.MachineName+".xml";
            if (File.Exists(fileName))
            {
                // Asks before overwriting an existing file; answering no cancels the move, so the
                // user stays on the page to pick another name.
                if (!myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_21",21,fileName,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button2))
                {
                    e.Cancel=true;
                }
            }
        }

        /// <summary>
        /// The same instance the wizard has been filling; the caller reads it after the dialog
        /// ends.
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.CustomerControlSettings CustomerControlSettings
        {
            get
            {
                return this.myCustomerControlSettings;
            }
        }

        /// <summary>
        /// KeyPreview is on, so any key pressed anywhere in the dialog aborts a running reference
        /// move.
        /// </summary>
        private void DlgSMCAssist_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (this.myReferenceTour!=null && this.myReferenceTour.Reference.Status==De.Selmerex.SMC4D.Basics.SMCMachineState.ReferenceRun)
            {
                this.myReferenceTour.AbortRefForOneAxis();
            }
        }

        /// <summary>
        /// If a reference run is active, closing first aborts it and cancels this close, so the
        /// user has to close the dialog a second time.
        /// </summary>
        private void DlgSMCAssist_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.myReferenceTour!=null && this.myReferenceTour.Reference.Status==De.Selmerex.SMC4D.Basics.SMCMachineState.ReferenceRun)
            {
                this.myReferenceTour.AbortRefForOneAxis();
                e.Cancel=true;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components, such as the timer in the container, are disposed here, and
            // only when called from Dispose rather than a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form always runs its own cleanup, whichever path was taken above.
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSMCAssist));
            this.wizard = new Divelements.WizardFramework.Wizard();
            this.introductionPageWelcome = new Divelements.WizardFramework.IntroductionPage();
            this.informationBox5 = new Divelements.WizardFramework.InformationBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.wizardPageSMCOn = new Divelements.WizardFramework.WizardPage();
            this.labelHereHelp2 = new System.Windows.Forms.Label();
            this.linkLabelHereHelp = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.panelSMCOff = new System.Windows.Forms.Panel();
            this.panelSMCOn = new System.Windows.Forms.Panel();
            this.labelSMCOnText = new System.Windows.Forms.Label();
            this.wizardPageAxislength = new Divelements.WizardFramework.WizardPage();
            this.informationBox10 = new Divelements.WizardFramework.InformationBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelAxislength = new System.Windows.Forms.Label();
            this.labelAxisLengthZMM = new System.Windows.Forms.Label();
            this.labelAxisLengthYMM = new System.Windows.Forms.Label();
            this.labelAxisLengthX = new System.Windows.Forms.Label();
            this.labelAxisLengthXMM = new System.Windows.Forms.Label();
            this.labelAxisLengthY = new System.Windows.Forms.Label();
            this.textBoxExAxisLengthZ = new De.Selmerex.TextBox.TextBoxEx();
            this.labelAxisLengthZ = new System.Windows.Forms.Label();
            this.textBoxExAxisLengthY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExAxisLengthX = new De.Selmerex.TextBox.TextBoxEx();
            this.labelWithDivider2 = new System.Windows.Forms.LabelWithDivider();
            this.wizardPageAxisResolution = new Divelements.WizardFramework.WizardPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBoxExWayTurnY = new De.Selmerex.TextBox.TextBoxEx();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxExResolutionZ = new De.Selmerex.TextBox.TextBoxEx();
            this.labelStepsTurn = new System.Windows.Forms.Label();
            this.textBoxExStepsTurnX = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExStepsTurnY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExResolutionY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExWayTurnX = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExStepsTurnZ = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExResolutionX = new De.Selmerex.TextBox.TextBoxEx();
            this.labelWayTurn = new System.Windows.Forms.Label();
            this.labelZ = new System.Windows.Forms.Label();
            this.labelResolutionMMStep = new System.Windows.Forms.Label();
            this.textBoxExWayTurnZ = new De.Selmerex.TextBox.TextBoxEx();
            this.labelResolution = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelWayTurnMMU = new System.Windows.Forms.Label();
            this.informationBox2 = new Divelements.WizardFramework.InformationBox();
            this.labelWithDivider3 = new System.Windows.Forms.LabelWithDivider();
            this.wizardPageMovingDirection = new Divelements.WizardFramework.WizardPage();
            this.labelMotorCurrentText = new System.Windows.Forms.Label();
            this.labelMotorCurrent = new System.Windows.Forms.Label();
            this.groupBoxMovingDirection = new System.Windows.Forms.GroupBox();
            this.checkBoxZDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxYDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxXDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.groupBoxLimitingMotor = new System.Windows.Forms.GroupBox();
            this.comboBoxLimitingMotorCurrent = new System.Windows.Forms.ComboBox();
            this.labelLimitingMotorCurrent = new System.Windows.Forms.Label();
            this.checkBoxElectricInvert = new System.Windows.Forms.CheckBox();
            this.informationBox4 = new Divelements.WizardFramework.InformationBox();
            this.labelWithDivider8 = new System.Windows.Forms.LabelWithDivider();
            this.labelWithDivider7 = new System.Windows.Forms.LabelWithDivider();
            this.moveControlRefDirection = new De.Selmerex.CncGraF.Dialog.Move.MoveControl();
            this.wizardPageFreeReferenceSwitches = new Divelements.WizardFramework.WizardPage();
            this.informationBox9 = new Divelements.WizardFramework.InformationBox();
            this.labelWithDivider4 = new System.Windows.Forms.LabelWithDivider();
            this.moveControlForAxis = new De.Selmerex.CncGraF.Dialog.Move.MoveControl();
            this.wizardPageReferenzInputs = new Divelements.WizardFramework.WizardPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBoxPinNumberZ = new System.Windows.Forms.ComboBox();
            this.labelNumberZ = new System.Windows.Forms.Label();
            this.comboBoxPinNumberY = new System.Windows.Forms.ComboBox();
            this.labelNumberX = new System.Windows.Forms.Label();
            this.labelNumberY = new System.Windows.Forms.Label();
            this.comboBoxPinNumberX = new System.Windows.Forms.ComboBox();
            this.labelWithDivider1 = new System.Windows.Forms.LabelWithDivider();
            this.informationBox1 = new Divelements.WizardFramework.InformationBox();
            this.labelWithDividerSyntaxEditor = new System.Windows.Forms.LabelWithDivider();
            this.inputControl = new De.Selmerex.SMC4D.Dialogs.InputControl();
            this.wizardPageSpeeds = new Divelements.WizardFramework.WizardPage();
            this.labelReferenceMove = new System.Windows.Forms.Label();
            this.labelWarningMove = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelWithDivider9 = new System.Windows.Forms.LabelWithDivider();
            this.informationBox6 = new Divelements.WizardFramework.InformationBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.labelRefAcceleration = new System.Windows.Forms.Label();
            this.labelMoveAcceleration = new System.Windows.Forms.Label();
            this.comboBoxRefSpeedAcceleration = new System.Windows.Forms.ComboBox();
            this.comboBoxMaxSpeedAcceleration = new System.Windows.Forms.ComboBox();
            this.labelRefMM2 = new System.Windows.Forms.Label();
            this.radioButtonRefSpeed = new System.Windows.Forms.RadioButton();
            this.labelRefMM1 = new System.Windows.Forms.Label();
            this.radioButtonMaxSpeed = new System.Windows.Forms.RadioButton();
            this.labelRefZ = new System.Windows.Forms.Label();
            this.floatingUpDownMaxSpeedXY = new FloatingUpDown.FloatingUpDown();
            this.labelRefXY = new System.Windows.Forms.Label();
            this.floatingUpDownRefSpeedXY = new FloatingUpDown.FloatingUpDown();
            this.labelMaxMM2 = new System.Windows.Forms.Label();
            this.floatingUpDownRefSpeedZ = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownMaxSpeedZ = new FloatingUpDown.FloatingUpDown();
            this.labelMaxMM1 = new System.Windows.Forms.Label();
            this.labelMaxXY = new System.Windows.Forms.Label();
            this.labelMaxZ = new System.Windows.Forms.Label();
            this.labelWithDivider11 = new System.Windows.Forms.LabelWithDivider();
            this.moveControlSpeed = new De.Selmerex.CncGraF.Dialog.Move.MoveControl();
            this.wizardPageReferenceDirection = new Divelements.WizardFramework.WizardPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonRefStartZ = new System.Windows.Forms.Button();
            this.buttonRefStartY = new System.Windows.Forms.Button();
            this.buttonRefAbort = new System.Windows.Forms.Button();
            this.informationBox3 = new Divelements.WizardFramework.InformationBox();
            this.buttonRefStartX = new System.Windows.Forms.Button();
            this.panelRefDirectionInvert = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBoxZReferenceDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxXReferenceDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxYReferenceDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.labelWithDivider5 = new System.Windows.Forms.LabelWithDivider();
            this.labelWithDivider6 = new System.Windows.Forms.LabelWithDivider();
            this.wizardPageAcceleration = new Divelements.WizardFramework.WizardPage();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonDefaultAcceleration = new System.Windows.Forms.Button();
            this.labelWithDivider12 = new System.Windows.Forms.LabelWithDivider();
            this.groupBoxSpeedUp = new System.Windows.Forms.GroupBox();
            this.labelRampNumber = new System.Windows.Forms.Label();
            this.labelHigh = new System.Windows.Forms.Label();
            this.labeLLow = new System.Windows.Forms.Label();
            this.labelJobAcceleration = new System.Windows.Forms.Label();
            this.trackBarJobAcceleration = new System.Windows.Forms.TrackBar();
            this.groupBoxStartStopSpeed = new System.Windows.Forms.GroupBox();
            this.labelStartStopSpeedYMMSec = new System.Windows.Forms.Label();
            this.textBoxStartStopY = new System.Windows.Forms.TextBox();
            this.labelStartStopSpeedY = new System.Windows.Forms.Label();
            this.floatingUpDownStartStopSpeed = new FloatingUpDown.FloatingUpDown();
            this.labelStartStopSpeedZMMSec = new System.Windows.Forms.Label();
            this.textBoxStartStopZ = new System.Windows.Forms.TextBox();
            this.labelStartStopSpeedX = new System.Windows.Forms.Label();
            this.labelStartStopSpeedXMMSec = new System.Windows.Forms.Label();
            this.labelStartStopSpeedZ = new System.Windows.Forms.Label();
            this.informationBox8 = new Divelements.WizardFramework.InformationBox();
            this.wizardPageMachineSettingsFile = new Divelements.WizardFramework.WizardPage();
            this.labelWarningText = new System.Windows.Forms.Label();
            this.labelWarning = new System.Windows.Forms.Label();
            this.informationBox11 = new Divelements.WizardFramework.InformationBox();
            this.labelMachNameSample = new System.Windows.Forms.Label();
            this.informationBox7 = new Divelements.WizardFramework.InformationBox();
            this.labelWithDivider10 = new System.Windows.Forms.LabelWithDivider();
            this.labelMachName = new System.Windows.Forms.Label();
            this.textBoxMachName = new System.Windows.Forms.TextBox();
            this.finishPage = new Divelements.WizardFramework.FinishPage();
            this.informationBox12 = new Divelements.WizardFramework.InformationBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.wizard.SuspendLayout();
            this.introductionPageWelcome.SuspendLayout();
            this.wizardPageSMCOn.SuspendLayout();
            this.wizardPageAxislength.SuspendLayout();
            this.panel1.SuspendLayout();
            this.wizardPageAxisResolution.SuspendLayout();
            this.panel2.SuspendLayout();
            this.wizardPageMovingDirection.SuspendLayout();
            this.groupBoxMovingDirection.SuspendLayout();
            this.groupBoxLimitingMotor.SuspendLayout();
            this.wizardPageFreeReferenceSwitches.SuspendLayout();
            this.wizardPageReferenzInputs.SuspendLayout();
            this.panel4.SuspendLayout();
            this.wizardPageSpeeds.SuspendLayout();
            this.panel9.SuspendLayout();
            this.wizardPageReferenceDirection.SuspendLayout();
            this.panelRefDirectionInvert.SuspendLayout();
            this.wizardPageAcceleration.SuspendLayout();
            this.groupBoxSpeedUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarJobAcceleration)).BeginInit();
            this.groupBoxStartStopSpeed.SuspendLayout();
            this.wizardPageMachineSettingsFile.SuspendLayout();
            this.finishPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.AnimationTime = 100;
            this.wizard.BannerImage = ((System.Drawing.Image)(resources.GetObject("wizard.BannerImage")));
            resources.ApplyResources(this.wizard, "wizard");
            this.wizard.Controls.Add(this.introductionPageWelcome);
            this.wizard.Controls.Add(this.wizardPageAxislength);
            this.wizard.Controls.Add(this.finishPage);
            this.wizard.Controls.Add(this.wizardPageAxisResolution);
            this.wizard.Controls.Add(this.wizardPageFreeReferenceSwitches);
            this.wizard.Controls.Add(this.wizardPageSMCOn);
            this.wizard.Controls.Add(this.wizardPageReferenzInputs);
            this.wizard.Controls.Add(this.wizardPageReferenceDirection);
            this.wizard.Controls.Add(this.wizardPageMovingDirection);
            this.wizard.Controls.Add(this.wizardPageSpeeds);
            this.wizard.Controls.Add(this.wizardPageMachineSettingsFile);
            this.wizard.Controls.Add(this.wizardPageAcceleration);
            this.wizard.MarginImage = ((System.Drawing.Image)(resources.GetObject("wizard.MarginImage")));
            this.wizard.MarginImageAppearance = Divelements.WizardFramework.MarginImageAppearance.Visible;
            this.wizard.Name = "wizard";
            this.wizard.OwnerForm = this;
            // 
            // introductionPageWelcome
            // 
            this.introductionPageWelcome.Controls.Add(this.informationBox5);
            this.introductionPageWelcome.Controls.Add(this.label2);
            this.introductionPageWelcome.Controls.Add(this.label1);
            resources.ApplyResources(this.introductionPageWelcome, "introductionPageWelcome");
            this.introductionPageWelcome.Name = "introductionPageWelcome";
            this.introductionPageWelcome.NextPage = this.wizardPageSMCOn;
            // 
            // informationBox5
            // 
            resources.ApplyResources(this.informationBox5, "informationBox5");
            this.informationBox5.Name = "informationBox5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // wizardPageSMCOn
            // 
            this.wizardPageSMCOn.AllowMoveNext = false;
            this.wizardPageSMCOn.Controls.Add(this.labelHereHelp2);
            this.wizardPageSMCOn.Controls.Add(this.linkLabelHereHelp);
            this.wizardPageSMCOn.Controls.Add(this.label4);
            this.wizardPageSMCOn.Controls.Add(this.panelSMCOff);
            this.wizardPageSMCOn.Controls.Add(this.panelSMCOn);
            this.wizardPageSMCOn.Controls.Add(this.labelSMCOnText);
            resources.ApplyResources(this.wizardPageSMCOn, "wizardPageSMCOn");
            this.wizardPageSMCOn.Name = "wizardPageSMCOn";
            this.wizardPageSMCOn.NextPage = this.wizardPageAxislength;
            this.wizardPageSMCOn.PreviousPage = this.introductionPageWelcome;
            this.wizardPageSMCOn.BeforeDisplay += new System.EventHandler(this.wizardPageSMCOn_BeforeDisplay);
            // 
            // labelHereHelp2
            // 
            resources.ApplyResources(this.labelHereHelp2, "labelHereHelp2");
            this.labelHereHelp2.Name = "labelHereHelp2";
            // 
            // linkLabelHereHelp
            // 
            resources.ApplyResources(this.linkLabelHereHelp, "linkLabelHereHelp");
            this.linkLabelHereHelp.Name = "linkLabelHereHelp";
            this.linkLabelHereHelp.TabStop = true;
            this.linkLabelHereHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHereHelp_LinkClicked);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panelSMCOff
            // 
            resources.ApplyResources(this.panelSMCOff, "panelSMCOff");
            this.panelSMCOff.Name = "panelSMCOff";
            // 
            // panelSMCOn
            // 
            resources.ApplyResources(this.panelSMCOn, "panelSMCOn");
            this.panelSMCOn.Name = "panelSMCOn";
            // 
            // labelSMCOnText
            // 
            resources.ApplyResources(this.labelSMCOnText, "labelSMCOnText");
            this.labelSMCOnText.Name = "labelSMCOnText";
            // 
            // wizardPageAxislength
            // 
            this.wizardPageAxislength.Controls.Add(this.informationBox10);
            this.wizardPageAxislength.Controls.Add(this.panel1);
            this.wizardPageAxislength.Controls.Add(this.labelWithDivider2);
            resources.ApplyResources(this.wizardPageAxislength, "wizardPageAxislength");
            this.wizardPageAxislength.Name = "wizardPageAxislength";
            this.wizardPageAxislength.NextPage = this.wizardPageAxisResolution;
            this.wizardPageAxislength.PreviousPage = this.wizardPageSMCOn;
            this.wizardPageAxislength.BeforeMoveNext += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageAxislength_BeforeMoveNext);
            // 
            // informationBox10
            // 
            resources.ApplyResources(this.informationBox10, "informationBox10");
            this.informationBox10.Name = "informationBox10";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelAxislength);
            this.panel1.Controls.Add(this.labelAxisLengthZMM);
            this.panel1.Controls.Add(this.labelAxisLengthYMM);
            this.panel1.Controls.Add(this.labelAxisLengthX);
            this.panel1.Controls.Add(this.labelAxisLengthXMM);
            this.panel1.Controls.Add(this.labelAxisLengthY);
            this.panel1.Controls.Add(this.textBoxExAxisLengthZ);
            this.panel1.Controls.Add(this.labelAxisLengthZ);
            this.panel1.Controls.Add(this.textBoxExAxisLengthY);
            this.panel1.Controls.Add(this.textBoxExAxisLengthX);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelAxislength
            // 
            resources.ApplyResources(this.labelAxislength, "labelAxislength");
            this.labelAxislength.Name = "labelAxislength";
            // 
            // labelAxisLengthZMM
            // 
            resources.ApplyResources(this.labelAxisLengthZMM, "labelAxisLengthZMM");
            this.labelAxisLengthZMM.Name = "labelAxisLengthZMM";
            // 
            // labelAxisLengthYMM
            // 
            resources.ApplyResources(this.labelAxisLengthYMM, "labelAxisLengthYMM");
            this.labelAxisLengthYMM.Name = "labelAxisLengthYMM";
            // 
            // labelAxisLengthX
            // 
            resources.ApplyResources(this.labelAxisLengthX, "labelAxisLengthX");
            this.labelAxisLengthX.Name = "labelAxisLengthX";
            // 
            // labelAxisLengthXMM
            // 
            resources.ApplyResources(this.labelAxisLengthXMM, "labelAxisLengthXMM");
            this.labelAxisLengthXMM.Name = "labelAxisLengthXMM";
            // 
            // labelAxisLengthY
            // 
            resources.ApplyResources(this.labelAxisLengthY, "labelAxisLengthY");
            this.labelAxisLengthY.Name = "labelAxisLengthY";
            // 
            // textBoxExAxisLengthZ
            // 
            this.textBoxExAxisLengthZ.DecimalOnly = false;
            this.textBoxExAxisLengthZ.DefaultText = false;
            this.textBoxExAxisLengthZ.DigitOnly = true;
            resources.ApplyResources(this.textBoxExAxisLengthZ, "textBoxExAxisLengthZ");
            this.textBoxExAxisLengthZ.Name = "textBoxExAxisLengthZ";
            this.textBoxExAxisLengthZ.SignDecimalOnly = false;
            // 
            // labelAxisLengthZ
            // 
            resources.ApplyResources(this.labelAxisLengthZ, "labelAxisLengthZ");
            this.labelAxisLengthZ.Name = "labelAxisLengthZ";
            // 
            // textBoxExAxisLengthY
            // 
            this.textBoxExAxisLengthY.DecimalOnly = false;
            this.textBoxExAxisLengthY.DefaultText = false;
            this.textBoxExAxisLengthY.DigitOnly = true;
            resources.ApplyResources(this.textBoxExAxisLengthY, "textBoxExAxisLengthY");
            this.textBoxExAxisLengthY.Name = "textBoxExAxisLengthY";
            this.textBoxExAxisLengthY.SignDecimalOnly = false;
            // 
            // textBoxExAxisLengthX
            // 
            this.textBoxExAxisLengthX.DecimalOnly = false;
            this.textBoxExAxisLengthX.DefaultText = false;
            this.textBoxExAxisLengthX.DigitOnly = true;
            resources.ApplyResources(this.textBoxExAxisLengthX, "textBoxExAxisLengthX");
            this.textBoxExAxisLengthX.Name = "textBoxExAxisLengthX";
            this.textBoxExAxisLengthX.SignDecimalOnly = false;
            // 
            // labelWithDivider2
            // 
            resources.ApplyResources(this.labelWithDivider2, "labelWithDivider2");
            this.labelWithDivider2.Name = "labelWithDivider2";
            // 
            // wizardPageAxisResolution
            // 
            this.wizardPageAxisResolution.Controls.Add(this.label12);
            this.wizardPageAxisResolution.Controls.Add(this.label11);
            this.wizardPageAxisResolution.Controls.Add(this.panel2);
            this.wizardPageAxisResolution.Controls.Add(this.informationBox2);
            this.wizardPageAxisResolution.Controls.Add(this.labelWithDivider3);
            resources.ApplyResources(this.wizardPageAxisResolution, "wizardPageAxisResolution");
            this.wizardPageAxisResolution.Name = "wizardPageAxisResolution";
            this.wizardPageAxisResolution.NextPage = this.wizardPageMovingDirection;
            this.wizardPageAxisResolution.PreviousPage = this.wizardPageAxislength;
            this.wizardPageAxisResolution.BeforeMoveNext += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageAxisResolution_BeforeMoveNext);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBoxExWayTurnY);
            this.panel2.Controls.Add(this.labelX);
            this.panel2.Controls.Add(this.textBoxExResolutionZ);
            this.panel2.Controls.Add(this.labelStepsTurn);
            this.panel2.Controls.Add(this.textBoxExStepsTurnX);
            this.panel2.Controls.Add(this.textBoxExStepsTurnY);
            this.panel2.Controls.Add(this.textBoxExResolutionY);
            this.panel2.Controls.Add(this.textBoxExWayTurnX);
            this.panel2.Controls.Add(this.textBoxExStepsTurnZ);
            this.panel2.Controls.Add(this.textBoxExResolutionX);
            this.panel2.Controls.Add(this.labelWayTurn);
            this.panel2.Controls.Add(this.labelZ);
            this.panel2.Controls.Add(this.labelResolutionMMStep);
            this.panel2.Controls.Add(this.textBoxExWayTurnZ);
            this.panel2.Controls.Add(this.labelResolution);
            this.panel2.Controls.Add(this.labelY);
            this.panel2.Controls.Add(this.labelWayTurnMMU);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // textBoxExWayTurnY
            // 
            this.textBoxExWayTurnY.DecimalOnly = true;
            this.textBoxExWayTurnY.DefaultText = false;
            this.textBoxExWayTurnY.DigitOnly = false;
            resources.ApplyResources(this.textBoxExWayTurnY, "textBoxExWayTurnY");
            this.textBoxExWayTurnY.Name = "textBoxExWayTurnY";
            this.textBoxExWayTurnY.SignDecimalOnly = false;
            // 
            // labelX
            // 
            resources.ApplyResources(this.labelX, "labelX");
            this.labelX.Name = "labelX";
            // 
            // textBoxExResolutionZ
            // 
            this.textBoxExResolutionZ.DecimalOnly = true;
            this.textBoxExResolutionZ.DefaultText = true;
            this.textBoxExResolutionZ.DigitOnly = false;
            resources.ApplyResources(this.textBoxExResolutionZ, "textBoxExResolutionZ");
            this.textBoxExResolutionZ.Name = "textBoxExResolutionZ";
            this.textBoxExResolutionZ.ReadOnly = true;
            this.textBoxExResolutionZ.SignDecimalOnly = false;
            this.textBoxExResolutionZ.TabStop = false;
            // 
            // labelStepsTurn
            // 
            resources.ApplyResources(this.labelStepsTurn, "labelStepsTurn");
            this.labelStepsTurn.Name = "labelStepsTurn";
            // 
            // textBoxExStepsTurnX
            // 
            this.textBoxExStepsTurnX.DecimalOnly = false;
            this.textBoxExStepsTurnX.DefaultText = false;
            this.textBoxExStepsTurnX.DigitOnly = true;
            resources.ApplyResources(this.textBoxExStepsTurnX, "textBoxExStepsTurnX");
            this.textBoxExStepsTurnX.Name = "textBoxExStepsTurnX";
            this.textBoxExStepsTurnX.SignDecimalOnly = false;
            // 
            // textBoxExStepsTurnY
            // 
            this.textBoxExStepsTurnY.DecimalOnly = false;
            this.textBoxExStepsTurnY.DefaultText = false;
            this.textBoxExStepsTurnY.DigitOnly = true;
            resources.ApplyResources(this.textBoxExStepsTurnY, "textBoxExStepsTurnY");
            this.textBoxExStepsTurnY.Name = "textBoxExStepsTurnY";
            this.textBoxExStepsTurnY.SignDecimalOnly = false;
            // 
            // textBoxExResolutionY
            // 
            this.textBoxExResolutionY.DecimalOnly = true;
            this.textBoxExResolutionY.DefaultText = true;
            this.textBoxExResolutionY.DigitOnly = false;
            resources.ApplyResources(this.textBoxExResolutionY, "textBoxExResolutionY");
            this.textBoxExResolutionY.Name = "textBoxExResolutionY";
            this.textBoxExResolutionY.ReadOnly = true;
            this.textBoxExResolutionY.SignDecimalOnly = false;
            this.textBoxExResolutionY.TabStop = false;
            // 
            // textBoxExWayTurnX
            // 
            this.textBoxExWayTurnX.DecimalOnly = true;
            this.textBoxExWayTurnX.DefaultText = false;
            this.textBoxExWayTurnX.DigitOnly = false;
            resources.ApplyResources(this.textBoxExWayTurnX, "textBoxExWayTurnX");
            this.textBoxExWayTurnX.Name = "textBoxExWayTurnX";
            this.textBoxExWayTurnX.SignDecimalOnly = false;
            // 
            // textBoxExStepsTurnZ
            // 
            this.textBoxExStepsTurnZ.DecimalOnly = false;
            this.textBoxExStepsTurnZ.DefaultText = false;
            this.textBoxExStepsTurnZ.DigitOnly = true;
            resources.ApplyResources(this.textBoxExStepsTurnZ, "textBoxExStepsTurnZ");
            this.textBoxExStepsTurnZ.Name = "textBoxExStepsTurnZ";
            this.textBoxExStepsTurnZ.SignDecimalOnly = false;
            // 
            // textBoxExResolutionX
            // 
            this.textBoxExResolutionX.DecimalOnly = true;
            this.textBoxExResolutionX.DefaultText = true;
            this.textBoxExResolutionX.DigitOnly = false;
            resources.ApplyResources(this.textBoxExResolutionX, "textBoxExResolutionX");
            this.textBoxExResolutionX.Name = "textBoxExResolutionX";
            this.textBoxExResolutionX.ReadOnly = true;
            this.textBoxExResolutionX.SignDecimalOnly = false;
            this.textBoxExResolutionX.TabStop = false;
            // 
            // labelWayTurn
            // 
            resources.ApplyResources(this.labelWayTurn, "labelWayTurn");
            this.labelWayTurn.Name = "labelWayTurn";
            // 
            // labelZ
            // 
            resources.ApplyResources(this.labelZ, "labelZ");
            this.labelZ.Name = "labelZ";
            // 
            // labelResolutionMMStep
            // 
            resources.ApplyResources(this.labelResolutionMMStep, "labelResolutionMMStep");
            this.labelResolutionMMStep.Name = "labelResolutionMMStep";
            // 
            // textBoxExWayTurnZ
            // 
            this.textBoxExWayTurnZ.DecimalOnly = true;
            this.textBoxExWayTurnZ.DefaultText = false;
            this.textBoxExWayTurnZ.DigitOnly = false;
            resources.ApplyResources(this.textBoxExWayTurnZ, "textBoxExWayTurnZ");
            this.textBoxExWayTurnZ.Name = "textBoxExWayTurnZ";
            this.textBoxExWayTurnZ.SignDecimalOnly = false;
            // 
            // labelResolution
            // 
            resources.ApplyResources(this.labelResolution, "labelResolution");
            this.labelResolution.Name = "labelResolution";
            // 
            // labelY
            // 
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.Name = "labelY";
            // 
            // labelWayTurnMMU
            // 
            resources.ApplyResources(this.labelWayTurnMMU, "labelWayTurnMMU");
            this.labelWayTurnMMU.Name = "labelWayTurnMMU";
            // 
            // informationBox2
            // 
            resources.ApplyResources(this.informationBox2, "informationBox2");
            this.informationBox2.Name = "informationBox2";
            // 
            // labelWithDivider3
            // 
            resources.ApplyResources(this.labelWithDivider3, "labelWithDivider3");
            this.labelWithDivider3.Name = "labelWithDivider3";
            // 
            // wizardPageMovingDirection
            // 
            this.wizardPageMovingDirection.Controls.Add(this.labelMotorCurrentText);
            this.wizardPageMovingDirection.Controls.Add(this.labelMotorCurrent);
            this.wizardPageMovingDirection.Controls.Add(this.groupBoxMovingDirection);
            this.wizardPageMovingDirection.Controls.Add(this.groupBoxLimitingMotor);
            this.wizardPageMovingDirection.Controls.Add(this.informationBox4);
            this.wizardPageMovingDirection.Controls.Add(this.labelWithDivider8);
            this.wizardPageMovingDirection.Controls.Add(this.labelWithDivider7);
            this.wizardPageMovingDirection.Controls.Add(this.moveControlRefDirection);
            resources.ApplyResources(this.wizardPageMovingDirection, "wizardPageMovingDirection");
            this.wizardPageMovingDirection.Name = "wizardPageMovingDirection";
            this.wizardPageMovingDirection.NextPage = this.wizardPageFreeReferenceSwitches;
            this.wizardPageMovingDirection.PreviousPage = this.wizardPageAxisResolution;
            this.wizardPageMovingDirection.BeforeMoveNext += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageMovingDirection_BeforeMoveNext);
            // 
            // labelMotorCurrentText
            // 
            resources.ApplyResources(this.labelMotorCurrentText, "labelMotorCurrentText");
            this.labelMotorCurrentText.Name = "labelMotorCurrentText";
            // 
            // labelMotorCurrent
            // 
            resources.ApplyResources(this.labelMotorCurrent, "labelMotorCurrent");
            this.labelMotorCurrent.Name = "labelMotorCurrent";
            // 
            // groupBoxMovingDirection
            // 
            this.groupBoxMovingDirection.Controls.Add(this.checkBoxZDriveDirectionInvert);
            this.groupBoxMovingDirection.Controls.Add(this.checkBoxYDriveDirectionInvert);
            this.groupBoxMovingDirection.Controls.Add(this.checkBoxXDriveDirectionInvert);
            resources.ApplyResources(this.groupBoxMovingDirection, "groupBoxMovingDirection");
            this.groupBoxMovingDirection.Name = "groupBoxMovingDirection";
            this.groupBoxMovingDirection.TabStop = false;
            // 
            // checkBoxZDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxZDriveDirectionInvert, "checkBoxZDriveDirectionInvert");
            this.checkBoxZDriveDirectionInvert.Name = "checkBoxZDriveDirectionInvert";
            this.checkBoxZDriveDirectionInvert.CheckedChanged += new System.EventHandler(this.checkBoxZDriveDirectionInvert_CheckedChanged);
            // 
            // checkBoxYDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxYDriveDirectionInvert, "checkBoxYDriveDirectionInvert");
            this.checkBoxYDriveDirectionInvert.Name = "checkBoxYDriveDirectionInvert";
            this.checkBoxYDriveDirectionInvert.CheckedChanged += new System.EventHandler(this.checkBoxYDriveDirectionInvert_CheckedChanged);
            // 
            // checkBoxXDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxXDriveDirectionInvert, "checkBoxXDriveDirectionInvert");
            this.checkBoxXDriveDirectionInvert.Name = "checkBoxXDriveDirectionInvert";
            this.checkBoxXDriveDirectionInvert.CheckedChanged += new System.EventHandler(this.checkBoxXDriveDirectionInvert_CheckedChanged);
            // 
            // groupBoxLimitingMotor
            // 
            this.groupBoxLimitingMotor.Controls.Add(this.comboBoxLimitingMotorCurrent);
            this.groupBoxLimitingMotor.Controls.Add(this.labelLimitingMotorCurrent);
            this.groupBoxLimitingMotor.Controls.Add(this.checkBoxElectricInvert);
            resources.ApplyResources(this.groupBoxLimitingMotor, "groupBoxLimitingMotor");
            this.groupBoxLimitingMotor.Name = "groupBoxLimitingMotor";
            this.groupBoxLimitingMotor.TabStop = false;
            // 
            // comboBoxLimitingMotorCurrent
            // 
            this.comboBoxLimitingMotorCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxLimitingMotorCurrent, "comboBoxLimitingMotorCurrent");
            this.comboBoxLimitingMotorCurrent.Items.AddRange(new object[] {
            resources.GetString("comboBoxLimitingMotorCurrent.Items"),
            resources.GetString("comboBoxLimitingMotorCurrent.Items1")});
            this.comboBoxLimitingMotorCurrent.Name = "comboBoxLimitingMotorCurrent";
            this.comboBoxLimitingMotorCurrent.SelectedIndexChanged += new System.EventHandler(this.comboBoxLimitingMotorCurrent_SelectedIndexChanged);
            // 
            // labelLimitingMotorCurrent
            // 
            this.labelLimitingMotorCurrent.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.labelLimitingMotorCurrent, "labelLimitingMotorCurrent");
            this.labelLimitingMotorCurrent.Name = "labelLimitingMotorCurrent";
            // 
            // checkBoxElectricInvert
            // 
            resources.ApplyResources(this.checkBoxElectricInvert, "checkBoxElectricInvert");
            this.checkBoxElectricInvert.Name = "checkBoxElectricInvert";
            this.checkBoxElectricInvert.CheckedChanged += new System.EventHandler(this.checkBoxElectricInvert_CheckedChanged);
            // 
            // informationBox4
            // 
            resources.ApplyResources(this.informationBox4, "informationBox4");
            this.informationBox4.Name = "informationBox4";
            // 
            // labelWithDivider8
            // 
            resources.ApplyResources(this.labelWithDivider8, "labelWithDivider8");
            this.labelWithDivider8.Name = "labelWithDivider8";
            // 
            // labelWithDivider7
            // 
            resources.ApplyResources(this.labelWithDivider7, "labelWithDivider7");
            this.labelWithDivider7.Name = "labelWithDivider7";
            // 
            // moveControlRefDirection
            // 
            this.moveControlRefDirection.EnabledPanelSpeed = true;
            resources.ApplyResources(this.moveControlRefDirection, "moveControlRefDirection");
            this.moveControlRefDirection.Name = "moveControlRefDirection";
            // 
            // moveControlRefDirection SpeedXY
            // 
            this.moveControlRefDirection.SpeedXY = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // moveControlRefDirection SpeedZ
            // 
            this.moveControlRefDirection.SpeedZ = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // wizardPageFreeReferenceSwitches
            // 
            this.wizardPageFreeReferenceSwitches.Controls.Add(this.informationBox9);
            this.wizardPageFreeReferenceSwitches.Controls.Add(this.labelWithDivider4);
            this.wizardPageFreeReferenceSwitches.Controls.Add(this.moveControlForAxis);
            resources.ApplyResources(this.wizardPageFreeReferenceSwitches, "wizardPageFreeReferenceSwitches");
            this.wizardPageFreeReferenceSwitches.Name = "wizardPageFreeReferenceSwitches";
            this.wizardPageFreeReferenceSwitches.NextPage = this.wizardPageReferenzInputs;
            this.wizardPageFreeReferenceSwitches.PreviousPage = this.wizardPageMovingDirection;
            this.wizardPageFreeReferenceSwitches.BeforeMoveNext += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageFreeReferenceSwitches_BeforeMoveNext);
            // 
            // informationBox9
            // 
            resources.ApplyResources(this.informationBox9, "informationBox9");
            this.informationBox9.Name = "informationBox9";
            // 
            // labelWithDivider4
            // 
            resources.ApplyResources(this.labelWithDivider4, "labelWithDivider4");
            this.labelWithDivider4.Name = "labelWithDivider4";
            // 
            // moveControlForAxis
            // 
            this.moveControlForAxis.EnabledPanelSpeed = true;
            resources.ApplyResources(this.moveControlForAxis, "moveControlForAxis");
            this.moveControlForAxis.Name = "moveControlForAxis";
            // 
            // moveControlForAxis SpeedXY
            // 
            this.moveControlForAxis.SpeedXY = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // moveControlForAxis SpeedZ
            // 
            this.moveControlForAxis.SpeedZ = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // wizardPageReferenzInputs
            // 
            this.wizardPageReferenzInputs.Controls.Add(this.label8);
            this.wizardPageReferenzInputs.Controls.Add(this.label7);
            this.wizardPageReferenzInputs.Controls.Add(this.panel4);
            this.wizardPageReferenzInputs.Controls.Add(this.labelWithDivider1);
            this.wizardPageReferenzInputs.Controls.Add(this.informationBox1);
            this.wizardPageReferenzInputs.Controls.Add(this.labelWithDividerSyntaxEditor);
            this.wizardPageReferenzInputs.Controls.Add(this.inputControl);
            resources.ApplyResources(this.wizardPageReferenzInputs, "wizardPageReferenzInputs");
            this.wizardPageReferenzInputs.Name = "wizardPageReferenzInputs";
            this.wizardPageReferenzInputs.NextPage = this.wizardPageSpeeds;
            this.wizardPageReferenzInputs.PreviousPage = this.wizardPageFreeReferenceSwitches;
            this.wizardPageReferenzInputs.BeforeMoveNext += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageReferenzInputs_BeforeMoveNext);
            this.wizardPageReferenzInputs.BeforeDisplay += new System.EventHandler(this.wizardPageReferenzInputs_BeforeDisplay);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.comboBoxPinNumberZ);
            this.panel4.Controls.Add(this.labelNumberZ);
            this.panel4.Controls.Add(this.comboBoxPinNumberY);
            this.panel4.Controls.Add(this.labelNumberX);
            this.panel4.Controls.Add(this.labelNumberY);
            this.panel4.Controls.Add(this.comboBoxPinNumberX);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // comboBoxPinNumberZ
            // 
            this.comboBoxPinNumberZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPinNumberZ, "comboBoxPinNumberZ");
            this.comboBoxPinNumberZ.Items.AddRange(new object[] {
            resources.GetString("comboBoxPinNumberZ.Items"),
            resources.GetString("comboBoxPinNumberZ.Items1"),
            resources.GetString("comboBoxPinNumberZ.Items2"),
            resources.GetString("comboBoxPinNumberZ.Items3"),
            resources.GetString("comboBoxPinNumberZ.Items4")});
            this.comboBoxPinNumberZ.Name = "comboBoxPinNumberZ";
            // 
            // labelNumberZ
            // 
            resources.ApplyResources(this.labelNumberZ, "labelNumberZ");
            this.labelNumberZ.Name = "labelNumberZ";
            // 
            // comboBoxPinNumberY
            // 
            this.comboBoxPinNumberY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPinNumberY, "comboBoxPinNumberY");
            this.comboBoxPinNumberY.Items.AddRange(new object[] {
            resources.GetString("comboBoxPinNumberY.Items"),
            resources.GetString("comboBoxPinNumberY.Items1"),
            resources.GetString("comboBoxPinNumberY.Items2"),
            resources.GetString("comboBoxPinNumberY.Items3"),
            resources.GetString("comboBoxPinNumberY.Items4")});
            this.comboBoxPinNumberY.Name = "comboBoxPinNumberY";
            // 
            // labelNumberX
            // 
            resources.ApplyResources(this.labelNumberX, "labelNumberX");
            this.labelNumberX.Name = "labelNumberX";
            // 
            // labelNumberY
            // 
            resources.ApplyResources(this.labelNumberY, "labelNumberY");
            this.labelNumberY.Name = "labelNumberY";
            // 
            // comboBoxPinNumberX
            // 
            this.comboBoxPinNumberX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPinNumberX, "comboBoxPinNumberX");
            this.comboBoxPinNumberX.Items.AddRange(new object[] {
            resources.GetString("comboBoxPinNumberX.Items"),
            resources.GetString("comboBoxPinNumberX.Items1"),
            resources.GetString("comboBoxPinNumberX.Items2"),
            resources.GetString("comboBoxPinNumberX.Items3"),
            resources.GetString("comboBoxPinNumberX.Items4")});
            this.comboBoxPinNumberX.Name = "comboBoxPinNumberX";
            // 
            // labelWithDivider1
            // 
            resources.ApplyResources(this.labelWithDivider1, "labelWithDivider1");
            this.labelWithDivider1.Name = "labelWithDivider1";
            // 
            // informationBox1
            // 
            resources.ApplyResources(this.informationBox1, "informationBox1");
            this.informationBox1.Name = "informationBox1";
            // 
            // labelWithDividerSyntaxEditor
            // 
            resources.ApplyResources(this.labelWithDividerSyntaxEditor, "labelWithDividerSyntaxEditor");
            this.labelWithDividerSyntaxEditor.Name = "labelWithDividerSyntaxEditor";
            // 
            // inputControl
            // 
            resources.ApplyResources(this.inputControl, "inputControl");
            this.inputControl.Name = "inputControl";
            // 
            // wizardPageSpeeds
            // 
            this.wizardPageSpeeds.Controls.Add(this.labelReferenceMove);
            this.wizardPageSpeeds.Controls.Add(this.labelWarningMove);
            this.wizardPageSpeeds.Controls.Add(this.label6);
            this.wizardPageSpeeds.Controls.Add(this.label5);
            this.wizardPageSpeeds.Controls.Add(this.labelWithDivider9);
            this.wizardPageSpeeds.Controls.Add(this.informationBox6);
            this.wizardPageSpeeds.Controls.Add(this.panel9);
            this.wizardPageSpeeds.Controls.Add(this.labelWithDivider11);
            this.wizardPageSpeeds.Controls.Add(this.moveControlSpeed);
            resources.ApplyResources(this.wizardPageSpeeds, "wizardPageSpeeds");
            this.wizardPageSpeeds.Name = "wizardPageSpeeds";
            this.wizardPageSpeeds.NextPage = this.wizardPageReferenceDirection;
            this.wizardPageSpeeds.PreviousPage = this.wizardPageReferenzInputs;
            this.wizardPageSpeeds.BeforeMoveNext += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageSpeeds_BeforeMoveNext);
            this.wizardPageSpeeds.BeforeDisplay += new System.EventHandler(this.wizardPageSpeeds_BeforeDisplay);
            // 
            // labelReferenceMove
            // 
            resources.ApplyResources(this.labelReferenceMove, "labelReferenceMove");
            this.labelReferenceMove.Name = "labelReferenceMove";
            // 
            // labelWarningMove
            // 
            resources.ApplyResources(this.labelWarningMove, "labelWarningMove");
            this.labelWarningMove.Name = "labelWarningMove";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labelWithDivider9
            // 
            resources.ApplyResources(this.labelWithDivider9, "labelWithDivider9");
            this.labelWithDivider9.Name = "labelWithDivider9";
            // 
            // informationBox6
            // 
            resources.ApplyResources(this.informationBox6, "informationBox6");
            this.informationBox6.Name = "informationBox6";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.labelRefAcceleration);
            this.panel9.Controls.Add(this.labelMoveAcceleration);
            this.panel9.Controls.Add(this.comboBoxRefSpeedAcceleration);
            this.panel9.Controls.Add(this.comboBoxMaxSpeedAcceleration);
            this.panel9.Controls.Add(this.labelRefMM2);
            this.panel9.Controls.Add(this.radioButtonRefSpeed);
            this.panel9.Controls.Add(this.labelRefMM1);
            this.panel9.Controls.Add(this.radioButtonMaxSpeed);
            this.panel9.Controls.Add(this.labelRefZ);
            this.panel9.Controls.Add(this.floatingUpDownMaxSpeedXY);
            this.panel9.Controls.Add(this.labelRefXY);
            this.panel9.Controls.Add(this.floatingUpDownRefSpeedXY);
            this.panel9.Controls.Add(this.labelMaxMM2);
            this.panel9.Controls.Add(this.floatingUpDownRefSpeedZ);
            this.panel9.Controls.Add(this.floatingUpDownMaxSpeedZ);
            this.panel9.Controls.Add(this.labelMaxMM1);
            this.panel9.Controls.Add(this.labelMaxXY);
            this.panel9.Controls.Add(this.labelMaxZ);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // labelRefAcceleration
            // 
            resources.ApplyResources(this.labelRefAcceleration, "labelRefAcceleration");
            this.labelRefAcceleration.Name = "labelRefAcceleration";
            // 
            // labelMoveAcceleration
            // 
            resources.ApplyResources(this.labelMoveAcceleration, "labelMoveAcceleration");
            this.labelMoveAcceleration.Name = "labelMoveAcceleration";
            // 
            // comboBoxRefSpeedAcceleration
            // 
            this.comboBoxRefSpeedAcceleration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxRefSpeedAcceleration, "comboBoxRefSpeedAcceleration");
            this.comboBoxRefSpeedAcceleration.Items.AddRange(new object[] {
            resources.GetString("comboBoxRefSpeedAcceleration.Items"),
            resources.GetString("comboBoxRefSpeedAcceleration.Items1"),
            resources.GetString("comboBoxRefSpeedAcceleration.Items2"),
            resources.GetString("comboBoxRefSpeedAcceleration.Items3")});
            this.comboBoxRefSpeedAcceleration.Name = "comboBoxRefSpeedAcceleration";
            // 
            // comboBoxMaxSpeedAcceleration
            // 
            this.comboBoxMaxSpeedAcceleration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxMaxSpeedAcceleration, "comboBoxMaxSpeedAcceleration");
            this.comboBoxMaxSpeedAcceleration.Items.AddRange(new object[] {
            resources.GetString("comboBoxMaxSpeedAcceleration.Items"),
            resources.GetString("comboBoxMaxSpeedAcceleration.Items1"),
            resources.GetString("comboBoxMaxSpeedAcceleration.Items2"),
            resources.GetString("comboBoxMaxSpeedAcceleration.Items3")});
            this.comboBoxMaxSpeedAcceleration.Name = "comboBoxMaxSpeedAcceleration";
            // 
            // labelRefMM2
            // 
            resources.ApplyResources(this.labelRefMM2, "labelRefMM2");
            this.labelRefMM2.Name = "labelRefMM2";
            // 
            // radioButtonRefSpeed
            // 
            resources.ApplyResources(this.radioButtonRefSpeed, "radioButtonRefSpeed");
            this.radioButtonRefSpeed.Name = "radioButtonRefSpeed";
            this.radioButtonRefSpeed.UseVisualStyleBackColor = true;
            this.radioButtonRefSpeed.CheckedChanged += new System.EventHandler(this.radioButtonRefSpeed_CheckedChanged);
            // 
            // labelRefMM1
            // 
            resources.ApplyResources(this.labelRefMM1, "labelRefMM1");
            this.labelRefMM1.Name = "labelRefMM1";
            // 
            // radioButtonMaxSpeed
            // 
            resources.ApplyResources(this.radioButtonMaxSpeed, "radioButtonMaxSpeed");
            this.radioButtonMaxSpeed.Checked = true;
            this.radioButtonMaxSpeed.Name = "radioButtonMaxSpeed";
            this.radioButtonMaxSpeed.TabStop = true;
            this.radioButtonMaxSpeed.UseVisualStyleBackColor = true;
            this.radioButtonMaxSpeed.CheckedChanged += new System.EventHandler(this.radioButtonMaxSpeed_CheckedChanged);
            // 
            // labelRefZ
            // 
            resources.ApplyResources(this.labelRefZ, "labelRefZ");
            this.labelRefZ.Name = "labelRefZ";
            // 
            // floatingUpDownMaxSpeedXY
            // 
            this.floatingUpDownMaxSpeedXY.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownMaxSpeedXY, "floatingUpDownMaxSpeedXY");
            this.floatingUpDownMaxSpeedXY.Maximum = 50000;
            this.floatingUpDownMaxSpeedXY.Minimum = 0;
            this.floatingUpDownMaxSpeedXY.Name = "floatingUpDownMaxSpeedXY";
            this.floatingUpDownMaxSpeedXY.RoundDecimals = 3;
            this.floatingUpDownMaxSpeedXY.Value = 10;
            this.floatingUpDownMaxSpeedXY.ViewLimit = true;
            // 
            // labelRefXY
            // 
            resources.ApplyResources(this.labelRefXY, "labelRefXY");
            this.labelRefXY.Name = "labelRefXY";
            // 
            // floatingUpDownRefSpeedXY
            // 
            this.floatingUpDownRefSpeedXY.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownRefSpeedXY, "floatingUpDownRefSpeedXY");
            this.floatingUpDownRefSpeedXY.Maximum = 50000;
            this.floatingUpDownRefSpeedXY.Minimum = 0;
            this.floatingUpDownRefSpeedXY.Name = "floatingUpDownRefSpeedXY";
            this.floatingUpDownRefSpeedXY.RoundDecimals = 3;
            this.floatingUpDownRefSpeedXY.Value = 10;
            this.floatingUpDownRefSpeedXY.ViewLimit = true;
            // 
            // labelMaxMM2
            // 
            resources.ApplyResources(this.labelMaxMM2, "labelMaxMM2");
            this.labelMaxMM2.Name = "labelMaxMM2";
            // 
            // floatingUpDownRefSpeedZ
            // 
            this.floatingUpDownRefSpeedZ.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownRefSpeedZ, "floatingUpDownRefSpeedZ");
            this.floatingUpDownRefSpeedZ.Maximum = 50000;
            this.floatingUpDownRefSpeedZ.Minimum = 0;
            this.floatingUpDownRefSpeedZ.Name = "floatingUpDownRefSpeedZ";
            this.floatingUpDownRefSpeedZ.RoundDecimals = 3;
            this.floatingUpDownRefSpeedZ.Value = 5;
            this.floatingUpDownRefSpeedZ.ViewLimit = true;
            // 
            // floatingUpDownMaxSpeedZ
            // 
            this.floatingUpDownMaxSpeedZ.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownMaxSpeedZ, "floatingUpDownMaxSpeedZ");
            this.floatingUpDownMaxSpeedZ.Maximum = 50000;
            this.floatingUpDownMaxSpeedZ.Minimum = 0;
            this.floatingUpDownMaxSpeedZ.Name = "floatingUpDownMaxSpeedZ";
            this.floatingUpDownMaxSpeedZ.RoundDecimals = 3;
            this.floatingUpDownMaxSpeedZ.Value = 5;
            this.floatingUpDownMaxSpeedZ.ViewLimit = true;
            // 
            // labelMaxMM1
            // 
            resources.ApplyResources(this.labelMaxMM1, "labelMaxMM1");
            this.labelMaxMM1.Name = "labelMaxMM1";
            // 
            // labelMaxXY
            // 
            resources.ApplyResources(this.labelMaxXY, "labelMaxXY");
            this.labelMaxXY.Name = "labelMaxXY";
            // 
            // labelMaxZ
            // 
            resources.ApplyResources(this.labelMaxZ, "labelMaxZ");
            this.labelMaxZ.Name = "labelMaxZ";
            // 
            // labelWithDivider11
            // 
            resources.ApplyResources(this.labelWithDivider11, "labelWithDivider11");
            this.labelWithDivider11.Name = "labelWithDivider11";
            // 
            // moveControlSpeed
            // 
            this.moveControlSpeed.EnabledPanelSpeed = false;
            resources.ApplyResources(this.moveControlSpeed, "moveControlSpeed");
            this.moveControlSpeed.Name = "moveControlSpeed";
            // 
            // moveControlSpeed SpeedXY
            // 
            this.moveControlSpeed.SpeedXY = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // moveControlSpeed SpeedZ
            // 
            this.moveControlSpeed.SpeedZ = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // wizardPageReferenceDirection
            // 
            this.wizardPageReferenceDirection.Controls.Add(this.label10);
            this.wizardPageReferenceDirection.Controls.Add(this.label9);
            this.wizardPageReferenceDirection.Controls.Add(this.buttonRefStartZ);
            this.wizardPageReferenceDirection.Controls.Add(this.buttonRefStartY);
            this.wizardPageReferenceDirection.Controls.Add(this.buttonRefAbort);
            this.wizardPageReferenceDirection.Controls.Add(this.informationBox3);
            this.wizardPageReferenceDirection.Controls.Add(this.buttonRefStartX);
            this.wizardPageReferenceDirection.Controls.Add(this.panelRefDirectionInvert);
            this.wizardPageReferenceDirection.Controls.Add(this.labelWithDivider5);
            this.wizardPageReferenceDirection.Controls.Add(this.labelWithDivider6);
            resources.ApplyResources(this.wizardPageReferenceDirection, "wizardPageReferenceDirection");
            this.wizardPageReferenceDirection.Name = "wizardPageReferenceDirection";
            this.wizardPageReferenceDirection.NextPage = this.wizardPageAcceleration;
            this.wizardPageReferenceDirection.PreviousPage = this.wizardPageSpeeds;
            this.wizardPageReferenceDirection.BeforeMoveNext += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageReferenceDirection_BeforeMoveNext);
            this.wizardPageReferenceDirection.BeforeMoveBack += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageReferenceDirection_BeforeMoveBack);
            this.wizardPageReferenceDirection.BeforeDisplay += new System.EventHandler(this.wizardPageReferenceDirection_BeforeDisplay);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // buttonRefStartZ
            // 
            resources.ApplyResources(this.buttonRefStartZ, "buttonRefStartZ");
            this.buttonRefStartZ.Name = "buttonRefStartZ";
            this.buttonRefStartZ.UseVisualStyleBackColor = true;
            this.buttonRefStartZ.Click += new System.EventHandler(this.buttonRefStartZ_Click);
            // 
            // buttonRefStartY
            // 
            resources.ApplyResources(this.buttonRefStartY, "buttonRefStartY");
            this.buttonRefStartY.Name = "buttonRefStartY";
            this.buttonRefStartY.UseVisualStyleBackColor = true;
            this.buttonRefStartY.Click += new System.EventHandler(this.buttonRefStartY_Click);
            // 
            // buttonRefAbort
            // 
            resources.ApplyResources(this.buttonRefAbort, "buttonRefAbort");
            this.buttonRefAbort.Name = "buttonRefAbort";
            this.buttonRefAbort.UseVisualStyleBackColor = true;
            this.buttonRefAbort.Click += new System.EventHandler(this.buttonRefAbort_Click);
            // 
            // informationBox3
            // 
            resources.ApplyResources(this.informationBox3, "informationBox3");
            this.informationBox3.Name = "informationBox3";
            // 
            // buttonRefStartX
            // 
            resources.ApplyResources(this.buttonRefStartX, "buttonRefStartX");
            this.buttonRefStartX.Name = "buttonRefStartX";
            this.buttonRefStartX.UseVisualStyleBackColor = true;
            this.buttonRefStartX.Click += new System.EventHandler(this.buttonRefStartX_Click);
            // 
            // panelRefDirectionInvert
            // 
            this.panelRefDirectionInvert.Controls.Add(this.label19);
            this.panelRefDirectionInvert.Controls.Add(this.checkBoxZReferenceDriveDirectionInvert);
            this.panelRefDirectionInvert.Controls.Add(this.checkBoxXReferenceDriveDirectionInvert);
            this.panelRefDirectionInvert.Controls.Add(this.checkBoxYReferenceDriveDirectionInvert);
            resources.ApplyResources(this.panelRefDirectionInvert, "panelRefDirectionInvert");
            this.panelRefDirectionInvert.Name = "panelRefDirectionInvert";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // checkBoxZReferenceDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxZReferenceDriveDirectionInvert, "checkBoxZReferenceDriveDirectionInvert");
            this.checkBoxZReferenceDriveDirectionInvert.Name = "checkBoxZReferenceDriveDirectionInvert";
            this.checkBoxZReferenceDriveDirectionInvert.CheckedChanged += new System.EventHandler(this.checkBoxZReferenceDriveDirectionInvert_CheckedChanged);
            // 
            // checkBoxXReferenceDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxXReferenceDriveDirectionInvert, "checkBoxXReferenceDriveDirectionInvert");
            this.checkBoxXReferenceDriveDirectionInvert.Name = "checkBoxXReferenceDriveDirectionInvert";
            this.checkBoxXReferenceDriveDirectionInvert.CheckedChanged += new System.EventHandler(this.checkBoxXReferenceDriveDirectionInvert_CheckedChanged);
            // 
            // checkBoxYReferenceDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxYReferenceDriveDirectionInvert, "checkBoxYReferenceDriveDirectionInvert");
            this.checkBoxYReferenceDriveDirectionInvert.Name = "checkBoxYReferenceDriveDirectionInvert";
            this.checkBoxYReferenceDriveDirectionInvert.CheckedChanged += new System.EventHandler(this.checkBoxYReferenceDriveDirectionInvert_CheckedChanged);
            // 
            // labelWithDivider5
            // 
            resources.ApplyResources(this.labelWithDivider5, "labelWithDivider5");
            this.labelWithDivider5.Name = "labelWithDivider5";
            // 
            // labelWithDivider6
            // 
            resources.ApplyResources(this.labelWithDivider6, "labelWithDivider6");
            this.labelWithDivider6.Name = "labelWithDivider6";
            // 
            // wizardPageAcceleration
            // 
            this.wizardPageAcceleration.Controls.Add(this.label3);
            this.wizardPageAcceleration.Controls.Add(this.buttonDefaultAcceleration);
            this.wizardPageAcceleration.Controls.Add(this.labelWithDivider12);
            this.wizardPageAcceleration.Controls.Add(this.groupBoxSpeedUp);
            this.wizardPageAcceleration.Controls.Add(this.groupBoxStartStopSpeed);
            this.wizardPageAcceleration.Controls.Add(this.informationBox8);
            resources.ApplyResources(this.wizardPageAcceleration, "wizardPageAcceleration");
            this.wizardPageAcceleration.Name = "wizardPageAcceleration";
            this.wizardPageAcceleration.NextPage = this.wizardPageMachineSettingsFile;
            this.wizardPageAcceleration.PreviousPage = this.wizardPageReferenceDirection;
            this.wizardPageAcceleration.BeforeMoveNext += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageAcceleration_BeforeMoveNext);
            this.wizardPageAcceleration.BeforeDisplay += new System.EventHandler(this.wizardPageAcceleration_BeforeDisplay);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonDefaultAcceleration
            // 
            resources.ApplyResources(this.buttonDefaultAcceleration, "buttonDefaultAcceleration");
            this.buttonDefaultAcceleration.Name = "buttonDefaultAcceleration";
            this.buttonDefaultAcceleration.UseVisualStyleBackColor = true;
            this.buttonDefaultAcceleration.Click += new System.EventHandler(this.buttonDefaultAcceleration_Click);
            // 
            // labelWithDivider12
            // 
            resources.ApplyResources(this.labelWithDivider12, "labelWithDivider12");
            this.labelWithDivider12.Name = "labelWithDivider12";
            // 
            // groupBoxSpeedUp
            // 
            this.groupBoxSpeedUp.Controls.Add(this.labelRampNumber);
            this.groupBoxSpeedUp.Controls.Add(this.labelHigh);
            this.groupBoxSpeedUp.Controls.Add(this.labeLLow);
            this.groupBoxSpeedUp.Controls.Add(this.labelJobAcceleration);
            this.groupBoxSpeedUp.Controls.Add(this.trackBarJobAcceleration);
            resources.ApplyResources(this.groupBoxSpeedUp, "groupBoxSpeedUp");
            this.groupBoxSpeedUp.Name = "groupBoxSpeedUp";
            this.groupBoxSpeedUp.TabStop = false;
            // 
            // labelRampNumber
            // 
            this.labelRampNumber.BackColor = System.Drawing.Color.White;
            this.labelRampNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelRampNumber, "labelRampNumber");
            this.labelRampNumber.Name = "labelRampNumber";
            // 
            // labelHigh
            // 
            this.labelHigh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.labelHigh, "labelHigh");
            this.labelHigh.Name = "labelHigh";
            // 
            // labeLLow
            // 
            this.labeLLow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.labeLLow, "labeLLow");
            this.labeLLow.Name = "labeLLow";
            // 
            // labelJobAcceleration
            // 
            this.labelJobAcceleration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.labelJobAcceleration, "labelJobAcceleration");
            this.labelJobAcceleration.Name = "labelJobAcceleration";
            // 
            // trackBarJobAcceleration
            // 
            resources.ApplyResources(this.trackBarJobAcceleration, "trackBarJobAcceleration");
            this.trackBarJobAcceleration.LargeChange = 1;
            this.trackBarJobAcceleration.Maximum = 12;
            this.trackBarJobAcceleration.Name = "trackBarJobAcceleration";
            this.trackBarJobAcceleration.Value = 5;
            this.trackBarJobAcceleration.Scroll += new System.EventHandler(this.trackBarJobAcceleration_Scroll);
            // 
            // groupBoxStartStopSpeed
            // 
            this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedYMMSec);
            this.groupBoxStartStopSpeed.Controls.Add(this.textBoxStartStopY);
            this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedY);
            this.groupBoxStartStopSpeed.Controls.Add(this.floatingUpDownStartStopSpeed);
            this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedZMMSec);
            this.groupBoxStartStopSpeed.Controls.Add(this.textBoxStartStopZ);
            this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedX);
            this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedXMMSec);
            this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedZ);
            resources.ApplyResources(this.groupBoxStartStopSpeed, "groupBoxStartStopSpeed");
            this.groupBoxStartStopSpeed.Name = "groupBoxStartStopSpeed";
            this.groupBoxStartStopSpeed.TabStop = false;
            // 
            // labelStartStopSpeedYMMSec
            // 
            resources.ApplyResources(this.labelStartStopSpeedYMMSec, "labelStartStopSpeedYMMSec");
            this.labelStartStopSpeedYMMSec.Name = "labelStartStopSpeedYMMSec";
            // 
            // textBoxStartStopY
            // 
            resources.ApplyResources(this.textBoxStartStopY, "textBoxStartStopY");
            this.textBoxStartStopY.Name = "textBoxStartStopY";
            this.textBoxStartStopY.ReadOnly = true;
            this.textBoxStartStopY.TabStop = false;
            // 
            // labelStartStopSpeedY
            // 
            resources.ApplyResources(this.labelStartStopSpeedY, "labelStartStopSpeedY");
            this.labelStartStopSpeedY.Name = "labelStartStopSpeedY";
            // 
            // floatingUpDownStartStopSpeed
            // 
            this.floatingUpDownStartStopSpeed.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownStartStopSpeed, "floatingUpDownStartStopSpeed");
            this.floatingUpDownStartStopSpeed.Maximum = 500;
            this.floatingUpDownStartStopSpeed.Minimum = 0;
            this.floatingUpDownStartStopSpeed.Name = "floatingUpDownStartStopSpeed";
            this.floatingUpDownStartStopSpeed.RoundDecimals = 3;
            this.floatingUpDownStartStopSpeed.Value = 1;
            this.floatingUpDownStartStopSpeed.ViewLimit = true;
            // 
            // labelStartStopSpeedZMMSec
            // 
            resources.ApplyResources(this.labelStartStopSpeedZMMSec, "labelStartStopSpeedZMMSec");
            this.labelStartStopSpeedZMMSec.Name = "labelStartStopSpeedZMMSec";
            // 
            // textBoxStartStopZ
            // 
            resources.ApplyResources(this.textBoxStartStopZ, "textBoxStartStopZ");
            this.textBoxStartStopZ.Name = "textBoxStartStopZ";
            this.textBoxStartStopZ.ReadOnly = true;
            this.textBoxStartStopZ.TabStop = false;
            // 
            // labelStartStopSpeedX
            // 
            resources.ApplyResources(this.labelStartStopSpeedX, "labelStartStopSpeedX");
            this.labelStartStopSpeedX.Name = "labelStartStopSpeedX";
            // 
            // labelStartStopSpeedXMMSec
            // 
            resources.ApplyResources(this.labelStartStopSpeedXMMSec, "labelStartStopSpeedXMMSec");
            this.labelStartStopSpeedXMMSec.Name = "labelStartStopSpeedXMMSec";
            // 
            // labelStartStopSpeedZ
            // 
            resources.ApplyResources(this.labelStartStopSpeedZ, "labelStartStopSpeedZ");
            this.labelStartStopSpeedZ.Name = "labelStartStopSpeedZ";
            // 
            // informationBox8
            // 
            resources.ApplyResources(this.informationBox8, "informationBox8");
            this.informationBox8.Name = "informationBox8";
            // 
            // wizardPageMachineSettingsFile
            // 
            this.wizardPageMachineSettingsFile.Controls.Add(this.labelWarningText);
            this.wizardPageMachineSettingsFile.Controls.Add(this.labelWarning);
            this.wizardPageMachineSettingsFile.Controls.Add(this.informationBox11);
            this.wizardPageMachineSettingsFile.Controls.Add(this.labelMachNameSample);
            this.wizardPageMachineSettingsFile.Controls.Add(this.informationBox7);
            this.wizardPageMachineSettingsFile.Controls.Add(this.labelWithDivider10);
            this.wizardPageMachineSettingsFile.Controls.Add(this.labelMachName);
            this.wizardPageMachineSettingsFile.Controls.Add(this.textBoxMachName);
            resources.ApplyResources(this.wizardPageMachineSettingsFile, "wizardPageMachineSettingsFile");
            this.wizardPageMachineSettingsFile.Name = "wizardPageMachineSettingsFile";
            this.wizardPageMachineSettingsFile.NextPage = this.finishPage;
            this.wizardPageMachineSettingsFile.PreviousPage = this.wizardPageAcceleration;
            this.wizardPageMachineSettingsFile.BeforeMoveNext += new Divelements.WizardFramework.WizardPageEventHandler(this.wizardPageMachineSettingsFile_BeforeMoveNext);
            // 
            // labelWarningText
            // 
            resources.ApplyResources(this.labelWarningText, "labelWarningText");
            this.labelWarningText.Name = "labelWarningText";
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // informationBox11
            // 
            this.informationBox11.Icon = Divelements.WizardFramework.SystemIconType.Warning;
            resources.ApplyResources(this.informationBox11, "informationBox11");
            this.informationBox11.Name = "informationBox11";
            // 
            // labelMachNameSample
            // 
            resources.ApplyResources(this.labelMachNameSample, "labelMachNameSample");
            this.labelMachNameSample.Name = "labelMachNameSample";
            // 
            // informationBox7
            // 
            resources.ApplyResources(this.informationBox7, "informationBox7");
            this.informationBox7.Name = "informationBox7";
            // 
            // labelWithDivider10
            // 
            resources.ApplyResources(this.labelWithDivider10, "labelWithDivider10");
            this.labelWithDivider10.Name = "labelWithDivider10";
            // 
            // labelMachName
            // 
            resources.ApplyResources(this.labelMachName, "labelMachName");
            this.labelMachName.Name = "labelMachName";
            // 
            // textBoxMachName
            // 
            resources.ApplyResources(this.textBoxMachName, "textBoxMachName");
            this.textBoxMachName.Name = "textBoxMachName";
            // 
            // finishPage
            // 
            this.finishPage.Controls.Add(this.informationBox12);
            resources.ApplyResources(this.finishPage, "finishPage");
            this.finishPage.Name = "finishPage";
            this.finishPage.PreviousPage = this.wizardPageMachineSettingsFile;
            // 
            // informationBox12
            // 
            resources.ApplyResources(this.informationBox12, "informationBox12");
            this.informationBox12.Icon = Divelements.WizardFramework.SystemIconType.Warning;
            this.informationBox12.Name = "informationBox12";
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // DlgSMCAssist
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSMCAssist";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DlgSMCAssist_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgSMCAssist_FormClosing);
            this.wizard.ResumeLayout(false);
            this.introductionPageWelcome.ResumeLayout(false);
            this.wizardPageSMCOn.ResumeLayout(false);
            this.wizardPageSMCOn.PerformLayout();
            this.wizardPageAxislength.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.wizardPageAxisResolution.ResumeLayout(false);
            this.wizardPageAxisResolution.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.wizardPageMovingDirection.ResumeLayout(false);
            this.wizardPageMovingDirection.PerformLayout();
            this.groupBoxMovingDirection.ResumeLayout(false);
            this.groupBoxLimitingMotor.ResumeLayout(false);
            this.wizardPageFreeReferenceSwitches.ResumeLayout(false);
            this.wizardPageReferenzInputs.ResumeLayout(false);
            this.wizardPageReferenzInputs.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.wizardPageSpeeds.ResumeLayout(false);
            this.wizardPageSpeeds.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.wizardPageReferenceDirection.ResumeLayout(false);
            this.wizardPageReferenceDirection.PerformLayout();
            this.panelRefDirectionInvert.ResumeLayout(false);
            this.panelRefDirectionInvert.PerformLayout();
            this.wizardPageAcceleration.ResumeLayout(false);
            this.groupBoxSpeedUp.ResumeLayout(false);
            this.groupBoxSpeedUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarJobAcceleration)).EndInit();
            this.groupBoxStartStopSpeed.ResumeLayout(false);
            this.groupBoxStartStopSpeed.PerformLayout();
            this.wizardPageMachineSettingsFile.ResumeLayout(false);
            this.wizardPageMachineSettingsFile.PerformLayout();
            this.finishPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
