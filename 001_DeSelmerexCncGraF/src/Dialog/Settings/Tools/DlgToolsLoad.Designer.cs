namespace De.Selmerex.CncGraF.Dialog.Settings.Tools
{
  partial class DlgToolsLoad
  {
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.ListBox listBoxMaschinen;
    private System.Windows.Forms.Button buttonDelete;
    private System.Windows.Forms.Button buttonExport;
    private System.Windows.Forms.Button buttonImport;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogExportImport;
    private System.ComponentModel.Container components = null;

    #region protected override void Dispose(bool disposing)
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion protected override void Dispose(bool disposing)

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgToolsLoad));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.buttonExport = new System.Windows.Forms.Button();
      this.buttonDelete = new System.Windows.Forms.Button();
      this.buttonImport = new System.Windows.Forms.Button();
      this.listBoxMaschinen = new System.Windows.Forms.ListBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.folderBrowserDialogExportImport = new System.Windows.Forms.FolderBrowserDialog();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Controls.Add(this.buttonExport);
      this.groupBox1.Controls.Add(this.buttonDelete);
      this.groupBox1.Controls.Add(this.buttonImport);
      this.groupBox1.Controls.Add(this.listBoxMaschinen);
      this.groupBox1.Font = null;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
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
      // folderBrowserDialogExportImport
      // 
      resources.ApplyResources(this.folderBrowserDialogExportImport, "folderBrowserDialogExportImport");
      // 
      // DlgToolsLoad
      // 
      this.AcceptButton = this.buttonOK;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.groupBox1);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgToolsLoad";
      this.ShowInTaskbar = false;
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion Windows Form Designer generated code
  }
}
