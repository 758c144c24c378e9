/*
 * Edits an AIProperties object through DlgImportAIEPS. The values are copied into the dialog and
 * the dialog is shown modally. They are written back only when the dialog closes with OK, so any
 * other result leaves the properties untouched.
 */
using De.Selmerex.AIEPS;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.Parser;
using System.Windows.Forms;
using De.Selmerex.Help;

namespace De.Selmerex.AIEPS
{
    public class ImportAIEPS
    {
        private AIProperties myAIProperties;
        private HelpSettings myHelpSettings;

        public ImportAIEPS(AIProperties aAIProperties,
            HelpSettings aHelpSettings)
        {
            myAIProperties = aAIProperties;
            myHelpSettings = aHelpSettings;
        }

        public void Show(object aFormObject)
        {
            DlgImportAIEPS myDlg = new DlgImportAIEPS(myHelpSettings);
            UpdateToDlgFiles(myDlg);
            // aFormObject becomes the dialog owner and must be an IWin32Window or null; any other
            // type fails the cast.
            DialogResult myDialogResult = myDlg.ShowDialog((IWin32Window)aFormObject);
            if (myDialogResult == DialogResult.OK)
            {
                UpdateFromDlgFiles(myDlg);
            }
        }

        private void UpdateToDlgFiles(DlgImportAIEPS aDlgImportAIEPS)
        {
            aDlgImportAIEPS.Postscript.ArcSolution = (byte)myAIProperties.ArcSolution;
            aDlgImportAIEPS.Postscript.ViewProperties = myAIProperties.ViewPropertiesDialog;
        }

        private void UpdateFromDlgFiles(DlgImportAIEPS aDlgImportAIEPS)
        {
            // Converts by value between the list position and ArcDetail, the reverse of the byte
            // cast in UpdateToDlgFiles.
            myAIProperties.ArcSolution = (ArcDetail)aDlgImportAIEPS.Postscript.ArcSolution;
            myAIProperties.ViewPropertiesDialog = aDlgImportAIEPS.Postscript.ViewProperties;
        }
    }
}
