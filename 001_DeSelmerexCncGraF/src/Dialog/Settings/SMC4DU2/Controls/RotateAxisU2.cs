/*
 * Edits the rotation-axis settings inside a parent settings dialog: an on/off check box, steps per
 * turn, diameter, X or Y alignment, and a read-only extent derived from the diameter. A 250 ms
 * timer, started when the control is created, keeps recomputing the extent from the diameter text.
 * Toggling the check box or changing the alignment makes the parent refresh its axis and pin
 * panels. Switching rotation on also turns off the parent's tangential knife and Z2 settings.
 */
namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls 
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using System.Resources;

    using De.Selmerex.Utility.Formulary;

    #endregion

    public class RotateAxisU2 : System.Windows.Forms.UserControl
    {
        #region Members
        
        /// <summary>
        /// Owning dialog, reached by every handler to refresh its Axis and Pins panels and to
        /// switch off TangentialAxis and Z2; it must be set before InitRotate or any handler runs.
        /// </summary>
        private DlgSMCSettingsU2                myParent;
        private De.Selmerex.TextBox.TextBoxEx    textBoxExRotateStepsTurn;
        private System.Windows.Forms.RadioButton radioButtonXRotate;
        private De.Selmerex.TextBox.TextBoxEx    textBoxExRotateDiameter;
        private De.Selmerex.TextBox.TextBoxEx    textBoxExExtent;
        private System.Windows.Forms.RadioButton radioButtonYRotate;
        private System.Windows.Forms.GroupBox groupBoxRotateAxis;
        private System.Windows.Forms.Label labelRotateStepsTurn;
        private System.Windows.Forms.Label labelRotateAlignment;
        private System.Windows.Forms.Label labelExtentMM;
        private System.Windows.Forms.Label labelRotateDiameter;
        private System.Windows.Forms.Label labelDiameterMM;
        private System.Windows.Forms.Label labelExtent;
        private LabelGradient.LabelGradient labelGradientRotateAxis;
        /// <summary>
        /// Polls every 250 ms so the extent follows the diameter text without a text-changed
        /// handler.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.CheckBox checkBoxRotateOn;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Contructor

        public RotateAxisU2(DlgSMCSettingsU2 aParent)
        {
            this.myParent = aParent;

            this.InitializeComponent();
            // Runs after InitializeComponent so the controls exist. The check box starts
            // unchecked, so by default this only disables the fields and leaves the parent alone.
            this.InitRotate();
        }

        /// <summary>
        /// Raises the CreateControl method.
        /// </summary>
        protected override void OnCreateControl() 
        {
            // The polling starts only once the control is created, so no extent is computed before
            // the control is shown.
            this.timer.Start();
            base.OnCreateControl();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }	

        #endregion Contructor

        #region Access Properties

        /// <summary>
        /// The text is passed through unparsed, so callers must validate it themselves.
        /// </summary>
        public string  RotateStepsTurn
        {
            set
            {
                this.textBoxExRotateStepsTurn.Text = value;
            }
            get
            {
                return this.textBoxExRotateStepsTurn.Text;
            }
        }

        public bool    RotateOn
        {
            set
            {
                this.checkBoxRotateOn.Checked = value;
            }
            get
            {
                return this.checkBoxRotateOn.Checked;
            }
        }

        public string RotateAxisDiameter
        {
            set
            {
                this.textBoxExRotateDiameter.Text = value;
            }
            get
            {
                return this.textBoxExRotateDiameter.Text;
            }
        }

        /// <summary>
        /// Both radio buttons sit in the same group box, so setting one to true clears the other
        /// and fires the parent refresh. Setting one to false does not check the other.
        /// </summary>
        public bool    XRotateAxis
        {
            set
            {
                this.radioButtonXRotate.Checked = value;
            }
            get
            {
                return this.radioButtonXRotate.Checked;
            }
        }

        public bool YRotateAxis 
        {
            set
            {
                this.radioButtonYRotate.Checked = value;
            }
            get
            {
                return this.radioButtonYRotate.Checked;
            }
        }


        #endregion Access Properties

        /// <summary>
        /// Shows the extent only when rotation is on and the diameter parses as a float; the result
        /// is rounded to three places and printed as a decimal. Any failed condition falls through
        /// to the blank output below.
        /// </summary>
        private void SetRotateRange()
        {
            float iDiameter;
            if ((this.textBoxExRotateDiameter.Text.Length > 0) && this.checkBoxRotateOn.Checked
                && float.TryParse(this.textBoxExRotateDiameter.Text, out iDiameter))
            {
                // float.TryParse uses the current culture. Text that is not yet a complete number
                // blanks the result until the next tick.

                this.textBoxExExtent.Text = ((decimal)Math.Round(MathEx.GetExtent(iDiameter),3)).ToString();
                return;
            }

            // An empty, unparsable or disabled diameter blanks the extent instead of keeping a
            // stale value.
            this.textBoxExExtent.Text = "";
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RotateAxisU2));
			this.textBoxExRotateStepsTurn = new De.Selmerex.TextBox.TextBoxEx();
			this.radioButtonXRotate = new System.Windows.Forms.RadioButton();
			this.labelRotateStepsTurn = new System.Windows.Forms.Label();
			this.labelRotateAlignment = new System.Windows.Forms.Label();
			this.labelExtentMM = new System.Windows.Forms.Label();
			this.labelRotateDiameter = new System.Windows.Forms.Label();
			this.labelDiameterMM = new System.Windows.Forms.Label();
			this.textBoxExRotateDiameter = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExExtent = new De.Selmerex.TextBox.TextBoxEx();
			this.labelExtent = new System.Windows.Forms.Label();
			this.radioButtonYRotate = new System.Windows.Forms.RadioButton();
			this.groupBoxRotateAxis = new System.Windows.Forms.GroupBox();
			this.checkBoxRotateOn = new System.Windows.Forms.CheckBox();
			this.labelGradientRotateAxis = new LabelGradient.LabelGradient();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.groupBoxRotateAxis.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxExRotateStepsTurn
			// 
			this.textBoxExRotateStepsTurn.AccessibleDescription = null;
			this.textBoxExRotateStepsTurn.AccessibleName = null;
			resources.ApplyResources(this.textBoxExRotateStepsTurn, "textBoxExRotateStepsTurn");
			this.textBoxExRotateStepsTurn.BackgroundImage = null;
			this.textBoxExRotateStepsTurn.DecimalOnly = true;
			this.textBoxExRotateStepsTurn.DefaultText = true;
			this.textBoxExRotateStepsTurn.DigitOnly = false;
			this.textBoxExRotateStepsTurn.Font = null;
			this.textBoxExRotateStepsTurn.Name = "textBoxExRotateStepsTurn";
			this.textBoxExRotateStepsTurn.SignDecimalOnly = false;
			// 
			// radioButtonXRotate
			// 
			this.radioButtonXRotate.AccessibleDescription = null;
			this.radioButtonXRotate.AccessibleName = null;
			resources.ApplyResources(this.radioButtonXRotate, "radioButtonXRotate");
			this.radioButtonXRotate.BackgroundImage = null;
			this.radioButtonXRotate.Checked = true;
			this.radioButtonXRotate.Font = null;
			this.radioButtonXRotate.Name = "radioButtonXRotate";
			this.radioButtonXRotate.TabStop = true;
			this.radioButtonXRotate.CheckedChanged += new System.EventHandler(this.radioButtonXRotate_CheckedChanged);
			// 
			// labelRotateStepsTurn
			// 
			this.labelRotateStepsTurn.AccessibleDescription = null;
			this.labelRotateStepsTurn.AccessibleName = null;
			resources.ApplyResources(this.labelRotateStepsTurn, "labelRotateStepsTurn");
			this.labelRotateStepsTurn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelRotateStepsTurn.Font = null;
			this.labelRotateStepsTurn.Name = "labelRotateStepsTurn";
			// 
			// labelRotateAlignment
			// 
			this.labelRotateAlignment.AccessibleDescription = null;
			this.labelRotateAlignment.AccessibleName = null;
			resources.ApplyResources(this.labelRotateAlignment, "labelRotateAlignment");
			this.labelRotateAlignment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelRotateAlignment.Font = null;
			this.labelRotateAlignment.Name = "labelRotateAlignment";
			// 
			// labelExtentMM
			// 
			this.labelExtentMM.AccessibleDescription = null;
			this.labelExtentMM.AccessibleName = null;
			resources.ApplyResources(this.labelExtentMM, "labelExtentMM");
			this.labelExtentMM.Font = null;
			this.labelExtentMM.Name = "labelExtentMM";
			// 
			// labelRotateDiameter
			// 
			this.labelRotateDiameter.AccessibleDescription = null;
			this.labelRotateDiameter.AccessibleName = null;
			resources.ApplyResources(this.labelRotateDiameter, "labelRotateDiameter");
			this.labelRotateDiameter.Font = null;
			this.labelRotateDiameter.Name = "labelRotateDiameter";
			// 
			// labelDiameterMM
			// 
			this.labelDiameterMM.AccessibleDescription = null;
			this.labelDiameterMM.AccessibleName = null;
			resources.ApplyResources(this.labelDiameterMM, "labelDiameterMM");
			this.labelDiameterMM.Font = null;
			this.labelDiameterMM.Name = "labelDiameterMM";
			// 
			// textBoxExRotateDiameter
			// 
			this.textBoxExRotateDiameter.AccessibleDescription = null;
			this.textBoxExRotateDiameter.AccessibleName = null;
			resources.ApplyResources(this.textBoxExRotateDiameter, "textBoxExRotateDiameter");
			this.textBoxExRotateDiameter.BackgroundImage = null;
			this.textBoxExRotateDiameter.DecimalOnly = true;
			this.textBoxExRotateDiameter.DefaultText = true;
			this.textBoxExRotateDiameter.DigitOnly = false;
			this.textBoxExRotateDiameter.Font = null;
			this.textBoxExRotateDiameter.Name = "textBoxExRotateDiameter";
			this.textBoxExRotateDiameter.SignDecimalOnly = false;
			// 
			// textBoxExExtent
			// 
			this.textBoxExExtent.AccessibleDescription = null;
			this.textBoxExExtent.AccessibleName = null;
			resources.ApplyResources(this.textBoxExExtent, "textBoxExExtent");
			this.textBoxExExtent.BackgroundImage = null;
			this.textBoxExExtent.DecimalOnly = true;
			this.textBoxExExtent.DefaultText = true;
			this.textBoxExExtent.DigitOnly = false;
			this.textBoxExExtent.Font = null;
			this.textBoxExExtent.Name = "textBoxExExtent";
			this.textBoxExExtent.ReadOnly = true;
			this.textBoxExExtent.SignDecimalOnly = false;
			this.textBoxExExtent.TabStop = false;
			// 
			// labelExtent
			// 
			this.labelExtent.AccessibleDescription = null;
			this.labelExtent.AccessibleName = null;
			resources.ApplyResources(this.labelExtent, "labelExtent");
			this.labelExtent.Font = null;
			this.labelExtent.Name = "labelExtent";
			// 
			// radioButtonYRotate
			// 
			this.radioButtonYRotate.AccessibleDescription = null;
			this.radioButtonYRotate.AccessibleName = null;
			resources.ApplyResources(this.radioButtonYRotate, "radioButtonYRotate");
			this.radioButtonYRotate.BackgroundImage = null;
			this.radioButtonYRotate.Font = null;
			this.radioButtonYRotate.Name = "radioButtonYRotate";
			this.radioButtonYRotate.CheckedChanged += new System.EventHandler(this.radioButtonYRotate_CheckedChanged);
			// 
			// groupBoxRotateAxis
			// 
			this.groupBoxRotateAxis.AccessibleDescription = null;
			this.groupBoxRotateAxis.AccessibleName = null;
			resources.ApplyResources(this.groupBoxRotateAxis, "groupBoxRotateAxis");
			this.groupBoxRotateAxis.BackgroundImage = null;
			this.groupBoxRotateAxis.Controls.Add(this.checkBoxRotateOn);
			this.groupBoxRotateAxis.Controls.Add(this.textBoxExExtent);
			this.groupBoxRotateAxis.Controls.Add(this.labelExtent);
			this.groupBoxRotateAxis.Controls.Add(this.radioButtonYRotate);
			this.groupBoxRotateAxis.Controls.Add(this.radioButtonXRotate);
			this.groupBoxRotateAxis.Controls.Add(this.textBoxExRotateStepsTurn);
			this.groupBoxRotateAxis.Controls.Add(this.labelRotateStepsTurn);
			this.groupBoxRotateAxis.Controls.Add(this.labelRotateAlignment);
			this.groupBoxRotateAxis.Controls.Add(this.labelExtentMM);
			this.groupBoxRotateAxis.Controls.Add(this.labelRotateDiameter);
			this.groupBoxRotateAxis.Controls.Add(this.labelDiameterMM);
			this.groupBoxRotateAxis.Controls.Add(this.textBoxExRotateDiameter);
			this.groupBoxRotateAxis.Font = null;
			this.groupBoxRotateAxis.Name = "groupBoxRotateAxis";
			this.groupBoxRotateAxis.TabStop = false;
			// 
			// checkBoxRotateOn
			// 
			this.checkBoxRotateOn.AccessibleDescription = null;
			this.checkBoxRotateOn.AccessibleName = null;
			resources.ApplyResources(this.checkBoxRotateOn, "checkBoxRotateOn");
			this.checkBoxRotateOn.BackgroundImage = null;
			this.checkBoxRotateOn.Font = null;
			this.checkBoxRotateOn.Name = "checkBoxRotateOn";
			this.checkBoxRotateOn.CheckedChanged += new System.EventHandler(this.checkBoxRotateOn_CheckedChanged);
			// 
			// labelGradientRotateAxis
			// 
			this.labelGradientRotateAxis.AccessibleDescription = null;
			this.labelGradientRotateAxis.AccessibleName = null;
			resources.ApplyResources(this.labelGradientRotateAxis, "labelGradientRotateAxis");
			this.labelGradientRotateAxis.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientRotateAxis.Font = null;
			this.labelGradientRotateAxis.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientRotateAxis.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientRotateAxis.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientRotateAxis.Name = "labelGradientRotateAxis";
			// 
			// timer
			// 
			this.timer.Interval = 250;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// RotateAxisU2
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.labelGradientRotateAxis);
			this.Controls.Add(this.groupBoxRotateAxis);
			this.Font = null;
			this.Name = "RotateAxisU2";
			this.groupBoxRotateAxis.ResumeLayout(false);
			this.groupBoxRotateAxis.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion

        #region Event Handler Timer

        private void timer_Tick(object sender, System.EventArgs e)
        {
            this.SetRotateRange();
        }

        #endregion // Handle Events Timer

        #region Other Events

        /// <summary>
        /// The parent's axis and pin panels are refreshed before InitRotate runs, so they see the
        /// new check state before the knife and Z2 settings are switched off.
        /// </summary>
        private void checkBoxRotateOn_CheckedChanged(object sender, System.EventArgs e)
        {
            this.myParent.Axis.SetAxis();
            this.myParent.Pins.SetPins();

            this.InitRotate();
        }

        private void InitRotate()
        {
            this.textBoxExRotateStepsTurn.Enabled = this.checkBoxRotateOn.Checked;
            this.textBoxExRotateDiameter.Enabled = this.checkBoxRotateOn.Checked;
            this.radioButtonXRotate.Enabled = this.checkBoxRotateOn.Checked;
            this.radioButtonYRotate.Enabled = this.checkBoxRotateOn.Checked;
            this.labelRotateStepsTurn.Enabled = this.checkBoxRotateOn.Checked;
            this.labelRotateDiameter.Enabled = this.checkBoxRotateOn.Checked;
            this.labelDiameterMM.Enabled = this.checkBoxRotateOn.Checked;
            this.labelExtent.Enabled = this.checkBoxRotateOn.Checked;
            this.labelExtentMM.Enabled = this.checkBoxRotateOn.Checked;
            this.labelRotateAlignment.Enabled = this.checkBoxRotateOn.Checked;

            // This runs only when rotation is switched on. Switching it off leaves the knife and
            // Z2 settings as they are and does not restore them.
            if (this.checkBoxRotateOn.Checked)
            {
                this.myParent.TangentialAxis.TGKnifeOn = false;
                this.myParent.Z2.On = false;
            }
        }

        /// <summary>
        /// Switching alignment fires CheckedChanged on both buttons, and this check makes only the
        /// newly checked one refresh the parent, so the refresh happens once.
        /// </summary>
        private void radioButtonXRotate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonXRotate.Checked)
            {
                this.myParent.Axis.SetAxis();
                this.myParent.Pins.SetPins();
            }
        }

        private void radioButtonYRotate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonYRotate.Checked)
            {
                this.myParent.Axis.SetAxis();
                this.myParent.Pins.SetPins();
            }
        }

        #endregion // Handle Events
    }
}
