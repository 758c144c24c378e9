/*
 * Runs the form's manual jog mode. InitMove builds a ManualMove and a Switch on the document's
 * connector and global positions, subscribes to ManualMove status errors, wires the jog buttons,
 * then loads the settings into the controls. Settings travel both ways:
 * SetSettingsToManualMoveDialog fills the controls from myDocument.Settings.ManualMove, and
 * UpdateSettingsFromManualMoveDialog writes them back. A jog starts on mouse down, or on a Space
 * key down, and is ignored while ManualMove reports INTERPOLATION. Which call it makes depends on
 * the mode radio buttons: a ManualMove step with C_StepInterval, a step with interval 0, or a
 * fixed-distance move through the document runtime.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.SMC4D.Basics;
using System.Drawing;

namespace De.Selmerex.CncGraF
{
	/// <summary>
	/// Zusammenfassung für CncGraF.
	/// </summary>
	public partial class CncGraFApp : Form, CncGraF.SMC4D.I_Runtime
	{
		/// <summary>
		/// Only acts when checkBoxMouse is ticked and the left button is pressed. The click's pixel
		/// position is converted to millimetres by the editor's Calculation, and its X and Y are
		/// written into the target boxes; the Z and A boxes keep their text.
		/// </summary>
		private void OnPictureBox_MouseDown(object source, MouseEventArgs e)
		{
			if (checkBoxMouse.Checked)
			{
				if (e.Button == MouseButtons.Left) // linke Maus-Taste für verschieben benutzen
				{
					PointF pf = myDocument.CncEditor.Calculation.GetPointFFromScreenToMM(e.X, e.Y);

					// ToString uses the current culture, which is the same culture double.TryParse
					// reads back in UpdateSettingsFromManualMoveDialog, so the value round-trips.
					textBoxExX.Text = pf.X.ToString();
					textBoxExY.Text = pf.Y.ToString();
				}
			}
			// This calls the form's own OnMouseDown with the picture box's event args, so the
			// form's MouseDown event also sees these picture-box coordinates.
			base.OnMouseDown (e);
		}
		#region Manueller Fräsmodus
		
		/// <summary>
		/// The order of steps matters. myManualMove must exist before InitEvents, because every jog
		/// handler reads its Status. The settings are loaded after that, and the dialog panels are
		/// shown last.
		/// </summary>
		private void InitMove()
		{
			// ManualMove is given the document's absolute and relative global positions along with
			// the connector.
			myManualMove = new ManualMove(myDocument.Connector, 
										  myDocument.CoordinateAdmin.AbsolutGlobPosition, 
										  myDocument.CoordinateAdmin.RelativGlobPosition);
			mySwitch = new De.Selmerex.SMC4D.Basics.Switch(myDocument.Connector);

			// Errors reported by ManualMove arrive in OnSMCStatusEventHandler, which stops the
			// runtime and shows a message.
			myManualMove.OnSMCStatusEventHandler += 
				new ManualMove.SMCStatusEventHandler(OnSMCStatusEventHandler);
			// InitEvents uses +=, so it is meant to run once per form; a second call would make
			// every jog handler fire twice.
			InitEvents();
			
			SetSettingsToManualMoveDialog();
			tabControl.Visible = true;
			panelSpeed.Visible = true;
			
			SetMonitoring();
		}

		/// <summary>
		/// The panel is visible only while Monitoring.IsOn reports monitoring for the SMC settings.
		/// Each axis label is black when that axis has area monitoring enabled and dark gray when
		/// it does not. The A axis flag colours labelMonitoringZ2.
		/// </summary>
		private void SetMonitoring()
		{
			panelMonitoringOn.Visible = Monitoring.IsOn(myDocument.Settings.SMC);

			if (myDocument.Settings.SMC.AxisX.AreaMonitoring)
				labelMonitoringX.ForeColor = Color.Black;
			else
				labelMonitoringX.ForeColor = Color.DarkGray;

			if (myDocument.Settings.SMC.AxisY.AreaMonitoring)
				labelMonitoringY.ForeColor = Color.Black;
			else
				labelMonitoringY.ForeColor = Color.DarkGray;

			if (myDocument.Settings.SMC.AxisZ.AreaMonitoring)
				labelMonitoringZ.ForeColor = Color.Black;
			else
				labelMonitoringZ.ForeColor = Color.DarkGray;

			if (myDocument.Settings.SMC.AxisA.AreaMonitoring)
				labelMonitoringZ2.ForeColor = Color.Black;
			else
				labelMonitoringZ2.ForeColor = Color.DarkGray;
		}
		
		/// <summary>
		/// Copies each manual-move setting into its control. It then runs the range, visibility and
		/// monitoring updates, so the window matches the current SMC configuration.
		/// </summary>
		public void SetSettingsToManualMoveDialog()
		{
			// There are three speed presets, each with separate values for XY, Z and A; row n of
			// the controls maps to Speedn.
			floatingUpDownSpeedXY1.Value = myDocument.Settings.ManualMove.Speed1.XY;
			floatingUpDownSpeedXY2.Value = myDocument.Settings.ManualMove.Speed2.XY;
			floatingUpDownSpeedXY3.Value = myDocument.Settings.ManualMove.Speed3.XY;

			floatingUpDownSpeedZ1.Value = myDocument.Settings.ManualMove.Speed1.Z;
			floatingUpDownSpeedZ2.Value = myDocument.Settings.ManualMove.Speed2.Z;
			floatingUpDownSpeedZ3.Value = myDocument.Settings.ManualMove.Speed3.Z;

			floatingUpDownSpeedA1.Value = myDocument.Settings.ManualMove.Speed1.A;
			floatingUpDownSpeedA2.Value = myDocument.Settings.ManualMove.Speed2.A;
			floatingUpDownSpeedA3.Value = myDocument.Settings.ManualMove.Speed3.A;

			radioButtonPendeln.Checked = myDocument.Settings.ManualMove.Commute;
			textBoxExX.Text = myDocument.Settings.ManualMove.Move.X.ToString();
			textBoxExY.Text = myDocument.Settings.ManualMove.Move.Y.ToString();
			textBoxExZ.Text = myDocument.Settings.ManualMove.Move.Z.ToString();
			textBoxExA.Text = myDocument.Settings.ManualMove.Move.A.ToString();
			
			// Only one radio button is set here; with WinForms auto-check radio buttons in one
			// container, checking it clears its partner.
			if (myDocument.Settings.ManualMove.ZeroMaterialArea == true)
				radioButtonZeroMaterial.Checked = true;
			else
				radioButtonZeroArea.Checked = true;
			
			// Each move-mode radio button is assigned directly from its flag, so the stored flags
			// decide which mode, if any, ends up checked.
			radioButtonMoveOff.Checked = myDocument.Settings.ManualMove.MoveOff;
			radioButtonMove1.Checked = myDocument.Settings.ManualMove.Move1;
			radioButtonMove2.Checked = myDocument.Settings.ManualMove.Move2;
			radioButtonMove3.Checked = myDocument.Settings.ManualMove.Move3;
			
			floatingUpDownMove1.Value = myDocument.Settings.ManualMove.MoveValue1;
			floatingUpDownMove2.Value = myDocument.Settings.ManualMove.MoveValue2;
			floatingUpDownMove3.Value = myDocument.Settings.ManualMove.MoveValue3;

			// Last: a changed speed button copies the whole window back into the settings.
			radioButtonSpeed1.Checked = myDocument.Settings.ManualMove.Speeds[0];
			radioButtonSpeed2.Checked = myDocument.Settings.ManualMove.Speeds[1];
			radioButtonSpeed3.Checked = myDocument.Settings.ManualMove.Speeds[2];
			
			// The speed limits are applied after the values have been loaded. The remaining calls
			// then refresh dependent controls and axis visibility from the settings.
			SetManualMoveArea();
			SetMove();
			SetSpeed();
			InitZ2AinManualMove();
			InitXYZinManualMove();
			SetMonitoring();
		}
		

		/// <summary>
		/// This is the reverse of SetSettingsToManualMoveDialog, field for field. Numeric up-downs
		/// and radio buttons are copied unconditionally; only the four target text boxes are
		/// validated.
		/// </summary>
		public void UpdateSettingsFromManualMoveDialog()
		{
			myDocument.Settings.ManualMove.Speed1.XY = floatingUpDownSpeedXY1.Value;
			myDocument.Settings.ManualMove.Speed2.XY = floatingUpDownSpeedXY2.Value;
			myDocument.Settings.ManualMove.Speed3.XY = floatingUpDownSpeedXY3.Value;

			myDocument.Settings.ManualMove.Speed1.Z = floatingUpDownSpeedZ1.Value;
			myDocument.Settings.ManualMove.Speed2.Z = floatingUpDownSpeedZ2.Value;
			myDocument.Settings.ManualMove.Speed3.Z = floatingUpDownSpeedZ3.Value;

			myDocument.Settings.ManualMove.Speed1.A = floatingUpDownSpeedA1.Value;
			myDocument.Settings.ManualMove.Speed2.A = floatingUpDownSpeedA2.Value;
			myDocument.Settings.ManualMove.Speed3.A = floatingUpDownSpeedA3.Value;

			myDocument.Settings.ManualMove.Speeds[0] = radioButtonSpeed1.Checked;
			myDocument.Settings.ManualMove.Speeds[1] = radioButtonSpeed2.Checked;
			myDocument.Settings.ManualMove.Speeds[2] = radioButtonSpeed3.Checked;

			myDocument.Settings.ManualMove.Commute = radioButtonPendeln.Checked;

			// double.TryParse uses the current culture; empty or non-numeric text in these boxes
			// keeps the stored value.
			double theMoveValue;
			if (double.TryParse(textBoxExX.Text, out theMoveValue))
				myDocument.Settings.ManualMove.Move.X = theMoveValue;
			if (double.TryParse(textBoxExY.Text, out theMoveValue))
				myDocument.Settings.ManualMove.Move.Y = theMoveValue;
			if (double.TryParse(textBoxExZ.Text, out theMoveValue))
				myDocument.Settings.ManualMove.Move.Z = theMoveValue;
			if (double.TryParse(textBoxExA.Text, out theMoveValue))
				myDocument.Settings.ManualMove.Move.A = theMoveValue;

			// Stores true when the material-zero radio is checked and false otherwise, so the area
			// option is implied by the material button being unchecked.
			if (radioButtonZeroMaterial.Checked == true)
				myDocument.Settings.ManualMove.ZeroMaterialArea = true;
			else
				myDocument.Settings.ManualMove.ZeroMaterialArea = false;
			
			myDocument.Settings.ManualMove.MoveOff		= radioButtonMoveOff.Checked;
			myDocument.Settings.ManualMove.Move1		= radioButtonMove1.Checked;
			myDocument.Settings.ManualMove.Move2		= radioButtonMove2.Checked;
			myDocument.Settings.ManualMove.Move3		= radioButtonMove3.Checked;
			
			myDocument.Settings.ManualMove.MoveValue1	= floatingUpDownMove1.Value;
			myDocument.Settings.ManualMove.MoveValue2	= floatingUpDownMove2.Value;
			myDocument.Settings.ManualMove.MoveValue3	= floatingUpDownMove3.Value;
		}

		/// <summary>
		/// Refreshes the toggle images: ImageIndex 1 shows "on" and 0 shows "off". The clamping
		/// device image follows the form field myClampingDevice, while spindle and pump are read
		/// from the hardware switch byte.
		/// </summary>
		public void UpdatePinStatusInManualMove()
		{
			if (myClampingDevice)
				buttonClampingDevice.ImageIndex	= 1;
			else
				buttonClampingDevice.ImageIndex	= 0;

			// Pin numbers are 1-based and are turned into a bit mask 2^(pin-1). For example,
			// spindle pin 3 gives mask 4 (binary 100), which ControlByte.IsOne tests against the
			// switch byte of the absolute global position. A pin value of 0 gives 0.5, which the
			// cast truncates to 0.
			if (ControlByte.IsOne((Int32) Math.Pow(2, myDocument.Settings.Pins.Spindle-1), myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte))
				buttonSpindle.ImageIndex	= 1;
			else
				buttonSpindle.ImageIndex	= 0;

			if (ControlByte.IsOne((Int32) Math.Pow(2, myDocument.Settings.Pins.Pump-1), myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte))
				buttonPump.ImageIndex		= 1;
			else
				buttonPump.ImageIndex		= 0;

			// The spindle speed button is enabled only when motor level control is on and the
			// spindle image was just set to "on". That is why this check comes after the spindle
			// check.
			if (myDocument.Settings.MotorLevel.On == true)
			{
				if (buttonSpindle.ImageIndex == 1)
					buttonSpindleSpeed.Enabled = true;
				else
					buttonSpindleSpeed.Enabled = false;
			}
			else
				buttonSpindleSpeed.Enabled = false;

		}
		
		/// <summary>
		/// Reached on a ManualMove status error. The cross is redrawn at the current position and
		/// the running job is killed before the message box opens, so nothing keeps moving while
		/// the dialog waits. The message key is "stepcontrol_" followed by the status name.
		/// </summary>
		private void OnSMCStatusEventHandler(object source, SMCStatusEventArgs e)
		{
			// Fehler aufgetreten
			myDocument.CoordinateAdmin.DrawCross();
			myDocument.RunTime.Kill();
			ShowOK("stepcontrol_" + e.Status.ToString(), e.Status, e.Text, MessageBoxIcon.Error);
		}

		/// <summary>
		/// While focus is inside the manual-move window, the document's key executor is switched
		/// off so key presses reach the jog buttons; Leave switches it back on. The speed ranges
		/// and pin images are refreshed each time the window is entered.
		/// </summary>
		private void dockableWindowManualMove_Enter(object sender, System.EventArgs e)
		{
			myDocument.KeyExecutor.Enable = false;
			SetManualMoveArea();
			UpdatePinStatusInManualMove();
		}

		private void dockableWindowManualMove_Leave(object sender, System.EventArgs e)
		{
			myDocument.KeyExecutor.Enable = true;
		}

		/// <summary>
		/// Wires 16 jog buttons: X, Y, Z, Z2, A and A2 in both directions, plus the four XY
		/// diagonals. Every button shares buttonSpaceUp for KeyUp and buttonMouseUp for MouseUp,
		/// while KeyDown and MouseDown go to handlers that fix the axis and direction.
		/// </summary>
		private void InitEvents()
		{
			this.buttonXPlus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonXPlus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonXPlus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonXPlus_KeyDown);
			this.buttonXPlus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonXPlus_MouseDown);

			this.buttonXMinus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonXMinus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonXMinus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonXMinus_KeyDown);
			this.buttonXMinus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonXMinus_MouseDown);

			this.buttonYPlus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonYPlus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonYPlus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonYPlus_KeyDown);
			this.buttonYPlus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonYPlus_MouseDown);

			this.buttonYMinus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonYMinus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonYMinus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonYMinus_KeyDown);
			this.buttonYMinus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonYMinus_MouseDown);

			this.buttonZPlus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonZPlus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonZPlus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonZPlus_KeyDown);
			this.buttonZPlus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonZPlus_MouseDown);

			this.buttonZMinus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonZMinus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonZMinus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonZMinus_KeyDown);
			this.buttonZMinus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonZMinus_MouseDown);

			this.buttonZ2Plus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonZ2Plus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonZ2Plus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonZ2Plus_KeyDown);
			this.buttonZ2Plus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonZ2Plus_MouseDown);

			this.buttonZ2Minus.KeyUp			+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonZ2Minus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonZ2Minus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonZ2Minus_KeyDown);
			this.buttonZ2Minus.MouseDown		+= new System.Windows.Forms.MouseEventHandler(this.buttonZ2Minus_MouseDown);

			this.buttonAPlus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonAPlus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonAPlus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonAPlus_KeyDown);
			this.buttonAPlus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonAPlus_MouseDown);

			this.buttonAMinus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonAMinus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonAMinus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonAMinus_KeyDown);
			this.buttonAMinus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonAMinus_MouseDown);

			this.buttonA2Plus.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonA2Plus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonA2Plus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonA2Plus_KeyDown);
			this.buttonA2Plus.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonA2Plus_MouseDown);

			this.buttonA2Minus.KeyUp			+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonA2Minus.MouseUp			+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonA2Minus.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.buttonA2Minus_KeyDown);
			this.buttonA2Minus.MouseDown		+= new System.Windows.Forms.MouseEventHandler(this.buttonA2Minus_MouseDown);

			this.buttonXPYP.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonXPYP.MouseUp				+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonXPYP.KeyDown				+= new System.Windows.Forms.KeyEventHandler(this.buttonXPYP_KeyDown);
			this.buttonXPYP.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonXPYP_MouseDown);

			this.buttonXPYM.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonXPYM.MouseUp				+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonXPYM.KeyDown				+= new System.Windows.Forms.KeyEventHandler(this.buttonXPYM_KeyDown);
			this.buttonXPYM.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonXPYM_MouseDown);

			this.buttonXMYP.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonXMYP.MouseUp				+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonXMYP.KeyDown				+= new System.Windows.Forms.KeyEventHandler(this.buttonXMYP_KeyDown);
			this.buttonXMYP.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonXMYP_MouseDown);

			this.buttonXMYM.KeyUp				+= new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
			this.buttonXMYM.MouseUp				+= new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
			this.buttonXMYM.KeyDown				+= new System.Windows.Forms.KeyEventHandler(this.buttonXMYM_KeyDown);
			this.buttonXMYM.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.buttonXMYM_MouseDown);

			// Clicks on the editor's drawing are routed to OnPictureBox_MouseDown, which fills the
			// X/Y target boxes.
			myDocument.CncEditor.PictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPictureBox_MouseDown);
		}
		#region manueller Fräsmodus: Bereiche setzen, Z2+A+XYZ einsetzen/ausblenden
		/// <summary>
		/// Sets the allowed range of the nine speed boxes. The minimum comes from SpeedArea.GetVMin
		/// for the axis' steps per mm, and the maximum comes from the configured top speed. All
		/// three XY presets use X's steps per mm for the minimum and MaximumSpeedXY for the
		/// maximum, and the three presets of an axis share one range.
		/// </summary>
		private void SetManualMoveArea()
		{
			SpeedArea sa		= new SpeedArea(myDocument.Settings.SMC);
			double minSpeedX	= sa.GetVMin(myDocument.Settings.SMC.GetStepsMMX());
			double maxSpeedX	= myDocument.Settings.SMC.MaximumSpeedXY;
			double minSpeedZ	= sa.GetVMin(myDocument.Settings.SMC.GetStepsMMZ());
			double maxSpeedZ	= myDocument.Settings.SMC.AxisZ.MaximumSpeed;
			double minSpeedA	= sa.GetVMin(myDocument.Settings.SMC.GetStepsMMA());
			double maxSpeedA	= myDocument.Settings.SMC.AxisA.MaximumSpeed;

			floatingUpDownSpeedXY1.Minimum	= minSpeedX;
			floatingUpDownSpeedXY1.Maximum	= maxSpeedX;
			floatingUpDownSpeedXY2.Minimum	= minSpeedX;
			floatingUpDownSpeedXY2.Maximum	= maxSpeedX;
			floatingUpDownSpeedXY3.Minimum	= minSpeedX;
			floatingUpDownSpeedXY3.Maximum	= maxSpeedX;

			floatingUpDownSpeedZ1.Minimum	= minSpeedZ;
			floatingUpDownSpeedZ1.Maximum	= maxSpeedZ;
			floatingUpDownSpeedZ2.Minimum	= minSpeedZ;
			floatingUpDownSpeedZ2.Maximum	= maxSpeedZ;
			floatingUpDownSpeedZ3.Minimum	= minSpeedZ;
			floatingUpDownSpeedZ3.Maximum	= maxSpeedZ;

			floatingUpDownSpeedA1.Minimum	= minSpeedA;
			floatingUpDownSpeedA1.Maximum	= maxSpeedA;
			floatingUpDownSpeedA2.Minimum	= minSpeedA;
			floatingUpDownSpeedA2.Maximum	= maxSpeedA;
			floatingUpDownSpeedA3.Minimum	= minSpeedA;
			floatingUpDownSpeedA3.Maximum	= maxSpeedA;
		}

		/// <summary>
		/// The A buttons follow AxisA.On, and the Z2 buttons follow Z2.OnZ2toZ. When Z2.On and
		/// AxisA.On are both true, A is hidden and Z2 is shown instead. For example, with
		/// Z2.On=true, OnZ2toZ=false and A on, the result is A hidden and Z2 visible. With
		/// Z2.On=true and A off, the Z2 buttons still follow OnZ2toZ only.
		/// </summary>
		private void InitZ2AinManualMove()
		{
			buttonAPlus.Visible		= myDocument.Settings.SMC.AxisA.On;
			buttonAMinus.Visible	= myDocument.Settings.SMC.AxisA.On;
			buttonZ2Minus.Visible	= myDocument.Settings.SMC.Z2.OnZ2toZ;
			buttonZ2Plus.Visible	= myDocument.Settings.SMC.Z2.OnZ2toZ;

			if (myDocument.Settings.SMC.Z2.On && myDocument.Settings.SMC.AxisA.On)
			{
				buttonAPlus.Visible		= false;
				buttonAMinus.Visible	= false;
				buttonZ2Minus.Visible	= myDocument.Settings.SMC.Z2.On;
				buttonZ2Plus.Visible	= myDocument.Settings.SMC.Z2.On;
			}

			// The Z speed labels read "Z/Z2" when Z2 is coupled to Z. Their visibility is set
			// separately by InitXYZinManualMove.
			if (myDocument.Settings.SMC.Z2.OnZ2toZ)
			{
				label1Z.Text			= "Z/Z2";
				label2Z.Text			= "Z/Z2";
				label3Z.Text			= "Z/Z2";
			}
			else
			{
				label1Z.Text			= "Z";
				label2Z.Text			= "Z";
				label3Z.Text			= "Z";
			}

			// The second pair of A buttons needs both AxisA.On and AxisA.Double; with A off they
			// are hidden whatever Double says.
			if (myDocument.Settings.SMC.AxisA.On)
			{
				buttonA2Plus.Visible	= myDocument.Settings.SMC.AxisA.Double;
				buttonA2Minus.Visible	= myDocument.Settings.SMC.AxisA.Double;
			}
			else
			{
				buttonA2Plus.Visible	= false;
				buttonA2Minus.Visible	= false;
			}

			// All A speed boxes, their labels, buttonSetA and the A target box follow AxisA.On.
			label1A.Visible					= myDocument.Settings.SMC.AxisA.On;
			floatingUpDownSpeedA1.Visible	= myDocument.Settings.SMC.AxisA.On;
			label2A.Visible					= myDocument.Settings.SMC.AxisA.On;
			floatingUpDownSpeedA2.Visible	= myDocument.Settings.SMC.AxisA.On;
			label3A.Visible					= myDocument.Settings.SMC.AxisA.On;
			floatingUpDownSpeedA3.Visible	= myDocument.Settings.SMC.AxisA.On;

			buttonSetA.Visible				= myDocument.Settings.SMC.AxisA.On;
			textBoxExA.Visible				= myDocument.Settings.SMC.AxisA.On;
			label1.Visible					= myDocument.Settings.SMC.AxisA.On;
		}

		/// <summary>
		/// Shows controls only for active axes. The shared XY speed boxes stay visible while at
		/// least one of X or Y is on. The diagonal buttons need both X and Y, because each of them
		/// moves the two axes together.
		/// </summary>
		private void InitXYZinManualMove()
		{
			buttonXPlus.Visible					= myDocument.Settings.SMC.AxisX.On;
			buttonXMinus.Visible				= myDocument.Settings.SMC.AxisX.On;
			buttonYPlus.Visible					= myDocument.Settings.SMC.AxisY.On;
			buttonYMinus.Visible				= myDocument.Settings.SMC.AxisY.On;

			if (!myDocument.Settings.SMC.AxisX.On && !myDocument.Settings.SMC.AxisY.On)
			{
				floatingUpDownSpeedXY1.Visible	= false;
				label1XY.Visible				= false;
				floatingUpDownSpeedXY2.Visible	= false;
				label2XY.Visible				= false;
				floatingUpDownSpeedXY3.Visible	= false;
				label3XY.Visible				= false;
			}
			else
			{
				floatingUpDownSpeedXY1.Visible	= true;
				label1XY.Visible				= true;
				floatingUpDownSpeedXY2.Visible	= true;
				label2XY.Visible				= true;
				floatingUpDownSpeedXY3.Visible	= true;
				label3XY.Visible				= true;
			}
			buttonZPlus.Visible					= myDocument.Settings.SMC.AxisZ.On;
			buttonZMinus.Visible				= myDocument.Settings.SMC.AxisZ.On;
			floatingUpDownSpeedZ1.Visible		= myDocument.Settings.SMC.AxisZ.On;
			label1Z.Visible						= myDocument.Settings.SMC.AxisZ.On;
			floatingUpDownSpeedZ2.Visible		= myDocument.Settings.SMC.AxisZ.On;
			label2Z.Visible						= myDocument.Settings.SMC.AxisZ.On;
			floatingUpDownSpeedZ3.Visible		= myDocument.Settings.SMC.AxisZ.On;
			label3Z.Visible						= myDocument.Settings.SMC.AxisZ.On;

			if (!myDocument.Settings.SMC.AxisX.On || !myDocument.Settings.SMC.AxisY.On)
			{
				buttonXPYP.Visible	= false;
				buttonXMYP.Visible	= false;
				buttonXPYM.Visible	= false;
				buttonXMYM.Visible	= false;
			}
			else
			{
				buttonXPYP.Visible	= true;
				buttonXMYP.Visible	= true;
				buttonXPYM.Visible	= true;
				buttonXMYM.Visible	= true;
			}
		}
		#endregion
		#region diagonale Bewegungen über Buttons und folgende Bewegungen mit Leertaste oder Timer
		/// <summary>
		/// The four diagonal MouseDown handlers differ only in the two direction flags passed on:
		/// true means plus. Update repaints the pressed button at once, before the move call runs.
		/// Nothing happens while ManualMove is interpolating. With radioButtonSpeed0, the form
		/// registers itself as the runtime and calls StepXY with C_StepInterval. With
		/// radioButtonMoveOff it does the same with interval 0. Any other mode moves a fixed
		/// distance through MoveDiagonal.
		/// </summary>
		private void buttonXPYP_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonXPYP.Update();

			if (myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(true, true, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(true, true, GetSpeedXY(), 0);
				}
				else
					MoveDiagonal(true, true);
			}
		}

		private void buttonXMYP_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonXMYP.Update();

			if (myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(false, true, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(false, true, GetSpeedXY(), 0);
				}
				else
					MoveDiagonal(false, true);
			}
		}

		private void buttonXMYM_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonXMYM.Update();

			if (myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(false, false, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(false, false, GetSpeedXY(), 0);
				}
				else
					MoveDiagonal(false, false);
			}
		}

		private void buttonXPYM_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonXPYM.Update();

			if (myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(true, false, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(true, false, GetSpeedXY(), 0);
				}
				else
					MoveDiagonal(true, false);
			}
		}

		/// <summary>
		/// The KeyDown twins of the diagonal mouse handlers react to Space only. The button is
		/// still repainted for any key.
		/// </summary>
		private void buttonXPYP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonXPYP.Update();

			if (e.KeyCode == Keys.Space && myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(true, true, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(true, true, GetSpeedXY(), 0);
				}
				else
					MoveDiagonal(true, true);
			}
		}

		private void buttonXPYM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonXPYM.Update();

			if (e.KeyCode == Keys.Space && myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(true, false, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(true, false, GetSpeedXY(), 0);
				}
				else
					MoveDiagonal(true, false);
			}
		}

		private void buttonXMYP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonXMYP.Update();

			if (e.KeyCode == Keys.Space && myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(false, true, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(false, true, GetSpeedXY(), 0);
				}
				else
					MoveDiagonal(false, true);
			}
		}

		private void buttonXMYM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonXMYM.Update();

			if (e.KeyCode == Keys.Space && myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(false, false, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.StepXY(false, false, GetSpeedXY(), 0);
				}
				else
					MoveDiagonal(false, false);
			}
		}

		/// <summary>
		/// Does nothing while the document runtime is already running. The last step in the list
		/// from Location.GetBegin is taken as the start point, so that list must hold at least one
		/// step. The same GetValue distance is added to or subtracted from both X and Y, so the
		/// move runs at 45 degrees. For example, with last X=10, Y=5 and a value of 2, (true,false)
		/// targets X=12, Y=3.
		/// </summary>
		private void MoveDiagonal(bool aXPlus, bool aYPlus)
		{
			if (!myDocument.RunTime.IsRun())
			{
				// die letzte Position holen
				float theNextX = 0;
				float theNextY = 0;

				RunDialogStatus(true);

				// Location is created with the form and two true flags. Its GetBegin list receives
				// the new XY target and is then passed back to its own Move.
				CncGraF.SMC4D.Positions.Location aLocation	= new CncGraF.SMC4D.Positions.Location(this, true, true);

				De.Selmerex.SMC4D.Mill.StepList aRunStepList	= aLocation.GetBegin();

				if (aXPlus)
					theNextX = (float) ((De.Selmerex.SMC4D.Mill.Step) aRunStepList.List[(Int32) aRunStepList.List.Count-1]).X + (float)GetValue();
				else
					theNextX = (float) ((De.Selmerex.SMC4D.Mill.Step) aRunStepList.List[(Int32) aRunStepList.List.Count-1]).X - (float)GetValue();

				if (aYPlus)
					theNextY = (float) ((De.Selmerex.SMC4D.Mill.Step) aRunStepList.List[(Int32) aRunStepList.List.Count-1]).Y + (float)GetValue();
				else
					theNextY = (float) ((De.Selmerex.SMC4D.Mill.Step) aRunStepList.List[(Int32) aRunStepList.List.Count-1]).Y - (float)GetValue();

				// und ab zur Position
				aRunStepList.AddXY(theNextX, theNextY, GetSpeedXY());
				// The Location is registered as the active runtime before Move starts. That way a
				// later IsRun check, or Kill from the error handler, applies to this move.
				myDocument.RunTime.Set(aLocation);
				aLocation.Move(aRunStepList);
			}
		}
		#endregion
		#region X,Y,Z+,-, Z2, A Bewegungen mit Leertaste
		/// <summary>
		/// This is the single-axis version of the diagonal handlers. X uses the XY speed, and
		/// fixed-distance mode goes to MoveValueX instead of MoveDiagonal.
		/// </summary>
		private void buttonXPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonXPlus.Update();

			if (myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step((int) AXES.X, true, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step((int) AXES.X, true, GetSpeedXY(), 0);
				}
				else
					MoveValueX(true);
			}
		}

		/// <summary>
		/// Same as the X+ mouse handler but triggered by the Space key only.
		/// </summary>
		private void buttonXPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonXPlus.Update();

			if (e.KeyCode == Keys.Space && myManualMove.Status != ManualMoveStati.INTERPOLATION)
			{
				if (radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step((int) AXES.X, true, GetSpeedXY(), C_StepInterval);
				}
				else if (radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step((int) AXES.X, true, GetSpeedXY(), 0);
				}
				else
					MoveValueX(true);
			}
		}
		#endregion
		#endregion
	}
}
