/*
 * Carries a SelectorMode, fixed at construction, to selection handlers. It is read-only and does
 * not derive from EventArgs.
 */
using System.Windows.Forms;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;


namespace De.Selmerex.Editor.Selector
{
	public class SelectedEventArgs
	{
		private SelectorMode mySelectorModus;

		public SelectedEventArgs(SelectorMode aSelectorModus)
		{
			mySelectorModus = aSelectorModus;
		}

		public SelectorMode SelectModus{ get{ return mySelectorModus; }	}
	}
}
