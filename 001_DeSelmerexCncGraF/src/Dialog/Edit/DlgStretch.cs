/*
 * Chooses the stretch target by two radio buttons and the border by two decimal boxes, each set in
 * its own group passed to InitDialog. Machine area starts checked, so Area reads true and Material
 * false until a caller sets them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// Dialog "Bearbeiten | Zeichnung strecken": the drawing is scaled to fill the machine area or
	/// the material, less the border X and Y on each side. DialogUpdater fills and reads it.
	/// </summary>
	public class DlgStretch : DlgEditBase
	{
		private System.Windows.Forms.GroupBox groupBoxTarget;
		private System.Windows.Forms.RadioButton radioButtonArea;
		private System.Windows.Forms.RadioButton radioButtonMaterial;
		private System.Windows.Forms.GroupBox groupBoxBorder;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Label labelY;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExX;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExY;

		public DlgStretch(CncGraFDoc aDocument)
			: base(aDocument, "DrawEditing.htm")
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called when the drawing holds neither vectors nor drills: nothing to stretch.
		/// </summary>
		public void DiableOKButton()
		{
			// buttonOK belongs to the base class; nothing in this dialog enables it again, so it
			// stays disabled for this instance.
			buttonOK.Enabled = false;
		}

		/// <summary>
		/// Both target buttons share groupBoxTarget, so setting one to true clears the other.
		/// </summary>
		public bool Area { get { return radioButtonArea.Checked; } set { radioButtonArea.Checked = value; } }
		public bool Material { get { return radioButtonMaterial.Checked; } set { radioButtonMaterial.Checked = value; } }

		/// <summary>
		/// Border in mm as text; DialogUpdater and DrawingStretch parse it.
		/// </summary>
		public string X { get { return TextBoxExX.Text; } set { TextBoxExX.Text = value; } }
		public string Y { get { return TextBoxExY.Text; } set { TextBoxExY.Text = value; } }

		private void InitializeComponent()
		{
			this.groupBoxTarget = new System.Windows.Forms.GroupBox();
			this.radioButtonArea = new System.Windows.Forms.RadioButton();
			this.radioButtonMaterial = new System.Windows.Forms.RadioButton();
			this.groupBoxBorder = new System.Windows.Forms.GroupBox();
			this.labelX = new System.Windows.Forms.Label();
			this.labelY = new System.Windows.Forms.Label();
			this.TextBoxExX = new De.Selmerex.TextBox.TextBoxEx();
			this.TextBoxExY = new De.Selmerex.TextBox.TextBoxEx();
			this.groupBoxTarget.SuspendLayout();
			this.groupBoxBorder.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTarget
			// 
			this.groupBoxTarget.Controls.AddRange(new Control[] { this.radioButtonArea, this.radioButtonMaterial });
			this.groupBoxTarget.Location = new System.Drawing.Point(8, 8);
			this.groupBoxTarget.Size = new System.Drawing.Size(150, 80);
			this.groupBoxTarget.TabStop = false;
			this.groupBoxTarget.Text = "Stretch to";
			this.radioButtonArea.Checked = true;
			this.radioButtonArea.Location = new System.Drawing.Point(10, 24);
			this.radioButtonArea.Name = "radioButtonArea";
			this.radioButtonArea.Size = new System.Drawing.Size(130, 20);
			this.radioButtonArea.TabStop = true;
			this.radioButtonArea.Text = "Machine area";
			this.radioButtonMaterial.Location = new System.Drawing.Point(10, 48);
			this.radioButtonMaterial.Name = "radioButtonMaterial";
			this.radioButtonMaterial.Size = new System.Drawing.Size(130, 20);
			this.radioButtonMaterial.Text = "Material";
			// 
			// groupBoxBorder
			// 
			this.groupBoxBorder.Controls.AddRange(new Control[] { this.labelX, this.TextBoxExX, this.labelY, this.TextBoxExY });
			this.groupBoxBorder.Location = new System.Drawing.Point(166, 8);
			this.groupBoxBorder.Size = new System.Drawing.Size(170, 80);
			this.groupBoxBorder.TabStop = false;
			this.groupBoxBorder.Text = "Border [mm]";
			this.labelX.Location = new System.Drawing.Point(10, 24);
			this.labelX.Size = new System.Drawing.Size(24, 18);
			this.labelX.Text = "X:";
			this.TextBoxExX.DecimalOnly = true;
			this.TextBoxExX.DefaultText = true;
			this.TextBoxExX.Location = new System.Drawing.Point(38, 21);
			this.TextBoxExX.Name = "TextBoxExX";
			this.TextBoxExX.Size = new System.Drawing.Size(120, 20);
			this.labelY.Location = new System.Drawing.Point(10, 50);
			this.labelY.Size = new System.Drawing.Size(24, 18);
			this.labelY.Text = "Y:";
			this.TextBoxExY.DecimalOnly = true;
			this.TextBoxExY.DefaultText = true;
			this.TextBoxExY.Location = new System.Drawing.Point(38, 47);
			this.TextBoxExY.Name = "TextBoxExY";
			this.TextBoxExY.Size = new System.Drawing.Size(120, 20);
			InitDialog("DlgStretch", "Stretch drawing", new System.Drawing.Size(432, 104), 344, 72, this.groupBoxTarget, this.groupBoxBorder);
			this.groupBoxTarget.ResumeLayout(false);
			this.groupBoxBorder.ResumeLayout(false);
			this.groupBoxBorder.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
