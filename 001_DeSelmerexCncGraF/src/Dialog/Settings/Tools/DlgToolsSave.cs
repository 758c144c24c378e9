/*
 * Lists the tool sets under the tools folder of the current settings directory and lets the user
 * pick one or type a new name. On Save, the document first writes its tool files, then
 * vectortools.xml and drilltools.xml are copied into tools\<name>. Picking a list entry only fills
 * the name box, and the text of that box alone decides whether Save is enabled. A declined
 * overwrite or a failed copy sets DialogResult to None, which keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using De.Selmerex.Utility.File;

namespace De.Selmerex.CncGraF.Dialog.Settings.Tools
{
	// The namespace Dialog.File would hide System.IO.File here.
	using File = System.IO.File;

	/// <summary>
	/// Saves the current tool box (vectortools.xml and drilltools.xml of the settings folder) as a
	/// named set under tools\&lt;name&gt;, where DlgToolsLoad finds it again. An existing set of
	/// that name is replaced only after a Yes.
	/// </summary>
	public class DlgToolsSave : System.Windows.Forms.Form
	{
		private CncGraFApp myParent;
		private List<string> myMachineList = new List<string>();
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListBox listBoxMaschinen;
		private System.Windows.Forms.Label labelName;
		private De.Selmerex.TextBox.TextBoxEx textBoxExName;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components = null;

		public DlgToolsSave(CncGraFApp aParent)
		{
			InitializeComponent();
			myParent = aParent;
			SetListBox();
			// Save stays off until a typed or picked name passes the check in
			// textBoxExName_TextChanged.
			buttonSave.Enabled = false;
		}

		/// <summary>
		/// Full path of the folder the set is saved to; empty until Save succeeded.
		/// </summary>
		public string FullPath { get; private set; } = "";

		private void SetListBox()
		{
			// Path.GetFileName keeps only the last part of each entry, and a leading space is
			// added for display, so "...\tools\Mill" is shown as " Mill"; the selection handler
			// trims the space off again.
			myMachineList = DirectoryFiles.GetDirectories(myParent.Document.CurrentDirectory + "\\tools");
			listBoxMaschinen.Items.Clear();
			foreach (string tInfo in myMachineList)
			{
				listBoxMaschinen.Items.Add(" " + Path.GetFileName(tInfo));
			}
		}

		private void listBoxMaschinen_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, for example right after Items.Clear.
			if (listBoxMaschinen.SelectedIndex >= 0)
				textBoxExName.Text = ((string)listBoxMaschinen.Items[listBoxMaschinen.SelectedIndex]).Trim();
		}

		private void textBoxExName_TextChanged(object sender, EventArgs e)
		{
			// A name needs at least one non-blank character and no character that is invalid in a
			// file name: "Mill" enables Save, while "   " or "a/b" does not.
			buttonSave.Enabled = textBoxExName.Text.Trim().Length > 0 &&
				textBoxExName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			string tName = textBoxExName.Text.Trim();
			// The name is trimmed, so "  Mill " is saved to tools\Mill.
			string tDirectory = myParent.Document.CurrentDirectory + "\\tools\\" + tName;
			if (Directory.Exists(tDirectory))
			{
				if (!myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_21", 21, tDirectory, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
				{
					// The Save button carries DialogResult.OK, which would close the modal dialog;
					// None keeps it open so the user can enter another name.
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			try
			{
				// The tool files of the settings folder are written first, so the set holds the
				// tools as they are now.
				myParent.Document.SaveTools();
				// CreateDirectory does nothing if the folder already exists, and Copy with
				// overwrite true replaces the files of an existing set.
				Directory.CreateDirectory(tDirectory);
				File.Copy(myParent.Document.CurrentDirectory + "\\vectortools.xml", tDirectory + "\\vectortools.xml", true);
				File.Copy(myParent.Document.CurrentDirectory + "\\drilltools.xml", tDirectory + "\\drilltools.xml", true);
				// FullPath stays empty if any step before this throws, so a caller can tell a
				// saved set from a cancelled or failed one.
				FullPath = tDirectory;
				Close();
			}
			catch (Exception e1)
			{
				// As with the declined overwrite, the dialog stays open after the error message.
				this.DialogResult = DialogResult.None;
				myParent.ShowOK("cncGraF_128", 128, "vectortools.xml, drilltools.xml", e1.Message, MessageBoxIcon.Error);
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgToolsSave));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listBoxMaschinen = new System.Windows.Forms.ListBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxExName = new De.Selmerex.TextBox.TextBoxEx();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.listBoxMaschinen);
			this.groupBox1.Controls.Add(this.labelName);
			this.groupBox1.Controls.Add(this.textBoxExName);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// listBoxMaschinen
			// 
			resources.ApplyResources(this.listBoxMaschinen, "listBoxMaschinen");
			this.listBoxMaschinen.Name = "listBoxMaschinen";
			this.listBoxMaschinen.SelectedIndexChanged += new System.EventHandler(this.listBoxMaschinen_SelectedIndexChanged);
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";
			// 
			// textBoxExName
			// 
			resources.ApplyResources(this.textBoxExName, "textBoxExName");
			this.textBoxExName.DecimalOnly = false;
			this.textBoxExName.DefaultText = false;
			this.textBoxExName.DigitOnly = false;
			this.textBoxExName.SignDecimalOnly = false;
			this.textBoxExName.Name = "textBoxExName";
			this.textBoxExName.TextChanged += new System.EventHandler(this.textBoxExName_TextChanged);
			// 
			// buttonSave
			// 
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// DlgToolsSave
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.buttonSave;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgToolsSave";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
