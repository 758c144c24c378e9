/*
 * A modal dialog that asks for a macro name and builds the full path of a ".macro" file inside a
 * "macros" folder under the document's current directory. TextChanged enables Save only while the
 * name box is non-empty. Save builds the path and, if that file already exists, asks before
 * accepting it. A Yes answer closes the dialog, while No keeps it open for another name. The
 * dialog writes no file itself; the caller reads FullPath after the dialog closes.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings {
	// The namespace Dialog.File (Creator.File) would hide System.IO.File here.
	using File = System.IO.File;
	/// <summary>
	/// Summary description for DlgMacroSave.
	/// </summary>
	public class DlgMacroSave : System.Windows.Forms.Form {
		private CncGraFApp myParent;
		private System.Windows.Forms.Label labelName;
		private De.Selmerex.TextBox.TextBoxEx	textBoxExName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonAbort;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private	string	myDirectory		= "";
		/// <summary>
		/// Empty until Save is clicked, and it is rebuilt on every click.
		/// </summary>
		private	string	myFullPath		= "";

		public DlgMacroSave(CncGraFApp aParent) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			myParent	= aParent;
			// The directory is fixed here, so every path built by buttonSave_Click lies in this
			// folder.
			myDirectory	= myParent.Document.CurrentDirectory + @"\macros";
		}

		public string FullPath {
			get { return myFullPath; }
		}

		/// <summary>
		/// Setting Text raises TextChanged, so a non-empty name passed here also enables the Save
		/// button.
		/// </summary>
		public void SetMacroFileName(string aMacroFileName) {
			textBoxExName.Text	= aMacroFileName;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMacroSave));
			this.labelName = new Label();
			this.textBoxExName = new De.Selmerex.TextBox.TextBoxEx();
			this.groupBox1 = new GroupBox();
			this.buttonSave = new Button();
			this.buttonAbort = new Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";
			// 
			// textBoxExName
			// 
			resources.ApplyResources(this.textBoxExName, "textBoxExName");
			this.textBoxExName.BackgroundImage = null;
			this.textBoxExName.DecimalOnly = false;
			this.textBoxExName.DefaultText = false;
			this.textBoxExName.DigitOnly = false;
			this.textBoxExName.Name = "textBoxExName";
			this.textBoxExName.SignDecimalOnly = false;
			this.textBoxExName.TextChanged += new System.EventHandler(this.textBoxExName_TextChanged);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.textBoxExName);
			this.groupBox1.Controls.Add(this.labelName);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// buttonSave
			// 
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.BackgroundImage = null;
			this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonAbort
			// 
			resources.ApplyResources(this.buttonAbort, "buttonAbort");
			this.buttonAbort.BackgroundImage = null;
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
			// 
			// DlgMacroSave
			// 
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.buttonAbort);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgMacroSave";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// The button's DialogResult.Abort already ends the modal loop, and FullPath keeps whatever
		/// value it last had.
		/// </summary>
		private void buttonAbort_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void buttonSave_Click(object sender, System.EventArgs e) {
			// For a name "drill" this gives "drill.macro", and the next step prefixes the
			// directory to make "<current directory>\macros\drill.macro".
			myFullPath	= textBoxExName.Text + @".macro";
			if (myDirectory.Length > 0) {
				myFullPath	= myFullPath.Insert(0, myDirectory + @"\");
			}
			if (File.Exists(myFullPath)) {
				// On Yes, Close keeps the OK result from the button. On No, setting None cancels
				// that close so the user can pick another name.
				if (myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_21", 21, myFullPath, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2)) {
					Close();
				} else {
					DialogResult = System.Windows.Forms.DialogResult.None;
				}
			}
		}

		private void textBoxExName_TextChanged(object sender, System.EventArgs e) {
			if (textBoxExName.Text.Length > 0) {
				buttonSave.Enabled = true;
			} else {
				buttonSave.Enabled = false;
			}
		}
	}
}
