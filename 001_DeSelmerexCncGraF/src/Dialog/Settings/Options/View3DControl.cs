/*
 * Holds the 3D-view options: check boxes, radio buttons, track bars, a mill-type combo box and
 * numeric fields, exposed as typed properties that a caller reads and writes. InitializeComponent
 * routes the change events of nearly every input control to view_CheckedChanged. While the control
 * is visible, that handler re-runs Init to enable or disable the shading controls and then passes
 * the current values to the parent's SetAreaPiece and InitTool1. Init also runs once from the
 * constructor. If the settings report an OpenGL error, Init disables the 3D check box and the
 * whole group and stops there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
    /// <summary>
    /// Dialogelement für die 3D-Darstellung
    /// </summary>
    public class View3DControl : System.Windows.Forms.UserControl
    {

        /* ****************************************
         * Membervariablen                        *
         **************************************** */
        private CncGraFApp myParent;

        private System.ComponentModel.IContainer components;
        private LabelGradient.LabelGradient labelGradientView3D;
        private System.Windows.Forms.GroupBox groupBoxView;
        private System.Windows.Forms.CheckBox checkBoxViewMaterial;
        private System.Windows.Forms.Label labelAreaTransparence;
        /// <summary>
        /// Both shading track bars are set to a Maximum of 25 in InitializeComponent, and their
        /// minimum stays at the TrackBar default of 0.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarShadeMaterial;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBarShadeArea;
        private System.Windows.Forms.CheckBox checkBoxView3D;
        private System.Windows.Forms.Label labelMaxA;
        private System.Windows.Forms.Label labelNoA;
        private System.Windows.Forms.Label labelMaxM;
        private System.Windows.Forms.Label labelNoM;
        private System.Windows.Forms.LabelWithDivider labelWithDividerMaterial;
        private System.Windows.Forms.LabelWithDivider labelWithDividerMachineArea;
        private System.Windows.Forms.Label labelMillType;
        private System.Windows.Forms.LabelWithDivider labelWithDivider1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxMillType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButtonViewAreaNo;
        private System.Windows.Forms.RadioButton radioButtonViewAreaAsPaper;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownApexLength;
        private System.Windows.Forms.NumericUpDown numericUpDownMilllength;
        private System.Windows.Forms.NumericUpDown numericUpDownMillWidth;
        private System.Windows.Forms.Label labelMM4;
        private System.Windows.Forms.Label labelMM3;
        private System.Windows.Forms.Label labelMM2;


        /* ****************************************
         * Konstruktoren und Destruktoren         *
         **************************************** */
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="View3DControl"/>-Klasse.
        /// </summary>
        /// <param name="aParent"><see cref="CncGraFApp"/></param>
        public View3DControl(CncGraFApp aParent)
        {
            // The parent is stored before InitializeComponent and Init, because Init reads the
            // parent's document settings.
            myParent = aParent;

            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Verwendete Ressourcen freigeben
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /* ****************************************
         * Eigenschaften                          *
         **************************************** */

        /// <summary>
        /// 3D-Darstellung an bzw. aus
        /// </summary>
        public bool View3D
        {
            set
            {
                checkBoxView3D.Checked = value;
                // Updates the group here as well, because assigning the value the box already has
                // raises no CheckedChanged event.
                groupBoxView.Enabled = checkBoxView3D.Checked;
            }
            get { return checkBoxView3D.Checked; }
        }

        /// <summary>
        /// Bearbeitungsbereich
        /// </summary>
        public bool ViewAreaNo
        {
            set { radioButtonViewAreaNo.Checked = value; }
            get { return radioButtonViewAreaNo.Checked; }
        }

        /// <summary>
        /// Bearbeitungsbereich
        /// </summary>
        public bool ViewAreaAsPaper
        {
            set { radioButtonViewAreaAsPaper.Checked = value; }
            get { return radioButtonViewAreaAsPaper.Checked; }
        }

        /// <summary>
        /// Schattierung
        /// </summary>
        public int ShadeArea
        {
            // TrackBar.Value throws ArgumentOutOfRangeException outside 0..25, so callers must
            // pass a value in that range.
            set { trackBarShadeArea.Value = value; }
            get { return trackBarShadeArea.Value; }
        }

        ///<summary>
        /// Materialzuschnitt
        /// </summary>
        public bool ViewMaterial
        {
            set { checkBoxViewMaterial.Checked = value; }
            get { return checkBoxViewMaterial.Checked; }
        }

        /// <summary>
        /// Schattierung
        /// </summary>
        public int ShadeMaterial
        {
            set { trackBarShadeMaterial.Value = value; }
            get { return trackBarShadeMaterial.Value; }
        }


        /// <summary>
        /// Fräserart
        /// </summary>
        public int MillType
        {
            // The combo box holds three items, so valid values are -1 (no selection) through 2;
            // any other index throws.
            set { comboBoxMillType.SelectedIndex = value; }
            get { return comboBoxMillType.SelectedIndex; }
        }

        /// <summary>
        /// Fräserlänge
        /// </summary>
        public int Milllength
        {
            // NumericUpDown.Value throws outside Minimum..Maximum, and Minimum is 1. The getter
            // truncates the decimal to int.
            set { numericUpDownMilllength.Value = value; }
            get { return (int)numericUpDownMilllength.Value; }
        }

        /// <summary>
        /// Fräserbreite
        /// </summary>
        public int MillWidth
        {
            set { numericUpDownMillWidth.Value = value; }
            get { return (int)numericUpDownMillWidth.Value; }
        }

        /// <summary>
        /// Fräserlänge Spitze
        /// </summary>
        public int ApexLength
        {
            set { numericUpDownApexLength.Value = value; }
            get { return (int)numericUpDownApexLength.Value; }
        }


        /* ****************************************
         * methods                                *
         **************************************** */

        /// <summary>
        /// 3D-Darstellung an/aus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxView3D_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBoxView.Enabled = checkBoxView3D.Checked;
        }

        /// <summary>
        /// Controls initialisieren
        /// </summary>
        private void Init()
        {
            // After an OpenGL error the shading controls below keep whatever enabled state they
            // had, since the method returns early.
            if (myParent.Document.Settings.View3D.OpenGLError)
            {
                checkBoxView3D.Enabled = false;
                groupBoxView.Enabled = false;
                return;
            }

            // Bereich nur wenn aktiv schattierbar
            trackBarShadeArea.Enabled = !radioButtonViewAreaNo.Checked;
            // The area shading track bar and its labels are usable only when an area view is
            // chosen, not the "no area" option.
            labelAreaTransparence.Enabled = !radioButtonViewAreaNo.Checked;
            labelMaxA.Enabled = !radioButtonViewAreaNo.Checked;
            labelNoA.Enabled = !radioButtonViewAreaNo.Checked;

            // Material nur wenn aktiv schattierbar
            trackBarShadeMaterial.Enabled = checkBoxViewMaterial.Checked;
            // The material shading track bar and its labels follow the material check box in the
            // same way.
            label1.Enabled = checkBoxViewMaterial.Checked;
            labelMaxM.Enabled = checkBoxViewMaterial.Checked;
            labelNoM.Enabled = checkBoxViewMaterial.Checked;
        }

        /// <summary>
        /// Ansicht aktualisieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_CheckedChanged(object sender, System.EventArgs e)
        {
            // While the control is hidden, for example when a caller fills the properties before
            // showing it, changes do not reach the parent. Only the group's enabled state is
            // updated.
            if (this.Visible)
            {
                Init();
                // Track bar values from 0 to 25 are scaled by ten so they fit in a byte. For
                // example, 25 gives 250 and 3 gives 30.
                myParent.SetAreaPiece(!ViewAreaNo, ViewMaterial, (byte)(ShadeArea * 10), (byte)(ShadeMaterial * 10));

                // Fräser
                myParent.InitTool1(MillType, ApexLength, Milllength, MillWidth);
            }

            // Runs whether or not the control is visible, so the group always follows the 3D check
            // box.
            groupBoxView.Enabled = checkBoxView3D.Checked;
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// The change events of the numeric fields, the radio buttons, the check boxes, the combo
        /// box and both track bars all lead to view_CheckedChanged. The track bars report changes
        /// through Scroll, the numeric fields through ValueChanged and the combo box through
        /// SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(View3DControl));
            this.labelGradientView3D = new LabelGradient.LabelGradient();
            this.groupBoxView = new System.Windows.Forms.GroupBox();
            this.labelMM4 = new System.Windows.Forms.Label();
            this.labelMM3 = new System.Windows.Forms.Label();
            this.labelMM2 = new System.Windows.Forms.Label();
            this.numericUpDownMillWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMilllength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownApexLength = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButtonViewAreaAsPaper = new System.Windows.Forms.RadioButton();
            this.radioButtonViewAreaNo = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxMillType = new System.Windows.Forms.ComboBox();
            this.labelMillType = new System.Windows.Forms.Label();
            this.labelWithDivider1 = new System.Windows.Forms.LabelWithDivider();
            this.checkBoxViewMaterial = new System.Windows.Forms.CheckBox();
            this.labelWithDividerMaterial = new System.Windows.Forms.LabelWithDivider();
            this.labelWithDividerMachineArea = new System.Windows.Forms.LabelWithDivider();
            this.labelMaxA = new System.Windows.Forms.Label();
            this.labelNoA = new System.Windows.Forms.Label();
            this.labelMaxM = new System.Windows.Forms.Label();
            this.labelNoM = new System.Windows.Forms.Label();
            this.trackBarShadeMaterial = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBarShadeArea = new System.Windows.Forms.TrackBar();
            this.labelAreaTransparence = new System.Windows.Forms.Label();
            this.checkBoxView3D = new System.Windows.Forms.CheckBox();
            this.groupBoxView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMillWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMilllength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownApexLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarShadeMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarShadeArea)).BeginInit();
            this.SuspendLayout();
            // 
            // labelGradientView3D
            // 
            this.labelGradientView3D.AccessibleDescription = null;
            this.labelGradientView3D.AccessibleName = null;
            resources.ApplyResources(this.labelGradientView3D, "labelGradientView3D");
            this.labelGradientView3D.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientView3D.Font = null;
            this.labelGradientView3D.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientView3D.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientView3D.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientView3D.Name = "labelGradientView3D";
            // 
            // groupBoxView
            // 
            this.groupBoxView.AccessibleDescription = null;
            this.groupBoxView.AccessibleName = null;
            resources.ApplyResources(this.groupBoxView, "groupBoxView");
            this.groupBoxView.BackgroundImage = null;
            this.groupBoxView.Controls.Add(this.labelMM4);
            this.groupBoxView.Controls.Add(this.labelMM3);
            this.groupBoxView.Controls.Add(this.labelMM2);
            this.groupBoxView.Controls.Add(this.numericUpDownMillWidth);
            this.groupBoxView.Controls.Add(this.numericUpDownMilllength);
            this.groupBoxView.Controls.Add(this.numericUpDownApexLength);
            this.groupBoxView.Controls.Add(this.label6);
            this.groupBoxView.Controls.Add(this.radioButtonViewAreaAsPaper);
            this.groupBoxView.Controls.Add(this.radioButtonViewAreaNo);
            this.groupBoxView.Controls.Add(this.label3);
            this.groupBoxView.Controls.Add(this.label2);
            this.groupBoxView.Controls.Add(this.comboBoxMillType);
            this.groupBoxView.Controls.Add(this.labelMillType);
            this.groupBoxView.Controls.Add(this.labelWithDivider1);
            this.groupBoxView.Controls.Add(this.checkBoxViewMaterial);
            this.groupBoxView.Controls.Add(this.labelWithDividerMaterial);
            this.groupBoxView.Controls.Add(this.labelWithDividerMachineArea);
            this.groupBoxView.Controls.Add(this.labelMaxA);
            this.groupBoxView.Controls.Add(this.labelNoA);
            this.groupBoxView.Controls.Add(this.labelMaxM);
            this.groupBoxView.Controls.Add(this.labelNoM);
            this.groupBoxView.Controls.Add(this.trackBarShadeMaterial);
            this.groupBoxView.Controls.Add(this.label1);
            this.groupBoxView.Controls.Add(this.trackBarShadeArea);
            this.groupBoxView.Controls.Add(this.labelAreaTransparence);
            this.groupBoxView.Font = null;
            this.groupBoxView.Name = "groupBoxView";
            this.groupBoxView.TabStop = false;
            // 
            // labelMM4
            // 
            this.labelMM4.AccessibleDescription = null;
            this.labelMM4.AccessibleName = null;
            resources.ApplyResources(this.labelMM4, "labelMM4");
            this.labelMM4.Font = null;
            this.labelMM4.Name = "labelMM4";
            // 
            // labelMM3
            // 
            this.labelMM3.AccessibleDescription = null;
            this.labelMM3.AccessibleName = null;
            resources.ApplyResources(this.labelMM3, "labelMM3");
            this.labelMM3.Font = null;
            this.labelMM3.Name = "labelMM3";
            // 
            // labelMM2
            // 
            this.labelMM2.AccessibleDescription = null;
            this.labelMM2.AccessibleName = null;
            resources.ApplyResources(this.labelMM2, "labelMM2");
            this.labelMM2.Font = null;
            this.labelMM2.Name = "labelMM2";
            // 
            // numericUpDownMillWidth
            // 
            this.numericUpDownMillWidth.AccessibleDescription = null;
            this.numericUpDownMillWidth.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownMillWidth, "numericUpDownMillWidth");
            this.numericUpDownMillWidth.Font = null;
            this.numericUpDownMillWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMillWidth.Name = "numericUpDownMillWidth";
            this.numericUpDownMillWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMillWidth.ValueChanged += new System.EventHandler(this.view_CheckedChanged);
            // 
            // numericUpDownMilllength
            // 
            this.numericUpDownMilllength.AccessibleDescription = null;
            this.numericUpDownMilllength.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownMilllength, "numericUpDownMilllength");
            this.numericUpDownMilllength.Font = null;
            this.numericUpDownMilllength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMilllength.Name = "numericUpDownMilllength";
            this.numericUpDownMilllength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMilllength.ValueChanged += new System.EventHandler(this.view_CheckedChanged);
            // 
            // numericUpDownApexLength
            // 
            this.numericUpDownApexLength.AccessibleDescription = null;
            this.numericUpDownApexLength.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownApexLength, "numericUpDownApexLength");
            this.numericUpDownApexLength.Font = null;
            this.numericUpDownApexLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownApexLength.Name = "numericUpDownApexLength";
            this.numericUpDownApexLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownApexLength.ValueChanged += new System.EventHandler(this.view_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // radioButtonViewAreaAsPaper
            // 
            this.radioButtonViewAreaAsPaper.AccessibleDescription = null;
            this.radioButtonViewAreaAsPaper.AccessibleName = null;
            resources.ApplyResources(this.radioButtonViewAreaAsPaper, "radioButtonViewAreaAsPaper");
            this.radioButtonViewAreaAsPaper.BackgroundImage = null;
            this.radioButtonViewAreaAsPaper.Font = null;
            this.radioButtonViewAreaAsPaper.Name = "radioButtonViewAreaAsPaper";
            this.radioButtonViewAreaAsPaper.UseVisualStyleBackColor = true;
            this.radioButtonViewAreaAsPaper.CheckedChanged += new System.EventHandler(this.view_CheckedChanged);
            // 
            // radioButtonViewAreaNo
            // 
            this.radioButtonViewAreaNo.AccessibleDescription = null;
            this.radioButtonViewAreaNo.AccessibleName = null;
            resources.ApplyResources(this.radioButtonViewAreaNo, "radioButtonViewAreaNo");
            this.radioButtonViewAreaNo.BackgroundImage = null;
            this.radioButtonViewAreaNo.Checked = true;
            this.radioButtonViewAreaNo.Font = null;
            this.radioButtonViewAreaNo.Name = "radioButtonViewAreaNo";
            this.radioButtonViewAreaNo.TabStop = true;
            this.radioButtonViewAreaNo.UseVisualStyleBackColor = true;
            this.radioButtonViewAreaNo.CheckedChanged += new System.EventHandler(this.view_CheckedChanged);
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
            // comboBoxMillType
            // 
            this.comboBoxMillType.AccessibleDescription = null;
            this.comboBoxMillType.AccessibleName = null;
            resources.ApplyResources(this.comboBoxMillType, "comboBoxMillType");
            this.comboBoxMillType.BackgroundImage = null;
            this.comboBoxMillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMillType.Font = null;
            this.comboBoxMillType.FormattingEnabled = true;
            this.comboBoxMillType.Items.AddRange(new object[] {
            resources.GetString("comboBoxMillType.Items"),
            resources.GetString("comboBoxMillType.Items1"),
            resources.GetString("comboBoxMillType.Items2")});
            this.comboBoxMillType.Name = "comboBoxMillType";
            this.comboBoxMillType.SelectedIndexChanged += new System.EventHandler(this.view_CheckedChanged);
            // 
            // labelMillType
            // 
            this.labelMillType.AccessibleDescription = null;
            this.labelMillType.AccessibleName = null;
            resources.ApplyResources(this.labelMillType, "labelMillType");
            this.labelMillType.Font = null;
            this.labelMillType.Name = "labelMillType";
            // 
            // labelWithDivider1
            // 
            this.labelWithDivider1.AccessibleDescription = null;
            this.labelWithDivider1.AccessibleName = null;
            resources.ApplyResources(this.labelWithDivider1, "labelWithDivider1");
            this.labelWithDivider1.Font = null;
            this.labelWithDivider1.Name = "labelWithDivider1";
            // 
            // checkBoxViewMaterial
            // 
            this.checkBoxViewMaterial.AccessibleDescription = null;
            this.checkBoxViewMaterial.AccessibleName = null;
            resources.ApplyResources(this.checkBoxViewMaterial, "checkBoxViewMaterial");
            this.checkBoxViewMaterial.BackgroundImage = null;
            this.checkBoxViewMaterial.Font = null;
            this.checkBoxViewMaterial.Name = "checkBoxViewMaterial";
            this.checkBoxViewMaterial.UseVisualStyleBackColor = true;
            this.checkBoxViewMaterial.CheckedChanged += new System.EventHandler(this.view_CheckedChanged);
            // 
            // labelWithDividerMaterial
            // 
            this.labelWithDividerMaterial.AccessibleDescription = null;
            this.labelWithDividerMaterial.AccessibleName = null;
            resources.ApplyResources(this.labelWithDividerMaterial, "labelWithDividerMaterial");
            this.labelWithDividerMaterial.Font = null;
            this.labelWithDividerMaterial.Name = "labelWithDividerMaterial";
            // 
            // labelWithDividerMachineArea
            // 
            this.labelWithDividerMachineArea.AccessibleDescription = null;
            this.labelWithDividerMachineArea.AccessibleName = null;
            resources.ApplyResources(this.labelWithDividerMachineArea, "labelWithDividerMachineArea");
            this.labelWithDividerMachineArea.Font = null;
            this.labelWithDividerMachineArea.Name = "labelWithDividerMachineArea";
            // 
            // labelMaxA
            // 
            this.labelMaxA.AccessibleDescription = null;
            this.labelMaxA.AccessibleName = null;
            resources.ApplyResources(this.labelMaxA, "labelMaxA");
            this.labelMaxA.Font = null;
            this.labelMaxA.Name = "labelMaxA";
            // 
            // labelNoA
            // 
            this.labelNoA.AccessibleDescription = null;
            this.labelNoA.AccessibleName = null;
            resources.ApplyResources(this.labelNoA, "labelNoA");
            this.labelNoA.Font = null;
            this.labelNoA.Name = "labelNoA";
            // 
            // labelMaxM
            // 
            this.labelMaxM.AccessibleDescription = null;
            this.labelMaxM.AccessibleName = null;
            resources.ApplyResources(this.labelMaxM, "labelMaxM");
            this.labelMaxM.Font = null;
            this.labelMaxM.Name = "labelMaxM";
            // 
            // labelNoM
            // 
            this.labelNoM.AccessibleDescription = null;
            this.labelNoM.AccessibleName = null;
            resources.ApplyResources(this.labelNoM, "labelNoM");
            this.labelNoM.Font = null;
            this.labelNoM.Name = "labelNoM";
            // 
            // trackBarShadeMaterial
            // 
            this.trackBarShadeMaterial.AccessibleDescription = null;
            this.trackBarShadeMaterial.AccessibleName = null;
            resources.ApplyResources(this.trackBarShadeMaterial, "trackBarShadeMaterial");
            this.trackBarShadeMaterial.BackgroundImage = null;
            this.trackBarShadeMaterial.Font = null;
            this.trackBarShadeMaterial.Maximum = 25;
            this.trackBarShadeMaterial.Name = "trackBarShadeMaterial";
            this.trackBarShadeMaterial.Scroll += new System.EventHandler(this.view_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // trackBarShadeArea
            // 
            this.trackBarShadeArea.AccessibleDescription = null;
            this.trackBarShadeArea.AccessibleName = null;
            resources.ApplyResources(this.trackBarShadeArea, "trackBarShadeArea");
            this.trackBarShadeArea.BackgroundImage = null;
            this.trackBarShadeArea.Font = null;
            this.trackBarShadeArea.Maximum = 25;
            this.trackBarShadeArea.Name = "trackBarShadeArea";
            this.trackBarShadeArea.SmallChange = 5;
            this.trackBarShadeArea.Scroll += new System.EventHandler(this.view_CheckedChanged);
            // 
            // labelAreaTransparence
            // 
            this.labelAreaTransparence.AccessibleDescription = null;
            this.labelAreaTransparence.AccessibleName = null;
            resources.ApplyResources(this.labelAreaTransparence, "labelAreaTransparence");
            this.labelAreaTransparence.Font = null;
            this.labelAreaTransparence.Name = "labelAreaTransparence";
            // 
            // checkBoxView3D
            // 
            this.checkBoxView3D.AccessibleDescription = null;
            this.checkBoxView3D.AccessibleName = null;
            resources.ApplyResources(this.checkBoxView3D, "checkBoxView3D");
            this.checkBoxView3D.BackgroundImage = null;
            this.checkBoxView3D.Font = null;
            this.checkBoxView3D.Name = "checkBoxView3D";
            this.checkBoxView3D.UseVisualStyleBackColor = true;
            this.checkBoxView3D.CheckedChanged += new System.EventHandler(this.view_CheckedChanged);
            // 
            // View3DControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.checkBoxView3D);
            this.Controls.Add(this.groupBoxView);
            this.Controls.Add(this.labelGradientView3D);
            this.Font = null;
            this.Name = "View3DControl";
            this.groupBoxView.ResumeLayout(false);
            this.groupBoxView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMillWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMilllength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownApexLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarShadeMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarShadeArea)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
