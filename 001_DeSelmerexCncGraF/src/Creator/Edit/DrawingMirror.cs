/*
 * Runs the mirror dialog and, on OK, copies its choices into the document settings and mirrors the
 * part of the drawing picked by Settings.Group: 2 mirrors vectors and drills, 0 only vectors, 1
 * only drills, 3 only the selection. XAchseSpiegeln is passed to every mirror and move call and
 * picks both the mirror axis and the axis of any later shift. When MaterialMirror is set for
 * groups 0 to 2, the mirrored elements are shifted by the offset GetMaterialMove returns, and
 * their extents are recomputed. The 2D and 3D views are redrawn with zoom-all only after OK.
 */
using System.Windows.Forms;

using De.Selmerex.CncGraF.Document;
using De.Selmerex.Editor.View;
using De.Selmerex.GlView;
using De.Selmerex.CncGraF.Dialog.Edit;
using De.Selmerex.CncGraF.Dialog.Info;

namespace De.Selmerex.CncGraF.Creator.Edit
{
    public class DrawingMirror
    {
        private CncGraFDoc myDocument;
        private CncGraFApp myParent; 

        public DrawingMirror(CncGraFApp aParent)
        {
            myParent = aParent;
            myDocument = myParent.Document;
        }

        /// <summary>
        /// The dialog is preloaded from the settings before it is shown, and settings are written
        /// back only on OK, so Cancel changes neither the settings nor the drawing and skips the
        /// redraw.
        /// </summary>
        public void Create()
        {
            DlgMirror dlg = new DlgMirror(myDocument);
            myDocument.Dialog.UpdateToDlgMirror(dlg);
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                myDocument.Dialog.UpdateFromDlgMirror(dlg);

                // The group tests are separate ifs rather than else-ifs; each reads Settings.Group
                // again, and a value other than 0 to 3 mirrors nothing but still redraws.
                if (myDocument.Settings.Group == 2)
                {
                    myDocument.CncEditor.Edit.Mirror.MirrorAll(myDocument.Settings.Drawing.XAchseSpiegeln);
                    if (myDocument.Settings.Drawing.MaterialMirror)
                    {
                        if (myDocument.Settings.Drawing.XAchseSpiegeln)
                        {
                            // GetMaterialMove is asked with true for the vector offset and with
                            // false for the drill offset, so the two sets can be shifted by
                            // different amounts; with XAchseSpiegeln set, the shift goes into the
                            // second argument of MoveVectorsRelative and MoveDrillsRelative,
                            // otherwise into the first.
                            double offX = myDocument.CncEditor.Edit.Move.GetMaterialMove(myDocument.Settings.Drawing.XAchseSpiegeln, true);
                            myDocument.CncEditor.Edit.Move.MoveVectorsRelative(0, offX, false);
                            offX = myDocument.CncEditor.Edit.Move.GetMaterialMove(myDocument.Settings.Drawing.XAchseSpiegeln, false);
                            myDocument.CncEditor.Edit.Move.MoveDrillsRelative(0, offX, false);
                        }
                        else
                        {
                            double offY = myDocument.CncEditor.Edit.Move.GetMaterialMove(myDocument.Settings.Drawing.XAchseSpiegeln, true);
                            myDocument.CncEditor.Edit.Move.MoveVectorsRelative(offY, 0, false);
                            offY = myDocument.CncEditor.Edit.Move.GetMaterialMove(myDocument.Settings.Drawing.XAchseSpiegeln, false);
                            myDocument.CncEditor.Edit.Move.MoveDrillsRelative(offY, 0, false);
                        }

                        // Extents are recomputed after the shift so the ZoomAll redraw below fits
                        // the moved geometry.
                        myDocument.CncEditor.GetVectors().UpdateMinMax();
                        myDocument.CncEditor.GetDrills().UpdateMinMax();

                    }
                }
                if (myDocument.Settings.Group == 0)//Vectoren
                {
                    myDocument.CncEditor.Edit.Mirror.MirrorVectors(myDocument.Settings.Drawing.XAchseSpiegeln);
                    if (myDocument.Settings.Drawing.MaterialMirror)
                    {

                        if (myDocument.Settings.Drawing.XAchseSpiegeln)
                        {
                            double offX = myDocument.CncEditor.Edit.Move.GetMaterialMove(myDocument.Settings.Drawing.XAchseSpiegeln, true);
                            myDocument.CncEditor.Edit.Move.MoveVectorsRelative(0, offX, false);
                        }
                        else
                        {
                            double offY = myDocument.CncEditor.Edit.Move.GetMaterialMove(myDocument.Settings.Drawing.XAchseSpiegeln, true);
                            myDocument.CncEditor.Edit.Move.MoveVectorsRelative(offY, 0, false);
                        }
                        myDocument.CncEditor.GetVectors().UpdateMinMax();

                    }
                }
                if (myDocument.Settings.Group == 1)//Bohrungen
                {
                    myDocument.CncEditor.Edit.Mirror.MirrorDrills(myDocument.Settings.Drawing.XAchseSpiegeln);
                    if (myDocument.Settings.Drawing.MaterialMirror)
                    {

                        if (myDocument.Settings.Drawing.XAchseSpiegeln)
                        {
                            double offX = myDocument.CncEditor.Edit.Move.GetMaterialMove(myDocument.Settings.Drawing.XAchseSpiegeln, false);
                            myDocument.CncEditor.Edit.Move.MoveDrillsRelative(0, offX, false);
                        }
                        else
                        {
                            double offY = myDocument.CncEditor.Edit.Move.GetMaterialMove(myDocument.Settings.Drawing.XAchseSpiegeln, false);
                            myDocument.CncEditor.Edit.Move.MoveDrillsRelative(offY, 0, false);
                        }

                        myDocument.CncEditor.GetDrills().UpdateMinMax();

                    }

                }
                // Mirroring the selection never applies the material shift, even when
                // MaterialMirror is set.
                if (myDocument.Settings.Group == 3)//Selected
                {
                    myDocument.CncEditor.Edit.Mirror.MirrorSelected(myDocument.Settings.Drawing.XAchseSpiegeln);
                }

                myDocument.CncEditor.View.Draw(Drawing.ZoomAll);
                myParent.Update3Dlines(GLView.ZommType.All);
            }

        }

    }
}
