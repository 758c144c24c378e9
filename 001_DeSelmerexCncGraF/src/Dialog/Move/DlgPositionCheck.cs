/*
 * Runs a machine reference (homing) run for the selected axes in a modal dialog and then shows how
 * far each axis was from its expected position, in millimetres and steps. The caller opens it
 * through a ShowRefDialog overload, which records the current absolute position before the form
 * appears. The run starts either automatically in OnCreateControl or from the OK button; in
 * speed-move mode a Location first moves near the reference point, and its Finish status starts
 * the reference run. Events from Reference set status and per-axis flags, and a timer polls them
 * to update icons, reset coordinates, compute results and close on abort or error.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.SMC4D;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.Utility.Formulary;
using Math=System.Math;
using De.Selmerex.CncGraF.Manage.Path;

#endregion

namespace De.Selmerex.CncGraF.Dialog.Move
{
    public partial class DlgPositionCheck : Form
    {
        #region private fields

        /// <summary>
        /// Status code treated like Error and ErrorStop in timer_Tick, so the dialog closes instead
        /// of showing results.
        /// </summary>
        private const int SMCStatusAborted = 1008;

        /// <summary>
        /// Null until the Reference raises its first status event; timer_Tick waits for a value
        /// before evaluating the run, and the Status property reports ErrorModal while it is still
        /// null.
        /// </summary>
        private int? myStatus = null;
        /// <summary>
        /// When true, OnCreateControl starts the run as soon as the form is created, without
        /// waiting for the OK button.
        /// </summary>
        private bool myStart = false;

        /// <summary>
        /// Only set in speed-move mode or after results when moving off the switch; null means no
        /// preliminary move was made, which timer_Tick treats as permission to reset coordinates.
        /// </summary>
        private Location myLocation;
        /// <summary>
        /// Selects the two-stage start: first a Location move near the reference point, then the
        /// reference run from its Finish event.
        /// </summary>
        private bool mySpeedMove = false;
        /// <summary>
        /// Passed on to Location.MoveToAdjacencyOfReferencePoint when the speed-move stage starts.
        /// </summary>
        private bool myResetSwitchForSpeedReference = true;

        private CncGraFApp myParent;
        private Reference myReference;

        /// <summary>
        /// Absolute global position captured in ShowRefDialog before any movement; CalculateResults
        /// adds it to the reference position to get each axis deviation.
        /// </summary>
        private Point4D mySavedGlobPosition;

        /// <summary>
        /// Set per axis when the Reference reports that axis as referenced; timer_Tick shows the
        /// matching OK icon from these flags.
        /// </summary>
        private bool myReferencedXAxis;
        private bool myReferencedYAxis;
        private bool myReferencedZAxis;
        private bool myReferencedAAxis;
        /// <summary>
        /// Marks the one axis currently running its reference; the running-event handler sets one
        /// and clears the other three, so at most one run icon is lit at a time.
        /// </summary>
        private bool myReferenceXAxis;
        private bool myReferenceYAxis;
        private bool myReferenceZAxis;
        private bool myReferenceAAxis;
        /// <summary>
        /// Set by Abort so the next timer tick closes the dialog rather than showing results.
        /// </summary>
        private bool myAbort;
  
        #endregion

        #region constructors
        
        public DlgPositionCheck(Reference aReference, CncGraFApp aParent) 
        {
            // The timer is stopped here so polling begins only when Start launches the run.
            InitializeComponent();
            timer.Stop();

            myReference = aReference;
            myParent = aParent;

            InitDialog();
        }

        /// <summary>
        ///  init dialog elements - axis are made visible after parent document settings
        /// </summary>
        private void InitDialog()
        {

            // Each axis checkbox is both checked and shown only when that axis is switched on in
            // the document settings, so disabled axes are never referenced.
            checkBoxX.Checked = myParent.Document.Settings.SMC.AxisX.On; 
            checkBoxX.Visible = myParent.Document.Settings.SMC.AxisX.On;

            checkBoxY.Checked = myParent.Document.Settings.SMC.AxisY.On;
            checkBoxY.Visible = myParent.Document.Settings.SMC.AxisY.On;

            checkBoxZ.Checked = myParent.Document.Settings.SMC.AxisZ.On;
            checkBoxZ.Visible = myParent.Document.Settings.SMC.AxisZ.On;
          
            // With axis A off, its checkbox and result label are hidden and unchecked, which also
            // keeps RA false in SetDialogToStart.
            if (!myParent.Document.Settings.SMC.AxisA.On)
            {
                checkBoxA.Checked = false;
                checkBoxA.Visible = false;   
                labelResA.Visible = false;
            }
            else
            {
                // AxisA and Rotation is on
                if (myParent.Document.Settings.SMC.Rotate.XAxis && myParent.Document.Settings.SMC.Rotate.On
                    && !myParent.Document.Settings.SMC.AxisA.On)
                {
                    checkBoxX.Checked = false;
                    checkBoxX.Visible = false;
                    labelResX.Visible = false;
                }
                if (myParent.Document.Settings.SMC.Rotate.YAxis && myParent.Document.Settings.SMC.Rotate.On
                    && !myParent.Document.Settings.SMC.AxisA.On)
                {
                    checkBoxY.Checked = false;
                    checkBoxY.Visible = false;    
                    labelResY.Visible = false;
                }
            }

            // In Z2 mode the fourth axis is presented as a second Z, and ShowResultInfo labels its
            // result the same way.
            if (myParent.Document.Settings.SMC.Z2.On)
            {
                checkBoxA.Text = "Z2";
            }
        }

        /// <summary>
        /// Write-only setters let the caller rename the axis checkboxes; CheckBoxA is overwritten
        /// again only by the Z2 rule in InitDialog if set before construction ends.
        /// </summary>
        public string CheckBoxX
        {
            set
            {
                checkBoxX.Text = value;
            }
        }
        public string CheckBoxY
        {
            set
            {
                checkBoxY.Text = value;
            }
        }
        public string CheckBoxA
        {
            set
            {
                checkBoxA.Text = value;
            }
        }

        /// <summary>
        /// Must be set before the dialog is shown, because the value is read when the speed-move
        /// stage starts.
        /// </summary>
        public bool ResetSwitchForSpeedReference
        {
            set
            {
                myResetSwitchForSpeedReference = value;
            }
        }
        #endregion

        #region init events
        /// <summary>
        /// Called by Start before Reference.Run so status and axis events raised by the run reach
        /// this dialog.
        /// </summary>
        private void InitEvents()
        {
      
            myReference.OnSMCStatusEventHandler += OnSMCStatusEventHandler;
            myReference.OnSMCRunRefenceEventHandler += myReference_OnSMCRefenceEventHandler;
            myReference.OnSMCReferencedEventHandler += myReference_OnSMCReferencedEventHandler;
        }

        /// <summary>
        /// showes, which axis referenced
        /// </summary>
        /// <param name="source">event sender</param>
        /// <param name="e">event arguments</param>
        void myReference_OnSMCReferencedEventHandler(object source, De.Selmerex.SMC4D.Basics.SMCRefEventArgs e)
        {
            // Marks an axis as finished: its running flag is cleared and its referenced flag set;
            // axis values not matching X, Y, Z or A are ignored.
            switch ((int)e.SMCAxis)
            {
                case Reference.X:
                    myReferenceXAxis = false;
                    myReferencedXAxis = true;

                    break;
                case Reference.Y:
                    myReferenceYAxis = false;
                    myReferencedYAxis = true;

                    break;
                case Reference.Z:
                    myReferenceZAxis = false;
                    myReferencedZAxis = true;

                    break;
                case Reference.A:
                    myReferenceAAxis = false;
                    myReferencedAAxis = true;

                    break;
            }
        }

        /// <summary>
        /// showes, which axis is running
        /// </summary>
        /// <param name="source">event sender</param>
        /// <param name="e">event arguments</param>
        void myReference_OnSMCRefenceEventHandler(object source, De.Selmerex.SMC4D.Basics.SMCRefEventArgs e)
        {
            // Only the reported axis keeps its running flag, reflecting that axes are referenced
            // one after another.
            switch ((int)e.SMCAxis)
            {
                case Reference.X:
                    myReferenceXAxis = true;
                    myReferenceYAxis = false;
                    myReferenceZAxis = false;
                    myReferenceAAxis = false;

                    break;
                case Reference.Y:
                    myReferenceYAxis = true;
                    myReferenceXAxis = false;
                    myReferenceZAxis = false;
                    myReferenceAAxis = false;

                    break;
                case Reference.Z:
                    myReferenceZAxis = true;
                    myReferenceXAxis = false;
                    myReferenceYAxis = false;
                    myReferenceAAxis = false;

                    break;
                case Reference.A:
                    myReferenceAAxis = true;
                    myReferenceXAxis = false;
                    myReferenceYAxis = false;
                    myReferenceZAxis = false;
                    break;
            }
        }


        #endregion

        #region properties

        /// <summary>
        /// These properties read and write the checkboxes directly, so ResetCoordinate uses
        /// whatever selection is on screen when the run finishes.
        /// </summary>
        public bool ReferenceX
        {
            get { return checkBoxX.Checked; }
            set { checkBoxX.Checked = value; }
        }

        public bool ReferenceY
        {
            get { return checkBoxY.Checked; }
            set { checkBoxY.Checked = value; }
        }

        public bool ReferenceZ
        {
            get { return checkBoxZ.Checked; }
            set { checkBoxZ.Checked = value; }
        }

        public bool ReferenceA
        {
            get { return checkBoxA.Checked; }
            set { checkBoxA.Checked = value; }
        }

        #endregion

        #region reference methods
        /// <summary>
        /// The position is copied into a new Point4D before ShowDialog, because OnCreateControl may
        /// already start moving the machine while the dialog opens.
        /// </summary>
        public DialogResult ShowRefDialog(IWin32Window owner, bool aStart, bool aSpeedMove)
        {
            myStart = aStart;
            mySpeedMove = aSpeedMove;
            // save starting position to calculate final results
            mySavedGlobPosition = new Point4D(myParent.Document.CoordinateAdmin.AbsolutGlobPosition.X,
                                              myParent.Document.CoordinateAdmin.AbsolutGlobPosition.Y,
                                              myParent.Document.CoordinateAdmin.AbsolutGlobPosition.Z,
                                              myParent.Document.CoordinateAdmin.AbsolutGlobPosition.A);

            return ShowDialog(owner);

        }
        /// <summary>
        /// show dialog start start referencing without any control database search for an switch 
        ///(not executable in case of speedmove)
        /// </summary>
        /// <param name="owner">dialog parent</param>
        /// <param name="aStart">true is automatic start in OnCreateControl</param>
        /// <returns>user result</returns>
        /// 
        public DialogResult ShowRefDialog(IWin32Window owner, bool aStart)
        {

            // This overload leaves mySpeedMove as it is, which is false for a newly constructed
            // dialog, so the run starts directly.
            myStart = aStart;

            // save starting position to calculate final results
            mySavedGlobPosition = new Point4D(myParent.Document.CoordinateAdmin.AbsolutGlobPosition.X,
                                              myParent.Document.CoordinateAdmin.AbsolutGlobPosition.Y,
                                              myParent.Document.CoordinateAdmin.AbsolutGlobPosition.Z,
                                              myParent.Document.CoordinateAdmin.AbsolutGlobPosition.A);

            return ShowDialog(owner);

        }


        /// <summary>
        /// after starting dialog reference is done automatically
        /// </summary>
        protected override void OnCreateControl()
        {
            // OnCreateControl fires when the form is first created during ShowDialog, giving an
            // automatic start once the dialog exists.
            if (myStart)
            {
                // Speed move: axis selection is locked in first, then the Location moves near the
                // reference point, and myLocation_OnStatusEventHandler calls Start when it reports
                // Finish.
                if (mySpeedMove)
                {
                    SetDialogToStart();

                    myLocation = new Location(myParent, false, false);
                    myLocation.OnStatusEventHandler += new Location.StatusEventHandler(myLocation_OnStatusEventHandler);
                    myLocation.MoveToAdjacencyOfReferencePoint(myResetSwitchForSpeedReference);
                }
                else
                {
                    // Direct start: the selection is copied to the Reference and the run begins
                    // immediately.
                    SetDialogToStart();  
                    Start();
                }      
            }
            base.OnCreateControl();
        }

        /// <summary>
        /// starts reference after search switches finished
        /// only executed for speedmove
        /// </summary>
        /// <param name="source">event sender</param>
        /// <param name="e">event arguments</param>
        void myLocation_OnStatusEventHandler(object source, Events.StatusEventArgs e)
        {
            // Status values other than Finish are ignored, so the reference run starts only after
            // the preliminary move completes.
            if (e.Status == De.Selmerex.CncGraF.Events.StatusType.Finish)
            {
                Start();
            }
        }

        /// <summary>
        /// Every status value is stored, whatever it is; timer_Tick then decides between error
        /// close and result display.
        /// </summary>
        void OnSMCStatusEventHandler(object source, De.Selmerex.SMC4D.Basics.SMCStatusEventArgs e)
        {
            myStatus = e.Status;
        }
         
        /// <summary>
        /// Aborts whichever operation is active: a running Reference is stopped with status
        /// UserModal; otherwise a pending Location move is stopped, the external start signal is
        /// restarted, and the status becomes ErrorModal. Setting myStatus and myAbort lets a
        /// running timer close the dialog on its next tick.
        /// </summary>
        private void Abort()
        {
            if (myReference != null && myReference.Status == MoveTypes.SMC.InRun)
            {
                myReference.Abort();
                myStatus = MoveTypes.Status.UserModal; 
            }
            else
            {
                if (myLocation != null)
                {
                    myLocation.Abort();
                    myParent.Document.ExtStartSignal.Start();
                }
                myStatus = MoveTypes.Status.ErrorModal; 
            }
            myAbort = true;
        }
        /// <summary>
        /// KeyPreview is enabled on the form, so Escape reaches this handler even when a child
        /// control has focus; it aborts only while the reference is in run.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (myReference.Status == MoveTypes.SMC.InRun)
                {
                    Abort();    
                }
            }
            base.OnKeyDown(e);
        }
        //  interface Moves
        public int Status
        {
            // Result read by the caller after ShowDialog returns; ErrorModal stands in when no
            // status event ever arrived.
            get
            {
                if (myStatus.HasValue)
                {
                    return myStatus.Value;    
                }
                return MoveTypes.Status.ErrorModal;
            }
            
        }
        #endregion

        #region designer generated code

        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxX;
        private System.Windows.Forms.CheckBox checkBoxY;
        private System.Windows.Forms.CheckBox checkBoxZ;
        private System.Windows.Forms.GroupBox groupBoxAxis;
        private System.Windows.Forms.CheckBox checkBoxA;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.GroupBox groupBoxResult;
        private System.Windows.Forms.Label labelResA;
        private System.Windows.Forms.Label labelResZ;
        private System.Windows.Forms.Label labelResY;
        private System.Windows.Forms.Label labelResX;
        private System.Windows.Forms.PictureBox pictureBoxOkX;
        private System.Windows.Forms.PictureBox pictureBoxOkA;
        private System.Windows.Forms.PictureBox pictureBoxOkZ;
        private System.Windows.Forms.PictureBox pictureBoxOkY;
        private System.Windows.Forms.PictureBox pictureBoxRunA;
        private System.Windows.Forms.PictureBox pictureBoxRunZ;
        private System.Windows.Forms.PictureBox pictureBoxRunY;
        private System.Windows.Forms.PictureBox pictureBoxRunX;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, which owns the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: all four axis checkboxes start checked, KeyPreview is enabled for
        /// Escape handling, and the timer Tick is wired to timer_Tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPositionCheck));
            this.buttonAbort = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxAxis = new System.Windows.Forms.GroupBox();
            this.pictureBoxRunA = new System.Windows.Forms.PictureBox();
            this.pictureBoxRunZ = new System.Windows.Forms.PictureBox();
            this.pictureBoxRunY = new System.Windows.Forms.PictureBox();
            this.pictureBoxRunX = new System.Windows.Forms.PictureBox();
            this.pictureBoxOkA = new System.Windows.Forms.PictureBox();
            this.pictureBoxOkZ = new System.Windows.Forms.PictureBox();
            this.pictureBoxOkY = new System.Windows.Forms.PictureBox();
            this.pictureBoxOkX = new System.Windows.Forms.PictureBox();
            this.checkBoxA = new System.Windows.Forms.CheckBox();
            this.checkBoxZ = new System.Windows.Forms.CheckBox();
            this.checkBoxY = new System.Windows.Forms.CheckBox();
            this.checkBoxX = new System.Windows.Forms.CheckBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxResult = new System.Windows.Forms.GroupBox();
            this.labelResA = new System.Windows.Forms.Label();
            this.labelResZ = new System.Windows.Forms.Label();
            this.labelResY = new System.Windows.Forms.Label();
            this.labelResX = new System.Windows.Forms.Label();
            this.groupBoxAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkX)).BeginInit();
            this.groupBoxResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAbort
            // 
            this.buttonAbort.AccessibleDescription = null;
            this.buttonAbort.AccessibleName = null;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.BackgroundImage = null;
            this.buttonAbort.Font = null;
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxAxis
            // 
            this.groupBoxAxis.AccessibleDescription = null;
            this.groupBoxAxis.AccessibleName = null;
            resources.ApplyResources(this.groupBoxAxis, "groupBoxAxis");
            this.groupBoxAxis.BackgroundImage = null;
            this.groupBoxAxis.Controls.Add(this.pictureBoxRunA);
            this.groupBoxAxis.Controls.Add(this.pictureBoxRunZ);
            this.groupBoxAxis.Controls.Add(this.pictureBoxRunY);
            this.groupBoxAxis.Controls.Add(this.pictureBoxRunX);
            this.groupBoxAxis.Controls.Add(this.pictureBoxOkA);
            this.groupBoxAxis.Controls.Add(this.pictureBoxOkZ);
            this.groupBoxAxis.Controls.Add(this.pictureBoxOkY);
            this.groupBoxAxis.Controls.Add(this.pictureBoxOkX);
            this.groupBoxAxis.Controls.Add(this.checkBoxA);
            this.groupBoxAxis.Controls.Add(this.checkBoxZ);
            this.groupBoxAxis.Controls.Add(this.checkBoxY);
            this.groupBoxAxis.Controls.Add(this.checkBoxX);
            this.groupBoxAxis.Font = null;
            this.groupBoxAxis.Name = "groupBoxAxis";
            this.groupBoxAxis.TabStop = false;
            // 
            // pictureBoxRunA
            // 
            this.pictureBoxRunA.AccessibleDescription = null;
            this.pictureBoxRunA.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxRunA, "pictureBoxRunA");
            this.pictureBoxRunA.BackgroundImage = null;
            this.pictureBoxRunA.Font = null;
            this.pictureBoxRunA.ImageLocation = null;
            this.pictureBoxRunA.Name = "pictureBoxRunA";
            this.pictureBoxRunA.TabStop = false;
            // 
            // pictureBoxRunZ
            // 
            this.pictureBoxRunZ.AccessibleDescription = null;
            this.pictureBoxRunZ.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxRunZ, "pictureBoxRunZ");
            this.pictureBoxRunZ.BackgroundImage = null;
            this.pictureBoxRunZ.Font = null;
            this.pictureBoxRunZ.ImageLocation = null;
            this.pictureBoxRunZ.Name = "pictureBoxRunZ";
            this.pictureBoxRunZ.TabStop = false;
            // 
            // pictureBoxRunY
            // 
            this.pictureBoxRunY.AccessibleDescription = null;
            this.pictureBoxRunY.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxRunY, "pictureBoxRunY");
            this.pictureBoxRunY.BackgroundImage = null;
            this.pictureBoxRunY.Font = null;
            this.pictureBoxRunY.ImageLocation = null;
            this.pictureBoxRunY.Name = "pictureBoxRunY";
            this.pictureBoxRunY.TabStop = false;
            // 
            // pictureBoxRunX
            // 
            this.pictureBoxRunX.AccessibleDescription = null;
            this.pictureBoxRunX.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxRunX, "pictureBoxRunX");
            this.pictureBoxRunX.BackgroundImage = null;
            this.pictureBoxRunX.Font = null;
            this.pictureBoxRunX.ImageLocation = null;
            this.pictureBoxRunX.Name = "pictureBoxRunX";
            this.pictureBoxRunX.TabStop = false;
            // 
            // pictureBoxOkA
            // 
            this.pictureBoxOkA.AccessibleDescription = null;
            this.pictureBoxOkA.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxOkA, "pictureBoxOkA");
            this.pictureBoxOkA.BackgroundImage = null;
            this.pictureBoxOkA.Font = null;
            this.pictureBoxOkA.ImageLocation = null;
            this.pictureBoxOkA.Name = "pictureBoxOkA";
            this.pictureBoxOkA.TabStop = false;
            // 
            // pictureBoxOkZ
            // 
            this.pictureBoxOkZ.AccessibleDescription = null;
            this.pictureBoxOkZ.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxOkZ, "pictureBoxOkZ");
            this.pictureBoxOkZ.BackgroundImage = null;
            this.pictureBoxOkZ.Font = null;
            this.pictureBoxOkZ.ImageLocation = null;
            this.pictureBoxOkZ.Name = "pictureBoxOkZ";
            this.pictureBoxOkZ.TabStop = false;
            // 
            // pictureBoxOkY
            // 
            this.pictureBoxOkY.AccessibleDescription = null;
            this.pictureBoxOkY.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxOkY, "pictureBoxOkY");
            this.pictureBoxOkY.BackgroundImage = null;
            this.pictureBoxOkY.Font = null;
            this.pictureBoxOkY.ImageLocation = null;
            this.pictureBoxOkY.Name = "pictureBoxOkY";
            this.pictureBoxOkY.TabStop = false;
            // 
            // pictureBoxOkX
            // 
            this.pictureBoxOkX.AccessibleDescription = null;
            this.pictureBoxOkX.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxOkX, "pictureBoxOkX");
            this.pictureBoxOkX.BackgroundImage = null;
            this.pictureBoxOkX.Font = null;
            this.pictureBoxOkX.ImageLocation = null;
            this.pictureBoxOkX.Name = "pictureBoxOkX";
            this.pictureBoxOkX.TabStop = false;
            // 
            // checkBoxA
            // 
            this.checkBoxA.AccessibleDescription = null;
            this.checkBoxA.AccessibleName = null;
            resources.ApplyResources(this.checkBoxA, "checkBoxA");
            this.checkBoxA.BackgroundImage = null;
            this.checkBoxA.Checked = true;
            this.checkBoxA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxA.Font = null;
            this.checkBoxA.Name = "checkBoxA";
            // 
            // checkBoxZ
            // 
            this.checkBoxZ.AccessibleDescription = null;
            this.checkBoxZ.AccessibleName = null;
            resources.ApplyResources(this.checkBoxZ, "checkBoxZ");
            this.checkBoxZ.BackgroundImage = null;
            this.checkBoxZ.Checked = true;
            this.checkBoxZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxZ.Font = null;
            this.checkBoxZ.Name = "checkBoxZ";
            // 
            // checkBoxY
            // 
            this.checkBoxY.AccessibleDescription = null;
            this.checkBoxY.AccessibleName = null;
            resources.ApplyResources(this.checkBoxY, "checkBoxY");
            this.checkBoxY.BackgroundImage = null;
            this.checkBoxY.Checked = true;
            this.checkBoxY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxY.Font = null;
            this.checkBoxY.Name = "checkBoxY";
            // 
            // checkBoxX
            // 
            this.checkBoxX.AccessibleDescription = null;
            this.checkBoxX.AccessibleName = null;
            resources.ApplyResources(this.checkBoxX, "checkBoxX");
            this.checkBoxX.BackgroundImage = null;
            this.checkBoxX.Checked = true;
            this.checkBoxX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX.Font = null;
            this.checkBoxX.Name = "checkBoxX";
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBoxResult
            // 
            this.groupBoxResult.AccessibleDescription = null;
            this.groupBoxResult.AccessibleName = null;
            resources.ApplyResources(this.groupBoxResult, "groupBoxResult");
            this.groupBoxResult.BackgroundImage = null;
            this.groupBoxResult.Controls.Add(this.labelResA);
            this.groupBoxResult.Controls.Add(this.labelResZ);
            this.groupBoxResult.Controls.Add(this.labelResY);
            this.groupBoxResult.Controls.Add(this.labelResX);
            this.groupBoxResult.Font = null;
            this.groupBoxResult.Name = "groupBoxResult";
            this.groupBoxResult.TabStop = false;
            // 
            // labelResA
            // 
            this.labelResA.AccessibleDescription = null;
            this.labelResA.AccessibleName = null;
            resources.ApplyResources(this.labelResA, "labelResA");
            this.labelResA.Font = null;
            this.labelResA.Name = "labelResA";
            // 
            // labelResZ
            // 
            this.labelResZ.AccessibleDescription = null;
            this.labelResZ.AccessibleName = null;
            resources.ApplyResources(this.labelResZ, "labelResZ");
            this.labelResZ.Font = null;
            this.labelResZ.Name = "labelResZ";
            // 
            // labelResY
            // 
            this.labelResY.AccessibleDescription = null;
            this.labelResY.AccessibleName = null;
            resources.ApplyResources(this.labelResY, "labelResY");
            this.labelResY.Font = null;
            this.labelResY.Name = "labelResY";
            // 
            // labelResX
            // 
            this.labelResX.AccessibleDescription = null;
            this.labelResX.AccessibleName = null;
            resources.ApplyResources(this.labelResX, "labelResX");
            this.labelResX.Font = null;
            this.labelResX.Name = "labelResX";
            // 
            // DlgPositionCheck
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxResult);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxAxis);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonAbort);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPositionCheck";
            this.ShowInTaskbar = false;
            this.groupBoxAxis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkX)).EndInit();
            this.groupBoxResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion designer generated code

        #region events

        /// <summary>
        /// checks periodically, if reference is finished,
        /// calculates results if finished
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void timer_Tick(object sender, EventArgs e)
        {
             
            // Icons mirror the flags written by the Reference event handlers, so they update at
            // the timer rate rather than when the events arrive.
            pictureBoxRunX.Visible = myReferenceXAxis;
            pictureBoxOkX.Visible = myReferencedXAxis;
            
            pictureBoxRunY.Visible = myReferenceYAxis;
            pictureBoxOkY.Visible = myReferencedYAxis;

            pictureBoxRunZ.Visible = myReferenceZAxis;
            pictureBoxOkZ.Visible = myReferencedZAxis;

            pictureBoxRunA.Visible = myReferenceAAxis;
            pictureBoxOkA.Visible = myReferencedAAxis;
            
            
            // test if reference finished
            if (myStatus.HasValue && timer.Enabled)
            {
                // Stopping the timer first makes the evaluation below run only once per run.
                timer.Stop();
                // Coordinates are reset only if there was no preliminary move or that move
                // finished, and ResetCoordinate itself also requires the reference to have
                // finished.
                if (myLocation == null || myLocation.Status == MoveTypes.Status.FinishedModal)
                {
                    ResetCoordinate();
                }
                // On abort or any of the three error statuses the dialog closes without results; a
                // status never set to one of these continues to the result display.
                if (myAbort ||
                    (myStatus == MoveTypes.SMC.Error) ||
                    (myStatus == MoveTypes.SMC.ErrorStop) ||
                    (myStatus == SMCStatusAborted)
                    )
                {
                    Close();
                    return;
                }

                // Swaps OK/Abort for Close so the user can only dismiss the dialog after the run.
                this.Cursor = Cursors.Default;
                buttonOK.Visible = false;
                buttonAbort.Visible = false;
                buttonClose.Visible = true;
                buttonClose.Focus();

                // Defaults of zero remain for axes that were not referenced, since
                // CalculateResults only writes the selected axes.
                double lXMM = 0;
                int lXSteps = 0;
                double lYMM = 0;
                int lYSteps = 0;
                double lZMM = 0;
                int lZSteps = 0;
                double lAMM = 0;
                int lASteps = 0;

                CalculateResults(
                ref lXMM,           //aXMM
                ref lXSteps,        //aXSteps
                ref lYMM,           //aYMM
                ref lYSteps,        //aYSteps
                ref lZMM,           //aZMM
                ref lZSteps,        //aZSteps
                ref lAMM,           //aAMM
                ref lASteps         //aASteps
                );

                ShowResultInfo(
                    lXMM,           //aXMM
                    lXSteps,        //aXSteps
                    lYMM,           //aYMM
                    lYSteps,        //aYSteps
                    lZMM,           //aZMM
                    lZSteps,        //aZSteps
                    lAMM,           //aAMM
                    lASteps         //aASteps
                    );

                // move out reference point after reference run
                        
                if (myParent.Document.Settings.MoveFromReferenceSwitch.On && 
                    myParent.Document.Settings.MoveFromReferenceSwitch.IsDistance())
                {
                    // When the settings ask for a distance move away from the switch, a new
                    // Location performs it and is registered with the document run time.
                    myLocation = new Location(myParent, false, false);
                    myLocation.MoveFromSwitchAfterReference();
                    myParent.Document.RunTime.Set(myLocation);
                } 
            }
        }

        /// <summary>
        /// Sets the coordinates to the referenced position for the axes still checked in the
        /// dialog, then refreshes them; nothing happens unless the reference finished.
        /// </summary>
        private void ResetCoordinate()
        {
            // correct reference point in protocol
            if (myReference.Status == MoveTypes.Status.FinishedModal)
            {
                // The checkbox values select which axes are reset; the two fixed true arguments
                // are passed as given.
                myParent.Document.CoordinateAdmin.ResetCoordinate(myReference.GlobPosition, ReferenceX, ReferenceY, ReferenceZ, true, ReferenceA, true);
                myParent.Document.CoordinateAdmin.UpdateCoordinates();
            }
        }
        /// <summary>
        /// Converts the finished reference position into per-axis deviations from the saved start
        /// position, first in steps, then in millimetres via StepCalc; unselected axes keep the
        /// caller's zero values.
        /// </summary>
        private void CalculateResults(ref double aXMM, ref int aXSteps, ref double aYMM, ref int aYSteps,
                                      ref double aZMM, ref int aZSteps, ref double aAMM, ref int aASteps)
        {
            // calculate reference results
            if (myReference.Status == MoveTypes.Status.FinishedModal)
            {

                // correct reference result with start position
                if (myReference.RX)
                {
                    // Deviation is the saved start plus the reference position; for example a
                    // saved X of 1200 with a reference X of -1195 gives 5 steps.
                    aXSteps = mySavedGlobPosition.X + myReference.GlobPosition.X;  // phase reference differenz is steps on startposition

                    // if referenced on max no reattritivity from startvalue
                    if (myParent.Document.Settings.SMC.ReferencePosition.ReferenceRO ||
                        myParent.Document.Settings.SMC.ReferencePosition.ReferenceRU)
                    {
                        // For the RO and RU reference positions the axis length in steps is added;
                        // evaluation is left to right, so with a length of 40000 steps, saved X
                        // 39990 and reference X 12 the result is 40000 - 39990 + 12 = 22 steps.
                        aXSteps =
                            StepCalc.GetSteps(myParent.Document.Settings.SMC.AxisX.StepsTurn,
                                              myParent.Document.Settings.SMC.AxisX.WayTurn,
                                              myParent.Document.Settings.SMC.AxisX.AxisLength)
                            -
                            mySavedGlobPosition.X + myReference.GlobPosition.X; // phase reference differenz is steps on startposition 
                    }

                    // If X is configured as the rotation axis and axis A is off, steps are
                    // converted using the rotation steps per turn and diameter instead of the
                    // linear way per turn.
                    if (myParent.Document.Settings.SMC.Rotate.On && 
                        myParent.Document.Settings.SMC.Rotate.XAxis && 
                        !myParent.Document.Settings.SMC.AxisA.On)
                    {
                        aXMM = StepCalc.GetMM(myParent.Document.Settings.SMC.Rotate.StepsTurn,
                                               myParent.Document.Settings.SMC.Rotate.Diameter,
                                                aXSteps);
                    }
                    else
                    {
                        aXMM = StepCalc.GetMM(myParent.Document.Settings.SMC.AxisX.StepsTurn,
                                               myParent.Document.Settings.SMC.AxisX.WayTurn,
                                               aXSteps);
                    }
                }
                if (myReference.RY)
                {
                    // Same rule as X, except that Y adds the axis length for the LO and RO
                    // reference positions.
                    aYSteps = mySavedGlobPosition.Y + myReference.GlobPosition.Y;  // phase reference differenz is steps on startposition

                    // if referenced on max no reattritivity from startvalue
                    if (myParent.Document.Settings.SMC.ReferencePosition.ReferenceLO ||
                        myParent.Document.Settings.SMC.ReferencePosition.ReferenceRO)
                    {
                        aYSteps =
                            StepCalc.GetSteps(myParent.Document.Settings.SMC.AxisY.StepsTurn,
                                              myParent.Document.Settings.SMC.AxisY.WayTurn,
                                              myParent.Document.Settings.SMC.AxisY.AxisLength)
                            -
                            mySavedGlobPosition.Y + myReference.GlobPosition.Y; // phase reference differenz is steps on startposition 
                    }

                    if (myParent.Document.Settings.SMC.Rotate.On &&
                        myParent.Document.Settings.SMC.Rotate.YAxis &&
                        !myParent.Document.Settings.SMC.AxisA.On)
                    {
                        aYMM = StepCalc.GetMM(myParent.Document.Settings.SMC.Rotate.StepsTurn,
                                               myParent.Document.Settings.SMC.Rotate.Diameter,
                                                aYSteps);
                    }
                    else
                    {
                        aYMM = StepCalc.GetMM(myParent.Document.Settings.SMC.AxisY.StepsTurn,
                                               myParent.Document.Settings.SMC.AxisY.WayTurn,
                                               aYSteps);
                    }
                }
                if (myReference.RZ)
                {
                    // Z always subtracts its axis length in steps, for example saved 100,
                    // reference 39905 and length 40000 give 5 steps.
                    aZSteps = mySavedGlobPosition.Z + myReference.GlobPosition.Z -
                              StepCalc.GetSteps(myParent.Document.Settings.SMC.AxisZ.StepsTurn,
                                                myParent.Document.Settings.SMC.AxisZ.WayTurn,
                                                myParent.Document.Settings.SMC.AxisZ.AxisLength);

                    aZMM = StepCalc.GetMM(myParent.Document.Settings.SMC.AxisZ.StepsTurn,
                                           myParent.Document.Settings.SMC.AxisZ.WayTurn,
                                           aZSteps);
                }
                // A is evaluated only if its checkbox is visible, it was selected for the run and
                // the axis is switched on.
                if (checkBoxA.Visible && myReference.RA && myParent.Document.Settings.SMC.AxisA.On )
                {
                    if (myParent.Document.Settings.SMC.Z2.On)
                    {
                        // In Z2 mode A behaves like Z and the axis length in steps is subtracted;
                        // otherwise only the saved and reference positions are added.
                        aASteps = mySavedGlobPosition.A + myReference.GlobPosition.A -
                                  StepCalc.GetSteps(myParent.Document.Settings.SMC.AxisA.StepsTurn,
                                                    myParent.Document.Settings.SMC.AxisA.WayTurn,
                                                    myParent.Document.Settings.SMC.AxisA.AxisLength);
                    }
                    else
                    {
                        aASteps = mySavedGlobPosition.A + myReference.GlobPosition.A;
                    }

                    // With rotation on, A is converted with the rotation diameter.
                    if (myParent.Document.Settings.SMC.Rotate.On)
                    {
                        aAMM = StepCalc.GetMM(myParent.Document.Settings.SMC.Rotate.StepsTurn,
                                               myParent.Document.Settings.SMC.Rotate.Diameter,
                                                aASteps);
                    }
                    else
                    {
                        aAMM = StepCalc.GetMM(myParent.Document.Settings.SMC.AxisA.StepsTurn,
                                               myParent.Document.Settings.SMC.AxisA.WayTurn,
                                               aASteps);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one result line per referenced axis, rounded to three decimals; any deviation of
        /// 0.1 mm or more in absolute value turns the label red, so 0.12345 mm shows as 0.123 in
        /// red while -0.05 stays in the default colour.
        /// </summary>
        private void ShowResultInfo(double aXMM, int aXSteps, double aYMM, int aYSteps,
                              double aZMM, int aZSteps, double aAMM, int aASteps)
        {
             // calculate reference results
            if (myReference.Status == MoveTypes.Status.FinishedModal)
            {
                groupBoxResult.Enabled = true;

                if (myReference.RX)
                {
                    if (Math.Abs(aXMM) >= 0.1)
                    {
                        labelResX.ForeColor = Color.Red;
                    }
                    labelResX.Text = "X=   " + CreateOutput(Math.Round(aXMM, 3), aXSteps);
                    labelResX.Visible = true;
                }
                if (myReference.RY)
                {
                    if (Math.Abs(aYMM) >= 0.1)
                    {
                        labelResY.ForeColor = Color.Red;
                    }
                    labelResY.Text = "Y=   " + CreateOutput(Math.Round(aYMM, 3), aYSteps);
                    labelResY.Visible = true;
                }
                if (myReference.RZ)
                {
                    if (Math.Abs(aZMM) >= 0.1)
                    {
                        labelResZ.ForeColor = Color.Red;
                    }
                    labelResZ.Text = "Z=   " + CreateOutput(Math.Round(aZMM, 3), aZSteps);
                    labelResZ.Visible = true;
                }
                // Same visibility and selection test as in CalculateResults, so the A label
                // appears only when a value was computed for it.
                if (checkBoxA.Visible && myReference.RA && myParent.Document.Settings.SMC.AxisA.On)
                {
                    if (Math.Abs(aAMM) >= 0.1)
                    {
                        labelResA.ForeColor = Color.Red;
                    }
                    if (myParent.Document.Settings.SMC.Z2.On)
                    {
                        labelResA.Text = "Z2=  " + CreateOutput(Math.Round(aAMM, 3), aASteps);
                    }
                    else
                    {
                        labelResA.Text = "A=   " + CreateOutput(Math.Round(aAMM, 3), aASteps);
                    }
                    labelResA.Visible = true;
                }
            }
        }

        /// <summary>
        /// Formats a millimetre and a step value with current-culture ToString, for example 0.123
        /// and 5 give "0.123 mm, 5 Steps ".
        /// </summary>
        private string CreateOutput(double aMM, double aSteps)
        {
            string lOutput = "" + aMM.ToString() + " mm, ";
            lOutput = lOutput + aSteps.ToString() + " Steps ";
            return lOutput;
        }

        /// <summary>
        /// start reference
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Same two start paths as OnCreateControl, used when the dialog was not started
            // automatically.
            if (mySpeedMove)
            {
                SetDialogToStart();

                myLocation = new Location(myParent, false, false);
                myLocation.OnStatusEventHandler += new Location.StatusEventHandler(myLocation_OnStatusEventHandler);
                myLocation.MoveToAdjacencyOfReferencePoint(myResetSwitchForSpeedReference);
            }
            else
            {
                SetDialogToStart();  
                Start();
            }
        }

        /// <summary>
        /// Locks the axis group and OK button so the selection cannot change mid-run, and copies
        /// the checkbox states into the Reference flags that Run and the result methods read.
        /// </summary>
        private void SetDialogToStart()
        {
            buttonOK.Enabled = false;
            groupBoxAxis.Enabled = false;
            myReference.RX = checkBoxX.Checked;
            myReference.RY = checkBoxY.Checked;
            myReference.RZ = checkBoxZ.Checked;
            myReference.RA = checkBoxA.Checked;
        }

        /// <summary>
        /// starts reference
        /// </summary>
        private void Start()
        {
            InitEvents();
            myReference.Run();
            timer.Start();
            this.Cursor = Cursors.AppStarting;
        }

        /// <summary>
        /// Closes immediately after aborting, so the timer-based close path is not needed here.
        /// </summary>
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            
            Abort();
            Close();
        }

        /// <summary>
        /// Visible only after results are shown; it closes the dialog without further action.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
