namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
    partial class Z2
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z2));
            this.labelGradientZ2 = new LabelGradient.LabelGradient();
            this.groupBoxZ2 = new System.Windows.Forms.GroupBox();
            this.comboBoxRelayForSpindleZ2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelRelayForSpindleZ2 = new System.Windows.Forms.Label();
            this.labelZ2MM1 = new System.Windows.Forms.Label();
            this.labelOffsetZ2Y = new System.Windows.Forms.Label();
            this.textBoxExOffsetY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExOffsetX = new De.Selmerex.TextBox.TextBoxEx();
            this.labelOffsetZ2X = new System.Windows.Forms.Label();
            this.checkBoxZ2On = new System.Windows.Forms.CheckBox();
            this.groupBoxZ2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGradientZ2
            // 
            this.labelGradientZ2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientZ2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientZ2.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientZ2.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labelGradientZ2, "labelGradientZ2");
            this.labelGradientZ2.Name = "labelGradientZ2";
            // 
            // groupBoxZ2
            // 
            this.groupBoxZ2.Controls.Add(this.comboBoxRelayForSpindleZ2);
            this.groupBoxZ2.Controls.Add(this.label1);
            this.groupBoxZ2.Controls.Add(this.labelRelayForSpindleZ2);
            this.groupBoxZ2.Controls.Add(this.labelZ2MM1);
            this.groupBoxZ2.Controls.Add(this.labelOffsetZ2Y);
            this.groupBoxZ2.Controls.Add(this.textBoxExOffsetY);
            this.groupBoxZ2.Controls.Add(this.textBoxExOffsetX);
            this.groupBoxZ2.Controls.Add(this.labelOffsetZ2X);
            resources.ApplyResources(this.groupBoxZ2, "groupBoxZ2");
            this.groupBoxZ2.Name = "groupBoxZ2";
            this.groupBoxZ2.TabStop = false;
            // 
            // comboBoxRelayForSpindleZ2
            // 
            this.comboBoxRelayForSpindleZ2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRelayForSpindleZ2.FormattingEnabled = true;
            this.comboBoxRelayForSpindleZ2.Items.AddRange(new object[] {
            resources.GetString("comboBoxRelayForSpindleZ2.Items"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items1"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items2"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items3")});
            resources.ApplyResources(this.comboBoxRelayForSpindleZ2, "comboBoxRelayForSpindleZ2");
            this.comboBoxRelayForSpindleZ2.Name = "comboBoxRelayForSpindleZ2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelRelayForSpindleZ2
            // 
            resources.ApplyResources(this.labelRelayForSpindleZ2, "labelRelayForSpindleZ2");
            this.labelRelayForSpindleZ2.Name = "labelRelayForSpindleZ2";
            // 
            // labelZ2MM1
            // 
            resources.ApplyResources(this.labelZ2MM1, "labelZ2MM1");
            this.labelZ2MM1.Name = "labelZ2MM1";
            // 
            // labelOffsetZ2Y
            // 
            resources.ApplyResources(this.labelOffsetZ2Y, "labelOffsetZ2Y");
            this.labelOffsetZ2Y.Name = "labelOffsetZ2Y";
            // 
            // textBoxExOffsetY
            // 
            this.textBoxExOffsetY.DecimalOnly = false;
            this.textBoxExOffsetY.DefaultText = true;
            this.textBoxExOffsetY.DigitOnly = false;
            resources.ApplyResources(this.textBoxExOffsetY, "textBoxExOffsetY");
            this.textBoxExOffsetY.Name = "textBoxExOffsetY";
            this.textBoxExOffsetY.SignDecimalOnly = true;
            // 
            // textBoxExOffsetX
            // 
            this.textBoxExOffsetX.DecimalOnly = false;
            this.textBoxExOffsetX.DefaultText = true;
            this.textBoxExOffsetX.DigitOnly = false;
            resources.ApplyResources(this.textBoxExOffsetX, "textBoxExOffsetX");
            this.textBoxExOffsetX.Name = "textBoxExOffsetX";
            this.textBoxExOffsetX.SignDecimalOnly = true;
            // 
            // labelOffsetZ2X
            // 
            resources.ApplyResources(this.labelOffsetZ2X, "labelOffsetZ2X");
            this.labelOffsetZ2X.Name = "labelOffsetZ2X";
            // 
            // checkBoxZ2On
            // 
            resources.ApplyResources(this.checkBoxZ2On, "checkBoxZ2On");
            this.checkBoxZ2On.Name = "checkBoxZ2On";
            this.checkBoxZ2On.CheckedChanged += new System.EventHandler(this.checkBoxZ2On_CheckedChanged);
            // 
            // Z2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxZ2On);
            this.Controls.Add(this.groupBoxZ2);
            this.Controls.Add(this.labelGradientZ2);
            this.Name = "Z2";
            this.groupBoxZ2.ResumeLayout(false);
            this.groupBoxZ2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region internal Member

        #endregion

        #region private Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private LabelGradient.LabelGradient labelGradientZ2;
        private System.Windows.Forms.GroupBox groupBoxZ2;
        private System.Windows.Forms.CheckBox checkBoxZ2On;
        private System.Windows.Forms.Label labelOffsetZ2X;
        private System.Windows.Forms.Label labelOffsetZ2Y;
        private De.Selmerex.TextBox.TextBoxEx textBoxExOffsetY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExOffsetX;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelZ2MM1;
        private System.Windows.Forms.ComboBox comboBoxRelayForSpindleZ2;
        private System.Windows.Forms.Label labelRelayForSpindleZ2;
    }
}
