namespace De.Selmerex.Din66025 {
    partial class DlgImportDIN66025 {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgImportDIN66025));
            this.buttonOK = new System.Windows.Forms.Button();
            this.fileDin66025Control = new De.Selmerex.Din66025.FileDin66025Control();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.fileDin66025ControlImport = new De.Selmerex.Din66025.FileDin66025Control();
            this.fileDin66025Control1 = new De.Selmerex.Din66025.FileDin66025Control();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // fileDin66025Control
            // 
            this.fileDin66025Control.ArcSolution = 0;
            this.fileDin66025Control.Axis4InGrad = false;
            this.fileDin66025Control.Character4Axis = 'A';
            this.fileDin66025Control.DinR3Off = "";
            this.fileDin66025Control.DinR3On = "";
            this.fileDin66025Control.DinR4Off = "";
            this.fileDin66025Control.DinR4On = "";
            this.fileDin66025Control.DinR5Off = "";
            this.fileDin66025Control.DinR5On = "";
            this.fileDin66025Control.DinR6Off = "";
            this.fileDin66025Control.DinR6On = "";
            this.fileDin66025Control.DinR7Off = "";
            this.fileDin66025Control.DinR7On = "";
            this.fileDin66025Control.DinR8Off = "";
            this.fileDin66025Control.DinR8On = "";
            this.fileDin66025Control.DinSpindleAccelerationTime = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fileDin66025Control.G0203Relativ = false;
            resources.ApplyResources(this.fileDin66025Control, "fileDin66025Control");
            this.fileDin66025Control.M04 = false;
            this.fileDin66025Control.M04Input = 0;
            this.fileDin66025Control.M2021Plasma = false;
            this.fileDin66025Control.Name = "fileDin66025Control";
            this.fileDin66025Control.R1Free = 0;
            this.fileDin66025Control.R2Free = 0;
            this.fileDin66025Control.R3Free = 0;
            this.fileDin66025Control.R4Free = 0;
            this.fileDin66025Control.R5Free = 0;
            this.fileDin66025Control.R6Free = 0;
            this.fileDin66025Control.SpeedFactor = "";
            this.fileDin66025Control.UseDinR3 = false;
            this.fileDin66025Control.UseDinR4 = false;
            this.fileDin66025Control.UseDinR5 = false;
            this.fileDin66025Control.UseDinR6 = false;
            this.fileDin66025Control.UseDinR7 = false;
            this.fileDin66025Control.UseDinR8 = false;
            this.fileDin66025Control.VectorTool = false;
            this.fileDin66025Control.ViewPointsAsCrosses = false;
            this.fileDin66025Control.ViewProperties = false;
            this.fileDin66025Control.ZPresageChange = false;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // fileDin66025ControlImport
            // 
            this.fileDin66025ControlImport.ArcSolution = 0;
            this.fileDin66025ControlImport.Axis4InGrad = false;
            this.fileDin66025ControlImport.Character4Axis = 'A';
            this.fileDin66025ControlImport.DinR3Off = "";
            this.fileDin66025ControlImport.DinR3On = "";
            this.fileDin66025ControlImport.DinR4Off = "";
            this.fileDin66025ControlImport.DinR4On = "";
            this.fileDin66025ControlImport.DinR5Off = "";
            this.fileDin66025ControlImport.DinR5On = "";
            this.fileDin66025ControlImport.DinR6Off = "";
            this.fileDin66025ControlImport.DinR6On = "";
            this.fileDin66025ControlImport.DinR7Off = "";
            this.fileDin66025ControlImport.DinR7On = "";
            this.fileDin66025ControlImport.DinR8Off = "";
            this.fileDin66025ControlImport.DinR8On = "";
            this.fileDin66025ControlImport.DinSpindleAccelerationTime = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fileDin66025ControlImport.G0203Relativ = false;
            resources.ApplyResources(this.fileDin66025ControlImport, "fileDin66025ControlImport");
            this.fileDin66025ControlImport.M04 = false;
            this.fileDin66025ControlImport.M04Input = 0;
            this.fileDin66025ControlImport.M2021Plasma = false;
            this.fileDin66025ControlImport.Name = "fileDin66025ControlImport";
            this.fileDin66025ControlImport.R1Free = 0;
            this.fileDin66025ControlImport.R2Free = 0;
            this.fileDin66025ControlImport.R3Free = 0;
            this.fileDin66025ControlImport.R4Free = 0;
            this.fileDin66025ControlImport.R5Free = 0;
            this.fileDin66025ControlImport.R6Free = 0;
            this.fileDin66025ControlImport.SpeedFactor = "";
            this.fileDin66025ControlImport.UseDinR3 = false;
            this.fileDin66025ControlImport.UseDinR4 = false;
            this.fileDin66025ControlImport.UseDinR5 = false;
            this.fileDin66025ControlImport.UseDinR6 = false;
            this.fileDin66025ControlImport.UseDinR7 = false;
            this.fileDin66025ControlImport.UseDinR8 = false;
            this.fileDin66025ControlImport.VectorTool = false;
            this.fileDin66025ControlImport.ViewPointsAsCrosses = false;
            this.fileDin66025ControlImport.ViewProperties = false;
            this.fileDin66025ControlImport.ZPresageChange = false;
            // 
            // fileDin66025Control1
            // 
            this.fileDin66025Control1.ArcSolution = 0;
            this.fileDin66025Control1.Axis4InGrad = false;
            this.fileDin66025Control1.Character4Axis = 'A';
            this.fileDin66025Control1.DinR3Off = "";
            this.fileDin66025Control1.DinR3On = "";
            this.fileDin66025Control1.DinR4Off = "";
            this.fileDin66025Control1.DinR4On = "";
            this.fileDin66025Control1.DinR5Off = "";
            this.fileDin66025Control1.DinR5On = "";
            this.fileDin66025Control1.DinR6Off = "";
            this.fileDin66025Control1.DinR6On = "";
            this.fileDin66025Control1.DinR7Off = "";
            this.fileDin66025Control1.DinR7On = "";
            this.fileDin66025Control1.DinR8Off = "";
            this.fileDin66025Control1.DinR8On = "";
            this.fileDin66025Control1.DinSpindleAccelerationTime = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fileDin66025Control1.G0203Relativ = false;
            resources.ApplyResources(this.fileDin66025Control1, "fileDin66025Control1");
            this.fileDin66025Control1.M04 = false;
            this.fileDin66025Control1.M04Input = 0;
            this.fileDin66025Control1.M2021Plasma = false;
            this.fileDin66025Control1.Name = "fileDin66025Control1";
            this.fileDin66025Control1.R1Free = 0;
            this.fileDin66025Control1.R2Free = 0;
            this.fileDin66025Control1.R3Free = 0;
            this.fileDin66025Control1.R4Free = 0;
            this.fileDin66025Control1.R5Free = 0;
            this.fileDin66025Control1.R6Free = 0;
            this.fileDin66025Control1.SpeedFactor = "";
            this.fileDin66025Control1.UseDinR3 = false;
            this.fileDin66025Control1.UseDinR4 = false;
            this.fileDin66025Control1.UseDinR5 = false;
            this.fileDin66025Control1.UseDinR6 = false;
            this.fileDin66025Control1.UseDinR7 = false;
            this.fileDin66025Control1.UseDinR8 = false;
            this.fileDin66025Control1.VectorTool = false;
            this.fileDin66025Control1.ViewPointsAsCrosses = false;
            this.fileDin66025Control1.ViewProperties = false;
            this.fileDin66025Control1.ZPresageChange = false;
            // 
            // DlgImportDIN66025
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.fileDin66025Control);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgImportDIN66025";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private FileDin66025Control fileDin66025Control;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonHelp;
        private FileDin66025Control fileDin66025ControlImport;
        private FileDin66025Control fileDin66025Control1;
    }
}
