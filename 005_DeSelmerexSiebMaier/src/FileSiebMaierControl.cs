/*
 * User control that groups the import options: a checkbox for Always5SiebMaier, a unit entry, and
 * a separate checkbox for showing the properties dialog. Each public property reads and writes the
 * child control's state directly and keeps no field of its own. The values therefore live only as
 * long as the control, and the owner must copy them in before showing it and out afterwards.
 */
namespace De.Selmerex.SiebMaier
{
	/// <summary>
	/// Parameters des Sieb & Maier Controls.
	/// </summary>
	public class FileSiebMaierControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxSiebMaier;
		private System.Windows.Forms.CheckBox checkBoxAlways5SiebMaier;
		private LabelGradient.LabelGradient labelGradientSiebMaier;
		private De.Selmerex.Utility.Controls.UnitControl unitControl;
		private System.Windows.Forms.LabelWithDivider labelWithDividerUnit;
        private System.Windows.Forms.CheckBox checkBoxView;




		public FileSiebMaierControl() { InitializeComponent(); }
		

		public bool Always5SiebMaier
		{
			get { return checkBoxAlways5SiebMaier.Checked; }
			set { checkBoxAlways5SiebMaier.Checked = value; }
		}


		/// <summary>
		/// Passed straight through to the unit control, which the designer starts at 1.
		/// </summary>
		public double Unit
		{
			get { return unitControl.Unit; }
			set { unitControl.Unit = value; }
		}

      
        /// <summary>
        /// This checkbox sits outside the group box, unlike the other two options.
        /// </summary>
        public bool ViewProperties
        {
            get { return checkBoxView.Checked; }
            set { checkBoxView.Checked = value; }
        }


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSiebMaierControl));
            this.groupBoxSiebMaier = new System.Windows.Forms.GroupBox();
            this.labelWithDividerUnit = new System.Windows.Forms.LabelWithDivider();
            this.unitControl = new De.Selmerex.Utility.Controls.UnitControl();
            this.checkBoxAlways5SiebMaier = new System.Windows.Forms.CheckBox();
            this.labelGradientSiebMaier = new LabelGradient.LabelGradient();
            this.checkBoxView = new System.Windows.Forms.CheckBox();
            this.groupBoxSiebMaier.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSiebMaier
            // 
            this.groupBoxSiebMaier.AccessibleDescription = null;
            this.groupBoxSiebMaier.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSiebMaier, "groupBoxSiebMaier");
            this.groupBoxSiebMaier.BackgroundImage = null;
            this.groupBoxSiebMaier.Controls.Add(this.labelWithDividerUnit);
            this.groupBoxSiebMaier.Controls.Add(this.unitControl);
            this.groupBoxSiebMaier.Controls.Add(this.checkBoxAlways5SiebMaier);
            this.groupBoxSiebMaier.Font = null;
            this.groupBoxSiebMaier.Name = "groupBoxSiebMaier";
            this.groupBoxSiebMaier.TabStop = false;
            // 
            // labelWithDividerUnit
            // 
            this.labelWithDividerUnit.AccessibleDescription = null;
            this.labelWithDividerUnit.AccessibleName = null;
            resources.ApplyResources(this.labelWithDividerUnit, "labelWithDividerUnit");
            this.labelWithDividerUnit.Font = null;
            this.labelWithDividerUnit.Name = "labelWithDividerUnit";
            // 
            // unitControl
            // 
            this.unitControl.AccessibleDescription = null;
            this.unitControl.AccessibleName = null;
            resources.ApplyResources(this.unitControl, "unitControl");
            this.unitControl.BackgroundImage = null;
            this.unitControl.Font = null;
            this.unitControl.Name = "unitControl";
            this.unitControl.Unit = ((double)(1));
            // 
            // checkBoxAlways5SiebMaier
            // 
            this.checkBoxAlways5SiebMaier.AccessibleDescription = null;
            this.checkBoxAlways5SiebMaier.AccessibleName = null;
            resources.ApplyResources(this.checkBoxAlways5SiebMaier, "checkBoxAlways5SiebMaier");
            this.checkBoxAlways5SiebMaier.BackgroundImage = null;
            this.checkBoxAlways5SiebMaier.Font = null;
            this.checkBoxAlways5SiebMaier.Name = "checkBoxAlways5SiebMaier";
            // 
            // labelGradientSiebMaier
            // 
            this.labelGradientSiebMaier.AccessibleDescription = null;
            this.labelGradientSiebMaier.AccessibleName = null;
            resources.ApplyResources(this.labelGradientSiebMaier, "labelGradientSiebMaier");
            this.labelGradientSiebMaier.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientSiebMaier.Font = null;
            this.labelGradientSiebMaier.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientSiebMaier.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientSiebMaier.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientSiebMaier.Name = "labelGradientSiebMaier";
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
            // FileSiebMaierControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.checkBoxView);
            this.Controls.Add(this.labelGradientSiebMaier);
            this.Controls.Add(this.groupBoxSiebMaier);
            this.Font = null;
            this.Name = "FileSiebMaierControl";
            this.groupBoxSiebMaier.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion	
	}
}
