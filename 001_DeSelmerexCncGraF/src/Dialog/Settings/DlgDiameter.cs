/*
 * A modal dialog that turns a cut depth and an apex angle into a diameter. The constructor fills
 * both text boxes from strings and hooks the angle box's Leave event, which clamps values above
 * 120 down to "120". Accept parses both boxes as floats. If either parse fails, the dialog stays
 * open; otherwise it stores twice the depth times the tangent of half the angle. Callers read
 * Diameter after an OK result, while Depth and Angle expose the raw box text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.Dialog.Settings {
	/// <summary>
	/// Summary description for DlgDiameter.
	/// </summary>
	public class DlgDiameter : System.Windows.Forms.Form {
		private System.Windows.Forms.TabControl tabControlTool;
		private System.Windows.Forms.TabPage tabPageApex;
		private System.Windows.Forms.Button buttonAccept;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label labelApexAngle;
		private System.Windows.Forms.Label labelDepth;
		private System.Windows.Forms.Label labelMM1;
		private De.Selmerex.TextBox.TextBoxEx	textBoxExDepth;
		private De.Selmerex.TextBox.TextBoxEx	textBoxExAngle;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Label labelGrade;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Stays 0 until buttonAccept_Click parses both boxes successfully.
		/// </summary>
		private double		myDiameter;

		public DlgDiameter(string aDepth, string aAngle) {
			InitializeComponent();
			textBoxExDepth.Text	= aDepth;
			textBoxExAngle.Text	= aAngle;
			// This Leave handler is attached here rather than in InitializeComponent.
			textBoxExAngle.Leave += new EventHandler(textBoxExAngle_Leave);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public double Diameter {
			get { return myDiameter; }
		}

		public string Depth {
			get { return textBoxExDepth.Text; }
			set { textBoxExDepth.Text = value; }
		}

		public string Angle {
			get { return textBoxExAngle.Text; }
			set { textBoxExAngle.Text = value; }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDiameter));
			this.tabControlTool = new System.Windows.Forms.TabControl();
			this.tabPageApex = new System.Windows.Forms.TabPage();
			this.labelMM1 = new System.Windows.Forms.Label();
			this.labelGrade = new System.Windows.Forms.Label();
			this.labelDepth = new System.Windows.Forms.Label();
			this.textBoxExDepth = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExAngle = new De.Selmerex.TextBox.TextBoxEx();
			this.labelApexAngle = new System.Windows.Forms.Label();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.buttonAccept = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.tabControlTool.SuspendLayout();
			this.tabPageApex.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlTool
			// 
			resources.ApplyResources(this.tabControlTool, "tabControlTool");
			this.tabControlTool.BackgroundImage = null;
			this.tabControlTool.Controls.Add(this.tabPageApex);
			this.tabControlTool.ImageList = this.imageList;
			this.tabControlTool.Name = "tabControlTool";
			this.tabControlTool.SelectedIndex = 0;
			// 
			// tabPageApex
			// 
			resources.ApplyResources(this.tabPageApex, "tabPageApex");
			this.tabPageApex.BackgroundImage = null;
			this.tabPageApex.Controls.Add(this.labelMM1);
			this.tabPageApex.Controls.Add(this.labelGrade);
			this.tabPageApex.Controls.Add(this.labelDepth);
			this.tabPageApex.Controls.Add(this.textBoxExDepth);
			this.tabPageApex.Controls.Add(this.textBoxExAngle);
			this.tabPageApex.Controls.Add(this.labelApexAngle);
			this.tabPageApex.Name = "tabPageApex";
			this.tabPageApex.UseVisualStyleBackColor = true;
			// 
			// labelMM1
			// 
			resources.ApplyResources(this.labelMM1, "labelMM1");
			this.labelMM1.Name = "labelMM1";
			// 
			// labelGrade
			// 
			resources.ApplyResources(this.labelGrade, "labelGrade");
			this.labelGrade.Name = "labelGrade";
			// 
			// labelDepth
			// 
			resources.ApplyResources(this.labelDepth, "labelDepth");
			this.labelDepth.Name = "labelDepth";
			// 
			// textBoxExDepth
			// 
			resources.ApplyResources(this.textBoxExDepth, "textBoxExDepth");
			this.textBoxExDepth.BackgroundImage = null;
			this.textBoxExDepth.DecimalOnly = true;
			this.textBoxExDepth.DefaultText = true;
			this.textBoxExDepth.DigitOnly = false;
			this.textBoxExDepth.Name = "textBoxExDepth";
			this.textBoxExDepth.SignDecimalOnly = false;
			// 
			// textBoxExAngle
			// 
			resources.ApplyResources(this.textBoxExAngle, "textBoxExAngle");
			this.textBoxExAngle.BackgroundImage = null;
			this.textBoxExAngle.DecimalOnly = true;
			this.textBoxExAngle.DefaultText = true;
			this.textBoxExAngle.DigitOnly = false;
			this.textBoxExAngle.Name = "textBoxExAngle";
			this.textBoxExAngle.SignDecimalOnly = false;
			// 
			// labelApexAngle
			// 
			resources.ApplyResources(this.labelApexAngle, "labelApexAngle");
			this.labelApexAngle.Name = "labelApexAngle";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.White;
			this.imageList.Images.SetKeyName(0, "");
			// 
			// buttonAccept
			// 
			resources.ApplyResources(this.buttonAccept, "buttonAccept");
			this.buttonAccept.BackgroundImage = null;
			this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonAccept.Name = "buttonAccept";
			this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.BackgroundImage = null;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Name = "buttonClose";
			// 
			// DlgDiameter
			// 
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonAccept);
			this.Controls.Add(this.tabControlTool);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgDiameter";
			this.ShowInTaskbar = false;
			this.tabControlTool.ResumeLayout(false);
			this.tabPageApex.ResumeLayout(false);
			this.tabPageApex.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonAccept_Click(object sender, System.EventArgs e) {
			float angle, depth;
			// Setting DialogResult to None cancels the close that the button's DialogResult.OK
			// would otherwise trigger, so unparsable or empty input keeps the dialog open and
			// leaves myDiameter unchanged.
			if (!float.TryParse(textBoxExAngle.Text, out angle) || !float.TryParse(textBoxExDepth.Text, out depth)) {
				this.DialogResult	= DialogResult.None;
				return;
			}
			// If MathEx.Radian converts degrees, angle 90 and depth 5 give tan(45°) × 5 × 2 = 10,
			// and angle 60 and depth 3 give about 0.577 × 3 × 2 ≈ 3.46.
			myDiameter	= Math.Tan(MathEx.Radian(angle / 2)) * depth * 2;
		}

		private void textBoxExAngle_Leave(object sender, EventArgs e) {
			double angle;
			// Only parsable values greater than 120 are replaced. Text that does not parse is left
			// as typed, and buttonAccept_Click rejects it later.
			if (double.TryParse(textBoxExAngle.Text, out angle) && angle > 120) {
				textBoxExAngle.Text	= "120";
			}
		}
	}
}
