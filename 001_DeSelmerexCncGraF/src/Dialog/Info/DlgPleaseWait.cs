using System;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Info
{
	/// <summary>
	/// A small borderless note "Please wait..." shown over the main window while it is laid out
	/// anew (full screen on and off); the caller closes it when done.
	/// </summary>
	public class DlgPleaseWait : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelText;

		public DlgPleaseWait()
		{
			labelText = new System.Windows.Forms.Label();
			labelText.Dock = DockStyle.Fill;
			labelText.TextAlign = ContentAlignment.MiddleCenter;
			labelText.Text = "Please wait...";
			labelText.BorderStyle = BorderStyle.FixedSingle;
			Controls.Add(labelText);
			ClientSize = new Size(220, 60);
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			TopMost = true;
		}

		/// <summary>
		/// Shown modeless in the middle of the owner and painted at once, since the owner keeps
		/// the message loop busy until Close.
		/// </summary>
		public new void Show(IWin32Window aOwner)
		{
			Control aControl = aOwner as Control;
			if (aControl != null)
			{
				StartPosition = FormStartPosition.Manual;
				Rectangle aBounds = aControl.RectangleToScreen(aControl.ClientRectangle);
				Location = new Point(aBounds.Left + (aBounds.Width - Width) / 2, aBounds.Top + (aBounds.Height - Height) / 2);
			}
			base.Show(aOwner);
			Refresh();
		}
	}
}
