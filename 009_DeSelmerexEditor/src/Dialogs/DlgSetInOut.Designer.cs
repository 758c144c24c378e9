namespace De.Selmerex.Editor.Dialogs
{
    partial class DlgSetInOut
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSetInOut));
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonStartLine = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonEndLine = new System.Windows.Forms.Button();
            this.informationBoxInformation = new Divelements.WizardFramework.InformationBox();
            this.radioButtonLine = new System.Windows.Forms.RadioButton();
            this.radioButtonCurve = new System.Windows.Forms.RadioButton();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.checkBoxStartEndOnly = new System.Windows.Forms.CheckBox();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.labelWithDividerInfo = new System.Windows.Forms.LabelWithDivider();
            this.groupBoxType.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonStartLine
            // 
            this.buttonStartLine.AccessibleDescription = null;
            this.buttonStartLine.AccessibleName = null;
            resources.ApplyResources(this.buttonStartLine, "buttonStartLine");
            this.buttonStartLine.BackgroundImage = null;
            this.buttonStartLine.Font = null;
            this.buttonStartLine.ImageList = this.imageList;
            this.buttonStartLine.Name = "buttonStartLine";
            this.buttonStartLine.UseVisualStyleBackColor = true;
            this.buttonStartLine.Click += new System.EventHandler(this.buttonStartLine_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Green Checkmark 24 h i8.ico");
            this.imageList.Images.SetKeyName(1, "Stop Document 24 h i8.ico");
            this.imageList.Images.SetKeyName(2, "unknownstatus.ico");
            // 
            // buttonEndLine
            // 
            this.buttonEndLine.AccessibleDescription = null;
            this.buttonEndLine.AccessibleName = null;
            resources.ApplyResources(this.buttonEndLine, "buttonEndLine");
            this.buttonEndLine.BackgroundImage = null;
            this.buttonEndLine.Font = null;
            this.buttonEndLine.ImageList = this.imageList;
            this.buttonEndLine.Name = "buttonEndLine";
            this.buttonEndLine.UseVisualStyleBackColor = true;
            this.buttonEndLine.Click += new System.EventHandler(this.buttonEndLine_Click);
            // 
            // informationBoxInformation
            // 
            this.informationBoxInformation.AccessibleDescription = null;
            this.informationBoxInformation.AccessibleName = null;
            resources.ApplyResources(this.informationBoxInformation, "informationBoxInformation");
            this.informationBoxInformation.BackgroundImage = null;
            this.informationBoxInformation.Font = null;
            this.informationBoxInformation.Name = "informationBoxInformation";
            // 
            // radioButtonLine
            // 
            this.radioButtonLine.AccessibleDescription = null;
            this.radioButtonLine.AccessibleName = null;
            resources.ApplyResources(this.radioButtonLine, "radioButtonLine");
            this.radioButtonLine.BackgroundImage = null;
            this.radioButtonLine.Font = null;
            this.radioButtonLine.Name = "radioButtonLine";
            this.radioButtonLine.UseVisualStyleBackColor = true;
            // 
            // radioButtonCurve
            // 
            this.radioButtonCurve.AccessibleDescription = null;
            this.radioButtonCurve.AccessibleName = null;
            resources.ApplyResources(this.radioButtonCurve, "radioButtonCurve");
            this.radioButtonCurve.BackgroundImage = null;
            this.radioButtonCurve.Checked = true;
            this.radioButtonCurve.Font = null;
            this.radioButtonCurve.Name = "radioButtonCurve";
            this.radioButtonCurve.TabStop = true;
            this.radioButtonCurve.UseVisualStyleBackColor = true;
            // 
            // groupBoxType
            // 
            this.groupBoxType.AccessibleDescription = null;
            this.groupBoxType.AccessibleName = null;
            resources.ApplyResources(this.groupBoxType, "groupBoxType");
            this.groupBoxType.BackgroundImage = null;
            this.groupBoxType.Controls.Add(this.checkBoxStartEndOnly);
            this.groupBoxType.Controls.Add(this.radioButtonLine);
            this.groupBoxType.Controls.Add(this.radioButtonCurve);
            this.groupBoxType.Font = null;
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.TabStop = false;
            // 
            // checkBoxStartEndOnly
            // 
            this.checkBoxStartEndOnly.AccessibleDescription = null;
            this.checkBoxStartEndOnly.AccessibleName = null;
            resources.ApplyResources(this.checkBoxStartEndOnly, "checkBoxStartEndOnly");
            this.checkBoxStartEndOnly.BackgroundImage = null;
            this.checkBoxStartEndOnly.Checked = true;
            this.checkBoxStartEndOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStartEndOnly.Font = null;
            this.checkBoxStartEndOnly.Name = "checkBoxStartEndOnly";
            this.checkBoxStartEndOnly.UseVisualStyleBackColor = true;
            // 
            // buttonAbort
            // 
            this.buttonAbort.AccessibleDescription = null;
            this.buttonAbort.AccessibleName = null;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.BackgroundImage = null;
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAbort.Font = null;
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // labelWithDividerInfo
            // 
            this.labelWithDividerInfo.AccessibleDescription = null;
            this.labelWithDividerInfo.AccessibleName = null;
            resources.ApplyResources(this.labelWithDividerInfo, "labelWithDividerInfo");
            this.labelWithDividerInfo.Font = null;
            this.labelWithDividerInfo.Name = "labelWithDividerInfo";
            // 
            // DlgSetInOut
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.groupBoxType);
            this.Controls.Add(this.informationBoxInformation);
            this.Controls.Add(this.buttonEndLine);
            this.Controls.Add(this.buttonStartLine);
            this.Controls.Add(this.labelWithDividerInfo);
            this.Controls.Add(this.buttonClose);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "DlgSetInOut";
            this.ShowInTaskbar = false;
            this.groupBoxType.ResumeLayout(false);
            this.groupBoxType.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.LabelWithDivider labelWithDividerInfo;
        private System.Windows.Forms.Button buttonStartLine;
        private System.Windows.Forms.Button buttonEndLine;
        private Divelements.WizardFramework.InformationBox informationBoxInformation;
        private System.Windows.Forms.RadioButton radioButtonLine;
        private System.Windows.Forms.RadioButton radioButtonCurve;
        private System.Windows.Forms.GroupBox groupBoxType;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.CheckBox checkBoxStartEndOnly;
    }
}
