/*
 * Offers the two forms of scan export and the flight height. Vectors and FlightHeight read and
 * write the controls directly, so values set before ShowDialog become the shown defaults and the
 * values read afterwards are what the user left; OK and Cancel close the window through their
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.File
{
	/// <summary>
	/// ScanToDin-Eigenschaften: the material scan is exported as DIN 66025 either as lines along
	/// the scan rows or as single points, with the tool lifted to the flight height between rows
	/// or points.
	/// </summary>
	public class DlgScanToDin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxProperties;
		private System.Windows.Forms.Label labelOutput;
		private System.Windows.Forms.RadioButton radioButtonVectors;
		private System.Windows.Forms.RadioButton radioButtonPoints;
		private System.Windows.Forms.Label labelFlightHeight;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExFlightHeight;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public DlgScanToDin()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True: lines along the rows; false: points.
		/// </summary>
		public bool Vectors
		{
			get { return radioButtonVectors.Checked; }
			// Setting either button checks it and unchecks the other, as both share one container,
			// so false always selects Points.
			set
			{
				if (value)
					radioButtonVectors.Checked = true;
				else
					radioButtonPoints.Checked = true;
			}
		}

		/// <summary>
		/// Flight height in mm above the highest scanned point, as text.
		/// </summary>
		public string FlightHeight { get { return TextBoxExFlightHeight.Text; } set { TextBoxExFlightHeight.Text = value; } }

		private void InitializeComponent()
		{
			this.groupBoxProperties = new System.Windows.Forms.GroupBox();
			this.labelOutput = new System.Windows.Forms.Label();
			this.radioButtonVectors = new System.Windows.Forms.RadioButton();
			this.radioButtonPoints = new System.Windows.Forms.RadioButton();
			this.labelFlightHeight = new System.Windows.Forms.Label();
			this.TextBoxExFlightHeight = new De.Selmerex.TextBox.TextBoxEx();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxProperties.SuspendLayout();
			this.SuspendLayout();
			this.groupBoxProperties.Controls.AddRange(new Control[] { this.labelOutput, this.radioButtonVectors, this.radioButtonPoints, this.labelFlightHeight, this.TextBoxExFlightHeight });
			this.groupBoxProperties.Location = new System.Drawing.Point(8, 8);
			this.groupBoxProperties.Size = new System.Drawing.Size(240, 110);
			this.groupBoxProperties.TabStop = false;
			this.groupBoxProperties.Text = "DIN 66025";
			this.labelOutput.Location = new System.Drawing.Point(10, 22);
			this.labelOutput.Size = new System.Drawing.Size(70, 18);
			this.labelOutput.Text = "Output:";
			this.radioButtonVectors.Checked = true;
			this.radioButtonVectors.Location = new System.Drawing.Point(84, 20);
			this.radioButtonVectors.Name = "radioButtonVectors";
			this.radioButtonVectors.Size = new System.Drawing.Size(140, 20);
			this.radioButtonVectors.TabStop = true;
			this.radioButtonVectors.Text = "Vectors";
			this.radioButtonPoints.Location = new System.Drawing.Point(84, 44);
			this.radioButtonPoints.Name = "radioButtonPoints";
			this.radioButtonPoints.Size = new System.Drawing.Size(140, 20);
			this.radioButtonPoints.Text = "Points";
			this.labelFlightHeight.Location = new System.Drawing.Point(10, 78);
			this.labelFlightHeight.Size = new System.Drawing.Size(130, 18);
			this.labelFlightHeight.Text = "Flight height [mm]:";
			this.TextBoxExFlightHeight.DecimalOnly = true;
			this.TextBoxExFlightHeight.DefaultText = true;
			this.TextBoxExFlightHeight.Location = new System.Drawing.Point(144, 75);
			this.TextBoxExFlightHeight.Name = "TextBoxExFlightHeight";
			this.TextBoxExFlightHeight.Size = new System.Drawing.Size(80, 20);
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(256, 12);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(256, 42);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(344, 126);
			this.Controls.AddRange(new Control[] { this.groupBoxProperties, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgScanToDin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export scan data";
			this.groupBoxProperties.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
