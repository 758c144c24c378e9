/*
 * Moves the machine to the stored measuring position, either directly or after the user confirms a
 * move dialog, depending on ShowMeasuringDialog. Both paths create a Location, register it with
 * RunTime and then call MoveMeasure with the dialog's X, Y and A flags and the spindle wait flag.
 */
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.CncGraF.Document;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Creator.Move
{
  public class MeasureMove
  {
    CncGraFApp                          myParent;

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="aParent">CncGraFApp</param>
    public  MeasureMove(CncGraFApp aParent)
    {
      myParent                      = aParent;
    }

    /// <summary>
    /// The owner window is used only when the dialog is shown.
    /// </summary>
    public void Move(IWin32Window  owner, bool aSpindleWaitTime)
    {
       DialogMove               aCreator  = new DialogMove(myParent,
                                                              myParent.Document.CncEditor.Edit.Positions.GetMeasure());
      // The dialog is always created, because its X, Y and A say which axes move even when it is
      // not shown; MoveMeasure takes the stored measure position itself.
      Dialog.Move.I_DlgXYZA  aDlg     = (Dialog.Move.I_DlgXYZA)aCreator.Create("48");

      if (myParent.Document.Settings.Location.ShowMeasuringDialog == false)
      {
        SMC4D.Positions.Location     aLocation
             = new SMC4D.Positions.Location(myParent, true, true);
  
        myParent.Document.RunTime.Set(aLocation);

        aLocation.MoveMeasure(aDlg.X, aDlg.Y, aDlg.A, true, false, aSpindleWaitTime);
      }
      else
      {
        // When IgnoreAWhenMeasuringMove is set, the A box is both unchecked and disabled, so the A
        // axis cannot be selected.
        aDlg.CheckBoxA.Checked          = !myParent.Document.Settings.Location.IgnoreAWhenMeasuringMove;
        aDlg.CheckBoxA.Enabled          = !myParent.Document.Settings.Location.IgnoreAWhenMeasuringMove;
        DialogResult             aResult  = aDlg.ShowMoveDialog(owner);

        // Any result other than OK leaves the machine where it is.
        if (aResult == DialogResult.OK)
        {
          SMC4D.Positions.Location     aLocation = new SMC4D.Positions.Location(myParent, true, true);
          
          myParent.Document.RunTime.Set(aLocation);

          aLocation.MoveMeasure(aDlg.X, aDlg.Y, aDlg.A, true, false, aSpindleWaitTime);
        }
      }
    }
  }
}
