/*
 * Info dialog that shows the product name, a version line, a picture, a link label and a licensee
 * panel. The constructor builds the designer controls, overwrites their texts in InitProductName
 * and hands the document's connector to the licensee panel. The panel is checked when the form's
 * control is created and released again while the form closes. Clicking the link tries to open the
 * link text through the shell.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using De.Selmerex.CncGraF.Document;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Dialogs;

namespace De.Selmerex.CncGraF.Dialog.Info
{
    public class DlgAboveBratafen : System.Windows.Forms.Form
	{
        private SMCSettings mySettings;
        private CncGraFDoc myDocument;

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabelWebSite;
        private System.Windows.Forms.PictureBox pictureBox1;
        private LicensedTo licensedTo;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DlgAboveBratafen(CncGraFDoc aDocument)
		{
			myDocument = aDocument;
            mySettings = myDocument.Settings.SMC;
			// Erforderlich für die Windows Form-Designerunterstützung
			InitializeComponent();
			// This runs after InitializeComponent, so the texts it sets replace those from the
			// designer, including the link label's text.
			InitProductName();

            licensedTo.InitLicensedTo(myDocument.Connector);
		}

        protected override void OnCreateControl()
        {
            // The licence check is skipped while a runtime job is running in the document.
            if (!myDocument.RunTime.IsRun())
            {
                licensedTo.Check(true);
            }
            base.OnCreateControl();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The licensee panel is cleared before the base close logic runs.
            licensedTo.DeleteLicensedTo();
            base.OnClosing(e);
        }

		private void InitProductName()
		{
            this.Text += "NC-Mill";
            labelVersion.Text = "NC-Mill V3.06 Build 111118";
            linkLabelWebSite.Text = "http://www.customer.example";
        }

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAboveBratafen));
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabelWebSite = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.licensedTo = new De.Selmerex.SMC4D.Dialogs.LicensedTo();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.Location = new System.Drawing.Point(328, 153);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(84, 28);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelVersion
            // 
            this.labelVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVersion.Location = new System.Drawing.Point(112, 8);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(231, 15);
            this.labelVersion.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(112, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(231, 29);
            this.label1.TabIndex = 10;
            this.label1.Text = "Example Cutting and Engraving Ltd.";
            // 
            // linkLabelWebSite
            // 
            this.linkLabelWebSite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabelWebSite.LinkArea = new System.Windows.Forms.LinkArea(0, 34);
            this.linkLabelWebSite.Location = new System.Drawing.Point(112, 74);
            this.linkLabelWebSite.Name = "linkLabelWebSite";
            this.linkLabelWebSite.Size = new System.Drawing.Size(231, 15);
            this.linkLabelWebSite.TabIndex = 9;
            this.linkLabelWebSite.TabStop = true;
            this.linkLabelWebSite.Text = "http://www.maker.example";
            this.linkLabelWebSite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelWebSite_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(3, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 81);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // licensedTo
            // 
            this.licensedTo.Location = new System.Drawing.Point(2, 94);
            this.licensedTo.Name = "licensedTo";
            this.licensedTo.Size = new System.Drawing.Size(410, 55);
            this.licensedTo.SMC_Name = "SMC4D S/N:";
            this.licensedTo.TabIndex = 21;
            // 
            // DlgAboveBratafen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(415, 186);
            this.Controls.Add(this.licensedTo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.linkLabelWebSite);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAboveBratafen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

        private void linkLabelWebSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any failure to start a process for the text is swallowed, so the dialog stays
                // open.
                System.Diagnostics.Process.Start(this.linkLabelWebSite.Text);
            }
            catch
            {
            }
        }
	}
}
