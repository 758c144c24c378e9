/*
 * Shows the HPGL import settings in a modal DlgImportHPGL and writes them back into the shared
 * HpglProperties object only when the user confirms with OK. Show copies every property into the
 * dialog's FileHpglControl first, so it opens with the current values; closing any other way
 * leaves the properties untouched.
 */
using System.Windows.Forms;
using De.Selmerex.Help;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Hpgl	{	
	public class ImportHpgl	{

		HpglProperties myHpglProperties = null;
		HelpSettings myHelpSettings = null;

		public ImportHpgl(HpglProperties aHpglProperties, HelpSettings aHelpSettings) {
			myHpglProperties = aHpglProperties;
			myHelpSettings = aHelpSettings;
		}

		/// <summary>
		/// aFormObject must implement IWin32Window, such as a Form, or the cast before ShowDialog
		/// throws InvalidCastException.
		/// </summary>
		public void Show(object aFormObject) {
			// Create dialog box
			DlgImportHPGL dlg = new DlgImportHPGL(myHelpSettings);

			// Put actual project-files from file to dialog
			UpdateToDlgFiles(dlg);
			
			// Show dialog
			DialogResult result = dlg.ShowDialog((IWin32Window)aFormObject);
			if (result == DialogResult.OK)
			{
				// Gewählte(und evtl. auch geänderte Daten) in Projekt (und Datei) schreiben
				UpdateFromDlgFiles(dlg);
			}
		}

		void UpdateToDlgFiles(DlgImportHPGL aDlgImportHPGL) {
			aDlgImportHPGL.HPGL.HpglTimePostToolLowering = myHpglProperties.TimePostToolLowering;
			aDlgImportHPGL.HPGL.HpglPumpAlwaysOn = myHpglProperties.PumpAlwaysOn;
			aDlgImportHPGL.HPGL.HpglPumpOnAfterPD = myHpglProperties.PumpOnAfterPD;
			aDlgImportHPGL.HPGL.SpindleAccelerationTime = myHpglProperties.SpindleAccelerationTime;
			aDlgImportHPGL.HPGL.TimePostToolHigher = myHpglProperties.TimePostToolHigher;
			aDlgImportHPGL.HPGL.Unit = myHpglProperties.Unit;
			aDlgImportHPGL.HPGL.ViewProperties = myHpglProperties.ViewPropertiesDialog;
			aDlgImportHPGL.HPGL.ArcSolution = (byte)myHpglProperties.ArcSolution;
		}

		void UpdateFromDlgFiles(DlgImportHPGL aDlgImportHPGL) {
			// The dialog holds decimals; casting to int truncates toward zero, so 100.9 becomes
			// 100.
			myHpglProperties.TimePostToolLowering = (int)aDlgImportHPGL.HPGL.HpglTimePostToolLowering;
			myHpglProperties.PumpAlwaysOn = aDlgImportHPGL.HPGL.HpglPumpAlwaysOn;
			myHpglProperties.PumpOnAfterPD = aDlgImportHPGL.HPGL.HpglPumpOnAfterPD;
			myHpglProperties.SpindleAccelerationTime = (int)aDlgImportHPGL.HPGL.SpindleAccelerationTime;
			myHpglProperties.TimePostToolHigher = (int)aDlgImportHPGL.HPGL.TimePostToolHigher;
			myHpglProperties.Unit = aDlgImportHPGL.HPGL.Unit;
			myHpglProperties.ViewPropertiesDialog = aDlgImportHPGL.HPGL.ViewProperties;
			// ArcSolution travels as a byte in the dialog and is cast back to the ArcDetail enum
			// here.
			myHpglProperties.ArcSolution = (De.Selmerex.Utility.Formulary.ArcDetail)aDlgImportHPGL.HPGL.ArcSolution;
		}

	}
}
