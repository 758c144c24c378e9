namespace HardwareConfig
{
	partial class DlgHardwareConfig
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgHardwareConfig));
      this.components = new System.ComponentModel.Container();
      this.imageListTest = new System.Windows.Forms.ImageList(this.components);
      this.labelHardware = new System.Windows.Forms.Label();
      this.comboBoxHardwareList = new System.Windows.Forms.ComboBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonTest = new System.Windows.Forms.Button();
      this.buttonStartSoftware = new System.Windows.Forms.Button();
      this.groupBoxHardware = new System.Windows.Forms.GroupBox();
      this.labelInfo = new System.Windows.Forms.Label();
      this.panelImnfo = new System.Windows.Forms.Panel();
      this.checkBoxShowThisWindow = new System.Windows.Forms.CheckBox();
      this.buttonApply = new System.Windows.Forms.Button();
      this.groupBoxHardware.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelHardware
      // 
      resources.ApplyResources(this.labelHardware, "labelHardware");
      this.labelHardware.Name = "labelHardware";
      // 
      // comboBoxHardwareList
      // 
      resources.ApplyResources(this.comboBoxHardwareList, "comboBoxHardwareList");
      this.comboBoxHardwareList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxHardwareList.FormattingEnabled = true;
      this.comboBoxHardwareList.Items.AddRange(new object[] {
            resources.GetString("comboBoxHardwareList.Items"),
            resources.GetString("comboBoxHardwareList.Items1")});
      this.comboBoxHardwareList.Name = "comboBoxHardwareList";
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonTest
      // 
      resources.ApplyResources(this.buttonTest, "buttonTest");
      this.buttonTest.Name = "buttonTest";
      this.buttonTest.ImageList = this.imageListTest;
      this.buttonTest.UseVisualStyleBackColor = true;
      this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
      // 
      // imageListTest: 0 controller found, 1 none
      // 
      this.imageListTest.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      this.imageListTest.Images.Add((System.Drawing.Image)(resources.GetObject("imageListTest.Images")));
      this.imageListTest.Images.Add((System.Drawing.Image)(resources.GetObject("imageListTest.Images1")));
      // 
      // buttonStartSoftware
      // 
      resources.ApplyResources(this.buttonStartSoftware, "buttonStartSoftware");
      this.buttonStartSoftware.Name = "buttonStartSoftware";
      this.buttonStartSoftware.UseVisualStyleBackColor = true;
      this.buttonStartSoftware.Click += new System.EventHandler(this.buttonStartSoftware_Click);
      // 
      // groupBoxHardware
      // 
      resources.ApplyResources(this.groupBoxHardware, "groupBoxHardware");
      this.groupBoxHardware.Controls.Add(this.labelInfo);
      this.groupBoxHardware.Controls.Add(this.panelImnfo);
      this.groupBoxHardware.Controls.Add(this.checkBoxShowThisWindow);
      this.groupBoxHardware.Controls.Add(this.comboBoxHardwareList);
      this.groupBoxHardware.Controls.Add(this.labelHardware);
      this.groupBoxHardware.Controls.Add(this.buttonTest);
      this.groupBoxHardware.Name = "groupBoxHardware";
      this.groupBoxHardware.TabStop = false;
      // 
      // labelInfo
      // 
      resources.ApplyResources(this.labelInfo, "labelInfo");
      this.labelInfo.Name = "labelInfo";
      // 
      // panelImnfo
      // 
      resources.ApplyResources(this.panelImnfo, "panelImnfo");
      this.panelImnfo.Name = "panelImnfo";
      // 
      // checkBoxShowThisWindow
      // 
      resources.ApplyResources(this.checkBoxShowThisWindow, "checkBoxShowThisWindow");
      this.checkBoxShowThisWindow.Name = "checkBoxShowThisWindow";
      this.checkBoxShowThisWindow.UseVisualStyleBackColor = true;
      // 
      // buttonApply
      // 
      resources.ApplyResources(this.buttonApply, "buttonApply");
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.UseVisualStyleBackColor = true;
      this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
      // 
      // DlgHardwareConfig
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.buttonApply);
      this.Controls.Add(this.groupBoxHardware);
      this.Controls.Add(this.buttonStartSoftware);
      this.Controls.Add(this.buttonOK);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgHardwareConfig";
      this.groupBoxHardware.ResumeLayout(false);
      this.groupBoxHardware.PerformLayout();
      this.ResumeLayout(false);

		}

		#endregion

    private System.Windows.Forms.Label labelHardware;
    private System.Windows.Forms.ComboBox comboBoxHardwareList;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonTest;
    private System.Windows.Forms.Button buttonStartSoftware;
    private System.Windows.Forms.GroupBox groupBoxHardware;
    private System.Windows.Forms.CheckBox checkBoxShowThisWindow;
    private System.Windows.Forms.Button buttonApply;
    private System.Windows.Forms.Panel panelImnfo;
    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.ImageList imageListTest;
	}
}
