using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Settings;

namespace De.Selmerex.CncGraF.Dialog.File
{
	/// <summary>
	/// Dialog "Datei | Datei einfügen", first step: the unit (mm per file step) of the file to
	/// insert. Data.Insert rescales the inserted coordinates from the drawing's unit to this one;
	/// it starts at the drawing's unit, which leaves them as read.
	/// </summary>
	public class DlgInsertUnit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxUnit;
		private UnitControl unitControl;
		private System.Windows.Forms.Button buttonOK;
		private double myStartUnit;

		public DlgInsertUnit(CncGraFApp aParent)
		{
			InitializeComponent();
			myStartUnit = aParent.Document.CncEditor.Settings.Unit;
			unitControl.Unit = myStartUnit;
		}

		/// <summary>
		/// The chosen unit; a free entry that is no number keeps the drawing's unit.
		/// </summary>
		public float Unit
		{
			get
			{
				try
				{
					return (float)unitControl.Unit;
				}
				catch (FormatException)
				{
					return (float)myStartUnit;
				}
			}
		}

		private void InitializeComponent()
		{
			this.groupBoxUnit = new System.Windows.Forms.GroupBox();
			this.unitControl = new UnitControl();
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupBoxUnit.SuspendLayout();
			this.SuspendLayout();
			this.groupBoxUnit.Controls.Add(this.unitControl);
			this.groupBoxUnit.Location = new System.Drawing.Point(8, 8);
			this.groupBoxUnit.Name = "groupBoxUnit";
			this.groupBoxUnit.Size = new System.Drawing.Size(this.unitControl.Width + 16, this.unitControl.Height + 28);
			this.groupBoxUnit.TabStop = false;
			this.groupBoxUnit.Text = "Unit of the inserted file";
			this.unitControl.Location = new System.Drawing.Point(8, 20);
			this.unitControl.Name = "unitControl";
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(this.groupBoxUnit.Right + 8, 12);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.Text = "OK";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(this.buttonOK.Right + 8, this.groupBoxUnit.Bottom + 8);
			this.Controls.Add(this.groupBoxUnit);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgInsertUnit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Insert file";
			this.groupBoxUnit.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
