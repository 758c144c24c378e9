/*
 * Keeps at most one simulation dialog open. Start creates and shows it, or brings an existing one
 * forward, and the Disposed handler clears the reference so the next Start builds a new one.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Move;

namespace De.Selmerex.CncGraF.Creator.Move {
	/// <summary>
	/// Erstellt Form DlgSteuerung - Simulation
	/// </summary>
	public class StartSimulation {
		#region private properties and variables
		private CncGraFApp myParent;
        private DlgSimulation myDlgSimulation;
		#endregion
		#region Constructor
		public StartSimulation(CncGraFApp aParent) {
			myParent = aParent;
		}
		#endregion
		
		#region Dialog
		public void Start() {
			// DlgSteauerung - Simulation erzeugen
            if (myDlgSimulation == null) {
                myDlgSimulation = new DlgSimulation(myParent);
                myDlgSimulation.Disposed += new System.EventHandler(this.myDlgSimulation_Disposed);
                myDlgSimulation.Show();
                // As an owned form it stays above the parent and is minimized with it.
                myParent.AddOwnedForm(myDlgSimulation);
                myParent.Update();
            }
			else {
                myDlgSimulation.Select();
			}
		}
		#endregion
		#region private Methods
        private void myDlgSimulation_Disposed(object sender, System.EventArgs e) {
            myDlgSimulation = null;
            // Gives focus back to the main window once the dialog is gone.
            myParent.Focus();
        }
		#endregion  
	}
}
