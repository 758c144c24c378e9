/*
 * The macros folder is listed with its files sorted by name, ignoring case. myMacroList holds the
 * full paths, and list box row i shows the name of file i, so SetListBox refills both together.
 * New records a macro, asks for a path, writes the file and reselects it. Edit loads a macro
 * through MacroFile, presets the recorder with its values and writes the result back to the same
 * path. Delete asks first and reloads the list afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using De.Selmerex.Utility.File;
using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	// The namespace Dialog.File would hide System.IO.File here.
	using File = System.IO.File;

	/// <summary>
	/// The macros of the settings folder (macros\*.macro): a new macro is recorded with
	/// DlgMacroRecorder and named with DlgMacroSave; a macro is edited in the recorder and written
	/// back to its file; a macro is deleted after a Yes. The files are Macro objects as XML, as
	/// MacroFile reads them.
	/// </summary>
	public class DlgMacros : System.Windows.Forms.Form
	{
		private CncGraFApp myParent;
		/// <summary>
		/// Runs parallel to listBoxMacros: a row's SelectedIndex is the index of its full path
		/// here.
		/// </summary>
		private List<string> myMacroList = new List<string>();
		private System.Windows.Forms.GroupBox groupBoxMacros;
		private System.Windows.Forms.ListBox listBoxMacros;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonClose;
		private System.ComponentModel.IContainer components = null;

		public DlgMacros(CncGraFApp aParent)
		{
			InitializeComponent();
			myParent = aParent;
			SetListBox();
			SetButtons();
		}

		/// <summary>
		/// This property hides System.IO.Directory inside the class, so Write names the static
		/// class in full.
		/// </summary>
		private string Directory
		{
			get { return myParent.Document.CurrentDirectory + "\\macros"; }
		}

		private void SetListBox()
		{
			myMacroList = DirectoryFiles.GetFiles(Directory, "*.macro");
			// Sorting here gives the list and the list box the same order.
			myMacroList.Sort(StringComparer.CurrentCultureIgnoreCase);
			listBoxMacros.Items.Clear();
			foreach (string aFile in myMacroList)
				listBoxMacros.Items.Add(Path.GetFileNameWithoutExtension(aFile));
		}

		private void SetButtons()
		{
			buttonEdit.Enabled = listBoxMacros.SelectedIndex >= 0;
			buttonDelete.Enabled = listBoxMacros.SelectedIndex >= 0;
		}

		/// <summary>
		/// Writes the macro as MacroFile reads it; the macros folder is made on first use.
		/// </summary>
		private void Write(string aFullPath, Macro aMacro)
		{
			try
			{
				// FileMode.Create overwrites an existing file of the same path. A failure at any
				// step is only shown as a message, and callers go on to refresh as usual.
				System.IO.Directory.CreateDirectory(Path.GetDirectoryName(aFullPath));
				XmlSerializer aSerializer = new XmlSerializer(typeof(Macro));
				using (FileStream aStream = new FileStream(aFullPath, FileMode.Create, FileAccess.Write))
				{
					aSerializer.Serialize(aStream, aMacro);
				}
			}
			catch (Exception aEx)
			{
				myParent.ShowOK(aFullPath + "\n" + aEx.Message, MessageBoxIcon.Error);
			}
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			DlgMacroRecorder aRecorder = new DlgMacroRecorder(myParent.Document, "");
			if (aRecorder.ShowDialog(this) == DialogResult.OK)
			{
				Macro aMacro = aRecorder.GetMacro();
				DlgMacroSave aSave = new DlgMacroSave(myParent);
				// An empty path is treated as no choice, and nothing is written.
				if (aSave.ShowDialog(this) == DialogResult.OK && aSave.FullPath.Length > 0)
				{
					Write(aSave.FullPath, aMacro);
					SetListBox();
					// FindIndex returns -1 when the path is not listed, for example after a failed
					// write, and SelectedIndex -1 leaves no row selected.
					listBoxMacros.SelectedIndex = myMacroList.FindIndex(s => string.Equals(s, aSave.FullPath, StringComparison.OrdinalIgnoreCase));
				}
				// A form shown with ShowDialog is not disposed by closing, so both dialogs are
				// disposed here.
				aSave.Dispose();
			}
			aRecorder.Dispose();
			SetButtons();
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if (listBoxMacros.SelectedIndex < 0)
				return;
			string aFullPath = myMacroList[listBoxMacros.SelectedIndex];
			Macro aMacro = new De.Selmerex.CncGraF.Creator.File.MacroFile(myParent, aFullPath).Load();
			// When Load yields null, the edit stops before the recorder opens.
			if (aMacro == null)
				return;
			DlgMacroRecorder aRecorder = new DlgMacroRecorder(myParent.Document, Path.GetFileNameWithoutExtension(aFullPath));
			aRecorder.MacroList = aMacro.StepList;
			aRecorder.MacroZero = aMacro.MacroZero;
			aRecorder.Reference = aMacro.ReferenceMove;
			aRecorder.SpeedReference = aMacro.SpeedReference;
			aRecorder.StartIf = aMacro.StartIf;
			aRecorder.StartIfPin = aMacro.StartIfPin.ToString();
			aRecorder.StartIfInvert = aMacro.StartIfPinInvert;
			if (aRecorder.ShowDialog(this) == DialogResult.OK)
			{
				// The path stays the same, so the list needs no reload.
				Write(aFullPath, aRecorder.GetMacro());
			}
			aRecorder.Dispose();
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (listBoxMacros.SelectedIndex < 0)
				return;
			string aFullPath = myMacroList[listBoxMacros.SelectedIndex];
			// Button2 is the default, so pressing Enter answers No.
			if (myParent.ShowYesNo("Macro_Delete", 0, Path.GetFileNameWithoutExtension(aFullPath), MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
			{
				try
				{
					File.Delete(aFullPath);
				}
				catch (Exception aEx)
				{
					myParent.ShowOK(aEx.Message, MessageBoxIcon.Error);
				}
				// The list is reloaded even when the delete failed, so it shows what is really on
				// disk.
				SetListBox();
			}
			SetButtons();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void listBoxMacros_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetButtons();
		}

		private void listBoxMacros_DoubleClick(object sender, EventArgs e)
		{
			// Without a selection this does nothing, as Edit returns at once.
			buttonEdit_Click(sender, e);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMacros));
			this.groupBoxMacros = new System.Windows.Forms.GroupBox();
			this.listBoxMacros = new System.Windows.Forms.ListBox();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBoxMacros.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxMacros
			// 
			resources.ApplyResources(this.groupBoxMacros, "groupBoxMacros");
			this.groupBoxMacros.Controls.Add(this.listBoxMacros);
			this.groupBoxMacros.Controls.Add(this.buttonNew);
			this.groupBoxMacros.Controls.Add(this.buttonEdit);
			this.groupBoxMacros.Controls.Add(this.buttonDelete);
			this.groupBoxMacros.Name = "groupBoxMacros";
			this.groupBoxMacros.TabStop = false;
			// 
			// listBoxMacros
			// 
			resources.ApplyResources(this.listBoxMacros, "listBoxMacros");
			this.listBoxMacros.Name = "listBoxMacros";
			this.listBoxMacros.SelectedIndexChanged += new System.EventHandler(this.listBoxMacros_SelectedIndexChanged);
			this.listBoxMacros.DoubleClick += new System.EventHandler(this.listBoxMacros_DoubleClick);
			// 
			// buttonNew
			// 
			resources.ApplyResources(this.buttonNew, "buttonNew");
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonEdit
			// 
			resources.ApplyResources(this.buttonEdit, "buttonEdit");
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonDelete
			// 
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// DlgMacros
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonClose;
			this.Controls.Add(this.groupBoxMacros);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgMacros";
			this.ShowInTaskbar = false;
			this.groupBoxMacros.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
