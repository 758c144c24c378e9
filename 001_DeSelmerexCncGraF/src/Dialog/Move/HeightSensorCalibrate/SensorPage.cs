/*
 * A wizard page for the height sensor calibration dialog. The constructor stores the application,
 * the owning dialog and the height sensor settings object, then builds the controls and sets the
 * header title and description from resource strings. SetButtons disables the owning dialog's Next
 * button and enables Back. Clicking the link opens a measurement dialog. Only an OK result writes
 * the measured Z height into the shared settings object, shows a message and enables Next again.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate {
	/// <summary>
	/// Summary description for SensorPage.
	/// </summary>
	public class SensorPage : System.Windows.Forms.UserControl {
		private Gui.Wizard.Header header;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.LinkLabel linkLabelHer;
		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CncGraFApp				myParent;
		private DlgHeightSensorCalibrate	myDlgHeightSensorCalibrate;
		/// <summary>
		/// The caller passes in this settings object, and the link handler writes HeightZ into it
		/// directly, so the caller sees the new value without copying it back.
		/// </summary>
		private De.Selmerex.CncGraF.Settings.HeightSensorSettings	myHeightSensorSettings;

		/// <summary>
		/// The fields are assigned before SetText runs because SetText reads myParent.
		/// InitializeComponent must come before SetText, since the header control does not exist
		/// until then.
		/// </summary>
		public SensorPage(CncGraFApp aParent, DlgHeightSensorCalibrate aDlgHeightSensorCalibrate, De.Selmerex.CncGraF.Settings.HeightSensorSettings aHeightSensorSettings) {
			myParent							= aParent;
			myDlgHeightSensorCalibrate			= aDlgHeightSensorCalibrate;
			myHeightSensorSettings				= aHeightSensorSettings;
			InitializeComponent();
			SetText();
		}

		private void SetText() {
			header.Title		= myParent.Document.GetResourceString("cncGraF_97");
			header.Description	= myParent.Document.GetResourceString("cncGraF_98");
		}

		/// <summary>
		/// Next starts disabled here. Only linkLabelHer_LinkClicked re-enables it, and only after a
		/// measurement that ends with OK.
		/// </summary>
		public void SetButtons() {
			myDlgHeightSensorCalibrate.Next.Enabled	= false;
			myDlgHeightSensorCalibrate.Back.Enabled	= true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensorPage));
			this.header = new Gui.Wizard.Header();
			this.labelInfo = new System.Windows.Forms.Label();
			this.linkLabelHer = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// header
			// 
			resources.ApplyResources(this.header, "header");
			this.header.BackColor = System.Drawing.SystemColors.Control;
			this.header.BackgroundImage = null;
			this.header.CausesValidation = false;
			this.header.Description = "Im letzten Schritt wird Werkzeuglängensensor angefahren um die Schalthöhe  zu verm" +
				"essen.";
			this.header.Image = ((System.Drawing.Image)(resources.GetObject("header.Image")));
			this.header.Name = "header";
			this.header.Title = "Schritt 3: Werkzeuglängensensor vermessen";
			// 
			// labelInfo
			// 
			resources.ApplyResources(this.labelInfo, "labelInfo");
			this.labelInfo.Name = "labelInfo";
			// 
			// linkLabelHer
			// 
			resources.ApplyResources(this.linkLabelHer, "linkLabelHer");
			this.linkLabelHer.Name = "linkLabelHer";
			this.linkLabelHer.TabStop = true;
			this.linkLabelHer.UseCompatibleTextRendering = true;
			this.linkLabelHer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHer_LinkClicked);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// SensorPage
			// 
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.linkLabelHer);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.header);
			this.Name = "SensorPage";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// ShowDialog blocks until the measurement dialog closes. On any other result the settings
		/// and the Next button stay as they were.
		/// </summary>
		private void linkLabelHer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			DlgMeasure measure	= new DlgMeasure(myParent);
			measure.DisableMonitoring();
			measure.ShowDialog(this);
			if (measure.DialogResIsOK) {
				myHeightSensorSettings.HeightZ	= measure.ZHeight;
				myParent.ShowOK("cncGraF_89", 89, MessageBoxIcon.Asterisk);
				myDlgHeightSensorCalibrate.Next.Enabled	= true;
			}
		}
	}
}
