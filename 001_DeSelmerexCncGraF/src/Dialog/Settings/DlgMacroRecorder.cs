/*
 * Provides a modal editor in which the user assembles a machine macro: an ordered ArrayList of
 * Step objects, plus an optional zero point, a reference-move choice and a start condition. Each
 * Add button builds a Step from the fields of its tab page, seeding it from the last step (or from
 * a fresh step with no axis positions). It appends the step and redraws the new row. Selecting a
 * row and pressing a Modify button rebuilds a step from the selected one and copies back only the
 * fields that tab owns. The list view always mirrors myMacroList index for index, so every edit
 * goes through the list and then rebuilds the view. A 200 ms timer keeps the buttons' enabled
 * state in line with the current selection, and GetMacro packs the result for the caller.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using De.Selmerex.Utility.Formulary;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.SMC4D.Macros;
using De.Selmerex.CncGraF.Settings;
using Switch = De.Selmerex.CncGraF.SMC4D.Macros.Switch;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	public class DlgMacroRecorder : System.Windows.Forms.Form
	{
		/// <summary>
		/// SMC part of the document settings, read by GetVector for the maximum speeds of the XY
		/// plane and of the Z and A axes.
		/// </summary>
		private SMCSettings mySettings;
		/// <summary>
		/// Owning document; supplies settings, pin assignments, current machine coordinates and the
		/// help viewer.
		/// </summary>
		private CncGraFDoc myDocument;
		private System.Windows.Forms.GroupBox groupBoxMacro;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonAbort;
		private De.Selmerex.TextBox.TextBoxEx textBoxExX;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelZ;
		private System.Windows.Forms.Label labelA;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.GroupBox groupBoxSpeed;
		private System.Windows.Forms.GroupBox groupBoxVector;
		private System.Windows.Forms.RadioButton radioButtonMaximalSpeed;
		private System.Windows.Forms.Button buttonAddVector;
		private System.Windows.Forms.TabControl tabControlComands;
		private System.Windows.Forms.TabPage tabPageVector;
		private System.Windows.Forms.TabPage tabPageWait;
		private System.Windows.Forms.Label labelWait;
		private System.Windows.Forms.NumericUpDown numericUpDownWait;
		private System.Windows.Forms.Label labelMillisec;
		private System.Windows.Forms.TabPage tabPageSwitch;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button buttonTop;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Button buttonDown;
		private De.Selmerex.TextBox.TextBoxEx textBoxExZ;
		private De.Selmerex.TextBox.TextBoxEx textBoxExY;
		private De.Selmerex.TextBox.TextBoxEx textBoxExA;
		private System.Windows.Forms.Label labelMMSec02;
		private System.Windows.Forms.ComboBox comboBoxMaximalSpeed;
		private System.Windows.Forms.RadioButton radioButtonEditSpeed;
		private De.Selmerex.TextBox.TextBoxEx textBoxExEditSpeed;
		private System.Windows.Forms.Label labelMMSec01;
		private System.Windows.Forms.GroupBox groupBoxWait;
		private System.Windows.Forms.Button buttonAddWait;
		private System.Windows.Forms.GroupBox groupBoxSwitch;
		private System.Windows.Forms.RadioButton radioButtonPumpOn;
		private System.Windows.Forms.RadioButton radioButtonPumpOff;
		private System.Windows.Forms.Label labelSpindle;
		private System.Windows.Forms.RadioButton radioButtonSpindleOff;
		private System.Windows.Forms.RadioButton radioButtonSpindleOn;
		private System.Windows.Forms.Button buttonAddSwitch;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonXYZ;
		private System.Windows.Forms.RadioButton radioButtonA;
		private System.Windows.Forms.RadioButton radioButtonZ;
		private System.Windows.Forms.RadioButton radioButtonY;
		private System.Windows.Forms.RadioButton radioButtonX;
		private System.Windows.Forms.RadioButton radioButtonXY;
		private System.Windows.Forms.RadioButton radioButtonXYZA;
		private System.Windows.Forms.Button buttonSetAktualPosition;
		private System.Windows.Forms.Button buttonModifyVector;
		private System.Windows.Forms.Button buttonModifyWait;
		private System.Windows.Forms.Button buttonModifySwitch;
		private System.Windows.Forms.GroupBox groupBoxEdit;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.RadioButton radioButtonRelay4On;
		private System.Windows.Forms.RadioButton radioButtonRelay4Off;
		private System.Windows.Forms.RadioButton radioButtonRelay3Off;
		private System.Windows.Forms.RadioButton radioButtonRelay3On;
		private System.Windows.Forms.Label labelRelay4;
		private System.Windows.Forms.Label labelRelay3;
		private System.Windows.Forms.TabPage tabPageZeroPoint;
		private System.Windows.Forms.GroupBox groupBoxZeroPoint;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelZeroX;
		private De.Selmerex.TextBox.TextBoxEx textBoxExZeroX;
		private De.Selmerex.TextBox.TextBoxEx textBoxExZeroY;
		private De.Selmerex.TextBox.TextBoxEx textBoxExZeroZ;
		private De.Selmerex.TextBox.TextBoxEx textBoxExZeroA;
		private System.Windows.Forms.Label labelZeroY;
		private System.Windows.Forms.Label labelZeroZ;
		private System.Windows.Forms.Label labelZeroA;
		private System.Windows.Forms.Button buttonAddZero;
		private System.Windows.Forms.Label labelMM;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox comboBoxZeroType;
		/// <summary>
		/// Rows are in the same order as myMacroList, so a row index is used directly as a list
		/// index everywhere; when a zero point exists, its text is appended as an extra row.
		/// </summary>
		private System.Windows.Forms.ListView listViewSequence;
		private System.Windows.Forms.ColumnHeader columnHeaderX;
		private System.Windows.Forms.ColumnHeader columnHeaderY;
		private System.Windows.Forms.ColumnHeader columnHeaderZ;
		private System.Windows.Forms.ColumnHeader columnHeaderSpeed;
		private System.Windows.Forms.ColumnHeader columnHeaderWait;
		private System.Windows.Forms.ColumnHeader columnHeaderSpindle;
		private System.Windows.Forms.ColumnHeader columnHeaderPump;
		private System.Windows.Forms.ColumnHeader columnHeaderRelay3;
		private System.Windows.Forms.ColumnHeader columnHeaderRelay4;
		private System.Windows.Forms.ColumnHeader columnHeaderRelay5;
		private System.Windows.Forms.ColumnHeader columnHeaderRelay6;
		private System.Windows.Forms.ColumnHeader columnHeaderRelay7;
		private System.Windows.Forms.ColumnHeader columnHeaderRelay8;
		private System.Windows.Forms.ColumnHeader columnHeaderInByte;
		private System.Windows.Forms.ColumnHeader columnHeaderRepeat;
		private System.Windows.Forms.PictureBox pictureBoxJobSequence;
		private System.Windows.Forms.TabPage tabPageStop;
		private System.Windows.Forms.Button buttonAddStop;
		private System.Windows.Forms.GroupBox groupBoxInput;
		private System.Windows.Forms.RadioButton radioButtonStop;
		private System.Windows.Forms.RadioButton radioButtonInput;
		private System.Windows.Forms.ComboBox comboBoxInputNumber;
		private System.Windows.Forms.ColumnHeader columnHeaderPause;
		private System.Windows.Forms.ColumnHeader columnHeaderA;
		private System.Windows.Forms.TabPage tabPageReference;
		private System.Windows.Forms.GroupBox groupBoxReference;
		private System.Windows.Forms.Label labelReference;
		private System.Windows.Forms.RadioButton radioButtonAtBegin;
		private System.Windows.Forms.RadioButton radioButtonRefNone;
		private System.Windows.Forms.CheckBox checkBoxSpeedReference;
		private System.Windows.Forms.TabPage tabPageOperation;
		private System.Windows.Forms.RadioButton radioButtonStartIf;
		private System.Windows.Forms.RadioButton radioButtonNone;
		private System.Windows.Forms.ComboBox comboBoxPin;
		private System.Windows.Forms.CheckBox checkBoxInvert;

		/// <summary>
		/// InitializeComponent must run first because every later step touches controls. An empty
		/// macro file name gives the title suffix " - [?]", otherwise the name in brackets. Column
		/// widths are restored last, after the columns exist.
		/// </summary>
		public DlgMacroRecorder(CncGraFDoc aDocument, string aMacroFile)
		{
			InitializeComponent();

			myDocument = aDocument;
			mySettings = myDocument.Settings.SMC;

			if (aMacroFile.Length == 0)
			{
				this.Text += " - [?]";
			}
			else
			{
				this.Text += " - [" + aMacroFile.ToString() + "]";
			}

			InitDialog();

			De.Selmerex.CncGraF.Settings.TableWidthSettings.SetWidth(listViewSequence.Columns, myDocument.Settings.WidthForMacrosTable.WidthList);
		}

		/// <summary>
		/// Selects the first entry of every combo box so that later reads of SelectedIndex or
		/// SelectedItem have a value. For example, GetMacro parses comboBoxPin.SelectedItem as a
		/// byte. Pin and invert are enabled only while a start condition is chosen.
		/// </summary>
		private void InitDialog()
		{
			comboBoxMaximalSpeed.SelectedIndex = 0;
			comboBoxZeroType.SelectedIndex     = 0;
			comboBoxInputNumber.SelectedIndex  = 0;
			comboBoxPin.SelectedIndex          = 0;

			checkBoxInvert.Enabled = ! radioButtonNone.Checked;
			comboBoxPin.Enabled    = ! radioButtonNone.Checked;
		}

		/// <summary>
		/// Runs on every activation, not just the first, so the list and tab pages are rebuilt from
		/// the current myMacroList and myMacroZero each time the dialog regains focus.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			InitSequenceList();
			InitTabControls();

			base.OnActivated (e);
		}

		/// <summary>
		/// Saves the column widths back into the document settings, then numbers the steps 1-based
		/// in their final order; the first step gets LineIndex 1.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			De.Selmerex.CncGraF.Settings.TableWidthSettings.SaveWidth(listViewSequence.Columns, myDocument.Settings.WidthForMacrosTable.WidthList);

			for (int i = 0; i < myMacroList.Count; ++i)
			{
				((Step)myMacroList[i]).LineIndex = i + 1;
			}

			base.OnClosed (e);
		}

		/// <summary>
		/// Rebuilds every row from myMacroList, which also drops the current selection; callers
		/// that move or modify a step reselect the row by index afterwards.
		/// </summary>
		private void InitSequenceList()
		{
			listViewSequence.Items.Clear();

			foreach (Step step in myMacroList)
			{
				listViewSequence.Items.Add(CreateItem(step));
			}
		}

		/// <summary>
		/// Draws only the newest step instead of rebuilding all rows. On an empty list it adds
		/// nothing but still refreshes the tab pages, which is how buttonAddZero_Click gets its
		/// zero row shown.
		/// </summary>
		private void AddLastStepToSequenceList()
		{
			if (myMacroList.Count > 0)
			{
				Step step = (Step)myMacroList[myMacroList.Count - 1];
				listViewSequence.Items.Add(CreateItem(step));
			}

			InitTabControls();
		}

		/// <summary>
		/// Builds one row per step, with columns in designer order: X, Y, Z, A, speed, wait,
		/// spindle, pump, relays 3 to 8, pause, input byte, repeat. An axis equal to the
		/// no-position marker is shown as "-".
		/// </summary>
		private ListViewItem CreateItem(Step aStep)
		{
			ListViewItem item = null;

			// The factor -1.000000015F rounds to -1 as a float, so the product equals -1.0E30F,
			// the axis value given to new Step in GetWait, GetSwitch and GetStop when no earlier
			// step exists.
			if (aStep.X == (float)Math.Pow(10, 30) * -1.000000015F)
			{
				item = new ListViewItem("-");
			}
			else
			{
				double d = aStep.X;
        item = new ListViewItem(d.ToString());
			}

			if (aStep.Y == (float)Math.Pow(10, 30) * -1.000000015F)
			{
				item.SubItems.Add("-");
			}
			else
			{
				item.SubItems.Add(aStep.Y.ToString());
			}

			if (aStep.Z == (float)Math.Pow(10, 30) * -1.000000015F)
			{
				item.SubItems.Add("-");
			}
			else
			{
				item.SubItems.Add(aStep.Z.ToString());
			}

			if (aStep.A == (float)Math.Pow(10, 30) * -1.000000015F)
			{
				item.SubItems.Add("-");
			}
			else
			{
				item.SubItems.Add(aStep.A.ToString());
			}

			item.SubItems.Add(aStep.Speed.ToString());
			item.SubItems.Add(aStep.Wait.ToString());
			// Spindle and pump state is decided by the document's pin settings, while relays 3 to
			// 8 are asked of the step itself.
			item.SubItems.Add(myDocument.Settings.Pins.IsSpindleOn(aStep).ToString());
			item.SubItems.Add(myDocument.Settings.Pins.IsPumpOn(aStep).ToString());
			item.SubItems.Add(aStep.IsRelay3On().ToString());
			item.SubItems.Add(aStep.IsRelay4On().ToString());
			item.SubItems.Add(aStep.IsRelay5On().ToString());
			item.SubItems.Add(aStep.IsRelay6On().ToString());
			item.SubItems.Add(aStep.IsRelay7On().ToString());
			item.SubItems.Add(aStep.IsRelay8On().ToString());
			item.SubItems.Add(aStep.IsPause().ToString());

			// The input byte column is only filled for non-pause steps, so a pause row has one
			// cell fewer and its repeat value shifts into the input byte column.
			if (!aStep.IsPause())
			{
				item.SubItems.Add(aStep.InByte.ToString());
			}

			item.SubItems.Add(aStep.Repeat.ToString());

			return item;
		}

		/// <summary>
		/// When there is no zero point and exactly one step, the zero point tab is removed while
		/// the selected tab index is kept. When a zero point exists, all tab pages are removed and
		/// the zero point's text is appended as a list row. Once removed, the pages return only
		/// through buttonDelete_Click when both the steps and the zero point are gone.
		/// </summary>
		private void InitTabControls()
		{
			if (myMacroZero == null && myMacroList.Count == 1)
			{
				int i = tabControlComands.SelectedIndex;
				tabControlComands.TabPages.Remove(tabPageZeroPoint);
				tabControlComands.SelectedIndex = i;
			}
			else
			{
				if (myMacroZero != null)
				{
					tabControlComands.TabPages.Clear();
					listViewSequence.Items.Add(myMacroZero.ToString());
				}
			}
		}

#region Windows Form Designer generated code
		/// <summary>
		/// Container owning the image list and the timer, which the designer creates with
		/// this.components.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposing the container also stops and frees the 200 ms timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides the layout, this wires all button and radio events. It starts the timer enabled
		/// at 200 ms and sets KeyPreview so that F1 reaches OnKeyDown from any child control. The
		/// wait field is limited to 0..90000 in steps of 100.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMacroRecorder));

			this.groupBoxMacro = new System.Windows.Forms.GroupBox();
			this.pictureBoxJobSequence = new System.Windows.Forms.PictureBox();
			this.listViewSequence = new System.Windows.Forms.ListView();
			this.columnHeaderX = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderY = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderZ = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderA = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSpeed = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderWait = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSpindle = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPump = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRelay3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRelay4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRelay5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRelay6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRelay7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRelay8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPause = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderInByte = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRepeat = new System.Windows.Forms.ColumnHeader();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonDown = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.buttonTop = new System.Windows.Forms.Button();
			this.groupBoxVector = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxExZ = new De.Selmerex.TextBox.TextBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxExY = new De.Selmerex.TextBox.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.labelA = new System.Windows.Forms.Label();
			this.labelZ = new System.Windows.Forms.Label();
			this.labelY = new System.Windows.Forms.Label();
			this.labelX = new System.Windows.Forms.Label();
			this.textBoxExA = new De.Selmerex.TextBox.TextBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxExX = new De.Selmerex.TextBox.TextBoxEx();
			this.groupBoxSpeed = new System.Windows.Forms.GroupBox();
			this.labelMMSec02 = new System.Windows.Forms.Label();
			this.comboBoxMaximalSpeed = new System.Windows.Forms.ComboBox();
			this.radioButtonMaximalSpeed = new System.Windows.Forms.RadioButton();
			this.radioButtonEditSpeed = new System.Windows.Forms.RadioButton();
			this.textBoxExEditSpeed = new De.Selmerex.TextBox.TextBoxEx();
			this.labelMMSec01 = new System.Windows.Forms.Label();
			this.buttonAddVector = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.tabControlComands = new System.Windows.Forms.TabControl();
			this.tabPageOperation = new System.Windows.Forms.TabPage();
			this.checkBoxInvert = new System.Windows.Forms.CheckBox();
			this.comboBoxPin = new System.Windows.Forms.ComboBox();
			this.radioButtonStartIf = new System.Windows.Forms.RadioButton();
			this.radioButtonNone = new System.Windows.Forms.RadioButton();
			this.tabPageVector = new System.Windows.Forms.TabPage();
			this.buttonModifyVector = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonXYZ = new System.Windows.Forms.RadioButton();
			this.radioButtonA = new System.Windows.Forms.RadioButton();
			this.radioButtonZ = new System.Windows.Forms.RadioButton();
			this.radioButtonY = new System.Windows.Forms.RadioButton();
			this.radioButtonX = new System.Windows.Forms.RadioButton();
			this.radioButtonXY = new System.Windows.Forms.RadioButton();
			this.radioButtonXYZA = new System.Windows.Forms.RadioButton();
			this.buttonSetAktualPosition = new System.Windows.Forms.Button();
			this.tabPageWait = new System.Windows.Forms.TabPage();
			this.groupBoxWait = new System.Windows.Forms.GroupBox();
			this.labelMillisec = new System.Windows.Forms.Label();
			this.numericUpDownWait = new System.Windows.Forms.NumericUpDown();
			this.labelWait = new System.Windows.Forms.Label();
			this.buttonAddWait = new System.Windows.Forms.Button();
			this.buttonModifyWait = new System.Windows.Forms.Button();
			this.tabPageSwitch = new System.Windows.Forms.TabPage();
			this.groupBoxSwitch = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioButtonPumpOn = new System.Windows.Forms.RadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.radioButtonPumpOff = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelSpindle = new System.Windows.Forms.Label();
			this.radioButtonSpindleOff = new System.Windows.Forms.RadioButton();
			this.radioButtonSpindleOn = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioButtonRelay4On = new System.Windows.Forms.RadioButton();
			this.labelRelay4 = new System.Windows.Forms.Label();
			this.radioButtonRelay4Off = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelRelay3 = new System.Windows.Forms.Label();
			this.radioButtonRelay3Off = new System.Windows.Forms.RadioButton();
			this.radioButtonRelay3On = new System.Windows.Forms.RadioButton();
			this.buttonAddSwitch = new System.Windows.Forms.Button();
			this.buttonModifySwitch = new System.Windows.Forms.Button();
			this.tabPageZeroPoint = new System.Windows.Forms.TabPage();
			this.groupBoxZeroPoint = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelMM = new System.Windows.Forms.Label();
			this.labelZeroA = new System.Windows.Forms.Label();
			this.labelZeroZ = new System.Windows.Forms.Label();
			this.labelZeroY = new System.Windows.Forms.Label();
			this.textBoxExZeroA = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExZeroZ = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExZeroY = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExZeroX = new De.Selmerex.TextBox.TextBoxEx();
			this.labelZeroX = new System.Windows.Forms.Label();
			this.labelType = new System.Windows.Forms.Label();
			this.comboBoxZeroType = new System.Windows.Forms.ComboBox();
			this.buttonAddZero = new System.Windows.Forms.Button();
			this.tabPageStop = new System.Windows.Forms.TabPage();
			this.groupBoxInput = new System.Windows.Forms.GroupBox();
			this.radioButtonInput = new System.Windows.Forms.RadioButton();
			this.radioButtonStop = new System.Windows.Forms.RadioButton();
			this.comboBoxInputNumber = new System.Windows.Forms.ComboBox();
			this.buttonAddStop = new System.Windows.Forms.Button();
			this.tabPageReference = new System.Windows.Forms.TabPage();
			this.groupBoxReference = new System.Windows.Forms.GroupBox();
			this.checkBoxSpeedReference = new System.Windows.Forms.CheckBox();
			this.labelReference = new System.Windows.Forms.Label();
			this.radioButtonAtBegin = new System.Windows.Forms.RadioButton();
			this.radioButtonRefNone = new System.Windows.Forms.RadioButton();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.groupBoxEdit = new System.Windows.Forms.GroupBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBoxMacro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxJobSequence)).BeginInit();
			this.groupBoxVector.SuspendLayout();
			this.groupBoxSpeed.SuspendLayout();
			this.tabControlComands.SuspendLayout();
			this.tabPageOperation.SuspendLayout();
			this.tabPageVector.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPageWait.SuspendLayout();
			this.groupBoxWait.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWait)).BeginInit();
			this.tabPageSwitch.SuspendLayout();
			this.groupBoxSwitch.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tabPageZeroPoint.SuspendLayout();
			this.groupBoxZeroPoint.SuspendLayout();
			this.tabPageStop.SuspendLayout();
			this.groupBoxInput.SuspendLayout();
			this.tabPageReference.SuspendLayout();
			this.groupBoxReference.SuspendLayout();
			this.groupBoxEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxMacro
			// 
			this.groupBoxMacro.AccessibleDescription = null;
			this.groupBoxMacro.AccessibleName = null;
			resources.ApplyResources(this.groupBoxMacro, "groupBoxMacro");
			this.groupBoxMacro.BackgroundImage = null;
			this.groupBoxMacro.Controls.Add(this.pictureBoxJobSequence);
			this.groupBoxMacro.Controls.Add(this.listViewSequence);
			this.groupBoxMacro.Controls.Add(this.buttonDelete);
			this.groupBoxMacro.Controls.Add(this.buttonDown);
			this.groupBoxMacro.Controls.Add(this.buttonTop);
			this.groupBoxMacro.Font = null;
			this.groupBoxMacro.Name = "groupBoxMacro";
			this.groupBoxMacro.TabStop = false;
			// 
			// pictureBoxJobSequence
			// 
			this.pictureBoxJobSequence.AccessibleDescription = null;
			this.pictureBoxJobSequence.AccessibleName = null;
			resources.ApplyResources(this.pictureBoxJobSequence, "pictureBoxJobSequence");
			this.pictureBoxJobSequence.BackColor = System.Drawing.Color.White;
			this.pictureBoxJobSequence.BackgroundImage = null;
			this.pictureBoxJobSequence.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxJobSequence.Font = null;
			this.pictureBoxJobSequence.ImageLocation = null;
			this.pictureBoxJobSequence.Name = "pictureBoxJobSequence";
			this.pictureBoxJobSequence.TabStop = false;
			// 
			// listViewSequence
			// 
			this.listViewSequence.AccessibleDescription = null;
			this.listViewSequence.AccessibleName = null;
			resources.ApplyResources(this.listViewSequence, "listViewSequence");
			this.listViewSequence.BackgroundImage = null;
			this.listViewSequence.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderX,
            this.columnHeaderY,
            this.columnHeaderZ,
            this.columnHeaderA,
            this.columnHeaderSpeed,
            this.columnHeaderWait,
            this.columnHeaderSpindle,
            this.columnHeaderPump,
            this.columnHeaderRelay3,
            this.columnHeaderRelay4,
            this.columnHeaderRelay5,
            this.columnHeaderRelay6,
            this.columnHeaderRelay7,
            this.columnHeaderRelay8,
            this.columnHeaderPause,
            this.columnHeaderInByte,
            this.columnHeaderRepeat});
			this.listViewSequence.Font = null;
			this.listViewSequence.FullRowSelect = true;
			this.listViewSequence.GridLines = true;
			this.listViewSequence.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewSequence.HideSelection = false;
			this.listViewSequence.MultiSelect = false;
			this.listViewSequence.Name = "listViewSequence";
			this.listViewSequence.UseCompatibleStateImageBehavior = false;
			this.listViewSequence.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderX
			// 
			resources.ApplyResources(this.columnHeaderX, "columnHeaderX");
			// 
			// columnHeaderY
			// 
			resources.ApplyResources(this.columnHeaderY, "columnHeaderY");
			// 
			// columnHeaderZ
			// 
			resources.ApplyResources(this.columnHeaderZ, "columnHeaderZ");
			// 
			// columnHeaderA
			// 
			resources.ApplyResources(this.columnHeaderA, "columnHeaderA");
			// 
			// columnHeaderSpeed
			// 
			resources.ApplyResources(this.columnHeaderSpeed, "columnHeaderSpeed");
			// 
			// columnHeaderWait
			// 
			resources.ApplyResources(this.columnHeaderWait, "columnHeaderWait");
			// 
			// columnHeaderSpindle
			// 
			resources.ApplyResources(this.columnHeaderSpindle, "columnHeaderSpindle");
			// 
			// columnHeaderPump
			// 
			resources.ApplyResources(this.columnHeaderPump, "columnHeaderPump");
			// 
			// columnHeaderRelay3
			// 
			resources.ApplyResources(this.columnHeaderRelay3, "columnHeaderRelay3");
			// 
			// columnHeaderRelay4
			// 
			resources.ApplyResources(this.columnHeaderRelay4, "columnHeaderRelay4");
			// 
			// columnHeaderRelay5
			// 
			resources.ApplyResources(this.columnHeaderRelay5, "columnHeaderRelay5");
			// 
			// columnHeaderRelay6
			// 
			resources.ApplyResources(this.columnHeaderRelay6, "columnHeaderRelay6");
			// 
			// columnHeaderRelay7
			// 
			resources.ApplyResources(this.columnHeaderRelay7, "columnHeaderRelay7");
			// 
			// columnHeaderRelay8
			// 
			resources.ApplyResources(this.columnHeaderRelay8, "columnHeaderRelay8");
			// 
			// columnHeaderPause
			// 
			resources.ApplyResources(this.columnHeaderPause, "columnHeaderPause");
			// 
			// columnHeaderInByte
			// 
			resources.ApplyResources(this.columnHeaderInByte, "columnHeaderInByte");
			// 
			// columnHeaderRepeat
			// 
			resources.ApplyResources(this.columnHeaderRepeat, "columnHeaderRepeat");
			// 
			// buttonDelete
			// 
			this.buttonDelete.AccessibleDescription = null;
			this.buttonDelete.AccessibleName = null;
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.BackgroundImage = null;
			this.buttonDelete.Font = null;
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonDown
			// 
			this.buttonDown.AccessibleDescription = null;
			this.buttonDown.AccessibleName = null;
			resources.ApplyResources(this.buttonDown, "buttonDown");
			this.buttonDown.BackgroundImage = null;
			this.buttonDown.Font = null;
			this.buttonDown.ImageList = this.imageList;
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.White;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			// 
			// buttonTop
			// 
			this.buttonTop.AccessibleDescription = null;
			this.buttonTop.AccessibleName = null;
			resources.ApplyResources(this.buttonTop, "buttonTop");
			this.buttonTop.BackgroundImage = null;
			this.buttonTop.Font = null;
			this.buttonTop.ImageList = this.imageList;
			this.buttonTop.Name = "buttonTop";
			this.buttonTop.Click += new System.EventHandler(this.buttonTop_Click);
			// 
			// groupBoxVector
			// 
			this.groupBoxVector.AccessibleDescription = null;
			this.groupBoxVector.AccessibleName = null;
			resources.ApplyResources(this.groupBoxVector, "groupBoxVector");
			this.groupBoxVector.BackgroundImage = null;
			this.groupBoxVector.Controls.Add(this.label4);
			this.groupBoxVector.Controls.Add(this.textBoxExZ);
			this.groupBoxVector.Controls.Add(this.label2);
			this.groupBoxVector.Controls.Add(this.textBoxExY);
			this.groupBoxVector.Controls.Add(this.label1);
			this.groupBoxVector.Controls.Add(this.labelA);
			this.groupBoxVector.Controls.Add(this.labelZ);
			this.groupBoxVector.Controls.Add(this.labelY);
			this.groupBoxVector.Controls.Add(this.labelX);
			this.groupBoxVector.Controls.Add(this.textBoxExA);
			this.groupBoxVector.Controls.Add(this.label3);
			this.groupBoxVector.Controls.Add(this.textBoxExX);
			this.groupBoxVector.Font = null;
			this.groupBoxVector.Name = "groupBoxVector";
			this.groupBoxVector.TabStop = false;
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// textBoxExZ
			// 
			this.textBoxExZ.AccessibleDescription = null;
			this.textBoxExZ.AccessibleName = null;
			resources.ApplyResources(this.textBoxExZ, "textBoxExZ");
			this.textBoxExZ.BackgroundImage = null;
			this.textBoxExZ.DecimalOnly = true;
			this.textBoxExZ.DefaultText = true;
			this.textBoxExZ.DigitOnly = false;
			this.textBoxExZ.Font = null;
			this.textBoxExZ.Name = "textBoxExZ";
			this.textBoxExZ.SignDecimalOnly = false;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBoxExY
			// 
			this.textBoxExY.AccessibleDescription = null;
			this.textBoxExY.AccessibleName = null;
			resources.ApplyResources(this.textBoxExY, "textBoxExY");
			this.textBoxExY.BackgroundImage = null;
			this.textBoxExY.DecimalOnly = true;
			this.textBoxExY.DefaultText = true;
			this.textBoxExY.DigitOnly = false;
			this.textBoxExY.Font = null;
			this.textBoxExY.Name = "textBoxExY";
			this.textBoxExY.SignDecimalOnly = false;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// labelA
			// 
			this.labelA.AccessibleDescription = null;
			this.labelA.AccessibleName = null;
			resources.ApplyResources(this.labelA, "labelA");
			this.labelA.Font = null;
			this.labelA.Name = "labelA";
			// 
			// labelZ
			// 
			this.labelZ.AccessibleDescription = null;
			this.labelZ.AccessibleName = null;
			resources.ApplyResources(this.labelZ, "labelZ");
			this.labelZ.Font = null;
			this.labelZ.Name = "labelZ";
			// 
			// labelY
			// 
			this.labelY.AccessibleDescription = null;
			this.labelY.AccessibleName = null;
			resources.ApplyResources(this.labelY, "labelY");
			this.labelY.Font = null;
			this.labelY.Name = "labelY";
			// 
			// labelX
			// 
			this.labelX.AccessibleDescription = null;
			this.labelX.AccessibleName = null;
			resources.ApplyResources(this.labelX, "labelX");
			this.labelX.Font = null;
			this.labelX.Name = "labelX";
			// 
			// textBoxExA
			// 
			this.textBoxExA.AccessibleDescription = null;
			this.textBoxExA.AccessibleName = null;
			resources.ApplyResources(this.textBoxExA, "textBoxExA");
			this.textBoxExA.BackgroundImage = null;
			this.textBoxExA.DecimalOnly = true;
			this.textBoxExA.DefaultText = true;
			this.textBoxExA.DigitOnly = false;
			this.textBoxExA.Font = null;
			this.textBoxExA.Name = "textBoxExA";
			this.textBoxExA.SignDecimalOnly = false;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// textBoxExX
			// 
			this.textBoxExX.AccessibleDescription = null;
			this.textBoxExX.AccessibleName = null;
			resources.ApplyResources(this.textBoxExX, "textBoxExX");
			this.textBoxExX.BackgroundImage = null;
			this.textBoxExX.DecimalOnly = true;
			this.textBoxExX.DefaultText = true;
			this.textBoxExX.DigitOnly = false;
			this.textBoxExX.Font = null;
			this.textBoxExX.Name = "textBoxExX";
			this.textBoxExX.SignDecimalOnly = false;
			// 
			// groupBoxSpeed
			// 
			this.groupBoxSpeed.AccessibleDescription = null;
			this.groupBoxSpeed.AccessibleName = null;
			resources.ApplyResources(this.groupBoxSpeed, "groupBoxSpeed");
			this.groupBoxSpeed.BackgroundImage = null;
			this.groupBoxSpeed.Controls.Add(this.labelMMSec02);
			this.groupBoxSpeed.Controls.Add(this.comboBoxMaximalSpeed);
			this.groupBoxSpeed.Controls.Add(this.radioButtonMaximalSpeed);
			this.groupBoxSpeed.Controls.Add(this.radioButtonEditSpeed);
			this.groupBoxSpeed.Controls.Add(this.textBoxExEditSpeed);
			this.groupBoxSpeed.Controls.Add(this.labelMMSec01);
			this.groupBoxSpeed.Font = null;
			this.groupBoxSpeed.Name = "groupBoxSpeed";
			this.groupBoxSpeed.TabStop = false;
			// 
			// labelMMSec02
			// 
			this.labelMMSec02.AccessibleDescription = null;
			this.labelMMSec02.AccessibleName = null;
			resources.ApplyResources(this.labelMMSec02, "labelMMSec02");
			this.labelMMSec02.Font = null;
			this.labelMMSec02.Name = "labelMMSec02";
			// 
			// comboBoxMaximalSpeed
			// 
			this.comboBoxMaximalSpeed.AccessibleDescription = null;
			this.comboBoxMaximalSpeed.AccessibleName = null;
			resources.ApplyResources(this.comboBoxMaximalSpeed, "comboBoxMaximalSpeed");
			this.comboBoxMaximalSpeed.BackgroundImage = null;
			this.comboBoxMaximalSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMaximalSpeed.Font = null;
			this.comboBoxMaximalSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxMaximalSpeed.Items"),
            resources.GetString("comboBoxMaximalSpeed.Items1"),
            resources.GetString("comboBoxMaximalSpeed.Items2")});
			this.comboBoxMaximalSpeed.Name = "comboBoxMaximalSpeed";
			// 
			// radioButtonMaximalSpeed
			// 
			this.radioButtonMaximalSpeed.AccessibleDescription = null;
			this.radioButtonMaximalSpeed.AccessibleName = null;
			resources.ApplyResources(this.radioButtonMaximalSpeed, "radioButtonMaximalSpeed");
			this.radioButtonMaximalSpeed.BackgroundImage = null;
			this.radioButtonMaximalSpeed.Checked = true;
			this.radioButtonMaximalSpeed.Font = null;
			this.radioButtonMaximalSpeed.Name = "radioButtonMaximalSpeed";
			this.radioButtonMaximalSpeed.TabStop = true;
			this.radioButtonMaximalSpeed.CheckedChanged += new System.EventHandler(this.radioButtonMaximalSpeed_CheckedChanged);
			// 
			// radioButtonEditSpeed
			// 
			this.radioButtonEditSpeed.AccessibleDescription = null;
			this.radioButtonEditSpeed.AccessibleName = null;
			resources.ApplyResources(this.radioButtonEditSpeed, "radioButtonEditSpeed");
			this.radioButtonEditSpeed.BackgroundImage = null;
			this.radioButtonEditSpeed.Font = null;
			this.radioButtonEditSpeed.Name = "radioButtonEditSpeed";
			// 
			// textBoxExEditSpeed
			// 
			this.textBoxExEditSpeed.AccessibleDescription = null;
			this.textBoxExEditSpeed.AccessibleName = null;
			resources.ApplyResources(this.textBoxExEditSpeed, "textBoxExEditSpeed");
			this.textBoxExEditSpeed.BackgroundImage = null;
			this.textBoxExEditSpeed.DecimalOnly = true;
			this.textBoxExEditSpeed.DefaultText = true;
			this.textBoxExEditSpeed.DigitOnly = false;
			this.textBoxExEditSpeed.Font = null;
			this.textBoxExEditSpeed.Name = "textBoxExEditSpeed";
			this.textBoxExEditSpeed.SignDecimalOnly = false;
			// 
			// labelMMSec01
			// 
			this.labelMMSec01.AccessibleDescription = null;
			this.labelMMSec01.AccessibleName = null;
			resources.ApplyResources(this.labelMMSec01, "labelMMSec01");
			this.labelMMSec01.Font = null;
			this.labelMMSec01.Name = "labelMMSec01";
			// 
			// buttonAddVector
			// 
			this.buttonAddVector.AccessibleDescription = null;
			this.buttonAddVector.AccessibleName = null;
			resources.ApplyResources(this.buttonAddVector, "buttonAddVector");
			this.buttonAddVector.BackgroundImage = null;
			this.buttonAddVector.Font = null;
			this.buttonAddVector.Name = "buttonAddVector";
			this.buttonAddVector.Click += new System.EventHandler(this.buttonAddVector_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.AccessibleDescription = null;
			this.buttonSave.AccessibleName = null;
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.BackgroundImage = null;
			this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSave.Font = null;
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonAbort
			// 
			this.buttonAbort.AccessibleDescription = null;
			this.buttonAbort.AccessibleName = null;
			resources.ApplyResources(this.buttonAbort, "buttonAbort");
			this.buttonAbort.BackgroundImage = null;
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonAbort.Font = null;
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
			// 
			// tabControlComands
			// 
			this.tabControlComands.AccessibleDescription = null;
			this.tabControlComands.AccessibleName = null;
			resources.ApplyResources(this.tabControlComands, "tabControlComands");
			this.tabControlComands.BackgroundImage = null;
			this.tabControlComands.Controls.Add(this.tabPageOperation);
			this.tabControlComands.Controls.Add(this.tabPageVector);
			this.tabControlComands.Controls.Add(this.tabPageWait);
			this.tabControlComands.Controls.Add(this.tabPageSwitch);
			this.tabControlComands.Controls.Add(this.tabPageZeroPoint);
			this.tabControlComands.Controls.Add(this.tabPageStop);
			this.tabControlComands.Controls.Add(this.tabPageReference);
			this.tabControlComands.Font = null;
			this.tabControlComands.Name = "tabControlComands";
			this.tabControlComands.SelectedIndex = 0;
			// 
			// tabPageOperation
			// 
			this.tabPageOperation.AccessibleDescription = null;
			this.tabPageOperation.AccessibleName = null;
			resources.ApplyResources(this.tabPageOperation, "tabPageOperation");
			this.tabPageOperation.BackgroundImage = null;
			this.tabPageOperation.Controls.Add(this.checkBoxInvert);
			this.tabPageOperation.Controls.Add(this.comboBoxPin);
			this.tabPageOperation.Controls.Add(this.radioButtonStartIf);
			this.tabPageOperation.Controls.Add(this.radioButtonNone);
			this.tabPageOperation.Font = null;
			this.tabPageOperation.Name = "tabPageOperation";
			this.tabPageOperation.UseVisualStyleBackColor = true;
			// 
			// checkBoxInvert
			// 
			this.checkBoxInvert.AccessibleDescription = null;
			this.checkBoxInvert.AccessibleName = null;
			resources.ApplyResources(this.checkBoxInvert, "checkBoxInvert");
			this.checkBoxInvert.BackgroundImage = null;
			this.checkBoxInvert.Font = null;
			this.checkBoxInvert.Name = "checkBoxInvert";
			this.checkBoxInvert.UseVisualStyleBackColor = true;
			// 
			// comboBoxPin
			// 
			this.comboBoxPin.AccessibleDescription = null;
			this.comboBoxPin.AccessibleName = null;
			resources.ApplyResources(this.comboBoxPin, "comboBoxPin");
			this.comboBoxPin.BackgroundImage = null;
			this.comboBoxPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPin.Font = null;
			this.comboBoxPin.FormattingEnabled = true;
			this.comboBoxPin.Items.AddRange(new object[] {
            resources.GetString("comboBoxPin.Items"),
            resources.GetString("comboBoxPin.Items1"),
            resources.GetString("comboBoxPin.Items2"),
            resources.GetString("comboBoxPin.Items3"),
            resources.GetString("comboBoxPin.Items4"),
            resources.GetString("comboBoxPin.Items5"),
            resources.GetString("comboBoxPin.Items6"),
            resources.GetString("comboBoxPin.Items7"),
            resources.GetString("comboBoxPin.Items8"),
            resources.GetString("comboBoxPin.Items9"),
            resources.GetString("comboBoxPin.Items10")});
			this.comboBoxPin.Name = "comboBoxPin";
			// 
			// radioButtonStartIf
			// 
			this.radioButtonStartIf.AccessibleDescription = null;
			this.radioButtonStartIf.AccessibleName = null;
			resources.ApplyResources(this.radioButtonStartIf, "radioButtonStartIf");
			this.radioButtonStartIf.BackgroundImage = null;
			this.radioButtonStartIf.Font = null;
			this.radioButtonStartIf.Name = "radioButtonStartIf";
			this.radioButtonStartIf.UseVisualStyleBackColor = true;
			// 
			// radioButtonNone
			// 
			this.radioButtonNone.AccessibleDescription = null;
			this.radioButtonNone.AccessibleName = null;
			resources.ApplyResources(this.radioButtonNone, "radioButtonNone");
			this.radioButtonNone.BackgroundImage = null;
			this.radioButtonNone.Checked = true;
			this.radioButtonNone.Font = null;
			this.radioButtonNone.Name = "radioButtonNone";
			this.radioButtonNone.TabStop = true;
			this.radioButtonNone.UseVisualStyleBackColor = true;
			this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
			// 
			// tabPageVector
			// 
			this.tabPageVector.AccessibleDescription = null;
			this.tabPageVector.AccessibleName = null;
			resources.ApplyResources(this.tabPageVector, "tabPageVector");
			this.tabPageVector.BackColor = System.Drawing.Color.Transparent;
			this.tabPageVector.BackgroundImage = null;
			this.tabPageVector.Controls.Add(this.buttonModifyVector);
			this.tabPageVector.Controls.Add(this.groupBoxSpeed);
			this.tabPageVector.Controls.Add(this.groupBoxVector);
			this.tabPageVector.Controls.Add(this.buttonAddVector);
			this.tabPageVector.Controls.Add(this.groupBox1);
			this.tabPageVector.Font = null;
			this.tabPageVector.Name = "tabPageVector";
			this.tabPageVector.UseVisualStyleBackColor = true;
			// 
			// buttonModifyVector
			// 
			this.buttonModifyVector.AccessibleDescription = null;
			this.buttonModifyVector.AccessibleName = null;
			resources.ApplyResources(this.buttonModifyVector, "buttonModifyVector");
			this.buttonModifyVector.BackgroundImage = null;
			this.buttonModifyVector.Font = null;
			this.buttonModifyVector.Name = "buttonModifyVector";
			this.buttonModifyVector.Click += new System.EventHandler(this.buttonModifyVector_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.radioButtonXYZ);
			this.groupBox1.Controls.Add(this.radioButtonA);
			this.groupBox1.Controls.Add(this.radioButtonZ);
			this.groupBox1.Controls.Add(this.radioButtonY);
			this.groupBox1.Controls.Add(this.radioButtonX);
			this.groupBox1.Controls.Add(this.radioButtonXY);
			this.groupBox1.Controls.Add(this.radioButtonXYZA);
			this.groupBox1.Controls.Add(this.buttonSetAktualPosition);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radioButtonXYZ
			// 
			this.radioButtonXYZ.AccessibleDescription = null;
			this.radioButtonXYZ.AccessibleName = null;
			resources.ApplyResources(this.radioButtonXYZ, "radioButtonXYZ");
			this.radioButtonXYZ.BackgroundImage = null;
			this.radioButtonXYZ.Checked = true;
			this.radioButtonXYZ.Font = null;
			this.radioButtonXYZ.Name = "radioButtonXYZ";
			this.radioButtonXYZ.TabStop = true;
			// 
			// radioButtonA
			// 
			this.radioButtonA.AccessibleDescription = null;
			this.radioButtonA.AccessibleName = null;
			resources.ApplyResources(this.radioButtonA, "radioButtonA");
			this.radioButtonA.BackgroundImage = null;
			this.radioButtonA.Font = null;
			this.radioButtonA.Name = "radioButtonA";
			// 
			// radioButtonZ
			// 
			this.radioButtonZ.AccessibleDescription = null;
			this.radioButtonZ.AccessibleName = null;
			resources.ApplyResources(this.radioButtonZ, "radioButtonZ");
			this.radioButtonZ.BackgroundImage = null;
			this.radioButtonZ.Font = null;
			this.radioButtonZ.Name = "radioButtonZ";
			// 
			// radioButtonY
			// 
			this.radioButtonY.AccessibleDescription = null;
			this.radioButtonY.AccessibleName = null;
			resources.ApplyResources(this.radioButtonY, "radioButtonY");
			this.radioButtonY.BackgroundImage = null;
			this.radioButtonY.Font = null;
			this.radioButtonY.Name = "radioButtonY";
			// 
			// radioButtonX
			// 
			this.radioButtonX.AccessibleDescription = null;
			this.radioButtonX.AccessibleName = null;
			resources.ApplyResources(this.radioButtonX, "radioButtonX");
			this.radioButtonX.BackgroundImage = null;
			this.radioButtonX.Font = null;
			this.radioButtonX.Name = "radioButtonX";
			// 
			// radioButtonXY
			// 
			this.radioButtonXY.AccessibleDescription = null;
			this.radioButtonXY.AccessibleName = null;
			resources.ApplyResources(this.radioButtonXY, "radioButtonXY");
			this.radioButtonXY.BackgroundImage = null;
			this.radioButtonXY.Font = null;
			this.radioButtonXY.Name = "radioButtonXY";
			// 
			// radioButtonXYZA
			// 
			this.radioButtonXYZA.AccessibleDescription = null;
			this.radioButtonXYZA.AccessibleName = null;
			resources.ApplyResources(this.radioButtonXYZA, "radioButtonXYZA");
			this.radioButtonXYZA.BackgroundImage = null;
			this.radioButtonXYZA.Font = null;
			this.radioButtonXYZA.Name = "radioButtonXYZA";
			// 
			// buttonSetAktualPosition
			// 
			this.buttonSetAktualPosition.AccessibleDescription = null;
			this.buttonSetAktualPosition.AccessibleName = null;
			resources.ApplyResources(this.buttonSetAktualPosition, "buttonSetAktualPosition");
			this.buttonSetAktualPosition.BackgroundImage = null;
			this.buttonSetAktualPosition.Font = null;
			this.buttonSetAktualPosition.Name = "buttonSetAktualPosition";
			this.buttonSetAktualPosition.Click += new System.EventHandler(this.buttonSetAktualPosition_Click);
			// 
			// tabPageWait
			// 
			this.tabPageWait.AccessibleDescription = null;
			this.tabPageWait.AccessibleName = null;
			resources.ApplyResources(this.tabPageWait, "tabPageWait");
			this.tabPageWait.BackColor = System.Drawing.Color.Transparent;
			this.tabPageWait.BackgroundImage = null;
			this.tabPageWait.Controls.Add(this.groupBoxWait);
			this.tabPageWait.Controls.Add(this.buttonAddWait);
			this.tabPageWait.Controls.Add(this.buttonModifyWait);
			this.tabPageWait.Font = null;
			this.tabPageWait.Name = "tabPageWait";
			this.tabPageWait.UseVisualStyleBackColor = true;
			// 
			// groupBoxWait
			// 
			this.groupBoxWait.AccessibleDescription = null;
			this.groupBoxWait.AccessibleName = null;
			resources.ApplyResources(this.groupBoxWait, "groupBoxWait");
			this.groupBoxWait.BackgroundImage = null;
			this.groupBoxWait.Controls.Add(this.labelMillisec);
			this.groupBoxWait.Controls.Add(this.numericUpDownWait);
			this.groupBoxWait.Controls.Add(this.labelWait);
			this.groupBoxWait.Font = null;
			this.groupBoxWait.Name = "groupBoxWait";
			this.groupBoxWait.TabStop = false;
			// 
			// labelMillisec
			// 
			this.labelMillisec.AccessibleDescription = null;
			this.labelMillisec.AccessibleName = null;
			resources.ApplyResources(this.labelMillisec, "labelMillisec");
			this.labelMillisec.Font = null;
			this.labelMillisec.Name = "labelMillisec";
			// 
			// numericUpDownWait
			// 
			this.numericUpDownWait.AccessibleDescription = null;
			this.numericUpDownWait.AccessibleName = null;
			resources.ApplyResources(this.numericUpDownWait, "numericUpDownWait");
			this.numericUpDownWait.Font = null;
			this.numericUpDownWait.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericUpDownWait.Maximum = new decimal(new int[] {
            90000,
            0,
            0,
            0});
			this.numericUpDownWait.Name = "numericUpDownWait";
			// 
			// labelWait
			// 
			this.labelWait.AccessibleDescription = null;
			this.labelWait.AccessibleName = null;
			resources.ApplyResources(this.labelWait, "labelWait");
			this.labelWait.Font = null;
			this.labelWait.Name = "labelWait";
			// 
			// buttonAddWait
			// 
			this.buttonAddWait.AccessibleDescription = null;
			this.buttonAddWait.AccessibleName = null;
			resources.ApplyResources(this.buttonAddWait, "buttonAddWait");
			this.buttonAddWait.BackgroundImage = null;
			this.buttonAddWait.Font = null;
			this.buttonAddWait.Name = "buttonAddWait";
			this.buttonAddWait.Click += new System.EventHandler(this.buttonAddWait_Click);
			// 
			// buttonModifyWait
			// 
			this.buttonModifyWait.AccessibleDescription = null;
			this.buttonModifyWait.AccessibleName = null;
			resources.ApplyResources(this.buttonModifyWait, "buttonModifyWait");
			this.buttonModifyWait.BackgroundImage = null;
			this.buttonModifyWait.Font = null;
			this.buttonModifyWait.Name = "buttonModifyWait";
			this.buttonModifyWait.Click += new System.EventHandler(this.buttonModifyWait_Click);
			// 
			// tabPageSwitch
			// 
			this.tabPageSwitch.AccessibleDescription = null;
			this.tabPageSwitch.AccessibleName = null;
			resources.ApplyResources(this.tabPageSwitch, "tabPageSwitch");
			this.tabPageSwitch.BackColor = System.Drawing.Color.Transparent;
			this.tabPageSwitch.BackgroundImage = null;
			this.tabPageSwitch.Controls.Add(this.groupBoxSwitch);
			this.tabPageSwitch.Controls.Add(this.buttonAddSwitch);
			this.tabPageSwitch.Controls.Add(this.buttonModifySwitch);
			this.tabPageSwitch.Font = null;
			this.tabPageSwitch.Name = "tabPageSwitch";
			this.tabPageSwitch.UseVisualStyleBackColor = true;
			// 
			// groupBoxSwitch
			// 
			this.groupBoxSwitch.AccessibleDescription = null;
			this.groupBoxSwitch.AccessibleName = null;
			resources.ApplyResources(this.groupBoxSwitch, "groupBoxSwitch");
			this.groupBoxSwitch.BackgroundImage = null;
			this.groupBoxSwitch.Controls.Add(this.panel2);
			this.groupBoxSwitch.Controls.Add(this.panel1);
			this.groupBoxSwitch.Controls.Add(this.panel3);
			this.groupBoxSwitch.Controls.Add(this.panel4);
			this.groupBoxSwitch.Font = null;
			this.groupBoxSwitch.Name = "groupBoxSwitch";
			this.groupBoxSwitch.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = null;
			this.panel2.Controls.Add(this.radioButtonPumpOn);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.radioButtonPumpOff);
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			// 
			// radioButtonPumpOn
			// 
			this.radioButtonPumpOn.AccessibleDescription = null;
			this.radioButtonPumpOn.AccessibleName = null;
			resources.ApplyResources(this.radioButtonPumpOn, "radioButtonPumpOn");
			this.radioButtonPumpOn.BackgroundImage = null;
			this.radioButtonPumpOn.Checked = true;
			this.radioButtonPumpOn.Font = null;
			this.radioButtonPumpOn.Name = "radioButtonPumpOn";
			this.radioButtonPumpOn.TabStop = true;
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Font = null;
			this.label9.Name = "label9";
			// 
			// radioButtonPumpOff
			// 
			this.radioButtonPumpOff.AccessibleDescription = null;
			this.radioButtonPumpOff.AccessibleName = null;
			resources.ApplyResources(this.radioButtonPumpOff, "radioButtonPumpOff");
			this.radioButtonPumpOff.BackgroundImage = null;
			this.radioButtonPumpOff.Font = null;
			this.radioButtonPumpOff.Name = "radioButtonPumpOff";
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.labelSpindle);
			this.panel1.Controls.Add(this.radioButtonSpindleOff);
			this.panel1.Controls.Add(this.radioButtonSpindleOn);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// labelSpindle
			// 
			this.labelSpindle.AccessibleDescription = null;
			this.labelSpindle.AccessibleName = null;
			resources.ApplyResources(this.labelSpindle, "labelSpindle");
			this.labelSpindle.Font = null;
			this.labelSpindle.Name = "labelSpindle";
			// 
			// radioButtonSpindleOff
			// 
			this.radioButtonSpindleOff.AccessibleDescription = null;
			this.radioButtonSpindleOff.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSpindleOff, "radioButtonSpindleOff");
			this.radioButtonSpindleOff.BackgroundImage = null;
			this.radioButtonSpindleOff.Font = null;
			this.radioButtonSpindleOff.Name = "radioButtonSpindleOff";
			// 
			// radioButtonSpindleOn
			// 
			this.radioButtonSpindleOn.AccessibleDescription = null;
			this.radioButtonSpindleOn.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSpindleOn, "radioButtonSpindleOn");
			this.radioButtonSpindleOn.BackgroundImage = null;
			this.radioButtonSpindleOn.Checked = true;
			this.radioButtonSpindleOn.Font = null;
			this.radioButtonSpindleOn.Name = "radioButtonSpindleOn";
			this.radioButtonSpindleOn.TabStop = true;
			// 
			// panel3
			// 
			this.panel3.AccessibleDescription = null;
			this.panel3.AccessibleName = null;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BackgroundImage = null;
			this.panel3.Controls.Add(this.radioButtonRelay4On);
			this.panel3.Controls.Add(this.labelRelay4);
			this.panel3.Controls.Add(this.radioButtonRelay4Off);
			this.panel3.Font = null;
			this.panel3.Name = "panel3";
			// 
			// radioButtonRelay4On
			// 
			this.radioButtonRelay4On.AccessibleDescription = null;
			this.radioButtonRelay4On.AccessibleName = null;
			resources.ApplyResources(this.radioButtonRelay4On, "radioButtonRelay4On");
			this.radioButtonRelay4On.BackgroundImage = null;
			this.radioButtonRelay4On.Checked = true;
			this.radioButtonRelay4On.Font = null;
			this.radioButtonRelay4On.Name = "radioButtonRelay4On";
			this.radioButtonRelay4On.TabStop = true;
			// 
			// labelRelay4
			// 
			this.labelRelay4.AccessibleDescription = null;
			this.labelRelay4.AccessibleName = null;
			resources.ApplyResources(this.labelRelay4, "labelRelay4");
			this.labelRelay4.Font = null;
			this.labelRelay4.Name = "labelRelay4";
			// 
			// radioButtonRelay4Off
			// 
			this.radioButtonRelay4Off.AccessibleDescription = null;
			this.radioButtonRelay4Off.AccessibleName = null;
			resources.ApplyResources(this.radioButtonRelay4Off, "radioButtonRelay4Off");
			this.radioButtonRelay4Off.BackgroundImage = null;
			this.radioButtonRelay4Off.Font = null;
			this.radioButtonRelay4Off.Name = "radioButtonRelay4Off";
			// 
			// panel4
			// 
			this.panel4.AccessibleDescription = null;
			this.panel4.AccessibleName = null;
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.BackgroundImage = null;
			this.panel4.Controls.Add(this.labelRelay3);
			this.panel4.Controls.Add(this.radioButtonRelay3Off);
			this.panel4.Controls.Add(this.radioButtonRelay3On);
			this.panel4.Font = null;
			this.panel4.Name = "panel4";
			// 
			// labelRelay3
			// 
			this.labelRelay3.AccessibleDescription = null;
			this.labelRelay3.AccessibleName = null;
			resources.ApplyResources(this.labelRelay3, "labelRelay3");
			this.labelRelay3.Font = null;
			this.labelRelay3.Name = "labelRelay3";
			// 
			// radioButtonRelay3Off
			// 
			this.radioButtonRelay3Off.AccessibleDescription = null;
			this.radioButtonRelay3Off.AccessibleName = null;
			resources.ApplyResources(this.radioButtonRelay3Off, "radioButtonRelay3Off");
			this.radioButtonRelay3Off.BackgroundImage = null;
			this.radioButtonRelay3Off.Font = null;
			this.radioButtonRelay3Off.Name = "radioButtonRelay3Off";
			// 
			// radioButtonRelay3On
			// 
			this.radioButtonRelay3On.AccessibleDescription = null;
			this.radioButtonRelay3On.AccessibleName = null;
			resources.ApplyResources(this.radioButtonRelay3On, "radioButtonRelay3On");
			this.radioButtonRelay3On.BackgroundImage = null;
			this.radioButtonRelay3On.Checked = true;
			this.radioButtonRelay3On.Font = null;
			this.radioButtonRelay3On.Name = "radioButtonRelay3On";
			this.radioButtonRelay3On.TabStop = true;
			// 
			// buttonAddSwitch
			// 
			this.buttonAddSwitch.AccessibleDescription = null;
			this.buttonAddSwitch.AccessibleName = null;
			resources.ApplyResources(this.buttonAddSwitch, "buttonAddSwitch");
			this.buttonAddSwitch.BackgroundImage = null;
			this.buttonAddSwitch.Font = null;
			this.buttonAddSwitch.Name = "buttonAddSwitch";
			this.buttonAddSwitch.Click += new System.EventHandler(this.buttonAddSwitch_Click);
			// 
			// buttonModifySwitch
			// 
			this.buttonModifySwitch.AccessibleDescription = null;
			this.buttonModifySwitch.AccessibleName = null;
			resources.ApplyResources(this.buttonModifySwitch, "buttonModifySwitch");
			this.buttonModifySwitch.BackgroundImage = null;
			this.buttonModifySwitch.Font = null;
			this.buttonModifySwitch.Name = "buttonModifySwitch";
			this.buttonModifySwitch.Click += new System.EventHandler(this.buttonModifySwitch_Click);
			// 
			// tabPageZeroPoint
			// 
			this.tabPageZeroPoint.AccessibleDescription = null;
			this.tabPageZeroPoint.AccessibleName = null;
			resources.ApplyResources(this.tabPageZeroPoint, "tabPageZeroPoint");
			this.tabPageZeroPoint.BackColor = System.Drawing.Color.Transparent;
			this.tabPageZeroPoint.BackgroundImage = null;
			this.tabPageZeroPoint.Controls.Add(this.groupBoxZeroPoint);
			this.tabPageZeroPoint.Controls.Add(this.buttonAddZero);
			this.tabPageZeroPoint.Font = null;
			this.tabPageZeroPoint.Name = "tabPageZeroPoint";
			this.tabPageZeroPoint.UseVisualStyleBackColor = true;
			// 
			// groupBoxZeroPoint
			// 
			this.groupBoxZeroPoint.AccessibleDescription = null;
			this.groupBoxZeroPoint.AccessibleName = null;
			resources.ApplyResources(this.groupBoxZeroPoint, "groupBoxZeroPoint");
			this.groupBoxZeroPoint.BackgroundImage = null;
			this.groupBoxZeroPoint.Controls.Add(this.label7);
			this.groupBoxZeroPoint.Controls.Add(this.label6);
			this.groupBoxZeroPoint.Controls.Add(this.label5);
			this.groupBoxZeroPoint.Controls.Add(this.labelMM);
			this.groupBoxZeroPoint.Controls.Add(this.labelZeroA);
			this.groupBoxZeroPoint.Controls.Add(this.labelZeroZ);
			this.groupBoxZeroPoint.Controls.Add(this.labelZeroY);
			this.groupBoxZeroPoint.Controls.Add(this.textBoxExZeroA);
			this.groupBoxZeroPoint.Controls.Add(this.textBoxExZeroZ);
			this.groupBoxZeroPoint.Controls.Add(this.textBoxExZeroY);
			this.groupBoxZeroPoint.Controls.Add(this.textBoxExZeroX);
			this.groupBoxZeroPoint.Controls.Add(this.labelZeroX);
			this.groupBoxZeroPoint.Controls.Add(this.labelType);
			this.groupBoxZeroPoint.Controls.Add(this.comboBoxZeroType);
			this.groupBoxZeroPoint.Font = null;
			this.groupBoxZeroPoint.Name = "groupBoxZeroPoint";
			this.groupBoxZeroPoint.TabStop = false;
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Font = null;
			this.label7.Name = "label7";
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
			// labelMM
			// 
			this.labelMM.AccessibleDescription = null;
			this.labelMM.AccessibleName = null;
			resources.ApplyResources(this.labelMM, "labelMM");
			this.labelMM.Font = null;
			this.labelMM.Name = "labelMM";
			// 
			// labelZeroA
			// 
			this.labelZeroA.AccessibleDescription = null;
			this.labelZeroA.AccessibleName = null;
			resources.ApplyResources(this.labelZeroA, "labelZeroA");
			this.labelZeroA.Font = null;
			this.labelZeroA.Name = "labelZeroA";
			// 
			// labelZeroZ
			// 
			this.labelZeroZ.AccessibleDescription = null;
			this.labelZeroZ.AccessibleName = null;
			resources.ApplyResources(this.labelZeroZ, "labelZeroZ");
			this.labelZeroZ.Font = null;
			this.labelZeroZ.Name = "labelZeroZ";
			// 
			// labelZeroY
			// 
			this.labelZeroY.AccessibleDescription = null;
			this.labelZeroY.AccessibleName = null;
			resources.ApplyResources(this.labelZeroY, "labelZeroY");
			this.labelZeroY.Font = null;
			this.labelZeroY.Name = "labelZeroY";
			// 
			// textBoxExZeroA
			// 
			this.textBoxExZeroA.AccessibleDescription = null;
			this.textBoxExZeroA.AccessibleName = null;
			resources.ApplyResources(this.textBoxExZeroA, "textBoxExZeroA");
			this.textBoxExZeroA.BackgroundImage = null;
			this.textBoxExZeroA.DecimalOnly = false;
			this.textBoxExZeroA.DefaultText = true;
			this.textBoxExZeroA.DigitOnly = false;
			this.textBoxExZeroA.Font = null;
			this.textBoxExZeroA.Name = "textBoxExZeroA";
			this.textBoxExZeroA.SignDecimalOnly = true;
			// 
			// textBoxExZeroZ
			// 
			this.textBoxExZeroZ.AccessibleDescription = null;
			this.textBoxExZeroZ.AccessibleName = null;
			resources.ApplyResources(this.textBoxExZeroZ, "textBoxExZeroZ");
			this.textBoxExZeroZ.BackgroundImage = null;
			this.textBoxExZeroZ.DecimalOnly = false;
			this.textBoxExZeroZ.DefaultText = true;
			this.textBoxExZeroZ.DigitOnly = false;
			this.textBoxExZeroZ.Font = null;
			this.textBoxExZeroZ.Name = "textBoxExZeroZ";
			this.textBoxExZeroZ.SignDecimalOnly = true;
			// 
			// textBoxExZeroY
			// 
			this.textBoxExZeroY.AccessibleDescription = null;
			this.textBoxExZeroY.AccessibleName = null;
			resources.ApplyResources(this.textBoxExZeroY, "textBoxExZeroY");
			this.textBoxExZeroY.BackgroundImage = null;
			this.textBoxExZeroY.DecimalOnly = false;
			this.textBoxExZeroY.DefaultText = true;
			this.textBoxExZeroY.DigitOnly = false;
			this.textBoxExZeroY.Font = null;
			this.textBoxExZeroY.Name = "textBoxExZeroY";
			this.textBoxExZeroY.SignDecimalOnly = true;
			// 
			// textBoxExZeroX
			// 
			this.textBoxExZeroX.AccessibleDescription = null;
			this.textBoxExZeroX.AccessibleName = null;
			resources.ApplyResources(this.textBoxExZeroX, "textBoxExZeroX");
			this.textBoxExZeroX.BackgroundImage = null;
			this.textBoxExZeroX.DecimalOnly = false;
			this.textBoxExZeroX.DefaultText = true;
			this.textBoxExZeroX.DigitOnly = false;
			this.textBoxExZeroX.Font = null;
			this.textBoxExZeroX.Name = "textBoxExZeroX";
			this.textBoxExZeroX.SignDecimalOnly = true;
			// 
			// labelZeroX
			// 
			this.labelZeroX.AccessibleDescription = null;
			this.labelZeroX.AccessibleName = null;
			resources.ApplyResources(this.labelZeroX, "labelZeroX");
			this.labelZeroX.Font = null;
			this.labelZeroX.Name = "labelZeroX";
			// 
			// labelType
			// 
			this.labelType.AccessibleDescription = null;
			this.labelType.AccessibleName = null;
			resources.ApplyResources(this.labelType, "labelType");
			this.labelType.Font = null;
			this.labelType.Name = "labelType";
			// 
			// comboBoxZeroType
			// 
			this.comboBoxZeroType.AccessibleDescription = null;
			this.comboBoxZeroType.AccessibleName = null;
			resources.ApplyResources(this.comboBoxZeroType, "comboBoxZeroType");
			this.comboBoxZeroType.BackgroundImage = null;
			this.comboBoxZeroType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxZeroType.Font = null;
			this.comboBoxZeroType.Items.AddRange(new object[] {
            resources.GetString("comboBoxZeroType.Items"),
            resources.GetString("comboBoxZeroType.Items1")});
			this.comboBoxZeroType.Name = "comboBoxZeroType";
			// 
			// buttonAddZero
			// 
			this.buttonAddZero.AccessibleDescription = null;
			this.buttonAddZero.AccessibleName = null;
			resources.ApplyResources(this.buttonAddZero, "buttonAddZero");
			this.buttonAddZero.BackgroundImage = null;
			this.buttonAddZero.Font = null;
			this.buttonAddZero.Name = "buttonAddZero";
			this.buttonAddZero.Click += new System.EventHandler(this.buttonAddZero_Click);
			// 
			// tabPageStop
			// 
			this.tabPageStop.AccessibleDescription = null;
			this.tabPageStop.AccessibleName = null;
			resources.ApplyResources(this.tabPageStop, "tabPageStop");
			this.tabPageStop.BackColor = System.Drawing.Color.Transparent;
			this.tabPageStop.BackgroundImage = null;
			this.tabPageStop.Controls.Add(this.groupBoxInput);
			this.tabPageStop.Controls.Add(this.buttonAddStop);
			this.tabPageStop.Font = null;
			this.tabPageStop.Name = "tabPageStop";
			this.tabPageStop.UseVisualStyleBackColor = true;
			// 
			// groupBoxInput
			// 
			this.groupBoxInput.AccessibleDescription = null;
			this.groupBoxInput.AccessibleName = null;
			resources.ApplyResources(this.groupBoxInput, "groupBoxInput");
			this.groupBoxInput.BackgroundImage = null;
			this.groupBoxInput.Controls.Add(this.radioButtonInput);
			this.groupBoxInput.Controls.Add(this.radioButtonStop);
			this.groupBoxInput.Controls.Add(this.comboBoxInputNumber);
			this.groupBoxInput.Font = null;
			this.groupBoxInput.Name = "groupBoxInput";
			this.groupBoxInput.TabStop = false;
			// 
			// radioButtonInput
			// 
			this.radioButtonInput.AccessibleDescription = null;
			this.radioButtonInput.AccessibleName = null;
			resources.ApplyResources(this.radioButtonInput, "radioButtonInput");
			this.radioButtonInput.BackgroundImage = null;
			this.radioButtonInput.Font = null;
			this.radioButtonInput.Name = "radioButtonInput";
			this.radioButtonInput.UseVisualStyleBackColor = true;
			// 
			// radioButtonStop
			// 
			this.radioButtonStop.AccessibleDescription = null;
			this.radioButtonStop.AccessibleName = null;
			resources.ApplyResources(this.radioButtonStop, "radioButtonStop");
			this.radioButtonStop.BackgroundImage = null;
			this.radioButtonStop.Checked = true;
			this.radioButtonStop.Font = null;
			this.radioButtonStop.Name = "radioButtonStop";
			this.radioButtonStop.TabStop = true;
			this.radioButtonStop.UseVisualStyleBackColor = true;
			// 
			// comboBoxInputNumber
			// 
			this.comboBoxInputNumber.AccessibleDescription = null;
			this.comboBoxInputNumber.AccessibleName = null;
			resources.ApplyResources(this.comboBoxInputNumber, "comboBoxInputNumber");
			this.comboBoxInputNumber.BackgroundImage = null;
			this.comboBoxInputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInputNumber.Font = null;
			this.comboBoxInputNumber.FormattingEnabled = true;
			this.comboBoxInputNumber.Items.AddRange(new object[] {
            resources.GetString("comboBoxInputNumber.Items"),
            resources.GetString("comboBoxInputNumber.Items1"),
            resources.GetString("comboBoxInputNumber.Items2"),
            resources.GetString("comboBoxInputNumber.Items3"),
            resources.GetString("comboBoxInputNumber.Items4"),
            resources.GetString("comboBoxInputNumber.Items5"),
            resources.GetString("comboBoxInputNumber.Items6"),
            resources.GetString("comboBoxInputNumber.Items7"),
            resources.GetString("comboBoxInputNumber.Items8"),
            resources.GetString("comboBoxInputNumber.Items9"),
            resources.GetString("comboBoxInputNumber.Items10")});
			this.comboBoxInputNumber.Name = "comboBoxInputNumber";
			// 
			// buttonAddStop
			// 
			this.buttonAddStop.AccessibleDescription = null;
			this.buttonAddStop.AccessibleName = null;
			resources.ApplyResources(this.buttonAddStop, "buttonAddStop");
			this.buttonAddStop.BackgroundImage = null;
			this.buttonAddStop.Font = null;
			this.buttonAddStop.Name = "buttonAddStop";
			this.buttonAddStop.Click += new System.EventHandler(this.buttonAddStop_Click);
			// 
			// tabPageReference
			// 
			this.tabPageReference.AccessibleDescription = null;
			this.tabPageReference.AccessibleName = null;
			resources.ApplyResources(this.tabPageReference, "tabPageReference");
			this.tabPageReference.BackgroundImage = null;
			this.tabPageReference.Controls.Add(this.groupBoxReference);
			this.tabPageReference.Font = null;
			this.tabPageReference.Name = "tabPageReference";
			this.tabPageReference.UseVisualStyleBackColor = true;
			// 
			// groupBoxReference
			// 
			this.groupBoxReference.AccessibleDescription = null;
			this.groupBoxReference.AccessibleName = null;
			resources.ApplyResources(this.groupBoxReference, "groupBoxReference");
			this.groupBoxReference.BackgroundImage = null;
			this.groupBoxReference.Controls.Add(this.checkBoxSpeedReference);
			this.groupBoxReference.Controls.Add(this.labelReference);
			this.groupBoxReference.Controls.Add(this.radioButtonAtBegin);
			this.groupBoxReference.Controls.Add(this.radioButtonRefNone);
			this.groupBoxReference.Font = null;
			this.groupBoxReference.Name = "groupBoxReference";
			this.groupBoxReference.TabStop = false;
			// 
			// checkBoxSpeedReference
			// 
			this.checkBoxSpeedReference.AccessibleDescription = null;
			this.checkBoxSpeedReference.AccessibleName = null;
			resources.ApplyResources(this.checkBoxSpeedReference, "checkBoxSpeedReference");
			this.checkBoxSpeedReference.BackgroundImage = null;
			this.checkBoxSpeedReference.Font = null;
			this.checkBoxSpeedReference.Name = "checkBoxSpeedReference";
			this.checkBoxSpeedReference.UseVisualStyleBackColor = true;
			// 
			// labelReference
			// 
			this.labelReference.AccessibleDescription = null;
			this.labelReference.AccessibleName = null;
			resources.ApplyResources(this.labelReference, "labelReference");
			this.labelReference.Font = null;
			this.labelReference.Name = "labelReference";
			// 
			// radioButtonAtBegin
			// 
			this.radioButtonAtBegin.AccessibleDescription = null;
			this.radioButtonAtBegin.AccessibleName = null;
			resources.ApplyResources(this.radioButtonAtBegin, "radioButtonAtBegin");
			this.radioButtonAtBegin.BackgroundImage = null;
			this.radioButtonAtBegin.Font = null;
			this.radioButtonAtBegin.Name = "radioButtonAtBegin";
			this.radioButtonAtBegin.UseVisualStyleBackColor = true;
			// 
			// radioButtonRefNone
			// 
			this.radioButtonRefNone.AccessibleDescription = null;
			this.radioButtonRefNone.AccessibleName = null;
			resources.ApplyResources(this.radioButtonRefNone, "radioButtonRefNone");
			this.radioButtonRefNone.BackgroundImage = null;
			this.radioButtonRefNone.Checked = true;
			this.radioButtonRefNone.Font = null;
			this.radioButtonRefNone.Name = "radioButtonRefNone";
			this.radioButtonRefNone.TabStop = true;
			this.radioButtonRefNone.UseVisualStyleBackColor = true;
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 200;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// groupBoxEdit
			// 
			this.groupBoxEdit.AccessibleDescription = null;
			this.groupBoxEdit.AccessibleName = null;
			resources.ApplyResources(this.groupBoxEdit, "groupBoxEdit");
			this.groupBoxEdit.BackgroundImage = null;
			this.groupBoxEdit.Controls.Add(this.tabControlComands);
			this.groupBoxEdit.Font = null;
			this.groupBoxEdit.Name = "groupBoxEdit";
			this.groupBoxEdit.TabStop = false;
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
			// DlgMacroRecorder
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.groupBoxEdit);
			this.Controls.Add(this.buttonAbort);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.groupBoxMacro);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgMacroRecorder";
			this.ShowInTaskbar = false;
			this.groupBoxMacro.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxJobSequence)).EndInit();
			this.groupBoxVector.ResumeLayout(false);
			this.groupBoxVector.PerformLayout();
			this.groupBoxSpeed.ResumeLayout(false);
			this.groupBoxSpeed.PerformLayout();
			this.tabControlComands.ResumeLayout(false);
			this.tabPageOperation.ResumeLayout(false);
			this.tabPageOperation.PerformLayout();
			this.tabPageVector.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabPageWait.ResumeLayout(false);
			this.groupBoxWait.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWait)).EndInit();
			this.tabPageSwitch.ResumeLayout(false);
			this.groupBoxSwitch.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.tabPageZeroPoint.ResumeLayout(false);
			this.groupBoxZeroPoint.ResumeLayout(false);
			this.groupBoxZeroPoint.PerformLayout();
			this.tabPageStop.ResumeLayout(false);
			this.groupBoxInput.ResumeLayout(false);
			this.groupBoxInput.PerformLayout();
			this.tabPageReference.ResumeLayout(false);
			this.groupBoxReference.ResumeLayout(false);
			this.groupBoxReference.PerformLayout();
			this.groupBoxEdit.ResumeLayout(false);
			this.ResumeLayout(false);

		}
#endregion

#region Properties
		/// <summary>
		/// Hands over myMacroList itself rather than a copy, so later changes to the list show up
		/// in the returned macro. StartIfPin requires the selected pin text to parse as a byte.
		/// </summary>
		public Macro GetMacro()
		{
			return new Macro { StepList = myMacroList,
												 MacroZero = this.myMacroZero,
												 ReferenceMove = this.Reference,
												 SpeedReference = this.SpeedReference,
												 StartIf = this.radioButtonStartIf.Checked,
												 StartIfPin = byte.Parse((string)this.comboBoxPin.SelectedItem),
												 StartIfPinInvert = this.checkBoxInvert.Checked };
		}

    /// <summary>
    /// Steps in row order, as Step objects cast on every read.
    /// </summary>
    private System.Collections.ArrayList myMacroList = new System.Collections.ArrayList();
    /// <summary>
    /// Setting the list replaces the reference and rebuilds the rows immediately.
    /// </summary>
    public System.Collections.ArrayList MacroList
		{
			get
			{
				return this.myMacroList;
			}
			set
			{
				myMacroList = value;
				InitSequenceList();
			}
		}

		/// <summary>
		/// Optional zero point. While it is set, the tab pages stay hidden and an extra row is
		/// shown; buttonAddZero_Click sets it and clears all steps.
		/// </summary>
		private MacroZero myMacroZero;
		/// <summary>
		/// Setting it rebuilds the rows; the tab pages are only adjusted on the next activation.
		/// </summary>
		public MacroZero MacroZero
		{
			get
			{
				return this.myMacroZero;
			}
			set
			{
				this.myMacroZero = value;
				InitSequenceList();
			}
		}

		/// <summary>
		/// Only two states exist: the "at begin" radio gives AtBeginning, anything else gives None.
		/// The setter maps every value other than AtBeginning to the None radio.
		/// </summary>
		public Macro.Reference Reference
		{
			get
			{
				if (radioButtonAtBegin.Checked)
				{
					return Macro.Reference.AtBeginning;
				}
				else
				{
					return Macro.Reference.None;
				}
			}
			set
			{
				Macro.Reference r = value;
				
				switch(r)
				{
					case Macro.Reference.AtBeginning:
						radioButtonAtBegin.Checked = true;
						break;
					default:
						radioButtonRefNone.Checked = true;
						break;
				}

			}
		}

		public bool SpeedReference
		{
			get
			{
				return checkBoxSpeedReference.Checked;
			}
			set
			{
				checkBoxSpeedReference.Checked = value;
			}
		}

		public bool StartIf
		{
			get
			{
				return radioButtonStartIf.Checked;
			}
			set
			{
				radioButtonStartIf.Checked = value;
			}
		}

		/// <summary>
		/// The pin is exchanged as the combo box item text, not as a number.
		/// </summary>
		public string StartIfPin
		{
			get
			{
				return (string)comboBoxPin.SelectedItem;
			}
			set
			{
				comboBoxPin.SelectedItem = value;
			}
		}

		public bool StartIfInvert
		{
			get
			{
				return checkBoxInvert.Checked;
			}
			set
			{
				checkBoxInvert.Checked = value;
			}
		}
#endregion Properties


#region Button-Methoden
		private void buttonAbort_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The button's DialogResult is OK, so closing here returns OK to the caller, which then
		/// reads GetMacro.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Appends a movement step seeded from the last step, then draws only that row.
		/// </summary>
		private void buttonAddVector_Click(object sender, System.EventArgs e)
		{
			myMacroList.Add(GetVector(true));
			AddLastStepToSequenceList();
		}

		/// <summary>
		/// Reads the four axis fields as doubles and picks the speed. With the edit radio it uses
		/// the typed value. With the maximum radio, combo index 1 uses the Z maximum, 2 the A
		/// maximum, and 0 the XY maximum. For example, index 2 with an A maximum of 20 gives speed
		/// 20. With aAdd false the selected step is the base; otherwise the last step, or a default
		/// Step when the list is empty.
		/// </summary>
		private Step GetVector(bool aAdd)
		{
			Vector macroVector = new Vector();

			double x = double.Parse(textBoxExX.Text);
			double y = double.Parse(textBoxExY.Text);
			double z = double.Parse(textBoxExZ.Text);
			double a = double.Parse(textBoxExA.Text);

			double speed = 0;

			if (radioButtonEditSpeed.Checked)
			{
				speed = float.Parse(textBoxExEditSpeed.Text);
			}

			if(radioButtonMaximalSpeed.Checked)
			{
				switch(comboBoxMaximalSpeed.SelectedIndex)
				{
					case 1:
						speed = mySettings.AxisZ.MaximumSpeed;
						break;
					case 2:
						speed = mySettings.AxisA.MaximumSpeed;
						break;
					default:
						speed = mySettings.MaximumSpeedXY;
						break;
				}
			}

			if (listViewSequence.SelectedItems.Count >= 0 && !aAdd)
			{
				return macroVector.GetVector((float)x, (float)y, (float)z, (float)a, (float)speed, (Step)myMacroList[listViewSequence.SelectedItems[0].Index]);
			}
			else
			{
				if (myMacroList.Count > 0)
				{
					return macroVector.GetVector((float)x, (float)y, (float)z, (float)a, (float)speed, (Step)myMacroList[myMacroList.Count - 1]);
				}
				else
				{
					return macroVector.GetVector((float)x, (float)y, (float)z, (float)a, (float)speed, new Step());
				}
			}
		}

		/// <summary>
		/// Parses all four zero fields as floats. Combo index 0 sets MoveZero true, index 1 false.
		/// Adding a zero point discards every step; the following call then hides the tab pages and
		/// shows the zero row.
		/// </summary>
		private void buttonAddZero_Click(object sender, System.EventArgs e)
		{
			PointF4D point = new PointF4D();

			point.X = float.Parse(textBoxExZeroX.Text);
			point.Y = float.Parse(textBoxExZeroY.Text);
			point.Z = float.Parse(textBoxExZeroZ.Text);
			point.A = float.Parse(textBoxExZeroA.Text);

			myMacroZero = new MacroZero(point);

			if (comboBoxZeroType.SelectedIndex == 0)
			{
				myMacroZero.MoveZero = true;
			}
			else
			{
				myMacroZero.MoveZero = false;
			}

			myMacroList.Clear();
			listViewSequence.Items.Clear();
			AddLastStepToSequenceList();
		}

		private void buttonAddWait_Click(object sender, System.EventArgs e)
		{
			myMacroList.Add(GetWait(true));
			AddLastStepToSequenceList();
		}

		/// <summary>
		/// Uses the same base selection as GetVector: the selected step when modifying, otherwise
		/// the last step. With an empty list it uses a step whose four axes hold the no-position
		/// marker, so the wait row shows "-" for each axis.
		/// </summary>
		private Step GetWait(bool aAdd)
		{
			Wait macroWait = new Wait();

			if (listViewSequence.SelectedItems.Count > 0 && !aAdd)
			{
				return macroWait.GetWait((int)numericUpDownWait.Value, (Step)myMacroList[listViewSequence.SelectedItems[0].Index]);
			}
			else
			{
				if (myMacroList.Count > 0)
				{
					return macroWait.GetWait((int)numericUpDownWait.Value, (Step)myMacroList[myMacroList.Count - 1]);
				}
				else
				{
					return macroWait.GetWait((int)numericUpDownWait.Value, new Step(-1.0E30F, -1.0E30F, -1.0E30F, -1.0E30F));
				}
			}
		}

		private void buttonAddSwitch_Click(object sender, System.EventArgs e)
		{
			myMacroList.Add(GetSwitch(true));
			AddLastStepToSequenceList();
		}

		/// <summary>
		/// Passes the on/off state of spindle, pump, relay 3 and relay 4 to Switch, seeded the same
		/// way as GetWait.
		/// </summary>
		private Step GetSwitch(bool aAdd)
		{
			Switch macroSwitch = new Switch();

			if (listViewSequence.SelectedItems.Count > 0 && !aAdd)
			{
				return macroSwitch.GetSwitch(radioButtonSpindleOn.Checked, radioButtonPumpOn.Checked, radioButtonRelay3On.Checked, radioButtonRelay4On.Checked, (Step)myMacroList[listViewSequence.SelectedItems[0].Index]);
			}
			else
			{
				if (myMacroList.Count > 0)
				{
					return macroSwitch.GetSwitch(radioButtonSpindleOn.Checked, radioButtonPumpOn.Checked, radioButtonRelay3On.Checked, radioButtonRelay4On.Checked, (Step)myMacroList[myMacroList.Count - 1]);
				}
				else
				{
					return macroSwitch.GetSwitch(radioButtonSpindleOn.Checked, radioButtonPumpOn.Checked, radioButtonRelay3On.Checked, radioButtonRelay4On.Checked, new Step(-1.0E30F, -1.0E30F, -1.0E30F, -1.0E30F));
				}
			}
		}

		private void buttonAddStop_Click(object sender, System.EventArgs e)
		{
			myMacroList.Add(GetStop());
			AddLastStepToSequenceList();
		}

		/// <summary>
		/// Always seeded from the last step or a no-position step, since there is no Modify button
		/// for it. Input combo index 0 maps to byte 4, index 2 to 6, and so on.
		/// </summary>
		private Step GetStop()
		{
			Switch macroSwitch = new Switch();

			if (myMacroList.Count > 0)
			{
				return macroSwitch.GetSwitch(radioButtonStop.Checked,
																		 (byte)(comboBoxInputNumber.SelectedIndex + 4),
																		 (Step)myMacroList[myMacroList.Count - 1]);
			}
			else
			{
				return macroSwitch.GetSwitch(radioButtonStop.Checked,
																		 (byte)(comboBoxInputNumber.SelectedIndex + 4),
																		 new Step(-1.0E30F, -1.0E30F, -1.0E30F, -1.0E30F));
			}
		}
#endregion

		/// <summary>
		/// Enables only the speed source whose radio is checked; this handler is attached only to
		/// the maximum-speed radio, and its unchecking covers the edit radio.
		/// </summary>
		private void radioButtonMaximalSpeed_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonMaximalSpeed.Checked)
			{
				comboBoxMaximalSpeed.Enabled = true;
				textBoxExEditSpeed.Enabled = false;
			}
			else
			{
				comboBoxMaximalSpeed.Enabled = false;
				textBoxExEditSpeed.Enabled = true;
			}
		}

		/// <summary>
		/// Polls the list every 200 ms instead of reacting to selection events. Save needs at least
		/// one row, which may be the zero row. Delete and the Modify buttons need a selection. Up
		/// needs the selection below the first row, and Down needs it above the last one.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			if (listViewSequence.Items.Count > 0)
			{
				buttonSave.Enabled = true;
			}
			else
			{
				buttonSave.Enabled = false;
			}

			if (listViewSequence.SelectedItems.Count > 0)
			{
				buttonDelete.Enabled = true;
				buttonModifyVector.Enabled = true;
				buttonModifyWait.Enabled = true;
				buttonModifySwitch.Enabled = true;

				if (listViewSequence.SelectedItems[0].Index > 0)
				{
					buttonTop.Enabled = true;
				}
				else
				{
					buttonTop.Enabled = false;
				}

				if (listViewSequence.SelectedItems.Count > 0 && listViewSequence.SelectedItems[0].Index < listViewSequence.Items.Count - 1)
				{
					buttonDown.Enabled = true;
				}
				else
				{
					buttonDown.Enabled = false;
				}

			}
			else
			{
				buttonDelete.Enabled = false;
				buttonModifyVector.Enabled = false;
				buttonModifyWait.Enabled = false;
				buttonModifySwitch.Enabled = false;
				buttonTop.Enabled = false;
				buttonDown.Enabled = false;
			}
		}

		/// <summary>
		/// With steps present, the selected index is removed from myMacroList. With no steps, the
		/// only possible row is the zero point, so it is cleared instead. Once both are empty, all
		/// seven tab pages are restored in their designer order.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if (listViewSequence.SelectedItems.Count > 0)
			{
				if (myMacroList.Count > 0)
				{
					myMacroList.RemoveAt(listViewSequence.SelectedItems[0].Index);
				}
				else
				{
					myMacroZero = null;
				}

				InitSequenceList();

				if (myMacroList.Count == 0 && myMacroZero == null)
				{
					tabControlComands.Controls.Clear();
					tabControlComands.Controls.Add(tabPageOperation);
					tabControlComands.Controls.Add(tabPageVector);
					tabControlComands.Controls.Add(tabPageWait);
					tabControlComands.Controls.Add(tabPageSwitch);
					tabControlComands.Controls.Add(tabPageZeroPoint);
					tabControlComands.Controls.Add(tabPageStop);
					tabControlComands.Controls.Add(tabPageReference);
				}
			}
		}

		/// <summary>
		/// Reverse over a range of two swaps the selected step with the one above it. For example,
		/// a selection at 3 gives i = 2, swaps items 2 and 3 and reselects row 2, so the moved step
		/// stays selected.
		/// </summary>
		private void buttonTop_Click(object sender, System.EventArgs e)
		{
			if (listViewSequence.SelectedItems.Count > 0 && listViewSequence.SelectedItems[0].Index > 0)
			{
				int i = listViewSequence.SelectedItems[0].Index - 1;

				myMacroList.Reverse(i, 2);

				InitSequenceList();
				listViewSequence.Items[i].Selected = true;
			}
		}

		/// <summary>
		/// Mirrors buttonTop_Click downward: a selection at 3 swaps items 3 and 4 and then
		/// reselects row 4.
		/// </summary>
		private void buttonDown_Click(object sender, System.EventArgs e)
		{
			if (listViewSequence.Items.Count > 0 && listViewSequence.SelectedItems[0].Index < listViewSequence.Items.Count - 1)
			{
				int i = listViewSequence.SelectedItems[0].Index + 1;

				myMacroList.Reverse(listViewSequence.SelectedItems[0].Index, 2);

				InitSequenceList();
        listViewSequence.Items[i].Selected = true;
			}

		}

		/// <summary>
		/// Copies the document's current absolute coordinates into the axis fields chosen by the
		/// radio group, each rounded to three decimals; for example, 12.34567 becomes "12.346". X
		/// is set for XYZA, XY, XYZ and X, and Y for XYZA, XY, XYZ and Y. Z is set for XYZA, XYZ
		/// and Z, and A only for XYZA and A.
		/// </summary>
		private void buttonSetAktualPosition_Click(object sender, System.EventArgs e)
		{
			if (radioButtonXYZA.Checked || radioButtonXY.Checked || radioButtonXYZ.Checked || radioButtonX.Checked)
			{
				textBoxExX.Text = ((float)Math.Round(myDocument.CoordinateAdmin.GetAbsolutX(),3)).ToString();
			}

			if (radioButtonXYZA.Checked || radioButtonXY.Checked || radioButtonXYZ.Checked || radioButtonY.Checked)
			{
				textBoxExY.Text = ((float)Math.Round(myDocument.CoordinateAdmin.GetAbsolutY(), 3)).ToString();
			}

			if (radioButtonXYZA.Checked || radioButtonXYZ.Checked || radioButtonZ.Checked)
			{
				textBoxExZ.Text = ((float)Math.Round(myDocument.CoordinateAdmin.GetAbsolutZ(), 3)).ToString();
			}

			if (radioButtonXYZA.Checked || radioButtonA.Checked)
			{
				textBoxExA.Text = ((float)Math.Round(myDocument.CoordinateAdmin.GetAbsolutA(), 3)).ToString();
			}
		}

		/// <summary>
		/// Loads the step at the selected row into all edit tabs, so that a Modify button starts
		/// from the step's current values.
		/// </summary>
		private void listBoxSequence_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listViewSequence.SelectedItems.Count > 0)
			{
				this.SetStepToDialog(listViewSequence.SelectedItems[0].Index);
			}
		}

		/// <summary>
		/// Fills the axis, speed and wait fields from the step and switches the speed radio to the
		/// edited value so the stored speed is kept. The pump and spindle radios test their
		/// configured pins in the first output byte; relays 3 and 4 test the fixed values 8 and 16.
		/// The zero point fields are filled whenever one exists, whatever the index.
		/// </summary>
		private void SetStepToDialog(int aIndex)
		{
			if (myMacroList.Count > 0)
			{
				Step step = (Step)myMacroList[aIndex];

				textBoxExX.Text = step.X.ToString();
				textBoxExY.Text = step.Y.ToString();
				textBoxExZ.Text = step.Z.ToString();
				textBoxExA.Text = step.A.ToString();

				textBoxExEditSpeed.Text = step.Speed.ToString();
				radioButtonEditSpeed.Checked = true;

				numericUpDownWait.Value = (decimal)step.Wait;

				if (ControlByte.IsOne((int)myDocument.Settings.Pins.Pump, step.OutBytes[0]))
				{
					radioButtonPumpOn.Checked = true;
				}
				else
				{
					radioButtonPumpOff.Checked = true;
				}

				if (ControlByte.IsOne((int)myDocument.Settings.Pins.Spindle, step.OutBytes[0]))
				{
					radioButtonSpindleOn.Checked = true;
				}
				else
				{
					radioButtonSpindleOff.Checked = true;
				}

				if (ControlByte.IsOne(8, step.OutBytes[0]))
				{
					radioButtonRelay3On.Checked = true;
				}
				else
				{
					radioButtonRelay3Off.Checked = true;
				}

				if (ControlByte.IsOne(16, step.OutBytes[0]))
				{
					radioButtonRelay4On.Checked = true;
				}
				else
				{
					radioButtonRelay4Off.Checked = true;
				}
			}

			if (myMacroZero != null)
			{
				this.textBoxExZeroX.Text = myMacroZero.Zero.X.ToString();
				this.textBoxExZeroY.Text = myMacroZero.Zero.Y.ToString();
				this.textBoxExZeroZ.Text = myMacroZero.Zero.Z.ToString();
				this.textBoxExZeroA.Text = myMacroZero.Zero.A.ToString();

				if (myMacroZero.MoveZero)
				{
					comboBoxZeroType.SelectedIndex = 0;
				}
				else
				{
					comboBoxZeroType.SelectedIndex = 1;
				}
			}
		}

		/// <summary>
		/// Builds a vector from the selected step but copies only X, Y, Z, A and Speed into the
		/// stored step, leaving its wait, output bytes and other fields untouched.
		/// </summary>
		private void buttonModifyVector_Click(object sender, System.EventArgs e)
		{
			if (listViewSequence.SelectedItems.Count != -1)
			{
				int i = listViewSequence.SelectedItems[0].Index;
				Step step = GetVector(false);

				((Step)myMacroList[i]).X = step.X;
				((Step)myMacroList[i]).Y = step.Y;
				((Step)myMacroList[i]).Z = step.Z;
				((Step)myMacroList[i]).A = step.A;
				((Step)myMacroList[i]).Speed = step.Speed;

				InitSequenceList();
				this.listViewSequence.Items[i].Selected = true;
			}
		}

		/// <summary>
		/// Only Wait is copied back, so the step's position and outputs stay as they were.
		/// </summary>
		private void buttonModifyWait_Click(object sender, System.EventArgs e)
		{
			if (listViewSequence.SelectedItems.Count != -1)
			{
				int i = listViewSequence.SelectedItems[0].Index;

				((Step)myMacroList[i]).Wait = GetWait(false).Wait;

				InitSequenceList();
				this.listViewSequence.Items[i].Selected = true;
			}
		}

		/// <summary>
		/// Only the output bytes are copied back, so position, speed and wait stay as they were.
		/// </summary>
		private void buttonModifySwitch_Click(object sender, System.EventArgs e)
		{
			if (listViewSequence.SelectedItems.Count != -1)
			{
				int i = listViewSequence.SelectedItems[0].Index;

				((Step)myMacroList[i]).OutBytes = GetSwitch(false).OutBytes;

				InitSequenceList();
				this.listViewSequence.Items[i].Selected = true;
			}
		}

		/// <summary>
		/// Because KeyPreview is set, F1 opens the macro help page from anywhere in the dialog
		/// before the focused control sees the key.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				myDocument.ShowHelp("Macros.htm", this);
			}

			base.OnKeyDown (e);
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			myDocument.ShowHelp("Macros.htm", this);
		}

		/// <summary>
		/// Same rule as in InitDialog: pin and invert only apply while a start condition is
		/// selected.
		/// </summary>
		private void radioButtonNone_CheckedChanged(object sender, EventArgs e)
		{
			checkBoxInvert.Enabled = ! radioButtonNone.Checked;
			comboBoxPin.Enabled    = ! radioButtonNone.Checked;
		}
	}
}
