using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	/// <summary>
	/// Zusammenfassung für DlgPositions
	/// </summary>
	public class DlgPositions : System.Windows.Forms.Form
	{
		private CncGraFDoc myDocument;
		private CncGraFApp myParent;
		private Position myZeroPoint;
		/// <summary>
		/// Set by buttonAddZero_Click from the tool-measuring dialog and only read through the
		/// MeasureToolAborted property.
		/// </summary>
		private bool myMeasureToolAborted;
		/// <summary>
		/// Becomes true once a zero point was added with a successful tool measurement; exposed
		/// through MeasuredTool.
		/// </summary>
		private bool myMeasuredTool;
		/// <summary>
		/// Row index in the zero table whose Z (column 4) or material-height (column 6) cell is
		/// being edited while the sensor is calibrated; -1 when no such edit is pending. Set in
		/// SetZOrStrengthOfMaterials and reset in listViewExZero_SubItemEndEditing.
		/// </summary>
		private int myZStrengthOfMaterialsIndex = -1;
		/// <summary>
		/// Cell text before editing, compared after editing to tell whether the value really
		/// changed.
		/// </summary>
		private string myZStrengthOfMaterialsValue = "";
		/// <summary>
		/// True when the pending edit is on the material-height column (6), false when it is on Z
		/// (column 4).
		/// </summary>
		private bool myStrengthOfMaterials;
        /// <summary>
        /// Row that was selected before the latest click in each table, -1 when none. The editor
        /// opens only when a click lands on this row, so the first click selects a row and the
        /// second one edits it.
        /// </summary>
        private int mySelectedMeasureItem = -1;
        private int mySelectedParkItem = -1;
        private int mySelectedZeroItem = -1;
        private System.Windows.Forms.TabPage tabPageMeasure;
        private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.TabPage tabPageZero;
		private System.Windows.Forms.TabPage tabPagePark;
		private System.Windows.Forms.TabControl tabControlPositions;
		private System.Windows.Forms.ImageList imageListStatus;
		private System.Windows.Forms.ComboBox comboBoxZero;
		private System.Windows.Forms.ComboBox comboBoxPark;
		private System.Windows.Forms.ComboBox comboBoxMeasuring;
		private System.Windows.Forms.CheckBox checkBoxPark;
		private System.Windows.Forms.Label labelMoveMeasuring;
		private System.Windows.Forms.CheckBox checkBoxZero;
		private System.Windows.Forms.Label labelMoveZero;
		private System.Windows.Forms.Label labelMovePark;
		private System.Windows.Forms.CheckBox checkBoxMeasuring;
		private System.Windows.Forms.CheckBox checkBoxZeroAfterReference;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.ColumnHeader columnHeaderMStatus;
		private System.Windows.Forms.ColumnHeader columnHeaderMName;
		private System.Windows.Forms.ColumnHeader columnHeaderMX;
		private System.Windows.Forms.ColumnHeader columnHeaderMY;
		private System.Windows.Forms.ColumnHeader columnHeaderMZ;
		private System.Windows.Forms.ColumnHeader columnHeaderMA;
		private De.Selmerex.List.ListViewEx listViewExMeasure;
		private De.Selmerex.List.ListViewEx listViewExZero;
		private System.Windows.Forms.ColumnHeader columnHeaderZStatus;
		private System.Windows.Forms.ColumnHeader columnHeaderZName;
		private System.Windows.Forms.ColumnHeader columnHeaderZX;
		private System.Windows.Forms.ColumnHeader columnHeaderZY;
		private System.Windows.Forms.ColumnHeader columnHeaderZZ;
		private System.Windows.Forms.ColumnHeader columnHeaderZA;
        private De.Selmerex.List.ListViewEx listViewExPark;
		private System.Windows.Forms.ColumnHeader columnHeaderPStatus;
		private System.Windows.Forms.ColumnHeader columnHeaderPName;
		private System.Windows.Forms.ColumnHeader columnHeaderPX;
		private System.Windows.Forms.ColumnHeader columnHeaderPY;
		private System.Windows.Forms.ColumnHeader columnHeaderPZ;
		private System.Windows.Forms.ColumnHeader columnHeaderPA;
		private De.Selmerex.TextBox.TextBoxEx textBoxExEditMeasureXYZA;
		private De.Selmerex.TextBox.TextBoxEx textBoxExEditMeasureName;
		private De.Selmerex.TextBox.TextBoxEx textBoxExEditParkName;
		private De.Selmerex.TextBox.TextBoxEx textBoxExEditParkXYZA;
		private De.Selmerex.TextBox.TextBoxEx textBoxExEditZeroName;
		private De.Selmerex.TextBox.TextBoxEx textBoxExEditZeroXYZA;
		private System.Windows.Forms.Button buttonAddZero;
        private System.Windows.Forms.Button buttonDelZero;
		private System.Windows.Forms.Button buttonAddPark;
        private System.Windows.Forms.Button buttonDelPark;
        private System.Windows.Forms.Button buttonDelMeasure;
		private System.Windows.Forms.Button buttonAddMeasure;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.CheckBox checkBoxMoveZ;
		private System.Windows.Forms.GroupBox groupBoxZeroProperties;
		private System.Windows.Forms.GroupBox groupBoxParkProperties;
		private System.Windows.Forms.GroupBox groupBoxMeasureProperties;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonXYZ;
		private System.Windows.Forms.RadioButton radioButtonA;
		private System.Windows.Forms.RadioButton radioButtonZ;
		private System.Windows.Forms.RadioButton radioButtonY;
		private System.Windows.Forms.RadioButton radioButtonX;
		private System.Windows.Forms.RadioButton radioButtonXY;
		private System.Windows.Forms.RadioButton radioButtonXYZA;
		private System.Windows.Forms.Button buttonSetPosition;
		private System.Windows.Forms.ColumnHeader columnHeaderZStrengthOfMaterials;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeaderZToolLength;
        private System.Windows.Forms.CheckBox checkBoxParkAfterReference;
		private System.Windows.Forms.CheckBox checkBoxMeasureAfterReference;
        private System.Windows.Forms.ImageList imageListPositions;
		private System.Windows.Forms.Label labelMM;
		private System.Windows.Forms.Label labelTool;
        private De.Selmerex.TextBox.TextBoxEx TextBoxExToolLength;
        private Button buttonToolCalibration;
        private CheckBox checkBoxMoveToAxisLength;
        private CheckBox checkBoxIgnoreAWhenMeasuringMove;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Order matters: controls must exist before the lists are filled, the lists before their
        /// widths and the Z2 relabelling are applied. myControls is filled in SetPositionList,
        /// which works because its field initializer runs before this body.
        /// </summary>
        public DlgPositions(CncGraFApp aParent)
		{
			myParent = aParent;
			myDocument = aParent.Document;
			
			
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			// EventHandler initialisieren
			InitEvents();
			SetPositionList();
            De.Selmerex.CncGraF.Settings.TableWidthSettings.SetWidth(listViewExZero.Columns, myDocument.Settings.WidthForZeroPostionTable.WidthList);
            De.Selmerex.CncGraF.Settings.TableWidthSettings.SetWidth(listViewExPark.Columns, myDocument.Settings.WidthForParkPostionTable.WidthList);
            De.Selmerex.CncGraF.Settings.TableWidthSettings.SetWidth(listViewExMeasure.Columns, myDocument.Settings.WidthForMeasurePostionTable.WidthList);

			myZeroPoint = myDocument.CncEditor.Edit.Positions.GetZero();
			// One insert dialog is reused by all three add buttons; the parameterless CreateItem
			// reads the last values entered in it.
			myDlgInsertPosition = new DlgInsertPosition(myDocument);
            InitZ2();
            InitCalibration();
		}

        /// <summary>
        /// Hides the calibration button when the sensor height is 0; otherwise its image shows the
        /// state: index 0 when calibrated, 1 when not.
        /// </summary>
        private void InitCalibration() 
        {
            if (myParent.Document.Settings.HeightSensor.HeightZ == 0)
            {
                // ausschalten
                buttonToolCalibration.Visible = false;
                return;
            }
            if (myDocument.Settings.HeightSensor.Calibrated)
            {
                buttonToolCalibration.ImageIndex = 0;
            } 
            else 
            {
                buttonToolCalibration.ImageIndex = 1;
            }
        }

        /// <summary>
        /// Column 5 is the A column in all three tables; with a second Z axis switched on, that
        /// column and the A-related radio buttons are relabelled as Z2.
        /// </summary>
        private void InitZ2()
        {
            if (myDocument.Settings.SMC.Z2.On)
            {
                listViewExZero.Columns[5].Text = "Z2";
                listViewExPark.Columns[5].Text = "Z2";
                listViewExMeasure.Columns[5].Text = "Z2";
                radioButtonXYZA.Text = "XYZZ2";
                radioButtonA.Text = "Z2";
            }
        }

		/// <summary>
		/// Hooks the ListViewEx events for cell clicks, status-icon clicks and end of editing, plus
		/// selection changes that reset the remembered row.
		/// </summary>
		private void InitEvents()
		{
			listViewExZero.SubItemClicked += new De.Selmerex.List.SubItemEventHandler(listViewExZero_SubItemClicked);
			listViewExPark.SubItemClicked += new De.Selmerex.List.SubItemEventHandler(listViewExPark_SubItemClicked);
			listViewExMeasure.SubItemClicked += new De.Selmerex.List.SubItemEventHandler(listViewExMeasure_SubItemClicked);
			listViewExZero.SubItemEndEditing += new De.Selmerex.List.SubItemEndEditingEventHandler(listViewExZero_SubItemEndEditing);
            this.listViewExZero.SelectedIndexChanged += new System.EventHandler(this.listViewExZero_SelectedIndexChanged);
            this.listViewExMeasure.SelectedIndexChanged += new System.EventHandler(this.listViewExMeasure_SelectedIndexChanged);
            this.listViewExPark.SelectedIndexChanged += new System.EventHandler(this.listViewExPark_SelectedIndexChanged);
			listViewExZero.SubItemDownClicked +=new De.Selmerex.List.SubItemEventHandler(listViewExZero_SubItemDownClicked);
			listViewExPark.SubItemDownClicked +=new De.Selmerex.List.SubItemEventHandler(listViewExPark_SubItemDownClicked);
			listViewExMeasure.SubItemDownClicked +=new De.Selmerex.List.SubItemEventHandler(listViewExMeasure_SubItemDownClicked);
			listViewExZero.DoubleClickActivation = false;
		}

		/// <summary>
		/// Runs after an in-place edit in the zero table. With a calibrated sensor and a pending Z
		/// or material-height edit, the other value of the pair is recomputed from the new one and
		/// the row's tool length in column 7. The pending marker is cleared afterwards, so the next
		/// edit starts fresh. double.Parse throws a FormatException when a cell holds text that is
		/// not a number in the current culture.
		/// </summary>
		private void listViewExZero_SubItemEndEditing(object sender, De.Selmerex.List.SubItemEndEditingEventArgs e)
		{
			if (myDocument.Settings.HeightSensor.Calibrated && myZStrengthOfMaterialsIndex != -1)
			{
				if (myStrengthOfMaterials &&
					!myZStrengthOfMaterialsValue.Equals(e.Item.SubItems[6].Text))
				{
					// Material height was changed, so Z (column 4) is derived from it, rounded to
					// 3 decimals.
					listViewExZero.Items[myZStrengthOfMaterialsIndex].SubItems[4].Text = Math.Round(myDocument.Settings.HeightSensor.GetZZero(double.Parse(e.Item.SubItems[6].Text), double.Parse(e.Item.SubItems[7].Text)),3).ToString();
				}
				if (!myStrengthOfMaterials && 
					!myZStrengthOfMaterialsValue.Equals(e.Item.SubItems[4].Text))
				{
					// Z was changed, so material height (column 6) is derived from it, rounded to
					// 3 decimals.
					listViewExZero.Items[myZStrengthOfMaterialsIndex].SubItems[6].Text = Math.Round(myDocument.Settings.HeightSensor.GetMaterialHeight(double.Parse(e.Item.SubItems[4].Text), double.Parse(e.Item.SubItems[7].Text)),3).ToString();
				}
				myZStrengthOfMaterialsIndex = -1;
			}
		}
		/// <summary>
		/// Stores the current column widths into the document settings so the constructor can
		/// restore them next time.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
            De.Selmerex.CncGraF.Settings.TableWidthSettings.SaveWidth(listViewExZero.Columns, myDocument.Settings.WidthForZeroPostionTable.WidthList);
            De.Selmerex.CncGraF.Settings.TableWidthSettings.SaveWidth(listViewExPark.Columns, myDocument.Settings.WidthForParkPostionTable.WidthList);
            De.Selmerex.CncGraF.Settings.TableWidthSettings.SaveWidth(listViewExMeasure.Columns, myDocument.Settings.WidthForMeasurePostionTable.WidthList);
			base.OnClosed (e);
		}

		/// <summary>
		/// The caller reads the edited rows through these three list views; nothing in this class
		/// writes them back to the position list.
		/// </summary>
		public De.Selmerex.List.ListViewEx ListViewExZero
		{
			get { return listViewExZero;}
		}

		public De.Selmerex.List.ListViewEx ListViewExPark
		{
			get { return listViewExPark;}
		}
		
		public De.Selmerex.List.ListViewEx ListViewExMeasure
		{
			get { return listViewExMeasure;}
		}

		/// <summary>
		/// Each move setting is the selected index of a five-entry drop-down list, so valid values
		/// are -1 (no selection) to 4. A larger value makes the ComboBox setter throw.
		/// </summary>
		public int ZeroMove
		{
			get { return comboBoxZero.SelectedIndex; }
			set { comboBoxZero.SelectedIndex = value; }
		}
		public int ParkMove
		{
			get { return comboBoxPark.SelectedIndex; }
			set { comboBoxPark.SelectedIndex = value; }
		}

        public bool IgnoreAWhenMeasuringMove
        {
            get { return checkBoxIgnoreAWhenMeasuringMove.Checked; }
            set { checkBoxIgnoreAWhenMeasuringMove.Checked = value; }
        }
        
        public int MeasuringMove
		{
            get { return comboBoxMeasuring.SelectedIndex; }
            set { comboBoxMeasuring.SelectedIndex = value; }
		}

        public bool MoveToAxisLength
        {
            get { return checkBoxMoveToAxisLength.Checked; }
            set { checkBoxMoveToAxisLength.Checked = value; }
        }

        /// <summary>
        /// Raw text of the tool-length box; it is not parsed here.
        /// </summary>
        public string ToolLength
        {
            get { return TextBoxExToolLength.Text; }
            set { TextBoxExToolLength.Text = value; }
        }

		public bool ZeroDialog
		{
			get { return checkBoxZero.Checked; }
			set { checkBoxZero.Checked = value; }
		}
		public bool ZeroMoveInZ
		{
			get { return checkBoxMoveZ.Checked; }
			set { checkBoxMoveZ.Checked = value; }
		}
        public bool ParkDialog
        {
            get { return checkBoxPark.Checked; }
            set { checkBoxPark.Checked = value; }
        }
		public bool MeasuringDialog
		{
			get { return checkBoxMeasuring.Checked; }
			set { checkBoxMeasuring.Checked = value; }
		}

		public bool ZeroAfterReference
		{
			get { return checkBoxZeroAfterReference.Checked; }
			set { checkBoxZeroAfterReference.Checked = value; }
		}
        public bool ParkAfterReference
        {
            get { return checkBoxParkAfterReference.Checked; }
            set { checkBoxParkAfterReference.Checked = value; }
        }
		public bool MeasuringAfterReference
		{ 
			get { return checkBoxMeasureAfterReference.Checked; }
			set { checkBoxMeasureAfterReference.Checked = value; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPositions));
            this.buttonAddZero = new System.Windows.Forms.Button();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.buttonDelZero = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabControlPositions = new System.Windows.Forms.TabControl();
            this.tabPageZero = new System.Windows.Forms.TabPage();
            this.textBoxExEditZeroName = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExEditZeroXYZA = new De.Selmerex.TextBox.TextBoxEx();
            this.listViewExZero = new De.Selmerex.List.ListViewEx();
            this.columnHeaderZStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZX = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZY = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZZ = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZA = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZStrengthOfMaterials = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZToolLength = new System.Windows.Forms.ColumnHeader();
            this.groupBoxZeroProperties = new System.Windows.Forms.GroupBox();
            this.buttonToolCalibration = new System.Windows.Forms.Button();
            this.checkBoxZeroAfterReference = new System.Windows.Forms.CheckBox();
            this.checkBoxMoveZ = new System.Windows.Forms.CheckBox();
            this.comboBoxZero = new System.Windows.Forms.ComboBox();
            this.labelMoveZero = new System.Windows.Forms.Label();
            this.checkBoxZero = new System.Windows.Forms.CheckBox();
            this.tabPagePark = new System.Windows.Forms.TabPage();
            this.groupBoxParkProperties = new System.Windows.Forms.GroupBox();
            this.checkBoxParkAfterReference = new System.Windows.Forms.CheckBox();
            this.comboBoxPark = new System.Windows.Forms.ComboBox();
            this.labelMovePark = new System.Windows.Forms.Label();
            this.checkBoxPark = new System.Windows.Forms.CheckBox();
            this.buttonAddPark = new System.Windows.Forms.Button();
            this.buttonDelPark = new System.Windows.Forms.Button();
            this.textBoxExEditParkName = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExEditParkXYZA = new De.Selmerex.TextBox.TextBoxEx();
            this.listViewExPark = new De.Selmerex.List.ListViewEx();
            this.columnHeaderPStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPX = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPY = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPZ = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPA = new System.Windows.Forms.ColumnHeader();
            this.tabPageMeasure = new System.Windows.Forms.TabPage();
            this.groupBoxMeasureProperties = new System.Windows.Forms.GroupBox();
            this.checkBoxIgnoreAWhenMeasuringMove = new System.Windows.Forms.CheckBox();
            this.checkBoxMoveToAxisLength = new System.Windows.Forms.CheckBox();
            this.labelMM = new System.Windows.Forms.Label();
            this.checkBoxMeasureAfterReference = new System.Windows.Forms.CheckBox();
            this.labelTool = new System.Windows.Forms.Label();
            this.checkBoxMeasuring = new System.Windows.Forms.CheckBox();
            this.TextBoxExToolLength = new De.Selmerex.TextBox.TextBoxEx();
            this.labelMoveMeasuring = new System.Windows.Forms.Label();
            this.comboBoxMeasuring = new System.Windows.Forms.ComboBox();
            this.buttonDelMeasure = new System.Windows.Forms.Button();
            this.buttonAddMeasure = new System.Windows.Forms.Button();
            this.textBoxExEditMeasureName = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExEditMeasureXYZA = new De.Selmerex.TextBox.TextBoxEx();
            this.listViewExMeasure = new De.Selmerex.List.ListViewEx();
            this.columnHeaderMStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMX = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMY = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMZ = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMA = new System.Windows.Forms.ColumnHeader();
            this.imageListPositions = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonXYZ = new System.Windows.Forms.RadioButton();
            this.radioButtonA = new System.Windows.Forms.RadioButton();
            this.radioButtonZ = new System.Windows.Forms.RadioButton();
            this.radioButtonY = new System.Windows.Forms.RadioButton();
            this.radioButtonX = new System.Windows.Forms.RadioButton();
            this.radioButtonXY = new System.Windows.Forms.RadioButton();
            this.radioButtonXYZA = new System.Windows.Forms.RadioButton();
            this.buttonSetPosition = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.tabControlPositions.SuspendLayout();
            this.tabPageZero.SuspendLayout();
            this.groupBoxZeroProperties.SuspendLayout();
            this.tabPagePark.SuspendLayout();
            this.groupBoxParkProperties.SuspendLayout();
            this.tabPageMeasure.SuspendLayout();
            this.groupBoxMeasureProperties.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAddZero
            // 
            resources.ApplyResources(this.buttonAddZero, "buttonAddZero");
            this.buttonAddZero.Name = "buttonAddZero";
            this.buttonAddZero.Click += new System.EventHandler(this.buttonAddZero_Click);
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.White;
            this.imageListStatus.Images.SetKeyName(0, "Green Checkmark 16 h i8.ico");
            this.imageListStatus.Images.SetKeyName(1, "Red Delete 16 h i8.ico");
            this.imageListStatus.Images.SetKeyName(2, "Gray Delete 16 h i8.ico");
            // 
            // buttonDelZero
            // 
            resources.ApplyResources(this.buttonDelZero, "buttonDelZero");
            this.buttonDelZero.Name = "buttonDelZero";
            this.buttonDelZero.Click += new System.EventHandler(this.buttonDelZero_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            // 
            // tabControlPositions
            // 
            this.tabControlPositions.Controls.Add(this.tabPageZero);
            this.tabControlPositions.Controls.Add(this.tabPagePark);
            this.tabControlPositions.Controls.Add(this.tabPageMeasure);
            this.tabControlPositions.ImageList = this.imageListPositions;
            resources.ApplyResources(this.tabControlPositions, "tabControlPositions");
            this.tabControlPositions.Name = "tabControlPositions";
            this.tabControlPositions.SelectedIndex = 0;
            // 
            // tabPageZero
            // 
            this.tabPageZero.Controls.Add(this.textBoxExEditZeroName);
            this.tabPageZero.Controls.Add(this.textBoxExEditZeroXYZA);
            this.tabPageZero.Controls.Add(this.buttonAddZero);
            this.tabPageZero.Controls.Add(this.buttonDelZero);
            this.tabPageZero.Controls.Add(this.listViewExZero);
            this.tabPageZero.Controls.Add(this.groupBoxZeroProperties);
            resources.ApplyResources(this.tabPageZero, "tabPageZero");
            this.tabPageZero.Name = "tabPageZero";
            this.tabPageZero.UseVisualStyleBackColor = true;
            // 
            // textBoxExEditZeroName
            // 
            this.textBoxExEditZeroName.DecimalOnly = false;
            this.textBoxExEditZeroName.DefaultText = false;
            this.textBoxExEditZeroName.DigitOnly = false;
            resources.ApplyResources(this.textBoxExEditZeroName, "textBoxExEditZeroName");
            this.textBoxExEditZeroName.Name = "textBoxExEditZeroName";
            this.textBoxExEditZeroName.SignDecimalOnly = false;
            // 
            // textBoxExEditZeroXYZA
            // 
            this.textBoxExEditZeroXYZA.DecimalOnly = false;
            this.textBoxExEditZeroXYZA.DefaultText = true;
            this.textBoxExEditZeroXYZA.DigitOnly = false;
            resources.ApplyResources(this.textBoxExEditZeroXYZA, "textBoxExEditZeroXYZA");
            this.textBoxExEditZeroXYZA.Name = "textBoxExEditZeroXYZA";
            this.textBoxExEditZeroXYZA.SignDecimalOnly = true;
            // 
            // listViewExZero
            // 
            this.listViewExZero.AllowColumnReorder = true;
            this.listViewExZero.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderZStatus,
            this.columnHeaderZName,
            this.columnHeaderZX,
            this.columnHeaderZY,
            this.columnHeaderZZ,
            this.columnHeaderZA,
            this.columnHeaderZStrengthOfMaterials,
            this.columnHeaderZToolLength});
            resources.ApplyResources(this.listViewExZero, "listViewExZero");
            this.listViewExZero.DoubleClickActivation = false;
            this.listViewExZero.FullRowSelect = true;
            this.listViewExZero.GridLines = true;
            this.listViewExZero.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewExZero.HideSelection = false;
            this.listViewExZero.MultiSelect = false;
            this.listViewExZero.Name = "listViewExZero";
            this.listViewExZero.SmallImageList = this.imageListStatus;
            this.listViewExZero.StateImageList = this.imageListStatus;
            this.listViewExZero.UseCompatibleStateImageBehavior = false;
            this.listViewExZero.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderZStatus
            // 
            resources.ApplyResources(this.columnHeaderZStatus, "columnHeaderZStatus");
            // 
            // columnHeaderZName
            // 
            resources.ApplyResources(this.columnHeaderZName, "columnHeaderZName");
            // 
            // columnHeaderZX
            // 
            resources.ApplyResources(this.columnHeaderZX, "columnHeaderZX");
            // 
            // columnHeaderZY
            // 
            resources.ApplyResources(this.columnHeaderZY, "columnHeaderZY");
            // 
            // columnHeaderZZ
            // 
            resources.ApplyResources(this.columnHeaderZZ, "columnHeaderZZ");
            // 
            // columnHeaderZA
            // 
            resources.ApplyResources(this.columnHeaderZA, "columnHeaderZA");
            // 
            // columnHeaderZStrengthOfMaterials
            // 
            resources.ApplyResources(this.columnHeaderZStrengthOfMaterials, "columnHeaderZStrengthOfMaterials");
            // 
            // columnHeaderZToolLength
            // 
            resources.ApplyResources(this.columnHeaderZToolLength, "columnHeaderZToolLength");
            // 
            // groupBoxZeroProperties
            // 
            this.groupBoxZeroProperties.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxZeroProperties.Controls.Add(this.buttonToolCalibration);
            this.groupBoxZeroProperties.Controls.Add(this.checkBoxZeroAfterReference);
            this.groupBoxZeroProperties.Controls.Add(this.checkBoxMoveZ);
            this.groupBoxZeroProperties.Controls.Add(this.comboBoxZero);
            this.groupBoxZeroProperties.Controls.Add(this.labelMoveZero);
            this.groupBoxZeroProperties.Controls.Add(this.checkBoxZero);
            resources.ApplyResources(this.groupBoxZeroProperties, "groupBoxZeroProperties");
            this.groupBoxZeroProperties.Name = "groupBoxZeroProperties";
            this.groupBoxZeroProperties.TabStop = false;
            // 
            // buttonToolCalibration
            // 
            resources.ApplyResources(this.buttonToolCalibration, "buttonToolCalibration");
            this.buttonToolCalibration.ImageList = this.imageListStatus;
            this.buttonToolCalibration.Name = "buttonToolCalibration";
            this.buttonToolCalibration.UseVisualStyleBackColor = true;
            this.buttonToolCalibration.Click += new System.EventHandler(this.buttonToolCalibration_Click);
            // 
            // checkBoxZeroAfterReference
            // 
            resources.ApplyResources(this.checkBoxZeroAfterReference, "checkBoxZeroAfterReference");
            this.checkBoxZeroAfterReference.Name = "checkBoxZeroAfterReference";
            // 
            // checkBoxMoveZ
            // 
            resources.ApplyResources(this.checkBoxMoveZ, "checkBoxMoveZ");
            this.checkBoxMoveZ.Name = "checkBoxMoveZ";
            // 
            // comboBoxZero
            // 
            this.comboBoxZero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxZero, "comboBoxZero");
            this.comboBoxZero.Items.AddRange(new object[] {
            resources.GetString("comboBoxZero.Items"),
            resources.GetString("comboBoxZero.Items1"),
            resources.GetString("comboBoxZero.Items2"),
            resources.GetString("comboBoxZero.Items3"),
            resources.GetString("comboBoxZero.Items4")});
            this.comboBoxZero.Name = "comboBoxZero";
            // 
            // labelMoveZero
            // 
            resources.ApplyResources(this.labelMoveZero, "labelMoveZero");
            this.labelMoveZero.Name = "labelMoveZero";
            // 
            // checkBoxZero
            // 
            resources.ApplyResources(this.checkBoxZero, "checkBoxZero");
            this.checkBoxZero.Name = "checkBoxZero";
            // 
            // tabPagePark
            // 
            this.tabPagePark.Controls.Add(this.groupBoxParkProperties);
            this.tabPagePark.Controls.Add(this.buttonAddPark);
            this.tabPagePark.Controls.Add(this.buttonDelPark);
            this.tabPagePark.Controls.Add(this.textBoxExEditParkName);
            this.tabPagePark.Controls.Add(this.textBoxExEditParkXYZA);
            this.tabPagePark.Controls.Add(this.listViewExPark);
            resources.ApplyResources(this.tabPagePark, "tabPagePark");
            this.tabPagePark.Name = "tabPagePark";
            this.tabPagePark.UseVisualStyleBackColor = true;
            // 
            // groupBoxParkProperties
            // 
            this.groupBoxParkProperties.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxParkProperties.Controls.Add(this.checkBoxParkAfterReference);
            this.groupBoxParkProperties.Controls.Add(this.comboBoxPark);
            this.groupBoxParkProperties.Controls.Add(this.labelMovePark);
            this.groupBoxParkProperties.Controls.Add(this.checkBoxPark);
            resources.ApplyResources(this.groupBoxParkProperties, "groupBoxParkProperties");
            this.groupBoxParkProperties.Name = "groupBoxParkProperties";
            this.groupBoxParkProperties.TabStop = false;
            // 
            // checkBoxParkAfterReference
            // 
            resources.ApplyResources(this.checkBoxParkAfterReference, "checkBoxParkAfterReference");
            this.checkBoxParkAfterReference.Name = "checkBoxParkAfterReference";
            // 
            // comboBoxPark
            // 
            this.comboBoxPark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPark, "comboBoxPark");
            this.comboBoxPark.Items.AddRange(new object[] {
            resources.GetString("comboBoxPark.Items"),
            resources.GetString("comboBoxPark.Items1"),
            resources.GetString("comboBoxPark.Items2"),
            resources.GetString("comboBoxPark.Items3"),
            resources.GetString("comboBoxPark.Items4")});
            this.comboBoxPark.Name = "comboBoxPark";
            // 
            // labelMovePark
            // 
            resources.ApplyResources(this.labelMovePark, "labelMovePark");
            this.labelMovePark.Name = "labelMovePark";
            // 
            // checkBoxPark
            // 
            resources.ApplyResources(this.checkBoxPark, "checkBoxPark");
            this.checkBoxPark.Name = "checkBoxPark";
            // 
            // buttonAddPark
            // 
            resources.ApplyResources(this.buttonAddPark, "buttonAddPark");
            this.buttonAddPark.Name = "buttonAddPark";
            this.buttonAddPark.Click += new System.EventHandler(this.buttonAddPark_Click);
            // 
            // buttonDelPark
            // 
            resources.ApplyResources(this.buttonDelPark, "buttonDelPark");
            this.buttonDelPark.Name = "buttonDelPark";
            this.buttonDelPark.Click += new System.EventHandler(this.buttonDelPark_Click);
            // 
            // textBoxExEditParkName
            // 
            this.textBoxExEditParkName.DecimalOnly = false;
            this.textBoxExEditParkName.DefaultText = false;
            this.textBoxExEditParkName.DigitOnly = false;
            resources.ApplyResources(this.textBoxExEditParkName, "textBoxExEditParkName");
            this.textBoxExEditParkName.Name = "textBoxExEditParkName";
            this.textBoxExEditParkName.SignDecimalOnly = false;
            // 
            // textBoxExEditParkXYZA
            // 
            this.textBoxExEditParkXYZA.DecimalOnly = true;
            this.textBoxExEditParkXYZA.DefaultText = true;
            this.textBoxExEditParkXYZA.DigitOnly = false;
            resources.ApplyResources(this.textBoxExEditParkXYZA, "textBoxExEditParkXYZA");
            this.textBoxExEditParkXYZA.Name = "textBoxExEditParkXYZA";
            this.textBoxExEditParkXYZA.SignDecimalOnly = false;
            // 
            // listViewExPark
            // 
            this.listViewExPark.AllowColumnReorder = true;
            this.listViewExPark.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPStatus,
            this.columnHeaderPName,
            this.columnHeaderPX,
            this.columnHeaderPY,
            this.columnHeaderPZ,
            this.columnHeaderPA});
            resources.ApplyResources(this.listViewExPark, "listViewExPark");
            this.listViewExPark.DoubleClickActivation = false;
            this.listViewExPark.FullRowSelect = true;
            this.listViewExPark.GridLines = true;
            this.listViewExPark.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewExPark.HideSelection = false;
            this.listViewExPark.MultiSelect = false;
            this.listViewExPark.Name = "listViewExPark";
            this.listViewExPark.SmallImageList = this.imageListStatus;
            this.listViewExPark.StateImageList = this.imageListStatus;
            this.listViewExPark.UseCompatibleStateImageBehavior = false;
            this.listViewExPark.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderPStatus
            // 
            resources.ApplyResources(this.columnHeaderPStatus, "columnHeaderPStatus");
            // 
            // columnHeaderPName
            // 
            resources.ApplyResources(this.columnHeaderPName, "columnHeaderPName");
            // 
            // columnHeaderPX
            // 
            resources.ApplyResources(this.columnHeaderPX, "columnHeaderPX");
            // 
            // columnHeaderPY
            // 
            resources.ApplyResources(this.columnHeaderPY, "columnHeaderPY");
            // 
            // columnHeaderPZ
            // 
            resources.ApplyResources(this.columnHeaderPZ, "columnHeaderPZ");
            // 
            // columnHeaderPA
            // 
            resources.ApplyResources(this.columnHeaderPA, "columnHeaderPA");
            // 
            // tabPageMeasure
            // 
            this.tabPageMeasure.BackColor = System.Drawing.Color.Transparent;
            this.tabPageMeasure.Controls.Add(this.groupBoxMeasureProperties);
            this.tabPageMeasure.Controls.Add(this.buttonDelMeasure);
            this.tabPageMeasure.Controls.Add(this.buttonAddMeasure);
            this.tabPageMeasure.Controls.Add(this.textBoxExEditMeasureName);
            this.tabPageMeasure.Controls.Add(this.textBoxExEditMeasureXYZA);
            this.tabPageMeasure.Controls.Add(this.listViewExMeasure);
            resources.ApplyResources(this.tabPageMeasure, "tabPageMeasure");
            this.tabPageMeasure.Name = "tabPageMeasure";
            this.tabPageMeasure.UseVisualStyleBackColor = true;
            // 
            // groupBoxMeasureProperties
            // 
            this.groupBoxMeasureProperties.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxMeasureProperties.Controls.Add(this.checkBoxIgnoreAWhenMeasuringMove);
            this.groupBoxMeasureProperties.Controls.Add(this.checkBoxMoveToAxisLength);
            this.groupBoxMeasureProperties.Controls.Add(this.labelMM);
            this.groupBoxMeasureProperties.Controls.Add(this.checkBoxMeasureAfterReference);
            this.groupBoxMeasureProperties.Controls.Add(this.labelTool);
            this.groupBoxMeasureProperties.Controls.Add(this.checkBoxMeasuring);
            this.groupBoxMeasureProperties.Controls.Add(this.TextBoxExToolLength);
            this.groupBoxMeasureProperties.Controls.Add(this.labelMoveMeasuring);
            this.groupBoxMeasureProperties.Controls.Add(this.comboBoxMeasuring);
            resources.ApplyResources(this.groupBoxMeasureProperties, "groupBoxMeasureProperties");
            this.groupBoxMeasureProperties.Name = "groupBoxMeasureProperties";
            this.groupBoxMeasureProperties.TabStop = false;
            // 
            // checkBoxIgnoreAWhenMeasuringMove
            // 
            resources.ApplyResources(this.checkBoxIgnoreAWhenMeasuringMove, "checkBoxIgnoreAWhenMeasuringMove");
            this.checkBoxIgnoreAWhenMeasuringMove.Name = "checkBoxIgnoreAWhenMeasuringMove";
            // 
            // checkBoxMoveToAxisLength
            // 
            resources.ApplyResources(this.checkBoxMoveToAxisLength, "checkBoxMoveToAxisLength");
            this.checkBoxMoveToAxisLength.Name = "checkBoxMoveToAxisLength";
            // 
            // labelMM
            // 
            resources.ApplyResources(this.labelMM, "labelMM");
            this.labelMM.Name = "labelMM";
            // 
            // checkBoxMeasureAfterReference
            // 
            resources.ApplyResources(this.checkBoxMeasureAfterReference, "checkBoxMeasureAfterReference");
            this.checkBoxMeasureAfterReference.Name = "checkBoxMeasureAfterReference";
            // 
            // labelTool
            // 
            resources.ApplyResources(this.labelTool, "labelTool");
            this.labelTool.Name = "labelTool";
            // 
            // checkBoxMeasuring
            // 
            resources.ApplyResources(this.checkBoxMeasuring, "checkBoxMeasuring");
            this.checkBoxMeasuring.Name = "checkBoxMeasuring";
            // 
            // TextBoxExToolLength
            // 
            this.TextBoxExToolLength.DecimalOnly = true;
            this.TextBoxExToolLength.DefaultText = true;
            this.TextBoxExToolLength.DigitOnly = false;
            resources.ApplyResources(this.TextBoxExToolLength, "TextBoxExToolLength");
            this.TextBoxExToolLength.Name = "TextBoxExToolLength";
            this.TextBoxExToolLength.SignDecimalOnly = false;
            // 
            // labelMoveMeasuring
            // 
            resources.ApplyResources(this.labelMoveMeasuring, "labelMoveMeasuring");
            this.labelMoveMeasuring.Name = "labelMoveMeasuring";
            // 
            // comboBoxMeasuring
            // 
            this.comboBoxMeasuring.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxMeasuring, "comboBoxMeasuring");
            this.comboBoxMeasuring.Items.AddRange(new object[] {
            resources.GetString("comboBoxMeasuring.Items"),
            resources.GetString("comboBoxMeasuring.Items1"),
            resources.GetString("comboBoxMeasuring.Items2"),
            resources.GetString("comboBoxMeasuring.Items3"),
            resources.GetString("comboBoxMeasuring.Items4")});
            this.comboBoxMeasuring.Name = "comboBoxMeasuring";
            // 
            // buttonDelMeasure
            // 
            resources.ApplyResources(this.buttonDelMeasure, "buttonDelMeasure");
            this.buttonDelMeasure.Name = "buttonDelMeasure";
            this.buttonDelMeasure.Click += new System.EventHandler(this.buttonDelMeasure_Click);
            // 
            // buttonAddMeasure
            // 
            resources.ApplyResources(this.buttonAddMeasure, "buttonAddMeasure");
            this.buttonAddMeasure.Name = "buttonAddMeasure";
            this.buttonAddMeasure.Click += new System.EventHandler(this.buttonAddMeasure_Click);
            // 
            // textBoxExEditMeasureName
            // 
            this.textBoxExEditMeasureName.DecimalOnly = false;
            this.textBoxExEditMeasureName.DefaultText = false;
            this.textBoxExEditMeasureName.DigitOnly = false;
            resources.ApplyResources(this.textBoxExEditMeasureName, "textBoxExEditMeasureName");
            this.textBoxExEditMeasureName.Name = "textBoxExEditMeasureName";
            this.textBoxExEditMeasureName.SignDecimalOnly = false;
            // 
            // textBoxExEditMeasureXYZA
            // 
            this.textBoxExEditMeasureXYZA.DecimalOnly = true;
            this.textBoxExEditMeasureXYZA.DefaultText = true;
            this.textBoxExEditMeasureXYZA.DigitOnly = false;
            resources.ApplyResources(this.textBoxExEditMeasureXYZA, "textBoxExEditMeasureXYZA");
            this.textBoxExEditMeasureXYZA.Name = "textBoxExEditMeasureXYZA";
            this.textBoxExEditMeasureXYZA.SignDecimalOnly = false;
            // 
            // listViewExMeasure
            // 
            this.listViewExMeasure.AllowColumnReorder = true;
            this.listViewExMeasure.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMStatus,
            this.columnHeaderMName,
            this.columnHeaderMX,
            this.columnHeaderMY,
            this.columnHeaderMZ,
            this.columnHeaderMA});
            resources.ApplyResources(this.listViewExMeasure, "listViewExMeasure");
            this.listViewExMeasure.DoubleClickActivation = false;
            this.listViewExMeasure.FullRowSelect = true;
            this.listViewExMeasure.GridLines = true;
            this.listViewExMeasure.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewExMeasure.HideSelection = false;
            this.listViewExMeasure.MultiSelect = false;
            this.listViewExMeasure.Name = "listViewExMeasure";
            this.listViewExMeasure.SmallImageList = this.imageListStatus;
            this.listViewExMeasure.StateImageList = this.imageListStatus;
            this.listViewExMeasure.UseCompatibleStateImageBehavior = false;
            this.listViewExMeasure.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderMStatus
            // 
            resources.ApplyResources(this.columnHeaderMStatus, "columnHeaderMStatus");
            // 
            // columnHeaderMName
            // 
            resources.ApplyResources(this.columnHeaderMName, "columnHeaderMName");
            // 
            // columnHeaderMX
            // 
            resources.ApplyResources(this.columnHeaderMX, "columnHeaderMX");
            // 
            // columnHeaderMY
            // 
            resources.ApplyResources(this.columnHeaderMY, "columnHeaderMY");
            // 
            // columnHeaderMZ
            // 
            resources.ApplyResources(this.columnHeaderMZ, "columnHeaderMZ");
            // 
            // columnHeaderMA
            // 
            resources.ApplyResources(this.columnHeaderMA, "columnHeaderMA");
            // 
            // imageListPositions
            // 
            this.imageListPositions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPositions.ImageStream")));
            this.imageListPositions.TransparentColor = System.Drawing.Color.White;
            this.imageListPositions.Images.SetKeyName(0, "ZeroPoint.bmp");
            this.imageListPositions.Images.SetKeyName(1, "Park.bmp");
            this.imageListPositions.Images.SetKeyName(2, "Measure.bmp");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonXYZ);
            this.groupBox1.Controls.Add(this.radioButtonA);
            this.groupBox1.Controls.Add(this.radioButtonZ);
            this.groupBox1.Controls.Add(this.radioButtonY);
            this.groupBox1.Controls.Add(this.radioButtonX);
            this.groupBox1.Controls.Add(this.radioButtonXY);
            this.groupBox1.Controls.Add(this.radioButtonXYZA);
            this.groupBox1.Controls.Add(this.buttonSetPosition);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonXYZ
            // 
            resources.ApplyResources(this.radioButtonXYZ, "radioButtonXYZ");
            this.radioButtonXYZ.Name = "radioButtonXYZ";
            // 
            // radioButtonA
            // 
            resources.ApplyResources(this.radioButtonA, "radioButtonA");
            this.radioButtonA.Name = "radioButtonA";
            // 
            // radioButtonZ
            // 
            resources.ApplyResources(this.radioButtonZ, "radioButtonZ");
            this.radioButtonZ.Name = "radioButtonZ";
            // 
            // radioButtonY
            // 
            resources.ApplyResources(this.radioButtonY, "radioButtonY");
            this.radioButtonY.Name = "radioButtonY";
            // 
            // radioButtonX
            // 
            resources.ApplyResources(this.radioButtonX, "radioButtonX");
            this.radioButtonX.Name = "radioButtonX";
            // 
            // radioButtonXY
            // 
            resources.ApplyResources(this.radioButtonXY, "radioButtonXY");
            this.radioButtonXY.Name = "radioButtonXY";
            // 
            // radioButtonXYZA
            // 
            this.radioButtonXYZA.Checked = true;
            resources.ApplyResources(this.radioButtonXYZA, "radioButtonXYZA");
            this.radioButtonXYZA.Name = "radioButtonXYZA";
            this.radioButtonXYZA.TabStop = true;
            // 
            // buttonSetPosition
            // 
            resources.ApplyResources(this.buttonSetPosition, "buttonSetPosition");
            this.buttonSetPosition.Name = "buttonSetPosition";
            this.buttonSetPosition.Click += new System.EventHandler(this.buttonSetPosition_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonAbort
            // 
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.Name = "buttonAbort";
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // DlgPositions
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonAbort;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControlPositions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPositions";
            this.ShowInTaskbar = false;
            this.tabControlPositions.ResumeLayout(false);
            this.tabPageZero.ResumeLayout(false);
            this.tabPageZero.PerformLayout();
            this.groupBoxZeroProperties.ResumeLayout(false);
            this.tabPagePark.ResumeLayout(false);
            this.tabPagePark.PerformLayout();
            this.groupBoxParkProperties.ResumeLayout(false);
            this.tabPageMeasure.ResumeLayout(false);
            this.tabPageMeasure.PerformLayout();
            this.groupBoxMeasureProperties.ResumeLayout(false);
            this.groupBoxMeasureProperties.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Methode setzt an den Gültigen Eintrag 
		/// <summary>
		/// Tab indices follow the order in which the pages were added: 0 zero, 1 park, 2 measure.
		/// </summary>
		public void SetZero()
		{
			tabControlPositions.SelectedIndex = 0;
		}
		
		public void SetPark()
		{
			tabControlPositions.SelectedIndex = 1;
		}

		public void SetMeasure()
		{
			tabControlPositions.SelectedIndex = 2;
		}
		#endregion
		#region TextBox Handling
		/// <summary>
		/// Fills the three tables, then builds myControls, which maps a column to its editor
		/// control. Zero columns use indices 0 to 7, park columns start at offset 8 and measure
		/// columns at offset 14, for 20 entries in all. A null entry means the column is not edited
		/// in place.
		/// </summary>
		private void SetPositionList()
		{
            CreateListZero();
			CreateListPark();
			CreateListMeasure();

			// Index 0 is the zero table's status column. Its null entry is also the condition that
			// lets listViewExZero_SubItemDownClicked treat a click there as a used-mark toggle.
			myControls.Add(null);
			myControls.Add(textBoxExEditZeroName);
			// Columns 2 to 6 (X, Y, Z, A and material height) share one numeric text box.
			myControls.Add(textBoxExEditZeroXYZA);
			myControls.Add(textBoxExEditZeroXYZA);
			myControls.Add(textBoxExEditZeroXYZA);
			myControls.Add(textBoxExEditZeroXYZA);
			myControls.Add(textBoxExEditZeroXYZA);
            // Index 7 is the zero table's tool-length column, which is read-only. Index 8 is the
            // park status column, at park offset 8 + 0.
            myControls.Add(null);
            myControls.Add(null);
			
            // Index 9 is park column 1 (name), and indices 10 to 13 are park columns 2 to 5.
            myControls.Add(textBoxExEditParkName);
			myControls.Add(textBoxExEditParkXYZA);
			myControls.Add(textBoxExEditParkXYZA);
			myControls.Add(textBoxExEditParkXYZA);
			myControls.Add(textBoxExEditParkXYZA);
			// Index 14 is the measure status column, at measure offset 14 + 0. Indices 15 to 19
			// follow as measure columns 1 to 5.
			myControls.Add(null);

			myControls.Add(textBoxExEditMeasureName);
			myControls.Add(textBoxExEditMeasureXYZA);
			myControls.Add(textBoxExEditMeasureXYZA);
			myControls.Add(textBoxExEditMeasureXYZA);
			myControls.Add(textBoxExEditMeasureXYZA);
		}
        #endregion

        /// <summary>
        /// Runs the height-sensor calibration in the direction opposite to the current state,
        /// re-initialises the sensor in the parent, and refreshes the button image and the zero
        /// table only when Activate reports a change.
        /// </summary>
        private void buttonToolCalibration_Click(object sender, EventArgs e)
        {
            De.Selmerex.CncGraF.Creator.Move.HeightSensorCalibrate aHeightSensorCalibrate =
                new De.Selmerex.CncGraF.Creator.Move.HeightSensorCalibrate(myParent);
            bool calibrationChange = aHeightSensorCalibrate.Activate(!myDocument.Settings.HeightSensor.Calibrated);
            myParent.InitHeightSensor();
            if (calibrationChange)
            {
                InitCalibration();
                UpdateZeroList();
            }
        }

        /// <summary>
        /// Recolours zero rows after a calibration change. With the sensor calibrated, rows with a
        /// non-zero tool length become active and rows with tool length 0 are greyed with image 2;
        /// without calibration it is the other way round. Rows that become active get image 1, so
        /// none of them stays marked as used. The selection is cleared because the selected row may
        /// now be greyed.
        /// </summary>
        private void UpdateZeroList()
        {
            double toolLength = 0;
            foreach(ListViewItem aItem in listViewExZero.Items)
            {
                // Column 7 holds either a value produced by Math.Round(...).ToString() or "0", so
                // it parses back in the same culture.
                toolLength = double.Parse(aItem.SubItems[7].Text);
                if (myDocument.Settings.HeightSensor.Calibrated == true)
                {
                    if (toolLength != 0)
                    {
                        aItem.ForeColor = Color.Black;
                        aItem.ImageIndex = 1;
                    } 
                    else
                    {
                        aItem.ForeColor = Color.LightGray;
                        aItem.ImageIndex = 2;
                    }
                } 
                else
                {
                    if (toolLength != 0)
                    {
                        aItem.ForeColor = Color.LightGray;
                        aItem.ImageIndex = 2;
                    }
                    else
                    {
                        aItem.ForeColor = Color.Black;
                        aItem.ImageIndex = 1;
                    }
                }
            }
            listViewExZero.SelectedItems.Clear();
            listViewExZero.Refresh();
        }
        #region create ListView 
		/// <summary>
		/// Builds zero-point rows (type 3). Rows whose tool length does not match the calibration
		/// state are greyed with image 2: with calibration, rows with tool length 0; without it,
		/// rows with a non-zero tool length. Greyed rows cannot be edited, toggled or deleted.
		/// </summary>
		private void CreateListZero()
		{
			listViewExZero.Items.Clear();
			for(int i=0;i<myDocument.CncEditor.Settings.PositionList.Count;i++)
			{
				Position aPosition = (Position)myDocument.CncEditor.Settings.PositionList[i];
                if (aPosition.Type == 3)
                {
                    ListViewItem aItem = CreateItem(aPosition);
                    if( myDocument.Settings.HeightSensor.Calibrated == true)
                    {
                        if (aPosition.ToolLength == 0)
                        {
                            aItem.ForeColor = Color.LightGray;
                            aItem.ImageIndex = 2;
                        }
                    }
                    else
                    {
                        if (aPosition.ToolLength != 0)
                        {
                            aItem.ForeColor = Color.LightGray;
                            aItem.ImageIndex = 2;
                        }
                    }
                    // Columns 6 (material height) and 7 (tool length) exist only in the zero table
                    // and are appended after the six columns from CreateItem.
                    aItem.SubItems.Add(Math.Round(aPosition.MaterialHeight, 3).ToString());
                    aItem.SubItems.Add(Math.Round(aPosition.ToolLength, 3).ToString());
                    listViewExZero.Items.Add(aItem);
                }
			}
		}
		/// <summary>
		/// Park rows are positions of type 1, kept in list order.
		/// </summary>
		private void CreateListPark()
		{
			listViewExPark.Items.Clear();
			for(int i=0;i<myDocument.CncEditor.Settings.PositionList.Count;i++)
			{
				Position aPosition = (Position)myDocument.CncEditor.Settings.PositionList[i];
				if (aPosition.Type == 1)
				{
					ListViewItem aItem = CreateItem(aPosition);
					listViewExPark.Items.Add(aItem);
				}
			}
		}
		/// <summary>
		/// Measuring rows are positions of type 2, kept in list order.
		/// </summary>
		private void CreateListMeasure()
		{
			listViewExMeasure.Items.Clear();
			for(int i=0;i<myDocument.CncEditor.Settings.PositionList.Count;i++)
			{
				Position aPosition = (Position)myDocument.CncEditor.Settings.PositionList[i];
				if (aPosition.Type == 2)
				{
					ListViewItem aItem = CreateItem(aPosition);
					listViewExMeasure.Items.Add(aItem);
				}
			}
		}
		/// <summary>
		/// Column 0 is the item itself and shows only the status image: 0 when the position is
		/// used, 1 when not. Each SubItems.Add then appends columns 1 to 5: name, X, Y, Z, A.
		/// </summary>
		private ListViewItem CreateItem(Position aPosition)
		{
			ListViewItem aItem = new ListViewItem();
			if (aPosition.Used == true)
			{
				aItem.ImageIndex = 0;
			}
			else
			{
				aItem.ImageIndex = 1;
			}
			aItem.SubItems.Add(aPosition.Text);
			aItem.SubItems.Add(aPosition.X.ToString());
			aItem.SubItems.Add(aPosition.Y.ToString());
			aItem.SubItems.Add(aPosition.Z.ToString());
			aItem.SubItems.Add(aPosition.A.ToString());
			return aItem;
		}
		#endregion
		#region on Help
		/// <summary>
		/// F1 in OnKeyDown opens the same help page; KeyPreview is on, so the form sees the key
		/// before the focused control.
		/// </summary>
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			myDocument.ShowHelp("Positions.htm", this);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				myDocument.ShowHelp("Positions.htm", this);
			}
			base.OnKeyDown (e);
		}
		#endregion
		#region my EventHandler

		/// <summary>
		/// The capacity of 6 is only initial; SetPositionList grows the list to 20 entries.
		/// </summary>
		private ArrayList myControls = new ArrayList(6);
		
		/// <summary>
		/// Opens an editor only when the column has an editor control and the clicked row was
		/// already selected. With a calibrated sensor, a Z or material-height click is recorded
		/// first so the end-edit handler can recompute the partner value. The row index is
		/// remembered afterwards, so the next click on the same row edits.
		/// </summary>
		private void listViewExZero_SubItemClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
		{
			if (myControls.Count > e.SubItem && 
				mySelectedZeroItem == e.Item.Index && 
                (System.Windows.Forms.Control)myControls[e.SubItem] != null)
			{
				if(myDocument.Settings.HeightSensor.Calibrated)
				{
					SetZOrStrengthOfMaterials(e);
				}
                // Material height (column 6) can be edited only when calibrated. Tool length
                // (column 7) is never edited because its map entry is null, and greyed rows are
                // never edited.
                if (e.SubItem < 6 || myDocument.Settings.HeightSensor.Calibrated)
                {
                    Color aColor = e.Item.ForeColor;
                    if (aColor.ToArgb() != Color.LightGray.ToArgb())
                    {
                        listViewExZero.StartEditing((Control)myControls[e.SubItem], e.Item, e.SubItem);
                    }
                }
			}
            mySelectedZeroItem = e.Item.Index;
		}

		/// <summary>
		/// Only columns 6 and 4 are recorded; clicks on any other column leave the pending index
		/// unchanged.
		/// </summary>
		private void SetZOrStrengthOfMaterials(De.Selmerex.List.SubItemEventArgs aSubItemEventArgs)
		{
			if (aSubItemEventArgs.SubItem == 6)
			{
				myStrengthOfMaterials = true;
				myZStrengthOfMaterialsIndex = aSubItemEventArgs.Item.Index;
				myZStrengthOfMaterialsValue = aSubItemEventArgs.Item.SubItems[aSubItemEventArgs.SubItem].Text; 
			}
			if (aSubItemEventArgs.SubItem == 4)
			{
				myStrengthOfMaterials = false;
				myZStrengthOfMaterialsIndex = aSubItemEventArgs.Item.Index;
				myZStrengthOfMaterialsValue =  aSubItemEventArgs.Item.SubItems[aSubItemEventArgs.SubItem].Text; 
			}
		}

		/// <summary>
		/// Park column n uses map entry n + 8, so a click on the name (column 1) opens the editor
		/// at index 9.
		/// </summary>
		private void listViewExPark_SubItemClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
		{
			int offSet = 8; // Beginn der Einträge in myControls für Park
            if (myControls.Count > e.SubItem &&
                mySelectedParkItem == e.Item.Index &&
                (System.Windows.Forms.Control)myControls[e.SubItem + offSet] != null)
            {
                listViewExPark.StartEditing((Control)myControls[e.SubItem + offSet], e.Item, e.SubItem);
            }
            mySelectedParkItem = e.Item.Index;
		}

		/// <summary>
		/// Measure column n uses map entry n + 14, so X (column 2) uses index 16.
		/// </summary>
		private void listViewExMeasure_SubItemClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
		{
			int offSet = 14; // Beginn der Einträge in myControls für Measure
            if (myControls.Count > e.SubItem && 
                mySelectedMeasureItem == e.Item.Index &&
                (System.Windows.Forms.Control)myControls[e.SubItem + offSet] != null)
            {
                listViewExMeasure.StartEditing((Control)myControls[e.SubItem + offSet], e.Item, e.SubItem);
            }
            mySelectedMeasureItem = e.Item.Index;
		}

		/// <summary>
		/// Clears the used mark (image 0 becomes 1) on every row except aItemIndex and except
		/// greyed rows with image 2. Passing -1 clears all rows; for example, images [0,1,2] become
		/// [1,1,2].
		/// </summary>
		private void DelUsed(De.Selmerex.List.ListViewEx aListViewEx, int aItemIndex)
		{
			for(int i=0;i<aListViewEx.Items.Count;i++)
			{
				if (aItemIndex != i && aListViewEx.Items[i].ImageIndex != 2)
				{
					aListViewEx.Items[i].ImageIndex = 1;
				}
			}
		}
		#endregion

		#region EventHandler für Add-Button
        DlgInsertPosition myDlgInsertPosition;

		public bool MeasureToolAborted { get { return myMeasureToolAborted; } }
		public bool MeasuredTool { get { return myMeasuredTool; } }
        
        /// <summary>
        /// With a calibrated sensor, the insert dialog also offers material height. After OK, the
        /// tool is measured at the entered point, and the row is added only if that measurement
        /// ends with OK. Without calibration, the row is added directly with material height and
        /// tool length "0", which matches the rows that are active without calibration.
        /// </summary>
        private void buttonAddZero_Click(object sender, System.EventArgs e)
		{
            // Wenn kalibriert , ZZero in Fenster anzeigen.
            myDlgInsertPosition.ViewStrengthOfMaterials(myDocument.Settings.HeightSensor.Calibrated);
			DialogResult aResult = myDlgInsertPosition.ShowDialog(this);
			if (aResult == DialogResult.OK)
			{
				myDocument.CoordinateAdmin.GetAbsolutXYZA();
                if (myDocument.Settings.HeightSensor.Calibrated)
				{
                    // double.Parse throws a FormatException if the insert dialog returns text that
                    // is not a number.
                    DlgMeasureToolForZeroPoint aDlgMeasureTool = new DlgMeasureToolForZeroPoint(myParent,
                        new PointD4D(double.Parse(myDlgInsertPosition.X), double.Parse(myDlgInsertPosition.Y),
                        double.Parse(myDlgInsertPosition.ZOrToolLength),
                        double.Parse(myDlgInsertPosition.A)),
                        myDlgInsertPosition.IsStrengthOfMaterials);
                    aDlgMeasureTool.ShowDialog(this);
                    if (aDlgMeasureTool.DialogResIsOK)
					{
						myMeasuredTool = true;
                        myParent.ShowOK("cncGraF_104", 104, MessageBoxIcon.Asterisk);
						if (myDlgInsertPosition.Used.Checked == true)
						{
							DelUsed(listViewExZero,-1);
						}
						ListViewItem aItem = CreateItem();
						if(myDlgInsertPosition.IsStrengthOfMaterials)
						{
                            // The entered value was a material height, so Z (column 4) is derived
                            // from it and the measured height, the entered value goes to column 6
                            // and the measured height goes to column 7 as the tool length.
                            aItem.SubItems[4].Text = Math.Round(myDocument.Settings.HeightSensor.GetZZero(double.Parse(myDlgInsertPosition.ZOrToolLength), aDlgMeasureTool.ZHeight), 3).ToString();
							aItem.SubItems.Add(myDlgInsertPosition.ZOrToolLength);
                            aItem.SubItems.Add(Math.Round(aDlgMeasureTool.ZHeight, 3).ToString());
						}
						else
						{
                            // The entered value was Z, so material height is derived from it and
                            // the measured height; the measured height is stored as the tool
                            // length.
                            aItem.SubItems.Add(Math.Round(myDocument.Settings.HeightSensor.GetMaterialHeight(double.Parse(myDlgInsertPosition.ZOrToolLength), aDlgMeasureTool.ZHeight), 3).ToString());
                            aItem.SubItems.Add(Math.Round(aDlgMeasureTool.ZHeight, 3).ToString());
						}
						// New rows are inserted at the top. Inserting shifts the indices of
						// existing rows.
						listViewExZero.Items.Insert(0,aItem);
					}
					else
					{
						// Records whether the measuring dialog had already started when it ended
						// without OK.
						myMeasureToolAborted = aDlgMeasureTool.Started;
					}
				}
				else
				{
					if (myDlgInsertPosition.Used.Checked == true)
					{
						DelUsed(listViewExZero,-1);
					}
					ListViewItem aItem = CreateItem();
					aItem.SubItems.Add("0");
					aItem.SubItems.Add("0");
					listViewExZero.Items.Insert(0,aItem);
				}
			}
		}
        
        /// <summary>
        /// Park rows have no material height, so that option is hidden. A new row marked as used
        /// first takes the used mark from every other row.
        /// </summary>
        private void buttonAddPark_Click(object sender, System.EventArgs e)
		{
			myDlgInsertPosition.ViewStrengthOfMaterials(false);
			DialogResult aResult = myDlgInsertPosition.ShowDialog(this);
			if (aResult == DialogResult.OK)
			{
				if (myDlgInsertPosition.Used.Checked == true)
				{
					DelUsed(listViewExPark,-1);
				}
                listViewExPark.Items.Insert(0, CreateItem());
			}
		}

        /// <summary>
        /// After the position is entered, the tool-length dialog is shown with the current text.
        /// Its result is ignored, and its ToolLength is copied back in every case.
        /// </summary>
        private void buttonAddMeasure_Click(object sender, System.EventArgs e)
		{
			myDlgInsertPosition.ViewStrengthOfMaterials(false);
			DialogResult aResult = myDlgInsertPosition.ShowDialog(this);
			if (aResult == DialogResult.OK)
			{
				DlgToolLength aDlgToolLength = new DlgToolLength();
                aDlgToolLength.ToolLength = TextBoxExToolLength.Text;
				aDlgToolLength.ShowDialog();
                TextBoxExToolLength.Text = aDlgToolLength.ToolLength;
				if (myDlgInsertPosition.Used.Checked == true)
				{
					DelUsed(listViewExMeasure,-1);
				}
				listViewExMeasure.Items.Insert(0, CreateItem());
			}
		}

		/// <summary>
		/// Builds a row from the insert dialog's text as typed, without parsing. Column 4 gets
		/// whatever the dialog returns as Z or tool length.
		/// </summary>
		private ListViewItem CreateItem()
		{
			ListViewItem aItem = new ListViewItem();
			if (myDlgInsertPosition.Used.Checked == true)
			{
				aItem.ImageIndex = 0;
			}
			else
			{
				aItem.ImageIndex = 1;
			}
			aItem.SubItems.Add(myDlgInsertPosition.PositionName);
			aItem.SubItems.Add(myDlgInsertPosition.X);
			aItem.SubItems.Add(myDlgInsertPosition.Y);
            aItem.SubItems.Add(myDlgInsertPosition.ZOrToolLength);
			aItem.SubItems.Add(myDlgInsertPosition.A);
			return aItem;
		}


		#endregion
        #region Nichts ist selektiert
		/// <summary>
		/// Resets the remembered row when the selection is cleared, so the next click on any row
		/// only selects it.
		/// </summary>
		private void listViewExMeasure_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (listViewExMeasure.SelectedItems.Count == 0)
			{
                mySelectedMeasureItem = -1;
			}
		}

		private void listViewExPark_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (listViewExPark.SelectedItems.Count == 0)
			{
                mySelectedParkItem = -1;
			}
		}

		private void listViewExZero_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (listViewExZero.SelectedItems.Count == 0)
			{
                mySelectedZeroItem = -1;
			}
		}

        #endregion
        #region Clickedabfragen auf den Images
		/// <summary>
		/// A click on the status column of the selected row moves the used mark there. Only black
		/// rows qualify, which excludes greyed rows. Other rows are cleared first, then XOR 1 flips
		/// this row: 0 becomes 1 and 1 becomes 0. So clicking the used row again unmarks it.
		/// </summary>
		private void listViewExZero_SubItemDownClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
		{
            if ((System.Windows.Forms.Control)myControls[e.SubItem] == null && e.SubItem == 0 && e.Item.Selected)
			{
                Color aColor = listViewExZero.Items[e.Item.Index].ForeColor;
				if (aColor.ToArgb() == Color.Black.ToArgb())
				{
					DelUsed(listViewExZero, e.Item.Index);
					listViewExZero.Items[e.Item.Index].ImageIndex ^= 1;
					listViewExZero.Refresh();
					// Reselects the row after the refresh so the following click still counts as a
					// click on the selected row.
					e.Item.Selected = true;
				}
			}
		}

		/// <summary>
		/// Same toggle as in the zero table, without the colour check, because park rows are never
		/// greyed.
		/// </summary>
		private void listViewExPark_SubItemDownClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
		{
            int offSet = 8; // Beginn der Einträge in myControls für Park
            if ((System.Windows.Forms.Control)myControls[e.SubItem + offSet] == null && e.SubItem == 0 && e.Item.Selected)
            {
                DelUsed(listViewExPark, e.Item.Index);
                listViewExPark.Items[e.Item.Index].ImageIndex ^= 1;
                listViewExPark.Refresh();
                e.Item.Selected = true;
            }
		}

		private void listViewExMeasure_SubItemDownClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
		{
            int offSet = 14; // Beginn der Einträge in myControls für Measure
            if ((System.Windows.Forms.Control)myControls[e.SubItem + offSet] == null && e.SubItem == 0 && e.Item.Selected)
            {
                DelUsed(listViewExMeasure, e.Item.Index);
                listViewExMeasure.Items[e.Item.Index].ImageIndex ^= 1;
                listViewExMeasure.Refresh();
                e.Item.Selected = true;
            }
		}

        #endregion
        #region Nach dem löschen wird der nächste selektiert
		/// <summary>
		/// After removal, the row now at the same index is selected, or the last row if the removed
		/// row was last. For example, with 3 rows and index 2 removed, 2 &lt; 2 fails, so index 1
		/// is selected.
		/// </summary>
		private void buttonDelZero_Click(object sender, System.EventArgs e)
		{
			if (listViewExZero.SelectedItems.Count > 0)
			{
				int selectedIndex = listViewExZero.SelectedItems[0].Index;
				listViewExZero.Items.Remove(listViewExZero.SelectedItems[0]);
				if (listViewExZero.Items.Count > 0)
				{
					if (selectedIndex < listViewExZero.Items.Count)
					{
						listViewExZero.Items[selectedIndex].Selected = true;
					}
					else
					{
						listViewExZero.Items[listViewExZero.Items.Count-1].Selected = true;                        
					}
				}
			}
		}
        
        private void buttonDelPark_Click(object sender, System.EventArgs e)
		{
			if (listViewExPark.SelectedItems.Count > 0)
			{
				int selectedIndex = listViewExPark.SelectedItems[0].Index;
				listViewExPark.Items.Remove(listViewExPark.SelectedItems[0]);
				if (listViewExPark.Items.Count > 0)
				{
					if (selectedIndex < listViewExPark.Items.Count)
					{
						listViewExPark.Items[selectedIndex].Selected = true;
					}
					else
					{
						listViewExPark.Items[listViewExPark.Items.Count-1].Selected = true;
					}
				}
			}
		}

		private void buttonDelMeasure_Click(object sender, System.EventArgs e)
		{
			if (listViewExMeasure.SelectedItems.Count > 0)
			{
				int selectedIndex = listViewExMeasure.SelectedItems[0].Index;
				listViewExMeasure.Items.Remove(listViewExMeasure.SelectedItems[0]);
				if (listViewExMeasure.Items.Count > 0)
				{
					if (selectedIndex < listViewExMeasure.Items.Count)
					{
						listViewExMeasure.Items[selectedIndex].Selected = true;
					}
					else
					{
						listViewExMeasure.Items[listViewExMeasure.Items.Count-1].Selected = true;
					}
				}
			}
		}
		#endregion
		#region Timer für die Buttons
		/// <summary>
		/// Runs on the timer's default interval because none is set. Greyed zero rows cannot be
		/// deleted, so the zero delete button also needs a black selected row. The set-position
		/// button follows the selection of whichever tab page is visible.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			if(listViewExZero.SelectedItems.Count >0)
			{
				Color aColor = listViewExZero.SelectedItems[0].ForeColor;
				if (aColor.ToArgb() == Color.Black.ToArgb())
				{
					buttonDelZero.Enabled = true;
				}
				else
				{
					buttonDelZero.Enabled = false;
				}
			}
			else
			{
				buttonDelZero.Enabled = false;
			}			
			if(listViewExPark.SelectedItems.Count >0)
			{
				buttonDelPark.Enabled = true;
			}
			else
			{
				buttonDelPark.Enabled = false;
			}			
			if(listViewExMeasure.SelectedItems.Count >0)
			{
				buttonDelMeasure.Enabled = true;
			}
			else
			{
				buttonDelMeasure.Enabled = false;
			}
			if (tabPageZero.Visible)
			{
				if(listViewExZero.SelectedItems.Count >0)
				{
					buttonSetPosition.Enabled = true;
				}
				else
				{
					buttonSetPosition.Enabled = false;
				}							
			}
			if (tabPagePark.Visible)
			{
				if(listViewExPark.SelectedItems.Count >0)
				{
					buttonSetPosition.Enabled = true;
				}
				else
				{
					buttonSetPosition.Enabled = false;
				}							
			}
			if (tabPageMeasure.Visible)
			{
				if(listViewExMeasure.SelectedItems.Count >0)
				{
					buttonSetPosition.Enabled = true;
				}
				else
				{
					buttonSetPosition.Enabled = false;
				}							
			}
		}
		#endregion
		#region neue Position übernehmen

		/// <summary>
		/// Copies the current position into the columns the radio choice covers. XYZA writes
		/// columns 2 to 5, XYZ writes 2 to 4, XY writes 2 and 3, and X, Y, Z and A each write a
		/// single column; every value is rounded to 3 decimals.
		/// </summary>
		private void UpdateItem(ListViewItem theLVI, PointD4D aAbsPos) 
		{
			if (radioButtonXYZA.Checked || radioButtonXY.Checked || radioButtonXYZ.Checked || radioButtonX.Checked)
			{
				theLVI.SubItems[2].Text = Math.Round(aAbsPos.X,3).ToString(); // X
			}
			if (radioButtonXYZA.Checked || radioButtonXY.Checked || radioButtonXYZ.Checked || radioButtonY.Checked)
			{
				theLVI.SubItems[3].Text = Math.Round(aAbsPos.Y,3).ToString(); // Y
			}
			if (radioButtonXYZA.Checked || radioButtonXYZ.Checked || radioButtonZ.Checked)
			{
				theLVI.SubItems[4].Text = Math.Round(aAbsPos.Z,3).ToString(); // Z
			}
			if (radioButtonXYZA.Checked || radioButtonA.Checked)
			{
				theLVI.SubItems[5].Text = Math.Round(aAbsPos.A,3).ToString(); // A
			}
		}

		/// <summary>
		/// Reads the absolute machine position once and applies it to the selected row of the
		/// visible tab, checked in the order zero, park, measure.
		/// </summary>
		private void buttonSetPosition_Click(object sender, System.EventArgs e)
		{
			PointD4D aAbsPos = myDocument.CoordinateAdmin.GetAbsolutXYZA();
			if (tabPageZero.Visible && listViewExZero.SelectedItems.Count > 0)
			{
				if(myDocument.Settings.HeightSensor.Calibrated)
				{
					if (radioButtonXYZA.Checked || radioButtonXYZ.Checked || radioButtonZ.Checked)
					{
						if (radioButtonXYZA.Checked || radioButtonXYZ.Checked || radioButtonZ.Checked)
						{
                            // With a calibrated sensor and Z among the copied axes, the material
                            // height is recomputed from the new Z and the row's tool length. This
                            // happens before UpdateItem writes the new Z into column 4.
                            listViewExZero.SelectedItems[0].SubItems[6].Text = Math.Round(myDocument.Settings.HeightSensor.GetMaterialHeight(aAbsPos.Z, double.Parse(listViewExZero.SelectedItems[0].SubItems[7].Text)), 3).ToString();
						}
					}
				}
				UpdateItem(listViewExZero.SelectedItems[0], aAbsPos);
			}
			else
			{
				if (tabPagePark.Visible && listViewExPark.SelectedItems.Count > 0)
				{
					UpdateItem(listViewExPark.SelectedItems[0], aAbsPos);
				}
				else
				{
					if (tabPageMeasure.Visible && listViewExMeasure.SelectedItems.Count > 0)
					{
						UpdateItem(listViewExMeasure.SelectedItems[0], aAbsPos);
					}
				}
			}

		}
	
		#endregion
	}
}
