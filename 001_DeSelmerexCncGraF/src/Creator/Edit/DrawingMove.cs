/*
 * Moves drawing content to a chosen position through a modal dialog. Create fills the dialog from
 * the document's stored dialog state, writes the choices back on OK, and then applies the move to
 * each checked scope in turn: vectors, drills, then everything, so several scopes can move in one
 * run. Each Centre helper picks one of three targets from the dialog flags. After all moves, the
 * 2D view zooms to fit and the 3D lines refresh.
 */
using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Edit;

namespace De.Selmerex.CncGraF.Creator.Edit
{
    public class DrawingMove
    {
        CncGraFApp myParent;
        Document.CncGraFDoc myDocument;

        #region interface Methoden

        public DrawingMove(CncGraFApp aParent)
        {
            myParent = aParent;
            myDocument = (Document.CncGraFDoc)myParent.Document;
        }
        public void Create()
        {
            DlgCentre lDlgCentre = new DlgCentre(myDocument);
            // Stored values are loaded before the dialog shows and saved back only on OK, so
            // Cancel leaves them unchanged.
            myDocument.Dialog.UpdateToDlgCentre(lDlgCentre);
            DialogResult lDialogResult = lDlgCentre.ShowDialog();
            if (lDialogResult == DialogResult.OK)
            {
                myDocument.Dialog.UpdateFromDlgCentre(lDlgCentre);
                if (lDlgCentre.Vektors.Checked)
                {
                    CentreDraw(lDlgCentre);
                }
                if (lDlgCentre.Drills.Checked)
                {
                    CentreDrill(lDlgCentre);
                }
                if (lDlgCentre.All.Checked)
                {
                    CentreAll(lDlgCentre);
                }

                // The redraw runs only after OK, once every selected move has been applied.
                myDocument.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.ZoomAll);
                myParent.Update3Dlines(De.Selmerex.GlView.GLView.ZommType.All);
            }
        }
        /// <summary>
        /// Centre takes precedence: when Centre and Area are both set, Centre runs and receives
        /// false from !Area; with neither set, the X/Y values target the material.
        /// </summary>
        private void CentreAll(DlgCentre aDlgCentre)
        {
            if (aDlgCentre.Centre)
            {
                myDocument.CncEditor.Edit.Move.SetAllToCentre(!aDlgCentre.Area);
            }
            else if (aDlgCentre.Area)
            {
                // float.Parse reads X and Y with the current culture's decimal separator, e.g.
                // "12,5" is 12.5 where the comma is that separator.
                myDocument.CncEditor.Edit.Move.SetAllToArea(float.Parse(aDlgCentre.X), float.Parse(aDlgCentre.Y), true);
            }
            else
            {
                myDocument.CncEditor.Edit.Move.SetAllToMaterial(float.Parse(aDlgCentre.X), float.Parse(aDlgCentre.Y));
            }
        }
        private void CentreDraw(DlgCentre aDlgCentre)
        {
            if (aDlgCentre.Centre)
            {
                myDocument.CncEditor.Edit.Move.SetVectorsToCentre(!aDlgCentre.Area, true);
            }
            else if (aDlgCentre.Area)
            {
                myDocument.CncEditor.Edit.Move.SetVectorsToArea(float.Parse(aDlgCentre.X), float.Parse(aDlgCentre.Y), true);
            }
            else
            {
                myDocument.CncEditor.Edit.Move.SetVectorsToMaterial(float.Parse(aDlgCentre.X), float.Parse(aDlgCentre.Y), true);
            }
        }

        private void CentreDrill(DlgCentre aDlgCentre)
        {
            if (aDlgCentre.Centre)
            {
                myDocument.CncEditor.Edit.Move.SetDrillsToCentre(!aDlgCentre.Area, true);
            }
            else if (aDlgCentre.Area)
            {
                myDocument.CncEditor.Edit.Move.SetDrillsToArea(float.Parse(aDlgCentre.X), float.Parse(aDlgCentre.Y), true);
            }
            else
            {
                myDocument.CncEditor.Edit.Move.SetDrillsToMaterial(float.Parse(aDlgCentre.X), float.Parse(aDlgCentre.Y), true);
            }
        }

        #endregion interface Methoden
    }
}
