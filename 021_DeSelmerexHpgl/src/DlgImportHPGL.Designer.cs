namespace De.Selmerex.Hpgl
{
	partial class DlgImportHPGL {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>		
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgImportHPGL));
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.fileHpglControl = new FileHpglControl();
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
			// fileHpglControl
			// 
			this.fileHpglControl.AccessibleDescription = null;
			this.fileHpglControl.AccessibleName = null;
			resources.ApplyResources(this.fileHpglControl, "fileHpglControl");
			this.fileHpglControl.BackgroundImage = null;
			this.fileHpglControl.Font = null;
			this.fileHpglControl.HpglPumpAlwaysOn = false;
			this.fileHpglControl.HpglPumpOnAfterPD = false;
			this.fileHpglControl.HpglTimePostToolLowering = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.fileHpglControl.Name = "fileHpglControl";
			this.fileHpglControl.PumpOnAfterPD = false;
			this.fileHpglControl.SpindleAccelerationTime = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fileHpglControl.TimePostToolHigher = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fileHpglControl.Unit = 1D;
			this.fileHpglControl.ViewProperties = false;
			// 
			// DlgImportHPGL
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.fileHpglControl);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgImportHPGL";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
