/*
 * Turns a loaded picture into a point list for a milling or laser-engraving machine. The user
 * control loads a bitmap, can convert it to gray or invert it, previews brightness and contrast
 * through a color matrix, and lets the user edit layer rows holding depth, line spacing and tool.
 * Generation resamples the picture and scans it on a worker thread in back-and-forth row order,
 * storing one point per pixel whose Z (mill) or speed (laser) comes from its brightness. A timer
 * polls the shared completion flag, then a second worker builds each layer's tool path from those
 * samples, and a second timer chains the layers, adds fly-over travel points and finally raises
 * the creation event. The fields poly, polyListImage, polyList, layerPolyList, layerNr and the
 * completion flag are shared by the UI thread, the timers and the workers. Init must run before
 * the brightness or contrast handlers fire, because it allocates the matrix they write into.
 */
#pragma warning disable 1591

namespace PhotoVecControl {
	using System;
	using System.IO;
	using System.Threading;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Collections;
	using System.Windows.Forms;
	using System.ComponentModel;
    using System.Runtime.CompilerServices;
	using De.Selmerex.GlView;
	using De.Selmerex.Utility;
	using De.Selmerex.Utility.CNC;
	using photovec2;

	/// <summary>
	///    Converts a picture into a polygon list for milling or laser engraving.
	/// </summary>
	public class PhotoVecControl : System.Windows.Forms.UserControl {
		/// <summary>
		/// Target width used for preview and resampling. It is set from spinW or from the
		/// percentage spins and only ever holds whole numbers because every writer casts to int.
		/// </summary>
		private float PicWidth;
		private float PicHeight;
		/// <summary>
		/// Picture the scan works from. It is replaced by a gray copy when grayscale is on, and
		/// reloaded from cfg.SourceBmpFileName when grayscale is switched off.
		/// </summary>
		private Bitmap SourceOriginalBmp = null;
		/// <summary>
		/// Resampled bitmap at scan resolution, written by initSourceBitmap. The scan worker reads
		/// its pixels, and getZvalue uses its width and height to index the samples.
		/// </summary>
		private Bitmap outBmp;
		/// <summary>
		/// aspectRatio is width divided by height of the loaded picture and couples spinW and
		/// spinH; the two percent fields hold the last values of the percentage spins.
		/// </summary>
		private decimal aspectRatio;int PicWPercent;int PicHPercent;
		/// <summary>
		/// One reusable point. Each step overwrites its fields and serializes it with ToByteArray,
		/// so the lists hold independent byte copies while this object is shared by the UI thread
		/// and the workers.
		/// </summary>
		private Polygon poly = new Polygon();
		/// <summary>
		/// Largest layer depth as a positive number, set by getDepthsDiameters and used to scale
		/// mill Z values in getBrightnessSpeed.
		/// </summary>
		private float maxDepth = 1;
		/// <summary>
		/// Scale from pixel index to coordinate: the current spacing capped at 1. The sample X and
		/// Y values are multiplied by it, and getZvalue divides the tool diameter by it to get a
		/// window size in samples.
		/// </summary>
		private float diameterOrg = 1;
		/// <summary>
		/// Tool diameter of the current layer. initSourceBitmap raises it to at least 1.
		/// </summary>
		private float diameter = 1;
		/// <summary>
		/// Row counter bumped by the workers and read by the timers to drive the progress bar;
		/// getParamsForNextLayer resets it to -1.
		/// </summary>
		private int progress;
		/// <summary>
		/// Number of rows in outBmp, set in initSourceBitmap.
		/// </summary>
		private int nlines = 0;
		/// <summary>
		/// Index of the next layer to read from the per-layer lists; genRcorrectedLayer advances
		/// it.
		/// </summary>
		private int layerNr = 0;
		private int toolNr;
		/// <summary>
		/// Raw per-pixel samples of the current scan, stored in back-and-forth row order. Layers
		/// read their Z values from it.
		/// </summary>
		private PolygonList polyListImage;
		/// <summary>
		/// Finished output returned by getPolygonList. It is complete only once the creation event
		/// has fired.
		/// </summary>
		private PolygonList polyList;
		/// <summary>
		/// Points of a layer built by createSmallLayer, collected here and appended to polyList
		/// when the next layer starts or the run ends.
		/// </summary>
		private PolygonList layerPolyList;
		/// <summary>
		/// Completion flag. The workers set it to true at the end of their loops and the timers
		/// poll it from the UI thread.
		/// </summary>
		private bool polyListCreate = false;
		/// <summary>
		/// Persisted settings: loaded in Init, written back in save when the control is disposed.
		/// </summary>
		private Config cfg = new Config();
		private ArrayList bmpLastFileList = new ArrayList();
		private bool cfgLoaded = false;
		/// <summary>
		/// Laser speed bounds computed by initLaser from the white and black speed spins.
		/// </summary>
		private float laserSpeedRange = 0;
		private float laserSpeedMin = 0;
		private float laserSpeedMax = 0;
		/// <summary>
		/// Depth of the current layer as a negative value. getZvalue never returns a Z below it.
		/// </summary>
		private float currDepth = 0;
		private String version = "PhotoVec 3D V2.0";
		/// <summary>
		/// 5x5 ColorMatrix rows for brightness and contrast, allocated once by InitBCMatrix and
		/// refilled by NewMatrices.
		/// </summary>
		private float[][] BCMatrix = null;
		private ToolList myToolList = new ToolList(100);
		/// <summary>
		/// Backing delegate of the creation event, invoked by polylistReady.
		/// </summary>
		private polyListCreateEventHandler	d;
		private Cursor pipetteCursor;
		private string myWorkDirectory = Application.StartupPath;
		private byte currToolNr;
		/// <summary>
		/// Parallel lists with one entry per layer row: depth, spacing, tool number and diameter.
		/// getDepthsDiameters fills them and getParamsForNextLayer reads them by layerNr.
		/// </summary>
		ArrayList depthsList=new ArrayList();
		ArrayList yAbstandList=new ArrayList();
		ArrayList toolNrList=new ArrayList();
		ArrayList diameterList=new ArrayList();
		/// <summary>
		/// Z height used for travel points between layers and for the first and last point.
		/// </summary>
		private float flyoverZ = 10f;
		/// <summary>
		/// Traversal direction through the stored samples in getZvalue: -1 means not yet known, 1
		/// walks forward, 0 walks backward.
		/// </summary>
		private int richtung = -1,steigung=0;
		private bool millMode = true;
		private NumericUpDown layerDepthSpin;
		private NumericUpDown layerToolDiamSpin;
		private ComboBox layerToolCombo;
		private ComboBox layerWidthCombo;
		/// <summary>
		/// Row being edited in the layer list, or -1 when none. insertDefaultLayerItem inserts at
		/// this row when it is set.
		/// </summary>
		private int selectedRow = -1;
		/// <summary>
		/// currentToolText is a tool cell text. The part before its first space is parsed back as
		/// the tool number.
		/// </summary>
		string comboitemStr, currentToolText;
		/// <summary>
		/// In standalone mode the tool column holds a diameter instead of a tool number text.
		/// </summary>
		private bool standalone = false;
		/// <summary>
		/// Brightest and darkest gray values found by the last convertToGrayscale.
		/// getBrightnessSpeed stretches mill depths by their range.
		/// </summary>
		int hellster = 0, dunkelster;
		/// <summary>
		/// When true, convertToGrayscale writes 255 minus the gray value. fileSelected resets it.
		/// </summary>
		bool invert = false;
		/// <summary>
		/// Line spacing of the current layer, read from yAbstandList.
		/// </summary>
		float yAbstand = 0,xx=0;
		/// <summary>
		/// Current worker thread, replaced on every scan and on every layer.
		/// </summary>
		Thread theThread;
		/// <summary>
		/// Stop flag. The scan and layer loops check it at each row and return when it is set.
		/// </summary>
		bool Abbrechen = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private photovec2.PhotoBox picBox;
		private System.Windows.Forms.Label labelSrcBmpRes;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button buttonGenPolyList;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Timer timer2;
		/// <summary>
		/// Accessors are Synchronized, so adding and removing handlers lock the instance and do not
		/// race with each other.
		/// </summary>
		public event polyListCreateEventHandler OnPolyListCreateEventHandler {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add    { d += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { d -= value; }
        }
		private System.Windows.Forms.TabControl tabControl3;
		private System.Windows.Forms.TabPage tabPageInput;
		private System.Windows.Forms.Button buttonInvert;
		private System.Windows.Forms.CheckBox checkBoxGenGrayScale;
		private System.Windows.Forms.Button buttonDefaultInput;
		private System.Windows.Forms.GroupBox groupBoxImageSize;
		public System.Windows.Forms.RadioButton radioButtonNewSize;
		private System.Windows.Forms.Label labelWidth1;
		private System.Windows.Forms.Label labelHeight1;
		private System.Windows.Forms.CheckBox checkBoxProportional;
		private System.Windows.Forms.NumericUpDown spinW;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown spinH;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.RadioButton radioButtonPercent;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label labelWidth2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label labelHeight2;
		private System.Windows.Forms.NumericUpDown spinHpercent;
		private System.Windows.Forms.NumericUpDown spinWpercent;
		private System.Windows.Forms.GroupBox groupBoxContrast;
		private System.Windows.Forms.TrackBar trackBarContrast;
		private System.Windows.Forms.TextBox textBoxContrast;
		private System.Windows.Forms.GroupBox groupBoxBrightness;
		private System.Windows.Forms.TrackBar trackBarBrightness;
		private System.Windows.Forms.TextBox textBoxBrightness;
		private System.Windows.Forms.TabPage tabPageOutput;
		private System.Windows.Forms.TabControl tabControl4;
		private System.Windows.Forms.TabPage tabPageMill;
		private System.Windows.Forms.GroupBox groupBoxLayer;
		private System.Windows.Forms.Button buttonLayerDel;
		private System.Windows.Forms.Button buttonLayerAdd;
		private ListViewEmbeddedControls.ListViewEx layerListViewEx;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.TabPage tabPageLaser;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label labelDichteMM;
		private System.Windows.Forms.Label labelLaserSpeed;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.NumericUpDown spinLaserDichte;
		private System.Windows.Forms.NumericUpDown spinLaserSpeedWhite;
		private System.Windows.Forms.NumericUpDown spinLaserSpeedBlack;
		private System.Windows.Forms.Label labelDichte;
		private System.Windows.Forms.GroupBox groupBoxWithe;
		private De.Selmerex.GlView.ToggleButton toggleButtonPipette;
		private System.Windows.Forms.Panel panelBackground;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButtonWitheTop;
		private System.Windows.Forms.RadioButton radioButtonWitheBottom;
		private System.Windows.Forms.GroupBox GravierstichelgroupBox;
		private System.Windows.Forms.Label labelMM2;
		private System.Windows.Forms.Label labelMM;
		private System.Windows.Forms.Label labelGrad;
		private System.Windows.Forms.NumericUpDown spinMill;
		private System.Windows.Forms.NumericUpDown EintauchtiefeSpin;
		private System.Windows.Forms.Label labelMill;
		private System.Windows.Forms.NumericUpDown SpitzenwinkelSpin;
		private System.Windows.Forms.Label EintauchtiefeLabel;
		private System.Windows.Forms.Label SpitzenwinkelLabel;
		private System.Windows.Forms.Timer timer1;
		
		/// <summary>
		/// Builds the designer controls only. Settings, the color matrix and the cursor come from
		/// Init.
		/// </summary>
		public PhotoVecControl() {
			InitializeComponent();
		}

		/// <summary>
		/// Reads the settings file from WorkDirectory, so that directory must be set first. It also
		/// allocates and fills the color matrix, loads the pipette cursor and arranges for the
		/// settings to be saved on dispose.
		/// </summary>
		public void	Init() {
			cfgLoaded = cfg.Load(myWorkDirectory + "\\photovec.cfg",ref cfg); 
			InitBCMatrix();			
			// The cursor is read from a resource named relative to this type's namespace.
			pipetteCursor = new Cursor(this.GetType(),"Cursors.pipette.cur");
			cfg.prepareLastFiles(ref bmpLastFileList);
			// Saving is hooked to Disposed, so settings changed in the UI are written back when
			// the control goes away.
			this.Disposed += new EventHandler(this.mydisposed);
		}
		
		/// <summary>
		/// Rebuilds the layer rows from cfg.LayersList, which stores each row as three values:
		/// depth, spacing and tool number. For example [2, 0.5, 3] becomes one row showing 2.0, 0.5
		/// and tool 3 with its diameter. An empty list yields one default row instead.
		/// </summary>
		void getFromCfg() {
			this.panelBackground.BackColor = System.Drawing.Color.FromArgb(cfg.BackColor);
			this.radioButtonWitheBottom.Checked = cfg.WhiteDown;
			ListViewItem lvi=null;
			ToolProperty tp=null;
			int tNr = 0;
			// Returns before the Clear, so existing rows stay and a default row is added to them.
			if(cfg.LayersList.Count == 0) {
				insertDefaultLayerItem();
				return;
			}
			layerListViewEx.Items.Clear();
			try {
				// Steps by three because each row occupies three consecutive entries. Any
				// exception, such as a short final triplet, ends the loop and keeps the rows built
				// so far.
				for(int i = 0;i < cfg.LayersList.Count;i+=3) {
					lvi=new ListViewItem("");
					lvi.SubItems.Add(string.Format("{0:F1}", cfg.LayersList[i]));
					lvi.SubItems.Add(string.Format("{0:F1}", cfg.LayersList[i + 1]));
					tNr = (int)cfg.LayersList[i + 2];
					// A tool number past the end of the current tool list falls back to tool 0.
					if(tNr>=this.myToolList.List.Count)
						tNr=0;
					tp = (ToolProperty)this.myToolList.List[tNr];
					// The tool number comes before the first space of this text;
					// getDepthsDiameters, genLayerListForSave and the drawing code parse it from
					// there.
					currentToolText = tp.T.ToString() +"  ->  Ø: " + tp.Diameter.ToString() + " mm";
					lvi.SubItems.Add(currentToolText);
					layerListViewEx.Items.Add(lvi);
				}
			}
			catch {
			}
		}
		
		/// <summary>
        /// Gets/Sets the working Directory
        /// </summary>
		public string WorkDirectory {
			get {
				return myWorkDirectory;
			} set {
				myWorkDirectory = value;
			}
		}
		
		/// <summary>
        /// Sets the ToolList
        /// </summary>
		public ToolList ToolList {
			// Stores the current rows in cfg before swapping the list, so they can be rebuilt
			// against the new tools; without loaded settings a single default row is added.
			set {
				genLayerListForSave();
				myToolList = value;
				if(cfgLoaded)
					getFromCfg();
				else
					insertDefaultLayerItem();
			}
		}
		
		/// <summary>
		/// Runs on Disposed and writes the settings file.
		/// </summary>
		private void mydisposed(object source, System.EventArgs e) {
			save();
		}
		
		/// <summary>
		/// Stores the path in cfg even when the file does not exist, because genGrayScale reloads
		/// the untouched picture from cfg.SourceBmpFileName.
		/// </summary>
		public void fileSelected(string path) {
			cfg.SourceBmpFileName = path;
			if(!File.Exists(path))
				return;
			if(SourceOriginalBmp != null)
				SourceOriginalBmp.Dispose();
			SourceOriginalBmp = new Bitmap(path);
			// Example: an 800 x 600 picture gives 1.333…, which spinW_ValueChanged and
			// spinH_ValueChanged use to keep the sizes proportional.
			aspectRatio = SourceOriginalBmp.Width / (decimal)SourceOriginalBmp.Height;
			// Setting the spins raises their ValueChanged handlers, which update PicWidth and
			// PicHeight and redraw the preview.
			spinW.Value = SourceOriginalBmp.Width;
			spinH.Value = SourceOriginalBmp.Height;
			// A new picture starts uninverted; gray conversion runs next if the grayscale box is
			// checked.
			invert = false;
			genGrayScale();
			showSourceBmpResolution();
		}
		
		/// <summary>
		/// Shows the picture's pixel size and the target size. In percent mode an 800 pixel width
		/// at 50 % shows 400; in new-size mode PicWidth and PicHeight are shown.
		/// </summary>
		private void showSourceBmpResolution() {
			if(SourceOriginalBmp == null)
				return;
			double percW = (double)spinWpercent.Value;
			double percH = (double)spinHpercent.Value;
			
			decimal imgWidth = SourceOriginalBmp.Width;
			decimal imgHeight = SourceOriginalBmp.Height;
			decimal newWidth = (int)(((double)imgWidth)*(percW/100));
			decimal newHeight = (int)(((double)imgHeight)*(percH/100));
			
			if(radioButtonNewSize.Checked) {
				newWidth = (decimal)PicWidth;
				newHeight = (decimal)PicHeight;
			}
			string s = imgWidth.ToString() + " x " + imgHeight.ToString();
			string t = s + " (" + newWidth.ToString() + " x " + newHeight.ToString() + ") mm x mm";
			labelSrcBmpRes.Text = t;
		}
		
		/// <summary>
		/// Picks the smaller of the two box-to-picture ratios so the thumbnail fits both ways.
		/// Example: box 400 x 300 and picture 800 x 400 give 0.5 and 0.75, so 0.5 and a 400 x 200
		/// thumbnail. Any exception leaves the current preview unchanged.
		/// </summary>
		private void showPicBox() {
			float RatioX = picBox.Width/PicWidth;
			float RatioY = picBox.Height/PicHeight;
			float Ratio = RatioY;
			if(RatioX<RatioY)
				Ratio= RatioX;
			try {
				if(!checkBoxProportional.Checked)
					picBox.Image = ModifyImage(0,0).GetThumbnailImage((int)(PicWidth*Ratio), (int)(PicHeight*Ratio),null,System.IntPtr.Zero);
				else
					picBox.Image = ModifyImage(0,0);
			}
			catch{
			}
		}
		
		private static double Radian(double aAngle) {
            return aAngle * (Math.PI / 180);
        }
        
        /// <summary>
        /// Gets the polygonlist
        /// </summary>
        /// <value>Returns the polygonlist</value>
        public PolygonList getPolygonList {
        	// Valid only after the creation event; before that it may be empty or still growing.
        	get {
        		return polyList;
        	}
        }
        
        /// <summary>
        /// true when polygonlist is created through <see cref="genPolyListUnsafe" /> method.    
        /// </summary>
        public bool isPolyListCreate {
        	// Set to true by the workers at the end of their loops, and reset to false by
        	// getParamsForNextLayer and genPolyListUnsafe.
        	get {
        		return polyListCreate;
        	}
        	set {
        		this.polyListCreate = value;
        	}
        }
        
        /// <summary>
        /// Gets/sets the progress of the <see cref="genPolyListUnsafe" /> method
        /// </summary>
        public int Progress {
        	get {
        		return progress;
        	}
        	set {
        		progress = value;
        	}
        }
        
        /// <summary>
        /// Gets/sets the amount of the scanning lines
        /// </summary>
        public int nLines {
        	get {
        		return nlines;
        	}
        	set {
        		nlines = value;
        	}
        }
        /// <summary>
        /// Gets the version
        /// </summary>
        public string Version {
        	get {
        		return version;
        	}
        }
        
        /// <summary>
        /// Gets/Sets the standalone mode
        /// </summary>
        public bool Standalone {
        	get {
        		return standalone;
        	} set {
        		standalone = value;
        	}
        }

		private void SpitzenwinkelSpin_ValueChanged(object sender, System.EventArgs e) {
			calcMillDiameter();
		}

		private void EintauchtiefeSpin_ValueChanged(object sender, System.EventArgs e) {
			calcMillDiameter();
		}
		
		/// <summary>
		/// Width of a V-shaped cutter at the set depth: 2 · tan(angle / 2) · depth. Example: 60°
		/// and 1 mm give 2 · tan 30° · 1 ≈ 1.15 mm. The result is clamped to 0.1…10 to match the
		/// spinMill range.
		/// </summary>
		private void calcMillDiameter() {
    		float dia = (float)Math.Tan(Radian((double)SpitzenwinkelSpin.Value / 2)) * (float)(float)EintauchtiefeSpin.Value * 2;
    		if(dia<0.1)
    			dia=0.1f;
    		if(dia>10)
    			dia=10;
			spinMill.Value = (decimal)dia;
		}
		
		/// <summary>
		/// Copies the UI state into cfg and writes it to the settings file in WorkDirectory. Layer
		/// rows reach cfg through genLayerListForSave, which this method does not call.
		/// </summary>
		public void save() {
			cfg.BackColor = this.panelBackground.BackColor.ToArgb();
			cfg.MaxTiefe = (decimal)maxDepth;
			cfg.LayerAnz = layerListViewEx.Items.Count;
			cfg.WhiteDown = this.radioButtonWitheBottom.Checked;
			cfg.Brightness = trackBarBrightness.Value;
			cfg.Contrast = trackBarContrast.Value;
			cfg.Save(myWorkDirectory + "\\photovec.cfg");
		}
		
		/// <summary>
		/// Matches the selected entry by file name only, so the first remembered path with that
		/// name is loaded.
		/// </summary>
		private void listBoxLastFiles_SelectedValueChanged(object sender, System.EventArgs e) {
			string selItemS="";
			try {
				selItemS = ((ListBox)sender).SelectedItem.ToString();
			}
			catch{
			}
			FileInfo fi=null;
			foreach(String s in bmpLastFileList) {
				fi = new FileInfo(s);
				if(fi.Name == selItemS) {
					fileSelected(s);
					break;
				}
			}
		}

		
		private void timer3_Tick(object sender, System.EventArgs e) {
			
		}

		private void checkBoxGenGrayScale_CheckedChanged(object sender, System.EventArgs e) {
			genGrayScale();
		}
		
		/// <summary>
		/// Conversion starts from the current bitmap. With grayscale on, pressing Invert twice
		/// therefore returns to the original tones. Unchecking reloads the file, which drops both
		/// gray and inversion.
		/// </summary>
		private void genGrayScale() {
			if(SourceOriginalBmp == null)
				return;
			if(checkBoxGenGrayScale.Checked)
				SourceOriginalBmp = convertToGrayscale(SourceOriginalBmp);
			else {
				// The old bitmap is disposed before being replaced by a fresh copy from disk.
				SourceOriginalBmp.Dispose();
				SourceOriginalBmp = new Bitmap(cfg.SourceBmpFileName);
			}
			showPicBox();
		}
		
		/// <summary>
		/// With proportional sizing, setting spinH raises spinH_ValueChanged, which writes spinW
		/// back through aspectRatio. PicWidth is rounded half up, so 100.6 becomes 101.
		/// </summary>
		private void spinW_ValueChanged(object sender, System.EventArgs e) {
			if(checkBoxProportional.Checked && aspectRatio != 0) {
				spinH.Value = spinW.Value / aspectRatio;
				PicHeight = (int)spinH.Value;
			}
			this.PicWidth = (int)(spinW.Value+0.5m);
			showSourceBmpResolution();
			showPicBox();
		}
		
		/// <summary>
		/// Mirror of spinW_ValueChanged: height drives width through aspectRatio when proportional
		/// sizing is on.
		/// </summary>
		private void spinH_ValueChanged(object sender, System.EventArgs e) {
			if(checkBoxProportional.Checked) {
				spinW.Value = spinH.Value * aspectRatio;
				PicWidth = (int)spinW.Value;
			}
			this.PicHeight = (int)(spinH.Value+0.5m);
			showSourceBmpResolution();
			showPicBox();
		}
		
		/// <summary>
		/// PicWidth and PicHeight are both computed from the picture size and the two stored
		/// percentages. Example: 800 x 600 at 50 % gives 400 x 300. With proportional sizing the
		/// other percentage spin is set to the same value.
		/// </summary>
		private void spinWpercent_ValueChanged(object sender, System.EventArgs e) {
			PicWPercent = (int)((NumericUpDown)sender).Value;
			if(checkBoxProportional.Checked) {
				spinHpercent.Value = PicWPercent;
			}
			showSourceBmpResolution();
			if(SourceOriginalBmp == null)
				return;
			PicWidth = (int)(SourceOriginalBmp.Width * (PicWPercent / 100f));
			PicHeight = (int)(SourceOriginalBmp.Height * (PicHPercent / 100f));
			showPicBox();
		}
		
		private void spinHpercent_ValueChanged(object sender, System.EventArgs e) {
			PicHPercent = (int)((NumericUpDown)sender).Value;
			if(checkBoxProportional.Checked) {
				spinWpercent.Value = PicHPercent;
			}
			showSourceBmpResolution();
			if(SourceOriginalBmp == null)
				return;
			PicWidth = (int)(SourceOriginalBmp.Width * (PicWPercent / 100f));
			PicHeight = (int)(SourceOriginalBmp.Height * (PicHPercent / 100f));
			showPicBox();
		}
		
		/// <summary>
		/// Enables the absolute size spins, disables the percentage spins and takes the target size
		/// from the absolute spins.
		/// </summary>
		private void radioButtonNewSize_Click(object sender, System.EventArgs e) {
			spinW.Enabled = spinH.Enabled = true;
			spinWpercent.Enabled = spinHpercent.Enabled = false;
			PicWidth = (int)spinW.Value;
			PicHeight = (int)spinH.Value;
			showSourceBmpResolution();
			showPicBox();
		}
		
		/// <summary>
		/// Does nothing without a picture; otherwise it enables the percentage spins and derives
		/// the target size from them.
		/// </summary>
		private void radioButtonPercent_Click(object sender, System.EventArgs e) {
			if(SourceOriginalBmp == null)
				return;
			spinW.Enabled = spinH.Enabled = false;
			spinWpercent.Enabled = spinHpercent.Enabled = true;
			PicWidth = (int)(SourceOriginalBmp.Width * (PicWPercent / 100f));
			PicHeight = (int)(SourceOriginalBmp.Height * (PicHPercent / 100f));
			showSourceBmpResolution();
			showPicBox();
		}
		
		
		/// <summary>
		/// Maps the mouse position inside the painted area to picture pixels and, while the pipette
		/// is on, copies that pixel's color as background color. A 10 pixel y offset is added
		/// before the bounds test.
		/// </summary>
		private void picBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(picBox.Image == null || !toggleButtonPipette.Checked)
				return;
			float w, h, x, y;
			w = picBox.PaintRect.Width;
			h = picBox.PaintRect.Height;
			x = ((float)(SourceOriginalBmp.Width / w) * (e.X - picBox.PaintRect.X));
			y = ((float)(SourceOriginalBmp.Height / h) * (e.Y - picBox.PaintRect.Y));
			y += 10;
			if(x < 0  || y < 0 || x > picBox.Image.Width || y > picBox.Image.Height) {
				return;
			}
			if(x < this.PicWidth && y < this.PicHeight) {
				panelBackground.BackColor = ((Bitmap)picBox.Image).GetPixel((int)x, (int)y);
			}
		}
		
