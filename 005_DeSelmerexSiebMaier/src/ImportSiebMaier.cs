/*
 * Connects a shared SiebMaierProperties object to the import dialog. Show copies the three
 * settings into a new dialog and runs it modally. Only if the user closes it with OK are the
 * settings copied back, so cancelling leaves the properties untouched. The properties object is
 * held by reference, so accepted changes are visible to whoever passed it in.
 */
namespace De.Selmerex.SiebMaier
{
	/// <summary>
	/// GUI Zugang.
	/// </summary>
	public class ImportSiebMaier 
	{
		private De.Selmerex.Utility.CNC.SiebMaierProperties mySiebMaierProperties;
        private De.Selmerex.Help.HelpSettings myHelpSettings;
	


		public ImportSiebMaier(De.Selmerex.Utility.CNC.SiebMaierProperties aSiebMaierProperties, De.Selmerex.Help.HelpSettings aHelpSettings) 
		{
			mySiebMaierProperties = aSiebMaierProperties;
            myHelpSettings = aHelpSettings;
		}
		

		public void Show(object aFormObject)
		{
			DlgImportSiebMaier myDlgImportSiebMaier = new DlgImportSiebMaier(myHelpSettings);
			UpdateToDlgFiles(myDlgImportSiebMaier);

			// The owner is cast to IWin32Window, so a non-null aFormObject of any other type
			// throws InvalidCastException.
			System.Windows.Forms.DialogResult myDialogResult = myDlgImportSiebMaier.ShowDialog(
				(System.Windows.Forms.IWin32Window)aFormObject);

			if (myDialogResult == System.Windows.Forms.DialogResult.OK)
				UpdateFromDlgFiles(myDlgImportSiebMaier);
		}
		

		private void UpdateToDlgFiles(DlgImportSiebMaier aDlgImportSiebMaier)
		{
			aDlgImportSiebMaier.SiebMaier.Always5SiebMaier = mySiebMaierProperties.Always5SiebMaier;
			aDlgImportSiebMaier.SiebMaier.Unit = mySiebMaierProperties.Unit;
            aDlgImportSiebMaier.SiebMaier.ViewProperties = mySiebMaierProperties.ViewPropertiesDialog;
		}


		private void UpdateFromDlgFiles(DlgImportSiebMaier aDlgImportSiebMaier)
		{
			mySiebMaierProperties.Always5SiebMaier = aDlgImportSiebMaier.SiebMaier.Always5SiebMaier;
			mySiebMaierProperties.Unit = aDlgImportSiebMaier.SiebMaier.Unit;
			mySiebMaierProperties.ViewPropertiesDialog = aDlgImportSiebMaier.SiebMaier.ViewProperties;
		}

	}
}
