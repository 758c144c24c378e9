namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
    partial class RotateAxis
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Initialisiert das Formular.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RotateAxis));
            this.textBoxExRotateStepsTurn = new De.Selmerex.TextBox.TextBoxEx();
            this.radioButtonXRotate = new System.Windows.Forms.RadioButton();
            this.labelRotateStepsTurn = new System.Windows.Forms.Label();
            this.labelRotateAlignment = new System.Windows.Forms.Label();
            this.labelExtentMM = new System.Windows.Forms.Label();
            this.labelRotateDiameter = new System.Windows.Forms.Label();
            this.labelDiameterMM = new System.Windows.Forms.Label();
            this.textBoxExRotateDiameter = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExExtent = new De.Selmerex.TextBox.TextBoxEx();
            this.labelExtent = new System.Windows.Forms.Label();
            this.radioButtonYRotate = new System.Windows.Forms.RadioButton();
            this.groupBoxRotateAxis = new System.Windows.Forms.GroupBox();
            this.checkBoxRotateOn = new System.Windows.Forms.CheckBox();
            this.labelGradientRotateAxis = new LabelGradient.LabelGradient();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxRotateAxis.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxExRotateStepsTurn
            // 
            this.textBoxExRotateStepsTurn.AccessibleDescription = null;
            this.textBoxExRotateStepsTurn.AccessibleName = null;
            resources.ApplyResources(this.textBoxExRotateStepsTurn, "textBoxExRotateStepsTurn");
            this.textBoxExRotateStepsTurn.BackgroundImage = null;
            this.textBoxExRotateStepsTurn.DecimalOnly = true;
            this.textBoxExRotateStepsTurn.DefaultText = true;
            this.textBoxExRotateStepsTurn.DigitOnly = false;
            this.textBoxExRotateStepsTurn.Font = null;
            this.textBoxExRotateStepsTurn.Name = "textBoxExRotateStepsTurn";
            this.textBoxExRotateStepsTurn.SignDecimalOnly = false;
            // 
            // radioButtonXRotate
            // 
            this.radioButtonXRotate.AccessibleDescription = null;
            this.radioButtonXRotate.AccessibleName = null;
            resources.ApplyResources(this.radioButtonXRotate, "radioButtonXRotate");
            this.radioButtonXRotate.BackgroundImage = null;
            this.radioButtonXRotate.Checked = true;
            this.radioButtonXRotate.Font = null;
            this.radioButtonXRotate.Name = "radioButtonXRotate";
            this.radioButtonXRotate.TabStop = true;
            this.radioButtonXRotate.CheckedChanged += new System.EventHandler(this.radioButtonXRotate_CheckedChanged);
            // 
            // labelRotateStepsTurn
            // 
            this.labelRotateStepsTurn.AccessibleDescription = null;
            this.labelRotateStepsTurn.AccessibleName = null;
            resources.ApplyResources(this.labelRotateStepsTurn, "labelRotateStepsTurn");
            this.labelRotateStepsTurn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRotateStepsTurn.Font = null;
            this.labelRotateStepsTurn.Name = "labelRotateStepsTurn";
            // 
            // labelRotateAlignment
            // 
            this.labelRotateAlignment.AccessibleDescription = null;
            this.labelRotateAlignment.AccessibleName = null;
            resources.ApplyResources(this.labelRotateAlignment, "labelRotateAlignment");
            this.labelRotateAlignment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRotateAlignment.Font = null;
            this.labelRotateAlignment.Name = "labelRotateAlignment";
            // 
            // labelExtentMM
            // 
            this.labelExtentMM.AccessibleDescription = null;
            this.labelExtentMM.AccessibleName = null;
            resources.ApplyResources(this.labelExtentMM, "labelExtentMM");
            this.labelExtentMM.Font = null;
            this.labelExtentMM.Name = "labelExtentMM";
            // 
            // labelRotateDiameter
            // 
            this.labelRotateDiameter.AccessibleDescription = null;
            this.labelRotateDiameter.AccessibleName = null;
            resources.ApplyResources(this.labelRotateDiameter, "labelRotateDiameter");
            this.labelRotateDiameter.Font = null;
            this.labelRotateDiameter.Name = "labelRotateDiameter";
            // 
            // labelDiameterMM
            // 
            this.labelDiameterMM.AccessibleDescription = null;
            this.labelDiameterMM.AccessibleName = null;
            resources.ApplyResources(this.labelDiameterMM, "labelDiameterMM");
            this.labelDiameterMM.Font = null;
            this.labelDiameterMM.Name = "labelDiameterMM";
            // 
            // textBoxExRotateDiameter
            // 
            this.textBoxExRotateDiameter.AccessibleDescription = null;
            this.textBoxExRotateDiameter.AccessibleName = null;
            resources.ApplyResources(this.textBoxExRotateDiameter, "textBoxExRotateDiameter");
            this.textBoxExRotateDiameter.BackgroundImage = null;
            this.textBoxExRotateDiameter.DecimalOnly = true;
            this.textBoxExRotateDiameter.DefaultText = true;
            this.textBoxExRotateDiameter.DigitOnly = false;
            this.textBoxExRotateDiameter.Font = null;
            this.textBoxExRotateDiameter.Name = "textBoxExRotateDiameter";
            this.textBoxExRotateDiameter.SignDecimalOnly = false;
            // 
            // textBoxExExtent
            // 
            this.textBoxExExtent.AccessibleDescription = null;
            this.textBoxExExtent.AccessibleName = null;
            resources.ApplyResources(this.textBoxExExtent, "textBoxExExtent");
            this.textBoxExExtent.BackgroundImage = null;
            this.textBoxExExtent.DecimalOnly = true;
            this.textBoxExExtent.DefaultText = true;
            this.textBoxExExtent.DigitOnly = false;
            this.textBoxExExtent.Font = null;
            this.textBoxExExtent.Name = "textBoxExExtent";
            this.textBoxExExtent.ReadOnly = true;
            this.textBoxExExtent.SignDecimalOnly = false;
            this.textBoxExExtent.TabStop = false;
            // 
            // labelExtent
            // 
            this.labelExtent.AccessibleDescription = null;
            this.labelExtent.AccessibleName = null;
            resources.ApplyResources(this.labelExtent, "labelExtent");
            this.labelExtent.Font = null;
            this.labelExtent.Name = "labelExtent";
            // 
            // radioButtonYRotate
            // 
            this.radioButtonYRotate.AccessibleDescription = null;
            this.radioButtonYRotate.AccessibleName = null;
            resources.ApplyResources(this.radioButtonYRotate, "radioButtonYRotate");
            this.radioButtonYRotate.BackgroundImage = null;
            this.radioButtonYRotate.Font = null;
            this.radioButtonYRotate.Name = "radioButtonYRotate";
            this.radioButtonYRotate.CheckedChanged += new System.EventHandler(this.radioButtonYRotate_CheckedChanged);
            // 
            // groupBoxRotateAxis
            // 
            this.groupBoxRotateAxis.AccessibleDescription = null;
            this.groupBoxRotateAxis.AccessibleName = null;
            resources.ApplyResources(this.groupBoxRotateAxis, "groupBoxRotateAxis");
            this.groupBoxRotateAxis.BackgroundImage = null;
            this.groupBoxRotateAxis.Controls.Add(this.checkBoxRotateOn);
            this.groupBoxRotateAxis.Controls.Add(this.textBoxExExtent);
            this.groupBoxRotateAxis.Controls.Add(this.labelExtent);
            this.groupBoxRotateAxis.Controls.Add(this.radioButtonYRotate);
            this.groupBoxRotateAxis.Controls.Add(this.radioButtonXRotate);
            this.groupBoxRotateAxis.Controls.Add(this.textBoxExRotateStepsTurn);
            this.groupBoxRotateAxis.Controls.Add(this.labelRotateStepsTurn);
            this.groupBoxRotateAxis.Controls.Add(this.labelRotateAlignment);
            this.groupBoxRotateAxis.Controls.Add(this.labelExtentMM);
            this.groupBoxRotateAxis.Controls.Add(this.labelRotateDiameter);
            this.groupBoxRotateAxis.Controls.Add(this.labelDiameterMM);
            this.groupBoxRotateAxis.Controls.Add(this.textBoxExRotateDiameter);
            this.groupBoxRotateAxis.Font = null;
            this.groupBoxRotateAxis.Name = "groupBoxRotateAxis";
            this.groupBoxRotateAxis.TabStop = false;
            // 
            // checkBoxRotateOn
            // 
            this.checkBoxRotateOn.AccessibleDescription = null;
            this.checkBoxRotateOn.AccessibleName = null;
            resources.ApplyResources(this.checkBoxRotateOn, "checkBoxRotateOn");
            this.checkBoxRotateOn.BackgroundImage = null;
            this.checkBoxRotateOn.Font = null;
            this.checkBoxRotateOn.Name = "checkBoxRotateOn";
            this.checkBoxRotateOn.CheckedChanged += new System.EventHandler(this.checkBoxRotateOn_CheckedChanged);
            // 
            // labelGradientRotateAxis
            // 
            this.labelGradientRotateAxis.AccessibleDescription = null;
            this.labelGradientRotateAxis.AccessibleName = null;
            resources.ApplyResources(this.labelGradientRotateAxis, "labelGradientRotateAxis");
            this.labelGradientRotateAxis.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientRotateAxis.Font = null;
            this.labelGradientRotateAxis.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientRotateAxis.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientRotateAxis.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientRotateAxis.Name = "labelGradientRotateAxis";
            // 
            // timer
            // 
            this.timer.Interval = 250;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // RotateAxis
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.labelGradientRotateAxis);
            this.Controls.Add(this.groupBoxRotateAxis);
            this.Font = null;
            this.Name = "RotateAxis";
            this.groupBoxRotateAxis.ResumeLayout(false);
            this.groupBoxRotateAxis.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region internal Member
        private De.Selmerex.TextBox.TextBoxEx textBoxExRotateStepsTurn;
        private System.Windows.Forms.RadioButton radioButtonXRotate;
        private De.Selmerex.TextBox.TextBoxEx textBoxExRotateDiameter;
        private De.Selmerex.TextBox.TextBoxEx textBoxExExtent;
        private System.Windows.Forms.RadioButton radioButtonYRotate;
        private System.Windows.Forms.GroupBox groupBoxRotateAxis;
        private System.Windows.Forms.Label labelRotateStepsTurn;
        private System.Windows.Forms.Label labelRotateAlignment;
        private System.Windows.Forms.Label labelExtentMM;
        private System.Windows.Forms.Label labelRotateDiameter;
        private System.Windows.Forms.Label labelDiameterMM;
        private System.Windows.Forms.Label labelExtent;
        private LabelGradient.LabelGradient labelGradientRotateAxis;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.CheckBox checkBoxRotateOn;
        #endregion

        #region private Overrides

        #endregion
    }
}
