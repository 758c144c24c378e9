/*
 * Shows and edits up to 15 motor levels from the parent application's settings in a grid of level
 * number, speed, speed range and relay. The constructor fills the grid's fixed rows from the
 * settings list through CreateNList and CreateNode. Leaving a speed cell writes every row back
 * with Save and then refills the grid, so the range cells follow the edited speeds. The OK button
 * saves once more and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.Tools
{
    public class DlgMotorLevel : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// Holds fifteen unbound rows created at design time; cell indexes 0 to 3 are level, speed,
        /// range and relay, and CreateNode and Save address cells by these indexes.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListSpindleSpeed;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnMaxRotateStep;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnMaxRotateSpeed;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditSpeed;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnArea;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnRelay;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxRelay;

        /// <summary>
        /// Supplies Document.Settings.MotorLevel, the list read into the grid and written back by
        /// Save.
        /// </summary>
        private CncGraFApp myParent;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMotorLevel));
            this.buttonOK = new System.Windows.Forms.Button();
            this.repositoryItemTextEditSpeed = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBoxRelay = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.treeListColumnMaxRotateStep = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnMaxRotateSpeed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnArea = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnRelay = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListSpindleSpeed = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxRelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSpindleSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // repositoryItemTextEditSpeed
            // 
            this.repositoryItemTextEditSpeed.AccessibleDescription = null;
            this.repositoryItemTextEditSpeed.AccessibleName = null;
            resources.ApplyResources(this.repositoryItemTextEditSpeed, "repositoryItemTextEditSpeed");
            this.repositoryItemTextEditSpeed.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEditSpeed.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEditSpeed.Mask.AutoComplete")));
            this.repositoryItemTextEditSpeed.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEditSpeed.Mask.BeepOnError")));
            this.repositoryItemTextEditSpeed.Mask.EditMask = resources.GetString("repositoryItemTextEditSpeed.Mask.EditMask");
            this.repositoryItemTextEditSpeed.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEditSpeed.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEditSpeed.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEditSpeed.Mask.MaskType")));
            this.repositoryItemTextEditSpeed.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEditSpeed.Mask.PlaceHolder")));
            this.repositoryItemTextEditSpeed.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEditSpeed.Mask.SaveLiteral")));
            this.repositoryItemTextEditSpeed.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEditSpeed.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEditSpeed.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEditSpeed.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEditSpeed.Name = "repositoryItemTextEditSpeed";
            this.repositoryItemTextEditSpeed.Leave += new System.EventHandler(this.repositoryItemTextEditSpeed_Leave);
            // 
            // repositoryItemComboBoxRelay
            // 
            this.repositoryItemComboBoxRelay.AccessibleDescription = null;
            this.repositoryItemComboBoxRelay.AccessibleName = null;
            resources.ApplyResources(this.repositoryItemComboBoxRelay, "repositoryItemComboBoxRelay");
            this.repositoryItemComboBoxRelay.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxRelay.Buttons"))))});
            this.repositoryItemComboBoxRelay.Items.AddRange(new object[] {
                resources.GetString("repositoryItemComboBoxRelay.Items"),
                resources.GetString("repositoryItemComboBoxRelay.Items1"),
                resources.GetString("repositoryItemComboBoxRelay.Items2"),
                resources.GetString("repositoryItemComboBoxRelay.Items3"),
                resources.GetString("repositoryItemComboBoxRelay.Items4")});
            this.repositoryItemComboBoxRelay.Name = "repositoryItemComboBoxRelay";
            this.repositoryItemComboBoxRelay.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // treeListColumnMaxRotateStep
            // 
            resources.ApplyResources(this.treeListColumnMaxRotateStep, "treeListColumnMaxRotateStep");
            this.treeListColumnMaxRotateStep.FieldName = "Level";
            this.treeListColumnMaxRotateStep.Name = "treeListColumnMaxRotateStep";
            this.treeListColumnMaxRotateStep.OptionsColumn.AllowEdit = false;
            this.treeListColumnMaxRotateStep.OptionsColumn.AllowMove = false;
            this.treeListColumnMaxRotateStep.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnMaxRotateStep.OptionsColumn.AllowSort = false;
            this.treeListColumnMaxRotateStep.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumnMaxRotateSpeed
            // 
            resources.ApplyResources(this.treeListColumnMaxRotateSpeed, "treeListColumnMaxRotateSpeed");
            this.treeListColumnMaxRotateSpeed.ColumnEdit = this.repositoryItemTextEditSpeed;
            this.treeListColumnMaxRotateSpeed.FieldName = "MaxSpeed";
            this.treeListColumnMaxRotateSpeed.Name = "treeListColumnMaxRotateSpeed";
            this.treeListColumnMaxRotateSpeed.OptionsColumn.AllowMove = false;
            this.treeListColumnMaxRotateSpeed.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnMaxRotateSpeed.OptionsColumn.AllowSort = false;
            this.treeListColumnMaxRotateSpeed.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumnArea
            // 
            resources.ApplyResources(this.treeListColumnArea, "treeListColumnArea");
            this.treeListColumnArea.FieldName = "Areay";
            this.treeListColumnArea.Name = "treeListColumnArea";
            this.treeListColumnArea.OptionsColumn.AllowEdit = false;
            this.treeListColumnArea.OptionsColumn.AllowMove = false;
            this.treeListColumnArea.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnArea.OptionsColumn.AllowSort = false;
            this.treeListColumnArea.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumnRelay
            // 
            resources.ApplyResources(this.treeListColumnRelay, "treeListColumnRelay");
            this.treeListColumnRelay.ColumnEdit = this.repositoryItemComboBoxRelay;
            this.treeListColumnRelay.FieldName = "Relay";
            this.treeListColumnRelay.Name = "treeListColumnRelay";
            this.treeListColumnRelay.OptionsColumn.AllowMove = false;
            this.treeListColumnRelay.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnRelay.OptionsColumn.AllowSort = false;
            this.treeListColumnRelay.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListSpindleSpeed
            // 
            this.treeListSpindleSpeed.AccessibleDescription = null;
            this.treeListSpindleSpeed.AccessibleName = null;
            resources.ApplyResources(this.treeListSpindleSpeed, "treeListSpindleSpeed");
            this.treeListSpindleSpeed.BackgroundImage = null;
            this.treeListSpindleSpeed.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.treeListColumnMaxRotateStep,
                this.treeListColumnMaxRotateSpeed,
                this.treeListColumnArea,
                this.treeListColumnRelay});
            this.treeListSpindleSpeed.Font = null;
            this.treeListSpindleSpeed.Name = "treeListSpindleSpeed";
            this.treeListSpindleSpeed.BeginUnboundLoad();
            this.treeListSpindleSpeed.AppendNode(new object[] { "1", "", null, "-" }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "2", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "3", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "4", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "5", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "6", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "7", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "8", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "9", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "10", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "11", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "12", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "13", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "14", null, null, null }, -1);
            this.treeListSpindleSpeed.AppendNode(new object[] { "15", null, null, null }, -1);
            this.treeListSpindleSpeed.EndUnboundLoad();
            this.treeListSpindleSpeed.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemTextEditSpeed,
                this.repositoryItemComboBoxRelay});
            // 
            // DlgMotorLevel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeListSpindleSpeed);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.LookAndFeel.SkinName = "Money Twins";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgMotorLevel";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxRelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSpindleSpeed)).EndInit();
            this.ResumeLayout(false);
        }

        public DlgMotorLevel(CncGraFApp aParent)
        {
            InitializeComponent();
            this.myParent = aParent;
            CreateNList();
        }

        private void CreateNList()
        {
            int myLevel = 1;
            int myLastSpeed = 0;

            // InitMotorLevelList is called only when the list holds fewer than 15 entries.
            if (this.myParent.Document.Settings.MotorLevel.MotorLevel.Count < 15)
            {
                this.myParent.Document.Settings.MotorLevel.InitMotorLevelList();
            }

            foreach (De.Selmerex.CncGraF.Settings.MotorLevel myMotorLevel in this.myParent.Document.Settings.MotorLevel.MotorLevel)
            {
                // Entries past the fifteenth have no row and are skipped; each range starts at the
                // previous entry's speed, and at 0 for the first.
                if (myLevel <= 15)
                {
                    CreateNode(myLastSpeed, myMotorLevel, myLevel++);
                    myLastSpeed = myMotorLevel.Speed;
                }
            }
        }

        private void CreateNode(int aLastSpeed, De.Selmerex.CncGraF.Settings.MotorLevel aMotorLevel, int aLevel)
        {
            // aLevel counts from 1, so level 1 fills row 0 and a level above 15 would index past
            // the grid's rows; with speeds 1000 then 2500, row 1 shows the range "1000 - 2500".
            this.treeListSpindleSpeed.Nodes[aLevel - 1][0] = aLevel.ToString();
            this.treeListSpindleSpeed.Nodes[aLevel - 1][1] = aMotorLevel.Speed.ToString();
            this.treeListSpindleSpeed.Nodes[aLevel - 1][2] = aLastSpeed.ToString() + " - " + aMotorLevel.Speed.ToString();
            // A relay of -1 is shown as "-", the same text Save turns back into -1.
            if (aMotorLevel.Relay == -1)
            {
                this.treeListSpindleSpeed.Nodes[aLevel - 1][3] = "-";
            }
            else
            {
                this.treeListSpindleSpeed.Nodes[aLevel - 1][3] = aMotorLevel.Relay.ToString();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Save();
            this.Close();
        }

        private void Save()
        {
            for (int i = 0; i < 15; i++)
            {
                // Rows beyond the list's count are not written back.
                if (i < this.myParent.Document.Settings.MotorLevel.MotorLevel.Count)
                {
                    De.Selmerex.CncGraF.Settings.MotorLevel myMotorLevel = this.myParent.Document.Settings.MotorLevel.MotorLevel[i];
                    // A speed cell without integer text keeps the stored speed.
                    int mySpeed;
                    if (int.TryParse((string)this.treeListSpindleSpeed.Nodes[i][1], out mySpeed))
                    {
                        myMotorLevel.Speed = mySpeed;
                    }
                    if ((string)this.treeListSpindleSpeed.Nodes[i][3] == "-")
                    {
                        myMotorLevel.Relay = -1;
                    }
                    else
                    {
                        // Any relay text other than "-" is read as an integer.
                        myMotorLevel.Relay = int.Parse((string)this.treeListSpindleSpeed.Nodes[i][3]);
                    }
                }
            }
        }

        /// <summary>
        /// Saving before refilling moves the edited speed into the range cells; setting row 1's
        /// speed to 3000 gives row 1 "… - 3000" and row 2 "3000 - …".
        /// </summary>
        private void repositoryItemTextEditSpeed_Leave(object sender, EventArgs e)
        {
            Save();
            CreateNList();
        }
    }
}
