/*
 * Standalone fixed dialog asking for one segment length. It builds its own OK and Cancel buttons,
 * whose DialogResult values close the form, with Enter and Escape bound to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// Dialog "Bearbeiten | Vektoren teilen": the longest segment in mm; SplitVector cuts every
	/// longer move into pieces of this length.
	/// </summary>
	public class DlgSplit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelSplit;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExSplit;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public DlgSplit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Segment length in mm as text; Split parses it.
		/// </summary>
		public string Split { get { return TextBoxExSplit.Text; } set { TextBoxExSplit.Text = value; } }

		private void InitializeComponent()
		{
			this.labelSplit = new System.Windows.Forms.Label();
			this.TextBoxExSplit = new De.Selmerex.TextBox.TextBoxEx();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelSplit.Location = new System.Drawing.Point(12, 17);
			this.labelSplit.Size = new System.Drawing.Size(150, 18);
			this.labelSplit.Text = "Segment length [mm]:";
			this.TextBoxExSplit.DecimalOnly = true;
			this.TextBoxExSplit.DefaultText = true;
			this.TextBoxExSplit.Location = new System.Drawing.Point(166, 14);
			this.TextBoxExSplit.Name = "TextBoxExSplit";
			this.TextBoxExSplit.Size = new System.Drawing.Size(80, 20);
			this.TextBoxExSplit.TabIndex = 0;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(80, 48);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(166, 48);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(258, 82);
			this.Controls.AddRange(new Control[] { this.labelSplit, this.TextBoxExSplit, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgSplit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Split vectors";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
