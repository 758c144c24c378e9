namespace De.Selmerex.PolygonRoute.Dialogs
{
    partial class DlgThread
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgThread));
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.informationBox1 = new Divelements.WizardFramework.InformationBox();
            this.listBoxThreads = new System.Windows.Forms.ListBox();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxExName = new De.Selmerex.TextBox.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panelPicute = new System.Windows.Forms.Panel();
            this.labelPitchMM = new System.Windows.Forms.Label();
            this.textBoxExPitch = new De.Selmerex.TextBox.TextBoxEx();
            this.labelPitch = new System.Windows.Forms.Label();
            this.labelDepthMM = new System.Windows.Forms.Label();
            this.textBoxExDepth = new De.Selmerex.TextBox.TextBoxEx();
            this.labelDepth = new System.Windows.Forms.Label();
            this.textBoxExSafetyDistance = new De.Selmerex.TextBox.TextBoxEx();
            this.labelSafetyDistance = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSet = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labelWithDividerInfo = new System.Windows.Forms.LabelWithDivider();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.AccessibleDescription = null;
            this.groupBoxParameters.AccessibleName = null;
            resources.ApplyResources(this.groupBoxParameters, "groupBoxParameters");
            this.groupBoxParameters.BackgroundImage = null;
            this.groupBoxParameters.Controls.Add(this.label3);
            this.groupBoxParameters.Controls.Add(this.panelSelect);
            this.groupBoxParameters.Controls.Add(this.informationBox1);
            this.groupBoxParameters.Controls.Add(this.listBoxThreads);
            this.groupBoxParameters.Controls.Add(this.buttonDel);
            this.groupBoxParameters.Controls.Add(this.buttonAdd);
            this.groupBoxParameters.Controls.Add(this.label2);
            this.groupBoxParameters.Controls.Add(this.textBoxExName);
            this.groupBoxParameters.Controls.Add(this.label1);
            this.groupBoxParameters.Controls.Add(this.panelPicute);
            this.groupBoxParameters.Controls.Add(this.labelPitchMM);
            this.groupBoxParameters.Controls.Add(this.textBoxExPitch);
            this.groupBoxParameters.Controls.Add(this.labelPitch);
            this.groupBoxParameters.Controls.Add(this.labelDepthMM);
            this.groupBoxParameters.Controls.Add(this.textBoxExDepth);
            this.groupBoxParameters.Controls.Add(this.labelDepth);
            this.groupBoxParameters.Controls.Add(this.textBoxExSafetyDistance);
            this.groupBoxParameters.Controls.Add(this.labelSafetyDistance);
            this.groupBoxParameters.Font = null;
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.TabStop = false;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Name = "label3";
            // 
            // panelSelect
            // 
            this.panelSelect.AccessibleDescription = null;
            this.panelSelect.AccessibleName = null;
            resources.ApplyResources(this.panelSelect, "panelSelect");
            this.panelSelect.Font = null;
            this.panelSelect.Name = "panelSelect";
            // 
            // informationBox1
            // 
            this.informationBox1.AccessibleDescription = null;
            this.informationBox1.AccessibleName = null;
            resources.ApplyResources(this.informationBox1, "informationBox1");
            this.informationBox1.BackgroundImage = null;
            this.informationBox1.Font = null;
            this.informationBox1.Name = "informationBox1";
            // 
            // listBoxThreads
            // 
            this.listBoxThreads.AccessibleDescription = null;
            this.listBoxThreads.AccessibleName = null;
            resources.ApplyResources(this.listBoxThreads, "listBoxThreads");
            this.listBoxThreads.BackgroundImage = null;
            this.listBoxThreads.Font = null;
            this.listBoxThreads.FormattingEnabled = true;
            this.listBoxThreads.Name = "listBoxThreads";
            this.listBoxThreads.SelectedIndexChanged += new System.EventHandler(this.listBoxThreads_SelectedIndexChanged);
            // 
            // buttonDel
            // 
            this.buttonDel.AccessibleDescription = null;
            this.buttonDel.AccessibleName = null;
            resources.ApplyResources(this.buttonDel, "buttonDel");
            this.buttonDel.BackgroundImage = null;
            this.buttonDel.Font = null;
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AccessibleDescription = null;
            this.buttonAdd.AccessibleName = null;
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.BackgroundImage = null;
            this.buttonAdd.Font = null;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // textBoxExName
            // 
            this.textBoxExName.AccessibleDescription = null;
            this.textBoxExName.AccessibleName = null;
            resources.ApplyResources(this.textBoxExName, "textBoxExName");
            this.textBoxExName.BackgroundImage = null;
            this.textBoxExName.DecimalOnly = false;
            this.textBoxExName.DefaultText = true;
            this.textBoxExName.DigitOnly = false;
            this.textBoxExName.Font = null;
            this.textBoxExName.Name = "textBoxExName";
            this.textBoxExName.SignDecimalOnly = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // panelPicute
            // 
            this.panelPicute.AccessibleDescription = null;
            this.panelPicute.AccessibleName = null;
            resources.ApplyResources(this.panelPicute, "panelPicute");
            this.panelPicute.Font = null;
            this.panelPicute.Name = "panelPicute";
            // 
            // labelPitchMM
            // 
            this.labelPitchMM.AccessibleDescription = null;
            this.labelPitchMM.AccessibleName = null;
            resources.ApplyResources(this.labelPitchMM, "labelPitchMM");
            this.labelPitchMM.Font = null;
            this.labelPitchMM.Name = "labelPitchMM";
            // 
            // textBoxExPitch
            // 
            this.textBoxExPitch.AccessibleDescription = null;
            this.textBoxExPitch.AccessibleName = null;
            resources.ApplyResources(this.textBoxExPitch, "textBoxExPitch");
            this.textBoxExPitch.BackgroundImage = null;
            this.textBoxExPitch.DecimalOnly = true;
            this.textBoxExPitch.DefaultText = true;
            this.textBoxExPitch.DigitOnly = false;
            this.textBoxExPitch.Font = null;
            this.textBoxExPitch.Name = "textBoxExPitch";
            this.textBoxExPitch.SignDecimalOnly = false;
            // 
            // labelPitch
            // 
            this.labelPitch.AccessibleDescription = null;
            this.labelPitch.AccessibleName = null;
            resources.ApplyResources(this.labelPitch, "labelPitch");
            this.labelPitch.Font = null;
            this.labelPitch.Name = "labelPitch";
            // 
            // labelDepthMM
            // 
            this.labelDepthMM.AccessibleDescription = null;
            this.labelDepthMM.AccessibleName = null;
            resources.ApplyResources(this.labelDepthMM, "labelDepthMM");
            this.labelDepthMM.Font = null;
            this.labelDepthMM.Name = "labelDepthMM";
            // 
            // textBoxExDepth
            // 
            this.textBoxExDepth.AccessibleDescription = null;
            this.textBoxExDepth.AccessibleName = null;
            resources.ApplyResources(this.textBoxExDepth, "textBoxExDepth");
            this.textBoxExDepth.BackgroundImage = null;
            this.textBoxExDepth.DecimalOnly = true;
            this.textBoxExDepth.DefaultText = true;
            this.textBoxExDepth.DigitOnly = false;
            this.textBoxExDepth.Font = null;
            this.textBoxExDepth.Name = "textBoxExDepth";
            this.textBoxExDepth.SignDecimalOnly = false;
            // 
            // labelDepth
            // 
            this.labelDepth.AccessibleDescription = null;
            this.labelDepth.AccessibleName = null;
            resources.ApplyResources(this.labelDepth, "labelDepth");
            this.labelDepth.Font = null;
            this.labelDepth.Name = "labelDepth";
            // 
            // textBoxExSafetyDistance
            // 
            this.textBoxExSafetyDistance.AccessibleDescription = null;
            this.textBoxExSafetyDistance.AccessibleName = null;
            resources.ApplyResources(this.textBoxExSafetyDistance, "textBoxExSafetyDistance");
            this.textBoxExSafetyDistance.BackgroundImage = null;
            this.textBoxExSafetyDistance.DecimalOnly = true;
            this.textBoxExSafetyDistance.DefaultText = true;
            this.textBoxExSafetyDistance.DigitOnly = false;
            this.textBoxExSafetyDistance.Font = null;
            this.textBoxExSafetyDistance.Name = "textBoxExSafetyDistance";
            this.textBoxExSafetyDistance.SignDecimalOnly = false;
            // 
            // labelSafetyDistance
            // 
            this.labelSafetyDistance.AccessibleDescription = null;
            this.labelSafetyDistance.AccessibleName = null;
            resources.ApplyResources(this.labelSafetyDistance, "labelSafetyDistance");
            this.labelSafetyDistance.Font = null;
            this.labelSafetyDistance.Name = "labelSafetyDistance";
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSet
            // 
            this.buttonSet.AccessibleDescription = null;
            this.buttonSet.AccessibleName = null;
            resources.ApplyResources(this.buttonSet, "buttonSet");
            this.buttonSet.BackgroundImage = null;
            this.buttonSet.Font = null;
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 50;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // labelWithDividerInfo
            // 
            this.labelWithDividerInfo.AccessibleDescription = null;
            this.labelWithDividerInfo.AccessibleName = null;
            resources.ApplyResources(this.labelWithDividerInfo, "labelWithDividerInfo");
            this.labelWithDividerInfo.Font = null;
            this.labelWithDividerInfo.Name = "labelWithDividerInfo";
            // 
            // DlgThread
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.labelWithDividerInfo);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxParameters);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "DlgThread";
            this.ShowInTaskbar = false;
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxParameters;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelSafetyDistance;
        private System.Windows.Forms.Label labelDepthMM;
        private De.Selmerex.TextBox.TextBoxEx textBoxExDepth;
        private System.Windows.Forms.Label labelDepth;
        private De.Selmerex.TextBox.TextBoxEx textBoxExSafetyDistance;
        private System.Windows.Forms.Label labelPitch;
        private System.Windows.Forms.Label labelPitchMM;
        private De.Selmerex.TextBox.TextBoxEx textBoxExPitch;
        private System.Windows.Forms.Panel panelPicute;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBoxThreads;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Label label2;
        private De.Selmerex.TextBox.TextBoxEx textBoxExName;
        private System.Windows.Forms.Timer timer;
        private Divelements.WizardFramework.InformationBox informationBox1;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LabelWithDivider labelWithDividerInfo;
    }
}
