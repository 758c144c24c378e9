/*
 * A panel in the SMC settings dialog that holds the X and Y scan offsets of the height sensor as
 * text. The parent dialog reads and writes the boxes through ScanOffsetX and ScanOffsetY, so the
 * values are passed as strings, not numbers. Both boxes are set to accept signed decimals. The
 * set-offset button fills them from the current relative X and Y of the parent's document
 * coordinate admin.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
	/// <summary>
	/// Summary description for HightSensor.
	/// </summary>
	public class HightSensor : UserControl {

		private DlgSMCSettings	myParent;
		private Button buttonSetOffset;
		private GroupBox groupBoxScan;
		private Label labelYmm;
		private Label labelXmm;
		private Label labelY;
		private Label labelX;
		private De.Selmerex.TextBox.TextBoxEx	textBoxExScanOffsetY;
		private De.Selmerex.TextBox.TextBoxEx	textBoxExScanOffsetX;
		private LabelGradient.LabelGradient	labelGradientScanHeigh;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The parent is kept only for buttonSetOffset_Click, which reaches the document through
		/// it.
		/// </summary>
		public HightSensor(DlgSMCSettings aParent) {
			myParent = aParent;
			InitializeComponent();
		}

		/// <summary>
		/// The raw box text is returned without any parsing, so the reader of this value must
		/// convert and validate it.
		/// </summary>
		public string	ScanOffsetX {
			get { return textBoxExScanOffsetX.Text; }
			set { textBoxExScanOffsetX.Text= value; }
		}
		public string	ScanOffsetY {
			get { return textBoxExScanOffsetY.Text; }
			set { textBoxExScanOffsetY.Text= value; }
		}

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HightSensor));
			this.groupBoxScan = new GroupBox();
			this.buttonSetOffset = new Button();
			this.labelYmm = new Label();
			this.labelXmm = new Label();
			this.textBoxExScanOffsetY = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExScanOffsetX = new De.Selmerex.TextBox.TextBoxEx();
			this.labelY = new Label();
			this.labelX = new Label();
			this.labelGradientScanHeigh = new LabelGradient.LabelGradient();
			this.groupBoxScan.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxScan
			// 
			resources.ApplyResources(this.groupBoxScan, "groupBoxScan");
			this.groupBoxScan.BackgroundImage = null;
			this.groupBoxScan.Controls.Add(this.buttonSetOffset);
			this.groupBoxScan.Controls.Add(this.labelYmm);
			this.groupBoxScan.Controls.Add(this.labelXmm);
			this.groupBoxScan.Controls.Add(this.textBoxExScanOffsetY);
			this.groupBoxScan.Controls.Add(this.textBoxExScanOffsetX);
			this.groupBoxScan.Controls.Add(this.labelY);
			this.groupBoxScan.Controls.Add(this.labelX);
			this.groupBoxScan.Name = "groupBoxScan";
			this.groupBoxScan.TabStop = false;
			// 
			// buttonSetOffset
			// 
			resources.ApplyResources(this.buttonSetOffset, "buttonSetOffset");
			this.buttonSetOffset.BackgroundImage = null;
			this.buttonSetOffset.Name = "buttonSetOffset";
			this.buttonSetOffset.Click += new System.EventHandler(this.buttonSetOffset_Click);
			// 
			// labelYmm
			// 
			resources.ApplyResources(this.labelYmm, "labelYmm");
			this.labelYmm.Name = "labelYmm";
			// 
			// labelXmm
			// 
			resources.ApplyResources(this.labelXmm, "labelXmm");
			this.labelXmm.Name = "labelXmm";
			// 
			// textBoxExScanOffsetY
			// 
			resources.ApplyResources(this.textBoxExScanOffsetY, "textBoxExScanOffsetY");
			this.textBoxExScanOffsetY.BackgroundImage = null;
			this.textBoxExScanOffsetY.DecimalOnly = false;
			this.textBoxExScanOffsetY.DefaultText = true;
			this.textBoxExScanOffsetY.DigitOnly = false;
			this.textBoxExScanOffsetY.Name = "textBoxExScanOffsetY";
			this.textBoxExScanOffsetY.SignDecimalOnly = true;
			// 
			// textBoxExScanOffsetX
			// 
			resources.ApplyResources(this.textBoxExScanOffsetX, "textBoxExScanOffsetX");
			this.textBoxExScanOffsetX.BackgroundImage = null;
			this.textBoxExScanOffsetX.DecimalOnly = false;
			this.textBoxExScanOffsetX.DefaultText = true;
			this.textBoxExScanOffsetX.DigitOnly = false;
			this.textBoxExScanOffsetX.Name = "textBoxExScanOffsetX";
			this.textBoxExScanOffsetX.SignDecimalOnly = true;
			// 
			// labelY
			// 
			resources.ApplyResources(this.labelY, "labelY");
			this.labelY.Name = "labelY";
			// 
			// labelX
			// 
			resources.ApplyResources(this.labelX, "labelX");
			this.labelX.Name = "labelX";
			// 
			// labelGradientScanHeigh
			// 
			resources.ApplyResources(this.labelGradientScanHeigh, "labelGradientScanHeigh");
			this.labelGradientScanHeigh.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientScanHeigh.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientScanHeigh.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientScanHeigh.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientScanHeigh.Name = "labelGradientScanHeigh";
			// 
			// HightSensor
			// 
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBoxScan);
			this.Controls.Add(this.labelGradientScanHeigh);
			this.Name = "HightSensor";
			this.groupBoxScan.ResumeLayout(false);
			this.groupBoxScan.PerformLayout();
		    this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Copies the current relative X and Y position into the boxes as text. Both values are
		/// formatted with ToString using the current culture, and the previous box contents are
		/// overwritten without asking.
		/// </summary>
		private void buttonSetOffset_Click(object sender, System.EventArgs e) {
			textBoxExScanOffsetX.Text = myParent.Document.CoordinateAdmin.GetRelativX().ToString();
			textBoxExScanOffsetY.Text = myParent.Document.CoordinateAdmin.GetRelativY().ToString();
		}

	}
}
