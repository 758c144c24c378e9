using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.Skalp;

namespace De.Selmerex.CncGraF.Dialog.Info
{
	/// <summary>
	/// Modal window of the skalp calculation: runs SkalpCorrection.Create on a thread of its own
	/// when shown and closes when it ends; Abort stops it, and Aborted then tells SkalpCalculate to
	/// keep the drawing as it was.
	/// </summary>
	public class DlgProgressSkalp : System.Windows.Forms.Form
	{
		private SkalpCorrection mySkalp;
		private Thread myThread;
		private bool myAborted = false;

		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Timer timer;

		public DlgProgressSkalp(string aCaption, SkalpCorrection aSkalp)
		{
			mySkalp = aSkalp;
			InitializeComponent();
			Text = aCaption;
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
			myThread = new Thread(new ThreadStart(mySkalp.Create));
			myThread.IsBackground = true;
			myThread.Name = "SkalpCorrection.Create";
			myThread.Start();
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (!myThread.IsAlive)
			{
				timer.Stop();
				Close();
			}
		}

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			myAborted = true;
			timer.Stop();
			if (myThread != null && myThread.IsAlive)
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
			this.labelText.Text = "Skalp calculation...";
			this.progressBar.Location = new System.Drawing.Point(12, 36);
			this.progressBar.Size = new System.Drawing.Size(316, 20);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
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
			this.Name = "DlgProgressSkalp";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
