namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
    partial class View2DControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(View2DControl));
            this.labelGradientView2D = new LabelGradient.LabelGradient();
            this.groupBoxRadiusCorrection = new System.Windows.Forms.GroupBox();
            this.colorEditRadiusCorrection = new DevExpress.XtraEditors.ColorEdit();
            this.numericUpDownLineThickness = new System.Windows.Forms.NumericUpDown();
            this.labelPixel = new System.Windows.Forms.Label();
            this.labelLineThickness = new System.Windows.Forms.Label();
            this.checkBoxRadiusColorOn = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.colorEditScanAreaColor = new DevExpress.XtraEditors.ColorEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxScanShow = new System.Windows.Forms.CheckBox();
            this.groupBoxColor = new System.Windows.Forms.GroupBox();
            this.colorEditNeutralLine = new DevExpress.XtraEditors.ColorEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxShowNeutral = new System.Windows.Forms.CheckBox();
            this.groupBoxMillDirection = new System.Windows.Forms.GroupBox();
            this.colorEditMillDirection = new DevExpress.XtraEditors.ColorEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxShowDirection = new System.Windows.Forms.CheckBox();
            this.groupBoxVectorPoints = new System.Windows.Forms.GroupBox();
            this.colorEditStartEndVectorPoints = new DevExpress.XtraEditors.ColorEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxShowStartEndVectorPoints = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxExRasterY = new De.Selmerex.TextBox.TextBoxEx();
            this.checkBoxShowRaster = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxExRasterX = new De.Selmerex.TextBox.TextBoxEx();
            this.radioButtonRasterInc = new System.Windows.Forms.RadioButton();
            this.radioButtonRasterMM = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.colorEditInActivColors = new DevExpress.XtraEditors.ColorEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.colorEditStartPoints = new DevExpress.XtraEditors.ColorEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.groupControlStartPioints = new DevExpress.XtraEditors.GroupControl();
            this.checkBoxShowStartPoints = new System.Windows.Forms.CheckBox();
            this.groupBoxRadiusCorrection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditRadiusCorrection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineThickness)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditScanAreaColor.Properties)).BeginInit();
            this.groupBoxColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditNeutralLine.Properties)).BeginInit();
            this.groupBoxMillDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditMillDirection.Properties)).BeginInit();
            this.groupBoxVectorPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditStartEndVectorPoints.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditInActivColors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditStartPoints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStartPioints)).BeginInit();
            this.groupControlStartPioints.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGradientView2D
            // 
            this.labelGradientView2D.AccessibleDescription = null;
            this.labelGradientView2D.AccessibleName = null;
            resources.ApplyResources(this.labelGradientView2D, "labelGradientView2D");
            this.labelGradientView2D.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientView2D.Font = null;
            this.labelGradientView2D.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientView2D.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientView2D.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientView2D.Name = "labelGradientView2D";
            // 
            // groupBoxRadiusCorrection
            // 
            this.groupBoxRadiusCorrection.AccessibleDescription = null;
            this.groupBoxRadiusCorrection.AccessibleName = null;
            resources.ApplyResources(this.groupBoxRadiusCorrection, "groupBoxRadiusCorrection");
            this.groupBoxRadiusCorrection.BackgroundImage = null;
            this.groupBoxRadiusCorrection.Controls.Add(this.colorEditRadiusCorrection);
            this.groupBoxRadiusCorrection.Controls.Add(this.numericUpDownLineThickness);
            this.groupBoxRadiusCorrection.Controls.Add(this.labelPixel);
            this.groupBoxRadiusCorrection.Controls.Add(this.labelLineThickness);
            this.groupBoxRadiusCorrection.Controls.Add(this.checkBoxRadiusColorOn);
            this.groupBoxRadiusCorrection.Font = null;
            this.groupBoxRadiusCorrection.Name = "groupBoxRadiusCorrection";
            this.groupBoxRadiusCorrection.TabStop = false;
            // 
            // colorEditRadiusCorrection
            // 
            resources.ApplyResources(this.colorEditRadiusCorrection, "colorEditRadiusCorrection");
            this.colorEditRadiusCorrection.BackgroundImage = null;
            this.colorEditRadiusCorrection.Name = "colorEditRadiusCorrection";
            this.colorEditRadiusCorrection.Properties.AccessibleDescription = null;
            this.colorEditRadiusCorrection.Properties.AccessibleName = null;
            this.colorEditRadiusCorrection.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditRadiusCorrection.Properties.AutoHeight")));
            this.colorEditRadiusCorrection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditRadiusCorrection.Properties.Buttons"))))});
            this.colorEditRadiusCorrection.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditRadiusCorrection.Properties.Mask.AutoComplete")));
            this.colorEditRadiusCorrection.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditRadiusCorrection.Properties.Mask.BeepOnError")));
            this.colorEditRadiusCorrection.Properties.Mask.EditMask = resources.GetString("colorEditRadiusCorrection.Properties.Mask.EditMask");
            this.colorEditRadiusCorrection.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditRadiusCorrection.Properties.Mask.IgnoreMaskBlank")));
            this.colorEditRadiusCorrection.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditRadiusCorrection.Properties.Mask.MaskType")));
            this.colorEditRadiusCorrection.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditRadiusCorrection.Properties.Mask.PlaceHolder")));
            this.colorEditRadiusCorrection.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditRadiusCorrection.Properties.Mask.SaveLiteral")));
            this.colorEditRadiusCorrection.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditRadiusCorrection.Properties.Mask.ShowPlaceHolders")));
            this.colorEditRadiusCorrection.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditRadiusCorrection.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorEditRadiusCorrection.Properties.NullValuePrompt = resources.GetString("colorEditRadiusCorrection.Properties.NullValuePrompt");
            this.colorEditRadiusCorrection.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditRadiusCorrection.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // numericUpDownLineThickness
            // 
            this.numericUpDownLineThickness.AccessibleDescription = null;
            this.numericUpDownLineThickness.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownLineThickness, "numericUpDownLineThickness");
            this.numericUpDownLineThickness.Font = null;
            this.numericUpDownLineThickness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownLineThickness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineThickness.Name = "numericUpDownLineThickness";
            this.numericUpDownLineThickness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelPixel
            // 
            this.labelPixel.AccessibleDescription = null;
            this.labelPixel.AccessibleName = null;
            resources.ApplyResources(this.labelPixel, "labelPixel");
            this.labelPixel.Font = null;
            this.labelPixel.Name = "labelPixel";
            // 
            // labelLineThickness
            // 
            this.labelLineThickness.AccessibleDescription = null;
            this.labelLineThickness.AccessibleName = null;
            resources.ApplyResources(this.labelLineThickness, "labelLineThickness");
            this.labelLineThickness.Font = null;
            this.labelLineThickness.Name = "labelLineThickness";
            // 
            // checkBoxRadiusColorOn
            // 
            this.checkBoxRadiusColorOn.AccessibleDescription = null;
            this.checkBoxRadiusColorOn.AccessibleName = null;
            resources.ApplyResources(this.checkBoxRadiusColorOn, "checkBoxRadiusColorOn");
            this.checkBoxRadiusColorOn.BackgroundImage = null;
            this.checkBoxRadiusColorOn.Font = null;
            this.checkBoxRadiusColorOn.Name = "checkBoxRadiusColorOn";
            this.checkBoxRadiusColorOn.UseVisualStyleBackColor = true;
            this.checkBoxRadiusColorOn.CheckedChanged += new System.EventHandler(this.checkBoxRadiusColorOn_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.colorEditScanAreaColor);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkBoxScanShow);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // colorEditScanAreaColor
            // 
            resources.ApplyResources(this.colorEditScanAreaColor, "colorEditScanAreaColor");
            this.colorEditScanAreaColor.BackgroundImage = null;
            this.colorEditScanAreaColor.Name = "colorEditScanAreaColor";
            this.colorEditScanAreaColor.Properties.AccessibleDescription = null;
            this.colorEditScanAreaColor.Properties.AccessibleName = null;
            this.colorEditScanAreaColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditScanAreaColor.Properties.AutoHeight")));
            this.colorEditScanAreaColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditScanAreaColor.Properties.Buttons"))))});
            this.colorEditScanAreaColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditScanAreaColor.Properties.Mask.AutoComplete")));
            this.colorEditScanAreaColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditScanAreaColor.Properties.Mask.BeepOnError")));
            this.colorEditScanAreaColor.Properties.Mask.EditMask = resources.GetString("colorEditScanAreaColor.Properties.Mask.EditMask");
            this.colorEditScanAreaColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditScanAreaColor.Properties.Mask.IgnoreMaskBlank")));
            this.colorEditScanAreaColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditScanAreaColor.Properties.Mask.MaskType")));
            this.colorEditScanAreaColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditScanAreaColor.Properties.Mask.PlaceHolder")));
            this.colorEditScanAreaColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditScanAreaColor.Properties.Mask.SaveLiteral")));
            this.colorEditScanAreaColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditScanAreaColor.Properties.Mask.ShowPlaceHolders")));
            this.colorEditScanAreaColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditScanAreaColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorEditScanAreaColor.Properties.NullValuePrompt = resources.GetString("colorEditScanAreaColor.Properties.NullValuePrompt");
            this.colorEditScanAreaColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditScanAreaColor.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // checkBoxScanShow
            // 
            this.checkBoxScanShow.AccessibleDescription = null;
            this.checkBoxScanShow.AccessibleName = null;
            resources.ApplyResources(this.checkBoxScanShow, "checkBoxScanShow");
            this.checkBoxScanShow.BackgroundImage = null;
            this.checkBoxScanShow.Font = null;
            this.checkBoxScanShow.Name = "checkBoxScanShow";
            // 
            // groupBoxColor
            // 
            this.groupBoxColor.AccessibleDescription = null;
            this.groupBoxColor.AccessibleName = null;
            resources.ApplyResources(this.groupBoxColor, "groupBoxColor");
            this.groupBoxColor.BackgroundImage = null;
            this.groupBoxColor.Controls.Add(this.colorEditNeutralLine);
            this.groupBoxColor.Controls.Add(this.label1);
            this.groupBoxColor.Controls.Add(this.checkBoxShowNeutral);
            this.groupBoxColor.Font = null;
            this.groupBoxColor.Name = "groupBoxColor";
            this.groupBoxColor.TabStop = false;
            // 
            // colorEditNeutralLine
            // 
            resources.ApplyResources(this.colorEditNeutralLine, "colorEditNeutralLine");
            this.colorEditNeutralLine.BackgroundImage = null;
            this.colorEditNeutralLine.Name = "colorEditNeutralLine";
            this.colorEditNeutralLine.Properties.AccessibleDescription = null;
            this.colorEditNeutralLine.Properties.AccessibleName = null;
            this.colorEditNeutralLine.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditNeutralLine.Properties.AutoHeight")));
            this.colorEditNeutralLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditNeutralLine.Properties.Buttons"))))});
            this.colorEditNeutralLine.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditNeutralLine.Properties.Mask.AutoComplete")));
            this.colorEditNeutralLine.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditNeutralLine.Properties.Mask.BeepOnError")));
            this.colorEditNeutralLine.Properties.Mask.EditMask = resources.GetString("colorEditNeutralLine.Properties.Mask.EditMask");
            this.colorEditNeutralLine.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditNeutralLine.Properties.Mask.IgnoreMaskBlank")));
            this.colorEditNeutralLine.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditNeutralLine.Properties.Mask.MaskType")));
            this.colorEditNeutralLine.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditNeutralLine.Properties.Mask.PlaceHolder")));
            this.colorEditNeutralLine.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditNeutralLine.Properties.Mask.SaveLiteral")));
            this.colorEditNeutralLine.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditNeutralLine.Properties.Mask.ShowPlaceHolders")));
            this.colorEditNeutralLine.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditNeutralLine.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorEditNeutralLine.Properties.NullValuePrompt = resources.GetString("colorEditNeutralLine.Properties.NullValuePrompt");
            this.colorEditNeutralLine.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditNeutralLine.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // checkBoxShowNeutral
            // 
            this.checkBoxShowNeutral.AccessibleDescription = null;
            this.checkBoxShowNeutral.AccessibleName = null;
            resources.ApplyResources(this.checkBoxShowNeutral, "checkBoxShowNeutral");
            this.checkBoxShowNeutral.BackgroundImage = null;
            this.checkBoxShowNeutral.Font = null;
            this.checkBoxShowNeutral.Name = "checkBoxShowNeutral";
            // 
            // groupBoxMillDirection
            // 
            this.groupBoxMillDirection.AccessibleDescription = null;
            this.groupBoxMillDirection.AccessibleName = null;
            resources.ApplyResources(this.groupBoxMillDirection, "groupBoxMillDirection");
            this.groupBoxMillDirection.BackgroundImage = null;
            this.groupBoxMillDirection.Controls.Add(this.colorEditMillDirection);
            this.groupBoxMillDirection.Controls.Add(this.label6);
            this.groupBoxMillDirection.Controls.Add(this.checkBoxShowDirection);
            this.groupBoxMillDirection.Font = null;
            this.groupBoxMillDirection.Name = "groupBoxMillDirection";
            this.groupBoxMillDirection.TabStop = false;
            // 
            // colorEditMillDirection
            // 
            resources.ApplyResources(this.colorEditMillDirection, "colorEditMillDirection");
            this.colorEditMillDirection.BackgroundImage = null;
            this.colorEditMillDirection.Name = "colorEditMillDirection";
            this.colorEditMillDirection.Properties.AccessibleDescription = null;
            this.colorEditMillDirection.Properties.AccessibleName = null;
            this.colorEditMillDirection.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditMillDirection.Properties.AutoHeight")));
            this.colorEditMillDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditMillDirection.Properties.Buttons"))))});
            this.colorEditMillDirection.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditMillDirection.Properties.Mask.AutoComplete")));
            this.colorEditMillDirection.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditMillDirection.Properties.Mask.BeepOnError")));
            this.colorEditMillDirection.Properties.Mask.EditMask = resources.GetString("colorEditMillDirection.Properties.Mask.EditMask");
            this.colorEditMillDirection.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditMillDirection.Properties.Mask.IgnoreMaskBlank")));
            this.colorEditMillDirection.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditMillDirection.Properties.Mask.MaskType")));
            this.colorEditMillDirection.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditMillDirection.Properties.Mask.PlaceHolder")));
            this.colorEditMillDirection.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditMillDirection.Properties.Mask.SaveLiteral")));
            this.colorEditMillDirection.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditMillDirection.Properties.Mask.ShowPlaceHolders")));
            this.colorEditMillDirection.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditMillDirection.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorEditMillDirection.Properties.NullValuePrompt = resources.GetString("colorEditMillDirection.Properties.NullValuePrompt");
            this.colorEditMillDirection.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditMillDirection.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // checkBoxShowDirection
            // 
            this.checkBoxShowDirection.AccessibleDescription = null;
            this.checkBoxShowDirection.AccessibleName = null;
            resources.ApplyResources(this.checkBoxShowDirection, "checkBoxShowDirection");
            this.checkBoxShowDirection.BackgroundImage = null;
            this.checkBoxShowDirection.Font = null;
            this.checkBoxShowDirection.Name = "checkBoxShowDirection";
            // 
            // groupBoxVectorPoints
            // 
            this.groupBoxVectorPoints.AccessibleDescription = null;
            this.groupBoxVectorPoints.AccessibleName = null;
            resources.ApplyResources(this.groupBoxVectorPoints, "groupBoxVectorPoints");
            this.groupBoxVectorPoints.BackgroundImage = null;
            this.groupBoxVectorPoints.Controls.Add(this.colorEditStartEndVectorPoints);
            this.groupBoxVectorPoints.Controls.Add(this.label8);
            this.groupBoxVectorPoints.Controls.Add(this.checkBoxShowStartEndVectorPoints);
            this.groupBoxVectorPoints.Font = null;
            this.groupBoxVectorPoints.Name = "groupBoxVectorPoints";
            this.groupBoxVectorPoints.TabStop = false;
            // 
            // colorEditStartEndVectorPoints
            // 
            resources.ApplyResources(this.colorEditStartEndVectorPoints, "colorEditStartEndVectorPoints");
            this.colorEditStartEndVectorPoints.BackgroundImage = null;
            this.colorEditStartEndVectorPoints.Name = "colorEditStartEndVectorPoints";
            this.colorEditStartEndVectorPoints.Properties.AccessibleDescription = null;
            this.colorEditStartEndVectorPoints.Properties.AccessibleName = null;
            this.colorEditStartEndVectorPoints.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditStartEndVectorPoints.Properties.AutoHeight")));
            this.colorEditStartEndVectorPoints.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditStartEndVectorPoints.Properties.Buttons"))))});
            this.colorEditStartEndVectorPoints.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditStartEndVectorPoints.Properties.Mask.AutoComplete")));
            this.colorEditStartEndVectorPoints.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditStartEndVectorPoints.Properties.Mask.BeepOnError")));
            this.colorEditStartEndVectorPoints.Properties.Mask.EditMask = resources.GetString("colorEditStartEndVectorPoints.Properties.Mask.EditMask");
            this.colorEditStartEndVectorPoints.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditStartEndVectorPoints.Properties.Mask.IgnoreMaskBlank")));
            this.colorEditStartEndVectorPoints.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditStartEndVectorPoints.Properties.Mask.MaskType")));
            this.colorEditStartEndVectorPoints.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditStartEndVectorPoints.Properties.Mask.PlaceHolder")));
            this.colorEditStartEndVectorPoints.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditStartEndVectorPoints.Properties.Mask.SaveLiteral")));
            this.colorEditStartEndVectorPoints.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditStartEndVectorPoints.Properties.Mask.ShowPlaceHolders")));
            this.colorEditStartEndVectorPoints.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditStartEndVectorPoints.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorEditStartEndVectorPoints.Properties.NullValuePrompt = resources.GetString("colorEditStartEndVectorPoints.Properties.NullValuePrompt");
            this.colorEditStartEndVectorPoints.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditStartEndVectorPoints.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // checkBoxShowStartEndVectorPoints
            // 
            this.checkBoxShowStartEndVectorPoints.AccessibleDescription = null;
            this.checkBoxShowStartEndVectorPoints.AccessibleName = null;
            resources.ApplyResources(this.checkBoxShowStartEndVectorPoints, "checkBoxShowStartEndVectorPoints");
            this.checkBoxShowStartEndVectorPoints.BackgroundImage = null;
            this.checkBoxShowStartEndVectorPoints.Font = null;
            this.checkBoxShowStartEndVectorPoints.Name = "checkBoxShowStartEndVectorPoints";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.textBoxExRasterY);
            this.groupBox2.Controls.Add(this.checkBoxShowRaster);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBoxExRasterX);
            this.groupBox2.Controls.Add(this.radioButtonRasterInc);
            this.groupBox2.Controls.Add(this.radioButtonRasterMM);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // textBoxExRasterY
            // 
            this.textBoxExRasterY.AccessibleDescription = null;
            this.textBoxExRasterY.AccessibleName = null;
            resources.ApplyResources(this.textBoxExRasterY, "textBoxExRasterY");
            this.textBoxExRasterY.BackgroundImage = null;
            this.textBoxExRasterY.DecimalOnly = true;
            this.textBoxExRasterY.DefaultText = true;
            this.textBoxExRasterY.DigitOnly = false;
            this.textBoxExRasterY.Font = null;
            this.textBoxExRasterY.Name = "textBoxExRasterY";
            this.textBoxExRasterY.SignDecimalOnly = false;
            // 
            // checkBoxShowRaster
            // 
            this.checkBoxShowRaster.AccessibleDescription = null;
            this.checkBoxShowRaster.AccessibleName = null;
            resources.ApplyResources(this.checkBoxShowRaster, "checkBoxShowRaster");
            this.checkBoxShowRaster.BackgroundImage = null;
            this.checkBoxShowRaster.Font = null;
            this.checkBoxShowRaster.Name = "checkBoxShowRaster";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // textBoxExRasterX
            // 
            this.textBoxExRasterX.AccessibleDescription = null;
            this.textBoxExRasterX.AccessibleName = null;
            resources.ApplyResources(this.textBoxExRasterX, "textBoxExRasterX");
            this.textBoxExRasterX.BackgroundImage = null;
            this.textBoxExRasterX.DecimalOnly = true;
            this.textBoxExRasterX.DefaultText = true;
            this.textBoxExRasterX.DigitOnly = false;
            this.textBoxExRasterX.Font = null;
            this.textBoxExRasterX.Name = "textBoxExRasterX";
            this.textBoxExRasterX.SignDecimalOnly = false;
            // 
            // radioButtonRasterInc
            // 
            this.radioButtonRasterInc.AccessibleDescription = null;
            this.radioButtonRasterInc.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRasterInc, "radioButtonRasterInc");
            this.radioButtonRasterInc.BackgroundImage = null;
            this.radioButtonRasterInc.Font = null;
            this.radioButtonRasterInc.Name = "radioButtonRasterInc";
            // 
            // radioButtonRasterMM
            // 
            this.radioButtonRasterMM.AccessibleDescription = null;
            this.radioButtonRasterMM.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRasterMM, "radioButtonRasterMM");
            this.radioButtonRasterMM.BackgroundImage = null;
            this.radioButtonRasterMM.Font = null;
            this.radioButtonRasterMM.Name = "radioButtonRasterMM";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.colorEditInActivColors);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // colorEditInActivColors
            // 
            resources.ApplyResources(this.colorEditInActivColors, "colorEditInActivColors");
            this.colorEditInActivColors.BackgroundImage = null;
            this.colorEditInActivColors.Name = "colorEditInActivColors";
            this.colorEditInActivColors.Properties.AccessibleDescription = null;
            this.colorEditInActivColors.Properties.AccessibleName = null;
            this.colorEditInActivColors.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditInActivColors.Properties.AutoHeight")));
            this.colorEditInActivColors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditInActivColors.Properties.Buttons"))))});
            this.colorEditInActivColors.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditInActivColors.Properties.Mask.AutoComplete")));
            this.colorEditInActivColors.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditInActivColors.Properties.Mask.BeepOnError")));
            this.colorEditInActivColors.Properties.Mask.EditMask = resources.GetString("colorEditInActivColors.Properties.Mask.EditMask");
            this.colorEditInActivColors.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditInActivColors.Properties.Mask.IgnoreMaskBlank")));
            this.colorEditInActivColors.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditInActivColors.Properties.Mask.MaskType")));
            this.colorEditInActivColors.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditInActivColors.Properties.Mask.PlaceHolder")));
            this.colorEditInActivColors.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditInActivColors.Properties.Mask.SaveLiteral")));
            this.colorEditInActivColors.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditInActivColors.Properties.Mask.ShowPlaceHolders")));
            this.colorEditInActivColors.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditInActivColors.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorEditInActivColors.Properties.NullValuePrompt = resources.GetString("colorEditInActivColors.Properties.NullValuePrompt");
            this.colorEditInActivColors.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditInActivColors.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // colorEditStartPoints
            // 
            resources.ApplyResources(this.colorEditStartPoints, "colorEditStartPoints");
            this.colorEditStartPoints.BackgroundImage = null;
            this.colorEditStartPoints.Name = "colorEditStartPoints";
            this.colorEditStartPoints.Properties.AccessibleDescription = null;
            this.colorEditStartPoints.Properties.AccessibleName = null;
            this.colorEditStartPoints.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditStartPoints.Properties.AutoHeight")));
            this.colorEditStartPoints.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditStartPoints.Properties.Buttons"))))});
            this.colorEditStartPoints.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditStartPoints.Properties.Mask.AutoComplete")));
            this.colorEditStartPoints.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditStartPoints.Properties.Mask.BeepOnError")));
            this.colorEditStartPoints.Properties.Mask.EditMask = resources.GetString("colorEditStartPoints.Properties.Mask.EditMask");
            this.colorEditStartPoints.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditStartPoints.Properties.Mask.IgnoreMaskBlank")));
            this.colorEditStartPoints.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditStartPoints.Properties.Mask.MaskType")));
            this.colorEditStartPoints.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditStartPoints.Properties.Mask.PlaceHolder")));
            this.colorEditStartPoints.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditStartPoints.Properties.Mask.SaveLiteral")));
            this.colorEditStartPoints.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditStartPoints.Properties.Mask.ShowPlaceHolders")));
            this.colorEditStartPoints.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditStartPoints.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorEditStartPoints.Properties.NullValuePrompt = resources.GetString("colorEditStartPoints.Properties.NullValuePrompt");
            this.colorEditStartPoints.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditStartPoints.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // groupControlStartPioints
            // 
            this.groupControlStartPioints.AccessibleDescription = null;
            this.groupControlStartPioints.AccessibleName = null;
            resources.ApplyResources(this.groupControlStartPioints, "groupControlStartPioints");
            this.groupControlStartPioints.Controls.Add(this.checkBoxShowStartPoints);
            this.groupControlStartPioints.Controls.Add(this.colorEditStartPoints);
            this.groupControlStartPioints.Controls.Add(this.label7);
            this.groupControlStartPioints.Name = "groupControlStartPioints";
            // 
            // checkBoxShowStartPoints
            // 
            this.checkBoxShowStartPoints.AccessibleDescription = null;
            this.checkBoxShowStartPoints.AccessibleName = null;
            resources.ApplyResources(this.checkBoxShowStartPoints, "checkBoxShowStartPoints");
            this.checkBoxShowStartPoints.BackgroundImage = null;
            this.checkBoxShowStartPoints.Font = null;
            this.checkBoxShowStartPoints.Name = "checkBoxShowStartPoints";
            // 
            // View2DControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupControlStartPioints);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxRadiusCorrection);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxColor);
            this.Controls.Add(this.groupBoxMillDirection);
            this.Controls.Add(this.groupBoxVectorPoints);
            this.Controls.Add(this.labelGradientView2D);
            this.Font = null;
            this.Name = "View2DControl";
            this.groupBoxRadiusCorrection.ResumeLayout(false);
            this.groupBoxRadiusCorrection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditRadiusCorrection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineThickness)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorEditScanAreaColor.Properties)).EndInit();
            this.groupBoxColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorEditNeutralLine.Properties)).EndInit();
            this.groupBoxMillDirection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorEditMillDirection.Properties)).EndInit();
            this.groupBoxVectorPoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorEditStartEndVectorPoints.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorEditInActivColors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditStartPoints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStartPioints)).EndInit();
            this.groupControlStartPioints.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LabelGradient.LabelGradient labelGradientView2D;
        private System.Windows.Forms.GroupBox groupBoxRadiusCorrection;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxScanShow;
        private System.Windows.Forms.GroupBox groupBoxColor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxShowNeutral;
        private System.Windows.Forms.GroupBox groupBoxMillDirection;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBoxShowDirection;
        private System.Windows.Forms.GroupBox groupBoxVectorPoints;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBoxShowStartEndVectorPoints;
        private System.Windows.Forms.GroupBox groupBox2;
        private De.Selmerex.TextBox.TextBoxEx textBoxExRasterY;
        private System.Windows.Forms.CheckBox checkBoxShowRaster;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private De.Selmerex.TextBox.TextBoxEx textBoxExRasterX;
        private System.Windows.Forms.RadioButton radioButtonRasterInc;
        private System.Windows.Forms.RadioButton radioButtonRasterMM;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownLineThickness;
        private System.Windows.Forms.Label labelPixel;
        private System.Windows.Forms.Label labelLineThickness;
        private System.Windows.Forms.CheckBox checkBoxRadiusColorOn;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.ColorEdit colorEditInActivColors;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.ColorEdit colorEditNeutralLine;
        private DevExpress.XtraEditors.ColorEdit colorEditMillDirection;
        private DevExpress.XtraEditors.ColorEdit colorEditStartEndVectorPoints;
        private DevExpress.XtraEditors.ColorEdit colorEditScanAreaColor;
        private DevExpress.XtraEditors.ColorEdit colorEditRadiusCorrection;
        private DevExpress.XtraEditors.ColorEdit colorEditStartPoints;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.GroupControl groupControlStartPioints;
        private System.Windows.Forms.CheckBox checkBoxShowStartPoints;
    }
}
