namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls {
	partial class PinsPortAU2 {
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PinsPortAU2));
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
			this.checkBoxRotateReferenceSwitchInvert = new System.Windows.Forms.CheckBox();
			this.checkBoxAReferenceSwitchInvert = new System.Windows.Forms.CheckBox();
			this.checkBoxA2ReferenceSwitchInvert = new System.Windows.Forms.CheckBox();
			this.checkBoxZ2ReferenceSwitchInvert = new System.Windows.Forms.CheckBox();
			this.checkBoxY2Invert = new System.Windows.Forms.CheckBox();
			this.checkBoxX2Invert = new System.Windows.Forms.CheckBox();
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
			this.radioButtonradioButtonReferenceSequenceZAYX = new System.Windows.Forms.RadioButton();
			this.radioButtonradioButtonReferenceSequenceZAXY = new System.Windows.Forms.RadioButton();
			this.radioButtonradioButtonReferenceSequenceYZXA = new System.Windows.Forms.RadioButton();
			this.radioButtonradioButtonReferenceSequenceXZYA = new System.Windows.Forms.RadioButton();
			this.radioButtonradioButtonReferenceSequenceZYXA = new System.Windows.Forms.RadioButton();
			this.radioButtonradioButtonReferenceSequenceZXYA = new System.Windows.Forms.RadioButton();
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
			this.labelFreePuff = new System.Windows.Forms.Label();
			this.checkBoxPermanently = new System.Windows.Forms.CheckBox();
			this.comboBoxMeasureToolPin = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBoxMeasureZAutomaticallyPin = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBoxMeasureZAutomaticallyPinInvert = new System.Windows.Forms.CheckBox();
			this.labelGradientPins = new LabelGradient.LabelGradient();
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
			// 
			// groupBoxOutputInvert
			// 
			this.groupBoxOutputInvert.Controls.Add(this.checkBoxSpindleInvert);
			this.groupBoxOutputInvert.Controls.Add(this.comboBoxSpindlePinNumber);
			this.groupBoxOutputInvert.Controls.Add(this.labelSpindlePinNumber);
			resources.ApplyResources(this.groupBoxOutputInvert, "groupBoxOutputInvert");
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
			this.comboBoxSpindlePinNumber.DisplayMember = "3";
			this.comboBoxSpindlePinNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxSpindlePinNumber, "comboBoxSpindlePinNumber");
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
			this.groupBoxInputReferenceSwitch.Controls.Add(this.comboBoxPinNumberA);
			this.groupBoxInputReferenceSwitch.Controls.Add(this.labelNumberA);
			this.groupBoxInputReferenceSwitch.Controls.Add(this.comboBoxPinNumberZ);
			this.groupBoxInputReferenceSwitch.Controls.Add(this.labelNumberZ);
			this.groupBoxInputReferenceSwitch.Controls.Add(this.comboBoxPinNumberY);
			this.groupBoxInputReferenceSwitch.Controls.Add(this.labelNumberY);
			this.groupBoxInputReferenceSwitch.Controls.Add(this.comboBoxPinNumberX);
			this.groupBoxInputReferenceSwitch.Controls.Add(this.labelNumberX);
			resources.ApplyResources(this.groupBoxInputReferenceSwitch, "groupBoxInputReferenceSwitch");
			this.groupBoxInputReferenceSwitch.Name = "groupBoxInputReferenceSwitch";
			this.groupBoxInputReferenceSwitch.TabStop = false;
			// 
			// comboBoxPinNumberA
			// 
			this.comboBoxPinNumberA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxPinNumberA, "comboBoxPinNumberA");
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
			// labelNumberX
			// 
			resources.ApplyResources(this.labelNumberX, "labelNumberX");
			this.labelNumberX.Name = "labelNumberX";
			// 
			// groupBoxReferencSwitchInvert
			// 
			this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxRotateReferenceSwitchInvert);
			this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxAReferenceSwitchInvert);
			this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxA2ReferenceSwitchInvert);
			this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxZ2ReferenceSwitchInvert);
			this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxY2Invert);
			this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxX2Invert);
			this.groupBoxReferencSwitchInvert.Controls.Add(this.buttonReferenceAssist);
			this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxZReferenceSwitchInvert);
			this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxYReferenceSwitchInvert);
			this.groupBoxReferencSwitchInvert.Controls.Add(this.checkBoxXReferenceSwitchInvert);
			resources.ApplyResources(this.groupBoxReferencSwitchInvert, "groupBoxReferencSwitchInvert");
			this.groupBoxReferencSwitchInvert.Name = "groupBoxReferencSwitchInvert";
			this.groupBoxReferencSwitchInvert.TabStop = false;
			// 
			// checkBoxRotateReferenceSwitchInvert
			// 
			resources.ApplyResources(this.checkBoxRotateReferenceSwitchInvert, "checkBoxRotateReferenceSwitchInvert");
			this.checkBoxRotateReferenceSwitchInvert.Name = "checkBoxRotateReferenceSwitchInvert";
			// 
			// checkBoxAReferenceSwitchInvert
			// 
			resources.ApplyResources(this.checkBoxAReferenceSwitchInvert, "checkBoxAReferenceSwitchInvert");
			this.checkBoxAReferenceSwitchInvert.Name = "checkBoxAReferenceSwitchInvert";
			// 
			// checkBoxA2ReferenceSwitchInvert
			// 
			resources.ApplyResources(this.checkBoxA2ReferenceSwitchInvert, "checkBoxA2ReferenceSwitchInvert");
			this.checkBoxA2ReferenceSwitchInvert.Name = "checkBoxA2ReferenceSwitchInvert";
			// 
			// checkBoxZ2ReferenceSwitchInvert
			// 
			resources.ApplyResources(this.checkBoxZ2ReferenceSwitchInvert, "checkBoxZ2ReferenceSwitchInvert");
			this.checkBoxZ2ReferenceSwitchInvert.Name = "checkBoxZ2ReferenceSwitchInvert";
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
			this.groupBoxDriveDirection.Controls.Add(this.checkBoxADriveDirectionInvert);
			this.groupBoxDriveDirection.Controls.Add(this.checkBoxZDriveDirectionInvert);
			this.groupBoxDriveDirection.Controls.Add(this.checkBoxYDriveDirectionInvert);
			this.groupBoxDriveDirection.Controls.Add(this.checkBoxXDriveDirectionInvert);
			this.groupBoxDriveDirection.Controls.Add(this.checkBoxRotateDriveDirectionInvert);
			resources.ApplyResources(this.groupBoxDriveDirection, "groupBoxDriveDirection");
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
			this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxAReferenceDriveDirectionInvert);
			this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxRotateReferenceDriveDirectionInvert);
			this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxZReferenceDriveDirectionInvert);
			this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxYReferenceDriveDirectionInvert);
			this.groupBoxReferenceDriveDirection.Controls.Add(this.checkBoxXReferenceDriveDirectionInvert);
			resources.ApplyResources(this.groupBoxReferenceDriveDirection, "groupBoxReferenceDriveDirection");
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
			this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceZAYX);
			this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceZAXY);
			this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceYZXA);
			this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceXZYA);
			this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceZYXA);
			this.groupBoxMoveSequence.Controls.Add(this.radioButtonradioButtonReferenceSequenceZXYA);
			resources.ApplyResources(this.groupBoxMoveSequence, "groupBoxMoveSequence");
			this.groupBoxMoveSequence.Name = "groupBoxMoveSequence";
			this.groupBoxMoveSequence.TabStop = false;
			// 
			// radioButtonradioButtonReferenceSequenceYZXA
			// 
			this.radioButtonradioButtonReferenceSequenceYZXA.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceYZXA, "radioButtonradioButtonReferenceSequenceYZXA");
			this.radioButtonradioButtonReferenceSequenceYZXA.Name = "radioButtonradioButtonReferenceSequenceYZXA";
			// 
			// radioButtonradioButtonReferenceSequenceXZYA
			// 
			this.radioButtonradioButtonReferenceSequenceXZYA.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceXZYA, "radioButtonradioButtonReferenceSequenceXZYA");
			this.radioButtonradioButtonReferenceSequenceXZYA.Name = "radioButtonradioButtonReferenceSequenceXZYA";
			// 
			// radioButtonradioButtonReferenceSequenceZYXA
			// 
			resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceZYXA, "radioButtonradioButtonReferenceSequenceZYXA");
			this.radioButtonradioButtonReferenceSequenceZYXA.Name = "radioButtonradioButtonReferenceSequenceZYXA";
			// 
			// radioButtonradioButtonReferenceSequenceZXYA
			// 
			this.radioButtonradioButtonReferenceSequenceZXYA.Checked = true;
			resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceZXYA, "radioButtonradioButtonReferenceSequenceZXYA");
			this.radioButtonradioButtonReferenceSequenceZXYA.Name = "radioButtonradioButtonReferenceSequenceZXYA";
			this.radioButtonradioButtonReferenceSequenceZXYA.TabStop = true;
			// 
			// comboBoxClampingDevice
			// 
			this.comboBoxClampingDevice.DisplayMember = "3";
			this.comboBoxClampingDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxClampingDevice, "comboBoxClampingDevice");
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
			this.labelClampingDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelClampingDevice, "labelClampingDevice");
			this.labelClampingDevice.Name = "labelClampingDevice";
			// 
			// groupBoxClampingDevice
			// 
			this.groupBoxClampingDevice.Controls.Add(this.checkBoxClampingDeviceInvert);
			this.groupBoxClampingDevice.Controls.Add(this.labelClampingDevice);
			this.groupBoxClampingDevice.Controls.Add(this.comboBoxClampingDevice);
			resources.ApplyResources(this.groupBoxClampingDevice, "groupBoxClampingDevice");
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
			this.comboBoxPumpPinNumber.DisplayMember = "3";
			this.comboBoxPumpPinNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxPumpPinNumber, "comboBoxPumpPinNumber");
			this.comboBoxPumpPinNumber.Items.AddRange(new object[] {
            resources.GetString("comboBoxPumpPinNumber.Items"),
            resources.GetString("comboBoxPumpPinNumber.Items1"),
            resources.GetString("comboBoxPumpPinNumber.Items2"),
            resources.GetString("comboBoxPumpPinNumber.Items3")});
			this.comboBoxPumpPinNumber.Name = "comboBoxPumpPinNumber";
			// 
			// groupBoxPump
			// 
			this.groupBoxPump.Controls.Add(this.checkBoxPumpInvert);
			this.groupBoxPump.Controls.Add(this.comboBoxPumpPinNumber);
			this.groupBoxPump.Controls.Add(this.labelPumpPinNumber);
			resources.ApplyResources(this.groupBoxPump, "groupBoxPump");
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
			this.groupBoxScanArea.Controls.Add(this.comboBoxScanAreaPin);
			this.groupBoxScanArea.Controls.Add(this.label1);
			this.groupBoxScanArea.Controls.Add(this.checkBoxScanAreaInvert);
			resources.ApplyResources(this.groupBoxScanArea, "groupBoxScanArea");
			this.groupBoxScanArea.Name = "groupBoxScanArea";
			this.groupBoxScanArea.TabStop = false;
			// 
			// comboBoxScanAreaPin
			// 
			this.comboBoxScanAreaPin.DisplayMember = "3";
			this.comboBoxScanAreaPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxScanAreaPin, "comboBoxScanAreaPin");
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
			this.groupBoxMeasureTool.Controls.Add(this.labelFreePuff);
			this.groupBoxMeasureTool.Controls.Add(this.checkBoxPermanently);
			this.groupBoxMeasureTool.Controls.Add(this.comboBoxMeasureToolPin);
			this.groupBoxMeasureTool.Controls.Add(this.label2);
			this.groupBoxMeasureTool.Controls.Add(this.checkBoxMeasurePinInvert);
			resources.ApplyResources(this.groupBoxMeasureTool, "groupBoxMeasureTool");
			this.groupBoxMeasureTool.Name = "groupBoxMeasureTool";
			this.groupBoxMeasureTool.TabStop = false;
			// 
			// labelFreePuff
			// 
			this.labelFreePuff.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelFreePuff, "labelFreePuff");
			this.labelFreePuff.Name = "labelFreePuff";
			// 
			// checkBoxPermanently
			// 
			resources.ApplyResources(this.checkBoxPermanently, "checkBoxPermanently");
			this.checkBoxPermanently.Name = "checkBoxPermanently";
			this.checkBoxPermanently.UseVisualStyleBackColor = true;
			// 
			// comboBoxMeasureToolPin
			// 
			this.comboBoxMeasureToolPin.DisplayMember = "3";
			this.comboBoxMeasureToolPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxMeasureToolPin, "comboBoxMeasureToolPin");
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
			this.groupBox1.Controls.Add(this.comboBoxMeasureZAutomaticallyPin);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.checkBoxMeasureZAutomaticallyPinInvert);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// comboBoxMeasureZAutomaticallyPin
			// 
			this.comboBoxMeasureZAutomaticallyPin.DisplayMember = "3";
			this.comboBoxMeasureZAutomaticallyPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxMeasureZAutomaticallyPin, "comboBoxMeasureZAutomaticallyPin");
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
			// labelGradientPins
			// 
			this.labelGradientPins.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientPins.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientPins.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientPins.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			resources.ApplyResources(this.labelGradientPins, "labelGradientPins");
			this.labelGradientPins.Name = "labelGradientPins";
			// 
			// radioButtonradioButtonReferenceSequenceZAXY
			// 
			resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceZAXY, "radioButtonradioButtonReferenceSequenceZAXY");
			this.radioButtonradioButtonReferenceSequenceZAXY.Name = "radioButtonradioButtonReferenceSequenceZAXY";
			// 
			// radioButtonradioButtonReferenceSequenceZAYX
			// 
			resources.ApplyResources(this.radioButtonradioButtonReferenceSequenceZAYX, "radioButtonradioButtonReferenceSequenceZAYX");
			this.radioButtonradioButtonReferenceSequenceZAYX.Name = "radioButtonradioButtonReferenceSequenceZAYX";
			// 
			// PinsPortAU2
			// 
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
			resources.ApplyResources(this, "$this");
			this.Name = "PinsPortAU2";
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
			this.groupBoxMeasureTool.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.GroupBox groupBoxLimitingMotor;
		private System.Windows.Forms.ComboBox comboBoxLimitingMotorCurrent;
		private System.Windows.Forms.Label labelLimitingMotorCurrent;
		private System.Windows.Forms.CheckBox checkBoxElectricInvert;
		private System.Windows.Forms.GroupBox groupBoxOutputInvert;
		private System.Windows.Forms.CheckBox checkBoxSpindleInvert;
		private System.Windows.Forms.ComboBox comboBoxSpindlePinNumber;
		private System.Windows.Forms.Label labelSpindlePinNumber;
		private System.Windows.Forms.CheckBox checkBoxPumpInvert;
		private System.Windows.Forms.GroupBox groupBoxInputReferenceSwitch;
		private System.Windows.Forms.ComboBox comboBoxPinNumberA;
		private System.Windows.Forms.Label labelNumberA;
		private System.Windows.Forms.ComboBox comboBoxPinNumberZ;
		private System.Windows.Forms.Label labelNumberZ;
		private System.Windows.Forms.ComboBox comboBoxPinNumberY;
		private System.Windows.Forms.Label labelNumberY;
		private System.Windows.Forms.ComboBox comboBoxPinNumberX;
		private System.Windows.Forms.Label labelNumberX;
		private System.Windows.Forms.GroupBox groupBoxReferencSwitchInvert;
		private System.Windows.Forms.CheckBox checkBoxRotateReferenceSwitchInvert;
		private System.Windows.Forms.CheckBox checkBoxAReferenceSwitchInvert;
		private System.Windows.Forms.CheckBox checkBoxA2ReferenceSwitchInvert;
		private System.Windows.Forms.CheckBox checkBoxZ2ReferenceSwitchInvert;
		private System.Windows.Forms.CheckBox checkBoxY2Invert;
		private System.Windows.Forms.CheckBox checkBoxX2Invert;
		private System.Windows.Forms.Button buttonReferenceAssist;
		private System.Windows.Forms.CheckBox checkBoxZReferenceSwitchInvert;
		private System.Windows.Forms.CheckBox checkBoxYReferenceSwitchInvert;
		private System.Windows.Forms.CheckBox checkBoxXReferenceSwitchInvert;
		private System.Windows.Forms.CheckBox checkBoxADriveDirectionInvert;
		private System.Windows.Forms.CheckBox checkBoxZDriveDirectionInvert;
		private System.Windows.Forms.CheckBox checkBoxYDriveDirectionInvert;
		private System.Windows.Forms.CheckBox checkBoxXDriveDirectionInvert;
		private System.Windows.Forms.CheckBox checkBoxAReferenceDriveDirectionInvert;
		private System.Windows.Forms.CheckBox checkBoxZReferenceDriveDirectionInvert;
		private System.Windows.Forms.CheckBox checkBoxYReferenceDriveDirectionInvert;
		private System.Windows.Forms.CheckBox checkBoxXReferenceDriveDirectionInvert;
		private System.Windows.Forms.CheckBox checkBoxRotateReferenceDriveDirectionInvert;
		private System.Windows.Forms.CheckBox checkBoxRotateDriveDirectionInvert;
		private System.Windows.Forms.GroupBox groupBoxDriveDirection;
		private System.Windows.Forms.GroupBox groupBoxReferenceDriveDirection;
		private System.Windows.Forms.RadioButton radioButtonradioButtonReferenceSequenceZXYA;
		private System.Windows.Forms.RadioButton radioButtonradioButtonReferenceSequenceZYXA;
		private System.Windows.Forms.GroupBox groupBoxMoveSequence;
		private LabelGradient.LabelGradient labelGradientPins;
		private System.Windows.Forms.ComboBox comboBoxClampingDevice;
		private System.Windows.Forms.Label labelClampingDevice;
		private System.Windows.Forms.GroupBox groupBoxClampingDevice;
		private System.Windows.Forms.ComboBox comboBoxPumpPinNumber;
		private System.Windows.Forms.GroupBox groupBoxPump;
		private System.Windows.Forms.Label labelPumpPinNumber;
		private System.Windows.Forms.GroupBox groupBoxScanArea;
		private System.Windows.Forms.ComboBox comboBoxScanAreaPin;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxMeasureTool;
		private System.Windows.Forms.ComboBox comboBoxMeasureToolPin;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxScanAreaInvert;
		private System.Windows.Forms.CheckBox checkBoxMeasurePinInvert;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBoxMeasureZAutomaticallyPin;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxMeasureZAutomaticallyPinInvert;
		private System.Windows.Forms.RadioButton radioButtonradioButtonReferenceSequenceYZXA;
		private System.Windows.Forms.RadioButton radioButtonradioButtonReferenceSequenceXZYA;
		private System.Windows.Forms.CheckBox checkBoxClampingDeviceInvert;
		private System.Windows.Forms.CheckBox checkBoxPermanently;
		private System.Windows.Forms.Label labelFreePuff;
		private System.Windows.Forms.RadioButton radioButtonradioButtonReferenceSequenceZAYX;
		private System.Windows.Forms.RadioButton radioButtonradioButtonReferenceSequenceZAXY;

	}
}
