using System;
using System.ComponentModel;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace De.Selmerex.CncGraF.Dialog.TXTEditor
{
	/// <summary>
	/// Serves as the 'Go To Line...' dialog.
	/// </summary>
	public class DlgGoToLineForm : System.Windows.Forms.Form
	{
		#region Private Members
        private SyntaxEditor editor = null;
        #endregion
        #region MyCncGraF
        CncGraFApp myParent;
        #endregion
        #region Windows Form Items
        private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label lineNumberLabel;
		private System.Windows.Forms.TextBox lineNumberTextBox;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor

		/// <summary>
		/// The label shows the valid range, 1 to the line count. The box starts at the 1-based line
		/// that holds the end of the selection.
		/// </summary>
		public DlgGoToLineForm(SyntaxEditor editor, CncGraFApp aParent)
		{
			InitializeComponent();
            this.editor = editor;
            myParent    = aParent;
			// Update line number label
            this.lineNumberLabel.Text += " (1 - " + editor.Document.Lines.Count + "):";
			
            // Get starting text
            this.lineNumberTextBox.Text = (editor.Document.Lines.IndexOf(editor.SelectedView.Selection.EndOffset) + 1).ToString();
			// Selected so that typed digits replace the preset number.
			this.lineNumberTextBox.SelectAll();
		}

		#endregion
		
		#region Public Methods

		/// <summary>
		/// Disposes of the Form object.
		/// </summary>
		/// <param name="disposing">If <see langword="true"/>, dispose of managed and unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Release our managed resources
				if (components != null)
					components.Dispose();
			}

			// Pass up
			base.Dispose(disposing);
		}

		#endregion

		#region Header Windows Generated Code

		#region InitializeComponent
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgGoToLineForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.lineNumberLabel = new System.Windows.Forms.Label();
            this.lineNumberTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // lineNumberLabel
            // 
            resources.ApplyResources(this.lineNumberLabel, "lineNumberLabel");
            this.lineNumberLabel.Name = "lineNumberLabel";
            // 
            // lineNumberTextBox
            // 
            resources.ApplyResources(this.lineNumberTextBox, "lineNumberTextBox");
            this.lineNumberTextBox.Name = "lineNumberTextBox";
            // 
            // DlgGoToLineForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.lineNumberTextBox);
            this.Controls.Add(this.lineNumberLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgGoToLineForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
		#region Windows Form Event Handlers

		#region cancelButtonPress
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region okButton_Click
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Make sure input is a line number
			int lineNumber;
			try
			{
				// int.Parse throws on empty, non-numeric or out-of-int-range text, and any of
				// these shows the message and keeps the dialog open. Surrounding spaces are
				// trimmed first.
				lineNumber = int.Parse(this.lineNumberTextBox.Text.Trim());
			}
			catch
			{
                myParent.ShowOK("cncGraF_114", 114, MessageBoxIcon.Information);//Please enter a valid line number.
				return;
			}
			
			// Make sure line number is in range
			if ((lineNumber >= 1) && (lineNumber <= this.editor.Document.Lines.Count))
			{
                editor.SelectedView.GoToLine(lineNumber - 1);
				// Closes only on success. An out-of-range number shows a message and leaves the
				// dialog open for correction.
				this.Close();
			}
			else
                myParent.ShowOK("cncGraF_115", 115, MessageBoxIcon.Information);//The specified line number is not valid.
		}
		#endregion

		#endregion
	}
}
