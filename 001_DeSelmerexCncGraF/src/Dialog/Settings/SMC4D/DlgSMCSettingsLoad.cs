/*
 * A modal dialog that lists the machine settings XML files in the document's "machine" folder and
 * loads the chosen one into the document settings. It can also delete, import or export a file, or
 * run the SMC wizard. myMachineList holds the full paths in the same order as the list box items,
 * so one SelectedIndex addresses both. Every change to the folder calls SetListBox to rebuild both
 * lists and then InitDialog to set the buttons again. Callers that need a password gate use
 * ShowDialogWithPassword, which puts DlgLogin in front of the form.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using De.Selmerex.Utility.File;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.CncGraF.Creator.Settings;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D
{
    // The namespace Dialog.File (Creator.File) would hide System.IO.File here.
    using File = System.IO.File;
	public class DlgSMCSettingsLoad : System.Windows.Forms.Form
	{
		private CncGraFDoc myDocument;
		private CncGraFApp myParent;

		/// <summary>
		/// Full file paths, kept parallel to listBoxMaschinen.Items; it is replaced whenever
		/// SetListBox runs.
		/// </summary>
		private List<string> myMachineList = new List<string>();

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ListBox listBoxMaschinen;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Button buttonImport;
    private OpenFileDialog openFileDialog;
    private SaveFileDialog saveFileDialog;
    private Button buttonSMCAssist;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The controls must exist before SetListBox fills the list box, and myDocument must be set
		/// first because SetListBox reads its CurrentDirectory.
		/// </summary>
		public DlgSMCSettingsLoad(CncGraFApp aParent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			myParent = aParent;
			myDocument = aParent.Document;
			this.SetListBox();

			this.InitDialog();

		}

    /// <summary>
    /// If the login returns anything but OK (for example Cancel), that result is returned and the
    /// list dialog is never shown.
    /// </summary>
    public DialogResult ShowDialogWithPassword()
    {
      DialogResult result = this.ShowDialogLogin();
      if (result == DialogResult.OK)
        return this.ShowDialog();

      return result;
    }

    private DialogResult ShowDialogLogin()
    {
      DialogResult result = DialogResult.OK;
      // An empty stored password skips the login and counts as OK.
      if (this.myDocument.Settings.Password.Name.Length > 0)
      {
        DlgLogin DlgLL = new DlgLogin(this.myDocument.Settings.Password);
        result = DlgLL.ShowDialog();
      }
      return result;
    }

		/// <summary>
		/// After SetListBox clears the items the selection is -1, so this call disables OK, Delete
		/// and Export until a new item is picked.
		/// </summary>
		private void InitDialog()
		{
			if (listBoxMaschinen.SelectedIndex >= 0)
			{
				buttonOK.Enabled = true;
				buttonDelete.Enabled = true;
				buttonExport.Enabled = true;
			}
			else
			{
				buttonOK.Enabled = false;
				buttonDelete.Enabled = false;
				buttonExport.Enabled = false;
			}

		}

		/// <summary>
		/// Setzt den Inhalt der ListBox mit dem Init-Directory
		/// </summary>
		private void SetListBox()
		{
      myMachineList = DirectoryFiles.GetFiles(myDocument.CurrentDirectory + @"\machine", "*.xml");
      listBoxMaschinen.Items.Clear();
			foreach (string filename in myMachineList)
			{
        // The space is only for display, and loading and deleting always take the path from
        // myMachineList.
        string machineName = " " + Path.GetFileNameWithoutExtension(filename);   // irgendwie verschluckt sich die Listbox wenn direkt der String angehängt wird
        listBoxMaschinen.Items.Add(machineName);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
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
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSMCSettingsLoad));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.buttonSMCAssist = new System.Windows.Forms.Button();
      this.buttonExport = new System.Windows.Forms.Button();
      this.buttonImport = new System.Windows.Forms.Button();
      this.buttonDelete = new System.Windows.Forms.Button();
      this.listBoxMaschinen = new System.Windows.Forms.ListBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Controls.Add(this.buttonSMCAssist);
      this.groupBox1.Controls.Add(this.buttonExport);
      this.groupBox1.Controls.Add(this.buttonImport);
      this.groupBox1.Controls.Add(this.buttonDelete);
      this.groupBox1.Controls.Add(this.listBoxMaschinen);
      this.groupBox1.Font = null;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // buttonSMCAssist
      // 
      this.buttonSMCAssist.AccessibleDescription = null;
      this.buttonSMCAssist.AccessibleName = null;
      resources.ApplyResources(this.buttonSMCAssist, "buttonSMCAssist");
      this.buttonSMCAssist.BackgroundImage = null;
      this.buttonSMCAssist.Font = null;
      this.buttonSMCAssist.Name = "buttonSMCAssist";
      this.buttonSMCAssist.UseVisualStyleBackColor = true;
      this.buttonSMCAssist.Click += new System.EventHandler(this.buttonSMCAssist_Click);
      // 
      // buttonExport
      // 
      this.buttonExport.AccessibleDescription = null;
      this.buttonExport.AccessibleName = null;
      resources.ApplyResources(this.buttonExport, "buttonExport");
      this.buttonExport.BackgroundImage = null;
      this.buttonExport.Font = null;
      this.buttonExport.Name = "buttonExport";
      this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
      // 
      // buttonImport
      // 
      this.buttonImport.AccessibleDescription = null;
      this.buttonImport.AccessibleName = null;
      resources.ApplyResources(this.buttonImport, "buttonImport");
      this.buttonImport.BackgroundImage = null;
      this.buttonImport.Font = null;
      this.buttonImport.Name = "buttonImport";
      this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
      // 
      // buttonDelete
      // 
      this.buttonDelete.AccessibleDescription = null;
      this.buttonDelete.AccessibleName = null;
      resources.ApplyResources(this.buttonDelete, "buttonDelete");
      this.buttonDelete.BackgroundImage = null;
      this.buttonDelete.Font = null;
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
      // 
      // listBoxMaschinen
      // 
      this.listBoxMaschinen.AccessibleDescription = null;
      this.listBoxMaschinen.AccessibleName = null;
      resources.ApplyResources(this.listBoxMaschinen, "listBoxMaschinen");
      this.listBoxMaschinen.BackgroundImage = null;
      this.listBoxMaschinen.Font = null;
      this.listBoxMaschinen.Name = "listBoxMaschinen";
      this.listBoxMaschinen.SelectedIndexChanged += new System.EventHandler(this.listBoxMaschinen_SelectedIndexChanged);
      // 
      // buttonOK
      // 
      this.buttonOK.AccessibleDescription = null;
      this.buttonOK.AccessibleName = null;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.BackgroundImage = null;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Font = null;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.AccessibleDescription = null;
      this.buttonCancel.AccessibleName = null;
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.BackgroundImage = null;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Font = null;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // openFileDialog
      // 
      resources.ApplyResources(this.openFileDialog, "openFileDialog");
      // 
      // saveFileDialog
      // 
      resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
      // 
      // DlgSMCSettingsLoad
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.groupBox1);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgSMCSettingsLoad";
      this.ShowInTaskbar = false;
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// buttonOK has DialogResult OK, so the form closes with OK even when loading failed, after
		/// the error has been shown. The cursor is not reset before closing.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.AppStarting;

			try
			{
				// SMCFile is built over the document's own settings, so loading writes straight
				// into them.
				SMCFile machineFile = new SMCFile(myDocument.Settings);
				machineFile.Load(myMachineList[listBoxMaschinen.SelectedIndex]);
			}
			catch (Exception ex)
			{
				myParent.ShowOK("cncGraF_13", 13, ex.Message, MessageBoxIcon.Hand);  // Die Datei {0} kann nicht bearbeitet werden!
			}

			Close();
		}

		private void listBoxMaschinen_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			buttonOK.Enabled = true;
			buttonDelete.Enabled = true;
			buttonExport.Enabled = true;
		}

		/// <summary>
		/// The confirmation defaults to its second button, so pressing Enter does not delete. After
		/// deleting, the list is rebuilt and the buttons are set again.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if (listBoxMaschinen.SelectedIndex >= 0)
			{
				if (myParent.ShowYesNo("cncGraF_49", 49, Path.GetFileNameWithoutExtension(myMachineList[listBoxMaschinen.SelectedIndex]),MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))	// Die Maschine { 0 } unwiderruflich löschen?
				{
					File.Delete(myMachineList[listBoxMaschinen.SelectedIndex]);
          SetListBox();
					InitDialog();
				}
			}
		}

		/// <summary>
		/// The test load uses a fresh GeneralSettings so a broken file cannot change the document's
		/// settings. Only after it succeeds is the file copied.
		/// </summary>
		private void buttonImport_Click(object sender, System.EventArgs e)
		{
      openFileDialog.Multiselect = false;
      openFileDialog.Filter = @"Machine settings (*.xml)|*.xml";
      openFileDialog.CheckFileExists = true;

      DialogResult result = openFileDialog.ShowDialog(this);
      if (result == DialogResult.OK)
      {
        try
        {
          this.Cursor = Cursors.WaitCursor;
          // nur test, ob datei korrekt geladen werden kann.
          SMCFile machineFile = new SMCFile(new GeneralSettings());
          machineFile.Load(openFileDialog.FileName);

          // This copy does not overwrite. Importing a name that is already in the folder throws,
          // and the catch below reports it.
          File.Copy(openFileDialog.FileName, myDocument.CurrentDirectory + "\\machine\\" + Path.GetFileName(openFileDialog.FileName));
          this.SetListBox();
          this.InitDialog();
        }
        catch (Exception exception)
        {
          myParent.ShowOK("cncGraF_128", 128, Path.GetFileName(openFileDialog.FileName), exception.Message, MessageBoxIcon.Hand);    // Die Datei {0} kann nicht bearbeitet werden!\r\n\r\nMöglicherweise wurde keine gültige Datei angegeben!\r\n\r\n{1}
        }
        finally
        {
          this.Cursor = Cursors.Default;
        }
      }
		}

		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			if (listBoxMaschinen.SelectedIndex >= 0)
			{
        saveFileDialog.Filter = @"Machine settings (*.xml)|*.xml";
        // The box is prefilled with the full source path. The copy below overwrites an existing
        // target, and any failure is shown in the message box.
        saveFileDialog.FileName = myMachineList[listBoxMaschinen.SelectedIndex];

				try
				{
          DialogResult result = saveFileDialog.ShowDialog(this);
					if (result == DialogResult.OK)
					{
            File.Copy(myMachineList[listBoxMaschinen.SelectedIndex], saveFileDialog.FileName, true);
					}
				}
				catch (Exception exception)
				{
					myParent.ShowOK(exception.Message, MessageBoxIcon.Hand);
				}
			}
		}

    /// <summary>
    /// The wizard may add machine files, so the list and buttons are rebuilt after it returns.
    /// </summary>
    private void buttonSMCAssist_Click(object sender, EventArgs e)
    {
      SMCWizard wizard = new SMCWizard(myParent);
      wizard.Create();
      this.SetListBox();
      this.InitDialog();
    }

  }
}
