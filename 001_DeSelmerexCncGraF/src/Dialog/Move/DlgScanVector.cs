/*
 * A fixed dialog laid out as designer code. The caller presets ScanLift and Repeat, shows it, and
 * reads both back when it returns OK from the Start button. Enter starts and Escape cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move
{
	/// <summary>
	/// Dialog "Fahren | Scannen | Zeichnung scannen": the lift between two scanned points and
	/// whether the path is scanned a second time, so that DlgScanVectorOut can show how far the two
	/// passes differ.
	/// </summary>
	public class DlgScanVector : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelScanLift;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExScanLift;
		private System.Windows.Forms.CheckBox checkBoxRepeat;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public DlgScanVector()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lift in mm as text; ScanDrawing parses it.
		/// </summary>
		public string ScanLift { get { return TextBoxExScanLift.Text; } set { TextBoxExScanLift.Text = value; } }
		/// <summary>
		/// Only the check box state; this dialog runs no scan itself.
		/// </summary>
		public bool Repeat { get { return checkBoxRepeat.Checked; } set { checkBoxRepeat.Checked = value; } }

		private void InitializeComponent()
		{
			this.labelScanLift = new System.Windows.Forms.Label();
			this.TextBoxExScanLift = new De.Selmerex.TextBox.TextBoxEx();
			this.checkBoxRepeat = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelScanLift.Location = new System.Drawing.Point(12, 17);
			this.labelScanLift.Size = new System.Drawing.Size(150, 18);
			this.labelScanLift.Text = "Lift between points [mm]:";
			this.TextBoxExScanLift.DecimalOnly = true;
			this.TextBoxExScanLift.DefaultText = true;
			this.TextBoxExScanLift.Location = new System.Drawing.Point(166, 14);
			this.TextBoxExScanLift.Name = "TextBoxExScanLift";
			this.TextBoxExScanLift.Size = new System.Drawing.Size(80, 20);
			this.TextBoxExScanLift.TabIndex = 0;
			this.checkBoxRepeat.Location = new System.Drawing.Point(12, 42);
			this.checkBoxRepeat.Name = "checkBoxRepeat";
			this.checkBoxRepeat.Size = new System.Drawing.Size(234, 20);
			this.checkBoxRepeat.TabIndex = 1;
			this.checkBoxRepeat.Text = "Scan twice and compare";
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(80, 72);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "Start";
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(166, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(258, 106);
			this.Controls.AddRange(new Control[] { this.labelScanLift, this.TextBoxExScanLift, this.checkBoxRepeat, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgScanVector";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Scan drawing";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
