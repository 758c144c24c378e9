/*
 * Opens the restricted-area settings window, behind a login when a password name is set. The
 * window is modeless and owned by the main form. It is kept in a field so that later calls bring
 * the same window forward; a window that has been disposed is replaced by a new one.
 */
using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Settings;
using De.Selmerex.CncGraF.Dialog.Settings.SMC4D;
using De.Selmerex.CncGraF;

namespace De.Selmerex.CncGraF.Creator.Settings
{
	/// <summary>
	/// Summary description for RestrictedArea.
	/// </summary>
	public class RestrictedArea
	{
		private CncGraFApp myParent;
		private DlgRestrictedArea myRestrictedArea;
		public RestrictedArea(CncGraFApp aParent)
		{
			 myParent = aParent;
		}
		public void Show()
		{
			DialogResult dr = DialogResult.OK;
			// With an empty name no login is shown and dr stays OK.
			if (myParent.Document.Settings.Password.Name.Length > 0)
			{
				DlgLogin dl = new DlgLogin(myParent.Document.Settings.Password);
				dr = dl.ShowDialog();
			}
			if (dr == DialogResult.OK)
			{
				if (myRestrictedArea == null || myRestrictedArea.IsDisposed )
				{
					myRestrictedArea = new DlgRestrictedArea(myParent);
					myParent.AddOwnedForm(myRestrictedArea);
					myRestrictedArea.Show();
				}
				else myRestrictedArea.Select();
			}

		}
	}
}
