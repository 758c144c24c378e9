using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using De.Selmerex.CncGraF.SMC4D.Steps;

namespace De.Selmerex.CncGraF.SMC4D.Toolpath
{
	/// <summary>
	/// Fortschritt beim Erzeugen der Schrittliste. Shown modal while the step list of a job is
	/// built on its worker thread: it starts the thread when shown, shows how far the step
	/// generator is, and closes itself when the thread has ended. Abort asks the generator to
	/// stop (I_Steps.Abort) and waits for the thread too.
	/// </summary>
	public class DlgProgressSMC : Form
	{
		private I_Steps mySteps;
		private Thread myThread;
		private bool myAborted;
		private ProgressBar progressBar;
		private Label labelText;
		private Button buttonAbort;
		private System.Windows.Forms.Timer timer;

		public DlgProgressSMC(I_Steps aSteps, Thread aThread)
		{
			mySteps = aSteps;
			myThread = aThread;

			labelText = new Label();
			labelText.Text = "Creating the tool path...";
			labelText.SetBounds(12, 12, 296, 18);
			progressBar = new ProgressBar();
			progressBar.SetBounds(12, 36, 296, 20);
			buttonAbort = new Button();
			buttonAbort.Text = "Abort";
			buttonAbort.SetBounds(233, 66, 75, 23);
			buttonAbort.Click += new EventHandler(buttonAbort_Click);
			Controls.AddRange(new Control[] { labelText, progressBar, buttonAbort });
			ClientSize = new Size(320, 100);
			Text = "NC-EAS(Y)";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ControlBox = false;
			CancelButton = buttonAbort;

			timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += new EventHandler(timer_Tick);
		}

		/// <summary>
		/// true when the user aborted; the step list is then incomplete.
		/// </summary>
		public bool Aborted
		{
			get { return myAborted; }
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			myThread.Start();
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			int aMax = Math.Max(1, mySteps.Maximal);
			progressBar.Maximum = aMax;
			progressBar.Value = Math.Max(0, Math.Min(aMax, mySteps.Value));
			if (!myThread.IsAlive)
			{
				timer.Stop();
				Close();
			}
		}

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			myAborted = true;
			mySteps.Abort = true;
			buttonAbort.Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
