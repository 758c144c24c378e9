/*
 * Asks for the path of a licence file, typed in or picked with the browse button, and hands it
 * back trimmed through LizenseFile. OK and Cancel only set the dialog result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.SMC4D.Dialogs
{
	/// <summary>
	/// Asks for the licence file of the PhotoVec registration.
	/// </summary>
	public class DlgRegPhotoVec : Form
	{
		private Label labelFile;
		private System.Windows.Forms.TextBox textBoxFile;
		private Button buttonBrowse;
		private Button buttonOK;
		private Button buttonCancel;

		public DlgRegPhotoVec()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			labelFile = new Label();
			textBoxFile = new System.Windows.Forms.TextBox();
			buttonBrowse = new Button();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			labelFile.AutoSize = true;
			labelFile.Location = new Point(12, 15);
			labelFile.Name = "labelFile";
			labelFile.Text = "Licence file:";
			textBoxFile.Location = new Point(12, 35);
			textBoxFile.Name = "textBoxFile";
			textBoxFile.Size = new Size(330, 20);
			buttonBrowse.Location = new Point(348, 33);
			buttonBrowse.Name = "buttonBrowse";
			buttonBrowse.Size = new Size(30, 23);
			buttonBrowse.Text = "...";
			buttonBrowse.Click += new System.EventHandler(buttonBrowse_Click);
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(222, 70);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(75, 23);
			buttonOK.Text = "OK";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(303, 70);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.Text = "Cancel";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(390, 105);
			Controls.Add(labelFile);
			Controls.Add(textBoxFile);
			Controls.Add(buttonBrowse);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DlgRegPhotoVec";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "PhotoVec";
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Path of the chosen licence file; empty if none.
		/// </summary>
		public string LizenseFile
		{
			get { return textBoxFile.Text.Trim(); }
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			using (OpenFileDialog aDialog = new OpenFileDialog())
			{
				// Offers .lic files first, then all files.
				aDialog.Filter = "Licence (*.lic)|*.lic|*.*|*.*";
				if (aDialog.ShowDialog(this) == DialogResult.OK)
					textBoxFile.Text = aDialog.FileName;
			}
		}
	}
}
