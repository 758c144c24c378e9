/*
 * Lets the caller pick whether scan output is written as vectors or as points, and whether the
 * 3DFACE option is on. The caller sets OutputVectors and Face3D before showing the form and reads
 * them back afterwards. Shown with ShowDialog, the form closes with the OK or Cancel result set on
 * its buttons.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.File
{
	/// <summary>
	/// ScanToDxf-Eigenschaften.
	/// </summary>
	public class DlgScanToDxf : System.Windows.Forms.Form
	{
		#region Fensterelemente
		private System.Windows.Forms.GroupBox groupBoxProperties;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		/// <summary>
		/// Both radio buttons sit in groupBoxProperties, so Windows Forms keeps them mutually
		/// exclusive: checking one clears the other.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonVectors;
		private System.Windows.Forms.RadioButton radioButtonPoints;
		private System.Windows.Forms.Label labelOutput;
		private System.Windows.Forms.CheckBox checkBox3DFACE;
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Erzeugen des Fensters
		/// </summary>
		public DlgScanToDxf()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Einstellungen der Ausgabe
		/// </summary>
		public bool OutputVectors
		{
			get
			{
				return radioButtonVectors.Checked;
			}
			set
			{
				// Setting false checks radioButtonPoints, which unchecks radioButtonVectors
				// through the shared group, so the getter then returns false.
				if(value)
				{
					radioButtonVectors.Checked = true;
				}
				else
				{
					radioButtonPoints.Checked = true; 
				}
			}
		}

		/// <summary>
		/// Prüfung auf 3DFACE
		/// </summary>
		public bool Face3D
		{
			get {return checkBox3DFACE.Checked;}
			set {checkBox3DFACE.Checked = value;}
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is only created for designer-managed parts, so it can still be null
				// here.
				if( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgScanToDxf));
			this.groupBoxProperties = new System.Windows.Forms.GroupBox();
			this.checkBox3DFACE = new System.Windows.Forms.CheckBox();
			this.radioButtonPoints = new System.Windows.Forms.RadioButton();
			this.radioButtonVectors = new System.Windows.Forms.RadioButton();
			this.labelOutput = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupBoxProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxProperties
			// 
			resources.ApplyResources(this.groupBoxProperties, "groupBoxProperties");
			this.groupBoxProperties.BackgroundImage = null;
			this.groupBoxProperties.Controls.Add(this.checkBox3DFACE);
			this.groupBoxProperties.Controls.Add(this.radioButtonPoints);
			this.groupBoxProperties.Controls.Add(this.radioButtonVectors);
			this.groupBoxProperties.Controls.Add(this.labelOutput);
			this.groupBoxProperties.Name = "groupBoxProperties";
			this.groupBoxProperties.TabStop = false;
			// 
			// checkBox3DFACE
			// 
			resources.ApplyResources(this.checkBox3DFACE, "checkBox3DFACE");
			this.checkBox3DFACE.BackgroundImage = null;
			this.checkBox3DFACE.Name = "checkBox3DFACE";
			// 
			// radioButtonPoints
			// 
			resources.ApplyResources(this.radioButtonPoints, "radioButtonPoints");
			this.radioButtonPoints.BackgroundImage = null;
			this.radioButtonPoints.Name = "radioButtonPoints";
			// 
			// radioButtonVectors
			// 
			resources.ApplyResources(this.radioButtonVectors, "radioButtonVectors");
			this.radioButtonVectors.BackgroundImage = null;
			this.radioButtonVectors.Name = "radioButtonVectors";
			// 
			// labelOutput
			// 
			resources.ApplyResources(this.labelOutput, "labelOutput");
			this.labelOutput.Name = "labelOutput";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackgroundImage = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			// 
			// DlgScanToDxf
			// 
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgScanToDxf";
			this.ShowInTaskbar = false;
			this.groupBoxProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
