using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Edit.Teach
{
	/// <summary>
	/// Teach-in programming: the machine is moved to each point by hand (keypad, joystick or the
	/// manual-move window) and "Take position" stores the position relative to the zero point,
	/// with the tool up or down. The points are then written as a DIN 66025 or HPGL file, which is
	/// loaded as the new drawing. With the spline option of a format, a smooth curve through the
	/// points of each cut (tool down) is written instead of straight lines.
	/// </summary>
	public class DlgTeachIn : System.Windows.Forms.Form
	{
		/// <summary>
		/// Pieces per span of the spline between two taught points.
		/// </summary>
		private const int C_SplineSteps = 8;
		/// <summary>
		/// HPGL plotter units per mm.
		/// </summary>
		private const double C_HpglUnitsPerMM = 40.0;

		private CncGraFApp myParent;
		private List<TeachPoint> myPoints = new List<TeachPoint>();

		private System.Windows.Forms.ListView listViewPoints;
		private System.Windows.Forms.CheckBox checkBoxDown;
		private System.Windows.Forms.Button buttonTake;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.GroupBox groupBoxSave;
		private System.Windows.Forms.CheckBox checkBoxDINSpline;
		private System.Windows.Forms.CheckBox checkBoxHpglSpline;
		private System.Windows.Forms.Button buttonSaveDIN;
		private System.Windows.Forms.Button buttonSaveHpgl;
		private System.Windows.Forms.Button buttonClose;

		/// <summary>
		/// One taught point in mm, relative to the zero point.
		/// </summary>
		private class TeachPoint
		{
			public double X, Y, Z;
			public bool Down;
			public TeachPoint(double aX, double aY, double aZ, bool aDown)
			{
				X = aX; Y = aY; Z = aZ; Down = aDown;
			}
		}

		public DlgTeachIn(CncGraFApp aParent)
		{
			myParent = aParent;
			InitializeComponent();
			UpdateButtons();
		}

		public bool HpglSpline { get { return checkBoxHpglSpline.Checked; } set { checkBoxHpglSpline.Checked = value; } }
		public bool DINSpline { get { return checkBoxDINSpline.Checked; } set { checkBoxDINSpline.Checked = value; } }

		/// <summary>
		/// Stores the current position relative to the zero point.
		/// </summary>
		private void buttonTake_Click(object sender, EventArgs e)
		{
			AddPoint(myParent.Document.CoordinateAdmin.GetRelativX(),
				myParent.Document.CoordinateAdmin.GetRelativY(),
				myParent.Document.CoordinateAdmin.GetRelativZ(),
				checkBoxDown.Checked);
		}

		private void AddPoint(double aX, double aY, double aZ, bool aDown)
		{
			TeachPoint aPoint = new TeachPoint(aX, aY, aZ, aDown);
			myPoints.Add(aPoint);
			ListViewItem aItem = new ListViewItem((myPoints.Count).ToString());
			aItem.SubItems.Add(aX.ToString("0.000"));
			aItem.SubItems.Add(aY.ToString("0.000"));
			aItem.SubItems.Add(aZ.ToString("0.000"));
			aItem.SubItems.Add(aDown ? "down" : "up");
			listViewPoints.Items.Add(aItem);
			aItem.EnsureVisible();
			UpdateButtons();
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (listViewPoints.SelectedIndices.Count > 0)
			{
				int aIndex = listViewPoints.SelectedIndices[0];
				myPoints.RemoveAt(aIndex);
				listViewPoints.Items.RemoveAt(aIndex);
				for (int i = aIndex; i < listViewPoints.Items.Count; i++)
				{
					listViewPoints.Items[i].Text = (i + 1).ToString();
				}
			}
			UpdateButtons();
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			myPoints.Clear();
			listViewPoints.Items.Clear();
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			buttonDelete.Enabled = listViewPoints.SelectedIndices.Count > 0;
			buttonClear.Enabled = myPoints.Count > 0;
			buttonSaveDIN.Enabled = myPoints.Count > 0;
			buttonSaveHpgl.Enabled = myPoints.Count > 0;
		}

		/// <summary>
		/// The path to write: each run of points with the tool down becomes a spline through them
		/// when aSpline is set; points with the tool up stay as they are.
		/// </summary>
		private List<TeachPoint> GetPath(bool aSpline)
		{
			if (!aSpline)
			{
				return new List<TeachPoint>(myPoints);
			}
			List<TeachPoint> aPath = new List<TeachPoint>();
			int i = 0;
			while (i < myPoints.Count)
			{
				if (!myPoints[i].Down)
				{
					aPath.Add(myPoints[i]);
					i++;
					continue;
				}
				// A cut runs from the point before the first down point (where the tool went
				// down) to the last down point.
				int aEnd = i;
				while (aEnd + 1 < myPoints.Count && myPoints[aEnd + 1].Down) aEnd++;
				List<TeachPoint> aCut = new List<TeachPoint>();
				if (i > 0)
					aCut.Add(myPoints[i - 1]);
				else
					aPath.Add(myPoints[0]);   // the very first point is down: the curve starts there
				for (int k = i; k <= aEnd; k++) aCut.Add(myPoints[k]);
				for (int k = 1; k < aCut.Count; k++)
				{
					TeachPoint p0 = aCut[Math.Max(k - 2, 0)];
					TeachPoint p1 = aCut[k - 1];
					TeachPoint p2 = aCut[k];
					TeachPoint p3 = aCut[Math.Min(k + 1, aCut.Count - 1)];
					for (int s = 1; s <= C_SplineSteps; s++)
					{
						double t = (double)s / C_SplineSteps;
						aPath.Add(new TeachPoint(CatmullRom(p0.X, p1.X, p2.X, p3.X, t),
							CatmullRom(p0.Y, p1.Y, p2.Y, p3.Y, t),
							CatmullRom(p0.Z, p1.Z, p2.Z, p3.Z, t), true));
					}
				}
				i = aEnd + 1;
			}
			return aPath;
		}

		/// <summary>
		/// Catmull-Rom spline between a1 and a2 (t from 0 to 1), it passes through every point.
		/// </summary>
		private static double CatmullRom(double a0, double a1, double a2, double a3, double t)
		{
			return 0.5 * ((2 * a1) + (-a0 + a2) * t + (2 * a0 - 5 * a1 + 4 * a2 - a3) * t * t + (-a0 + 3 * a1 - 3 * a2 + a3) * t * t * t);
		}

		/// <summary>
		/// DIN 66025: G00 to points with the tool up, G01 to points with the tool down, in mm.
		/// </summary>
		private string CreateDIN()
		{
			CultureInfo ci = CultureInfo.InvariantCulture;
			StringBuilder aText = new StringBuilder();
			aText.Append("%\r\n(TEACH-IN)\r\nN10 G90 G71\r\n");
			int aNumber = 20;
			foreach (TeachPoint aPoint in GetPath(DINSpline))
			{
				aText.Append("N" + aNumber.ToString() + (aPoint.Down ? " G01" : " G00")
					+ " X" + aPoint.X.ToString("0.000", ci)
					+ " Y" + aPoint.Y.ToString("0.000", ci)
					+ " Z" + aPoint.Z.ToString("0.000", ci) + "\r\n");
				aNumber += 10;
			}
			aText.Append("N" + aNumber.ToString() + " M30\r\n");
			return aText.ToString();
		}

		/// <summary>
		/// HPGL: PU to points with the tool up, PD to points with the tool down, in plotter units
		/// (1/40 mm); Z is not part of HPGL.
		/// </summary>
		private string CreateHpgl()
		{
			CultureInfo ci = CultureInfo.InvariantCulture;
			StringBuilder aText = new StringBuilder();
			aText.Append("IN;SP1;");
			foreach (TeachPoint aPoint in GetPath(HpglSpline))
			{
				aText.Append((aPoint.Down ? "PD" : "PU")
					+ Math.Round(aPoint.X * C_HpglUnitsPerMM).ToString(ci) + ","
					+ Math.Round(aPoint.Y * C_HpglUnitsPerMM).ToString(ci) + ";");
			}
			aText.Append("PU;SP0;");
			return aText.ToString();
		}

		private void Save(string aFilter, string aText)
		{
			SaveFileDialog aDialog = new SaveFileDialog();
			aDialog.Filter = aFilter;
			aDialog.AddExtension = true;
			aDialog.CheckPathExists = true;
			if (aDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					System.IO.File.WriteAllText(aDialog.FileName, aText, Encoding.ASCII);
				}
				catch (Exception aEx)
				{
					MessageBox.Show(this, aEx.Message, "NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// The taught program becomes the drawing.
				myParent.Document.Load(aDialog.FileName, false);
			}
			aDialog.Dispose();
		}

		private void buttonSaveDIN_Click(object sender, EventArgs e)
		{
			Save("DIN 66025 (*.nc)|*.nc", CreateDIN());
		}

		private void buttonSaveHpgl_Click(object sender, EventArgs e)
		{
			Save("Hpgl (*.plt)|*.plt", CreateHpgl());
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.listViewPoints = new System.Windows.Forms.ListView();
			this.checkBoxDown = new System.Windows.Forms.CheckBox();
			this.buttonTake = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClear = new System.Windows.Forms.Button();
			this.groupBoxSave = new System.Windows.Forms.GroupBox();
			this.checkBoxDINSpline = new System.Windows.Forms.CheckBox();
			this.checkBoxHpglSpline = new System.Windows.Forms.CheckBox();
			this.buttonSaveDIN = new System.Windows.Forms.Button();
			this.buttonSaveHpgl = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBoxSave.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewPoints
			// 
			this.listViewPoints.Columns.Add("No.", 40);
			this.listViewPoints.Columns.Add("X [mm]", 70, HorizontalAlignment.Right);
			this.listViewPoints.Columns.Add("Y [mm]", 70, HorizontalAlignment.Right);
			this.listViewPoints.Columns.Add("Z [mm]", 70, HorizontalAlignment.Right);
			this.listViewPoints.Columns.Add("Tool", 50);
			this.listViewPoints.FullRowSelect = true;
			this.listViewPoints.HideSelection = false;
			this.listViewPoints.Location = new System.Drawing.Point(8, 8);
			this.listViewPoints.MultiSelect = false;
			this.listViewPoints.Name = "listViewPoints";
			this.listViewPoints.Size = new System.Drawing.Size(320, 220);
			this.listViewPoints.View = System.Windows.Forms.View.Details;
			this.listViewPoints.SelectedIndexChanged += delegate { UpdateButtons(); };
			// 
			// point buttons
			// 
			this.checkBoxDown.Location = new System.Drawing.Point(336, 10);
			this.checkBoxDown.Name = "checkBoxDown";
			this.checkBoxDown.Size = new System.Drawing.Size(130, 20);
			this.checkBoxDown.Text = "Tool down";
			this.buttonTake.Location = new System.Drawing.Point(336, 34);
			this.buttonTake.Name = "buttonTake";
			this.buttonTake.Size = new System.Drawing.Size(130, 24);
			this.buttonTake.Text = "Take position";
			this.buttonTake.Click += new System.EventHandler(this.buttonTake_Click);
			this.buttonDelete.Location = new System.Drawing.Point(336, 64);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(130, 24);
			this.buttonDelete.Text = "Delete point";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			this.buttonClear.Location = new System.Drawing.Point(336, 94);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(130, 24);
			this.buttonClear.Text = "Delete all";
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// groupBoxSave
			// 
			this.groupBoxSave.Controls.AddRange(new Control[] { this.checkBoxDINSpline, this.buttonSaveDIN, this.checkBoxHpglSpline, this.buttonSaveHpgl });
			this.groupBoxSave.Location = new System.Drawing.Point(8, 234);
			this.groupBoxSave.Name = "groupBoxSave";
			this.groupBoxSave.Size = new System.Drawing.Size(320, 80);
			this.groupBoxSave.TabStop = false;
			this.groupBoxSave.Text = "Save as program";
			this.checkBoxDINSpline.Location = new System.Drawing.Point(10, 22);
			this.checkBoxDINSpline.Name = "checkBoxDINSpline";
			this.checkBoxDINSpline.Size = new System.Drawing.Size(130, 20);
			this.checkBoxDINSpline.Text = "Spline";
			this.buttonSaveDIN.Location = new System.Drawing.Point(150, 20);
			this.buttonSaveDIN.Name = "buttonSaveDIN";
			this.buttonSaveDIN.Size = new System.Drawing.Size(160, 24);
			this.buttonSaveDIN.Text = "DIN 66025...";
			this.buttonSaveDIN.Click += new System.EventHandler(this.buttonSaveDIN_Click);
			this.checkBoxHpglSpline.Location = new System.Drawing.Point(10, 50);
			this.checkBoxHpglSpline.Name = "checkBoxHpglSpline";
			this.checkBoxHpglSpline.Size = new System.Drawing.Size(130, 20);
			this.checkBoxHpglSpline.Text = "Spline";
			this.buttonSaveHpgl.Location = new System.Drawing.Point(150, 48);
			this.buttonSaveHpgl.Name = "buttonSaveHpgl";
			this.buttonSaveHpgl.Size = new System.Drawing.Size(160, 24);
			this.buttonSaveHpgl.Text = "HPGL...";
			this.buttonSaveHpgl.Click += new System.EventHandler(this.buttonSaveHpgl_Click);
			this.buttonClose.Location = new System.Drawing.Point(336, 290);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(130, 24);
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// DlgTeachIn
			// 
			this.ClientSize = new System.Drawing.Size(474, 322);
			this.Controls.AddRange(new Control[] { this.listViewPoints, this.checkBoxDown, this.buttonTake, this.buttonDelete, this.buttonClear, this.groupBoxSave, this.buttonClose });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgTeachIn";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Teach-in";
			this.groupBoxSave.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
