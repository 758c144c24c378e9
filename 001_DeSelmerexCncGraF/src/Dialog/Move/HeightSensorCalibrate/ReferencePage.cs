/*
 * Provides the reference-run step of the height sensor calibration wizard. The constructor
 * replaces the designer header text with resource strings from the document. SetButtons enables
 * both Next and Back on the owning dialog, and the link label starts a ReferenceTour as a dialog
 * owned by this page. The page itself keeps no result; the reference run is handled entirely by
 * ReferenceTour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.CncGraF.Creator.Move;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Events;
using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate {
    public class ReferencePage : System.Windows.Forms.UserControl {
        private System.Windows.Forms.Label labelInfo;

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.LinkLabel linkLabelReference;
        private System.Windows.Forms.Label label1;
        CncGraFApp myParent;
        private Gui.Wizard.Header header;
        DlgHeightSensorCalibrate myDlgHeightSensorCalibrate;

        public ReferencePage(CncGraFApp aParent, DlgHeightSensorCalibrate aDlgHeightSensorCalibrate) {
            InitializeComponent();
            myParent = aParent;
            myDlgHeightSensorCalibrate = aDlgHeightSensorCalibrate;
            // Must follow InitializeComponent, which assigns fixed header text that this call
            // overwrites.
            SetText();
        }

        private void SetText() {
            header.Title = myParent.Document.GetResourceString("cncGraF_93");
            header.Description = myParent.Document.GetResourceString("cncGraF_94");
        }

        /// <summary>
        /// Both buttons are enabled unconditionally, so Next works whether or not the reference run
        /// was started here.
        /// </summary>
        public void SetButtons() {
            myDlgHeightSensorCalibrate.Next.Enabled = true;
            myDlgHeightSensorCalibrate.Back.Enabled = true;
        }

        /// <summary> 
        /// Bereinigen der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferencePage));
            this.header = new Gui.Wizard.Header();
            this.labelInfo = new System.Windows.Forms.Label();
            this.linkLabelReference = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.AccessibleDescription = null;
            this.header.AccessibleName = null;
            resources.ApplyResources(this.header, "header");
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.BackgroundImage = null;
            this.header.CausesValidation = false;
            this.header.Description = "Damit die Position der Maschine stimmt, muss eine Referenzfahrt ausgeführt werden" +
                ".";
            this.header.Font = null;
            this.header.Image = ((System.Drawing.Image)(resources.GetObject("header.Image")));
            this.header.Name = "header";
            this.header.Title = "Schritt 1: Referenzfahrt";
            // 
            // labelInfo
            // 
            this.labelInfo.AccessibleDescription = null;
            this.labelInfo.AccessibleName = null;
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Font = null;
            this.labelInfo.Name = "labelInfo";
            // 
            // linkLabelReference
            // 
            this.linkLabelReference.AccessibleDescription = null;
            this.linkLabelReference.AccessibleName = null;
            resources.ApplyResources(this.linkLabelReference, "linkLabelReference");
            this.linkLabelReference.Font = null;
            this.linkLabelReference.Name = "linkLabelReference";
            this.linkLabelReference.TabStop = true;
            this.linkLabelReference.UseCompatibleTextRendering = true;
            this.linkLabelReference.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelReference_LinkClicked);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // ReferencePage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabelReference);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.header);
            this.Font = null;
            this.Name = "ReferencePage";
            this.ResumeLayout(false);

        }
        #endregion

        private void linkLabelReference_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // Each click creates a new ReferenceTour.
            ReferenceTour myRefTour = new ReferenceTour(myParent);
            myRefTour.StartAsDialog(this, false, false);
        }


    }
}
