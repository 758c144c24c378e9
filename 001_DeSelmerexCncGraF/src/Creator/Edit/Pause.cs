/*
 * Shows or applies the pause dialog for the editor, greying the bitmap view while the modal dialog
 * is open and redrawing it zoomed to all afterwards.
 */
using System.Drawing;

using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Dialog.Edit;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	/// <summary>
	/// Summary description for Pause.
	/// </summary>
	public class Pause
	{
		public static void ShowDlg(CncGraFApp aParent)
		{
			if (aParent.Document.CncEditor != null)
			{
				DlgPause myDialog = new DlgPause(aParent);
				((Editor.View.BitmapCreator)aParent.Document.CncEditor.View).SetPauseView(Color.LightGray.ToArgb());
				myDialog.ShowDialog();
				((Editor.View.BitmapCreator)aParent.Document.CncEditor.View).DelPauseView();
				aParent.Document.CncEditor.View.Draw(Editor.View.Drawing.ZoomAll);
			}
		}
		/// <summary>
		/// Sets a pause at the given text line without showing the dialog; unlike ShowDlg it does
		/// not check CncEditor for null first.
		/// </summary>
		public static void SetPause(CncGraFApp aParent, int aTXTLinieNumber)
		{
			DlgPause myDialog = new DlgPause(aParent);
			myDialog.SetPause(aTXTLinieNumber);
			aParent.Document.CncEditor.View.Draw(Editor.View.Drawing.ZoomAll);
		}
	}
}
