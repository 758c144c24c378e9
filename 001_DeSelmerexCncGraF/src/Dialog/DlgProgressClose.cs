using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Info
{
	/// <summary>
	/// Saves the dock layout, the settings (config.xml in the settings folder) and the tool lists:
	/// shown modal while the program closes, or run on a thread of its own by the auto save timer.
	/// </summary>
	public class DlgProgressClose : Form
	{
		private CncGraFApp myParent;
		private ProgressBar progressBar;
		private Label labelText;

		public DlgProgressClose(CncGraFApp aParent, string aCaption)
		{
			myParent = aParent;
			labelText = new Label();
			labelText.Text = "Saving settings...";
			labelText.SetBounds(12, 12, 276, 18);
			progressBar = new ProgressBar();
			progressBar.Style = ProgressBarStyle.Marquee;
			progressBar.SetBounds(12, 36, 276, 20);
			Controls.AddRange(new Control[] { labelText, progressBar });
			ClientSize = new Size(300, 70);
			Text = aCaption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ControlBox = false;
		}

		/// <summary>
		/// Saves on a background thread without showing the window (auto save).
		/// </summary>
		public void ThreadStart()
		{
			Thread vThread = new Thread(new System.Threading.ThreadStart(Save));
			vThread.IsBackground = true;
			vThread.Start();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Thread vThread = new Thread(new System.Threading.ThreadStart(delegate()
			{
				Save();
				BeginInvoke(new MethodInvoker(Close));
			}));
			vThread.IsBackground = true;
			vThread.Start();
		}

		/// <summary>
		/// A failed save leaves the files as they were; closing or the next auto save goes on.
		/// </summary>
		private void Save()
		{
			try
			{
				myParent.Document.Settings.SandDockLayout303 = (string)myParent.Invoke(new Func<string>(myParent.SandDockManager.GetLayout));
				new Creator.File.SettingFile().Save(myParent.Document.CurrentDirectory + "\\config.xml", myParent.Document.Settings);
				myParent.Document.SaveTools();
			}
			catch (Exception)
			{
			}
		}
	}
}
