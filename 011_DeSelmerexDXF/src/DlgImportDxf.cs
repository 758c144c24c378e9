/*
 * Shows a fixed-size modal dialog that hosts a FileDxfControl, an OK button and a help button.
 * Callers create it with help settings, then fill and read the hosted control through the DXF
 * property. The OK button closes the dialog with DialogResult.OK because its DialogResult is set.
 * The help button opens CHM help with the stored settings and swallows any exception, so a help
 * failure leaves the dialog open and usable.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using De.Selmerex.Help;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.DXF
{
	/// <summary>
	/// Beschreibung für DlgImportDxf.
	/// </summary>
	public class DlgImportDxf : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components;
		private FileDxfControl fileDxfControl1;

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonHelp;

		private HelpSettings myHelpSettings;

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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.fileDxfControl1 = new De.Selmerex.DXF.FileDxfControl();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(3, 230);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 28);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(173, 230);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 28);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Text = "Hilfe";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// fileDxfControl1
			// 
			this.fileDxfControl1.ArcSolution = ((byte)(1));
			this.fileDxfControl1.IgnoreZ = false;
			this.fileDxfControl1.Location = new System.Drawing.Point(3, -22);
			this.fileDxfControl1.Name = "fileDxfControl1";
			this.fileDxfControl1.Size = new System.Drawing.Size(523, 381);
			this.fileDxfControl1.TabIndex = 0;
			this.fileDxfControl1.Unit = 1;
			// 
			// DlgImportDxf
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(266, 263);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.fileDxfControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgImportDxf";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DXF Eigenschaften";
			this.ResumeLayout(false);

		}
		#endregion

		public DlgImportDxf(HelpSettings aHelpSettings)
		{
			InitializeComponent();
			myHelpSettings = aHelpSettings;
		}

		public FileDxfControl DXF
		{
			get
			{
				// Returns the live child control, so values set before ShowDialog are what the
				// user sees and values read afterwards reflect the user's edits.
				return fileDxfControl1;
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				//
				// CHM Hilfe anzeigen
				//
				CHM chm = new CHM();
				chm.Show(myHelpSettings, this);
			}
			catch {}
		}
	}
}
