/*
 * Shows the closing page of the height sensor calibration wizard. The constructor builds the
 * designer controls and then puts localized texts into the header. SetResults copies the measured
 * table and sensor heights from the owning dialog into two labels. SetButtonText and
 * SetLastButtonText change the dialog's Next button caption and put it back; they share
 * myLastButtonText, so they must be called as a pair in that order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate
{
	/// <summary>
	/// Zusammenfassung für FinallyPage.
	/// </summary>
	public class FinallyPage : System.Windows.Forms.UserControl
	{

		////////////////////////////////////////////////////////////////////////////////
		//
		// variables section
		//
		//
		//
		private System.Windows.Forms.Label labelInfo;
	
		/// <summary>
		///  Variable
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DlgHeightSensorCalibrate myDlgHeightSensorCalibrate;
		private CncGraFApp myParent;
		private System.Windows.Forms.Label labelTableInfo;
		private System.Windows.Forms.Label labelTableInfo2;
		private System.Windows.Forms.Label labelHeightSensor2;
		private System.Windows.Forms.Label labelHeightSensor;
        private Gui.Wizard.Header header;
		/// <summary>
		/// Holds the Next caption saved by SetButtonText; it stays empty until that method runs, so
		/// restoring first would blank the button.
		/// </summary>
		private string	myLastButtonText = "";

		public FinallyPage(CncGraFApp aParent, DlgHeightSensorCalibrate aDlgHeightSensorCalibrate)
		{
			myParent = aParent;
			myDlgHeightSensorCalibrate = aDlgHeightSensorCalibrate;

			InitializeComponent();		
			// Must follow InitializeComponent, because header is created there and the designer's
			// title and description are overwritten here.
			SetText();

		}

		//
		private void SetText()
		{
            header.Title = 		myParent.Document.GetResourceString("cncGraF_99");
            header.Description =	myParent.Document.GetResourceString("cncGraF_100");
		}

		public void SetResults()
		{
			// Rounds to three places and converts to decimal before formatting, so a table height
			// of 12.34567 shows as 12.346 mm, using the current culture's decimal separator.
			labelTableInfo2.Text   = ((decimal)System.Math.Round(myDlgHeightSensorCalibrate.HeightSensor.TableHeightZ,3)).ToString()	 +  " mm";
			labelHeightSensor2.Text= ((decimal)System.Math.Round(myDlgHeightSensorCalibrate.HeightSensor.HeightZ,3)).ToString()	 +  " mm";
		}
		public void SetButtonText()
		{
            // Calling this twice before restoring would save the replaced caption and lose the
            // original one.
            myLastButtonText = myDlgHeightSensorCalibrate.Next.Text;
            myDlgHeightSensorCalibrate.Next.Text = myParent.Document.GetResourceString("cncGraF_85");
            
		}
		public void SetLastButtonText()
		{
			myDlgHeightSensorCalibrate.Next.Text = myLastButtonText;
		}
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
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
		/// Der Inhalt der Methode darf nicht im Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinallyPage));
			this.header = new Gui.Wizard.Header();
			this.labelInfo = new System.Windows.Forms.Label();
			this.labelTableInfo = new System.Windows.Forms.Label();
			this.labelTableInfo2 = new System.Windows.Forms.Label();
			this.labelHeightSensor2 = new System.Windows.Forms.Label();
			this.labelHeightSensor = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// header
			// 
			this.header.BackColor = System.Drawing.SystemColors.Control;
			this.header.CausesValidation = false;
			this.header.Description = "Das Werkzeuglängensensor wurde erfolgreich kalibriert.";
			resources.ApplyResources(this.header, "header");
			this.header.Image = ((System.Drawing.Image)(resources.GetObject("header.Image")));
			this.header.Name = "header";
			this.header.Title = "Zusammenfassung";
			// 
			// labelInfo
			// 
			resources.ApplyResources(this.labelInfo, "labelInfo");
			this.labelInfo.Name = "labelInfo";
			// 
			// labelTableInfo
			// 
			resources.ApplyResources(this.labelTableInfo, "labelTableInfo");
			this.labelTableInfo.Name = "labelTableInfo";
			// 
			// labelTableInfo2
			// 
			resources.ApplyResources(this.labelTableInfo2, "labelTableInfo2");
			this.labelTableInfo2.Name = "labelTableInfo2";
			// 
			// labelHeightSensor2
			// 
			resources.ApplyResources(this.labelHeightSensor2, "labelHeightSensor2");
			this.labelHeightSensor2.Name = "labelHeightSensor2";
			// 
			// labelHeightSensor
			// 
			resources.ApplyResources(this.labelHeightSensor, "labelHeightSensor");
			this.labelHeightSensor.Name = "labelHeightSensor";
			// 
			// FinallyPage
			// 
			this.Controls.Add(this.labelHeightSensor2);
			this.Controls.Add(this.labelHeightSensor);
			this.Controls.Add(this.labelTableInfo2);
			this.Controls.Add(this.labelTableInfo);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.header);
			this.Name = "FinallyPage";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);

		}
		#endregion

	}
}
