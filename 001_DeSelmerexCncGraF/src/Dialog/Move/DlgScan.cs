/*
 * Builds a fixed-size dialog in code that holds the scan values only as form state. The caller
 * sets the properties, shows the dialog and reads them back, choosing what to do by the dialog
 * result. The four distances and the lift are passed on as raw text, with no parsing or checking
 * here. Only the two cell counts are held to a range, by their spinners and by their setters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move
{
	/// <summary>
	/// Materialabtastung: the area to scan (AreaX/AreaY from the zero point, mm), the border left
	/// out at each side, the number of cells in X and Y (DivX/DivY; (DivX+1)·(DivY+1) points are
	/// probed) and the lift between points. Results: Yes starts the scan, OK only keeps the
	/// values, Cancel changes nothing.
	/// </summary>
	public class DlgScan : Form
	{
		private CncGraFApp myParent;

		private System.Windows.Forms.TextBox textBoxAreaX;
		private System.Windows.Forms.TextBox textBoxAreaY;
		private System.Windows.Forms.TextBox textBoxBorderX;
		private System.Windows.Forms.TextBox textBoxBorderY;
		private NumericUpDown numericUpDownDivX;
		private NumericUpDown numericUpDownDivY;
		private System.Windows.Forms.TextBox textBoxScanLift;
		private CheckBox checkBoxScanShow;
		private Button buttonScan;
		private Button buttonOK;
		private Button buttonCancel;

		public DlgScan(CncGraFApp aParent)
		{
			myParent = aParent;
			InitializeComponent();
		}

		/// <summary>
		/// Rows start at top 12 and are 26 pixels apart. Each helper adds its own label and input
		/// to Controls, so only the check box and the buttons are added at the end. AcceptButton is
		/// Scan, so pressing Enter starts a scan, while Escape gives Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			textBoxAreaX = AddRow("Area X (mm)", 12, "textBoxAreaX");
			textBoxAreaY = AddRow("Area Y (mm)", 38, "textBoxAreaY");
			textBoxBorderX = AddRow("Border X (mm)", 64, "textBoxBorderX");
			textBoxBorderY = AddRow("Border Y (mm)", 90, "textBoxBorderY");
			numericUpDownDivX = AddDivision("Cells in X", 116, "numericUpDownDivX");
			numericUpDownDivY = AddDivision("Cells in Y", 142, "numericUpDownDivY");
			textBoxScanLift = AddRow("Lift between points (mm)", 168, "textBoxScanLift");
			checkBoxScanShow = new CheckBox();
			checkBoxScanShow.Name = "checkBoxScanShow";
			checkBoxScanShow.Text = "Show the scan area";
			checkBoxScanShow.SetBounds(12, 194, 268, 20);
			buttonScan = new Button();
			buttonScan.Name = "buttonScan";
			buttonScan.Text = "Scan";
			buttonScan.DialogResult = DialogResult.Yes;
			buttonScan.SetBounds(12, 224, 84, 23);
			buttonOK = new Button();
			buttonOK.Name = "buttonOK";
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.SetBounds(104, 224, 84, 23);
			buttonCancel = new Button();
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.SetBounds(196, 224, 84, 23);
			Controls.AddRange(new Control[] { checkBoxScanShow, buttonScan, buttonOK, buttonCancel });
			AcceptButton = buttonScan;
			CancelButton = buttonCancel;
			ClientSize = new Size(292, 259);
			Text = "Material scan";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			Name = "DlgScan";
		}

		/// <summary>
		/// The label sits 3 pixels lower than its box so the two texts line up. The box is returned
		/// so the caller can keep it in a field for the properties.
		/// </summary>
		private System.Windows.Forms.TextBox AddRow(string aText, int aTop, string aName)
		{
			Label aLabel = new Label();
			aLabel.Text = aText;
			aLabel.SetBounds(12, aTop + 3, 180, 18);
			System.Windows.Forms.TextBox aTextBox = new System.Windows.Forms.TextBox();
			aTextBox.Name = aName;
			aTextBox.SetBounds(200, aTop, 80, 20);
			Controls.Add(aLabel);
			Controls.Add(aTextBox);
			return aTextBox;
		}

		/// <summary>
		/// The range 1 to 100 bounds a scan at 101 · 101 = 10201 probed points.
		/// </summary>
		private NumericUpDown AddDivision(string aText, int aTop, string aName)
		{
			Label aLabel = new Label();
			aLabel.Text = aText;
			aLabel.SetBounds(12, aTop + 3, 180, 18);
			NumericUpDown aUpDown = new NumericUpDown();
			aUpDown.Name = aName;
			aUpDown.Minimum = 1;
			aUpDown.Maximum = 100;
			aUpDown.SetBounds(200, aTop, 80, 20);
			Controls.Add(aLabel);
			Controls.Add(aUpDown);
			return aUpDown;
		}

		/// <summary>
		/// The text is passed through unchanged, so an empty or non-numeric entry reaches the
		/// caller as it is.
		/// </summary>
		public string AreaX
		{
			get { return textBoxAreaX.Text; }
			set { textBoxAreaX.Text = value; }
		}

		public string AreaY
		{
			get { return textBoxAreaY.Text; }
			set { textBoxAreaY.Text = value; }
		}

		public string BorderX
		{
			get { return textBoxBorderX.Text; }
			set { textBoxBorderX.Text = value; }
		}

		public string BorderY
		{
			get { return textBoxBorderY.Text; }
			set { textBoxBorderY.Text = value; }
		}

		/// <summary>
		/// Assigning a NumericUpDown value outside Minimum..Maximum throws, so the value is clamped
		/// first: for example, 0 becomes 1 and 250 becomes 100.
		/// </summary>
		public decimal DivX
		{
			get { return numericUpDownDivX.Value; }
			set { numericUpDownDivX.Value = Math.Max(numericUpDownDivX.Minimum, Math.Min(numericUpDownDivX.Maximum, value)); }
		}

		public decimal DivY
		{
			get { return numericUpDownDivY.Value; }
			set { numericUpDownDivY.Value = Math.Max(numericUpDownDivY.Minimum, Math.Min(numericUpDownDivY.Maximum, value)); }
		}

		public string ScanLift
		{
			get { return textBoxScanLift.Text; }
			set { textBoxScanLift.Text = value; }
		}

		public bool ScanShow
		{
			get { return checkBoxScanShow.Checked; }
			set { checkBoxScanShow.Checked = value; }
		}
	}
}
