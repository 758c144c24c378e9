/*
 * Edits a DXFProperties object through a modal DlgImportDxf. Show copies unit, arc detail, Z
 * handling and the view flag into the dialog and shows it over the given owner. It writes the
 * values back only when the dialog returns OK. Any other result, such as closing the window,
 * leaves the properties untouched.
 */
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Help;

namespace De.Selmerex.DXF
{
	/// <summary>
	/// Zusammenfassung für ImportDXF.
	/// </summary>
	public class ImportDXF
	{
		private DXFProperties myDXFProperties;
		private HelpSettings myHelpSettings;


		public ImportDXF(DXFProperties aDXFProperties, HelpSettings aHelpSettings)
		{
			myDXFProperties = aDXFProperties;
			myHelpSettings = aHelpSettings;
		}

		/// <args>aFormObject -> this-object from the form where you call this method</args>
		public void Show(object aFormObject)
		{
			DlgImportDxf dlg = new DlgImportDxf(myHelpSettings);
			UpdateToDlgFiles(dlg);
			// aFormObject must implement IWin32Window, for example a Form; any other object makes
			// this cast throw InvalidCastException before the dialog appears.
			System.Windows.Forms.DialogResult drc = dlg.ShowDialog((System.Windows.Forms.IWin32Window)aFormObject);

			if ( drc == System.Windows.Forms.DialogResult.OK)
			{
				UpdateFromDlgFiles(dlg);
			}


		}

		private void UpdateToDlgFiles(DlgImportDxf aDlgImportDxf)
		{
			aDlgImportDxf.DXF.Unit = myDXFProperties.Unit;
			// The ArcDetail value becomes the combo box index through a byte cast, so enum value n
			// selects entry n; UpdateFromDlgFiles reverses this cast.
			aDlgImportDxf.DXF.ArcSolution = (byte)myDXFProperties.ArcDetail;
			aDlgImportDxf.DXF.IgnoreZ = myDXFProperties.IgnoreZ;
			aDlgImportDxf.DXF.ViewProperties = myDXFProperties.ViewPropertiesDialog;
		}

		private void UpdateFromDlgFiles(DlgImportDxf aDlgImportDxf)
		{
			myDXFProperties.Unit = aDlgImportDxf.DXF.Unit;
			myDXFProperties.ArcDetail = (ArcDetail)aDlgImportDxf.DXF.ArcSolution;
			myDXFProperties.IgnoreZ = aDlgImportDxf.DXF.IgnoreZ;
            myDXFProperties.ViewPropertiesDialog = aDlgImportDxf.DXF.ViewProperties;
		}
	}
}
