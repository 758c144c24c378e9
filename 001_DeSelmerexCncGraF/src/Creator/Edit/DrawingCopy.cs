/*
 * Runs the copy command for the editor's drawing. It fills a copy dialog from the document's
 * stored dialog state and, on OK, writes the dialog back. It then takes distance and number from
 * the document's copy settings and copies everything, only vectors or only drills, as checked.
 * Finally it redraws the 2D view zoomed to all and refreshes the 3D lines. Nothing happens when
 * the document has no editor.
 */
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Dialog.Edit;
using De.Selmerex.Editor.View;

using De.Selmerex.GlView;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	public class DrawingCopy
	{
		private CncGraFDoc myDocument;
		private CncGraFApp myParent;
		public DrawingCopy(CncGraFApp aParent)
		{
			myParent = aParent;
			myDocument = aParent.Document;
		}

       public void Create()
        {
            
            if (myDocument.CncEditor != null)
            {
                DlgCopy dlg = new DlgCopy(myDocument);
                myDocument.Dialog.UpdateToDlgCopy(dlg);
                System.Windows.Forms.DialogResult res = dlg.ShowDialog();

                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    myDocument.Dialog.UpdateFromDlgCopy(dlg);
                    CncGraF.Settings.CopySettings aSetting = myDocument.Settings.Copy;


                    // The three checks are separate ifs, so with several boxes ticked each chosen
                    // copy runs in turn with the same distance and number, All first.
                    if (dlg.All.Checked == true)
                    {
                        myDocument.CncEditor.Edit.Copier.CopyAll(
                            aSetting.Distance,
                            aSetting.Number,
                            false);
                    }

                    if (dlg.Vektors.Checked == true)
                    {
                        myDocument.CncEditor.Edit.Copier.CopyVectors(
                            aSetting.Distance,
                            aSetting.Number,
                            false);
                    } 

                    if (dlg.Drills.Checked == true)
                    {
                         myDocument.CncEditor.Edit.Copier.CopyDrills(
                            aSetting.Distance,
                            aSetting.Number,
                            false);
                    }                  
                    myDocument.CncEditor.View.Draw(Drawing.ZoomAll);
        			myParent.Update3Dlines(GLView.ZommType.only); 

                }
            }
       }
    }
}
