/*
 * Provides a settings panel for per-axis motor speeds, acceleration choices and an angle
 * difference, with values taken from and returned to the parent dialog through properties. Speed
 * limits depend on each axis's step length, which GetStepMM reads from the parent's axis and
 * rotary settings, and SpeedArea turns each step length into a minimum and maximum speed. When the
 * control is created, OnCreateControl enables or disables the A fields, then SetMinMax applies the
 * bounds and rounds the current values into them. After that, a 250 ms timer keeps recomputing the
 * read-only Y, Z and A start/stop speeds from the X start/stop speed.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Text;


using De.Selmerex.SMC4D.Basics;

using FloatingUpDown;


using LabelGradient;

#endregion

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls {
  /// <summary>
  /// Zusammenfassung für Speeds.
  /// </summary>
  public class Speeds : System.Windows.Forms.UserControl {
    #region members
    /// <summary>
    /// Parent dialog; the only source of the document settings, Axis and RotateAxis data, so every
    /// calculation here needs it non-null.
    /// </summary>
    private  DlgSMCSettings myParent;
    private  System.Windows.Forms.GroupBox groupBoxSpeedUp;
    private  System.Windows.Forms.GroupBox groupBoxReferenceSpeed;
    private  FloatingUpDown.FloatingUpDown floatingUpDownReferenceSpeedA;
    private  FloatingUpDown.FloatingUpDown floatingUpDownReferenceSpeedXY;
    private  FloatingUpDown.FloatingUpDown floatingUpDownReferenceSpeedZ;
    private  System.Windows.Forms.GroupBox groupBoxExpressSpeed;
    private  System.Windows.Forms.GroupBox groupBoxStartStopSpeed;
    private  System.Windows.Forms.TextBox textBoxStartStopY;
    private  System.Windows.Forms.TextBox textBoxStartStopA;
    private  FloatingUpDown.FloatingUpDown floatingUpDownStartStopSpeed;
    private  System.Windows.Forms.TextBox textBoxStartStopZ;
    private  FloatingUpDown.FloatingUpDown floatingUpDownMaximalSpeedXY;
    private  FloatingUpDown.FloatingUpDown floatingUpDownMaximalSpeedZ;
    private  FloatingUpDown.FloatingUpDown floatingUpDownMaximalSpeedA;
    private  System.Windows.Forms.CheckBox checkBoxConstantWorkingSpeed;
    private  System.Windows.Forms.Label labelReferenceSpeedA;
    private  System.Windows.Forms.Label labelReferenceSpeedZ;
    private  System.Windows.Forms.Label labelReferenceSpeedXY;
    private  System.Windows.Forms.Label labelMaximalSpeedA;
    private  System.Windows.Forms.Label labellabelMaximalSpeedZ;
    private  System.Windows.Forms.Label labelMaximalSpeedXY;
    private  System.Windows.Forms.Label labelStartStopSpeedY;
    private  System.Windows.Forms.Label labelStartStopSpeedA;
    private  System.Windows.Forms.Label labelStartStopSpeedX;
    private  System.Windows.Forms.Label labelStartStopSpeedZ;
    private  System.Windows.Forms.Label labelReferenceSpeedAMMSec;
    private  System.Windows.Forms.Label labelReferenceSpeedZMMSec;
    private  System.Windows.Forms.Label labelReferenceSpeedXYMMSec;
    private  System.Windows.Forms.Label labelMaximalSpeedAMMSec;
    private  System.Windows.Forms.Label labelMaximalSpeedZMMSec;
    private  System.Windows.Forms.Label labelMaximalSpeedXYMMSec;
    private  System.Windows.Forms.Label labelStartStopSpeedYMMSec;
    private  System.Windows.Forms.Label labelStartStopSpeedAMMSec;
    private  System.Windows.Forms.Label labelStartStopSpeedZMMSec;
    private  System.Windows.Forms.Label labelStartStopSpeedXMMSec;
    private  LabelGradient.LabelGradient labelGradientSpeeds;
    /// <summary>
    /// Owned by components with a 250 ms interval; each tick calls SetStartStopYZA, and it is
    /// started only in OnCreateControl.
    /// </summary>
    private System.Windows.Forms.Timer timer;
    private System.Windows.Forms.ComboBox comboBoxReferenceAcceleration;
    private System.Windows.Forms.Label labelManualAcceleration;
    private System.Windows.Forms.ComboBox comboBoxManualAcceleration;
    /// <summary>
    /// Range 0..12 with initial value 3; JobAcceleration reads and writes it inverted against
    /// Maximum.
    /// </summary>
    private System.Windows.Forms.TrackBar trackBarJobAcceleration;
    private System.Windows.Forms.Label labelReferenceAcceleration;
    private System.Windows.Forms.Label labelJobAcceleration;
    private System.Windows.Forms.Label labeLLow;
    private System.Windows.Forms.Label labelHigh;
    private System.Windows.Forms.Label labelRampNumber;
    private System.Windows.Forms.GroupBox groupBoxAngleDiff;
    private System.Windows.Forms.Button buttonAngleDiff;
    private System.Windows.Forms.Label labelGrad;
    private System.Windows.Forms.Label labelAngleDiff;
    /// <summary>
    /// Range 0..45; Minimum keeps the NumericUpDown default of 0.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericUpDownAngleDiff;
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    #endregion members
    #region constructor and dispose

    /// <summary>
    /// Only stores the parent and builds the controls; limits and derived values wait for
    /// OnCreateControl, when the parent's axis data is read.
    /// </summary>
    public Speeds(DlgSMCSettings aParent)
    {
      myParent  = aParent;
      // Erforderlich für die Windows.Forms-Klassenunterstützung
      InitializeComponent();
    }

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // components owns the timer, so disposing it also releases the timer and stops its ticks.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #endregion constructor and dispose

    #region enable
    /// <summary>
    /// Step lengths use axis index 0 for X, 1 for Y, 2 for Z and 4 for A; any index other than 0..2
    /// reaches the A branch of GetStepMM. All XY-labelled fields take their bounds from the X step
    /// alone.
    /// </summary>
    public void SetMinMax() {
      SpeedArea setSpeed = new SpeedArea(myParent.Document.Settings.SMC);

      double stepXY = GetStepMM(0);
      double speedStartX = setSpeed.GetVMin(stepXY);
      double speedMaxX   = setSpeed.GetVMax(stepXY);

      stepXY = GetStepMM(1);
      double speedStartY = setSpeed.GetVMin(stepXY);
      double speedMaxY   = setSpeed.GetVMax(stepXY);

      double stepZ = GetStepMM(2);
      double speedMinZ = setSpeed.GetVMin(stepZ);
      double speedMaxZ = setSpeed.GetVMax(stepZ);

      double stepA = GetStepMM(4);
      double speedMinA = setSpeed.GetVMin(stepA);
      double speedMaxA = setSpeed.GetVMax(stepA);

      // Only the lower bound of the start/stop field is set here; its upper bound stays at the
      // designer value of 500.
      floatingUpDownStartStopSpeed.Minimum = speedStartX;

      floatingUpDownMaximalSpeedXY.Minimum = speedStartX;
      floatingUpDownMaximalSpeedXY.Maximum = speedMaxX;
      floatingUpDownMaximalSpeedZ.Minimum  = speedMinZ;
      floatingUpDownMaximalSpeedZ.Maximum  = speedMaxZ;
      floatingUpDownMaximalSpeedA.Minimum  = speedMinA;
      floatingUpDownMaximalSpeedA.Maximum  = speedMaxA;

      floatingUpDownReferenceSpeedXY.Minimum = speedStartX;
      floatingUpDownReferenceSpeedXY.Maximum = speedMaxX;
      floatingUpDownReferenceSpeedZ.Minimum  = speedMinZ;
      floatingUpDownReferenceSpeedZ.Maximum  = speedMaxZ;
      floatingUpDownReferenceSpeedA.Minimum  = speedMinA;
      floatingUpDownReferenceSpeedA.Maximum  = speedMaxA;
      
      // The bounds must be set before the SetV* calls, which pass each current value through
      // SpeedArea.GetRound together with the new minimum and maximum.
      SetStartStopYZA();
      SetVXY(speedStartX, speedMaxX);
      SetVZ(speedMinZ, speedMaxZ);
      SetVA(speedMinA, speedMaxA);
    }

    /// <summary>
    /// Start/stop, maximal XY and reference XY all share the X bounds.
    /// </summary>
    private void SetVXY(double aSpeedVMinX, double aSpeedVMaxX) {
      SpeedArea speedTest = new SpeedArea(myParent.Document.Settings.SMC);

      floatingUpDownStartStopSpeed.Value = speedTest.GetRound(aSpeedVMinX, aSpeedVMaxX, floatingUpDownStartStopSpeed.Value);

      floatingUpDownMaximalSpeedXY.Value   = speedTest.GetRound(aSpeedVMinX, aSpeedVMaxX, floatingUpDownMaximalSpeedXY.Value);
      floatingUpDownReferenceSpeedXY.Value = speedTest.GetRound(aSpeedVMinX, aSpeedVMaxX, floatingUpDownReferenceSpeedXY.Value);
    }

    private void SetVZ(double aSpeedVMinZ, double aSpeedVMaxZ) {
      SpeedArea speedTest = new SpeedArea(myParent.Document.Settings.SMC);

      floatingUpDownMaximalSpeedZ.Value  = speedTest.GetRound(aSpeedVMinZ, aSpeedVMaxZ, floatingUpDownMaximalSpeedZ.Value);
      floatingUpDownReferenceSpeedZ.Value = speedTest.GetRound(aSpeedVMinZ, aSpeedVMaxZ, floatingUpDownReferenceSpeedZ.Value);
    }

    private void SetVA(double aSpeedVMinA, double aSpeedVMaxA) {
      SpeedArea speedTest = new SpeedArea(myParent.Document.Settings.SMC);

      floatingUpDownMaximalSpeedA.Value  = speedTest.GetRound(aSpeedVMinA, aSpeedVMaxA, floatingUpDownMaximalSpeedA.Value);
      floatingUpDownReferenceSpeedA.Value = speedTest.GetRound(aSpeedVMinA, aSpeedVMaxA, floatingUpDownReferenceSpeedA.Value);
    }

    /// <summary>
    /// Runs when the control is first created: A enabling comes first, then bounds and rounding,
    /// then the timer starts, and the base call comes last.
    /// </summary>
    protected override void OnCreateControl() {
      SetASpeed();

      SetMinMax();
      timer.Start();
      
      base.OnCreateControl();
    }

    /// <summary>Aktivierung der A-Achse</summary>
    public void SetASpeed() {
      // Toggles only the two A input fields; the A start/stop text is decided separately in
      // SetStartStopYZA.
      if (myParent.Axis.AUsed) {
        floatingUpDownMaximalSpeedA.Enabled = true;
        floatingUpDownReferenceSpeedA.Enabled = true;
      } else {
        floatingUpDownMaximalSpeedA.Enabled = false;
        floatingUpDownReferenceSpeedA.Enabled = false;
      }
    }
    #endregion enable
    #region properties

    public  double MaximalSpeedXY {
      get { return floatingUpDownMaximalSpeedXY.Value; }
      set { floatingUpDownMaximalSpeedXY.Value  = value; }
    }

    public  double MaximalSpeedZ {
      get { return floatingUpDownMaximalSpeedZ.Value; }
      set { floatingUpDownMaximalSpeedZ.Value = value; }
    }

    public  double MaximalSpeedA {
      get { return floatingUpDownMaximalSpeedA.Value; }
      set { floatingUpDownMaximalSpeedA.Value = value; }
    }

    public  double ReferenceSpeedXY {
      get { return floatingUpDownReferenceSpeedXY.Value; }
      set { floatingUpDownReferenceSpeedXY.Value = value; }
    }

    public  double ReferenceSpeedZ {
      get { return floatingUpDownReferenceSpeedZ.Value; }
      set { floatingUpDownReferenceSpeedZ.Value = value; }
    }

    public  double ReferenceSpeedA {
      get { return floatingUpDownReferenceSpeedA.Value; }
      set { floatingUpDownReferenceSpeedA.Value = value; }
    }

    public  double StartStopSpeed {
      get { return floatingUpDownStartStopSpeed.Value; }
      set { floatingUpDownStartStopSpeed.Value = value; }
    }

    public  bool ConstantWorkingSpeed {
      get { return checkBoxConstantWorkingSpeed.Checked; }
      set { checkBoxConstantWorkingSpeed.Checked = value;
      }
    }

    /// <summary>
    /// Manuelle Beschleunigung
    /// </summary>
    public int ManualAcceleration {
      // Returns -1 when nothing is selected; the setter accepts -1 or 0..3 for the four resource
      // items, and a ComboBox throws ArgumentOutOfRangeException for anything else.
      get { return comboBoxManualAcceleration.SelectedIndex; }
      set { comboBoxManualAcceleration.SelectedIndex = value;
      }
    }

    /// <summary>
    /// Referenzierungs-Beschleunigung
    /// </summary>
    public  int ReferenceAcceleration {
      // Same index rules as ManualAcceleration: -1 or 0..3.
      get { return comboBoxReferenceAcceleration.SelectedIndex; }
      set { comboBoxReferenceAcceleration.SelectedIndex = value;
      }
    }

    /// <summary>
    /// Winkeldifferenz
    /// </summary>
    public int AngleDiff {
      // The cast drops any fractional part; the setter throws ArgumentOutOfRangeException outside
      // 0..45.
      get { return (int)numericUpDownAngleDiff.Value; }
      set { numericUpDownAngleDiff.Value = value; }
    }

    /// <summary>
    /// setzt "Winkeldifferenz" auf den Standardwert 20
    /// </summary>
    private void buttonAngleDiff_Click(object sender, EventArgs e) {
      // Default angle difference, within the 0..45 range.
      numericUpDownAngleDiff.Value = (decimal)20;
    }

    /// <summary>
    /// Anzahl der Beschleunigungsrampen
    /// </summary>
    public int JobAcceleration {
      // Inverted mapping: with Maximum 12, a track value of 3 reads as 9, and setting 9 moves the
      // bar to 3. The setter writes the raw bar position to the label, not the property value.
      // Math.Abs keeps the result non-negative, but a value of -1 maps to 13, which is above
      // Maximum, so TrackBar throws.
      get { return Math.Abs(trackBarJobAcceleration.Maximum - trackBarJobAcceleration.Value); }
      set { trackBarJobAcceleration.Value = Math.Abs(trackBarJobAcceleration.Maximum - value); labelRampNumber.Text = trackBarJobAcceleration.Value.ToString(); }
    }
    
    #endregion properties
    #region private functions
    /// <summary>
    /// Each derived speed keeps X's step rate: v = stepX * v0 / stepAxis. For example, with stepX
    /// 0.01, stepY 0.005 and start/stop 2, Y shows 0.01*2/0.005 = 4. A zero step shows "0.00". Any
    /// exception is swallowed, so texts written before the failure stay updated.
    /// </summary>
    private void SetStartStopYZA() {
      try {
        double stepX = GetStepMM(0);
        double stepY = GetStepMM(1);
        double stepZ = GetStepMM(2);
        double stepA = GetStepMM(4);

        double v_v0_Y = 0.0;
        double v_v0_Z = 0.0;
        double v_v0_A = 0.0;

        if (stepY != 0) {
          v_v0_Y = (stepX * floatingUpDownStartStopSpeed.Value) / stepY;
          textBoxStartStopY.Text = v_v0_Y.ToString();
        } else {
          textBoxStartStopY.Text = "0.00";
        }

        if (stepZ != 0) {
          v_v0_Z = (stepX * floatingUpDownStartStopSpeed.Value) / stepZ;
          textBoxStartStopZ.Text = v_v0_Z.ToString();
        } else {
          textBoxStartStopZ.Text = "0.00";
        }

        // A is computed only when it is in use. An X rotary axis replaces the result with the X
        // start/stop value itself, and a Y rotary axis replaces it with the Y result; if both
        // flags are set, Y wins because it is applied last.
        if (stepA != 0 && myParent.Axis.AUsed) {
          v_v0_A = (stepX * floatingUpDownStartStopSpeed.Value) / stepA;
          if (myParent.RotateAxis.XRotateAxis) v_v0_A = floatingUpDownStartStopSpeed.Value;
          if (myParent.RotateAxis.YRotateAxis) v_v0_A = v_v0_Y;
          textBoxStartStopA.Text = v_v0_A.ToString();
        } else {
          textBoxStartStopA.Text = "0.00"; // nicht eingerichtet
        }
      } catch {
      }
    }
    /// <summary>
    /// Returns the step length for an axis index: 0 X, 1 Y, 2 Z, any other value A. Empty input
    /// text returns 0. A parse failure throws before stepMM is assigned, is caught, and also yields
    /// 0. Parsing uses the current culture.
    /// </summary>
    private double GetStepMM(int aC_Axis) {
      double stepMM = 0.0;
      //Rotary-Achse
      try {
        // The rotary formula replaces the linear one for X or Y only when that axis is flagged as
        // rotary, rotation is on, and the A axis is not used.
        if (((myParent.RotateAxis.XRotateAxis && aC_Axis == 0) || (myParent.RotateAxis.YRotateAxis && aC_Axis == 1)) && myParent.RotateAxis.RotateOn && myParent.Axis.AUsed == false) {
          if (myParent.RotateAxis.RotateAxisDiameter.Length == 0 || myParent.RotateAxis.RotateStepsTurn.Length == 0)
            return 0.0;
          else
            stepMM = StepCalc.GetRotateStepMM(int.Parse(myParent.RotateAxis.RotateStepsTurn), float.Parse(myParent.RotateAxis.RotateAxisDiameter));
        }
        else {
          switch (aC_Axis) {
            case 0:
              if (myParent.Axis.StepsTurnX.Text.Length == 0 || myParent.Axis.WayTurnX.Text.Length == 0)
                return 0.0;
              else
                stepMM = StepCalc.GetStepMM(int.Parse(myParent.Axis.StepsTurnX.Text), float.Parse(myParent.Axis.WayTurnX.Text));
              break;
            case 1:
              if (myParent.Axis.StepsTurnY.Text.Length == 0 || myParent.Axis.WayTurnY.Text.Length == 0)
                return 0.0;
              else
                stepMM = StepCalc.GetStepMM(int.Parse(myParent.Axis.StepsTurnY.Text), float.Parse(myParent.Axis.WayTurnY.Text));
              break;
            case 2:
              if (myParent.Axis.StepsTurnZ.Text.Length == 0 || myParent.Axis.WayTurnZ.Text.Length == 0)
                return 0.0;
              else
                stepMM = StepCalc.GetStepMM(int.Parse(myParent.Axis.StepsTurnZ.Text), float.Parse(myParent.Axis.WayTurnZ.Text));
              break;
            default:
              // A requires its own steps and way texts to be non-empty, yet with rotation on it
              // parses the rotary fields instead; if those are empty, the parse throws and the
              // result is 0.
              if (myParent.Axis.StepsTurnA.Text.Length == 0 || myParent.Axis.WayTurnA.Text.Length == 0)
                return 0.0;
              else {
                // Rotary-Achse
                if (myParent.RotateAxis.RotateOn)
                  stepMM = StepCalc.GetRotateStepMM(int.Parse(myParent.RotateAxis.RotateStepsTurn), float.Parse(myParent.RotateAxis.RotateAxisDiameter));
                else
                  stepMM = StepCalc.GetStepMM(int.Parse(myParent.Axis.StepsTurnA.Text), float.Parse(myParent.Axis.WayTurnA.Text));
              }
              break;
          }
        }
      } catch {
      }
      return stepMM;
    }

    #endregion private functions
    #region generated code
    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Speeds));
      this.groupBoxSpeedUp = new System.Windows.Forms.GroupBox();
      this.labelRampNumber = new System.Windows.Forms.Label();
      this.labelHigh = new System.Windows.Forms.Label();
      this.labeLLow = new System.Windows.Forms.Label();
      this.labelJobAcceleration = new System.Windows.Forms.Label();
      this.labelReferenceAcceleration = new System.Windows.Forms.Label();
      this.comboBoxReferenceAcceleration = new System.Windows.Forms.ComboBox();
      this.labelManualAcceleration = new System.Windows.Forms.Label();
      this.comboBoxManualAcceleration = new System.Windows.Forms.ComboBox();
      this.checkBoxConstantWorkingSpeed = new System.Windows.Forms.CheckBox();
      this.trackBarJobAcceleration = new System.Windows.Forms.TrackBar();
      this.groupBoxReferenceSpeed = new System.Windows.Forms.GroupBox();
      this.labelReferenceSpeedAMMSec = new System.Windows.Forms.Label();
      this.labelReferenceSpeedA = new System.Windows.Forms.Label();
      this.floatingUpDownReferenceSpeedA = new FloatingUpDown.FloatingUpDown();
      this.labelReferenceSpeedZMMSec = new System.Windows.Forms.Label();
      this.labelReferenceSpeedXYMMSec = new System.Windows.Forms.Label();
      this.labelReferenceSpeedZ = new System.Windows.Forms.Label();
      this.labelReferenceSpeedXY = new System.Windows.Forms.Label();
      this.floatingUpDownReferenceSpeedXY = new FloatingUpDown.FloatingUpDown();
      this.floatingUpDownReferenceSpeedZ = new FloatingUpDown.FloatingUpDown();
      this.groupBoxExpressSpeed = new System.Windows.Forms.GroupBox();
      this.labelMaximalSpeedAMMSec = new System.Windows.Forms.Label();
      this.labelMaximalSpeedA = new System.Windows.Forms.Label();
      this.floatingUpDownMaximalSpeedA = new FloatingUpDown.FloatingUpDown();
      this.labelMaximalSpeedZMMSec = new System.Windows.Forms.Label();
      this.labelMaximalSpeedXYMMSec = new System.Windows.Forms.Label();
      this.labellabelMaximalSpeedZ = new System.Windows.Forms.Label();
      this.labelMaximalSpeedXY = new System.Windows.Forms.Label();
      this.floatingUpDownMaximalSpeedXY = new FloatingUpDown.FloatingUpDown();
      this.floatingUpDownMaximalSpeedZ = new FloatingUpDown.FloatingUpDown();
      this.groupBoxStartStopSpeed = new System.Windows.Forms.GroupBox();
      this.labelStartStopSpeedYMMSec = new System.Windows.Forms.Label();
      this.textBoxStartStopY = new System.Windows.Forms.TextBox();
      this.labelStartStopSpeedY = new System.Windows.Forms.Label();
      this.labelStartStopSpeedAMMSec = new System.Windows.Forms.Label();
      this.textBoxStartStopA = new System.Windows.Forms.TextBox();
      this.labelStartStopSpeedA = new System.Windows.Forms.Label();
      this.floatingUpDownStartStopSpeed = new FloatingUpDown.FloatingUpDown();
      this.labelStartStopSpeedZMMSec = new System.Windows.Forms.Label();
      this.textBoxStartStopZ = new System.Windows.Forms.TextBox();
      this.labelStartStopSpeedX = new System.Windows.Forms.Label();
      this.labelStartStopSpeedXMMSec = new System.Windows.Forms.Label();
      this.labelStartStopSpeedZ = new System.Windows.Forms.Label();
      this.labelGradientSpeeds = new LabelGradient.LabelGradient();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.groupBoxAngleDiff = new System.Windows.Forms.GroupBox();
      this.buttonAngleDiff = new System.Windows.Forms.Button();
      this.labelGrad = new System.Windows.Forms.Label();
      this.labelAngleDiff = new System.Windows.Forms.Label();
      this.numericUpDownAngleDiff = new System.Windows.Forms.NumericUpDown();
      this.groupBoxSpeedUp.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarJobAcceleration)).BeginInit();
      this.groupBoxReferenceSpeed.SuspendLayout();
      this.groupBoxExpressSpeed.SuspendLayout();
      this.groupBoxStartStopSpeed.SuspendLayout();
      this.groupBoxAngleDiff.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngleDiff)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBoxSpeedUp
      // 
      this.groupBoxSpeedUp.AccessibleDescription = null;
      this.groupBoxSpeedUp.AccessibleName = null;
      resources.ApplyResources(this.groupBoxSpeedUp, "groupBoxSpeedUp");
      this.groupBoxSpeedUp.BackgroundImage = null;
      this.groupBoxSpeedUp.Controls.Add(this.labelRampNumber);
      this.groupBoxSpeedUp.Controls.Add(this.labelHigh);
      this.groupBoxSpeedUp.Controls.Add(this.labeLLow);
      this.groupBoxSpeedUp.Controls.Add(this.labelJobAcceleration);
      this.groupBoxSpeedUp.Controls.Add(this.labelReferenceAcceleration);
      this.groupBoxSpeedUp.Controls.Add(this.comboBoxReferenceAcceleration);
      this.groupBoxSpeedUp.Controls.Add(this.labelManualAcceleration);
      this.groupBoxSpeedUp.Controls.Add(this.comboBoxManualAcceleration);
      this.groupBoxSpeedUp.Controls.Add(this.checkBoxConstantWorkingSpeed);
      this.groupBoxSpeedUp.Controls.Add(this.trackBarJobAcceleration);
      this.groupBoxSpeedUp.Font = null;
      this.groupBoxSpeedUp.Name = "groupBoxSpeedUp";
      this.groupBoxSpeedUp.TabStop = false;

      //
      // labelRampNumber
      //
      this.labelRampNumber.AccessibleDescription = null;
      this.labelRampNumber.AccessibleName = null;
      resources.ApplyResources(this.labelRampNumber, "labelRampNumber");
      this.labelRampNumber.BackColor = System.Drawing.Color.White;
      this.labelRampNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.labelRampNumber.Name = "labelRampNumber";
      // 
      // labelHigh
      // 
      this.labelHigh.AccessibleDescription = null;
      this.labelHigh.AccessibleName = null;
      resources.ApplyResources(this.labelHigh, "labelHigh");
      this.labelHigh.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.labelHigh.Font = null;
      this.labelHigh.Name = "labelHigh";
      // 
      // labeLLow
      // 
      this.labeLLow.AccessibleDescription = null;
      this.labeLLow.AccessibleName = null;
      resources.ApplyResources(this.labeLLow, "labeLLow");
      this.labeLLow.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.labeLLow.Font = null;
      this.labeLLow.Name = "labeLLow";
      // 
      // labelJobAcceleration
      // 
      this.labelJobAcceleration.AccessibleDescription = null;
      this.labelJobAcceleration.AccessibleName = null;
      resources.ApplyResources(this.labelJobAcceleration, "labelJobAcceleration");
      this.labelJobAcceleration.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.labelJobAcceleration.Font = null;
      this.labelJobAcceleration.Name = "labelJobAcceleration";
      // 
      // labelReferenceAcceleration
      // 
      this.labelReferenceAcceleration.AccessibleDescription = null;
      this.labelReferenceAcceleration.AccessibleName = null;
      resources.ApplyResources(this.labelReferenceAcceleration, "labelReferenceAcceleration");
      this.labelReferenceAcceleration.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.labelReferenceAcceleration.Font = null;
      this.labelReferenceAcceleration.Name = "labelReferenceAcceleration";
      // 
      // comboBoxReferenceAcceleration
      // 
      this.comboBoxReferenceAcceleration.AccessibleDescription = null;
      this.comboBoxReferenceAcceleration.AccessibleName = null;
      resources.ApplyResources(this.comboBoxReferenceAcceleration, "comboBoxReferenceAcceleration");
      this.comboBoxReferenceAcceleration.BackgroundImage = null;
      this.comboBoxReferenceAcceleration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxReferenceAcceleration.Font = null;
      this.comboBoxReferenceAcceleration.Items.AddRange(new object[] {
            resources.GetString("comboBoxReferenceAcceleration.Items"),
            resources.GetString("comboBoxReferenceAcceleration.Items1"),
            resources.GetString("comboBoxReferenceAcceleration.Items2"),
            resources.GetString("comboBoxReferenceAcceleration.Items3")});
      this.comboBoxReferenceAcceleration.Name = "comboBoxReferenceAcceleration";
      // 
      // labelManualAcceleration
      // 
      this.labelManualAcceleration.AccessibleDescription = null;
      this.labelManualAcceleration.AccessibleName = null;
      resources.ApplyResources(this.labelManualAcceleration, "labelManualAcceleration");
      this.labelManualAcceleration.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.labelManualAcceleration.Font = null;
      this.labelManualAcceleration.Name = "labelManualAcceleration";
      // 
      // comboBoxManualAcceleration
      // 
      this.comboBoxManualAcceleration.AccessibleDescription = null;
      this.comboBoxManualAcceleration.AccessibleName = null;
      resources.ApplyResources(this.comboBoxManualAcceleration, "comboBoxManualAcceleration");
      this.comboBoxManualAcceleration.BackgroundImage = null;
      this.comboBoxManualAcceleration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxManualAcceleration.Font = null;
      this.comboBoxManualAcceleration.Items.AddRange(new object[] {
            resources.GetString("comboBoxManualAcceleration.Items"),
            resources.GetString("comboBoxManualAcceleration.Items1"),
            resources.GetString("comboBoxManualAcceleration.Items2"),
            resources.GetString("comboBoxManualAcceleration.Items3")});
      this.comboBoxManualAcceleration.Name = "comboBoxManualAcceleration";
      // 
      // checkBoxConstantWorkingSpeed
      // 
      this.checkBoxConstantWorkingSpeed.AccessibleDescription = null;
      this.checkBoxConstantWorkingSpeed.AccessibleName = null;
      resources.ApplyResources(this.checkBoxConstantWorkingSpeed, "checkBoxConstantWorkingSpeed");
      this.checkBoxConstantWorkingSpeed.BackgroundImage = null;
      this.checkBoxConstantWorkingSpeed.Font = null;
      this.checkBoxConstantWorkingSpeed.Name = "checkBoxConstantWorkingSpeed";
      // 
      // trackBarJobAcceleration
      // 
      this.trackBarJobAcceleration.AccessibleDescription = null;
      this.trackBarJobAcceleration.AccessibleName = null;
      resources.ApplyResources(this.trackBarJobAcceleration, "trackBarJobAcceleration");
      this.trackBarJobAcceleration.BackgroundImage = null;
      this.trackBarJobAcceleration.Font = null;
      this.trackBarJobAcceleration.LargeChange = 1;
      this.trackBarJobAcceleration.Maximum = 12;
      this.trackBarJobAcceleration.Name = "trackBarJobAcceleration";
      this.trackBarJobAcceleration.Value = 3;
      this.trackBarJobAcceleration.Scroll += new System.EventHandler(this.trackBarJobAcceleration_Scroll);
      // 
      // groupBoxReferenceSpeed
      // 
      this.groupBoxReferenceSpeed.AccessibleDescription = null;
      this.groupBoxReferenceSpeed.AccessibleName = null;
      resources.ApplyResources(this.groupBoxReferenceSpeed, "groupBoxReferenceSpeed");
      this.groupBoxReferenceSpeed.BackgroundImage = null;
      this.groupBoxReferenceSpeed.Controls.Add(this.labelReferenceSpeedAMMSec);
      this.groupBoxReferenceSpeed.Controls.Add(this.labelReferenceSpeedA);
      this.groupBoxReferenceSpeed.Controls.Add(this.floatingUpDownReferenceSpeedA);
      this.groupBoxReferenceSpeed.Controls.Add(this.labelReferenceSpeedZMMSec);
      this.groupBoxReferenceSpeed.Controls.Add(this.labelReferenceSpeedXYMMSec);
      this.groupBoxReferenceSpeed.Controls.Add(this.labelReferenceSpeedZ);
      this.groupBoxReferenceSpeed.Controls.Add(this.labelReferenceSpeedXY);
      this.groupBoxReferenceSpeed.Controls.Add(this.floatingUpDownReferenceSpeedXY);
      this.groupBoxReferenceSpeed.Controls.Add(this.floatingUpDownReferenceSpeedZ);
      this.groupBoxReferenceSpeed.Font = null;
      this.groupBoxReferenceSpeed.Name = "groupBoxReferenceSpeed";
      this.groupBoxReferenceSpeed.TabStop = false;
      // 
      // labelReferenceSpeedAMMSec
      // 
      this.labelReferenceSpeedAMMSec.AccessibleDescription = null;
      this.labelReferenceSpeedAMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelReferenceSpeedAMMSec, "labelReferenceSpeedAMMSec");
      this.labelReferenceSpeedAMMSec.Font = null;
      this.labelReferenceSpeedAMMSec.Name = "labelReferenceSpeedAMMSec";
      // 
      // labelReferenceSpeedA
      // 
      this.labelReferenceSpeedA.AccessibleDescription = null;
      this.labelReferenceSpeedA.AccessibleName = null;
      resources.ApplyResources(this.labelReferenceSpeedA, "labelReferenceSpeedA");
      this.labelReferenceSpeedA.Font = null;
      this.labelReferenceSpeedA.Name = "labelReferenceSpeedA";
      // 
      // floatingUpDownReferenceSpeedA
      // 
      this.floatingUpDownReferenceSpeedA.AccessibleDescription = null;
      this.floatingUpDownReferenceSpeedA.AccessibleName = null;
      resources.ApplyResources(this.floatingUpDownReferenceSpeedA, "floatingUpDownReferenceSpeedA");
      this.floatingUpDownReferenceSpeedA.BackgroundImage = null;
      this.floatingUpDownReferenceSpeedA.Font = null;
      this.floatingUpDownReferenceSpeedA.Increment = 0.5;
      this.floatingUpDownReferenceSpeedA.Maximum = 50000;
      this.floatingUpDownReferenceSpeedA.Minimum = 0;
      this.floatingUpDownReferenceSpeedA.Name = "floatingUpDownReferenceSpeedA";
      this.floatingUpDownReferenceSpeedA.RoundDecimals = 3;
      this.floatingUpDownReferenceSpeedA.Value = 1;
      this.floatingUpDownReferenceSpeedA.ViewLimit = true;
      // 
      // labelReferenceSpeedZMMSec
      // 
      this.labelReferenceSpeedZMMSec.AccessibleDescription = null;
      this.labelReferenceSpeedZMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelReferenceSpeedZMMSec, "labelReferenceSpeedZMMSec");
      this.labelReferenceSpeedZMMSec.Font = null;
      this.labelReferenceSpeedZMMSec.Name = "labelReferenceSpeedZMMSec";
      // 
      // labelReferenceSpeedXYMMSec
      // 
      this.labelReferenceSpeedXYMMSec.AccessibleDescription = null;
      this.labelReferenceSpeedXYMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelReferenceSpeedXYMMSec, "labelReferenceSpeedXYMMSec");
      this.labelReferenceSpeedXYMMSec.Font = null;
      this.labelReferenceSpeedXYMMSec.Name = "labelReferenceSpeedXYMMSec";
      // 
      // labelReferenceSpeedZ
      // 
      this.labelReferenceSpeedZ.AccessibleDescription = null;
      this.labelReferenceSpeedZ.AccessibleName = null;
      resources.ApplyResources(this.labelReferenceSpeedZ, "labelReferenceSpeedZ");
      this.labelReferenceSpeedZ.Font = null;
      this.labelReferenceSpeedZ.Name = "labelReferenceSpeedZ";
      // 
      // labelReferenceSpeedXY
      // 
      this.labelReferenceSpeedXY.AccessibleDescription = null;
      this.labelReferenceSpeedXY.AccessibleName = null;
      resources.ApplyResources(this.labelReferenceSpeedXY, "labelReferenceSpeedXY");
      this.labelReferenceSpeedXY.Font = null;
      this.labelReferenceSpeedXY.Name = "labelReferenceSpeedXY";
      // 
      // floatingUpDownReferenceSpeedXY
      // 
      this.floatingUpDownReferenceSpeedXY.AccessibleDescription = null;
      this.floatingUpDownReferenceSpeedXY.AccessibleName = null;
      resources.ApplyResources(this.floatingUpDownReferenceSpeedXY, "floatingUpDownReferenceSpeedXY");
      this.floatingUpDownReferenceSpeedXY.BackgroundImage = null;
      this.floatingUpDownReferenceSpeedXY.Font = null;
      this.floatingUpDownReferenceSpeedXY.Increment = 0.5;
      this.floatingUpDownReferenceSpeedXY.Maximum = 50000;
      this.floatingUpDownReferenceSpeedXY.Minimum = 0;
      this.floatingUpDownReferenceSpeedXY.Name = "floatingUpDownReferenceSpeedXY";
      this.floatingUpDownReferenceSpeedXY.RoundDecimals = 3;
      this.floatingUpDownReferenceSpeedXY.Value = 1;
      this.floatingUpDownReferenceSpeedXY.ViewLimit = true;
      // 
      // floatingUpDownReferenceSpeedZ
      // 
      this.floatingUpDownReferenceSpeedZ.AccessibleDescription = null;
      this.floatingUpDownReferenceSpeedZ.AccessibleName = null;
      resources.ApplyResources(this.floatingUpDownReferenceSpeedZ, "floatingUpDownReferenceSpeedZ");
      this.floatingUpDownReferenceSpeedZ.BackgroundImage = null;
      this.floatingUpDownReferenceSpeedZ.Font = null;
      this.floatingUpDownReferenceSpeedZ.Increment = 0.5;
      this.floatingUpDownReferenceSpeedZ.Maximum = 50000;
      this.floatingUpDownReferenceSpeedZ.Minimum = 0;
      this.floatingUpDownReferenceSpeedZ.Name = "floatingUpDownReferenceSpeedZ";
      this.floatingUpDownReferenceSpeedZ.RoundDecimals = 3;
      this.floatingUpDownReferenceSpeedZ.Value = 1;
      this.floatingUpDownReferenceSpeedZ.ViewLimit = true;
      // 
      // groupBoxExpressSpeed
      // 
      this.groupBoxExpressSpeed.AccessibleDescription = null;
      this.groupBoxExpressSpeed.AccessibleName = null;
      resources.ApplyResources(this.groupBoxExpressSpeed, "groupBoxExpressSpeed");
      this.groupBoxExpressSpeed.BackgroundImage = null;
      this.groupBoxExpressSpeed.Controls.Add(this.labelMaximalSpeedAMMSec);
      this.groupBoxExpressSpeed.Controls.Add(this.labelMaximalSpeedA);
      this.groupBoxExpressSpeed.Controls.Add(this.floatingUpDownMaximalSpeedA);
      this.groupBoxExpressSpeed.Controls.Add(this.labelMaximalSpeedZMMSec);
      this.groupBoxExpressSpeed.Controls.Add(this.labelMaximalSpeedXYMMSec);
      this.groupBoxExpressSpeed.Controls.Add(this.labellabelMaximalSpeedZ);
      this.groupBoxExpressSpeed.Controls.Add(this.labelMaximalSpeedXY);
      this.groupBoxExpressSpeed.Controls.Add(this.floatingUpDownMaximalSpeedXY);
      this.groupBoxExpressSpeed.Controls.Add(this.floatingUpDownMaximalSpeedZ);
      this.groupBoxExpressSpeed.Font = null;
      this.groupBoxExpressSpeed.Name = "groupBoxExpressSpeed";
      this.groupBoxExpressSpeed.TabStop = false;
      // 
      // labelMaximalSpeedAMMSec
      // 
      this.labelMaximalSpeedAMMSec.AccessibleDescription = null;
      this.labelMaximalSpeedAMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelMaximalSpeedAMMSec, "labelMaximalSpeedAMMSec");
      this.labelMaximalSpeedAMMSec.Font = null;
      this.labelMaximalSpeedAMMSec.Name = "labelMaximalSpeedAMMSec";
      // 
      // labelMaximalSpeedA
      // 
      this.labelMaximalSpeedA.AccessibleDescription = null;
      this.labelMaximalSpeedA.AccessibleName = null;
      resources.ApplyResources(this.labelMaximalSpeedA, "labelMaximalSpeedA");
      this.labelMaximalSpeedA.Font = null;
      this.labelMaximalSpeedA.Name = "labelMaximalSpeedA";
      // 
      // floatingUpDownMaximalSpeedA
      // 
      this.floatingUpDownMaximalSpeedA.AccessibleDescription = null;
      this.floatingUpDownMaximalSpeedA.AccessibleName = null;
      resources.ApplyResources(this.floatingUpDownMaximalSpeedA, "floatingUpDownMaximalSpeedA");
      this.floatingUpDownMaximalSpeedA.BackgroundImage = null;
      this.floatingUpDownMaximalSpeedA.Font = null;
      this.floatingUpDownMaximalSpeedA.Increment = 0.5;
      this.floatingUpDownMaximalSpeedA.Maximum = 50000;
      this.floatingUpDownMaximalSpeedA.Minimum = 0;
      this.floatingUpDownMaximalSpeedA.Name = "floatingUpDownMaximalSpeedA";
      this.floatingUpDownMaximalSpeedA.RoundDecimals = 3;
      this.floatingUpDownMaximalSpeedA.Value = 1;
      this.floatingUpDownMaximalSpeedA.ViewLimit = true;
      // 
      // labelMaximalSpeedZMMSec
      // 
      this.labelMaximalSpeedZMMSec.AccessibleDescription = null;
      this.labelMaximalSpeedZMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelMaximalSpeedZMMSec, "labelMaximalSpeedZMMSec");
      this.labelMaximalSpeedZMMSec.Font = null;
      this.labelMaximalSpeedZMMSec.Name = "labelMaximalSpeedZMMSec";
      // 
      // labelMaximalSpeedXYMMSec
      // 
      this.labelMaximalSpeedXYMMSec.AccessibleDescription = null;
      this.labelMaximalSpeedXYMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelMaximalSpeedXYMMSec, "labelMaximalSpeedXYMMSec");
      this.labelMaximalSpeedXYMMSec.Font = null;
      this.labelMaximalSpeedXYMMSec.Name = "labelMaximalSpeedXYMMSec";
      // 
      // labellabelMaximalSpeedZ
      // 
      this.labellabelMaximalSpeedZ.AccessibleDescription = null;
      this.labellabelMaximalSpeedZ.AccessibleName = null;
      resources.ApplyResources(this.labellabelMaximalSpeedZ, "labellabelMaximalSpeedZ");
      this.labellabelMaximalSpeedZ.Font = null;
      this.labellabelMaximalSpeedZ.Name = "labellabelMaximalSpeedZ";
      // 
      // labelMaximalSpeedXY
      // 
      this.labelMaximalSpeedXY.AccessibleDescription = null;
      this.labelMaximalSpeedXY.AccessibleName = null;
      resources.ApplyResources(this.labelMaximalSpeedXY, "labelMaximalSpeedXY");
      this.labelMaximalSpeedXY.Font = null;
      this.labelMaximalSpeedXY.Name = "labelMaximalSpeedXY";
      // 
      // floatingUpDownMaximalSpeedXY
      // 
      this.floatingUpDownMaximalSpeedXY.AccessibleDescription = null;
      this.floatingUpDownMaximalSpeedXY.AccessibleName = null;
      resources.ApplyResources(this.floatingUpDownMaximalSpeedXY, "floatingUpDownMaximalSpeedXY");
      this.floatingUpDownMaximalSpeedXY.BackgroundImage = null;
      this.floatingUpDownMaximalSpeedXY.Font = null;
      this.floatingUpDownMaximalSpeedXY.Increment = 0.5;
      this.floatingUpDownMaximalSpeedXY.Maximum = 50000;
      this.floatingUpDownMaximalSpeedXY.Minimum = 0;
      this.floatingUpDownMaximalSpeedXY.Name = "floatingUpDownMaximalSpeedXY";
      this.floatingUpDownMaximalSpeedXY.RoundDecimals = 3;
      this.floatingUpDownMaximalSpeedXY.Value = 1;
      this.floatingUpDownMaximalSpeedXY.ViewLimit = true;
      // 
      // floatingUpDownMaximalSpeedZ
      // 
      this.floatingUpDownMaximalSpeedZ.AccessibleDescription = null;
      this.floatingUpDownMaximalSpeedZ.AccessibleName = null;
      resources.ApplyResources(this.floatingUpDownMaximalSpeedZ, "floatingUpDownMaximalSpeedZ");
      this.floatingUpDownMaximalSpeedZ.BackgroundImage = null;
      this.floatingUpDownMaximalSpeedZ.Font = null;
      this.floatingUpDownMaximalSpeedZ.Increment = 0.5;
      this.floatingUpDownMaximalSpeedZ.Maximum = 50000;
      this.floatingUpDownMaximalSpeedZ.Minimum = 0;
      this.floatingUpDownMaximalSpeedZ.Name = "floatingUpDownMaximalSpeedZ";
      this.floatingUpDownMaximalSpeedZ.RoundDecimals = 3;
      this.floatingUpDownMaximalSpeedZ.Value = 1;
      this.floatingUpDownMaximalSpeedZ.ViewLimit = true;
      // 
      // groupBoxStartStopSpeed
      // 
      this.groupBoxStartStopSpeed.AccessibleDescription = null;
      this.groupBoxStartStopSpeed.AccessibleName = null;
      resources.ApplyResources(this.groupBoxStartStopSpeed, "groupBoxStartStopSpeed");
      this.groupBoxStartStopSpeed.BackgroundImage = null;
      this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedYMMSec);
      this.groupBoxStartStopSpeed.Controls.Add(this.textBoxStartStopY);
      this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedY);
      this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedAMMSec);
      this.groupBoxStartStopSpeed.Controls.Add(this.textBoxStartStopA);
      this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedA);
      this.groupBoxStartStopSpeed.Controls.Add(this.floatingUpDownStartStopSpeed);
      this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedZMMSec);
      this.groupBoxStartStopSpeed.Controls.Add(this.textBoxStartStopZ);
      this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedX);
      this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedXMMSec);
      this.groupBoxStartStopSpeed.Controls.Add(this.labelStartStopSpeedZ);
      this.groupBoxStartStopSpeed.Font = null;
      this.groupBoxStartStopSpeed.Name = "groupBoxStartStopSpeed";
      this.groupBoxStartStopSpeed.TabStop = false;
      // 
      // labelStartStopSpeedYMMSec
      // 
      this.labelStartStopSpeedYMMSec.AccessibleDescription = null;
      this.labelStartStopSpeedYMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelStartStopSpeedYMMSec, "labelStartStopSpeedYMMSec");
      this.labelStartStopSpeedYMMSec.Font = null;
      this.labelStartStopSpeedYMMSec.Name = "labelStartStopSpeedYMMSec";
      // 
      // textBoxStartStopY
      // 
      this.textBoxStartStopY.AccessibleDescription = null;
      this.textBoxStartStopY.AccessibleName = null;
      resources.ApplyResources(this.textBoxStartStopY, "textBoxStartStopY");
      this.textBoxStartStopY.BackgroundImage = null;
      this.textBoxStartStopY.Font = null;
      this.textBoxStartStopY.Name = "textBoxStartStopY";
      this.textBoxStartStopY.ReadOnly = true;
      this.textBoxStartStopY.TabStop = false;
      // 
      // labelStartStopSpeedY
      // 
      this.labelStartStopSpeedY.AccessibleDescription = null;
      this.labelStartStopSpeedY.AccessibleName = null;
      resources.ApplyResources(this.labelStartStopSpeedY, "labelStartStopSpeedY");
      this.labelStartStopSpeedY.Font = null;
      this.labelStartStopSpeedY.Name = "labelStartStopSpeedY";
      // 
      // labelStartStopSpeedAMMSec
      // 
      this.labelStartStopSpeedAMMSec.AccessibleDescription = null;
      this.labelStartStopSpeedAMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelStartStopSpeedAMMSec, "labelStartStopSpeedAMMSec");
      this.labelStartStopSpeedAMMSec.Font = null;
      this.labelStartStopSpeedAMMSec.Name = "labelStartStopSpeedAMMSec";
      // 
      // textBoxStartStopA
      // 
      this.textBoxStartStopA.AccessibleDescription = null;
      this.textBoxStartStopA.AccessibleName = null;
      resources.ApplyResources(this.textBoxStartStopA, "textBoxStartStopA");
      this.textBoxStartStopA.BackgroundImage = null;
      this.textBoxStartStopA.Font = null;
      this.textBoxStartStopA.Name = "textBoxStartStopA";
      this.textBoxStartStopA.ReadOnly = true;
      this.textBoxStartStopA.TabStop = false;
      // 
      // labelStartStopSpeedA
      // 
      this.labelStartStopSpeedA.AccessibleDescription = null;
      this.labelStartStopSpeedA.AccessibleName = null;
      resources.ApplyResources(this.labelStartStopSpeedA, "labelStartStopSpeedA");
      this.labelStartStopSpeedA.Font = null;
      this.labelStartStopSpeedA.Name = "labelStartStopSpeedA";
      // 
      // floatingUpDownStartStopSpeed
      // 
      this.floatingUpDownStartStopSpeed.AccessibleDescription = null;
      this.floatingUpDownStartStopSpeed.AccessibleName = null;
      resources.ApplyResources(this.floatingUpDownStartStopSpeed, "floatingUpDownStartStopSpeed");
      this.floatingUpDownStartStopSpeed.BackgroundImage = null;
      this.floatingUpDownStartStopSpeed.Font = null;
      this.floatingUpDownStartStopSpeed.Increment = 0.5;
      this.floatingUpDownStartStopSpeed.Maximum = 500;
      this.floatingUpDownStartStopSpeed.Minimum = 0;
      this.floatingUpDownStartStopSpeed.Name = "floatingUpDownStartStopSpeed";
      this.floatingUpDownStartStopSpeed.RoundDecimals = 3;
      this.floatingUpDownStartStopSpeed.Value = 1;
      this.floatingUpDownStartStopSpeed.ViewLimit = true;
      // 
      // labelStartStopSpeedZMMSec
      // 
      this.labelStartStopSpeedZMMSec.AccessibleDescription = null;
      this.labelStartStopSpeedZMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelStartStopSpeedZMMSec, "labelStartStopSpeedZMMSec");
      this.labelStartStopSpeedZMMSec.Font = null;
      this.labelStartStopSpeedZMMSec.Name = "labelStartStopSpeedZMMSec";
      // 
      // textBoxStartStopZ
      // 
      this.textBoxStartStopZ.AccessibleDescription = null;
      this.textBoxStartStopZ.AccessibleName = null;
      resources.ApplyResources(this.textBoxStartStopZ, "textBoxStartStopZ");
      this.textBoxStartStopZ.BackgroundImage = null;
      this.textBoxStartStopZ.Font = null;
      this.textBoxStartStopZ.Name = "textBoxStartStopZ";
      this.textBoxStartStopZ.ReadOnly = true;
      this.textBoxStartStopZ.TabStop = false;
      // 
      // labelStartStopSpeedX
      // 
      this.labelStartStopSpeedX.AccessibleDescription = null;
      this.labelStartStopSpeedX.AccessibleName = null;
      resources.ApplyResources(this.labelStartStopSpeedX, "labelStartStopSpeedX");
      this.labelStartStopSpeedX.Font = null;
      this.labelStartStopSpeedX.Name = "labelStartStopSpeedX";
      // 
      // labelStartStopSpeedXMMSec
      // 
      this.labelStartStopSpeedXMMSec.AccessibleDescription = null;
      this.labelStartStopSpeedXMMSec.AccessibleName = null;
      resources.ApplyResources(this.labelStartStopSpeedXMMSec, "labelStartStopSpeedXMMSec");
      this.labelStartStopSpeedXMMSec.Font = null;
      this.labelStartStopSpeedXMMSec.Name = "labelStartStopSpeedXMMSec";
      // 
      // labelStartStopSpeedZ
      // 
      this.labelStartStopSpeedZ.AccessibleDescription = null;
      this.labelStartStopSpeedZ.AccessibleName = null;
      resources.ApplyResources(this.labelStartStopSpeedZ, "labelStartStopSpeedZ");
      this.labelStartStopSpeedZ.Font = null;
      this.labelStartStopSpeedZ.Name = "labelStartStopSpeedZ";
      // 
      // labelGradientSpeeds
      // 
      this.labelGradientSpeeds.AccessibleDescription = null;
      this.labelGradientSpeeds.AccessibleName = null;
      resources.ApplyResources(this.labelGradientSpeeds, "labelGradientSpeeds");
      this.labelGradientSpeeds.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
      this.labelGradientSpeeds.Font = null;
      this.labelGradientSpeeds.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.labelGradientSpeeds.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
      this.labelGradientSpeeds.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
      this.labelGradientSpeeds.Name = "labelGradientSpeeds";
      // 
      // timer
      // 
      this.timer.Interval = 250;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);
      // 
      // groupBoxAngleDiff
      // 
      this.groupBoxAngleDiff.AccessibleDescription = null;
      this.groupBoxAngleDiff.AccessibleName = null;
      resources.ApplyResources(this.groupBoxAngleDiff, "groupBoxAngleDiff");
      this.groupBoxAngleDiff.BackgroundImage = null;
      this.groupBoxAngleDiff.Controls.Add(this.buttonAngleDiff);
      this.groupBoxAngleDiff.Controls.Add(this.labelGrad);
      this.groupBoxAngleDiff.Controls.Add(this.labelAngleDiff);
      this.groupBoxAngleDiff.Controls.Add(this.numericUpDownAngleDiff);
      this.groupBoxAngleDiff.Font = null;
      this.groupBoxAngleDiff.Name = "groupBoxAngleDiff";
      this.groupBoxAngleDiff.TabStop = false;
      // 
      // buttonAngleDiff
      // 
      this.buttonAngleDiff.AccessibleDescription = null;
      this.buttonAngleDiff.AccessibleName = null;
      resources.ApplyResources(this.buttonAngleDiff, "buttonAngleDiff");
      this.buttonAngleDiff.BackgroundImage = null;
      this.buttonAngleDiff.Font = null;
      this.buttonAngleDiff.Name = "buttonAngleDiff";
      this.buttonAngleDiff.UseVisualStyleBackColor = true;
      this.buttonAngleDiff.Click += new System.EventHandler(this.buttonAngleDiff_Click);
      // 
      // labelGrad
      // 
      this.labelGrad.AccessibleDescription = null;
      this.labelGrad.AccessibleName = null;
      resources.ApplyResources(this.labelGrad, "labelGrad");
      this.labelGrad.Font = null;
      this.labelGrad.Name = "labelGrad";
      // 
      // labelAngleDiff
      // 
      this.labelAngleDiff.AccessibleDescription = null;
      this.labelAngleDiff.AccessibleName = null;
      resources.ApplyResources(this.labelAngleDiff, "labelAngleDiff");
      this.labelAngleDiff.Font = null;
      this.labelAngleDiff.Name = "labelAngleDiff";
      // 
      // numericUpDownAngleDiff
      // 
      this.numericUpDownAngleDiff.AccessibleDescription = null;
      this.numericUpDownAngleDiff.AccessibleName = null;
      resources.ApplyResources(this.numericUpDownAngleDiff, "numericUpDownAngleDiff");
      this.numericUpDownAngleDiff.Font = null;
      this.numericUpDownAngleDiff.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
      this.numericUpDownAngleDiff.Name = "numericUpDownAngleDiff";
      // 
      // Speeds
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.groupBoxAngleDiff);
      this.Controls.Add(this.groupBoxSpeedUp);
      this.Controls.Add(this.groupBoxReferenceSpeed);
      this.Controls.Add(this.groupBoxExpressSpeed);
      this.Controls.Add(this.groupBoxStartStopSpeed);
      this.Controls.Add(this.labelGradientSpeeds);
      this.Font = null;
      this.Name = "Speeds";
      this.groupBoxSpeedUp.ResumeLayout(false);
      this.groupBoxSpeedUp.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarJobAcceleration)).EndInit();
      this.groupBoxReferenceSpeed.ResumeLayout(false);
      this.groupBoxExpressSpeed.ResumeLayout(false);
      this.groupBoxStartStopSpeed.ResumeLayout(false);
      this.groupBoxStartStopSpeed.PerformLayout();
      this.groupBoxAngleDiff.ResumeLayout(false);
      this.groupBoxAngleDiff.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngleDiff)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion generated code

    /// <summary>
    /// Polling keeps the derived start/stop texts current after edits to the start/stop field or to
    /// the parent's axis settings, without any change events.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e) {
      SetStartStopYZA();     
    }

    /// <summary>
    /// Shows the raw bar position, the same value JobAcceleration's setter writes, rather than the
    /// inverted property value.
    /// </summary>
    private void trackBarJobAcceleration_Scroll(object sender, EventArgs e) {
      labelRampNumber.Text = trackBarJobAcceleration.Value.ToString();
    }

  }
}
