/*
 * Saves the current SMC settings as an XML file named after the machine name typed in the dialog,
 * under a "machine" folder in the document's current directory. ShowDialogWithPassword first runs
 * a login dialog when a password name is configured, and opens this form only on OK. A timer keeps
 * the Save button disabled while the name box is empty. On save, an existing file needs a yes/no
 * answer before it is overwritten, a missing folder is created, and any exception is reported in a
 * message box with the dialog left open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D
{
    public class DlgSMCSettingsSave : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxMaschinenName;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies the document settings, the current directory and the message boxes.
        /// </summary>
        private CncGraFApp myParent;

        public DlgSMCSettingsSave(CncGraFApp aParent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            myParent = aParent;
            // Must follow InitializeComponent, which creates the text box; fills it with the
            // stored machine name.
            SetMaschineName();
        }

        private void SetMaschineName()
        {
            textBoxMaschinenName.Text = myParent.Document.Settings.SMC.Name;
        }

        /// <summary>
        /// Clean up any resources being used.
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
        #region public methods

        /// <summary>
        /// Example: if the login dialog returns Cancel, Cancel is returned and this form is never
        /// shown; with OK, the result of this modal dialog is returned.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialogWithPassword()
        {
            System.Windows.Forms.DialogResult resultLogin = ShowDialogLogin();
            if(resultLogin == System.Windows.Forms.DialogResult.OK)
            {
                return ShowDialog();
            }
            else
            {
                return resultLogin;
            }
        }

        #endregion
        #region private methods

        private System.Windows.Forms.DialogResult ShowDialogLogin()
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;
            // An empty password name means no login step, so the result stays OK.
            if(myParent.Document.Settings.Password.Name.Length > 0)
            {
                DlgLogin dialog = new DlgLogin(myParent.Document.Settings.Password);
                result = dialog.ShowDialog();
            }
            return result;
        }

        #endregion

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSMCSettingsSave));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxMaschinenName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.textBoxMaschinenName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBoxMaschinenName
            // 
            this.textBoxMaschinenName.AccessibleDescription = null;
            this.textBoxMaschinenName.AccessibleName = null;
            resources.ApplyResources(this.textBoxMaschinenName, "textBoxMaschinenName");
            this.textBoxMaschinenName.BackgroundImage = null;
            this.textBoxMaschinenName.Font = null;
            this.textBoxMaschinenName.Name = "textBoxMaschinenName";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // buttonSave
            // 
            this.buttonSave.AccessibleDescription = null;
            this.buttonSave.AccessibleName = null;
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackgroundImage = null;
            this.buttonSave.Font = null;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // DlgSMCSettingsSave
            // 
            this.AcceptButton = this.buttonSave;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonSave);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSMCSettingsSave";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region events

        /// <summary>
        /// Disables the button and changes the cursor while the file is written, then restores
        /// both.
        /// </summary>
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            buttonSave.Enabled = false;
            // Example: machine name "Mill" gives CurrentDirectory + "\machine\Mill.xml".
            Save(myParent.Document.CurrentDirectory + "\\machine\\" + textBoxMaschinenName.Text + ".xml");
            this.Cursor = System.Windows.Forms.Cursors.Default;
            buttonSave.Enabled = true;
        }

        /// <summary>
        /// The file is written only when it is new or the yes/no prompt returns true; declining
        /// leaves the dialog open with nothing written. A successful write closes the dialog.
        /// </summary>
        private void Save(string aFullPath)
        {
            try
            {
                string FullFilename = myParent.Document.CurrentDirectory + "\\machine\\" + textBoxMaschinenName.Text + ".xml";
                bool saveFile = true;
                if(System.IO.File.Exists(FullFilename))
                {
                    saveFile = myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_21", 21, FullFilename, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                }
                else
                {
                    string dirName = System.IO.Path.GetDirectoryName(FullFilename);
                    if (!System.IO.Directory.Exists(dirName))
                    {
                        System.IO.Directory.CreateDirectory(dirName);
                    }
                }
                if(saveFile)
                {
                    SMCFile file = new SMCFile(myParent.Document.Settings);
                    file.Save(FullFilename);
                    this.Close();
                }
            }
            catch(Exception ex)
            {
                myParent.ShowOK("cncGraF_84", 84, ex.Message, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Polls the name box on each tick, a 100 ms interval by default, since the name has no
        /// change handler; a name made only of spaces still counts as non-empty.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            if(textBoxMaschinenName.Text.Length == 0)
            {
                buttonSave.Enabled = false;
                return;
            }
            buttonSave.Enabled = true;
        }

        #endregion
    }
}
