/*
 * Shows, loads and saves the controller settings dialogs, and brings the application up to date
 * after a confirmed change. The external start signal is stopped while a dialog is open and
 * started again afterwards, whatever the result. Show records each axis's steps per mm before the
 * dialog opens. Reference compares these with the new values and starts a reference tour when any
 * axis changed and the connector is enabled.
 */
using System;
using System.Windows.Forms;

using De.Selmerex.CncGraF.Dialog.Settings.SMC4D;
using De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2;
using De.Selmerex.CncGraF.Creator.Move;

namespace De.Selmerex.CncGraF.Creator.Settings
{
    /// <summary>
    /// Zusammenfassung für SMCSettings.
    /// </summary>
    public class SMCSettings
    {
        private CncGraFApp myParent;
        /// <summary>
        /// These fields hold the steps-per-mm snapshot taken by SetStepMM; Open does not refresh
        /// it, so Reference after a load compares against the values captured by the last Show.
        /// </summary>
        private double myStepMMX;
        private double myStepMMY;
        private double myStepMMZ;
        private double myStepMMA;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SMCSettings(CncGraFApp aParent)
        {
            myParent = aParent;
        }

        /// <summary>
        /// Zeigt den Dialog "SMC-Einstellungen" auf dem Bildschirm an.
        /// </summary>
        public void Show()
        {
            // The dialog is not offered while a run is in progress; the call then does nothing.
            if (!myParent.Document.RunTime.IsRun())
            {
                myParent.Cursor = Cursors.WaitCursor;
                myParent.Document.ExtStartSignal.Stop();
                this.SetStepMM();

                IDlgSMCSettings myDialog = null;
                // A controller named "smc4d-u2" gets its own dialog, and any other name gets the
                // standard one; both are used through the same interface.
                if (De.Selmerex.SMC4D.Basics.SMCInfo.GetSMCName() == "smc4d-u2")
                {
                    DlgSMCSettingsU2 myDlgU2 = new DlgSMCSettingsU2(myParent);
                    myDialog = myDlgU2 as IDlgSMCSettings;
                }
                else
                {
                    DlgSMCSettings myDlg = new DlgSMCSettings(myParent);
                    myDialog = myDlg as IDlgSMCSettings;
                }
                myParent.Cursor = Cursors.Default;
                // Manual move values are pulled into the settings before the dialog shows them,
                // and pushed back to the manual move dialog after OK.
                myParent.UpdateSettingsFromManualMoveDialog();
                DialogResult mySwitch = myDialog.ShowDialogWithPassword();

                if (mySwitch == DialogResult.OK)
                {
                    // Order on OK: input devices are recreated, then the view, 3D positions, bars
                    // and Z2 are refreshed, and Reference runs last.
                    myParent.Document.CreateInputDevices();
                    if (myParent.Document.CncEditor != null)
                        myParent.Document.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.ZoomAll);
                    myParent.Update3DViewAndPositions(false);
                    myParent.InitAbsRelBars();
                    myParent.SetSettingsToManualMoveDialog();
                    myParent.InitZ2();
                    this.Reference();
                }
                myParent.Document.ExtStartSignal.Start();
                myDialog.Dispose();
                myDialog = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Die SMC-Einstellungen aus einer Datei laden.
        /// </summary>
        public void Open()
        {
            myParent.Document.ExtStartSignal.Stop();
            DlgSMCSettingsLoad myDialog = new DlgSMCSettingsLoad(myParent);
            DialogResult mySwitch = myDialog.ShowDialogWithPassword();
            if (mySwitch == DialogResult.OK)
            {
                if (myParent.Document.CncEditor != null)
                    myParent.Document.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.ZoomMachine);
                myParent.Update3DViewAndPositions(false);
                myParent.InitAbsRelBars();
                myParent.SetSettingsToManualMoveDialog();
                myParent.InitZ2();
                this.Reference();
            }
            else
            {
                // On cancel, the SMC axis lengths for X, Y, Z and A are reset from the editor's
                // axis lengths.
                myParent.Document.Settings.SMC.AxisX.AxisLength = myParent.Document.Settings.Editor.AxisLength.X;
                myParent.Document.Settings.SMC.AxisY.AxisLength = myParent.Document.Settings.Editor.AxisLength.Y;
                myParent.Document.Settings.SMC.AxisZ.AxisLength = myParent.Document.Settings.Editor.AxisLength.Z;
                myParent.Document.Settings.SMC.AxisA.AxisLength = myParent.Document.Settings.Editor.AxisLength.A;
            }
            // The product name is refreshed whether or not a file was loaded.
            myParent.SetProductName();
            myParent.Document.ExtStartSignal.Start();
            myDialog.Dispose();
            myDialog = null;
            GC.Collect();
        }

        /// <summary>
        /// Die SMC-Einstellungen in eine Datei schreiben.
        /// </summary>
        public void Save()
        {
            DlgSMCSettingsSave myDialog = new DlgSMCSettingsSave(myParent);
            myDialog.ShowDialogWithPassword();
            myDialog.Dispose();
            myDialog = null;
            GC.Collect();
        }

        private void SetStepMM()
        {
            myStepMMX = myParent.Document.Settings.SMC.GetStepsMMX();
            myStepMMY = myParent.Document.Settings.SMC.GetStepsMMY();
            myStepMMZ = myParent.Document.Settings.SMC.GetStepsMMZ();
            myStepMMA = myParent.Document.Settings.SMC.GetStepsMMA();
        }

        private void Reference()
        {
            if (myParent.Document.Connector.Enabled)
            {
                double myMMXCurr = myParent.Document.Settings.SMC.GetStepsMMX();
                double myMMYCurr = myParent.Document.Settings.SMC.GetStepsMMY();
                double myMMZCurr = myParent.Document.Settings.SMC.GetStepsMMZ();
                double myMMACurr = myParent.Document.Settings.SMC.GetStepsMMA();

                // Exact comparison: any change, e.g. X going from 200 to 400 steps per mm, opens
                // the reference tour dialog, while unchanged values skip it.
                if (myStepMMX != myMMXCurr || myStepMMY != myMMYCurr ||
                    myStepMMZ != myMMZCurr || myStepMMA != myMMACurr)
                {
                    ReferenceTour myRefTour = new ReferenceTour(myParent);
                    myRefTour.StartAsDialog(myParent, false, false);
                }
            }
        }
    }
}
