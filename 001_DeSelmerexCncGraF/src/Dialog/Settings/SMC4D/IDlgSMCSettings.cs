/*
 * Settings dialog contract: two modal show variants, login and with password, plus Dispose.
 */
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D
{
	public interface IDlgSMCSettings
	{
		DialogResult ShowDialogLogin();
		DialogResult ShowDialogWithPassword();
		void Dispose();
	}
}
