using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Document
{
	/// <summary>
	/// Modal progress window of a file read or write: starts the worker thread when shown, shows
	/// CurrentCount of MaxCount, closes itself when the thread ends; Abort stops the thread.
	/// </summary>
	public class DlgFileProgress : Form
	{
		private Thread myThread;
		private Func<long> myCurrentCount;
		private Func<long> myMaxCount;
		private bool myAborted = false;
		private ProgressBar progressBar;
		private Label labelFile;
		private Button buttonAbort;
		private System.Windows.Forms.Timer timer;

		protected DlgFileProgress(Thread aThread, string aFileName, Func<long> aCurrentCount, Func<long> aMaxCount)
		{
			myThread = aThread;
			myCurrentCount = aCurrentCount;
			myMaxCount = aMaxCount;

			labelFile = new Label();
			labelFile.Text = aFileName;
			labelFile.SetBounds(12, 12, 316, 18);
			progressBar = new ProgressBar();
			progressBar.SetBounds(12, 36, 316, 20);
			buttonAbort = new Button();
			buttonAbort.Text = "Abort";
			buttonAbort.SetBounds(253, 66, 75, 24);
			buttonAbort.Click += new EventHandler(buttonAbort_Click);
			timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += new EventHandler(timer_Tick);

			ClientSize = new Size(340, 100);
			Controls.AddRange(new Control[] { labelFile, progressBar, buttonAbort });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MaximizeBox = false;
			MinimizeBox = false;
			ControlBox = false;
		}

		/// <summary>
		/// True: the user stopped the read or write.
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
			long vMax = myMaxCount();
			if (vMax > 0)
			{
				progressBar.Value = (int)(Math.Min(Math.Max(myCurrentCount(), 0), vMax) * 100 / vMax);
			}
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
	}

	/// <summary>
	/// Progress of FileReader.Open: the reader thread reads aReader (an I_FileReader) from the file.
	/// </summary>
	public class DlgReader : DlgFileProgress
	{
		public DlgReader(Thread aThread, object aReader, string aFileName)
			: base(aThread, aFileName, () => ((Utility.CNC.I_FileReader)aReader).CurrentCount, () => ((Utility.CNC.I_FileReader)aReader).MaxCount)
		{
		}
	}

	/// <summary>
	/// Progress of FileWriter.Save: saves through aWriter on a thread of its own.
	/// </summary>
	public class DlgWriter : DlgFileProgress
	{
		public DlgWriter(Utility.CNC.I_FileWriter aWriter)
			: base(new Thread(new ThreadStart(aWriter.Save)), "", () => aWriter.CurrentCount, () => aWriter.MaxCount)
		{
		}
	}
}
