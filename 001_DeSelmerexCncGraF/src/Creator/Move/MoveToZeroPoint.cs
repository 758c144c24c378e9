/*
 * Moves the machine to the stored zero point, either at once or after a move dialog that is preset
 * with the zero's X, Y, Z and A and lets the user change them. Settings.Location decides whether
 * the dialog is shown and whether Z, and with Z2 also A, may take part in the move.
 */
using De.Selmerex.Utility.CNC;

using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.CncGraF.Dialog.Move;

namespace De.Selmerex.CncGraF.Creator.Move
{
    public class MoveToZeroPoint
    {
        private CncGraFApp myParent;

        public MoveToZeroPoint(CncGraFApp aParent)
        {
            myParent = aParent;
        }

        public void Move(System.Windows.Forms.IWin32Window owner)
        {
            DialogMove dlgMove = new DialogMove(myParent, myParent.Document.CncEditor.Edit.Positions.GetZero());
            // The created dialog is used only through I_DlgXYZA, whose X, Y, Z and A give the
            // target coordinates passed to MoveZero.
            I_DlgXYZA iDlg = (I_DlgXYZA)dlgMove.Create("46");
            // Without the dialog, the move uses the values the dialog was created with, which come
            // from GetZero.
            if (!myParent.Document.Settings.Location.ShowZeroDialog)
            {
                Location aLocation = new Location(myParent, true, true);
                aLocation.MoveZero(iDlg.X, iDlg.Y, iDlg.Z ,iDlg.A, true);
            }
            else
            {
                // When zero moves in Z are off, the Z box is cleared and locked; with Z2 enabled
                // the A box is locked the same way.
                if (!myParent.Document.Settings.Location.ZeroMoveInZ)
                {
                    iDlg.CheckBoxZ.Checked = false;
                    iDlg.CheckBoxZ.Enabled = false;
                    if (myParent.Document.Settings.SMC.Z2.On)
                    {
                        iDlg.CheckBoxA.Checked = false;
                        iDlg.CheckBoxA.Enabled = false;
                    }
                }
                System.Windows.Forms.DialogResult res = iDlg.ShowMoveDialog(owner);
                // Any result other than OK leaves the machine where it is.
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    Location aLocation = new Location(myParent, true, true);

                    aLocation.MoveZero(iDlg.X, iDlg.Y, iDlg.Z , iDlg.A, true);
                }
            }
        }
    }
}
