/*
 * Edits the SMC output signal list in a DevExpress tree list, working on the settings document of
 * the dialog passed to the constructor. The constructor builds the layout, then InitList copies
 * each OutputSignal into one tree row. UpdateOutputs reads every row back and replaces the
 * settings list with them, so edits reach the settings only when it is called. Both methods
 * address cells by the column field names Status, Name, Output, Invert and ID that
 * InitializeComponent assigns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
	public class OutputSignalsPortABU2 : System.Windows.Forms.UserControl
	{
        private DlgSMCSettingsU2 myParent;
        private LabelGradient.LabelGradient labelGradientPins;
        private DevExpress.XtraTreeList.TreeList treeListOutputs;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnOutput;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnInvert;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxPins;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditInvert;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnID;
        private System.ComponentModel.IContainer components;

		public OutputSignalsPortABU2(DlgSMCSettingsU2 aParent)
		{
            myParent = aParent;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // InitList has to run after InitializeComponent, because it appends rows to
            // treeListOutputs, which is created there.
            InitList();
		}

        private void InitList()
        {
            // Any count other than two, including zero or three, discards the stored signals and
            // puts in the Reference and Park defaults on pins 4 and 5.
            if (myParent.Document.Settings.SMC.OutputSignals.Outputs.Count != 2)
            {
                myParent.Document.Settings.SMC.OutputSignals.Outputs.Clear();
                myParent.Document.Settings.SMC.OutputSignals.Outputs.Add(new De.Selmerex.SMC4D.Settings.OutputSignal("After Reference", 4, De.Selmerex.SMC4D.Settings.OutputSignal.OutputType.Reference));
                myParent.Document.Settings.SMC.OutputSignals.Outputs.Add(new De.Selmerex.SMC4D.Settings.OutputSignal("After Parkposition", 5, De.Selmerex.SMC4D.Settings.OutputSignal.OutputType.Park));
            }
            TreeListNode tln = null;
            foreach (De.Selmerex.SMC4D.Settings.OutputSignal os in myParent.Document.Settings.SMC.OutputSignals.Outputs)
            {
			    tln = treeListOutputs.AppendNode(null, null);
			    tln.SetValue("Status", os.ON);
			    tln.SetValue("Name", os.Name);
			    // The pin is stored as text to match the combo box editor, and UpdateOutputs turns
			    // it back into a number with byte.Parse.
			    tln.SetValue("Output", os.Pin.ToString());
			    tln.SetValue("Invert", os.Invert);
			    // The enum goes into the read-only ID column as an int, and UpdateOutputs casts it
			    // back, so each row keeps its signal type.
			    tln.SetValue("ID", (int)os.Type);
            }          
        }

        public void UpdateOutputs()
        {
            // The list is emptied before the rows are read, so afterwards it holds exactly the
            // tree's rows in node order.
            myParent.Document.Settings.SMC.OutputSignals.Outputs.Clear();
            string name;
            string pin;
            int id;
            De.Selmerex.SMC4D.Settings.OutputSignal os;
            foreach (TreeListNode tln in treeListOutputs.Nodes)
            {
                name = (string)tln.GetValue("Name");
                pin = (string)tln.GetValue("Output");
                id = (int)tln.GetValue("ID");
                os = new De.Selmerex.SMC4D.Settings.OutputSignal(name, byte.Parse(pin));
                os.ON = (bool)tln.GetValue("Status");
                os.Invert = (bool)tln.GetValue("Invert");
                os.Type = (De.Selmerex.SMC4D.Settings.OutputSignal.OutputType) id;
                myParent.Document.Settings.SMC.OutputSignals.Outputs.Add(os);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
				{
					components.Dispose();
				}
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// The Output editor has text editing disabled, so an edited pin cell can only take one of
        /// the eight items loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputSignalsPortABU2));
            this.labelGradientPins = new LabelGradient.LabelGradient();
            this.treeListOutputs = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnOutput = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemComboBoxPins = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.treeListColumnInvert = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEditInvert = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.treeListColumnStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEditStatus = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.treeListColumnID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeListOutputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditInvert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // labelGradientPins
            // 
            this.labelGradientPins.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientPins.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientPins.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientPins.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labelGradientPins, "labelGradientPins");
            this.labelGradientPins.Name = "labelGradientPins";
            // 
            // treeListOutputs
            // 
            this.treeListOutputs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnOutput,
            this.treeListColumnInvert,
            this.treeListColumnStatus,
            this.treeListColumnID});
            resources.ApplyResources(this.treeListOutputs, "treeListOutputs");
            this.treeListOutputs.Name = "treeListOutputs";
            this.treeListOutputs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxPins,
            this.repositoryItemCheckEditStatus,
            this.repositoryItemCheckEditInvert});
            // 
            // treeListColumnName
            // 
            resources.ApplyResources(this.treeListColumnName, "treeListColumnName");
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowSort = false;
            this.treeListColumnName.OptionsColumn.ReadOnly = true;
            this.treeListColumnName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // treeListColumnOutput
            // 
            resources.ApplyResources(this.treeListColumnOutput, "treeListColumnOutput");
            this.treeListColumnOutput.ColumnEdit = this.repositoryItemComboBoxPins;
            this.treeListColumnOutput.FieldName = "Output";
            this.treeListColumnOutput.Name = "treeListColumnOutput";
            this.treeListColumnOutput.OptionsColumn.AllowMove = false;
            this.treeListColumnOutput.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnOutput.OptionsColumn.AllowSort = false;
            this.treeListColumnOutput.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemComboBoxPins
            // 
            this.repositoryItemComboBoxPins.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxPins.Buttons"))))});
            this.repositoryItemComboBoxPins.Items.AddRange(new object[] {
            resources.GetString("repositoryItemComboBoxPins.Items"),
            resources.GetString("repositoryItemComboBoxPins.Items1"),
            resources.GetString("repositoryItemComboBoxPins.Items2"),
            resources.GetString("repositoryItemComboBoxPins.Items3"),
            resources.GetString("repositoryItemComboBoxPins.Items4"),
            resources.GetString("repositoryItemComboBoxPins.Items5"),
            resources.GetString("repositoryItemComboBoxPins.Items6"),
            resources.GetString("repositoryItemComboBoxPins.Items7")});
            this.repositoryItemComboBoxPins.Name = "repositoryItemComboBoxPins";
            this.repositoryItemComboBoxPins.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // treeListColumnInvert
            // 
            resources.ApplyResources(this.treeListColumnInvert, "treeListColumnInvert");
            this.treeListColumnInvert.ColumnEdit = this.repositoryItemCheckEditInvert;
            this.treeListColumnInvert.FieldName = "Invert";
            this.treeListColumnInvert.Name = "treeListColumnInvert";
            this.treeListColumnInvert.OptionsColumn.AllowSort = false;
            // 
            // repositoryItemCheckEditInvert
            // 
            resources.ApplyResources(this.repositoryItemCheckEditInvert, "repositoryItemCheckEditInvert");
            this.repositoryItemCheckEditInvert.Name = "repositoryItemCheckEditInvert";
            // 
            // treeListColumnStatus
            // 
            resources.ApplyResources(this.treeListColumnStatus, "treeListColumnStatus");
            this.treeListColumnStatus.ColumnEdit = this.repositoryItemCheckEditStatus;
            this.treeListColumnStatus.FieldName = "Status";
            this.treeListColumnStatus.Name = "treeListColumnStatus";
            this.treeListColumnStatus.OptionsColumn.AllowSort = false;
            // 
            // repositoryItemCheckEditStatus
            // 
            resources.ApplyResources(this.repositoryItemCheckEditStatus, "repositoryItemCheckEditStatus");
            this.repositoryItemCheckEditStatus.Name = "repositoryItemCheckEditStatus";
            // 
            // treeListColumnID
            // 
            resources.ApplyResources(this.treeListColumnID, "treeListColumnID");
            this.treeListColumnID.FieldName = "ID";
            this.treeListColumnID.Name = "treeListColumnID";
            this.treeListColumnID.OptionsColumn.AllowEdit = false;
            this.treeListColumnID.OptionsColumn.AllowFocus = false;
            this.treeListColumnID.OptionsColumn.AllowMove = false;
            this.treeListColumnID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnID.OptionsColumn.AllowSize = false;
            this.treeListColumnID.OptionsColumn.AllowSort = false;
            this.treeListColumnID.OptionsColumn.ReadOnly = true;
            this.treeListColumnID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // OutputSignalsPortABU2
            // 
            this.Controls.Add(this.treeListOutputs);
            this.Controls.Add(this.labelGradientPins);
            resources.ApplyResources(this, "$this");
            this.Name = "OutputSignalsPortABU2";
            ((System.ComponentModel.ISupportInitialize)(this.treeListOutputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditInvert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditStatus)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
