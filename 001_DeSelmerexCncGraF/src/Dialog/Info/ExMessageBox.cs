/*
 * Lays out a fixed-size dialog with an information box, three labels, a divider and four buttons
 * captioned in German for yes, no, cancel and help. None of the buttons has a click handler or a
 * DialogResult, and the constructor only builds the controls, so the texts and the outcome are
 * left to whatever code uses the form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Info
{
	/// <summary>
	/// Zusammenfassung für ExMessageBox.
	/// </summary>
	public class ExMessageBox : System.Windows.Forms.Form
	{
		private Divelements.WizardFramework.InformationBox informationBox1;
		private System.Windows.Forms.LabelWithDivider labelWithDividerMaterial;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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
			this.informationBox1 = new Divelements.WizardFramework.InformationBox();
			this.labelWithDividerMaterial = new System.Windows.Forms.LabelWithDivider();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// informationBox1
			// 
			this.informationBox1.Location = new System.Drawing.Point(6, 12);
			this.informationBox1.Name = "informationBox1";
			this.informationBox1.Size = new System.Drawing.Size(471, 80);
			this.informationBox1.TabIndex = 0;
			this.informationBox1.Text = "Replace this text with a piece of information to show to the user.";
			// 
			// labelWithDividerMaterial
			// 
			this.labelWithDividerMaterial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelWithDividerMaterial.Location = new System.Drawing.Point(3, 216);
			this.labelWithDividerMaterial.Name = "labelWithDividerMaterial";
			this.labelWithDividerMaterial.Size = new System.Drawing.Size(474, 10);
			this.labelWithDividerMaterial.TabIndex = 18;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(6, 229);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 28);
			this.buttonOK.TabIndex = 19;
			this.buttonOK.Text = "JA";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonAbort
			// 
			this.buttonAbort.Location = new System.Drawing.Point(87, 229);
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Size = new System.Drawing.Size(75, 28);
			this.buttonAbort.TabIndex = 20;
			this.buttonAbort.Text = "Nein";
			this.buttonAbort.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(168, 229);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 28);
			this.buttonCancel.TabIndex = 21;
			this.buttonCancel.Text = "Abbruch";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(402, 229);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 28);
			this.buttonHelp.TabIndex = 22;
			this.buttonHelp.Text = "Hilfe";
			this.buttonHelp.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 103);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 23;
			this.label1.Text = "label1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 126);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 13);
			this.label2.TabIndex = 24;
			this.label2.Text = "label2";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 149);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 25;
			this.label3.Text = "label3";
			// 
			// ExMessageBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(482, 268);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonAbort);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelWithDividerMaterial);
			this.Controls.Add(this.informationBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExMessageBox";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Builds the controls only. The label and information-box texts stay at their designer
		/// defaults until something changes them.
		/// </summary>
		public ExMessageBox()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}
	}
}