		private void toggleButtonPipette_CheckedChanged(object sender, System.EventArgs e) {
			// The pipette cursor is set on every toggle; picBox_MouseClick restores the arrow.
			picBox.Cursor = pipetteCursor;
		}

		private void picBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			// A click on the picture ends color picking.
			toggleButtonPipette.Checked = false;
			picBox.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Text that does not parse, or lies outside the track bar range, is ignored by the empty
		/// catch.
		/// </summary>
		private void textBoxBrightness_TextChanged(object sender, System.EventArgs e) {
			try {
				this.trackBarBrightness.Value = int.Parse(this.textBoxBrightness.Text);
			}catch (Exception) {}
		}
		
		private void textBoxContrast_TextChanged(object sender, System.EventArgs e) {
			try {
				trackBarContrast.Value = int.Parse(textBoxContrast.Text);
			}catch (Exception) {}
		}

		/// <summary>
		/// Rebuilds the matrix and shows the full-size modified image. Setting the text box raises
		/// its TextChanged, which sets the track bar to the same value.
		/// </summary>
		private void trackBarBrightness_ValueChanged(object sender, System.EventArgs e) {
			NewMatrices();
			picBox.Image = ModifyImage(0,0);
			textBoxBrightness.Text = trackBarBrightness.Value.ToString();
		}
		
		private void trackBarContrast_ValueChanged(object sender, System.EventArgs e) {
			NewMatrices();
			picBox.Image = ModifyImage(0,0);
			textBoxContrast.Text = trackBarContrast.Value.ToString();
		}

		/// <summary>
		/// Allocates the 5x5 arrays once and then fills them.
		/// </summary>
		private void InitBCMatrix() {
			int row;
			if(BCMatrix == null) {
				BCMatrix = new float[5][];
				for(row = 0;row < 5;row++) {
					BCMatrix[row] = new float[5];
				}
			}
			// Init the Brightness/Contrast multipliers
			NewMatrices();
		}

