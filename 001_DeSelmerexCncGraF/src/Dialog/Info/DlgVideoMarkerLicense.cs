/*
 * A fixed dialog with a text box that takes the text entered for the video marker license and an
 * OK button that closes it; layout and texts come from the form's resources. The caller reads the
 * entered text through LicenseKey once the dialog has closed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using DevExpress.XtraEditors;

namespace De.Selmerex.CncGraF.Dialog.Info
{
    public class DlgVideoMarkerLicense : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlLicense;
        private DevExpress.XtraEditors.MemoEdit memoEditText;

        public DlgVideoMarkerLicense()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns whatever is in the text box, however the dialog was closed, so callers should
        /// check the dialog result first.
        /// </summary>
        public string LicenseKey
        {
            get { return memoEditText.Text; }
        }

        /// <summary>
        /// The button's DialogResult is OK, so ShowDialog reports OK when it closes the form.
        /// </summary>
        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der 
        /// Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgVideoMarkerLicense));
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlLicense = new DevExpress.XtraEditors.LabelControl();
            this.memoEditText = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditText.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // labelControlLicense
            // 
            resources.ApplyResources(this.labelControlLicense, "labelControlLicense");
            this.labelControlLicense.Name = "labelControlLicense";
            // 
            // memoEditText
            // 
            resources.ApplyResources(this.memoEditText, "memoEditText");
            this.memoEditText.Name = "memoEditText";
            this.memoEditText.Properties.AccessibleDescription = resources.GetString("memoEditText.Properties.AccessibleDescription");
            this.memoEditText.Properties.AccessibleName = resources.GetString("memoEditText.Properties.AccessibleName");
            this.memoEditText.Properties.NullValuePrompt = resources.GetString("memoEditText.Properties.NullValuePrompt");
            this.memoEditText.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("memoEditText.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // DlgVideoMarkerLicense
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.memoEditText);
            this.Controls.Add(this.labelControlLicense);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgVideoMarkerLicense";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.memoEditText.Properties.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
