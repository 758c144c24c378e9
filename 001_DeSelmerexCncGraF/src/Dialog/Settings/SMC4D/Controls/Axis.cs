/*
 * Provides the axis settings page of a settings dialog as a WinForms user control. It holds fields
 * for steps and travel per turn, working range, position monitoring, reference-run speed,
 * reference corner and moves after the reference run, and the parent dialog reads and writes them
 * through pass-through properties. When the control is created it calls refresh methods on the
 * parent's Pins, TangentialAxis and Z2 members, applies its own enable rules in SetAxis and starts
 * a 250 ms timer whose ticks recompute the four read-only resolution fields. Toggling the
 * fourth-axis checkbox runs the same refresh chain again, with one extra Speeds call. The parent
 * passed to the constructor must expose all these members, because they are dereferenced without
 * null checks.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
    /// <summary>
    /// Control zur Eingabe der Einstellungen bezüglich Steuerung der Achsen
    /// </summary>
    public class Axis : UserControl
    {
        #region Variablen

        /// <summary>
        /// Hauptdialog
        /// </summary>
        private DlgSMCSettings myParent;

        /// <summary>
        /// Eingabefeld Arbeitsbereich Achse 4
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthA;
        /// <summary>
        /// Eingabefeld Arbeitsbereich Achse 3
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthZ;
        /// <summary>
        /// Eingabefeld Arbeitsbereich Achse 2
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthY;
        /// <summary>
        /// Eingabefeld Arbeitsbereich Achse 1
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthX;
        /// <summary>
        /// Schalter 4. Achse verwenden
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAUsed;
        /// <summary>
        /// Eingabefeld der Steps pro Umdrehung der 4. Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnA;
        /// <summary>
        /// Eingabefeld Auflösung 4.Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionA;
        /// <summary>
        /// Eingabefeld Wegstrecke einer Umdrehung 4. Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnA;
        /// <summary>
        /// Eingabefeld der Steps pro Umdrehung der X-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnX;
        /// <summary>
        /// Eingabefeld Auflösung Y-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionY;
        /// <summary>
        /// Eingabefeld der Steps pro Umdrehung der Z-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnZ;
        /// <summary>
        /// Eingabefeld Auflösung X-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionX;
        /// <summary>
        /// Eingabefeld der Steps pro Umdrehung der Y-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnY;
        /// <summary>
        /// Eingabefeld Auflösung Z-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionZ;
        /// <summary>
        /// Eingabefeld Wegstrecke einer Umdrehung X-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnX;
        /// <summary>
        /// Eingabefeld Wegstrecke einer Umdrehung Y-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnY;
        /// <summary>
        /// Eingabefeld Wegstrecke einer Umdrehung Z-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnZ;
        /// <summary>
        /// Label inside groupBoxAxis; only its resources and name are set, and no code here changes
        /// it afterwards.
        /// </summary>
        private System.Windows.Forms.Label labelX2;
        /// <summary>
        /// Label Wegstrecke einer Umdrehung
        /// </summary>
        private System.Windows.Forms.Label labelWayTurn;
        /// <summary>
        /// Label Auflösung
        /// </summary>
        private System.Windows.Forms.Label labelResolution;
        /// <summary>
        /// Label Steps pro Umdrehung
        /// </summary>
        private System.Windows.Forms.Label labelStepsTurn;
        /// <summary>
        /// Label mm / Umdrehung
        /// </summary>
        private System.Windows.Forms.Label labelWayTurnMMU;
        /// <summary>
        /// Label mm / Step
        /// </summary>
        private System.Windows.Forms.Label labelResolutionMMStep;
        /// <summary>
        /// Group holding the four working-range fields with their labels; the fourth row is enabled
        /// or disabled by SetAxis according to checkBoxAUsed.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxAxisLength;
        /// <summary>
        /// Label Arbeitsbereich: Achse 4 Millimeter
        /// </summary>
        private System.Windows.Forms.Label labelAxisLengthAMM;
        /// <summary>
        /// Unit labels for the Z, Y and X working ranges; unlike the fourth-axis unit label,
        /// SetAxis never disables these.
        /// </summary>
        private System.Windows.Forms.Label labelAxisLengthZMM;
        private System.Windows.Forms.Label labelAxisLengthYMM;
        private System.Windows.Forms.Label labelAxisLengthXMM;
        /// <summary>
        /// Group holding the steps-per-turn, travel-per-turn and resolution fields for all four
        /// axes, the reset checkboxes, the second-axis radio buttons and the fourth-axis checkbox.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxAxis;
        /// <summary>
        /// Label Arbeitsbereich: Achse 4
        /// </summary>
        private System.Windows.Forms.Label labelAxisLengthA;
        /// <summary>
        /// Label Arbeitsbereich: Achse 3
        /// </summary>
        private System.Windows.Forms.Label labelAxisLengthZ;
        /// <summary>
        /// Label Arbeitsbereich: Achse 2
        /// </summary>
        private System.Windows.Forms.Label labelAxisLengthY;
        /// <summary>
        /// Label Arbeitsbereich: Achse 1
        /// </summary>
        private System.Windows.Forms.Label labelAxisLengthX;
        /// <summary>
        /// Header label drawn with an etched border; both gradient colours are ActiveCaption, so it
        /// shows a single flat colour.
        /// </summary>
        private LabelGradient.LabelGradient labelGradientAxis;
        /// <summary>
        /// Timer
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Container that owns the timer, so Dispose(true) stops and releases the timer together
        /// with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// zweite Y-Achse
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonY2;
        /// <summary>
        /// zweite X-Achse
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonX2;
        /// <summary>
        /// keine zweite Achse
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonNoneXY2;
        /// <summary>
        /// Monitoring switch for the fourth axis, exposed as MonitoringA; SetAxis enables it only
        /// while checkBoxAUsed is checked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxMonitoringA;
        /// <summary>
        /// Monitoring switches for Z, Y and X; these stay enabled regardless of the fourth-axis
        /// setting.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxMonitoringZ;
        private System.Windows.Forms.CheckBox checkBoxMonitoringY;
        private System.Windows.Forms.CheckBox checkBoxMonitoringX;
        /// <summary>
        /// Group holding the four monitoring checkboxes and the two minimum-position fields.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxMonitoring;
        /// <summary>
        /// Label Überwachung minimale Lage Z2-Achse Millimeter
        /// </summary>
        private System.Windows.Forms.Label labelMonitoringZ2MinMM;
        /// <summary>
        /// Label Überwachung minimale Lage Z-Achse Millimeter
        /// </summary>
        private System.Windows.Forms.Label labelMonitoringZMinMM;
        /// <summary>
        /// Eingabefeld Überwachung minimale Lage Z2-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExMonitoringZ2Min;
        /// <summary>
        /// Label Überwachung minimale Lage Z2-Achse
        /// </summary>
        private System.Windows.Forms.Label labelMonitoringZ2Min;
        /// <summary>
        /// Eingabefeld Überwachung minimale Lage Z-Achse
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExMonitoringZMin;
        /// <summary>
        /// Label Überwachung minimale Lage Z-Achse
        /// </summary>
        private System.Windows.Forms.Label labelMonitoringZMin;
        /// <summary>
        /// Gruppenfeld Verfahrgeschwindigkeit bei der Referenzfahrt
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxRefSpeed;
        /// <summary>
        /// Eingabefeld Verfahrgeschwindigkeit bei der Referenzfahrt Z-Achse
        /// </summary>
        private FloatingUpDown.FloatingUpDown floatingUpDownRefSpeedZ;
        /// <summary>
        /// Eingabefeld Verfahrgeschwindigkeit bei der Referenzfahrt Y-Achse
        /// </summary>
        private FloatingUpDown.FloatingUpDown floatingUpDownRefSpeedY;
        /// <summary>
        /// Eingabefeld Verfahrgeschwindigkeit bei der Referenzfahrt X-Achse
        /// </summary>
        private FloatingUpDown.FloatingUpDown floatingUpDownRefSpeedX;
        /// <summary>
        /// Label mm/ min
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Label mm/ min
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Label mm/ min
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Label Verfahrgeschwindigkeit bei der Referenzfahrt Z-Achse
        /// </summary>
        private System.Windows.Forms.Label labelRefSpeedZ;
        /// <summary>
        /// Label Verfahrgeschwindigkeit bei der Referenzfahrt Y-Achse
        /// </summary>
        private System.Windows.Forms.Label labelRefSpeedY;
        /// <summary>
        /// Label Verfahrgeschwindigkeit bei der Referenzfahrt X-Achse
        /// </summary>
        private System.Windows.Forms.Label labelRefSpeedX;
        /// <summary>
        /// Parent of the four corner radio buttons, so WinForms keeps at most one of them checked;
        /// it also contains groupBoxArea.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxReferencePoint;
        /// <summary>
        /// Radioschalter untere linke Ecke Referenzfahrt
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonXY3;
        /// <summary>
        /// Radioschalter untere rechte Ecke Referenzfahrt
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonXY4;
        /// <summary>
        /// Radioschalter obere linke Ecke Referenzfahrt
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonXY1;
        /// <summary>
        /// Radioschalter obere rechte Ecke Referenzfahrt
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonXY2;
        /// <summary>
        /// Gruppenfeld eingegrenztes Bearbeitungsfeld
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxArea;
        /// <summary>
        /// Abbild des eingegrenzten Bearbeitungsfeldes
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Reset switches exposed as the properties Z, Y and X; no other logic in this control
        /// reads them.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxZ;
        private System.Windows.Forms.CheckBox checkBoxY;
        private System.Windows.Forms.CheckBox checkBoxX;
        /// <summary>
        /// Gruppenfeld Fahrwege nach der Referenzfahrt
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Label Fahrwege nach der Referenzfahrt: Achse 4
        /// </summary>
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Eingabefeld Fahrwege nach der Referenzfahrt Achse 4
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterReferenceA;
        /// <summary>
        /// Unit labels inside groupBox1; only their resources and names are set.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Eingabefeld Fahrwege nach der Referenzfahrt Achse 3
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterReferenceZZ2;
        /// <summary>
        /// Eingabefeld Fahrwege nach der Referenzfahrt Achse 2
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterReferenceY;
        /// <summary>
        /// Eingabefeld Fahrwege nach der Referenzfahrt Achse 1
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterReferenceX;
        /// <summary>
        /// Label Fahrwege nach der Referenzfahrt: Achse 3
        /// </summary>
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Label Fahrwege nach der Referenzfahrt: Achse 2
        /// </summary>
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Label Fahrwege nach der Referenzfahrt: Achse 1
        /// </summary>
        private System.Windows.Forms.Label label11;

        #endregion

        #region Auslesen der Eingabefelder

        /// <summary>
        /// Fahrwege nach der Referenzfahrt: Achse 1
        /// </summary>
        public string MoveAfterReferenceX
        {
            // Returns the raw text; the box is set to decimal-only input, but an empty or unparsed
            // string still reaches the caller.
            get { return this.textBoxExMoveAfterReferenceX.Text; }
            set { this.textBoxExMoveAfterReferenceX.Text = value; }
        }
        /// <summary>
        /// Fahrwege nach der Referenzfahrt: Achse 2
        /// </summary>
        public string MoveAfterReferenceY
        {
            get { return this.textBoxExMoveAfterReferenceY.Text; }
            set { this.textBoxExMoveAfterReferenceY.Text = value; }
        }
        /// <summary>
        /// Fahrwege nach der Referenzfahrt: Achse 3
        /// </summary>
        public string MoveAfterReferenceZ
        {
            // The Z value is stored in the field named ZZ2, the only box in groupBox1 for the
            // third axis.
            get { return this.textBoxExMoveAfterReferenceZZ2.Text; }
            set { this.textBoxExMoveAfterReferenceZZ2.Text = value; }
        }

        /// <summary>
        /// Fahrwege nach der Referenzfahrt: Achse 4
        /// </summary>
        public string MoveAfterReferenceA
        {
            // Stays editable whether or not the fourth axis is used, because SetAxis does not
            // touch this box.
            get { return this.textBoxExMoveAfterReferenceA.Text; }
            set { this.textBoxExMoveAfterReferenceA.Text = value; }
        }

        /// <summary>
        /// Eingabefeld der Steps pro Umdrehung der X-Achse
        /// </summary>
        public De.Selmerex.TextBox.TextBoxEx StepsTurnX
        {
            // Returns the control itself rather than its text, so callers can read Text or change
            // Enabled and other properties directly.
            get { return this.textBoxExStepsTurnX; }
        }

        /// <summary>
        /// Eingabefeld der Steps pro Umdrehung der Y-Achse
        /// </summary>
        public De.Selmerex.TextBox.TextBoxEx StepsTurnY
        {
            get { return this.textBoxExStepsTurnY; }
        }

        /// <summary>
        /// Eingabefeld der Steps pro Umdrehung der Z-Achse
        /// </summary>
        public De.Selmerex.TextBox.TextBoxEx StepsTurnZ
        {
            get { return this.textBoxExStepsTurnZ; }
        }

        /// <summary>
        /// Eingabefeld der Steps pro Umdrehung der 4. Achse
        /// </summary>
        public De.Selmerex.TextBox.TextBoxEx StepsTurnA
        {
            // SetAxis switches this box's Enabled state depending on checkBoxAUsed and the
            // parent's RotateAxis settings.
            get { return this.textBoxExStepsTurnA; }
        }

        /// <summary>
        /// Radioschalter MinX-MinY links unten der Referenzfahrt
        /// </summary>
        public bool XMinYMin
        {
            // Maps to radioButtonXY3, which InitializeComponent checks by default, so this is true
            // until another corner is chosen.
            get { return this.radioButtonXY3.Checked; }
            // Setting true unchecks the other three corners through WinForms radio-button
            // grouping; setting false can leave no corner selected.
            set { this.radioButtonXY3.Checked = value; }
        }

        /// <summary>
        /// Radioschalter MinX-MaxY links oben der Referenzfahrt
        /// </summary>
        public bool XMinYMax
        {
            // Maps to radioButtonXY1; the corner names and the radio numbering differ, so follow
            // this mapping when adding corners.
            get { return this.radioButtonXY1.Checked; }
            set { this.radioButtonXY1.Checked = value; }
        }

        /// <summary>
        /// Radioschalter MaxX-MaxY rechts oben der Referenzfahrt
        /// </summary>
        public bool XMaxYMax
        {
            // Maps to radioButtonXY2.
            get { return this.radioButtonXY2.Checked; }
            set { this.radioButtonXY2.Checked = value; }
        }

        /// <summary>
        /// Radioschalter MaxX-MinY rechts unten der Referenzfahrt
        /// </summary>
        public bool XMaxYMin
        {
            // Maps to radioButtonXY4.
            get { return this.radioButtonXY4.Checked; }
            set { this.radioButtonXY4.Checked = value; }
        }

        /// <summary>
        /// Eingabefeld Wegstrecke einer Umdrehung X-Achse
        /// </summary>
        public De.Selmerex.TextBox.TextBoxEx WayTurnX
        {
            // The timer reads this box's text every tick to compute textBoxExResolutionX.
            get { return this.textBoxExWayTurnX; }
        }

        /// <summary>
        /// Eingabefeld Wegstrecke einer Umdrehung Y-Achse
        /// </summary>
        public De.Selmerex.TextBox.TextBoxEx WayTurnY
        {
            get { return this.textBoxExWayTurnY; }
        }

        /// <summary>
        /// Eingabefeld Wegstrecke einer Umdrehung Z-Achse
        /// </summary>
        public De.Selmerex.TextBox.TextBoxEx WayTurnZ
        {
            get { return this.textBoxExWayTurnZ; }
        }

        /// <summary>
        /// Eingabefeld Wegstrecke einer Umdrehung 4.Achse
        /// </summary>
        public De.Selmerex.TextBox.TextBoxEx WayTurnA
        {
            // Editability depends on SetAxis: it is disabled when rotation is on and the fourth
            // axis is used, and also when rotation is off and the fourth axis is not used.
            get { return this.textBoxExWayTurnA; }
        }

        /// <summary>
        /// zweite X-Achse
        /// </summary>
        public bool X2
        {
            // X2, Y2 and NoneXY2 share groupBoxAxis as their parent and form one radio group;
            // NoneXY2 starts checked.
            get { return this.radioButtonX2.Checked; }
            set { this.radioButtonX2.Checked = value; }
        }

        /// <summary>
        /// zweite Y-Achse
        /// </summary>
        public bool Y2
        {
            get { return this.radioButtonY2.Checked; }
            set { this.radioButtonY2.Checked = value; }
        }

        /// <summary>
        /// keine zweite Achse
        /// </summary>
        public bool NoneXY2
        {
            get { return this.radioButtonNoneXY2.Checked; }
            // Setting any of the three to true clears the other two, because WinForms groups radio
            // buttons by their parent.
            set { this.radioButtonNoneXY2.Checked = value; }
        }

        /// <summary>
        /// Schalter X-Reset
        /// </summary>
        public bool X
        {
            // Plain pass-through of checkBoxX; no enable rule in this control applies to it.
            get { return this.checkBoxX.Checked; }
            set { this.checkBoxX.Checked = value; }
        }

        /// <summary>
        /// Schalter Y-Reset
        /// </summary>
        public bool Y
        {
            get { return this.checkBoxY.Checked; }
            set { this.checkBoxY.Checked = value; }
        }

        /// <summary>
        /// Schalter Z-Reset
        /// </summary>
        public bool Z
        {
            get { return this.checkBoxZ.Checked; }
            set { this.checkBoxZ.Checked = value; }
        }

        /// <summary>
        /// Schalter 4. Achse verwenden
        /// </summary>
        public bool AUsed
        {
            // Setting this fires checkBoxAUsed_CheckedChanged whenever the value actually changes,
            // so writing it from the parent also runs the whole refresh chain.
            get { return this.checkBoxAUsed.Checked; }
            set { this.checkBoxAUsed.Checked = value; }
        }

        /// <summary>
        /// Eingabefeld Arbeitsbereich Achse 1
        /// </summary>
        public string AxisLengthX
        {
            // The working-range boxes are set to digit-only input, so whole numbers are expected
            // here, unlike the decimal travel fields.
            get { return this.textBoxExAxisLengthX.Text; }
            set { this.textBoxExAxisLengthX.Text = value; }
        }

        /// <summary>
        /// Eingabefeld Arbeitsbereich Achse 2
        /// </summary>
        public string AxisLengthY
        {
            get { return this.textBoxExAxisLengthY.Text; }
            set { this.textBoxExAxisLengthY.Text = value; }
        }

        /// <summary>
        /// Eingabefeld Arbeitsbereich Achse 3
        /// </summary>
        public string AxisLengthZ
        {
            get { return this.textBoxExAxisLengthZ.Text; }
            set { this.textBoxExAxisLengthZ.Text = value; }
        }

        /// <summary>
        /// Eingabefeld Arbeitsbereich Achse 4
        /// </summary>
        public string AxisLengthA
        {
            // Disabled by SetAxis while the fourth axis is unused, but its text is still returned
            // and can still be set.
            get { return this.textBoxExAxisLengthA.Text; }
            set { this.textBoxExAxisLengthA.Text = value; }
        }

        /// <summary>
        /// Schalter Überwachung minimale Lage X-Achse
        /// </summary>
        public bool MonitoringX
        {
            get { return this.checkBoxMonitoringX.Checked; }
            set { this.checkBoxMonitoringX.Checked = value; }
        }

        /// <summary>
        /// Schalter Überwachung minimale Lage Y-Achse
        /// </summary>
        public bool MonitoringY
        {
            get { return this.checkBoxMonitoringY.Checked; }
            set { this.checkBoxMonitoringY.Checked = value; }
        }

        /// <summary>
        /// Schalter Überwachung minimale Lage Z-Achse
        /// </summary>
        public bool MonitoringZ
        {
            get { return this.checkBoxMonitoringZ.Checked; }
            set { this.checkBoxMonitoringZ.Checked = value; }
        }

        /// <summary>
        /// Eingabefeld Überwachung minimale Lage Z-Achse
        /// </summary>
        public string MonitoringZMin
        {
            // No Enabled rule is applied to this Z minimum box, in contrast to the fourth-axis box
            // behind MonitoringAMin.
            get { return this.textBoxExMonitoringZMin.Text; }
            set { this.textBoxExMonitoringZMin.Text = value; }
        }

        /// <summary>
        /// Schalter Überwachung minimale Lage Z2-Achse
        /// </summary>
        public bool MonitoringA
        {
            // Named for the fourth axis, but it reads the checkbox placed beside the Z2 minimum
            // field in groupBoxMonitoring.
            get { return this.checkBoxMonitoringA.Checked; }
            set { this.checkBoxMonitoringA.Checked = value; }
        }

        /// <summary>
        /// Eingabefeld Überwachung minimale Lage Z2-Achse
        /// </summary>
        public string MonitoringAMin
        {
            // Backed by textBoxExMonitoringZ2Min, which SetAxis enables only while checkBoxAUsed
            // is checked.
            get { return this.textBoxExMonitoringZ2Min.Text; }
            set { this.textBoxExMonitoringZ2Min.Text = value; }
        }

        /// <summary>
        /// Eingabefeld Verfahrgeschwindigkeit bei der Referenzfahrt X-Achse
        /// </summary>
        public double SpeedUpTheReferenceX
        {
            // The X box is configured with a range of 5 to 100, starting at 20 and rounding to 3
            // decimals.
            get { return floatingUpDownRefSpeedX.Value; }
            set { floatingUpDownRefSpeedX.Value = value; }
        }

        /// <summary>
        /// Eingabefeld Verfahrgeschwindigkeit bei der Referenzfahrt Y-Achse
        /// </summary>
        public double SpeedUpTheReferenceY
        {
            // The Y and Z boxes are configured with a range of 5 to 200, starting at 20.
            get { return floatingUpDownRefSpeedY.Value; }
            set { floatingUpDownRefSpeedY.Value = value; }
        }

        /// <summary>
        /// Eingabefeld Verfahrgeschwindigkeit bei der Referenzfahrt Z-Achse
        /// </summary>
        public double SpeedUpTheReferenceZ
        {
            get { return floatingUpDownRefSpeedZ.Value; }
            set { floatingUpDownRefSpeedZ.Value = value; }
        }

        #endregion


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="aParent">Elternknoten</param>
        public Axis(DlgSMCSettings aParent)
        {
            // Stored before InitializeComponent because the handlers hooked up there
            // (CheckedChanged, and later OnCreateControl) dereference myParent.
            this.myParent = aParent;
            // Creates all child controls and wires checkBoxAUsed_CheckedChanged and timer_Tick;
            // the timer is not started here.
            InitializeComponent();
        }

        /// <summary>
        /// wird aufgerufen wenn das Control erstellt wird
        /// </summary>
        protected override void OnCreateControl()
        {
            // Runs once when the handle is created. It calls the parent's Pins, this control's
            // SetAxis, then TangentialAxis and Z2, matching the order in
            // checkBoxAUsed_CheckedChanged but without the Speeds call.
            this.myParent.Pins.SetPins();
            SetAxis();
            this.myParent.TangentialAxis.SetTG();
            this.myParent.Z2.SetZ2();
            // Periodic resolution updates begin only once the control exists, so the read-only
            // resolution fields stay unchanged until the first tick about 250 ms later.
            this.timer.Start();
            base.OnCreateControl();
        }

        /// <summary>
        /// alle verwendeten Resourcen werden bereinigt
        /// </summary>
        /// <param name="disposing">
        /// true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is disposed here; the child controls are released by
            // base.Dispose through the Controls collection.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Berechnung der Auflösung

        /// <summary>
        /// X-Achse Auflösung berechnen
        /// </summary>
        private void SetResolutionX()
        {
            // Any exception, including a FormatException from non-numeric text or an
            // OverflowException from too many digits, is swallowed and the resolution field keeps
            // its previous text.
            try
            {
                // alles eingegeben
                if (this.textBoxExWayTurnX.Text.Length > 0 && this.textBoxExStepsTurnX.Text.Length > 0)
                {
                    // float.Parse uses the current culture, so the decimal separator the user
                    // types must match the system locale.
                    float wayTurn = float.Parse(this.textBoxExWayTurnX.Text);
                    // Steps are parsed as int. For example, "200" steps with "5" mm travel are
                    // both nonzero, so StepCalc is called and its result is written as text.
                    int stepsTurn = int.Parse(this.textBoxExStepsTurnX.Text);
                    // Bestimmung Step Auflösung einer Achse
                    if (wayTurn != 0.0F && stepsTurn != 0) this.textBoxExResolutionX.Text = De.Selmerex.SMC4D.Basics.StepCalc.GetAxisResolution(stepsTurn, (double)wayTurn).ToString();
                    else this.textBoxExResolutionX.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Y-Achse Auflösung berechnen
        /// </summary>
        private void SetResolutionY()
        {
            // Same procedure as SetResolutionX for Y. If either input box is empty, nothing is
            // written, so the old resolution stays visible.
            try
            {
                // alles eingegeben
                if (this.textBoxExWayTurnY.Text.Length > 0 && this.textBoxExStepsTurnY.Text.Length > 0)
                {
                    float wayTurn = float.Parse(this.textBoxExWayTurnY.Text);
                    // A steps value of "0" or a travel of "0" passes parsing but falls into the
                    // else branch and clears the resolution field.
                    int stepsTurn = int.Parse(this.textBoxExStepsTurnY.Text);
                    // Bestimmung Step Auflösung einer Achse
                    if (wayTurn != 0.0F && stepsTurn != 0) this.textBoxExResolutionY.Text = De.Selmerex.SMC4D.Basics.StepCalc.GetAxisResolution(stepsTurn, (double)wayTurn).ToString();
                    else this.textBoxExResolutionY.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Z-Achse Auflösung berechnen
        /// </summary>
        private void SetResolutionZ()
        {
            // Same procedure for Z; these boxes are never disabled by SetAxis, so Z resolution is
            // always computed from user input.
            try
            {
                // alles eingegeben
                if (this.textBoxExWayTurnZ.Text.Length > 0 && this.textBoxExStepsTurnZ.Text.Length > 0)
                {
                    float wayTurn = float.Parse(this.textBoxExWayTurnZ.Text);
                    int stepsTurn = int.Parse(this.textBoxExStepsTurnZ.Text);
                    // Bestimmung Step Auflösung einer Achse
                    if (wayTurn != 0.0F && stepsTurn != 0) this.textBoxExResolutionZ.Text = De.Selmerex.SMC4D.Basics.StepCalc.GetAxisResolution(stepsTurn, (double)wayTurn).ToString();
                    else this.textBoxExResolutionZ.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// 4. Achse Auflösung berechnen
        /// </summary>
        private void SetResolutionA()
        {
            // Same procedure for the fourth axis. It runs even when the fourth axis is unused or
            // its boxes are disabled, because only the text is checked.
            try
            {
                // alles eingegeben
                if (this.textBoxExWayTurnA.Text.Length > 0 && this.textBoxExStepsTurnA.Text.Length > 0)
                {
                    float wayTurn = float.Parse(this.textBoxExWayTurnA.Text);
                    // For example, "abc" in the steps box makes int.Parse throw, the catch ignores
                    // it, and textBoxExResolutionA is left unchanged.
                    int stepsTurn = int.Parse(this.textBoxExStepsTurnA.Text);
                    // Bestimmung Step Auflösung einer Achse
                    if (wayTurn != 0.0F && stepsTurn != 0) this.textBoxExResolutionA.Text = De.Selmerex.SMC4D.Basics.StepCalc.GetAxisResolution(stepsTurn, (double)wayTurn).ToString();
                    else this.textBoxExResolutionA.Text = "";
                }
            }
            catch { }
        }

        #endregion
        /// <summary>
        /// wird zyklisch aufgerufen
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Called every 250 ms while the control exists. Each axis is handled independently, so
            // a parse error on one axis does not stop the others from updating.
            SetResolutionX();
            SetResolutionY();
            SetResolutionZ();
            SetResolutionA();
        }

        #region Controls
        /// <summary>
        /// Bereitstellung der verwendeten Controls
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Axis));
            this.groupBoxAxisLength = new System.Windows.Forms.GroupBox();
            this.labelAxisLengthAMM = new System.Windows.Forms.Label();
            this.textBoxExAxisLengthA = new De.Selmerex.TextBox.TextBoxEx();
            this.labelAxisLengthA = new System.Windows.Forms.Label();
            this.labelAxisLengthZMM = new System.Windows.Forms.Label();
            this.labelAxisLengthYMM = new System.Windows.Forms.Label();
            this.labelAxisLengthXMM = new System.Windows.Forms.Label();
            this.textBoxExAxisLengthZ = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExAxisLengthY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExAxisLengthX = new De.Selmerex.TextBox.TextBoxEx();
            this.labelAxisLengthZ = new System.Windows.Forms.Label();
            this.labelAxisLengthY = new System.Windows.Forms.Label();
            this.labelAxisLengthX = new System.Windows.Forms.Label();
            this.groupBoxAxis = new System.Windows.Forms.GroupBox();
            this.checkBoxZ = new System.Windows.Forms.CheckBox();
            this.radioButtonY2 = new System.Windows.Forms.RadioButton();
            this.checkBoxY = new System.Windows.Forms.CheckBox();
            this.checkBoxX = new System.Windows.Forms.CheckBox();
            this.radioButtonX2 = new System.Windows.Forms.RadioButton();
            this.radioButtonNoneXY2 = new System.Windows.Forms.RadioButton();
            this.checkBoxAUsed = new System.Windows.Forms.CheckBox();
            this.textBoxExStepsTurnA = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExResolutionA = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExWayTurnA = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExStepsTurnX = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExResolutionY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExStepsTurnZ = new De.Selmerex.TextBox.TextBoxEx();
            this.labelWayTurn = new System.Windows.Forms.Label();
            this.labelResolution = new System.Windows.Forms.Label();
            this.textBoxExResolutionX = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExStepsTurnY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExResolutionZ = new De.Selmerex.TextBox.TextBoxEx();
            this.labelStepsTurn = new System.Windows.Forms.Label();
            this.textBoxExWayTurnX = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExWayTurnY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExWayTurnZ = new De.Selmerex.TextBox.TextBoxEx();
            this.labelWayTurnMMU = new System.Windows.Forms.Label();
            this.labelResolutionMMStep = new System.Windows.Forms.Label();
            this.labelX2 = new System.Windows.Forms.Label();
            this.labelGradientAxis = new LabelGradient.LabelGradient();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.checkBoxMonitoringA = new System.Windows.Forms.CheckBox();
            this.checkBoxMonitoringZ = new System.Windows.Forms.CheckBox();
            this.checkBoxMonitoringY = new System.Windows.Forms.CheckBox();
            this.checkBoxMonitoringX = new System.Windows.Forms.CheckBox();
            this.groupBoxMonitoring = new System.Windows.Forms.GroupBox();
            this.labelMonitoringZ2MinMM = new System.Windows.Forms.Label();
            this.labelMonitoringZMinMM = new System.Windows.Forms.Label();
            this.textBoxExMonitoringZ2Min = new De.Selmerex.TextBox.TextBoxEx();
            this.labelMonitoringZ2Min = new System.Windows.Forms.Label();
            this.textBoxExMonitoringZMin = new De.Selmerex.TextBox.TextBoxEx();
            this.labelMonitoringZMin = new System.Windows.Forms.Label();
            this.groupBoxRefSpeed = new System.Windows.Forms.GroupBox();
            this.floatingUpDownRefSpeedZ = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownRefSpeedY = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownRefSpeedX = new FloatingUpDown.FloatingUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelRefSpeedZ = new System.Windows.Forms.Label();
            this.labelRefSpeedY = new System.Windows.Forms.Label();
            this.labelRefSpeedX = new System.Windows.Forms.Label();
            this.groupBoxReferencePoint = new System.Windows.Forms.GroupBox();
            this.radioButtonXY3 = new System.Windows.Forms.RadioButton();
            this.radioButtonXY4 = new System.Windows.Forms.RadioButton();
            this.radioButtonXY1 = new System.Windows.Forms.RadioButton();
            this.radioButtonXY2 = new System.Windows.Forms.RadioButton();
            this.groupBoxArea = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxExMoveAfterReferenceA = new De.Selmerex.TextBox.TextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxExMoveAfterReferenceZZ2 = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExMoveAfterReferenceY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExMoveAfterReferenceX = new De.Selmerex.TextBox.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBoxAxisLength.SuspendLayout();
            this.groupBoxAxis.SuspendLayout();
            this.groupBoxMonitoring.SuspendLayout();
            this.groupBoxRefSpeed.SuspendLayout();
            this.groupBoxReferencePoint.SuspendLayout();
            this.groupBoxArea.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAxisLength
            // 
            resources.ApplyResources(this.groupBoxAxisLength, "groupBoxAxisLength");
            this.groupBoxAxisLength.Controls.Add(this.labelAxisLengthAMM);
            this.groupBoxAxisLength.Controls.Add(this.textBoxExAxisLengthA);
            this.groupBoxAxisLength.Controls.Add(this.labelAxisLengthA);
            this.groupBoxAxisLength.Controls.Add(this.labelAxisLengthZMM);
            this.groupBoxAxisLength.Controls.Add(this.labelAxisLengthYMM);
            this.groupBoxAxisLength.Controls.Add(this.labelAxisLengthXMM);
            this.groupBoxAxisLength.Controls.Add(this.textBoxExAxisLengthZ);
            this.groupBoxAxisLength.Controls.Add(this.textBoxExAxisLengthY);
            this.groupBoxAxisLength.Controls.Add(this.textBoxExAxisLengthX);
            this.groupBoxAxisLength.Controls.Add(this.labelAxisLengthZ);
            this.groupBoxAxisLength.Controls.Add(this.labelAxisLengthY);
            this.groupBoxAxisLength.Controls.Add(this.labelAxisLengthX);
            this.groupBoxAxisLength.Name = "groupBoxAxisLength";
            this.groupBoxAxisLength.TabStop = false;
            // 
            // labelAxisLengthAMM
            // 
            resources.ApplyResources(this.labelAxisLengthAMM, "labelAxisLengthAMM");
            this.labelAxisLengthAMM.Name = "labelAxisLengthAMM";
            // 
            // textBoxExAxisLengthA
            // 
            resources.ApplyResources(this.textBoxExAxisLengthA, "textBoxExAxisLengthA");
            this.textBoxExAxisLengthA.DecimalOnly = false;
            this.textBoxExAxisLengthA.DefaultText = true;
            this.textBoxExAxisLengthA.DigitOnly = true;
            this.textBoxExAxisLengthA.Name = "textBoxExAxisLengthA";
            this.textBoxExAxisLengthA.SignDecimalOnly = false;
            // 
            // labelAxisLengthA
            // 
            resources.ApplyResources(this.labelAxisLengthA, "labelAxisLengthA");
            this.labelAxisLengthA.Name = "labelAxisLengthA";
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
            // labelAxisLengthXMM
            // 
            resources.ApplyResources(this.labelAxisLengthXMM, "labelAxisLengthXMM");
            this.labelAxisLengthXMM.Name = "labelAxisLengthXMM";
            // 
            // textBoxExAxisLengthZ
            // 
            resources.ApplyResources(this.textBoxExAxisLengthZ, "textBoxExAxisLengthZ");
            this.textBoxExAxisLengthZ.DecimalOnly = false;
            this.textBoxExAxisLengthZ.DefaultText = true;
            this.textBoxExAxisLengthZ.DigitOnly = true;
            this.textBoxExAxisLengthZ.Name = "textBoxExAxisLengthZ";
            this.textBoxExAxisLengthZ.SignDecimalOnly = false;
            // 
            // textBoxExAxisLengthY
            // 
            resources.ApplyResources(this.textBoxExAxisLengthY, "textBoxExAxisLengthY");
            this.textBoxExAxisLengthY.DecimalOnly = false;
            this.textBoxExAxisLengthY.DefaultText = true;
            this.textBoxExAxisLengthY.DigitOnly = true;
            this.textBoxExAxisLengthY.Name = "textBoxExAxisLengthY";
            this.textBoxExAxisLengthY.SignDecimalOnly = false;
            // 
            // textBoxExAxisLengthX
            // 
            resources.ApplyResources(this.textBoxExAxisLengthX, "textBoxExAxisLengthX");
            this.textBoxExAxisLengthX.DecimalOnly = false;
            this.textBoxExAxisLengthX.DefaultText = true;
            this.textBoxExAxisLengthX.DigitOnly = true;
            this.textBoxExAxisLengthX.Name = "textBoxExAxisLengthX";
            this.textBoxExAxisLengthX.SignDecimalOnly = false;
            // 
            // labelAxisLengthZ
            // 
            resources.ApplyResources(this.labelAxisLengthZ, "labelAxisLengthZ");
            this.labelAxisLengthZ.Name = "labelAxisLengthZ";
            // 
            // labelAxisLengthY
            // 
            resources.ApplyResources(this.labelAxisLengthY, "labelAxisLengthY");
            this.labelAxisLengthY.Name = "labelAxisLengthY";
            // 
            // labelAxisLengthX
            // 
            resources.ApplyResources(this.labelAxisLengthX, "labelAxisLengthX");
            this.labelAxisLengthX.Name = "labelAxisLengthX";
            // 
            // groupBoxAxis
            // 
            resources.ApplyResources(this.groupBoxAxis, "groupBoxAxis");
            this.groupBoxAxis.Controls.Add(this.checkBoxZ);
            this.groupBoxAxis.Controls.Add(this.radioButtonY2);
            this.groupBoxAxis.Controls.Add(this.checkBoxY);
            this.groupBoxAxis.Controls.Add(this.checkBoxX);
            this.groupBoxAxis.Controls.Add(this.radioButtonX2);
            this.groupBoxAxis.Controls.Add(this.radioButtonNoneXY2);
            this.groupBoxAxis.Controls.Add(this.checkBoxAUsed);
            this.groupBoxAxis.Controls.Add(this.textBoxExStepsTurnA);
            this.groupBoxAxis.Controls.Add(this.textBoxExResolutionA);
            this.groupBoxAxis.Controls.Add(this.textBoxExWayTurnA);
            this.groupBoxAxis.Controls.Add(this.textBoxExStepsTurnX);
            this.groupBoxAxis.Controls.Add(this.textBoxExResolutionY);
            this.groupBoxAxis.Controls.Add(this.textBoxExStepsTurnZ);
            this.groupBoxAxis.Controls.Add(this.labelWayTurn);
            this.groupBoxAxis.Controls.Add(this.labelResolution);
            this.groupBoxAxis.Controls.Add(this.textBoxExResolutionX);
            this.groupBoxAxis.Controls.Add(this.textBoxExStepsTurnY);
            this.groupBoxAxis.Controls.Add(this.textBoxExResolutionZ);
            this.groupBoxAxis.Controls.Add(this.labelStepsTurn);
            this.groupBoxAxis.Controls.Add(this.textBoxExWayTurnX);
            this.groupBoxAxis.Controls.Add(this.textBoxExWayTurnY);
            this.groupBoxAxis.Controls.Add(this.textBoxExWayTurnZ);
            this.groupBoxAxis.Controls.Add(this.labelWayTurnMMU);
            this.groupBoxAxis.Controls.Add(this.labelResolutionMMStep);
            this.groupBoxAxis.Controls.Add(this.labelX2);
            this.groupBoxAxis.Name = "groupBoxAxis";
            this.groupBoxAxis.TabStop = false;
            // 
            // checkBoxZ
            // 
            resources.ApplyResources(this.checkBoxZ, "checkBoxZ");
            this.checkBoxZ.Name = "checkBoxZ";
            this.checkBoxZ.UseVisualStyleBackColor = true;
            // 
            // radioButtonY2
            // 
            resources.ApplyResources(this.radioButtonY2, "radioButtonY2");
            this.radioButtonY2.Name = "radioButtonY2";
            this.radioButtonY2.TabStop = true;
            this.radioButtonY2.UseVisualStyleBackColor = true;
            // 
            // checkBoxY
            // 
            resources.ApplyResources(this.checkBoxY, "checkBoxY");
            this.checkBoxY.Name = "checkBoxY";
            this.checkBoxY.UseVisualStyleBackColor = true;
            // 
            // checkBoxX
            // 
            resources.ApplyResources(this.checkBoxX, "checkBoxX");
            this.checkBoxX.Name = "checkBoxX";
            this.checkBoxX.UseVisualStyleBackColor = true;
            // 
            // radioButtonX2
            // 
            resources.ApplyResources(this.radioButtonX2, "radioButtonX2");
            this.radioButtonX2.Name = "radioButtonX2";
            this.radioButtonX2.TabStop = true;
            this.radioButtonX2.UseVisualStyleBackColor = true;
            // 
            // radioButtonNoneXY2
            // 
            resources.ApplyResources(this.radioButtonNoneXY2, "radioButtonNoneXY2");
            this.radioButtonNoneXY2.Checked = true;
            this.radioButtonNoneXY2.Name = "radioButtonNoneXY2";
            this.radioButtonNoneXY2.TabStop = true;
            this.radioButtonNoneXY2.UseVisualStyleBackColor = true;
            // 
            // checkBoxAUsed
            // 
            resources.ApplyResources(this.checkBoxAUsed, "checkBoxAUsed");
            this.checkBoxAUsed.Name = "checkBoxAUsed";
            this.checkBoxAUsed.CheckedChanged += new System.EventHandler(this.checkBoxAUsed_CheckedChanged);
            // 
            // textBoxExStepsTurnA
            // 
            resources.ApplyResources(this.textBoxExStepsTurnA, "textBoxExStepsTurnA");
            this.textBoxExStepsTurnA.DecimalOnly = false;
            this.textBoxExStepsTurnA.DefaultText = true;
            this.textBoxExStepsTurnA.DigitOnly = true;
            this.textBoxExStepsTurnA.Name = "textBoxExStepsTurnA";
            this.textBoxExStepsTurnA.SignDecimalOnly = false;
            // 
            // textBoxExResolutionA
            // 
            resources.ApplyResources(this.textBoxExResolutionA, "textBoxExResolutionA");
            this.textBoxExResolutionA.DecimalOnly = true;
            this.textBoxExResolutionA.DefaultText = true;
            this.textBoxExResolutionA.DigitOnly = false;
            this.textBoxExResolutionA.Name = "textBoxExResolutionA";
            this.textBoxExResolutionA.ReadOnly = true;
            this.textBoxExResolutionA.SignDecimalOnly = false;
            this.textBoxExResolutionA.TabStop = false;
            // 
            // textBoxExWayTurnA
            // 
            resources.ApplyResources(this.textBoxExWayTurnA, "textBoxExWayTurnA");
            this.textBoxExWayTurnA.DecimalOnly = true;
            this.textBoxExWayTurnA.DefaultText = true;
            this.textBoxExWayTurnA.DigitOnly = false;
            this.textBoxExWayTurnA.Name = "textBoxExWayTurnA";
            this.textBoxExWayTurnA.SignDecimalOnly = false;
            // 
            // textBoxExStepsTurnX
            // 
            resources.ApplyResources(this.textBoxExStepsTurnX, "textBoxExStepsTurnX");
            this.textBoxExStepsTurnX.DecimalOnly = false;
            this.textBoxExStepsTurnX.DefaultText = true;
            this.textBoxExStepsTurnX.DigitOnly = true;
            this.textBoxExStepsTurnX.Name = "textBoxExStepsTurnX";
            this.textBoxExStepsTurnX.SignDecimalOnly = false;
            // 
            // textBoxExResolutionY
            // 
            resources.ApplyResources(this.textBoxExResolutionY, "textBoxExResolutionY");
            this.textBoxExResolutionY.DecimalOnly = true;
            this.textBoxExResolutionY.DefaultText = true;
            this.textBoxExResolutionY.DigitOnly = false;
            this.textBoxExResolutionY.Name = "textBoxExResolutionY";
            this.textBoxExResolutionY.ReadOnly = true;
            this.textBoxExResolutionY.SignDecimalOnly = false;
            this.textBoxExResolutionY.TabStop = false;
            // 
            // textBoxExStepsTurnZ
            // 
            resources.ApplyResources(this.textBoxExStepsTurnZ, "textBoxExStepsTurnZ");
            this.textBoxExStepsTurnZ.DecimalOnly = false;
            this.textBoxExStepsTurnZ.DefaultText = true;
            this.textBoxExStepsTurnZ.DigitOnly = true;
            this.textBoxExStepsTurnZ.Name = "textBoxExStepsTurnZ";
            this.textBoxExStepsTurnZ.SignDecimalOnly = false;
            // 
            // labelWayTurn
            // 
            resources.ApplyResources(this.labelWayTurn, "labelWayTurn");
            this.labelWayTurn.Name = "labelWayTurn";
            // 
            // labelResolution
            // 
            resources.ApplyResources(this.labelResolution, "labelResolution");
            this.labelResolution.Name = "labelResolution";
            // 
            // textBoxExResolutionX
            // 
            resources.ApplyResources(this.textBoxExResolutionX, "textBoxExResolutionX");
            this.textBoxExResolutionX.DecimalOnly = true;
            this.textBoxExResolutionX.DefaultText = true;
            this.textBoxExResolutionX.DigitOnly = false;
            this.textBoxExResolutionX.Name = "textBoxExResolutionX";
            this.textBoxExResolutionX.ReadOnly = true;
            this.textBoxExResolutionX.SignDecimalOnly = false;
            this.textBoxExResolutionX.TabStop = false;
            // 
            // textBoxExStepsTurnY
            // 
            resources.ApplyResources(this.textBoxExStepsTurnY, "textBoxExStepsTurnY");
            this.textBoxExStepsTurnY.DecimalOnly = false;
            this.textBoxExStepsTurnY.DefaultText = true;
            this.textBoxExStepsTurnY.DigitOnly = true;
            this.textBoxExStepsTurnY.Name = "textBoxExStepsTurnY";
            this.textBoxExStepsTurnY.SignDecimalOnly = false;
            // 
            // textBoxExResolutionZ
            // 
            resources.ApplyResources(this.textBoxExResolutionZ, "textBoxExResolutionZ");
            this.textBoxExResolutionZ.DecimalOnly = true;
            this.textBoxExResolutionZ.DefaultText = true;
            this.textBoxExResolutionZ.DigitOnly = false;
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
            // textBoxExWayTurnX
            // 
            resources.ApplyResources(this.textBoxExWayTurnX, "textBoxExWayTurnX");
            this.textBoxExWayTurnX.DecimalOnly = true;
            this.textBoxExWayTurnX.DefaultText = true;
            this.textBoxExWayTurnX.DigitOnly = false;
            this.textBoxExWayTurnX.Name = "textBoxExWayTurnX";
            this.textBoxExWayTurnX.SignDecimalOnly = false;
            // 
            // textBoxExWayTurnY
            // 
            resources.ApplyResources(this.textBoxExWayTurnY, "textBoxExWayTurnY");
            this.textBoxExWayTurnY.DecimalOnly = true;
            this.textBoxExWayTurnY.DefaultText = true;
            this.textBoxExWayTurnY.DigitOnly = false;
            this.textBoxExWayTurnY.Name = "textBoxExWayTurnY";
            this.textBoxExWayTurnY.SignDecimalOnly = false;
            // 
            // textBoxExWayTurnZ
            // 
            resources.ApplyResources(this.textBoxExWayTurnZ, "textBoxExWayTurnZ");
            this.textBoxExWayTurnZ.DecimalOnly = true;
            this.textBoxExWayTurnZ.DefaultText = true;
            this.textBoxExWayTurnZ.DigitOnly = false;
            this.textBoxExWayTurnZ.Name = "textBoxExWayTurnZ";
            this.textBoxExWayTurnZ.SignDecimalOnly = false;
            // 
            // labelWayTurnMMU
            // 
            resources.ApplyResources(this.labelWayTurnMMU, "labelWayTurnMMU");
            this.labelWayTurnMMU.Name = "labelWayTurnMMU";
            // 
            // labelResolutionMMStep
            // 
            resources.ApplyResources(this.labelResolutionMMStep, "labelResolutionMMStep");
            this.labelResolutionMMStep.Name = "labelResolutionMMStep";
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelGradientAxis
            // 
            resources.ApplyResources(this.labelGradientAxis, "labelGradientAxis");
            this.labelGradientAxis.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientAxis.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientAxis.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientAxis.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientAxis.Name = "labelGradientAxis";
            // 
            // timer
            // 
            this.timer.Interval = 250;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // checkBoxMonitoringA
            // 
            resources.ApplyResources(this.checkBoxMonitoringA, "checkBoxMonitoringA");
            this.checkBoxMonitoringA.Name = "checkBoxMonitoringA";
            // 
            // checkBoxMonitoringZ
            // 
            resources.ApplyResources(this.checkBoxMonitoringZ, "checkBoxMonitoringZ");
            this.checkBoxMonitoringZ.Name = "checkBoxMonitoringZ";
            // 
            // checkBoxMonitoringY
            // 
            resources.ApplyResources(this.checkBoxMonitoringY, "checkBoxMonitoringY");
            this.checkBoxMonitoringY.Name = "checkBoxMonitoringY";
            // 
            // checkBoxMonitoringX
            // 
            resources.ApplyResources(this.checkBoxMonitoringX, "checkBoxMonitoringX");
            this.checkBoxMonitoringX.Name = "checkBoxMonitoringX";
            // 
            // groupBoxMonitoring
            // 
            resources.ApplyResources(this.groupBoxMonitoring, "groupBoxMonitoring");
            this.groupBoxMonitoring.Controls.Add(this.labelMonitoringZ2MinMM);
            this.groupBoxMonitoring.Controls.Add(this.labelMonitoringZMinMM);
            this.groupBoxMonitoring.Controls.Add(this.textBoxExMonitoringZ2Min);
            this.groupBoxMonitoring.Controls.Add(this.labelMonitoringZ2Min);
            this.groupBoxMonitoring.Controls.Add(this.checkBoxMonitoringA);
            this.groupBoxMonitoring.Controls.Add(this.textBoxExMonitoringZMin);
            this.groupBoxMonitoring.Controls.Add(this.checkBoxMonitoringX);
            this.groupBoxMonitoring.Controls.Add(this.labelMonitoringZMin);
            this.groupBoxMonitoring.Controls.Add(this.checkBoxMonitoringZ);
            this.groupBoxMonitoring.Controls.Add(this.checkBoxMonitoringY);
            this.groupBoxMonitoring.Name = "groupBoxMonitoring";
            this.groupBoxMonitoring.TabStop = false;
            // 
            // labelMonitoringZ2MinMM
            // 
            resources.ApplyResources(this.labelMonitoringZ2MinMM, "labelMonitoringZ2MinMM");
            this.labelMonitoringZ2MinMM.Name = "labelMonitoringZ2MinMM";
            // 
            // labelMonitoringZMinMM
            // 
            resources.ApplyResources(this.labelMonitoringZMinMM, "labelMonitoringZMinMM");
            this.labelMonitoringZMinMM.Name = "labelMonitoringZMinMM";
            // 
            // textBoxExMonitoringZ2Min
            // 
            resources.ApplyResources(this.textBoxExMonitoringZ2Min, "textBoxExMonitoringZ2Min");
            this.textBoxExMonitoringZ2Min.DecimalOnly = true;
            this.textBoxExMonitoringZ2Min.DefaultText = true;
            this.textBoxExMonitoringZ2Min.DigitOnly = false;
            this.textBoxExMonitoringZ2Min.Name = "textBoxExMonitoringZ2Min";
            this.textBoxExMonitoringZ2Min.SignDecimalOnly = false;
            // 
            // labelMonitoringZ2Min
            // 
            resources.ApplyResources(this.labelMonitoringZ2Min, "labelMonitoringZ2Min");
            this.labelMonitoringZ2Min.Name = "labelMonitoringZ2Min";
            // 
            // textBoxExMonitoringZMin
            // 
            resources.ApplyResources(this.textBoxExMonitoringZMin, "textBoxExMonitoringZMin");
            this.textBoxExMonitoringZMin.DecimalOnly = true;
            this.textBoxExMonitoringZMin.DefaultText = true;
            this.textBoxExMonitoringZMin.DigitOnly = false;
            this.textBoxExMonitoringZMin.Name = "textBoxExMonitoringZMin";
            this.textBoxExMonitoringZMin.SignDecimalOnly = false;
            // 
            // labelMonitoringZMin
            // 
            resources.ApplyResources(this.labelMonitoringZMin, "labelMonitoringZMin");
            this.labelMonitoringZMin.Name = "labelMonitoringZMin";
            // 
            // groupBoxRefSpeed
            // 
            resources.ApplyResources(this.groupBoxRefSpeed, "groupBoxRefSpeed");
            this.groupBoxRefSpeed.Controls.Add(this.floatingUpDownRefSpeedZ);
            this.groupBoxRefSpeed.Controls.Add(this.floatingUpDownRefSpeedY);
            this.groupBoxRefSpeed.Controls.Add(this.floatingUpDownRefSpeedX);
            this.groupBoxRefSpeed.Controls.Add(this.label3);
            this.groupBoxRefSpeed.Controls.Add(this.label2);
            this.groupBoxRefSpeed.Controls.Add(this.label1);
            this.groupBoxRefSpeed.Controls.Add(this.labelRefSpeedZ);
            this.groupBoxRefSpeed.Controls.Add(this.labelRefSpeedY);
            this.groupBoxRefSpeed.Controls.Add(this.labelRefSpeedX);
            this.groupBoxRefSpeed.Name = "groupBoxRefSpeed";
            this.groupBoxRefSpeed.TabStop = false;
            // 
            // floatingUpDownRefSpeedZ
            // 
            resources.ApplyResources(this.floatingUpDownRefSpeedZ, "floatingUpDownRefSpeedZ");
            this.floatingUpDownRefSpeedZ.Increment = 1D;
            this.floatingUpDownRefSpeedZ.Maximum = 200D;
            this.floatingUpDownRefSpeedZ.Minimum = 5D;
            this.floatingUpDownRefSpeedZ.Name = "floatingUpDownRefSpeedZ";
            this.floatingUpDownRefSpeedZ.RoundDecimals = 3;
            this.floatingUpDownRefSpeedZ.Value = 20D;
            this.floatingUpDownRefSpeedZ.ViewLimit = true;
            // 
            // floatingUpDownRefSpeedY
            // 
            resources.ApplyResources(this.floatingUpDownRefSpeedY, "floatingUpDownRefSpeedY");
            this.floatingUpDownRefSpeedY.Increment = 1D;
            this.floatingUpDownRefSpeedY.Maximum = 200D;
            this.floatingUpDownRefSpeedY.Minimum = 5D;
            this.floatingUpDownRefSpeedY.Name = "floatingUpDownRefSpeedY";
            this.floatingUpDownRefSpeedY.RoundDecimals = 3;
            this.floatingUpDownRefSpeedY.Value = 20D;
            this.floatingUpDownRefSpeedY.ViewLimit = true;
            // 
            // floatingUpDownRefSpeedX
            // 
            resources.ApplyResources(this.floatingUpDownRefSpeedX, "floatingUpDownRefSpeedX");
            this.floatingUpDownRefSpeedX.Increment = 1D;
            this.floatingUpDownRefSpeedX.Maximum = 100D;
            this.floatingUpDownRefSpeedX.Minimum = 5D;
            this.floatingUpDownRefSpeedX.Name = "floatingUpDownRefSpeedX";
            this.floatingUpDownRefSpeedX.RoundDecimals = 3;
            this.floatingUpDownRefSpeedX.Value = 20D;
            this.floatingUpDownRefSpeedX.ViewLimit = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // labelRefSpeedZ
            // 
            resources.ApplyResources(this.labelRefSpeedZ, "labelRefSpeedZ");
            this.labelRefSpeedZ.Name = "labelRefSpeedZ";
            // 
            // labelRefSpeedY
            // 
            resources.ApplyResources(this.labelRefSpeedY, "labelRefSpeedY");
            this.labelRefSpeedY.Name = "labelRefSpeedY";
            // 
            // labelRefSpeedX
            // 
            resources.ApplyResources(this.labelRefSpeedX, "labelRefSpeedX");
            this.labelRefSpeedX.Name = "labelRefSpeedX";
            // 
            // groupBoxReferencePoint
            // 
            resources.ApplyResources(this.groupBoxReferencePoint, "groupBoxReferencePoint");
            this.groupBoxReferencePoint.Controls.Add(this.radioButtonXY3);
            this.groupBoxReferencePoint.Controls.Add(this.radioButtonXY4);
            this.groupBoxReferencePoint.Controls.Add(this.radioButtonXY1);
            this.groupBoxReferencePoint.Controls.Add(this.radioButtonXY2);
            this.groupBoxReferencePoint.Controls.Add(this.groupBoxArea);
            this.groupBoxReferencePoint.Name = "groupBoxReferencePoint";
            this.groupBoxReferencePoint.TabStop = false;
            // 
            // radioButtonXY3
            // 
            resources.ApplyResources(this.radioButtonXY3, "radioButtonXY3");
            this.radioButtonXY3.Checked = true;
            this.radioButtonXY3.Name = "radioButtonXY3";
            this.radioButtonXY3.TabStop = true;
            this.radioButtonXY3.UseVisualStyleBackColor = true;
            // 
            // radioButtonXY4
            // 
            resources.ApplyResources(this.radioButtonXY4, "radioButtonXY4");
            this.radioButtonXY4.Name = "radioButtonXY4";
            this.radioButtonXY4.UseVisualStyleBackColor = true;
            // 
            // radioButtonXY1
            // 
            resources.ApplyResources(this.radioButtonXY1, "radioButtonXY1");
            this.radioButtonXY1.Name = "radioButtonXY1";
            this.radioButtonXY1.UseVisualStyleBackColor = true;
            // 
            // radioButtonXY2
            // 
            resources.ApplyResources(this.radioButtonXY2, "radioButtonXY2");
            this.radioButtonXY2.Name = "radioButtonXY2";
            this.radioButtonXY2.UseVisualStyleBackColor = true;
            // 
            // groupBoxArea
            // 
            resources.ApplyResources(this.groupBoxArea, "groupBoxArea");
            this.groupBoxArea.Controls.Add(this.panel1);
            this.groupBoxArea.Name = "groupBoxArea";
            this.groupBoxArea.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Name = "panel1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxExMoveAfterReferenceA);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBoxExMoveAfterReferenceZZ2);
            this.groupBox1.Controls.Add(this.textBoxExMoveAfterReferenceY);
            this.groupBox1.Controls.Add(this.textBoxExMoveAfterReferenceX);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxExMoveAfterReferenceA
            // 
            resources.ApplyResources(this.textBoxExMoveAfterReferenceA, "textBoxExMoveAfterReferenceA");
            this.textBoxExMoveAfterReferenceA.DecimalOnly = true;
            this.textBoxExMoveAfterReferenceA.DefaultText = true;
            this.textBoxExMoveAfterReferenceA.DigitOnly = false;
            this.textBoxExMoveAfterReferenceA.Name = "textBoxExMoveAfterReferenceA";
            this.textBoxExMoveAfterReferenceA.SignDecimalOnly = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxExMoveAfterReferenceZZ2
            // 
            resources.ApplyResources(this.textBoxExMoveAfterReferenceZZ2, "textBoxExMoveAfterReferenceZZ2");
            this.textBoxExMoveAfterReferenceZZ2.DecimalOnly = true;
            this.textBoxExMoveAfterReferenceZZ2.DefaultText = true;
            this.textBoxExMoveAfterReferenceZZ2.DigitOnly = false;
            this.textBoxExMoveAfterReferenceZZ2.Name = "textBoxExMoveAfterReferenceZZ2";
            this.textBoxExMoveAfterReferenceZZ2.SignDecimalOnly = false;
            // 
            // textBoxExMoveAfterReferenceY
            // 
            resources.ApplyResources(this.textBoxExMoveAfterReferenceY, "textBoxExMoveAfterReferenceY");
            this.textBoxExMoveAfterReferenceY.DecimalOnly = true;
            this.textBoxExMoveAfterReferenceY.DefaultText = true;
            this.textBoxExMoveAfterReferenceY.DigitOnly = false;
            this.textBoxExMoveAfterReferenceY.Name = "textBoxExMoveAfterReferenceY";
            this.textBoxExMoveAfterReferenceY.SignDecimalOnly = false;
            // 
            // textBoxExMoveAfterReferenceX
            // 
            resources.ApplyResources(this.textBoxExMoveAfterReferenceX, "textBoxExMoveAfterReferenceX");
            this.textBoxExMoveAfterReferenceX.DecimalOnly = true;
            this.textBoxExMoveAfterReferenceX.DefaultText = true;
            this.textBoxExMoveAfterReferenceX.DigitOnly = false;
            this.textBoxExMoveAfterReferenceX.Name = "textBoxExMoveAfterReferenceX";
            this.textBoxExMoveAfterReferenceX.SignDecimalOnly = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // Axis
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxReferencePoint);
            this.Controls.Add(this.groupBoxRefSpeed);
            this.Controls.Add(this.groupBoxMonitoring);
            this.Controls.Add(this.labelGradientAxis);
            this.Controls.Add(this.groupBoxAxis);
            this.Controls.Add(this.groupBoxAxisLength);
            this.Name = "Axis";
            this.groupBoxAxisLength.ResumeLayout(false);
            this.groupBoxAxisLength.PerformLayout();
            this.groupBoxAxis.ResumeLayout(false);
            this.groupBoxAxis.PerformLayout();
            this.groupBoxMonitoring.ResumeLayout(false);
            this.groupBoxMonitoring.PerformLayout();
            this.groupBoxRefSpeed.ResumeLayout(false);
            this.groupBoxReferencePoint.ResumeLayout(false);
            this.groupBoxReferencePoint.PerformLayout();
            this.groupBoxArea.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region SetControls

        /// <summary>
        /// Berechnung der Controls
        /// </summary>
        public void SetAxis()
        {
            // The fourth-axis working-range label, box and unit label follow checkBoxAUsed.
            this.labelAxisLengthA.Enabled = this.checkBoxAUsed.Checked;
            this.textBoxExAxisLengthA.Enabled = this.checkBoxAUsed.Checked;
            this.labelAxisLengthAMM.Enabled = this.checkBoxAUsed.Checked;
            // The fourth-axis monitoring switch and the Z2 minimum field with its labels also
            // follow checkBoxAUsed.
            this.checkBoxMonitoringA.Enabled = this.checkBoxAUsed.Checked;
            this.labelMonitoringZ2Min.Enabled = this.checkBoxAUsed.Checked;
            this.textBoxExMonitoringZ2Min.Enabled = this.checkBoxAUsed.Checked;
            this.labelMonitoringZ2MinMM.Enabled = this.checkBoxAUsed.Checked;

            // With rotation on, the steps and travel boxes for one axis are locked depending on
            // which axis the parent's RotateAxis reports.
            if (this.myParent.RotateAxis.RotateOn)
            {
                // Rotation on and fourth axis used: the fourth axis's steps and travel boxes are
                // disabled, while X and Y stay editable.
                if (this.checkBoxAUsed.Checked)
                {
                    this.textBoxExStepsTurnA.Enabled = false;
                    this.textBoxExWayTurnA.Enabled = false;
                    this.textBoxExStepsTurnX.Enabled = true;
                    this.textBoxExWayTurnX.Enabled = true;
                    this.textBoxExStepsTurnY.Enabled = true;
                    this.textBoxExWayTurnY.Enabled = true;
                    // Leaving here keeps the X and Y rotate flags from changing the result for
                    // this case.
                    return;
                }
                else
                {
                    // Rotation on and fourth axis unused: X as the rotating axis locks X steps and
                    // travel, and re-enables A and Y.
                    if (this.myParent.RotateAxis.XRotateAxis)
                    {
                        this.textBoxExStepsTurnX.Enabled = false;
                        this.textBoxExWayTurnX.Enabled = false;
                        this.textBoxExStepsTurnA.Enabled = true;
                        this.textBoxExWayTurnA.Enabled = true;
                        this.textBoxExStepsTurnY.Enabled = true;
                        this.textBoxExWayTurnY.Enabled = true;
                    }

                    // Checked after the X case. If both flags are true, this block wins and X ends
                    // up enabled again with Y locked. If neither flag is true, the steps and
                    // travel boxes keep their previous Enabled state.
                    if (this.myParent.RotateAxis.YRotateAxis)
                    {
                        this.textBoxExStepsTurnY.Enabled = false;
                        this.textBoxExWayTurnY.Enabled = false;
                        this.textBoxExStepsTurnA.Enabled = true;
                        this.textBoxExWayTurnA.Enabled = true;
                        this.textBoxExStepsTurnX.Enabled = true;
                        this.textBoxExWayTurnX.Enabled = true;
                        // Ends SetAxis after the Y-rotation layout is applied.
                        return;
                    }
                }
            }
            else
            {
                // Rotation off: the fourth axis's steps and travel boxes are editable exactly when
                // the fourth axis is used.
                if (this.checkBoxAUsed.Checked)
                {
                    this.textBoxExStepsTurnA.Enabled = true;
                    this.textBoxExWayTurnA.Enabled = true;
                }
                else
                {
                    this.textBoxExStepsTurnA.Enabled = false;
                    this.textBoxExWayTurnA.Enabled = false;
                }
                // Rotation off always re-enables X and Y, undoing any lock left from an earlier
                // rotation setting.
                this.textBoxExStepsTurnX.Enabled = true;
                this.textBoxExWayTurnX.Enabled = true;
                this.textBoxExStepsTurnY.Enabled = true;
                this.textBoxExWayTurnY.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// Schalter 4. Achse verwenden wurde geändert
        /// </summary>
        private void checkBoxAUsed_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change of checkBoxAUsed, including changes made through the AUsed
            // property. It refreshes the parent's Pins before this page's own layout.
            this.myParent.Pins.SetPins();
            // This call is the only step missing from the OnCreateControl chain; here it runs only
            // when the checkbox changes.
            this.myParent.Speeds.SetASpeed();
            // Reapplies the enable rules so the fourth-axis fields match the new checkbox state
            // before TangentialAxis and Z2 are refreshed.
            SetAxis();
            this.myParent.TangentialAxis.SetTG();
            this.myParent.Z2.SetZ2();
        }
    }
}
