/*
 * Shows the macro dialog modally over the given parent; nothing is read back from it afterwards.
 */
using De.Selmerex.CncGraF.Dialog.Settings;
using De.Selmerex.CncGraF;

namespace De.Selmerex.CncGraF.Creator.Settings
{
	/// <summary>
	/// Summary description for MacroRecorder.
	/// </summary>
	public class MacroRecorder
	{
		public MacroRecorder()
		{
		}
		public void Show(CncGraFApp aParent)
		{
			DlgMacros dm = new DlgMacros(aParent);
			dm.ShowDialog(aParent);
		}
	}
}
