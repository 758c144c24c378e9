/*
 * Ends through three buttons whose DialogResult values close the form: OK, Yes for mouse
 * placement, and Cancel, with Enter and Escape bound to OK and Cancel. The position choice is a
 * pair of radio buttons in one group. The X and Y boxes follow the "at position" button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.File
{
	/// <summary>
	/// Dialog "Datei | Datei einfügen": where the inserted file goes. OK places it at its own
	/// position from the file (OriginalPosition) or at X/Y (Position); "Place with mouse" ends with
	/// DialogResult.Yes and the data then follows a click into the 2D view (Insert.AddToSet);
	/// Cancel inserts nothing.
	/// </summary>
	public class DlgInsertFile : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxPosition;
		private System.Windows.Forms.RadioButton radioButtonOriginalPosition;
		private System.Windows.Forms.RadioButton radioButtonPosition;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Label labelY;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExX;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExY;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonMouse;
		private System.Windows.Forms.Button buttonCancel;

		public DlgInsertFile()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setting OriginalPosition to true unchecks the position button, which disables X and Y
		/// through its handler.
		/// </summary>
		public bool OriginalPosition { get { return radioButtonOriginalPosition.Checked; } set { radioButtonOriginalPosition.Checked = value; } }
		public bool Position { get { return radioButtonPosition.Checked; } set { radioButtonPosition.Checked = value; } }

		/// <summary>
		/// Insert position in mm as text; DialogUpdater parses it.
		/// </summary>
		public string X { get { return TextBoxExX.Text; } set { TextBoxExX.Text = value; } }
		public string Y { get { return TextBoxExY.Text; } set { TextBoxExY.Text = value; } }

		/// <summary>
		/// X and Y only count for "at position".
		/// </summary>
		private void radioButtonPosition_CheckedChanged(object sender, EventArgs e)
		{
			TextBoxExX.Enabled = radioButtonPosition.Checked;
			TextBoxExY.Enabled = radioButtonPosition.Checked;
		}

		/// <summary>
		/// radioButtonPosition is checked before its handler is attached, so no event runs during
		/// construction. The X and Y boxes start enabled, which matches that checked state.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxPosition = new System.Windows.Forms.GroupBox();
			this.radioButtonOriginalPosition = new System.Windows.Forms.RadioButton();
			this.radioButtonPosition = new System.Windows.Forms.RadioButton();
			this.labelX = new System.Windows.Forms.Label();
			this.labelY = new System.Windows.Forms.Label();
			this.TextBoxExX = new De.Selmerex.TextBox.TextBoxEx();
			this.TextBoxExY = new De.Selmerex.TextBox.TextBoxEx();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonMouse = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxPosition.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxPosition
			// 
			this.groupBoxPosition.Controls.AddRange(new Control[] { this.radioButtonOriginalPosition, this.radioButtonPosition, this.labelX, this.TextBoxExX, this.labelY, this.TextBoxExY });
			this.groupBoxPosition.Location = new System.Drawing.Point(8, 8);
			this.groupBoxPosition.Size = new System.Drawing.Size(260, 126);
			this.groupBoxPosition.TabStop = false;
			this.groupBoxPosition.Text = "Insert";
			this.radioButtonOriginalPosition.Location = new System.Drawing.Point(10, 22);
			this.radioButtonOriginalPosition.Name = "radioButtonOriginalPosition";
			this.radioButtonOriginalPosition.Size = new System.Drawing.Size(240, 20);
			this.radioButtonOriginalPosition.Text = "At the position in the file";
			this.radioButtonPosition.Checked = true;
			this.radioButtonPosition.Location = new System.Drawing.Point(10, 46);
			this.radioButtonPosition.Name = "radioButtonPosition";
			this.radioButtonPosition.Size = new System.Drawing.Size(240, 20);
			this.radioButtonPosition.TabStop = true;
			this.radioButtonPosition.Text = "At position [mm]:";
			this.radioButtonPosition.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			this.labelX.Location = new System.Drawing.Point(30, 74);
			this.labelX.Size = new System.Drawing.Size(24, 18);
			this.labelX.Text = "X:";
			this.TextBoxExX.DecimalOnly = true;
			this.TextBoxExX.DefaultText = true;
			this.TextBoxExX.Location = new System.Drawing.Point(56, 71);
			this.TextBoxExX.Name = "TextBoxExX";
			this.TextBoxExX.Size = new System.Drawing.Size(80, 20);
			this.labelY.Location = new System.Drawing.Point(30, 98);
			this.labelY.Size = new System.Drawing.Size(24, 18);
			this.labelY.Text = "Y:";
			this.TextBoxExY.DecimalOnly = true;
			this.TextBoxExY.DefaultText = true;
			this.TextBoxExY.Location = new System.Drawing.Point(56, 95);
			this.TextBoxExY.Name = "TextBoxExY";
			this.TextBoxExY.Size = new System.Drawing.Size(80, 20);
			// 
			// buttons
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(276, 12);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(120, 24);
			this.buttonOK.Text = "OK";
			this.buttonMouse.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonMouse.Location = new System.Drawing.Point(276, 42);
			this.buttonMouse.Name = "buttonMouse";
			this.buttonMouse.Size = new System.Drawing.Size(120, 24);
			this.buttonMouse.Text = "Place with mouse";
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(276, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(120, 24);
			this.buttonCancel.Text = "Cancel";
			// 
			// DlgInsertFile
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(404, 142);
			this.Controls.AddRange(new Control[] { this.groupBoxPosition, this.buttonOK, this.buttonMouse, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgInsertFile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Insert file";
			this.groupBoxPosition.ResumeLayout(false);
			this.groupBoxPosition.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
