/*
 * Edits a second Z axis in the parent dialog: an on switch, X and Y offsets, and the relay for its
 * spindle. The axis can be switched on only while the parent's A axis is in use. Switching it on
 * turns off the rotary axis and the tangential knife and makes the parent reassign its pins.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
    public partial class Z2 : UserControl
    {
        private DlgSMCSettings myParent;

        public Z2(DlgSMCSettings aParent)
        {
            myParent = aParent;

            InitializeComponent();
            // SetZ2 reads the parent's Axis, so the parent must already have created it.
            this.SetZ2();
        }

        public bool On
        {
            get { return this.checkBoxZ2On.Checked; }
            set { this.checkBoxZ2On.Checked = value; }
        }

        public string OffsetX
        {
            get { return this.textBoxExOffsetX.Text; }
            set { this.textBoxExOffsetX.Text = value; }
        }

        public string OffsetY
        {
            get { return this.textBoxExOffsetY.Text; }
            set { this.textBoxExOffsetY.Text = value; }
        }

        /// <summary>
        /// setzt das Relay für die Z-Achse
        /// das wird benötigt falls der Werkzeugspindel Motor gestartet werden muss
        /// </summary>
        public int RelayForSpindleZ2
        {
            get
            {
                // With no selection the index is -1 and indexing throws. Non-numeric item text
                // also throws. Both cases return 0.
                try { return Int32.Parse((String)comboBoxRelayForSpindleZ2.Items[comboBoxRelayForSpindleZ2.SelectedIndex]); }
                catch { return 0; }
            }
            set
            {
                try
                {
                    // Maps 1 to 4 onto indices 0 to 3. Any other value, for example 0 or 7,
                    // selects index 0.
                    switch (value)
                    {
                        case 1: comboBoxRelayForSpindleZ2.SelectedIndex = 0; break;
                        case 2: comboBoxRelayForSpindleZ2.SelectedIndex = 1; break;
                        case 3: comboBoxRelayForSpindleZ2.SelectedIndex = 2; break;
                        case 4: comboBoxRelayForSpindleZ2.SelectedIndex = 3; break;
                        default: comboBoxRelayForSpindleZ2.SelectedIndex = 0; break;
                    }
                }
                catch { comboBoxRelayForSpindleZ2.SelectedIndex = 0; }
            }
        }

        /// <summary>
        /// When the A axis is used, only the check box is re-enabled and the group box keeps
        /// following it. Otherwise unchecking fires the change handler if the box was checked, and
        /// then the whole section is locked.
        /// </summary>
        public void SetZ2()
        {
            if (myParent.Axis.AUsed) { this.checkBoxZ2On.Enabled = true; }
            else
            {
                this.checkBoxZ2On.Checked = false;
                this.groupBoxZ2.Enabled = false;
                this.checkBoxZ2On.Enabled = false;
            }
        }

        /// <summary>
        /// Setting RotateOn to false fires the rotary axis's own handler, which rebuilds axes and
        /// pins once more.
        /// </summary>
        private void checkBoxZ2On_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxZ2.Enabled = this.checkBoxZ2On.Checked;
            myParent.Pins.SetPins();
            if (this.checkBoxZ2On.Checked)
            {
                myParent.RotateAxis.RotateOn = false;
                myParent.TangentialAxis.TGKnifeOn = false;
            }
        }
    }
}
