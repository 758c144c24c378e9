/*
 * Lets the user pick one tool number from a drop-down list. The caller fills the list through
 * SetToolNumbers, shows the form, and reads ToolNumber after Start (OK) or Abort closes it.
 * OnCreateControl disables the list when it has fewer than two entries, so SetToolNumbers has to
 * run before the form is first shown.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.Editor.Dialogs
{
	public class DlgWorkSequencing : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBoxGroup;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.ComboBox comboBoxToolNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonStart;
		private Divelements.WizardFramework.InformationBox informationBoxInfo;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgWorkSequencing));
			this.groupBoxGroup = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxToolNumber = new System.Windows.Forms.ComboBox();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.buttonStart = new System.Windows.Forms.Button();
			this.informationBoxInfo = new Divelements.WizardFramework.InformationBox();
			this.groupBoxGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxGroup
			// 
			this.groupBoxGroup.AccessibleDescription = null;
			this.groupBoxGroup.AccessibleName = null;
			resources.ApplyResources(this.groupBoxGroup, "groupBoxGroup");
			this.groupBoxGroup.BackgroundImage = null;
			this.groupBoxGroup.Controls.Add(this.label1);
			this.groupBoxGroup.Controls.Add(this.comboBoxToolNumber);
			this.groupBoxGroup.Font = null;
			this.groupBoxGroup.Name = "groupBoxGroup";
			this.groupBoxGroup.TabStop = false;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// comboBoxToolNumber
			// 
			this.comboBoxToolNumber.AccessibleDescription = null;
			this.comboBoxToolNumber.AccessibleName = null;
			resources.ApplyResources(this.comboBoxToolNumber, "comboBoxToolNumber");
			this.comboBoxToolNumber.BackgroundImage = null;
			this.comboBoxToolNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxToolNumber.Font = null;
			this.comboBoxToolNumber.FormattingEnabled = true;
			this.comboBoxToolNumber.Name = "comboBoxToolNumber";
			// 
			// buttonAbort
			// 
			this.buttonAbort.AccessibleDescription = null;
			this.buttonAbort.AccessibleName = null;
			resources.ApplyResources(this.buttonAbort, "buttonAbort");
			this.buttonAbort.BackgroundImage = null;
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonAbort.Font = null;
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.UseVisualStyleBackColor = true;
			// 
			// buttonStart
			// 
			this.buttonStart.AccessibleDescription = null;
			this.buttonStart.AccessibleName = null;
			resources.ApplyResources(this.buttonStart, "buttonStart");
			this.buttonStart.BackgroundImage = null;
			this.buttonStart.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonStart.Font = null;
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.UseVisualStyleBackColor = true;
			// 
			// informationBoxInfo
			// 
			this.informationBoxInfo.AccessibleDescription = null;
			this.informationBoxInfo.AccessibleName = null;
			resources.ApplyResources(this.informationBoxInfo, "informationBoxInfo");
			this.informationBoxInfo.BackgroundImage = null;
			this.informationBoxInfo.Font = null;
			this.informationBoxInfo.Name = "informationBoxInfo";
			// 
			// DlgWorkSequencing
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.informationBoxInfo);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonAbort);
			this.Controls.Add(this.groupBoxGroup);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgWorkSequencing";
			this.ShowInTaskbar = false;
			this.groupBoxGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public DlgWorkSequencing()
		{
			InitializeComponent();
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl ();

			// With zero or one entry there is nothing to choose, so the list is locked; a single
			// entry stays on the item SetToolNumbers preselected.
			if(comboBoxToolNumber.Items.Count < 2)
			{
				comboBoxToolNumber.Enabled=false;
			}
		}

		#region Variablen
		public string ToolNumber
		{
			get
			{
				// Null when nothing is selected, which happens only when the list stayed empty.
				return (string) comboBoxToolNumber.SelectedItem;
			}
		}
		#endregion

		#region Routinen
		public void SetToolNumbers(ArrayList aTools)
		{
			// Each element must be a Txx, otherwise the foreach cast throws; items are appended,
			// so calling this twice lists every tool twice.
			foreach(De.Selmerex.Utility.CNC.Txx aTool in aTools)
			{
				comboBoxToolNumber.Items.Add(aTool.T.ToString());
			}
			// Preselects the first tool so ToolNumber has a value without user input.
			if(comboBoxToolNumber.Items.Count>0)
			{
				comboBoxToolNumber.SelectedIndex=0;
			}
		}
		#endregion
	}
}
