/*
 * Modal dialog that lets the user pick which of the X, Y, Z and A axes to act on. The constructor
 * builds the controls, then pre-checks and shows the X, Y and Z boxes only for axes switched on in
 * the settings, and finally hands the X, Y and A boxes to MoveHelper. Callers work through
 * I_DlgXYZA: ShowMoveDialog blocks until OK or Abort is pressed, and afterwards the X, Y, Z and A
 * properties report the boxes' checked states.
 */
namespace De.Selmerex.CncGraF.Dialog.Move
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using De.Selmerex.SMC4D.Settings;

    public class DlgXYZRotate : System.Windows.Forms.Form, I_DlgXYZA
    {
        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.Button buttonOK;
        private GroupBox groupBox1;
        private CheckBox checkBoxX;
        private CheckBox checkBoxY;
        private CheckBox checkBoxZ;
        private CheckBox checkBoxA;

        public DlgXYZRotate(String aText, De.Selmerex.SMC4D.Settings.SMCSettings aSettings)
        {
            this.InitializeComponent();
            // Must come after InitializeComponent, which creates the check boxes. MoveHelper runs
            // afterwards, so whatever it sets on the X and Y boxes overrides what InitXYZ set.
            this.InitXYZ(aSettings);
            this.Text = aText;
            MoveHelper lHelper = new MoveHelper(aSettings);
            lHelper.SetAxis(this.checkBoxX, this.checkBoxY, this.checkBoxA);
        }

        /// <summary>
        /// An axis that is off is both unchecked and hidden, so X, Y or Z then reads false even
        /// though the designer checked every box. The A box keeps its designer default of checked.
        /// </summary>
        private void InitXYZ(De.Selmerex.SMC4D.Settings.SMCSettings aSettings)
        {
            this.checkBoxX.Checked = aSettings.AxisX.On;
            this.checkBoxX.Visible = aSettings.AxisX.On;

            this.checkBoxY.Checked = aSettings.AxisY.On;
            this.checkBoxY.Visible = aSettings.AxisY.On;

            this.checkBoxZ.Checked = aSettings.AxisZ.On;
            this.checkBoxZ.Visible = aSettings.AxisZ.On;
        }

        #region I_DlgXYZA Members

        public bool X
        {
            get { return this.checkBoxX.Checked; }
            set { this.checkBoxX.Checked = value; }
        }

        public bool Y
        {
            get { return this.checkBoxY.Checked; }
            set { this.checkBoxY.Checked = value; }
        }

        public bool Z
        {
            get { return this.checkBoxZ.Checked; }
            set { this.checkBoxZ.Checked = value; }
        }

        public CheckBox CheckBoxZ
        {
            get
            {
                return checkBoxZ;
            }
            set
            {
                checkBoxZ = value;
            }
        }

        public CheckBox CheckBoxA
        {
            get
            {
                return checkBoxA;
            }
            set
            {
                checkBoxA = value;
            }
        }

        
                public bool A
        {
            get { return this.checkBoxA.Checked; }
            set { this.checkBoxA.Checked = value; }
        }

        /// <summary>
        /// Returns the result carried by the pressed button: buttonOK carries OK and buttonAbort
        /// carries Cancel. Enter and Escape map to those buttons through AcceptButton and
        /// CancelButton.
        /// </summary>
        public DialogResult ShowMoveDialog(IWin32Window owner)
        {
            return this.ShowDialog(owner);
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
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
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgXYZRotate));
            this.buttonAbort = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxA = new System.Windows.Forms.CheckBox();
            this.checkBoxZ = new System.Windows.Forms.CheckBox();
            this.checkBoxY = new System.Windows.Forms.CheckBox();
            this.checkBoxX = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAbort
            // 
            this.buttonAbort.AccessibleDescription = null;
            this.buttonAbort.AccessibleName = null;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.BackgroundImage = null;
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbort.Font = null;
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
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
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.checkBoxA);
            this.groupBox1.Controls.Add(this.checkBoxZ);
            this.groupBox1.Controls.Add(this.checkBoxY);
            this.groupBox1.Controls.Add(this.checkBoxX);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxA
            // 
            this.checkBoxA.AccessibleDescription = null;
            this.checkBoxA.AccessibleName = null;
            resources.ApplyResources(this.checkBoxA, "checkBoxA");
            this.checkBoxA.BackgroundImage = null;
            this.checkBoxA.Checked = true;
            this.checkBoxA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxA.Font = null;
            this.checkBoxA.Name = "checkBoxA";
            // 
            // checkBoxZ
            // 
            this.checkBoxZ.AccessibleDescription = null;
            this.checkBoxZ.AccessibleName = null;
            resources.ApplyResources(this.checkBoxZ, "checkBoxZ");
            this.checkBoxZ.BackgroundImage = null;
            this.checkBoxZ.Checked = true;
            this.checkBoxZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxZ.Font = null;
            this.checkBoxZ.Name = "checkBoxZ";
            // 
            // checkBoxY
            // 
            this.checkBoxY.AccessibleDescription = null;
            this.checkBoxY.AccessibleName = null;
            resources.ApplyResources(this.checkBoxY, "checkBoxY");
            this.checkBoxY.BackgroundImage = null;
            this.checkBoxY.Checked = true;
            this.checkBoxY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxY.Font = null;
            this.checkBoxY.Name = "checkBoxY";
            // 
            // checkBoxX
            // 
            this.checkBoxX.AccessibleDescription = null;
            this.checkBoxX.AccessibleName = null;
            resources.ApplyResources(this.checkBoxX, "checkBoxX");
            this.checkBoxX.BackgroundImage = null;
            this.checkBoxX.Checked = true;
            this.checkBoxX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX.Font = null;
            this.checkBoxX.Name = "checkBoxX";
            // 
            // DlgXYZRotate
            // 
            this.AcceptButton = this.buttonOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.buttonAbort;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonAbort);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgXYZRotate";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void buttonAbort_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

    }
}
