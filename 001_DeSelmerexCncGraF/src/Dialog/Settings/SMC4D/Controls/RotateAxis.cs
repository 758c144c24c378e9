/*
 * Edits the rotary-axis settings of the parent dialog: an on switch, steps per turn, diameter, an
 * X or Y alignment and a read-only extent derived from the diameter. Switching the axis on, or
 * changing the alignment, makes the parent rebuild its axis and pin assignments. Switching it on
 * also turns off the tangential knife and the Z2 axis. A timer started at control creation
 * refreshes the extent every 250 ms.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
    public partial class RotateAxis : UserControl
    {
        /// <summary>
        /// The handlers reach its Axis, Pins, TangentialAxis and Z2 members, so it must be set
        /// before any of them can fire.
        /// </summary>
        private DlgSMCSettings myParent;

        public RotateAxis(DlgSMCSettings aParent)
        {
            myParent = aParent;
            InitializeComponent();
            // The check box is unchecked after InitializeComponent, so this call only disables the
            // inputs and does not touch the parent yet.
            this.InitRotate();
        }

        #region private Code

        protected override void OnCreateControl()
        {
            // The timer was created on components, so Dispose disposes it along with the control.
            this.timer.Start();
            base.OnCreateControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region public Code

        public string RotateStepsTurn
        {
            get { return this.textBoxExRotateStepsTurn.Text; }
            set { this.textBoxExRotateStepsTurn.Text = value; }
        }

        public bool RotateOn
        {
            get
            {
                return this.checkBoxRotateOn.Checked;
            }
            set { this.checkBoxRotateOn.Checked = value; }

        }

        public string RotateAxisDiameter
        {
            get { return this.textBoxExRotateDiameter.Text; }
            set { this.textBoxExRotateDiameter.Text = value; }
        }

        public bool XRotateAxis
        {
            get { return this.radioButtonXRotate.Checked; }
            // Setting true unchecks the other radio button in the same group box. Setting false
            // alone can leave neither button checked.
            set
            {
                this.radioButtonXRotate.Checked = value;
            }
        }

        public bool YRotateAxis
        {
            get { return this.radioButtonYRotate.Checked; }
            set
            {
                this.radioButtonYRotate.Checked = value;
            }
        }


        /// <summary>
        /// Shows the extent only while the axis is on and the diameter parses as a float in the
        /// current culture. The value is rounded to three decimals and printed as a decimal.
        /// Otherwise the extent box is blanked.
        /// </summary>
        private void SetRotateRange()
        {
            float value;
            if (this.textBoxExRotateDiameter.Text.Length > 0 && this.checkBoxRotateOn.Checked
                && float.TryParse(this.textBoxExRotateDiameter.Text, out value))
            {
                this.textBoxExExtent.Text = ((decimal)Math.Round(De.Selmerex.Utility.Formulary.MathEx.GetExtent(value), 3)).ToString();
            }
            else
            {
                this.textBoxExExtent.Text = "";
            }
        }
        #endregion

        private void timer_Tick(object sender, EventArgs e) { this.SetRotateRange(); }

        /// <summary>
        /// The parent rebuilds axes and pins first, then InitRotate toggles the inputs. When the
        /// axis is on, InitRotate also switches off the knife and Z2. CheckedChanged fires only on
        /// a real change, so Z2 setting this back to off does not loop.
        /// </summary>
        private void checkBoxRotateOn_CheckedChanged(object sender, EventArgs e)
        {
            myParent.Axis.SetAxis();
            myParent.Pins.SetPins();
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

            if (this.checkBoxRotateOn.Checked)
            {
                myParent.TangentialAxis.TGKnifeOn = false;
                myParent.Z2.On = false;
            }
        }

        /// <summary>
        /// Both radio handlers fire on a switch, including the one losing its check. The Checked
        /// guard makes only the newly chosen button rebuild axes and pins.
        /// </summary>
        private void radioButtonXRotate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonXRotate.Checked)
            {
                myParent.Axis.SetAxis();
                myParent.Pins.SetPins();
            }
        }

        private void radioButtonYRotate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonYRotate.Checked)
            {
                myParent.Axis.SetAxis();
                myParent.Pins.SetPins();
            }
        }
    }
}
