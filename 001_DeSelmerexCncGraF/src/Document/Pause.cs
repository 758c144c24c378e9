/*
 * Holds the state of one job pause: a tool-change flag, an ID, whether the pause is to be
 * executed, a repeat count and where its tool sits in a tool list. Reset clears the pause position
 * in the editor settings and removes the pause markers from the mill polygon list and the drill
 * list. AutoToolHoodMonitoring uses a modal dialog to ask whether the automatic tool hood is open,
 * but only when that monitoring is switched on in the settings.
 */
using System.Windows.Forms;
using System.Collections;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.Editor;
using De.Selmerex.CncGraF.SMC4D.Mill;
using De.Selmerex.CncGraF.Dialog.Move;

namespace De.Selmerex.CncGraF.Document {
    public class Pause {
        bool myChangeTools;
        int myID;
        bool myExecute;
        int myTxxIndex;
        int myRepeat;
        public bool ChangeTools {
            set {
                myChangeTools = value;
            }
            get {
                return myChangeTools;
            }
        }
        public int ID {
            set {
                myID = value;
            }
            get {
                return myID;
            }
        }
        public bool Execute {
            get {
                return myExecute;
            }
            set {
                myExecute = value;
            }
        }
        /// <summary>
        /// Read-only from outside; only SetTxxIndex changes it, and it stays 0 until a match is
        /// found.
        /// </summary>
        public int TxxIndex {
            get {
                return myTxxIndex;
            }
        }
        public int Repeat {
            get {
                return myRepeat;
            }
            set {
                myRepeat = value;
            }
        }
        /// <summary>
        /// Scans the whole list and stores the index of the entry whose T equals aTxx. With
        /// duplicates the last match wins. With no match the previous index is kept.
        /// </summary>
        public void SetTxxIndex(ArrayList aTxxList, byte aTxx) {
            for (int i = 0; i < aTxxList.Count; ++i) {
                if (((Txx)aTxxList[i]).T == aTxx) {
                    myTxxIndex = i;
                }
            }
        }
        /// <summary>
        /// IsPause returns -1 when a list holds no pause, so each DelPause runs only for a found
        /// index. Position and Execute are cleared first, so the pause is switched off even when
        /// neither list has a marker.
        /// </summary>
        public void Reset(CncEditor aEditor) {
            int myIndex;
            aEditor.Settings.Pause.Position = null;
            this.myExecute = false;
            myIndex = aEditor.Edit.Radius.GetMillPolygonList().IsPause();
            if (myIndex != -1) {
                aEditor.Edit.Radius.GetMillPolygonList().DelPause(myIndex);
            }
            myIndex = aEditor.GetDrills().IsPause();
            if (myIndex != -1) {
                aEditor.GetDrills().DelPause(myIndex);
            }
        }
    }
    public class AutoToolHoodMonitoring {
        public AutoToolHoodMonitoring() {
        }
        /// <summary>
        /// Returns true without asking when monitoring is off, so callers go on as if the hood were
        /// open. Otherwise the result is read from the dialog after ShowDialog returns.
        /// </summary>
        public bool IsAutoToolHoodOpen(CncGraFApp aParent) {
            if (aParent.Document.Settings.AutoToolChange.AutoToolHoodMonitoring.On) {
                Dialog.Move.DlgAutoToolMonitoring myDlg =
                    new De.Selmerex.CncGraF.Dialog.Move.DlgAutoToolMonitoring(aParent);
                myDlg.ShowDialog(aParent);
                return myDlg.IsAutoToolHoodOpen;
            }
            else {
                return true;
            }
        }
    }
}
