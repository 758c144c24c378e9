/*
 * Builds the move dialog that matches the machine's axis and rotation settings and returns it as
 * object, which callers cast to I_DlgXYZA. The dialog title is the document's resource string for
 * "cncGraF_" plus the given number, so "47" looks up "cncGraF_47".
 */
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Dialog.Move;


namespace De.Selmerex.CncGraF.Creator.Move
{
	public class DialogMove
	{
        private CncGraFApp myParent;
        private De.Selmerex.Utility.CNC.Position myPosition;

        public DialogMove(CncGraFApp aParent, De.Selmerex.Utility.CNC.Position aPosition)
        {
            myParent = aParent;
            myPosition = aPosition;
        }

        public object Create(string aNumber)
        {
            // The XYZA dialog is built first as the default and is the only one given the stored
            // position; it is replaced when one of the rotation cases below applies.
            I_DlgXYZA _dlg = new DlgXYZA(myParent.Document.GetResourceString("cncGraF_" + aNumber), myParent.Document.Settings.SMC, myPosition);
            // The X rotation case is tested before the Y case, so when both rotation axes are
            // flagged and axis A is off, DlgRotateYZA is chosen.
            if (!myParent.Document.Settings.SMC.AxisA.On && myParent.Document.Settings.SMC.Rotate.XAxis && myParent.Document.Settings.SMC.Rotate.On)
            {
                _dlg = new DlgRotateYZA(myParent.Document.GetResourceString("cncGraF_" + aNumber), myParent.Document.Settings.SMC);
            }
            else if (!myParent.Document.Settings.SMC.AxisA.On && myParent.Document.Settings.SMC.Rotate.YAxis && myParent.Document.Settings.SMC.Rotate.On)
            {
                _dlg = new DlgXRotateZA(myParent.Document.GetResourceString("cncGraF_" + aNumber), myParent.Document.Settings.SMC);
            }
            else if (myParent.Document.Settings.SMC.AxisA.On && myParent.Document.Settings.SMC.Rotate.On)
            {
                _dlg = new DlgXYZRotate(myParent.Document.GetResourceString("cncGraF_" + aNumber), myParent.Document.Settings.SMC);
            }
            return _dlg;
        }
    }
}