		/// <summary>
		/// Brightness −100…100 becomes −1…1 and is added to R, G and B through row 4, the
		/// translation row of a ColorMatrix. Contrast −20…20 becomes value / 10 + 0.9 on the
		/// diagonal. Example: contrast 1 gives 1.0 (no change), contrast 5 gives 1.4.
		/// </summary>
		private void NewMatrices() {
			// Initialize the color matrix
			float mB = (float)trackBarBrightness.Value/100f;
			float mC = (float)trackBarContrast.Value/10f + 0.9f;

			BCMatrix[0][0] = mC;
			BCMatrix[0][1] = 0;
			BCMatrix[0][2] = 0;
			BCMatrix[0][3] = 0;
			BCMatrix[0][4] = 0;
			BCMatrix[1][0] = 0;
			BCMatrix[1][1] = mC;
			BCMatrix[1][2] = 0;
			BCMatrix[1][3] = 0;
			BCMatrix[1][4] = 0;
			BCMatrix[2][0] = 0;
			BCMatrix[2][1] = 0;
			BCMatrix[2][2] = mC;
			BCMatrix[2][3] = 0;
			BCMatrix[2][4] = 0;
			BCMatrix[3][0] = 0;
			BCMatrix[3][1] = 0;
			BCMatrix[3][2] = 0;
			BCMatrix[3][3] = 1;
			BCMatrix[3][4] = 0;
			BCMatrix[4][0] = mB;
			BCMatrix[4][1] = mB;
			BCMatrix[4][2] = mB;
			// The 1 in the alpha column of the translation row pushes alpha to its maximum, and
			// [4][4] is the homogeneous term.
			BCMatrix[4][3] = 1;
			BCMatrix[4][4] = 1;
		}
		
		/// <summary>
		/// Contrast 1 is the value at which the contrast factor is exactly 1.0.
		/// </summary>
		private void buttonDefaultInput_Click(object sender, System.EventArgs e) {
			trackBarBrightness.Value = 0;
			trackBarContrast.Value = 1;
		}
					
		/// <summary>
		/// With w &gt; 0 the given size is used, otherwise the picture size. The source and
		/// destination rectangles have the same size, so a different w and h crops or pads the
		/// picture rather than scaling it. Transparent areas show the black background.
		/// </summary>
		private Bitmap ModifyImage(float w, float h) {
			if(SourceOriginalBmp == null)
				return null;
			float pWidth = SourceOriginalBmp.Width;
			float pHeight = SourceOriginalBmp.Height;
			if(w > 0) {
				pWidth = w;
				pHeight = h;
			}
			ColorMatrix cm = new ColorMatrix(BCMatrix);
			System.Drawing.Imaging.ImageAttributes ia =
				new System.Drawing.Imaging.ImageAttributes();

			ia.SetColorMatrix(cm);
			Rectangle rect =
				new Rectangle(0, 0, (int)pWidth, (int)pHeight);
			Bitmap bmp;

			bmp = new Bitmap((int)pWidth, (int)pHeight);
			Graphics gr = Graphics.FromImage(bmp);
			gr.Clear(Color.Black);
			gr.DrawImage(SourceOriginalBmp, rect, 0, 0, pWidth, pHeight,
				GraphicsUnit.Pixel, ia);
			return bmp;
		}

		
		/// <summary>
		/// Sets the flag and reconverts the current bitmap; the flag stays set until a new file is
		/// selected.
		/// </summary>
		private void buttonInvert_Click(object sender, System.EventArgs e) {
			invert = true;
			genGrayScale();
		}
		
		/// <summary>
		/// Averages the blue, green and red bytes of each 32-bit pixel, stored in that order in
		/// memory, into one gray value and keeps alpha. Example: B 10, G 20, R 30 gives 20, or 235
		/// when inverted. It also records the brightest and darkest gray values for
		/// getBrightnessSpeed.
		/// </summary>
		public unsafe Bitmap convertToGrayscale(Bitmap image) {
			// check image if it null value
			if(image == null) return null;

			// create new "optimized" bitmap with pixel format 32bit
			Bitmap graybmp = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
    
			// lock image pixels (input and output)
			BitmapData inputData = image.LockBits(new Rectangle(0, 0,
				image.Width, image.Height),
				ImageLockMode.ReadOnly,
				PixelFormat.Format32bppArgb);
			BitmapData outputData = graybmp.LockBits(new Rectangle(0, 0,
				graybmp.Width, graybmp.Height),
				ImageLockMode.ReadOnly,
				PixelFormat.Format32bppArgb);
    
			// The extremes start at 0 and 255 and move toward the real range while pixels are
			// read.
			int cGray = 0;
			hellster = 0;
			dunkelster = 255;
			// getting pointers to pixels head and output
			byte* input = (byte*)inputData.Scan0;
			byte* output = (byte*)outputData.Scan0;    
    
			// make grayscale
			for(int y = 0; y < inputData.Height; y++) {
				for(int x = 0; x < inputData.Width; x++) {
					cGray = (*input + *(input + 1) + *(input + 2))/3;
						// return 255 - cGray, if invert
					if(invert) cGray = (int)Math.Abs(cGray - 255);
					// Blue (same as gray)
					*output		= (byte)cGray;
					// Green (same as gray)
					*(output+1) = (byte)cGray;
					// Red (same as gray)
					*(output+2) = (byte)cGray;
					// Alpha (same as original image)
					*(output+3) = *(input + 3);

					// Shift pointers to next pixel
					input += 4;
					output += 4;	
					if(cGray > hellster) 
						hellster = cGray;
					else if(cGray < dunkelster) 
						dunkelster = cGray;
				}
				// Skips any padding between rows; when the stride equals four bytes per pixel this
				// adds 0.
				input += inputData.Stride - (inputData.Width * 4);
				output += outputData.Stride - (outputData.Width * 4);
			}
    		// unlock bitmap data
			graybmp.UnlockBits(outputData);
			image.UnlockBits(inputData);
    
			return graybmp;
		}

		/// <summary>
		/// Copies a 32-bit picture but turns every pixel whose R, G and B exactly equal the chosen
		/// background color to black, keeping alpha.
		/// </summary>
		public unsafe Bitmap changeBackground(Bitmap image) {
			// check image if it null value
			if(image == null) return null;

			// create new "optimized" bitmap with pixel format 32bit
			Bitmap graybmp = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
    
			// lock image pixels (input and output)
			BitmapData inputData = image.LockBits(new Rectangle(0, 0,
				image.Width, image.Height),
				ImageLockMode.ReadOnly,
				PixelFormat.Format32bppArgb);
			BitmapData outputData = graybmp.LockBits(new Rectangle(0, 0,
				graybmp.Width, graybmp.Height),
				ImageLockMode.ReadOnly,
				PixelFormat.Format32bppArgb);
    
			// getting pointers to pixels head and output
			byte* input = (byte*)inputData.Scan0;
			byte* output = (byte*)outputData.Scan0;    
    
			// replace the background color with black
			for(int y = 0; y < inputData.Height; y++) {
				for(int x = 0; x < inputData.Width; x++) {
						int cGray = (*input + *(input + 1) + *(input + 2))/3;
						// R is at byte offset 2 and B at offset 0 in this pixel layout.
						if(*(input+2)== this.panelBackground.BackColor.R &&
						   *(input+1)== this.panelBackground.BackColor.G &&
						   *(input)  == this.panelBackground.BackColor.B) {
							*(output) = 0;
						// Green 
							*(output+1) = 0;
						// Red 
							*(output+2) = 0;
						}
						else {
							*(output) = *(input);
						// Green 
							*(output+1) = *(input+1);
						// Red 
							*(output+2) = *(input+2);
						}
						
						
					
					// Alpha (same as original image)
					*(output+3) = *(input + 3);

					// Shift pointers to next pixel
					input += 4;
					output += 4;	
				}
				input += inputData.Stride - (inputData.Width * 4);
				output += outputData.Stride - (outputData.Width * 4);
			}
    		// unlock bitmap data
			graybmp.UnlockBits(outputData);
			image.UnlockBits(inputData);
    
			return graybmp;
		}

		/// <summary>
		/// Starts the whole generation: it clears the old lists, needs at least one layer row and a
		/// picture, reads all layer rows, loads layer 0 without advancing and starts the scan. Mill
		/// or laser mode follows the selected output tab.
		/// </summary>
		private void buttonGenPolyList_Click(object sender, System.EventArgs e) {
			// If a worker is still running, the stop flag is raised. It stays raised for this
			// click, so the scan started below also stops at its first row check.
			if (theThread!=null && theThread.IsAlive) {
				Abbrechen = true;
			}
			else Abbrechen=false;
			if(this.polyListImage != null) polyListImage.List.Clear();
			if(this.polyList != null) polyList.List.Clear();
			if(this.layerPolyList != null) layerPolyList.List.Clear();
			if(this.layerListViewEx.Items.Count < 1) return;
			polyList = 	new	PolygonList(Dimension.Level2D);
			// Stores the current rows in cfg before they are parsed for generation.
			this.genLayerListForSave();
			if(this.tabControl4.SelectedTab == this.tabPageMill) 
				millMode = true;
			else 
				millMode = false;
			if(this.SourceOriginalBmp == null) return;
			timer1.Start();
			layerNr = 0;
			// The first command of the reusable point is set for the run; polylistReady sets it to
			// 0 for the last point.
			poly.Commands[0] = 1;
			getDepthsDiameters();
			// Loads spacing, diameter and depth of layer 0 without advancing, so the scan can pick
			// its resolution from that spacing.
			getParamsForNextLayer(false);
			genPolyListUnsafe();
		}
		
		/// <summary>
		/// Parses each layer row. The depth becomes negative, and maxDepth keeps the largest
		/// positive depth. Example: row 2.0, 0.5, tool 3 gives depth −2, spacing 0.5 and the
		/// diameter of tool 3 from the tool list. In standalone mode the tool cell is the diameter
		/// itself and the tool number is that diameter truncated.
		/// </summary>
		public void getDepthsDiameters() {
			depthsList.Clear();
			yAbstandList.Clear();
			toolNrList.Clear();
			diameterList.Clear();
			string depth,abstand,tool;
			ToolProperty	tp=null;
			float dia = 0f,depthF = 0f;
			maxDepth = -1f;
			
			foreach(ListViewItem lvi in this.layerListViewEx.Items) {
				ListViewItem.ListViewSubItemCollection sc = lvi.SubItems;
				depth = sc[1].Text;
				abstand = sc[2].Text;
				tool = sc[3].Text;
				
				depthF = float.Parse(depth)*-1f;
				depthsList.Add(depthF);
				if(depthF*-1>maxDepth)
					maxDepth = depthF*-1;
				yAbstandList.Add(float.Parse(abstand));
				// Keeps only the tool number before the first space of texts such as 3  ->  Ø: 1.5
				// mm.
				if(!this.Standalone)
					tool = tool.Substring(0,tool.IndexOf(' '));
				if(!this.Standalone) {
					currToolNr = byte.Parse(tool);
					tp = this.myToolList.GetTool(currToolNr);
					dia = (float)tp.Diameter;
				} else {
					dia = float.Parse(tool);
					currToolNr = (byte)dia;
				}
				diameterList.Add(dia);
			}
		}
		
		/// <summary>
		/// Returns false once every layer has been read. With incLayer true the layer index moves
		/// on after reading, so the next call sees the following row. It also clears the completion
		/// flag, sets Progress to −1 and shows the progress bar.
		/// </summary>
		public	bool getParamsForNextLayer(bool	incLayer) {
			if(layerNr >= this.yAbstandList.Count) 
				return false;
			yAbstand = (float)this.yAbstandList[layerNr];
			diameter = (float)this.diameterList[layerNr];
			currDepth = (float)this.depthsList[layerNr];
			if(incLayer)
				layerNr++;
			isPolyListCreate = false;
			Progress = -1;
			progressBar.Visible = true;
			return true;
		}
		
		/// <summary>
		/// Creates the sample list on the first layer and clears it on later ones, resamples the
		/// picture at the current spacing and starts the scan worker. timer1 then waits for it.
		/// </summary>
		public	void	genPolyListUnsafe() {
			if(layerNr == 0)
				polyListImage = new	PolygonList(Dimension.Level2D);
			else
				polyListImage.List.Clear();
			polyListCreate = false;
			this.initSourceBitmap();
			timer1.Start();
			// Laser speed bounds are only needed when the speed is derived from brightness.
			if(!millMode)
				this.initLaser();
			ThreadStart ts = new ThreadStart(genPolyListUnsafeThread);
			this.theThread = new Thread(ts);
			this.theThread.Start();
		}
		
		/// <summary>
		/// Example with the default spins, white 90 and black 15: range 75, minimum 15, maximum 90.
		/// </summary>
		private void initLaser() {
			laserSpeedRange = (float)Math.Abs(spinLaserSpeedBlack.Value - spinLaserSpeedWhite.Value);
			laserSpeedMin = (float)Math.Min(spinLaserSpeedBlack.Value, spinLaserSpeedWhite.Value);
			laserSpeedMax = (float)Math.Max(spinLaserSpeedBlack.Value, spinLaserSpeedWhite.Value);
		}
		
		/// <summary>
		/// Divides the target size by the spacing, capped at 1, so finer spacing gives more pixels.
		/// Example: width 100 and spacing 0.5 give 200 columns; spacing 2 gives 100.
		/// </summary>
		private void initSourceBitmap() {
			if(SourceOriginalBmp == null)
				return;
			float detail = yAbstand;
			if(detail>1)
				detail=1;
			float w,h;
			if(this.radioButtonNewSize.Checked) {
				w=PicWidth/detail;
				h = PicHeight/detail;
			}
			else {
				w = SourceOriginalBmp.Width * (float)(PicWPercent/100f) / detail;
				h = SourceOriginalBmp.Height * (float)(PicHPercent/100f) / detail;
			}
			outBmp = ResizeBitmap(SourceOriginalBmp,(int)w,(int)h);
			nLines = outBmp.Height;
			// Sample coordinates are later multiplied by this value, so 200 columns at 0.5 span
			// 100 units again.
			diameterOrg = yAbstand;
			if(diameterOrg>1)
				diameterOrg=1;
			if(this.diameter<1)
				diameter = 1;
		}
		
