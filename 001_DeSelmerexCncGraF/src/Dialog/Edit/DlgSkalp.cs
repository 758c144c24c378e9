/*
 * Collects the engraving correction and the writing-direction alignment as text, in rows that each
 * pair a label with a decimal box. The two groups go to InitDialog. The alignment checkbox
 * switches the distance and length boxes on and off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// Dialog "Bearbeiten | Skalpberechnung": offset, start angle and scale of the engraving
	/// correction (SkalpCorrection), and optionally the alignment of the writing direction upward
	/// with its distance and length. DialogUpdater fills and reads it.
	/// </summary>
	public class DlgSkalp : DlgEditBase
	{
		private System.Windows.Forms.GroupBox groupBoxCorrection;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExOffset;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExAngle;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExScal;
		private System.Windows.Forms.GroupBox groupBoxAlign;
		private System.Windows.Forms.CheckBox checkBoxAlign;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExDistance;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExLength;

		public DlgSkalp(CncGraFDoc aDocument)
			: base(aDocument, "Skalp.htm")
		{
			InitializeComponent();
		}

		/// <summary>
		/// All values as text; DialogUpdater parses them.
		/// </summary>
		public string Offset { get { return TextBoxExOffset.Text; } set { TextBoxExOffset.Text = value; } }
		public string Angle { get { return TextBoxExAngle.Text; } set { TextBoxExAngle.Text = value; } }
		public string Scal { get { return TextBoxExScal.Text; } set { TextBoxExScal.Text = value; } }
		public string Distance { get { return TextBoxExDistance.Text; } set { TextBoxExDistance.Text = value; } }
		public string Length { get { return TextBoxExLength.Text; } set { TextBoxExLength.Text = value; } }

		/// <summary>
		/// Distance and length only count with the alignment on, so they are editable only then.
		/// </summary>
		public bool Align { get { return checkBoxAlign.Checked; } set { checkBoxAlign.Checked = value; } }

		/// <summary>
		/// Adds one label and box row to aGroup at height aY, with the label 3 pixels lower so its
		/// text lines up with the box. aSigned picks SignDecimalOnly over DecimalOnly: offset and
		/// start angle are built signed, while scale, distance and length are not.
		/// </summary>
		private De.Selmerex.TextBox.TextBoxEx AddRow(GroupBox aGroup, string aText, int aY, bool aSigned)
		{
			Label label = new Label();
			label.Location = new Point(10, aY + 3);
			label.Size = new Size(120, 18);
			label.Text = aText;
			De.Selmerex.TextBox.TextBoxEx box = new De.Selmerex.TextBox.TextBoxEx();
			if (aSigned)
				box.SignDecimalOnly = true;
			else
				box.DecimalOnly = true;
			box.DefaultText = true;
			box.Location = new Point(134, aY);
			box.Size = new Size(80, 20);
			aGroup.Controls.Add(label);
			aGroup.Controls.Add(box);
			return box;
		}

		/// <summary>
		/// The handler is called once at the end because the checkbox starts unchecked and no
		/// change event fires for that. This leaves distance and length disabled until alignment is
		/// switched on.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxCorrection = new System.Windows.Forms.GroupBox();
			this.groupBoxAlign = new System.Windows.Forms.GroupBox();
			this.checkBoxAlign = new System.Windows.Forms.CheckBox();
			this.groupBoxCorrection.SuspendLayout();
			this.groupBoxAlign.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCorrection
			// 
			this.groupBoxCorrection.Location = new System.Drawing.Point(8, 8);
			this.groupBoxCorrection.Size = new System.Drawing.Size(226, 100);
			this.groupBoxCorrection.TabStop = false;
			this.groupBoxCorrection.Text = "Correction";
			this.TextBoxExOffset = AddRow(this.groupBoxCorrection, "Offset [mm]:", 20, true);
			this.TextBoxExOffset.Name = "TextBoxExOffset";
			this.TextBoxExAngle = AddRow(this.groupBoxCorrection, "Start angle [°]:", 46, true);
			this.TextBoxExAngle.Name = "TextBoxExAngle";
			this.TextBoxExScal = AddRow(this.groupBoxCorrection, "Scale:", 72, false);
			this.TextBoxExScal.Name = "TextBoxExScal";
			// 
			// groupBoxAlign
			// 
			this.groupBoxAlign.Location = new System.Drawing.Point(8, 114);
			this.groupBoxAlign.Size = new System.Drawing.Size(226, 100);
			this.groupBoxAlign.TabStop = false;
			this.groupBoxAlign.Text = "Writing direction";
			this.checkBoxAlign.Location = new System.Drawing.Point(10, 20);
			this.checkBoxAlign.Name = "checkBoxAlign";
			this.checkBoxAlign.Size = new System.Drawing.Size(200, 20);
			this.checkBoxAlign.Text = "Align upward";
			this.checkBoxAlign.CheckedChanged += new System.EventHandler(this.checkBoxAlign_CheckedChanged);
			this.groupBoxAlign.Controls.Add(this.checkBoxAlign);
			this.TextBoxExDistance = AddRow(this.groupBoxAlign, "Distance [mm]:", 46, false);
			this.TextBoxExDistance.Name = "TextBoxExDistance";
			this.TextBoxExLength = AddRow(this.groupBoxAlign, "Length [mm]:", 72, false);
			this.TextBoxExLength.Name = "TextBoxExLength";
			InitDialog("DlgSkalp", "Skalp calculation", new System.Drawing.Size(330, 222), 242, 86, this.groupBoxCorrection, this.groupBoxAlign);
			this.groupBoxCorrection.ResumeLayout(false);
			this.groupBoxAlign.ResumeLayout(false);
			this.ResumeLayout(false);
			checkBoxAlign_CheckedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Runs on every change of the checkbox and once after setup. Setting Align to a different
		/// value also triggers it, so the boxes always follow the checked state.
		/// </summary>
		private void checkBoxAlign_CheckedChanged(object sender, EventArgs e)
		{
			TextBoxExDistance.Enabled = checkBoxAlign.Checked;
			TextBoxExLength.Enabled = checkBoxAlign.Checked;
		}
	}
}
