/*
 * Shows the pin, invert and reference-run settings of one controller port as plain properties that
 * read and write the child controls directly, so the owning dialog moves values in and out without
 * touching any control. Nothing is cached: every value lives only in the controls, and their
 * choice lists are loaded from resources in InitializeComponent. SetPins reads the parent's axis
 * and rotate-axis state to enable or disable the X, Y and rotate checkboxes, so that state must be
 * filled in before it is called. The reference-assist button opens a modal dialog on the parent's
 * document and, only when it returns OK, runs a SwitchAssist built from the parent.
 */
#region

using System;
using System.Windows.Forms;
using De.Selmerex.SwitchAssist.Dialog;

#endregion

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
    /// <summary>
    /// Holds no settings of its own: once the control is disposed, any value the owner has not
    /// copied out through these properties is gone.
    /// </summary>
    public class PinsPortA : UserControl
    {
        private CheckBox checkBoxElectricInvert;
        private CheckBox checkBoxPumpInvert;
        private CheckBox checkBoxSpindleInvert;
        private ComboBox comboBoxPinNumberA;
        private ComboBox comboBoxPinNumberZ;
        private Label labelNumberZ;
        private ComboBox comboBoxPinNumberY;
        private Label labelNumberY;
        private ComboBox comboBoxPinNumberX;
        private Label labelNumberX;
        private CheckBox checkBoxX2Invert;
        private CheckBox checkBoxAReferenceSwitchInvert;
        private CheckBox checkBoxZReferenceSwitchInvert;
        private CheckBox checkBoxYReferenceSwitchInvert;
        private CheckBox checkBoxXReferenceSwitchInvert;
        private CheckBox checkBoxADriveDirectionInvert;
        private CheckBox checkBoxZDriveDirectionInvert;
        private CheckBox checkBoxYDriveDirectionInvert;
        private CheckBox checkBoxXDriveDirectionInvert;
        private CheckBox checkBoxAReferenceDriveDirectionInvert;
        private CheckBox checkBoxZReferenceDriveDirectionInvert;
        private CheckBox checkBoxYReferenceDriveDirectionInvert;
        private CheckBox checkBoxXReferenceDriveDirectionInvert;
        private CheckBox checkBoxRotateReferenceSwitchInvert;
        private CheckBox checkBoxRotateReferenceDriveDirectionInvert;
        private CheckBox checkBoxRotateDriveDirectionInvert;
        private ComboBox comboBoxLimitingMotorCurrent;
        private GroupBox groupBoxLimitingMotor;
        private GroupBox groupBoxOutputInvert;
        private GroupBox groupBoxInputReferenceSwitch;
        private GroupBox groupBoxReferencSwitchInvert;
        private GroupBox groupBoxDriveDirection;
        private GroupBox groupBoxReferenceDriveDirection;
        private RadioButton radioButtonradioButtonReferenceSequenceZXYA;
        private RadioButton radioButtonradioButtonReferenceSequenceZYXA;
        private GroupBox groupBoxMoveSequence;
        private Label labelLimitingMotorCurrent;
        private Label labelNumberA;
        private Button buttonReferenceAssist;
        private LabelGradient.LabelGradient labelGradientPins;
        private ComboBox comboBoxClampingDevice;
        private Label labelClampingDevice;
        private GroupBox groupBoxClampingDevice;
        private ComboBox comboBoxSpindlePinNumber;
        private ComboBox comboBoxPumpPinNumber;
        private GroupBox groupBoxPump;
        private Label labelPumpPinNumber;
        private Label labelSpindlePinNumber;
        private GroupBox groupBoxScanArea;
        private ComboBox comboBoxScanAreaPin;
        private Label label1;
        private GroupBox groupBoxMeasureTool;
        private ComboBox comboBoxMeasureToolPin;
        private Label label2;
        private CheckBox checkBoxScanAreaInvert;
        private CheckBox checkBoxMeasurePinInvert;
        private CheckBox checkBoxY2Invert;
        private GroupBox groupBox1;
        private ComboBox comboBoxMeasureZAutomaticallyPin;
        private Label label3;
        private CheckBox checkBoxMeasureZAutomaticallyPinInvert;
        private RadioButton radioButtonradioButtonReferenceSequenceYZXA;
        private RadioButton radioButtonradioButtonReferenceSequenceXZYA;
        private CheckBox checkBoxClampingDeviceInvert;
    	
    	/// <summary>
    	/// Never assigned in InitializeComponent, so it stays null and Dispose skips it; child
    	/// controls are released through the base Dispose instead.
    	/// </summary>
    	private System.ComponentModel.IContainer components = null;
    	
        /// <summary>
        /// Set once in the constructor and read by SetPins and the assist button handler; a null
        /// parent only fails when one of those two runs.
        /// </summary>
        private DlgSMCSettings myParent;

        /// <summary>
        /// Because the designer code checks the ZXYA radio button, ReferenceMoveSequenceXY reads 0
        /// right after construction until the owner sets it.
        /// </summary>
        public PinsPortA(DlgSMCSettings aParent)
        {
            myParent = aParent;
            InitializeComponent();
        }

        /// <summary>
        /// Changes only Enabled and never Checked, so a disabled checkbox still reports its old
        /// value through its property. The Z and A checkboxes are never touched. Example: AUsed
        /// false, RotateOn true, XRotateAxis true, YRotateAxis false disables the three X
        /// checkboxes and enables the Y and rotate ones.
        /// </summary>
        public void SetPins()
        {
            // The A-axis case is tested first, so when the A axis is used the rotate-axis branch
            // below is skipped even if a rotate axis is on.
            if (myParent.Axis.AUsed)
            {
                //A-Achse genutzt
                if (myParent.RotateAxis.RotateOn)
                {
                    checkBoxRotateDriveDirectionInvert.Enabled = false;
                    checkBoxRotateReferenceDriveDirectionInvert.Enabled = false;
                    checkBoxRotateReferenceSwitchInvert.Enabled = false;
                }
                checkBoxXDriveDirectionInvert.Enabled = true;
                checkBoxXReferenceDriveDirectionInvert.Enabled = true;
                checkBoxXReferenceSwitchInvert.Enabled = true;
                checkBoxYDriveDirectionInvert.Enabled = true;
                checkBoxYReferenceDriveDirectionInvert.Enabled = true;
                checkBoxYReferenceSwitchInvert.Enabled = true;
            }
            else if (myParent.RotateAxis.RotateOn)
            {
                //Rundachse aktiv
                if (myParent.RotateAxis.XRotateAxis)
                {
                    checkBoxXDriveDirectionInvert.Enabled = false;
                    checkBoxXReferenceDriveDirectionInvert.Enabled = false;
                    checkBoxXReferenceSwitchInvert.Enabled = false;
                }
                else
                {
                    checkBoxXDriveDirectionInvert.Enabled = true;
                    checkBoxXReferenceDriveDirectionInvert.Enabled = true;
                    checkBoxXReferenceSwitchInvert.Enabled = true;
                }
                if (myParent.RotateAxis.YRotateAxis)
                {
                    checkBoxYDriveDirectionInvert.Enabled = false;
                    checkBoxYReferenceDriveDirectionInvert.Enabled = false;
                    checkBoxYReferenceSwitchInvert.Enabled = false;
                }
                else
                {
                    checkBoxYDriveDirectionInvert.Enabled = true;
                    checkBoxYReferenceDriveDirectionInvert.Enabled = true;
                    checkBoxYReferenceSwitchInvert.Enabled = true;
                }
                checkBoxRotateDriveDirectionInvert.Enabled = true;
                checkBoxRotateReferenceDriveDirectionInvert.Enabled = true;
                checkBoxRotateReferenceSwitchInvert.Enabled = true;
            }
            else
            {
                //Ganz normal
                checkBoxXDriveDirectionInvert.Enabled = true;
                checkBoxXReferenceDriveDirectionInvert.Enabled = true;
                checkBoxXReferenceSwitchInvert.Enabled = true;
                checkBoxYDriveDirectionInvert.Enabled = true;
                checkBoxYReferenceDriveDirectionInvert.Enabled = true;
                checkBoxYReferenceSwitchInvert.Enabled = true;
                checkBoxRotateDriveDirectionInvert.Enabled = false;
                checkBoxRotateReferenceDriveDirectionInvert.Enabled = false;
                checkBoxRotateReferenceSwitchInvert.Enabled = false;
            }
        }

        //
        // Properties
        //

        public string SpindlePinNumber
        {
            // The string passes straight through to the combo text; the owner stores and restores
            // pins as text, not as an index.
            get { return comboBoxSpindlePinNumber.Text; }
            set { comboBoxSpindlePinNumber.Text = value; }
        }
        public string PumpPinNumber
        {
            get { return comboBoxPumpPinNumber.Text; }
            set { comboBoxPumpPinNumber.Text = value; }
        }
        public string ClampingDevice
        {
            get { return comboBoxClampingDevice.Text; }
            set
            {
                // The text is read back after it is assigned, so the fallback below applies both
                // when the value is empty and when the list shows nothing for it.
                comboBoxClampingDevice.Text = value;
                if (comboBoxClampingDevice.Text == "")
                {
                    // Example: setting "" and then reading ClampingDevice returns "4".
                    comboBoxClampingDevice.Text = "4";
                }
            }
        }
        public bool ClampingDeviceInvert { get { return checkBoxClampingDeviceInvert.Checked; } set { checkBoxClampingDeviceInvert.Checked = value; } }

        public bool XReferenceSwitchInvert { get { return checkBoxXReferenceSwitchInvert.Checked; } set { checkBoxXReferenceSwitchInvert.Checked = value; } }
        public bool YReferenceSwitchInvert { get { return checkBoxYReferenceSwitchInvert.Checked; } set { checkBoxYReferenceSwitchInvert.Checked = value; } }
        public bool ZReferenceSwitchInvert { get { return checkBoxZReferenceSwitchInvert.Checked; } set { checkBoxZReferenceSwitchInvert.Checked = value; } }
        /// <summary>
        /// Unlike the X, Y and Z variants, this returns the CheckBox itself, so callers can change
        /// Checked and Enabled on it directly and hold a reference to the live control.
        /// </summary>
        public CheckBox AReferenceSwitchInvert
        {
            get { return checkBoxAReferenceSwitchInvert; }
        }
        public bool RotateReferenceSwitchInvert { get { return checkBoxRotateReferenceSwitchInvert.Checked; } set { checkBoxRotateReferenceSwitchInvert.Checked = value; } }
        public bool X2Invert { get { return checkBoxX2Invert.Checked; } set { checkBoxX2Invert.Checked = value; } }
        public bool Y2Invert { get { return checkBoxY2Invert.Checked; } set { checkBoxY2Invert.Checked = value; } }
        public bool ScanAreaInvert { get { return checkBoxScanAreaInvert.Checked; } set { checkBoxScanAreaInvert.Checked = value; } }
        public string ScanAreaPinNumber { get { return comboBoxScanAreaPin.Text; } set { comboBoxScanAreaPin.Text = value; } }
        public string MeasureZAutomaticallyPin { get { return comboBoxMeasureZAutomaticallyPin.Text; } set { comboBoxMeasureZAutomaticallyPin.Text = value; } }
        public bool MeasureZAutomaticallyPinInvert { get { return checkBoxMeasureZAutomaticallyPinInvert.Checked; } set { checkBoxMeasureZAutomaticallyPinInvert.Checked = value; } }
        public bool MeasureToolPinInvert { get { return checkBoxMeasurePinInvert.Checked; } set { checkBoxMeasurePinInvert.Checked = value; } }
        public string MeasureToolPinNumber { get { return comboBoxMeasureToolPin.Text; } set { comboBoxMeasureToolPin.Text = value; } }
        public bool XReferenceDriveDirectionInvert { get { return checkBoxXReferenceDriveDirectionInvert.Checked; } set { checkBoxXReferenceDriveDirectionInvert.Checked = value; } }
        public bool YReferenceDriveDirectionInvert { get { return checkBoxYReferenceDriveDirectionInvert.Checked; } set { checkBoxYReferenceDriveDirectionInvert.Checked = value; } }
        public bool ZReferenceDriveDirectionInvert { get { return checkBoxZReferenceDriveDirectionInvert.Checked; } set { checkBoxZReferenceDriveDirectionInvert.Checked = value; } }
        /// <summary>
        /// Returns the live CheckBox, the same as AReferenceSwitchInvert, rather than a bool.
        /// </summary>
        public CheckBox AReferenceDriveDirectionInvert
        {
            get { return checkBoxAReferenceDriveDirectionInvert; }
        }
        public bool RotateReferenceDriveDirectionInvert { get { return checkBoxRotateReferenceDriveDirectionInvert.Checked; } set { checkBoxRotateReferenceDriveDirectionInvert.Checked = value; } }
        public bool XDriveDirectionInvert { get { return checkBoxXDriveDirectionInvert.Checked; } set { checkBoxXDriveDirectionInvert.Checked = value; } }
        public bool YDriveDirectionInvert { get { return checkBoxYDriveDirectionInvert.Checked; } set { checkBoxYDriveDirectionInvert.Checked = value; } }
        public bool ZDriveDirectionInvert { get { return checkBoxZDriveDirectionInvert.Checked; } set { checkBoxZDriveDirectionInvert.Checked = value; } }
        /// <summary>
        /// Returns the live CheckBox, so callers read Checked themselves.
        /// </summary>
        public CheckBox ADriveDirectionInvert
        {
            get { return checkBoxADriveDirectionInvert; }
        }
        public bool RotateDriveDirectionInvert { get { return checkBoxRotateDriveDirectionInvert.Checked; } set { checkBoxRotateDriveDirectionInvert.Checked = value; } }

        public bool SpindleInvert { get { return checkBoxSpindleInvert.Checked; } set { checkBoxSpindleInvert.Checked = value; } }
        public bool PumpInvert { get { return checkBoxPumpInvert.Checked; } set { checkBoxPumpInvert.Checked = value; } }
        public bool ElectricInvert { get { return checkBoxElectricInvert.Checked; } set { checkBoxElectricInvert.Checked = value; } }

        /// <summary>
        /// Encodes the four radio buttons as 0 = ZXYA, 1 = ZYXA, 2 = XZYA, 3 = YZXA. The getter
        /// falls back to 0 when none is checked. The setter maps any other number, such as -1 or 7,
        /// to ZXYA. Because the four buttons share one group box, checking one unchecks the rest,
        /// so setting 2 and reading it back gives 2.
        /// </summary>
        public int ReferenceMoveSequenceXY
        {
            get
            {
                if (radioButtonradioButtonReferenceSequenceZXYA.Checked) return 0;
                if (radioButtonradioButtonReferenceSequenceZYXA.Checked) return 1;
                if (radioButtonradioButtonReferenceSequenceXZYA.Checked) return 2;
                if (radioButtonradioButtonReferenceSequenceYZXA.Checked) return 3;
                return 0;
            }
            set
            {
                if (value == 0) radioButtonradioButtonReferenceSequenceZXYA.Checked = true;
                else if (value == 1) radioButtonradioButtonReferenceSequenceZYXA.Checked = true;
                else if (value == 2) radioButtonradioButtonReferenceSequenceXZYA.Checked = true;
                else if (value == 3) radioButtonradioButtonReferenceSequenceYZXA.Checked = true;
                else radioButtonradioButtonReferenceSequenceZXYA.Checked = true;
            }
        }

        public string PinNumberX
        {
            get { return comboBoxPinNumberX.Text; }
            set { comboBoxPinNumberX.Text = value; }
        }
        public string PinNumberY
        {
            get { return comboBoxPinNumberY.Text; }
            set { comboBoxPinNumberY.Text = value; }
        }
        public string PinNumberZ
        {
            get { return comboBoxPinNumberZ.Text; }
            set { comboBoxPinNumberZ.Text = value; }
        }
        public string PinNumberA
        {
            get { return comboBoxPinNumberA.Text; }
            set { comboBoxPinNumberA.Text = value; }
        }

        /// <summary>
        /// Index 0 means true and index 1 means false. The setter depends on the combo holding at
        /// least two items, and InitializeComponent adds exactly two. The getter returns false when
        /// nothing is selected (index -1), so an untouched combo reads as false.
        /// </summary>
        public bool LimitingMotorCurrent
        {
            set
            {
                if (value)
                {
                    comboBoxLimitingMotorCurrent.SelectedIndex = 0;
                }
                else
                {
                    comboBoxLimitingMotorCurrent.SelectedIndex = 1;
                }
            }
            get
            {
                if (comboBoxLimitingMotorCurrent.SelectedIndex == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #region Vom Designer generierter Code

        /// <summary>
        /// Disposes the component container only on an explicit dispose and only when it exists,
        /// then always lets the base class dispose the child controls.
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
        /// Builds the controls between SuspendLayout and ResumeLayout so that layout runs once at
        /// the end. ApplyResources sets each control's position and text, and every combo's item
        /// list comes from resource strings, so the selectable pins are changed in the resources,
        /// not here. This is also where the assist button's Click handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PinsPortA));
            this.groupBoxLimitingMotor = new System.Windows.Forms.GroupBox();
            this.comboBoxLimitingMotorCurrent = new System.Windows.Forms.ComboBox();
            this.labelLimitingMotorCurrent = new System.Windows.Forms.Label();
            this.checkBoxElectricInvert = new System.Windows.Forms.CheckBox();
            this.groupBoxOutputInvert = new System.Windows.Forms.GroupBox();
            this.checkBoxSpindleInvert = new System.Windows.Forms.CheckBox();
            this.comboBoxSpindlePinNumber = new System.Windows.Forms.ComboBox();
            this.labelSpindlePinNumber = new System.Windows.Forms.Label();
            this.checkBoxPumpInvert = new System.Windows.Forms.CheckBox();
            this.groupBoxInputReferenceSwitch = new System.Windows.Forms.GroupBox();
            this.comboBoxPinNumberA = new System.Windows.Forms.ComboBox();
            this.labelNumberA = new System.Windows.Forms.Label();
            this.comboBoxPinNumberZ = new System.Windows.Forms.ComboBox();
            this.labelNumberZ = new System.Windows.Forms.Label();
            this.comboBoxPinNumberY = new System.Windows.Forms.ComboBox();
            this.labelNumberY = new System.Windows.Forms.Label();
            this.comboBoxPinNumberX = new System.Windows.Forms.ComboBox();
            this.labelNumberX = new System.Windows.Forms.Label();
            this.groupBoxReferencSwitchInvert = new System.Windows.Forms.GroupBox();
            this.checkBoxY2Invert = new System.Windows.Forms.CheckBox();
            this.checkBoxX2Invert = new System.Windows.Forms.CheckBox();
            this.checkBoxAReferenceSwitchInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxRotateReferenceSwitchInvert = new System.Windows.Forms.CheckBox();
            this.buttonReferenceAssist = new System.Windows.Forms.Button();
            this.checkBoxZReferenceSwitchInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxYReferenceSwitchInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxXReferenceSwitchInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxScanAreaInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxMeasurePinInvert = new System.Windows.Forms.CheckBox();
            this.groupBoxDriveDirection = new System.Windows.Forms.GroupBox();
            this.checkBoxADriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxZDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxYDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxXDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxRotateDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.groupBoxReferenceDriveDirection = new System.Windows.Forms.GroupBox();
            this.checkBoxAReferenceDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxRotateReferenceDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxZReferenceDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxYReferenceDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxXReferenceDriveDirectionInvert = new System.Windows.Forms.CheckBox();
            this.groupBoxMoveSequence = new System.Windows.Forms.GroupBox();
            this.radioButtonradioButtonReferenceSequenceYZXA = new System.Windows.Forms.RadioButton();
            this.radioButtonradioButtonReferenceSequenceXZYA = new System.Windows.Forms.RadioButton();
            this.radioButtonradioButtonReferenceSequenceZYXA = new System.Windows.Forms.RadioButton();
            this.radioButtonradioButtonReferenceSequenceZXYA = new System.Windows.Forms.RadioButton();
            this.labelGradientPins = new LabelGradient.LabelGradient();
            this.comboBoxClampingDevice = new System.Windows.Forms.ComboBox();
            this.labelClampingDevice = new System.Windows.Forms.Label();
            this.groupBoxClampingDevice = new System.Windows.Forms.GroupBox();
            this.checkBoxClampingDeviceInvert = new System.Windows.Forms.CheckBox();
            this.comboBoxPumpPinNumber = new System.Windows.Forms.ComboBox();
            this.groupBoxPump = new System.Windows.Forms.GroupBox();
            this.labelPumpPinNumber = new System.Windows.Forms.Label();
            this.groupBoxScanArea = new System.Windows.Forms.GroupBox();
            this.comboBoxScanAreaPin = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxMeasureTool = new System.Windows.Forms.GroupBox();
            this.comboBoxMeasureToolPin = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxMeasureZAutomaticallyPin = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxMeasureZAutomaticallyPinInvert = new System.Windows.Forms.CheckBox();
            this.groupBoxLimitingMotor.SuspendLayout();
            this.groupBoxOutputInvert.SuspendLayout();
            this.groupBoxInputReferenceSwitch.SuspendLayout();
            this.groupBoxReferencSwitchInvert.SuspendLayout();
            this.groupBoxDriveDirection.SuspendLayout();
            this.groupBoxReferenceDriveDirection.SuspendLayout();
            this.groupBoxMoveSequence.SuspendLayout();
            this.groupBoxClampingDevice.SuspendLayout();
            this.groupBoxPump.SuspendLayout();
            this.groupBoxScanArea.SuspendLayout();
            this.groupBoxMeasureTool.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLimitingMotor
            // 
            resources.ApplyResources(this.groupBoxLimitingMotor, "groupBoxLimitingMotor");
            this.groupBoxLimitingMotor.Controls.Add(this.comboBoxLimitingMotorCurrent);
            this.groupBoxLimitingMotor.Controls.Add(this.labelLimitingMotorCurrent);
            this.groupBoxLimitingMotor.Controls.Add(this.checkBoxElectricInvert);
            this.groupBoxLimitingMotor.Name = "groupBoxLimitingMotor";
            this.groupBoxLimitingMotor.TabStop = false;
            // 
            // comboBoxLimitingMotorCurrent
            // 
            resources.ApplyResources(this.comboBoxLimitingMotorCurrent, "comboBoxLimitingMotorCurrent");
            this.comboBoxLimitingMotorCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLimitingMotorCurrent.Items.AddRange(new object[] {
            resources.GetString("comboBoxLimitingMotorCurrent.Items"),
            resources.GetString("comboBoxLimitingMotorCurrent.Items1")});
            this.comboBoxLimitingMotorCurrent.Name = "comboBoxLimitingMotorCurrent";
            // 
            // labelLimitingMotorCurrent
            // 
            resources.ApplyResources(this.labelLimitingMotorCurrent, "labelLimitingMotorCurrent");
            this.labelLimitingMotorCurrent.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelLimitingMotorCurrent.Name = "labelLimitingMotorCurrent";
            // 
            // checkBoxElectricInvert
            // 
            resources.ApplyResources(this.checkBoxElectricInvert, "checkBoxElectricInvert");
            this.checkBoxElectricInvert.Name = "checkBoxElectricInvert";
            // 
            // groupBoxOutputInvert
            // 
            resources.ApplyResources(this.groupBoxOutputInvert, "groupBoxOutputInvert");
            this.groupBoxOutputInvert.Controls.Add(this.checkBoxSpindleInvert);
            this.groupBoxOutputInvert.Controls.Add(this.comboBoxSpindlePinNumber);
            this.groupBoxOutputInvert.Controls.Add(this.labelSpindlePinNumber);
            this.groupBoxOutputInvert.Name = "groupBoxOutputInvert";
            this.groupBoxOutputInvert.TabStop = false;
            // 
            // checkBoxSpindleInvert
            // 
            resources.ApplyResources(this.checkBoxSpindleInvert, "checkBoxSpindleInvert");
            this.checkBoxSpindleInvert.Name = "checkBoxSpindleInvert";
            // 
            // comboBoxSpindlePinNumber
            // 
            resources.ApplyResources(this.comboBoxSpindlePinNumber, "comboBoxSpindlePinNumber");
            this.comboBoxSpindlePinNumber.DisplayMember = "3";
            this.comboBoxSpindlePinNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpindlePinNumber.Items.AddRange(new object[] {
            resources.GetString("comboBoxSpindlePinNumber.Items"),
            resources.GetString("comboBoxSpindlePinNumber.Items1"),
            resources.GetString("comboBoxSpindlePinNumber.Items2"),
            resources.GetString("comboBoxSpindlePinNumber.Items3")});
            this.comboBoxSpindlePinNumber.Name = "comboBoxSpindlePinNumber";
            // 
            // labelSpindlePinNumber
            // 
            resources.ApplyResources(this.labelSpindlePinNumber, "labelSpindlePinNumber");
            this.labelSpindlePinNumber.Name = "labelSpindlePinNumber";
            // 
            // checkBoxPumpInvert
            // 
            resources.ApplyResources(this.checkBoxPumpInvert, "checkBoxPumpInvert");
            this.checkBoxPumpInvert.Name = "checkBoxPumpInvert";
            // 
            // groupBoxInputReferenceSwitch
            // 
            resources.ApplyResources(this.groupBoxInputReferenceSwitch, "groupBoxInputReferenceSwitch");
            this.groupBoxInputReferenceSwitch.Controls.Add(this.comboBoxPinNumberA);
            this.groupBoxInputReferenceSwitch.Controls.Add(this.labelNumberA);
            this.groupBoxInputReferenceSwitch.Controls.Add(this.comboBoxPinNumberZ);
            this.groupBoxInputReferenceSwitch.Controls.Add(this.labelNumberZ);
            this.groupBoxInputReferenceSwitch.Controls.Add(this.comboBoxPinNumberY);
            this.groupBoxInputReferenceSwitch.Controls.Add(this.labelNumberY);
            this.groupBoxInputReferenceSwitch.Controls.Add(this.comboBoxPinNumberX);
            this.groupBoxInputReferenceSwitch.Controls.Add(this.labelNumberX);
            this.groupBoxInputReferenceSwitch.Name = "groupBoxInputReferenceSwitch";
            this.groupBoxInputReferenceSwitch.TabStop = false;
            // 
            // comboBoxPinNumberA
            // 
            resources.ApplyResources(this.comboBoxPinNumberA, "comboBoxPinNumberA");
            this.comboBoxPinNumberA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPinNumberA.Items.AddRange(new object[] {
            resources.GetString("comboBoxPinNumberA.Items"),
            resources.GetString("comboBoxPinNumberA.Items1"),
            resources.GetString("comboBoxPinNumberA.Items2"),
            resources.GetString("comboBoxPinNumberA.Items3"),
            resources.GetString("comboBoxPinNumberA.Items4")});
            this.comboBoxPinNumberA.Name = "comboBoxPinNumberA";
            // 
            // labelNumberA
            // 
            resources.ApplyResources(this.labelNumberA, "labelNumberA");
            this.labelNumberA.Name = "labelNumberA";
            // 
            // comboBoxPinNumberZ
            // 
            resources.ApplyResources(this.comboBoxPinNumberZ, "comboBoxPinNumberZ");
            this.comboBoxPinNumberZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            resources.ApplyResources(this.comboBoxPinNumberY, "comboBoxPinNumberY");
            this.comboBoxPinNumberY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPinNumberY.Items.AddRange(new object[] {
            resources.GetString("comboBoxPinNumberY.Items"),
            resources.GetString("comboBoxPinNumberY.Items1"),
            resources.GetString("comboBoxPinNumberY.Items2"),
            resources.GetString("comboBoxPinNumberY.Items3"),
            resources.GetString("comboBoxPinNumberY.Items4")});
            this.comboBoxPinNumberY.Name = "comboBoxPinNumberY";
            // 
            // labelNumberY
            // 
            resources.ApplyResources(this.labelNumberY, "labelNumberY");
            this.labelNumberY.Name = "labelNumberY";
            // 
            // comboBoxPinNumberX
            // 
            resources.ApplyResources(this.comboBoxPinNumberX, "comboBoxPinNumberX");
            this.comboBoxPinNumberX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPinNumberX.Items.AddRange(new object[] {
            resources.GetString("comboBoxPinNumberX.Items"),
            resources.GetString("comboBoxPinNumberX.Items1"),
            resources.GetString("comboBoxPinNumberX.Items2"),
            resources.GetString("comboBoxPinNumberX.Items3"),
            resources.GetString("comboBoxPinNumberX.Items4")});
            this.comboBoxPinNumberX.Name = "comboBoxPinNumberX";
            // 
            // labelNumberX
            // 
            resources.ApplyResources(this.labelNumberX, "labelNumberX");
            this.labelNumberX.Name = "labelNumberX";
            // 
            // groupBoxReferencSwitchInvert
            // 
            resources.ApplyResources(this.groupBoxReferencSwitchInvert, "groupBoxReferencSwitchInvert");
            this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxY2Invert);
            this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxX2Invert);
            this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxAReferenceSwitchInvert);
            this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxRotateReferenceSwitchInvert);
            this.groupBoxReferencSwitchInvert.Controls.Add(this.buttonReferenceAssist);
            this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxZReferenceSwitchInvert);
            this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxYReferenceSwitchInvert);
            this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxXReferenceSwitchInvert);
            this.groupBoxReferencSwitchInvert.Name = "groupBoxReferencSwitchInvert";
            this.groupBoxReferencSwitchInvert.TabStop = false;
            // 
            // checkBoxY2Invert
            // 
            resources.ApplyResources(this.checkBoxY2Invert, "checkBoxY2Invert");
            this.checkBoxY2Invert.Name = "checkBoxY2Invert";
            // 
            // checkBoxX2Invert
            // 
            resources.ApplyResources(this.checkBoxX2Invert, "checkBoxX2Invert");
            this.checkBoxX2Invert.Name = "checkBoxX2Invert";
            // 
            // checkBoxAReferenceSwitchInvert
            // 
            resources.ApplyResources(this.checkBoxAReferenceSwitchInvert, "checkBoxAReferenceSwitchInvert");
            this.checkBoxAReferenceSwitchInvert.Name = "checkBoxAReferenceSwitchInvert";
            // 
            // checkBoxRotateReferenceSwitchInvert
            // 
            resources.ApplyResources(this.checkBoxRotateReferenceSwitchInvert, "checkBoxRotateReferenceSwitchInvert");
            this.checkBoxRotateReferenceSwitchInvert.Name = "checkBoxRotateReferenceSwitchInvert";
            // 
            // buttonReferenceAssist
            // 
            resources.ApplyResources(this.buttonReferenceAssist, "buttonReferenceAssist");
            this.buttonReferenceAssist.Name = "buttonReferenceAssist";
            this.buttonReferenceAssist.Click += new System.EventHandler(this.buttonReferenceAssist_Click);
            // 
            // checkBoxZReferenceSwitchInvert
            // 
            resources.ApplyResources(this.checkBoxZReferenceSwitchInvert, "checkBoxZReferenceSwitchInvert");
            this.checkBoxZReferenceSwitchInvert.Name = "checkBoxZReferenceSwitchInvert";
            // 
            // checkBoxYReferenceSwitchInvert
            // 
            resources.ApplyResources(this.checkBoxYReferenceSwitchInvert, "checkBoxYReferenceSwitchInvert");
            this.checkBoxYReferenceSwitchInvert.Name = "checkBoxYReferenceSwitchInvert";
            // 
            // checkBoxXReferenceSwitchInvert
            // 
            resources.ApplyResources(this.checkBoxXReferenceSwitchInvert, "checkBoxXReferenceSwitchInvert");
            this.checkBoxXReferenceSwitchInvert.Name = "checkBoxXReferenceSwitchInvert";
            // 
            // checkBoxScanAreaInvert
            // 
            resources.ApplyResources(this.checkBoxScanAreaInvert, "checkBoxScanAreaInvert");
            this.checkBoxScanAreaInvert.Name = "checkBoxScanAreaInvert";
            // 
            // checkBoxMeasurePinInvert
            // 
            resources.ApplyResources(this.checkBoxMeasurePinInvert, "checkBoxMeasurePinInvert");
            this.checkBoxMeasurePinInvert.Name = "checkBoxMeasurePinInvert";
            // 
            // groupBoxDriveDirection
            // 
            resources.ApplyResources(this.groupBoxDriveDirection, "groupBoxDriveDirection");
            this.groupBoxDriveDirection.Controls.Add(this.checkBoxADriveDirectionInvert);
            this.groupBoxDriveDirection.Controls.Add(this.checkBoxZDriveDirectionInvert);
            this.groupBoxDriveDirection.Controls.Add(this.checkBoxYDriveDirectionInvert);
            this.groupBoxDriveDirection.Controls.Add(this.checkBoxXDriveDirectionInvert);
            this.groupBoxDriveDirection.Controls.Add(this.checkBoxRotateDriveDirectionInvert);
            this.groupBoxDriveDirection.Name = "groupBoxDriveDirection";
            this.groupBoxDriveDirection.TabStop = false;
            // 
            // checkBoxADriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxADriveDirectionInvert, "checkBoxADriveDirectionInvert");
            this.checkBoxADriveDirectionInvert.Name = "checkBoxADriveDirectionInvert";
            // 
            // checkBoxZDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxZDriveDirectionInvert, "checkBoxZDriveDirectionInvert");
            this.checkBoxZDriveDirectionInvert.Name = "checkBoxZDriveDirectionInvert";
            // 
            // checkBoxYDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxYDriveDirectionInvert, "checkBoxYDriveDirectionInvert");
            this.checkBoxYDriveDirectionInvert.Name = "checkBoxYDriveDirectionInvert";
            // 
            // checkBoxXDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxXDriveDirectionInvert, "checkBoxXDriveDirectionInvert");
            this.checkBoxXDriveDirectionInvert.Name = "checkBoxXDriveDirectionInvert";
            // 
            // checkBoxRotateDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxRotateDriveDirectionInvert, "checkBoxRotateDriveDirectionInvert");
            this.checkBoxRotateDriveDirectionInvert.Name = "checkBoxRotateDriveDirectionInvert";
            // 
            // groupBoxReferenceDriveDirection
            // 
            resources.ApplyResources(this.groupBoxReferenceDriveDirection, "groupBoxReferenceDriveDirection");
            this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxAReferenceDriveDirectionInvert);
            this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxRotateReferenceDriveDirectionInvert);
            this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxZReferenceDriveDirectionInvert);
            this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxYReferenceDriveDirectionInvert);
            this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxXReferenceDriveDirectionInvert);
            this.groupBoxReferenceDriveDirection.Name = "groupBoxReferenceDriveDirection";
            this.groupBoxReferenceDriveDirection.TabStop = false;
            // 
            // checkBoxAReferenceDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxAReferenceDriveDirectionInvert, "checkBoxAReferenceDriveDirectionInvert");
            this.checkBoxAReferenceDriveDirectionInvert.Name = "checkBoxAReferenceDriveDirectionInvert";
            // 
            // checkBoxRotateReferenceDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxRotateReferenceDriveDirectionInvert, "checkBoxRotateReferenceDriveDirectionInvert");
            this.checkBoxRotateReferenceDriveDirectionInvert.Name = "checkBoxRotateReferenceDriveDirectionInvert";
            // 
            // checkBoxZReferenceDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxZReferenceDriveDirectionInvert, "checkBoxZReferenceDriveDirectionInvert");
            this.checkBoxZReferenceDriveDirectionInvert.Name = "checkBoxZReferenceDriveDirectionInvert";
            // 
            // checkBoxYReferenceDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxYReferenceDriveDirectionInvert, "checkBoxYReferenceDriveDirectionInvert");
            this.checkBoxYReferenceDriveDirectionInvert.Name = "checkBoxYReferenceDriveDirectionInvert";
            // 
            // checkBoxXReferenceDriveDirectionInvert
            // 
            resources.ApplyResources(this.checkBoxXReferenceDriveDirectionInvert, "checkBoxXReferenceDriveDirectionInvert");
            this.checkBoxXReferenceDriveDirectionInvert.Name = "checkBoxXReferenceDriveDirectionInvert";
            // 
            // groupBoxMoveSequence
            // 
            resources.ApplyResources(this.groupBoxMoveSequence, "groupBoxMoveSequence");
            this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceYZXA);
            this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceXZYA);
            this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceZYXA);
            this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceZXYA);
            this.groupBoxMoveSequence.Name = "groupBoxMoveSequence";
            this.groupBoxMoveSequence.TabStop = false;
            // 
            // radioButtonradioButtonReferenceSequenceYZXA
            // 
            resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceYZXA, "radioButtonradioButtonReferenceSequenceYZXA");
            this.radioButtonradioButtonReferenceSequenceYZXA.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.radioButtonradioButtonReferenceSequenceYZXA.Name = "radioButtonradioButtonReferenceSequenceYZXA";
            // 
            // radioButtonradioButtonReferenceSequenceXZYA
            // 
            resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceXZYA, "radioButtonradioButtonReferenceSequenceXZYA");
            this.radioButtonradioButtonReferenceSequenceXZYA.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.radioButtonradioButtonReferenceSequenceXZYA.Name = "radioButtonradioButtonReferenceSequenceXZYA";
            // 
            // radioButtonradioButtonReferenceSequenceZYXA
            // 
            resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceZYXA, "radioButtonradioButtonReferenceSequenceZYXA");
            this.radioButtonradioButtonReferenceSequenceZYXA.Name = "radioButtonradioButtonReferenceSequenceZYXA";
            // 
            // radioButtonradioButtonReferenceSequenceZXYA
            // 
            resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceZXYA, "radioButtonradioButtonReferenceSequenceZXYA");
            this.radioButtonradioButtonReferenceSequenceZXYA.Checked = true;
            this.radioButtonradioButtonReferenceSequenceZXYA.Name = "radioButtonradioButtonReferenceSequenceZXYA";
            this.radioButtonradioButtonReferenceSequenceZXYA.TabStop = true;
            // 
            // labelGradientPins
            // 
            resources.ApplyResources(this.labelGradientPins, "labelGradientPins");
            this.labelGradientPins.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientPins.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientPins.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientPins.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientPins.Name = "labelGradientPins";
            // 
            // comboBoxClampingDevice
            // 
            resources.ApplyResources(this.comboBoxClampingDevice, "comboBoxClampingDevice");
            this.comboBoxClampingDevice.DisplayMember = "3";
            this.comboBoxClampingDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClampingDevice.Items.AddRange(new object[] {
            resources.GetString("comboBoxClampingDevice.Items"),
            resources.GetString("comboBoxClampingDevice.Items1"),
            resources.GetString("comboBoxClampingDevice.Items2"),
            resources.GetString("comboBoxClampingDevice.Items3"),
            resources.GetString("comboBoxClampingDevice.Items4")});
            this.comboBoxClampingDevice.Name = "comboBoxClampingDevice";
            // 
            // labelClampingDevice
            // 
            resources.ApplyResources(this.labelClampingDevice, "labelClampingDevice");
            this.labelClampingDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelClampingDevice.Name = "labelClampingDevice";
            // 
            // groupBoxClampingDevice
            // 
            resources.ApplyResources(this.groupBoxClampingDevice, "groupBoxClampingDevice");
            this.groupBoxClampingDevice.Controls.Add(this.checkBoxClampingDeviceInvert);
            this.groupBoxClampingDevice.Controls.Add(this.labelClampingDevice);
            this.groupBoxClampingDevice.Controls.Add(this.comboBoxClampingDevice);
            this.groupBoxClampingDevice.Name = "groupBoxClampingDevice";
            this.groupBoxClampingDevice.TabStop = false;
            // 
            // checkBoxClampingDeviceInvert
            // 
            resources.ApplyResources(this.checkBoxClampingDeviceInvert, "checkBoxClampingDeviceInvert");
            this.checkBoxClampingDeviceInvert.Name = "checkBoxClampingDeviceInvert";
            // 
            // comboBoxPumpPinNumber
            // 
            resources.ApplyResources(this.comboBoxPumpPinNumber, "comboBoxPumpPinNumber");
            this.comboBoxPumpPinNumber.DisplayMember = "3";
            this.comboBoxPumpPinNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPumpPinNumber.Items.AddRange(new object[] {
            resources.GetString("comboBoxPumpPinNumber.Items"),
            resources.GetString("comboBoxPumpPinNumber.Items1"),
            resources.GetString("comboBoxPumpPinNumber.Items2"),
            resources.GetString("comboBoxPumpPinNumber.Items3")});
            this.comboBoxPumpPinNumber.Name = "comboBoxPumpPinNumber";
            // 
            // groupBoxPump
            // 
            resources.ApplyResources(this.groupBoxPump, "groupBoxPump");
            this.groupBoxPump.Controls.Add(this.checkBoxPumpInvert);
            this.groupBoxPump.Controls.Add(this.comboBoxPumpPinNumber);
            this.groupBoxPump.Controls.Add(this.labelPumpPinNumber);
            this.groupBoxPump.Name = "groupBoxPump";
            this.groupBoxPump.TabStop = false;
            // 
            // labelPumpPinNumber
            // 
            resources.ApplyResources(this.labelPumpPinNumber, "labelPumpPinNumber");
            this.labelPumpPinNumber.Name = "labelPumpPinNumber";
            // 
            // groupBoxScanArea
            // 
            resources.ApplyResources(this.groupBoxScanArea, "groupBoxScanArea");
            this.groupBoxScanArea.Controls.Add(this.comboBoxScanAreaPin);
            this.groupBoxScanArea.Controls.Add(this.label1);
            this.groupBoxScanArea.Controls.Add(this.checkBoxScanAreaInvert);
            this.groupBoxScanArea.Name = "groupBoxScanArea";
            this.groupBoxScanArea.TabStop = false;
            // 
            // comboBoxScanAreaPin
            // 
            resources.ApplyResources(this.comboBoxScanAreaPin, "comboBoxScanAreaPin");
            this.comboBoxScanAreaPin.DisplayMember = "3";
            this.comboBoxScanAreaPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScanAreaPin.Items.AddRange(new object[] {
            resources.GetString("comboBoxScanAreaPin.Items"),
            resources.GetString("comboBoxScanAreaPin.Items1"),
            resources.GetString("comboBoxScanAreaPin.Items2"),
            resources.GetString("comboBoxScanAreaPin.Items3"),
            resources.GetString("comboBoxScanAreaPin.Items4")});
            this.comboBoxScanAreaPin.Name = "comboBoxScanAreaPin";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBoxMeasureTool
            // 
            resources.ApplyResources(this.groupBoxMeasureTool, "groupBoxMeasureTool");
            this.groupBoxMeasureTool.Controls.Add(this.comboBoxMeasureToolPin);
            this.groupBoxMeasureTool.Controls.Add(this.label2);
            this.groupBoxMeasureTool.Controls.Add(this.checkBoxMeasurePinInvert);
            this.groupBoxMeasureTool.Name = "groupBoxMeasureTool";
            this.groupBoxMeasureTool.TabStop = false;
            // 
            // comboBoxMeasureToolPin
            // 
            resources.ApplyResources(this.comboBoxMeasureToolPin, "comboBoxMeasureToolPin");
            this.comboBoxMeasureToolPin.DisplayMember = "3";
            this.comboBoxMeasureToolPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMeasureToolPin.Items.AddRange(new object[] {
            resources.GetString("comboBoxMeasureToolPin.Items"),
            resources.GetString("comboBoxMeasureToolPin.Items1"),
            resources.GetString("comboBoxMeasureToolPin.Items2"),
            resources.GetString("comboBoxMeasureToolPin.Items3"),
            resources.GetString("comboBoxMeasureToolPin.Items4")});
            this.comboBoxMeasureToolPin.Name = "comboBoxMeasureToolPin";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.comboBoxMeasureZAutomaticallyPin);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.checkBoxMeasureZAutomaticallyPinInvert);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboBoxMeasureZAutomaticallyPin
            // 
            resources.ApplyResources(this.comboBoxMeasureZAutomaticallyPin, "comboBoxMeasureZAutomaticallyPin");
            this.comboBoxMeasureZAutomaticallyPin.DisplayMember = "3";
            this.comboBoxMeasureZAutomaticallyPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMeasureZAutomaticallyPin.Items.AddRange(new object[] {
            resources.GetString("comboBoxMeasureZAutomaticallyPin.Items"),
            resources.GetString("comboBoxMeasureZAutomaticallyPin.Items1"),
            resources.GetString("comboBoxMeasureZAutomaticallyPin.Items2"),
            resources.GetString("comboBoxMeasureZAutomaticallyPin.Items3"),
            resources.GetString("comboBoxMeasureZAutomaticallyPin.Items4")});
            this.comboBoxMeasureZAutomaticallyPin.Name = "comboBoxMeasureZAutomaticallyPin";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // checkBoxMeasureZAutomaticallyPinInvert
            // 
            resources.ApplyResources(this.checkBoxMeasureZAutomaticallyPinInvert, "checkBoxMeasureZAutomaticallyPinInvert");
            this.checkBoxMeasureZAutomaticallyPinInvert.Name = "checkBoxMeasureZAutomaticallyPinInvert";
            // 
            // PinsPortA
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxPump);
            this.Controls.Add(this.groupBoxClampingDevice);
            this.Controls.Add(this.groupBoxLimitingMotor);
            this.Controls.Add(this.groupBoxOutputInvert);
            this.Controls.Add(this.groupBoxInputReferenceSwitch);
            this.Controls.Add(this.groupBoxReferencSwitchInvert);
            this.Controls.Add(this.groupBoxDriveDirection);
            this.Controls.Add(this.groupBoxReferenceDriveDirection);
            this.Controls.Add(this.groupBoxMoveSequence);
            this.Controls.Add(this.labelGradientPins);
            this.Controls.Add(this.groupBoxScanArea);
            this.Controls.Add(this.groupBoxMeasureTool);
            this.Name = "PinsPortA";
            this.groupBoxLimitingMotor.ResumeLayout(false);
            this.groupBoxOutputInvert.ResumeLayout(false);
            this.groupBoxInputReferenceSwitch.ResumeLayout(false);
            this.groupBoxReferencSwitchInvert.ResumeLayout(false);
            this.groupBoxDriveDirection.ResumeLayout(false);
            this.groupBoxReferenceDriveDirection.ResumeLayout(false);
            this.groupBoxMoveSequence.ResumeLayout(false);
            this.groupBoxClampingDevice.ResumeLayout(false);
            this.groupBoxPump.ResumeLayout(false);
            this.groupBoxScanArea.ResumeLayout(false);
            this.groupBoxMeasureTool.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region Eigene Eventhandler

        /// <summary>
        /// The assist dialog is shown modally with this control as owner. Cancel or closing the
        /// dialog changes nothing. Only OK creates a SwitchAssist from the parent and calls
        /// SetSwitchInvert. Clearing the local variable afterward just drops the reference.
        /// </summary>
        private void buttonReferenceAssist_Click(object sender, EventArgs e)
        {
            DlgSwitchAssist myDlgSwitchAssist = new DlgSwitchAssist(myParent.Document);
            DialogResult result = myDlgSwitchAssist.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                SwitchAssist mySwitchAssist = new SwitchAssist(myParent);
                mySwitchAssist.SetSwitchInvert();
                mySwitchAssist = null;
            }
        }

        #endregion
    }
}
