/*
 * Holds the angle and direction of a drawing rotation in one group box that is passed to
 * InitDialog. The angle box takes decimal input only, and both direction buttons share that group,
 * so checking one clears the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// Dialog "Bearbeiten | Zeichnung drehen": angle, direction and what to turn (vectors, drills or
	/// all). DialogUpdater fills and reads it; DrawingRotate turns the drawing after OK.
	/// </summary>
	public class DlgRotate : DlgEditGroupBase
	{
		private System.Windows.Forms.GroupBox groupBoxAngle;
		private System.Windows.Forms.Label labelAngle;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExWinkel;
		private System.Windows.Forms.Label labelDegree;
		private System.Windows.Forms.RadioButton radioButtonUhrZeigerSinn;
		private System.Windows.Forms.RadioButton radioButtonGegenUhrZeigerSinn;

		public DlgRotate(CncGraFDoc aDocument)
			: base(aDocument, "DrawEditing.htm")
		{
			InitializeComponent();
		}

		/// <summary>
		/// The angle in degrees as text; DialogUpdater parses it.
		/// </summary>
		public string Winkel { get { return TextBoxExWinkel.Text; } set { TextBoxExWinkel.Text = value; } }
		/// <summary>
		/// Both direction properties read false until one is set, because neither radio button
		/// starts checked; setting one to false does not check the other.
		/// </summary>
		public bool UhrZeigerSinn { get { return radioButtonUhrZeigerSinn.Checked; } set { radioButtonUhrZeigerSinn.Checked = value; } }
		public bool GegenUhrZeigerSinn { get { return radioButtonGegenUhrZeigerSinn.Checked; } set { radioButtonGegenUhrZeigerSinn.Checked = value; } }

		/// <summary>
		/// The angle group is filled completely before InitDialog receives it, together with a
		/// second group made by InitGroup.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxAngle = new System.Windows.Forms.GroupBox();
			this.labelAngle = new System.Windows.Forms.Label();
			this.TextBoxExWinkel = new De.Selmerex.TextBox.TextBoxEx();
			this.labelDegree = new System.Windows.Forms.Label();
			this.radioButtonUhrZeigerSinn = new System.Windows.Forms.RadioButton();
			this.radioButtonGegenUhrZeigerSinn = new System.Windows.Forms.RadioButton();
			this.groupBoxAngle.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxAngle
			// 
			this.groupBoxAngle.Controls.Add(this.labelAngle);
			this.groupBoxAngle.Controls.Add(this.TextBoxExWinkel);
			this.groupBoxAngle.Controls.Add(this.labelDegree);
			this.groupBoxAngle.Controls.Add(this.radioButtonUhrZeigerSinn);
			this.groupBoxAngle.Controls.Add(this.radioButtonGegenUhrZeigerSinn);
			this.groupBoxAngle.Location = new System.Drawing.Point(8, 8);
			this.groupBoxAngle.Name = "groupBoxAngle";
			this.groupBoxAngle.Size = new System.Drawing.Size(200, 104);
			this.groupBoxAngle.TabStop = false;
			this.groupBoxAngle.Text = "Rotation";
			this.labelAngle.Location = new System.Drawing.Point(10, 24);
			this.labelAngle.Size = new System.Drawing.Size(60, 18);
			this.labelAngle.Text = "Angle:";
			this.TextBoxExWinkel.DecimalOnly = true;
			this.TextBoxExWinkel.DefaultText = true;
			this.TextBoxExWinkel.Location = new System.Drawing.Point(74, 21);
			this.TextBoxExWinkel.Name = "TextBoxExWinkel";
			this.TextBoxExWinkel.Size = new System.Drawing.Size(80, 20);
			this.TextBoxExWinkel.TabIndex = 0;
			this.labelDegree.Location = new System.Drawing.Point(158, 24);
			this.labelDegree.Size = new System.Drawing.Size(30, 18);
			this.labelDegree.Text = "°";
			this.radioButtonUhrZeigerSinn.Location = new System.Drawing.Point(10, 50);
			this.radioButtonUhrZeigerSinn.Name = "radioButtonUhrZeigerSinn";
			this.radioButtonUhrZeigerSinn.Size = new System.Drawing.Size(180, 20);
			this.radioButtonUhrZeigerSinn.TabIndex = 1;
			this.radioButtonUhrZeigerSinn.Text = "Clockwise";
			this.radioButtonGegenUhrZeigerSinn.Location = new System.Drawing.Point(10, 74);
			this.radioButtonGegenUhrZeigerSinn.Name = "radioButtonGegenUhrZeigerSinn";
			this.radioButtonGegenUhrZeigerSinn.Size = new System.Drawing.Size(180, 20);
			this.radioButtonGegenUhrZeigerSinn.TabIndex = 2;
			this.radioButtonGegenUhrZeigerSinn.Text = "Counterclockwise";
			InitDialog("DlgRotate", "Rotate drawing", new System.Drawing.Size(462, 120), 374, 86, this.groupBoxAngle, InitGroup("Rotate", 216, 150));
			this.groupBoxAngle.ResumeLayout(false);
			this.groupBoxAngle.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
