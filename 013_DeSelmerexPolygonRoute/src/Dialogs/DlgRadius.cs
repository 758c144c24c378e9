/*
 * Shows a dialog that lists every tool used by the active tools of a polygon list, one row each
 * with tool number, diameter, correction side, correction yes/no, add-to-editing and milling
 * direction, and writes the edited rows back into those tool objects when OK is pressed. Cells
 * hold localized resource strings, and SetCorrectionSettings maps them back by comparing against
 * the same GetResourceString lookups, so display and read-back must use identical keys and
 * culture. The diameter cell is edited through an inline text box, while the other editable cells
 * cycle through fixed values on each press of a selected row. The public properties pass straight
 * through to checkboxes, radio buttons and text fields for smoothing, intersect, route and
 * collision options, so the caller sets them after construction and reads them after the dialog
 * closes.
 */
using System;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Help;
using System.Drawing;
using System.Drawing.Imaging;
using Divelements.WizardFramework;
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.IO;

namespace De.Selmerex.PolygonRoute.Dialogs
{
	/// <summary>
	/// Dialog für die Einstellung der Fräserkorrektur.
	/// </summary>
	public class DlgRadius : Form
	{
		/// <summary>
		/// Die Einstellungen für die Hilfe.
		/// </summary>
		private HelpSettings myHelpSettings = null;
		/// <summary>
		/// Ausgewählte Werkzeuge.
		/// </summary>
		private ToolList mySelectedToolList = null;
		/// <summary>
		/// Speichern der Resourcen.
		/// </summary>
		private ResourceManager myResourceManager = null;
		/// <summary>
		/// Die Polygonliste mit ihren ausgewählten Werkzeugen.
		/// </summary>
		private PolygonList myPolygonList = null;
		/// <summary>
		/// Sprache die von der Applikation verwendet wird 
		/// aber noch nicht im Culture Format vorliegt.
		/// </summary>
		private string myCulture = "";
		/// <summary>
		/// Applikationstitel.
		/// </summary>
		private string myMessageCaption = "";
		/// <summary>
		/// Ok-Button.
		/// </summary>
		private Button buttonOK;
		/// <summary>
		/// Abbrechen-Button.
		/// </summary>
		private Button buttonAbort;
		/// <summary>
		/// Hilfe-Button.
		/// </summary>
		private Button buttonHelp;
		/// <summary>
		/// Columnheader.
		/// </summary>
		private ColumnHeader columnHeader1;
		/// <summary>
		/// Columnheader.
		/// </summary>
		private ColumnHeader columnHeader2;
		/// <summary>
		/// Columnheader.
		/// </summary>
		private ColumnHeader columnHeader3;
		/// <summary>
		/// Columnheader.
		/// </summary>
		private ColumnHeader columnHeader4;
		/// <summary>
		/// Columnheader.
		/// </summary>
		private ColumnHeader columnHeaderDiameter;
		/// <summary>
		/// Columnheader.
		/// </summary>
		private ColumnHeader columnHeaderDirection;
		/// <summary>
		/// Columnheader.
		/// </summary>
		private ColumnHeader columnHeaderCorrection;
		/// <summary>
		/// TextboxEx.
		/// </summary>
		private De.Selmerex.TextBox.TextBoxEx textBoxEx;
		/// <summary>
		/// ListViewEx.
		/// </summary>
		private De.Selmerex.List.ListViewEx listViewEx;
		/// <summary>
		/// NumericUpAndDown für die Checken des „glätten“.
		/// </summary>
		private NumericUpDown numericUpDownSmooth;
		/// <summary>
		/// Gruppenfeld für das Glätten.
		/// </summary>
		private GroupBox groupBoxSettings;
		/// <summary>
		/// Columnheader.
		/// </summary>
		private ColumnHeader columnHeaderTxx;
		/// <summary>
		/// ImageList.
		/// </summary>
		private ImageList imageList;
		/// <summary>
		/// CheckBox für das Glätten.
		/// </summary>
		private CheckBox checkBoxSmoothOn;
		/// <summary>
		/// Gruppenfeld für Überschleifen.
		/// </summary>
		private GroupBox groupBoxIntersect;
		/// <summary>
		/// Radiobutton für Überschleifen in mm.
		/// </summary>
		private RadioButton radioButtonIntersectMM;
		/// <summary>
		/// Radiobutton für Überschleifen in Durchmesser.
		/// </summary>
		private RadioButton radioButtonIntersectDiameter;
		/// <summary>
		/// Radiobutton für Überschleifen in Radius.
		/// </summary>
		private RadioButton radioButtonIntersectRadius;
		/// <summary>
		/// CheckBox für das Überschleifen.
		/// </summary>
		private CheckBox checkBoxIntersectOn;
		/// <summary>
		/// Label für Einheit mm.
		/// </summary>
		private Label labelMMWay;
		/// <summary>
		/// CheckBox für die Fräsbewegung.
		/// </summary>
		private CheckBox checkBoxWayOptimization;
		/// <summary>
		/// TextboxEx für den Wert Verbinden.
		/// </summary>
		private TextBox.TextBoxEx textBoxExConnectMM;
		/// <summary>
		/// Label für Überschleifen in mm.
		/// </summary>
		private Label labelMM;
		/// <summary>
		/// TextboxEx für den Wert Überschleifen in mm.
		/// </summary>
		private TextBox.TextBoxEx textBoxExIntersectMM;
		/// <summary>
		/// CheckBox für das Verbinden.
		/// </summary>
		private CheckBox checkBoxConnect;
		/// <summary>
		/// Spalte zum zu editierenden Polygon hinzufügen.
		/// </summary>
		private ColumnHeader columnHeaderAddToEditing;
		/// <summary>
		/// Header of the sixth column, index 5, whose text is read back into the tool's Clockwise
		/// value.
		/// </summary>
		private ColumnHeader columnHeaderMillDirection;
		/// <summary>
		/// Steuerelementarray.
		/// </summary>
		private ArrayList myControls = new ArrayList();
		/// <summary>
		/// Richtung mit der Fräserkorrekturrichtung synchronisieren.
		/// </summary>
		private CheckBox checkBoxSynchronizeWithDirection;
		/// <summary>
		/// Kollilionsüberwachung.
		/// </summary>
		private CheckBox checkBoxCollisionMonitoring;
		/// <summary>
		/// Container that owns imageList and is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="aCulture">Landeseinstellung.</param>
		/// <param name="aFile">KOnfigurationsdatei.</param>
		/// <param name="aPolygonList">Polygonliste.</param>
		/// <param name="aHelpSettings">Einstellungen für die Hilfe.</param>
		/// <param name="aAllowAbort">Zeige Abbruchbutton.</param>
		/// <param name="aMessageCaption">Applikationstitel.</param>
		/// <param name="aSynchronizeWithDirection">Synchronize Mill-Compensation With Direction</param>
		public DlgRadius(string aCulture, string aFile, 
			PolygonList aPolygonList, HelpSettings aHelpSettings,
			bool aAllowAbort, string aMessageCaption,
			bool aSynchronizeWithDirection)
		{
			myCulture = aCulture;
			myPolygonList = aPolygonList;
			myHelpSettings = aHelpSettings;
			myMessageCaption = aMessageCaption;
			// Creates all controls and must run before anything below touches a control.
			InitializeComponent();
			buttonAbort.Enabled = aAllowAbort;
			// Must run before CreateListWithAllTools, because every row text is a resource lookup;
			// without a manager each lookup lands in the catch of GetResourceString and returns
			// error text.
			InitRes();
			InitListViewExEvents();
			// Set before the rows are built so CreateItemWithAllTools sees the synchronize state;
			// the CheckedChanged handler this may fire loops over a still empty list.
			this.checkBoxSynchronizeWithDirection.Checked = aSynchronizeWithDirection;
			CreateListWithAllTools();
			// Runs after the list is filled so it can see whether any row exists.
			InitDialog();
		}
		#region properties
		/// <summary>
		/// Glättung im Bereich [1..99].
		/// </summary>
		public byte SmoothFactor
		{
			// Minimum 1 and maximum 99 are set in InitializeComponent; NumericUpDown throws
			// ArgumentOutOfRangeException for a value outside that range, so 0 cannot be stored.
			set{numericUpDownSmooth.Value = (decimal)value;}
			get{return (byte)numericUpDownSmooth.Value;}
		}
		/// <summary>
		/// Kollisionsüberwachung.
		/// </summary>
		public bool CollisionMonitoring
		{
			set{checkBoxCollisionMonitoring.Checked =value;}
			get{return checkBoxCollisionMonitoring.Checked;}
		}
		/// <summary>
		/// Ist das Überschleifen aktiviert?
		/// </summary>
		public bool Intersect
		{
			// The group box is enabled here as well, since assigning Checked its current value
			// raises no CheckedChanged and the handler would not run.
			set{checkBoxIntersectOn.Checked=value; groupBoxIntersect.Enabled = value;}
			get{return checkBoxIntersectOn.Checked;}
		}
		/// <summary>
		/// Synchronize Mill-Compensation with Direction.
		/// </summary>
		public bool SynchronizeWithDirection
		{
			get{return checkBoxSynchronizeWithDirection.Checked;}
		}
		/// <summary>
		/// Überschleifen z.B. auf Radius umstellen.
		/// </summary>
		public int IntersectType
		{
			// 0 selects radius, 1 diameter, 2 millimetres; any other value changes nothing. Each
			// branch sets the text field directly because the MM radio button handler fires only
			// when that button's state actually changes.
			set
			{
				if (value == 0) 
				{
					this.radioButtonIntersectRadius.Checked = true;
					this.textBoxExIntersectMM.Enabled = false;
					this.labelMM.Enabled = false;
 
				}
				if (value == 1) 
				{ 
					this.radioButtonIntersectDiameter.Checked = true;
					this.textBoxExIntersectMM.Enabled = false;
					this.labelMM.Enabled = false;

				}
				if (value == 2) 
				{
					this.radioButtonIntersectMM.Checked = true;
					this.textBoxExIntersectMM.Enabled = true;
					this.labelMM.Enabled = true;

				}
			}
			// Anything other than radius or diameter reports 2, including the case where no button
			// is checked.
			get
			{
				if(this.radioButtonIntersectRadius.Checked)
				{
					return 0;
				}
				else if (this.radioButtonIntersectDiameter.Checked)
				{
					return 1;
				}
				else 
				{
					return 2;
				}
			}
		}
		/// <summary>
		/// Wert vom Überschleifen.
		/// </summary>
		public string IntersectValue
		{
			set{this.textBoxExIntersectMM.Text=value;}
			get{return this.textBoxExIntersectMM.Text;}
		}
		/// <summary>
		/// Glätten.
		/// </summary>
		public bool SmoothOn
		{
			set 
			{
				this.checkBoxSmoothOn.Checked = value; 
				// Enables the numeric field directly for the same reason as Intersect: an
				// unchanged Checked raises no event.
				this.numericUpDownSmooth.Enabled = this.checkBoxSmoothOn.Checked;
			}
			get{return this.checkBoxSmoothOn.Checked;}
		}
		/// <summary>
		/// Wege optimieren.
		/// </summary>
		public bool RouteOn
		{
			// Enables the connect option only while route optimization is on.
			set{this.checkBoxWayOptimization.Checked = value;this.checkBoxConnect.Enabled = this.checkBoxWayOptimization.Checked;}
			get{return this.checkBoxWayOptimization.Checked;}
		}
		/// <summary>
		/// Wege optimieren verbinden?
		/// </summary>
		public bool RouteConnect
		{
			// Enables the connect field and its unit label from the value passed in.
			set
			{
				this.checkBoxConnect.Checked = value;
                this.textBoxExConnectMM.Enabled = value;
				this.labelMMWay.Enabled = value;
			}
			get{return this.checkBoxConnect.Checked;}
		}
		/// <summary>
		/// Wege optimieren mit welchem Wert verbinden.
		/// </summary>
		public string RouteConnectValue
		{
			set{this.textBoxExConnectMM.Text=value;}
			get{return this.textBoxExConnectMM.Text;}
		}
		#endregion
		/// <summary>
		/// Initialisieren von Resourcestrings.
		/// </summary>
		private void InitRes()
		{
			try
			{
				// The base name must match the embedded resource of this assembly; the constructor
				// does not load strings, so a wrong name surfaces only when a lookup runs.
				myResourceManager = new ResourceManager("De.Selmerex.PolygonRoute.Res.WinFormStrings", typeof(DlgRadius).Assembly); 
			}
			catch(Exception ev)
			{
				throw ev;
			}
		}
		/// <summary>
		/// Zugriffsmethode für Resourcestrings.
		/// </summary>
		/// <param name="aName">Name des gesuchten Resourcestrings.</param>
		/// <returns></returns>
		private string GetResourceString(string aName)
		{
			try
			{
				// A new CultureInfo is built from myCulture on each call; an unknown culture name
				// throws and is caught below.
				return (myResourceManager.GetString(aName, new CultureInfo(myCulture)));
			}
			catch
			{
				// The returned text contains the key, so different failing keys still give
				// different texts and the string comparisons elsewhere still tell them apart.
				return ("Resource error, string " + aName + " not found!");
			}
		}
		/// <summary>
		/// Initialisieren des Dialoges.
		/// </summary>
		private void InitDialog()
		{
			// With no tool rows there is nothing to edit or write back, so the list and OK are
			// disabled; Abort keeps the state set in the constructor.
			if(this.listViewEx.Items.Count == 0)
			{
				this.listViewEx.Enabled = false;
				this.buttonOK.Enabled = false;
			}
		}
		/// <summary>
		/// Initialisieren der Events in ListEx.
		/// </summary>
		private void InitListViewExEvents()
		{
			// Single clicks open inline editors; down clicks cycle the fixed-value cells.
			listViewEx.SubItemClicked += new De.Selmerex.List.SubItemEventHandler(listViewEx_SubItemClicked);
			listViewEx.SubItemDownClicked += new De.Selmerex.List.SubItemEventHandler(listViewEx_SubItemDownClicked);
		}
		/// <summary>
		/// Liste mit allen verwendeten Werkzeugen füllen.
		/// </summary>
		private void CreateListWithAllTools()
		{
			// i advances only when a row is added, together with one image, so each row's
			// ImageIndex points at its own colour swatch.
			int i = 0;
			this.listViewEx.Items.Clear();
			// With the six columns from InitializeComponent this branch does not run; it re-adds
			// the direction header only when exactly three columns are present.
			if(this.listViewEx.Columns.Count==3)
			{
				this.listViewEx.Columns.Insert(3,columnHeaderDirection);
			}	
			mySelectedToolList = myPolygonList.Tools;
			foreach(ToolProperty tp in mySelectedToolList.List)
			{
				// Only tools found among the polygon list's active tools get a row; other tools in
				// the list are skipped.
				if(mySelectedToolList.IsToolUsed(myPolygonList.ActiveTools,tp.T))
				{
					// A 10×10 swatch filled with the tool's ARGB colour serves as the row icon.
					Bitmap bmp = new Bitmap(10,10,PixelFormat.Format32bppArgb);
					Graphics g = Graphics.FromImage(
						(Image)bmp);
					g.Clear(Color.FromArgb(tp.Argb));
					this.imageList.Images.Add((Image)bmp);
					this.listViewEx.Items.Add(this.CreateItemWithAllTools(tp,i++));
				}
			}
			//Spalte 1 nicht editierbar
			this.myControls.Add(null);
			//Spalte 2 Texteingabe
			this.myControls.Add(this.textBoxEx);
			//Spalte 3 nicht editierbar
			this.myControls.Add(null);
			//Spalte 4 nicht editierbar
			this.myControls.Add(null);
			//Spalte 5 nicht editierbar
			this.myControls.Add(null);
			// Spalte 6 nicht editierbar
			this.myControls.Add(null);
		}
		/// <summary>
		/// Listitem mit allen Werkzeugen erstellen.
		/// </summary>
		/// <param name="aToolObject">Werkzeugdaten.</param>
		/// <param name="aImageIndex">Index des Images.</param>
		/// <returns></returns>
		private ListViewItem CreateItemWithAllTools(
			ToolProperty aToolObject,
			int aImageIndex)
		{
			// Create an instance of ListViewItem.
			ListViewItem item;
			// The tool number is the row text; SetCorrectionSettings parses it back with
			// Convert.ToInt32 to find the tool.
			byte t= aToolObject.T;
			item = new ListViewItem(t.ToString());
			// Inactive tools are still listed and editable, only greyed.
			if(!aToolObject.Activ)
			{
				item.ForeColor = Color.LightGray;
			}
			item.ImageIndex = aImageIndex;
			// Formatted with the current culture, matching the Double.Parse read-back in
			// SetCorrectionSettings.
			item.SubItems.Add(aToolObject.Diameter.ToString());
			switch((int)aToolObject.RadiusType)//Attention! conversion to int! don't change to switch(aToolObject.RadiusType)!!
			{
				case (int)RadiusType.Right:
					item.SubItems.Add(GetResourceString("cncGraF_Right"));
					break;
				case (int)RadiusType.Inside:
					item.SubItems.Add(GetResourceString("cncGraF_Inside"));
					break;
				case (int)RadiusType.External:
					item.SubItems.Add(GetResourceString("cncGraF_External"));
					break;
				case (int)RadiusType.Left:
					item.SubItems.Add(GetResourceString("cncGraF_Left"));
					break;
			}
			// Yes or No text is compared back against the same keys when saving.
			if(aToolObject.RadiusCorrection)
			{
				item.SubItems.Add(GetResourceString("cncGraF_Yes"));
			}
			else
			{
				item.SubItems.Add(GetResourceString("cncGraF_No"));
			}
			if(aToolObject.AddToEditing)
			{
				item.SubItems.Add(GetResourceString("cncGraF_Yes"));
			}
			else
			{
				item.SubItems.Add(GetResourceString("cncGraF_No"));
			}
			// With synchronization on, External rows show cncGraF_9 and Inside rows cncGraF_10,
			// the same pairing used when cycling column 2 and in the synchronize handler; Left and
			// Right rows fall through to the stored Clockwise value.
			if (this.checkBoxSynchronizeWithDirection.Checked && 
				(aToolObject.RadiusType == RadiusType.External || 
				aToolObject.RadiusType == RadiusType.Inside))
			{
				switch((int)aToolObject.RadiusType)
				{
					case (int)RadiusType.External:
						item.SubItems.Add(GetResourceString("cncGraF_9"));
						break;
					case (int)RadiusType.Inside:
						item.SubItems.Add(GetResourceString("cncGraF_10"));
						break;
				}
			}
			else
			{
				// Clockwise shows cncGraF_9, HalfClockwise cncGraF_10, and every other value,
				// Normal included, cncGraF_8.
				switch(aToolObject.Clockwise)
				{
					case (byte)CW.Clockwise:
						item.SubItems.Add(GetResourceString("cncGraF_9"));
						break;
					case (byte)CW.HalfClockwise:
						item.SubItems.Add(GetResourceString("cncGraF_10"));
						break;
					default:
						item.SubItems.Add(GetResourceString("cncGraF_8"));
						break;
				}
			}
			// SubItems 1 to 5 follow the column order from InitializeComponent, which is also the
			// index scheme used by the click handlers.
			return item;
		}
		/// <summary>
		/// Freigabe der Ressourcen.
		/// </summary>
		/// <param name="disposing">Verwaltete Ressourcen freigeben?</param>
		protected override void Dispose( bool disposing )
		{
			// Only managed resources are released, and only on an explicit Dispose; the container
			// also disposes imageList.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and localizes the controls and wires their handlers. The column order set here
		/// fixes subitem indexes 0 to 5; AllowColumnReorder only changes the display order, not
		/// SubItems indexes. Smoothing runs from 1 to 99 with default 15, and radius is the
		/// preselected intersect type.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRadius));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.listViewEx = new De.Selmerex.List.ListViewEx();
			this.columnHeaderTxx = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDiameter = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDirection = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCorrection = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAddToEditing = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMillDirection = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.numericUpDownSmooth = new System.Windows.Forms.NumericUpDown();
			this.groupBoxSettings = new System.Windows.Forms.GroupBox();
			this.checkBoxCollisionMonitoring = new System.Windows.Forms.CheckBox();
			this.checkBoxSynchronizeWithDirection = new System.Windows.Forms.CheckBox();
			this.checkBoxConnect = new System.Windows.Forms.CheckBox();
			this.labelMMWay = new System.Windows.Forms.Label();
			this.checkBoxWayOptimization = new System.Windows.Forms.CheckBox();
			this.textBoxExConnectMM = new De.Selmerex.TextBox.TextBoxEx();
			this.checkBoxSmoothOn = new System.Windows.Forms.CheckBox();
			this.groupBoxIntersect = new System.Windows.Forms.GroupBox();
			this.labelMM = new System.Windows.Forms.Label();
			this.textBoxExIntersectMM = new De.Selmerex.TextBox.TextBoxEx();
			this.radioButtonIntersectMM = new System.Windows.Forms.RadioButton();
			this.radioButtonIntersectDiameter = new System.Windows.Forms.RadioButton();
			this.radioButtonIntersectRadius = new System.Windows.Forms.RadioButton();
			this.checkBoxIntersectOn = new System.Windows.Forms.CheckBox();
			this.textBoxEx = new De.Selmerex.TextBox.TextBoxEx();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).BeginInit();
			this.groupBoxSettings.SuspendLayout();
			this.groupBoxIntersect.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonAbort
			// 
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			resources.ApplyResources(this.buttonAbort, "buttonAbort");
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// listViewEx
			// 
			this.listViewEx.AllowColumnReorder = true;
			this.listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTxx,
            this.columnHeaderDiameter,
            this.columnHeaderDirection,
            this.columnHeaderCorrection,
            this.columnHeaderAddToEditing,
            this.columnHeaderMillDirection});
			this.listViewEx.DoubleClickActivation = false;
			this.listViewEx.FullRowSelect = true;
			this.listViewEx.GridLines = true;
			this.listViewEx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.listViewEx, "listViewEx");
			this.listViewEx.MultiSelect = false;
			this.listViewEx.Name = "listViewEx";
			this.listViewEx.SmallImageList = this.imageList;
			this.listViewEx.UseCompatibleStateImageBehavior = false;
			this.listViewEx.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderTxx
			// 
			resources.ApplyResources(this.columnHeaderTxx, "columnHeaderTxx");
			// 
			// columnHeaderDiameter
			// 
			resources.ApplyResources(this.columnHeaderDiameter, "columnHeaderDiameter");
			// 
			// columnHeaderDirection
			// 
			resources.ApplyResources(this.columnHeaderDirection, "columnHeaderDirection");
			// 
			// columnHeaderCorrection
			// 
			resources.ApplyResources(this.columnHeaderCorrection, "columnHeaderCorrection");
			// 
			// columnHeaderAddToEditing
			// 
			resources.ApplyResources(this.columnHeaderAddToEditing, "columnHeaderAddToEditing");
			// 
			// columnHeaderMillDirection
			// 
			resources.ApplyResources(this.columnHeaderMillDirection, "columnHeaderMillDirection");
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageList, "imageList");
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// numericUpDownSmooth
			// 
			resources.ApplyResources(this.numericUpDownSmooth, "numericUpDownSmooth");
			this.numericUpDownSmooth.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownSmooth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownSmooth.Name = "numericUpDownSmooth";
			this.numericUpDownSmooth.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			// 
			// groupBoxSettings
			// 
			this.groupBoxSettings.Controls.Add(this.checkBoxCollisionMonitoring);
			this.groupBoxSettings.Controls.Add(this.checkBoxSynchronizeWithDirection);
			this.groupBoxSettings.Controls.Add(this.checkBoxConnect);
			this.groupBoxSettings.Controls.Add(this.labelMMWay);
			this.groupBoxSettings.Controls.Add(this.checkBoxWayOptimization);
			this.groupBoxSettings.Controls.Add(this.textBoxExConnectMM);
			this.groupBoxSettings.Controls.Add(this.checkBoxSmoothOn);
			this.groupBoxSettings.Controls.Add(this.numericUpDownSmooth);
			resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
			this.groupBoxSettings.Name = "groupBoxSettings";
			this.groupBoxSettings.TabStop = false;
			// 
			// checkBoxCollisionMonitoring
			// 
			resources.ApplyResources(this.checkBoxCollisionMonitoring, "checkBoxCollisionMonitoring");
			this.checkBoxCollisionMonitoring.Name = "checkBoxCollisionMonitoring";
			this.checkBoxCollisionMonitoring.UseVisualStyleBackColor = true;
			// 
			// checkBoxSynchronizeWithDirection
			// 
			resources.ApplyResources(this.checkBoxSynchronizeWithDirection, "checkBoxSynchronizeWithDirection");
			this.checkBoxSynchronizeWithDirection.Name = "checkBoxSynchronizeWithDirection";
			this.checkBoxSynchronizeWithDirection.UseVisualStyleBackColor = true;
			this.checkBoxSynchronizeWithDirection.CheckedChanged += new System.EventHandler(this.checkBoxSynchronizeWithDirection_CheckedChanged);
			// 
			// checkBoxConnect
			// 
			resources.ApplyResources(this.checkBoxConnect, "checkBoxConnect");
			this.checkBoxConnect.Name = "checkBoxConnect";
			this.checkBoxConnect.UseVisualStyleBackColor = true;
			this.checkBoxConnect.CheckedChanged += new System.EventHandler(this.checkBoxConnect_CheckedChanged);
			// 
			// labelMMWay
			// 
			resources.ApplyResources(this.labelMMWay, "labelMMWay");
			this.labelMMWay.Name = "labelMMWay";
			// 
			// checkBoxWayOptimization
			// 
			resources.ApplyResources(this.checkBoxWayOptimization, "checkBoxWayOptimization");
			this.checkBoxWayOptimization.Name = "checkBoxWayOptimization";
			this.checkBoxWayOptimization.UseVisualStyleBackColor = true;
			this.checkBoxWayOptimization.CheckedChanged += new System.EventHandler(this.checkBoxWayOptimization_CheckedChanged);
			// 
			// textBoxExConnectMM
			// 
			this.textBoxExConnectMM.DecimalOnly = true;
			this.textBoxExConnectMM.DefaultText = true;
			this.textBoxExConnectMM.DigitOnly = false;
			resources.ApplyResources(this.textBoxExConnectMM, "textBoxExConnectMM");
			this.textBoxExConnectMM.Name = "textBoxExConnectMM";
			this.textBoxExConnectMM.SignDecimalOnly = false;
			// 
			// checkBoxSmoothOn
			// 
			resources.ApplyResources(this.checkBoxSmoothOn, "checkBoxSmoothOn");
			this.checkBoxSmoothOn.Name = "checkBoxSmoothOn";
			this.checkBoxSmoothOn.UseVisualStyleBackColor = true;
			this.checkBoxSmoothOn.CheckedChanged += new System.EventHandler(this.checkBoxSmoothOn_CheckedChanged);
			// 
			// groupBoxIntersect
			// 
			this.groupBoxIntersect.Controls.Add(this.labelMM);
			this.groupBoxIntersect.Controls.Add(this.textBoxExIntersectMM);
			this.groupBoxIntersect.Controls.Add(this.radioButtonIntersectMM);
			this.groupBoxIntersect.Controls.Add(this.radioButtonIntersectDiameter);
			this.groupBoxIntersect.Controls.Add(this.radioButtonIntersectRadius);
			resources.ApplyResources(this.groupBoxIntersect, "groupBoxIntersect");
			this.groupBoxIntersect.Name = "groupBoxIntersect";
			this.groupBoxIntersect.TabStop = false;
			// 
			// labelMM
			// 
			resources.ApplyResources(this.labelMM, "labelMM");
			this.labelMM.Name = "labelMM";
			// 
			// textBoxExIntersectMM
			// 
			this.textBoxExIntersectMM.DecimalOnly = false;
			this.textBoxExIntersectMM.DefaultText = true;
			this.textBoxExIntersectMM.DigitOnly = true;
			resources.ApplyResources(this.textBoxExIntersectMM, "textBoxExIntersectMM");
			this.textBoxExIntersectMM.Name = "textBoxExIntersectMM";
			this.textBoxExIntersectMM.SignDecimalOnly = false;
			// 
			// radioButtonIntersectMM
			// 
			resources.ApplyResources(this.radioButtonIntersectMM, "radioButtonIntersectMM");
			this.radioButtonIntersectMM.Name = "radioButtonIntersectMM";
			this.radioButtonIntersectMM.UseVisualStyleBackColor = true;
			this.radioButtonIntersectMM.CheckedChanged += new System.EventHandler(this.radioButtonIntersectMM_CheckedChanged);
			// 
			// radioButtonIntersectDiameter
			// 
			resources.ApplyResources(this.radioButtonIntersectDiameter, "radioButtonIntersectDiameter");
			this.radioButtonIntersectDiameter.Name = "radioButtonIntersectDiameter";
			this.radioButtonIntersectDiameter.UseVisualStyleBackColor = true;
			// 
			// radioButtonIntersectRadius
			// 
			resources.ApplyResources(this.radioButtonIntersectRadius, "radioButtonIntersectRadius");
			this.radioButtonIntersectRadius.Checked = true;
			this.radioButtonIntersectRadius.Name = "radioButtonIntersectRadius";
			this.radioButtonIntersectRadius.TabStop = true;
			this.radioButtonIntersectRadius.UseVisualStyleBackColor = true;
			// 
			// checkBoxIntersectOn
			// 
			resources.ApplyResources(this.checkBoxIntersectOn, "checkBoxIntersectOn");
			this.checkBoxIntersectOn.Name = "checkBoxIntersectOn";
			this.checkBoxIntersectOn.UseVisualStyleBackColor = true;
			this.checkBoxIntersectOn.CheckedChanged += new System.EventHandler(this.checkBoxIntersectOn_CheckedChanged);
			// 
			// textBoxEx
			// 
			this.textBoxEx.DecimalOnly = true;
			this.textBoxEx.DefaultText = true;
			this.textBoxEx.DigitOnly = false;
			resources.ApplyResources(this.textBoxEx, "textBoxEx");
			this.textBoxEx.Name = "textBoxEx";
			this.textBoxEx.SignDecimalOnly = false;
			// 
			// DlgRadius
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.checkBoxIntersectOn);
			this.Controls.Add(this.groupBoxIntersect);
			this.Controls.Add(this.groupBoxSettings);
			this.Controls.Add(this.textBoxEx);
			this.Controls.Add(this.listViewEx);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonAbort);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgRadius";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).EndInit();
			this.groupBoxSettings.ResumeLayout(false);
			this.groupBoxSettings.PerformLayout();
			this.groupBoxIntersect.ResumeLayout(false);
			this.groupBoxIntersect.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Fräserkorrekturdaten aus der Liste übernehmen.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is OK; the rows are written into the tools before the
			// dialog closes.
			SetCorrectionSettings();
			Close();
		}
		/// <summary>
		/// Korrekturdaten nach "myPolygonList" schreiben.
		/// </summary>
		private void SetCorrectionSettings()
		{
			int t;
			ToolProperty tool;
			foreach(ListViewItem item in listViewEx.Items)
			{
				// Each row is matched to its tool by number, and the tool object in myPolygonList
				// is changed directly, so only OK changes tool data.
				t = Convert.ToInt32(item.Text);
				tool = myPolygonList.Tools.GetTool(t);
				// Double.Parse throws FormatException if the diameter cell holds text that is not
				// a number in the current culture.
				tool.Diameter = Double.Parse(item.SubItems[1].Text);
				// If no side text matches, RadiusType keeps its previous value.
				if(this.GetResourceString("cncGraF_Left").Equals(item.SubItems[2].Text))
				{
					tool.RadiusType = RadiusType.Left;
				}
				else if(this.GetResourceString("cncGraF_Right").Equals(item.SubItems[2].Text))
				{
					tool.RadiusType = RadiusType.Right;
				}
				else if(this.GetResourceString("cncGraF_Inside").Equals(item.SubItems[2].Text))
				{
					tool.RadiusType = RadiusType.Inside;
				}
				else if(this.GetResourceString("cncGraF_External").Equals(item.SubItems[2].Text))
				{
					tool.RadiusType = RadiusType.External;
				}
				if(this.GetResourceString("cncGraF_Yes").Equals(item.SubItems[3].Text))
				{
					tool.RadiusCorrection = true;
				}
				else
				{
					tool.RadiusCorrection = false;
				}
				if(this.GetResourceString("cncGraF_Yes").Equals(item.SubItems[4].Text))
				{
					tool.AddToEditing = true;
				}
				else
				{
					tool.AddToEditing = false;
				}
				// cncGraF_8 maps to Normal, cncGraF_9 to Clockwise, and any other text to
				// HalfClockwise.
				if(this.GetResourceString("cncGraF_8").Equals(item.SubItems[5].Text))
				{
					tool.Clockwise = (byte)CW.Normal;
				}
				else if(this.GetResourceString("cncGraF_9").Equals(item.SubItems[5].Text))
				{
					tool.Clockwise= (byte)CW.Clockwise; 
				}
				else
				{
					tool.Clockwise = (byte)CW.HalfClockwise;
				}
			}
		}
		/// <summary>
		/// Event für den Abbrechenbutton.
		/// </summary>
		private void buttonAbort_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is Abort; tool data stays as it was.
			Close();
		}
		/// <summary>
		/// Subitemclickevent.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Clickdaten.</param>
		private void listViewEx_SubItemClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
		{
			// myControls is indexed by subitem, and only index 1, the diameter, holds an editor;
			// null entries and indexes past the list are ignored.
			if(this.myControls.Count > e.SubItem)
			{
				if(this.myControls[e.SubItem]!= null)
				{
					this.listViewEx.StartEditing( (Control)this.myControls[e.SubItem], e.Item, e.SubItem);
				}	
			}
		}
		/// <summary>
		/// Subitemdownclickevent.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">KLickdaten.</param>
		private void listViewEx_SubItemDownClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
		{
			// Acts only on a row that is already selected, so the first press selects and later
			// presses change the value. Example with synchronization on, starting at Right: Inside
			// with cncGraF_10, then External with cncGraF_9, then Left with direction unchanged,
			// then Right again.
			if(e.Item.Selected && this.myControls.Count > e.SubItem)
			{
				if(this.myControls[e.SubItem]== null)
				{
					switch(e.SubItem)
					{
						case 2:
							if(this.GetResourceString("cncGraF_Right").Equals(e.Item.SubItems[2].Text))
							{
								e.Item.SubItems[2].Text = this.GetResourceString("cncGraF_Inside");
								if(this.checkBoxSynchronizeWithDirection.Checked)
								{
									e.Item.SubItems[5].Text = this.GetResourceString("cncGraF_10");
								}
							}
							else if(this.GetResourceString("cncGraF_Inside").Equals(e.Item.SubItems[2].Text))
							{
								e.Item.SubItems[2].Text = this.GetResourceString("cncGraF_External");
								if(this.checkBoxSynchronizeWithDirection.Checked)
								{
									e.Item.SubItems[5].Text = this.GetResourceString("cncGraF_9");
								}
							}
							else if(this.GetResourceString("cncGraF_External").Equals(e.Item.SubItems[2].Text))
							{
								e.Item.SubItems[2].Text = this.GetResourceString("cncGraF_Left");
							}
							else if(this.GetResourceString("cncGraF_Left").Equals(e.Item.SubItems[2].Text))
							{
								e.Item.SubItems[2].Text = this.GetResourceString("cncGraF_Right");
							}
							break;
						// Columns 3 and 4 toggle; any text other than Yes becomes Yes.
						case 3:
							if(this.GetResourceString("cncGraF_Yes").Equals(e.Item.SubItems[3].Text))
							{
								e.Item.SubItems[3].Text = this.GetResourceString("cncGraF_No");
							}
							else
							{
								e.Item.SubItems[3].Text = this.GetResourceString("cncGraF_Yes");
							}
							break;
						case 4:
							if(this.GetResourceString("cncGraF_Yes").Equals(e.Item.SubItems[4].Text))
							{
								e.Item.SubItems[4].Text = this.GetResourceString("cncGraF_No");
							}
							else
							{
								e.Item.SubItems[4].Text = this.GetResourceString("cncGraF_Yes");
							}
							break;
						// Cycles cncGraF_8 → cncGraF_9 → cncGraF_10 → cncGraF_8; unrecognized text
						// restarts at cncGraF_8.
						case 5:
							if(this.GetResourceString("cncGraF_8").Equals(e.Item.SubItems[5].Text))
							{
								e.Item.SubItems[5].Text = this.GetResourceString("cncGraF_9");
							}
							else if(this.GetResourceString("cncGraF_9").Equals(e.Item.SubItems[5].Text))
							{
								e.Item.SubItems[5].Text = this.GetResourceString("cncGraF_10");
							}
							else
							{
								e.Item.SubItems[5].Text = this.GetResourceString("cncGraF_8");
							}
							break;
					}	
				}
			}
		}
		/// <summary>
		/// Buttonhelpevent.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Eventdata.</param>
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only an IOException from showing help is turned into a warning with the help
				// file name inserted; other exceptions propagate.
				CHM chm = new CHM();
				chm.Show(myHelpSettings, this);
			}
			catch(IOException)
			{
				MessageBox.Show(this, StringInsert.Get(GetResourceString("cncGraF_6"),myHelpSettings.CHMFile), myMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Keeps the numeric field usable only while smoothing is checked.
		/// </summary>
		private void checkBoxSmoothOn_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDownSmooth.Enabled = checkBoxSmoothOn.Checked;
		}

		/// <summary>
		/// The whole intersect group follows the checkbox.
		/// </summary>
		private void checkBoxIntersectOn_CheckedChanged(object sender, EventArgs e)
		{
			this.groupBoxIntersect.Enabled = this.checkBoxIntersectOn.Checked;
		}

		/// <summary>
		/// Fires for both checking and unchecking, so the field follows the MM choice.
		/// </summary>
		private void radioButtonIntersectMM_CheckedChanged(object sender, EventArgs e)
		{
			this.textBoxExIntersectMM.Enabled = this.radioButtonIntersectMM.Checked;
			this.labelMM.Enabled = this.radioButtonIntersectMM.Checked;
		}

		/// <summary>
		/// The connect field and label follow the connect checkbox's own state, read after its
		/// Enabled was changed.
		/// </summary>
		private void checkBoxWayOptimization_CheckedChanged(object sender, EventArgs e)
		{
			this.checkBoxConnect.Enabled = this.checkBoxWayOptimization.Checked;
			this.textBoxExConnectMM.Enabled = this.checkBoxConnect.Checked;
			this.labelMMWay.Enabled = this.checkBoxConnect.Checked;
		}

		private void checkBoxConnect_CheckedChanged(object sender, EventArgs e)
		{
            this.textBoxExConnectMM.Enabled = this.checkBoxConnect.Checked;
			this.labelMMWay.Enabled = this.checkBoxConnect.Checked;	
		}
        /// <summary>
        /// Only turning synchronization on rewrites directions: Inside rows get cncGraF_10 and
        /// External rows cncGraF_9; turning it off leaves all texts as they are.
        /// </summary>
        private void checkBoxSynchronizeWithDirection_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxSynchronizeWithDirection.Checked)
            {
                foreach (ListViewItem item in this.listViewEx.Items)
                {
                    if (this.GetResourceString("cncGraF_Inside").Equals(item.SubItems[2].Text))
                    {
                        item.SubItems[5].Text = this.GetResourceString("cncGraF_10");
                    }
                    else if (this.GetResourceString("cncGraF_External").Equals(item.SubItems[2].Text))
                    {
                        item.SubItems[5].Text = this.GetResourceString("cncGraF_9");
                    }
                }
            }
        }
	}
}
