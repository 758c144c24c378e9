//
// TangentialAxis.cs -	Ein User-Control um im dialog SMCSettings
//			einen Grafischen Block "Tangentialachse"
//			zu erzeugen.
//

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using LabelGradient;
using De.Selmerex.TextBox;


namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{

    /// <summary>
    /// Zusammenfassung für TangentialAxis.
    /// </summary>
    public class TangentialAxis : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Settings block for a tangential knife inside the SMC settings dialog. Its properties
        /// hand the raw text or check state of each field to the parent dialog and take values back
        /// from it. SetTGOn and SetTGOff decide which controls are enabled from the knife checkbox.
        /// While the knife is on, SetTGOn turns off the parent's rotate axis and Z2 and takes over
        /// axis A. The three CheckedChanged handlers all go back through these methods, so the
        /// enabling rules are kept in one place.
        /// </summary>
        private DlgSMCSettings myParent;
        private System.Windows.Forms.GroupBox groupBoxTangentialAxis;
        private TextBoxEx textBoxExTGKnifeStepsTurn;
        private TextBoxEx textBoxExTGKnifeCorrectionAngle;
        private System.Windows.Forms.Label labelCorrectionAngle;
        private System.Windows.Forms.CheckBox checkBoxTGKnifeOn;
        private System.Windows.Forms.Label labelGrad;
        private System.Windows.Forms.Label labelTGKnifeStepsTurn;
        private LabelGradient.LabelGradient labelGradientTangentialAxis;
        private TextBoxEx textBoxExAngleTo;
        private System.Windows.Forms.Label labelGrad2;
        private System.Windows.Forms.Label labelGradTo;
        private System.Windows.Forms.RadioButton radioButtonDoubleEdged;
        private System.Windows.Forms.RadioButton radioButtonSingleEdged;
        private System.Windows.Forms.Label labelKnifeType;
        private System.Windows.Forms.LabelWithDivider labelWithDividerMaterial;
        private System.Windows.Forms.CheckBox checkBoxEmbossingPen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelZ2MM1;
        private System.Windows.Forms.Label labelOffsetZ2Y;
        private TextBoxEx textBoxExOffsetY;
        private TextBoxEx textBoxExOffsetX;
        private System.Windows.Forms.Label labelOffsetZ2X;
        private System.Windows.Forms.Panel panelEmbossingPen;
        private System.Windows.Forms.ComboBox comboBoxRelayForEmbossingPen;
        private System.Windows.Forms.Label labelRelayForEmbossingPen;
        private System.Windows.Forms.CheckBox checkBoxSpeedFromTable;
        private System.Windows.Forms.Panel panelSpeeds;
        private System.Windows.Forms.Label labelEditHubgeschwindigkeit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelEditVorschubZ;
        private System.Windows.Forms.Label label2;
        private TextBoxEx textBoxVorschubZ;
        private TextBoxEx textBoxHubgeschwindigkeit;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Konstruktor für eine Machine of type SMC4D.
        /// </summary>
        /// <param name="aParent">Ptr. to the parent dialog</param>
        public TangentialAxis(DlgSMCSettings aParent)
        {
            // SetTG and the event handlers dereference myParent (Axis, RotateAxis, Z2, Pins), so
            // this assignment must come before SetTG.
            myParent = aParent;
            InitializeComponent();
            // Runs after InitializeComponent so that every control it enables or disables already
            // exists.
            SetTG();
        } // TangentialAxis()


        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                } //if
            } //if
            base.Dispose(disposing);
        } //Dispose()


        #region Public properties
        /// <summary>
        /// These properties pass the box text through unchanged, with no parsing here; the input
        /// filters (DecimalOnly, SignDecimalOnly, DigitOnly) are set in InitializeComponent.
        /// </summary>
        public String SpeedOfZ
        {
            get { return textBoxHubgeschwindigkeit.Text; }
            set { textBoxHubgeschwindigkeit.Text = value; }
        } //SpeedOfZ

        public String SpeedZ
        {
            get { return textBoxVorschubZ.Text; }
            set { textBoxVorschubZ.Text = value; }
        } //SpeedZ

        public Boolean SpeedFromTable
        {
            get { return checkBoxSpeedFromTable.Checked; }
            set { checkBoxSpeedFromTable.Checked = value; }
        } //SpeedFromTable

        public String OffsetX
        {
            get { return textBoxExOffsetX.Text; }
            set { textBoxExOffsetX.Text = value; }
        } //OffsetX

        public String OffsetY
        {
            get { return textBoxExOffsetY.Text; }
            set { textBoxExOffsetY.Text = value; }
        } //OffsetY

        public Boolean TGKnifeOn
        {
            get { return checkBoxTGKnifeOn.Checked; }
            set { checkBoxTGKnifeOn.Checked = value; }
        } // TGKnifeOn


        public String TGKnifeStepsTurn
        {
            get { return textBoxExTGKnifeStepsTurn.Text; }
            set { textBoxExTGKnifeStepsTurn.Text = value; }
        } // TGKnifeStepsTurn


        public String TGKnifeCorrectionAngle
        {
            get { return textBoxExTGKnifeCorrectionAngle.Text; }
            set { textBoxExTGKnifeCorrectionAngle.Text = value; }
        } // TGKnifeCorrectionAngle

        public String TGSpeedAngleTo
        {
            get { return textBoxExAngleTo.Text; }
            set { textBoxExAngleTo.Text = value; }
        } // TGSpeedAngleTo

        /// <summary>
        /// The setter can only check a button. Passing false checks single-edged, and the
        /// double-edged button clears because both radio buttons share groupBoxTangentialAxis.
        /// </summary>
        public Boolean DoubleEdged
        {
            get { return radioButtonDoubleEdged.Checked; }

            set
            {
                if (value)
                {
                    radioButtonDoubleEdged.Checked = true;
                } // if
                else
                {
                    radioButtonSingleEdged.Checked = true;
                } // else
            } // set...
        } // DoubleEdged


        public Boolean EmbossingPen
        {
            get { return checkBoxEmbossingPen.Checked; }
            set { checkBoxEmbossingPen.Checked = value; }
        } // EmbossingPen

        /// <summary>
        /// Getter returns the selected item's text parsed as an int, not the index. No selection
        /// (index -1), an index out of range, or non-numeric text all end in the catch and yield 0.
        /// Setter maps relay 1..4 to index 0..3, so 3 selects index 2; any other value, such as 0
        /// or 7, selects index 0.
        /// </summary>
        public int RelayForSpindleZ2
        {
            get
            {
                try
                {
                    return int.Parse((string)comboBoxRelayForEmbossingPen.Items[comboBoxRelayForEmbossingPen.SelectedIndex]);
                }
                catch
                {
                    return 0;
                } // catch
            } // get

            set
            {
                try
                {
                    switch (value)
                    {
                        case 1:
                            {
                                comboBoxRelayForEmbossingPen.SelectedIndex = 0;
                                break;
                            } // case...

                        case 2:
                            {
                                comboBoxRelayForEmbossingPen.SelectedIndex = 1;
                                break;
                            } // case...

                        case 3:
                            {
                                comboBoxRelayForEmbossingPen.SelectedIndex = 2;
                                break;
                            } // case...

                        case 4:
                            {
                                comboBoxRelayForEmbossingPen.SelectedIndex = 3;
                                break;
                            } // case...

                        default:
                            {
                                comboBoxRelayForEmbossingPen.SelectedIndex = 0;
                                break;
                            } // dafault...
                    } // switch...
                }
                catch
                {
                    // Reached if the combo has fewer items than the chosen index; it falls back to
                    // the first item, which itself requires at least one item.
                    comboBoxRelayForEmbossingPen.SelectedIndex = 0;
                } // catch
            } // set...
        } // RelayForSpindleZ2
        #endregion Public properties



        #region Private methods
        /// <summary>
        /// Despite the name, this re-evaluates everything from checkBoxTGKnifeOn. When the box is
        /// unchecked it delegates to SetTGOff and then re-enables the checkbox, so the user can
        /// switch the knife back on.
        /// </summary>
        private void SetTGOn()
        {
            if (checkBoxTGKnifeOn.Checked)
            {
                // The knife is exclusive with the rotate axis and the second Z axis, so switching
                // it on clears both in the parent.
                myParent.RotateAxis.RotateOn = false;
                myParent.Z2.On               = false;

                textBoxExTGKnifeStepsTurn.Enabled      = true;
                textBoxExTGKnifeCorrectionAngle.Enabled = true;
                textBoxExAngleTo.Enabled                = true;

                // Inside this branch Checked is always true, so each of these controls becomes
                // enabled.
                labelTGKnifeStepsTurn.Enabled  = checkBoxTGKnifeOn.Checked;
                labelCorrectionAngle.Enabled    = checkBoxTGKnifeOn.Checked;
                labelGrad.Enabled               = checkBoxTGKnifeOn.Checked;
                labelGrad2.Enabled              = checkBoxTGKnifeOn.Checked;
                labelGradTo.Enabled             = checkBoxTGKnifeOn.Checked;
                labelKnifeType.Enabled          = checkBoxTGKnifeOn.Checked;
                radioButtonSingleEdged.Enabled  = checkBoxTGKnifeOn.Checked;
                radioButtonDoubleEdged.Enabled  = checkBoxTGKnifeOn.Checked;
                checkBoxSpeedFromTable.Enabled  = checkBoxTGKnifeOn.Checked;

                // panelSpeeds is editable only while speed-from-table is both enabled and checked.
                // This is the same rule checkBoxSpeedFromTable_CheckedChanged applies.
                if (checkBoxSpeedFromTable.Enabled)
                {
                    panelSpeeds.Enabled = checkBoxSpeedFromTable.Checked;
                }//if
                else
                {
                    panelSpeeds.Enabled = false;
                }//else

                // The knife claims axis A by marking it used and locking its steps-per-turn and
                // way-per-turn fields. SetTGOff reopens those fields.
                myParent.Axis.AUsed                      = true;
                myParent.Axis.StepsTurnA.Enabled = false;
                myParent.Axis.WayTurnA.Enabled = false;

                checkBoxEmbossingPen.Enabled = true;
                // The embossing-pen panel follows its checkbox only while the knife is on;
                // SetTGOff disables both.
                panelEmbossingPen.Enabled    = checkBoxEmbossingPen.Checked;
            } // if
            else
            {
                SetTGOff();
                // Undoes the disable that SetTG applies when axis A is unused.
                checkBoxTGKnifeOn.Enabled = true;
            } // else
        } // SetTGOn()


        private void SetTGOff()
        {
            // If the box was checked, clearing it raises CheckedChanged. The handler calls
            // Pins.SetPins and then SetTGOn, which takes the else branch and re-enters SetTGOff.
            // On that inner pass Checked is already false, so no further event fires and the
            // recursion stops after one level.
            checkBoxTGKnifeOn.Checked      = false;
            textBoxExTGKnifeStepsTurn.Enabled      = false;
            textBoxExTGKnifeCorrectionAngle.Enabled = false;
            textBoxExAngleTo.Enabled                = false;
            labelTGKnifeStepsTurn.Enabled  = false;
            labelCorrectionAngle.Enabled    = false;
            labelGrad.Enabled               = false;
            labelGrad2.Enabled              = false;
            labelGradTo.Enabled             = false;
            labelKnifeType.Enabled          = false;
            radioButtonSingleEdged.Enabled  = false;
            radioButtonDoubleEdged.Enabled  = false;
            checkBoxSpeedFromTable.Enabled  = false;
            panelSpeeds.Enabled             = false;

            // Axis A's fields reopen only when A is used and the rotate axis is not on. If the
            // rotate axis is on, the fields keep whatever state it left them in.
            if (myParent.Axis.AUsed && !myParent.RotateAxis.RotateOn)
            {
                myParent.Axis.StepsTurnA.Enabled = true;
                myParent.Axis.WayTurnA.Enabled = true;
            } // if

            panelEmbossingPen.Enabled    = false;
            checkBoxEmbossingPen.Enabled = false;
        }//SetTGOff


        /// <summary>
        /// Layout, texts, positions and the four relay combo items all come from the resource file.
        /// Besides input filters, the only logic wired here is the three CheckedChanged handlers.
        /// No Checked value is set in this method, so none of those handlers fire during
        /// construction.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TangentialAxis));
            this.groupBoxTangentialAxis = new System.Windows.Forms.GroupBox();
            this.panelSpeeds = new System.Windows.Forms.Panel();
            this.labelEditHubgeschwindigkeit = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelEditVorschubZ = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxVorschubZ = new TextBoxEx();
            this.textBoxHubgeschwindigkeit = new TextBoxEx();
            this.checkBoxSpeedFromTable = new System.Windows.Forms.CheckBox();
            this.panelEmbossingPen = new System.Windows.Forms.Panel();
            this.textBoxExOffsetY = new TextBoxEx();
            this.comboBoxRelayForEmbossingPen = new System.Windows.Forms.ComboBox();
            this.labelOffsetZ2X = new System.Windows.Forms.Label();
            this.textBoxExOffsetX = new TextBoxEx();
            this.labelRelayForEmbossingPen = new System.Windows.Forms.Label();
            this.labelOffsetZ2Y = new System.Windows.Forms.Label();
            this.labelZ2MM1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxEmbossingPen = new System.Windows.Forms.CheckBox();
            this.labelWithDividerMaterial = new System.Windows.Forms.LabelWithDivider();
            this.labelKnifeType = new System.Windows.Forms.Label();
            this.radioButtonDoubleEdged = new System.Windows.Forms.RadioButton();
            this.radioButtonSingleEdged = new System.Windows.Forms.RadioButton();
            this.labelGrad2 = new System.Windows.Forms.Label();
            this.labelGradTo = new System.Windows.Forms.Label();
            this.textBoxExAngleTo = new TextBoxEx();
            this.textBoxExTGKnifeStepsTurn = new TextBoxEx();
            this.labelGrad = new System.Windows.Forms.Label();
            this.textBoxExTGKnifeCorrectionAngle = new TextBoxEx();
            this.labelCorrectionAngle = new System.Windows.Forms.Label();
            this.labelTGKnifeStepsTurn = new System.Windows.Forms.Label();
            this.checkBoxTGKnifeOn = new System.Windows.Forms.CheckBox();
            this.labelGradientTangentialAxis = new LabelGradient.LabelGradient();
            this.groupBoxTangentialAxis.SuspendLayout();
            this.panelSpeeds.SuspendLayout();
            this.panelEmbossingPen.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxTangentialAxis
            //
            this.groupBoxTangentialAxis.AccessibleDescription = null;
            this.groupBoxTangentialAxis.AccessibleName = null;
            resources.ApplyResources(this.groupBoxTangentialAxis, "groupBoxTangentialAxis");
            this.groupBoxTangentialAxis.BackgroundImage = null;
            this.groupBoxTangentialAxis.Controls.Add(this.panelSpeeds);
            this.groupBoxTangentialAxis.Controls.Add(this.checkBoxSpeedFromTable);
            this.groupBoxTangentialAxis.Controls.Add(this.panelEmbossingPen);
            this.groupBoxTangentialAxis.Controls.Add(this.checkBoxEmbossingPen);
            this.groupBoxTangentialAxis.Controls.Add(this.labelWithDividerMaterial);
            this.groupBoxTangentialAxis.Controls.Add(this.labelKnifeType);
            this.groupBoxTangentialAxis.Controls.Add(this.radioButtonDoubleEdged);
            this.groupBoxTangentialAxis.Controls.Add(this.radioButtonSingleEdged);
            this.groupBoxTangentialAxis.Controls.Add(this.labelGrad2);
            this.groupBoxTangentialAxis.Controls.Add(this.labelGradTo);
            this.groupBoxTangentialAxis.Controls.Add(this.textBoxExAngleTo);
            this.groupBoxTangentialAxis.Controls.Add(this.textBoxExTGKnifeStepsTurn);
            this.groupBoxTangentialAxis.Controls.Add(this.labelGrad);
            this.groupBoxTangentialAxis.Controls.Add(this.textBoxExTGKnifeCorrectionAngle);
            this.groupBoxTangentialAxis.Controls.Add(this.labelCorrectionAngle);
            this.groupBoxTangentialAxis.Controls.Add(this.labelTGKnifeStepsTurn);
            this.groupBoxTangentialAxis.Controls.Add(this.checkBoxTGKnifeOn);
            this.groupBoxTangentialAxis.Font = null;
            this.groupBoxTangentialAxis.Name = "groupBoxTangentialAxis";
            this.groupBoxTangentialAxis.TabStop = false;
            //
            // panelSpeeds
            //
            this.panelSpeeds.AccessibleDescription = null;
            this.panelSpeeds.AccessibleName = null;
            resources.ApplyResources(this.panelSpeeds, "panelSpeeds");
            this.panelSpeeds.BackgroundImage = null;
            this.panelSpeeds.Controls.Add(this.labelEditHubgeschwindigkeit);
            this.panelSpeeds.Controls.Add(this.label6);
            this.panelSpeeds.Controls.Add(this.labelEditVorschubZ);
            this.panelSpeeds.Controls.Add(this.label2);
            this.panelSpeeds.Controls.Add(this.textBoxVorschubZ);
            this.panelSpeeds.Controls.Add(this.textBoxHubgeschwindigkeit);
            this.panelSpeeds.Font = null;
            this.panelSpeeds.Name = "panelSpeeds";
            //
            // labelEditHubgeschwindigkeit
            //
            this.labelEditHubgeschwindigkeit.AccessibleDescription = null;
            this.labelEditHubgeschwindigkeit.AccessibleName = null;
            resources.ApplyResources(this.labelEditHubgeschwindigkeit, "labelEditHubgeschwindigkeit");
            this.labelEditHubgeschwindigkeit.Font = null;
            this.labelEditHubgeschwindigkeit.Name = "labelEditHubgeschwindigkeit";
            //
            // label6
            //
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            //
            // labelEditVorschubZ
            //
            this.labelEditVorschubZ.AccessibleDescription = null;
            this.labelEditVorschubZ.AccessibleName = null;
            resources.ApplyResources(this.labelEditVorschubZ, "labelEditVorschubZ");
            this.labelEditVorschubZ.Font = null;
            this.labelEditVorschubZ.Name = "labelEditVorschubZ";
            //
            // label2
            //
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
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
            // checkBoxSpeedFromTable
            //
            this.checkBoxSpeedFromTable.AccessibleDescription = null;
            this.checkBoxSpeedFromTable.AccessibleName = null;
            resources.ApplyResources(this.checkBoxSpeedFromTable, "checkBoxSpeedFromTable");
            this.checkBoxSpeedFromTable.BackgroundImage = null;
            this.checkBoxSpeedFromTable.Font = null;
            this.checkBoxSpeedFromTable.Name = "checkBoxSpeedFromTable";
            this.checkBoxSpeedFromTable.UseVisualStyleBackColor = true;
            this.checkBoxSpeedFromTable.CheckedChanged += new System.EventHandler(this.checkBoxSpeedFromTable_CheckedChanged);
            //
            // panelEmbossingPen
            //
            this.panelEmbossingPen.AccessibleDescription = null;
            this.panelEmbossingPen.AccessibleName = null;
            resources.ApplyResources(this.panelEmbossingPen, "panelEmbossingPen");
            this.panelEmbossingPen.BackgroundImage = null;
            this.panelEmbossingPen.Controls.Add(this.textBoxExOffsetY);
            this.panelEmbossingPen.Controls.Add(this.comboBoxRelayForEmbossingPen);
            this.panelEmbossingPen.Controls.Add(this.labelOffsetZ2X);
            this.panelEmbossingPen.Controls.Add(this.textBoxExOffsetX);
            this.panelEmbossingPen.Controls.Add(this.labelRelayForEmbossingPen);
            this.panelEmbossingPen.Controls.Add(this.labelOffsetZ2Y);
            this.panelEmbossingPen.Controls.Add(this.labelZ2MM1);
            this.panelEmbossingPen.Controls.Add(this.label1);
            this.panelEmbossingPen.Font = null;
            this.panelEmbossingPen.Name = "panelEmbossingPen";
            //
            // textBoxExOffsetY
            //
            this.textBoxExOffsetY.AccessibleDescription = null;
            this.textBoxExOffsetY.AccessibleName = null;
            resources.ApplyResources(this.textBoxExOffsetY, "textBoxExOffsetY");
            this.textBoxExOffsetY.BackgroundImage = null;
            this.textBoxExOffsetY.DecimalOnly = false;
            this.textBoxExOffsetY.DefaultText = true;
            this.textBoxExOffsetY.DigitOnly = false;
            this.textBoxExOffsetY.Font = null;
            this.textBoxExOffsetY.Name = "textBoxExOffsetY";
            this.textBoxExOffsetY.SignDecimalOnly = true;
            //
            // comboBoxRelayForEmbossingPen
            //
            this.comboBoxRelayForEmbossingPen.AccessibleDescription = null;
            this.comboBoxRelayForEmbossingPen.AccessibleName = null;
            resources.ApplyResources(this.comboBoxRelayForEmbossingPen, "comboBoxRelayForEmbossingPen");
            this.comboBoxRelayForEmbossingPen.BackgroundImage = null;
            this.comboBoxRelayForEmbossingPen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRelayForEmbossingPen.Font = null;
            this.comboBoxRelayForEmbossingPen.FormattingEnabled = true;
            this.comboBoxRelayForEmbossingPen.Items.AddRange(new object[] {
                resources.GetString("comboBoxRelayForEmbossingPen.Items"),
                resources.GetString("comboBoxRelayForEmbossingPen.Items1"),
                resources.GetString("comboBoxRelayForEmbossingPen.Items2"),
                resources.GetString("comboBoxRelayForEmbossingPen.Items3")});
            this.comboBoxRelayForEmbossingPen.Name = "comboBoxRelayForEmbossingPen";
            //
            // labelOffsetZ2X
            //
            this.labelOffsetZ2X.AccessibleDescription = null;
            this.labelOffsetZ2X.AccessibleName = null;
            resources.ApplyResources(this.labelOffsetZ2X, "labelOffsetZ2X");
            this.labelOffsetZ2X.Font = null;
            this.labelOffsetZ2X.Name = "labelOffsetZ2X";
            //
            // textBoxExOffsetX
            //
            this.textBoxExOffsetX.AccessibleDescription = null;
            this.textBoxExOffsetX.AccessibleName = null;
            resources.ApplyResources(this.textBoxExOffsetX, "textBoxExOffsetX");
            this.textBoxExOffsetX.BackgroundImage = null;
            this.textBoxExOffsetX.DecimalOnly = false;
            this.textBoxExOffsetX.DefaultText = true;
            this.textBoxExOffsetX.DigitOnly = false;
            this.textBoxExOffsetX.Font = null;
            this.textBoxExOffsetX.Name = "textBoxExOffsetX";
            this.textBoxExOffsetX.SignDecimalOnly = true;
            //
            // labelRelayForEmbossingPen
            //
            this.labelRelayForEmbossingPen.AccessibleDescription = null;
            this.labelRelayForEmbossingPen.AccessibleName = null;
            resources.ApplyResources(this.labelRelayForEmbossingPen, "labelRelayForEmbossingPen");
            this.labelRelayForEmbossingPen.Font = null;
            this.labelRelayForEmbossingPen.Name = "labelRelayForEmbossingPen";
            //
            // labelOffsetZ2Y
            //
            this.labelOffsetZ2Y.AccessibleDescription = null;
            this.labelOffsetZ2Y.AccessibleName = null;
            resources.ApplyResources(this.labelOffsetZ2Y, "labelOffsetZ2Y");
            this.labelOffsetZ2Y.Font = null;
            this.labelOffsetZ2Y.Name = "labelOffsetZ2Y";
            //
            // labelZ2MM1
            //
            this.labelZ2MM1.AccessibleDescription = null;
            this.labelZ2MM1.AccessibleName = null;
            resources.ApplyResources(this.labelZ2MM1, "labelZ2MM1");
            this.labelZ2MM1.Font = null;
            this.labelZ2MM1.Name = "labelZ2MM1";
            //
            // label1
            //
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            //
            // checkBoxEmbossingPen
            //
            this.checkBoxEmbossingPen.AccessibleDescription = null;
            this.checkBoxEmbossingPen.AccessibleName = null;
            resources.ApplyResources(this.checkBoxEmbossingPen, "checkBoxEmbossingPen");
            this.checkBoxEmbossingPen.BackgroundImage = null;
            this.checkBoxEmbossingPen.Font = null;
            this.checkBoxEmbossingPen.Name = "checkBoxEmbossingPen";
            this.checkBoxEmbossingPen.UseVisualStyleBackColor = true;
            this.checkBoxEmbossingPen.CheckedChanged += new System.EventHandler(this.checkBoxEmbossingPen_CheckedChanged);
            //
            // labelWithDividerMaterial
            //
            this.labelWithDividerMaterial.AccessibleDescription = null;
            this.labelWithDividerMaterial.AccessibleName = null;
            resources.ApplyResources(this.labelWithDividerMaterial, "labelWithDividerMaterial");
            this.labelWithDividerMaterial.Font = null;
            this.labelWithDividerMaterial.Name = "labelWithDividerMaterial";
            //
            // labelKnifeType
            //
            this.labelKnifeType.AccessibleDescription = null;
            this.labelKnifeType.AccessibleName = null;
            resources.ApplyResources(this.labelKnifeType, "labelKnifeType");
            this.labelKnifeType.Font = null;
            this.labelKnifeType.Name = "labelKnifeType";
            //
            // radioButtonDoubleEdged
            //
            this.radioButtonDoubleEdged.AccessibleDescription = null;
            this.radioButtonDoubleEdged.AccessibleName = null;
            resources.ApplyResources(this.radioButtonDoubleEdged, "radioButtonDoubleEdged");
            this.radioButtonDoubleEdged.BackgroundImage = null;
            this.radioButtonDoubleEdged.Font = null;
            this.radioButtonDoubleEdged.Name = "radioButtonDoubleEdged";
            this.radioButtonDoubleEdged.TabStop = true;
            this.radioButtonDoubleEdged.UseVisualStyleBackColor = true;
            //
            // radioButtonSingleEdged
            //
            this.radioButtonSingleEdged.AccessibleDescription = null;
            this.radioButtonSingleEdged.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSingleEdged, "radioButtonSingleEdged");
            this.radioButtonSingleEdged.BackgroundImage = null;
            this.radioButtonSingleEdged.Font = null;
            this.radioButtonSingleEdged.Name = "radioButtonSingleEdged";
            this.radioButtonSingleEdged.TabStop = true;
            this.radioButtonSingleEdged.UseVisualStyleBackColor = true;
            //
            // labelGrad2
            //
            this.labelGrad2.AccessibleDescription = null;
            this.labelGrad2.AccessibleName = null;
            resources.ApplyResources(this.labelGrad2, "labelGrad2");
            this.labelGrad2.Font = null;
            this.labelGrad2.Name = "labelGrad2";
            //
            // labelGradTo
            //
            this.labelGradTo.AccessibleDescription = null;
            this.labelGradTo.AccessibleName = null;
            resources.ApplyResources(this.labelGradTo, "labelGradTo");
            this.labelGradTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelGradTo.Font = null;
            this.labelGradTo.Name = "labelGradTo";
            //
            // textBoxExAngleTo
            //
            this.textBoxExAngleTo.AccessibleDescription = null;
            this.textBoxExAngleTo.AccessibleName = null;
            resources.ApplyResources(this.textBoxExAngleTo, "textBoxExAngleTo");
            this.textBoxExAngleTo.BackgroundImage = null;
            this.textBoxExAngleTo.DecimalOnly = true;
            this.textBoxExAngleTo.DefaultText = true;
            this.textBoxExAngleTo.DigitOnly = false;
            this.textBoxExAngleTo.Font = null;
            this.textBoxExAngleTo.Name = "textBoxExAngleTo";
            this.textBoxExAngleTo.SignDecimalOnly = false;
            //
            // textBoxExTGKnifeStepsTurn
            //
            this.textBoxExTGKnifeStepsTurn.AccessibleDescription = null;
            this.textBoxExTGKnifeStepsTurn.AccessibleName = null;
            resources.ApplyResources(this.textBoxExTGKnifeStepsTurn, "textBoxExTGKnifeStepsTurn");
            this.textBoxExTGKnifeStepsTurn.BackgroundImage = null;
            this.textBoxExTGKnifeStepsTurn.DecimalOnly = false;
            this.textBoxExTGKnifeStepsTurn.DefaultText = true;
            this.textBoxExTGKnifeStepsTurn.DigitOnly = true;
            this.textBoxExTGKnifeStepsTurn.Font = null;
            this.textBoxExTGKnifeStepsTurn.Name = "textBoxExTGKnifeStepsTurn";
            this.textBoxExTGKnifeStepsTurn.SignDecimalOnly = false;
            //
            // labelGrad
            //
            this.labelGrad.AccessibleDescription = null;
            this.labelGrad.AccessibleName = null;
            resources.ApplyResources(this.labelGrad, "labelGrad");
            this.labelGrad.Font = null;
            this.labelGrad.Name = "labelGrad";
            //
            // textBoxExTGKnifeCorrectionAngle
            //
            this.textBoxExTGKnifeCorrectionAngle.AccessibleDescription = null;
            this.textBoxExTGKnifeCorrectionAngle.AccessibleName = null;
            resources.ApplyResources(this.textBoxExTGKnifeCorrectionAngle, "textBoxExTGKnifeCorrectionAngle");
            this.textBoxExTGKnifeCorrectionAngle.BackgroundImage = null;
            this.textBoxExTGKnifeCorrectionAngle.DecimalOnly = true;
            this.textBoxExTGKnifeCorrectionAngle.DefaultText = true;
            this.textBoxExTGKnifeCorrectionAngle.DigitOnly = false;
            this.textBoxExTGKnifeCorrectionAngle.Font = null;
            this.textBoxExTGKnifeCorrectionAngle.Name = "textBoxExTGKnifeCorrectionAngle";
            this.textBoxExTGKnifeCorrectionAngle.SignDecimalOnly = false;
            //
            // labelCorrectionAngle
            //
            this.labelCorrectionAngle.AccessibleDescription = null;
            this.labelCorrectionAngle.AccessibleName = null;
            resources.ApplyResources(this.labelCorrectionAngle, "labelCorrectionAngle");
            this.labelCorrectionAngle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCorrectionAngle.Font = null;
            this.labelCorrectionAngle.Name = "labelCorrectionAngle";
            //
            // labelTGKnifeStepsTurn
            //
            this.labelTGKnifeStepsTurn.AccessibleDescription = null;
            this.labelTGKnifeStepsTurn.AccessibleName = null;
            resources.ApplyResources(this.labelTGKnifeStepsTurn, "labelTGKnifeStepsTurn");
            this.labelTGKnifeStepsTurn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTGKnifeStepsTurn.Font = null;
            this.labelTGKnifeStepsTurn.Name = "labelTGKnifeStepsTurn";
            //
            // checkBoxTGKnifeOn
            //
            this.checkBoxTGKnifeOn.AccessibleDescription = null;
            this.checkBoxTGKnifeOn.AccessibleName = null;
            resources.ApplyResources(this.checkBoxTGKnifeOn, "checkBoxTGKnifeOn");
            this.checkBoxTGKnifeOn.BackgroundImage = null;
            this.checkBoxTGKnifeOn.Font = null;
            this.checkBoxTGKnifeOn.Name = "checkBoxTGKnifeOn";
            this.checkBoxTGKnifeOn.CheckedChanged += new System.EventHandler(this.checkBoxTGKnifeOn_CheckedChanged);
            //
            // labelGradientTangentialAxis
            //
            this.labelGradientTangentialAxis.AccessibleDescription = null;
            this.labelGradientTangentialAxis.AccessibleName = null;
            resources.ApplyResources(this.labelGradientTangentialAxis, "labelGradientTangentialAxis");
            this.labelGradientTangentialAxis.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientTangentialAxis.Font = null;
            this.labelGradientTangentialAxis.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientTangentialAxis.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientTangentialAxis.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientTangentialAxis.Name = "labelGradientTangentialAxis";
            //
            // TangentialAxis
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.labelGradientTangentialAxis);
            this.Controls.Add(this.groupBoxTangentialAxis);
            this.Font = null;
            this.Name = "TangentialAxis";
            this.groupBoxTangentialAxis.ResumeLayout(false);
            this.groupBoxTangentialAxis.PerformLayout();
            this.panelSpeeds.ResumeLayout(false);
            this.panelSpeeds.PerformLayout();
            this.panelEmbossingPen.ResumeLayout(false);
            this.panelEmbossingPen.PerformLayout();
            this.ResumeLayout(false);
        } // InitializeComponent()
        #endregion Private Methods


        #region Public Methods
        /// <summary>
        /// Die definitive Initialisierung der Controls
        /// </summary>
        public void SetTG()
        {
            // Public entry point the parent can call to resynchronise. With axis A unused the
            // knife is forced off and its checkbox disabled, so the knife cannot be turned on
            // without axis A.
            if (myParent.Axis.AUsed)
            {
                SetTGOn();
            }//if
            else
            {
                SetTGOff();
                checkBoxTGKnifeOn.Enabled = false;
            }//else
        }//SetTG()
        #endregion Public Methods


        #region Event handler
        private void checkBoxTGKnifeOn_CheckedChanged(object sender, EventArgs e)
        {
            // Pins are updated before SetTGOn changes the rotate axis, Z2 and axis A state in the
            // parent.
            myParent.Pins.SetPins();
            SetTGOn();
        } //checkBoxTGKnifeOn_CheckedChanged()


        private void checkBoxEmbossingPen_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the embossing pen reruns the whole SetTGOn. While the knife is on, that
            // also rewrites the parent's rotate axis, Z2 and axis A settings, not just
            // panelEmbossingPen.
            SetTGOn();
        } // checkBoxEmbossingPen_CheckedChanged()


        private void checkBoxSpeedFromTable_CheckedChanged(object sender, EventArgs e)
        {
            // While the checkbox is disabled, which happens whenever the knife is off, the speed
            // panel stays disabled whatever the checkbox shows.
            if (checkBoxSpeedFromTable.Enabled)
            {
                panelSpeeds.Enabled = checkBoxSpeedFromTable.Checked;
            }//if
            else
            {
                panelSpeeds.Enabled = false;
            }//else
        } // checkBoxSpeedFromTable_CheckedChanged()
        #endregion Event handler
    } // TangentialAxis
}
