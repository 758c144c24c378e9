namespace De.Selmerex.Hpgl
{
    partial class FileHpglControl
    {
        /// <summary> 
        /// Notwendige Designervariable.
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileHpglControl));
            this.groupBoxHPGL = new System.Windows.Forms.GroupBox();
            this.comboBoxHpglCircle = new System.Windows.Forms.ComboBox();
            this.labelDinCircle = new System.Windows.Forms.Label();
            this.labelWithDividerUnit = new System.Windows.Forms.LabelWithDivider();
            this.checkBoxPumpOnAfterPD = new System.Windows.Forms.CheckBox();
            this.unitControl = new De.Selmerex.Utility.Controls.UnitControl();
            this.numericUpDownWarteZeitVorWerkzeugheben = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelSpindleAccelerationTime = new System.Windows.Forms.Label();
            this.numericUpDownSpindleAccelerationTime = new System.Windows.Forms.NumericUpDown();
            this.labelMS = new System.Windows.Forms.Label();
            this.checkBoxHpglPumpAlwaysOn = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownWarteZeitNachWerkzeugsenken = new System.Windows.Forms.NumericUpDown();
            this.labelGradientHpgl = new LabelGradient.LabelGradient();
            this.checkBoxView = new System.Windows.Forms.CheckBox();
            this.groupBoxHPGL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarteZeitVorWerkzeugheben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpindleAccelerationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarteZeitNachWerkzeugsenken)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxHPGL
            // 
            this.groupBoxHPGL.Controls.Add(this.comboBoxHpglCircle);
            this.groupBoxHPGL.Controls.Add(this.labelDinCircle);
            this.groupBoxHPGL.Controls.Add(this.labelWithDividerUnit);
            this.groupBoxHPGL.Controls.Add(this.checkBoxPumpOnAfterPD);
            this.groupBoxHPGL.Controls.Add(this.unitControl);
            this.groupBoxHPGL.Controls.Add(this.numericUpDownWarteZeitVorWerkzeugheben);
            this.groupBoxHPGL.Controls.Add(this.label9);
            this.groupBoxHPGL.Controls.Add(this.label11);
            this.groupBoxHPGL.Controls.Add(this.labelSpindleAccelerationTime);
            this.groupBoxHPGL.Controls.Add(this.numericUpDownSpindleAccelerationTime);
            this.groupBoxHPGL.Controls.Add(this.labelMS);
            this.groupBoxHPGL.Controls.Add(this.checkBoxHpglPumpAlwaysOn);
            this.groupBoxHPGL.Controls.Add(this.label4);
            this.groupBoxHPGL.Controls.Add(this.label2);
            this.groupBoxHPGL.Controls.Add(this.numericUpDownWarteZeitNachWerkzeugsenken);
            resources.ApplyResources(this.groupBoxHPGL, "groupBoxHPGL");
            this.groupBoxHPGL.Name = "groupBoxHPGL";
            this.groupBoxHPGL.TabStop = false;
            // 
            // comboBoxHpglCircle
            // 
            this.comboBoxHpglCircle.DisplayMember = "1";
            this.comboBoxHpglCircle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxHpglCircle, "comboBoxHpglCircle");
            this.comboBoxHpglCircle.Items.AddRange(new object[] {
            resources.GetString("comboBoxHpglCircle.Items"),
            resources.GetString("comboBoxHpglCircle.Items1"),
            resources.GetString("comboBoxHpglCircle.Items2"),
            resources.GetString("comboBoxHpglCircle.Items3")});
            this.comboBoxHpglCircle.Name = "comboBoxHpglCircle";
            this.comboBoxHpglCircle.ValueMember = "1";
            // 
            // labelDinCircle
            // 
            resources.ApplyResources(this.labelDinCircle, "labelDinCircle");
            this.labelDinCircle.Name = "labelDinCircle";
            // 
            // labelWithDividerUnit
            // 
            resources.ApplyResources(this.labelWithDividerUnit, "labelWithDividerUnit");
            this.labelWithDividerUnit.Name = "labelWithDividerUnit";
            // 
            // checkBoxPumpOnAfterPD
            // 
            resources.ApplyResources(this.checkBoxPumpOnAfterPD, "checkBoxPumpOnAfterPD");
            this.checkBoxPumpOnAfterPD.Name = "checkBoxPumpOnAfterPD";
            // 
            // unitControl
            // 
            resources.ApplyResources(this.unitControl, "unitControl");
            this.unitControl.Name = "unitControl";
            this.unitControl.Unit = 1;
            // 
            // numericUpDownWarteZeitVorWerkzeugheben
            // 
            this.numericUpDownWarteZeitVorWerkzeugheben.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownWarteZeitVorWerkzeugheben, "numericUpDownWarteZeitVorWerkzeugheben");
            this.numericUpDownWarteZeitVorWerkzeugheben.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDownWarteZeitVorWerkzeugheben.Name = "numericUpDownWarteZeitVorWerkzeugheben";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // labelSpindleAccelerationTime
            // 
            resources.ApplyResources(this.labelSpindleAccelerationTime, "labelSpindleAccelerationTime");
            this.labelSpindleAccelerationTime.Name = "labelSpindleAccelerationTime";
            // 
            // numericUpDownSpindleAccelerationTime
            // 
            this.numericUpDownSpindleAccelerationTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownSpindleAccelerationTime, "numericUpDownSpindleAccelerationTime");
            this.numericUpDownSpindleAccelerationTime.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDownSpindleAccelerationTime.Name = "numericUpDownSpindleAccelerationTime";
            // 
            // labelMS
            // 
            resources.ApplyResources(this.labelMS, "labelMS");
            this.labelMS.Name = "labelMS";
            // 
            // checkBoxHpglPumpAlwaysOn
            // 
            resources.ApplyResources(this.checkBoxHpglPumpAlwaysOn, "checkBoxHpglPumpAlwaysOn");
            this.checkBoxHpglPumpAlwaysOn.Name = "checkBoxHpglPumpAlwaysOn";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDownWarteZeitNachWerkzeugsenken
            // 
            this.numericUpDownWarteZeitNachWerkzeugsenken.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownWarteZeitNachWerkzeugsenken, "numericUpDownWarteZeitNachWerkzeugsenken");
            this.numericUpDownWarteZeitNachWerkzeugsenken.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDownWarteZeitNachWerkzeugsenken.Name = "numericUpDownWarteZeitNachWerkzeugsenken";
            this.numericUpDownWarteZeitNachWerkzeugsenken.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labelGradientHpgl
            // 
            this.labelGradientHpgl.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            resources.ApplyResources(this.labelGradientHpgl, "labelGradientHpgl");
            this.labelGradientHpgl.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientHpgl.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientHpgl.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientHpgl.Name = "labelGradientHpgl";
            // 
            // checkBoxView
            // 
            resources.ApplyResources(this.checkBoxView, "checkBoxView");
            this.checkBoxView.Name = "checkBoxView";
            this.checkBoxView.UseVisualStyleBackColor = true;
            // 
            // FileHpglControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxView);
            this.Controls.Add(this.labelGradientHpgl);
            this.Controls.Add(this.groupBoxHPGL);
            this.Name = "FileHpglControl";
            this.groupBoxHPGL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarteZeitVorWerkzeugheben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpindleAccelerationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarteZeitNachWerkzeugsenken)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxHPGL;
        private System.Windows.Forms.CheckBox checkBoxPumpOnAfterPD;
        private System.Windows.Forms.NumericUpDown numericUpDownWarteZeitVorWerkzeugheben;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelSpindleAccelerationTime;
        private System.Windows.Forms.NumericUpDown numericUpDownSpindleAccelerationTime;
        private System.Windows.Forms.Label labelMS;
        private System.Windows.Forms.CheckBox checkBoxHpglPumpAlwaysOn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownWarteZeitNachWerkzeugsenken;
        private LabelGradient.LabelGradient labelGradientHpgl;
        private System.Windows.Forms.LabelWithDivider labelWithDividerUnit;
        private De.Selmerex.Utility.Controls.UnitControl unitControl;
        private System.Windows.Forms.CheckBox checkBoxView;
        private System.Windows.Forms.ComboBox comboBoxHpglCircle;
        private System.Windows.Forms.Label labelDinCircle;
    }
}
