/*
 * Provides a settings page for auto tool safety options: a spindle relay check (on or off, which
 * relay, inverted), X and Y moves after auto tool and after scan, and a
 * reference-only-without-tool flag. Each public property passes values straight to and from its
 * child control without parsing, so strings come back exactly as typed. Ticking the relay check
 * box enables the panel holding the relay choice and the invert box. SetEnabled greys out the
 * whole option group and shows the information box in its place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
    /// <summary>
    /// Summary description for AutoToolU2Secury.
    /// </summary>
    public class AutoToolU2Secury : System.Windows.Forms.UserControl
    {
        private const int C_AutoToolOffsetNumber = 32;

        private DlgSMCSettingsU2 myParent;
        private System.Windows.Forms.GroupBox groupBoxSecury;
        private LabelGradient.LabelGradient labelGradientAutoTool;
        private System.Windows.Forms.CheckBox checkBoxRelaySpindleCheckOn;
        private System.Windows.Forms.ComboBox comboBoxRelaySpindelCheck;
        private System.Windows.Forms.Label labelRelaySpindelCheck;
        private System.Windows.Forms.CheckBox checkBoxRelaySpindelCheckInvert;
        private System.Windows.Forms.Label label1;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterScanY;
        private System.Windows.Forms.Label label3;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterScanX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterAutoToolY;
        private System.Windows.Forms.Label labelX;
        private De.Selmerex.TextBox.TextBoxEx textBoxExMoveAfterAutoToolX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelOffsetXMM;
        private System.Windows.Forms.Label labelOffsetYMM;
        private System.Windows.Forms.Panel panelRelaySpindelCheck;
        private Divelements.WizardFramework.InformationBox informationBox;
        private System.Windows.Forms.CheckBox checkBoxReferenceOnlyWithoutTool;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Keeps the owning dialog, then builds the child controls and loads their texts and layout
        /// from the resources.
        /// </summary>
        public AutoToolU2Secury( DlgSMCSettingsU2 aParent )
        {
            myParent = aParent;
            InitializeComponent();
        }

        /// <summary>
        /// The SMC4D (UL) settings dialog hosts the same auto tool security page.
        /// </summary>
        public AutoToolU2Secury( De.Selmerex.CncGraF.Dialog.Settings.SMC4D.DlgSMCSettings aParent )
        {
            // Only the controls are built here; myParent stays null when the page is created for
            // this dialog.
            InitializeComponent();
        }

        /// <summary>
        /// True when the spindle relay check is switched on; the relay choice and invert box can be
        /// edited only then.
        /// </summary>
        public bool RelaySpindleCheckOn
        {
            get
            {
                return checkBoxRelaySpindleCheckOn.Checked;
            }
            set
            {
                checkBoxRelaySpindleCheckOn.Checked = value;
                // Set explicitly because CheckedChanged does not fire when the assigned value
                // equals the current one, which would leave the panel out of step with the box.
                panelRelaySpindelCheck.Enabled = checkBoxRelaySpindleCheckOn.Checked;
            }
        }

        /// <summary>
        /// Text of the chosen relay entry. The combo box is a drop-down list filled with fourteen
        /// entries from the resources, so the text is one of those strings, or empty when nothing
        /// is selected.
        /// </summary>
        public string RelaySpindelCheck
        {
            get
            {
                return comboBoxRelaySpindelCheck.Text;
            }
            set
            {
                comboBoxRelaySpindelCheck.Text = value;
            }
        }

        public bool RelaySpindelCheckInvert
        {
            get
            {
                return checkBoxRelaySpindelCheckInvert.Checked;
            }
            set
            {
                checkBoxRelaySpindelCheckInvert.Checked = value;
            }
        }

        /// <summary>
        /// Raw text of the X move after auto tool. Nothing is converted or checked here, so callers
        /// must parse it themselves.
        /// </summary>
        public string MoveAfterAutoToolX
        {
            get
            {
                return textBoxExMoveAfterAutoToolX.Text;
            }
            set
            {
                textBoxExMoveAfterAutoToolX.Text = value;
            }
        }
        public string MoveAfterAutoToolY
        {
            get
            {
                return textBoxExMoveAfterAutoToolY.Text;
            }
            set
            {
                textBoxExMoveAfterAutoToolY.Text = value;
            }
        }

        /// <summary>
        /// Raw text of the X move after a scan. As with the auto tool moves, the string is handed
        /// over unparsed.
        /// </summary>
        public string MoveAfterScanX
        {
            get
            {
                return textBoxExMoveAfterScanX.Text;
            }
            set
            {
                textBoxExMoveAfterScanX.Text = value;
            }
        }
        public string MoveAfterScanY
        {
            get
            {
                return textBoxExMoveAfterScanY.Text;
            }
            set
            {
                textBoxExMoveAfterScanY.Text = value;
            }
        }


        public bool ReferenceOnlyWithoutTool
        {
            get
            {
                return this.checkBoxReferenceOnlyWithoutTool.Checked;
            }
            set
            {
                this.checkBoxReferenceOnlyWithoutTool.Checked = value;
            }
        }

        



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer components container is released here; base.Dispose then releases
            // the child controls.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl ();
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoToolU2Secury));
            this.groupBoxSecury = new System.Windows.Forms.GroupBox();
            this.checkBoxReferenceOnlyWithoutTool = new System.Windows.Forms.CheckBox();
            this.panelRelaySpindelCheck = new System.Windows.Forms.Panel();
            this.comboBoxRelaySpindelCheck = new System.Windows.Forms.ComboBox();
            this.checkBoxRelaySpindelCheckInvert = new System.Windows.Forms.CheckBox();
            this.labelRelaySpindelCheck = new System.Windows.Forms.Label();
            this.textBoxExMoveAfterScanY = new De.Selmerex.TextBox.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxExMoveAfterScanX = new De.Selmerex.TextBox.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxExMoveAfterAutoToolY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExMoveAfterAutoToolX = new De.Selmerex.TextBox.TextBoxEx();
            this.labelOffsetXMM = new System.Windows.Forms.Label();
            this.labelOffsetYMM = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxRelaySpindleCheckOn = new System.Windows.Forms.CheckBox();
            this.informationBox = new Divelements.WizardFramework.InformationBox();
            this.labelGradientAutoTool = new LabelGradient.LabelGradient();
            this.groupBoxSecury.SuspendLayout();
            this.panelRelaySpindelCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSecury
            // 
            this.groupBoxSecury.AccessibleDescription = null;
            this.groupBoxSecury.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSecury, "groupBoxSecury");
            this.groupBoxSecury.BackgroundImage = null;
            this.groupBoxSecury.Controls.Add(this.checkBoxReferenceOnlyWithoutTool);
            this.groupBoxSecury.Controls.Add(this.panelRelaySpindelCheck);
            this.groupBoxSecury.Controls.Add(this.textBoxExMoveAfterScanY);
            this.groupBoxSecury.Controls.Add(this.label3);
            this.groupBoxSecury.Controls.Add(this.labelY);
            this.groupBoxSecury.Controls.Add(this.labelX);
            this.groupBoxSecury.Controls.Add(this.textBoxExMoveAfterScanX);
            this.groupBoxSecury.Controls.Add(this.label4);
            this.groupBoxSecury.Controls.Add(this.label5);
            this.groupBoxSecury.Controls.Add(this.label6);
            this.groupBoxSecury.Controls.Add(this.label7);
            this.groupBoxSecury.Controls.Add(this.textBoxExMoveAfterAutoToolY);
            this.groupBoxSecury.Controls.Add(this.textBoxExMoveAfterAutoToolX);
            this.groupBoxSecury.Controls.Add(this.labelOffsetXMM);
            this.groupBoxSecury.Controls.Add(this.labelOffsetYMM);
            this.groupBoxSecury.Controls.Add(this.label1);
            this.groupBoxSecury.Controls.Add(this.checkBoxRelaySpindleCheckOn);
            this.groupBoxSecury.Font = null;
            this.groupBoxSecury.Name = "groupBoxSecury";
            this.groupBoxSecury.TabStop = false;
            // 
            // checkBoxReferenceOnlyWithoutTool
            // 
            this.checkBoxReferenceOnlyWithoutTool.AccessibleDescription = null;
            this.checkBoxReferenceOnlyWithoutTool.AccessibleName = null;
            resources.ApplyResources(this.checkBoxReferenceOnlyWithoutTool, "checkBoxReferenceOnlyWithoutTool");
            this.checkBoxReferenceOnlyWithoutTool.BackgroundImage = null;
            this.checkBoxReferenceOnlyWithoutTool.Font = null;
            this.checkBoxReferenceOnlyWithoutTool.Name = "checkBoxReferenceOnlyWithoutTool";
            this.checkBoxReferenceOnlyWithoutTool.UseVisualStyleBackColor = true;
            // 
            // panelRelaySpindelCheck
            // 
            this.panelRelaySpindelCheck.AccessibleDescription = null;
            this.panelRelaySpindelCheck.AccessibleName = null;
            resources.ApplyResources(this.panelRelaySpindelCheck, "panelRelaySpindelCheck");
            this.panelRelaySpindelCheck.BackgroundImage = null;
            this.panelRelaySpindelCheck.Controls.Add(this.comboBoxRelaySpindelCheck);
            this.panelRelaySpindelCheck.Controls.Add(this.checkBoxRelaySpindelCheckInvert);
            this.panelRelaySpindelCheck.Controls.Add(this.labelRelaySpindelCheck);
            this.panelRelaySpindelCheck.Font = null;
            this.panelRelaySpindelCheck.Name = "panelRelaySpindelCheck";
            // 
            // comboBoxRelaySpindelCheck
            // 
            this.comboBoxRelaySpindelCheck.AccessibleDescription = null;
            this.comboBoxRelaySpindelCheck.AccessibleName = null;
            resources.ApplyResources(this.comboBoxRelaySpindelCheck, "comboBoxRelaySpindelCheck");
            this.comboBoxRelaySpindelCheck.BackgroundImage = null;
            this.comboBoxRelaySpindelCheck.DisplayMember = "3";
            this.comboBoxRelaySpindelCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRelaySpindelCheck.Font = null;
            this.comboBoxRelaySpindelCheck.Items.AddRange(new object[] {
            resources.GetString("comboBoxRelaySpindelCheck.Items"),
            resources.GetString("comboBoxRelaySpindelCheck.Items1"),
            resources.GetString("comboBoxRelaySpindelCheck.Items2"),
            resources.GetString("comboBoxRelaySpindelCheck.Items3"),
            resources.GetString("comboBoxRelaySpindelCheck.Items4"),
            resources.GetString("comboBoxRelaySpindelCheck.Items5"),
            resources.GetString("comboBoxRelaySpindelCheck.Items6"),
            resources.GetString("comboBoxRelaySpindelCheck.Items7"),
            resources.GetString("comboBoxRelaySpindelCheck.Items8"),
            resources.GetString("comboBoxRelaySpindelCheck.Items9"),
            resources.GetString("comboBoxRelaySpindelCheck.Items10"),
            resources.GetString("comboBoxRelaySpindelCheck.Items11"),
            resources.GetString("comboBoxRelaySpindelCheck.Items12"),
            resources.GetString("comboBoxRelaySpindelCheck.Items13")});
            this.comboBoxRelaySpindelCheck.Name = "comboBoxRelaySpindelCheck";
            // 
            // checkBoxRelaySpindelCheckInvert
            // 
            this.checkBoxRelaySpindelCheckInvert.AccessibleDescription = null;
            this.checkBoxRelaySpindelCheckInvert.AccessibleName = null;
            resources.ApplyResources(this.checkBoxRelaySpindelCheckInvert, "checkBoxRelaySpindelCheckInvert");
            this.checkBoxRelaySpindelCheckInvert.BackgroundImage = null;
            this.checkBoxRelaySpindelCheckInvert.Font = null;
            this.checkBoxRelaySpindelCheckInvert.Name = "checkBoxRelaySpindelCheckInvert";
            // 
            // labelRelaySpindelCheck
            // 
            this.labelRelaySpindelCheck.AccessibleDescription = null;
            this.labelRelaySpindelCheck.AccessibleName = null;
            resources.ApplyResources(this.labelRelaySpindelCheck, "labelRelaySpindelCheck");
            this.labelRelaySpindelCheck.Font = null;
            this.labelRelaySpindelCheck.Name = "labelRelaySpindelCheck";
            // 
            // textBoxExMoveAfterScanY
            // 
            this.textBoxExMoveAfterScanY.AccessibleDescription = null;
            this.textBoxExMoveAfterScanY.AccessibleName = null;
            resources.ApplyResources(this.textBoxExMoveAfterScanY, "textBoxExMoveAfterScanY");
            this.textBoxExMoveAfterScanY.BackgroundImage = null;
            this.textBoxExMoveAfterScanY.DecimalOnly = false;
            this.textBoxExMoveAfterScanY.DefaultText = true;
            this.textBoxExMoveAfterScanY.DigitOnly = false;
            this.textBoxExMoveAfterScanY.Font = null;
            this.textBoxExMoveAfterScanY.Name = "textBoxExMoveAfterScanY";
            this.textBoxExMoveAfterScanY.SignDecimalOnly = true;
            this.textBoxExMoveAfterScanY.TextChanged += new System.EventHandler(this.textBoxExMoveAfterScanY_TextChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Font = null;
            this.label3.Name = "label3";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // labelY
            // 
            this.labelY.AccessibleDescription = null;
            this.labelY.AccessibleName = null;
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelY.Font = null;
            this.labelY.Name = "labelY";
            this.labelY.Click += new System.EventHandler(this.labelY_Click);
            // 
            // labelX
            // 
            this.labelX.AccessibleDescription = null;
            this.labelX.AccessibleName = null;
            resources.ApplyResources(this.labelX, "labelX");
            this.labelX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelX.Font = null;
            this.labelX.Name = "labelX";
            this.labelX.Click += new System.EventHandler(this.labelX_Click);
            // 
            // textBoxExMoveAfterScanX
            // 
            this.textBoxExMoveAfterScanX.AccessibleDescription = null;
            this.textBoxExMoveAfterScanX.AccessibleName = null;
            resources.ApplyResources(this.textBoxExMoveAfterScanX, "textBoxExMoveAfterScanX");
            this.textBoxExMoveAfterScanX.BackgroundImage = null;
            this.textBoxExMoveAfterScanX.DecimalOnly = false;
            this.textBoxExMoveAfterScanX.DefaultText = false;
            this.textBoxExMoveAfterScanX.DigitOnly = false;
            this.textBoxExMoveAfterScanX.Font = null;
            this.textBoxExMoveAfterScanX.Name = "textBoxExMoveAfterScanX";
            this.textBoxExMoveAfterScanX.SignDecimalOnly = true;
            this.textBoxExMoveAfterScanX.TextChanged += new System.EventHandler(this.textBoxExMoveAfterScanX_TextChanged);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Font = null;
            this.label5.Name = "label5";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Font = null;
            this.label6.Name = "label6";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // textBoxExMoveAfterAutoToolY
            // 
            this.textBoxExMoveAfterAutoToolY.AccessibleDescription = null;
            this.textBoxExMoveAfterAutoToolY.AccessibleName = null;
            resources.ApplyResources(this.textBoxExMoveAfterAutoToolY, "textBoxExMoveAfterAutoToolY");
            this.textBoxExMoveAfterAutoToolY.BackgroundImage = null;
            this.textBoxExMoveAfterAutoToolY.DecimalOnly = false;
            this.textBoxExMoveAfterAutoToolY.DefaultText = true;
            this.textBoxExMoveAfterAutoToolY.DigitOnly = false;
            this.textBoxExMoveAfterAutoToolY.Font = null;
            this.textBoxExMoveAfterAutoToolY.Name = "textBoxExMoveAfterAutoToolY";
            this.textBoxExMoveAfterAutoToolY.SignDecimalOnly = true;
            this.textBoxExMoveAfterAutoToolY.TextChanged += new System.EventHandler(this.textBoxExMoveAfterAutoToolY_TextChanged);
            // 
            // textBoxExMoveAfterAutoToolX
            // 
            this.textBoxExMoveAfterAutoToolX.AccessibleDescription = null;
            this.textBoxExMoveAfterAutoToolX.AccessibleName = null;
            resources.ApplyResources(this.textBoxExMoveAfterAutoToolX, "textBoxExMoveAfterAutoToolX");
            this.textBoxExMoveAfterAutoToolX.BackgroundImage = null;
            this.textBoxExMoveAfterAutoToolX.DecimalOnly = false;
            this.textBoxExMoveAfterAutoToolX.DefaultText = false;
            this.textBoxExMoveAfterAutoToolX.DigitOnly = false;
            this.textBoxExMoveAfterAutoToolX.Font = null;
            this.textBoxExMoveAfterAutoToolX.Name = "textBoxExMoveAfterAutoToolX";
            this.textBoxExMoveAfterAutoToolX.SignDecimalOnly = true;
            this.textBoxExMoveAfterAutoToolX.TextChanged += new System.EventHandler(this.textBoxExMoveAfterAutoToolX_TextChanged);
            // 
            // labelOffsetXMM
            // 
            this.labelOffsetXMM.AccessibleDescription = null;
            this.labelOffsetXMM.AccessibleName = null;
            resources.ApplyResources(this.labelOffsetXMM, "labelOffsetXMM");
            this.labelOffsetXMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelOffsetXMM.Font = null;
            this.labelOffsetXMM.Name = "labelOffsetXMM";
            this.labelOffsetXMM.Click += new System.EventHandler(this.labelOffsetXMM_Click);
            // 
            // labelOffsetYMM
            // 
            this.labelOffsetYMM.AccessibleDescription = null;
            this.labelOffsetYMM.AccessibleName = null;
            resources.ApplyResources(this.labelOffsetYMM, "labelOffsetYMM");
            this.labelOffsetYMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelOffsetYMM.Font = null;
            this.labelOffsetYMM.Name = "labelOffsetYMM";
            this.labelOffsetYMM.Click += new System.EventHandler(this.labelOffsetYMM_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // checkBoxRelaySpindleCheckOn
            // 
            this.checkBoxRelaySpindleCheckOn.AccessibleDescription = null;
            this.checkBoxRelaySpindleCheckOn.AccessibleName = null;
            resources.ApplyResources(this.checkBoxRelaySpindleCheckOn, "checkBoxRelaySpindleCheckOn");
            this.checkBoxRelaySpindleCheckOn.BackgroundImage = null;
            this.checkBoxRelaySpindleCheckOn.Font = null;
            this.checkBoxRelaySpindleCheckOn.Name = "checkBoxRelaySpindleCheckOn";
            this.checkBoxRelaySpindleCheckOn.UseVisualStyleBackColor = true;
            this.checkBoxRelaySpindleCheckOn.CheckedChanged += new System.EventHandler(this.checkBoxRelaySpindleCheckOn_CheckedChanged);
            // 
            // informationBox
            // 
            this.informationBox.AccessibleDescription = null;
            this.informationBox.AccessibleName = null;
            resources.ApplyResources(this.informationBox, "informationBox");
            this.informationBox.BackgroundImage = null;
            this.informationBox.Font = null;
            this.informationBox.Name = "informationBox";
            // 
            // labelGradientAutoTool
            // 
            this.labelGradientAutoTool.AccessibleDescription = null;
            this.labelGradientAutoTool.AccessibleName = null;
            resources.ApplyResources(this.labelGradientAutoTool, "labelGradientAutoTool");
            this.labelGradientAutoTool.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientAutoTool.Font = null;
            this.labelGradientAutoTool.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientAutoTool.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientAutoTool.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientAutoTool.Name = "labelGradientAutoTool";
            // 
            // AutoToolU2Secury
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.informationBox);
            this.Controls.Add(this.labelGradientAutoTool);
            this.Controls.Add(this.groupBoxSecury);
            this.Font = null;
            this.Name = "AutoToolU2Secury";
            this.groupBoxSecury.ResumeLayout(false);
            this.groupBoxSecury.PerformLayout();
            this.panelRelaySpindelCheck.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion



        /// <summary>
        /// Runs when the user ticks or clears the relay check box and keeps the relay panel enabled
        /// only while the box is checked.
        /// </summary>
        private void checkBoxRelaySpindleCheckOn_CheckedChanged(object sender, System.EventArgs e)
        {
            panelRelaySpindelCheck.Enabled = checkBoxRelaySpindleCheckOn.Checked;
        }

        /// <summary>
        /// Disables or enables every option in the group at once. The information box is visible
        /// exactly when the group is disabled, so the two always switch together.
        /// </summary>
        public void SetEnabled( bool aEnabled )
        {
            groupBoxSecury.Enabled = aEnabled;
            informationBox.Visible = !aEnabled;
        }


        private void textBoxExMoveAfterScanY_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void label3_Click(object sender, System.EventArgs e)
        {

        }

        private void labelY_Click(object sender, System.EventArgs e)
        {

        }

        private void labelX_Click(object sender, System.EventArgs e)
        {

        }

        private void textBoxExMoveAfterScanX_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void label4_Click(object sender, System.EventArgs e)
        {

        }

        private void label5_Click(object sender, System.EventArgs e)
        {

        }

        private void label6_Click(object sender, System.EventArgs e)
        {

        }

        private void label7_Click(object sender, System.EventArgs e)
        {

        }

        private void textBoxExMoveAfterAutoToolY_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void textBoxExMoveAfterAutoToolX_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void labelOffsetXMM_Click(object sender, System.EventArgs e)
        {

        }

        private void labelOffsetYMM_Click(object sender, System.EventArgs e)
        {

        }





    }

}