		/// <summary>
		/// Scales the whole picture into a new bitmap of the given size; the new bitmap uses 32-bit
		/// ARGB, the format the scan locks.
		/// </summary>
		public	Bitmap	ResizeBitmap(Bitmap b, int nWidth, int nHeight) {
			Bitmap bmp = new Bitmap(nWidth, nHeight);
			using (Graphics gr = Graphics.FromImage(bmp)) {
				   gr.DrawImage(b,
									0, 
									0, 
									nWidth, 
									nHeight);
					return bmp;
			}
		}

		
		/// <summary>
		/// Scans outBmp two rows per outer pass, first left to right and then right to left,
		/// appending one sample per pixel. Y is mirrored so pixel row 0 gets the highest Y.
		/// Progress rises once per pair of rows, which timer1 makes up for by doubling its
		/// percentage.
		/// </summary>
		public unsafe void genPolyListUnsafeThread() {
			BitmapData data = outBmp.LockBits(new Rectangle(0, 0, outBmp.Width , outBmp.Height), ImageLockMode.ReadOnly,
			                                  PixelFormat.Format32bppArgb);
			poly.SetDown();
			poly.T = (byte)1;
			poly.ID = -1;
			poly.Y = poly.X = 0;
			float bright=0,xBg=0,yBg=0,yInv=0;
			int line,column;
			float ySkip = 0,ySkip2=0;
			// A Y stretch is only computed for spacings below 1. Example: 200 columns at 0.5 give
			// ySkip 99.5; with PicWidth 100 narrower than the picture, ySkip2 = (99.5 − 99) · 0.5
			// = 0.25, so Y is multiplied by 0.75.
			if(yAbstand<1) {
				ySkip = data.Width*yAbstand-yAbstand;
				if(this.PicWidth<this.SourceOriginalBmp.Width) {
					float PicWidth2 = this.PicWidth-1;
					ySkip2 = (ySkip-PicWidth2)*yAbstand;
				}
				else {
					float SourceOriginalBmpWidth = SourceOriginalBmp.Width-1;
					ySkip2 = ySkip - SourceOriginalBmpWidth;
				}
			}
			byte* pixels = (byte*)data.Scan0;
			byte* scan = (byte*)data.Scan0;
			// Registers the current layer's tool with the sample list.
			this.polyListImage.ActiveTools.Add(new Txx(currToolNr));
			int id = 0;
			for(line = 0; line < nLines; line++) {
				if(Abbrechen)
					return;
				progress++;
				// Achtung Y wird immer spiegelverkehrt erfasst
				yInv = nLines - line - 1;
				for(column = 0; column < data.Width; column++) {
					xBg = column;
					if(xBg >= data.Width) {
						xBg = data.Width-1;
						scan = pixels;
						scan += data.Stride-4 + data.Stride*line;
					}
					// Pixels are read as B, G, R in memory, so offset 2 is passed as red.
					bright = getBrightnessSpeed(*(scan+2),*(scan+1),*(scan));
					poly.LayerID = 0;
					poly.X = xBg;
					poly.Y = yInv;
					// Mill mode carries the brightness as Z with a fixed speed of 15; laser mode
					// carries it as speed at Z 0.
					if(millMode) {
						poly.Z = bright;
						poly.Speed = 15f;
					}
					else {
						poly.Z = 0f;
						poly.Speed = bright;
					}
					poly.ID = id++;
					// Scaling by diameterOrg turns pixel indexes into coordinates, for example
					// column 150 at spacing 0.5 becomes X 75.
					poly.X *= diameterOrg;
					poly.Y *= diameterOrg+ySkip2;
					this.polyListImage.List.Add(poly.ToByteArray());
					// The pointer stops on the row's last pixel so the step to the next row lands
					// on that row's last pixel for the reverse pass.
					if(column<(data.Width-1))
						scan += 4;
				}
				// The reverse pass works on the next row. When there is none, it re-reads the last
				// row instead.
				line++;
				yInv = nLines - line - 1;
				if(yInv<0) {
					yInv = 0;
					line = nLines-1;
					scan = pixels;
					scan += data.Stride-4 + data.Stride*(data.Height-1);
				}
				else
					scan += data.Stride;
				// After the reverse pass the pointer is on the first pixel of its row, so adding
				// one stride starts the next pair of rows.
				poly.ID = -1;
				for(column = data.Width-1; column > -1;column--) {
					xBg = column;
					if(xBg < 0) {
						xBg = 0;
						scan = pixels;
						scan += data.Stride*line;
					}
					bright = getBrightnessSpeed(*(scan+2),*(scan+1),*(scan));
					poly.LayerID = 0;
					poly.X = xBg;
					poly.Y = yInv;
					if(millMode) {
						poly.Z = bright;
						poly.Speed = 15f;
					}
					else {
						poly.Z = 0f;
						poly.Speed = bright;
					}
					poly.ID = id++;
					poly.X *= diameterOrg;
					poly.Y *= diameterOrg+ySkip2;
					this.polyListImage.List.Add(poly.ToByteArray());
					if(column>0)
						scan -= 4;
				}
				scan += data.Stride;
				poly.ID = -1;
			}
			// Unlock the bits.
			outBmp.UnlockBits(data);
			polyListCreate = true;
		}
		
		/// <summary>
		/// Turns an RGB average into 0…1 and then into a laser speed or a mill Z. Laser, white
		/// faster than black: 1 · 75 + 15 = 90 for white and 15 for black with the default spins;
		/// otherwise the mapping is reversed from the maximum.
		/// </summary>
		private float getBrightnessSpeed(float r,float g,float b) {
			float ret=0,guu;
			guu = (r+g+b)/3;
			ret = guu/255;
			if(!millMode) {
				if(this.spinLaserSpeedWhite.Value > this.spinLaserSpeedBlack.Value)
					ret = ret * laserSpeedRange + laserSpeedMin;
				else {
					ret = laserSpeedMax - ret * laserSpeedRange;
				}
			}
			else {
				// Mill: with white at the bottom, white becomes −1 and black 0; with white on top,
				// white is 0 and black −1. Both are then scaled by maxDepth.
				if(radioButtonWitheBottom.Checked)
					ret = ret * -1;
				else
					ret = ret-1;
				ret = ret * this.maxDepth;
				// Stretches the result by the gray range found during conversion. With the full
				// range, 255 − 0, the shift is 0 and the divisor 1, so white-on-top runs from 0
				// for white to −maxDepth for black.
				ret += (float)(this.hellster - this.dunkelster)/255*-maxDepth+maxDepth;
				ret = ret / ((float)(this.hellster - this.dunkelster)/255);
			}
			return ret;
		}
		

		/// <summary>
		/// Polls the scan worker. Once it has finished, the timer stops, the sample extremes are
		/// updated so getZvalue can start from Min.Z, the first travel point is added on the first
		/// layer, and the first layer path is started.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e) {
			int prog = 0;
			// Progress counts pairs of rows, hence the doubling. Example: 25 pairs of 100 rows
			// give 50 %.
			if(nLines > 0)
				prog = Progress*100 / nLines*2;
			if (prog >=0 && prog <= 100) {
				progressBar.Value = prog;
			}
			if(isPolyListCreate) {
				timer1.Stop();
				theThread.Abort();
				progressBar.Visible = false;
				polyListImage.UpdateMinMax();
				if(this.polyList.List.Count == 0) {
					this.beginFirstLayer();
				}
				genRcorrectedLayer();
			}
		}
		
