using De.Selmerex.CncGraF.Dialog.Move;
using De.Selmerex.CncGraF.SMC4D.Positions;

namespace De.Selmerex.CncGraF.Creator.Move
{
	/// <summary>
	/// Moves the machine to the stored park position. Settings decide whether a confirming dialog
	/// is shown first.
	/// </summary>
	public class ParkMove
	{
        private CncGraFApp myParent;

        public ParkMove(CncGraFApp aParent)
        {
            myParent = aParent;
        }

        public void Move(System.Windows.Forms.IWin32Window owner)
        {
            DialogMove myDialogMove = new DialogMove(myParent, myParent.Document.CncEditor.Edit.Positions.GetPark());
            // The dialog is created even when it is not shown, because its X, Y, Z and A say which
            // axes move; MovePark takes the stored park position itself.
            I_DlgXYZA _dlgXYZA = (I_DlgXYZA)myDialogMove.Create("47");
            // Without the dialog the move starts at once, with no chance to cancel.
            if (!myParent.Document.Settings.Location.ShowParkDialog)
            {
                Location myLocation = new Location(myParent, true, true);
                myParent.Document.RunTime.Set(myLocation);
                myLocation.MovePark(_dlgXYZA.X, _dlgXYZA.Y, _dlgXYZA.Z, _dlgXYZA.A, true);
                return;
            }

            System.Windows.Forms.DialogResult _result = _dlgXYZA.ShowMoveDialog(owner);
            // Any result other than OK leaves the machine where it is.
            if (_result == System.Windows.Forms.DialogResult.OK)
            {
                Location myLocation = new Location(myParent, true, true);

                // The move is registered as the running task before it starts.
                myParent.Document.RunTime.Set(myLocation);
                myLocation.MovePark(_dlgXYZA.X, _dlgXYZA.Y, _dlgXYZA.Z, _dlgXYZA.A, true);
            }
        }
    }
}
