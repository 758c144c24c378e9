using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// Dialog "Bearbeiten | Pause": shows where the next job resumes and sets or deletes that
	/// point. The pause is a marked line of the mill list (the tool path, else the vectors) or of
	/// the drills, as JobExe marks it when a job is paused; Document.Pause then makes the next job
	/// start there.
	/// </summary>
	public class DlgPause : System.Windows.Forms.Form
	{
		private CncGraFApp myParent;

		private System.Windows.Forms.Label labelState;
		private System.Windows.Forms.Label labelLine;
		private System.Windows.Forms.NumericUpDown numericUpDownLine;
		private System.Windows.Forms.CheckBox checkBoxExaktPause;
		private System.Windows.Forms.Button buttonSet;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonClose;

		public DlgPause(CncGraFApp aParent)
		{
			myParent = aParent;
			InitializeComponent();
		}

		protected override void OnCreateControl()
		{
			checkBoxExaktPause.Checked = myParent.Document.CncEditor.Settings.Pause.ExaktPause;
			ShowState();
			base.OnCreateControl();
		}

		/// <summary>
		/// Marks the first element read from text line aTXTLineNumber (1-based, as the editor's caret
		/// line counts; Polygon.ID is the 0-based line) or after it as the pause, searching the mill
		/// list first and then the drills. An earlier pause is deleted first. Returns false when no
		/// element belongs to that line or later.
		/// </summary>
		public bool SetPause(int aTXTLineNumber)
		{
			myParent.Document.DelPause();
			myParent.Document.CncEditor.Settings.Pause.Position = null;

			PolygonList aList = myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList();
			int aIndex = FindLine(aList, aTXTLineNumber - 1);
			if (aIndex < 0)
			{
				aList = myParent.Document.CncEditor.GetDrills();
				aIndex = FindLine(aList, aTXTLineNumber - 1);
			}
			if (aIndex < 0)
			{
				return false;
			}

			aList.SetPause(aIndex);
			Polygon aPolygon = aList.GetPolygon(aIndex);
			myParent.Document.Pause.Execute = true;
			myParent.Document.Pause.ID = aPolygon.ID;
			myParent.Document.Pause.Repeat = 0;
			myParent.Document.Pause.SetTxxIndex(aList.ActiveTools, aPolygon.T);
			return true;
		}

		/// <summary>
		/// Index of the first element whose text line is aLine or later; -1 when there is none.
		/// </summary>
		private static int FindLine(PolygonList aList, int aLine)
		{
			if (aList == null)
			{
				return -1;
			}
			int aCount = aList.Bytes != null ? aList.Bytes.Length / 37 : aList.List.Count;
			for (int i = 0; i < aCount; i++)
			{
				if (aList.GetPolygon(i).ID >= aLine)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// The text line (1-based, as the editor counts) of the marked element, or 0 without pause.
		/// </summary>
		private int GetPauseLine()
		{
			PolygonList aList = myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList();
			int aIndex = aList.IsPause();
			if (aIndex < 0)
			{
				aList = myParent.Document.CncEditor.GetDrills();
				aIndex = aList.IsPause();
			}
			if (aIndex < 0 || !myParent.Document.Pause.Execute)
			{
				return 0;
			}
			return aList.GetPolygon(aIndex).ID + 1;
		}

		private void ShowState()
		{
			int aLine = GetPauseLine();
			if (aLine > 0)
			{
				labelState.Text = "The next job resumes at line " + aLine.ToString() + ".";
				numericUpDownLine.Value = Math.Min(numericUpDownLine.Maximum, aLine);
			}
			else
			{
				labelState.Text = "No pause set: the next job starts at the beginning.";
			}
			buttonDelete.Enabled = aLine > 0;
		}

		private void Redraw()
		{
			myParent.Document.CncEditor.View.Draw(Editor.View.Drawing.Redraw);
			ShowState();
		}

		private void buttonSet_Click(object sender, EventArgs e)
		{
			if (!SetPause((int)numericUpDownLine.Value))
			{
				labelState.Text = "Line " + numericUpDownLine.Value.ToString() + " has no movement.";
				myParent.Document.CncEditor.View.Draw(Editor.View.Drawing.Redraw);
				return;
			}
			Redraw();
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			myParent.Document.DelPause();
			myParent.Document.CncEditor.Settings.Pause.Position = null;
			Redraw();
		}

		private void checkBoxExaktPause_CheckedChanged(object sender, EventArgs e)
		{
			myParent.Document.CncEditor.Settings.Pause.ExaktPause = checkBoxExaktPause.Checked;
		}

		private void InitializeComponent()
		{
			this.labelState = new System.Windows.Forms.Label();
			this.labelLine = new System.Windows.Forms.Label();
			this.numericUpDownLine = new System.Windows.Forms.NumericUpDown();
			this.checkBoxExaktPause = new System.Windows.Forms.CheckBox();
			this.buttonSet = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLine)).BeginInit();
			this.SuspendLayout();
			this.labelState.Location = new System.Drawing.Point(12, 12);
			this.labelState.Name = "labelState";
			this.labelState.Size = new System.Drawing.Size(330, 32);
			this.labelLine.Location = new System.Drawing.Point(12, 55);
			this.labelLine.Size = new System.Drawing.Size(120, 18);
			this.labelLine.Text = "Pause at line:";
			this.numericUpDownLine.Location = new System.Drawing.Point(136, 52);
			this.numericUpDownLine.Minimum = new decimal(1);
			this.numericUpDownLine.Maximum = new decimal(100000000);
			this.numericUpDownLine.Name = "numericUpDownLine";
			this.numericUpDownLine.Size = new System.Drawing.Size(100, 20);
			this.numericUpDownLine.TabIndex = 0;
			this.checkBoxExaktPause.Location = new System.Drawing.Point(12, 82);
			this.checkBoxExaktPause.Name = "checkBoxExaktPause";
			this.checkBoxExaktPause.Size = new System.Drawing.Size(330, 20);
			this.checkBoxExaktPause.TabIndex = 1;
			this.checkBoxExaktPause.Text = "Resume at the exact position of a paused job";
			this.checkBoxExaktPause.CheckedChanged += new System.EventHandler(this.checkBoxExaktPause_CheckedChanged);
			this.buttonSet.Location = new System.Drawing.Point(12, 112);
			this.buttonSet.Name = "buttonSet";
			this.buttonSet.Size = new System.Drawing.Size(100, 24);
			this.buttonSet.TabIndex = 2;
			this.buttonSet.Text = "Set pause";
			this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
			this.buttonDelete.Location = new System.Drawing.Point(118, 112);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(100, 24);
			this.buttonDelete.TabIndex = 3;
			this.buttonDelete.Text = "Delete pause";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(262, 112);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 24);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Close";
			this.AcceptButton = this.buttonSet;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(354, 146);
			this.Controls.AddRange(new Control[] { this.labelState, this.labelLine, this.numericUpDownLine, this.checkBoxExaktPause, this.buttonSet, this.buttonDelete, this.buttonClose });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgPause";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pause";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLine)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
