/*
 * Decides the machine's moves after a job pauses or ends, based on the Job settings, and resets
 * the editor view. Each move path builds a new Location in myLocation, and a failed park or zero
 * move resets the view and kills the runtime. SetDefault clears progress and colours, redraws,
 * clears the editor selection, refreshes the pins and sets IsFinalize. At job end, an automatic
 * tool put-off takes priority over every Job option. After a pause, the Location's status events
 * go to OnPauseLocationEventHandler, which asks a yes/no question and may open the pause dialog.
 */
namespace De.Selmerex.CncGraF.SMC4D.Mill {
    using System;
    using System.Windows.Forms;

    using De.Selmerex.CncGraF;
    using De.Selmerex.CncGraF.Events;
    using De.Selmerex.CncGraF.Document;
    using De.Selmerex.CncGraF.SMC4D.AutoTool;
    using De.Selmerex.CncGraF.SMC4D.Positions;
    using De.Selmerex.Editor.View;
    using De.Selmerex.SMC4D;
    using De.Selmerex.SMC4D.Basics;
    using De.Selmerex.CncGraF.Creator.Edit;
    using De.Selmerex.CncGraF.Creator.Move;
    using De.Selmerex.SMC4D.Mill;

    /// <summary>
    /// Behandlung Ende Durchlauf
    /// Performing job-end.
    /// </summary>
    public class JobEnd {
        private CncGraFApp myParent;
        private Location myLocation;
        /// <summary>
        /// Only ever set to true within this class.
        /// </summary>
        private bool myFinalize;

        public JobEnd(CncGraFApp aParent) {
            myParent = aParent;
        }

        public void SetDefault() {
            myParent.Document.CncEditor.View.ClearVectorTxxColorTypical();
            myParent.Document.CncEditor.View.ClearDrillTxxColorTypical();
            myParent.Document.CncEditor.View.Progress.Clear();
            myParent.Document.CncEditor.View.SetToolColor();
            myParent.Document.CncEditor.View.Draw(Drawing.Redraw);
            myParent.SelectEntityinSyntaxEditor(-1);
            myParent.UpdatePinStatusInManualMove();
            myFinalize = true;
        }

        /// <summary>
        /// Zugriff, ob diese Methode durchlaufen wurde
        /// </summary>
        public bool IsFinalize {
            get {
                return myFinalize;
            }
        }

        public void MoveAfterPause(ZeroZ aZero) {
            myLocation = new Location(myParent,true,true);

            myLocation.OnStatusEventHandler += new Location.StatusEventHandler(OnPauseLocationEventHandler);
            // Options are checked in the order hill, park, zero, and only the first one that is on
            // is used; if none is on, no move is made.
            if (myParent.Document.Settings.Job.AfterPauseHill) {
                // The hill move's result is not checked, unlike the park and zero moves.
                myLocation.MoveHill(aZero,true);
            }
            else if (myParent.Document.Settings.Job.AfterPausePark) {
                if (!myLocation.MovePark(true,true,true, true, true)) {
                    SetDefault();
                    myParent.Document.RunTime.Kill();
                }
            }
            else if (myParent.Document.Settings.Job.AfterPauseZero) {
                if (!myLocation.MoveZeroWithScanCorrection(true)) {
                    SetDefault();
                    myParent.Document.RunTime.Kill();
                }
            }
        }

        #region alles nachdem pause gedrückt wird
        public bool NotPUafterPause() {
            // Returns true only when both hill-after-pause and NotPUafterPause are on; in that
            // case a fresh Location's switches are reset.
            if (myParent.Document.Settings.Job.AfterPauseHill && myParent.Document.Settings.NotPUafterPause) {
                myLocation = new Location(myParent,true,true);

                myLocation.ResetSwitches();
                return true;
            }
            return false;
        }
        #endregion

        #region private
        private void OnPauseLocationEventHandler(object source, StatusEventArgs e) {
            bool vRes;
            // Status 1001 reuses the message of 1004; any other status uses its own key, for
            // example 1003 gives "stepcontrol_1003".
            if (e.Status == 1001) {
                vRes = myParent.ShowYesNo("stepcontrol_" + 1004, 1004, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes);
            }
            else {
                vRes = myParent.ShowYesNo("stepcontrol_" + e.Status, e.Status, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes);
            }
            if (vRes) {
                // With DisableMessageBoxes on, the pause dialog is never opened; the same flag is
                // also passed to ShowYesNo.
                if (!myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes) {
                    De.Selmerex.CncGraF.Creator.Edit.Pause.ShowDlg(myParent);
                }
            }
        }
        #endregion

        public void MoveAfterEnd(AutoToolPutOff aAutoToolPutOff, ZeroZ aZero) {
            // The put-off runs when AutoToolChange exists and asks for it; the object passed in is
            // replaced by a new one, so the caller's reference does not change.
            if (myParent.Document.Settings.AutoToolChange != null && myParent.Document.Settings.AutoToolChange.GetAfterEndPutOff(myParent.Document.Settings.Editor.AutoTool)) {
                aAutoToolPutOff = new AutoToolPutOff(myParent, true, true);
                aAutoToolPutOff.PutOff(
                    myParent.Document.Settings.AutoToolChange.Reference,
                    myParent.Document.Settings.AutoToolChange.SpeedReference, 
                    true);
            }
            else {
                myLocation = new Location(myParent,true,true);
                if (myParent.Document.Settings.Job.AfterEndHill) {
                    myLocation.MoveHill(aZero,true);
                }
                else if (myParent.Document.Settings.Job.AfterEndPark) {
                    if (!myLocation.MovePark(true, true, true, true, true)) {
                        SetDefault();
                        myParent.Document.RunTime.Kill();
                    }
                }
                else if (myParent.Document.Settings.Job.AfterEndZero) {
                    if (!myLocation.MoveZeroWithScanCorrection(true)) {
                        SetDefault();
                        myParent.Document.RunTime.Kill();
                    }
                }
                else if (myParent.Document.Settings.Job.AfterEndReference
                    || myParent.Document.Settings.Job.AfterEndReferenceSpeed){
                    // The reference tour runs as a dialog and the runtime is killed afterwards;
                    // this branch does not call SetDefault.
                    ReferenceTour vReferenceTour = new ReferenceTour(myParent);

                    vReferenceTour.StartAsDialog(myParent, true, myParent.Document.Settings.Job.AfterEndReferenceSpeed);
                    myParent.Document.RunTime.Kill();
                }
                else {
                    // When no end option is on, the runtime is killed first and then the view is
                    // reset.
                    myParent.Document.RunTime.Kill();
                    SetDefault();
                }
            }
        }
    }
}
