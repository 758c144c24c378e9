/*
 * Lets the user set up a milling or drilling run for the current document and writes the chosen
 * per-tool settings back into it. The constructor first works out whether the vector group and the
 * drill group each have an active tool, then runs a fixed chain of Init/Set calls that copy
 * document settings into the controls; OnCreateControl fills the macro lists and the flight-height
 * tooltip afterwards. mySelectedGroup (1 for vectors, 2 for drills) decides which tool list
 * CreateListBox shows, which list the up/down buttons reorder and which tool list Save writes. The
 * dialog works on private copies of the active-tool lists, and Save hands them to the document
 * only on OK or the job button. The public properties give the caller the remaining choices after
 * ShowDialog returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;

using De.Selmerex.Utility.File;

using De.Selmerex.Utility.Parser;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Dialog.Move 
{
	public class DlgJob : System.Windows.Forms.Form 
    {
        private Label label8;
        private Button buttonClose;
        private CheckBox checkBoxWerkzeugMessen;
        private CheckBox checkBoxWerkzeugWechseln;
        private ImageList imageList;
        private Button buttonToolDown;
        private Button buttonToolTop;
        private Button buttonOK;
        private NumericUpDown numericUpDownHill;
        private Button buttonJob;
        /// <summary>
        /// In-place editors for listViewEx, indexed by column; a null entry means that column
        /// cannot be edited. CreateListBox rebuilds it and listViewEx_SubItemClicked reads it.
        /// </summary>
        private ArrayList myControls = new ArrayList();

        /// <summary>
        /// Set once in the constructor through IsActiv. Together with myDrillActiv it decides
        /// whether buttonJob is enabled and which tab pages SetToolList keeps.
        /// </summary>
        private bool myVectorActiv;
        private bool myDrillActiv;        

        // Wunschnamen
        public const byte C_AfterJobToolUp          = 0;
        public const byte C_AfterJobMoveToPointZero = 1;
        public const byte C_AfterJobMoveToParkPoint = 2;
        public const byte C_AfterJobReferenceMove   = 3;
        public const byte C_AfterJobReferenceSpeedMove   = 4;
        /// <summary>
        /// AfterEnd returns the raw index of comboBoxAfterEnd, whose six designer entries count 0
        /// to 5 like these constants; SetAutoTool removes the entry at index 5 when auto tool is
        /// off.
        /// </summary>
        public const byte C_AfterJobPutToolAway     = 5;

        private Button buttonContinue;
        private CheckBox checkBoxScanCorrection;

        /// <summary>
        /// Dialog-owned copies of the document's active tool numbers, built as new Txx objects by
        /// InitActiveTools. Reordering with the up/down buttons changes only these lists until Save
        /// assigns them to the document.
        /// </summary>
        private ArrayList myActiveDrillTools   = new ArrayList();
        private ArrayList myActiveVectorTools  = new ArrayList();
        private TabControl tabControl;
        private Label label10;

        /// <summary>
        /// Full paths in the same order as the names in listBoxMacros, so a listBoxMacros index
        /// maps straight into this list.
        /// </summary>
        private List<string> myFullPathMacroList;
        private Label labelMacro;
        private Label labelMacroExec;
        private CheckBox checkBoxMacroOn;
        private ListBox listBoxMacros;
        private ComboBox comboBoxMacroTyp;

        private Button buttonHelp;
        /// <summary>
        /// 1 selects the vector tools and 2 the drill tools; starts from the job settings and is
        /// later overwritten by SetToolList from the visible tab.
        /// </summary>
        private int mySelectedGroup;
        private ListBox listBoxMacroExecute;
        private Button buttonAddMacro;
        private Button buttonDelMacro;
        private GroupBox groupBoxDataAndTools;
        private De.Selmerex.List.ListViewEx listViewEx;
        private ColumnHeader columnHeaderNumber;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderRepetition;
        private ColumnHeader columnHeaderCorrectionOfImmersion;
        private ComboBox comboBoxAfterEnd;
        private Label labelAfterEnd;
        private ComboBox comboBoxAfterPause;
        private De.Selmerex.TextBox.TextBoxEx textBoxExRepetition;
        private De.Selmerex.TextBox.TextBoxEx textBoxExCorrectionOfImmersion;
        private GroupBox groupBoxProperties;
        private GroupBox groupBoxMacro;
        private Label labelPause;
        private TabPage tabPageVectors;
        private TabPage tabPageDrills;
        private Label labelFlight;

        private System.ComponentModel.IContainer components;
        private CncGraFApp myParent;
        private CncGraFDoc myDocument;
        private ImageList imageListColors;
        private CheckBox checkBoxForBeginMoveToZero;
        private CheckBox checkBoxRepetition;
        private NumericUpDown numericUpDownRepetitionCounter;
        private Label label2;
        private Label label1;
        private De.Selmerex.TextBox.TextBoxEx textBoxExCorrectionOfImmersion2;
        private Label label3;
        private CheckBox checkBoxObjectSequencing;
        private ToolTip toolTipFlightHeight;
        private GroupBox groupBoxFlight;
        private Label label6;
        private Label labelFlightDistanceL;
        private De.Selmerex.TextBox.TextBoxEx textBoxExDownHillDistanceLength;
        private Panel panelFligh;
        private DevExpress.XtraEditors.PanelControl panelControlSequence;
        private TD.SandDock.SandDockManager sandDockManager1;
        /// <summary>
        /// Set as soon as any editable cell is opened for editing, even if the value is left
        /// unchanged; read through IsRepetitionChanged.
        /// </summary>
        private bool myRepetitionChanged;

		public DlgJob(CncGraFApp aParent)
		{
			InitializeComponent();
            myParent = aParent;
            myDocument = myParent.Document;
            // A stored group type of 1 opens the first (vector) tab and any other value opens the
            // second. If this changes the index, tabControl_SelectedIndexChanged already runs
            // here, before the activity flags and tool copies exist, so that list is rebuilt later
            // by InitRepetition.
            mySelectedGroup = myParent.Document.Settings.Job.Group.Type;
            if (mySelectedGroup == 1)
            {
                tabControl.SelectedIndex = 0;
            }
            else
            {
                tabControl.SelectedIndex = 1;
            }
        
            // Daten
            // Bohren
            if (myDocument.FileType == "*.nc;*.ncp" && myDocument.CncEditor.GetDrills().IsData())
            {
                myDrillActiv = IsActiv(myDocument.CncEditor.GetDrills(), myDocument.CncEditor.GetDrills().Tools);
            }
            else
            {
                // G-Code oder neue Datei
                // Vektoren
                myVectorActiv = IsActiv(myDocument.CncEditor.GetVectors(), myDocument.CncEditor.GetVectors().Tools);
                // Bohren
                myDrillActiv  = IsActiv(myDocument.CncEditor.GetDrills(), myDocument.CncEditor.GetDrills().Tools);
            }

            if (!myVectorActiv && !myDrillActiv)
            {
                // Nix zu tun, also kein Fräsen / Bohren möglich
                buttonJob.Enabled = false;
            }
            
            // The copies must exist before InitContinue and CreateListBox read them, and
            // SetToolList must fix mySelectedGroup before InitRepetition rebuilds the list through
            // CreateListBox.
            InitActiveTools();
            InitListViewExEvents();

            // Bei NC-File das passende Tab aufmachen.
            SetTabulator();
            InitContinue();
            SetToolList();
            InitRepetition();

            // SetAutoTool removes a combo entry by a fixed index, so it runs only once, here.
            SetAutoTool();

            // Passing false means no message boxes during construction; the calls only clear check
            // boxes that cannot be used.
            InitParkCheckBox(false);
            InitMeasureCheckBox(false);
            // The form is not visible yet, so InitScanCorrection takes its silent branch and only
            // clears the check box when the scan data do not fit.
            InitScanCorrection();
            InitRepetition();

            // Applies the stored column widths; OnClosed writes them back, so widths persist
            // between openings.
            TableWidthSettings.SetWidth(this.listViewEx.Columns, myDocument.Settings.WidthForJobTable.WidthList);
		}

        protected override void OnCreateControl()
        {
            // Runs when the form's controls are created, after the constructor. Measurement can
            // only be chosen while tool change is checked.
            InitMacros();
            InitToolTipFlightHeight();
            checkBoxWerkzeugMessen.Enabled = checkBoxWerkzeugWechseln.Checked;
            // createchild muss zur letzten Aktion gehoeren!
            base.OnCreateControl (); //Should be called to ensure OnLoad
        }

        private void InitToolTipFlightHeight()
        {
            Position aMinFlightHeight = myDocument.CncEditor.Edit.Positions.GetZero();
            string aString = myDocument.GetResourceString("cncGraF_138");

            // Maximale Maschinenlänge ist der größte Wert
            // DownHillZ
            numericUpDownHill.Minimum = (decimal)(-1 * myDocument.Settings.SMC.AxisZ.AxisLength);
            // The tooltip gets two values: the control's maximum and the Z axis length minus the Z
            // of the zero position, cut to an int, e.g. 100 - 12.5 = 87.5 gives "87".
            aString = (string)StringInsert.Get(aString, new string[] { numericUpDownHill.Maximum.ToString(), 
                                               ((int)(myDocument.Settings.SMC.AxisZ.AxisLength - aMinFlightHeight.Z)).ToString() });
            if (aMinFlightHeight != null)
            {
                // The tooltip is only set when the document uses resource strings.
                if (myDocument.IsResourceString)
                {
                    toolTipFlightHeight.SetToolTip(this.numericUpDownHill, aString);
                }
            }
        }

        private void InitActiveTools()
        {
            // Only the tool numbers are taken; new Txx objects keep the document's own active-tool
            // lists apart from the dialog's copies.
            foreach (Txx aActiveTool in myDocument.CncEditor.GetDrills().ActiveTools)
            {
                myActiveDrillTools.Add(new Txx(aActiveTool.T));
            }

            // Aktive Werkzeuge sollen nicht die der Transformationsliste sein (Nebeneffekte, die nicht beabsichtigt sind)
            foreach (Txx aActiveTool in myDocument.CncEditor.Edit.Radius.GetMillPolygonList().ActiveTools)
            {
                myActiveVectorTools.Add(new Txx(aActiveTool.T));
            }
        }

        private void InitListViewExEvents()
        {
            listViewEx.SubItemClicked += new De.Selmerex.List.SubItemEventHandler(listViewEx_SubItemClicked);
        }
        
        private void listViewEx_SubItemClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
        {
            // Repetition und Vorspurkorrektur
            if (myControls.Count > (int)e.SubItem)
            {
                if ((Control)myControls[e.SubItem] != null)
                {
                    listViewEx.StartEditing((Control)myControls[e.SubItem], e.Item, e.SubItem);
                    myRepetitionChanged = true;
                }
            }
        }

        private void control_SelectedValueChanged(object sender, EventArgs e)
        {
            listViewEx.EndEditing(true);
        }
    
        private void InitMacros()
        {
            // Looks for "*.macro" files in the "macros" folder below the current directory. With
            // no files the whole macro group is disabled and the method returns before the type
            // combo is filled.
            myFullPathMacroList = DirectoryFiles.GetFiles(myDocument.CurrentDirectory + "\\macros", "*.macro");

            if (myFullPathMacroList.Count == 0)
            {
                checkBoxMacroOn.Checked = false;
                groupBoxMacro.Enabled = false;
                checkBoxMacroOn.Enabled = false;
                return;
            }
            listBoxMacros.Items.Clear();

            foreach (string aFile in myFullPathMacroList)
            {
                listBoxMacros.Items.Add(System.IO.Path.GetFileNameWithoutExtension(aFile));
            }
            
            // The combo index n stands for execute type 2^n, so these three entries become the
            // types 1, 2 and 4 that SetMacroExecuteList tests for.
            comboBoxMacroTyp.Items.Add(myDocument.GetResourceString("Macro_Exe_1"));
            comboBoxMacroTyp.Items.Add(myDocument.GetResourceString("Macro_Exe_2"));
            comboBoxMacroTyp.Items.Add(myDocument.GetResourceString("Macro_Exe_3"));
            
            SetMacro(myDocument.Settings.Macro.ON);

            SetMacroExecuteList();
        }

        // Namen in der Execute bearbeiten
        private void SetMacroExecuteList()
        {
            listBoxMacroExecute.Items.Clear();
            // Update runs on the settings before the links are read, so the list shows their state
            // after that call.
            myDocument.Settings.Macro.Update();

            foreach (MacroLink aLink in myDocument.Settings.Macro.MacroLinks)
            {
                // Type 1, 2 and 4 get the label of combo entries 0, 1 and 2; any other value shows
                // "(?)". Example: combo index 2 was stored as 2^2 = 4 and is labelled with
                // Macro_Exe_3.
                switch ((byte)aLink.ExecuteType)
                {
                    case 1:           
                        listBoxMacroExecute.Items.Add(System.IO.Path.GetFileNameWithoutExtension(aLink.File) + " (" + myDocument.GetResourceString("Macro_Exe_1") + ")");
                        break;
                    case 2:
                        listBoxMacroExecute.Items.Add(System.IO.Path.GetFileNameWithoutExtension(aLink.File) + " (" + myDocument.GetResourceString("Macro_Exe_2") + ")");
                        break;
                    case 4:
                        listBoxMacroExecute.Items.Add(System.IO.Path.GetFileNameWithoutExtension(aLink.File) + " (" + myDocument.GetResourceString("Macro_Exe_3") + ")");
                        break;
                    default:
                        listBoxMacroExecute.Items.Add(System.IO.Path.GetFileNameWithoutExtension(aLink.File) + " (?)");
                        break;
                }
            }                        
        }

        
        /// <summary>
        /// Enables the macro controls from one flag. Adding needs both a macro file and a type
        /// selected.
        /// </summary>
        private void SetMacro(bool aOn)
        {
            comboBoxMacroTyp.Enabled      = aOn;
            listBoxMacros.Enabled         = aOn;
            listBoxMacroExecute.Enabled   = aOn;

            if (aOn && listBoxMacros.SelectedIndex != -1 && comboBoxMacroTyp.SelectedIndex != -1)
            {
                buttonAddMacro.Enabled = true;
            }
            else
            {
                buttonAddMacro.Enabled = false;
            }
            // Only an index above 0 enables deletion here, whereas
            // listBoxMacroExecute_SelectedIndexChanged enables it for any selection.
            if (aOn && (listBoxMacroExecute.SelectedIndex > 0))            
            {
                buttonDelMacro.Enabled = true;
            }
            else
            {
                buttonDelMacro.Enabled = false;
            }
        }

        private void SetAutoTool()
        {
            // Ohne AutoTool kein AutoToolSensor
            if (!myDocument.Settings.Editor.AutoTool.On || myDocument.Settings.Editor.AutoTool.AutoToolOffset.Count == 0)
            {
                // Drops the sixth entry of comboBoxAfterEnd, so setting AfterEnd to 5 afterwards
                // throws from the ComboBox.
                comboBoxAfterEnd.Items.RemoveAt(5);
            }
        }


        private void buttonAddMacro_Click(object sender, EventArgs e)
        {
            // Auf dieses Macro wird verlinkt, wenn Typ gleich x --> ausfuehren/linken = true
            if (myDocument.Settings.Macro.ON && listBoxMacros.SelectedIndex != -1 && comboBoxMacroTyp.SelectedIndex != -1)
            {
                // The type is the power of two of the combo index, e.g. index 1 gives 2. A file
                // and type that are already linked are appended again as a second link.
                MacroLink aMacroLink = new MacroLink(myFullPathMacroList[listBoxMacros.SelectedIndex],
                                                     (byte)Math.Pow((double)2, comboBoxMacroTyp.SelectedIndex));
            
                myDocument.Settings.Macro.MacroLinks.Add(aMacroLink);
                
                // Rebuilds the whole list, so the displayed order stays the order of MacroLinks.
                SetMacroExecuteList();
                if (listBoxMacroExecute.SelectedIndex != -1)
                {
                    buttonDelMacro.Enabled = true;
                }
            }
        }

        private void buttonDelMacro_Click(object sender, EventArgs e)
        {
            if (listBoxMacroExecute.SelectedIndex != -1)
            {
                // Removes the same index from the settings and from the list box; this only
                // matches because SetMacroExecuteList adds exactly one entry per link, in order.
                int old = listBoxMacroExecute.SelectedIndex;

                myDocument.Settings.Macro.MacroLinks.RemoveAt(listBoxMacroExecute.SelectedIndex);
                listBoxMacroExecute.Items.RemoveAt(listBoxMacroExecute.SelectedIndex);

                if (listBoxMacroExecute.Items.Count == 0)
                {
                    buttonDelMacro.Enabled = false;
                }
                else
                {
                    // Keeps a selection at the same position or moves it to the new last entry.
                    // Example: three entries, deleting index 2 leaves two, 2 is not below 2, so
                    // index 1 is selected.
                    if (old < listBoxMacroExecute.Items.Count)
                    {
                        listBoxMacroExecute.SelectedIndex = old;
                    }
                    else
                    {
                        listBoxMacroExecute.SelectedIndex = listBoxMacroExecute.Items.Count - 1;
                    }
                }
            }
        }

        private void comboBoxMacroTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMacro(myDocument.Settings.Macro.ON);
        }


        private void listBoxMacroExecute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxMacroExecute.SelectedIndex != -1)
            {
                buttonDelMacro.Enabled = true;
            }
        }



        private void InitScanCorrection()
        {
            // While the form is shown, a failed check also shows a message; before that, the same
            // two checks only clear the check box.
            if (this.Visible)
            {
                // Scan correction needs scan data and a drawing inside the scanned area; either
                // failing clears the check box.
                if (myDocument.ScanData == null)
                {
                    myParent.ShowOK("cncGraF_63", 63, MessageBoxIcon.Exclamation);
                    checkBoxScanCorrection.Checked = false;
                    return; 
                }
                if (!myDocument.IsDrawingInScanArea())
                {
                    myParent.ShowOK("cncGraF_64", 64, MessageBoxIcon.Exclamation);
                    checkBoxScanCorrection.Checked = false;
                    return; 
                }
            }
            else
            {
                if (myDocument.ScanData == null)
                {
                    checkBoxScanCorrection.Checked = false;
                    return;
                }
                if (!myDocument.IsDrawingInScanArea())
                {
                    checkBoxScanCorrection.Checked = false;
                    return;
                }
            }
        }

        private void SetTabulator()
        {
            // vorhandene Pause ist Vorrang.
            if (myDocument.CncEditor.Edit.Radius.GetMillPolygonList().IsPause() != -1)
            {
                tabControl.SelectedIndex = 0;
            }
            else
            {
                if (myDocument.CncEditor.GetDrills().IsPause() != -1)
                {
                    tabControl.SelectedIndex = 1;
                }
            }
        }

    
        /// <summary>
        /// Enables Continue when a pause is recorded and the paused tool is among the active copies
        /// and still marked active. Nothing here disables the button;
        /// checkBoxObjectSequencing_CheckedChanged does that.
        /// </summary>
        private void InitContinue()
        {
            // Fraesen
            if (myDocument.CncEditor.Edit.Radius.GetMillPolygonList().IsPause() != -1 && !checkBoxObjectSequencing.Checked)
            {
                int aPauseTxx = myDocument.CncEditor.Edit.Radius.GetMillPolygonList().GetPauseTxx();
                foreach (Txx aTxx in myActiveVectorTools)
                {
                    ToolProperty aToolProperty = myDocument.CncEditor.GetVectors().Tools.GetTool(aTxx.T);
                    if (aToolProperty.Activ && aToolProperty.T == aPauseTxx)
                    {
                        buttonContinue.Enabled = true;
                        return;
                    }
                }
            }   
            else
            {    // Bohren
                if (myDocument.CncEditor.GetDrills().IsPause() != -1)
                {
                    int aPauseTxx = myDocument.CncEditor.GetDrills().GetPauseTxx();

                    foreach (Txx aTxx in myActiveDrillTools)
                    {
                        ToolProperty aToolProperty = myDocument.CncEditor.GetDrills().Tools.GetTool(aTxx.T);
                        if (aToolProperty.Activ && aToolProperty.T == aPauseTxx)
                        {
                            buttonContinue.Enabled = true;
                            return;
                        }
                    }
                }
            }
        }

        private void CreateListBox()
		{
            int aImageIndex = 0;

            ((ListView)listViewEx).Items.Clear();
            // Row and image lists are cleared together; aImageIndex only grows for added rows, so
            // row n always shows image n.
            imageListColors.Images.Clear();

            // Any group other than 1 or 2 leaves the list empty, which disables
            // groupBoxDataAndTools below.
            switch (mySelectedGroup)
			{
				case 2:
                    InitListView(myDocument.CncEditor.GetDrills());
					foreach (Txx aTxx in myActiveDrillTools)
					{
                        ToolProperty t = myDocument.CncEditor.GetDrills().Tools.GetTool(aTxx.T);
                        if (t.Activ)
                        {
                            // A 10x10 swatch filled with the tool's ARGB colour marks the tool in
                            // the first column.
                            Bitmap aBitmap = new Bitmap(10, 10, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            Graphics g            = Graphics.FromImage (aBitmap);
                            g.Clear(Color.FromArgb(t.Argb));
                            imageListColors.Images.Add (aBitmap);
                            ((ListView)listViewEx).Items.Add(CreateItem(aTxx.T, mySelectedGroup,  aImageIndex++));
                        }
					}
					break;
				case 1:
                    InitListView(myDocument.CncEditor.GetVectors());
					foreach (Txx aTxx in myActiveVectorTools)
					{
                        ToolProperty t = myDocument.CncEditor.GetVectors().Tools.GetTool(aTxx.T);
                        if (t.Activ)
                        {
                            Bitmap aBitmap = new Bitmap(10, 10, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            Graphics g            = Graphics.FromImage (aBitmap);
                            g.Clear(Color.FromArgb(t.Argb));
                            imageListColors.Images.Add (aBitmap);
                            ((ListView)listViewEx).Items.Add(CreateItem(aTxx.T, mySelectedGroup, aImageIndex++));
                        }
					}
					break;
			}

            if (((ListView)listViewEx).Items.Count == 0)
            {
                groupBoxDataAndTools.Enabled = false;
            }
            else
            {
                groupBoxDataAndTools.Enabled = true;
            }

            // Bestücken der Stellglieder auf neuen Listviewpositionen
            // Nr. Name, Verweildauer, Vorspurkorrektur
            myControls.Clear();
            // Repetition ist nicht aktiv
            myControls.Add(null);   // Spalte Nr
            myControls.Add(null);   // Spalte Name
            
            // gemeinsame Ausführung
            if (checkBoxRepetition.Checked)
            {
                myControls.Add(null);    // Spalte Verweildauer
                myControls.Add(null);    // Spalte Vorspurkorrektur
            }
            else
            {
                myControls.Add(textBoxExRepetition);           // Spalte Verweildauer
                myControls.Add(textBoxExCorrectionOfImmersion);    // Spalte Vorspurkorrektur
            }
        }

        private void InitListView(PolygonList aPolygonList)
        {
            // For data beyond 2D, or with the common repetition checked, reordering is not
            // offered: the up/down buttons hide and the list grows by a button's width plus 2
            // pixels; otherwise it takes the tab control's width.
            if (aPolygonList.GetDimension() > Dimension.Level2D || checkBoxRepetition.Checked)
            {
                buttonToolTop.Visible  = false;
                buttonToolDown.Visible = false;
                listViewEx.Size = new System.Drawing.Size(tabControl.Size.Width + buttonToolTop.Size.Width + 2, listViewEx.Size.Height);
            }
            else
            {
                buttonToolTop.Visible  = true;
                buttonToolDown.Visible = true;
                listViewEx.Size = new System.Drawing.Size(tabControl.Size.Width, listViewEx.Size.Height);
            }            
            listViewEx.Update();                
        }

		/// <summary>
		/// The row text is the tool number, which SetRepetitionAndCorrection later uses as the
		/// index into the tool list. Group 2 reads drill tools; every other value reads vector
		/// tools.
		/// </summary>
		private ListViewItem CreateItem(int aTxx, int aGroup, int aImageIndex)
		{
            ListViewItem aListViewItem = new ListViewItem(aTxx.ToString());
            
            aListViewItem.ImageIndex = aImageIndex;

            ToolProperty aToolProperty = null;

			switch (aGroup)
			{
				case 2:
					aToolProperty = myDocument.CncEditor.GetDrills().Tools.GetTool(aTxx);
					break;
				default :
					aToolProperty = myDocument.CncEditor.GetVectors().Tools.GetTool(aTxx);
					break;
			}

            aListViewItem.SubItems.Add(aToolProperty.Name);
            // "-" placeholders are never parsed, because SetRepetitionAndCorrection skips the rows
            // while this box is checked.
            if (checkBoxRepetition.Checked)
            {
                aListViewItem.SubItems.Add("-");
                aListViewItem.SubItems.Add("-");
            }
            else
            {
                aListViewItem.SubItems.Add(aToolProperty.RepetitionOfProcessing.ToString());
                aListViewItem.SubItems.Add(aToolProperty.CorrectionOfImmersionDepth.ToString());
            }

			return aListViewItem;
		}


        public bool Repetition
        {
            get { return checkBoxRepetition.Checked; }
            set { checkBoxRepetition.Checked = value; }
        }

        public decimal RepetitionCounter
        {
            get { return numericUpDownRepetitionCounter.Value; }
            set { numericUpDownRepetitionCounter.Value = value; }
        }

        public bool ForBeginMoveToZero
        {
            get { return checkBoxForBeginMoveToZero.Checked; }
            set { checkBoxForBeginMoveToZero.Checked = value; }
        }

        public bool ScanCorrection
        {
            get { return checkBoxScanCorrection.Checked; }
            set { checkBoxScanCorrection.Checked = value; }
        }

        public bool ObjectSequencing
        {
            get { return checkBoxObjectSequencing.Checked; }
            set { checkBoxObjectSequencing.Checked = value; }
        }


        /// <summary>
        /// NumericUpDown throws for values outside Minimum and Maximum; the empty catch keeps the
        /// old value instead, e.g. 250 against the maximum of 200.
        /// </summary>
        public decimal Hill
        {
            get {  return numericUpDownHill.Value; }
            set 
            {
                try
                {
                    numericUpDownHill.Value = value;
                }
                catch
                {
                }
            }
        }

        public string HillDistanceLength
        {
            get {  return textBoxExDownHillDistanceLength.Text; }
            set {  textBoxExDownHillDistanceLength.Text = value; }
         
        }

        /// <summary>
        /// Returns the combo index directly; -1 means nothing is selected.
        /// </summary>
        public int AfterEnd
        { 
            get {  return comboBoxAfterEnd.SelectedIndex; }
            set { comboBoxAfterEnd.SelectedIndex = value; }
        }

        public int AfterPause
        {
            get { return comboBoxAfterPause.SelectedIndex; }
            set { comboBoxAfterPause.SelectedIndex = value; }
        }

        public bool WerkzeugMessen
        {
            get {  return checkBoxWerkzeugMessen.Checked; }
            set 
            {
                checkBoxWerkzeugMessen.Checked = value;
            }      
        }

        public bool WerkzeugWechseln
        {
            get { return checkBoxWerkzeugWechseln.Checked; }
            set 
            {
                checkBoxWerkzeugWechseln.Checked = value;
            }      
        }

        public bool MacroOn  
        {
            get { return checkBoxMacroOn.Checked; }
            set 
            {
                checkBoxMacroOn.Checked = value;
            }      
        }
        
        /// <summary>
        /// Disposes the designer container, which owns the image lists and the tooltip.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows-Formular-Designer generierter C	ode
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgJob));
            this.checkBoxScanCorrection = new System.Windows.Forms.CheckBox();
            this.buttonJob = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBoxWerkzeugMessen = new System.Windows.Forms.CheckBox();
            this.checkBoxWerkzeugWechseln = new System.Windows.Forms.CheckBox();
            this.groupBoxProperties = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxForBeginMoveToZero = new System.Windows.Forms.CheckBox();
            this.textBoxExCorrectionOfImmersion2 = new De.Selmerex.TextBox.TextBoxEx();
            this.labelPause = new System.Windows.Forms.Label();
            this.checkBoxRepetition = new System.Windows.Forms.CheckBox();
            this.comboBoxAfterPause = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownRepetitionCounter = new System.Windows.Forms.NumericUpDown();
            this.labelAfterEnd = new System.Windows.Forms.Label();
            this.comboBoxAfterEnd = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownHill = new System.Windows.Forms.NumericUpDown();
            this.labelFlight = new System.Windows.Forms.Label();
            this.buttonToolDown = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonToolTop = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonContinue = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageVectors = new System.Windows.Forms.TabPage();
            this.tabPageDrills = new System.Windows.Forms.TabPage();
            this.groupBoxDataAndTools = new System.Windows.Forms.GroupBox();
            this.panelControlSequence = new DevExpress.XtraEditors.PanelControl();
            this.checkBoxObjectSequencing = new System.Windows.Forms.CheckBox();
            this.textBoxExCorrectionOfImmersion = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExRepetition = new De.Selmerex.TextBox.TextBoxEx();
            this.listViewEx = new De.Selmerex.List.ListViewEx();
            this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRepetition = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCorrectionOfImmersion = new System.Windows.Forms.ColumnHeader();
            this.imageListColors = new System.Windows.Forms.ImageList(this.components);
            this.buttonDelMacro = new System.Windows.Forms.Button();
            this.buttonAddMacro = new System.Windows.Forms.Button();
            this.listBoxMacroExecute = new System.Windows.Forms.ListBox();
            this.comboBoxMacroTyp = new System.Windows.Forms.ComboBox();
            this.checkBoxMacroOn = new System.Windows.Forms.CheckBox();
            this.labelMacroExec = new System.Windows.Forms.Label();
            this.labelMacro = new System.Windows.Forms.Label();
            this.listBoxMacros = new System.Windows.Forms.ListBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBoxMacro = new System.Windows.Forms.GroupBox();
            this.toolTipFlightHeight = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxFlight = new System.Windows.Forms.GroupBox();
            this.panelFligh = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.labelFlightDistanceL = new System.Windows.Forms.Label();
            this.textBoxExDownHillDistanceLength = new De.Selmerex.TextBox.TextBoxEx();
            this.sandDockManager1 = new TD.SandDock.SandDockManager();
            this.groupBoxProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepetitionCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHill)).BeginInit();
            this.tabControl.SuspendLayout();
            this.groupBoxDataAndTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSequence)).BeginInit();
            this.groupBoxMacro.SuspendLayout();
            this.groupBoxFlight.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxScanCorrection
            // 
            resources.ApplyResources(this.checkBoxScanCorrection, "checkBoxScanCorrection");
            this.checkBoxScanCorrection.Name = "checkBoxScanCorrection";
            this.checkBoxScanCorrection.CheckedChanged += new System.EventHandler(this.checkBoxScanCorrection_CheckedChanged);
            // 
            // buttonJob
            // 
            resources.ApplyResources(this.buttonJob, "buttonJob");
            this.buttonJob.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonJob.Name = "buttonJob";
            this.buttonJob.Click += new System.EventHandler(this.buttonMill_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // checkBoxWerkzeugMessen
            // 
            resources.ApplyResources(this.checkBoxWerkzeugMessen, "checkBoxWerkzeugMessen");
            this.checkBoxWerkzeugMessen.Name = "checkBoxWerkzeugMessen";
            this.checkBoxWerkzeugMessen.CheckedChanged += new System.EventHandler(this.checkBoxWerkzeugMessen_CheckedChanged);
            // 
            // checkBoxWerkzeugWechseln
            // 
            resources.ApplyResources(this.checkBoxWerkzeugWechseln, "checkBoxWerkzeugWechseln");
            this.checkBoxWerkzeugWechseln.Name = "checkBoxWerkzeugWechseln";
            this.checkBoxWerkzeugWechseln.CheckedChanged += new System.EventHandler(this.checkBoxWerkzeugWechseln_CheckedChanged);
            // 
            // groupBoxProperties
            // 
            this.groupBoxProperties.Controls.Add(this.label3);
            this.groupBoxProperties.Controls.Add(this.label1);
            this.groupBoxProperties.Controls.Add(this.checkBoxForBeginMoveToZero);
            this.groupBoxProperties.Controls.Add(this.textBoxExCorrectionOfImmersion2);
            this.groupBoxProperties.Controls.Add(this.labelPause);
            this.groupBoxProperties.Controls.Add(this.checkBoxRepetition);
            this.groupBoxProperties.Controls.Add(this.comboBoxAfterPause);
            this.groupBoxProperties.Controls.Add(this.label2);
            this.groupBoxProperties.Controls.Add(this.checkBoxScanCorrection);
            this.groupBoxProperties.Controls.Add(this.numericUpDownRepetitionCounter);
            this.groupBoxProperties.Controls.Add(this.labelAfterEnd);
            this.groupBoxProperties.Controls.Add(this.comboBoxAfterEnd);
            this.groupBoxProperties.Controls.Add(this.checkBoxWerkzeugMessen);
            this.groupBoxProperties.Controls.Add(this.checkBoxWerkzeugWechseln);
            this.groupBoxProperties.Controls.Add(this.label10);
            resources.ApplyResources(this.groupBoxProperties, "groupBoxProperties");
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxForBeginMoveToZero
            // 
            resources.ApplyResources(this.checkBoxForBeginMoveToZero, "checkBoxForBeginMoveToZero");
            this.checkBoxForBeginMoveToZero.Name = "checkBoxForBeginMoveToZero";
            // 
            // textBoxExCorrectionOfImmersion2
            // 
            this.textBoxExCorrectionOfImmersion2.DecimalOnly = true;
            this.textBoxExCorrectionOfImmersion2.DefaultText = true;
            this.textBoxExCorrectionOfImmersion2.DigitOnly = false;
            resources.ApplyResources(this.textBoxExCorrectionOfImmersion2, "textBoxExCorrectionOfImmersion2");
            this.textBoxExCorrectionOfImmersion2.Name = "textBoxExCorrectionOfImmersion2";
            this.textBoxExCorrectionOfImmersion2.SignDecimalOnly = false;
            // 
            // labelPause
            // 
            resources.ApplyResources(this.labelPause, "labelPause");
            this.labelPause.Name = "labelPause";
            // 
            // checkBoxRepetition
            // 
            resources.ApplyResources(this.checkBoxRepetition, "checkBoxRepetition");
            this.checkBoxRepetition.Name = "checkBoxRepetition";
            this.checkBoxRepetition.CheckedChanged += new System.EventHandler(this.checkBoxRepetition_CheckedChanged);
            // 
            // comboBoxAfterPause
            // 
            this.comboBoxAfterPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxAfterPause, "comboBoxAfterPause");
            this.comboBoxAfterPause.Items.AddRange(new object[] {
            resources.GetString("comboBoxAfterPause.Items"),
            resources.GetString("comboBoxAfterPause.Items1"),
            resources.GetString("comboBoxAfterPause.Items2")});
            this.comboBoxAfterPause.Name = "comboBoxAfterPause";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDownRepetitionCounter
            // 
            resources.ApplyResources(this.numericUpDownRepetitionCounter, "numericUpDownRepetitionCounter");
            this.numericUpDownRepetitionCounter.Name = "numericUpDownRepetitionCounter";
            // 
            // labelAfterEnd
            // 
            resources.ApplyResources(this.labelAfterEnd, "labelAfterEnd");
            this.labelAfterEnd.Name = "labelAfterEnd";
            // 
            // comboBoxAfterEnd
            // 
            this.comboBoxAfterEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxAfterEnd, "comboBoxAfterEnd");
            this.comboBoxAfterEnd.Items.AddRange(new object[] {
            resources.GetString("comboBoxAfterEnd.Items"),
            resources.GetString("comboBoxAfterEnd.Items1"),
            resources.GetString("comboBoxAfterEnd.Items2"),
            resources.GetString("comboBoxAfterEnd.Items3"),
            resources.GetString("comboBoxAfterEnd.Items4"),
            resources.GetString("comboBoxAfterEnd.Items5")});
            this.comboBoxAfterEnd.Name = "comboBoxAfterEnd";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // numericUpDownHill
            // 
            resources.ApplyResources(this.numericUpDownHill, "numericUpDownHill");
            this.numericUpDownHill.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownHill.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numericUpDownHill.Name = "numericUpDownHill";
            this.numericUpDownHill.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHill.ValueChanged += new System.EventHandler(this.numericUpDownHill_ValueChanged);
            // 
            // labelFlight
            // 
            resources.ApplyResources(this.labelFlight, "labelFlight");
            this.labelFlight.Name = "labelFlight";
            // 
            // buttonToolDown
            // 
            resources.ApplyResources(this.buttonToolDown, "buttonToolDown");
            this.buttonToolDown.ImageList = this.imageList;
            this.buttonToolDown.Name = "buttonToolDown";
            this.buttonToolDown.Click += new System.EventHandler(this.buttonToolDown_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            // 
            // buttonToolTop
            // 
            resources.ApplyResources(this.buttonToolTop, "buttonToolTop");
            this.buttonToolTop.ImageList = this.imageList;
            this.buttonToolTop.Name = "buttonToolTop";
            this.buttonToolTop.Click += new System.EventHandler(this.buttonToolTop_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonContinue
            // 
            resources.ApplyResources(this.buttonContinue, "buttonContinue");
            this.buttonContinue.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.buttonContinue.Name = "buttonContinue";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageVectors);
            this.tabControl.Controls.Add(this.tabPageDrills);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageVectors
            // 
            resources.ApplyResources(this.tabPageVectors, "tabPageVectors");
            this.tabPageVectors.Name = "tabPageVectors";
            this.tabPageVectors.UseVisualStyleBackColor = true;
            // 
            // tabPageDrills
            // 
            resources.ApplyResources(this.tabPageDrills, "tabPageDrills");
            this.tabPageDrills.Name = "tabPageDrills";
            this.tabPageDrills.UseVisualStyleBackColor = true;
            // 
            // groupBoxDataAndTools
            // 
            this.groupBoxDataAndTools.Controls.Add(this.panelControlSequence);
            this.groupBoxDataAndTools.Controls.Add(this.checkBoxObjectSequencing);
            this.groupBoxDataAndTools.Controls.Add(this.textBoxExCorrectionOfImmersion);
            this.groupBoxDataAndTools.Controls.Add(this.textBoxExRepetition);
            this.groupBoxDataAndTools.Controls.Add(this.listViewEx);
            this.groupBoxDataAndTools.Controls.Add(this.buttonToolDown);
            this.groupBoxDataAndTools.Controls.Add(this.buttonToolTop);
            this.groupBoxDataAndTools.Controls.Add(this.tabControl);
            resources.ApplyResources(this.groupBoxDataAndTools, "groupBoxDataAndTools");
            this.groupBoxDataAndTools.Name = "groupBoxDataAndTools";
            this.groupBoxDataAndTools.TabStop = false;
            // 
            // panelControlSequence
            // 
            this.panelControlSequence.ContentImage = ((System.Drawing.Image)(resources.GetObject("panelControlSequence.ContentImage")));
            resources.ApplyResources(this.panelControlSequence, "panelControlSequence");
            this.panelControlSequence.Name = "panelControlSequence";
            // 
            // checkBoxObjectSequencing
            // 
            resources.ApplyResources(this.checkBoxObjectSequencing, "checkBoxObjectSequencing");
            this.checkBoxObjectSequencing.Name = "checkBoxObjectSequencing";
            this.checkBoxObjectSequencing.CheckedChanged += new System.EventHandler(this.checkBoxObjectSequencing_CheckedChanged);
            // 
            // textBoxExCorrectionOfImmersion
            // 
            this.textBoxExCorrectionOfImmersion.DecimalOnly = true;
            this.textBoxExCorrectionOfImmersion.DefaultText = true;
            this.textBoxExCorrectionOfImmersion.DigitOnly = false;
            resources.ApplyResources(this.textBoxExCorrectionOfImmersion, "textBoxExCorrectionOfImmersion");
            this.textBoxExCorrectionOfImmersion.Name = "textBoxExCorrectionOfImmersion";
            this.textBoxExCorrectionOfImmersion.SignDecimalOnly = false;
            // 
            // textBoxExRepetition
            // 
            this.textBoxExRepetition.DecimalOnly = false;
            this.textBoxExRepetition.DefaultText = true;
            this.textBoxExRepetition.DigitOnly = true;
            resources.ApplyResources(this.textBoxExRepetition, "textBoxExRepetition");
            this.textBoxExRepetition.Name = "textBoxExRepetition";
            this.textBoxExRepetition.SignDecimalOnly = false;
            // 
            // listViewEx
            // 
            this.listViewEx.AllowColumnReorder = true;
            this.listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNumber,
            this.columnHeaderName,
            this.columnHeaderRepetition,
            this.columnHeaderCorrectionOfImmersion});
            this.listViewEx.DoubleClickActivation = false;
            this.listViewEx.FullRowSelect = true;
            this.listViewEx.GridLines = true;
            this.listViewEx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewEx.HideSelection = false;
            resources.ApplyResources(this.listViewEx, "listViewEx");
            this.listViewEx.Name = "listViewEx";
            this.listViewEx.SmallImageList = this.imageListColors;
            this.listViewEx.UseCompatibleStateImageBehavior = false;
            this.listViewEx.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderNumber
            // 
            resources.ApplyResources(this.columnHeaderNumber, "columnHeaderNumber");
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderRepetition
            // 
            resources.ApplyResources(this.columnHeaderRepetition, "columnHeaderRepetition");
            // 
            // columnHeaderCorrectionOfImmersion
            // 
            resources.ApplyResources(this.columnHeaderCorrectionOfImmersion, "columnHeaderCorrectionOfImmersion");
            // 
            // imageListColors
            // 
            this.imageListColors.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListColors, "imageListColors");
            this.imageListColors.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonDelMacro
            // 
            resources.ApplyResources(this.buttonDelMacro, "buttonDelMacro");
            this.buttonDelMacro.Name = "buttonDelMacro";
            this.buttonDelMacro.Click += new System.EventHandler(this.buttonDelMacro_Click);
            // 
            // buttonAddMacro
            // 
            resources.ApplyResources(this.buttonAddMacro, "buttonAddMacro");
            this.buttonAddMacro.ImageList = this.imageList;
            this.buttonAddMacro.Name = "buttonAddMacro";
            this.buttonAddMacro.Click += new System.EventHandler(this.buttonAddMacro_Click);
            // 
            // listBoxMacroExecute
            // 
            resources.ApplyResources(this.listBoxMacroExecute, "listBoxMacroExecute");
            this.listBoxMacroExecute.Name = "listBoxMacroExecute";
            this.listBoxMacroExecute.SelectedIndexChanged += new System.EventHandler(this.listBoxMacroExecute_SelectedIndexChanged);
            // 
            // comboBoxMacroTyp
            // 
            this.comboBoxMacroTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxMacroTyp, "comboBoxMacroTyp");
            this.comboBoxMacroTyp.Name = "comboBoxMacroTyp";
            this.comboBoxMacroTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxMacroTyp_SelectedIndexChanged);
            // 
            // checkBoxMacroOn
            // 
            resources.ApplyResources(this.checkBoxMacroOn, "checkBoxMacroOn");
            this.checkBoxMacroOn.Name = "checkBoxMacroOn";
            this.checkBoxMacroOn.CheckedChanged += new System.EventHandler(this.checkBoxMacroOn_CheckedChanged);
            // 
            // labelMacroExec
            // 
            resources.ApplyResources(this.labelMacroExec, "labelMacroExec");
            this.labelMacroExec.Name = "labelMacroExec";
            // 
            // labelMacro
            // 
            resources.ApplyResources(this.labelMacro, "labelMacro");
            this.labelMacro.Name = "labelMacro";
            // 
            // listBoxMacros
            // 
            resources.ApplyResources(this.listBoxMacros, "listBoxMacros");
            this.listBoxMacros.Name = "listBoxMacros";
            this.listBoxMacros.SelectedIndexChanged += new System.EventHandler(this.listBoxMacros_SelectedIndexChanged);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupBoxMacro
            // 
            this.groupBoxMacro.Controls.Add(this.checkBoxMacroOn);
            this.groupBoxMacro.Controls.Add(this.buttonDelMacro);
            this.groupBoxMacro.Controls.Add(this.buttonAddMacro);
            this.groupBoxMacro.Controls.Add(this.listBoxMacroExecute);
            this.groupBoxMacro.Controls.Add(this.comboBoxMacroTyp);
            this.groupBoxMacro.Controls.Add(this.labelMacroExec);
            this.groupBoxMacro.Controls.Add(this.labelMacro);
            this.groupBoxMacro.Controls.Add(this.listBoxMacros);
            resources.ApplyResources(this.groupBoxMacro, "groupBoxMacro");
            this.groupBoxMacro.Name = "groupBoxMacro";
            this.groupBoxMacro.TabStop = false;
            // 
            // toolTipFlightHeight
            // 
            this.toolTipFlightHeight.ShowAlways = true;
            // 
            // groupBoxFlight
            // 
            this.groupBoxFlight.Controls.Add(this.panelFligh);
            this.groupBoxFlight.Controls.Add(this.label6);
            this.groupBoxFlight.Controls.Add(this.labelFlightDistanceL);
            this.groupBoxFlight.Controls.Add(this.textBoxExDownHillDistanceLength);
            this.groupBoxFlight.Controls.Add(this.labelFlight);
            this.groupBoxFlight.Controls.Add(this.numericUpDownHill);
            this.groupBoxFlight.Controls.Add(this.label8);
            resources.ApplyResources(this.groupBoxFlight, "groupBoxFlight");
            this.groupBoxFlight.Name = "groupBoxFlight";
            this.groupBoxFlight.TabStop = false;
            // 
            // panelFligh
            // 
            this.panelFligh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelFligh, "panelFligh");
            this.panelFligh.Name = "panelFligh";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelFlightDistanceL
            // 
            resources.ApplyResources(this.labelFlightDistanceL, "labelFlightDistanceL");
            this.labelFlightDistanceL.Name = "labelFlightDistanceL";
            // 
            // textBoxExDownHillDistanceLength
            // 
            this.textBoxExDownHillDistanceLength.DecimalOnly = true;
            this.textBoxExDownHillDistanceLength.DefaultText = true;
            this.textBoxExDownHillDistanceLength.DigitOnly = false;
            resources.ApplyResources(this.textBoxExDownHillDistanceLength, "textBoxExDownHillDistanceLength");
            this.textBoxExDownHillDistanceLength.Name = "textBoxExDownHillDistanceLength";
            this.textBoxExDownHillDistanceLength.SignDecimalOnly = false;
            // 
            // sandDockManager1
            // 
            this.sandDockManager1.DockSystemContainer = this;
            this.sandDockManager1.OwnerForm = this;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.groupBoxFlight);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonJob);
            this.Controls.Add(this.groupBoxProperties);
            this.Controls.Add(this.groupBoxMacro);
            this.Controls.Add(this.groupBoxDataAndTools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgJob";
            this.ShowInTaskbar = false;
            this.groupBoxProperties.ResumeLayout(false);
            this.groupBoxProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepetitionCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHill)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.groupBoxDataAndTools.ResumeLayout(false);
            this.groupBoxDataAndTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSequence)).EndInit();
            this.groupBoxMacro.ResumeLayout(false);
            this.groupBoxFlight.ResumeLayout(false);
            this.groupBoxFlight.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer gives this button DialogResult Yes, so ShowDialog returns Yes after Save
        /// has written the tool settings.
        /// </summary>
        private void buttonMill_Click(object sender, EventArgs e)
        {
            Save();
            Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            // Runs on every close, also on cancel, so column widths are kept even when nothing
            // else is saved.
            TableWidthSettings.SaveWidth(this.listViewEx.Columns, myDocument.Settings.WidthForJobTable.WidthList);
	        
	        base.OnClosed (e);
        }

        /// <summary>
        /// Swaps the selected row with the one above it. Example i = 2: rows 2 and 1 are removed,
        /// the old row 1 is inserted at 1, then the old row 2 at 1, which pushes the old row 1 to
        /// 2.
        /// </summary>
        private void buttonToolTop_Click(object sender, System.EventArgs e)
        {
            // (3) --> (2) --> (1)
            if (listViewEx.SelectedItems.Count == 1 && (listViewEx.SelectedItems[0].Index > 0))
            {
                int i = listViewEx.SelectedItems[0].Index;
                
                ListViewItem dummy0 = listViewEx.Items[i];
                ListViewItem dummy1 = listViewEx.Items[i - 1];
                
                listViewEx.Items[i].Remove();
                listViewEx.Items[i - 1].Remove();
                
                listViewEx.Items.Insert(i - 1, dummy1);
                listViewEx.Items.Insert(i - 1, dummy0);
                
                JobTools aJobTools = new JobTools();
                
                // The same move is applied to the dialog's active-tool copy, by the tool number in
                // the row text; true marks the upward direction.
                switch (mySelectedGroup)
			    {
				    case 1:
                         aJobTools.Reverse(myActiveVectorTools, myDocument.CncEditor.GetVectors(), int.Parse(dummy0.Text), true); 
                        break;
				    case 2:
                         aJobTools.Reverse(myActiveDrillTools, myDocument.CncEditor.GetDrills(), int.Parse(dummy0.Text), true); 
						break;
                }
                listViewEx.Items[i - 1].Selected = true;
            }
        }

        /// <summary>
        /// Swaps the selected row with the one below. Removing index i twice takes the selected row
        /// and then the next row, which has moved up to i. Example i = 0: the old row 1 goes back
        /// in at 0 and the old row 0 at 1.
        /// </summary>
        private void buttonToolDown_Click(object sender, System.EventArgs e)
        {
            // (1) --> (2) --> (3)
            if (listViewEx.SelectedItems.Count == 1 && (listViewEx.SelectedItems[0].Index < listViewEx.Items.Count - 1))
            {
                int i = listViewEx.SelectedItems[0].Index;
                
                ListViewItem dummy0 = listViewEx.Items[i];
                ListViewItem dummy1 = listViewEx.Items[i + 1];
                
                listViewEx.Items[i].Remove();
                listViewEx.Items[i].Remove();

                listViewEx.Items.Insert(i, dummy1);
                listViewEx.Items.Insert(i + 1, dummy0);
                
                JobTools aJobTools = new JobTools();
                
                switch (mySelectedGroup)
			    {
				    case 1:
                        aJobTools.Reverse(myActiveVectorTools, myDocument.CncEditor.GetVectors(), int.Parse(dummy0.Text), false); 
                        break;
				    case 2:
                        aJobTools.Reverse(myActiveDrillTools, myDocument.CncEditor.GetDrills(), int.Parse(dummy0.Text), false); 
						break;
                }
                listViewEx.Items[i + 1].Selected = true;
            }
        }

        private void checkBoxMacroOn_CheckedChanged(object sender, System.EventArgs e)
        {
            // Writes straight into the settings at once, not in Save, so it also stays when the
            // dialog is cancelled.
            myDocument.Settings.Macro.ON = checkBoxMacroOn.Checked;
            SetMacro(myDocument.Settings.Macro.ON);
        }


        private void SetToolList()
        {
            // With both groups active the group follows the visible tab: index 0 is vectors and
            // index 1 is drills.
            if (myVectorActiv && myDrillActiv)
            {
                switch (tabControl.SelectedIndex)
                {
                    case 0:
                        mySelectedGroup = 1;
                        break;
                    case 1:
                        mySelectedGroup = 2;
                        break;
                }
            }
            else
            {
                // Die Vektoren aktiv
                if (myVectorActiv && tabControl.Controls.Count > 1)
                {
                    tabControl.Controls.RemoveAt(1);
                    mySelectedGroup = 1;
                }
                // die Bohrungen aktiv
                if (myDrillActiv && tabControl.Controls.Count > 1)
                {
                    tabControl.Controls.RemoveAt(0);
                    mySelectedGroup = 2;
                }
            }
        }

        private bool IsActiv(PolygonList aPolygonList, ToolList aSourceTools)
        {
            // An dieser Stelle wurde der Fall, dass alles deativiert ist schon abgefieselt!
            if (aPolygonList.List.Count == 0 && aPolygonList.Bytes == null)
            {
                return false;
            }

            foreach (Txx aTxx in aPolygonList.ActiveTools)
            {
                ToolProperty t = aSourceTools.GetTool(aTxx.T);
                if (t.Activ)
                {
                    return true;
                }
            }            
            return false;
        }

        public int SelectedGroup
        {
            get { return mySelectedGroup; }
        }

        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // CreateListBox reads the values from the tool properties again, so cell edits that
            // Save has not written yet are replaced.
            SetToolList();
            CreateListBox();
        }

        private void listBoxMacros_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMacro(myDocument.Settings.Macro.ON);
        }

        private void checkBoxWerkzeugWechseln_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking tool change tests the park setup with a message. Passing false to the
            // measure check clears measurement when tool change is now off.
            InitParkCheckBox(checkBoxWerkzeugWechseln.Checked);
            InitMeasureCheckBox(false);
            checkBoxWerkzeugMessen.Enabled = checkBoxWerkzeugWechseln.Checked;
        }


        private void checkBoxWerkzeugMessen_CheckedChanged(object sender, System.EventArgs e)
        {
            // An uncalibrated height sensor undoes the check. Setting Checked to false re-enters
            // this handler, which the Checked test then skips.
            if (checkBoxWerkzeugMessen.Checked)
            {
                if (!myParent.Document.Settings.HeightSensor.Calibrated)
                {
                    checkBoxWerkzeugMessen.Checked = false;
                    myParent.ShowOK("cncGraF_87", 87, MessageBoxIcon.Question);
                }
                else
                {
                    InitMeasureCheckBox(true);
                    InitParkCheckBox(false);
                }
            }
        }

        private void InitParkCheckBox(bool aMessage)
        {
            // Tool change needs a park position in use or auto tool switched on; without either,
            // both boxes are cleared. The message only shows when asked for and the form is
            // visible.
            if (!myDocument.CncEditor.Edit.Positions.IsParkUsed() && !myDocument.Settings.Editor.AutoTool.On)
            {
                checkBoxWerkzeugWechseln.Checked = false;
                checkBoxWerkzeugMessen.Checked = false;
                if (aMessage && this.Visible)
                {
                    myParent.ShowOK("cncGraF_57", 57, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Three outcomes: no park position and no auto tool clears both boxes; no measure position
        /// clears measurement only; otherwise measurement stays checked only while tool change is
        /// checked.
        /// </summary>
        private void InitMeasureCheckBox(bool aMessage)
        {
            if (!myDocument.CncEditor.Edit.Positions.IsParkUsed() && !myDocument.Settings.Editor.AutoTool.On)
            {
                checkBoxWerkzeugWechseln.Checked = false;
                checkBoxWerkzeugMessen.Checked = false;
                if (aMessage && this.Visible)
                {
                    myParent.ShowOK("cncGraF_58", 58, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                if (myDocument.CncEditor.Edit.Positions.IsParkUsed() || myDocument.Settings.Editor.AutoTool.On)
                {
                    if (!myDocument.CncEditor.Edit.Positions.IsMeasureUsed())
                    {
                        checkBoxWerkzeugMessen.Checked = false;
                        if (aMessage && this.Visible)
                        {
                            myParent.ShowOK("cncGraF_59", 59, MessageBoxIcon.Exclamation);
                        }
                        return;
                    }
                }
                if (!checkBoxWerkzeugWechseln.Checked)
                {
                    checkBoxWerkzeugMessen.Checked = false;
                }
            }
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            myDocument.ShowHelp("MillingDrilling.htm", this);
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
           	// KeyPreview is on, so F1 reaches the form from any child control.
           	if (e.KeyCode == Keys.F1)
		    {
                myDocument.ShowHelp("MillingDrilling.htm", this);
			}
            base.OnKeyDown (e);
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            Save();
            Close();
        }

        private void Save()
        {
            // Group 1 hands the vector copies to the radius list when it has entries and to the
            // vector list otherwise; group 2 hands the drill copies to the drill list. The list
            // itself is assigned, not copied.
            switch (mySelectedGroup)
            {
                case 1:
                    if (myParent.CNCEditor.GetRadius().List.Count > 0)
                    {
                        myDocument.CncEditor.GetRadius().ActiveTools = myActiveVectorTools;
                        SetRepetitionAndCorrection(myDocument.CncEditor.GetRadius().Tools.List);
                    }
                    else
                    {
                        myDocument.CncEditor.GetVectors().ActiveTools = myActiveVectorTools;
                        SetRepetitionAndCorrection(myDocument.CncEditor.GetVectors().Tools.List);
                    }
                    break;
                case 2:
                    myDocument.CncEditor.GetDrills().ActiveTools = myActiveDrillTools;
                    SetRepetitionAndCorrection(myDocument.CncEditor.GetDrills().Tools.List);
                    break;
            }
        }
        
        private void SetRepetitionAndCorrection(ArrayList aTools)
        {
            int i;
            // The row text is the tool number and serves as the index into aTools, e.g. row "3"
            // updates aTools[3]. A cell that is not numeric makes Convert throw.
            foreach (ListViewItem aItem in listViewEx.Items)
            {
                i = System.Convert.ToInt32(aItem.Text);
                // benutze lokale Repetition?
                if (!checkBoxRepetition.Checked)
                { 
                    // ja
                    ((ToolProperty)aTools[i]).RepetitionOfProcessing = System.Convert.ToInt32(aItem.SubItems[2].Text);
                    ((ToolProperty)aTools[i]).CorrectionOfImmersionDepth = System.Convert.ToSingle(aItem.SubItems[3].Text);
                }
            }
        }

        private void checkBoxScanCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only checking the box runs the validation, with messages while visible; unchecking
            // needs no test.
            if (checkBoxScanCorrection.Checked)
            {
                InitScanCorrection();
            }
        }

        /// <summary>
        /// Reads and writes the same check box as Repetition.
        /// </summary>
        public bool RepetitionFile
        {
            get { return checkBoxRepetition.Checked; }
            set { checkBoxRepetition.Checked = value; }
        }

        public decimal RepetitionCounterFile
        {
            get { return numericUpDownRepetitionCounter.Value; }
            set { numericUpDownRepetitionCounter.Value = value; }
        }

        public string CorrectionOfImmersionFile
        {
            get { return textBoxExCorrectionOfImmersion2.Text; }
            set { textBoxExCorrectionOfImmersion2.Text = value; }
        }


        private void checkBoxRepetition_CheckedChanged(object sender, System.EventArgs e)
        {
            InitRepetition();
        }

        private void InitRepetition()
        {
            // The file-wide counter and correction can only be edited while the common repetition
            // is checked. The list is rebuilt because the column editors and the "-" placeholders
            // depend on that box.
            numericUpDownRepetitionCounter.Enabled = checkBoxRepetition.Checked;
            textBoxExCorrectionOfImmersion2.Enabled = checkBoxRepetition.Checked;
            CreateListBox();
        }

        public bool IsRepetitionChanged
        {
            get { return myRepetitionChanged; }
        }
       
        private void numericUpDownHill_ValueChanged(object sender, EventArgs e)
        {
            // A negative value is shown in red, e.g. -5; zero and above are black.
            if (numericUpDownHill.Value < 0)
            {
                numericUpDownHill.ForeColor = Color.Red;
            }
            else
            {
                numericUpDownHill.ForeColor = Color.Black;
            }
        }

        private void checkBoxObjectSequencing_CheckedChanged(object sender, EventArgs e)
        {
            // Checking sequencing disables Continue; unchecking re-runs InitContinue, which can
            // only enable it again.
            if (!checkBoxObjectSequencing.Checked)
            {
                InitContinue();
            }
            else
            {
                buttonContinue.Enabled = !checkBoxObjectSequencing.Checked;
            }
        }
	}
}
