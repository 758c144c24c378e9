/*
 * Builds the copy dialog in code on DlgEditGroupBase: InitializeComponent lays out a distance box
 * with X and Y spacing fields and piece counts, then hands it, with the inherited
 * vectors/drills/all group, to InitDialog, which adds OK, Cancel and Help.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// Dialog "Bearbeiten | Zeichnung kopieren": distance between the copies in X and Y, the
	/// number of copies in each direction, and what to copy. DialogUpdater fills and reads it.
	/// </summary>
	public class DlgCopy : DlgEditGroupBase
	{
		private System.Windows.Forms.GroupBox groupBoxDistance;
		private System.Windows.Forms.Label labelDistanceX;
		private System.Windows.Forms.Label labelDistanceY;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExDistanceX;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExDistanceY;
		private System.Windows.Forms.Label labelNumberX;
		private System.Windows.Forms.Label labelNumberY;
		private System.Windows.Forms.NumericUpDown numericUpDownNumberX;
		private System.Windows.Forms.NumericUpDown numericUpDownNumberY;

		public DlgCopy(CncGraFDoc aDocument)
			: base(aDocument, "DrawEditing.htm")
		{
			InitializeComponent();
		}

		/// <summary>
		/// Distances in mm as text; DialogUpdater parses them.
		/// </summary>
		public string DistanceX { get { return TextBoxExDistanceX.Text; } set { TextBoxExDistanceX.Text = value; } }
		public string DistanceY { get { return TextBoxExDistanceY.Text; } set { TextBoxExDistanceY.Text = value; } }

		/// <summary>
		/// Number of pieces in X and Y (1 = the drawing alone in that direction).
		/// </summary>
		public decimal NumberX { get { return numericUpDownNumberX.Value; } set { numericUpDownNumberX.Value = Math.Max(numericUpDownNumberX.Minimum, Math.Min(numericUpDownNumberX.Maximum, value)); } }
		/// <summary>
		/// Both setters clamp into the up-down range 1 to 1000 before assigning, because
		/// NumericUpDown.Value throws outside Minimum and Maximum; e.g. 0 becomes 1 and 5000
		/// becomes 1000.
		/// </summary>
		public decimal NumberY { get { return numericUpDownNumberY.Value; } set { numericUpDownNumberY.Value = Math.Max(numericUpDownNumberY.Minimum, Math.Min(numericUpDownNumberY.Maximum, value)); } }

		/// <summary>
		/// The layout fits side by side: the distance box spans x 8 to 326, the group box x 334 to
		/// 464, and the buttons start at x 472.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxDistance = new System.Windows.Forms.GroupBox();
			this.labelDistanceX = new System.Windows.Forms.Label();
			this.labelDistanceY = new System.Windows.Forms.Label();
			this.TextBoxExDistanceX = new De.Selmerex.TextBox.TextBoxEx();
			this.TextBoxExDistanceY = new De.Selmerex.TextBox.TextBoxEx();
			this.labelNumberX = new System.Windows.Forms.Label();
			this.labelNumberY = new System.Windows.Forms.Label();
			this.numericUpDownNumberX = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownNumberY = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberY)).BeginInit();
			this.groupBoxDistance.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDistance
			// 
			this.groupBoxDistance.Controls.AddRange(new Control[] { this.labelDistanceX, this.TextBoxExDistanceX, this.labelNumberX, this.numericUpDownNumberX,
				this.labelDistanceY, this.TextBoxExDistanceY, this.labelNumberY, this.numericUpDownNumberY });
			this.groupBoxDistance.Location = new System.Drawing.Point(8, 8);
			this.groupBoxDistance.Size = new System.Drawing.Size(318, 92);
			this.groupBoxDistance.TabStop = false;
			this.groupBoxDistance.Text = "Copies";
			this.labelDistanceX.Location = new System.Drawing.Point(10, 24);
			this.labelDistanceX.Size = new System.Drawing.Size(110, 18);
			this.labelDistanceX.Text = "Distance X [mm]:";
			this.TextBoxExDistanceX.DecimalOnly = true;
			this.TextBoxExDistanceX.DefaultText = true;
			this.TextBoxExDistanceX.Location = new System.Drawing.Point(122, 21);
			this.TextBoxExDistanceX.Name = "TextBoxExDistanceX";
			this.TextBoxExDistanceX.Size = new System.Drawing.Size(60, 20);
			this.TextBoxExDistanceX.TabIndex = 0;
			this.labelNumberX.Location = new System.Drawing.Point(190, 24);
			this.labelNumberX.Size = new System.Drawing.Size(62, 18);
			this.labelNumberX.Text = "Number X:";
			this.numericUpDownNumberX.Location = new System.Drawing.Point(254, 21);
			this.numericUpDownNumberX.Minimum = new decimal(1);
			this.numericUpDownNumberX.Maximum = new decimal(1000);
			this.numericUpDownNumberX.Name = "numericUpDownNumberX";
			this.numericUpDownNumberX.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownNumberX.TabIndex = 1;
			this.labelDistanceY.Location = new System.Drawing.Point(10, 58);
			this.labelDistanceY.Size = new System.Drawing.Size(110, 18);
			this.labelDistanceY.Text = "Distance Y [mm]:";
			this.TextBoxExDistanceY.DecimalOnly = true;
			this.TextBoxExDistanceY.DefaultText = true;
			this.TextBoxExDistanceY.Location = new System.Drawing.Point(122, 55);
			this.TextBoxExDistanceY.Name = "TextBoxExDistanceY";
			this.TextBoxExDistanceY.Size = new System.Drawing.Size(60, 20);
			this.TextBoxExDistanceY.TabIndex = 2;
			this.labelNumberY.Location = new System.Drawing.Point(190, 58);
			this.labelNumberY.Size = new System.Drawing.Size(62, 18);
			this.labelNumberY.Text = "Number Y:";
			this.numericUpDownNumberY.Location = new System.Drawing.Point(254, 55);
			this.numericUpDownNumberY.Minimum = new decimal(1);
			this.numericUpDownNumberY.Maximum = new decimal(1000);
			this.numericUpDownNumberY.Name = "numericUpDownNumberY";
			this.numericUpDownNumberY.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownNumberY.TabIndex = 3;
			InitDialog("DlgCopy", "Copy drawing", new System.Drawing.Size(560, 120), 472, 86, this.groupBoxDistance, InitGroup("Copy", 334, 130));
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberY)).EndInit();
			this.groupBoxDistance.ResumeLayout(false);
			this.groupBoxDistance.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
