/*
 * Runs a macro file chosen in a dialog as a machine move. Only on OK is a Location created and
 * registered with the document's RunTime, and then it is given the dialog's full path to move by.
 */
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.CncGraF.Dialog.Move;

namespace De.Selmerex.CncGraF.Creator.Move
{
	/// <summary>
	/// Summary description for MacroMove.
	/// </summary>
	public class MacroMove
	{
		private CncGraFApp myParent;
		public MacroMove(CncGraFApp aParent)
		{
			myParent = aParent;
		}
		public void Move()
		{
			DlgMacroMove dmm = new DlgMacroMove(myParent);
			System.Windows.Forms.DialogResult dr = dmm.ShowDialog(myParent);
			if (dr == System.Windows.Forms.DialogResult.OK)
			{
				Location l = new Location(myParent, true, true);
				myParent.Document.RunTime.Set(l);
				l.MoveMacro(dmm.FullPath);
			}
		}
	}
}
