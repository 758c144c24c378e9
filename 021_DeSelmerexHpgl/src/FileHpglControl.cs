/*
 * Exposes HPGL settings as typed properties that read and write the control's child controls
 * directly, so values are stored only in the UI: the arc option is a combo box index, spindle
 * acceleration and tool wait times are numeric fields, and the pump, view and unit settings are
 * check boxes and a unit control.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.Hpgl
{
	public partial class FileHpglControl : System.Windows.Forms.UserControl
	{
		public FileHpglControl()
		{
			InitializeComponent();
		}

		#region Property +Hpgl
		public byte ArcSolution
		{
			get
			{
				try
				{
					return (byte)comboBoxHpglCircle.SelectedIndex;
				}
				catch
				{
					return (byte)0;
				}
			}
			set
			{
                try
                {
                    // Only indices 0 to 3 exist in the four-item list; any other value throws and
                    // the catch falls back to 0, so setting 7 selects the first entry.
                    comboBoxHpglCircle.SelectedIndex = value;
                }
                catch 
                {
                    comboBoxHpglCircle.SelectedIndex = 0;
                }
			}
		}

        public decimal SpindleAccelerationTime
		{
            get { return this.numericUpDownSpindleAccelerationTime.Value; }
            // NumericUpDown throws rather than clamps, so values above the designer Maximum of
            // 20000 fail here.
            set { this.numericUpDownSpindleAccelerationTime.Value = value; }
		}

        public decimal HpglTimePostToolLowering
        {
            get { return this.numericUpDownWarteZeitNachWerkzeugsenken.Value; }
            set { this.numericUpDownWarteZeitNachWerkzeugsenken.Value = value; }
		}

        public decimal TimePostToolHigher
        {
            get { return this.numericUpDownWarteZeitVorWerkzeugheben.Value; }
            set { this.numericUpDownWarteZeitVorWerkzeugheben.Value = value; }
		}

		public bool HpglPumpAlwaysOn
		{
			get { return this.checkBoxHpglPumpAlwaysOn.Checked; }
			set { this.checkBoxHpglPumpAlwaysOn.Checked = value; }
		}

		public bool PumpOnAfterPD
		{
			get { return this.checkBoxPumpOnAfterPD.Checked; }
			set { this.checkBoxPumpOnAfterPD.Checked = value; }
		}

		/// <summary>
		/// Same check box as PumpOnAfterPD, so setting either property changes both.
		/// </summary>
		public bool HpglPumpOnAfterPD
		{
			get { return this.checkBoxPumpOnAfterPD.Checked; }
			set { this.checkBoxPumpOnAfterPD.Checked = value; }
		}

		private void checkBoxHpglPumpAlwaysOn_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxHpglPumpAlwaysOn.Checked)
			{
				// Clearing before disabling keeps the after-PD option from staying on while the
				// pump runs always.
				checkBoxPumpOnAfterPD.Checked=false;
				checkBoxPumpOnAfterPD.Enabled=false;
			}
			else
			{
				// Unchecking only re-enables the box; its earlier checked state is not restored.
				checkBoxPumpOnAfterPD.Enabled = true;
			}
		}

        #endregion

        #region Property +Layout

        /// <summary>
        /// double Unit aus UnitControl.Unit
        /// </summary>
		public double Unit
		{
			get { return this.unitControl.Unit; }
			set { this.unitControl.Unit = value; }
		}

		public bool ViewProperties
		{
			get { return this.checkBoxView.Checked; }
			set { this.checkBoxView.Checked = value; }
		}
		#endregion
	}
}
