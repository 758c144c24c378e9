/*
 * Applies SkalpCorrection to the editor's vector data after the user confirms a dialog. Create
 * proceeds only when vectors exist and their dimension is Level3D; the dialog is filled from and
 * copied back through Document.Dialog. CreateCorrection then builds the corrector with SetSkalp
 * and runs it under a progress dialog. If the run is not aborted, it replaces the vector list with
 * the result and moves that result back to the old minimum corner.
 */
using System.Collections.Generic;
using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.Skalp;

namespace De.Selmerex.CncGraF.Creator.Edit
{
  public class SkalpCalculate
  {
    private CncGraFApp                  myParent;
    /// <summary>
    /// Captured in the constructor; SetSkalp reads its values anew on every run.
    /// </summary>
    private SkalpSettings               mySkalpSettings;
    /// <summary>
    /// Rebuilt by SetSkalp for each run; GeResult supplies the new vector list.
    /// </summary>
    private SkalpCorrection             mySkalp;

    public SkalpCalculate(CncGraFApp aParent)
    {
      myParent                       = aParent;
      mySkalpSettings                = myParent.Document.Settings.Skalp;
    }

    public void Create()
    {
      if (myParent.Document.CncEditor.GetVectors().List.Count > 0
        && myParent.Document.CncEditor.GetVectors().GetDimension() == De.Selmerex.Utility.CNC.Dimension.Level3D)
      {
        Dialog.Edit.DlgSkalp            aDlg            = new Dialog.Edit.DlgSkalp(myParent.Document);

        myParent.Document.Dialog.UpdateToDlgSkalp(aDlg);

        System.Windows.Forms.DialogResult
                                        aResult         = aDlg.ShowDialog();

        // Only OK applies the correction; any other result leaves the data untouched.
        if (aResult == System.Windows.Forms.DialogResult.OK)
        {
          myParent.Document.Dialog.UpdateFromDlgSkalp(aDlg);
          CreateCorrection();
        }
      }
    }

    private void CreateCorrection()
    {
      if (myParent.Document.CncEditor.GetVectors().List.Count > 0)
      {
        SetSkalp();
        De.Selmerex.CncGraF.Dialog.Info.DlgProgressSkalp
                                        aDialog         = new Dialog.Info.DlgProgressSkalp("NC-EAS(Y)", mySkalp);
        aDialog.ShowDialog();
        // An aborted run leaves the vectors as they were, with no undo saved and no radius data
        // deleted.
        if (aDialog.Aborted == false)
        {
          RadiusCorrection               aRadius        = new RadiusCorrection(myParent);
          // The old minimum corner is captured in millimetres before the list is replaced, so
          // SetVectorsToArea can place the result where the previous drawing started.
          De.Selmerex.Utility.Formulary.PointD
                                        aPoint          = GetDrawMin();

          // When radius data exists it is deleted through Del; otherwise an undo snapshot is
          // saved.
          if (aRadius.IsRadius() == false)
          {
            myParent.Document.CncEditor.Edit.Undo.Save();
          }
          else
          {
            aRadius.Del();
          }
          myParent.Document.CncEditor.GetVectors().List = mySkalp.GeResult();
          // Min and max are recomputed for the new list before the move uses them.
          myParent.Document.CncEditor.GetVectors().UpdateMinMax();

          myParent.Document.CncEditor.Edit.Move.SetVectorsToArea(aPoint.X, aPoint.Y, false);
          myParent.Document.CncEditor.View.Draw(default(De.Selmerex.Editor.View.Drawing));
        }
      }
    }

    private void SetSkalp()
    {
      // Lengths are divided by the editor unit; an offset of 2 with a unit of 0.01 becomes 200.
      mySkalp                          = new SkalpCorrection(myParent.Document.CncEditor.GetVectors(),
                                                    mySkalpSettings.StartAngle,
                                                    (float)(mySkalpSettings.Offset / myParent.Document.Settings.Editor.Unit),
                                                    mySkalpSettings.Scale);
      if (mySkalpSettings.Align == true)
      { // Schreibrichtung nach oben
        mySkalp.SetAlignment((float)(mySkalpSettings.Distance / myParent.Document.Settings.Editor.Unit),
                             (float)(mySkalpSettings.Length / myParent.Document.Settings.Editor.Unit));
      }
    }

    /// <summary>
    /// Converts the vectors' minimum from file units to millimetres, using the editor's unit and
    /// selected XY factor.
    /// </summary>
    private De.Selmerex.Utility.Formulary.PointD GetDrawMin()
    {
      float aX = myParent.Document.CncEditor.GetVectors().Min.X;
      float aY = myParent.Document.CncEditor.GetVectors().Min.Y;

      De.Selmerex.Utility.Formulary.PointD aPoint 
            = myParent.Document.CncEditor.Calculation.GetPointFFromFileToMM(myParent.Document.CncEditor.Settings.Unit,
                                                                            myParent.Document.CncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                            aX, aY);
      return aPoint;
    }
  }
}
