/*
 * Modal dialog that holds one FileSiebMaierControl plus Help and OK buttons, and exposes that
 * control through the SiebMaier property. A caller can load values into the control before showing
 * the dialog and read them back afterwards. The OK button carries DialogResult.OK, so clicking it
 * closes the dialog with that result without any handler of its own.
 */
namespace De.Selmerex.SiebMaier
{
	/// <summary>
	/// Sieb & Maier Import Dialog.
	/// </summary>
	public class DlgImportSiebMaier : System.Windows.Forms.Form
	{
		private De.Selmerex.Help.HelpSettings myHelpSettings;
		private System.ComponentModel.IContainer components;
		private De.Selmerex.SiebMaier.FileSiebMaierControl fileSiebMaierControl;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonOK;


		public DlgImportSiebMaier(De.Selmerex.Help.HelpSettings aHelpSettings)
        {
			InitializeComponent();
			myHelpSettings = aHelpSettings;
        }


		/// <summary>
		/// Returns the embedded control itself, so setting its properties changes what the dialog
		/// shows.
		/// </summary>
		public De.Selmerex.SiebMaier.FileSiebMaierControl SiebMaier 
		{
			get { return fileSiebMaierControl; }
		}
		

		#region Help

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Any exception from opening the help is swallowed, so a failure leaves the dialog
                // open with no message.
                Help.CHM myChmHelp = new De.Selmerex.Help.CHM();
                myChmHelp.Show(myHelpSettings, this);
            }
            catch { }
		}

		#endregion


		#region Dispose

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

		#endregion	


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgImportSiebMaier));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.fileSiebMaierControl = new De.Selmerex.SiebMaier.FileSiebMaierControl();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.AccessibleDescription = null;
            this.buttonHelp.AccessibleName = null;
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackgroundImage = null;
            this.buttonHelp.Font = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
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
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // fileSiebMaierControl
            // 
            this.fileSiebMaierControl.AccessibleDescription = null;
            this.fileSiebMaierControl.AccessibleName = null;
            this.fileSiebMaierControl.Always5SiebMaier = false;
            resources.ApplyResources(this.fileSiebMaierControl, "fileSiebMaierControl");
            this.fileSiebMaierControl.BackgroundImage = null;
            this.fileSiebMaierControl.Font = null;
            this.fileSiebMaierControl.Name = "fileSiebMaierControl";
            this.fileSiebMaierControl.Unit = ((double)(1));
            this.fileSiebMaierControl.ViewProperties = false;
            // 
            // DlgImportSiebMaier
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.fileSiebMaierControl);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgImportSiebMaier";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

		#endregion

	}
}
