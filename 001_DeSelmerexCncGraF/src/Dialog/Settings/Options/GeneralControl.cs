/*
 * A Windows Forms user control that holds the general options page of a settings dialog. Each
 * public property reads or writes the state of one child control directly, so the controls
 * themselves hold the values. A caller loads settings by setting the properties and saves them by
 * reading the properties back. The folder button writes the chosen path into the base directory
 * text box, where BaseDirectory can then read it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
    public class GeneralControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private LabelGradient.LabelGradient labelGradientGeneral;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBoxBaseDirectory;
        private System.Windows.Forms.CheckBox checkBoxSwitch;
        private System.Windows.Forms.Button buttonDir;
        private System.Windows.Forms.GroupBox groupBoxMiscellaneous;
        private System.Windows.Forms.CheckBox checkBoxMoveAfterZeroChange;
        private System.Windows.Forms.CheckBox checkBoxReferenceAfterStart;
        private System.Windows.Forms.CheckBox checkBoxDisableMessageBoxes;
        private System.Windows.Forms.CheckBox checkBoxAutoConfigSave;
        private System.Windows.Forms.Label labelAutoSaveConfiguration;
        /// <summary>
        /// InitializeComponent sets DigitOnly to true and DecimalOnly and SignDecimalOnly to false
        /// on this box, but AutoSaveMin still hands out its raw Text, so a caller must parse the
        /// number itself.
        /// </summary>
        private De.Selmerex.TextBox.TextBoxEx TextBoxExSaveMin;
        private System.Windows.Forms.GroupBox groupBoxCulture;
        /// <summary>
        /// This button and radioButtonCultureSpecific sit in the same group box, groupBoxCulture,
        /// so Windows Forms lets only one of them be checked at a time: checking one unchecks the
        /// other.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonAlwaysPoint;
        private System.Windows.Forms.RadioButton radioButtonCultureSpecific;
        private System.Windows.Forms.CheckBox checkBoxSetZeroPoint;
        private System.Windows.Forms.Panel panelIcon1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBoxResetFactor;
        private System.Windows.Forms.CheckBox checkBoxT0ParkpositionAndMeasure;
        private System.Windows.Forms.CheckBox checkBoxExaktPause;

        /// <summary>
        /// InitializeComponent creates every child control that the properties below use, so it
        /// must run before any property is read or set.
        /// </summary>
        public GeneralControl()
        {
            InitializeComponent();
        }

        public bool ExaktPause
        {
            get
            {
                return checkBoxExaktPause.Checked;
            }
            set
            {
                checkBoxExaktPause.Checked = value;
            }
        }

        public bool T0ParkpositionAndMeasure
        {
            get
            {
                return checkBoxT0ParkpositionAndMeasure.Checked;
            }
            set
            {
                checkBoxT0ParkpositionAndMeasure.Checked = value;
            }
        }

        public bool ResetFactor
        {
            get
            {
                return checkBoxResetFactor.Checked;
            }
            set
            {
                checkBoxResetFactor.Checked = value;
            }
        }

        public bool AutoConfigSave
        {
            get
            {
                return checkBoxAutoConfigSave.Checked;
            }
            set
            {
                checkBoxAutoConfigSave.Checked = value;
            }
        }

        /// <summary>
        /// The value is a string, not a number; an empty box gives an empty string.
        /// </summary>
        public string AutoSaveMin
        {
            get
            {
                return TextBoxExSaveMin.Text;
            }
            set
            {
                TextBoxExSaveMin.Text = value;
            }
        }

        public bool ReferenceAfterStart
        {
            get
            {
                return checkBoxReferenceAfterStart.Checked;
            }
            set
            {
                checkBoxReferenceAfterStart.Checked = value;
            }
        }

        public bool DisableMessageBoxes
        {
            get
            {
                return checkBoxDisableMessageBoxes.Checked;
            }
            set
            {
                checkBoxDisableMessageBoxes.Checked = value;
            }
        }

        /// <summary>
        /// Setting true checks this radio button and unchecks radioButtonAlwaysPoint through the
        /// grouping. Setting false only unchecks this one, so if it was checked, both
        /// PointCultureSpecific and PointAlways then return false.
        /// </summary>
        public bool PointCultureSpecific
        {
            get
            {
                return radioButtonCultureSpecific.Checked;
            }
            set
            {
                radioButtonCultureSpecific.Checked = value;
            }
        }

        /// <summary>
        /// This mirrors PointCultureSpecific: true moves the check here, while false on the checked
        /// button leaves neither button checked.
        /// </summary>
        public bool PointAlways
        {
            get
            {
                return radioButtonAlwaysPoint.Checked;
            }
            set
            {
                radioButtonAlwaysPoint.Checked = value;
            }
        }

        public bool UseBaseDirectory
        {
            get
            {
                return checkBoxSwitch.Checked;
            }
            set
            {
                checkBoxSwitch.Checked = value;
            }
        }

        /// <summary>
        /// The user can type the path or pick it through buttonDir_Click. Both ways write the same
        /// text box, so this getter returns whichever came last.
        /// </summary>
        public string BaseDirectory
        {
            get
            {
                return textBoxBaseDirectory.Text;
            }
            set
            {
                textBoxBaseDirectory.Text = value;
            }
        }

        public bool MoveAfterZeroChange
        {
            get
            {
                return checkBoxMoveAfterZeroChange.Checked;
            }
            set
            {
                checkBoxMoveAfterZeroChange.Checked = value;
            }
        }

        public bool OverrideZeroPoint
        {
            get
            {
                return checkBoxSetZeroPoint.Checked;
            }
            set
            {
                checkBoxSetZeroPoint.Checked = value;
            }
        }

        /// <summary>
        /// The folder browser opens as a modal dialog owned by this control. The text box changes
        /// only when the user confirms with OK, so cancelling keeps the previous path.
        /// </summary>
        private void buttonDir_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();

            DialogResult result = folder.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                textBoxBaseDirectory.Text = folder.SelectedPath;
            }
        }

        /// <summary>
        /// When disposing is true, the components container is released first. base.Dispose then
        /// disposes the control and its child controls. When disposing is false, no managed objects
        /// are touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralControl));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxBaseDirectory = new System.Windows.Forms.TextBox();
            this.checkBoxSwitch = new System.Windows.Forms.CheckBox();
            this.buttonDir = new System.Windows.Forms.Button();
            this.groupBoxMiscellaneous = new System.Windows.Forms.GroupBox();
            this.checkBoxT0ParkpositionAndMeasure = new System.Windows.Forms.CheckBox();
            this.checkBoxResetFactor = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelIcon1 = new System.Windows.Forms.Panel();
            this.checkBoxSetZeroPoint = new System.Windows.Forms.CheckBox();
            this.labelAutoSaveConfiguration = new System.Windows.Forms.Label();
            this.TextBoxExSaveMin = new De.Selmerex.TextBox.TextBoxEx();
            this.checkBoxAutoConfigSave = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableMessageBoxes = new System.Windows.Forms.CheckBox();
            this.checkBoxReferenceAfterStart = new System.Windows.Forms.CheckBox();
            this.checkBoxMoveAfterZeroChange = new System.Windows.Forms.CheckBox();
            this.groupBoxCulture = new System.Windows.Forms.GroupBox();
            this.radioButtonAlwaysPoint = new System.Windows.Forms.RadioButton();
            this.radioButtonCultureSpecific = new System.Windows.Forms.RadioButton();
            this.labelGradientGeneral = new LabelGradient.LabelGradient();
            this.checkBoxExaktPause = new System.Windows.Forms.CheckBox();
            this.groupBox4.SuspendLayout();
            this.groupBoxMiscellaneous.SuspendLayout();
            this.groupBoxCulture.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxBaseDirectory);
            this.groupBox4.Controls.Add(this.checkBoxSwitch);
            this.groupBox4.Controls.Add(this.buttonDir);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // textBoxBaseDirectory
            // 
            resources.ApplyResources(this.textBoxBaseDirectory, "textBoxBaseDirectory");
            this.textBoxBaseDirectory.Name = "textBoxBaseDirectory";
            // 
            // checkBoxSwitch
            // 
            resources.ApplyResources(this.checkBoxSwitch, "checkBoxSwitch");
            this.checkBoxSwitch.Name = "checkBoxSwitch";
            // 
            // buttonDir
            // 
            resources.ApplyResources(this.buttonDir, "buttonDir");
            this.buttonDir.Name = "buttonDir";
            this.buttonDir.Click += new System.EventHandler(this.buttonDir_Click);
            // 
            // groupBoxMiscellaneous
            // 
            this.groupBoxMiscellaneous.Controls.Add(this.checkBoxExaktPause);
            this.groupBoxMiscellaneous.Controls.Add(this.checkBoxT0ParkpositionAndMeasure);
            this.groupBoxMiscellaneous.Controls.Add(this.checkBoxResetFactor);
            this.groupBoxMiscellaneous.Controls.Add(this.panel4);
            this.groupBoxMiscellaneous.Controls.Add(this.panel3);
            this.groupBoxMiscellaneous.Controls.Add(this.panel1);
            this.groupBoxMiscellaneous.Controls.Add(this.panel2);
            this.groupBoxMiscellaneous.Controls.Add(this.panelIcon1);
            this.groupBoxMiscellaneous.Controls.Add(this.checkBoxSetZeroPoint);
            this.groupBoxMiscellaneous.Controls.Add(this.labelAutoSaveConfiguration);
            this.groupBoxMiscellaneous.Controls.Add(this.TextBoxExSaveMin);
            this.groupBoxMiscellaneous.Controls.Add(this.checkBoxAutoConfigSave);
            this.groupBoxMiscellaneous.Controls.Add(this.checkBoxDisableMessageBoxes);
            this.groupBoxMiscellaneous.Controls.Add(this.checkBoxReferenceAfterStart);
            this.groupBoxMiscellaneous.Controls.Add(this.checkBoxMoveAfterZeroChange);
            resources.ApplyResources(this.groupBoxMiscellaneous, "groupBoxMiscellaneous");
            this.groupBoxMiscellaneous.Name = "groupBoxMiscellaneous";
            this.groupBoxMiscellaneous.TabStop = false;
            // 
            // checkBoxT0ParkpositionAndMeasure
            // 
            resources.ApplyResources(this.checkBoxT0ParkpositionAndMeasure, "checkBoxT0ParkpositionAndMeasure");
            this.checkBoxT0ParkpositionAndMeasure.Name = "checkBoxT0ParkpositionAndMeasure";
            this.checkBoxT0ParkpositionAndMeasure.UseVisualStyleBackColor = true;
            // 
            // checkBoxResetFactor
            // 
            resources.ApplyResources(this.checkBoxResetFactor, "checkBoxResetFactor");
            this.checkBoxResetFactor.Name = "checkBoxResetFactor";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panelIcon1
            // 
            resources.ApplyResources(this.panelIcon1, "panelIcon1");
            this.panelIcon1.Name = "panelIcon1";
            // 
            // checkBoxSetZeroPoint
            // 
            resources.ApplyResources(this.checkBoxSetZeroPoint, "checkBoxSetZeroPoint");
            this.checkBoxSetZeroPoint.Name = "checkBoxSetZeroPoint";
            // 
            // labelAutoSaveConfiguration
            // 
            resources.ApplyResources(this.labelAutoSaveConfiguration, "labelAutoSaveConfiguration");
            this.labelAutoSaveConfiguration.Name = "labelAutoSaveConfiguration";
            // 
            // TextBoxExSaveMin
            // 
            this.TextBoxExSaveMin.DecimalOnly = false;
            this.TextBoxExSaveMin.DefaultText = true;
            this.TextBoxExSaveMin.DigitOnly = true;
            resources.ApplyResources(this.TextBoxExSaveMin, "TextBoxExSaveMin");
            this.TextBoxExSaveMin.Name = "TextBoxExSaveMin";
            this.TextBoxExSaveMin.SignDecimalOnly = false;
            // 
            // checkBoxAutoConfigSave
            // 
            resources.ApplyResources(this.checkBoxAutoConfigSave, "checkBoxAutoConfigSave");
            this.checkBoxAutoConfigSave.Name = "checkBoxAutoConfigSave";
            this.checkBoxAutoConfigSave.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableMessageBoxes
            // 
            resources.ApplyResources(this.checkBoxDisableMessageBoxes, "checkBoxDisableMessageBoxes");
            this.checkBoxDisableMessageBoxes.Name = "checkBoxDisableMessageBoxes";
            this.checkBoxDisableMessageBoxes.UseVisualStyleBackColor = true;
            // 
            // checkBoxReferenceAfterStart
            // 
            resources.ApplyResources(this.checkBoxReferenceAfterStart, "checkBoxReferenceAfterStart");
            this.checkBoxReferenceAfterStart.Name = "checkBoxReferenceAfterStart";
            // 
            // checkBoxMoveAfterZeroChange
            // 
            resources.ApplyResources(this.checkBoxMoveAfterZeroChange, "checkBoxMoveAfterZeroChange");
            this.checkBoxMoveAfterZeroChange.Name = "checkBoxMoveAfterZeroChange";
            // 
            // groupBoxCulture
            // 
            this.groupBoxCulture.Controls.Add(this.radioButtonAlwaysPoint);
            this.groupBoxCulture.Controls.Add(this.radioButtonCultureSpecific);
            resources.ApplyResources(this.groupBoxCulture, "groupBoxCulture");
            this.groupBoxCulture.Name = "groupBoxCulture";
            this.groupBoxCulture.TabStop = false;
            // 
            // radioButtonAlwaysPoint
            // 
            resources.ApplyResources(this.radioButtonAlwaysPoint, "radioButtonAlwaysPoint");
            this.radioButtonAlwaysPoint.Name = "radioButtonAlwaysPoint";
            this.radioButtonAlwaysPoint.TabStop = true;
            this.radioButtonAlwaysPoint.UseVisualStyleBackColor = true;
            // 
            // radioButtonCultureSpecific
            // 
            resources.ApplyResources(this.radioButtonCultureSpecific, "radioButtonCultureSpecific");
            this.radioButtonCultureSpecific.Name = "radioButtonCultureSpecific";
            this.radioButtonCultureSpecific.TabStop = true;
            this.radioButtonCultureSpecific.UseVisualStyleBackColor = true;
            // 
            // labelGradientGeneral
            // 
            this.labelGradientGeneral.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            resources.ApplyResources(this.labelGradientGeneral, "labelGradientGeneral");
            this.labelGradientGeneral.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientGeneral.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientGeneral.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientGeneral.Name = "labelGradientGeneral";
            // 
            // checkBoxExaktPause
            // 
            resources.ApplyResources(this.checkBoxExaktPause, "checkBoxExaktPause");
            this.checkBoxExaktPause.Name = "checkBoxExaktPause";
            this.checkBoxExaktPause.UseVisualStyleBackColor = true;
            // 
            // GeneralControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCulture);
            this.Controls.Add(this.groupBoxMiscellaneous);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.labelGradientGeneral);
            this.Name = "GeneralControl";
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxMiscellaneous.ResumeLayout(false);
            this.groupBoxMiscellaneous.PerformLayout();
            this.groupBoxCulture.ResumeLayout(false);
            this.groupBoxCulture.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
