/*
 * Shows a modal job-options dialog for the loaded CNC drawing and exposes each choice as a
 * property the caller reads after the dialog closes. The constructor takes the document from the
 * parent application. It then fills the tool-sequence label, resets the tool-change, measure and
 * scan-correction check boxes, chooses the speed message, and enables Continue only for a paused
 * job whose tool is still active. The macro lists and the flight-height limits are set up in
 * OnCreateControl, once the form is being created. Macro links and the macro on/off flag are
 * written straight into the document settings as the user edits them, while the other options stay
 * in the controls. Each closing button carries its own DialogResult: Yes for the job, OK, Retry
 * for Continue and Cancel for Close.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.File;
using De.Selmerex.Utility.CNC;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.CncGraF.SMC4D.Steps;

namespace De.Selmerex.CncGraF.Dialog.Move
{
	/// <summary>
	/// Zusammenfassung für DlgJobGCodes.
	/// </summary>
	public class DlgJobGCodes : System.Windows.Forms.Form
    {
        /// <summary>
        /// Indexes into comboBoxAfterEnd, in the same order as the six items added in
        /// InitializeComponent; AfterEnd returns one of these values.
        /// </summary>
        public const byte C_AfterJobToolUp = 0;
        public const byte C_AfterJobMoveToPointZero = 1;
        public const byte C_AfterJobMoveToParkPoint = 2;
        public const byte C_AfterJobReferenceMove = 3;
        public const byte C_AfterJobReferenceSpeedMove = 4;
        /// <summary>
        /// This is the last item, so removing it in SetAutoTool leaves indices 0 to 4 unchanged.
        /// </summary>
        public const byte C_AfterJobPutToolAway = 5;

        /// <summary>
        /// Full paths of the *.macro files, in the same order as listBoxMacros, so
        /// listBoxMacros.SelectedIndex indexes this list directly.
        /// </summary>
        private List<string> myFullPathMacroList;

		private CncGraFApp myParent;
        private CncGraFDoc myDocument;

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.CheckBox checkBoxWerkzeugMessen;
        private System.Windows.Forms.CheckBox checkBoxWerkzeugWechseln;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonJob;
        private System.Windows.Forms.Button buttonContinue;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelMacro;
        private System.Windows.Forms.Label labelMacroExec;
        private System.Windows.Forms.CheckBox checkBoxMacroOn;
        private System.Windows.Forms.ListBox listBoxMacros;
        private System.Windows.Forms.ComboBox comboBoxMacroTyp;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.ListBox listBoxMacroExecute;
        private System.Windows.Forms.Button buttonAddMacro;
        private System.Windows.Forms.Button buttonDelMacro;
        private System.Windows.Forms.ComboBox comboBoxAfterEnd;
        private System.Windows.Forms.Label labelAfterEnd;
        private System.Windows.Forms.ComboBox comboBoxAfterPause;
        private System.Windows.Forms.GroupBox groupBoxProperties;
        private System.Windows.Forms.GroupBox groupBoxMacro;
        private System.Windows.Forms.Label labelPause;
        private System.Windows.Forms.ImageList imageListColors;
        private System.Windows.Forms.CheckBox checkBoxForBeginMoveToZero;
        /// <summary>
        /// Despite its name, this single ToolTip component carries the tooltips of every control on
        /// the form.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipFlightHeight;
        private System.Windows.Forms.CheckBox checkBoxScanCorrection;
        private Divelements.WizardFramework.InformationBox informationBoxSpeed;
        private System.Windows.Forms.LabelWithDivider labelWithDividerInfo;
        private System.Windows.Forms.Label labelHill;
        private System.Windows.Forms.NumericUpDown numericUpDownHill;
        private LabelGradient.LabelGradient labelGradientTxxName;
        private LabelGradient.LabelGradient labelGradientTxx;
        private System.Windows.Forms.CheckBox checkBoxFlight;
        private System.Windows.Forms.Label labelRepeatJob;
        private System.Windows.Forms.NumericUpDown numericUpDownRepeatJob;
        private System.Windows.Forms.CheckBox checkBoxAfterMeasureMoveToZeroPoint;
        private System.ComponentModel.IContainer components;

		#region Konstruktion / Initialisierung

		public DlgJobGCodes(CncGraFApp aParent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
			myParent = aParent;
            myDocument = myParent.Document;

            // IsActiv is false when the vector list is empty with no byte data, or when none of
            // its active tools is marked active, and the job cannot be started then.
            if (!IsActiv(myDocument.CncEditor.GetVectors(), myDocument.CncEditor.GetVectors().Tools))
            {
                this.buttonJob.Enabled = false;
            }

            // Automatisches Werkzeug
            SetAutoTool();

            SetToolSequencingInfo();
            
            // Checkboxen vorsetzen:
            InitParkCheckBox(false);
            InitMeasureCheckBox(false);
            // Runs while the form is invisible, so scan correction is only unchecked quietly when
            // scan data or coverage is lacking.
            InitScanCorrection();
            InitSpeedInfo();
            
            InitContinue();
		}
        
        /// <summary>
        /// Builds a label text from the tool order stored with the file, skipping inactive tools;
        /// for a sequence T1, T3, T5 with T3 inactive the label reads "T1 -&gt; T5".
        /// </summary>
        private void SetToolSequencingInfo()
        {
            string myInfoText = "";
            ToolList myToolList = myDocument.CncEditor.Edit.Radius.GetMillPolygonList().Tools;
            foreach (Txx myTxx in myDocument.CncEditor.Edit.Radius.GetMillPolygonList().ActiveToolsSequenceFromFile)
            {
                if (myToolList.GetTool(myTxx.T).Activ)
                {
                    // The arrow is put only between entries, so a single tool gives "T1" and no
                    // active tool gives an empty label.
                    if (myInfoText.Length > 0)
                    {
                        myInfoText = myInfoText + " -> " ;
                    }
                    myInfoText = myInfoText + "T" + myTxx.T;
                }
            }
            this.labelGradientTxx.Text = myInfoText;
        }
        
        /// <summary>
        /// Runs when the form is being created, after the caller has had the chance to set
        /// properties, so the enable states below follow those values.
        /// </summary>
        protected override void OnCreateControl()
        {
            InitMacros();
            InitToolTipFlightHeight();
            
            // Measuring is offered only when tool change is checked, and move-to-zero after
            // measuring only when measuring is enabled and checked; both check-box handlers apply
            // the same rule.
            this.checkBoxWerkzeugMessen.Enabled = this.checkBoxWerkzeugWechseln.Checked;
            if (this.checkBoxWerkzeugMessen.Enabled && this.checkBoxWerkzeugMessen.Checked)
            {
                this.checkBoxAfterMeasureMoveToZeroPoint.Enabled = true;
            }
            else
            {
                this.checkBoxAfterMeasureMoveToZeroPoint.Enabled = false;
            }
            
            base.OnCreateControl ();
        }
        
        /// <summary>
        /// Enables Continue only when IsPause() returns something other than -1 and the tool from
        /// GetPauseTxx is active and appears in the file's tool sequence; otherwise the button is
        /// left as it is.
        /// </summary>
        private void InitContinue()
        {
            if (myDocument.CncEditor.Edit.Radius.GetMillPolygonList().IsPause() != -1)
            {
                int myTxxInt = myDocument.CncEditor.Edit.Radius.GetMillPolygonList().GetPauseTxx();
                ToolList myToolList = myDocument.CncEditor.Edit.Radius.GetMillPolygonList().Tools;
                foreach (Txx myTxx in myDocument.CncEditor.Edit.Radius.GetMillPolygonList().ActiveToolsSequenceFromFile)
                {
                    if (myToolList.GetTool(myTxx.T).Activ && myTxxInt == myTxx.T)
                    {
                        buttonContinue.Enabled = true;
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Picks one of three messages: cncGraF_143 when the vector tool is used, cncGraF_144 when
        /// Speed34D yields entries, and cncGraF_142 with an error icon when it yields none.
        /// Whenever the resource lookup fails, the box and its divider are hidden.
        /// </summary>
        private void InitSpeedInfo()
        {
            // The box is hidden only when both forms of drawing data are missing: an empty vector
            // list and null or empty bytes.
            if (myDocument.CncEditor.GetVectors().List.Count == 0)
            {
                if (myDocument.CncEditor.GetVectors().Bytes == null || myDocument.CncEditor.GetVectors().Bytes.Length == 0)
                {
                    this.informationBoxSpeed.Visible = false;
                    this.labelWithDividerInfo.Visible = false;
                    return;
                }
            }
            string myText;
            if (myDocument.Settings.FileType.DinProperties.UseVectorTool)
            {
                myText = myDocument.GetResourceString("cncGraF_143");
                // IsResourceString is read right after the lookup, so it reflects the text just
                // requested.
                if (myDocument.IsResourceString)
                {
                    this.informationBoxSpeed.Text = myText;
                }
                else
                {
                    this.informationBoxSpeed.Visible = false;
                    this.labelWithDividerInfo.Visible = false;
                }
                return;
            }
            Speed34D mySpeed = new Speed34D (myDocument);
            ArrayList myArrayList = mySpeed.CreateList();
            // UseVectorTool is already known to be false here, so this branch and the next depend
            // only on the count of speed entries.
            if (!myDocument.Settings.FileType.DinProperties.UseVectorTool && myArrayList.Count > 0)
            {
                myText = myDocument.GetResourceString("cncGraF_144");
                if (myDocument.IsResourceString)
                {
                    this.informationBoxSpeed.Text = myText;
                }
                else
                {
                    this.informationBoxSpeed.Visible = false;
                    this.labelWithDividerInfo.Visible = false;
                }
                return;
            }
            if (!myDocument.Settings.FileType.DinProperties.UseVectorTool && myArrayList.Count == 0)
            {
                myText = myDocument.GetResourceString("cncGraF_142");
                if (myDocument.IsResourceString)
                {
                    this.informationBoxSpeed.Text = myText;
                    this.informationBoxSpeed.Icon = Divelements.WizardFramework.SystemIconType.Error;
                }
                else
                {
                    this.informationBoxSpeed.Visible = false;
                    this.labelWithDividerInfo.Visible = false;
                    return;
                }
            }
        }
        
        /// <summary>
        /// Has two modes. While the form is shown, a missing scan or a drawing outside the scan
        /// area raises warning 63 or 64 and unchecks the box. Before the form is shown, the same
        /// two conditions uncheck it silently.
        /// </summary>
        private void InitScanCorrection()
        {
            if (this.Visible)
            {
                if (myDocument.ScanData == null)
                {
                    myParent.ShowOK("cncGraF_63", 63, MessageBoxIcon.Warning);
                    // Unchecking raises checkBoxScanCorrection_CheckedChanged again, but with
                    // Checked false, so this method is not re-entered.
                    this.checkBoxScanCorrection.Checked = false;
                    return;
                }
                if (!myDocument.IsDrawingInScanArea ())
                {
                    myParent.ShowOK("cncGraF_64", 64, MessageBoxIcon.Warning);
                    this.checkBoxScanCorrection.Checked = false;
                    return;
                }
                return;
            }
            if (myDocument.ScanData == null || !myDocument.IsDrawingInScanArea ())
            {
                this.checkBoxScanCorrection.Checked = false;
            }
        }

        /// <summary>
        /// Called from OnCreateControl; the macro files are read from the "macros" subfolder of the
        /// document's current directory.
        /// </summary>
        private void InitMacros()
        {
            // Macro direcory Liste einlesen
            // in myFullPathMacroList
            myFullPathMacroList = DirectoryFiles.GetFiles(myDocument.CurrentDirectory + @"\macros", "*.macro");

            // With no macro files the whole group is disabled. If the box was checked, unchecking
            // it fires checkBoxMacroOn_CheckedChanged, which also sets Settings.Macro.ON to false.
            if (myFullPathMacroList.Count == 0)
            {
                this.checkBoxMacroOn.Checked = false;
                this.groupBoxMacro.Enabled = false;
                this.checkBoxMacroOn.Enabled = false;
                return;
            }

            // geladene Listen in ListBoxen setzen
            this.listBoxMacros.Items.Clear();
	        foreach (string myFullpathString in myFullPathMacroList)
	        {
		        this.listBoxMacros.Items.Add(System.IO.Path.GetFileNameWithoutExtension(myFullpathString));
	        }
            
            // combobox ausführungszeitpunkte
            this.comboBoxMacroTyp.Items.Add(myDocument.GetResourceString("Macro_Exe_1"));
            this.comboBoxMacroTyp.Items.Add(myDocument.GetResourceString("Macro_Exe_2"));
            this.comboBoxMacroTyp.Items.Add(myDocument.GetResourceString("Macro_Exe_3"));

            // Enable states follow the stored setting, not the check box, which
            // checkBoxMacroOn_CheckedChanged keeps equal to the setting.
            this.SetMacro(myDocument.Settings.Macro.ON);
            this.SetMacroExecuteList();
        }

        /// <summary>
        /// Rebuilds the execute list from Settings.Macro.MacroLinks so list index and link index
        /// stay equal; buttonDelMacro_Click removes from both by the same index.
        /// </summary>
        private void SetMacroExecuteList()
        {
            // execute Macro liste setzen
            this.listBoxMacroExecute.Items.Clear();
            myDocument.Settings.Macro.Update();
            foreach (MacroLink myMacroLink in myDocument.Settings.Macro.MacroLinks)
	        {
                // Types 1, 2 and 4 get their execution label; for example a link of type 4 to
                // "x.macro" shows as "x (Macro_Exe_3 text)". Any other type shows "(?)".
                switch (myMacroLink.ExecuteType)
                {
                    case 1:
                        this.listBoxMacroExecute.Items.Add(System.IO.Path.GetFileNameWithoutExtension(myMacroLink.File)
                            + " (" + myDocument.GetResourceString("Macro_Exe_1") + ")");
                        break;
                    case 2:
                        this.listBoxMacroExecute.Items.Add(System.IO.Path.GetFileNameWithoutExtension(myMacroLink.File)
                            + " (" + myDocument.GetResourceString("Macro_Exe_2") + ")");
                        break;
                    case 4:
                        this.listBoxMacroExecute.Items.Add(System.IO.Path.GetFileNameWithoutExtension(myMacroLink.File)
                            + " (" + myDocument.GetResourceString("Macro_Exe_3") + ")");
                        break;
                    default:
                        this.listBoxMacroExecute.Items.Add(System.IO.Path.GetFileNameWithoutExtension(myMacroLink.File)
                            + " (?)");
                        break;
                }
	        }
            
        }

        /// <summary>
        /// Enables the two macro lists and the type box with aOn. Add needs both a macro and an
        /// execution type selected, and Delete needs a selected execute entry; the macro check box
        /// and group box are not touched.
        /// </summary>
        private void SetMacro(bool aOn)
        {
            comboBoxMacroTyp.Enabled = aOn;
            listBoxMacros.Enabled = aOn;
            listBoxMacroExecute.Enabled = aOn;

            if (aOn && listBoxMacros.SelectedIndex != -1 && comboBoxMacroTyp.SelectedIndex != -1)
            {
                this.buttonAddMacro.Enabled = true;
            }
            else
            {
                this.buttonAddMacro.Enabled = false;
            }

            if (aOn && listBoxMacroExecute.SelectedIndex != -1)
            {
                this.buttonDelMacro.Enabled = true;
            }
            else
            {
                this.buttonDelMacro.Enabled = false;
            }
        }
        
        /// <summary>
        /// When auto tool is off or has no offsets, the put-tool-away item is removed. A later
        /// AfterEnd value of 5 then exceeds the item count, and ComboBox rejects it with
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void SetAutoTool()
        {
            // wenn kein AutoTool, dann die Methode rauswerfen
            if (!myDocument.Settings.Editor.AutoTool.On || myDocument.Settings.Editor.AutoTool.AutoToolOffset.Count == 0)
            {
                this.comboBoxAfterEnd.Items.RemoveAt(C_AfterJobPutToolAway);
            }
        }

        #endregion

        #region Macro

        /// <summary>
        /// The conditions are checked again because the button may still be enabled from an earlier
        /// state. Nothing prevents the same macro and type from being linked twice.
        /// </summary>
        private void buttonAddMacro_Click(object sender, System.EventArgs e)
        {
            if (myDocument.Settings.Macro.ON && listBoxMacros.SelectedIndex != -1 && comboBoxMacroTyp.SelectedIndex != -1)
            {
                MacroLink myMacroLink = new MacroLink(myFullPathMacroList[listBoxMacros.SelectedIndex],
                    Convert.ToByte(Math.Pow(2, comboBoxMacroTyp.SelectedIndex)));
                myDocument.Settings.Macro.MacroLinks.Add(myMacroLink);
                this.SetMacroExecuteList();
                // SetMacroExecuteList clears and refills the list box, so Delete is enabled here
                // only if a selection is present after that rebuild.
                if (this.listBoxMacroExecute.SelectedIndex != -1)
                {
                    buttonDelMacro.Enabled = true;
                }
            }
        }

        private void buttonDelMacro_Click(object sender, System.EventArgs e)
        {
            if (listBoxMacroExecute.SelectedIndex != -1)
            {
                // The index is saved first because removing the selected item changes
                // SelectedIndex.
                int myIndexInt = listBoxMacroExecute.SelectedIndex;
                myDocument.Settings.Macro.MacroLinks.RemoveAt(listBoxMacroExecute.SelectedIndex);
                listBoxMacroExecute.Items.RemoveAt(listBoxMacroExecute.SelectedIndex);
                
                if (this.listBoxMacroExecute.Items.Count == 0)
                {
                    this.buttonDelMacro.Enabled = false;
                }
                else
                {
                    // Selection stays at the same position, or moves to the new last item.
                    // Deleting index 2 of three items leaves two, so index 1 is selected.
                    if (myIndexInt < this.listBoxMacroExecute.Items.Count)
                    {
                        listBoxMacroExecute.SelectedIndex = myIndexInt;
                    }
                    else
                    {
                        listBoxMacroExecute.SelectedIndex = listBoxMacroExecute.Items.Count - 1;
                    }
                }
            }
        }

        private void comboBoxMacroTyp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.SetMacro(myDocument.Settings.Macro.ON);
        }

        /// <summary>
        /// Only enables Delete; it is disabled again by SetMacro or when the list becomes empty.
        /// </summary>
        private void listBoxMacroExecute_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBoxMacroExecute.SelectedIndex != -1)
            {
                this.buttonDelMacro.Enabled = true;
            }
        }

        #endregion
        
        #region GCode Wiederholungen
        
        /// <summary>
        /// Pass-through to the repeat control, whose designer maximum is 1000; NumericUpDown throws
        /// ArgumentOutOfRangeException for values outside its range.
        /// </summary>
        public decimal GCodeRepetition
        {
            get
            {
                return this.numericUpDownRepeatJob.Value;
            }
            set
            {
                this.numericUpDownRepeatJob.Value = value;
            }
        }

        #endregion

		#region Hub
		
		/// <summary>
		/// Flight height above the program zero point, in the same units as the Z axis length.
		/// </summary>
		public decimal Hill
		{
			get
			{
				return this.numericUpDownHill.Value;
			}
			set
			{
			    // Die obere Grenze wird auf den übergebenen Wert gesetzt
			    this.numericUpDownHill.Maximum = value;
			    // den Wert auf den Gewünschten setzen
				this.numericUpDownHill.Value = value;
				// obere Grenze prüfen, dann wird sie veränderd wenn nicht mehr in den Raum passt
				this.CheckUpDownHillArea();
			}
		}
	
        /// <summary>
        /// The setter sets the enable states itself as well, because the CheckedChanged handler,
        /// which also sets the red colours, fires only when the value actually changes.
        /// </summary>
        public Boolean HillOn
        {
            get
            {
                return this.checkBoxFlight.Checked;
            }
            set
            {
                this.checkBoxFlight.Checked = value;
                numericUpDownHill.Enabled = value;
                labelHill.Enabled = value;
            }
        }
        
		
		/// <summary>
		/// The room above the zero point is axis length minus zero Z, cast to int, so 100 - 30.7
		/// gives 69. A negative room becomes 0, and the value is lowered before the maximum.
		/// </summary>
		private void CheckUpDownHillArea()
		{
			Position myPosition = myDocument.CncEditor.Edit.Positions.GetZero ();
			int myMaximum = (int)(myDocument.Settings.SMC.AxisZ.AxisLength - myPosition.Z);
			
			if (myMaximum < 0)
			{
				myMaximum = 0;
			}
			
			if (this.numericUpDownHill.Value > myMaximum)
			{
				this.numericUpDownHill.Value = myMaximum;
			}
			
			this.numericUpDownHill.Maximum = myMaximum;
		}
		
		/// <summary>
		/// Runs from OnCreateControl. It allows negative heights down to minus the axis length,
		/// then fills the tooltip with the current maximum and the computed room above the zero
		/// point.
		/// </summary>
		private void InitToolTipFlightHeight()
		{
			Position myPosition = myDocument.CncEditor.Edit.Positions.GetZero ();
			string myTtext = myDocument.GetResourceString("cncGraF_138");

			// Wert muß auch für Messen nach dem Frästiefe Messen ernmittelbar sein
			// zur Not bis Programm-Nullpunkt hoch
			this.numericUpDownHill.Minimum = (decimal)(-myDocument.Settings.SMC.AxisZ.AxisLength);
			
			myTtext = StringInsert.Get (myTtext, new string [] {numericUpDownHill.Maximum.ToString (), ((int)(myDocument.Settings.SMC.AxisZ.AxisLength - myPosition.Z)).ToString ()});

            // The tooltip is set only when a zero position exists and the resource text was found.
            if (myPosition != null && myDocument.IsResourceString)
            {
                this.toolTipFlightHeight.SetToolTip(this.numericUpDownHill, myTtext);
            }
		}
		
		#endregion

		#region Werteschnittstellen

		/// <summary>
		/// These properties read and write the controls directly. Setters therefore raise the same
		/// CheckedChanged handlers a user click would, and those handlers may change the value
		/// again.
		/// </summary>
		public bool ForBeginMoveToZero
		{
			get
			{
				return this.checkBoxForBeginMoveToZero.Checked;
			}
            set
            {
                this.checkBoxForBeginMoveToZero.Checked = value;
            }
		}

		/// <summary>
		/// One of the C_AfterJob constants, or -1 when nothing is selected.
		/// </summary>
		public int AfterEnd
		{
			get
			{
				return this.comboBoxAfterEnd.SelectedIndex;
			}
			set
			{
                this.comboBoxAfterEnd.SelectedIndex = value;
			}
		}

        /// <summary>
        /// Index into the three pause actions added in InitializeComponent, or -1 when nothing is
        /// selected.
        /// </summary>
        public int AfterPause
        {
            get
            {
                return this.comboBoxAfterPause.SelectedIndex;
            }
            set
            {
                this.comboBoxAfterPause.SelectedIndex = value;
            }
        }
        
        /// <summary>
        /// Setting true while the height sensor is uncalibrated is undone by
        /// checkBoxWerkzeugMessen_CheckedChanged, which also raises message 87 if the form is
        /// visible.
        /// </summary>
        public bool WerkzeugMessen
        {
            get
            {
                return this.checkBoxWerkzeugMessen.Checked;
            }
            set
            {
                this.checkBoxWerkzeugMessen.Checked = value;
            }
        }
        
        public bool AfterMeasureMoveToZeroPoint
        {
            get
            {
                return this.checkBoxAfterMeasureMoveToZeroPoint.Checked;
            }
            set
            {
                this.checkBoxAfterMeasureMoveToZeroPoint.Checked = value;
            }
        }

		/// <summary>
		/// Setting this raises checkBoxWerkzeugWechseln_CheckedChanged, which clears both boxes
		/// when neither a park position nor auto tool is available.
		/// </summary>
		public bool WerkzeugWechseln
		{
			get
			{
                return this.checkBoxWerkzeugWechseln.Checked;
			}
            set
            {
                this.checkBoxWerkzeugWechseln.Checked = value;
            }
		}
		
		/// <summary>
		/// Setting this raises checkBoxMacroOn_CheckedChanged, which stores the value in the
		/// document's macro settings.
		/// </summary>
		public bool MacroOn
        {
			get
			{
                return this.checkBoxMacroOn.Checked;
			}
            set
            {
                this.checkBoxMacroOn.Checked = value;
            }
		}
        
		/// <summary>
		/// Setting true raises the handler that runs InitScanCorrection, which may reset it to
		/// false.
		/// </summary>
		public bool ScanCorrection
		{
			get
			{
                return checkBoxScanCorrection.Checked;
			}
            set
            {
                checkBoxScanCorrection.Checked = value;
            }
		}
		
		#endregion

        #region Fom Dispose Helper
		
		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the component container holding the image lists and the tooltip.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgJobGCodes));
			this.buttonJob = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.checkBoxWerkzeugMessen = new System.Windows.Forms.CheckBox();
			this.checkBoxWerkzeugWechseln = new System.Windows.Forms.CheckBox();
			this.groupBoxProperties = new System.Windows.Forms.GroupBox();
            this.checkBoxAfterMeasureMoveToZeroPoint = new System.Windows.Forms.CheckBox();
			this.labelRepeatJob = new System.Windows.Forms.Label();
			this.numericUpDownRepeatJob = new System.Windows.Forms.NumericUpDown();
			this.checkBoxFlight = new System.Windows.Forms.CheckBox();
			this.labelHill = new System.Windows.Forms.Label();
			this.labelWithDividerInfo = new System.Windows.Forms.LabelWithDivider();
			this.numericUpDownHill = new System.Windows.Forms.NumericUpDown();
			this.informationBoxSpeed = new Divelements.WizardFramework.InformationBox();
			this.checkBoxScanCorrection = new System.Windows.Forms.CheckBox();
			this.checkBoxForBeginMoveToZero = new System.Windows.Forms.CheckBox();
			this.labelPause = new System.Windows.Forms.Label();
			this.comboBoxAfterPause = new System.Windows.Forms.ComboBox();
			this.labelAfterEnd = new System.Windows.Forms.Label();
			this.comboBoxAfterEnd = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonContinue = new System.Windows.Forms.Button();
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
            this.labelGradientTxxName = new LabelGradient.LabelGradient();
            this.labelGradientTxx = new LabelGradient.LabelGradient();
			this.groupBoxProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatJob)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHill)).BeginInit();
			this.groupBoxMacro.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonJob
			// 
			resources.ApplyResources(this.buttonJob, "buttonJob");
			this.buttonJob.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonJob.Name = "buttonJob";
			this.toolTipFlightHeight.SetToolTip(this.buttonJob, resources.GetString("buttonJob.ToolTip"));
			this.buttonJob.Click += new System.EventHandler(this.buttonMill_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Name = "buttonClose";
			this.toolTipFlightHeight.SetToolTip(this.buttonClose, resources.GetString("buttonClose.ToolTip"));
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// checkBoxWerkzeugMessen
			// 
			resources.ApplyResources(this.checkBoxWerkzeugMessen, "checkBoxWerkzeugMessen");
			this.checkBoxWerkzeugMessen.Name = "checkBoxWerkzeugMessen";
			this.toolTipFlightHeight.SetToolTip(this.checkBoxWerkzeugMessen, resources.GetString("checkBoxWerkzeugMessen.ToolTip"));
			this.checkBoxWerkzeugMessen.CheckedChanged += new System.EventHandler(this.checkBoxWerkzeugMessen_CheckedChanged);
			// 
			// checkBoxWerkzeugWechseln
			// 
			resources.ApplyResources(this.checkBoxWerkzeugWechseln, "checkBoxWerkzeugWechseln");
			this.checkBoxWerkzeugWechseln.Name = "checkBoxWerkzeugWechseln";
			this.toolTipFlightHeight.SetToolTip(this.checkBoxWerkzeugWechseln, resources.GetString("checkBoxWerkzeugWechseln.ToolTip"));
			this.checkBoxWerkzeugWechseln.CheckedChanged += new System.EventHandler(this.checkBoxWerkzeugWechseln_CheckedChanged);
			// 
			// groupBoxProperties
			// 
            resources.ApplyResources(this.groupBoxProperties, "groupBoxProperties");
            this.groupBoxProperties.Controls.Add(this.checkBoxAfterMeasureMoveToZeroPoint);
			this.groupBoxProperties.Controls.Add(this.labelRepeatJob);
			this.groupBoxProperties.Controls.Add(this.numericUpDownRepeatJob);
			this.groupBoxProperties.Controls.Add(this.checkBoxFlight);
			this.groupBoxProperties.Controls.Add(this.labelHill);
			this.groupBoxProperties.Controls.Add(this.labelWithDividerInfo);
			this.groupBoxProperties.Controls.Add(this.numericUpDownHill);
			this.groupBoxProperties.Controls.Add(this.informationBoxSpeed);
			this.groupBoxProperties.Controls.Add(this.checkBoxScanCorrection);
			this.groupBoxProperties.Controls.Add(this.checkBoxForBeginMoveToZero);
			this.groupBoxProperties.Controls.Add(this.labelPause);
			this.groupBoxProperties.Controls.Add(this.comboBoxAfterPause);
			this.groupBoxProperties.Controls.Add(this.labelAfterEnd);
			this.groupBoxProperties.Controls.Add(this.comboBoxAfterEnd);
			this.groupBoxProperties.Controls.Add(this.checkBoxWerkzeugMessen);
			this.groupBoxProperties.Controls.Add(this.checkBoxWerkzeugWechseln);
			this.groupBoxProperties.Controls.Add(this.label10);
			this.groupBoxProperties.Name = "groupBoxProperties";
			this.groupBoxProperties.TabStop = false;
			this.toolTipFlightHeight.SetToolTip(this.groupBoxProperties, resources.GetString("groupBoxProperties.ToolTip"));
            // 
            // checkBoxAfterMeasureMoveToZeroPoint
            // 
            resources.ApplyResources(this.checkBoxAfterMeasureMoveToZeroPoint, "checkBoxAfterMeasureMoveToZeroPoint");
            this.checkBoxAfterMeasureMoveToZeroPoint.Name = "checkBoxAfterMeasureMoveToZeroPoint";
            this.toolTipFlightHeight.SetToolTip(this.checkBoxAfterMeasureMoveToZeroPoint, resources.GetString("checkBoxAfterMeasureMoveToZeroPoint.ToolTip"));
			// 
			// labelRepeatJob
			// 
			resources.ApplyResources(this.labelRepeatJob, "labelRepeatJob");
			this.labelRepeatJob.Name = "labelRepeatJob";
			this.toolTipFlightHeight.SetToolTip(this.labelRepeatJob, resources.GetString("labelRepeatJob.ToolTip"));
			// 
			// numericUpDownRepeatJob
			// 
			resources.ApplyResources(this.numericUpDownRepeatJob, "numericUpDownRepeatJob");
			this.numericUpDownRepeatJob.Maximum = new decimal(new int[] {
																				   1000,
																				   0,
																				   0,
																				   0});
			this.numericUpDownRepeatJob.Name = "numericUpDownRepeatJob";
			this.toolTipFlightHeight.SetToolTip(this.numericUpDownRepeatJob, resources.GetString("numericUpDownRepeatJob.ToolTip"));
			// 
			// checkBoxFlight
			// 
			resources.ApplyResources(this.checkBoxFlight, "checkBoxFlight");
			this.checkBoxFlight.Name = "checkBoxFlight";
			this.toolTipFlightHeight.SetToolTip(this.checkBoxFlight, resources.GetString("checkBoxFlight.ToolTip"));
            this.checkBoxFlight.UseVisualStyleBackColor = true;
			this.checkBoxFlight.CheckedChanged += new System.EventHandler(this.checkBoxFlight_CheckedChanged);
			// 
			// labelHill
			// 
			resources.ApplyResources(this.labelHill, "labelHill");
			this.labelHill.Name = "labelHill";
			this.toolTipFlightHeight.SetToolTip(this.labelHill, resources.GetString("labelHill.ToolTip"));
			// 
			// labelWithDividerInfo
			// 
			resources.ApplyResources(this.labelWithDividerInfo, "labelWithDividerInfo");
			this.labelWithDividerInfo.Name = "labelWithDividerInfo";
			this.toolTipFlightHeight.SetToolTip(this.labelWithDividerInfo, resources.GetString("labelWithDividerInfo.ToolTip"));
			// 
			// numericUpDownHill
			// 
			resources.ApplyResources(this.numericUpDownHill, "numericUpDownHill");
			this.numericUpDownHill.Name = "numericUpDownHill";
			this.toolTipFlightHeight.SetToolTip(this.numericUpDownHill, resources.GetString("numericUpDownHill.ToolTip"));
			this.numericUpDownHill.Value = new decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this.numericUpDownHill.ValueChanged += new System.EventHandler(this.numericUpDownHill_ValueChanged);
			// 
			// informationBoxSpeed
			// 
			resources.ApplyResources(this.informationBoxSpeed, "informationBoxSpeed");
			this.informationBoxSpeed.Name = "informationBoxSpeed";
			this.toolTipFlightHeight.SetToolTip(this.informationBoxSpeed, resources.GetString("informationBoxSpeed.ToolTip"));
			// 
			// checkBoxScanCorrection
			// 
			resources.ApplyResources(this.checkBoxScanCorrection, "checkBoxScanCorrection");
			this.checkBoxScanCorrection.Name = "checkBoxScanCorrection";
			this.toolTipFlightHeight.SetToolTip(this.checkBoxScanCorrection, resources.GetString("checkBoxScanCorrection.ToolTip"));
			this.checkBoxScanCorrection.CheckedChanged += new System.EventHandler(this.checkBoxScanCorrection_CheckedChanged);
			//
			// checkBoxForBeginMoveToZero
			// 
			resources.ApplyResources(this.checkBoxForBeginMoveToZero, "checkBoxForBeginMoveToZero");
			this.checkBoxForBeginMoveToZero.Name = "checkBoxForBeginMoveToZero";
			this.toolTipFlightHeight.SetToolTip(this.checkBoxForBeginMoveToZero, resources.GetString("checkBoxForBeginMoveToZero.ToolTip"));
			// 
			// labelPause
			// 
			resources.ApplyResources(this.labelPause, "labelPause");
			this.labelPause.Name = "labelPause";
			this.toolTipFlightHeight.SetToolTip(this.labelPause, resources.GetString("labelPause.ToolTip"));
			// 
			// comboBoxAfterPause
			// 
			resources.ApplyResources(this.comboBoxAfterPause, "comboBoxAfterPause");
			this.comboBoxAfterPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAfterPause.Items.AddRange(new object[] {
                resources.GetString("comboBoxAfterPause.Items"),
                resources.GetString("comboBoxAfterPause.Items1"),
                resources.GetString("comboBoxAfterPause.Items2")});
			this.comboBoxAfterPause.Name = "comboBoxAfterPause";
			this.toolTipFlightHeight.SetToolTip(this.comboBoxAfterPause, resources.GetString("comboBoxAfterPause.ToolTip"));
			// 
			// labelAfterEnd
			// 
			resources.ApplyResources(this.labelAfterEnd, "labelAfterEnd");
			this.labelAfterEnd.Name = "labelAfterEnd";
			this.toolTipFlightHeight.SetToolTip(this.labelAfterEnd, resources.GetString("labelAfterEnd.ToolTip"));
			// 
			// comboBoxAfterEnd
			// 
			resources.ApplyResources(this.comboBoxAfterEnd, "comboBoxAfterEnd");
			this.comboBoxAfterEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAfterEnd.Items.AddRange(new object[] {
               resources.GetString("comboBoxAfterEnd.Items"),
               resources.GetString("comboBoxAfterEnd.Items1"),
               resources.GetString("comboBoxAfterEnd.Items2"),
               resources.GetString("comboBoxAfterEnd.Items3"),
               resources.GetString("comboBoxAfterEnd.Items4"),
               resources.GetString("comboBoxAfterEnd.Items5")});
			this.comboBoxAfterEnd.Name = "comboBoxAfterEnd";
			this.toolTipFlightHeight.SetToolTip(this.comboBoxAfterEnd, resources.GetString("comboBoxAfterEnd.ToolTip"));
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.toolTipFlightHeight.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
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
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.toolTipFlightHeight.SetToolTip(this.buttonOK, resources.GetString("buttonOK.ToolTip"));
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonContinue
			// 
			resources.ApplyResources(this.buttonContinue, "buttonContinue");
			this.buttonContinue.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.buttonContinue.Name = "buttonContinue";
			this.toolTipFlightHeight.SetToolTip(this.buttonContinue, resources.GetString("buttonContinue.ToolTip"));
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
			this.toolTipFlightHeight.SetToolTip(this.buttonDelMacro, resources.GetString("buttonDelMacro.ToolTip"));
			this.buttonDelMacro.Click += new System.EventHandler(this.buttonDelMacro_Click);
			// 
			// buttonAddMacro
			// 
			resources.ApplyResources(this.buttonAddMacro, "buttonAddMacro");
			this.buttonAddMacro.ImageList = this.imageList;
			this.buttonAddMacro.Name = "buttonAddMacro";
			this.toolTipFlightHeight.SetToolTip(this.buttonAddMacro, resources.GetString("buttonAddMacro.ToolTip"));
			this.buttonAddMacro.Click += new System.EventHandler(this.buttonAddMacro_Click);
			// 
			// listBoxMacroExecute
			// 
			resources.ApplyResources(this.listBoxMacroExecute, "listBoxMacroExecute");
			this.listBoxMacroExecute.Name = "listBoxMacroExecute";
			this.toolTipFlightHeight.SetToolTip(this.listBoxMacroExecute, resources.GetString("listBoxMacroExecute.ToolTip"));
			this.listBoxMacroExecute.SelectedIndexChanged += new System.EventHandler(this.listBoxMacroExecute_SelectedIndexChanged);
			// 
			// comboBoxMacroTyp
			// 
			resources.ApplyResources(this.comboBoxMacroTyp, "comboBoxMacroTyp");
			this.comboBoxMacroTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMacroTyp.Name = "comboBoxMacroTyp";
			this.toolTipFlightHeight.SetToolTip(this.comboBoxMacroTyp, resources.GetString("comboBoxMacroTyp.ToolTip"));
			this.comboBoxMacroTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxMacroTyp_SelectedIndexChanged);
			// 
			// checkBoxMacroOn
			// 
			resources.ApplyResources(this.checkBoxMacroOn, "checkBoxMacroOn");
			this.checkBoxMacroOn.Name = "checkBoxMacroOn";
			this.toolTipFlightHeight.SetToolTip(this.checkBoxMacroOn, resources.GetString("checkBoxMacroOn.ToolTip"));
			this.checkBoxMacroOn.CheckedChanged += new System.EventHandler(this.checkBoxMacroOn_CheckedChanged);
			// 
			// labelMacroExec
			// 
			resources.ApplyResources(this.labelMacroExec, "labelMacroExec");
			this.labelMacroExec.Name = "labelMacroExec";
			this.toolTipFlightHeight.SetToolTip(this.labelMacroExec, resources.GetString("labelMacroExec.ToolTip"));
			// 
			// labelMacro
			// 
			resources.ApplyResources(this.labelMacro, "labelMacro");
			this.labelMacro.Name = "labelMacro";
			this.toolTipFlightHeight.SetToolTip(this.labelMacro, resources.GetString("labelMacro.ToolTip"));
			// 
			// listBoxMacros
			// 
			resources.ApplyResources(this.listBoxMacros, "listBoxMacros");
			this.listBoxMacros.Name = "listBoxMacros";
			this.toolTipFlightHeight.SetToolTip(this.listBoxMacros, resources.GetString("listBoxMacros.ToolTip"));
			this.listBoxMacros.SelectedIndexChanged += new System.EventHandler(this.listBoxMacros_SelectedIndexChanged);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.toolTipFlightHeight.SetToolTip(this.buttonHelp, resources.GetString("buttonHelp.ToolTip"));
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// groupBoxMacro
			// 
			resources.ApplyResources(this.groupBoxMacro, "groupBoxMacro");
			this.groupBoxMacro.Controls.Add(this.buttonDelMacro);
			this.groupBoxMacro.Controls.Add(this.buttonAddMacro);
			this.groupBoxMacro.Controls.Add(this.listBoxMacroExecute);
			this.groupBoxMacro.Controls.Add(this.comboBoxMacroTyp);
			this.groupBoxMacro.Controls.Add(this.checkBoxMacroOn);
			this.groupBoxMacro.Controls.Add(this.labelMacroExec);
			this.groupBoxMacro.Controls.Add(this.labelMacro);
			this.groupBoxMacro.Controls.Add(this.listBoxMacros);
			this.groupBoxMacro.Name = "groupBoxMacro";
			this.groupBoxMacro.TabStop = false;
			this.toolTipFlightHeight.SetToolTip(this.groupBoxMacro, resources.GetString("groupBoxMacro.ToolTip"));
			// 
			// toolTipFlightHeight
			// 
			this.toolTipFlightHeight.ShowAlways = true;
			// 
			// labelGradientTxxName
			// 
			resources.ApplyResources(this.labelGradientTxxName, "labelGradientTxxName");
			this.labelGradientTxxName.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientTxxName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientTxxName.GradientColorOne = System.Drawing.Color.RoyalBlue;
			this.labelGradientTxxName.GradientColorTwo = System.Drawing.Color.RoyalBlue;
			this.labelGradientTxxName.Name = "labelGradientTxxName";
			this.toolTipFlightHeight.SetToolTip(this.labelGradientTxxName, resources.GetString("labelGradientTxxName.ToolTip"));
			// 
			// labelGradientTxx
			// 
			resources.ApplyResources(this.labelGradientTxx, "labelGradientTxx");
			this.labelGradientTxx.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientTxx.GradientColorTwo = System.Drawing.Color.White;
			this.labelGradientTxx.Name = "labelGradientTxx";
			this.toolTipFlightHeight.SetToolTip(this.labelGradientTxx, resources.GetString("labelGradientTxx.ToolTip"));
			// 
			// DlgJobGCodes
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonClose;
            this.Controls.Add(this.labelGradientTxx);
            this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.labelGradientTxxName);
			this.Controls.Add(this.buttonContinue);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonJob);
			this.Controls.Add(this.groupBoxProperties);
			this.Controls.Add(this.groupBoxMacro);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgJobGCodes";
			this.ShowInTaskbar = false;
			this.toolTipFlightHeight.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBoxProperties.ResumeLayout(false);
			this.groupBoxProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatJob)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHill)).EndInit();
			this.groupBoxMacro.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Events

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close ();
		}

		/// <summary>
		/// buttonJob carries DialogResult.Yes. That result is what sets it apart, for the caller,
		/// from OK (DialogResult.OK) and Close (DialogResult.Cancel).
		/// </summary>
		private void buttonMill_Click(object sender, System.EventArgs e)
		{
			Close ();
		}

        private void checkBoxMacroOn_CheckedChanged(object sender, System.EventArgs e)
		{
			// The setting is written at once, whichever button later closes the dialog.
			myDocument.Settings.Macro.ON = this.checkBoxMacroOn.Checked;
            this.SetMacro(myDocument.Settings.Macro.ON);
		}
        
        /// <summary>
        /// Returns false for an empty list whose Bytes is null. Otherwise it returns true as soon
        /// as any active tool of the list is also marked active in aSourceTools; for example,
        /// active tools T2 and T4 with only T4 marked active return true.
        /// </summary>
        private bool IsActiv(PolygonList aPolygonList, ToolList aSourceTools)
        {
			if (aPolygonList.List.Count == 0 && aPolygonList.Bytes == null)
			{
				return false;
			}
            foreach (Txx myTxx in aPolygonList.ActiveTools)
            {
                ToolProperty myToolProperty = aSourceTools.GetTool(myTxx.T);
                if (myToolProperty.Activ)
                {
                    return true;
                }
            }
            return false;
        }

        private void listBoxMacros_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.SetMacro(myDocument.Settings.Macro.ON);
        }

        /// <summary>
        /// Checking tool change runs the park check with a message. InitMeasureCheckBox(false) then
        /// silently clears measuring when tool change is off or no measure position is set.
        /// </summary>
        private void checkBoxWerkzeugWechseln_CheckedChanged(object sender, System.EventArgs e)
        {
            this.InitParkCheckBox(checkBoxWerkzeugWechseln.Checked);
            this.InitMeasureCheckBox(false);
            this.checkBoxWerkzeugMessen.Enabled = this.checkBoxWerkzeugWechseln.Checked;
            if (this.checkBoxWerkzeugMessen.Enabled && this.checkBoxWerkzeugMessen.Checked)
            {
                this.checkBoxAfterMeasureMoveToZeroPoint.Enabled = true;
            }
            else
            {
                this.checkBoxAfterMeasureMoveToZeroPoint.Enabled = false;
            }
        }
        
        private void checkBoxWerkzeugMessen_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking below re-enters this handler with Checked false, which skips this block
            // and disables the after-measure box before message 87 is shown.
            if (checkBoxWerkzeugMessen.Checked)
            {
                // Falls Kalibrierung des Werkzeugmeßsensors noch nicht ausgeführt wurde
                if (!myParent.Document.Settings.HeightSensor.Calibrated)
                {
                    checkBoxWerkzeugMessen.Checked = false;
                    myParent.ShowOK("cncGraF_87", 87, MessageBoxIcon.Question);
                }
                else
                {
                    // May uncheck measuring again, with message 58 or 59; the park check runs
                    // silently.
                    this.InitMeasureCheckBox(true);
                    this.InitParkCheckBox(false);
                }
            }
            if (this.checkBoxWerkzeugMessen.Enabled && this.checkBoxWerkzeugMessen.Checked)
            {
                this.checkBoxAfterMeasureMoveToZeroPoint.Enabled = true;
            }
            else
            {
                this.checkBoxAfterMeasureMoveToZeroPoint.Enabled = false;
            }
        }
        
        /// <summary>
        /// Without a park position and without auto tool, neither tool change nor measuring can be
        /// used. Both are cleared, and the warning appears only when aMessage is set and the form
        /// is visible.
        /// </summary>
        private void InitParkCheckBox(bool aMessage)
        {
            if (!myDocument.CncEditor.Edit.Positions.IsParkUsed() && !myDocument.Settings.Editor.AutoTool.On)
            {
			    checkBoxWerkzeugWechseln.Checked = false;
                checkBoxWerkzeugMessen.Checked = false;
                if (aMessage && this.Visible)
                {
                    myParent.ShowOK("cncGraF_57", 57, MessageBoxIcon.Warning);
                }
            }
        }
        
        /// <summary>
        /// Has three outcomes. Without park or auto tool, both boxes are cleared with message 58.
        /// With one of them but no measure position, measuring is cleared with message 59.
        /// Otherwise measuring is kept only while tool change is checked.
        /// </summary>
        private void InitMeasureCheckBox(bool aMessage)
        {
			if (!myDocument.CncEditor.Edit.Positions.IsParkUsed() && !myDocument.Settings.Editor.AutoTool.On)
            {
			    checkBoxWerkzeugWechseln.Checked = false;
                checkBoxWerkzeugMessen.Checked = false;
                if (aMessage && this.Visible)
                {
                    myParent.ShowOK("cncGraF_58", 58, MessageBoxIcon.Warning);
                }
            }
            else
            {
                if  ((myDocument.CncEditor.Edit.Positions.IsParkUsed() || myDocument.Settings.Editor.AutoTool.On)
                    && !myDocument.CncEditor.Edit.Positions.IsMeasureUsed())
                {
                    checkBoxWerkzeugMessen.Checked = false;
                    if (aMessage && this.Visible)
                    {
                        myParent.ShowOK("cncGraF_59", 59, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (!checkBoxWerkzeugWechseln.Checked)
                    {
                        checkBoxWerkzeugMessen.Checked = false;
                    }
                }
            }
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            myDocument.ShowHelp("MillingDrilling.htm", this);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so F1 reaches the form even when a child
        /// control has focus.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                myDocument.ShowHelp("MillingDrilling.htm", this);
            }
            base.OnKeyDown (e);
        }
        
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.Close ();
        }
        
        private void numericUpDownHill_ValueChanged(object sender, System.EventArgs e)
        {
			// Bei einem anderen Wert muß Wert überprüft werden
			if (numericUpDownHill.Value < 0)
			{
                numericUpDownHill.ForeColor = Color.Red;
			}
            else
            {
                numericUpDownHill.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Red marks an active flight height; unchecking resets the value colour to black even if
        /// the value is negative.
        /// </summary>
        private void checkBoxFlight_CheckedChanged(object sender, System.EventArgs e)
        {
            numericUpDownHill.Enabled = checkBoxFlight.Checked;
            labelHill.Enabled = checkBoxFlight.Checked;
            if (checkBoxFlight.Checked)
            {
                checkBoxFlight.ForeColor = Color.Red;
                numericUpDownHill.ForeColor = Color.Red;
                labelHill.ForeColor = Color.Red;
            }
            else
            {
                checkBoxFlight.ForeColor = Color.Black;
                numericUpDownHill.ForeColor = Color.Black;
                labelHill.ForeColor = Color.Black;
            }
        }
        
        private void checkBoxScanCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            // InitScanCorrection may uncheck the box, which raises this handler again and sets
            // black. The second test re-reads Checked, so the colour always matches the final
            // state.
            if (checkBoxScanCorrection.Checked)
            {
                InitScanCorrection();
            }
            if (checkBoxScanCorrection.Checked)
            {
                checkBoxScanCorrection.ForeColor = Color.Red;
            }
            else
            {
                checkBoxScanCorrection.ForeColor = Color.Black;
            }
        }

        #endregion
	}
}
