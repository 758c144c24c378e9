/*
 * Shows a RestrictedAreaControl for editing the restricted area, with one button that closes the
 * dialog. The constructor passes the application object to the control's Init once the designer
 * has created the control.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings {
	/// <summary>
	/// Einstellungen für den gesperrten Bereich.
	/// </summary>
	public class DlgRestrictedArea : Form {
	#region Membervariables
		/// <summary>delegate der Mainform</summary>
		private CncGraFApp myParent;
	#endregion
	#region Userelements/Designer
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components;
		private RestrictedAreaControl restrictedAreaControl;
		private Button buttonOK;
	#endregion
	#region (De-) Constructor
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="aParent">delegate der ßParentform</param>
		public DlgRestrictedArea(CncGraFApp aParent) {
			InitializeComponent();
			myParent = aParent;
			// Must come after InitializeComponent, which creates restrictedAreaControl.
			restrictedAreaControl.Init(myParent);
		}
		#region Programmcode aufräumen
		/// <summary>
		/// The button is also the CancelButton and has DialogResult Cancel, so both a click and
		/// Escape close the dialog with Cancel.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )  {
				if(components != null)  {
					// InitializeComponent here never assigns components, so the null check is what
					// keeps this step from failing.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Programmcode aufräumen
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Alle erforderlichen Designervariablen.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRestrictedArea));
			this.buttonOK = new System.Windows.Forms.Button();
			this.restrictedAreaControl = new RestrictedAreaControl();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.Font = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// restrictedAreaControl
			// 
			this.restrictedAreaControl.AccessibleDescription = null;
			this.restrictedAreaControl.AccessibleName = null;
			resources.ApplyResources(this.restrictedAreaControl, "restrictedAreaControl");
			this.restrictedAreaControl.BackgroundImage = null;
			this.restrictedAreaControl.Font = null;
			this.restrictedAreaControl.Name = "restrictedAreaControl";
			// 
			// DlgRestrictedArea
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.buttonOK;
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.restrictedAreaControl);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgRestrictedArea";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
		#endregion Vom Windows Form-Designer generierter Code
		#endregion
	}
}
