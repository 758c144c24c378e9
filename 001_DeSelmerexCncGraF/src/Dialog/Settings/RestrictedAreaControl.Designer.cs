using System;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	partial class RestrictedAreaControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(De.Selmerex.CncGraF.Dialog.Settings.RestrictedAreaControl));
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.listViewExExtRestrictedAreayList = new De.Selmerex.List.ListViewEx();
			this.columnHeaderOn = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderX1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderY1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderX2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderY2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMb = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFB = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderWw = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderWm = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPa = new System.Windows.Forms.ColumnHeader();
			this.groupBoxInput = new System.Windows.Forms.GroupBox();
			this.buttonSetX2 = new System.Windows.Forms.Button();
			this.buttonSetX1 = new System.Windows.Forms.Button();
			this.checkBoxMoveTo = new System.Windows.Forms.CheckBox();
			this.checkBoxToolMeasure = new System.Windows.Forms.CheckBox();
			this.checkBoxToolChange = new System.Windows.Forms.CheckBox();
			this.checkBoxMilling = new System.Windows.Forms.CheckBox();
			this.checkBoxAdvanceMove = new System.Windows.Forms.CheckBox();
			this.labelWithDividerMachineArea = new System.Windows.Forms.LabelWithDivider();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxExY2 = new De.Selmerex.TextBox.TextBoxEx();
			this.labelAreaY2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxExX2 = new De.Selmerex.TextBox.TextBoxEx();
			this.labelAreaX2 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxExY1 = new De.Selmerex.TextBox.TextBoxEx();
			this.labelAreaY1 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxExX1 = new De.Selmerex.TextBox.TextBoxEx();
			this.labelAreaX1 = new System.Windows.Forms.Label();
			this.textBoxExName = new De.Selmerex.TextBox.TextBoxEx();
			this.labelAxisLengthName = new System.Windows.Forms.Label();
			this.buttonNew = new System.Windows.Forms.Button();
			this.moveControl = new De.Selmerex.CncGraF.Dialog.Move.MoveControl();
			this.groupBoxInput.SuspendLayout();
			this.SuspendLayout();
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
			// buttonDelete
			// 
			this.buttonDelete.AccessibleDescription = null;
			this.buttonDelete.AccessibleName = null;
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.BackgroundImage = null;
			this.buttonDelete.Font = null;
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// listViewExExtRestrictedAreayList
			// 
			this.listViewExExtRestrictedAreayList.AccessibleDescription = null;
			this.listViewExExtRestrictedAreayList.AccessibleName = null;
			resources.ApplyResources(this.listViewExExtRestrictedAreayList, "listViewExExtRestrictedAreayList");
			this.listViewExExtRestrictedAreayList.AllowColumnReorder = true;
			this.listViewExExtRestrictedAreayList.BackgroundImage = null;
			this.listViewExExtRestrictedAreayList.CheckBoxes = true;
			this.listViewExExtRestrictedAreayList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOn,
            this.columnHeaderMessage,
            this.columnHeaderX1,
            this.columnHeaderY1,
            this.columnHeaderX2,
            this.columnHeaderY2,
            this.columnHeaderMb,
            this.columnHeaderFB,
            this.columnHeaderWw,
            this.columnHeaderWm,
            this.columnHeaderPa});
			this.listViewExExtRestrictedAreayList.DoubleClickActivation = false;
			this.listViewExExtRestrictedAreayList.Font = null;
			this.listViewExExtRestrictedAreayList.FullRowSelect = true;
			this.listViewExExtRestrictedAreayList.GridLines = true;
			this.listViewExExtRestrictedAreayList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewExExtRestrictedAreayList.HideSelection = false;
			this.listViewExExtRestrictedAreayList.MultiSelect = false;
			this.listViewExExtRestrictedAreayList.Name = "listViewExExtRestrictedAreayList";
			this.listViewExExtRestrictedAreayList.UseCompatibleStateImageBehavior = false;
			this.listViewExExtRestrictedAreayList.View = System.Windows.Forms.View.Details;
			this.listViewExExtRestrictedAreayList.SelectedIndexChanged += new System.EventHandler(this.listViewExExtSignals_SelectedIndexChanged);
			// 
			// columnHeaderOn
			// 
			resources.ApplyResources(this.columnHeaderOn, "columnHeaderOn");
			// 
			// columnHeaderMessage
			// 
			resources.ApplyResources(this.columnHeaderMessage, "columnHeaderMessage");
			// 
			// columnHeaderX1
			// 
			resources.ApplyResources(this.columnHeaderX1, "columnHeaderX1");
			// 
			// columnHeaderY1
			// 
			resources.ApplyResources(this.columnHeaderY1, "columnHeaderY1");
			// 
			// columnHeaderX2
			// 
			resources.ApplyResources(this.columnHeaderX2, "columnHeaderX2");
			// 
			// columnHeaderY2
			// 
			resources.ApplyResources(this.columnHeaderY2, "columnHeaderY2");
			// 
			// columnHeaderMb
			// 
			resources.ApplyResources(this.columnHeaderMb, "columnHeaderMb");
			// 
			// columnHeaderFB
			// 
			resources.ApplyResources(this.columnHeaderFB, "columnHeaderFB");
			// 
			// columnHeaderWw
			// 
			resources.ApplyResources(this.columnHeaderWw, "columnHeaderWw");
			// 
			// columnHeaderWm
			// 
			resources.ApplyResources(this.columnHeaderWm, "columnHeaderWm");
			// 
			// columnHeaderPa
			// 
			resources.ApplyResources(this.columnHeaderPa, "columnHeaderPa");
			// 
			// groupBoxInput
			// 
			this.groupBoxInput.AccessibleDescription = null;
			this.groupBoxInput.AccessibleName = null;
			resources.ApplyResources(this.groupBoxInput, "groupBoxInput");
			this.groupBoxInput.BackgroundImage = null;
			this.groupBoxInput.Controls.Add(this.buttonSetX2);
			this.groupBoxInput.Controls.Add(this.buttonAdd);
			this.groupBoxInput.Controls.Add(this.buttonSetX1);
			this.groupBoxInput.Controls.Add(this.checkBoxMoveTo);
			this.groupBoxInput.Controls.Add(this.checkBoxToolMeasure);
			this.groupBoxInput.Controls.Add(this.checkBoxToolChange);
			this.groupBoxInput.Controls.Add(this.checkBoxMilling);
			this.groupBoxInput.Controls.Add(this.checkBoxAdvanceMove);
			this.groupBoxInput.Controls.Add(this.labelWithDividerMachineArea);
			this.groupBoxInput.Controls.Add(this.label6);
			this.groupBoxInput.Controls.Add(this.textBoxExY2);
			this.groupBoxInput.Controls.Add(this.labelAreaY2);
			this.groupBoxInput.Controls.Add(this.label4);
			this.groupBoxInput.Controls.Add(this.textBoxExX2);
			this.groupBoxInput.Controls.Add(this.labelAreaX2);
			this.groupBoxInput.Controls.Add(this.label2);
			this.groupBoxInput.Controls.Add(this.textBoxExY1);
			this.groupBoxInput.Controls.Add(this.labelAreaY1);
			this.groupBoxInput.Controls.Add(this.label1);
			this.groupBoxInput.Controls.Add(this.textBoxExX1);
			this.groupBoxInput.Controls.Add(this.labelAreaX1);
			this.groupBoxInput.Controls.Add(this.textBoxExName);
			this.groupBoxInput.Controls.Add(this.labelAxisLengthName);
			this.groupBoxInput.Font = null;
			this.groupBoxInput.Name = "groupBoxInput";
			this.groupBoxInput.TabStop = false;
			// 
			// buttonSetX2
			// 
			this.buttonSetX2.AccessibleDescription = null;
			this.buttonSetX2.AccessibleName = null;
			resources.ApplyResources(this.buttonSetX2, "buttonSetX2");
			this.buttonSetX2.BackgroundImage = null;
			this.buttonSetX2.Font = null;
			this.buttonSetX2.Name = "buttonSetX2";
			this.buttonSetX2.Click += new System.EventHandler(this.buttonSetX2_Click);
			// 
			// buttonSetX1
			// 
			this.buttonSetX1.AccessibleDescription = null;
			this.buttonSetX1.AccessibleName = null;
			resources.ApplyResources(this.buttonSetX1, "buttonSetX1");
			this.buttonSetX1.BackgroundImage = null;
			this.buttonSetX1.Font = null;
			this.buttonSetX1.Name = "buttonSetX1";
			this.buttonSetX1.Click += new System.EventHandler(this.buttonSetX1_Click);
			// 
			// checkBoxMoveTo
			// 
			this.checkBoxMoveTo.AccessibleDescription = null;
			this.checkBoxMoveTo.AccessibleName = null;
			resources.ApplyResources(this.checkBoxMoveTo, "checkBoxMoveTo");
			this.checkBoxMoveTo.BackgroundImage = null;
			this.checkBoxMoveTo.Font = null;
			this.checkBoxMoveTo.Name = "checkBoxMoveTo";
			this.checkBoxMoveTo.UseVisualStyleBackColor = true;
			this.checkBoxMoveTo.CheckedChanged += new System.EventHandler(this.Parameter_CheckedChanged);
			// 
			// checkBoxToolMeasure
			// 
			this.checkBoxToolMeasure.AccessibleDescription = null;
			this.checkBoxToolMeasure.AccessibleName = null;
			resources.ApplyResources(this.checkBoxToolMeasure, "checkBoxToolMeasure");
			this.checkBoxToolMeasure.BackgroundImage = null;
			this.checkBoxToolMeasure.Font = null;
			this.checkBoxToolMeasure.Name = "checkBoxToolMeasure";
			this.checkBoxToolMeasure.UseVisualStyleBackColor = true;
			this.checkBoxToolMeasure.CheckedChanged += new System.EventHandler(this.Parameter_CheckedChanged);
			// 
			// checkBoxToolChange
			// 
			this.checkBoxToolChange.AccessibleDescription = null;
			this.checkBoxToolChange.AccessibleName = null;
			resources.ApplyResources(this.checkBoxToolChange, "checkBoxToolChange");
			this.checkBoxToolChange.BackgroundImage = null;
			this.checkBoxToolChange.Font = null;
			this.checkBoxToolChange.Name = "checkBoxToolChange";
			this.checkBoxToolChange.UseVisualStyleBackColor = true;
			this.checkBoxToolChange.CheckedChanged += new System.EventHandler(this.Parameter_CheckedChanged);
			// 
			// checkBoxMilling
			// 
			this.checkBoxMilling.AccessibleDescription = null;
			this.checkBoxMilling.AccessibleName = null;
			resources.ApplyResources(this.checkBoxMilling, "checkBoxMilling");
			this.checkBoxMilling.BackgroundImage = null;
			this.checkBoxMilling.Font = null;
			this.checkBoxMilling.Name = "checkBoxMilling";
			this.checkBoxMilling.UseVisualStyleBackColor = true;
			this.checkBoxMilling.CheckedChanged += new System.EventHandler(this.Parameter_CheckedChanged);
			// 
			// checkBoxAdvanceMove
			// 
			this.checkBoxAdvanceMove.AccessibleDescription = null;
			this.checkBoxAdvanceMove.AccessibleName = null;
			resources.ApplyResources(this.checkBoxAdvanceMove, "checkBoxAdvanceMove");
			this.checkBoxAdvanceMove.BackgroundImage = null;
			this.checkBoxAdvanceMove.Font = null;
			this.checkBoxAdvanceMove.Name = "checkBoxAdvanceMove";
			this.checkBoxAdvanceMove.UseVisualStyleBackColor = true;
			this.checkBoxAdvanceMove.CheckedChanged += new System.EventHandler(this.Parameter_CheckedChanged);
			// 
			// labelWithDividerMachineArea
			// 
			this.labelWithDividerMachineArea.AccessibleDescription = null;
			this.labelWithDividerMachineArea.AccessibleName = null;
			resources.ApplyResources(this.labelWithDividerMachineArea, "labelWithDividerMachineArea");
			this.labelWithDividerMachineArea.Font = null;
			this.labelWithDividerMachineArea.Name = "labelWithDividerMachineArea";
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// textBoxExY2
			// 
			this.textBoxExY2.AccessibleDescription = null;
			this.textBoxExY2.AccessibleName = null;
			resources.ApplyResources(this.textBoxExY2, "textBoxExY2");
			this.textBoxExY2.BackgroundImage = null;
			this.textBoxExY2.DecimalOnly = false;
			this.textBoxExY2.DefaultText = true;
			this.textBoxExY2.DigitOnly = true;
			this.textBoxExY2.Font = null;
			this.textBoxExY2.Name = "textBoxExY2";
			this.textBoxExY2.SignDecimalOnly = false;
			// 
			// labelAreaY2
			// 
			this.labelAreaY2.AccessibleDescription = null;
			this.labelAreaY2.AccessibleName = null;
			resources.ApplyResources(this.labelAreaY2, "labelAreaY2");
			this.labelAreaY2.Font = null;
			this.labelAreaY2.Name = "labelAreaY2";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// textBoxExX2
			// 
			this.textBoxExX2.AccessibleDescription = null;
			this.textBoxExX2.AccessibleName = null;
			resources.ApplyResources(this.textBoxExX2, "textBoxExX2");
			this.textBoxExX2.BackgroundImage = null;
			this.textBoxExX2.DecimalOnly = false;
			this.textBoxExX2.DefaultText = true;
			this.textBoxExX2.DigitOnly = true;
			this.textBoxExX2.Font = null;
			this.textBoxExX2.Name = "textBoxExX2";
			this.textBoxExX2.SignDecimalOnly = false;
			// 
			// labelAreaX2
			// 
			this.labelAreaX2.AccessibleDescription = null;
			this.labelAreaX2.AccessibleName = null;
			resources.ApplyResources(this.labelAreaX2, "labelAreaX2");
			this.labelAreaX2.Font = null;
			this.labelAreaX2.Name = "labelAreaX2";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBoxExY1
			// 
			this.textBoxExY1.AccessibleDescription = null;
			this.textBoxExY1.AccessibleName = null;
			resources.ApplyResources(this.textBoxExY1, "textBoxExY1");
			this.textBoxExY1.BackgroundImage = null;
			this.textBoxExY1.DecimalOnly = false;
			this.textBoxExY1.DefaultText = true;
			this.textBoxExY1.DigitOnly = true;
			this.textBoxExY1.Font = null;
			this.textBoxExY1.Name = "textBoxExY1";
			this.textBoxExY1.SignDecimalOnly = false;
			// 
			// labelAreaY1
			// 
			this.labelAreaY1.AccessibleDescription = null;
			this.labelAreaY1.AccessibleName = null;
			resources.ApplyResources(this.labelAreaY1, "labelAreaY1");
			this.labelAreaY1.Font = null;
			this.labelAreaY1.Name = "labelAreaY1";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// textBoxExX1
			// 
			this.textBoxExX1.AccessibleDescription = null;
			this.textBoxExX1.AccessibleName = null;
			resources.ApplyResources(this.textBoxExX1, "textBoxExX1");
			this.textBoxExX1.BackgroundImage = null;
			this.textBoxExX1.DecimalOnly = false;
			this.textBoxExX1.DefaultText = true;
			this.textBoxExX1.DigitOnly = true;
			this.textBoxExX1.Font = null;
			this.textBoxExX1.Name = "textBoxExX1";
			this.textBoxExX1.SignDecimalOnly = false;
			// 
			// labelAreaX1
			// 
			this.labelAreaX1.AccessibleDescription = null;
			this.labelAreaX1.AccessibleName = null;
			resources.ApplyResources(this.labelAreaX1, "labelAreaX1");
			this.labelAreaX1.Font = null;
			this.labelAreaX1.Name = "labelAreaX1";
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
			// labelAxisLengthName
			// 
			this.labelAxisLengthName.AccessibleDescription = null;
			this.labelAxisLengthName.AccessibleName = null;
			resources.ApplyResources(this.labelAxisLengthName, "labelAxisLengthName");
			this.labelAxisLengthName.Font = null;
			this.labelAxisLengthName.Name = "labelAxisLengthName";
			// 
			// buttonNew
			// 
			this.buttonNew.AccessibleDescription = null;
			this.buttonNew.AccessibleName = null;
			resources.ApplyResources(this.buttonNew, "buttonNew");
			this.buttonNew.BackgroundImage = null;
			this.buttonNew.Font = null;
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.UseVisualStyleBackColor = true;
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// moveControl
			// 
			this.moveControl.AccessibleDescription = null;
			this.moveControl.AccessibleName = null;
			resources.ApplyResources(this.moveControl, "moveControl");
			this.moveControl.BackgroundImage = null;
			this.moveControl.EnabledPanelSpeed = true;
			this.moveControl.Font = null;
			this.moveControl.Name = "moveControl";
			this.moveControl.SpeedXY = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.moveControl.SpeedZ = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// RestrictedAreaControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.moveControl);
			this.Controls.Add(this.groupBoxInput);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.listViewExExtRestrictedAreayList);
			this.Font = null;
			this.Name = "RestrictedAreaControl";
			this.groupBoxInput.ResumeLayout(false);
			this.groupBoxInput.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonDelete;
		private De.Selmerex.List.ListViewEx listViewExExtRestrictedAreayList;
		private System.Windows.Forms.GroupBox groupBoxInput;
		private De.Selmerex.CncGraF.Dialog.Move.MoveControl moveControl;
		private De.Selmerex.TextBox.TextBoxEx textBoxExName;
		private System.Windows.Forms.Label labelAxisLengthName;
		private System.Windows.Forms.Label label6;
		private De.Selmerex.TextBox.TextBoxEx textBoxExY2;
		private System.Windows.Forms.Label labelAreaY2;
		private System.Windows.Forms.Label label4;
		private De.Selmerex.TextBox.TextBoxEx textBoxExX2;
		private System.Windows.Forms.Label labelAreaX2;
		private System.Windows.Forms.Label label2;
		private De.Selmerex.TextBox.TextBoxEx textBoxExY1;
		private System.Windows.Forms.Label labelAreaY1;
		private System.Windows.Forms.Label label1;
		private De.Selmerex.TextBox.TextBoxEx textBoxExX1;
		private System.Windows.Forms.Label labelAreaX1;
		private System.Windows.Forms.LabelWithDivider labelWithDividerMachineArea;
		private System.Windows.Forms.CheckBox checkBoxAdvanceMove;
		private System.Windows.Forms.CheckBox checkBoxToolMeasure;
		private System.Windows.Forms.CheckBox checkBoxToolChange;
		private System.Windows.Forms.CheckBox checkBoxMilling;
		private System.Windows.Forms.CheckBox checkBoxMoveTo;
		private System.Windows.Forms.Button buttonSetX1;
		private System.Windows.Forms.Button buttonSetX2;
		private System.Windows.Forms.ColumnHeader columnHeaderOn;
		private System.Windows.Forms.ColumnHeader columnHeaderMessage;
		private System.Windows.Forms.ColumnHeader columnHeaderX1;
		private System.Windows.Forms.ColumnHeader columnHeaderY1;
		private System.Windows.Forms.ColumnHeader columnHeaderX2;
		private System.Windows.Forms.ColumnHeader columnHeaderY2;
		private System.Windows.Forms.ColumnHeader columnHeaderMb;
		private System.Windows.Forms.ColumnHeader columnHeaderFB;
		private System.Windows.Forms.ColumnHeader columnHeaderWw;
		private System.Windows.Forms.ColumnHeader columnHeaderWm;
		private System.Windows.Forms.ColumnHeader columnHeaderPa;
		private System.Windows.Forms.Button buttonNew;
	}
}
