/*
 * Runs the machine-setup wizard: a login dialog gates an assistant, and on the assistant's OK its
 * settings are written to a machine XML file and read straight back into the document settings
 * before the views refresh. The external start signal is stopped before the assistant opens and
 * restarted afterwards whatever the assistant returns. The product name and the manual-move
 * settings are then updated.
 */
using System;
using System.Windows.Forms;
using System.IO;
using De.Selmerex.CncGraF.Dialog.Settings.SMC4D;

namespace De.Selmerex.CncGraF.Creator.Settings
{
    public class SMCWizard
    {
        CncGraFApp myParent;

        #region interface Methoden
        public SMCWizard(CncGraFApp aParent)
        {
            myParent = aParent;
        }
        public void Create()
        {
            DlgSMCSettings lDlgSMCSettings = new DlgSMCSettings(myParent);
        	DialogResult lResult = lDlgSMCSettings.ShowDialogLogin();
            if (lResult == DialogResult.OK)
            {
				myParent.Document.ExtStartSignal.Stop();
                DlgSMCAssist lDlgWizard = new DlgSMCAssist(myParent);
                lResult = lDlgWizard.ShowDialog();
                if (lResult == DialogResult.OK)
                {
                    // Example: CurrentDirectory C:\cnc and MachineName Mill give
                    // C:\cnc\machine\Mill.xml.
                    string hDir = myParent.Document.CurrentDirectory + @"\machine\" + lDlgWizard.MachineName + ".xml";
                    Save(hDir, lDlgWizard.CustomerControlSettings);
                    // Load runs after Save even if Save reported an error, and it reads whatever
                    // file exists at that path.
                    Load(hDir);
                    // The editor may be null, so only the machine zoom is guarded; the 3D update
                    // runs regardless.
                    if (myParent.Document.CncEditor != null)
                        myParent.Document.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.ZoomMachine);
                    myParent.Update3DViewAndPositions(false);
                }
                myParent.SetProductName();
                myParent.Document.ExtStartSignal.Start();

                myParent.SetSettingsToManualMoveDialog();

                lDlgWizard.Dispose();
                lDlgWizard = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Creates the machine folder if it is missing; any failure is reported in a message box
        /// and not rethrown.
        /// </summary>
        private void Save(string aFullPath, De.Selmerex.CncGraF.Settings.SMC4D.CustomerControlSettings aCustomerControlSettings)
        {
            try
            {
                string lDirectory = Path.GetDirectoryName(aFullPath);
                if (!Directory.Exists(lDirectory))
                {
                    Directory.CreateDirectory(lDirectory);
                }
                SMCFile lSMC = new SMCFile(myParent.Document.Settings);
                lSMC.Save(aFullPath, aCustomerControlSettings);
            }
            catch (Exception e)
            {
                myParent.ShowOK("cncGraF_84", 84, e.Message, MessageBoxIcon.Error);
            }
        }
        private void Load(string aFile)
        {
            try
            {
                SMCFile lSMC = new SMCFile(myParent.Document.Settings);
                lSMC.Load(aFile);

            }
            catch (Exception e)
            {
                myParent.ShowOK("cncGraF_13", 13, e.Message, MessageBoxIcon.Error);
            }

        }
        #endregion interface Methoden
    }
}
