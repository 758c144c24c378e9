/*
 * Wizard page for measuring the machine table height: the user jogs X, Y and Z by holding a
 * direction button with the mouse or the Space key, then clicks a link to store the current
 * absolute Z as the table height. The constructor builds a ManualMove and a Switch on the
 * document's Connector and limits the speed fields from the SMC settings. Each press registers the
 * page with the document's RunTime and starts a Step only when no move is running; releasing the
 * mouse stops the move, and releasing any key calls Terminate. Through I_Runtime, RunTime can poll
 * Check to refresh coordinates and call Abort to stop the move. Two radio buttons drive the
 * clamping device output pin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate
{
	/// <summary>
	/// Zusammenfassung für TablePage.
	/// </summary>
	public class TablePage : System.Windows.Forms.UserControl, I_Runtime
	{
		private const int C_TimerInterval = 100;
		private const int C_StepInterval = 100;

		/// <summary>
		/// Status value that marks a running move; the press handlers refuse to start a new Step
		/// while Status equals it, and Terminate only stops when it does.
		/// </summary>
		private const int C_MoveRun = 1002;
		/// <summary>
		/// Passed as the last argument of every Step call on this page.
		/// </summary>
		private const int C_StepClosed = 0;

		/// <summary>
		/// These map the setting ClampingDevicePin to an output pin: setting 1 drives pin 1,
		/// setting 2 drives pin 2, setting 3 drives pin 4, setting 4 drives pin 5, and setting 6
		/// drives pin 6. Any other setting value matches no case and sets no pin.
		/// </summary>
		private const byte C_PinSwitch1 = 1;
		private const byte C_PinSwitch2 = 2;
		private const byte C_PinSwitch3 = 4;
		private const byte C_PinSwitch4 = 5;
		private const byte C_PinEjector = 6;

		/// <summary>
		/// Its Status also serves as this page's I_Runtime Status.
		/// </summary>
		private ManualMove myManualMove = null;
		private Switch mySwitch = null;
		/// <summary>
		/// Passed in by the caller; the link click writes TableHeightZ into this same object, so
		/// the caller sees the measured value.
		/// </summary>
		private HeightSensorSettings myHeightSensorSettings = null;

		#region Fensterelemente
		private Gui.Wizard.Header header;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonXMinus;
		private System.Windows.Forms.Button buttonZPlus;
		private System.Windows.Forms.Button buttonYPlus;
		private System.Windows.Forms.Button buttonYMinus;
		private System.Windows.Forms.Button buttonZMinus;
		private System.Windows.Forms.Button buttonXPlus;
		private System.Windows.Forms.Label labelSpeed;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.LinkLabel linkLabelHer;
		private System.ComponentModel.Container components = null;
		#endregion

		private CncGraFApp myParent = null;
		private System.Windows.Forms.Label labelClampingDevice;
		private System.Windows.Forms.RadioButton radioButtonOff;
		private System.Windows.Forms.RadioButton radioButtonClose;
		private FloatingUpDown.FloatingUpDown floatingUpDownSpeedXY;
		private System.Windows.Forms.Label label1Z;
		private FloatingUpDown.FloatingUpDown floatingUpDownSpeedZ;
		/// <summary>
		/// Owner of the wizard's Next and Back buttons, which this page enables and disables.
		/// </summary>
		private DlgHeightSensorCalibrate myDlgHeightSensorCalibrate;

		/// <summary>
		/// Seite mit Tischvermessungselementen
		/// </summary>
		/// <param name="aParent">Parentklasse der Ausführung CncGraFApp</param>
		/// <param name="aDlgHeightSensorCalibrate">Übergeordneter Dialog für Wizzard</param>
		/// <param name="aHeightSensorSettings">Einstellungen für den Höhenfühler</param>
		public TablePage(CncGraFApp aParent, DlgHeightSensorCalibrate aDlgHeightSensorCalibrate, HeightSensorSettings aHeightSensorSettings)
		{
			this.myDlgHeightSensorCalibrate = aDlgHeightSensorCalibrate;

			myParent = aParent;
			this.myHeightSensorSettings = aHeightSensorSettings;

			// Must run before SetArea, SetText and InitEvents, which all use controls created
			// here.
			InitializeComponent();

			// Maximale Speedwerte anpassen
			SetArea();

			// Jog moves use the document's connector and its absolute and relative global position
			// objects; IgnoreMonitoring is switched on for every move started from this page.
			myManualMove = new ManualMove(myParent.Document.Connector, myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.CoordinateAdmin.RelativGlobPosition);
			myManualMove.IgnoreMonitoring = true;

			// Shares the connector with the jog moves and sets the clamping device pin.
			mySwitch = new Switch(myParent.Document.Connector);

			// Replaces the designer's fixed header title and description with the resource strings
			// cncGraF_95 and cncGraF_96.
			SetText();
			InitEvents();
		}

		/// <summary>
		/// Replaces the designer's 0 to 1000 speed range: each minimum comes from SpeedArea.GetVMin
		/// with that axis's steps per mm, and each maximum from the SMC settings.
		/// </summary>
		private void SetArea()
		{
			SpeedArea mySpeedAreaXY = new SpeedArea(myParent.Document.Settings.SMC);

			// The shared XY field takes its minimum from the X axis steps per mm only.
			double myMinXY = mySpeedAreaXY.GetVMin((double)myParent.Document.Settings.SMC.GetStepsMMX());
			double myMaxXY = myParent.Document.Settings.SMC.MaximumSpeedXY;

			double myMinZ = mySpeedAreaXY.GetVMin((double)myParent.Document.Settings.SMC.GetStepsMMZ());
			double myMaxZ = myParent.Document.Settings.SMC.AxisZ.MaximumSpeed;

			double myMinA = mySpeedAreaXY.GetVMin((double)myParent.Document.Settings.SMC.GetStepsMMA());
			double myMaxA = myParent.Document.Settings.SMC.AxisA.MaximumSpeed;

			this.floatingUpDownSpeedXY.Minimum = myMinXY;
			this.floatingUpDownSpeedXY.Maximum = myMaxXY;

			this.floatingUpDownSpeedZ.Minimum = myMinZ;
			this.floatingUpDownSpeedZ.Maximum = myMaxZ;
		}

		private void SetText()
		{
			header.Title = myParent.Document.GetResourceString("cncGraF_95");
			header.Description = myParent.Document.GetResourceString("cncGraF_96");
		}

		/// <summary>
		/// Every jog button gets the same release handlers and its own press handlers, so holding a
		/// button jogs and releasing it ends the move.
		/// </summary>
		private void InitEvents()
		{
			buttonXPlus.KeyUp += new System.Windows.Forms.KeyEventHandler(buttonSpaceUp);
			buttonXPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonMouseUp);

			buttonXPlus.KeyDown += new System.Windows.Forms.KeyEventHandler(buttonXPlus_KeyDown);
			buttonXPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonXPlus_MouseDown);

			buttonXMinus.KeyUp += new System.Windows.Forms.KeyEventHandler(buttonSpaceUp);
			buttonXMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonMouseUp);

			buttonXMinus.KeyDown += new System.Windows.Forms.KeyEventHandler(buttonXMinus_KeyDown);
			buttonXMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonXMinus_MouseDown);

			buttonYPlus.KeyUp += new System.Windows.Forms.KeyEventHandler(buttonSpaceUp);
			buttonYPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonMouseUp);

			buttonYPlus.KeyDown += new System.Windows.Forms.KeyEventHandler(buttonYPlus_KeyDown);
			buttonYPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonYPlus_MouseDown);

			buttonYMinus.KeyUp += new System.Windows.Forms.KeyEventHandler(buttonSpaceUp);
			buttonYMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonMouseUp);

			buttonYMinus.KeyDown += new System.Windows.Forms.KeyEventHandler(buttonYMinus_KeyDown);
			buttonYMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonYMinus_MouseDown);

			buttonZPlus.KeyUp += new System.Windows.Forms.KeyEventHandler(buttonSpaceUp);
			buttonZPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonMouseUp);

			buttonZPlus.KeyDown += new System.Windows.Forms.KeyEventHandler(buttonZPlus_KeyDown);
			buttonZPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonZPlus_MouseDown);

			buttonZMinus.KeyUp += new System.Windows.Forms.KeyEventHandler(buttonSpaceUp);
			buttonZMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonMouseUp);

			buttonZMinus.KeyDown += new System.Windows.Forms.KeyEventHandler(buttonZMinus_KeyDown);
			buttonZMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonZMinus_MouseDown);
		}

		public void SetButtons()
		{
			// Next stays disabled until the table height has been stored by the link click, which
			// enables it again.
			myDlgHeightSensorCalibrate.Next.Enabled = false;
			myDlgHeightSensorCalibrate.Back.Enabled = true;
		}

		/// <summary>
		/// Beendet alle Aktionen der Seite
		/// </summary>
		public void Terminate()
		{
			// Because of the status check, calling this while idle does nothing; both Abort and
			// the key release on any jog button end up here.
			if(myManualMove.Status == C_MoveRun)
			{
				myManualMove.Stop();
			}
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Designer generierter Code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TablePage));
			this.header = new Gui.Wizard.Header();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonXMinus = new System.Windows.Forms.Button();
			this.buttonZPlus = new System.Windows.Forms.Button();
			this.buttonYPlus = new System.Windows.Forms.Button();
			this.buttonYMinus = new System.Windows.Forms.Button();
			this.buttonZMinus = new System.Windows.Forms.Button();
			this.labelSpeed = new System.Windows.Forms.Label();
			this.buttonXPlus = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.linkLabelHer = new System.Windows.Forms.LinkLabel();
			this.labelClampingDevice = new System.Windows.Forms.Label();
			this.radioButtonOff = new System.Windows.Forms.RadioButton();
			this.radioButtonClose = new System.Windows.Forms.RadioButton();
			this.floatingUpDownSpeedXY = new FloatingUpDown.FloatingUpDown();
			this.floatingUpDownSpeedZ = new FloatingUpDown.FloatingUpDown();
			this.label1Z = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// header
			// 
			resources.ApplyResources(this.header, "header");
			this.header.BackColor = System.Drawing.SystemColors.Control;
			this.header.BackgroundImage = null;
			this.header.CausesValidation = false;
			this.header.Description = "Montieren Sie ein beliebiges Werkzeug und fahren Sie bis die Werkzeugspitze den " +
				" Maschinentisch berühren.";
			this.header.Image = ((System.Drawing.Image)(resources.GetObject("header.Image")));
			this.header.Name = "header";
			this.header.Title = "Schritt 2: Höhe des Maschinentisches vermessen";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// buttonXMinus
			// 
			resources.ApplyResources(this.buttonXMinus, "buttonXMinus");
			this.buttonXMinus.BackgroundImage = null;
			this.buttonXMinus.Name = "buttonXMinus";
			// 
			// buttonZPlus
			// 
			resources.ApplyResources(this.buttonZPlus, "buttonZPlus");
			this.buttonZPlus.BackgroundImage = null;
			this.buttonZPlus.Name = "buttonZPlus";
			// 
			// buttonYPlus
			// 
			resources.ApplyResources(this.buttonYPlus, "buttonYPlus");
			this.buttonYPlus.BackgroundImage = null;
			this.buttonYPlus.Name = "buttonYPlus";
			// 
			// buttonYMinus
			// 
			resources.ApplyResources(this.buttonYMinus, "buttonYMinus");
			this.buttonYMinus.BackgroundImage = null;
			this.buttonYMinus.Name = "buttonYMinus";
			// 
			// buttonZMinus
			// 
			resources.ApplyResources(this.buttonZMinus, "buttonZMinus");
			this.buttonZMinus.BackgroundImage = null;
			this.buttonZMinus.Name = "buttonZMinus";
			// 
			// labelSpeed
			// 
			resources.ApplyResources(this.labelSpeed, "labelSpeed");
			this.labelSpeed.Name = "labelSpeed";
			// 
			// buttonXPlus
			// 
			resources.ApplyResources(this.buttonXPlus, "buttonXPlus");
			this.buttonXPlus.BackgroundImage = null;
			this.buttonXPlus.Name = "buttonXPlus";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// linkLabelHer
			// 
			resources.ApplyResources(this.linkLabelHer, "linkLabelHer");
			this.linkLabelHer.Name = "linkLabelHer";
			this.linkLabelHer.TabStop = true;
			this.linkLabelHer.UseCompatibleTextRendering = true;
			this.linkLabelHer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHer_LinkClicked);
			// 
			// labelClampingDevice
			// 
			resources.ApplyResources(this.labelClampingDevice, "labelClampingDevice");
			this.labelClampingDevice.Name = "labelClampingDevice";
			// 
			// radioButtonOff
			// 
			resources.ApplyResources(this.radioButtonOff, "radioButtonOff");
			this.radioButtonOff.BackgroundImage = null;
			this.radioButtonOff.Name = "radioButtonOff";
			this.radioButtonOff.CheckedChanged += new System.EventHandler(this.radioButtonOff_CheckedChanged);
			// 
			// radioButtonClose
			// 
			resources.ApplyResources(this.radioButtonClose, "radioButtonClose");
			this.radioButtonClose.BackgroundImage = null;
			this.radioButtonClose.Checked = true;
			this.radioButtonClose.Name = "radioButtonClose";
			this.radioButtonClose.TabStop = true;
			this.radioButtonClose.CheckedChanged += new System.EventHandler(this.radioButtonClose_CheckedChanged);
			// 
			// floatingUpDownSpeedXY
			// 
			resources.ApplyResources(this.floatingUpDownSpeedXY, "floatingUpDownSpeedXY");
			this.floatingUpDownSpeedXY.BackgroundImage = null;
			this.floatingUpDownSpeedXY.Increment = 0.5;
			this.floatingUpDownSpeedXY.Maximum = 1000;
			this.floatingUpDownSpeedXY.Minimum = 0;
			this.floatingUpDownSpeedXY.Name = "floatingUpDownSpeedXY";
			this.floatingUpDownSpeedXY.RoundDecimals = 3;
			this.floatingUpDownSpeedXY.Value = 10;
			this.floatingUpDownSpeedXY.ViewLimit = true;
			// 
			// floatingUpDownSpeedZ
			// 
			resources.ApplyResources(this.floatingUpDownSpeedZ, "floatingUpDownSpeedZ");
			this.floatingUpDownSpeedZ.BackgroundImage = null;
			this.floatingUpDownSpeedZ.Increment = 0.5;
			this.floatingUpDownSpeedZ.Maximum = 1000;
			this.floatingUpDownSpeedZ.Minimum = 0;
			this.floatingUpDownSpeedZ.Name = "floatingUpDownSpeedZ";
			this.floatingUpDownSpeedZ.RoundDecimals = 3;
			this.floatingUpDownSpeedZ.Value = 5;
			this.floatingUpDownSpeedZ.ViewLimit = true;
			// 
			// label1Z
			// 
			resources.ApplyResources(this.label1Z, "label1Z");
			this.label1Z.Name = "label1Z";
			// 
			// TablePage
			// 
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.floatingUpDownSpeedZ);
			this.Controls.Add(this.label1Z);
			this.Controls.Add(this.floatingUpDownSpeedXY);
			this.Controls.Add(this.linkLabelHer);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.header);
			this.Controls.Add(this.buttonXPlus);
			this.Controls.Add(this.buttonZMinus);
			this.Controls.Add(this.buttonXMinus);
			this.Controls.Add(this.buttonZPlus);
			this.Controls.Add(this.buttonYPlus);
			this.Controls.Add(this.buttonYMinus);
			this.Controls.Add(this.labelClampingDevice);
			this.Controls.Add(this.radioButtonOff);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.radioButtonClose);
			this.Controls.Add(this.labelSpeed);
			this.Name = "TablePage";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Taste drücken von Form
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Every key goes to the KeyExecutor first; Escape then also aborts whatever RunTime is
			// running.
			myParent.Document.KeyExecutor.Execute(e.KeyValue, e.Control, e.Alt, e.Shift);

			if(e.KeyCode == Keys.Escape)
			{
				if(myParent.Document.RunTime.IsRun())
				{
					myParent.Document.RunTime.Abort();
				}
			}

			// Calling the base method keeps the KeyDown event raised for other listeners.
			base.OnKeyDown (e);
		}

		/// <summary>
		/// Taste freigeben von Form
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Releasing a key ends whatever the KeyExecutor started for it.
			myParent.Document.KeyExecutor.Terminate(e.KeyValue, e.Control, e.Alt, e.Shift);
			base.OnKeyUp (e);
		}

		/// <summary>
		/// Wird aufgurfen wenn keine Bewegungstaste gedrückt ist
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Taste</param>
		private void buttonSpaceUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key release on a jog button ends a running move, not only the release of Space.
			Terminate();
		}

		/// <summary>
		/// Taste loslassen
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maus</param>
		private void buttonMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Unlike Terminate, this stops the move without first checking Status.
			myManualMove.Stop();
		}

		/// <summary>
		/// Taste in Y-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maus</param>
		private void buttonYPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Registering the page with RunTime before stepping lets RunTime poll Check and Status
			// during the move and lets Escape abort it; true selects the plus direction and the
			// speed comes from the XY field.
			if(myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_Y, true, (float)this.floatingUpDownSpeedXY.Value, C_StepClosed); 
			}				
		}

		/// <summary>
		/// Taste in Y-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maustaste</param>
		private void buttonYPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Space starts a move; other keys pressed on the button are ignored here but
			// still reach OnKeyDown.
			if(e.KeyCode == Keys.Space && myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_Y, true, (float)this.floatingUpDownSpeedXY.Value, C_StepClosed);
			}
		}

		/// <summary>
		/// Taste in Y-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maus</param>
		private void buttonYMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same as the Y plus press, with false selecting the minus direction.
			if(myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_Y, false, (float)this.floatingUpDownSpeedXY.Value, C_StepClosed);
			}
		}

		/// <summary>
		/// Taste in Y-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maustaste</param>
		private void buttonYMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keyboard counterpart of the Y minus press, limited to Space.
			if(e.KeyCode == Keys.Space && myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_Y, false, (float)this.floatingUpDownSpeedXY.Value, C_StepClosed);
			}
		}

		/// <summary>
		/// Taste in X-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maus</param>
		private void buttonXPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// X jogs take their speed from the shared XY field, the same as Y.
			if(myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_X, true, (float)this.floatingUpDownSpeedXY.Value, C_StepClosed); 
			}
		}

		/// <summary>
		/// Taste in X-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maustaste</param>
		private void buttonXPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Space && myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_X, true, (float)this.floatingUpDownSpeedXY.Value, C_StepClosed);
			}
		}

		/// <summary>
		/// Taste in X-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maus</param>
		private void buttonXMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// X minus press: X axis, direction false, XY speed.
			if(myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_X, false, (float)this.floatingUpDownSpeedXY.Value, C_StepClosed);
			}
		}

		/// <summary>
		/// Taste in X-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maustaste</param>
		private void buttonXMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Space && myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_X, false, (float)this.floatingUpDownSpeedXY.Value, C_StepClosed);
			}
		}

		/// <summary>
		/// Taste in Z-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maus</param>
		private void buttonZPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Z jogs use the separate Z speed field, whose range SetArea derives from the Z axis
			// settings.
			if(myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_Z, true, (float)this.floatingUpDownSpeedZ.Value, C_StepClosed); 
			}
		}

		/// <summary>
		/// Taste in Z-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maustaste</param>
		private void buttonZPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Space && myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_Z, true, (float)this.floatingUpDownSpeedZ.Value, C_StepClosed);
			}
		}

		/// <summary>
		/// Taste in Z-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maus</param>
		private void buttonZMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Z minus press: Z axis, direction false, Z speed.
			if(myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
				myManualMove.Step((int)AxisData.AxisEnum.achse_Z, false, (float)this.floatingUpDownSpeedZ.Value, C_StepClosed); 
			}
		}

		/// <summary>
		/// Taste in Z-Richtung gedrückt
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Argumente der Maustaste</param>
		private void buttonZMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keyboard counterpart of the Z minus press, limited to Space.
			if(e.KeyCode == Keys.Space && myManualMove.Status != C_MoveRun)
			{
				myParent.Document.RunTime.Set(this);
                myManualMove.Step((int)AxisData.AxisEnum.achse_Z, false, (float)this.floatingUpDownSpeedZ.Value, C_StepClosed);
			}
		}

		/// <summary>
		/// Aktion auf LinkLabel
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Linklabel</param>
		private void linkLabelHer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Whatever absolute Z the machine holds at the click becomes the table height, so the
			// tool tip should already touch the table; nothing checks this.
			myHeightSensorSettings.TableHeightZ = myParent.Document.CoordinateAdmin.GetAbsolutZ();

			// Undoes the disabling done in SetButtons, so the wizard can only go forward after a
			// height has been stored.
			myDlgHeightSensorCalibrate.Next.Enabled = true;

			// Confirms the stored height with resource message cncGraF_88 and number 88.
			myParent.ShowOK("cncGraF_88", 88, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Ändert sich der Status der Radiobutton ist der Einspannmechanismus offen
		/// </summary>
		private void radioButtonOff_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires on both radio buttons when the selection changes, so this guard
			// keeps the button being cleared from also writing the pin.
			if(radioButtonOff.Checked)
			{
				switch (myParent.Document.Settings.AutoToolChange.ClampingDevicePin)
				{
					case 1:
						// Open writes the negated invert flag and Close writes the flag itself:
						// with ClampingDevicePinInvert false, Open sets the pin true and Close
						// sets it false.
						mySwitch.SetPin(C_PinSwitch1, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
					case 2:
						mySwitch.SetPin(C_PinSwitch2, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
					case 3:
						mySwitch.SetPin(C_PinSwitch3, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
					case 4:
						mySwitch.SetPin(C_PinSwitch4, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
					case 6:
						mySwitch.SetPin(C_PinEjector, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
				}
			}
		}

		/// <summary>
		/// Ändert sich der Status der Radiobutton ist der Einspannmechanismus geschlossen
		/// </summary>
		private void radioButtonClose_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checked is set on this button before the designer attaches the handler, so the
			// default selection sends no pin while the page is being built.
			if(radioButtonClose.Checked)
			{
				switch (myParent.Document.Settings.AutoToolChange.ClampingDevicePin)
				{
					case 1:
						mySwitch.SetPin(C_PinSwitch1, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
					case 2:
						mySwitch.SetPin(C_PinSwitch2, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
					case 3:
						mySwitch.SetPin(C_PinSwitch3, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
					case 4:
						mySwitch.SetPin(C_PinSwitch4, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
					case 6:
						mySwitch.SetPin(C_PinEjector, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
						break;
				}
			}
		}

		#region I_Runtime Member

		/// <summary>
		/// Für die Bildschirmaktualisierung, bzw. der Dialog wird verlassen
		/// </summary>
		public int Status
		{
			get
			{
				// While a jog runs this returns the running status value, which is how RunTime can
				// tell the move is still active.
				return myManualMove.Status;
			}
		}

		public string RunName
		{
			get
			{
				return "TablePage";
			}
		}

		public void Check()
		{
			// Called by RunTime while the page is registered, keeping the displayed coordinates
			// current during a jog.
			myParent.Document.CoordinateAdmin.UpdateCoordinates();
		}

		public void Abort()
		{
			// RunTime's abort, including the one triggered by Escape, stops a running jog through
			// Terminate.
			Terminate(); 
		}

		/// <summary>
		/// Does nothing: this page does not pause a jog.
		/// </summary>
		public void Pause()
		{
		}

		public bool LockDialog
		{
			// Returning false leaves the dialog usable while a jog runs.
			get {return false;}
		}

		#endregion

		#region Startlaufwerk auf Port 

		/// <summary>
		/// Both tact members are empty on this page.
		/// </summary>
		public void TactPlus()
		{
		}

		public void TactMinus()
		{
		}

		#endregion
	}
}
