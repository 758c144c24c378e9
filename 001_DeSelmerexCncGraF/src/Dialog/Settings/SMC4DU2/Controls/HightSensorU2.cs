/*
 * A settings panel holding an X and a Y scan offset, hosted by a DlgSMCSettingsU2 whose document
 * supplies the current relative coordinates. The owning dialog moves the values in and out as raw
 * strings through ScanOffsetX and ScanOffsetY, and the copy button overwrites both with the
 * current relative X and Y.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
	/// <summary>
	/// Zusammenfassung für HightSensorU2.
	/// </summary>
	public class HightSensorU2 : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button buttonSetOffset;
		private System.Windows.Forms.GroupBox groupBoxScan;
		private System.Windows.Forms.Label labelYmm;
		private System.Windows.Forms.Label labelXmm;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelX;
		private De.Selmerex.TextBox.TextBoxEx textBoxExScanOffsetX;
		private De.Selmerex.TextBox.TextBoxEx textBoxExScanOffsetY;
		private LabelGradient.LabelGradient labelGradientScanHeigh;

		private DlgSMCSettingsU2 myParent;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// aParent is kept only for buttonSetOffset_Click. There is no enable toggle or unit switch
		/// here, unlike BacklashU2.
		/// </summary>
		public HightSensorU2(DlgSMCSettingsU2 aParent)
		{
			myParent = aParent;
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// The text is passed through unparsed. Both offset boxes are set to SignDecimalOnly rather
		/// than DecimalOnly, unlike the backlash fields.
		/// </summary>
		public string ScanOffsetX
		{
			get{return this.textBoxExScanOffsetX.Text;}
			set{this.textBoxExScanOffsetX.Text = value;}
		}

		public string ScanOffsetY
		{
			get{return this.textBoxExScanOffsetY.Text;}
			set{this.textBoxExScanOffsetY.Text = value;}
		}


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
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


		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources;

            resources = new System.ComponentModel.ComponentResourceManager(typeof(HightSensorU2));
            this.groupBoxScan = new System.Windows.Forms.GroupBox();
            this.buttonSetOffset = new System.Windows.Forms.Button();
            this.labelYmm = new System.Windows.Forms.Label();
            this.labelXmm = new System.Windows.Forms.Label();
            this.textBoxExScanOffsetY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExScanOffsetX = new De.Selmerex.TextBox.TextBoxEx();
            this.labelY = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.labelGradientScanHeigh = new LabelGradient.LabelGradient();
            this.groupBoxScan.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxScan
            //
            this.groupBoxScan.AccessibleDescription = null;
            this.groupBoxScan.AccessibleName = null;
            resources.ApplyResources(this.groupBoxScan, "groupBoxScan");
            this.groupBoxScan.BackgroundImage = null;
            this.groupBoxScan.Controls.Add(this.buttonSetOffset);
            this.groupBoxScan.Controls.Add(this.labelYmm);
            this.groupBoxScan.Controls.Add(this.labelXmm);
            this.groupBoxScan.Controls.Add(this.textBoxExScanOffsetY);
            this.groupBoxScan.Controls.Add(this.textBoxExScanOffsetX);
            this.groupBoxScan.Controls.Add(this.labelY);
            this.groupBoxScan.Controls.Add(this.labelX);
            this.groupBoxScan.Font = null;
            this.groupBoxScan.Name = "groupBoxScan";
            this.groupBoxScan.TabStop = false;
            //
            // buttonSetOffset
            //
            this.buttonSetOffset.AccessibleDescription = null;
            this.buttonSetOffset.AccessibleName = null;
            resources.ApplyResources(this.buttonSetOffset, "buttonSetOffset");
            this.buttonSetOffset.BackgroundImage = null;
            this.buttonSetOffset.Font = null;
            this.buttonSetOffset.Name = "buttonSetOffset";
            this.buttonSetOffset.Click += new System.EventHandler(this.buttonSetOffset_Click);
            //
            // labelYmm
            //
            this.labelYmm.AccessibleDescription = null;
            this.labelYmm.AccessibleName = null;
            resources.ApplyResources(this.labelYmm, "labelYmm");
            this.labelYmm.Font = null;
            this.labelYmm.Name = "labelYmm";
            //
            // labelXmm
            //
            this.labelXmm.AccessibleDescription = null;
            this.labelXmm.AccessibleName = null;
            resources.ApplyResources(this.labelXmm, "labelXmm");
            this.labelXmm.Font = null;
            this.labelXmm.Name = "labelXmm";
            //
            // textBoxExScanOffsetY
            //
            this.textBoxExScanOffsetY.AccessibleDescription = null;
            this.textBoxExScanOffsetY.AccessibleName = null;
            resources.ApplyResources(this.textBoxExScanOffsetY, "textBoxExScanOffsetY");
            this.textBoxExScanOffsetY.BackgroundImage = null;
            this.textBoxExScanOffsetY.DecimalOnly = false;
            this.textBoxExScanOffsetY.DefaultText = true;
            this.textBoxExScanOffsetY.DigitOnly = false;
            this.textBoxExScanOffsetY.Font = null;
            this.textBoxExScanOffsetY.Name = "textBoxExScanOffsetY";
            this.textBoxExScanOffsetY.SignDecimalOnly = true;
            //
            // textBoxExScanOffsetX
            //
            this.textBoxExScanOffsetX.AccessibleDescription = null;
            this.textBoxExScanOffsetX.AccessibleName = null;
            resources.ApplyResources(this.textBoxExScanOffsetX, "textBoxExScanOffsetX");
            this.textBoxExScanOffsetX.BackgroundImage = null;
            this.textBoxExScanOffsetX.DecimalOnly = false;
            this.textBoxExScanOffsetX.DefaultText = true;
            this.textBoxExScanOffsetX.DigitOnly = false;
            this.textBoxExScanOffsetX.Font = null;
            this.textBoxExScanOffsetX.Name = "textBoxExScanOffsetX";
            this.textBoxExScanOffsetX.SignDecimalOnly = true;
            //
            // labelY
            //
            this.labelY.AccessibleDescription = null;
            this.labelY.AccessibleName = null;
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.Font = null;
            this.labelY.Name = "labelY";
            //
            // labelX
            //
            this.labelX.AccessibleDescription = null;
            this.labelX.AccessibleName = null;
            resources.ApplyResources(this.labelX, "labelX");
            this.labelX.Font = null;
            this.labelX.Name = "labelX";
            //
            // labelGradientScanHeigh
            //
            this.labelGradientScanHeigh.AccessibleDescription = null;
            this.labelGradientScanHeigh.AccessibleName = null;
            resources.ApplyResources(this.labelGradientScanHeigh, "labelGradientScanHeigh");
            this.labelGradientScanHeigh.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientScanHeigh.Font = null;
            this.labelGradientScanHeigh.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientScanHeigh.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientScanHeigh.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientScanHeigh.Name = "labelGradientScanHeigh";
            //
            // HightSensorU2
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxScan);
            this.Controls.Add(this.labelGradientScanHeigh);
            this.Font = null;
            this.Name = "HightSensorU2";
            this.groupBoxScan.ResumeLayout(false);
            this.groupBoxScan.PerformLayout();
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Only X and Y are copied; the document's relative Z and A are not used here.
		/// </summary>
		private void buttonSetOffset_Click(object sender, System.EventArgs e)
		{
			this.textBoxExScanOffsetX.Text = this.myParent.Document.CoordinateAdmin.GetRelativX().ToString();
			this.textBoxExScanOffsetY.Text = this.myParent.Document.CoordinateAdmin.GetRelativY().ToString();
		}
	}
}
