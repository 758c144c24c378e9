/*
 * A modal dialog holding the AI/EPS settings control, an OK button and a help button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.Help;

namespace De.Selmerex.AIEPS
{
	public class DlgImportAIEPS : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private FilePostscriptControl filePostscriptControl1;
        private System.Windows.Forms.Button buttonOK;
   private System.Windows.Forms.Button buttonHelp;
        HelpSettings myHelpSettings;

        public DlgImportAIEPS(HelpSettings aHelpSettings)
		{
			InitializeComponent();

            myHelpSettings = aHelpSettings;
		}

        /// <summary>
        /// Exposes the embedded control so ImportAIEPS can fill in and read back its settings.
        /// </summary>
        public FilePostscriptControl Postscript
        {
            get
            {
                return this.filePostscriptControl1;
            }
        }

        /// <summary>
        /// Any exception from the help viewer is discarded, and the dialog stays open.
        /// </summary>
        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                CHM myCHM = new CHM();
                myCHM.Show(myHelpSettings, this);
            }
            catch
            {
            }
        }

		#region Vom Komponenten-Designer generierter Code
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

        /// <summary>
        /// Layout and texts come from resources. The OK button carries DialogResult.OK, which
        /// ImportAIEPS checks. The ArcSolution of 1 set here is overwritten by ImportAIEPS before
        /// the dialog is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgImportAIEPS));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.filePostscriptControl1 = new De.Selmerex.AIEPS.FilePostscriptControl();
            this.SuspendLayout();
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonHelp.AccessibleDescription = null;
            this.buttonHelp.AccessibleName = null;
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackgroundImage = null;
            this.buttonHelp.Font = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.filePostscriptControl1.AccessibleDescription = null;
            this.filePostscriptControl1.AccessibleName = null;
            resources.ApplyResources(this.filePostscriptControl1, "filePostscriptControl1");
            this.filePostscriptControl1.ArcSolution = ((byte)(1));
            this.filePostscriptControl1.BackgroundImage = null;
            this.filePostscriptControl1.Font = null;
            this.filePostscriptControl1.Name = "filePostscriptControl1";
            this.filePostscriptControl1.ViewProperties = false;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.filePostscriptControl1);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgImportAIEPS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
		#endregion

	}
}
