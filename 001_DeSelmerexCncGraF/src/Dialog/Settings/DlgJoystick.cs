/*
 * Lets the user switch a joystick on or off, edit the values used for manual moves, and watch the
 * live axis and button readings. Checking the on box runs InitJoystick, which enables the settings
 * group, creates a JoystickAdmin with the application's culture name, creates its device and
 * starts the timer. Unchecking stops the timer and unacquires the device. Each timer tick polls
 * the device and writes X, Y, Z and the button value into the labels. The caller reads and writes
 * the settings through string properties that pass straight through to the text boxes, and
 * myParent supplies both the culture name and the error message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.Joystick;

namespace De.Selmerex.CncGraF.Dialog.Settings {
	/// <summary>
	/// Einstellungen für das Gerät "Joystick / Steuerknüppel"
	/// </summary>
	public class DlgJoystick : Form {
		/// <summary>delegate der parentklasse</summary>
		private CncGraFApp myParent;
		/// <summary>Instanz der eigentlichen Geräteklasse</summary>
		private JoystickAdmin myJoystickAdmin;
	// UserControls / standardControls
		private System.Windows.Forms.GroupBox groupBoxProperties;
		private System.Windows.Forms.CheckBox checkBoxOn;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelZAxis;
		private System.Windows.Forms.Label labelYAxis;
		private System.Windows.Forms.Label labelXAxis;
		private System.Windows.Forms.Label labelZAxisText;
		private System.Windows.Forms.Label labelYAxisText;
		private System.Windows.Forms.Label labelXAxisText;
		/// <summary>
		/// Created inside the designer container components, so Dispose releases it; it only runs
		/// between a check and an uncheck of checkBoxOn.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Label labelSpeed;
		/// <summary>
		/// This and the other TextBoxEx fields are set up with SignDecimalOnly true and hold the
		/// texts returned by the string properties below.
		/// </summary>
		private De.Selmerex.TextBox.TextBoxEx textBoxExManualSpeed;
		private System.Windows.Forms.Label labelButtonText;
		private System.Windows.Forms.Label labelButton;
		private De.Selmerex.TextBox.TextBoxEx textBoxExZMinusMove;
		private De.Selmerex.TextBox.TextBoxEx textBoxExZPlusMove;
		private De.Selmerex.TextBox.TextBoxEx textBoxExReferenceMove;
		private De.Selmerex.TextBox.TextBoxEx textBoxExMoveToZeroPoint;
		private System.Windows.Forms.Panel panel1;
		private LabelGradient.LabelGradient labelGradientTest;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelReferenceMove;
		private System.Windows.Forms.Label labelMoveToZero;
		private System.Windows.Forms.Label labelParkMove;
		private De.Selmerex.TextBox.TextBoxEx textBoxExParkMove;
		private System.Windows.Forms.Label labelSetZeroPoint;
		private De.Selmerex.TextBox.TextBoxEx textBoxExSetZeroPoint;

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Standard-Konstruktor
		/// </summary>
		/// <param name="aParent">delegate der parentklasse</param>
		public DlgJoystick(CncGraFApp aParent) {
			InitializeComponent();
			// Stored after InitializeComponent; InitJoystick and the checkbox handler reach
			// Document.Settings.CultureName and ShowOK through it.
			myParent = aParent;
		}
		/// <summary>
		/// Dispose 	
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					// The timer is among these components, so it is disposed here too.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Alle erforderlichen Designervariablen.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgJoystick));
			this.groupBoxProperties = new System.Windows.Forms.GroupBox();
			this.labelSetZeroPoint = new System.Windows.Forms.Label();
			this.textBoxExSetZeroPoint = new De.Selmerex.TextBox.TextBoxEx();
			this.labelParkMove = new System.Windows.Forms.Label();
			this.textBoxExParkMove = new De.Selmerex.TextBox.TextBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelReferenceMove = new System.Windows.Forms.Label();
			this.labelMoveToZero = new System.Windows.Forms.Label();
			this.textBoxExMoveToZeroPoint = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExReferenceMove = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExZMinusMove = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExZPlusMove = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExManualSpeed = new De.Selmerex.TextBox.TextBoxEx();
			this.labelSpeed = new System.Windows.Forms.Label();
			this.checkBoxOn = new System.Windows.Forms.CheckBox();
			this.labelButton = new System.Windows.Forms.Label();
			this.labelButtonText = new System.Windows.Forms.Label();
			this.labelZAxis = new System.Windows.Forms.Label();
			this.labelYAxis = new System.Windows.Forms.Label();
			this.labelXAxis = new System.Windows.Forms.Label();
			this.labelZAxisText = new System.Windows.Forms.Label();
			this.labelYAxisText = new System.Windows.Forms.Label();
			this.labelXAxisText = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelGradientTest = new LabelGradient.LabelGradient();
			this.groupBoxProperties.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxProperties
			// 
			this.groupBoxProperties.Controls.Add(this.labelSetZeroPoint);
			this.groupBoxProperties.Controls.Add(this.textBoxExSetZeroPoint);
			this.groupBoxProperties.Controls.Add(this.labelParkMove);
			this.groupBoxProperties.Controls.Add(this.textBoxExParkMove);
			this.groupBoxProperties.Controls.Add(this.label4);
			this.groupBoxProperties.Controls.Add(this.label3);
			this.groupBoxProperties.Controls.Add(this.labelReferenceMove);
			this.groupBoxProperties.Controls.Add(this.labelMoveToZero);
			this.groupBoxProperties.Controls.Add(this.textBoxExMoveToZeroPoint);
			this.groupBoxProperties.Controls.Add(this.textBoxExReferenceMove);
			this.groupBoxProperties.Controls.Add(this.textBoxExZMinusMove);
			this.groupBoxProperties.Controls.Add(this.textBoxExZPlusMove);
			this.groupBoxProperties.Controls.Add(this.textBoxExManualSpeed);
			this.groupBoxProperties.Controls.Add(this.labelSpeed);
			resources.ApplyResources(this.groupBoxProperties, "groupBoxProperties");
			this.groupBoxProperties.Name = "groupBoxProperties";
			this.groupBoxProperties.TabStop = false;
			// 
			// labelSetZeroPoint
			// 
			resources.ApplyResources(this.labelSetZeroPoint, "labelSetZeroPoint");
			this.labelSetZeroPoint.Name = "labelSetZeroPoint";
			// 
			// textBoxExSetZeroPoint
			// 
			this.textBoxExSetZeroPoint.DecimalOnly = false;
			this.textBoxExSetZeroPoint.DefaultText = true;
			this.textBoxExSetZeroPoint.DigitOnly = false;
			resources.ApplyResources(this.textBoxExSetZeroPoint, "textBoxExSetZeroPoint");
			this.textBoxExSetZeroPoint.Name = "textBoxExSetZeroPoint";
			this.textBoxExSetZeroPoint.SignDecimalOnly = true;
			// 
			// labelParkMove
			// 
			resources.ApplyResources(this.labelParkMove, "labelParkMove");
			this.labelParkMove.Name = "labelParkMove";
			// 
			// textBoxExParkMove
			// 
			this.textBoxExParkMove.DecimalOnly = false;
			this.textBoxExParkMove.DefaultText = true;
			this.textBoxExParkMove.DigitOnly = false;
			resources.ApplyResources(this.textBoxExParkMove, "textBoxExParkMove");
			this.textBoxExParkMove.Name = "textBoxExParkMove";
			this.textBoxExParkMove.SignDecimalOnly = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// labelReferenceMove
			// 
			resources.ApplyResources(this.labelReferenceMove, "labelReferenceMove");
			this.labelReferenceMove.Name = "labelReferenceMove";
			// 
			// labelMoveToZero
			// 
			resources.ApplyResources(this.labelMoveToZero, "labelMoveToZero");
			this.labelMoveToZero.Name = "labelMoveToZero";
			// 
			// textBoxExMoveToZeroPoint
			// 
			this.textBoxExMoveToZeroPoint.DecimalOnly = false;
			this.textBoxExMoveToZeroPoint.DefaultText = true;
			this.textBoxExMoveToZeroPoint.DigitOnly = false;
			resources.ApplyResources(this.textBoxExMoveToZeroPoint, "textBoxExMoveToZeroPoint");
			this.textBoxExMoveToZeroPoint.Name = "textBoxExMoveToZeroPoint";
			this.textBoxExMoveToZeroPoint.SignDecimalOnly = true;
			// 
			// textBoxExReferenceMove
			// 
			this.textBoxExReferenceMove.DecimalOnly = false;
			this.textBoxExReferenceMove.DefaultText = true;
			this.textBoxExReferenceMove.DigitOnly = false;
			resources.ApplyResources(this.textBoxExReferenceMove, "textBoxExReferenceMove");
			this.textBoxExReferenceMove.Name = "textBoxExReferenceMove";
			this.textBoxExReferenceMove.SignDecimalOnly = true;
			// 
			// textBoxExZMinusMove
			// 
			this.textBoxExZMinusMove.DecimalOnly = false;
			this.textBoxExZMinusMove.DefaultText = true;
			this.textBoxExZMinusMove.DigitOnly = false;
			resources.ApplyResources(this.textBoxExZMinusMove, "textBoxExZMinusMove");
			this.textBoxExZMinusMove.Name = "textBoxExZMinusMove";
			this.textBoxExZMinusMove.SignDecimalOnly = true;
			// 
			// textBoxExZPlusMove
			// 
			this.textBoxExZPlusMove.DecimalOnly = false;
			this.textBoxExZPlusMove.DefaultText = true;
			this.textBoxExZPlusMove.DigitOnly = false;
			resources.ApplyResources(this.textBoxExZPlusMove, "textBoxExZPlusMove");
			this.textBoxExZPlusMove.Name = "textBoxExZPlusMove";
			this.textBoxExZPlusMove.SignDecimalOnly = true;
			// 
			// textBoxExManualSpeed
			// 
			this.textBoxExManualSpeed.DecimalOnly = false;
			this.textBoxExManualSpeed.DefaultText = true;
			this.textBoxExManualSpeed.DigitOnly = false;
			resources.ApplyResources(this.textBoxExManualSpeed, "textBoxExManualSpeed");
			this.textBoxExManualSpeed.Name = "textBoxExManualSpeed";
			this.textBoxExManualSpeed.SignDecimalOnly = true;
			// 
			// labelSpeed
			// 
			resources.ApplyResources(this.labelSpeed, "labelSpeed");
			this.labelSpeed.Name = "labelSpeed";
			// 
			// checkBoxOn
			// 
			resources.ApplyResources(this.checkBoxOn, "checkBoxOn");
			this.checkBoxOn.Name = "checkBoxOn";
			this.checkBoxOn.CheckedChanged += new System.EventHandler(this.checkBoxOn_CheckedChanged);
			// 
			// labelButton
			// 
			resources.ApplyResources(this.labelButton, "labelButton");
			this.labelButton.Name = "labelButton";
			// 
			// labelButtonText
			// 
			resources.ApplyResources(this.labelButtonText, "labelButtonText");
			this.labelButtonText.Name = "labelButtonText";
			// 
			// labelZAxis
			// 
			resources.ApplyResources(this.labelZAxis, "labelZAxis");
			this.labelZAxis.Name = "labelZAxis";
			// 
			// labelYAxis
			// 
			resources.ApplyResources(this.labelYAxis, "labelYAxis");
			this.labelYAxis.Name = "labelYAxis";
			// 
			// labelXAxis
			// 
			resources.ApplyResources(this.labelXAxis, "labelXAxis");
			this.labelXAxis.Name = "labelXAxis";
			// 
			// labelZAxisText
			// 
			resources.ApplyResources(this.labelZAxisText, "labelZAxisText");
			this.labelZAxisText.Name = "labelZAxisText";
			// 
			// labelYAxisText
			// 
			resources.ApplyResources(this.labelYAxisText, "labelYAxisText");
			this.labelYAxisText.Name = "labelYAxisText";
			// 
			// labelXAxisText
			// 
			resources.ApplyResources(this.labelXAxisText, "labelXAxisText");
			this.labelXAxisText.Name = "labelXAxisText";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.labelGradientTest);
			this.panel1.Controls.Add(this.labelXAxisText);
			this.panel1.Controls.Add(this.labelYAxisText);
			this.panel1.Controls.Add(this.labelZAxisText);
			this.panel1.Controls.Add(this.labelXAxis);
			this.panel1.Controls.Add(this.labelYAxis);
			this.panel1.Controls.Add(this.labelZAxis);
			this.panel1.Controls.Add(this.labelButtonText);
			this.panel1.Controls.Add(this.labelButton);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// labelGradientTest
			// 
			this.labelGradientTest.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			resources.ApplyResources(this.labelGradientTest, "labelGradientTest");
			this.labelGradientTest.GradientColorOne = System.Drawing.SystemColors.Control;
			this.labelGradientTest.GradientColorTwo = System.Drawing.SystemColors.Control;
			this.labelGradientTest.Name = "labelGradientTest";
			// 
			// DlgJoystick
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonOK;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxProperties);
			this.Controls.Add(this.checkBoxOn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgJoystick";
			this.ShowInTaskbar = false;
			this.groupBoxProperties.ResumeLayout(false);
			this.groupBoxProperties.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Beim Einschaltene Joystickobjekt anlegen.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxOn_CheckedChanged(object sender, System.EventArgs e) {
			try {
				// Every exception from InitJoystick lands here. A FileNotFoundException is shown
				// to the user with its message appended, and any other is dropped. Either way the
				// checkbox keeps the state the user clicked.
				InitJoystick();
			}
			catch(System.IO.FileNotFoundException ex) {	
				myParent.ShowOK("cncGraF_76", 76, "", "  (" + ex.Message + ")", System.Windows.Forms.MessageBoxIcon.Stop);
			}
				// andere Ausnahmen einfach ignorieren, 
			catch {}
		}
		/// <summary>
		/// JoystickObjekt anlegen
		/// </summary>
		private void InitJoystick() {
			// Set before the try, so the settings group follows the checkbox even when creating or
			// releasing the device fails.
			groupBoxProperties.Enabled = checkBoxOn.Checked;
			try {
				if(checkBoxOn.Checked) {
					// JoystickAnagementobjekt anlegen
					myJoystickAdmin = new De.Selmerex.Joystick.JoystickAdmin(this, myParent.Document.Settings.CultureName);
					myJoystickAdmin.CreateDevice();                    
					// timer starten
					timer.Start();
				} else {
					// timer anhalten
					timer.Stop();
					// The admin object is kept, so the tick's null check would still pass, but the
					// stopped timer no longer polls it.
					myJoystickAdmin.Unacquire();
				}
			}
			// weitereichen
			catch (System.Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// Gerät eingeschaltet
		/// </summary>
		public bool On {
			get {  return checkBoxOn.Checked; }
			// Changing Checked raises CheckedChanged when the value differs. Setting On to true
			// from code therefore also creates the device and starts polling.
			set {  checkBoxOn.Checked = value; }
		}
		/// <summary>
		/// Geschwindigkeit für manuelles Bewegen
		/// </summary>
		public string ButtonSpeed { 
			// Returned exactly as typed; this dialog does no parsing or range checks on any of
			// these values.
			get {  return textBoxExManualSpeed.Text; }
			set {  textBoxExManualSpeed.Text = value; }
		}
		public string MoveToZeroPoint { 
			get {  return textBoxExMoveToZeroPoint.Text; }
			set {  textBoxExMoveToZeroPoint.Text = value; }
		}
		public string MoveToParkPoint { 
			get {  return textBoxExParkMove.Text; }
			set {  textBoxExParkMove.Text = value; }
		}
		public string ReferenceMove {
			get {  return textBoxExReferenceMove.Text; }
			set {  textBoxExReferenceMove.Text = value; }
		}
		public string ZPlusMove { 
			get {  return textBoxExZPlusMove.Text; }
			set {  textBoxExZPlusMove.Text = value; }
		}
		public string ZMinusMove { 
			get {  return textBoxExZMinusMove.Text; }
			set {  textBoxExZMinusMove.Text = value; }
		}
		public string ZeroPoint { 
			get {  return textBoxExSetZeroPoint.Text; }
			set {  textBoxExSetZeroPoint.Text = value; }
		}
		/// <summary>
		/// Timerevents
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void timer_Tick(object sender, System.EventArgs e) {
			try {
				// Guards against a tick arriving while no admin object exists.
				if ((myJoystickAdmin != null)) {
					// Polls first so that State and Button hold the current reading. Any failure
					// in the tick is swallowed, and the labels keep their last values.
					myJoystickAdmin.GetData();
					labelXAxis.Text = myJoystickAdmin.State.X.ToString();  
					labelYAxis.Text = myJoystickAdmin.State.Y.ToString();  
					labelZAxis.Text = myJoystickAdmin.State.Z.ToString();  
					labelButton.Text = myJoystickAdmin.Button.ToString();  
				}
			}
			catch {}
		}
	}
}
