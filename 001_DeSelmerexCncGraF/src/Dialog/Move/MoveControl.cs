/*
 * Jogs the machine by hand: buttons for X, Y, Z and the four XY diagonals start a ManualMove step
 * while held and stop it on release, at speeds read from two spinners. InitMove must run first,
 * because it sets the parent, the SMC settings and the ManualMove, wires the button events and
 * sets button visibility; before that the buttons react to nothing. A press, either a mouse down
 * or a Space key down, is ignored while the move status is INTERPOLATION; otherwise it registers
 * this control with the document's RunTime and starts the step. The I_Runtime members let that
 * runtime query the status, refresh coordinates and abort a running move.
 */
namespace De.Selmerex.CncGraF.Dialog.Move
{
    using System.Windows.Forms;
    using De.Selmerex.CncGraF.SMC4D;
    using De.Selmerex.SMC4D.Basics;
    using De.Selmerex.SMC4D.Move;
    using De.Selmerex.SMC4D.Settings;
    
    
    /// <summary>
    ///Control fr manuelles Fahren
    /// </summary>
    public class MoveControl : System.Windows.Forms.UserControl, I_Runtime
    {
        
        /// <summary>
        /// Stays null unless something assigns it, which is why Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.GroupBox groupBox1;
        
        private System.Windows.Forms.Button buttonXMYP;
        
        private System.Windows.Forms.Button buttonXMYM;
        
        private System.Windows.Forms.Button buttonYPlus;
        
        private System.Windows.Forms.Button buttonXPYM;
        
        private System.Windows.Forms.Button buttonZPlus;
        
        private System.Windows.Forms.Button buttonXPYP;
        
        private System.Windows.Forms.Button buttonZMinus;
        
        private System.Windows.Forms.Button buttonYMinus;
        
        private System.Windows.Forms.Button buttonXPlus;
        
        private System.Windows.Forms.Button buttonXMinus;
        
        private System.Windows.Forms.Label labelMMX;
        
        private System.Windows.Forms.NumericUpDown numericUpDownSpeedXY;
        
        private System.Windows.Forms.Label label4;
        
        private System.Windows.Forms.Label labelMMZ;
        
        private System.Windows.Forms.NumericUpDown numericUpDownSpeedZ;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.Panel panelSpeed;
        
        /// <summary>
        /// Null until InitMove; every press, release, Status and Abort goes through it.
        /// </summary>
        private ManualMove myManualMove;
        
        /// <summary>
        /// Supplies Document.RunTime for registration on each press and CoordinateAdmin for Check.
        /// </summary>
        private CncGraFApp myParent;
        
