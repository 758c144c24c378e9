namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
  partial class DlgOptions
  {
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonHelp;
    private System.Windows.Forms.Button buttonAbort;
    private System.Windows.Forms.TreeView treeViewFileTypes;
    private System.Windows.Forms.Panel panelNavigation;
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgOptions));
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.buttonAbort = new System.Windows.Forms.Button();
      this.treeViewFileTypes = new System.Windows.Forms.TreeView();
      this.panelNavigation = new System.Windows.Forms.Panel();
      this.panelNavigation.SuspendLayout();
      this.SuspendLayout();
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
      // buttonHelp
      // 
      this.buttonHelp.AccessibleDescription = null;
      this.buttonHelp.AccessibleName = null;
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.BackgroundImage = null;
      this.buttonHelp.Font = null;
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // buttonAbort
      // 
      this.buttonAbort.AccessibleDescription = null;
      this.buttonAbort.AccessibleName = null;
      resources.ApplyResources(this.buttonAbort, "buttonAbort");
      this.buttonAbort.BackgroundImage = null;
      this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonAbort.Font = null;
      this.buttonAbort.Name = "buttonAbort";
      // 
      // treeViewFileTypes
      // 
      this.treeViewFileTypes.AccessibleDescription = null;
      this.treeViewFileTypes.AccessibleName = null;
      resources.ApplyResources(this.treeViewFileTypes, "treeViewFileTypes");
      this.treeViewFileTypes.BackgroundImage = null;
      this.treeViewFileTypes.Font = null;
      this.treeViewFileTypes.HideSelection = false;
      this.treeViewFileTypes.Name = "treeViewFileTypes";
      this.treeViewFileTypes.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
        ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewFileTypes.Nodes"))),
        ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewFileTypes.Nodes1"))),
        ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewFileTypes.Nodes2"))),
        ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewFileTypes.Nodes3"))),
        ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewFileTypes.Nodes4")))});
      this.treeViewFileTypes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFileTypes_AfterSelect);
      // 
      // panelNavigation
      // 
      this.panelNavigation.AccessibleDescription = null;
      this.panelNavigation.AccessibleName = null;
      resources.ApplyResources(this.panelNavigation, "panelNavigation");
      this.panelNavigation.BackgroundImage = null;
      this.panelNavigation.Controls.Add(this.buttonOK);
      this.panelNavigation.Controls.Add(this.buttonAbort);
      this.panelNavigation.Controls.Add(this.buttonHelp);
      this.panelNavigation.Font = null;
      this.panelNavigation.Name = "panelNavigation";
      // 
      // DlgOptions
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.CancelButton = this.buttonAbort;
      this.Controls.Add(this.panelNavigation);
      this.Controls.Add(this.treeViewFileTypes);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.IsMdiContainer = true;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgOptions";
      this.ShowInTaskbar = false;
      this.panelNavigation.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion Windows Form Designer generated code
  }
}
