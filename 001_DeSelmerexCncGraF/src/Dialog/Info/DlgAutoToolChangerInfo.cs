/*
 * Modal dialog that makes the user choose which automatic-changer tool is loaded, or none, before
 * it can close. The constructor builds the controls, and InitDialog then fills the tool list from
 * the configured offsets and sets an information text from the current selection. The radio
 * handlers enable Close only once a choice exists. Close stores the choice in the settings, saves
 * config.xml, redraws the editor view and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Divelements.WizardFramework;

namespace De.Selmerex.CncGraF.Dialog.Info
{
    public class DlgAutoToolChangerInfo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.RadioButton radioButtonToolNumber;
        private System.Windows.Forms.RadioButton radioButtonNoTool;
        private InformationBox informationBox;
        private System.Windows.Forms.ComboBox comboBoxTools;
        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.Button buttonClose;
        //data members
        private CncGraFApp myParent;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAutoToolChangerInfo));
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.comboBoxTools = new System.Windows.Forms.ComboBox();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.informationBox = new Divelements.WizardFramework.InformationBox();
            this.radioButtonToolNumber = new System.Windows.Forms.RadioButton();
            this.radioButtonNoTool = new System.Windows.Forms.RadioButton();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.AccessibleDescription = null;
            this.groupBox.AccessibleName = null;
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.BackgroundImage = null;
            this.groupBox.Controls.Add(this.comboBoxTools);
            this.groupBox.Controls.Add(this.labelQuestion);
            this.groupBox.Controls.Add(this.informationBox);
            this.groupBox.Controls.Add(this.radioButtonToolNumber);
            this.groupBox.Controls.Add(this.radioButtonNoTool);
            this.groupBox.Font = null;
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // comboBoxTools
            // 
            this.comboBoxTools.AccessibleDescription = null;
            this.comboBoxTools.AccessibleName = null;
            resources.ApplyResources(this.comboBoxTools, "comboBoxTools");
            this.comboBoxTools.BackgroundImage = null;
            this.comboBoxTools.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTools.Font = null;
            this.comboBoxTools.FormattingEnabled = true;
            this.comboBoxTools.Name = "comboBoxTools";
            // 
            // labelQuestion
            // 
            this.labelQuestion.AccessibleDescription = null;
            this.labelQuestion.AccessibleName = null;
            resources.ApplyResources(this.labelQuestion, "labelQuestion");
            this.labelQuestion.Font = null;
            this.labelQuestion.Name = "labelQuestion";
            // 
            // informationBox
            // 
            this.informationBox.AccessibleDescription = null;
            this.informationBox.AccessibleName = null;
            resources.ApplyResources(this.informationBox, "informationBox");
            this.informationBox.BackgroundImage = null;
            this.informationBox.Icon = Divelements.WizardFramework.SystemIconType.Information;
            this.informationBox.Name = "informationBox";
            // 
            // radioButtonToolNumber
            // 
            this.radioButtonToolNumber.AccessibleDescription = null;
            this.radioButtonToolNumber.AccessibleName = null;
            resources.ApplyResources(this.radioButtonToolNumber, "radioButtonToolNumber");
            this.radioButtonToolNumber.AutoCheck = false;
            this.radioButtonToolNumber.BackgroundImage = null;
            this.radioButtonToolNumber.Font = null;
            this.radioButtonToolNumber.Name = "radioButtonToolNumber";
            this.radioButtonToolNumber.TabStop = true;
            this.radioButtonToolNumber.UseVisualStyleBackColor = true;
            this.radioButtonToolNumber.CheckedChanged += new System.EventHandler(this.radioButtonToolNumber_CheckedChanged);
            // 
            // radioButtonNoTool
            // 
            this.radioButtonNoTool.AccessibleDescription = null;
            this.radioButtonNoTool.AccessibleName = null;
            resources.ApplyResources(this.radioButtonNoTool, "radioButtonNoTool");
            this.radioButtonNoTool.AutoCheck = false;
            this.radioButtonNoTool.BackgroundImage = null;
            this.radioButtonNoTool.Font = null;
            this.radioButtonNoTool.Name = "radioButtonNoTool";
            this.radioButtonNoTool.TabStop = true;
            this.radioButtonNoTool.UseVisualStyleBackColor = true;
            this.radioButtonNoTool.CheckedChanged += new System.EventHandler(this.radioButtonNoTool_CheckedChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // DlgAutoToolChangerInfo
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBox);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAutoToolChangerInfo";
            this.ShowInTaskbar = false;
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public DlgAutoToolChangerInfo(CncGraFApp aParent)
        {
            myParent = aParent;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            InitDialog();
        }

        protected override void OnActivated(EventArgs e)
        {
            // The radios are created with AutoCheck off, so clicks cannot check them until the
            // form is first activated.
            this.radioButtonNoTool.AutoCheck = true;
            this.radioButtonToolNumber.AutoCheck = true;
        }
        #region private Teil

        private void InitDialog()
        {
            buttonClose.Enabled = false;
            radioButtonNoTool.Checked = false;
            radioButtonToolNumber.Checked = false;
            comboBoxTools.Enabled = false;

            // Items are 1-based text: three offsets give "1", "2", "3", so item index i stands for
            // tool i + 1.
            for (int index = 0; index < myParent.Document.Settings.Editor.AutoTool.AutoToolOffset.Count; index++)
            {
                comboBoxTools.Items.Add((index + 1).ToString());
            }
            string hInfomation = "";
            // -1 means no tool is selected.
            if (myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber == -1)
            {
                hInfomation = myParent.Document.GetResourceString("cncGraF_177");
                // With a DropDownList combo, setting Text selects a matching item; if none
                // matches, e.g. when there are no offsets, SelectedIndex stays -1.
                comboBoxTools.Text = "1";
            }
            else
            {
                hInfomation = De.Selmerex.Utility.Parser.StringInsert.Get(myParent.Document.GetResourceString("cncGraF_176"), myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber.ToString());
                comboBoxTools.Text = myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber.ToString();
            }
            informationBox.Text = hInfomation;
        }
        #endregion
        private void radioButtonNoTool_CheckedChanged(object sender, EventArgs e)
        {
            buttonClose.Enabled = radioButtonNoTool.Checked;
            comboBoxTools.Enabled = radioButtonToolNumber.Checked;
        }
        private void radioButtonToolNumber_CheckedChanged(object sender, EventArgs e)
        {
            buttonClose.Enabled = radioButtonToolNumber.Checked;
            comboBoxTools.Enabled = radioButtonToolNumber.Checked;
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (radioButtonNoTool.Checked)
            {
                myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber = -1;
            }
            else
            {
                // With no tool selected, the click is ignored and the dialog stays open.
                if (comboBoxTools.SelectedIndex < 0)
                    return;
                // Parses the item text rather than using the index, e.g. index 2 holds "3", giving
                // tool 3.
                myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber = Int32.Parse((string)comboBoxTools.Items[comboBoxTools.SelectedIndex]);
            }
            // After saving, the editor view is cast to BitmapCreator and redrawn; a view of
            // another type would throw InvalidCastException.
            SaveSettings();
            ((De.Selmerex.Editor.View.BitmapCreator)myParent.Document.CncEditor.View).Redraw();
            Close();
        }

        /// <summary>
        /// Also captures the current SandDock layout so that it is written to config.xml along with
        /// the settings; any exception is swallowed, so a failed save gives no message.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                Creator.File.SettingFile lFile = new De.Selmerex.CncGraF.Creator.File.SettingFile();
                myParent.Document.Settings.SandDockLayout303 = myParent.SandDockManager.GetLayout();
                lFile.Save(myParent.Document.CurrentDirectory + @"\config.xml", myParent.Document.Settings);
            }
            catch
            { }
        }

    }
}