        /// <summary>
        /// Its axis On flags decide button visibility, and the Acceleration setter writes into this
        /// same settings object.
        /// </summary>
        private SMCSettings mySMC;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not when called from
            // a finalizer.
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the controls; ApplyResources takes layout and text from the resources. Both speed
        /// spinners show one decimal place, allow at most 500 and start at 5 (new decimal(new
        /// int[]{5,0,0,0}) is 5 with scale 0).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelSpeed = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.labelMMZ = new System.Windows.Forms.Label();
            this.numericUpDownSpeedXY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSpeedZ = new System.Windows.Forms.NumericUpDown();
            this.labelMMX = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonXMYP = new System.Windows.Forms.Button();
            this.buttonXMYM = new System.Windows.Forms.Button();
            this.buttonYPlus = new System.Windows.Forms.Button();
            this.buttonXPYM = new System.Windows.Forms.Button();
            this.buttonZPlus = new System.Windows.Forms.Button();
            this.buttonXPYP = new System.Windows.Forms.Button();
            this.buttonZMinus = new System.Windows.Forms.Button();
            this.buttonYMinus = new System.Windows.Forms.Button();
            this.buttonXPlus = new System.Windows.Forms.Button();
            this.buttonXMinus = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panelSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedXY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedZ)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.panelSpeed);
            this.groupBox1.Controls.Add(this.buttonXMYP);
            this.groupBox1.Controls.Add(this.buttonXMYM);
            this.groupBox1.Controls.Add(this.buttonYPlus);
            this.groupBox1.Controls.Add(this.buttonXPYM);
            this.groupBox1.Controls.Add(this.buttonZPlus);
            this.groupBox1.Controls.Add(this.buttonXPYP);
            this.groupBox1.Controls.Add(this.buttonZMinus);
            this.groupBox1.Controls.Add(this.buttonYMinus);
            this.groupBox1.Controls.Add(this.buttonXPlus);
            this.groupBox1.Controls.Add(this.buttonXMinus);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // panelSpeed
            //
            this.panelSpeed.AccessibleDescription = null;
            this.panelSpeed.AccessibleName = null;
            resources.ApplyResources(this.panelSpeed, "panelSpeed");
            this.panelSpeed.BackgroundImage = null;
            this.panelSpeed.Controls.Add(this.label4);
            this.panelSpeed.Controls.Add(this.labelMMZ);
            this.panelSpeed.Controls.Add(this.numericUpDownSpeedXY);
            this.panelSpeed.Controls.Add(this.numericUpDownSpeedZ);
            this.panelSpeed.Controls.Add(this.labelMMX);
            this.panelSpeed.Controls.Add(this.label3);
            this.panelSpeed.Font = null;
            this.panelSpeed.Name = "panelSpeed";
            //
            // label4
            //
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            //
            // labelMMZ
            //
            this.labelMMZ.AccessibleDescription = null;
            this.labelMMZ.AccessibleName = null;
            resources.ApplyResources(this.labelMMZ, "labelMMZ");
            this.labelMMZ.Font = null;
            this.labelMMZ.Name = "labelMMZ";
            //
            // numericUpDownSpeedXY
            //
            this.numericUpDownSpeedXY.AccessibleDescription = null;
            this.numericUpDownSpeedXY.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownSpeedXY, "numericUpDownSpeedXY");
            this.numericUpDownSpeedXY.DecimalPlaces = 1;
            this.numericUpDownSpeedXY.Font = null;
            this.numericUpDownSpeedXY.Maximum = new decimal(new int[] {
                        500,
                        0,
                        0,
                        0});
            this.numericUpDownSpeedXY.Name = "numericUpDownSpeedXY";
            this.numericUpDownSpeedXY.Value = new decimal(new int[] {
                        5,
                        0,
                        0,
                        0});
            //
            // numericUpDownSpeedZ
            //
            this.numericUpDownSpeedZ.AccessibleDescription = null;
            this.numericUpDownSpeedZ.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownSpeedZ, "numericUpDownSpeedZ");
            this.numericUpDownSpeedZ.DecimalPlaces = 1;
            this.numericUpDownSpeedZ.Font = null;
            this.numericUpDownSpeedZ.Maximum = new decimal(new int[] {
                        500,
                        0,
                        0,
                        0});
            this.numericUpDownSpeedZ.Name = "numericUpDownSpeedZ";
            this.numericUpDownSpeedZ.Value = new decimal(new int[] {
                        5,
                        0,
                        0,
                        0});
            //
            // labelMMX
            //
            this.labelMMX.AccessibleDescription = null;
            this.labelMMX.AccessibleName = null;
            resources.ApplyResources(this.labelMMX, "labelMMX");
            this.labelMMX.Font = null;
            this.labelMMX.Name = "labelMMX";
            //
            // label3
            //
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            //
            // buttonXMYP
            //
            this.buttonXMYP.AccessibleDescription = null;
            this.buttonXMYP.AccessibleName = null;
            resources.ApplyResources(this.buttonXMYP, "buttonXMYP");
            this.buttonXMYP.BackgroundImage = null;
            this.buttonXMYP.Font = null;
            this.buttonXMYP.Name = "buttonXMYP";
            //
            // buttonXMYM
            //
            this.buttonXMYM.AccessibleDescription = null;
            this.buttonXMYM.AccessibleName = null;
            resources.ApplyResources(this.buttonXMYM, "buttonXMYM");
            this.buttonXMYM.BackgroundImage = null;
            this.buttonXMYM.Font = null;
            this.buttonXMYM.Name = "buttonXMYM";
            //
            // buttonYPlus
            //
            this.buttonYPlus.AccessibleDescription = null;
            this.buttonYPlus.AccessibleName = null;
            resources.ApplyResources(this.buttonYPlus, "buttonYPlus");
            this.buttonYPlus.BackgroundImage = null;
            this.buttonYPlus.Font = null;
            this.buttonYPlus.Name = "buttonYPlus";
            //
            // buttonXPYM
            //
            this.buttonXPYM.AccessibleDescription = null;
            this.buttonXPYM.AccessibleName = null;
            resources.ApplyResources(this.buttonXPYM, "buttonXPYM");
            this.buttonXPYM.BackgroundImage = null;
            this.buttonXPYM.Font = null;
            this.buttonXPYM.Name = "buttonXPYM";
            //
            // buttonZPlus
            //
            this.buttonZPlus.AccessibleDescription = null;
            this.buttonZPlus.AccessibleName = null;
            resources.ApplyResources(this.buttonZPlus, "buttonZPlus");
            this.buttonZPlus.BackgroundImage = null;
            this.buttonZPlus.Font = null;
            this.buttonZPlus.Name = "buttonZPlus";
            //
            // buttonXPYP
            //
            this.buttonXPYP.AccessibleDescription = null;
            this.buttonXPYP.AccessibleName = null;
            resources.ApplyResources(this.buttonXPYP, "buttonXPYP");
            this.buttonXPYP.BackgroundImage = null;
            this.buttonXPYP.Font = null;
            this.buttonXPYP.Name = "buttonXPYP";
            //
            // buttonZMinus
            //
            this.buttonZMinus.AccessibleDescription = null;
            this.buttonZMinus.AccessibleName = null;
            resources.ApplyResources(this.buttonZMinus, "buttonZMinus");
            this.buttonZMinus.BackgroundImage = null;
            this.buttonZMinus.Font = null;
            this.buttonZMinus.Name = "buttonZMinus";
            //
            // buttonYMinus
            //
            this.buttonYMinus.AccessibleDescription = null;
            this.buttonYMinus.AccessibleName = null;
            resources.ApplyResources(this.buttonYMinus, "buttonYMinus");
            this.buttonYMinus.BackgroundImage = null;
            this.buttonYMinus.Font = null;
            this.buttonYMinus.Name = "buttonYMinus";
            //
            // buttonXPlus
            //
            this.buttonXPlus.AccessibleDescription = null;
            this.buttonXPlus.AccessibleName = null;
            resources.ApplyResources(this.buttonXPlus, "buttonXPlus");
            this.buttonXPlus.BackgroundImage = null;
            this.buttonXPlus.Font = null;
            this.buttonXPlus.Name = "buttonXPlus";
            //
            // buttonXMinus
            //
            this.buttonXMinus.AccessibleDescription = null;
            this.buttonXMinus.AccessibleName = null;
            resources.ApplyResources(this.buttonXMinus, "buttonXMinus");
            this.buttonXMinus.BackgroundImage = null;
            this.buttonXMinus.Font = null;
            this.buttonXMinus.Name = "buttonXMinus";
            //
            // MoveControl
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.Name = "MoveControl";
            this.groupBox1.ResumeLayout(false);
            this.panelSpeed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedXY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedZ)).EndInit();
            this.ResumeLayout(false);

        }
        
        /// <summary>
        ///Constructor
        /// </summary>
        public MoveControl()
        {
            // Only builds the controls; no move handlers are attached here.
            InitializeComponent();
        }
        
        /// <summary>
        /// Shows each axis's pair of buttons only when that axis is switched on. The four diagonals
        /// need both X and Y: with X on and Y off, X+ and X- show, while the Y buttons and all
        /// diagonals are hidden.
        /// </summary>
        private void InitAxes()
        {
            this.buttonXPlus.Visible = mySMC.AxisX.On;
            this.buttonXMinus.Visible = mySMC.AxisX.On;
            this.buttonYPlus.Visible = mySMC.AxisY.On;
            this.buttonYMinus.Visible = mySMC.AxisY.On;
            this.buttonZPlus.Visible = mySMC.AxisZ.On;
            this.buttonZMinus.Visible = mySMC.AxisZ.On;
            if ((mySMC.AxisX.On && mySMC.AxisY.On))
            {
                this.buttonXPYP.Visible = true;
                this.buttonXMYP.Visible = true;
                this.buttonXPYM.Visible = true;
                this.buttonXMYM.Visible = true;
            }
            else
            {
                this.buttonXPYP.Visible = false;
                this.buttonXMYP.Visible = false;
                this.buttonXPYM.Visible = false;
                this.buttonXMYM.Visible = false;
            }
        }
        
        /// <summary>
        /// Takes the SMC settings, connector and both global positions from the parent's document.
        /// </summary>
        public void InitMove(CncGraFApp aParent)
        {
            this.myParent = aParent;
            this.mySMC = this.myParent.Document.Settings.SMC;
            // The ManualMove is created before InitEvents, so no handler can run against a null
            // myManualMove.
            this.myManualMove = new ManualMove(aParent.Document.Connector, aParent.Document.CoordinateAdmin.AbsolutGlobPosition, aParent.Document.CoordinateAdmin.RelativGlobPosition);
            // Handlers are added here and never removed, so a second InitMove call adds a second
            // subscription to each event.
            this.InitEvents();
            // InitAxes reads mySMC, so it has to follow the assignment above.
            this.InitAxes();
        }
        
        /// <summary>
        /// Same sequence, but the connector and positions come from the caller and the settings are
        /// asked from the connector rather than from the document.
        /// </summary>
        public void InitMove(CncGraFApp aParent, Connector aConnector, GlobPosition aAbsolutGlobPosition, GlobPosition aRelativGlobPosition)
        {
            this.myParent = aParent;
            this.mySMC = aConnector.GetSMCSettings();
            this.myManualMove = new ManualMove(aConnector, aAbsolutGlobPosition, aRelativGlobPosition);
            this.InitEvents();
            this.InitAxes();
        }
        
        /// <summary>
        /// Enabling or disabling the panel affects both speed spinners and their labels together.
        /// </summary>
        [System.ComponentModel.Category("Apperance"), System.ComponentModel.Description("Geschwindigkeit Panel ein- oder ausschalten")]
        public bool EnabledPanelSpeed
        {
            get
            {
                return this.panelSpeed.Enabled;
            }
            set
            {
                this.panelSpeed.Enabled = value;
            }
        }
        
        /// <summary>
        /// Eventhandler initialisieren
        /// </summary>
        private void InitEvents()
        {
            // Every button shares the same two release handlers, buttonSpaceUp and buttonMouseUp,
            // but has its own press handlers carrying its axis and direction.
            this.buttonXPlus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonXPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonXPlus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonXPlus_KeyDown);
            this.buttonXPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXPlus_MouseDown);
            this.buttonXMinus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonXMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonXMinus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonXMinus_KeyDown);
            this.buttonXMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXMinus_MouseDown);
            this.buttonYPlus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonYPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonYPlus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonYPlus_KeyDown);
            this.buttonYPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonYPlus_MouseDown);
            this.buttonYMinus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonYMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonYMinus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonYMinus_KeyDown);
            this.buttonYMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonYMinus_MouseDown);
            this.buttonZPlus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonZPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonZPlus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonZPlus_KeyDown);
            this.buttonZPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZPlus_MouseDown);
            this.buttonZMinus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonZMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonZMinus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonZMinus_KeyDown);
            this.buttonZMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZMinus_MouseDown);
            this.buttonXPYP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonXPYP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonXPYP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonXPYP_KeyDown);
            this.buttonXPYP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXPYP_MouseDown);
            this.buttonXPYM.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonXPYM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonXPYM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonXPYM_KeyDown);
            this.buttonXPYM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXPYM_MouseDown);
            this.buttonXMYP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonXMYP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonXMYP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonXMYP_KeyDown);
            this.buttonXMYP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXMYP_MouseDown);
            this.buttonXMYM.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
            this.buttonXMYM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            this.buttonXMYM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonXMYM_KeyDown);
            this.buttonXMYM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXMYM_MouseDown);
        }
        
        private void buttonXPYP_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Update repaints the pressed button right away, before the move call runs.
            this.buttonXPYP.Update();
            // Any mouse button starts the move; a press while the status is INTERPOLATION does
            // nothing.
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                // The control registers itself as the active runtime before the step starts.
                this.myParent.Document.RunTime.Set(this);
                // The two flags give the X and Y directions as in the button names: XPYP passes
                // true,true, XMYP false,true. The XY spinner value is converted from decimal to
                // float.
                this.myManualMove.StepXY(true, true, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXMYP_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.buttonXMYP.Update();
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.StepXY(false, true, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXMYM_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.buttonXMYM.Update();
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.StepXY(false, false, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXPYM_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.buttonXPYM.Update();
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.StepXY(true, false, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXPYP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.buttonXPYP.Update();
            // Only Space starts the move from the keyboard; other keys reach Update but nothing
            // else.
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.StepXY(true, true, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXPYM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.buttonXPYM.Update();
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.StepXY(true, false, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXMYP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.buttonXMYP.Update();
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.StepXY(false, true, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXMYM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.buttonXMYM.Update();
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.StepXY(false, false, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.buttonXPlus.Update();
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                this.myParent.Document.RunTime.Set(this);
                // Step's first argument is the axis index: X buttons pass 0, Y buttons 1, Z
                // buttons 2. The bool is the direction, true for plus.
                this.myManualMove.Step(0, true, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.buttonXPlus.Update();
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.Step(0, true, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.buttonXMinus.Update();
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.Step(0, false, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonXMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.buttonXMinus.Update();
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.Step(0, false, ((float)(this.SpeedXY)), 0);
            }
        }
        
        /// <summary>
        /// Unlike the X and Z handlers, the Y handlers do not call Update before moving.
        /// </summary>
        private void buttonYPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                this.myParent.Document.RunTime.Set(this);
                // Y uses the same XY spinner speed as X and the diagonals.
                this.myManualMove.Step(1, true, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonYPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.Step(1, true, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonYMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.Step(1, false, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonYMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.Step(1, false, ((float)(this.SpeedXY)), 0);
            }
        }
        
        private void buttonZPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.buttonZPlus.Update();
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                this.myParent.Document.RunTime.Set(this);
                // Z is the only axis driven by the separate Z spinner speed.
                this.myManualMove.Step(2, true, ((float)(this.SpeedZ)), 0);
            }
        }
        
        private void buttonZPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.buttonZPlus.Update();
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.Step(2, true, ((float)(this.SpeedZ)), 0);
            }
        }
        
        private void buttonZMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.buttonZMinus.Update();
            if ((this.myManualMove.Status != ManualMoveStati.INTERPOLATION))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.Step(2, false, ((float)(this.SpeedZ)), 0);
            }
        }
        
        private void buttonZMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.buttonZMinus.Update();
            if (((e.KeyCode == System.Windows.Forms.Keys.Space) 
                        && (this.myManualMove.Status != ManualMoveStati.INTERPOLATION)))
            {
                this.myParent.Document.RunTime.Set(this);
                this.myManualMove.Step(2, false, ((float)(this.SpeedZ)), 0);
            }
        }
        
        /// <summary>
        /// Reads and writes the spinner directly; per NumericUpDown, setting a value outside its
        /// Minimum..Maximum range throws ArgumentOutOfRangeException.
        /// </summary>
        public decimal SpeedXY
        {
            get
            {
                return this.numericUpDownSpeedXY.Value;
            }
            set
            {
                this.numericUpDownSpeedXY.Value = value;
            }
        }
        
        public decimal SpeedZ
        {
            get
            {
                return this.numericUpDownSpeedZ.Value;
            }
            set
            {
                this.numericUpDownSpeedZ.Value = value;
            }
        }

        /// <summary>
        /// Write-only. It changes the acceleration in the settings object taken in InitMove, so it
        /// needs InitMove first, and it also affects anything else that shares that settings
        /// object.
        /// </summary>
        public int Acceleration
        {
            set
            {
                this.mySMC.ManualAdvanceAcceleration = value;
            }
        }
        
        /// <summary>
        /// Only the release of Space stops the move, matching the Space-only start in the KeyDown
        /// handlers.
        /// </summary>
        private void buttonSpaceUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == System.Windows.Forms.Keys.Space))
            {
                this.myManualMove.Stop();
            }
        }
        
        /// <summary>
        /// Any mouse release over a jog button stops the move, whatever its status.
        /// </summary>
        private void buttonMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.myManualMove.Stop();
        }
        
        /// <summary>
        /// Programmabbruch
        /// </summary>
        public void Abort()
        {
            // Delegates to Terminate, which stops only when a move is running.
            this.Terminate();
        }
        
        /// <summary>
        /// Stoppe
        /// </summary>
        private void Terminate()
        {
            // Stopping here depends on the INTERPOLATION status, unlike the mouse release, which
            // calls Stop in every case.
            if ((this.myManualMove.Status == ManualMoveStati.INTERPOLATION))
            {
                this.myManualMove.Stop();
            }
        }
        
        /// <summary>
        /// Pausenbefehl
        /// </summary>
        public void Pause()
        {
        }
        
        /// <summary>
        /// Statusabfrage
        /// </summary>
        public int Status
        {
            get
            {
                // Gives ManualMove's status unchanged; the press guards compare the same value
                // against ManualMoveStati.INTERPOLATION.
                return this.myManualMove.Status;
            }
        }
        
        /// <summary>
        /// Id abfragen
        /// </summary>
        public string RunName
        {
            get
            {
                // A fixed name that identifies this control when it is registered with RunTime.
                return "MoveControl";
            }
        }
        
        /// <summary>
        /// Kontrolle ausfhren
        /// </summary>
        public void Check()
        {
            // Refreshes the displayed coordinates through the parent document; it does not touch
            // the move.
            this.myParent.Document.CoordinateAdmin.UpdateCoordinates();
        }
        
        /// <summary>
        /// Zustand abfragen, ob ein Lock-Show-Dialog geffnet werden darf
        /// </summary>
        public bool LockDialog
        {
            get
            {
                // Returns false in every state, whether or not a move is running.
                return false;
            }
        }
        
        /// <summary>
        /// Neither tact method does anything for manual jogging.
        /// </summary>
        public void TactPlus()
        {
        }
        
        public void TactMinus()
        {
        }
    }
}
