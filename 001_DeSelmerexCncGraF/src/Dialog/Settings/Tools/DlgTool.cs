/*
 * Tool editor dialog that shows one tool list at a time in a checkbox list view and edits the
 * selected tool through the controls beside it. Tab 0 binds to the tools of the mill polygon list
 * and shows the XY feed column. Tab 1 binds to the drill tools and drops that column, so list-view
 * cell positions shift by one between tabs. Selecting a row copies the tool into the editors, and
 * user edits (recognised by which control has focus) are written straight back through SaveTool.
 * SaveTool updates the tool, its colour swatch and its row. The row index of the tool held in the
 * editors is kept in myLastSelectedTool, so it can be saved before another row, another tab or
 * closing replaces it.
 */
namespace De.Selmerex.CncGraF.Dialog.Settings.Tools
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using De.Selmerex.CncGraF;
	using De.Selmerex.CncGraF.Document;
	using De.Selmerex.CncGraF.Settings;
	using De.Selmerex.Editor.View;
	using De.Selmerex.GlView;
	using De.Selmerex.Utility.CNC;
	
	/// <summary>
	/// Tooldialog
	/// <BR/>1.0.2670 C# neu
	/// <BR/>1.0.2673 Schlichter Nachfahrer
	/// <BR/>1.0.2674 Tiefe in Material nicht mehr überschreiben wenn ungleich 0
	/// <BR/>1.0.2808 Durchmesser berechnen
	/// <BR/>1.0.2882 Erklärungen überarbeitet
	/// </summary>
	public class DlgTool : System.Windows.Forms.Form
	{
		//******************************************************************************
		// Konstanten
		//******************************************************************************
		#region private const int C_HBitmapSize = 16;
		private const int C_HBitmapSize = 16;
		#endregion
		#region private const int C_WBitmapSize = 8;
		/// <summary>
		/// Width and height in pixels of the solid-colour swatch bitmaps drawn for each row in
		/// imageListColors. CreateListBox and SaveTool both use them, so a replaced swatch keeps
		/// the same size.
		/// </summary>
		private const int C_WBitmapSize = 8;
		#endregion
		//******************************************************************************
		// Member-Variablen
		//******************************************************************************
		#region private CncGraFDoc myDocument;
		private CncGraFDoc myDocument;						// globale Referenz auf das Dokument
		#endregion
		#region private CncGraFApp myParent;
		/// <summary>
		/// Application object that supplies the document, message boxes and the 3D line update. Its
		/// Document is also cached in myDocument.
		/// </summary>
		private CncGraFApp myParent;						// Referenz auf den Parent
		#endregion
		#region private ToolList mySelectedToolList;
		/// <summary>
		/// Tool list the rows currently refer to: the mill polygon list's tools on tab 0, the drill
		/// tools on tab 1. SetToolList swaps it, so any save for the old tab must happen before
		/// that call.
		/// </summary>
		private ToolList mySelectedToolList;
		#endregion
		#region private ToolList myRadiusCToolList;
		/// <summary>
		/// Set by SetToolList to the radius tool list on tab 0 and to null on tab 1.
		/// </summary>
		private ToolList myRadiusCToolList;
		#endregion
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelEditName;
		private System.Windows.Forms.Label labelEditVorschubXY;
		private System.Windows.Forms.Label labelEditVorschubZ;
		private System.Windows.Forms.Label labelEditTiefe;
		private System.Windows.Forms.Label labelEditDurchmesser;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.GroupBox groupBoxTool;
		private System.Windows.Forms.Label labelEditFarbe;
		/// <summary>
		/// Only meaningful on tab 0. EnabledDialog empties and disables it on tab 1, and SaveTool
		/// ignores it there.
		/// </summary>
		private De.Selmerex.TextBox.TextBoxEx textBoxVorschubXY;
		private De.Selmerex.TextBox.TextBoxEx textBoxVorschubZ;
		private De.Selmerex.TextBox.TextBoxEx textBoxHubgeschwindigkeit;
		private De.Selmerex.TextBox.TextBoxEx textBoxTiefe;
		private De.Selmerex.TextBox.TextBoxEx textBoxDurchmesser;
		private System.Windows.Forms.ColumnHeader columnHeaderNr;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderVorschubXY;
		private System.Windows.Forms.ColumnHeader columnHeaderVorschubZ;
		private System.Windows.Forms.ColumnHeader columnHeaderHubGeschw;
		private System.Windows.Forms.ColumnHeader columnHeaderTiefe;
		private System.Windows.Forms.ColumnHeader columnHeaderDurchmesser;
		private System.Windows.Forms.ColumnHeader columnHeaderStatus;
		private System.Windows.Forms.Label labelEditHubgeschwindigkeit;
		private System.Windows.Forms.Button buttonSelectAll;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxNummer;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Mirrors Settings.ShowOnlyUseToolList. When checked, CreateListBox lists only tools found
		/// in the active tools of the current tab's list.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxShowUseTool;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		/// <summary>
		/// Rows are built by CreateItem. The text of cell 0 is the tool number used to find the
		/// tool again, and each row's ImageIndex equals its position, so SaveTool can replace the
		/// swatch by row index.
		/// </summary>
		private System.Windows.Forms.ListView listToolDraw;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.Button buttonHelp;
		/// <summary>
		/// Holds one swatch per row, in row order. It is cleared together with the items whenever
		/// the list is rebuilt, so the indexes stay aligned.
		/// </summary>
		private System.Windows.Forms.ImageList imageListColors;
		private System.Windows.Forms.Button buttonSetDiameter;
		private System.Windows.Forms.ColumnHeader columnHeaderRepetitionOfProcessing;
		private System.Windows.Forms.ColumnHeader columnHeaderCorrectionOfImmersionDepth;
		private System.Windows.Forms.ColumnHeader columnHeaderZ2;
		private System.Windows.Forms.Label labelRepetitionOfProcessing;
		private System.Windows.Forms.Label labelZ2;
		private System.Windows.Forms.Label labelHeightTotal;
		private System.Windows.Forms.Label labelCorrectionOfImmersionDepth;
		/// <summary>
		/// Its three items line up with the Z2, EmbossingPen and Both values, in the order
		/// CreateItem, the selection handler and SaveTool use.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxZ2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Read-only result of Depth + RepetitionOfProcessing × CorrectionOfImmersionDepth, rounded
		/// to three decimals. It is refreshed on selection and after every save.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxHeightTotal;
		private System.Windows.Forms.ColumnHeader columnHeaderNumberOfRevolutions;
		private System.Windows.Forms.Button buttonNumberOfRevolutions;
		/// <summary>
		/// Holds 15 items. A tool is loaded into it by position (NumberOfRevolutions - 1) but saved
		/// by parsing the selected item's text as an integer.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxNumberOfRevolutions;
		private System.Windows.Forms.Label labelLevel;
		private System.Windows.Forms.CheckBox checkBoxNumberOfRevolutions;
		private System.Windows.Forms.ColumnHeader columnHeaderRelais;
		/// <summary>
		/// Index 0 stands for Relay 0, and any other index i stands for Relay i + 2. So index 3 is
		/// stored as 5, and Relay 5 shows as index 3.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxRelay;
		/// <summary>
		/// Its text and visibility are decided once, by InitSpeedInfo, during construction.
		/// </summary>
		private Divelements.WizardFramework.InformationBox informationBoxSpeed;
		private System.Windows.Forms.LabelWithDivider labelWithDividerInfo;
		private System.Windows.Forms.CheckBox checkBoxRelayOn;
		private System.Windows.Forms.CheckBox checkBoxRelayOnForPU;
		private DevExpress.XtraEditors.ColorEdit colorEditToolColor;
		private De.Selmerex.TextBox.TextBoxEx textBoxExRepetitionOfProcessing;
		private De.Selmerex.TextBox.TextBoxEx textBoxExCorrectionOfImmersionDepth;
		//Required designer variable.
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Angle handed to DlgDiameter. It starts at "60" and is replaced by the angle the user
		/// confirms there, so later diameter calculations in the same dialog reuse it.
		/// </summary>
		private string myAngle = "60";
		/// <summary>
		/// Set by SaveTool, or by UpdateActiv when an Activ flag changes, and read by callers
		/// through Change.
		/// </summary>
		private bool myDataChange;
		/// <summary>
		/// Row index, not tool number, of the tool whose values the editors hold; -1 means none. It
		/// is reset whenever the rows are rebuilt, because old indexes no longer match.
		/// </summary>
		private int myLastSelectedTool = -1;
		//******************************************************************************
		
		#region public DlgTool(CncGraFApp aParent)
		public DlgTool(CncGraFApp aParent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Hooks the edit controls after InitializeComponent has created them. Every value
			// control routes to Text_Changed; the colour edit has its own handler.
			InitEvents();
			
			myParent = aParent;
			myDocument = myParent.Document; 
			
			//Position setzen
			if (myParent.Document.Settings.Toolbox.DialogPosition.ViewMaximized == true)
				this.WindowState = FormWindowState.Maximized;
			else
			{
				// A stored size of zero in either dimension means none was saved yet, so the
				// designer size is kept.
				if (myParent.Document.Settings.Toolbox.DialogPosition.Size.Width != 0 
					&& myParent.Document.Settings.Toolbox.DialogPosition.Size.Height != 0)
					this.Size = myParent.Document.Settings.Toolbox.DialogPosition.Size;
			}

			// SetName appends to the title loaded from resources, so it must follow
			// InitializeComponent. SetToolList binds the tab-0 list before OnCreateControl builds
			// the rows from it.
			SetName();
			SetToolList();
			
			// vor der ersten Geschwindigkeit
			InitSpeedInfo();
			
			// Spaltenbreiten setzen
			TableWidthSettings.SetWidth(listToolDraw.Columns, myDocument.Settings.WidthForToolsTable.WidthList);

			// Assigning these check boxes raises their CheckedChanged handlers when the value
			// changes, and those handlers write the value straight back to the same settings.
			checkBoxNumberOfRevolutions.Checked = myParent.Document.Settings.MotorLevel.On;
			checkBoxRelayOn.Checked = myParent.Document.Settings.Toolbox.RelaysOn;
			checkBoxRelayOnForPU.Checked = myParent.Document.Settings.Toolbox.RelaysOnForPU;
		}
		#endregion

		/// <summary>
		/// Chooses the speed notice. It stays hidden unless the document file type is exactly
		/// "*.nc;*.ncp" and the mill polygon list holds entries or bytes. With UseVectorTool the
		/// text is cncGraF_143. Otherwise a Speed34D list is built: a non-empty list gives
		/// cncGraF_144, and an empty one gives cncGraF_142 with an exclamation icon. Whenever
		/// IsResourceString reports false after the lookup, the box and its divider are hidden
		/// instead.
		/// </summary>
		private void InitSpeedInfo()
		{
			if (myDocument.FileType != "*.nc;*.ncp")
			{
				this.informationBoxSpeed.Visible = false;
				this.labelWithDividerInfo.Visible = false;
				return;
			}

			if (myDocument.CncEditor.Edit.Radius.GetMillPolygonList().List.Count == 0 &&
				myDocument.CncEditor.Edit.Radius.GetMillPolygonList().Bytes.Length == 0)
			{
				this.informationBoxSpeed.Visible = false;
				this.labelWithDividerInfo.Visible = false;
				return;
			}

			if (myDocument.Settings.FileType.DinProperties.UseVectorTool == true)
			{
				string myResource = myDocument.GetResourceString("cncGraF_143");
				if (myDocument.IsResourceString == true)
				{
					this.informationBoxSpeed.Text = myResource;
					return;
				}
				else
				{
					this.informationBoxSpeed.Visible = false;
					this.labelWithDividerInfo.Visible = false;
					return;
				}
			}

			// Only reached without the vector tool; the count of the list built here picks between
			// the last two notices.
			CncGraF.SMC4D.Steps.Speed34D mySpeed = new De.Selmerex.CncGraF.SMC4D.Steps.Speed34D(myDocument);
			ArrayList myList = mySpeed.CreateList();

			if (myDocument.Settings.FileType.DinProperties.UseVectorTool == false && myList.Count > 0)
			{
				string myResource = myDocument.GetResourceString("cncGraF_144");
				if (myDocument.IsResourceString == true)
				{
					this.informationBoxSpeed.Text = myResource;
					return;
				}
				else
				{
					this.informationBoxSpeed.Visible = false;
					this.labelWithDividerInfo.Visible = false;
					return;
				}
			}

			if (myDocument.Settings.FileType.DinProperties.UseVectorTool == false && myList.Count == 0)
			{
				string myResource = myDocument.GetResourceString("cncGraF_142");
				if (myDocument.IsResourceString == true)
				{
					this.informationBoxSpeed.Text = myResource;
					this.informationBoxSpeed.Icon = Divelements.WizardFramework.SystemIconType.Exclamation;
					return;
				}
				else
				{
					this.informationBoxSpeed.Visible = false;
					this.labelWithDividerInfo.Visible = false;
					return;
				}
			}
		}

		#region private void SetName()
		/// <summary>
		/// Appends the mill polygon list's tool list name in brackets to the title, or "[?]" when
		/// the name is empty. It reads the 2D list whatever tab is selected.
		/// </summary>
		private void SetName()
		{
			if (myDocument.CncEditor.Edit.Radius.GetMillPolygonList().Tools.Name.Length > 0)
				this.Text += ": [" + myDocument.CncEditor.Edit.Radius.GetMillPolygonList().Tools.Name + "]";
			else
				this.Text += ": [?]";
		}
		#endregion
		#region private void InitEvents()
		private void InitEvents()
		{
			this.textBoxName.TextChanged += new System.EventHandler(this.Text_Changed);
			this.textBoxVorschubXY.TextChanged += new System.EventHandler(this.Text_Changed);
			this.textBoxVorschubZ.TextChanged += new System.EventHandler(this.Text_Changed);
			this.textBoxHubgeschwindigkeit.TextChanged += new System.EventHandler(this.Text_Changed);
			this.textBoxTiefe.TextChanged += new System.EventHandler(this.Text_Changed);
			this.textBoxDurchmesser.TextChanged += new System.EventHandler(this.Text_Changed);
			this.textBoxExRepetitionOfProcessing.TextChanged += new System.EventHandler(this.Text_Changed);
			this.textBoxExCorrectionOfImmersionDepth.TextChanged += new System.EventHandler(this.Text_Changed);
			this.comboBoxZ2.SelectedIndexChanged += new System.EventHandler(this.Text_Changed);

			this.colorEditToolColor.ColorChanged += new EventHandler(colorEditToolColor_ColorChanged);

			this.comboBoxNumberOfRevolutions.SelectedIndexChanged += new EventHandler(Text_Changed);

			this.comboBoxRelay.SelectedIndexChanged += new EventHandler(Text_Changed);
		}

		/// <summary>
		/// Reacts only when the colour edit has focus, so assigning Color while loading a row does
		/// not save. A user change is saved at once, and the CNC view and the 3D tool lines are
		/// redrawn so the new colour shows immediately. It reads SelectedItems[0], so it expects a
		/// row to be selected.
		/// </summary>
		private void colorEditToolColor_ColorChanged(object sender, EventArgs e)
		{
			if (this.colorEditToolColor.Focused == true)
			{
				this.SaveTool(this.listToolDraw.SelectedItems[0].Index, this.tabControl.SelectedIndex);
				this.myDocument.CncEditor.View.Draw(Drawing.Draw);
				this.myParent.Update3Dlines(GLView.ZommType.Tools);
			}
		}
		
		#endregion

		#region private void Text_Changed(object sender, System.EventArgs e)
		/// <summary>
		/// Saves only when one of the value controls has focus. This separates user typing from the
		/// programmatic fills in listViewTool_SelectedIndexChanged, during which the list view
		/// holds focus. Each keystroke therefore writes the whole editor state back to the selected
		/// row.
		/// </summary>
		private void Text_Changed(object sender, System.EventArgs e)
		{
			//Werden die Daten vom Benutzer geändert?
			if (textBoxName.Focused == true ||
				textBoxVorschubXY.Focused == true ||
				textBoxVorschubZ.Focused == true || 
				textBoxHubgeschwindigkeit.Focused == true || 
				textBoxTiefe.Focused == true || 
				textBoxDurchmesser.Focused == true || 
				this.textBoxExRepetitionOfProcessing.Focused == true ||
				this.textBoxExCorrectionOfImmersionDepth.Focused == true ||
				comboBoxZ2.Focused == true
				|| comboBoxNumberOfRevolutions.Focused == true
				|| comboBoxRelay.Focused == true
				)
			{
				if (listToolDraw.SelectedItems.Count > 0)
				{
					SaveTool(listToolDraw.SelectedItems[0].Index, tabControl.SelectedIndex);
				}
			}
		}
		#endregion
		#region public bool Change
		/// <summary>
		/// True once any tool value or Activ flag was written during this dialog's life; nothing in
		/// the dialog sets it back to false.
		/// </summary>
		public bool Change
		{
			get
			{
				return myDataChange;
			}
		}
		#endregion
		#region public int SelectedTabControl
		/// <summary>
		/// Lets the caller open the dialog on a given tab. Assigning a different index raises
		/// tabControl_SelectedIndexChanged, which rebinds and rebuilds the list.
		/// </summary>
		public int SelectedTabControl
		{
			get
			{
				return this.tabControl.SelectedIndex;
			}
			set
			{
				this.tabControl.SelectedIndex = value;
			}
		}
		#endregion
		#region private void SetToolList()
		/// <summary>
		/// Binds mySelectedToolList to the current tab and adjusts the columns to match the cells
		/// CreateItem produces. The XY feed column sits at position 3 on tab 0 and is removed on
		/// tab 1. The insert is guarded because the column is already present from the designer on
		/// first use.
		/// </summary>
		private void SetToolList()
		{
			switch (tabControl.SelectedIndex)
			{
					// 2D
					case 0:
					// XY damit die richtige größe genommen wird
						if (this.listToolDraw.Columns.IndexOf(this.columnHeaderVorschubXY) == -1)
						{
							this.listToolDraw.Columns.Insert(3, this.columnHeaderVorschubXY);
						}

					this.mySelectedToolList = myDocument.CncEditor.Edit.Radius.GetMillPolygonList().Tools;
					this.myRadiusCToolList = myDocument.CncEditor.GetRadius().Tools;
					// Row indexes from the previous list no longer apply.
					this.myLastSelectedTool = -1;
					break;

					// 3D
					case 1:
					this.listToolDraw.Columns.Remove(this.columnHeaderVorschubXY);

					this.mySelectedToolList = myDocument.CncEditor.GetDrills().Tools;
					this.myRadiusCToolList = null;
					this.myLastSelectedTool = -1;
					break;
			}
		}
		#endregion

		#region protected override void OnClosed(EventArgs e)
		/// <summary>
		/// Stores the widths of the columns currently shown, which lack the XY column when the
		/// dialog closes on tab 1.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			//Spaltenbreiten speichen
			TableWidthSettings.SaveWidth(listToolDraw.Columns, myDocument.Settings.WidthForToolsTable.WidthList);

			base.OnClosed(e);
		}
		#endregion


		#region protected override void OnCreateControl()
		/// <summary>
		/// Restores the only-used-tools filter before the first build. When the stored value is
		/// true, the list is built by checkBoxShowUseTool_CheckedChanged, raised by the change of
		/// Checked. When it is false, CreateListBox is called here directly.
		/// </summary>
		protected override void OnCreateControl()
		{
			checkBoxShowUseTool.Checked = myDocument.Settings.ShowOnlyUseToolList;
			if (checkBoxShowUseTool.Checked == false)
			{
				//ListBox erstellen
				CreateListBox();
			}
			base.OnCreateControl();
		}
		#endregion

		#region private void CreateListBox()
		/// <summary>
		/// Appends one row and one swatch per tool of mySelectedToolList, in list order. With the
		/// filter checked, it adds only tools that IsToolUsed reports in the active tools of the
		/// current tab's list (mill polygon list on tab 0, drills on tab 1). i counts added rows
		/// only, so each swatch index equals its row index, which SaveTool depends on. It adds
		/// without clearing, so callers clear items and images first.
		/// </summary>
		private void CreateListBox()
		{
			//images index
			int i = 0;

			//Ein Bitmap erstellen
			Bitmap myBitmap;
			//BitmapFormat.Format32bppArgb
			// Graphics-Objekt kreieren
			Graphics myGraphics;

			foreach (ToolProperty myTool in mySelectedToolList.List)
			{
				// Schnelle lade funktion
				if (this.checkBoxShowUseTool.Checked == true)
				{
					if ((this.mySelectedToolList.IsToolUsed(this.myDocument.CncEditor.Edit.Radius.GetMillPolygonList().ActiveTools, myTool.T) == true && this.tabControl.SelectedIndex == 0)
						|| (this.mySelectedToolList.IsToolUsed(this.myDocument.CncEditor.GetDrills().ActiveTools, myTool.T) == true && this.tabControl.SelectedIndex == 1))
					{
						myBitmap = new Bitmap(C_WBitmapSize, C_HBitmapSize, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
						myGraphics = Graphics.FromImage(myBitmap);
						myGraphics.Clear(System.Drawing.Color.FromArgb(myTool.Argb));
						imageListColors.Images.Add(myBitmap);
						listToolDraw.Items.Add(CreateItem(myTool, i++));
					}
				}
				else
				{
					myBitmap = new Bitmap(C_WBitmapSize, C_HBitmapSize, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
					myGraphics = Graphics.FromImage(myBitmap);
					myGraphics.Clear(System.Drawing.Color.FromArgb(myTool.Argb));
					imageListColors.Images.Add(myBitmap);
					listToolDraw.Items.Add(CreateItem(myTool, i++));
				}
			}
		}
		#endregion

		#region private ListViewItem CreateItem(Object aToolObject, int aImageIndex)
		/// <summary>
		/// Builds a row whose cells follow the tab's column layout: number, used/unused status,
		/// name, XY feed (tab 0 only), Z feed, pull-out speed, depth, diameter, repetitions,
		/// immersion-depth correction, Z2 text, revolutions and relay. Unused tools are drawn light
		/// grey, and the row's check box shows the tool's Activ flag.
		/// </summary>
		private ListViewItem CreateItem(ToolProperty aToolObject, int aImageIndex)
		{
			ListViewItem myLVI;

			byte myT = aToolObject.T;

			myLVI = new ListViewItem(myT.ToString());
			myLVI.ImageIndex = aImageIndex;

			if ((this.mySelectedToolList.IsToolUsed(this.myDocument.CncEditor.Edit.Radius.GetMillPolygonList().ActiveTools, aToolObject.T) == true && this.tabControl.SelectedIndex == 0)
				|| (this.mySelectedToolList.IsToolUsed(this.myDocument.CncEditor.GetDrills().ActiveTools, aToolObject.T) == true && this.tabControl.SelectedIndex == 1))
			{
				myLVI.SubItems.Add(myDocument.GetResourceString("cncGraF_28"));
			}
			else
			{
				myLVI.SubItems.Add(myDocument.GetResourceString("cncGraF_29"));
				myLVI.ForeColor = Color.LightGray;
			}

			myLVI.SubItems.Add(aToolObject.Name);

			if (tabControl.SelectedIndex == 0)
				myLVI.SubItems.Add(aToolObject.WorkingSpeedXY.ToString());
			myLVI.SubItems.Add(aToolObject.WorkingSpeedZ.ToString());
			myLVI.SubItems.Add(aToolObject.SpeedOfPullingOutTheTool.ToString());
			myLVI.SubItems.Add(aToolObject.Depth.ToString());
			myLVI.SubItems.Add(aToolObject.Diameter.ToString());
			myLVI.SubItems.Add(aToolObject.RepetitionOfProcessing.ToString());
			myLVI.SubItems.Add(aToolObject.CorrectionOfImmersionDepth.ToString());
			// The Z2 text is taken from comboBoxZ2's items, so the cell matches what the combo
			// shows for that value.
			switch (aToolObject.Z2EmbossingPenBoth)
			{
				case ToolProperty.Z2EmbossingPenBothEnum.Z2:
					myLVI.SubItems.Add((string)this.comboBoxZ2.Items[0]);
                    break;
				case ToolProperty.Z2EmbossingPenBothEnum.EmbossingPen:
					myLVI.SubItems.Add((string)this.comboBoxZ2.Items[1]);
					break;
				case ToolProperty.Z2EmbossingPenBothEnum.Both:
					myLVI.SubItems.Add((string)this.comboBoxZ2.Items[2]);
					break;
			}

			myLVI.SubItems.Add(aToolObject.NumberOfRevolutions.ToString());

			// Relay 0 is shown as "-". SaveTool later writes the combo's item text into this cell
			// instead.
			if (aToolObject.Relay == 0)
			{
				myLVI.SubItems.Add("-");
			}
			else
			{
				myLVI.SubItems.Add(aToolObject.Relay.ToString());
			}

			myLVI.Checked = aToolObject.Activ;

			return myLVI;
		}
		#endregion

		#region protected override void Dispose( bool disposing )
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgTool));
			this.groupBoxTool = new System.Windows.Forms.GroupBox();
			this.colorEditToolColor = new DevExpress.XtraEditors.ColorEdit();
			this.checkBoxRelayOnForPU = new System.Windows.Forms.CheckBox();
			this.checkBoxRelayOn = new System.Windows.Forms.CheckBox();
			this.labelWithDividerInfo = new System.Windows.Forms.LabelWithDivider();
			this.informationBoxSpeed = new Divelements.WizardFramework.InformationBox();
			this.comboBoxRelay = new System.Windows.Forms.ComboBox();
			this.checkBoxNumberOfRevolutions = new System.Windows.Forms.CheckBox();
			this.labelLevel = new System.Windows.Forms.Label();
			this.buttonNumberOfRevolutions = new System.Windows.Forms.Button();
			this.comboBoxNumberOfRevolutions = new System.Windows.Forms.ComboBox();
			this.comboBoxZ2 = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxHeightTotal = new System.Windows.Forms.TextBox();
			this.textBoxExCorrectionOfImmersionDepth = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExRepetitionOfProcessing = new De.Selmerex.TextBox.TextBoxEx();
			this.labelZ2 = new System.Windows.Forms.Label();
			this.labelHeightTotal = new System.Windows.Forms.Label();
			this.labelCorrectionOfImmersionDepth = new System.Windows.Forms.Label();
			this.labelRepetitionOfProcessing = new System.Windows.Forms.Label();
			this.buttonSetDiameter = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxNummer = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxDurchmesser = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxTiefe = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxHubgeschwindigkeit = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxVorschubZ = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelEditDurchmesser = new System.Windows.Forms.Label();
			this.labelEditTiefe = new System.Windows.Forms.Label();
			this.labelEditHubgeschwindigkeit = new System.Windows.Forms.Label();
			this.labelEditVorschubZ = new System.Windows.Forms.Label();
			this.labelEditVorschubXY = new System.Windows.Forms.Label();
			this.labelEditName = new System.Windows.Forms.Label();
			this.labelEditFarbe = new System.Windows.Forms.Label();
			this.textBoxVorschubXY = new De.Selmerex.TextBox.TextBoxEx();
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.listToolDraw = new System.Windows.Forms.ListView();
			this.columnHeaderNr = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderStatus = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderVorschubXY = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderVorschubZ = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderHubGeschw = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderTiefe = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderDurchmesser = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderRepetitionOfProcessing = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderCorrectionOfImmersionDepth = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderZ2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderNumberOfRevolutions = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderRelais = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.imageListColors = new System.Windows.Forms.ImageList(this.components);
			this.checkBoxShowUseTool = new System.Windows.Forms.CheckBox();
			this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBoxTool.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEditToolColor.Properties)).BeginInit();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTool
			// 
			this.groupBoxTool.AccessibleDescription = null;
			this.groupBoxTool.AccessibleName = null;
			resources.ApplyResources(this.groupBoxTool, "groupBoxTool");
			this.groupBoxTool.BackgroundImage = null;
			this.groupBoxTool.Controls.Add(this.colorEditToolColor);
			this.groupBoxTool.Controls.Add(this.checkBoxRelayOnForPU);
			this.groupBoxTool.Controls.Add(this.checkBoxRelayOn);
			this.groupBoxTool.Controls.Add(this.labelWithDividerInfo);
			this.groupBoxTool.Controls.Add(this.informationBoxSpeed);
			this.groupBoxTool.Controls.Add(this.comboBoxRelay);
			this.groupBoxTool.Controls.Add(this.checkBoxNumberOfRevolutions);
			this.groupBoxTool.Controls.Add(this.labelLevel);
			this.groupBoxTool.Controls.Add(this.buttonNumberOfRevolutions);
			this.groupBoxTool.Controls.Add(this.comboBoxNumberOfRevolutions);
			this.groupBoxTool.Controls.Add(this.comboBoxZ2);
			this.groupBoxTool.Controls.Add(this.label9);
			this.groupBoxTool.Controls.Add(this.label8);
			this.groupBoxTool.Controls.Add(this.label7);
			this.groupBoxTool.Controls.Add(this.textBoxHeightTotal);
			this.groupBoxTool.Controls.Add(this.textBoxExCorrectionOfImmersionDepth);
			this.groupBoxTool.Controls.Add(this.textBoxExRepetitionOfProcessing);
			this.groupBoxTool.Controls.Add(this.labelZ2);
			this.groupBoxTool.Controls.Add(this.labelHeightTotal);
			this.groupBoxTool.Controls.Add(this.labelCorrectionOfImmersionDepth);
			this.groupBoxTool.Controls.Add(this.labelRepetitionOfProcessing);
			this.groupBoxTool.Controls.Add(this.buttonSetDiameter);
			this.groupBoxTool.Controls.Add(this.label6);
			this.groupBoxTool.Controls.Add(this.label5);
			this.groupBoxTool.Controls.Add(this.label4);
			this.groupBoxTool.Controls.Add(this.label3);
			this.groupBoxTool.Controls.Add(this.label2);
			this.groupBoxTool.Controls.Add(this.textBoxNummer);
			this.groupBoxTool.Controls.Add(this.label1);
			this.groupBoxTool.Controls.Add(this.textBoxDurchmesser);
			this.groupBoxTool.Controls.Add(this.textBoxTiefe);
			this.groupBoxTool.Controls.Add(this.textBoxHubgeschwindigkeit);
			this.groupBoxTool.Controls.Add(this.textBoxVorschubZ);
			this.groupBoxTool.Controls.Add(this.textBoxName);
			this.groupBoxTool.Controls.Add(this.labelEditDurchmesser);
			this.groupBoxTool.Controls.Add(this.labelEditTiefe);
			this.groupBoxTool.Controls.Add(this.labelEditHubgeschwindigkeit);
			this.groupBoxTool.Controls.Add(this.labelEditVorschubZ);
			this.groupBoxTool.Controls.Add(this.labelEditVorschubXY);
			this.groupBoxTool.Controls.Add(this.labelEditName);
			this.groupBoxTool.Controls.Add(this.labelEditFarbe);
			this.groupBoxTool.Controls.Add(this.textBoxVorschubXY);
			this.groupBoxTool.Font = null;
			this.groupBoxTool.Name = "groupBoxTool";
			this.groupBoxTool.TabStop = false;
			// 
			// colorEditToolColor
			// 
			resources.ApplyResources(this.colorEditToolColor, "colorEditToolColor");
			this.colorEditToolColor.BackgroundImage = null;
			this.colorEditToolColor.Name = "colorEditToolColor";
			this.colorEditToolColor.Properties.AccessibleDescription = null;
			this.colorEditToolColor.Properties.AccessibleName = null;
			this.colorEditToolColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditToolColor.Properties.AutoHeight")));
			this.colorEditToolColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditToolColor.Properties.Buttons"))))});
			this.colorEditToolColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditToolColor.Properties.Mask.AutoComplete")));
			this.colorEditToolColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditToolColor.Properties.Mask.BeepOnError")));
			this.colorEditToolColor.Properties.Mask.EditMask = resources.GetString("colorEditToolColor.Properties.Mask.EditMask");
			this.colorEditToolColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditToolColor.Properties.Mask.IgnoreMaskBlank")));
			this.colorEditToolColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditToolColor.Properties.Mask.MaskType")));
			this.colorEditToolColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditToolColor.Properties.Mask.PlaceHolder")));
			this.colorEditToolColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditToolColor.Properties.Mask.SaveLiteral")));
			this.colorEditToolColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditToolColor.Properties.Mask.ShowPlaceHolders")));
			this.colorEditToolColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditToolColor.Properties.Mask.UseMaskAsDisplayFormat")));
			this.colorEditToolColor.Properties.NullValuePrompt = resources.GetString("colorEditToolColor.Properties.NullValuePrompt");
			this.colorEditToolColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditToolColor.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// checkBoxRelayOnForPU
			// 
			this.checkBoxRelayOnForPU.AccessibleDescription = null;
			this.checkBoxRelayOnForPU.AccessibleName = null;
			resources.ApplyResources(this.checkBoxRelayOnForPU, "checkBoxRelayOnForPU");
			this.checkBoxRelayOnForPU.BackgroundImage = null;
			this.checkBoxRelayOnForPU.Font = null;
			this.checkBoxRelayOnForPU.Name = "checkBoxRelayOnForPU";
			this.checkBoxRelayOnForPU.UseVisualStyleBackColor = true;
			this.checkBoxRelayOnForPU.CheckedChanged += new System.EventHandler(this.checkBoxRelayOnForPU_CheckedChanged);
			// 
			// checkBoxRelayOn
			// 
			this.checkBoxRelayOn.AccessibleDescription = null;
			this.checkBoxRelayOn.AccessibleName = null;
			resources.ApplyResources(this.checkBoxRelayOn, "checkBoxRelayOn");
			this.checkBoxRelayOn.BackgroundImage = null;
			this.checkBoxRelayOn.Font = null;
			this.checkBoxRelayOn.Name = "checkBoxRelayOn";
			this.checkBoxRelayOn.UseVisualStyleBackColor = true;
			this.checkBoxRelayOn.CheckedChanged += new System.EventHandler(this.checkBoxRelayOn_CheckedChanged);
			// 
			// labelWithDividerInfo
			// 
			this.labelWithDividerInfo.AccessibleDescription = null;
			this.labelWithDividerInfo.AccessibleName = null;
			resources.ApplyResources(this.labelWithDividerInfo, "labelWithDividerInfo");
			this.labelWithDividerInfo.Font = null;
			this.labelWithDividerInfo.Name = "labelWithDividerInfo";
			// 
			// informationBoxSpeed
			// 
			this.informationBoxSpeed.AccessibleDescription = null;
			this.informationBoxSpeed.AccessibleName = null;
			resources.ApplyResources(this.informationBoxSpeed, "informationBoxSpeed");
			this.informationBoxSpeed.BackgroundImage = null;
			this.informationBoxSpeed.Font = null;
			this.informationBoxSpeed.Name = "informationBoxSpeed";
			// 
			// comboBoxRelay
			// 
			this.comboBoxRelay.AccessibleDescription = null;
			this.comboBoxRelay.AccessibleName = null;
			resources.ApplyResources(this.comboBoxRelay, "comboBoxRelay");
			this.comboBoxRelay.BackgroundImage = null;
			this.comboBoxRelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRelay.Font = null;
			this.comboBoxRelay.FormattingEnabled = true;
			this.comboBoxRelay.Items.AddRange(new object[] {
														   resources.GetString("comboBoxRelay.Items"),
														   resources.GetString("comboBoxRelay.Items1"),
														   resources.GetString("comboBoxRelay.Items2"),
														   resources.GetString("comboBoxRelay.Items3"),
														   resources.GetString("comboBoxRelay.Items4"),
														   resources.GetString("comboBoxRelay.Items5"),
														   resources.GetString("comboBoxRelay.Items6")});
			this.comboBoxRelay.Name = "comboBoxRelay";
			// 
			// checkBoxNumberOfRevolutions
			// 
			this.checkBoxNumberOfRevolutions.AccessibleDescription = null;
			this.checkBoxNumberOfRevolutions.AccessibleName = null;
			resources.ApplyResources(this.checkBoxNumberOfRevolutions, "checkBoxNumberOfRevolutions");
			this.checkBoxNumberOfRevolutions.BackgroundImage = null;
			this.checkBoxNumberOfRevolutions.Font = null;
			this.checkBoxNumberOfRevolutions.Name = "checkBoxNumberOfRevolutions";
			this.checkBoxNumberOfRevolutions.UseVisualStyleBackColor = true;
			this.checkBoxNumberOfRevolutions.CheckedChanged += new System.EventHandler(this.checkBoxNumberOfRevolutions_CheckedChanged);
			// 
			// labelLevel
			// 
			this.labelLevel.AccessibleDescription = null;
			this.labelLevel.AccessibleName = null;
			resources.ApplyResources(this.labelLevel, "labelLevel");
			this.labelLevel.Font = null;
			this.labelLevel.Name = "labelLevel";
			// 
			// buttonNumberOfRevolutions
			// 
			this.buttonNumberOfRevolutions.AccessibleDescription = null;
			this.buttonNumberOfRevolutions.AccessibleName = null;
			resources.ApplyResources(this.buttonNumberOfRevolutions, "buttonNumberOfRevolutions");
			this.buttonNumberOfRevolutions.BackgroundImage = null;
			this.buttonNumberOfRevolutions.Font = null;
			this.buttonNumberOfRevolutions.Name = "buttonNumberOfRevolutions";
			this.buttonNumberOfRevolutions.Click += new System.EventHandler(this.buttonNumberOfRevolutions_Click);
			// 
			// comboBoxNumberOfRevolutions
			// 
			this.comboBoxNumberOfRevolutions.AccessibleDescription = null;
			this.comboBoxNumberOfRevolutions.AccessibleName = null;
			resources.ApplyResources(this.comboBoxNumberOfRevolutions, "comboBoxNumberOfRevolutions");
			this.comboBoxNumberOfRevolutions.BackgroundImage = null;
			this.comboBoxNumberOfRevolutions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNumberOfRevolutions.Font = null;
			this.comboBoxNumberOfRevolutions.FormattingEnabled = true;
			this.comboBoxNumberOfRevolutions.Items.AddRange(new object[] {
																			 resources.GetString("comboBoxNumberOfRevolutions.Items"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items1"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items2"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items3"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items4"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items5"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items6"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items7"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items8"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items9"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items10"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items11"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items12"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items13"),
																			 resources.GetString("comboBoxNumberOfRevolutions.Items14")});
			this.comboBoxNumberOfRevolutions.Name = "comboBoxNumberOfRevolutions";
			// 
			// comboBoxZ2
			// 
			this.comboBoxZ2.AccessibleDescription = null;
			this.comboBoxZ2.AccessibleName = null;
			resources.ApplyResources(this.comboBoxZ2, "comboBoxZ2");
			this.comboBoxZ2.BackgroundImage = null;
			this.comboBoxZ2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxZ2.Font = null;
			this.comboBoxZ2.FormattingEnabled = true;
			this.comboBoxZ2.Items.AddRange(new object[] {
															resources.GetString("comboBoxZ2.Items"),
															resources.GetString("comboBoxZ2.Items1"),
															resources.GetString("comboBoxZ2.Items2")});
			this.comboBoxZ2.Name = "comboBoxZ2";
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Font = null;
			this.label9.Name = "label9";
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Font = null;
			this.label8.Name = "label8";
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Font = null;
			this.label7.Name = "label7";
			// 
			// textBoxHeightTotal
			// 
			this.textBoxHeightTotal.AccessibleDescription = null;
			this.textBoxHeightTotal.AccessibleName = null;
			resources.ApplyResources(this.textBoxHeightTotal, "textBoxHeightTotal");
			this.textBoxHeightTotal.BackgroundImage = null;
			this.textBoxHeightTotal.Font = null;
			this.textBoxHeightTotal.Name = "textBoxHeightTotal";
			this.textBoxHeightTotal.ReadOnly = true;
			// 
			// textBoxExCorrectionOfImmersionDepth
			// 
			this.textBoxExCorrectionOfImmersionDepth.AccessibleDescription = null;
			this.textBoxExCorrectionOfImmersionDepth.AccessibleName = null;
			resources.ApplyResources(this.textBoxExCorrectionOfImmersionDepth, "textBoxExCorrectionOfImmersionDepth");
			this.textBoxExCorrectionOfImmersionDepth.BackgroundImage = null;
			this.textBoxExCorrectionOfImmersionDepth.DecimalOnly = true;
			this.textBoxExCorrectionOfImmersionDepth.DefaultText = true;
			this.textBoxExCorrectionOfImmersionDepth.DigitOnly = false;
			this.textBoxExCorrectionOfImmersionDepth.Font = null;
			this.textBoxExCorrectionOfImmersionDepth.Name = "textBoxExCorrectionOfImmersionDepth";
			this.textBoxExCorrectionOfImmersionDepth.SignDecimalOnly = false;
			// 
			// textBoxExRepetitionOfProcessing
			// 
			this.textBoxExRepetitionOfProcessing.AccessibleDescription = null;
			this.textBoxExRepetitionOfProcessing.AccessibleName = null;
			resources.ApplyResources(this.textBoxExRepetitionOfProcessing, "textBoxExRepetitionOfProcessing");
			this.textBoxExRepetitionOfProcessing.BackgroundImage = null;
			this.textBoxExRepetitionOfProcessing.DecimalOnly = false;
			this.textBoxExRepetitionOfProcessing.DefaultText = true;
			this.textBoxExRepetitionOfProcessing.DigitOnly = true;
			this.textBoxExRepetitionOfProcessing.Font = null;
			this.textBoxExRepetitionOfProcessing.Name = "textBoxExRepetitionOfProcessing";
			this.textBoxExRepetitionOfProcessing.SignDecimalOnly = false;
			// 
			// labelZ2
			// 
			this.labelZ2.AccessibleDescription = null;
			this.labelZ2.AccessibleName = null;
			resources.ApplyResources(this.labelZ2, "labelZ2");
			this.labelZ2.Font = null;
			this.labelZ2.Name = "labelZ2";
			// 
			// labelHeightTotal
			// 
			this.labelHeightTotal.AccessibleDescription = null;
			this.labelHeightTotal.AccessibleName = null;
			resources.ApplyResources(this.labelHeightTotal, "labelHeightTotal");
			this.labelHeightTotal.Font = null;
			this.labelHeightTotal.Name = "labelHeightTotal";
			// 
			// labelCorrectionOfImmersionDepth
			// 
			this.labelCorrectionOfImmersionDepth.AccessibleDescription = null;
			this.labelCorrectionOfImmersionDepth.AccessibleName = null;
			resources.ApplyResources(this.labelCorrectionOfImmersionDepth, "labelCorrectionOfImmersionDepth");
			this.labelCorrectionOfImmersionDepth.Font = null;
			this.labelCorrectionOfImmersionDepth.Name = "labelCorrectionOfImmersionDepth";
			// 
			// labelRepetitionOfProcessing
			// 
			this.labelRepetitionOfProcessing.AccessibleDescription = null;
			this.labelRepetitionOfProcessing.AccessibleName = null;
			resources.ApplyResources(this.labelRepetitionOfProcessing, "labelRepetitionOfProcessing");
			this.labelRepetitionOfProcessing.Font = null;
			this.labelRepetitionOfProcessing.Name = "labelRepetitionOfProcessing";
			// 
			// buttonSetDiameter
			// 
			this.buttonSetDiameter.AccessibleDescription = null;
			this.buttonSetDiameter.AccessibleName = null;
			resources.ApplyResources(this.buttonSetDiameter, "buttonSetDiameter");
			this.buttonSetDiameter.BackgroundImage = null;
			this.buttonSetDiameter.Font = null;
			this.buttonSetDiameter.Name = "buttonSetDiameter";
			this.buttonSetDiameter.Click += new System.EventHandler(this.buttonSetDiameter_Click);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBoxNummer
			// 
			this.textBoxNummer.AccessibleDescription = null;
			this.textBoxNummer.AccessibleName = null;
			resources.ApplyResources(this.textBoxNummer, "textBoxNummer");
			this.textBoxNummer.BackgroundImage = null;
			this.textBoxNummer.Font = null;
			this.textBoxNummer.Name = "textBoxNummer";
			this.textBoxNummer.ReadOnly = true;
			this.textBoxNummer.TabStop = false;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// textBoxDurchmesser
			// 
			this.textBoxDurchmesser.AccessibleDescription = null;
			this.textBoxDurchmesser.AccessibleName = null;
			resources.ApplyResources(this.textBoxDurchmesser, "textBoxDurchmesser");
			this.textBoxDurchmesser.BackgroundImage = null;
			this.textBoxDurchmesser.DecimalOnly = true;
			this.textBoxDurchmesser.DefaultText = true;
			this.textBoxDurchmesser.DigitOnly = false;
			this.textBoxDurchmesser.Font = null;
			this.textBoxDurchmesser.Name = "textBoxDurchmesser";
			this.textBoxDurchmesser.SignDecimalOnly = false;
			// 
			// textBoxTiefe
			// 
			this.textBoxTiefe.AccessibleDescription = null;
			this.textBoxTiefe.AccessibleName = null;
			resources.ApplyResources(this.textBoxTiefe, "textBoxTiefe");
			this.textBoxTiefe.BackgroundImage = null;
			this.textBoxTiefe.DecimalOnly = true;
			this.textBoxTiefe.DefaultText = true;
			this.textBoxTiefe.DigitOnly = false;
			this.textBoxTiefe.Font = null;
			this.textBoxTiefe.Name = "textBoxTiefe";
			this.textBoxTiefe.SignDecimalOnly = false;
			// 
			// textBoxHubgeschwindigkeit
			// 
			this.textBoxHubgeschwindigkeit.AccessibleDescription = null;
			this.textBoxHubgeschwindigkeit.AccessibleName = null;
			resources.ApplyResources(this.textBoxHubgeschwindigkeit, "textBoxHubgeschwindigkeit");
			this.textBoxHubgeschwindigkeit.BackgroundImage = null;
			this.textBoxHubgeschwindigkeit.DecimalOnly = true;
			this.textBoxHubgeschwindigkeit.DefaultText = true;
			this.textBoxHubgeschwindigkeit.DigitOnly = false;
			this.textBoxHubgeschwindigkeit.Font = null;
			this.textBoxHubgeschwindigkeit.Name = "textBoxHubgeschwindigkeit";
			this.textBoxHubgeschwindigkeit.SignDecimalOnly = false;
			// 
			// textBoxVorschubZ
			// 
			this.textBoxVorschubZ.AccessibleDescription = null;
			this.textBoxVorschubZ.AccessibleName = null;
			resources.ApplyResources(this.textBoxVorschubZ, "textBoxVorschubZ");
			this.textBoxVorschubZ.BackgroundImage = null;
			this.textBoxVorschubZ.DecimalOnly = true;
			this.textBoxVorschubZ.DefaultText = true;
			this.textBoxVorschubZ.DigitOnly = false;
			this.textBoxVorschubZ.Font = null;
			this.textBoxVorschubZ.Name = "textBoxVorschubZ";
			this.textBoxVorschubZ.SignDecimalOnly = false;
			// 
			// textBoxName
			// 
			this.textBoxName.AccessibleDescription = null;
			this.textBoxName.AccessibleName = null;
			resources.ApplyResources(this.textBoxName, "textBoxName");
			this.textBoxName.BackgroundImage = null;
			this.textBoxName.Font = null;
			this.textBoxName.Name = "textBoxName";
			// 
			// labelEditDurchmesser
			// 
			this.labelEditDurchmesser.AccessibleDescription = null;
			this.labelEditDurchmesser.AccessibleName = null;
			resources.ApplyResources(this.labelEditDurchmesser, "labelEditDurchmesser");
			this.labelEditDurchmesser.Font = null;
			this.labelEditDurchmesser.Name = "labelEditDurchmesser";
			// 
			// labelEditTiefe
			// 
			this.labelEditTiefe.AccessibleDescription = null;
			this.labelEditTiefe.AccessibleName = null;
			resources.ApplyResources(this.labelEditTiefe, "labelEditTiefe");
			this.labelEditTiefe.Font = null;
			this.labelEditTiefe.Name = "labelEditTiefe";
			// 
			// labelEditHubgeschwindigkeit
			// 
			this.labelEditHubgeschwindigkeit.AccessibleDescription = null;
			this.labelEditHubgeschwindigkeit.AccessibleName = null;
			resources.ApplyResources(this.labelEditHubgeschwindigkeit, "labelEditHubgeschwindigkeit");
			this.labelEditHubgeschwindigkeit.Font = null;
			this.labelEditHubgeschwindigkeit.Name = "labelEditHubgeschwindigkeit";
			// 
			// labelEditVorschubZ
			// 
			this.labelEditVorschubZ.AccessibleDescription = null;
			this.labelEditVorschubZ.AccessibleName = null;
			resources.ApplyResources(this.labelEditVorschubZ, "labelEditVorschubZ");
			this.labelEditVorschubZ.Font = null;
			this.labelEditVorschubZ.Name = "labelEditVorschubZ";
			// 
			// labelEditVorschubXY
			// 
			this.labelEditVorschubXY.AccessibleDescription = null;
			this.labelEditVorschubXY.AccessibleName = null;
			resources.ApplyResources(this.labelEditVorschubXY, "labelEditVorschubXY");
			this.labelEditVorschubXY.Font = null;
			this.labelEditVorschubXY.Name = "labelEditVorschubXY";
			// 
			// labelEditName
			// 
			this.labelEditName.AccessibleDescription = null;
			this.labelEditName.AccessibleName = null;
			resources.ApplyResources(this.labelEditName, "labelEditName");
			this.labelEditName.Font = null;
			this.labelEditName.Name = "labelEditName";
			// 
			// labelEditFarbe
			// 
			this.labelEditFarbe.AccessibleDescription = null;
			this.labelEditFarbe.AccessibleName = null;
			resources.ApplyResources(this.labelEditFarbe, "labelEditFarbe");
			this.labelEditFarbe.Font = null;
			this.labelEditFarbe.Name = "labelEditFarbe";
			// 
			// textBoxVorschubXY
			// 
			this.textBoxVorschubXY.AccessibleDescription = null;
			this.textBoxVorschubXY.AccessibleName = null;
			resources.ApplyResources(this.textBoxVorschubXY, "textBoxVorschubXY");
			this.textBoxVorschubXY.BackgroundImage = null;
			this.textBoxVorschubXY.DecimalOnly = true;
			this.textBoxVorschubXY.DefaultText = true;
			this.textBoxVorschubXY.DigitOnly = false;
			this.textBoxVorschubXY.Font = null;
			this.textBoxVorschubXY.Name = "textBoxVorschubXY";
			this.textBoxVorschubXY.SignDecimalOnly = false;
			// 
			// buttonSelectAll
			// 
			this.buttonSelectAll.AccessibleDescription = null;
			this.buttonSelectAll.AccessibleName = null;
			resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
			this.buttonSelectAll.BackgroundImage = null;
			this.buttonSelectAll.Font = null;
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// listToolDraw
			// 
			this.listToolDraw.AccessibleDescription = null;
			this.listToolDraw.AccessibleName = null;
			resources.ApplyResources(this.listToolDraw, "listToolDraw");
			this.listToolDraw.BackgroundImage = null;
			this.listToolDraw.CheckBoxes = true;
			this.listToolDraw.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeaderNr,
																						   this.columnHeaderStatus,
																						   this.columnHeaderName,
																						   this.columnHeaderVorschubXY,
																						   this.columnHeaderVorschubZ,
																						   this.columnHeaderHubGeschw,
																						   this.columnHeaderTiefe,
																						   this.columnHeaderDurchmesser,
																						   this.columnHeaderRepetitionOfProcessing,
																						   this.columnHeaderCorrectionOfImmersionDepth,
																						   this.columnHeaderZ2,
																						   this.columnHeaderNumberOfRevolutions,
																						   this.columnHeaderRelais});
			this.listToolDraw.Font = null;
			this.listToolDraw.FullRowSelect = true;
			this.listToolDraw.GridLines = true;
			this.listToolDraw.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listToolDraw.HideSelection = false;
			this.listToolDraw.MultiSelect = false;
			this.listToolDraw.Name = "listToolDraw";
			this.listToolDraw.SmallImageList = this.imageListColors;
			this.listToolDraw.UseCompatibleStateImageBehavior = false;
			this.listToolDraw.View = System.Windows.Forms.View.Details;
			this.listToolDraw.SelectedIndexChanged += new System.EventHandler(this.listViewTool_SelectedIndexChanged);
			// 
			// columnHeaderNr
			// 
			resources.ApplyResources(this.columnHeaderNr, "columnHeaderNr");
			// 
			// columnHeaderStatus
			// 
			resources.ApplyResources(this.columnHeaderStatus, "columnHeaderStatus");
			// 
			// columnHeaderName
			// 
			resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
			// 
			// columnHeaderVorschubXY
			// 
			resources.ApplyResources(this.columnHeaderVorschubXY, "columnHeaderVorschubXY");
			// 
			// columnHeaderVorschubZ
			// 
			resources.ApplyResources(this.columnHeaderVorschubZ, "columnHeaderVorschubZ");
			// 
			// columnHeaderHubGeschw
			// 
			resources.ApplyResources(this.columnHeaderHubGeschw, "columnHeaderHubGeschw");
			// 
			// columnHeaderTiefe
			// 
			resources.ApplyResources(this.columnHeaderTiefe, "columnHeaderTiefe");
			// 
			// columnHeaderDurchmesser
			// 
			resources.ApplyResources(this.columnHeaderDurchmesser, "columnHeaderDurchmesser");
			// 
			// columnHeaderRepetitionOfProcessing
			// 
			resources.ApplyResources(this.columnHeaderRepetitionOfProcessing, "columnHeaderRepetitionOfProcessing");
			// 
			// columnHeaderCorrectionOfImmersionDepth
			// 
			resources.ApplyResources(this.columnHeaderCorrectionOfImmersionDepth, "columnHeaderCorrectionOfImmersionDepth");
			// 
			// columnHeaderZ2
			// 
			resources.ApplyResources(this.columnHeaderZ2, "columnHeaderZ2");
			// 
			// columnHeaderNumberOfRevolutions
			// 
			resources.ApplyResources(this.columnHeaderNumberOfRevolutions, "columnHeaderNumberOfRevolutions");
			// 
			// columnHeaderRelais
			// 
			resources.ApplyResources(this.columnHeaderRelais, "columnHeaderRelais");
			// 
			// imageListColors
			// 
			this.imageListColors.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageListColors, "imageListColors");
			this.imageListColors.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// checkBoxShowUseTool
			// 
			this.checkBoxShowUseTool.AccessibleDescription = null;
			this.checkBoxShowUseTool.AccessibleName = null;
			resources.ApplyResources(this.checkBoxShowUseTool, "checkBoxShowUseTool");
			this.checkBoxShowUseTool.BackgroundImage = null;
			this.checkBoxShowUseTool.Font = null;
			this.checkBoxShowUseTool.Name = "checkBoxShowUseTool";
			this.checkBoxShowUseTool.CheckedChanged += new System.EventHandler(this.checkBoxShowUseTool_CheckedChanged);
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
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// columnHeader7
			// 
			resources.ApplyResources(this.columnHeader7, "columnHeader7");
			// 
			// columnHeader8
			// 
			resources.ApplyResources(this.columnHeader8, "columnHeader8");
			// 
			// tabControl
			// 
			this.tabControl.AccessibleDescription = null;
			this.tabControl.AccessibleName = null;
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.BackgroundImage = null;
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Font = null;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleDescription = null;
			this.tabPage1.AccessibleName = null;
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.BackgroundImage = null;
			this.tabPage1.Font = null;
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.AccessibleDescription = null;
			this.tabPage2.AccessibleName = null;
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.BackgroundImage = null;
			this.tabPage2.Font = null;
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// buttonHelp
			// 
			this.buttonHelp.AccessibleDescription = null;
			this.buttonHelp.AccessibleName = null;
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.BackgroundImage = null;
			this.buttonHelp.Font = null;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// DlgTool
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.buttonOK;
			this.Controls.Add(this.checkBoxShowUseTool);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.listToolDraw);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxTool);
			this.Controls.Add(this.buttonSelectAll);
			this.Controls.Add(this.tabControl);
			this.Font = null;
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "DlgTool";
			this.ShowInTaskbar = false;
			this.groupBoxTool.ResumeLayout(false);
			this.groupBoxTool.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEditToolColor.Properties)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region private void buttonSelectAll_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Only ticks the check boxes; the Activ flags change when UpdateActiv runs on tab switch
		/// or close.
		/// </summary>
		private void buttonSelectAll_Click(object sender, System.EventArgs e)
		{
			for (int i=0; i < listToolDraw.Items.Count; i++)
			{
				listToolDraw.Items[i].Checked = true;
			}
		}
		#endregion

		/// <summary>
		/// With single selection, moving to another row raises this event first with no selection
		/// (disabling the editors) and then with the new row. The list is focused first, so the
		/// programmatic fills below fail the focus test in Text_Changed and do not save. The
		/// editors still hold the previous row's values at that point, so those values are saved to
		/// myLastSelectedTool before being overwritten.
		/// </summary>
		private void listViewTool_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.listToolDraw.SelectedItems.Count == 1)
			{
				this.listToolDraw.Focus();
				string myKey = this.listToolDraw.SelectedItems[0].Text;
				if (myKey != null)
				{
					// The row text is the tool number. GetTool finds it in the current list, and a
					// null result leaves the editors as they are.
					ToolProperty myTool = this.mySelectedToolList.GetTool(int.Parse(myKey));
					if (myTool != null)
					{
						// ToolNummer speichern
						int mySelektedIndex = listToolDraw.SelectedItems[0].Index;
						// Vorhanden tool aktualisieren
						if (myLastSelectedTool != -1)
						{
							SaveTool(myLastSelectedTool, tabControl.SelectedIndex);
						}

						this.textBoxNummer.Text = myTool.T.ToString();
						this.textBoxName.Text = myTool.Name;
						if (tabControl.SelectedIndex == 0)
							this.textBoxVorschubXY.Text = myTool.WorkingSpeedXY.ToString();
						this.textBoxVorschubZ.Text = myTool.WorkingSpeedZ.ToString();
						this.textBoxHubgeschwindigkeit.Text = myTool.SpeedOfPullingOutTheTool.ToString();
						this.textBoxTiefe.Text = myTool.Depth.ToString();
						this.textBoxDurchmesser.Text = myTool.Diameter.ToString();
						this.colorEditToolColor.Color = Color.FromArgb(myTool.Argb);
						this.textBoxExRepetitionOfProcessing.Text = myTool.RepetitionOfProcessing.ToString();
						this.textBoxExCorrectionOfImmersionDepth.Text = myTool.CorrectionOfImmersionDepth.ToString();
						// Example: Depth 2, RepetitionOfProcessing 3 and
						// CorrectionOfImmersionDepth 0.5 give 2 + 3 × 0.5 = 3.5.
						this.textBoxHeightTotal.Text = ((decimal)System.Math.Round((double)(myTool.Depth + (myTool.RepetitionOfProcessing * myTool.CorrectionOfImmersionDepth)),3)).ToString();

						switch (myTool.Z2EmbossingPenBoth)
						{
							case ToolProperty.Z2EmbossingPenBothEnum.Z2:
								this.comboBoxZ2.SelectedIndex = 0;
								break;
							case ToolProperty.Z2EmbossingPenBothEnum.EmbossingPen:
								this.comboBoxZ2.SelectedIndex = 1;
								break;
							case ToolProperty.Z2EmbossingPenBothEnum.Both:
								this.comboBoxZ2.SelectedIndex = 2;
								break;
					
						}

						// Umdrehungsgeschwindigkeit
						this.comboBoxNumberOfRevolutions.SelectedIndex = myTool.NumberOfRevolutions-1;
						// Relaisausgang
						if (myTool.Relay == 0)
						{
							this.comboBoxRelay.SelectedIndex = 0;
						}
						else
						{
							// Inverse of the mapping in SaveTool: Relay 5 gives index 3.
							this.comboBoxRelay.SelectedIndex = myTool.Relay - 2;
						}

						// letztes Tool für das Update
						this.myLastSelectedTool = mySelektedIndex;
						//noch einmal selectieren da sonst die Änderungen nicht richtig gesetzt werden. 
						this.listToolDraw.Items[this.myLastSelectedTool].Selected = true;
        
						// The editors are enabled only after their values are in place.
						this.EnabledDialog(true);
					}
				}
			}
			else
			{
				// Zero selected rows, including the first half of a selection change, disables the
				// editors.
				this.EnabledDialog(false);
			}
		}

		#region public void EnabledDialog(bool aType)
		/// <summary>
		/// Enables or disables the editors together; on tab 1 the XY box is always emptied and
		/// disabled. The revolutions combo is enabled only when aType is true and motor levels are
		/// on. The relay combo and its PU check box are enabled only when aType is true and relays
		/// are on.
		/// </summary>
		public void EnabledDialog(bool aType)
		{
			//Textboxen anzeigen bzw. unsichtbar machen
			this.textBoxNummer.Enabled = aType;
			this.textBoxName.Enabled = aType;
			// XY / Z
			if (this.tabControl.SelectedIndex == 0)
				this.textBoxVorschubXY.Enabled = aType;
			else
			{
				this.textBoxVorschubXY.Text = "";
				this.textBoxVorschubXY.Enabled = false;
			}

			this.textBoxVorschubZ.Enabled = aType;
			this.textBoxHubgeschwindigkeit.Enabled = aType;
			this.textBoxDurchmesser.Enabled = aType;
			this.textBoxTiefe.Enabled = aType;
			this.colorEditToolColor.Enabled = aType;

			
			this.textBoxExRepetitionOfProcessing.Enabled = aType;
			this.textBoxExCorrectionOfImmersionDepth.Enabled = aType;
			this.textBoxHeightTotal.Enabled = aType;

			this.comboBoxZ2.Enabled = aType;

			this.buttonSetDiameter.Enabled = aType;

			// Motorlevel
			if ((aType == true) && (myParent.Document.Settings.MotorLevel.On == true))
			{
				this.comboBoxNumberOfRevolutions.Enabled = true;
			}
			else
			{
				this.comboBoxNumberOfRevolutions.Enabled = false;
			}

			if ((aType == true) && (myParent.Document.Settings.Toolbox.RelaysOn == true))
			{
				this.comboBoxRelay.Enabled = true;
				this.checkBoxRelayOnForPU.Enabled = true;
			}
			else
			{
				this.comboBoxRelay.Enabled = false;
				this.checkBoxRelayOnForPU.Enabled = false;
			}
		}
		#endregion

		#region private void SaveTool(int aIndex, int aList)
		/// <summary>
		/// Writes the editors into the tool shown in row aIndex, using aList (0 or 1) to pick that
		/// row's column layout; callers pass the tab whose rows are displayed. An empty text box
		/// leaves its property unchanged, and numbers are parsed with Convert using the current
		/// culture. It then redraws the row's swatch, passes the tool to UpdateTool and copies the
		/// colour to the radius editor's tool of the same number if one exists. Finally it rewrites
		/// the row's cells from the editor text and sets myDataChange.
		/// </summary>
		private void SaveTool(int aIndex, int aList)
		{
			// Angezeigtes Tool updaten
			// Subitems von Teil beginnend 
			// Feld 0 / Subitem 0 = nummer
			// sonst  / Subitem n-1
			string myKey = this.listToolDraw.Items[aIndex].SubItems[0].Text;
			// The tool is found by the number in cell 0, not by row index, because filtering makes
			// row positions and list positions differ.
			ToolProperty myTool = this.mySelectedToolList.GetTool(int.Parse(myKey));

			myTool.Name = this.textBoxName.Text;
			myTool.Argb = this.colorEditToolColor.Color.ToArgb();

			// XY feed is stored only for tab-0 rows; on tab 1 the box is empty anyway.
			if (this.textBoxVorschubXY.Text.Length>0 && aList == 0)
				myTool.WorkingSpeedXY = System.Convert.ToDouble(this.textBoxVorschubXY.Text);

			if (this.textBoxVorschubZ.Text.Length>0)
				myTool.WorkingSpeedZ = System.Convert.ToDouble(this.textBoxVorschubZ.Text);

			if (this.textBoxHubgeschwindigkeit.Text.Length>0)
				myTool.SpeedOfPullingOutTheTool = System.Convert.ToDouble(this.textBoxHubgeschwindigkeit.Text);

			if (this.textBoxTiefe.Text.Length>0)
				myTool.Depth = System.Convert.ToDouble(this.textBoxTiefe.Text);

			if (this.textBoxDurchmesser.Text.Length > 0)
				myTool.Diameter = System.Convert.ToDouble(this.textBoxDurchmesser.Text);

			if (this.textBoxExRepetitionOfProcessing.Text.Length > 0)
				myTool.RepetitionOfProcessing = System.Convert.ToInt32(this.textBoxExRepetitionOfProcessing.Text);

			if (this.textBoxExCorrectionOfImmersionDepth.Text.Length > 0)
				myTool.CorrectionOfImmersionDepth = System.Convert.ToDouble(this.textBoxExCorrectionOfImmersionDepth.Text);

			switch(this.comboBoxZ2.SelectedIndex)
			{
				case 0:
					myTool.Z2EmbossingPenBoth = ToolProperty.Z2EmbossingPenBothEnum.Z2;
					break;
				case 1:
					myTool.Z2EmbossingPenBoth = ToolProperty.Z2EmbossingPenBothEnum.EmbossingPen;
					break;
				case 2:
					myTool.Z2EmbossingPenBoth = ToolProperty.Z2EmbossingPenBothEnum.Both;
					break;
			}

			// Motorlevel
			if (this.comboBoxNumberOfRevolutions.SelectedIndex != -1)
			{
				// The item text itself is parsed, so the stored level is whatever number the
				// selected entry shows.
				myTool.NumberOfRevolutions = (byte)Convert.ToInt32(this.comboBoxNumberOfRevolutions.SelectedItem);
			}

			// Relaisausgang
			if (this.comboBoxRelay.SelectedIndex == 0)
			{
				// Index 0 stores 0, and any other index i stores i + 2 (index 3 gives 5). With
				// nothing selected, -1 + 2 stores 1.
				myTool.Relay = (byte)this.comboBoxRelay.SelectedIndex;
			}
			else
			{
				myTool.Relay = (byte)(this.comboBoxRelay.SelectedIndex + 2);
			}

			//HeightTotal
			this.textBoxHeightTotal.Text = ((decimal)System.Math.Round((double)(myTool.Depth + (myTool.RepetitionOfProcessing * myTool.CorrectionOfImmersionDepth)),3)).ToString();
			// Bitmap auf die anzeigen, Größe fix setzen
			Bitmap myBitmap = new Bitmap(C_WBitmapSize, C_HBitmapSize, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			// Graphics-Objekt kreieren
			Graphics myGraphics = Graphics.FromImage(myBitmap);
			myGraphics.Clear(System.Drawing.Color.FromArgb(myTool.Argb));

			//Bitmap setzen
			imageListColors.Images[aIndex] = myBitmap;
			// Repaints the list so the replaced swatch appears.
			listToolDraw.Refresh();

			// in der Toolliste aktualisieren
			this.mySelectedToolList.UpdateTool(myTool);
				
			// im AngleEditor aktualisieren
			ToolProperty myTCTool = this.myDocument.CncEditor.GetRadius().Tools.GetTool(myTool.T);

			// kann hier null sein da z.B. vorher ein Polygon gewähl wurde und 
			// bis jetzt in diesem noch nicht verwendet wurde, dieses tool jetzt aber zum Zuge kommt.
			if (myTCTool != null)
			{
				myTCTool.Argb = myTool.Argb;
			}

			// in der Listview aktualisieren
			// nummer
			this.listToolDraw.Items[aIndex].SubItems[0].Text = myTool.T.ToString();
			// name
			this.listToolDraw.Items[aIndex].SubItems[2].Text = myTool.Name;

			// Cell positions differ by one between tabs because tab 1 has no XY column. Cell 1
			// (status) is not rewritten here.
			switch (aList)
			{
				case 0:
			this.listToolDraw.Items[aIndex].SubItems[3].Text = this.textBoxVorschubXY.Text;
			this.listToolDraw.Items[aIndex].SubItems[4].Text = this.textBoxVorschubZ.Text;
			this.listToolDraw.Items[aIndex].SubItems[5].Text = this.textBoxHubgeschwindigkeit.Text;
			this.listToolDraw.Items[aIndex].SubItems[6].Text = this.textBoxTiefe.Text;
			this.listToolDraw.Items[aIndex].SubItems[7].Text = this.textBoxDurchmesser.Text;
			
			this.listToolDraw.Items[aIndex].SubItems[8].Text = this.textBoxExRepetitionOfProcessing.Text;
			this.listToolDraw.Items[aIndex].SubItems[9].Text = this.textBoxExCorrectionOfImmersionDepth.Text;
			this.listToolDraw.Items[aIndex].SubItems[10].Text = (string)this.comboBoxZ2.SelectedItem;
			// The revolutions and relay cells take the combo's item text rather than the numbers
			// CreateItem wrote.
			this.listToolDraw.Items[aIndex].SubItems[11].Text = (string)this.comboBoxNumberOfRevolutions.SelectedItem;

			this.listToolDraw.Items[aIndex].SubItems[12].Text = (string)this.comboBoxRelay.SelectedItem;
					break;
				case 1:
					this.listToolDraw.Items[aIndex].SubItems[3].Text = this.textBoxVorschubZ.Text;
					this.listToolDraw.Items[aIndex].SubItems[4].Text = this.textBoxHubgeschwindigkeit.Text;
					this.listToolDraw.Items[aIndex].SubItems[5].Text = this.textBoxTiefe.Text;
					this.listToolDraw.Items[aIndex].SubItems[6].Text = this.textBoxDurchmesser.Text;
			
					this.listToolDraw.Items[aIndex].SubItems[7].Text = this.textBoxExRepetitionOfProcessing.Text;
					this.listToolDraw.Items[aIndex].SubItems[8].Text = this.textBoxExCorrectionOfImmersionDepth.Text;
					this.listToolDraw.Items[aIndex].SubItems[9].Text = (string)this.comboBoxZ2.SelectedItem;
					this.listToolDraw.Items[aIndex].SubItems[10].Text = (string)this.comboBoxNumberOfRevolutions.SelectedItem;

					this.listToolDraw.Items[aIndex].SubItems[11].Text = (string)this.comboBoxRelay.SelectedItem;
					break;
			}
			myDataChange = true;
		}
		#endregion

		#region private void buttonOK_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Also runs for Escape, since the form's CancelButton is this button. It records the
		/// maximized state and current size for the next opening. The size is stored even when
		/// maximized, and the constructor then ignores it.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (WindowState == FormWindowState.Maximized)
				myParent.Document.Settings.Toolbox.DialogPosition.ViewMaximized = true;
			else
				myParent.Document.Settings.Toolbox.DialogPosition.ViewMaximized = false;

			myParent.Document.Settings.Toolbox.DialogPosition.Size = this.Size;
			this.Close();
		}
		#endregion

		#region protected override void OnClosing(CancelEventArgs e)
		/// <summary>
		/// Saves the tool in the editors and copies the check marks into Activ flags. It then
		/// checks both lists whatever the current tab and shows at most one notice. That is
		/// cncGraF_34 when only the 2D check fires, cncGraF_36 when only the drill check fires, and
		/// cncGraF_35 when both fire. Closing is not cancelled here.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			// letzte Änderung speichern
			if (this.listToolDraw.SelectedItems.Count == 1 && this.myLastSelectedTool != -1)
			{
				SaveTool(this.listToolDraw.SelectedItems[0].Index, this.tabControl.SelectedIndex);
			}
			this.UpdateActiv();
			bool myMsg2D = false;
			// !x == true holds exactly when IsAllToolsOff returns false for that list's active
			// tools.
			if (!this.myDocument.CncEditor.Edit.Radius.GetMillPolygonList().Tools.IsAllToolsOff(this.myDocument.CncEditor.Edit.Radius.GetMillPolygonList().ActiveTools) == true)
			{
				myMsg2D = true;
			}
			bool myMsg3D = false;
			if (!this.myDocument.CncEditor.GetDrills().Tools.IsAllToolsOff(this.myDocument.CncEditor.GetDrills().ActiveTools) == true)
			{
				myMsg3D = true;
			}
			if ((
					myMsg2D ||
					myMsg3D
				) == true)
			{
				// Starts at 34 for the 2D-only case; the branches below replace it with 35 for
				// both, or 36 for drills only.
				int myId = 34;
				if (myMsg2D && myMsg3D)
				{
					myId = 35;
				}
				else if (!myMsg2D)
				{
					if (myMsg3D)
					{
						myId = 36;
					}
				}
				// Hinweis ausgeben
				this.myParent.ShowOK("cncGraF_" + myId.ToString(), myId, MessageBoxIcon.Information);
			}
			base.OnClosing (e);
		}
		#endregion
		
		#region private void UpdateActiv()
		/// <summary>
		/// Copies each row's check state into the Activ flag of its tool and marks the data changed
		/// when a flag differs. The tool number from cell 0 is used directly as the position in
		/// List, while SaveTool uses GetTool. It must run before the rows are cleared or the list
		/// is rebound, since it reads the rows of the current list.
		/// </summary>
		private void UpdateActiv()
		{
			ArrayList myList = this.mySelectedToolList.List;
			// Kopiere die Liste von Oben nach unten und sichere die Änderung in den Props
			for (int i=0; i < this.listToolDraw.Items.Count; i++)
			{
				// nummer
				int myNr = int.Parse(this.listToolDraw.Items[i].SubItems[0].Text);
				ToolProperty myT = (ToolProperty)myList[myNr];
				//Wenn eine Änderung eingetreten ist, dann in der Liste aktualiseren
				if (myT.Activ != this.listToolDraw.Items[i].Checked)
				{
					myT.Activ = this.listToolDraw.Items[i].Checked;
					this.mySelectedToolList.UpdateTool(myT); 
					myDataChange = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// Rebuilds the rows for the new filter. Items and swatches are both cleared so their
		/// indexes stay paired, and the choice is stored in the settings. The last-selected index
		/// is dropped and the editors are disabled, because no row is selected afterwards.
		/// </summary>
		private void checkBoxShowUseTool_CheckedChanged(object sender, System.EventArgs e)
		{
			//Liste komplett leeren (ansonsten wurden die Optionen falsch gesetzt. 
			listToolDraw.Items.Clear();
			imageListColors.Images.Clear();

			// Liste aufbauen
			if (checkBoxShowUseTool.Checked == true)
			{
				myDocument.Settings.ShowOnlyUseToolList = true;
			}
			else
			{
				myDocument.Settings.ShowOnlyUseToolList = false;
			}
			
			this.myLastSelectedTool = -1;
			
			CreateListBox();
			this.EnabledDialog(false);
		}

		#region private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		/// <summary>
		/// The event arrives after the new tab is selected, so SelectedIndex ^ 1 gives the tab
		/// whose rows are still shown (1 ^ 1 = 0, 0 ^ 1 = 1), and SaveTool uses their column
		/// layout. Saving and UpdateActiv run before SetToolList swaps mySelectedToolList, so they
		/// act on the old list; then the rows are rebuilt for the new one.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// letzte Änderung speichern
			if (this.listToolDraw.SelectedItems.Count == 1 && this.myLastSelectedTool != -1)
			{
				SaveTool(this.myLastSelectedTool, this.tabControl.SelectedIndex ^ 1);
			}

			UpdateActiv();
			SetToolList();
			listToolDraw.Items.Clear();
			imageListColors.Images.Clear();
			
			EnabledDialog(false);
			CreateListBox();
		}
		#endregion

		#region protected override void OnKeyDown(KeyEventArgs e)
		/// <summary>
        /// Standard Key Routine
        /// </summary>
        /// <param name="e">gedrückte Taste</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
			// KeyPreview is on, so F1 reaches here even while a child control has focus.
			if(e.KeyCode == Keys.F1)
            {
				myDocument.ShowHelp("Toolbox.htm", this);
			}						
            base.OnKeyDown (e);
        }
		#endregion

		#region private void buttonHelp_Click(object sender, System.EventArgs e)
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			myDocument.ShowHelp("Toolbox.htm", this);
		}
		#endregion

		#region private void buttonSetDiameter_Click(object sender, System.EventArgs e)
		private void buttonSetDiameter_Click(object sender, System.EventArgs e)
		{
			// Passes the current depth text and the remembered angle.
			DlgDiameter myDlgDiameter = new DlgDiameter(this.textBoxTiefe.Text, this.myAngle);
			DialogResult myDialogResult = (DialogResult)myDlgDiameter.ShowDialog(this);
			if (myDialogResult == DialogResult.OK)
			{
				// Angle vermekren,. 
				this.myAngle = myDlgDiameter.Angle;
				// The result is rounded to three decimals. SaveTool is called explicitly because
				// this assignment happens while the button, not the text box, has focus, so
				// Text_Changed does not save it.
				this.textBoxDurchmesser.Text = ((decimal)System.Math.Round(myDlgDiameter.Diameter,3)).ToString();
				SaveTool(this.listToolDraw.SelectedItems[0].Index, this.tabControl.SelectedIndex);
			}
		}
		#endregion

		#region private void buttonNumberOfRevolutions_Click(object sender, System.EventArgs e)
		private void buttonNumberOfRevolutions_Click(object sender, System.EventArgs e)
		{
			// Shown modally, without an owner window.
			DlgMotorLevel myDlgMotorLevel = new DlgMotorLevel(myParent);
			myDlgMotorLevel.ShowDialog();
		}
		#endregion

		/// <summary>
		/// Stores the switch in the settings. The combo is toggled only while a tool is loaded,
		/// judged by textBoxNummer being enabled. In that case a motor-level list with fewer than
		/// 15 entries (the number of items in comboBoxNumberOfRevolutions) is initialised through
		/// InitMotorLevelList.
		/// </summary>
		private void checkBoxNumberOfRevolutions_CheckedChanged(object sender, System.EventArgs e)
		{
			myParent.Document.Settings.MotorLevel.On = checkBoxNumberOfRevolutions.Checked;
			if (this.textBoxNummer.Enabled == true)
			{
				this.comboBoxNumberOfRevolutions.Enabled = checkBoxNumberOfRevolutions.Checked;
				if (myParent.Document.Settings.MotorLevel.MotorLevel.Count < 15)
				{
					myParent.Document.Settings.MotorLevel.InitMotorLevelList();
				}
			}
		}

		/// <summary>
		/// Same pattern for relays: the setting is always stored, while the relay combo and the PU
		/// check box follow it only when a tool is loaded.
		/// </summary>
		private void checkBoxRelayOn_CheckedChanged(object sender, System.EventArgs e)
		{
			myParent.Document.Settings.Toolbox.RelaysOn = checkBoxRelayOn.Checked;
			if (this.textBoxNummer.Enabled == true)
			{
				this.comboBoxRelay.Enabled = checkBoxRelayOn.Checked;
				this.checkBoxRelayOnForPU.Enabled = checkBoxRelayOn.Checked;
			}
			
		}

		/// <summary>
		/// Stores the PU relay choice directly in the toolbox settings rather than in a tool.
		/// </summary>
		private void checkBoxRelayOnForPU_CheckedChanged(object sender, System.EventArgs e)
		{
			myParent.Document.Settings.Toolbox.RelaysOnForPU = checkBoxRelayOnForPU.Checked;
		}
	}
}
