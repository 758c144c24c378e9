/*
 * About dialog that shows the product name, version, links and licence information. The
 * constructor sets the texts and initialises the licence control from the document's connector.
 * The licence check runs when the control is created, but only while no run is active, and the
 * licence display is removed on closing. Each link label opens its own text through the shell, and
 * any error is ignored.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Info
{
  public class DlgAboveCncPlus : System.Windows.Forms.Form
  {
    private De.Selmerex.SMC4D.Settings.SMCSettings     mySettings;
    private De.Selmerex.CncGraF.Document.CncGraFDoc    myDocument;

    private System.Windows.Forms.Button               buttonOK;
    private System.Windows.Forms.Label                labelVersion;
    private System.Windows.Forms.Label                label1;
    private System.Windows.Forms.LinkLabel            linkLabelWebSite;
    private System.Windows.Forms.Label                label2;
    private System.Windows.Forms.PictureBox           pictureBox1;
    private De.Selmerex.SMC4D.Dialogs.LicensedTo       licensedTo;
    private System.Windows.Forms.LinkLabel            linkLabelWebSite2;
    private System.ComponentModel.IContainer          components;

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="aDocument">CncGraFDoc</param>
    public DlgAboveCncPlus(De.Selmerex.CncGraF.Document.CncGraFDoc aDocument)
    {
      myDocument                    = aDocument;
      // Settings reference kept from the document.
      mySettings                    = myDocument.Settings.SMC;

      InitializeComponent();
      InitProductName();

      licensedTo.InitLicensedTo(myDocument.Connector);
    }

    /// <summary>
    /// The licence display is removed before the base closing handlers run.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
      licensedTo.DeleteLicensedTo();
      base.OnClosing(e);
    }

    private void InitProductName()
    {
      // Appended to the title set by the designer.
      this.Text                     += "NC-EAS(Y)";
      labelVersion.Text             = "NC-EAS(Y) V3.06 Build 111118";
      linkLabelWebSite.Text         = "http://www.partner-shop.example";
    }

    protected override void OnCreateControl()
    {
      // The licence check is skipped while a run is active.
      if (myDocument.RunTime.IsRun() == false)
      {
        licensedTo.Check(true);
      }
      base.OnCreateControl();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAboveCncPlus));
      this.buttonOK = new System.Windows.Forms.Button();
      this.labelVersion = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.linkLabelWebSite = new System.Windows.Forms.LinkLabel();
      this.label2 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.licensedTo = new De.Selmerex.SMC4D.Dialogs.LicensedTo();
      this.linkLabelWebSite2 = new System.Windows.Forms.LinkLabel();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.buttonOK.Location = new System.Drawing.Point(421, 164);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(158, 28);
      this.buttonOK.TabIndex = 2;
      this.buttonOK.Text = "OK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // labelVersion
      // 
      this.labelVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelVersion.Location = new System.Drawing.Point(294, 10);
      this.labelVersion.Name = "labelVersion";
      this.labelVersion.Size = new System.Drawing.Size(291, 15);
      this.labelVersion.TabIndex = 16;
      // 
      // label1
      // 
      this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label1.Location = new System.Drawing.Point(294, 33);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(291, 15);
      this.label1.TabIndex = 10;
      this.label1.Text = "Copyright (c) 1993 - 2010 by Max Mustermann";
      // 
      // linkLabelWebSite
      // 
      this.linkLabelWebSite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.linkLabelWebSite.LinkArea = new System.Windows.Forms.LinkArea(0, 34);
      this.linkLabelWebSite.Location = new System.Drawing.Point(294, 76);
      this.linkLabelWebSite.Name = "linkLabelWebSite";
      this.linkLabelWebSite.Size = new System.Drawing.Size(291, 15);
      this.linkLabelWebSite.TabIndex = 9;
      this.linkLabelWebSite.TabStop = true;
      this.linkLabelWebSite.Text = "http://www.maker-site.example";
      this.linkLabelWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebSite_LinkClicked);
      // 
      // label2
      // 
      this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label2.Location = new System.Drawing.Point(294, 52);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(291, 15);
      this.label2.TabIndex = 17;
      this.label2.Text = "All rights reserved";
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.pictureBox1.Location = new System.Drawing.Point(5, 7);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(283, 130);
      this.pictureBox1.TabIndex = 20;
      this.pictureBox1.TabStop = false;
      // 
      // licensedTo
      // 
      this.licensedTo.Location = new System.Drawing.Point(5, 138);
      this.licensedTo.Name = "licensedTo";
      this.licensedTo.Size = new System.Drawing.Size(410, 54);
      this.licensedTo.SMC_Name = "SMC4D S/N";
      this.licensedTo.TabIndex = 21;
      // 
      // linkLabelWebSite2
      // 
      this.linkLabelWebSite2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.linkLabelWebSite2.LinkArea = new System.Windows.Forms.LinkArea(0, 34);
      this.linkLabelWebSite2.Location = new System.Drawing.Point(295, 94);
      this.linkLabelWebSite2.Name = "linkLabelWebSite2";
      this.linkLabelWebSite2.Size = new System.Drawing.Size(291, 15);
      this.linkLabelWebSite2.TabIndex = 22;
      this.linkLabelWebSite2.TabStop = true;
      this.linkLabelWebSite2.Text = "http://www.dealer-site.example";
      this.linkLabelWebSite2.UseCompatibleTextRendering = true;
      this.linkLabelWebSite2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebSite2_LinkClicked);
      // 
      // DlgAboveCncPlus
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(591, 198);
      this.Controls.Add(this.linkLabelWebSite2);
      this.Controls.Add(this.licensedTo);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.linkLabelWebSite);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.labelVersion);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgAboveCncPlus";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// The designer gives this button DialogResult.Cancel; the click closes the form explicitly.
    /// </summary>
    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    private void linkLabelWebSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // The label text is passed to Process.Start; any exception is swallowed, so a failed
        // launch leaves the dialog open without a message.
        System.Diagnostics.Process.Start(linkLabelWebSite.Text);
      }
      catch
      {
      }
    }

    private void linkLabelWebSite2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // Same behaviour as the first link: the text is opened and errors are ignored.
        System.Diagnostics.Process.Start(linkLabelWebSite2.Text);
      }
      catch
      {
      }
    }
  }
}
