/*
 * Stretches the whole drawing either to an area or to the material size. A stretch dialog is
 * filled from the document's stored dialog state and written back on OK. Its X and Y text then
 * drive the stretch before the 2D view is zoomed to all and the 3D lines refreshed.
 */
using System;
using System.Collections.Generic;

using De.Selmerex.Editor.View;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.CncGraF.Dialog.Edit;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	public class DrawingStretch
	{
		private CncGraFApp myParent;
		public DrawingStretch(CncGraFApp aParent)
		{
			myParent = aParent;
		}
		
		/// <summary>
		/// stretches the drawing to the area or the material size
		/// </summary>
		public void Create()
		{
            DlgStretch dlg = new DlgStretch(myParent.Document);
            
            // With no vectors and no drills there is nothing to stretch, so OK is disabled before
            // the dialog opens.
            if (myParent.Document.CncEditor.GetVectors().List.Count == 0 &&
                myParent.Document.CncEditor.GetDrills().List.Count == 0)
            {
                dlg.DiableOKButton();
            }
            
            myParent.Document.Dialog.UpdateToDlgStretch(dlg);
            System.Windows.Forms.DialogResult res = dlg.ShowDialog();

            if (res == System.Windows.Forms.DialogResult.OK)
            {
                myParent.Document.Dialog.UpdateFromDlgStretch(dlg);
				CentreAll(dlg);
                myParent.Document.CncEditor.View.Draw(Drawing.ZoomAll);
                myParent.Update3Dlines(GlView.GLView.ZommType.only); 
            }

		}

        /// <summary>
        /// Area chooses between the two stretch modes, and Single.Parse throws on X or Y text that
        /// is not a number in the current culture.
        /// </summary>
        private void CentreAll(DlgStretch aDlgStretch)
        {
            if (aDlgStretch.Area)
            {
                myParent.Document.CncEditor.Edit.Stretch.StretchAllToArea(Single.Parse(aDlgStretch.X), Single.Parse(aDlgStretch.Y));
            }
            else
            {
                myParent.Document.CncEditor.Edit.Stretch.StretchAllToMaterial(Single.Parse(aDlgStretch.X), Single.Parse(aDlgStretch.Y)); 
            }
        }
	}
}
