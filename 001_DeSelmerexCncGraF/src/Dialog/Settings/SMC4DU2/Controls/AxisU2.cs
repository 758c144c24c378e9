/*
 * A WinForms user control that holds the per-axis settings inputs for the DlgSMCSettingsU2 dialog.
 * It exposes each input as a property the dialog reads and writes; most pass text, check states or
 * numbers straight through to one control, so callers get unparsed strings. A 250 ms timer,
 * started in OnCreateControl, recomputes the read-only resolution boxes for X, Y, Z and A from the
 * steps-per-turn and way-per-turn boxes. SetAxis enables or disables those input boxes from the
 * parent's RotateAxis state and the A-used check box. The A-used and Z2 check boxes push changes
 * back into the parent through its Pins, Speeds, TangentialAxis and Z2 members.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
	public class AxisU2: UserControl
	{
        /// <summary>
        /// The owning dialog. Its Pins, Speeds, RotateAxis, TangentialAxis and Z2 members are used
        /// here, so it must be non-null before the control is created or any wired check box
        /// changes.
        /// </summary>
        private DlgSMCSettingsU2	myParent;

        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthA;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthZ;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAxisLengthX;
        private System.Windows.Forms.CheckBox checkBoxAUsed;
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnA;
        /// <summary>
        /// The four resolution boxes are set read-only with no tab stop in InitializeComponent;
        /// only the SetResolution methods write them, on each timer tick.
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionA;
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnA;
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnX;
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnZ;
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionX;
        private De.Selmerex.TextBox.TextBoxEx textBoxExStepsTurnY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExResolutionZ;
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnX;
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExWayTurnZ;
        private System.Windows.Forms.Label labelX2;
        private System.Windows.Forms.Label labelWayTurn;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.Label labelStepsTurn;
        private System.Windows.Forms.Label labelWayTurnMMU;
        private System.Windows.Forms.Label labelResolutionMMStep;
        private System.Windows.Forms.GroupBox groupBoxAxisLength;
        private System.Windows.Forms.Label labelAxisLengthAMM;
        private System.Windows.Forms.Label labelAxisLengthZMM;
        private System.Windows.Forms.Label labelAxisLengthYMM;
        private System.Windows.Forms.Label labelAxisLengthXMM;
        private System.Windows.Forms.GroupBox groupBoxAxis;
        private System.Windows.Forms.Label labelAxisLengthA;
        private System.Windows.Forms.Label labelAxisLengthZ;
        private System.Windows.Forms.Label labelAxisLengthY;
        private System.Windows.Forms.Label labelAxisLengthX;
        private LabelGradient.LabelGradient labelGradientAxis;
		/// <summary>
		/// Ticks every 250 ms once OnCreateControl starts it. It is created inside components, so
		/// Dispose releases it along with the container.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.RadioButton radioButtonY2;
		private System.Windows.Forms.RadioButton radioButtonX2;
		private System.Windows.Forms.RadioButton radioButtonNoneXY2;
        private System.Windows.Forms.CheckBox checkBoxMonitoringA;
        private System.Windows.Forms.CheckBox checkBoxMonitoringZ;
        private System.Windows.Forms.CheckBox checkBoxMonitoringY;
        private System.Windows.Forms.CheckBox checkBoxMonitoringX;
        private System.Windows.Forms.GroupBox groupBoxMonitoring;
        private System.Windows.Forms.Label labelMonitoringZ2MinMM;
        private System.Windows.Forms.Label labelMonitoringZMinMM;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMonitoringZ2Min;
        private System.Windows.Forms.Label labelMonitoringZ2Min;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMonitoringZMin;
        private System.Windows.Forms.Label labelMonitoringZMin;
        private System.Windows.Forms.GroupBox groupBoxRefSpeed;
        private FloatingUpDown.FloatingUpDown floatingUpDownRefSpeedZ;
        private FloatingUpDown.FloatingUpDown floatingUpDownRefSpeedY;
        private FloatingUpDown.FloatingUpDown floatingUpDownRefSpeedX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelRefSpeedZ;
        private System.Windows.Forms.Label labelRefSpeedY;
        private System.Windows.Forms.Label labelRefSpeedX;
        private System.Windows.Forms.CheckBox checkBoxA2;
        private System.Windows.Forms.CheckBox checkBoxZ2;
        private System.Windows.Forms.GroupBox groupBoxReferencePoint;
        private System.Windows.Forms.RadioButton radioButtonXY4;
        private System.Windows.Forms.RadioButton radioButtonXY3;
        private System.Windows.Forms.RadioButton radioButtonXY2;
        private System.Windows.Forms.RadioButton radioButtonXY1;
        private System.Windows.Forms.GroupBox groupBoxArea;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxZ;
        private System.Windows.Forms.CheckBox checkBoxY;
        private System.Windows.Forms.CheckBox checkBoxX;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterReferenceA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterReferenceZZ2;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterReferenceY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterReferenceX;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label16;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAdjust;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Container that owns the timer; disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The parent is stored before InitializeComponent, so the CheckedChanged handlers wired
        /// there can already reach it if they fire during setup.
        /// </summary>
        public AxisU2( DlgSMCSettingsU2 aParent )
        {
            this.myParent = aParent;
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs when the control is first created: refreshes the parent's pins, sets which axis
        /// boxes are editable, then refreshes the tangential and Z2 pages. The timer starts only
        /// here, so no resolution is computed before the control exists; base is called last.
        /// </summary>
        protected override void OnCreateControl()
        {
            this.myParent.Pins.SetPins();
            this.SetAxis();
            this.myParent.TangentialAxis.SetTG();
            this.myParent.Z2.SetZ2();
            this.timer.Start();
            base.OnCreateControl();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Returns the raw text of a sign-decimal box; an empty box gives an empty string and
        /// callers must parse it themselves.
        /// </summary>
        public String Adjust
        {
            get
            {
                return this.textBoxExAdjust.Text;
            }
            set
            {
                this.textBoxExAdjust.Text = value;
            }
        }

        /// <summary>
        /// The four MoveAfterReference properties pass raw text of sign-decimal boxes; the Z
        /// property maps to the box named MoveAfterReferenceZZ2.
        /// </summary>
        public String MoveAfterReferenceX
        {
            get
            {
                return this.textBoxExMoveAfterReferenceX.Text;
            }
            set
            {
                this.textBoxExMoveAfterReferenceX.Text = value;
            }
        }

        public String MoveAfterReferenceY
        {
            get
            {
                return this.textBoxExMoveAfterReferenceY.Text;
            }
            set
            {
                this.textBoxExMoveAfterReferenceY.Text = value;
            }
        }

        public String MoveAfterReferenceZ
        {
            get
            {
                return this.textBoxExMoveAfterReferenceZZ2.Text;
            }
            set
            {
                this.textBoxExMoveAfterReferenceZZ2.Text = value;
            }
        }

        public String MoveAfterReferenceA
        {
            get
            {
                return this.textBoxExMoveAfterReferenceA.Text;
            }
            set
            {
                this.textBoxExMoveAfterReferenceA.Text = value;
            }
        }

        /// <summary>
        /// The StepsTurn and WayTurn properties hand out the text boxes themselves, so callers can
        /// read, write or enable them; text written there changes the shown resolution at the next
        /// timer tick.
        /// </summary>
        public De.Selmerex.TextBox.TextBoxEx StepsTurnX
		{
			get
			{
				return this.textBoxExStepsTurnX;
			}
		}

		public De.Selmerex.TextBox.TextBoxEx StepsTurnY
		{
			get
			{
				return this.textBoxExStepsTurnY;
			}
		}

		public De.Selmerex.TextBox.TextBoxEx StepsTurnZ
		{
			get
			{
				return this.textBoxExStepsTurnZ;
			}
		}

		public De.Selmerex.TextBox.TextBoxEx StepsTurnA
		{
			get
			{
				return this.textBoxExStepsTurnA;
			}
		}

		public De.Selmerex.TextBox.TextBoxEx WayTurnX
		{
			get
			{
				return this.textBoxExWayTurnX;
			}
		}

		public De.Selmerex.TextBox.TextBoxEx WayTurnY
		{
			get
			{
				return this.textBoxExWayTurnY;
			}
		}

		public De.Selmerex.TextBox.TextBoxEx WayTurnZ
		{
			get
			{
				return this.textBoxExWayTurnZ;
			}
		}

		public De.Selmerex.TextBox.TextBoxEx WayTurnA
		{
			get
			{
				return this.textBoxExWayTurnA;
			}
		}

        /// <summary>
        /// The four corner properties map to radio buttons XY3 (XMinYMin, checked by default), XY1,
        /// XY2 and XY4, which share groupBoxReferencePoint. Setting one true unchecks the others;
        /// setting one false checks no other, which can leave none selected.
        /// </summary>
        public bool XMinYMin
        {
            get
            {
                return this.radioButtonXY3.Checked;
            }
            set
            {
                this.radioButtonXY3.Checked = value;
            }
        }

        public bool XMinYMax
        {
            get
            {
                return this.radioButtonXY1.Checked;
            }
            set
            {
                this.radioButtonXY1.Checked = value;
            }
        }

        public bool XMaxYMax
        {
            get
            {
                return this.radioButtonXY2.Checked;
            }
            set
            {
                this.radioButtonXY2.Checked = value;
            }
        }

        public bool XMaxYMin
        {
            get
            {
                return this.radioButtonXY4.Checked;
            }
            set
            {
                this.radioButtonXY4.Checked = value;
            }
        }

        /// <summary>
        /// X2, Y2 and NoneXY2 are radio buttons in the same group box, with NoneXY2 checked by
        /// default, so at most one of them reads true.
        /// </summary>
        public bool X2
		{
			get
			{
				return this.radioButtonX2.Checked;
			}
			set
			{
				this.radioButtonX2.Checked = value;
			}
		}

		public bool Y2
		{
			get
			{
				return this.radioButtonY2.Checked;
			}
			set
			{
				this.radioButtonY2.Checked = value;
			}
		}

		/// <summary>
		/// Z2 and Z2toZ read and write the same check box, as do A2 and A2toA. Changing Z2 fires
		/// checkBoxZ2_CheckedChanged and thus the parent's SetZ2.
		/// </summary>
		public bool Z2
		{
			get
			{
				return this.checkBoxZ2.Checked;
			}
			set
			{
				this.checkBoxZ2.Checked = value;
			}
		}

		public bool A2
		{
			get
			{
				return this.checkBoxA2.Checked;
			}
			set
			{
				this.checkBoxA2.Checked = value;
			}
		}

		public bool NoneXY2
		{
			get
			{
				return this.radioButtonNoneXY2.Checked;
			}
			set
			{
				this.radioButtonNoneXY2.Checked = value;
			}
		}

        public bool X
        {
            get
            {
                return this.checkBoxX.Checked;
            }
            set
            {
                this.checkBoxX.Checked = value;
            }
        }

        public bool Y
        {
            get
            {
                return this.checkBoxY.Checked;
            }
            set
            {
                this.checkBoxY.Checked = value;
            }
        }

        public bool Z
        {
            get
            {
                return this.checkBoxZ.Checked;
            }
            set
            {
                this.checkBoxZ.Checked = value;
            }
        }

        /// <summary>
        /// Writing a changed value fires checkBoxAUsed_CheckedChanged, which reruns SetAxis and
        /// refreshes the parent's pins, A speed, tangential and Z2 pages.
        /// </summary>
        public bool AUsed
		{
			get
			{
				return this.checkBoxAUsed.Checked;
			}
			set
			{
				this.checkBoxAUsed.Checked = value;
			}
		}
		public bool Z2toZ
		{
			get
			{
				return this.checkBoxZ2.Checked;
			}
			set
			{
				this.checkBoxZ2.Checked = value;
			}
		}

		public bool A2toA
		{
			get
			{
				return this.checkBoxA2.Checked;
			}
			set
			{
				this.checkBoxA2.Checked = value;
			}
		}

		/// <summary>
		/// Axis lengths are returned as raw text from decimal-only boxes.
		/// </summary>
		public String AxisLengthX
		{
			get
			{
				return this.textBoxExAxisLengthX.Text;
			}
			set
			{
				this.textBoxExAxisLengthX.Text = value;
			}
		}
        
		public String AxisLengthY
		{
			get
			{
				return this.textBoxExAxisLengthY.Text;
			}
			set
			{
				this.textBoxExAxisLengthY.Text = value;
			}
		}
        
		public String AxisLengthZ
		{
			get
			{
				return this.textBoxExAxisLengthZ.Text;
			}
			set
			{
				this.textBoxExAxisLengthZ.Text = value;
			}
		}
        
		public String AxisLengthA
		{
			get
			{
				return this.textBoxExAxisLengthA.Text;
			}
			set
			{
				this.textBoxExAxisLengthA.Text = value;
			}
		}

        public bool MonitoringX
        {
            get
            {
                return this.checkBoxMonitoringX.Checked;
            }
            set
            {
                this.checkBoxMonitoringX.Checked = value;
            }
        }

        public bool MonitoringY
        {
            get
            {
                return this.checkBoxMonitoringY.Checked;
            }
            set
            {
                this.checkBoxMonitoringY.Checked = value;
            }
        }

        public bool MonitoringZ
        {
            get
            {
                return this.checkBoxMonitoringZ.Checked;
            }
            set
            {
                this.checkBoxMonitoringZ.Checked = value;
            }
        }

        /// <summary>
        /// Raw text of the decimal-only Z minimum box.
        /// </summary>
        public String MonitoringZMin
        {
            get
            {
                return this.textBoxExMonitoringZMin.Text;
            }
            set
            {
                this.textBoxExMonitoringZMin.Text = value;
            }
        }

        public bool MonitoringA
        {
            get
            {
                return this.checkBoxMonitoringA.Checked;
            }
            set
            {
                this.checkBoxMonitoringA.Checked = value;
            }
        }

        /// <summary>
        /// Reads and writes the box named MonitoringZ2Min, which is the second minimum box in the
        /// monitoring group.
        /// </summary>
        public String MonitoringAMin
        {
            get
            {
                return this.textBoxExMonitoringZ2Min.Text;
            }
            set
            {
                this.textBoxExMonitoringZ2Min.Text = value;
            }
        }

        /// <summary>
        /// Reference speeds pass straight to FloatingUpDown controls. InitializeComponent sets X to
        /// 5..100 and Y and Z to 5..200, each starting at 20.
        /// </summary>
        public double SpeedUpTheReferenceX
        {
            get
            {
                return this.floatingUpDownRefSpeedX.Value;
            }
            set
            {
                this.floatingUpDownRefSpeedX.Value = value;
            }
        }
        public double SpeedUpTheReferenceY
        {
            get
            {
                return this.floatingUpDownRefSpeedY.Value;
            }
            set
            {
                this.floatingUpDownRefSpeedY.Value = value;
            }
        }
        public double SpeedUpTheReferenceZ
        {
            get
            {
                return this.floatingUpDownRefSpeedZ.Value;
            }
            set
            {
                this.floatingUpDownRefSpeedZ.Value = value;
            }
        }

		/// <summary>
		/// Example: way "5" and steps "200" are parsed and passed as GetAxisResolution(200, 5f),
		/// and its ToString result is shown. If either value parses to zero, the box is cleared. If
		/// either box is empty, the box keeps its old text. A parse failure, such as "." or a
		/// decimal separator float.Parse does not accept under the current culture, is swallowed
		/// and also leaves the box unchanged.
		/// </summary>
		private void SetResolutionX()
		{
			try
			{
				if( ( this.textBoxExWayTurnX.Text.Length > 0 ) && ( this.textBoxExStepsTurnX.Text.Length > 0 ) )
				{
					float wayTurnX = float.Parse( this.textBoxExWayTurnX.Text );
					int stepsTurnX = int.Parse( this.textBoxExStepsTurnX.Text );
					if( ( wayTurnX != 0 ) && ( stepsTurnX != 0 ) )
					{
						this.textBoxExResolutionX.Text = De.Selmerex.SMC4D.Basics.StepCalc.GetAxisResolution(stepsTurnX, wayTurnX).ToString();
					}
					else
					{
						this.textBoxExResolutionX.Text = "";
					}
				}
			} catch {}
		}

		/// <summary>
		/// Same rules as SetResolutionX, applied to the Y boxes.
		/// </summary>
		private void SetResolutionY()
		{
			try
			{
				if( ( this.textBoxExWayTurnY.Text.Length > 0 ) && ( this.textBoxExStepsTurnY.Text.Length > 0 ) )
				{
					float wayTurnY = float.Parse( this.textBoxExWayTurnY.Text );
					int stepsTurnY = int.Parse( this.textBoxExStepsTurnY.Text );
					if( ( wayTurnY != 0 ) && ( stepsTurnY != 0 ) )
					{
						this.textBoxExResolutionY.Text = De.Selmerex.SMC4D.Basics.StepCalc.GetAxisResolution(stepsTurnY, wayTurnY).ToString();
					}
					else
					{
						this.textBoxExResolutionY.Text = "";
					}
				}
			} catch {}
		}

		/// <summary>
		/// Same rules as SetResolutionX, applied to the Z boxes.
		/// </summary>
		private void SetResolutionZ()
		{
			try
			{
				if( ( this.textBoxExWayTurnZ.Text.Length > 0 ) && ( this.textBoxExStepsTurnZ.Text.Length > 0 ) )
				{
					float wayTurnZ = float.Parse( this.textBoxExWayTurnZ.Text );
					int stepsTurnZ = int.Parse( this.textBoxExStepsTurnZ.Text );
					if( ( wayTurnZ != 0 ) && ( stepsTurnZ != 0 ) )
					{
						this.textBoxExResolutionZ.Text = De.Selmerex.SMC4D.Basics.StepCalc.GetAxisResolution(stepsTurnZ, wayTurnZ).ToString();
					}
					else
					{
						this.textBoxExResolutionZ.Text = (""); 
					}
				}
			} catch {}
		}

		/// <summary>
		/// Same rules as SetResolutionX, applied to the A boxes.
		/// </summary>
		private void SetResolutionA()
		{
			try
			{
				if( ( this.textBoxExWayTurnA.Text.Length > 0 ) && ( this.textBoxExStepsTurnA.Text.Length > 0 ) )
				{
					float wayTurnA = float.Parse( this.textBoxExWayTurnA.Text );
					int stepsTurnA = int.Parse( this.textBoxExStepsTurnA.Text );
					if( ( wayTurnA != 0 ) && ( stepsTurnA != 0 ) )
					{
						this.textBoxExResolutionA.Text = De.Selmerex.SMC4D.Basics.StepCalc.GetAxisResolution(stepsTurnA, wayTurnA).ToString();
					}
					else
					{
						this.textBoxExResolutionA.Text = "";
					}
				}
			} catch {}
		}

		/// <summary>
		/// Creates every control and suspends layout while filling the group boxes. It applies
		/// localized resources and sets designer defaults such as the checked radio buttons and
		/// speed limits. It also wires the timer Tick and the A-used and Z2 CheckedChanged
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisU2));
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
            this.checkBoxY = new System.Windows.Forms.CheckBox();
            this.checkBoxX = new System.Windows.Forms.CheckBox();
            this.checkBoxZ2 = new System.Windows.Forms.CheckBox();
            this.checkBoxA2 = new System.Windows.Forms.CheckBox();
            this.radioButtonY2 = new System.Windows.Forms.RadioButton();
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
            this.labelGradientAxis = new LabelGradient.LabelGradient();
            this.groupBoxReferencePoint = new System.Windows.Forms.GroupBox();
            this.radioButtonXY3 = new System.Windows.Forms.RadioButton();
            this.radioButtonXY4 = new System.Windows.Forms.RadioButton();
            this.radioButtonXY1 = new System.Windows.Forms.RadioButton();
            this.radioButtonXY2 = new System.Windows.Forms.RadioButton();
            this.groupBoxArea = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxExAdjust = new De.Selmerex.TextBox.TextBoxEx();
            this.label19 = new System.Windows.Forms.Label();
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
            resources.ApplyResources(this.groupBoxAxisLength, "groupBoxAxisLength");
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
            this.textBoxExAxisLengthA.DecimalOnly = true;
            this.textBoxExAxisLengthA.DefaultText = true;
            this.textBoxExAxisLengthA.DigitOnly = false;
            resources.ApplyResources(this.textBoxExAxisLengthA, "textBoxExAxisLengthA");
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
            this.textBoxExAxisLengthZ.DecimalOnly = true;
            this.textBoxExAxisLengthZ.DefaultText = true;
            this.textBoxExAxisLengthZ.DigitOnly = false;
            resources.ApplyResources(this.textBoxExAxisLengthZ, "textBoxExAxisLengthZ");
            this.textBoxExAxisLengthZ.Name = "textBoxExAxisLengthZ";
            this.textBoxExAxisLengthZ.SignDecimalOnly = false;
            // 
            // textBoxExAxisLengthY
            // 
            this.textBoxExAxisLengthY.DecimalOnly = true;
            this.textBoxExAxisLengthY.DefaultText = true;
            this.textBoxExAxisLengthY.DigitOnly = false;
            resources.ApplyResources(this.textBoxExAxisLengthY, "textBoxExAxisLengthY");
            this.textBoxExAxisLengthY.Name = "textBoxExAxisLengthY";
            this.textBoxExAxisLengthY.SignDecimalOnly = false;
            // 
            // textBoxExAxisLengthX
            // 
            this.textBoxExAxisLengthX.DecimalOnly = true;
            this.textBoxExAxisLengthX.DefaultText = true;
            this.textBoxExAxisLengthX.DigitOnly = false;
            resources.ApplyResources(this.textBoxExAxisLengthX, "textBoxExAxisLengthX");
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
            this.groupBoxAxis.Controls.Add(this.checkBoxZ);
            this.groupBoxAxis.Controls.Add(this.checkBoxY);
            this.groupBoxAxis.Controls.Add(this.checkBoxX);
            this.groupBoxAxis.Controls.Add(this.checkBoxZ2);
            this.groupBoxAxis.Controls.Add(this.checkBoxA2);
            this.groupBoxAxis.Controls.Add(this.radioButtonY2);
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
            resources.ApplyResources(this.groupBoxAxis, "groupBoxAxis");
            this.groupBoxAxis.Name = "groupBoxAxis";
            this.groupBoxAxis.TabStop = false;
            // 
            // checkBoxZ
            // 
            resources.ApplyResources(this.checkBoxZ, "checkBoxZ");
            this.checkBoxZ.Name = "checkBoxZ";
            this.checkBoxZ.UseVisualStyleBackColor = true;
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
            // checkBoxZ2
            // 
            resources.ApplyResources(this.checkBoxZ2, "checkBoxZ2");
            this.checkBoxZ2.Name = "checkBoxZ2";
            this.checkBoxZ2.UseVisualStyleBackColor = true;
            this.checkBoxZ2.CheckedChanged += new System.EventHandler(this.checkBoxZ2_CheckedChanged);
            // 
            // checkBoxA2
            // 
            resources.ApplyResources(this.checkBoxA2, "checkBoxA2");
            this.checkBoxA2.Name = "checkBoxA2";
            this.checkBoxA2.UseVisualStyleBackColor = true;
            // 
            // radioButtonY2
            // 
            resources.ApplyResources(this.radioButtonY2, "radioButtonY2");
            this.radioButtonY2.Name = "radioButtonY2";
            this.radioButtonY2.TabStop = true;
            this.radioButtonY2.UseVisualStyleBackColor = true;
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
            this.textBoxExStepsTurnA.DecimalOnly = false;
            this.textBoxExStepsTurnA.DefaultText = true;
            this.textBoxExStepsTurnA.DigitOnly = true;
            resources.ApplyResources(this.textBoxExStepsTurnA, "textBoxExStepsTurnA");
            this.textBoxExStepsTurnA.Name = "textBoxExStepsTurnA";
            this.textBoxExStepsTurnA.SignDecimalOnly = false;
            // 
            // textBoxExResolutionA
            // 
            this.textBoxExResolutionA.DecimalOnly = true;
            this.textBoxExResolutionA.DefaultText = true;
            this.textBoxExResolutionA.DigitOnly = false;
            resources.ApplyResources(this.textBoxExResolutionA, "textBoxExResolutionA");
            this.textBoxExResolutionA.Name = "textBoxExResolutionA";
            this.textBoxExResolutionA.ReadOnly = true;
            this.textBoxExResolutionA.SignDecimalOnly = false;
            this.textBoxExResolutionA.TabStop = false;
            // 
            // textBoxExWayTurnA
            // 
            this.textBoxExWayTurnA.DecimalOnly = true;
            this.textBoxExWayTurnA.DefaultText = true;
            this.textBoxExWayTurnA.DigitOnly = false;
            resources.ApplyResources(this.textBoxExWayTurnA, "textBoxExWayTurnA");
            this.textBoxExWayTurnA.Name = "textBoxExWayTurnA";
            this.textBoxExWayTurnA.SignDecimalOnly = false;
            // 
            // textBoxExStepsTurnX
            // 
            this.textBoxExStepsTurnX.DecimalOnly = false;
            this.textBoxExStepsTurnX.DefaultText = true;
            this.textBoxExStepsTurnX.DigitOnly = true;
            resources.ApplyResources(this.textBoxExStepsTurnX, "textBoxExStepsTurnX");
            this.textBoxExStepsTurnX.Name = "textBoxExStepsTurnX";
            this.textBoxExStepsTurnX.SignDecimalOnly = false;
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
            // textBoxExStepsTurnZ
            // 
            this.textBoxExStepsTurnZ.DecimalOnly = false;
            this.textBoxExStepsTurnZ.DefaultText = true;
            this.textBoxExStepsTurnZ.DigitOnly = true;
            resources.ApplyResources(this.textBoxExStepsTurnZ, "textBoxExStepsTurnZ");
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
            this.textBoxExResolutionX.DecimalOnly = true;
            this.textBoxExResolutionX.DefaultText = true;
            this.textBoxExResolutionX.DigitOnly = false;
            resources.ApplyResources(this.textBoxExResolutionX, "textBoxExResolutionX");
            this.textBoxExResolutionX.Name = "textBoxExResolutionX";
            this.textBoxExResolutionX.ReadOnly = true;
            this.textBoxExResolutionX.SignDecimalOnly = false;
            this.textBoxExResolutionX.TabStop = false;
            // 
            // textBoxExStepsTurnY
            // 
            this.textBoxExStepsTurnY.DecimalOnly = false;
            this.textBoxExStepsTurnY.DefaultText = true;
            this.textBoxExStepsTurnY.DigitOnly = true;
            resources.ApplyResources(this.textBoxExStepsTurnY, "textBoxExStepsTurnY");
            this.textBoxExStepsTurnY.Name = "textBoxExStepsTurnY";
            this.textBoxExStepsTurnY.SignDecimalOnly = false;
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
            // textBoxExWayTurnX
            // 
            this.textBoxExWayTurnX.DecimalOnly = true;
            this.textBoxExWayTurnX.DefaultText = true;
            this.textBoxExWayTurnX.DigitOnly = false;
            resources.ApplyResources(this.textBoxExWayTurnX, "textBoxExWayTurnX");
            this.textBoxExWayTurnX.Name = "textBoxExWayTurnX";
            this.textBoxExWayTurnX.SignDecimalOnly = false;
            // 
            // textBoxExWayTurnY
            // 
            this.textBoxExWayTurnY.DecimalOnly = true;
            this.textBoxExWayTurnY.DefaultText = true;
            this.textBoxExWayTurnY.DigitOnly = false;
            resources.ApplyResources(this.textBoxExWayTurnY, "textBoxExWayTurnY");
            this.textBoxExWayTurnY.Name = "textBoxExWayTurnY";
            this.textBoxExWayTurnY.SignDecimalOnly = false;
            // 
            // textBoxExWayTurnZ
            // 
            this.textBoxExWayTurnZ.DecimalOnly = true;
            this.textBoxExWayTurnZ.DefaultText = true;
            this.textBoxExWayTurnZ.DigitOnly = false;
            resources.ApplyResources(this.textBoxExWayTurnZ, "textBoxExWayTurnZ");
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
            resources.ApplyResources(this.groupBoxMonitoring, "groupBoxMonitoring");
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
            this.textBoxExMonitoringZ2Min.DecimalOnly = true;
            this.textBoxExMonitoringZ2Min.DefaultText = true;
            this.textBoxExMonitoringZ2Min.DigitOnly = false;
            resources.ApplyResources(this.textBoxExMonitoringZ2Min, "textBoxExMonitoringZ2Min");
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
            this.textBoxExMonitoringZMin.DecimalOnly = true;
            this.textBoxExMonitoringZMin.DefaultText = true;
            this.textBoxExMonitoringZMin.DigitOnly = false;
            resources.ApplyResources(this.textBoxExMonitoringZMin, "textBoxExMonitoringZMin");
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
            this.groupBoxRefSpeed.Controls.Add(this.floatingUpDownRefSpeedZ);
            this.groupBoxRefSpeed.Controls.Add(this.floatingUpDownRefSpeedY);
            this.groupBoxRefSpeed.Controls.Add(this.floatingUpDownRefSpeedX);
            this.groupBoxRefSpeed.Controls.Add(this.label3);
            this.groupBoxRefSpeed.Controls.Add(this.label2);
            this.groupBoxRefSpeed.Controls.Add(this.label1);
            this.groupBoxRefSpeed.Controls.Add(this.labelRefSpeedZ);
            this.groupBoxRefSpeed.Controls.Add(this.labelRefSpeedY);
            this.groupBoxRefSpeed.Controls.Add(this.labelRefSpeedX);
            resources.ApplyResources(this.groupBoxRefSpeed, "groupBoxRefSpeed");
            this.groupBoxRefSpeed.Name = "groupBoxRefSpeed";
            this.groupBoxRefSpeed.TabStop = false;
            // 
            // floatingUpDownRefSpeedZ
            // 
            this.floatingUpDownRefSpeedZ.Increment = 1;
            resources.ApplyResources(this.floatingUpDownRefSpeedZ, "floatingUpDownRefSpeedZ");
            this.floatingUpDownRefSpeedZ.Maximum = 200;
            this.floatingUpDownRefSpeedZ.Minimum = 5;
            this.floatingUpDownRefSpeedZ.Name = "floatingUpDownRefSpeedZ";
            this.floatingUpDownRefSpeedZ.RoundDecimals = 3;
            this.floatingUpDownRefSpeedZ.Value = 20;
            this.floatingUpDownRefSpeedZ.ViewLimit = true;
            // 
            // floatingUpDownRefSpeedY
            // 
            this.floatingUpDownRefSpeedY.Increment = 1;
            resources.ApplyResources(this.floatingUpDownRefSpeedY, "floatingUpDownRefSpeedY");
            this.floatingUpDownRefSpeedY.Maximum = 200;
            this.floatingUpDownRefSpeedY.Minimum = 5;
            this.floatingUpDownRefSpeedY.Name = "floatingUpDownRefSpeedY";
            this.floatingUpDownRefSpeedY.RoundDecimals = 3;
            this.floatingUpDownRefSpeedY.Value = 20;
            this.floatingUpDownRefSpeedY.ViewLimit = true;
            // 
            // floatingUpDownRefSpeedX
            // 
            this.floatingUpDownRefSpeedX.Increment = 1;
            resources.ApplyResources(this.floatingUpDownRefSpeedX, "floatingUpDownRefSpeedX");
            this.floatingUpDownRefSpeedX.Maximum = 100;
            this.floatingUpDownRefSpeedX.Minimum = 5;
            this.floatingUpDownRefSpeedX.Name = "floatingUpDownRefSpeedX";
            this.floatingUpDownRefSpeedX.RoundDecimals = 3;
            this.floatingUpDownRefSpeedX.Value = 20;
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
            // labelGradientAxis
            // 
            this.labelGradientAxis.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientAxis.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientAxis.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientAxis.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labelGradientAxis, "labelGradientAxis");
            this.labelGradientAxis.Name = "labelGradientAxis";
            // 
            // groupBoxReferencePoint
            // 
            this.groupBoxReferencePoint.Controls.Add(this.radioButtonXY3);
            this.groupBoxReferencePoint.Controls.Add(this.radioButtonXY4);
            this.groupBoxReferencePoint.Controls.Add(this.radioButtonXY1);
            this.groupBoxReferencePoint.Controls.Add(this.radioButtonXY2);
            this.groupBoxReferencePoint.Controls.Add(this.groupBoxArea);
            resources.ApplyResources(this.groupBoxReferencePoint, "groupBoxReferencePoint");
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
            this.groupBoxArea.Controls.Add(this.panel1);
            resources.ApplyResources(this.groupBoxArea, "groupBoxArea");
            this.groupBoxArea.Name = "groupBoxArea";
            this.groupBoxArea.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxExAdjust);
            this.groupBox1.Controls.Add(this.label19);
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
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxExAdjust
            // 
            this.textBoxExAdjust.DecimalOnly = false;
            this.textBoxExAdjust.DefaultText = true;
            this.textBoxExAdjust.DigitOnly = false;
            resources.ApplyResources(this.textBoxExAdjust, "textBoxExAdjust");
            this.textBoxExAdjust.Name = "textBoxExAdjust";
            this.textBoxExAdjust.SignDecimalOnly = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // textBoxExMoveAfterReferenceA
            // 
            this.textBoxExMoveAfterReferenceA.DecimalOnly = false;
            this.textBoxExMoveAfterReferenceA.DefaultText = true;
            this.textBoxExMoveAfterReferenceA.DigitOnly = false;
            resources.ApplyResources(this.textBoxExMoveAfterReferenceA, "textBoxExMoveAfterReferenceA");
            this.textBoxExMoveAfterReferenceA.Name = "textBoxExMoveAfterReferenceA";
            this.textBoxExMoveAfterReferenceA.SignDecimalOnly = true;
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
            this.textBoxExMoveAfterReferenceZZ2.DecimalOnly = false;
            this.textBoxExMoveAfterReferenceZZ2.DefaultText = true;
            this.textBoxExMoveAfterReferenceZZ2.DigitOnly = false;
            resources.ApplyResources(this.textBoxExMoveAfterReferenceZZ2, "textBoxExMoveAfterReferenceZZ2");
            this.textBoxExMoveAfterReferenceZZ2.Name = "textBoxExMoveAfterReferenceZZ2";
            this.textBoxExMoveAfterReferenceZZ2.SignDecimalOnly = true;
            // 
            // textBoxExMoveAfterReferenceY
            // 
            this.textBoxExMoveAfterReferenceY.DecimalOnly = false;
            this.textBoxExMoveAfterReferenceY.DefaultText = true;
            this.textBoxExMoveAfterReferenceY.DigitOnly = false;
            resources.ApplyResources(this.textBoxExMoveAfterReferenceY, "textBoxExMoveAfterReferenceY");
            this.textBoxExMoveAfterReferenceY.Name = "textBoxExMoveAfterReferenceY";
            this.textBoxExMoveAfterReferenceY.SignDecimalOnly = true;
            // 
            // textBoxExMoveAfterReferenceX
            // 
            this.textBoxExMoveAfterReferenceX.DecimalOnly = false;
            this.textBoxExMoveAfterReferenceX.DefaultText = true;
            this.textBoxExMoveAfterReferenceX.DigitOnly = false;
            resources.ApplyResources(this.textBoxExMoveAfterReferenceX, "textBoxExMoveAfterReferenceX");
            this.textBoxExMoveAfterReferenceX.Name = "textBoxExMoveAfterReferenceX";
            this.textBoxExMoveAfterReferenceX.SignDecimalOnly = true;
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
            // AxisU2
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxReferencePoint);
            this.Controls.Add(this.groupBoxRefSpeed);
            this.Controls.Add(this.groupBoxMonitoring);
            this.Controls.Add(this.labelGradientAxis);
            this.Controls.Add(this.groupBoxAxis);
            this.Controls.Add(this.groupBoxAxisLength);
            resources.ApplyResources(this, "$this");
            this.Name = "AxisU2";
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

		/// <summary>
		/// Polling recomputes all four resolutions every tick, so edits to any steps or way box
		/// show up within a quarter second without change handlers on the boxes.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			this.SetResolutionX();
			this.SetResolutionY();
			this.SetResolutionZ();
			this.SetResolutionA();
		}

        /// <summary>
        /// Sets which steps and way boxes are editable from the parent's RotateAxis and the A-used
        /// box; the Z boxes are never touched. It runs from OnCreateControl and on A-used changes,
        /// and is public so the parent can call it.
        /// </summary>
        public void SetAxis()
        {
            if (this.myParent.RotateAxis.RotateOn == true)
            {
                // Rotation on and A used: the A boxes are disabled and the X and Y boxes enabled.
                if (this.checkBoxAUsed.Checked == true)
                {
                    this.textBoxExStepsTurnA.Enabled = false;
                    this.textBoxExWayTurnA.Enabled = false;
                    this.textBoxExStepsTurnX.Enabled = true;
                    this.textBoxExWayTurnX.Enabled = true;
                    this.textBoxExStepsTurnY.Enabled = true;
                    this.textBoxExWayTurnY.Enabled = true;
                }
                else
                {
                    // Rotation on and A not used: the rotating axis's boxes are disabled and the A
                    // boxes enabled. The Y check runs second, so if both XRotateAxis and
                    // YRotateAxis are true, Y ends disabled and X enabled. If neither is true, the
                    // enabled states stay as they were.
                    if( this.myParent.RotateAxis.XRotateAxis )
                    {
                        this.textBoxExStepsTurnX.Enabled = false;
                        this.textBoxExWayTurnX.Enabled = false;
                        this.textBoxExStepsTurnA.Enabled = true;
                        this.textBoxExWayTurnA.Enabled = true;
                        this.textBoxExStepsTurnY.Enabled = true;
                        this.textBoxExWayTurnY.Enabled = true;
                    }
                    if( this.myParent.RotateAxis.YRotateAxis )
                    {
                        this.textBoxExStepsTurnY.Enabled = false;
                        this.textBoxExWayTurnY.Enabled = false;
                        this.textBoxExStepsTurnA.Enabled = true;
                        this.textBoxExWayTurnA.Enabled = true;
                        this.textBoxExStepsTurnX.Enabled = true;
                        this.textBoxExWayTurnX.Enabled = true;
                    }
                }
            }
            else
            {
                // Rotation off: the A boxes follow the A-used box, and the X and Y boxes are
                // always editable.
                if (this.checkBoxAUsed.Checked == true)
                {
                    this.textBoxExStepsTurnA.Enabled = true;
                    this.textBoxExWayTurnA.Enabled = true;
                }
                else
                {
                    this.textBoxExStepsTurnA.Enabled = false;
                    this.textBoxExWayTurnA.Enabled = false;
                }
                this.textBoxExStepsTurnX.Enabled = true;
                this.textBoxExWayTurnX.Enabled = true;
                this.textBoxExStepsTurnY.Enabled = true;
                this.textBoxExWayTurnY.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the same refresh sequence as OnCreateControl, with the parent's A speed refreshed
        /// after the pins; SetAxis runs before SetTG and SetZ2.
        /// </summary>
        private void checkBoxAUsed_CheckedChanged(object sender, System.EventArgs e)
		{
            this.myParent.Pins.SetPins();
            this.myParent.Speeds.SetASpeed();
            this.SetAxis();
            this.myParent.TangentialAxis.SetTG();
            this.myParent.Z2.SetZ2();
        }

        /// <summary>
        /// Only the parent's Z2 page is refreshed here; checkBoxA2 has no handler wired in
        /// InitializeComponent.
        /// </summary>
        private void checkBoxZ2_CheckedChanged(object sender, System.EventArgs e)
        {
            this.myParent.Z2.SetZ2();
        }
    }
}
