/*
 * A fixed-size dialog that shows read-only information text and takes a whole-number Z height from
 * the user. The caller sets Info and ZHeightforG00 before showing it and reads ZHeightforG00
 * afterwards. OK closes it with DialogResult OK and Abort closes it with Cancel. Texts and layout
 * come from the form's resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move
{
    public class DlgScanVectorOut : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.GroupBox groupBoxInfo;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.Label labelZHeightforG00;
        private De.Selmerex.TextBox.TextBoxEx TextBoxExZforG00;
        private System.Windows.Forms.Label labelMM;
        private System.ComponentModel.Container components;

        public DlgScanVectorOut()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public string Info
        {
            set
            {
                // The property is write-only, and the box is read-only, so this text is for
                // display only.
                textBoxInfo.Text = value;
            }
        }

        public int ZHeightforG00
        {
            get
            {
                // Int32.Parse throws FormatException for empty or non-numeric text and
                // OverflowException beyond the Int32 range. For example, "12" gives 12 and ""
                // throws.
                return Int32.Parse(TextBoxExZforG00.Text);
            }
            set
            {
                TextBoxExZforG00.Text = value.ToString();
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgScanVectorOut));
            this.labelInfo = new System.Windows.Forms.Label();
            this.groupBoxInfo = new System.Windows.Forms.GroupBox();
            this.labelMM = new System.Windows.Forms.Label();
            this.TextBoxExZforG00 = new De.Selmerex.TextBox.TextBoxEx();
            this.labelZHeightforG00 = new System.Windows.Forms.Label();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.groupBoxInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.AccessibleDescription = null;
            this.labelInfo.AccessibleName = null;
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Font = null;
            this.labelInfo.Name = "labelInfo";
            // 
            // groupBoxInfo
            // 
            this.groupBoxInfo.AccessibleDescription = null;
            this.groupBoxInfo.AccessibleName = null;
            resources.ApplyResources(this.groupBoxInfo, "groupBoxInfo");
            this.groupBoxInfo.BackgroundImage = null;
            this.groupBoxInfo.Controls.Add(this.labelMM);
            this.groupBoxInfo.Controls.Add(this.TextBoxExZforG00);
            this.groupBoxInfo.Controls.Add(this.labelZHeightforG00);
            this.groupBoxInfo.Controls.Add(this.textBoxInfo);
            this.groupBoxInfo.Controls.Add(this.labelInfo);
            this.groupBoxInfo.Font = null;
            this.groupBoxInfo.Name = "groupBoxInfo";
            this.groupBoxInfo.TabStop = false;
            // 
            // labelMM
            // 
            this.labelMM.AccessibleDescription = null;
            this.labelMM.AccessibleName = null;
            resources.ApplyResources(this.labelMM, "labelMM");
            this.labelMM.Font = null;
            this.labelMM.Name = "labelMM";
            // 
            // TextBoxExZforG00
            // 
            this.TextBoxExZforG00.AccessibleDescription = null;
            this.TextBoxExZforG00.AccessibleName = null;
            resources.ApplyResources(this.TextBoxExZforG00, "TextBoxExZforG00");
            this.TextBoxExZforG00.BackgroundImage = null;
            this.TextBoxExZforG00.DecimalOnly = false;
            this.TextBoxExZforG00.DefaultText = true;
            this.TextBoxExZforG00.DigitOnly = true;
            this.TextBoxExZforG00.Font = null;
            this.TextBoxExZforG00.Name = "TextBoxExZforG00";
            this.TextBoxExZforG00.SignDecimalOnly = false;
            // 
            // labelZHeightforG00
            // 
            this.labelZHeightforG00.AccessibleDescription = null;
            this.labelZHeightforG00.AccessibleName = null;
            resources.ApplyResources(this.labelZHeightforG00, "labelZHeightforG00");
            this.labelZHeightforG00.Font = null;
            this.labelZHeightforG00.Name = "labelZHeightforG00";
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.AccessibleDescription = null;
            this.textBoxInfo.AccessibleName = null;
            resources.ApplyResources(this.textBoxInfo, "textBoxInfo");
            this.textBoxInfo.BackgroundImage = null;
            this.textBoxInfo.Font = null;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonAbort
            // 
            this.buttonAbort.AccessibleDescription = null;
            this.buttonAbort.AccessibleName = null;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.BackgroundImage = null;
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbort.Font = null;
            this.buttonAbort.Name = "buttonAbort";
            // 
            // DlgScanVectorOut
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxInfo);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgScanVectorOut";
            this.ShowInTaskbar = false;
            this.groupBoxInfo.ResumeLayout(false);
            this.groupBoxInfo.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
