using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.TracerControl
{
	/// <summary>
	/// Tracer window: traces the outlines of the dark areas of a picture into closed polylines (tool
	/// 1, Z 0, in mm from the picture's resolution) and hands them over through
	/// OnPolyListCreateEventHandler, like the PhotoVec control.
	/// </summary>
	public class Tracer : UserControl
	{
		public delegate void polyListCreateEventHandler(object source, EventArgs e);
		public event polyListCreateEventHandler OnPolyListCreateEventHandler;

		private const string C_ConfigFile = "tracer.cfg";
		private string myWorkDirectory = Application.StartupPath;
		private Bitmap myBitmap;
		private PolygonList myPolygonList = new PolygonList(Dimension.Level2D);

		private Button buttonOpen;
		private Button buttonTrace;
		private Label labelThreshold;
		private NumericUpDown numericThreshold;
		private PictureBox pictureBox;

		public Tracer()
		{
			buttonOpen = new Button();
			buttonOpen.Text = "Picture...";
			buttonOpen.SetBounds(4, 4, 80, 24);
			buttonOpen.Click += new EventHandler(buttonOpen_Click);
			labelThreshold = new Label();
			labelThreshold.Text = "Threshold";
			labelThreshold.SetBounds(90, 8, 60, 18);
			numericThreshold = new NumericUpDown();
			numericThreshold.Maximum = 255;
			numericThreshold.Value = 128;
			numericThreshold.SetBounds(152, 5, 50, 22);
			buttonTrace = new Button();
			buttonTrace.Text = "Trace";
			buttonTrace.Enabled = false;
			buttonTrace.SetBounds(208, 4, 60, 24);
			buttonTrace.Click += new EventHandler(buttonTrace_Click);
			pictureBox = new PictureBox();
			pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox.SetBounds(4, 32, 264, 200);
			pictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.AddRange(new Control[] { buttonOpen, labelThreshold, numericThreshold, buttonTrace, pictureBox });
		}

		/// <summary>
		/// Folder of the tracer's settings file (the program's settings folder).
		/// </summary>
		public string WorkDirectory
		{
			get { return myWorkDirectory; }
			set { myWorkDirectory = value; }
		}

		/// <summary>
		/// The outlines of the last trace.
		/// </summary>
		public PolygonList PolygonList
		{
			get { return myPolygonList; }
		}

		/// <summary>
		/// Takes the threshold last used from the settings file in WorkDirectory.
		/// </summary>
		public void init()
		{
			string vFile = Path.Combine(myWorkDirectory, C_ConfigFile);
			int vThreshold;
			if (File.Exists(vFile) && int.TryParse(File.ReadAllText(vFile).Trim(), out vThreshold))
			{
				numericThreshold.Value = Math.Max(0, Math.Min(255, vThreshold));
			}
		}

		/// <summary>
		/// Loads the picture to trace.
		/// </summary>
		public void LoadPicture(string aFile)
		{
			using (Image vImage = Image.FromFile(aFile))
			{
				myBitmap = new Bitmap(vImage);
				// A picture without density (Mono reads it as 0 dpi) keeps the bitmap's default.
				if (vImage.HorizontalResolution > 0 && vImage.VerticalResolution > 0)
					myBitmap.SetResolution(vImage.HorizontalResolution, vImage.VerticalResolution);
			}
			pictureBox.Image = myBitmap;
			buttonTrace.Enabled = true;
		}

		/// <summary>
		/// Traces the loaded picture with the threshold set and raises OnPolyListCreateEventHandler.
		/// </summary>
		public void Trace()
		{
			myPolygonList = Trace(myBitmap, (int)numericThreshold.Value);
			try
			{
				File.WriteAllText(Path.Combine(myWorkDirectory, C_ConfigFile), numericThreshold.Value.ToString());
			}
			catch (IOException)
			{
			}
			if (OnPolyListCreateEventHandler != null)
			{
				OnPolyListCreateEventHandler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The outlines of the pixels darker than aThreshold (brightness 0..255): each runs along the
		/// pixel edges with the dark area on its left and is closed; points on a straight run are
		/// left out. Y points up, 1 pixel = 25.4 / dpi mm.
		/// </summary>
		public static PolygonList Trace(Bitmap aBitmap, int aThreshold)
		{
			int w = aBitmap.Width, h = aBitmap.Height;
			bool[,] vDark = new bool[w + 2, h + 2];
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; x++)
				{
					vDark[x + 1, y + 1] = aBitmap.GetPixel(x, y).GetBrightness() * 255f < aThreshold;
				}
			}

			// Directed edges between a dark and a light pixel, keyed by their start corner; corner
			// (x, y) is the top left corner of pixel (x, y), counted without the border.
			Dictionary<Point, List<Point>> vEdges = new Dictionary<Point, List<Point>>();
			for (int y = 0; y <= h; y++)
			{
				for (int x = 0; x <= w; x++)
				{
					bool vHere = vDark[x + 1, y + 1];
					if (vHere != vDark[x + 1, y] && x < w)
					{
						// horizontal edge on top of pixel (x, y): dark below runs right to left
						AddEdge(vEdges, vHere ? new Point(x + 1, y) : new Point(x, y), vHere ? new Point(x, y) : new Point(x + 1, y));
					}
					if (vHere != vDark[x, y + 1] && y < h)
					{
						// vertical edge left of pixel (x, y): dark to the right runs downwards
						AddEdge(vEdges, vHere ? new Point(x, y) : new Point(x, y + 1), vHere ? new Point(x, y + 1) : new Point(x, y));
					}
				}
			}

			float vScaleX = 25.4f / (aBitmap.HorizontalResolution > 0 ? aBitmap.HorizontalResolution : 96f);
			float vScaleY = 25.4f / (aBitmap.VerticalResolution > 0 ? aBitmap.VerticalResolution : 96f);
			PolygonList vList = new PolygonList(Dimension.Level2D);
			while (vEdges.Count > 0)
			{
				Point vStart = new List<Point>(vEdges.Keys)[0];
				List<Point> vLoop = new List<Point>();
				Point vAt = vStart;
				do
				{
					vLoop.Add(vAt);
					List<Point> vNext = vEdges[vAt];
					Point vTo = vNext[vNext.Count - 1];
					vNext.RemoveAt(vNext.Count - 1);
					if (vNext.Count == 0)
					{
						vEdges.Remove(vAt);
					}
					vAt = vTo;
				}
				while (vAt != vStart);

				// The outline starts at a corner, so that no point on a straight run is kept.
				int vCorner = 0;
				while (IsStraight(vLoop, vCorner))
				{
					vCorner++;
				}
				vLoop.AddRange(vLoop.GetRange(0, vCorner));
				vLoop.RemoveRange(0, vCorner);

				bool vFirst = true;
				for (int i = 0; i <= vLoop.Count; i++)
				{
					Point p = vLoop[i % vLoop.Count];
					if (i > 0 && i < vLoop.Count && IsStraight(vLoop, i))
					{
						continue;
					}
					Polygon vPoint = new Polygon(p.X * vScaleX, (h - p.Y) * vScaleY, 0f, 1);
					if (vFirst)
					{
						vPoint.SetUp();
						vList.List.Add(vPoint.ToByteArray());
						vPoint.SetDown();
						vFirst = false;
					}
					vList.List.Add(vPoint.ToByteArray());
				}
			}
			// As the PhotoVec control does before it hands its list over: the editor places and
			// zooms the drawing by its extent.
			vList.UpdateMinMax();
			return vList;
		}

		/// <summary>
		/// True: point aIndex of the closed outline lies on a straight run between its neighbours.
		/// </summary>
		private static bool IsStraight(List<Point> aLoop, int aIndex)
		{
			Point p = aLoop[aIndex];
			Point vBefore = aLoop[(aIndex + aLoop.Count - 1) % aLoop.Count];
			Point vAfter = aLoop[(aIndex + 1) % aLoop.Count];
			return (vBefore.X == p.X && p.X == vAfter.X) || (vBefore.Y == p.Y && p.Y == vAfter.Y);
		}

		private static void AddEdge(Dictionary<Point, List<Point>> aEdges, Point aFrom, Point aTo)
		{
			List<Point> vList;
			if (!aEdges.TryGetValue(aFrom, out vList))
			{
				vList = new List<Point>();
				aEdges.Add(aFrom, vList);
			}
			vList.Add(aTo);
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog vDlg = new OpenFileDialog())
			{
				vDlg.Filter = "Pictures (*.bmp;*.jpg;*.png;*.gif;*.tif)|*.bmp;*.jpg;*.png;*.gif;*.tif|All (*.*)|*.*";
				if (vDlg.ShowDialog(this) == DialogResult.OK)
				{
					LoadPicture(vDlg.FileName);
				}
			}
		}

		private void buttonTrace_Click(object sender, EventArgs e)
		{
			Trace();
		}
	}
}
