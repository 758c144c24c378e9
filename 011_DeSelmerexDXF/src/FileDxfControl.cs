/*
 * A user control that presents the DXF import settings and exposes them as plain properties. Unit
 * forwards to a UnitControl, ArcSolution maps to the selected index of a drop-down list with four
 * resource-loaded entries, and IgnoreZ and ViewProperties map to check boxes. The properties keep
 * no state of their own, so a read always returns what the UI currently shows.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.DXF
{
	/// <summary>
	/// Zusammenfassung für FileDxfControl.
	/// </summary>
	public class FileDxfControl : System.Windows.Forms.UserControl
	{
		#region Private Definitions
		// ------------------
		// - Fester Inhalt 
		// ------------------
		private System.ComponentModel.IContainer components;
	
		// ------------------
		// - Optischer Inhalt 
		// ------------------
		private LabelGradient.LabelGradient labelGradientDxf;
		private System.Windows.Forms.GroupBox groupBoxDefaultUnit;
        private Utility.Controls.UnitControl unitControl;
		private System.Windows.Forms.ComboBox comboBoxDinCircle;
		private System.Windows.Forms.Label labelDinCircle;
		private System.Windows.Forms.GroupBox groupBoxDXFSettings;
		private System.Windows.Forms.CheckBox checkBoxIgnoreZ;
        private System.Windows.Forms.CheckBox checkBoxView;
		#endregion

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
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

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode muss nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileDxfControl));
			this.labelGradientDxf = new LabelGradient.LabelGradient();
			this.groupBoxDefaultUnit = new System.Windows.Forms.GroupBox();
			this.unitControl = new De.Selmerex.Utility.Controls.UnitControl();
			this.comboBoxDinCircle = new System.Windows.Forms.ComboBox();
			this.labelDinCircle = new System.Windows.Forms.Label();
			this.groupBoxDXFSettings = new System.Windows.Forms.GroupBox();
			this.checkBoxIgnoreZ = new System.Windows.Forms.CheckBox();
			this.checkBoxView = new System.Windows.Forms.CheckBox();
			this.groupBoxDefaultUnit.SuspendLayout();
			this.groupBoxDXFSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelGradientDxf
			// 
			this.labelGradientDxf.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			resources.ApplyResources(this.labelGradientDxf, "labelGradientDxf");
			this.labelGradientDxf.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientDxf.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientDxf.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientDxf.Name = "labelGradientDxf";
			// 
			// groupBoxDefaultUnit
			// 
			this.groupBoxDefaultUnit.Controls.Add(this.unitControl);
			resources.ApplyResources(this.groupBoxDefaultUnit, "groupBoxDefaultUnit");
			this.groupBoxDefaultUnit.Name = "groupBoxDefaultUnit";
			this.groupBoxDefaultUnit.TabStop = false;
			// 
			// unitControl
			// 
			resources.ApplyResources(this.unitControl, "unitControl");
			this.unitControl.Name = "unitControl";
			this.unitControl.Unit = ((double)(1));
			// 
			// comboBoxDinCircle
			// 
			this.comboBoxDinCircle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxDinCircle, "comboBoxDinCircle");
			this.comboBoxDinCircle.Items.AddRange(new object[] {
            resources.GetString("comboBoxDinCircle.Items"),
            resources.GetString("comboBoxDinCircle.Items1"),
            resources.GetString("comboBoxDinCircle.Items2"),
            resources.GetString("comboBoxDinCircle.Items3")});
			this.comboBoxDinCircle.Name = "comboBoxDinCircle";
			// 
			// labelDinCircle
			// 
			resources.ApplyResources(this.labelDinCircle, "labelDinCircle");
			this.labelDinCircle.Name = "labelDinCircle";
			// 
			// groupBoxDXFSettings
			// 
			this.groupBoxDXFSettings.Controls.Add(this.checkBoxIgnoreZ);
			this.groupBoxDXFSettings.Controls.Add(this.labelDinCircle);
			this.groupBoxDXFSettings.Controls.Add(this.comboBoxDinCircle);
			resources.ApplyResources(this.groupBoxDXFSettings, "groupBoxDXFSettings");
			this.groupBoxDXFSettings.Name = "groupBoxDXFSettings";
			this.groupBoxDXFSettings.TabStop = false;
			// 
			// checkBoxIgnoreZ
			// 
			resources.ApplyResources(this.checkBoxIgnoreZ, "checkBoxIgnoreZ");
			this.checkBoxIgnoreZ.Name = "checkBoxIgnoreZ";
			this.checkBoxIgnoreZ.UseVisualStyleBackColor = true;
			// 
			// checkBoxView
			// 
			resources.ApplyResources(this.checkBoxView, "checkBoxView");
			this.checkBoxView.Name = "checkBoxView";
			this.checkBoxView.UseVisualStyleBackColor = true;
			// 
			// FileDxfControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxView);
			this.Controls.Add(this.groupBoxDXFSettings);
			this.Controls.Add(this.groupBoxDefaultUnit);
			this.Controls.Add(this.labelGradientDxf);
			this.Name = "FileDxfControl";
			this.groupBoxDefaultUnit.ResumeLayout(false);
			this.groupBoxDXFSettings.ResumeLayout(false);
			this.groupBoxDXFSettings.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public FileDxfControl()
		{
			// The child controls exist only after this call, so none of the properties below can
			// be used before construction finishes.
			InitializeComponent();
		}

        public double Unit
        {
            get
            {
                // Reads the value straight from the UnitControl; the hosting dialog's integer
                // literal 1 is widened to 1.0 on assignment.
                return unitControl.Unit;
            }
            set
            {
                unitControl.Unit = value;
            }
        }
	
		public byte ArcSolution
		{
			get
			{
				// The list has four entries, so a valid result is 0 to 3.
				return (byte)comboBoxDinCircle.SelectedIndex;
			}
			set
			{
				// ComboBox rejects an index at or above its item count, so any value above 3 makes
				// this setter throw ArgumentOutOfRangeException.
				comboBoxDinCircle.SelectedIndex = value;
			}
		}

		public bool IgnoreZ
		{
			get
			{
				return checkBoxIgnoreZ.Checked;
			}
			set
			{
				checkBoxIgnoreZ.Checked = value;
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
	}
}
