/*
 * Deletes the editor's selected vectors after asking the user, refuses with a message when the
 * selection is not purely 2D, and then rebuilds the 3D line view.
 */
using System.Windows.Forms;

using De.Selmerex.GlView;

using De.Selmerex.Utility.CNC;

using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	/// <summary>
	/// Summary description for Del.
	/// </summary>
	public class Deletor
	{
		private CncGraFApp myParent;
		public Deletor(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		/// <summary>
		/// Does nothing unless rectangle selection is enabled; an empty selection skips the
		/// dimension check and still reaches the confirmation.
		/// </summary>
		public void CheckDel()
		{
			if (myParent.Document.CncEditor.Edit.SelectorRectPreparer.Enabled)
			{
				if (myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count > 0 &&
					myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.GetDimension() != Dimension.Level2D)
				{
					myParent.ShowOK("cncGraF_72", 72, MessageBoxIcon.Asterisk);
				}
				else
				{
					if (myParent.ShowOKCancel("cncGraF_18", 18, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
					{
						myParent.Document.CncEditor.Edit.Del.DelAllSelected(true);
						// Rebuild the 3D lines so the view no longer shows the deleted items.
						myParent.Update3Dlines(GLView.ZommType.ALL);
					}
				}
			}
		}
	}
}
