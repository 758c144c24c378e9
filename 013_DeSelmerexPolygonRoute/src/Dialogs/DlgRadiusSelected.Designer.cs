namespace De.Selmerex.PolygonRoute.Dialogs
{
	partial class DlgRadiusSelected
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRadiusSelected));
			this.groupBoxIntersect = new System.Windows.Forms.GroupBox();
			this.labelMM = new System.Windows.Forms.Label();
			this.textBoxExIntersectMM = new De.Selmerex.TextBox.TextBoxEx();
			this.radioButtonIntersectMM = new System.Windows.Forms.RadioButton();
			this.radioButtonIntersectDiameter = new System.Windows.Forms.RadioButton();
			this.radioButtonIntersectRadius = new System.Windows.Forms.RadioButton();
			this.checkBoxSmoothOn = new System.Windows.Forms.CheckBox();
			this.numericUpDownSmooth = new System.Windows.Forms.NumericUpDown();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxCollisionMonitoring = new System.Windows.Forms.CheckBox();
			this.labelWithDividerInfo = new System.Windows.Forms.LabelWithDivider();
			this.labelTool = new System.Windows.Forms.Label();
			this.checkBoxContour = new System.Windows.Forms.CheckBox();
			this.checkBoxTurnRadiusCalculacion = new System.Windows.Forms.CheckBox();
			this.labelVectors = new System.Windows.Forms.Label();
			this.numericUpDownStartPoint = new System.Windows.Forms.NumericUpDown();
			this.labelStartPoint = new System.Windows.Forms.Label();
			this.comboBoxDirection = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labelToolNumber = new System.Windows.Forms.Label();
			this.panelSelect = new System.Windows.Forms.Panel();
			this.informationBoxInformation = new Divelements.WizardFramework.InformationBox();
			this.checkBoxIntersectOn = new System.Windows.Forms.CheckBox();
			this.buttonSet = new System.Windows.Forms.Button();
			this.groupBoxIntersect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPoint)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxIntersect
			// 
			this.groupBoxIntersect.AccessibleDescription = null;
			this.groupBoxIntersect.AccessibleName = null;
			resources.ApplyResources(this.groupBoxIntersect, "groupBoxIntersect");
			this.groupBoxIntersect.BackgroundImage = null;
			this.groupBoxIntersect.Controls.Add(this.labelMM);
			this.groupBoxIntersect.Controls.Add(this.textBoxExIntersectMM);
			this.groupBoxIntersect.Controls.Add(this.radioButtonIntersectMM);
			this.groupBoxIntersect.Controls.Add(this.radioButtonIntersectDiameter);
			this.groupBoxIntersect.Controls.Add(this.radioButtonIntersectRadius);
			this.groupBoxIntersect.Font = null;
			this.groupBoxIntersect.Name = "groupBoxIntersect";
			this.groupBoxIntersect.TabStop = false;
			// 
			// labelMM
			// 
			this.labelMM.AccessibleDescription = null;
			this.labelMM.AccessibleName = null;
			resources.ApplyResources(this.labelMM, "labelMM");
			this.labelMM.Font = null;
			this.labelMM.Name = "labelMM";
			// 
			// textBoxExIntersectMM
			// 
			this.textBoxExIntersectMM.AccessibleDescription = null;
			this.textBoxExIntersectMM.AccessibleName = null;
			resources.ApplyResources(this.textBoxExIntersectMM, "textBoxExIntersectMM");
			this.textBoxExIntersectMM.BackgroundImage = null;
			this.textBoxExIntersectMM.DecimalOnly = false;
			this.textBoxExIntersectMM.DefaultText = true;
			this.textBoxExIntersectMM.DigitOnly = true;
			this.textBoxExIntersectMM.Font = null;
			this.textBoxExIntersectMM.Name = "textBoxExIntersectMM";
			this.textBoxExIntersectMM.SignDecimalOnly = false;
			// 
			// radioButtonIntersectMM
			// 
			this.radioButtonIntersectMM.AccessibleDescription = null;
			this.radioButtonIntersectMM.AccessibleName = null;
			resources.ApplyResources(this.radioButtonIntersectMM, "radioButtonIntersectMM");
			this.radioButtonIntersectMM.BackgroundImage = null;
			this.radioButtonIntersectMM.Font = null;
			this.radioButtonIntersectMM.Name = "radioButtonIntersectMM";
			this.radioButtonIntersectMM.UseVisualStyleBackColor = true;
			this.radioButtonIntersectMM.CheckedChanged += new System.EventHandler(this.radioButtonIntersectMM_CheckedChanged);
			// 
			// radioButtonIntersectDiameter
			// 
			this.radioButtonIntersectDiameter.AccessibleDescription = null;
			this.radioButtonIntersectDiameter.AccessibleName = null;
			resources.ApplyResources(this.radioButtonIntersectDiameter, "radioButtonIntersectDiameter");
			this.radioButtonIntersectDiameter.BackgroundImage = null;
			this.radioButtonIntersectDiameter.Font = null;
			this.radioButtonIntersectDiameter.Name = "radioButtonIntersectDiameter";
			this.radioButtonIntersectDiameter.UseVisualStyleBackColor = true;
			// 
			// radioButtonIntersectRadius
			// 
			this.radioButtonIntersectRadius.AccessibleDescription = null;
			this.radioButtonIntersectRadius.AccessibleName = null;
			resources.ApplyResources(this.radioButtonIntersectRadius, "radioButtonIntersectRadius");
			this.radioButtonIntersectRadius.BackgroundImage = null;
			this.radioButtonIntersectRadius.Checked = true;
			this.radioButtonIntersectRadius.Font = null;
			this.radioButtonIntersectRadius.Name = "radioButtonIntersectRadius";
			this.radioButtonIntersectRadius.TabStop = true;
			this.radioButtonIntersectRadius.UseVisualStyleBackColor = true;
			// 
			// checkBoxSmoothOn
			// 
			this.checkBoxSmoothOn.AccessibleDescription = null;
			this.checkBoxSmoothOn.AccessibleName = null;
			resources.ApplyResources(this.checkBoxSmoothOn, "checkBoxSmoothOn");
			this.checkBoxSmoothOn.BackgroundImage = null;
			this.checkBoxSmoothOn.Font = null;
			this.checkBoxSmoothOn.Name = "checkBoxSmoothOn";
			this.checkBoxSmoothOn.UseVisualStyleBackColor = true;
			this.checkBoxSmoothOn.CheckedChanged += new System.EventHandler(this.checkBoxSmoothOn_CheckedChanged);
			// 
			// numericUpDownSmooth
			// 
			this.numericUpDownSmooth.AccessibleDescription = null;
			this.numericUpDownSmooth.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownSmooth, "numericUpDownSmooth");
			this.numericUpDownSmooth.Font = null;
			this.numericUpDownSmooth.Maximum = new decimal(new int[] {
									99,
									0,
									0,
									0});
			this.numericUpDownSmooth.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.numericUpDownSmooth.Name = "numericUpDownSmooth";
			this.numericUpDownSmooth.Value = new decimal(new int[] {
									15,
									0,
									0,
									0});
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
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.checkBoxCollisionMonitoring);
			this.groupBox1.Controls.Add(this.checkBoxSmoothOn);
			this.groupBox1.Controls.Add(this.labelWithDividerInfo);
			this.groupBox1.Controls.Add(this.numericUpDownSmooth);
			this.groupBox1.Controls.Add(this.labelTool);
			this.groupBox1.Controls.Add(this.checkBoxContour);
			this.groupBox1.Controls.Add(this.checkBoxTurnRadiusCalculacion);
			this.groupBox1.Controls.Add(this.labelVectors);
			this.groupBox1.Controls.Add(this.numericUpDownStartPoint);
			this.groupBox1.Controls.Add(this.labelStartPoint);
			this.groupBox1.Controls.Add(this.comboBoxDirection);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.labelToolNumber);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// checkBoxCollisionMonitoring
			// 
			this.checkBoxCollisionMonitoring.AccessibleDescription = null;
			this.checkBoxCollisionMonitoring.AccessibleName = null;
			resources.ApplyResources(this.checkBoxCollisionMonitoring, "checkBoxCollisionMonitoring");
			this.checkBoxCollisionMonitoring.BackgroundImage = null;
			this.checkBoxCollisionMonitoring.Font = null;
			this.checkBoxCollisionMonitoring.Name = "checkBoxCollisionMonitoring";
			this.checkBoxCollisionMonitoring.UseVisualStyleBackColor = true;
			// 
			// labelWithDividerInfo
			// 
			this.labelWithDividerInfo.AccessibleDescription = null;
			this.labelWithDividerInfo.AccessibleName = null;
			resources.ApplyResources(this.labelWithDividerInfo, "labelWithDividerInfo");
			this.labelWithDividerInfo.Font = null;
			this.labelWithDividerInfo.Name = "labelWithDividerInfo";
			// 
			// labelTool
			// 
			this.labelTool.AccessibleDescription = null;
			this.labelTool.AccessibleName = null;
			resources.ApplyResources(this.labelTool, "labelTool");
			this.labelTool.Font = null;
			this.labelTool.Name = "labelTool";
			// 
			// checkBoxContour
			// 
			this.checkBoxContour.AccessibleDescription = null;
			this.checkBoxContour.AccessibleName = null;
			resources.ApplyResources(this.checkBoxContour, "checkBoxContour");
			this.checkBoxContour.BackgroundImage = null;
			this.checkBoxContour.Font = null;
			this.checkBoxContour.Name = "checkBoxContour";
			this.checkBoxContour.UseVisualStyleBackColor = true;
			// 
			// checkBoxTurnRadiusCalculacion
			// 
			this.checkBoxTurnRadiusCalculacion.AccessibleDescription = null;
			this.checkBoxTurnRadiusCalculacion.AccessibleName = null;
			resources.ApplyResources(this.checkBoxTurnRadiusCalculacion, "checkBoxTurnRadiusCalculacion");
			this.checkBoxTurnRadiusCalculacion.BackgroundImage = null;
			this.checkBoxTurnRadiusCalculacion.Font = null;
			this.checkBoxTurnRadiusCalculacion.Name = "checkBoxTurnRadiusCalculacion";
			this.checkBoxTurnRadiusCalculacion.UseVisualStyleBackColor = true;
			// 
			// labelVectors
			// 
			this.labelVectors.AccessibleDescription = null;
			this.labelVectors.AccessibleName = null;
			resources.ApplyResources(this.labelVectors, "labelVectors");
			this.labelVectors.Font = null;
			this.labelVectors.Name = "labelVectors";
			// 
			// numericUpDownStartPoint
			// 
			this.numericUpDownStartPoint.AccessibleDescription = null;
			this.numericUpDownStartPoint.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownStartPoint, "numericUpDownStartPoint");
			this.numericUpDownStartPoint.Font = null;
			this.numericUpDownStartPoint.Maximum = new decimal(new int[] {
									99,
									0,
									0,
									0});
			this.numericUpDownStartPoint.Name = "numericUpDownStartPoint";
			// 
			// labelStartPoint
			// 
			this.labelStartPoint.AccessibleDescription = null;
			this.labelStartPoint.AccessibleName = null;
			resources.ApplyResources(this.labelStartPoint, "labelStartPoint");
			this.labelStartPoint.Font = null;
			this.labelStartPoint.Name = "labelStartPoint";
			// 
			// comboBoxDirection
			// 
			this.comboBoxDirection.AccessibleDescription = null;
			this.comboBoxDirection.AccessibleName = null;
			resources.ApplyResources(this.comboBoxDirection, "comboBoxDirection");
			this.comboBoxDirection.BackgroundImage = null;
			this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDirection.Font = null;
			this.comboBoxDirection.FormattingEnabled = true;
			this.comboBoxDirection.Items.AddRange(new object[] {
									resources.GetString("comboBoxDirection.Items"),
									resources.GetString("comboBoxDirection.Items1"),
									resources.GetString("comboBoxDirection.Items2"),
									resources.GetString("comboBoxDirection.Items3")});
			this.comboBoxDirection.Name = "comboBoxDirection";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// labelToolNumber
			// 
			this.labelToolNumber.AccessibleDescription = null;
			this.labelToolNumber.AccessibleName = null;
			resources.ApplyResources(this.labelToolNumber, "labelToolNumber");
			this.labelToolNumber.Font = null;
			this.labelToolNumber.Name = "labelToolNumber";
			// 
			// panelSelect
			// 
			this.panelSelect.AccessibleDescription = null;
			this.panelSelect.AccessibleName = null;
			resources.ApplyResources(this.panelSelect, "panelSelect");
			this.panelSelect.Font = null;
			this.panelSelect.Name = "panelSelect";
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
			// checkBoxIntersectOn
			// 
			this.checkBoxIntersectOn.AccessibleDescription = null;
			this.checkBoxIntersectOn.AccessibleName = null;
			resources.ApplyResources(this.checkBoxIntersectOn, "checkBoxIntersectOn");
			this.checkBoxIntersectOn.BackgroundImage = null;
			this.checkBoxIntersectOn.Font = null;
			this.checkBoxIntersectOn.Name = "checkBoxIntersectOn";
			this.checkBoxIntersectOn.UseVisualStyleBackColor = true;
			this.checkBoxIntersectOn.CheckedChanged += new System.EventHandler(this.checkBoxIntersectOn_CheckedChanged);
			// 
			// buttonSet
			// 
			this.buttonSet.AccessibleDescription = null;
			this.buttonSet.AccessibleName = null;
			resources.ApplyResources(this.buttonSet, "buttonSet");
			this.buttonSet.BackgroundImage = null;
			this.buttonSet.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSet.Font = null;
			this.buttonSet.Name = "buttonSet";
			this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
			// 
			// DlgRadiusSelected
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.panelSelect);
			this.Controls.Add(this.informationBoxInformation);
			this.Controls.Add(this.buttonSet);
			this.Controls.Add(this.checkBoxIntersectOn);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.groupBoxIntersect);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgRadiusSelected";
			this.ShowInTaskbar = false;
			this.groupBoxIntersect.ResumeLayout(false);
			this.groupBoxIntersect.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPoint)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private De.Selmerex.Help.HelpSettings myHelpSettings;
		private System.Windows.Forms.CheckBox checkBoxCollisionMonitoring;
		private System.Windows.Forms.LabelWithDivider labelWithDividerInfo;
		private System.Windows.Forms.Label labelToolNumber;
		private System.Windows.Forms.Panel panelSelect;
		private Divelements.WizardFramework.InformationBox informationBoxInformation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxDirection;
		private System.Windows.Forms.Label labelVectors;
		private System.Windows.Forms.CheckBox checkBoxTurnRadiusCalculacion;
		private System.Windows.Forms.NumericUpDown numericUpDownStartPoint;
		private System.Windows.Forms.Label labelStartPoint;
		private System.Windows.Forms.CheckBox checkBoxContour;
		private System.Windows.Forms.GroupBox groupBoxIntersect;
		private System.Windows.Forms.NumericUpDown numericUpDownSmooth;
		private System.Windows.Forms.CheckBox checkBoxSmoothOn;
		private System.Windows.Forms.RadioButton radioButtonIntersectRadius;
		private System.Windows.Forms.Label labelTool;
		private System.Windows.Forms.CheckBox checkBoxIntersectOn;
		private System.Windows.Forms.RadioButton radioButtonIntersectDiameter;
		private De.Selmerex.TextBox.TextBoxEx textBoxExIntersectMM;
		private System.Windows.Forms.GroupBox groupBox1; 
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonSet;
		private System.Windows.Forms.Label labelMM;
		private System.Windows.Forms.RadioButton radioButtonIntersectMM;
	}
}
