/*
 * A user control offering two settings: an arc setting chosen from a four-item drop-down list and
 * a check box that decides whether the settings dialog is shown.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.AIEPS
{
    public class FilePostscriptControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        public FilePostscriptControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps directly to the list position, so a value must lie between 0 and 3, and the
        /// ComboBox rejects other indexes with an exception. ImportAIEPS converts between this byte
        /// and ArcDetail by value, so the enum order and the item order must match.
        /// </summary>
        public byte ArcSolution
        {
            get
            {
                return (byte)comboBoxDinCircle.SelectedIndex;
            }
            set
            {
                comboBoxDinCircle.SelectedIndex = (int)value;
            }
        }

        public bool ViewProperties
        {
            get
            {
                return checkBoxView.Checked;
            }
            set
            {
                checkBoxView.Checked = value;
            }
        }

        #region Vom Komponenten-Designer generierter Code
        private LabelGradient.LabelGradient labelGradientPostscript;
        private System.Windows.Forms.ComboBox comboBoxDinCircle;
        private System.Windows.Forms.Label labelDinCircle;
        private System.Windows.Forms.GroupBox groupBoxProperties;
        private System.Windows.Forms.CheckBox checkBoxView;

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
        /// The four list entries are loaded from resources in this order, and the DropDownList
        /// style restricts choices to these entries with no free text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePostscriptControl));
            this.labelGradientPostscript = new LabelGradient.LabelGradient();
            this.comboBoxDinCircle = new System.Windows.Forms.ComboBox();
            this.labelDinCircle = new System.Windows.Forms.Label();
            this.groupBoxProperties = new System.Windows.Forms.GroupBox();
            this.checkBoxView = new System.Windows.Forms.CheckBox();
            this.groupBoxProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGradientPostscript
            // 
            this.labelGradientPostscript.AccessibleDescription = null;
            this.labelGradientPostscript.AccessibleName = null;
            resources.ApplyResources(this.labelGradientPostscript, "labelGradientPostscript");
            this.labelGradientPostscript.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientPostscript.Font = null;
            this.labelGradientPostscript.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientPostscript.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientPostscript.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientPostscript.Name = "labelGradientPostscript";
            // 
            // comboBoxDinCircle
            // 
            this.comboBoxDinCircle.AccessibleDescription = null;
            this.comboBoxDinCircle.AccessibleName = null;
            resources.ApplyResources(this.comboBoxDinCircle, "comboBoxDinCircle");
            this.comboBoxDinCircle.BackgroundImage = null;
            this.comboBoxDinCircle.DisplayMember = "1";
            this.comboBoxDinCircle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDinCircle.Font = null;
            this.comboBoxDinCircle.Items.AddRange(new object[] {
            resources.GetString("comboBoxDinCircle.Items"),
            resources.GetString("comboBoxDinCircle.Items1"),
            resources.GetString("comboBoxDinCircle.Items2"),
            resources.GetString("comboBoxDinCircle.Items3")});
            this.comboBoxDinCircle.Name = "comboBoxDinCircle";
            this.comboBoxDinCircle.ValueMember = "1";
            // 
            // labelDinCircle
            // 
            this.labelDinCircle.AccessibleDescription = null;
            this.labelDinCircle.AccessibleName = null;
            resources.ApplyResources(this.labelDinCircle, "labelDinCircle");
            this.labelDinCircle.Font = null;
            this.labelDinCircle.Name = "labelDinCircle";
            // 
            // groupBoxProperties
            // 
            this.groupBoxProperties.AccessibleDescription = null;
            this.groupBoxProperties.AccessibleName = null;
            resources.ApplyResources(this.groupBoxProperties, "groupBoxProperties");
            this.groupBoxProperties.BackgroundImage = null;
            this.groupBoxProperties.Controls.Add(this.comboBoxDinCircle);
            this.groupBoxProperties.Controls.Add(this.labelDinCircle);
            this.groupBoxProperties.Font = null;
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.TabStop = false;
            // 
            // checkBoxView
            // 
            this.checkBoxView.AccessibleDescription = null;
            this.checkBoxView.AccessibleName = null;
            resources.ApplyResources(this.checkBoxView, "checkBoxView");
            this.checkBoxView.BackgroundImage = null;
            this.checkBoxView.Font = null;
            this.checkBoxView.Name = "checkBoxView";
            this.checkBoxView.UseVisualStyleBackColor = true;
            // 
            // FilePostscriptControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.checkBoxView);
            this.Controls.Add(this.groupBoxProperties);
            this.Controls.Add(this.labelGradientPostscript);
            this.Font = null;
            this.Name = "FilePostscriptControl";
            this.groupBoxProperties.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
