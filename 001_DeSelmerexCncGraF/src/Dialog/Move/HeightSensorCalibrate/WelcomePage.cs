/*
 * First page of the height sensor calibration wizard. It sets its title from a resource string and
 * shows either the info labels or the red not-found label, depending on whether the editor's
 * positions use a measure. SetButtons applies the same test to the wizard's Next button.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate {
	/// <summary>
	/// Summary description for WelocmePage.
	/// </summary>
	public class WelcomePage : UserControl {
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label labelInfo6;
		private System.Windows.Forms.Label labelInfo5;
		private System.Windows.Forms.Label labelInfo4;
		private System.Windows.Forms.Label labelInfo3;
		private System.Windows.Forms.Label labelInfo2;
		private System.Windows.Forms.Label labelInfo1;
		private Gui.Wizard.WizardTitle wizardTitle;
		private System.Windows.Forms.Label labelMeasureNotFound;

		private CncGraFApp myParent;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Owner wizard whose Next and Back buttons SetButtons switches.
		/// </summary>
		private De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate.DlgHeightSensorCalibrate myDlgHeightSensorCalibrate;
	
		#region Constructor, Dispose
		public WelcomePage(CncGraFApp aParent, DlgHeightSensorCalibrate aDlgHeightSensorCalibrate) {
			InitializeComponent();
			myParent = aParent;

			myDlgHeightSensorCalibrate = aDlgHeightSensorCalibrate;
			// Runs after InitializeComponent, so this title replaces the one set by the designer
			// code.
			SetText();
			CheckMeasure();
		}
	
		protected override void Dispose( bool disposing ) {
			if(disposing && components != null)	{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
	
		private void SetText() {
			wizardTitle.Title = this.myParent.Document.GetResourceString("cncGraF_92");
		}

		/// <summary>
		/// Read only once, at construction; the labels do not follow later changes to the measure
		/// setting.
		/// </summary>
		private void CheckMeasure() {
			if (this.myParent.Document.CncEditor.Edit.Positions.IsMeasureUsed() == true) {
				this.labelMeasureNotFound.Visible = false;
			}
			else {
				this.labelInfo1.Visible = false;
				this.labelInfo2.Visible = false;
				this.labelInfo3.Visible = false;
				this.labelInfo4.Visible = false;
				this.labelInfo5.Visible = false;
				this.labelInfo6.Visible = false;
			}
		}

		/// <summary>
		/// Next is enabled only when a measure is used, so the wizard cannot go on without one;
		/// Back is always disabled here.
		/// </summary>
		public void SetButtons() {
			if (this.myParent.Document.CncEditor.Edit.Positions.IsMeasureUsed() == true) {
				myDlgHeightSensorCalibrate.Next.Enabled = true;
			}
			else {
				myDlgHeightSensorCalibrate.Next.Enabled = false;
			}
			myDlgHeightSensorCalibrate.Back.Enabled = false;
		}
		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(WelcomePage));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelInfo6 = new System.Windows.Forms.Label();
			this.labelInfo5 = new System.Windows.Forms.Label();
			this.labelInfo4 = new System.Windows.Forms.Label();
			this.labelInfo3 = new System.Windows.Forms.Label();
			this.labelInfo2 = new System.Windows.Forms.Label();
			this.labelInfo1 = new System.Windows.Forms.Label();
			this.wizardTitle = new Gui.Wizard.WizardTitle();
			this.labelMeasureNotFound = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.DarkBlue;
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// labelInfo6
			// 
			this.labelInfo6.AccessibleDescription = null;
			this.labelInfo6.AccessibleName = null;
			resources.ApplyResources(this.labelInfo6, "labelInfo6");
			this.labelInfo6.Font = null;
			this.labelInfo6.Name = "labelInfo6";
			// 
			// labelInfo5
			// 
			this.labelInfo5.AccessibleDescription = null;
			this.labelInfo5.AccessibleName = null;
			resources.ApplyResources(this.labelInfo5, "labelInfo5");
			this.labelInfo5.Font = null;
			this.labelInfo5.Name = "labelInfo5";
			// 
			// labelInfo4
			// 
			this.labelInfo4.AccessibleDescription = null;
			this.labelInfo4.AccessibleName = null;
			resources.ApplyResources(this.labelInfo4, "labelInfo4");
			this.labelInfo4.Font = null;
			this.labelInfo4.Name = "labelInfo4";
			// 
			// labelInfo3
			// 
			this.labelInfo3.AccessibleDescription = null;
			this.labelInfo3.AccessibleName = null;
			resources.ApplyResources(this.labelInfo3, "labelInfo3");
			this.labelInfo3.Font = null;
			this.labelInfo3.Name = "labelInfo3";
			// 
			// labelInfo2
			// 
			this.labelInfo2.AccessibleDescription = null;
			this.labelInfo2.AccessibleName = null;
			resources.ApplyResources(this.labelInfo2, "labelInfo2");
			this.labelInfo2.Font = null;
			this.labelInfo2.Name = "labelInfo2";
			// 
			// labelInfo1
			// 
			this.labelInfo1.AccessibleDescription = null;
			this.labelInfo1.AccessibleName = null;
			resources.ApplyResources(this.labelInfo1, "labelInfo1");
			this.labelInfo1.Font = null;
			this.labelInfo1.Name = "labelInfo1";
			// 
			// wizardTitle
			// 
			this.wizardTitle.AccessibleDescription = null;
			this.wizardTitle.AccessibleName = null;
			resources.ApplyResources(this.wizardTitle, "wizardTitle");
			this.wizardTitle.BackColor = System.Drawing.SystemColors.Control;
			this.wizardTitle.BackgroundImage = null;
			this.wizardTitle.CausesValidation = false;
			this.wizardTitle.Font = null;
			this.wizardTitle.Name = "wizardTitle";
			this.wizardTitle.Title = "Willkommen zum Assistenten für Kalibrierung des Werkzeuglängensensors";
			// 
			// labelMeasureNotFound
			// 
			this.labelMeasureNotFound.AccessibleDescription = null;
			this.labelMeasureNotFound.AccessibleName = null;
			resources.ApplyResources(this.labelMeasureNotFound, "labelMeasureNotFound");
			this.labelMeasureNotFound.Font = null;
			this.labelMeasureNotFound.ForeColor = System.Drawing.Color.Red;
			this.labelMeasureNotFound.Name = "labelMeasureNotFound";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// WelcomePage
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = null;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelMeasureNotFound);
			this.Controls.Add(this.labelInfo1);
			this.Controls.Add(this.wizardTitle);
			this.Controls.Add(this.labelInfo6);
			this.Controls.Add(this.labelInfo5);
			this.Controls.Add(this.labelInfo4);
			this.Controls.Add(this.labelInfo3);
			this.Controls.Add(this.labelInfo2);
			this.Controls.Add(this.pictureBox1);
			this.Font = null;
			this.Name = "WelcomePage";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
