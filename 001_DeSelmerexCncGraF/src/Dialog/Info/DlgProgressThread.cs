using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Info
{
	/// <summary>
	/// Modal window of work on a thread of its own: starts the thread when shown, updates
	/// its progress every 100 ms (UpdateProgress) and closes when the thread ends. Abort stops the
	/// thread, and Aborted then tells the caller to drop the result.
	/// </summary>
	public class DlgProgressThread : System.Windows.Forms.Form
	{
		private Thread myThread;
		private bool myAborted = false;

		protected System.Windows.Forms.Label labelText;
		protected System.Windows.Forms.ProgressBar progressBar;
		protected System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Timer timer;

		protected DlgProgressThread(string aCaption, Thread aThread, string aName)
		{
			myThread = aThread;
			InitializeComponent();
			Text = aCaption;
			Name = aName;
		}

		/// <summary>
		/// True: the user stopped the calculation.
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

		/// <summary>
		/// Shows how far the calculation is; called on each tick while the thread runs.
		/// </summary>
		protected virtual void UpdateProgress()
		{
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			UpdateProgress();
			if (!myThread.IsAlive)
			{
				timer.Stop();
				Close();
			}
		}

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			myAborted = true;
			Abort();
		}

		/// <summary>
		/// Stops the work at once: the thread is aborted and the window closes.
		/// </summary>
		protected virtual void Abort()
		{
			timer.Stop();
			if (myThread.IsAlive)
			{
				myThread.Abort();
			}
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelText = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.timer = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			this.labelText.Location = new System.Drawing.Point(12, 12);
			this.labelText.Size = new System.Drawing.Size(316, 18);
			this.progressBar.Location = new System.Drawing.Point(12, 36);
			this.progressBar.Size = new System.Drawing.Size(316, 20);
			this.buttonAbort.Location = new System.Drawing.Point(253, 66);
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Size = new System.Drawing.Size(75, 24);
			this.buttonAbort.Text = "Abort";
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
			this.timer.Interval = 100;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			this.ClientSize = new System.Drawing.Size(340, 100);
			this.Controls.AddRange(new Control[] { this.labelText, this.progressBar, this.buttonAbort });
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