		/// <summary>
		/// Polls the layer worker. When a layer is done it peeks at the next row without advancing.
		/// A spacing below 1 needs a new fine scan, whose timer1 then builds the layer; otherwise
		/// the layer is built from the current samples. With no rows left, the last small-layer
		/// points are appended and the run ends.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e) {
			int prog = 0;
			if(nLines > 0)
				prog = Progress*100 / nLines;
			if (prog >=0 && prog <= 100) {
				progressBar.Value = prog;
			}
			if(isPolyListCreate) {
				timer2.Stop();
				theThread.Abort();
				progressBar.Visible = false;
				if(this.getParamsForNextLayer(false)) {
					if(this.yAbstand<1) {
						beginNewLayer();
						genPolyListUnsafe();
					}
					else {
						beginNewLayer();
						genRcorrectedLayer();
					}
				}
				else {
					// Only layers from createSmallLayer put points here; createBigLayer writes
					// straight into polyList.
					this.polyList.List.AddRange(this.layerPolyList.List);
					polylistReady();
				}
			}
		}
		
		/// <summary>
		/// Reads the next layer and advances the index, then starts the worker matching the
		/// spacing: below 1 it follows the scanned samples, otherwise it steps rows by the spacing.
		/// With no layer left it finishes the run.
		/// </summary>
		private void genRcorrectedLayer() {
			if(!this.getParamsForNextLayer(true)) {
				this.polylistReady();
				return;
			}
			// The per-layer list is emptied at every layer start, so for layers built by
			// createBigLayer it stays empty.
			if(this.layerPolyList == null)
				this.layerPolyList = new PolygonList(Dimension.Level2D);
			else
				this.layerPolyList.Clear();
			ThreadStart ts = null;
			if(this.yAbstand<1) {
				ts = new ThreadStart(createSmallLayer);
			}
			else {
				ts = new ThreadStart(createBigLayer);
			}
			this.timer2.Start();
			this.theThread = new Thread(ts);
			this.theThread.Start();
		}
		
		/// <summary>
		/// Resets tool, first command and pen state of the reusable point before a layer is built.
		/// </summary>
		private void initPoly() {
			poly.T = (byte)toolNr;
			poly.Commands[0] = 1;
			poly.SetDown();
		}
		
		/// <summary>
		/// Follows the samples in stored order. A change of Y starts a new row, flips the direction
		/// and advances the row counter. Each point is shifted half a tool diameter along its
		/// direction of travel and down in Y, and gets the highest sample Z under the tool from
		/// getZvalue.
		/// </summary>
		private void createSmallLayer() {
			int Width = this.outBmp.Width;
			int nr = -1,nr2=-1;
			bool up=false;
			// The start value cannot equal a sample Y, so the first sample opens a row.
			float x0 = -11111, y0 = -1111;
			Polygon p =null;
			int	markeARC = 0;
			this.initPoly();
			richtung = -1;
			foreach(byte[] b68 in polyListImage.List) {
				if(this.Abbrechen)
					return;
				p = new Polygon(b68);
				if(x0!=p.Y) {
					nr++;
					this.Progress = this.Progress + 1;
					// The column counter walks 0 to W−1 on forward rows and W−1 to 0 on reverse
					// rows, matching the pixel x of each stored sample, which getZvalue expects.
					up = !up;
					if(up)
						nr2++;
					else
						nr2--;
				}
				x0 = p.Y;
				poly.X = p.X;
				if(up)
					poly.X += (diameter/2);
				else
					poly.X -= (diameter/2);
				poly.Y = p.Y-diameter/2;
				poly.Z = getZvalue(nr, nr2,isEven(nr));
				if(y0 == poly.Z)
					markeARC++;
				if(up)
					nr2++;
				else
					nr2--;
				y0 = poly.Z;
				// Keeps the tool inside the picture. Example: 200 columns at 0.5 and diameter 1
				// allow X from 0.5 to 98.5.
				if(poly.X> Width*diameterOrg-1-diameter/2)
					poly.X = Width*diameterOrg-1-diameter/2;
				if(poly.X<diameter/2)
					poly.X = diameter/2;
				if(poly.Y<diameter/2)
					poly.Y = diameter/2;
		
				poly.T = (byte)this.toolNr;
				// The first point of a layer is written twice, first at fly-over height, so the
				// tool arrives above its start before going down.
				if(layerPolyList.List.Count==0) {
					float tmp = poly.Z;
					poly.Z = this.flyoverZ;
					layerPolyList.List.Add(poly.ToByteArray());
					poly.Z=tmp;
				}
				layerPolyList.List.Add(poly.ToByteArray());
			}
			// Signals timer2 that the layer is complete.
			isPolyListCreate = true;
		}
		
		/// <summary>
		/// Builds a layer with spacing of at least 1 directly from pixel positions. Rows start one
		/// radius in and move on by the spacing. Each forward row visits every pixel x from the
		/// radius, and the return row revisits only the x values that were not clamped.
		/// </summary>
		private void createBigLayer() {
			float rad = diameter/2;
			// Largest X the tool centre may reach. Example: width 100 and diameter 2 give 98, so x
			// 99 is clamped and left out of the return pass.
			float rem = this.outBmp.Width-1-rad;
			float xd = 0,yd=0,zd=0;
			int marke = 0;
			int darke = 0;
			float nLineF = this.outBmp.Height;
			ArrayList xlist = new ArrayList();
			this.initPoly();
			for(float y = rad; y < nLines; ) {
				if(this.Abbrechen)
					return;
				xlist.Clear();
				// Rows run from the top because Y is mirrored like the samples; a negative Y is
				// clamped to 0 and ends the layer after that row.
				yd = nLineF-y-1;
				if(yd<0)
					yd=0;
				
				darke=0;
				richtung=-1;
				for(float x = rad; x < outBmp.Width; x++) {
					xd = x;
					zd = getZvalue(marke, darke,isEven(marke));
					poly.X = xd;
					poly.Y = yd;
					poly.Z = zd;
					
					if(poly.X > rem) {
						poly.X = rem;
					}
					else {
						xlist.Add(xd);
					}
					poly.T = (byte)this.toolNr;
					this.polyList.List.Add(poly.ToByteArray());
					darke++;
				}
				if(yd == 0)
					break;
				
				// Row index for getZvalue moves by the whole part of the spacing, in step with y.
				marke += (int)yAbstand;
				
				// Stops before the return pass once the next row index would leave the picture.
				if(marke > (nLines-1)) {
					this.isPolyListCreate = true;
					return;
				}
				darke = (int)this.outBmp.Width-1;
				y = y + yAbstand;
				yd = nLineF-y-1;
				if(yd<0)
					yd=0;
		
				richtung=-1;
				for(int itemp = xlist.Count-1;itemp>=0; itemp--) {
					xd = (float)xlist[itemp];
					zd = getZvalue(marke, darke,isEven(marke));
					poly.X = xd;
					poly.Y = yd;
					poly.Z = zd;
					poly.T = (byte)this.toolNr;
					this.polyList.List.Add(poly.ToByteArray());
					darke--;
				}

				marke += (int)yAbstand;
				this.Progress = this.Progress + 1;
				y = y + yAbstand;
			}
			this.isPolyListCreate = true;
		}

		/// <summary>
		/// Uses truncating division, so −3 gives remainder −1 and counts as odd.
		/// </summary>
		private bool	isEven(int a) {
			if(a-a/2*2==0)
				return true;
			return false;
		}
		

		/// <summary>
		/// Returns the highest sample Z inside a window of diameter / diameterOrg + 1 rows and
		/// columns starting at the given row and pixel x, but never less than the layer depth.
		/// Example: diameter 1 at 0.5 gives a 3 x 3 window; samples −0.3 and −1.8 give −0.3, and
		/// with depth −1 a window of −1.8 gives −1.
		/// </summary>
		private float	getZvalue(int line,int column,bool even) {
			// Starting from the lowest sample means any sample in the window can raise the result.
			float ret = this.polyListImage.Min.Z;
			int iWidth = this.outBmp.Width;
			int nr = 0;
			// Even rows are stored left to right and odd rows right to left, so the index is row ·
			// W + x or row · W + (W − 1 − x). Example: W 200, row 1, x 199 gives index 200.
			if(even)
				nr = line * (iWidth-1)+line+column;
			else
				nr = line * (iWidth-1)+(iWidth-1)+line-column;
			// On the first call the walk direction is set from whether the next stored sample lies
			// in the same row.
			if(richtung==-1) {
				float xl = new Polygon(this.polyListImage.List[nr]).Y;
				float xr = new Polygon(this.polyListImage.List[nr+1]).Y;
				if(xl == xr)
					richtung=1;
				else
					richtung=0;
			}
			int gugg = richtung;
			xx=-1001;
			steigung = 0;
			Polygon zp = poly;
			// The inner loop walks along stored samples, forward or backward, and so covers
			// neighbouring pixel columns of one row.
			for(int i = 0; i < ((int)(diameter/diameterOrg))+1; i++) {
				for(int k = 0; k < ((diameter/diameterOrg))+1; k++) {
					if(this.richtung == 1 && nr < this.polyListImage.List.Count)
						zp = new Polygon(this.polyListImage.List[nr++]);
					else if(nr < this.polyListImage.List.Count)
						zp = new Polygon(this.polyListImage.List[nr--]);
					// Taking the largest Z keeps the tool at the highest surface under its
					// footprint.
					if(zp.Z > ret)
						ret = zp.Z;
					// The floor keeps this layer from cutting deeper than its own depth.
					if(ret<currDepth)
						ret = currDepth;
				}
				// Storage order reverses on every row, so the walk direction flips for the next
				// row.
				if(richtung==1)
					richtung=0;
				else 
					richtung=1;
				line++;
				
				if(line>=this.outBmp.Height)
					break;
				even = this.isEven(line);
				if(even)
					nr = line * (iWidth-1)+line+column;
				else
					nr = line * (iWidth-1)+(iWidth-1)+line-column;
			}
			// The caller's direction is restored so the next point starts from the same state.
			richtung = gugg;
			return ret;
		}
		
		/// <summary>
		/// Adds a travel point at fly-over height at X 0 and the top of the picture, scaled by the
		/// spacing when it is below 1.
		/// </summary>
		private void beginFirstLayer() {
			poly.SetDown();
			poly.X = 0;
			if(yAbstand<1)
				poly.Y = nLines*yAbstand;
			else
				poly.Y = nLines;
			poly.Z = this.flyoverZ;
			this.polyList.List.Add(poly.ToByteArray());
		}
		
		/// <summary>
		/// Appends the finished small-layer points, lifts to fly-over height at the last position,
		/// then moves to X 0 at the top before the next layer.
		/// </summary>
		private void beginNewLayer() {
			this.polyList.List.AddRange(this.layerPolyList.List);
			poly.SetDown();
			poly.Z = this.flyoverZ;
			this.polyList.List.Add(poly.ToByteArray());
			poly.X = 0;
			poly.Y = nLines;
			this.polyList.List.Add(poly.ToByteArray());
			poly.SetDown();
		}
		
		/// <summary>
		/// Ends the run with one point at the last sample's position at fly-over height and first
		/// command 0, updates the extremes and raises the creation event with null arguments.
		/// </summary>
		private void polylistReady() {
			poly = new Polygon(this.polyListImage.List[this.polyListImage.List.Count-1]);
			poly.Z = this.flyoverZ;
			
			poly.Commands[0] = 0;
			this.polyList.List.Add(poly.ToByteArray());
			polyList.UpdateMinMax();
			if(d != null)
				d(this,null);
		}

		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Disposes the designer components; saving happens separately through the Disposed
			// handler.
			if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
			
			base.Dispose( disposing );
		}


		#region Designer generated Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoVecControl));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.buttonGenPolyList = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelSrcBmpRes = new System.Windows.Forms.Label();
			this.picBox = new photovec2.PhotoBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.tabControl3 = new System.Windows.Forms.TabControl();
			this.tabPageInput = new System.Windows.Forms.TabPage();
			this.buttonInvert = new System.Windows.Forms.Button();
			this.checkBoxGenGrayScale = new System.Windows.Forms.CheckBox();
			this.buttonDefaultInput = new System.Windows.Forms.Button();
			this.groupBoxImageSize = new System.Windows.Forms.GroupBox();
			this.radioButtonNewSize = new System.Windows.Forms.RadioButton();
			this.labelWidth1 = new System.Windows.Forms.Label();
			this.labelHeight1 = new System.Windows.Forms.Label();
			this.checkBoxProportional = new System.Windows.Forms.CheckBox();
			this.spinW = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.spinH = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.radioButtonPercent = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.labelWidth2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.labelHeight2 = new System.Windows.Forms.Label();
			this.spinHpercent = new System.Windows.Forms.NumericUpDown();
			this.spinWpercent = new System.Windows.Forms.NumericUpDown();
			this.groupBoxContrast = new System.Windows.Forms.GroupBox();
			this.trackBarContrast = new System.Windows.Forms.TrackBar();
			this.textBoxContrast = new System.Windows.Forms.TextBox();
			this.groupBoxBrightness = new System.Windows.Forms.GroupBox();
			this.trackBarBrightness = new System.Windows.Forms.TrackBar();
			this.textBoxBrightness = new System.Windows.Forms.TextBox();
			this.tabPageOutput = new System.Windows.Forms.TabPage();
			this.tabControl4 = new System.Windows.Forms.TabControl();
			this.tabPageMill = new System.Windows.Forms.TabPage();
			this.groupBoxLayer = new System.Windows.Forms.GroupBox();
			this.buttonLayerDel = new System.Windows.Forms.Button();
			this.buttonLayerAdd = new System.Windows.Forms.Button();
			this.layerListViewEx = new ListViewEmbeddedControls.ListViewEx();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.tabPageLaser = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelDichteMM = new System.Windows.Forms.Label();
			this.labelLaserSpeed = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.spinLaserDichte = new System.Windows.Forms.NumericUpDown();
			this.spinLaserSpeedWhite = new System.Windows.Forms.NumericUpDown();
			this.spinLaserSpeedBlack = new System.Windows.Forms.NumericUpDown();
			this.labelDichte = new System.Windows.Forms.Label();
			this.groupBoxWithe = new System.Windows.Forms.GroupBox();
			this.toggleButtonPipette = new De.Selmerex.GlView.ToggleButton();
			this.panelBackground = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButtonWitheTop = new System.Windows.Forms.RadioButton();
			this.radioButtonWitheBottom = new System.Windows.Forms.RadioButton();
			this.GravierstichelgroupBox = new System.Windows.Forms.GroupBox();
			this.labelMM2 = new System.Windows.Forms.Label();
			this.labelMM = new System.Windows.Forms.Label();
			this.labelGrad = new System.Windows.Forms.Label();
			this.spinMill = new System.Windows.Forms.NumericUpDown();
			this.EintauchtiefeSpin = new System.Windows.Forms.NumericUpDown();
			this.labelMill = new System.Windows.Forms.Label();
			this.SpitzenwinkelSpin = new System.Windows.Forms.NumericUpDown();
			this.EintauchtiefeLabel = new System.Windows.Forms.Label();
			this.SpitzenwinkelLabel = new System.Windows.Forms.Label();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
			this.panel4.SuspendLayout();
			this.tabControl3.SuspendLayout();
			this.tabPageInput.SuspendLayout();
			this.groupBoxImageSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinHpercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWpercent)).BeginInit();
			this.groupBoxContrast.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarContrast)).BeginInit();
			this.groupBoxBrightness.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).BeginInit();
			this.tabPageOutput.SuspendLayout();
			this.tabControl4.SuspendLayout();
			this.tabPageMill.SuspendLayout();
			this.groupBoxLayer.SuspendLayout();
			this.tabPageLaser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinLaserDichte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinLaserSpeedWhite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinLaserSpeedBlack)).BeginInit();
			this.groupBoxWithe.SuspendLayout();
			this.GravierstichelgroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinMill)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EintauchtiefeSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SpitzenwinkelSpin)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.AccessibleDescription = null;
			this.splitContainer1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.BackColor = System.Drawing.SystemColors.GrayText;
			this.splitContainer1.BackgroundImage = null;
			this.splitContainer1.Font = null;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AccessibleDescription = null;
			this.splitContainer1.Panel1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel1.BackgroundImage = null;
			this.splitContainer1.Panel1.Controls.Add(this.buttonGenPolyList);
			this.splitContainer1.Panel1.Controls.Add(this.progressBar);
			this.splitContainer1.Panel1.Controls.Add(this.labelSrcBmpRes);
			this.splitContainer1.Panel1.Controls.Add(this.picBox);
			this.splitContainer1.Panel1.Font = null;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AccessibleDescription = null;
			this.splitContainer1.Panel2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.splitContainer1.Panel2.BackgroundImage = null;
			this.splitContainer1.Panel2.Controls.Add(this.panel4);
			this.splitContainer1.Panel2.Font = null;
			// 
			// buttonGenPolyList
			// 
			this.buttonGenPolyList.AccessibleDescription = null;
			this.buttonGenPolyList.AccessibleName = null;
			resources.ApplyResources(this.buttonGenPolyList, "buttonGenPolyList");
			this.buttonGenPolyList.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonGenPolyList.BackgroundImage = null;
			this.buttonGenPolyList.Name = "buttonGenPolyList";
			this.buttonGenPolyList.UseVisualStyleBackColor = false;
			this.buttonGenPolyList.Click += new System.EventHandler(this.buttonGenPolyList_Click);
			// 
			// progressBar
			// 
			this.progressBar.AccessibleDescription = null;
			this.progressBar.AccessibleName = null;
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.BackgroundImage = null;
			this.progressBar.Font = null;
			this.progressBar.Name = "progressBar";
			// 
			// labelSrcBmpRes
			// 
			this.labelSrcBmpRes.AccessibleDescription = null;
			this.labelSrcBmpRes.AccessibleName = null;
			resources.ApplyResources(this.labelSrcBmpRes, "labelSrcBmpRes");
			this.labelSrcBmpRes.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelSrcBmpRes.Name = "labelSrcBmpRes";
			// 
			// picBox
			// 
			this.picBox.AccessibleDescription = null;
			this.picBox.AccessibleName = null;
			resources.ApplyResources(this.picBox, "picBox");
			this.picBox.Font = null;
			this.picBox.ImageLocation = null;
			this.picBox.Name = "picBox";
			this.picBox.TabStop = false;
			this.picBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBox_MouseMove);
			this.picBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picBox_MouseClick);
			// 
			// panel4
			// 
			this.panel4.AccessibleDescription = null;
			this.panel4.AccessibleName = null;
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.BackColor = System.Drawing.SystemColors.Control;
			this.panel4.BackgroundImage = null;
			this.panel4.Controls.Add(this.tabControl3);
			this.panel4.Font = null;
			this.panel4.Name = "panel4";
			// 
			// tabControl3
			// 
			this.tabControl3.AccessibleDescription = null;
			this.tabControl3.AccessibleName = null;
			resources.ApplyResources(this.tabControl3, "tabControl3");
			this.tabControl3.BackgroundImage = null;
			this.tabControl3.Controls.Add(this.tabPageInput);
			this.tabControl3.Controls.Add(this.tabPageOutput);
			this.tabControl3.Font = null;
			this.tabControl3.Name = "tabControl3";
			this.tabControl3.SelectedIndex = 0;
			// 
			// tabPageInput
			// 
			this.tabPageInput.AccessibleDescription = null;
			this.tabPageInput.AccessibleName = null;
			resources.ApplyResources(this.tabPageInput, "tabPageInput");
			this.tabPageInput.BackgroundImage = null;
			this.tabPageInput.Controls.Add(this.buttonInvert);
			this.tabPageInput.Controls.Add(this.checkBoxGenGrayScale);
			this.tabPageInput.Controls.Add(this.buttonDefaultInput);
			this.tabPageInput.Controls.Add(this.groupBoxImageSize);
			this.tabPageInput.Controls.Add(this.groupBoxContrast);
			this.tabPageInput.Controls.Add(this.groupBoxBrightness);
			this.tabPageInput.Font = null;
			this.tabPageInput.Name = "tabPageInput";
			this.tabPageInput.UseVisualStyleBackColor = true;
			// 
			// buttonInvert
			// 
			this.buttonInvert.AccessibleDescription = null;
			this.buttonInvert.AccessibleName = null;
			resources.ApplyResources(this.buttonInvert, "buttonInvert");
			this.buttonInvert.BackgroundImage = null;
			this.buttonInvert.Font = null;
			this.buttonInvert.Name = "buttonInvert";
			this.buttonInvert.UseVisualStyleBackColor = true;
			this.buttonInvert.Click += new System.EventHandler(this.buttonInvert_Click);
			// 
			// checkBoxGenGrayScale
			// 
			this.checkBoxGenGrayScale.AccessibleDescription = null;
			this.checkBoxGenGrayScale.AccessibleName = null;
			resources.ApplyResources(this.checkBoxGenGrayScale, "checkBoxGenGrayScale");
			this.checkBoxGenGrayScale.BackgroundImage = null;
			this.checkBoxGenGrayScale.Checked = true;
			this.checkBoxGenGrayScale.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxGenGrayScale.Font = null;
			this.checkBoxGenGrayScale.Name = "checkBoxGenGrayScale";
			this.checkBoxGenGrayScale.UseVisualStyleBackColor = true;
			// 
			// buttonDefaultInput
			// 
			this.buttonDefaultInput.AccessibleDescription = null;
			this.buttonDefaultInput.AccessibleName = null;
			resources.ApplyResources(this.buttonDefaultInput, "buttonDefaultInput");
			this.buttonDefaultInput.BackgroundImage = null;
			this.buttonDefaultInput.Font = null;
			this.buttonDefaultInput.Name = "buttonDefaultInput";
			this.buttonDefaultInput.UseVisualStyleBackColor = true;
			this.buttonDefaultInput.Click += new System.EventHandler(this.buttonDefaultInput_Click);
			// 
			// groupBoxImageSize
			// 
			this.groupBoxImageSize.AccessibleDescription = null;
			this.groupBoxImageSize.AccessibleName = null;
			resources.ApplyResources(this.groupBoxImageSize, "groupBoxImageSize");
			this.groupBoxImageSize.BackgroundImage = null;
			this.groupBoxImageSize.Controls.Add(this.radioButtonNewSize);
			this.groupBoxImageSize.Controls.Add(this.labelWidth1);
			this.groupBoxImageSize.Controls.Add(this.labelHeight1);
			this.groupBoxImageSize.Controls.Add(this.checkBoxProportional);
			this.groupBoxImageSize.Controls.Add(this.spinW);
			this.groupBoxImageSize.Controls.Add(this.label9);
			this.groupBoxImageSize.Controls.Add(this.spinH);
			this.groupBoxImageSize.Controls.Add(this.label8);
			this.groupBoxImageSize.Controls.Add(this.radioButtonPercent);
			this.groupBoxImageSize.Controls.Add(this.label7);
			this.groupBoxImageSize.Controls.Add(this.labelWidth2);
			this.groupBoxImageSize.Controls.Add(this.label6);
			this.groupBoxImageSize.Controls.Add(this.labelHeight2);
			this.groupBoxImageSize.Controls.Add(this.spinHpercent);
			this.groupBoxImageSize.Controls.Add(this.spinWpercent);
			this.groupBoxImageSize.Font = null;
			this.groupBoxImageSize.Name = "groupBoxImageSize";
			this.groupBoxImageSize.TabStop = false;
			// 
			// radioButtonNewSize
			// 
			this.radioButtonNewSize.AccessibleDescription = null;
			this.radioButtonNewSize.AccessibleName = null;
			resources.ApplyResources(this.radioButtonNewSize, "radioButtonNewSize");
			this.radioButtonNewSize.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonNewSize.BackgroundImage = null;
			this.radioButtonNewSize.Checked = true;
			this.radioButtonNewSize.Font = null;
			this.radioButtonNewSize.ForeColor = System.Drawing.Color.Blue;
			this.radioButtonNewSize.Name = "radioButtonNewSize";
			this.radioButtonNewSize.TabStop = true;
			this.radioButtonNewSize.UseVisualStyleBackColor = false;
			this.radioButtonNewSize.Click += new System.EventHandler(this.radioButtonNewSize_Click);
			// 
			// labelWidth1
			// 
			this.labelWidth1.AccessibleDescription = null;
			this.labelWidth1.AccessibleName = null;
			resources.ApplyResources(this.labelWidth1, "labelWidth1");
			this.labelWidth1.BackColor = System.Drawing.Color.Transparent;
			this.labelWidth1.Font = null;
			this.labelWidth1.Name = "labelWidth1";
			// 
			// labelHeight1
			// 
			this.labelHeight1.AccessibleDescription = null;
			this.labelHeight1.AccessibleName = null;
			resources.ApplyResources(this.labelHeight1, "labelHeight1");
			this.labelHeight1.BackColor = System.Drawing.Color.Transparent;
			this.labelHeight1.Font = null;
			this.labelHeight1.Name = "labelHeight1";
			// 
			// checkBoxProportional
			// 
			this.checkBoxProportional.AccessibleDescription = null;
			this.checkBoxProportional.AccessibleName = null;
			resources.ApplyResources(this.checkBoxProportional, "checkBoxProportional");
			this.checkBoxProportional.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxProportional.BackgroundImage = null;
			this.checkBoxProportional.Checked = true;
			this.checkBoxProportional.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxProportional.Font = null;
			this.checkBoxProportional.Name = "checkBoxProportional";
			this.checkBoxProportional.UseVisualStyleBackColor = false;
			// 
			// spinW
			// 
			this.spinW.AccessibleDescription = null;
			this.spinW.AccessibleName = null;
			resources.ApplyResources(this.spinW, "spinW");
			this.spinW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spinW.Font = null;
			this.spinW.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.spinW.Name = "spinW";
			this.spinW.ValueChanged += new System.EventHandler(this.spinW_ValueChanged);
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = null;
			this.label9.Name = "label9";
			// 
			// spinH
			// 
			this.spinH.AccessibleDescription = null;
			this.spinH.AccessibleName = null;
			resources.ApplyResources(this.spinH, "spinH");
			this.spinH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spinH.Font = null;
			this.spinH.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.spinH.Name = "spinH";
			this.spinH.ValueChanged += new System.EventHandler(this.spinH_ValueChanged);
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = null;
			this.label8.Name = "label8";
			// 
			// radioButtonPercent
			// 
			this.radioButtonPercent.AccessibleDescription = null;
			this.radioButtonPercent.AccessibleName = null;
			resources.ApplyResources(this.radioButtonPercent, "radioButtonPercent");
			this.radioButtonPercent.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonPercent.BackgroundImage = null;
			this.radioButtonPercent.Font = null;
			this.radioButtonPercent.ForeColor = System.Drawing.Color.Blue;
			this.radioButtonPercent.Name = "radioButtonPercent";
			this.radioButtonPercent.UseVisualStyleBackColor = false;
			this.radioButtonPercent.Click += new System.EventHandler(this.radioButtonPercent_Click);
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = null;
			this.label7.Name = "label7";
			// 
			// labelWidth2
			// 
			this.labelWidth2.AccessibleDescription = null;
			this.labelWidth2.AccessibleName = null;
			resources.ApplyResources(this.labelWidth2, "labelWidth2");
			this.labelWidth2.BackColor = System.Drawing.Color.Transparent;
			this.labelWidth2.Font = null;
			this.labelWidth2.Name = "labelWidth2";
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// labelHeight2
			// 
			this.labelHeight2.AccessibleDescription = null;
			this.labelHeight2.AccessibleName = null;
			resources.ApplyResources(this.labelHeight2, "labelHeight2");
			this.labelHeight2.BackColor = System.Drawing.Color.Transparent;
			this.labelHeight2.Font = null;
			this.labelHeight2.Name = "labelHeight2";
			// 
			// spinHpercent
			// 
			this.spinHpercent.AccessibleDescription = null;
			this.spinHpercent.AccessibleName = null;
			resources.ApplyResources(this.spinHpercent, "spinHpercent");
			this.spinHpercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spinHpercent.Font = null;
			this.spinHpercent.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.spinHpercent.Name = "spinHpercent";
			this.spinHpercent.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.spinHpercent.ValueChanged += new System.EventHandler(this.spinHpercent_ValueChanged);
			// 
			// spinWpercent
			// 
			this.spinWpercent.AccessibleDescription = null;
			this.spinWpercent.AccessibleName = null;
			resources.ApplyResources(this.spinWpercent, "spinWpercent");
			this.spinWpercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spinWpercent.Font = null;
			this.spinWpercent.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.spinWpercent.Name = "spinWpercent";
			this.spinWpercent.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.spinWpercent.ValueChanged += new System.EventHandler(this.spinWpercent_ValueChanged);
			// 
			// groupBoxContrast
			// 
			this.groupBoxContrast.AccessibleDescription = null;
			this.groupBoxContrast.AccessibleName = null;
			resources.ApplyResources(this.groupBoxContrast, "groupBoxContrast");
			this.groupBoxContrast.BackgroundImage = null;
			this.groupBoxContrast.Controls.Add(this.trackBarContrast);
			this.groupBoxContrast.Controls.Add(this.textBoxContrast);
			this.groupBoxContrast.Font = null;
			this.groupBoxContrast.Name = "groupBoxContrast";
			this.groupBoxContrast.TabStop = false;
			// 
			// trackBarContrast
			// 
			this.trackBarContrast.AccessibleDescription = null;
			this.trackBarContrast.AccessibleName = null;
			resources.ApplyResources(this.trackBarContrast, "trackBarContrast");
			this.trackBarContrast.BackColor = System.Drawing.SystemColors.Control;
			this.trackBarContrast.BackgroundImage = null;
			this.trackBarContrast.Font = null;
			this.trackBarContrast.Maximum = 20;
			this.trackBarContrast.Minimum = -20;
			this.trackBarContrast.Name = "trackBarContrast";
			this.trackBarContrast.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarContrast.Value = 1;
			this.trackBarContrast.ValueChanged += new System.EventHandler(this.trackBarContrast_ValueChanged);
			// 
			// textBoxContrast
			// 
			this.textBoxContrast.AccessibleDescription = null;
			this.textBoxContrast.AccessibleName = null;
			resources.ApplyResources(this.textBoxContrast, "textBoxContrast");
			this.textBoxContrast.BackgroundImage = null;
			this.textBoxContrast.Font = null;
			this.textBoxContrast.Name = "textBoxContrast";
			// 
			// groupBoxBrightness
			// 
			this.groupBoxBrightness.AccessibleDescription = null;
			this.groupBoxBrightness.AccessibleName = null;
			resources.ApplyResources(this.groupBoxBrightness, "groupBoxBrightness");
			this.groupBoxBrightness.BackgroundImage = null;
			this.groupBoxBrightness.Controls.Add(this.trackBarBrightness);
			this.groupBoxBrightness.Controls.Add(this.textBoxBrightness);
			this.groupBoxBrightness.Font = null;
			this.groupBoxBrightness.Name = "groupBoxBrightness";
			this.groupBoxBrightness.TabStop = false;
			// 
			// trackBarBrightness
			// 
			this.trackBarBrightness.AccessibleDescription = null;
			this.trackBarBrightness.AccessibleName = null;
			resources.ApplyResources(this.trackBarBrightness, "trackBarBrightness");
			this.trackBarBrightness.BackColor = System.Drawing.SystemColors.Control;
			this.trackBarBrightness.BackgroundImage = null;
			this.trackBarBrightness.Font = null;
			this.trackBarBrightness.Maximum = 100;
			this.trackBarBrightness.Minimum = -100;
			this.trackBarBrightness.Name = "trackBarBrightness";
			this.trackBarBrightness.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarBrightness.ValueChanged += new System.EventHandler(this.trackBarBrightness_ValueChanged);
			// 
			// textBoxBrightness
			// 
			this.textBoxBrightness.AccessibleDescription = null;
			this.textBoxBrightness.AccessibleName = null;
			resources.ApplyResources(this.textBoxBrightness, "textBoxBrightness");
			this.textBoxBrightness.BackgroundImage = null;
			this.textBoxBrightness.Font = null;
			this.textBoxBrightness.Name = "textBoxBrightness";
			// 
			// tabPageOutput
			// 
			this.tabPageOutput.AccessibleDescription = null;
			this.tabPageOutput.AccessibleName = null;
			resources.ApplyResources(this.tabPageOutput, "tabPageOutput");
			this.tabPageOutput.BackgroundImage = null;
			this.tabPageOutput.Controls.Add(this.tabControl4);
			this.tabPageOutput.Controls.Add(this.groupBoxWithe);
			this.tabPageOutput.Controls.Add(this.GravierstichelgroupBox);
			this.tabPageOutput.Font = null;
			this.tabPageOutput.Name = "tabPageOutput";
			this.tabPageOutput.UseVisualStyleBackColor = true;
			// 
			// tabControl4
			// 
			this.tabControl4.AccessibleDescription = null;
			this.tabControl4.AccessibleName = null;
			resources.ApplyResources(this.tabControl4, "tabControl4");
			this.tabControl4.BackgroundImage = null;
			this.tabControl4.Controls.Add(this.tabPageMill);
			this.tabControl4.Controls.Add(this.tabPageLaser);
			this.tabControl4.Font = null;
			this.tabControl4.Name = "tabControl4";
			this.tabControl4.SelectedIndex = 0;
			// 
			// tabPageMill
			// 
			this.tabPageMill.AccessibleDescription = null;
			this.tabPageMill.AccessibleName = null;
			resources.ApplyResources(this.tabPageMill, "tabPageMill");
			this.tabPageMill.BackgroundImage = null;
			this.tabPageMill.Controls.Add(this.groupBoxLayer);
			this.tabPageMill.Font = null;
			this.tabPageMill.Name = "tabPageMill";
			this.tabPageMill.UseVisualStyleBackColor = true;
			// 
			// groupBoxLayer
			// 
			this.groupBoxLayer.AccessibleDescription = null;
			this.groupBoxLayer.AccessibleName = null;
			resources.ApplyResources(this.groupBoxLayer, "groupBoxLayer");
			this.groupBoxLayer.BackgroundImage = null;
			this.groupBoxLayer.Controls.Add(this.buttonLayerDel);
			this.groupBoxLayer.Controls.Add(this.buttonLayerAdd);
			this.groupBoxLayer.Controls.Add(this.layerListViewEx);
			this.groupBoxLayer.Font = null;
			this.groupBoxLayer.Name = "groupBoxLayer";
			this.groupBoxLayer.TabStop = false;
			// 
			// buttonLayerDel
			// 
			this.buttonLayerDel.AccessibleDescription = null;
			this.buttonLayerDel.AccessibleName = null;
			resources.ApplyResources(this.buttonLayerDel, "buttonLayerDel");
			this.buttonLayerDel.BackgroundImage = null;
			this.buttonLayerDel.Font = null;
			this.buttonLayerDel.Name = "buttonLayerDel";
			this.buttonLayerDel.UseVisualStyleBackColor = true;
			this.buttonLayerDel.Click += new System.EventHandler(this.buttonLayerDel_Click);
			// 
			// buttonLayerAdd
			// 
			this.buttonLayerAdd.AccessibleDescription = null;
			this.buttonLayerAdd.AccessibleName = null;
			resources.ApplyResources(this.buttonLayerAdd, "buttonLayerAdd");
			this.buttonLayerAdd.BackgroundImage = null;
			this.buttonLayerAdd.Font = null;
			this.buttonLayerAdd.Name = "buttonLayerAdd";
			this.buttonLayerAdd.UseVisualStyleBackColor = true;
			this.buttonLayerAdd.Click += new System.EventHandler(this.buttonLayerAdd_Click);
			// 
			// layerListViewEx
			// 
			this.layerListViewEx.AccessibleDescription = null;
			this.layerListViewEx.AccessibleName = null;
			resources.ApplyResources(this.layerListViewEx, "layerListViewEx");
			this.layerListViewEx.BackgroundImage = null;
			this.layerListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader4,
			this.columnHeader3});
			this.layerListViewEx.FullRowSelect = true;
			this.layerListViewEx.GridLines = true;
			this.layerListViewEx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.layerListViewEx.Name = "layerListViewEx";
			this.layerListViewEx.OwnerDraw = true;
			this.layerListViewEx.UseCompatibleStateImageBehavior = false;
			this.layerListViewEx.View = System.Windows.Forms.View.Details;
			this.layerListViewEx.SelectedIndexChanged += new System.EventHandler(this.layerListViewEx_SelectedIndexChanged);
			this.layerListViewEx.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.layerListViewEx_DrawSubItem);
			this.layerListViewEx.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.layerListViewEx_DrawColumnHeader);
			this.layerListViewEx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.layerListViewEx_MouseDown);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// tabPageLaser
			// 
			this.tabPageLaser.AccessibleDescription = null;
			this.tabPageLaser.AccessibleName = null;
			resources.ApplyResources(this.tabPageLaser, "tabPageLaser");
			this.tabPageLaser.BackgroundImage = null;
			this.tabPageLaser.Controls.Add(this.panel2);
			this.tabPageLaser.Controls.Add(this.labelDichteMM);
			this.tabPageLaser.Controls.Add(this.labelLaserSpeed);
			this.tabPageLaser.Controls.Add(this.label2);
			this.tabPageLaser.Controls.Add(this.panel3);
			this.tabPageLaser.Controls.Add(this.spinLaserDichte);
			this.tabPageLaser.Controls.Add(this.spinLaserSpeedWhite);
			this.tabPageLaser.Controls.Add(this.spinLaserSpeedBlack);
			this.tabPageLaser.Controls.Add(this.labelDichte);
			this.tabPageLaser.Font = null;
			this.tabPageLaser.Name = "tabPageLaser";
			this.tabPageLaser.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.BackgroundImage = null;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			// 
			// labelDichteMM
			// 
			this.labelDichteMM.AccessibleDescription = null;
			this.labelDichteMM.AccessibleName = null;
			resources.ApplyResources(this.labelDichteMM, "labelDichteMM");
			this.labelDichteMM.BackColor = System.Drawing.Color.Transparent;
			this.labelDichteMM.Font = null;
			this.labelDichteMM.Name = "labelDichteMM";
			// 
			// labelLaserSpeed
			// 
			this.labelLaserSpeed.AccessibleDescription = null;
			this.labelLaserSpeed.AccessibleName = null;
			resources.ApplyResources(this.labelLaserSpeed, "labelLaserSpeed");
			this.labelLaserSpeed.Font = null;
			this.labelLaserSpeed.Name = "labelLaserSpeed";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// panel3
			// 
			this.panel3.AccessibleDescription = null;
			this.panel3.AccessibleName = null;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BackColor = System.Drawing.Color.Black;
			this.panel3.BackgroundImage = null;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Font = null;
			this.panel3.Name = "panel3";
			// 
			// spinLaserDichte
			// 
			this.spinLaserDichte.AccessibleDescription = null;
			this.spinLaserDichte.AccessibleName = null;
			resources.ApplyResources(this.spinLaserDichte, "spinLaserDichte");
			this.spinLaserDichte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spinLaserDichte.DecimalPlaces = 2;
			this.spinLaserDichte.Font = null;
			this.spinLaserDichte.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinLaserDichte.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.spinLaserDichte.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinLaserDichte.Name = "spinLaserDichte";
			this.spinLaserDichte.Tag = "";
			this.spinLaserDichte.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// spinLaserSpeedWhite
			// 
			this.spinLaserSpeedWhite.AccessibleDescription = null;
			this.spinLaserSpeedWhite.AccessibleName = null;
			resources.ApplyResources(this.spinLaserSpeedWhite, "spinLaserSpeedWhite");
			this.spinLaserSpeedWhite.Font = null;
			this.spinLaserSpeedWhite.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinLaserSpeedWhite.Name = "spinLaserSpeedWhite";
			this.spinLaserSpeedWhite.Value = new decimal(new int[] {
			90,
			0,
			0,
			0});
			// 
			// spinLaserSpeedBlack
			// 
			this.spinLaserSpeedBlack.AccessibleDescription = null;
			this.spinLaserSpeedBlack.AccessibleName = null;
			resources.ApplyResources(this.spinLaserSpeedBlack, "spinLaserSpeedBlack");
			this.spinLaserSpeedBlack.Font = null;
			this.spinLaserSpeedBlack.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinLaserSpeedBlack.Name = "spinLaserSpeedBlack";
			this.spinLaserSpeedBlack.Value = new decimal(new int[] {
			15,
			0,
			0,
			0});
			// 
			// labelDichte
			// 
			this.labelDichte.AccessibleDescription = null;
			this.labelDichte.AccessibleName = null;
			resources.ApplyResources(this.labelDichte, "labelDichte");
			this.labelDichte.BackColor = System.Drawing.Color.Transparent;
			this.labelDichte.Font = null;
			this.labelDichte.Name = "labelDichte";
			// 
			// groupBoxWithe
			// 
			this.groupBoxWithe.AccessibleDescription = null;
			this.groupBoxWithe.AccessibleName = null;
			resources.ApplyResources(this.groupBoxWithe, "groupBoxWithe");
			this.groupBoxWithe.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxWithe.BackgroundImage = null;
			this.groupBoxWithe.Controls.Add(this.toggleButtonPipette);
			this.groupBoxWithe.Controls.Add(this.panelBackground);
			this.groupBoxWithe.Controls.Add(this.label1);
			this.groupBoxWithe.Controls.Add(this.radioButtonWitheTop);
			this.groupBoxWithe.Controls.Add(this.radioButtonWitheBottom);
			this.groupBoxWithe.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxWithe.Font = null;
			this.groupBoxWithe.Name = "groupBoxWithe";
			this.groupBoxWithe.TabStop = false;
			// 
			// toggleButtonPipette
			// 
			this.toggleButtonPipette.AccessibleDescription = null;
			this.toggleButtonPipette.AccessibleName = null;
			resources.ApplyResources(this.toggleButtonPipette, "toggleButtonPipette");
			this.toggleButtonPipette.BackgroundImage = null;
			this.toggleButtonPipette.Font = null;
			this.toggleButtonPipette.Name = "toggleButtonPipette";
			this.toggleButtonPipette.UseVisualStyleBackColor = true;
			// 
			// panelBackground
			// 
			this.panelBackground.AccessibleDescription = null;
			this.panelBackground.AccessibleName = null;
			resources.ApplyResources(this.panelBackground, "panelBackground");
			this.panelBackground.BackgroundImage = null;
			this.panelBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBackground.Font = null;
			this.panelBackground.Name = "panelBackground";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// radioButtonWitheTop
			// 
			this.radioButtonWitheTop.AccessibleDescription = null;
			this.radioButtonWitheTop.AccessibleName = null;
			resources.ApplyResources(this.radioButtonWitheTop, "radioButtonWitheTop");
			this.radioButtonWitheTop.BackgroundImage = null;
			this.radioButtonWitheTop.Checked = true;
			this.radioButtonWitheTop.Font = null;
			this.radioButtonWitheTop.Name = "radioButtonWitheTop";
			this.radioButtonWitheTop.TabStop = true;
			// 
			// radioButtonWitheBottom
			// 
			this.radioButtonWitheBottom.AccessibleDescription = null;
			this.radioButtonWitheBottom.AccessibleName = null;
			resources.ApplyResources(this.radioButtonWitheBottom, "radioButtonWitheBottom");
			this.radioButtonWitheBottom.BackgroundImage = null;
			this.radioButtonWitheBottom.Font = null;
			this.radioButtonWitheBottom.Name = "radioButtonWitheBottom";
			// 
			// GravierstichelgroupBox
			// 
			this.GravierstichelgroupBox.AccessibleDescription = null;
			this.GravierstichelgroupBox.AccessibleName = null;
			resources.ApplyResources(this.GravierstichelgroupBox, "GravierstichelgroupBox");
			this.GravierstichelgroupBox.BackColor = System.Drawing.Color.Transparent;
			this.GravierstichelgroupBox.BackgroundImage = null;
			this.GravierstichelgroupBox.Controls.Add(this.labelMM2);
			this.GravierstichelgroupBox.Controls.Add(this.labelMM);
			this.GravierstichelgroupBox.Controls.Add(this.labelGrad);
			this.GravierstichelgroupBox.Controls.Add(this.spinMill);
			this.GravierstichelgroupBox.Controls.Add(this.EintauchtiefeSpin);
			this.GravierstichelgroupBox.Controls.Add(this.labelMill);
			this.GravierstichelgroupBox.Controls.Add(this.SpitzenwinkelSpin);
			this.GravierstichelgroupBox.Controls.Add(this.EintauchtiefeLabel);
			this.GravierstichelgroupBox.Controls.Add(this.SpitzenwinkelLabel);
			this.GravierstichelgroupBox.Name = "GravierstichelgroupBox";
			this.GravierstichelgroupBox.TabStop = false;
			// 
			// labelMM2
			// 
			this.labelMM2.AccessibleDescription = null;
			this.labelMM2.AccessibleName = null;
			resources.ApplyResources(this.labelMM2, "labelMM2");
			this.labelMM2.Font = null;
			this.labelMM2.Name = "labelMM2";
			// 
			// labelMM
			// 
			this.labelMM.AccessibleDescription = null;
			this.labelMM.AccessibleName = null;
			resources.ApplyResources(this.labelMM, "labelMM");
			this.labelMM.BackColor = System.Drawing.Color.Transparent;
			this.labelMM.Font = null;
			this.labelMM.Name = "labelMM";
			// 
			// labelGrad
			// 
			this.labelGrad.AccessibleDescription = null;
			this.labelGrad.AccessibleName = null;
			resources.ApplyResources(this.labelGrad, "labelGrad");
			this.labelGrad.Font = null;
			this.labelGrad.Name = "labelGrad";
			// 
			// spinMill
			// 
			this.spinMill.AccessibleDescription = null;
			this.spinMill.AccessibleName = null;
			resources.ApplyResources(this.spinMill, "spinMill");
			this.spinMill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spinMill.DecimalPlaces = 2;
			this.spinMill.Font = null;
			this.spinMill.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinMill.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.spinMill.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.spinMill.Name = "spinMill";
			this.spinMill.Tag = "";
			this.spinMill.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// EintauchtiefeSpin
			// 
			this.EintauchtiefeSpin.AccessibleDescription = null;
			this.EintauchtiefeSpin.AccessibleName = null;
			resources.ApplyResources(this.EintauchtiefeSpin, "EintauchtiefeSpin");
			this.EintauchtiefeSpin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.EintauchtiefeSpin.Cursor = System.Windows.Forms.Cursors.Default;
			this.EintauchtiefeSpin.DecimalPlaces = 2;
			this.EintauchtiefeSpin.Font = null;
			this.EintauchtiefeSpin.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.EintauchtiefeSpin.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.EintauchtiefeSpin.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.EintauchtiefeSpin.Name = "EintauchtiefeSpin";
			this.EintauchtiefeSpin.Value = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			// 
			// labelMill
			// 
			this.labelMill.AccessibleDescription = null;
			this.labelMill.AccessibleName = null;
			resources.ApplyResources(this.labelMill, "labelMill");
			this.labelMill.BackColor = System.Drawing.Color.Transparent;
			this.labelMill.Name = "labelMill";
			// 
			// SpitzenwinkelSpin
			// 
			this.SpitzenwinkelSpin.AccessibleDescription = null;
			this.SpitzenwinkelSpin.AccessibleName = null;
			resources.ApplyResources(this.SpitzenwinkelSpin, "SpitzenwinkelSpin");
			this.SpitzenwinkelSpin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SpitzenwinkelSpin.Cursor = System.Windows.Forms.Cursors.Default;
			this.SpitzenwinkelSpin.DecimalPlaces = 2;
			this.SpitzenwinkelSpin.Font = null;
			this.SpitzenwinkelSpin.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.SpitzenwinkelSpin.Maximum = new decimal(new int[] {
			120,
			0,
			0,
			0});
			this.SpitzenwinkelSpin.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.SpitzenwinkelSpin.Name = "SpitzenwinkelSpin";
			this.SpitzenwinkelSpin.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			// 
			// EintauchtiefeLabel
			// 
			this.EintauchtiefeLabel.AccessibleDescription = null;
			this.EintauchtiefeLabel.AccessibleName = null;
			resources.ApplyResources(this.EintauchtiefeLabel, "EintauchtiefeLabel");
			this.EintauchtiefeLabel.Font = null;
			this.EintauchtiefeLabel.Name = "EintauchtiefeLabel";
			// 
			// SpitzenwinkelLabel
			// 
			this.SpitzenwinkelLabel.AccessibleDescription = null;
			this.SpitzenwinkelLabel.AccessibleName = null;
			resources.ApplyResources(this.SpitzenwinkelLabel, "SpitzenwinkelLabel");
			this.SpitzenwinkelLabel.Font = null;
			this.SpitzenwinkelLabel.Name = "SpitzenwinkelLabel";
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// PhotoVecControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.splitContainer1);
			this.Font = null;
			this.Name = "PhotoVecControl";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
			this.panel4.ResumeLayout(false);
			this.tabControl3.ResumeLayout(false);
			this.tabPageInput.ResumeLayout(false);
			this.tabPageInput.PerformLayout();
			this.groupBoxImageSize.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinHpercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWpercent)).EndInit();
			this.groupBoxContrast.ResumeLayout(false);
			this.groupBoxContrast.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarContrast)).EndInit();
			this.groupBoxBrightness.ResumeLayout(false);
			this.groupBoxBrightness.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).EndInit();
			this.tabPageOutput.ResumeLayout(false);
			this.tabControl4.ResumeLayout(false);
			this.tabPageMill.ResumeLayout(false);
			this.groupBoxLayer.ResumeLayout(false);
			this.tabPageLaser.ResumeLayout(false);
			this.tabPageLaser.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinLaserDichte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinLaserSpeedWhite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinLaserSpeedBlack)).EndInit();
			this.groupBoxWithe.ResumeLayout(false);
			this.groupBoxWithe.PerformLayout();
			this.GravierstichelgroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinMill)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EintauchtiefeSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SpitzenwinkelSpin)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Adds a default row, or inserts one at the row being edited.
		/// </summary>
		private void buttonLayerAdd_Click(object sender, System.EventArgs e) {
			insertDefaultLayerItem();
		}

		/// <summary>
		/// After removing the selected row, the selection moves to the row now at the same index,
		/// or to the last row; with no rows left the delete button is disabled.
		/// </summary>
		private void buttonLayerDel_Click(object sender, System.EventArgs e) {
			ListView.SelectedListViewItemCollection lvi = this.layerListViewEx.SelectedItems;
			if(lvi == null  || lvi.Count<=0)
				return;
			ListViewItem li = lvi[0];
			selectedRow = li.Index;
			this.layerListViewEx.Items.Remove(li);
			if(selectedRow<this.layerListViewEx.Items.Count)
				layerListViewEx.Items[selectedRow].Selected = true;
			else if(layerListViewEx.Items.Count>0)
				this.layerListViewEx.Items[layerListViewEx.Items.Count-1].Selected = true;
			else
				this.buttonLayerDel.Enabled = false;
		}

		/// <summary>
		/// Puts editing controls over the selected row: a depth spin, a spacing combo and a tool
		/// combo or diameter spin. Handlers are attached before the preselection, so preselecting
		/// writes the item text back into the cell.
		/// </summary>
		private void layerListViewEx_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.buttonLayerDel.Enabled = true;
			ListView.SelectedListViewItemCollection lvi = this.layerListViewEx.SelectedItems;
			if(lvi == null  || lvi.Count<=0)
				return;
			ListViewItem li = lvi[0];
			selectedRow = li.Index;
			ListViewItem.ListViewSubItemCollection subItems = li.SubItems;
			string	depth = subItems[1].Text;
			string respr	= subItems[2].Text;
			string tool	= subItems[3].Text;

			decimal respr2 = Decimal.Parse(respr);
			// Removes the editors of the previously selected row before new ones are placed.
			this.layerListViewEx.RemoveAllEmbeddedControls();
			
			// Depth editor with one decimal in steps of 0.1, from 1 to 500.
			layerDepthSpin = new NumericUpDown();
			layerDepthSpin.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			layerDepthSpin.DecimalPlaces = 1;
			layerDepthSpin.Increment = new decimal(new int[] {1, 0, 0, 65536});
			layerDepthSpin.Maximum = new decimal(new int[] {500, 0, 0, 0});
			layerDepthSpin.Minimum = new decimal(new int[] {1, 0, 0, 0});
			layerDepthSpin.Value = decimal.Parse(depth);
			layerDepthSpin.ValueChanged += new System.EventHandler(this.layerDepthSpin_ValueChanged);
			this.layerListViewEx.AddEmbeddedControl(layerDepthSpin, 1 , selectedRow, DockStyle.Fill);
			
			// Spacing editor offering 0,1, 0,2, 0,5 and the whole values 1 to 10.
			layerWidthCombo = new ComboBox();
			layerWidthCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			layerWidthCombo.DropDownStyle = ComboBoxStyle.DropDownList;

			layerWidthCombo.SelectedIndexChanged += new System.EventHandler(this.layerWidthCombo_SelectedIndexChanged);
			this.layerListViewEx.AddEmbeddedControl(layerWidthCombo, 2 , selectedRow, DockStyle.Fill);
			layerWidthCombo.Items.Add("0,1");
			if(respr=="0,1")
				layerWidthCombo.SelectedIndex = layerWidthCombo.Items.Count-1;
			layerWidthCombo.Items.Add("0,2");
			if(respr=="0,2")
				layerWidthCombo.SelectedIndex = layerWidthCombo.Items.Count-1;
			layerWidthCombo.Items.Add("0,5");
			if(respr=="0,5")
				layerWidthCombo.SelectedIndex = layerWidthCombo.Items.Count-1;
			// A loaded value such as the F1 text for 3 is parsed and truncated to 3 so it matches
			// an item.
			if(float.Parse(respr)>0)
				respr = ((int)float.Parse(respr)).ToString();
			for(int i = 1; i <= 10; i++) {
				layerWidthCombo.Items.Add(i.ToString());
				if(respr == i.ToString())
					layerWidthCombo.SelectedIndex = layerWidthCombo.Items.Count-1;
			}
			layerWidthCombo.MaxDropDownItems = layerWidthCombo.Items.Count;
			
			// In standalone mode the tool cell is a diameter, edited with a spin from 0.1 to 100.
			if(Standalone) {
				layerToolDiamSpin = new NumericUpDown();
				layerToolDiamSpin.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				layerToolDiamSpin.DecimalPlaces = 1;
				layerToolDiamSpin.Increment = new decimal(new int[] {1, 0, 0, 65536});
				layerToolDiamSpin.Maximum = new decimal(new int[] {100, 0, 0, 0});
				layerToolDiamSpin.Minimum = new decimal(new int[] {1, 0, 0, 65536});
				layerToolDiamSpin.Value = decimal.Parse(tool);
				layerToolDiamSpin.ValueChanged += new System.EventHandler(this.layerToolDiamSpin_ValueChanged);
				this.layerListViewEx.AddEmbeddedControl(layerToolDiamSpin, 3 , selectedRow, DockStyle.Fill);
				return;
			} else {
				layerToolCombo = new ComboBox();
				layerToolCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				layerToolCombo.DropDownStyle = ComboBoxStyle.DropDownList;
	
				// Owner-drawn so each tool can show its color square.
				layerToolCombo.DrawMode = DrawMode.OwnerDrawVariable;
				layerToolCombo.SelectedIndexChanged += new System.EventHandler(this.layerToolCombo_SelectedIndexChanged);
				layerToolCombo.DrawItem += new DrawItemEventHandler(this.layerToolCombo_DrawItem);
				this.layerListViewEx.AddEmbeddedControl(layerToolCombo, 3 , selectedRow, DockStyle.Fill);
				int nr = 0;
				foreach(ToolProperty tp in myToolList.List) {
					comboitemStr = nr.ToString() +"     Ø: " + tp.Diameter.ToString() + " mm";
					layerToolCombo.Items.Add(comboitemStr);
					nr++;
				}
				// Selects the tool whose number stands before the first space of the cell text.
				layerToolCombo.SelectedIndex = int.Parse(tool.Substring(0,tool.IndexOf(' ')));
				return;
			}
		}
		
		/// <summary>
		/// Writes the depth editor's value into the selected row's depth cell.
		/// </summary>
		private void layerDepthSpin_ValueChanged(object sender, System.EventArgs e) {
			ListView.SelectedListViewItemCollection lvi = this.layerListViewEx.SelectedItems;
			if(lvi == null  || lvi.Count<=0)
				return;
			ListViewItem.ListViewSubItemCollection subitems = lvi[0].SubItems;
			subitems[1].Text = this.layerDepthSpin.Value.ToString();
		}
		
		/// <summary>
		/// Writes the diameter editor's value into the selected row's tool cell.
		/// </summary>
		private void layerToolDiamSpin_ValueChanged(object sender, System.EventArgs e) {
			ListView.SelectedListViewItemCollection lvi = this.layerListViewEx.SelectedItems;
			if(lvi == null  || lvi.Count<=0)
				return;
			ListViewItem.ListViewSubItemCollection subitems = lvi[0].SubItems;
			subitems[3].Text = this.layerToolDiamSpin.Value.ToString();
		}
		
		/// <summary>
		/// The combo item text starts with the tool's index and a space, so the cell keeps the
		/// number-first form the parsers expect.
		/// </summary>
		private void layerToolCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
			ListView.SelectedListViewItemCollection lvi = this.layerListViewEx.SelectedItems;
			if(lvi == null  || lvi.Count<=0)
				return;
			ListViewItem.ListViewSubItemCollection subitems = lvi[0].SubItems;
			subitems[3].Text = layerToolCombo.Text;
		}

		/// <summary>
		/// Writes the chosen spacing into the selected row's spacing cell.
		/// </summary>
		private void layerWidthCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
			ListView.SelectedListViewItemCollection lvi = this.layerListViewEx.SelectedItems;
			if(lvi == null  || lvi.Count<=0)
				return;
			ListViewItem.ListViewSubItemCollection subitems = lvi[0].SubItems;
			subitems[2].Text = layerWidthCombo.Text;
		}
		
		/// <summary>
		/// Draws a tool entry: white or bisque background depending on focus, the text shifted
		/// right by the item height, and a square filled with the tool color at the left.
		/// </summary>
		private void layerToolCombo_DrawItem(object sender, DrawItemEventArgs e) {
			if((e.State & DrawItemState.Focus) == 0) {
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);
			} else {
				e.Graphics.FillRectangle(Brushes.Bisque, e.Bounds);
			}
			e.Graphics.DrawString(this.layerToolCombo.Items[e.Index].ToString(),
			                      e.Font, Brushes.Blue, new Point(e.Bounds.Height+1, e.Bounds.Y));
			// colored square showing the tool color
			Rectangle re = e.Bounds;
				Bitmap bmp = new Bitmap(re.Height,e.Bounds.Height-1);
				Graphics g = Graphics.FromImage(bmp);
				
				ToolProperty tp = (ToolProperty)myToolList.List[e.Index];
				g.Clear(System.Drawing.Color.FromArgb(tp.Argb));
				e.Graphics.DrawImage(bmp, new Point(0, e.Bounds.Y));
		}
		
		/// <summary>
		/// In tool mode the tool column shows a color square for the tool whose number starts the
		/// text, followed by the text; other cells and standalone mode show the text only.
		/// </summary>
		private void layerListViewEx_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
			if(!Standalone) {
				if(e.ColumnIndex==3) {
					ToolProperty tp = (ToolProperty)myToolList.List[byte.Parse(e.SubItem.Text.Substring(0,e.SubItem.Text.IndexOf(' ')))];
					Rectangle r = e.Bounds;
					Bitmap bmp = new Bitmap(r.Height,e.Bounds.Height-1);
					Graphics g = Graphics.FromImage(bmp);
					g.Clear(System.Drawing.Color.FromArgb(tp.Argb));
					e.Graphics.DrawImage(bmp, new Point(e.Bounds.X, e.Bounds.Y));
					e.Graphics.DrawString(e.SubItem.Text,
					                      new Font("Microsoft Sans Serif", 8.75f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0))), Brushes.Blue, new Point(e.Bounds.X+e.Bounds.Height, e.Bounds.Y));
					return;
				}
			}
			e.Graphics.DrawString(e.SubItem.Text,
			                      new Font("Microsoft Sans Serif", 8.75f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0))), Brushes.Blue, new Point(e.Bounds.X, e.Bounds.Y));
		}
		
		/// <summary>
		/// Header text is centred or right-aligned as its column asks, and left-aligned otherwise.
		/// </summary>
		private void layerListViewEx_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
			using(StringFormat sf = new StringFormat()) {
                // Store the column text alignment, letting it default
                // to Left if it has not been set to Center or Right.
                switch(e.Header.TextAlign) {
                   case HorizontalAlignment.Center:
                      sf.Alignment = StringAlignment.Center;
                      break;
                   case HorizontalAlignment.Right:
                      sf.Alignment = StringAlignment.Far;
                      break;
                }

                // Draw the standard header background.
                e.DrawBackground();

                // Draw the header text.
                using(Font headerFont = 
                   new Font("Helvetica", 10, FontStyle.Bold)) {
                   e.Graphics.DrawString(e.Header.Text, headerFont,
                      Brushes.Black, e.Bounds, sf);
                }
             }
		}
		
		/// <summary>
		/// Rebuilds the same number of rows with depths 1, 2, 3 … and spacing 1, using the current
		/// tool text or tool 0; in standalone mode each row is a plain item 1.
		/// </summary>
		private void createLayerItems() {
			int layerCount = layerListViewEx.Items.Count;
			float depth = 1f,depthCount=depth;
			ListViewItem lvi;
			ToolProperty tp = (ToolProperty)myToolList.List[0];

			int	ItemCounter = layerListViewEx.Items.Count;
			layerListViewEx.RemoveAllEmbeddedControls();
			layerListViewEx.Items.Clear();
			for(int i = 0; i < layerCount; i++) {
				lvi=new ListViewItem("");
				lvi.SubItems.Add(string.Format("{0:F1}", depthCount));
				depthCount+=depth;
				lvi.SubItems.Add(string.Format("{0:F1}", 1));
				if(!Standalone) {
					if(this.currentToolText==null || currentToolText.Length==0)
						currentToolText = tp.T.ToString() +"  ->  Ø: " + tp.Diameter.ToString() + " mm";
				    lvi.SubItems.Add(currentToolText);
					layerListViewEx.Items.Add(lvi);
				}
				else
					layerListViewEx.Items.Add("1");
			}
		}
		
		/// <summary>
		/// Default row with depth 1.0, spacing 1.0 and the first tool, or diameter 1 in standalone
		/// mode. While a row is being edited, the editors' values are copied and the new row is
		/// inserted at that position.
		/// </summary>
		private void insertDefaultLayerItem() {
			ListViewItem lvi=null;
			ToolProperty tp = null;
			lvi=new ListViewItem("");
			lvi.SubItems.Add(string.Format("{0:F1}", 1));
			lvi.SubItems.Add(string.Format("{0:F1}", 1));
			if(!Standalone) {
				tp = (ToolProperty)myToolList.List[0];
				currentToolText = tp.T.ToString() +"  ->  Ø: " + tp.Diameter.ToString() + " mm";
			    lvi.SubItems.Add(currentToolText);
			}
			else
				lvi.SubItems.Add("1");
			if(this.selectedRow != -1) {
				if(this.layerDepthSpin != null)
					lvi.SubItems[1].Text = this.layerDepthSpin.Value.ToString();
				if(this.layerWidthCombo != null)
					lvi.SubItems[2].Text = this.layerWidthCombo.Text;
				if(this.layerToolCombo != null && !Standalone)
					lvi.SubItems[3].Text = layerToolCombo.Text;
				if(this.layerToolDiamSpin != null && Standalone)
					lvi.SubItems[3].Text = this.layerToolDiamSpin.Value.ToString();
				this.layerListViewEx.Items.Insert(selectedRow, lvi);
			}
			else
				this.layerListViewEx.Items.Add(lvi);
		}
		
		/// <summary>
		/// Flattens the rows into depth, spacing, tool number triplets, the layout getFromCfg reads
		/// back.
		/// </summary>
		private void genLayerListForSave() {
			if(cfg.LayersList == null)
				return;
			cfg.LayersList.Clear();
			ListView.ListViewItemCollection lvc = layerListViewEx.Items;
			if(lvc != null  && lvc.Count>0) {
				ListViewItem.ListViewSubItemCollection subItems;
				string	depth,respr,tool;
			
				foreach(ListViewItem li in lvc) {
					subItems = li.SubItems;
					depth = subItems[1].Text;
					respr = subItems[2].Text;
					tool = subItems[3].Text;
					cfg.LayersList.Add(float.Parse(depth));
					cfg.LayersList.Add(float.Parse(respr));
					// Keeps the tool number before the first space; in standalone mode the
					// diameter is stored truncated to a whole number.
					if(!Standalone)
						cfg.LayersList.Add(int.Parse(tool.Substring(0,tool.IndexOf(' '))));
					else {
						cfg.LayersList.Add((int)float.Parse(tool));
					}
				}
			}
		}
		
		
		/// <summary>
		/// Leaving the list removes the editing controls.
		/// </summary>
		private void layerListViewEx_Leave(object sender, System.EventArgs e) {
			layerListViewEx.RemoveAllEmbeddedControls();
		}
		
		/// <summary>
		/// A mouse press removes the editors and clears the edited row, so a following Add appends
		/// unless a new selection sets the row again.
		/// </summary>
		private void layerListViewEx_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			layerListViewEx.RemoveAllEmbeddedControls();
			selectedRow = -1;
		}

		/// <summary>
		/// Signature of the creation event, invoked by polylistReady with null arguments.
		/// </summary>
		public delegate void polyListCreateEventHandler(object source, System.EventArgs e);
	}
}

#pragma warning restore 1591
