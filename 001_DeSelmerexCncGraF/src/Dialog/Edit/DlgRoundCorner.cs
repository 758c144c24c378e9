/*
 * Rounds the corners of the editor's vector paths, either for one tool or for every active tool.
 * It uses a distance D entered in millimetres and an angle limit, both kept in the document's
 * rounded-corner settings. The constructor loads those settings and the active tool numbers into
 * the controls. Apply validates and stores them, runs RoundCorner over the vector list and
 * replaces the tool's vectors with the result. After a change it recomputes the extents and active
 * tools, redraws the bitmap view and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.TextBox;
using De.Selmerex.PolygonRoute;
using De.Selmerex.PolygonRoute.Optimization;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.View;
using De.Selmerex.CncGraF.Dialog;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
    /// <summary>
    /// Summary description for DlgRoundCorner.
    /// </summary>
    public class DlgRoundCorner : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label labelMM;
        private De.Selmerex.TextBox.TextBoxEx TextBoxExD;
        private System.Windows.Forms.Label labelD;
        private ComboBox comboBoxTools;
        private PictureBox pictureBoxD;
        private RadioButton radioButtonAllTools;
        private RadioButton radioButtonTool;
        private Label labelAngle;
        private TextBoxEx textBoxExFromAngle;
        private Label labelFromAngle;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private CncGraFApp myParent;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRoundCorner));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.labelAngle = new System.Windows.Forms.Label();
            this.textBoxExFromAngle = new De.Selmerex.TextBox.TextBoxEx();
            this.labelFromAngle = new System.Windows.Forms.Label();
            this.pictureBoxD = new System.Windows.Forms.PictureBox();
            this.radioButtonAllTools = new System.Windows.Forms.RadioButton();
            this.radioButtonTool = new System.Windows.Forms.RadioButton();
            this.comboBoxTools = new System.Windows.Forms.ComboBox();
            this.labelMM = new System.Windows.Forms.Label();
            this.TextBoxExD = new De.Selmerex.TextBox.TextBoxEx();
            this.labelD = new System.Windows.Forms.Label();
            this.groupBoxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxD)).BeginInit();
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
            this.buttonOK.Click += new System.EventHandler(this.buttonApply_Click);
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
            // groupBoxSettings
            // 
            this.groupBoxSettings.AccessibleDescription = null;
            this.groupBoxSettings.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.BackgroundImage = null;
            this.groupBoxSettings.Controls.Add(this.labelAngle);
            this.groupBoxSettings.Controls.Add(this.textBoxExFromAngle);
            this.groupBoxSettings.Controls.Add(this.labelFromAngle);
            this.groupBoxSettings.Controls.Add(this.pictureBoxD);
            this.groupBoxSettings.Controls.Add(this.radioButtonAllTools);
            this.groupBoxSettings.Controls.Add(this.radioButtonTool);
            this.groupBoxSettings.Controls.Add(this.comboBoxTools);
            this.groupBoxSettings.Controls.Add(this.labelMM);
            this.groupBoxSettings.Controls.Add(this.TextBoxExD);
            this.groupBoxSettings.Controls.Add(this.labelD);
            this.groupBoxSettings.Font = null;
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.TabStop = false;
            // 
            // labelAngle
            // 
            this.labelAngle.AccessibleDescription = null;
            this.labelAngle.AccessibleName = null;
            resources.ApplyResources(this.labelAngle, "labelAngle");
            this.labelAngle.Font = null;
            this.labelAngle.Name = "labelAngle";
            // 
            // textBoxExFromAngle
            // 
            this.textBoxExFromAngle.AccessibleDescription = null;
            this.textBoxExFromAngle.AccessibleName = null;
            resources.ApplyResources(this.textBoxExFromAngle, "textBoxExFromAngle");
            this.textBoxExFromAngle.BackgroundImage = null;
            this.textBoxExFromAngle.DecimalOnly = true;
            this.textBoxExFromAngle.DefaultText = false;
            this.textBoxExFromAngle.DigitOnly = false;
            this.textBoxExFromAngle.Font = null;
            this.textBoxExFromAngle.Name = "textBoxExFromAngle";
            this.textBoxExFromAngle.SignDecimalOnly = false;
            // 
            // labelFromAngle
            // 
            this.labelFromAngle.AccessibleDescription = null;
            this.labelFromAngle.AccessibleName = null;
            resources.ApplyResources(this.labelFromAngle, "labelFromAngle");
            this.labelFromAngle.Font = null;
            this.labelFromAngle.Name = "labelFromAngle";
            // 
            // pictureBoxD
            // 
            this.pictureBoxD.AccessibleDescription = null;
            this.pictureBoxD.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxD, "pictureBoxD");
            this.pictureBoxD.BackgroundImage = null;
            this.pictureBoxD.Font = null;
            this.pictureBoxD.ImageLocation = null;
            this.pictureBoxD.Name = "pictureBoxD";
            this.pictureBoxD.TabStop = false;
            // 
            // radioButtonAllTools
            // 
            this.radioButtonAllTools.AccessibleDescription = null;
            this.radioButtonAllTools.AccessibleName = null;
            resources.ApplyResources(this.radioButtonAllTools, "radioButtonAllTools");
            this.radioButtonAllTools.BackgroundImage = null;
            this.radioButtonAllTools.Font = null;
            this.radioButtonAllTools.Name = "radioButtonAllTools";
            this.radioButtonAllTools.TabStop = true;
            this.radioButtonAllTools.UseVisualStyleBackColor = true;
            // 
            // radioButtonTool
            // 
            this.radioButtonTool.AccessibleDescription = null;
            this.radioButtonTool.AccessibleName = null;
            resources.ApplyResources(this.radioButtonTool, "radioButtonTool");
            this.radioButtonTool.BackgroundImage = null;
            this.radioButtonTool.Font = null;
            this.radioButtonTool.Name = "radioButtonTool";
            this.radioButtonTool.TabStop = true;
            this.radioButtonTool.UseVisualStyleBackColor = true;
            this.radioButtonTool.CheckedChanged += new System.EventHandler(this.radioButtonTool_CheckedChanged);
            // 
            // comboBoxTools
            // 
            this.comboBoxTools.AccessibleDescription = null;
            this.comboBoxTools.AccessibleName = null;
            resources.ApplyResources(this.comboBoxTools, "comboBoxTools");
            this.comboBoxTools.BackgroundImage = null;
            this.comboBoxTools.DisplayMember = "1";
            this.comboBoxTools.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTools.Font = null;
            this.comboBoxTools.Name = "comboBoxTools";
            // 
            // labelMM
            // 
            this.labelMM.AccessibleDescription = null;
            this.labelMM.AccessibleName = null;
            resources.ApplyResources(this.labelMM, "labelMM");
            this.labelMM.Font = null;
            this.labelMM.Name = "labelMM";
            // 
            // TextBoxExD
            // 
            this.TextBoxExD.AccessibleDescription = null;
            this.TextBoxExD.AccessibleName = null;
            resources.ApplyResources(this.TextBoxExD, "TextBoxExD");
            this.TextBoxExD.BackgroundImage = null;
            this.TextBoxExD.DecimalOnly = true;
            this.TextBoxExD.DefaultText = false;
            this.TextBoxExD.DigitOnly = false;
            this.TextBoxExD.Font = null;
            this.TextBoxExD.Name = "TextBoxExD";
            this.TextBoxExD.SignDecimalOnly = false;
            // 
            // labelD
            // 
            this.labelD.AccessibleDescription = null;
            this.labelD.AccessibleName = null;
            resources.ApplyResources(this.labelD, "labelD");
            this.labelD.Font = null;
            this.labelD.Name = "labelD";
            // 
            // DlgRoundCorner
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRoundCorner";
            this.ShowInTaskbar = false;
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxD)).EndInit();
            this.ResumeLayout(false);

		}
        #region Object

        public DlgRoundCorner(CncGraFApp aParent)
        {
            // The controls exist only after InitializeComponent, so it must run before UpdateTo
            // and InitToolList fill them.
            InitializeComponent();
            myParent = aParent;
            UpdateTo();
            InitToolList();
        }
        #endregion

        #region Private
        
        #region InitToolList
        /// <summary>
        /// Lists each active tool number as text; the Round methods parse these strings back with
        /// int.Parse. The first entry is selected so that RoundOneTool has a tool unless the list
        /// is empty.
        /// </summary>
        private void InitToolList()
        {
            foreach (Txx t in myParent.Document.CncEditor.GetVectors().ActiveTools)
            {
                comboBoxTools.Items.Add(t.T.ToString());
            }
            if (comboBoxTools.Items.Count > 0) comboBoxTools.SelectedIndex = 0;
        }
        #endregion

        #region Setting
        private void UpdateTo()
        {
            TextBoxExD.Text = myParent.Document.Settings.RoundedCorner.D.ToString();
            textBoxExFromAngle.Text = myParent.Document.Settings.RoundedCorner.FromAngle.ToString();
            // Tool is checked first. Because both radio buttons share the group box, setting
            // AllTools to true then unchecks it, while false leaves Tool as the checked one.
            radioButtonTool.Checked = true;
            radioButtonAllTools.Checked = myParent.Document.Settings.RoundedCorner.AllTools;
			
			comboBoxTools.Enabled = !radioButtonAllTools.Checked;
        }

        private void UpdateFrom()
        {
            // Apply calls this only after both fields passed Double.TryParse, so these parses do
            // not throw there.
            myParent.Document.Settings.RoundedCorner.D = Double.Parse(TextBoxExD.Text);
            myParent.Document.Settings.RoundedCorner.AllTools = radioButtonAllTools.Checked;
            myParent.Document.Settings.RoundedCorner.FromAngle = Double.Parse(textBoxExFromAngle.Text);
        }
        #endregion

        #region Events
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // A field that is empty or not a number leaves the dialog open. Otherwise the dialog
            // always closes after Apply, whichever mode ran.
            double d, a;
            if (!Double.TryParse(TextBoxExD.Text, out d) || !Double.TryParse(textBoxExFromAngle.Text, out a)) return;
            UpdateFrom();
            if (myParent.Document.Settings.RoundedCorner.AllTools)
            {
                RoundAllTools();
            }
            else
            {
                RoundOneTool();
            }
            this.Close();
        }

        /// <summary>
        /// Handles each listed tool in turn against the same vector list, so each pass gets the
        /// list as changed by the earlier passes. One undo snapshot is taken before the first tool,
        /// and none if the list is empty. Extents and the view are refreshed even when nothing
        /// changed.
        /// </summary>
        private void RoundAllTools()
        {
            bool saved = true;
            RoundCorner ir = new RoundCorner();
            for (int i = 0; i < comboBoxTools.Items.Count; i++)
            {
                if (saved)
                {
                    myParent.Document.CncEditor.Edit.Undo.Save();
                    saved = false;
                }
                int t = int.Parse((string)comboBoxTools.Items[i]);
                ir.Create(myParent.Document.CncEditor.GetVectors().List, myParent.Document.CncEditor.GetVectors().Tools.GetTool(t),
                                myParent.Document.CncEditor.Calculation.GetNumberFromMMToFile(myParent.Document.CncEditor.Settings.Unit, 1, myParent.Document.Settings.RoundedCorner.D), myParent.Document.Settings.RoundedCorner.FromAngle);
                // An empty result leaves that tool's vectors as they were; otherwise they are
                // deleted and the rounded ones are appended.
                if (ir.List.Count > 0)
                {
                    myParent.Document.CncEditor.Edit.Del.DelToolOfVectors(t);
                    myParent.Document.CncEditor.GetVectors().List.AddRange(ir.List);
                }
            }
            myParent.Document.CncEditor.GetVectors().UpdateMinMax();
            myParent.Document.CncEditor.GetVectors().UpdateActiveToolNumbers();
            ((BitmapCreator)myParent.Document.CncEditor.View).Redraw();
        }

        /// <summary>
        /// Does nothing when no tool is selected. The undo snapshot and all updates happen only
        /// when RoundCorner produced vectors, so an empty result leaves the document and the undo
        /// history untouched.
        /// </summary>
        private void RoundOneTool()
        {
            if (comboBoxTools.SelectedIndex < 0) return;
            RoundCorner ir = new RoundCorner();
            int t = int.Parse((string)comboBoxTools.Items[comboBoxTools.SelectedIndex]);
            ir.Create(myParent.Document.CncEditor.GetVectors().List, myParent.Document.CncEditor.GetVectors().Tools.GetTool(t),
                            myParent.Document.CncEditor.Calculation.GetNumberFromMMToFile(myParent.Document.CncEditor.Settings.Unit, 1, myParent.Document.Settings.RoundedCorner.D), myParent.Document.Settings.RoundedCorner.FromAngle);
            if (ir.List.Count > 0)
            {
                myParent.Document.CncEditor.Edit.Undo.Save();
                myParent.Document.CncEditor.Edit.Del.DelToolOfVectors(t);
                myParent.Document.CncEditor.GetVectors().List.AddRange(ir.List);
                myParent.Document.CncEditor.GetVectors().UpdateMinMax();
                myParent.Document.CncEditor.GetVectors().UpdateActiveToolNumbers();
                ((BitmapCreator)myParent.Document.CncEditor.View).Redraw();
            }
        }

		private void AddPU(List<byte[]> aList)
		{
			if (aList.Count > 2)
			{
				Polygon p = new Polygon(aList[0]);
				p.SetUp();
				aList.Insert( 0, p.ToByteArray() );
				p = new Polygon(aList[aList.Count - 1]);
				p.SetUp();
				aList.Add( p.ToByteArray() );
			}
		}
        /// <summary>
        /// Fires whenever either button is chosen, because checking one unchecks the other.
        /// </summary>
        private void radioButtonTool_CheckedChanged(object sender, EventArgs e)
        {
			comboBoxTools.Enabled = !radioButtonAllTools.Checked;
        }
        #endregion
        #endregion
    }
}
