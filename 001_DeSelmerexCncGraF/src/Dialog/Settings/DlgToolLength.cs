/*
 * Dialog for entering a tool length in a decimal-only text box. ToolLength passes the raw text in
 * and out without parsing, so the caller has to convert it. The dialog's only button returns
 * DialogResult.OK.
 */
namespace De.Selmerex.CncGraF.Dialog.Settings
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class DlgToolLength : Form
    {
        private IContainer components;
        private Panel panelPicture;
        private GroupBox groupBoxTool;
        private Button buttonOK;
        private Label labelMM;
        private Label labelTool;
        private De.Selmerex.TextBox.TextBoxEx TextBoxExToolLength;
        private Divelements.WizardFramework.InformationBox informationBox;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TextBoxExToolLength has DecimalOnly set and DigitOnly and SignDecimalOnly cleared; these
        /// flags decide what the box accepts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgToolLength));
            this.panelPicture = new System.Windows.Forms.Panel();
            this.groupBoxTool = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.informationBox = new Divelements.WizardFramework.InformationBox();
            this.labelMM = new System.Windows.Forms.Label();
            this.labelTool = new System.Windows.Forms.Label();
            this.TextBoxExToolLength = new De.Selmerex.TextBox.TextBoxEx();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPicture
            // 
            resources.ApplyResources(this.panelPicture, "panelPicture");
            this.panelPicture.Name = "panelPicture";
            // 
            // groupBoxTool
            // 
            this.groupBoxTool.Controls.Add(this.label1);
            this.groupBoxTool.Controls.Add(this.informationBox);
            this.groupBoxTool.Controls.Add(this.labelMM);
            this.groupBoxTool.Controls.Add(this.labelTool);
            this.groupBoxTool.Controls.Add(this.TextBoxExToolLength);
            this.groupBoxTool.Controls.Add(this.panelPicture);
            resources.ApplyResources(this.groupBoxTool, "groupBoxTool");
            this.groupBoxTool.Name = "groupBoxTool";
            this.groupBoxTool.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // informationBox
            // 
            resources.ApplyResources(this.informationBox, "informationBox");
            this.informationBox.Icon = Divelements.WizardFramework.SystemIconType.Information;
            this.informationBox.Name = "informationBox";
            // 
            // labelMM
            // 
            resources.ApplyResources(this.labelMM, "labelMM");
            this.labelMM.Name = "labelMM";
            // 
            // labelTool
            // 
            resources.ApplyResources(this.labelTool, "labelTool");
            this.labelTool.Name = "labelTool";
            // 
            // TextBoxExToolLength
            // 
            this.TextBoxExToolLength.DecimalOnly = true;
            this.TextBoxExToolLength.DefaultText = true;
            this.TextBoxExToolLength.DigitOnly = false;
            resources.ApplyResources(this.TextBoxExToolLength, "TextBoxExToolLength");
            this.TextBoxExToolLength.Name = "TextBoxExToolLength";
            this.TextBoxExToolLength.SignDecimalOnly = false;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // DlgToolLength
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgToolLength";
            this.ShowInTaskbar = false;
            this.groupBoxTool.ResumeLayout(false);
            this.groupBoxTool.PerformLayout();
            this.ResumeLayout(false);

        }

        public DlgToolLength()
        {
            this.InitializeComponent();
        }

        public string ToolLength
        {
            get { return this.TextBoxExToolLength.Text; }
            set { this.TextBoxExToolLength.Text = value; }
        }
    }
}
