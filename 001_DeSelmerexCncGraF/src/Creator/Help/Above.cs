using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Info;

namespace De.Selmerex.CncGraF.Creator.Help
{
	/// <summary>
	/// Kontextmenue "Hilfe-Info": the about dialog of the product (NC-EAS(Y), the entry this
	/// program starts with) with version, web site and the licence holder read from the
	/// controller.
	/// </summary>
	public class Above
	{
		private CncGraFApp myParent;

		public Above(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		public void Show()
		{
			DlgAboveCncPlus aDialog = new DlgAboveCncPlus(myParent.Document);
			aDialog.ShowDialog(myParent);
			aDialog.Dispose();
		}
	}
}
