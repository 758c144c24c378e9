/*
 * A WinForms user control that edits the automatic tool-change settings: an on/off switch, speeds,
 * distances and their direction, a wait time, two colors, a fixed change position, a free-puff
 * output with its duration, and a list of up to 32 per-tool X/Y offsets. The owning dialog reads
 * and writes every setting through properties that map straight onto control state, and it gets
 * the offset ListView itself. SetAutoTool is the single place that enables or disables dependent
 * controls and the Add/Delete buttons. It runs when the control is first created, when the on
 * checkbox changes, and after each offset add or delete, and it also passes the on state to the
 * parent's AutoToolU2Secury. Offset rows are numbered from 0 or 1 depending on the TO checkbox,
 * and all rows are renumbered when that checkbox changes.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
    /// <summary>
    /// Beschreibung für AutoToolU2.
    /// </summary>
    public class AutoToolU2 : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Upper limit on offset rows; the Add handler refuses rows at this count and SetAutoTool
        /// disables the Add button once it is reached.
        /// </summary>
        const int C_AutoToolOffsetNumber = 32;
        /// <summary>
        /// Owning dialog, stored by the constructor; used for AutoToolU2Secury and for
        /// Document.CoordinateAdmin, so it must not be null once properties or handlers run.
        /// </summary>
        private DlgSMCSettingsU2 myParent;
        private System.Windows.Forms.GroupBox groupBoxPositionGroup;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangePositionZ;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangePositionY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangePositionX;
        private System.Windows.Forms.Button buttonSetAutoChangePostion;
        private System.Windows.Forms.GroupBox groupBoxPropertyGroup;
        private System.Windows.Forms.Label labelSelectTxxColor;
        private System.Windows.Forms.Label labelTxxColor;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoChangeWaitTime;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeSpeed;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeWay;
        private System.Windows.Forms.CheckBox checkBoxAutoChangeON;
        private System.Windows.Forms.CheckBox checkBoxAutoChangeTO;
        private System.Windows.Forms.GroupBox groupBoxOffsetGroup;
        private System.Windows.Forms.Button buttonOffsetAutoChangeDel;
        private System.Windows.Forms.Button buttonOffsetAutoChangeAdd;
        private System.Windows.Forms.ListView listViewAutoChangeOffset;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeOffsetY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeOffsetX;
        private System.Windows.Forms.ColumnHeader columnHeaderTxx;
        private System.Windows.Forms.ColumnHeader columnHeaderOffsetX;
        private System.Windows.Forms.ColumnHeader columnHeaderOffsetY;
        private System.Windows.Forms.Label labelPositionXMM;
        private System.Windows.Forms.Label labelPositionYMM;
        private System.Windows.Forms.Label labelPositionZMM;
        private System.Windows.Forms.Label labelSpeedMMSec;
        private System.Windows.Forms.Label labelDistanceMM;
        private System.Windows.Forms.Label labelOffsetXMM;
        private System.Windows.Forms.Label labelOffsetYMM;
        private System.Windows.Forms.Label labelDistance;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.Label labelWaitTime;
        private System.Windows.Forms.Label labelPositionY;
        private System.Windows.Forms.Label labelPositionZ;
        private System.Windows.Forms.Label labelPositionX;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label labelY;
        private LabelGradient.LabelGradient labelGradientAutoTool;
        private System.Windows.Forms.Label labelClampingDevice;
        private System.Windows.Forms.ComboBox comboBoxFreePuffOutput;
        private System.Windows.Forms.Label labelFreePuff;
        private System.Windows.Forms.Label labelMS;
        private De.Selmerex.TextBox.TextBoxEx textBoxExFreePuff;
        private System.Windows.Forms.GroupBox groupBoxFreePuff;
        private System.Windows.Forms.CheckBox checkBoxReference;
        private System.Windows.Forms.CheckBox checkBoxPermanently;
        private System.Windows.Forms.Label labelDistanceIn;
        private System.Windows.Forms.RadioButton radioButtonDistanceInZ;
        private System.Windows.Forms.RadioButton radioButtonDistanceInY;
        private System.Windows.Forms.RadioButton radioButtonDistanceInX;
        private Label labelDistanceXY;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeWayXY;
        private Label labelDistanceMMXY;
        private Label labelSpeedUpMMSec;
        private Label labelSpeedPU;
        private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangePUSpeed;
        private ColorEdit colorEditTxxColor;
        private ColorEdit colorEditSelectedTxxColor;
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public AutoToolU2(DlgSMCSettingsU2 aParent)
        {
            myParent = aParent;
            InitializeComponent();
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        public bool Reference
        {
            get { return checkBoxReference.Checked; }
            set { checkBoxReference.Checked = value; }
        }
        /// <summary>
        /// Unlike AutoChangeON, the setter also calls SetEnabled directly, because CheckedChanged
        /// (and so SetAutoTool) fires only when the value actually changes; assigning the current
        /// value still updates the parent.
        /// </summary>
        public bool ON
        {
            get { return checkBoxAutoChangeON.Checked; }
            set
            {
                checkBoxAutoChangeON.Checked = value;
                myParent.AutoToolU2Secury.SetEnabled(checkBoxAutoChangeON.Checked);
            }
        }
        /// <summary>
        /// Setting Checked fires checkBoxPermanently_CheckedChanged only on a real change, so the
        /// text box state is also set here to cover assigning the same value.
        /// </summary>
        public bool FreePuffPermanently
        {
            get { return checkBoxPermanently.Checked; }
            set {
                checkBoxPermanently.Checked = value;
                textBoxExFreePuff.Enabled = !value;
            }
        }
        /// <summary>
        /// While the puff is permanent, the duration box is disabled.
        /// </summary>
        private void checkBoxPermanently_CheckedChanged(object sender, EventArgs e)
        {
            textBoxExFreePuff.Enabled = !checkBoxPermanently.Checked;
        }
        public string FreePuff
        {
            get { return textBoxExFreePuff.Text; }
            set { textBoxExFreePuff.Text = value; }
        }

        /// <summary>
        /// The combo is a DropDownList filled with two resource items; if the text reads back empty
        /// after assignment, the first item is selected so the output is never left blank.
        /// </summary>
        public string FreePuffOutput
        {
            get { return comboBoxFreePuffOutput.Text; }
            set
            {
                comboBoxFreePuffOutput.Text = value;
                if( comboBoxFreePuffOutput.Text == "")
                {
                    comboBoxFreePuffOutput.SelectedIndex = 0;
                }
            }
        }

        public bool AutoChangeTO
        {
            get { return checkBoxAutoChangeTO.Checked; }
            set { checkBoxAutoChangeTO.Checked = value; }
        }
        /// <summary>
        /// First tool number for the offset list: 0 when TO is checked, otherwise 1, used as the
        /// base added to the row index.
        /// </summary>
        private int T0Begin()
        {
            if (checkBoxAutoChangeTO.Checked)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// The speed, distance, position and offset properties pass raw text with no parsing;
        /// converting to numbers is left to the caller.
        /// </summary>
        public string AutoChangeSpeed
        {
            get { return textBoxExAutoChangeSpeed.Text; }
            set { textBoxExAutoChangeSpeed.Text = value; }

        }
        public string AutoChangePUSpeed
        {
            get { return textBoxExAutoChangePUSpeed.Text; }
            set { textBoxExAutoChangePUSpeed.Text = value; }

        }
        public string AutoChangeWay
        {
            get { return textBoxExAutoChangeWay.Text; }
            set { textBoxExAutoChangeWay.Text = value; }
        }
        public string AutoChangeWayXY
        {
            get { return textBoxExAutoChangeWayXY.Text; }
            set { textBoxExAutoChangeWayXY.Text = value; }
        }
        /// <summary>
        /// The three direction radio buttons share one container, so at most one is checked; the
        /// designer starts with Z checked.
        /// </summary>
        public bool AutoChangeWayInX
        {
            get { return radioButtonDistanceInX.Checked; }
            set { radioButtonDistanceInX.Checked = value; }

        }

        public bool AutoChangeWayInY
        {
            get { return radioButtonDistanceInY.Checked; }
            set { radioButtonDistanceInY.Checked = value; }
        }
        public bool AutoChangeWayInZ
        {
            get { return radioButtonDistanceInZ.Checked; }
            set { radioButtonDistanceInZ.Checked = value; }

        }

        /// <summary>
        /// Sets only the checkbox; the parent is notified through CheckedChanged and SetAutoTool,
        /// so nothing happens if the value is already the same.
        /// </summary>
        public bool AutoChangeON
        {
            get { return checkBoxAutoChangeON.Checked; }
            set { checkBoxAutoChangeON.Checked = value; }
        }
        /// <summary>
        /// The designer limits the value to 100 to 9000 in steps of 100; NumericUpDown throws
        /// ArgumentOutOfRangeException when Value is assigned outside Minimum and Maximum.
        /// </summary>
        public decimal AutoChangeWaitTime
        {
            get { return numericUpDownAutoChangeWaitTime.Value; }
            set { numericUpDownAutoChangeWaitTime.Value = value; }
        }
        public string AutoChangePositionX
        {
            get { return textBoxExAutoChangePositionX.Text; }
            set { textBoxExAutoChangePositionX.Text = value; }
        }
        public string AutoChangePositionY
        {
            get { return textBoxExAutoChangePositionY.Text; }
            set { textBoxExAutoChangePositionY.Text = value; }
        }
        public string AutoChangeOffsetX
        {
            get { return textBoxExAutoChangeOffsetX.Text; }
            set { textBoxExAutoChangeOffsetX.Text = value; }
        }
        public string AutoChangeOffsetY
        {
            get { return textBoxExAutoChangeOffsetY.Text; }
            set { textBoxExAutoChangeOffsetY.Text = value; }
        }
        public string AutoChangePositionZ
        {
            get { return textBoxExAutoChangePositionZ.Text; }
            set { textBoxExAutoChangePositionZ.Text = value; }
        }

        /// <summary>
        /// Appends one row whose label is the tool number, count plus T0Begin. For example, with 3
        /// rows and TO unchecked the new row is labelled "4", and with TO checked it is "3". The X
        /// and Y subitems copy the offset boxes' current text, and the row starts checked.
        /// SetAutoTool runs even when the cap blocks the add, so the button states are always
        /// refreshed.
        /// </summary>
        private void buttonOffsetAutoChangeAdd_Click(object sender, System.EventArgs e)
        {
            if(listViewAutoChangeOffset.Items.Count < C_AutoToolOffsetNumber)
            {
                ListViewItem item;
                item = new ListViewItem((listViewAutoChangeOffset.Items.Count + T0Begin()).ToString());
                item.SubItems.Add(textBoxExAutoChangeOffsetX.Text);
                item.SubItems.Add(textBoxExAutoChangeOffsetY.Text);
                item.Checked = true;
                listViewAutoChangeOffset.Items.Add(item);
                buttonOffsetAutoChangeDel.Enabled = true;

            }
            SetAutoTool();
        }

        /// <summary>
        /// Renumbers every row from its index: with TO checked rows read 0, 1, 2; unchecked they
        /// read 1, 2, 3. This keeps the labels consistent with the numbers T0Begin gives to new
        /// rows.
        /// </summary>
        private void checkBoxAutoChangeTO_CheckedChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < listViewAutoChangeOffset.Items.Count; i++)
            {
                ListViewItem item = listViewAutoChangeOffset.Items[i];
                if (checkBoxAutoChangeTO.Checked)
                {
                    item.SubItems[0].Text = i.ToString();
                }
                else
                {
                    item.SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Removes only the last row, so the numbering stays contiguous. It depends on the Delete
        /// button being disabled when the list is empty, which SetAutoTool handles at count 0.
        /// </summary>
        private void buttonOffsetAutoChangeDel_Click(object sender, System.EventArgs e)
        {
            listViewAutoChangeOffset.Items.RemoveAt(listViewAutoChangeOffset.Items.Count - 1);
            SetAutoTool();
        }

        private void checkBoxAutoChangeON_CheckedChanged(object sender, System.EventArgs e)
        {
            SetAutoTool();
        }

        /// <summary>
        /// Every dependent label, input and group follows the ON checkbox. The XY distance controls
        /// also need a direction other than Z. The Add and Delete buttons follow the row count, and
        /// the parent's AutoToolU2Secury is told the final on state.
        /// </summary>
        private void SetAutoTool()
        {
            labelWaitTime.Enabled = checkBoxAutoChangeON.Checked;
            labelSpeed.Enabled = checkBoxAutoChangeON.Checked;
            labelSpeedPU.Enabled = checkBoxAutoChangeON.Checked;
            labelSpeedMMSec.Enabled = checkBoxAutoChangeON.Checked;
            labelSpeedUpMMSec.Enabled = checkBoxAutoChangeON.Checked;
            labelDistance.Enabled = checkBoxAutoChangeON.Checked;
            labelDistanceMM.Enabled = checkBoxAutoChangeON.Checked;
            checkBoxAutoChangeTO.Enabled = checkBoxAutoChangeON.Checked;
            labelTxxColor.Enabled = checkBoxAutoChangeON.Checked;
            labelSelectTxxColor.Enabled = checkBoxAutoChangeON.Checked;
            checkBoxReference.Enabled = checkBoxAutoChangeON.Checked;
            groupBoxFreePuff.Enabled = checkBoxAutoChangeON.Checked;
            groupBoxPositionGroup.Enabled = checkBoxAutoChangeON.Checked;
            groupBoxOffsetGroup.Enabled = checkBoxAutoChangeON.Checked;
            numericUpDownAutoChangeWaitTime.Enabled = checkBoxAutoChangeON.Checked;
            checkBoxAutoChangeTO.Enabled = checkBoxAutoChangeON.Checked;
            textBoxExAutoChangeSpeed.Enabled = checkBoxAutoChangeON.Checked;
            textBoxExAutoChangePUSpeed.Enabled = checkBoxAutoChangeON.Checked;
            textBoxExAutoChangeWay.Enabled = checkBoxAutoChangeON.Checked;
            colorEditTxxColor.Enabled = checkBoxAutoChangeON.Checked;
            colorEditSelectedTxxColor.Enabled = checkBoxAutoChangeON.Checked;
            labelDistanceIn.Enabled = checkBoxAutoChangeON.Checked;
            // When off, the XY distance controls are disabled whatever the direction; when on,
            // they are enabled only if Z is not the chosen direction.
            if (!checkBoxAutoChangeON.Checked)
            {
                labelDistanceXY.Enabled = checkBoxAutoChangeON.Checked;
                labelDistanceMMXY.Enabled = checkBoxAutoChangeON.Checked;
                textBoxExAutoChangeWayXY.Enabled = checkBoxAutoChangeON.Checked;
            }
            else
            {
                labelDistanceXY.Enabled = !radioButtonDistanceInZ.Checked;
                labelDistanceMMXY.Enabled = !radioButtonDistanceInZ.Checked;
                textBoxExAutoChangeWayXY.Enabled = !radioButtonDistanceInZ.Checked;
            }
            radioButtonDistanceInX.Enabled = checkBoxAutoChangeON.Checked;
            radioButtonDistanceInY.Enabled = checkBoxAutoChangeON.Checked;
            radioButtonDistanceInZ.Enabled = checkBoxAutoChangeON.Checked;
            // Button rules by row count: 0 rows means Add on and Delete off, 1 to 31 rows means
            // both on, and 32 or more means Add off. These buttons sit inside groupBoxOffsetGroup,
            // which is itself disabled while the on checkbox is unchecked.
            if (listViewAutoChangeOffset.Items.Count > 0)
            {
                buttonOffsetAutoChangeDel.Enabled = true;
                if (listViewAutoChangeOffset.Items.Count >= C_AutoToolOffsetNumber)
                {
                    buttonOffsetAutoChangeAdd.Enabled = false;
                }
                else
                {
                    buttonOffsetAutoChangeAdd.Enabled = true;
                }
            }
            else
            {
                buttonOffsetAutoChangeAdd.Enabled = true;
                buttonOffsetAutoChangeDel.Enabled = false;
            }
            myParent.AutoToolU2Secury.SetEnabled(checkBoxAutoChangeON.Checked);
        }

        /// <summary>
        /// Keeps the XY distance controls in step with the direction: a Z distance uses no XY
        /// distance, so those inputs are disabled while Z is selected.
        /// </summary>
        private void radioButtonDistanceInZ_CheckedChanged(object sender, EventArgs e)
        {
            labelDistanceXY.Enabled = !radioButtonDistanceInZ.Checked;
            labelDistanceMMXY.Enabled = !radioButtonDistanceInZ.Checked;
            textBoxExAutoChangeWayXY.Enabled = !radioButtonDistanceInZ.Checked;
        }
        /// <summary>
        /// Both colors travel as ARGB integers through Color.ToArgb and Color.FromArgb, so alpha is
        /// kept in a round trip.
        /// </summary>
        public int SelectedTxxArgb
        {
            get
            {
                return colorEditSelectedTxxColor.Color.ToArgb();
            }
            set
            {
                colorEditSelectedTxxColor.Color = Color.FromArgb(value);
            }
        }

        public int TxxArgb
        {
            get
            {
                return colorEditTxxColor.Color.ToArgb();
            }
            set
            {
                colorEditTxxColor.Color = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Gives the caller the ListView itself. Each row's text is the tool number, subitems 1 and
        /// 2 hold the X and Y offsets, and Checked is the row's check state. Rows changed through
        /// this property do not trigger SetAutoTool, so the buttons are updated on its next run.
        /// </summary>
        public ListView AutoToolOffset
        {
            get
            {
                return listViewAutoChangeOffset;
            }
        }

        /// <summary>
        /// Copies the machine's current absolute X, Y and Z from the parent's document into the
        /// change-position boxes, using ToString.
        /// </summary>
        private void buttonSetAutoChangePostion_Click(object sender, System.EventArgs e)
        {
            textBoxExAutoChangePositionX.Text = myParent.Document.CoordinateAdmin.GetAbsolutX().ToString();
            textBoxExAutoChangePositionY.Text = myParent.Document.CoordinateAdmin.GetAbsolutY().ToString();
            textBoxExAutoChangePositionZ.Text = myParent.Document.CoordinateAdmin.GetAbsolutZ().ToString();
        }
        /// <summary>
        /// Runs SetAutoTool once, when the control is first created, so that enabling reflects
        /// values assigned through the properties before it was shown.
        /// </summary>
        protected override void OnCreateControl()
        {
            SetAutoTool();
            base.OnCreateControl();
        }

        /// <summary>
        /// Designer layout: applies localized resources, builds the four group boxes and wires the
        /// handlers. Z is checked before its CheckedChanged handler is attached, so that handler
        /// does not run during setup. The free-puff combo receives its two items here, and the
        /// ON-dependent enabling is left to OnCreateControl.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoToolU2));
            this.groupBoxPositionGroup = new System.Windows.Forms.GroupBox();
            this.labelPositionY = new System.Windows.Forms.Label();
            this.textBoxExAutoChangePositionZ = new De.Selmerex.TextBox.TextBoxEx();
            this.labelPositionXMM = new System.Windows.Forms.Label();
            this.labelPositionZ = new System.Windows.Forms.Label();
            this.labelPositionYMM = new System.Windows.Forms.Label();
            this.textBoxExAutoChangePositionY = new De.Selmerex.TextBox.TextBoxEx();
            this.labelPositionZMM = new System.Windows.Forms.Label();
            this.labelPositionX = new System.Windows.Forms.Label();
            this.textBoxExAutoChangePositionX = new De.Selmerex.TextBox.TextBoxEx();
            this.buttonSetAutoChangePostion = new System.Windows.Forms.Button();
            this.groupBoxPropertyGroup = new System.Windows.Forms.GroupBox();
            this.labelTxxColor = new System.Windows.Forms.Label();
            this.labelSelectTxxColor = new System.Windows.Forms.Label();
            this.checkBoxAutoChangeON = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoChangeTO = new System.Windows.Forms.CheckBox();
            this.labelWaitTime = new System.Windows.Forms.Label();
            this.labelSpeedMMSec = new System.Windows.Forms.Label();
            this.labelDistanceMM = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelDistance = new System.Windows.Forms.Label();
            this.numericUpDownAutoChangeWaitTime = new System.Windows.Forms.NumericUpDown();
            this.textBoxExAutoChangeWay = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExAutoChangeSpeed = new De.Selmerex.TextBox.TextBoxEx();
            this.checkBoxReference = new System.Windows.Forms.CheckBox();
            this.radioButtonDistanceInX = new System.Windows.Forms.RadioButton();
            this.radioButtonDistanceInY = new System.Windows.Forms.RadioButton();
            this.radioButtonDistanceInZ = new System.Windows.Forms.RadioButton();
            this.labelDistanceIn = new System.Windows.Forms.Label();
            this.groupBoxOffsetGroup = new System.Windows.Forms.GroupBox();
            this.listViewAutoChangeOffset = new System.Windows.Forms.ListView();
            this.columnHeaderTxx = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOffsetX = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOffsetY = new System.Windows.Forms.ColumnHeader();
            this.buttonOffsetAutoChangeDel = new System.Windows.Forms.Button();
            this.buttonOffsetAutoChangeAdd = new System.Windows.Forms.Button();
            this.textBoxExAutoChangeOffsetY = new De.Selmerex.TextBox.TextBoxEx();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxExAutoChangeOffsetX = new De.Selmerex.TextBox.TextBoxEx();
            this.labelY = new System.Windows.Forms.Label();
            this.labelOffsetXMM = new System.Windows.Forms.Label();
            this.labelOffsetYMM = new System.Windows.Forms.Label();
            this.labelGradientAutoTool = new LabelGradient.LabelGradient();
            this.textBoxExFreePuff = new De.Selmerex.TextBox.TextBoxEx();
            this.labelMS = new System.Windows.Forms.Label();
            this.labelFreePuff = new System.Windows.Forms.Label();
            this.comboBoxFreePuffOutput = new System.Windows.Forms.ComboBox();
            this.labelClampingDevice = new System.Windows.Forms.Label();
            this.groupBoxFreePuff = new System.Windows.Forms.GroupBox();
            this.checkBoxPermanently = new System.Windows.Forms.CheckBox();
            this.labelDistanceXY = new System.Windows.Forms.Label();
            this.textBoxExAutoChangeWayXY = new De.Selmerex.TextBox.TextBoxEx();
            this.labelDistanceMMXY = new System.Windows.Forms.Label();
            this.labelSpeedUpMMSec = new System.Windows.Forms.Label();
            this.labelSpeedPU = new System.Windows.Forms.Label();
            this.textBoxExAutoChangePUSpeed = new De.Selmerex.TextBox.TextBoxEx();
            this.colorEditTxxColor = new DevExpress.XtraEditors.ColorEdit();
            this.colorEditSelectedTxxColor = new DevExpress.XtraEditors.ColorEdit();
            this.groupBoxPositionGroup.SuspendLayout();
            this.groupBoxPropertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditSelectedTxxColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditTxxColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoChangeWaitTime)).BeginInit();
            this.groupBoxOffsetGroup.SuspendLayout();
            this.groupBoxFreePuff.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPositionGroup
            // 
            resources.ApplyResources(this.groupBoxPositionGroup, "groupBoxPositionGroup");
            this.groupBoxPositionGroup.Controls.Add(this.labelPositionY);
            this.groupBoxPositionGroup.Controls.Add(this.textBoxExAutoChangePositionZ);
            this.groupBoxPositionGroup.Controls.Add(this.labelPositionXMM);
            this.groupBoxPositionGroup.Controls.Add(this.labelPositionZ);
            this.groupBoxPositionGroup.Controls.Add(this.labelPositionYMM);
            this.groupBoxPositionGroup.Controls.Add(this.textBoxExAutoChangePositionY);
            this.groupBoxPositionGroup.Controls.Add(this.labelPositionZMM);
            this.groupBoxPositionGroup.Controls.Add(this.labelPositionX);
            this.groupBoxPositionGroup.Controls.Add(this.textBoxExAutoChangePositionX);
            this.groupBoxPositionGroup.Controls.Add(this.buttonSetAutoChangePostion);
            this.groupBoxPositionGroup.Name = "groupBoxPositionGroup";
            this.groupBoxPositionGroup.TabStop = false;
            // 
            // labelPositionY
            // 
            resources.ApplyResources(this.labelPositionY, "labelPositionY");
            this.labelPositionY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPositionY.Name = "labelPositionY";
            // 
            // textBoxExAutoChangePositionZ
            // 
            resources.ApplyResources(this.textBoxExAutoChangePositionZ, "textBoxExAutoChangePositionZ");
            this.textBoxExAutoChangePositionZ.DecimalOnly = true;
            this.textBoxExAutoChangePositionZ.DefaultText = true;
            this.textBoxExAutoChangePositionZ.DigitOnly = false;
            this.textBoxExAutoChangePositionZ.Name = "textBoxExAutoChangePositionZ";
            this.textBoxExAutoChangePositionZ.SignDecimalOnly = false;
            // 
            // labelPositionXMM
            // 
            resources.ApplyResources(this.labelPositionXMM, "labelPositionXMM");
            this.labelPositionXMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPositionXMM.Name = "labelPositionXMM";
            // 
            // labelPositionZ
            // 
            resources.ApplyResources(this.labelPositionZ, "labelPositionZ");
            this.labelPositionZ.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPositionZ.Name = "labelPositionZ";
            // 
            // labelPositionYMM
            // 
            resources.ApplyResources(this.labelPositionYMM, "labelPositionYMM");
            this.labelPositionYMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPositionYMM.Name = "labelPositionYMM";
            // 
            // textBoxExAutoChangePositionY
            // 
            resources.ApplyResources(this.textBoxExAutoChangePositionY, "textBoxExAutoChangePositionY");
            this.textBoxExAutoChangePositionY.DecimalOnly = true;
            this.textBoxExAutoChangePositionY.DefaultText = true;
            this.textBoxExAutoChangePositionY.DigitOnly = false;
            this.textBoxExAutoChangePositionY.Name = "textBoxExAutoChangePositionY";
            this.textBoxExAutoChangePositionY.SignDecimalOnly = false;
            // 
            // labelPositionZMM
            // 
            resources.ApplyResources(this.labelPositionZMM, "labelPositionZMM");
            this.labelPositionZMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPositionZMM.Name = "labelPositionZMM";
            // 
            // labelPositionX
            // 
            resources.ApplyResources(this.labelPositionX, "labelPositionX");
            this.labelPositionX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPositionX.Name = "labelPositionX";
            // 
            // textBoxExAutoChangePositionX
            // 
            resources.ApplyResources(this.textBoxExAutoChangePositionX, "textBoxExAutoChangePositionX");
            this.textBoxExAutoChangePositionX.DecimalOnly = true;
            this.textBoxExAutoChangePositionX.DefaultText = true;
            this.textBoxExAutoChangePositionX.DigitOnly = false;
            this.textBoxExAutoChangePositionX.Name = "textBoxExAutoChangePositionX";
            this.textBoxExAutoChangePositionX.SignDecimalOnly = false;
            // 
            // buttonSetAutoChangePostion
            // 
            resources.ApplyResources(this.buttonSetAutoChangePostion, "buttonSetAutoChangePostion");
            this.buttonSetAutoChangePostion.Name = "buttonSetAutoChangePostion";
            this.buttonSetAutoChangePostion.Click += new System.EventHandler(this.buttonSetAutoChangePostion_Click);
            // 
            // groupBoxPropertyGroup
            // 
            resources.ApplyResources(this.groupBoxPropertyGroup, "groupBoxPropertyGroup");
            this.groupBoxPropertyGroup.Controls.Add(this.colorEditSelectedTxxColor);
            this.groupBoxPropertyGroup.Controls.Add(this.colorEditTxxColor);
            this.groupBoxPropertyGroup.Controls.Add(this.labelSpeedPU);
            this.groupBoxPropertyGroup.Controls.Add(this.labelSpeedUpMMSec);
            this.groupBoxPropertyGroup.Controls.Add(this.textBoxExAutoChangePUSpeed);
            this.groupBoxPropertyGroup.Controls.Add(this.labelDistanceXY);
            this.groupBoxPropertyGroup.Controls.Add(this.textBoxExAutoChangeWayXY);
            this.groupBoxPropertyGroup.Controls.Add(this.labelDistanceMMXY);
            this.groupBoxPropertyGroup.Controls.Add(this.labelDistanceIn);
            this.groupBoxPropertyGroup.Controls.Add(this.radioButtonDistanceInZ);
            this.groupBoxPropertyGroup.Controls.Add(this.radioButtonDistanceInY);
            this.groupBoxPropertyGroup.Controls.Add(this.radioButtonDistanceInX);
            this.groupBoxPropertyGroup.Controls.Add(this.checkBoxReference);
            this.groupBoxPropertyGroup.Controls.Add(this.labelSelectTxxColor);
            this.groupBoxPropertyGroup.Controls.Add(this.labelTxxColor);
            this.groupBoxPropertyGroup.Controls.Add(this.labelSpeedMMSec);
            this.groupBoxPropertyGroup.Controls.Add(this.labelDistance);
            this.groupBoxPropertyGroup.Controls.Add(this.labelSpeed);
            this.groupBoxPropertyGroup.Controls.Add(this.labelWaitTime);
            this.groupBoxPropertyGroup.Controls.Add(this.numericUpDownAutoChangeWaitTime);
            this.groupBoxPropertyGroup.Controls.Add(this.textBoxExAutoChangeSpeed);
            this.groupBoxPropertyGroup.Controls.Add(this.textBoxExAutoChangeWay);
            this.groupBoxPropertyGroup.Controls.Add(this.labelDistanceMM);
            this.groupBoxPropertyGroup.Controls.Add(this.checkBoxAutoChangeON);
            this.groupBoxPropertyGroup.Controls.Add(this.checkBoxAutoChangeTO);
            this.groupBoxPropertyGroup.Name = "groupBoxPropertyGroup";
            this.groupBoxPropertyGroup.TabStop = false;
            // 
            // labelTxxColor
            // 
            resources.ApplyResources(this.labelTxxColor, "labelTxxColor");
            this.labelTxxColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTxxColor.Name = "labelTxxColor";
            // 
            // labelSelectTxxColor
            // 
            resources.ApplyResources(this.labelSelectTxxColor, "labelSelectTxxColor");
            this.labelSelectTxxColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSelectTxxColor.Name = "labelSelectTxxColor";
            // 
            // checkBoxAutoChangeON
            // 
            resources.ApplyResources(this.checkBoxAutoChangeON, "checkBoxAutoChangeON");
            this.checkBoxAutoChangeON.Name = "checkBoxAutoChangeON";
            this.checkBoxAutoChangeON.CheckedChanged += new System.EventHandler(this.checkBoxAutoChangeON_CheckedChanged);
            // 
            // checkBoxAutoChangeTO
            // 
            resources.ApplyResources(this.checkBoxAutoChangeTO, "checkBoxAutoChangeTO");
            this.checkBoxAutoChangeTO.Name = "checkBoxAutoChangeTO";
            this.checkBoxAutoChangeTO.CheckedChanged += new System.EventHandler(this.checkBoxAutoChangeTO_CheckedChanged);
            // 
            // labelWaitTime
            // 
            resources.ApplyResources(this.labelWaitTime, "labelWaitTime");
            this.labelWaitTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelWaitTime.Name = "labelWaitTime";
            // 
            // labelSpeedMMSec
            // 
            resources.ApplyResources(this.labelSpeedMMSec, "labelSpeedMMSec");
            this.labelSpeedMMSec.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSpeedMMSec.Name = "labelSpeedMMSec";
            // 
            // labelDistanceMM
            // 
            resources.ApplyResources(this.labelDistanceMM, "labelDistanceMM");
            this.labelDistanceMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDistanceMM.Name = "labelDistanceMM";
            // 
            // labelSpeed
            // 
            resources.ApplyResources(this.labelSpeed, "labelSpeed");
            this.labelSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSpeed.Name = "labelSpeed";
            // 
            // labelDistance
            // 
            resources.ApplyResources(this.labelDistance, "labelDistance");
            this.labelDistance.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDistance.Name = "labelDistance";
            // 
            // numericUpDownAutoChangeWaitTime
            // 
            resources.ApplyResources(this.numericUpDownAutoChangeWaitTime, "numericUpDownAutoChangeWaitTime");
            this.numericUpDownAutoChangeWaitTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownAutoChangeWaitTime.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.numericUpDownAutoChangeWaitTime.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownAutoChangeWaitTime.Name = "numericUpDownAutoChangeWaitTime";
            this.numericUpDownAutoChangeWaitTime.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // textBoxExAutoChangeWay
            // 
            resources.ApplyResources(this.textBoxExAutoChangeWay, "textBoxExAutoChangeWay");
            this.textBoxExAutoChangeWay.DecimalOnly = true;
            this.textBoxExAutoChangeWay.DefaultText = true;
            this.textBoxExAutoChangeWay.DigitOnly = false;
            this.textBoxExAutoChangeWay.Name = "textBoxExAutoChangeWay";
            this.textBoxExAutoChangeWay.SignDecimalOnly = false;
            // 
            // textBoxExAutoChangeSpeed
            // 
            resources.ApplyResources(this.textBoxExAutoChangeSpeed, "textBoxExAutoChangeSpeed");
            this.textBoxExAutoChangeSpeed.DecimalOnly = true;
            this.textBoxExAutoChangeSpeed.DefaultText = true;
            this.textBoxExAutoChangeSpeed.DigitOnly = false;
            this.textBoxExAutoChangeSpeed.Name = "textBoxExAutoChangeSpeed";
            this.textBoxExAutoChangeSpeed.SignDecimalOnly = false;
            // 
            // checkBoxReference
            // 
            resources.ApplyResources(this.checkBoxReference, "checkBoxReference");
            this.checkBoxReference.Name = "checkBoxReference";
            this.checkBoxReference.UseVisualStyleBackColor = true;
            // 
            // radioButtonDistanceInX
            // 
            resources.ApplyResources(this.radioButtonDistanceInX, "radioButtonDistanceInX");
            this.radioButtonDistanceInX.Name = "radioButtonDistanceInX";
            this.radioButtonDistanceInX.UseVisualStyleBackColor = true;
            // 
            // radioButtonDistanceInY
            // 
            resources.ApplyResources(this.radioButtonDistanceInY, "radioButtonDistanceInY");
            this.radioButtonDistanceInY.Name = "radioButtonDistanceInY";
            this.radioButtonDistanceInY.UseVisualStyleBackColor = true;
            // 
            // radioButtonDistanceInZ
            // 
            resources.ApplyResources(this.radioButtonDistanceInZ, "radioButtonDistanceInZ");
            this.radioButtonDistanceInZ.Checked = true;
            this.radioButtonDistanceInZ.Name = "radioButtonDistanceInZ";
            this.radioButtonDistanceInZ.TabStop = true;
            this.radioButtonDistanceInZ.UseVisualStyleBackColor = true;
            this.radioButtonDistanceInZ.CheckedChanged += new System.EventHandler(this.radioButtonDistanceInZ_CheckedChanged);
            // 
            // labelDistanceIn
            // 
            resources.ApplyResources(this.labelDistanceIn, "labelDistanceIn");
            this.labelDistanceIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDistanceIn.Name = "labelDistanceIn";
            // 
            // groupBoxOffsetGroup
            // 
            resources.ApplyResources(this.groupBoxOffsetGroup, "groupBoxOffsetGroup");
            this.groupBoxOffsetGroup.Controls.Add(this.buttonOffsetAutoChangeDel);
            this.groupBoxOffsetGroup.Controls.Add(this.buttonOffsetAutoChangeAdd);
            this.groupBoxOffsetGroup.Controls.Add(this.listViewAutoChangeOffset);
            this.groupBoxOffsetGroup.Controls.Add(this.textBoxExAutoChangeOffsetY);
            this.groupBoxOffsetGroup.Controls.Add(this.labelX);
            this.groupBoxOffsetGroup.Controls.Add(this.textBoxExAutoChangeOffsetX);
            this.groupBoxOffsetGroup.Controls.Add(this.labelY);
            this.groupBoxOffsetGroup.Controls.Add(this.labelOffsetXMM);
            this.groupBoxOffsetGroup.Controls.Add(this.labelOffsetYMM);
            this.groupBoxOffsetGroup.Name = "groupBoxOffsetGroup";
            this.groupBoxOffsetGroup.TabStop = false;
            // 
            // listViewAutoChangeOffset
            // 
            resources.ApplyResources(this.listViewAutoChangeOffset, "listViewAutoChangeOffset");
            this.listViewAutoChangeOffset.CheckBoxes = true;
            this.listViewAutoChangeOffset.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTxx,
            this.columnHeaderOffsetX,
            this.columnHeaderOffsetY});
            this.listViewAutoChangeOffset.FullRowSelect = true;
            this.listViewAutoChangeOffset.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewAutoChangeOffset.MultiSelect = false;
            this.listViewAutoChangeOffset.Name = "listViewAutoChangeOffset";
            this.listViewAutoChangeOffset.UseCompatibleStateImageBehavior = false;
            this.listViewAutoChangeOffset.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderTxx
            // 
            resources.ApplyResources(this.columnHeaderTxx, "columnHeaderTxx");
            // 
            // columnHeaderOffsetX
            // 
            resources.ApplyResources(this.columnHeaderOffsetX, "columnHeaderOffsetX");
            // 
            // columnHeaderOffsetY
            // 
            resources.ApplyResources(this.columnHeaderOffsetY, "columnHeaderOffsetY");
            // 
            // buttonOffsetAutoChangeDel
            // 
            resources.ApplyResources(this.buttonOffsetAutoChangeDel, "buttonOffsetAutoChangeDel");
            this.buttonOffsetAutoChangeDel.Name = "buttonOffsetAutoChangeDel";
            this.buttonOffsetAutoChangeDel.Click += new System.EventHandler(this.buttonOffsetAutoChangeDel_Click);
            // 
            // buttonOffsetAutoChangeAdd
            // 
            resources.ApplyResources(this.buttonOffsetAutoChangeAdd, "buttonOffsetAutoChangeAdd");
            this.buttonOffsetAutoChangeAdd.Name = "buttonOffsetAutoChangeAdd";
            this.buttonOffsetAutoChangeAdd.Click += new System.EventHandler(this.buttonOffsetAutoChangeAdd_Click);
            // 
            // textBoxExAutoChangeOffsetY
            // 
            resources.ApplyResources(this.textBoxExAutoChangeOffsetY, "textBoxExAutoChangeOffsetY");
            this.textBoxExAutoChangeOffsetY.DecimalOnly = false;
            this.textBoxExAutoChangeOffsetY.DefaultText = true;
            this.textBoxExAutoChangeOffsetY.DigitOnly = false;
            this.textBoxExAutoChangeOffsetY.Name = "textBoxExAutoChangeOffsetY";
            this.textBoxExAutoChangeOffsetY.SignDecimalOnly = true;
            // 
            // labelX
            // 
            resources.ApplyResources(this.labelX, "labelX");
            this.labelX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelX.Name = "labelX";
            // 
            // textBoxExAutoChangeOffsetX
            // 
            resources.ApplyResources(this.textBoxExAutoChangeOffsetX, "textBoxExAutoChangeOffsetX");
            this.textBoxExAutoChangeOffsetX.DecimalOnly = false;
            this.textBoxExAutoChangeOffsetX.DefaultText = false;
            this.textBoxExAutoChangeOffsetX.DigitOnly = false;
            this.textBoxExAutoChangeOffsetX.Name = "textBoxExAutoChangeOffsetX";
            this.textBoxExAutoChangeOffsetX.SignDecimalOnly = true;
            // 
            // labelY
            // 
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelY.Name = "labelY";
            // 
            // labelOffsetXMM
            // 
            resources.ApplyResources(this.labelOffsetXMM, "labelOffsetXMM");
            this.labelOffsetXMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelOffsetXMM.Name = "labelOffsetXMM";
            // 
            // labelOffsetYMM
            // 
            resources.ApplyResources(this.labelOffsetYMM, "labelOffsetYMM");
            this.labelOffsetYMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelOffsetYMM.Name = "labelOffsetYMM";
            // 
            // labelGradientAutoTool
            // 
            resources.ApplyResources(this.labelGradientAutoTool, "labelGradientAutoTool");
            this.labelGradientAutoTool.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientAutoTool.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientAutoTool.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientAutoTool.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientAutoTool.Name = "labelGradientAutoTool";
            // 
            // textBoxExFreePuff
            // 
            resources.ApplyResources(this.textBoxExFreePuff, "textBoxExFreePuff");
            this.textBoxExFreePuff.DecimalOnly = false;
            this.textBoxExFreePuff.DefaultText = true;
            this.textBoxExFreePuff.DigitOnly = true;
            this.textBoxExFreePuff.Name = "textBoxExFreePuff";
            this.textBoxExFreePuff.SignDecimalOnly = false;
            // 
            // labelMS
            // 
            resources.ApplyResources(this.labelMS, "labelMS");
            this.labelMS.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelMS.Name = "labelMS";
            // 
            // labelFreePuff
            // 
            resources.ApplyResources(this.labelFreePuff, "labelFreePuff");
            this.labelFreePuff.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelFreePuff.Name = "labelFreePuff";
            // 
            // comboBoxFreePuffOutput
            // 
            resources.ApplyResources(this.comboBoxFreePuffOutput, "comboBoxFreePuffOutput");
            this.comboBoxFreePuffOutput.DisplayMember = "3";
            this.comboBoxFreePuffOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFreePuffOutput.Items.AddRange(new object[] {
            resources.GetString("comboBoxFreePuffOutput.Items"),
            resources.GetString("comboBoxFreePuffOutput.Items1")});
            this.comboBoxFreePuffOutput.Name = "comboBoxFreePuffOutput";
            // 
            // labelClampingDevice
            // 
            resources.ApplyResources(this.labelClampingDevice, "labelClampingDevice");
            this.labelClampingDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelClampingDevice.Name = "labelClampingDevice";
            // 
            // groupBoxFreePuff
            // 
            resources.ApplyResources(this.groupBoxFreePuff, "groupBoxFreePuff");
            this.groupBoxFreePuff.Controls.Add(this.checkBoxPermanently);
            this.groupBoxFreePuff.Controls.Add(this.labelClampingDevice);
            this.groupBoxFreePuff.Controls.Add(this.labelFreePuff);
            this.groupBoxFreePuff.Controls.Add(this.comboBoxFreePuffOutput);
            this.groupBoxFreePuff.Controls.Add(this.textBoxExFreePuff);
            this.groupBoxFreePuff.Controls.Add(this.labelMS);
            this.groupBoxFreePuff.Name = "groupBoxFreePuff";
            this.groupBoxFreePuff.TabStop = false;
            // 
            // checkBoxPermanently
            // 
            resources.ApplyResources(this.checkBoxPermanently, "checkBoxPermanently");
            this.checkBoxPermanently.Name = "checkBoxPermanently";
            this.checkBoxPermanently.UseVisualStyleBackColor = true;
            this.checkBoxPermanently.CheckedChanged += new System.EventHandler(this.checkBoxPermanently_CheckedChanged);
            // 
            // labelDistanceXY
            // 
            resources.ApplyResources(this.labelDistanceXY, "labelDistanceXY");
            this.labelDistanceXY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDistanceXY.Name = "labelDistanceXY";
            // 
            // textBoxExAutoChangeWayXY
            // 
            resources.ApplyResources(this.textBoxExAutoChangeWayXY, "textBoxExAutoChangeWayXY");
            this.textBoxExAutoChangeWayXY.DecimalOnly = false;
            this.textBoxExAutoChangeWayXY.DefaultText = true;
            this.textBoxExAutoChangeWayXY.DigitOnly = false;
            this.textBoxExAutoChangeWayXY.Name = "textBoxExAutoChangeWayXY";
            this.textBoxExAutoChangeWayXY.SignDecimalOnly = true;
            // 
            // labelDistanceMMXY
            // 
            resources.ApplyResources(this.labelDistanceMMXY, "labelDistanceMMXY");
            this.labelDistanceMMXY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDistanceMMXY.Name = "labelDistanceMMXY";
            // 
            // labelSpeedUpMMSec
            // 
            resources.ApplyResources(this.labelSpeedUpMMSec, "labelSpeedUpMMSec");
            this.labelSpeedUpMMSec.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSpeedUpMMSec.Name = "labelSpeedUpMMSec";
            // 
            // labelSpeedPU
            // 
            resources.ApplyResources(this.labelSpeedPU, "labelSpeedPU");
            this.labelSpeedPU.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSpeedPU.Name = "labelSpeedPU";
            // 
            // textBoxExAutoChangePUSpeed
            // 
            resources.ApplyResources(this.textBoxExAutoChangePUSpeed, "textBoxExAutoChangePUSpeed");
            this.textBoxExAutoChangePUSpeed.DecimalOnly = true;
            this.textBoxExAutoChangePUSpeed.DefaultText = true;
            this.textBoxExAutoChangePUSpeed.DigitOnly = false;
            this.textBoxExAutoChangePUSpeed.Name = "textBoxExAutoChangePUSpeed";
            this.textBoxExAutoChangePUSpeed.SignDecimalOnly = false;
            // 
            // colorEditTxxColor
            // 
            resources.ApplyResources(this.colorEditTxxColor, "colorEditTxxColor");
            this.colorEditTxxColor.Name = "colorEditTxxColor";
            this.colorEditTxxColor.Properties.AccessibleDescription = null;
            this.colorEditTxxColor.Properties.AccessibleName = null;
            this.colorEditTxxColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditTxxColor.Properties.AutoHeight")));
            this.colorEditTxxColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditTxxColor.Properties.Buttons"))))});
            this.colorEditTxxColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditTxxColor.Properties.Mask.AutoComplete")));
            this.colorEditTxxColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditTxxColor.Properties.Mask.BeepOnError")));
            this.colorEditTxxColor.Properties.Mask.EditMask = resources.GetString("colorEditTxxColor.Properties.Mask.EditMask");
            this.colorEditTxxColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditTxxColor.Properties.Mask.IgnoreMaskBlank")));
            this.colorEditTxxColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditTxxColor.Properties.Mask.MaskType")));
            this.colorEditTxxColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditTxxColor.Properties.Mask.PlaceHolder")));
            this.colorEditTxxColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditTxxColor.Properties.Mask.SaveLiteral")));
            this.colorEditTxxColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditTxxColor.Properties.Mask.ShowPlaceHolders")));
            this.colorEditTxxColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditTxxColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorEditTxxColor.Properties.NullValuePrompt = resources.GetString("colorEditTxxColor.Properties.NullValuePrompt");
            this.colorEditTxxColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditTxxColor.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // colorEditSelectedTxxColor
            // 
            resources.ApplyResources(this.colorEditSelectedTxxColor, "colorEditSelectedTxxColor");
            this.colorEditSelectedTxxColor.Name = "colorEditSelectedTxxColor";
            this.colorEditSelectedTxxColor.Properties.AccessibleDescription = null;
            this.colorEditSelectedTxxColor.Properties.AccessibleName = null;
            this.colorEditSelectedTxxColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditSelectedTxxColor.Properties.AutoHeight")));
            this.colorEditSelectedTxxColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditSelectedTxxColor.Properties.Buttons"))))});
            this.colorEditSelectedTxxColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditSelectedTxxColor.Properties.Mask.AutoComplete")));
            this.colorEditSelectedTxxColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditSelectedTxxColor.Properties.Mask.BeepOnError")));
            this.colorEditSelectedTxxColor.Properties.Mask.EditMask = resources.GetString("colorEditSelectedTxxColor.Properties.Mask.EditMask");
            this.colorEditSelectedTxxColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditSelectedTxxColor.Properties.Mask.IgnoreMaskBlank")));
            this.colorEditSelectedTxxColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditSelectedTxxColor.Properties.Mask.MaskType")));
            this.colorEditSelectedTxxColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditSelectedTxxColor.Properties.Mask.PlaceHolder")));
            this.colorEditSelectedTxxColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditSelectedTxxColor.Properties.Mask.SaveLiteral")));
            this.colorEditSelectedTxxColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditSelectedTxxColor.Properties.Mask.ShowPlaceHolders")));
            this.colorEditSelectedTxxColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditSelectedTxxColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorEditSelectedTxxColor.Properties.NullValuePrompt = resources.GetString("colorEditSelectedTxxColor.Properties.NullValuePrompt");
            this.colorEditSelectedTxxColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorEditSelectedTxxColor.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // AutoToolU2
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxFreePuff);
            this.Controls.Add(this.labelGradientAutoTool);
            this.Controls.Add(this.groupBoxPositionGroup);
            this.Controls.Add(this.groupBoxPropertyGroup);
            this.Controls.Add(this.groupBoxOffsetGroup);
            this.Name = "AutoToolU2";
            this.groupBoxPositionGroup.ResumeLayout(false);
            this.groupBoxPositionGroup.PerformLayout();
            this.groupBoxPropertyGroup.ResumeLayout(false);
            this.groupBoxPropertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditSelectedTxxColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditTxxColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoChangeWaitTime)).EndInit();
            this.groupBoxOffsetGroup.ResumeLayout(false);
            this.groupBoxOffsetGroup.PerformLayout();
            this.groupBoxFreePuff.ResumeLayout(false);
            this.groupBoxFreePuff.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
