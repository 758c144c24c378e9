/*
 * Estimates machining time for the vector group and the drill group, one group per pass, by
 * preparing machine data through the base Creator and showing a DlgTimeFind dialog for it. Create
 * starts with vectors if any exist, otherwise with drills, and returns at once when neither has
 * data. After each dialog closes, its ChangeSelect value picks the next group; 0 ends the loop and
 * any other value besides 1 or 2 returns. The base fields myGroup and myTxxList are set before
 * each Prepare call, and Prepare turns a CNCException into a message.
 */
using De.Selmerex.CncGraF.SMC4D.Mill;
using De.Selmerex.Utility.CNC;
using De.Selmerex.CncGraF.Dialog.Edit;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.Utility.Formulary;
using static De.Selmerex.GlView.GLView;

namespace De.Selmerex.CncGraF.Creator.Edit
{
  public class TimeCalculation : SMC4D.Mill.Creator
  {
    public TimeCalculation(CncGraFApp aParent) : base(aParent)
    {
    }

    public void Create()
    {
      // State 1 means vectors and state 2 means drills.
      int                               aState            = 2;
      DlgTimeFind                       aDialog           = null;

      if (myParent.Document.CncEditor.GetVectors().IsData() == true)
      {
        aState                          = 1;
      }
      else if (myParent.Document.CncEditor.GetDrills().IsData() == false)
      {
        return;
      }

      do
      {
        De.Selmerex.SMC4D.Mill.TimeCalculation
                                        aCalculation;

        // Reset on every pass so a failed Prepare can be detected below.
        aDialog                         = null;

        switch (aState)
        {
          case 1 :
            myGroup                     = new De.Selmerex.CncGraF.SMC4D.Mill.Group(1);
            myTxxList                   = myParent.Document.CncEditor.GetVectors().ActiveTools;
            if (Prepare() == true)
            {
              // The calculation gets the connector, a cnc.$$$ file in the current directory and
              // the absolute global position.
              aCalculation
                                        = new De.Selmerex.SMC4D.Mill.TimeCalculation(myParent.Document.Connector,
                                                                                    myParent.Document.CurrentDirectory + "\\cnc.$$$",
                                                                                    myParent.Document.CoordinateAdmin.AbsolutGlobPosition);
              aDialog                   = new DlgTimeFind(myParent, aCalculation, true);
              aDialog.ShowDialog();
            }
            break;


          case 2 :
            myGroup                     = new De.Selmerex.CncGraF.SMC4D.Mill.Group(2);
            myTxxList                   = myParent.Document.CncEditor.GetDrills().ActiveTools;
            if (Prepare() == true)
            {
              aCalculation
                                        = new De.Selmerex.SMC4D.Mill.TimeCalculation(myParent.Document.Connector,
                                                                                    myParent.Document.CurrentDirectory + "\\cnc.$$$",
                                                                                    myParent.Document.CoordinateAdmin.AbsolutGlobPosition);
              // Apart from the group and the tool list, the only difference from case 1 is this
              // false argument.
              aDialog                   = new DlgTimeFind(myParent, aCalculation, false);
              aDialog.ShowDialog();
            }
            break;

          default :
            return;
        }

        // If Prepare fails, no dialog exists for this pass and the method ends.
        if (aDialog == null)
        {
          return;
        }
        // For example, ChangeSelect 2 after the vector dialog switches the next pass to drills.
        aState                          = aDialog.ChangeSelect;
      }
      while (aDialog.ChangeSelect != 0);
    }

    /// <summary>
    /// Returns false after showing the exception's message, ID and additional text; returns true
    /// when CreateData succeeds.
    /// </summary>
    private bool Prepare()
    {
      try
      {
        CreateData(0, true, false);
      }
      catch (CNCException aEx)
      {
        myParent.ShowOK(aEx.Message + aEx.ID, aEx.ID, aEx.AddMessage, MessageBoxIcon.Information);
        return false;
      }
      return true;
    }
  }
}
