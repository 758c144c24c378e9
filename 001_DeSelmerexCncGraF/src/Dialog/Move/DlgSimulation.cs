using System;
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.CncGraF.SMC4D.Mill;

namespace De.Selmerex.CncGraF.Dialog.Move
{
	/// <summary>
	/// Steuerung - Simulation: runs the loaded drawing as a simulation (SimExe), without moving
	/// the machine. The tool path is drawn as the simulated position moves; the step size sets
	/// how many control lines one tick of the simulation goes on. Modeless; one window at a time
	/// (StartSimulation).
	/// </summary>
	public class DlgSimulation : Form
	{
		private CncGraFApp myParent;
		private SimExe mySimExe;
		private DateTime myStartTime;

		private RadioButton radioButtonVectors;
		private RadioButton radioButtonDrills;
		private Label labelStepSize;
		private TrackBar trackBarStepSize;
		private Label labelStatus;
		private Button buttonStart;
		private Button buttonAbort;
		private Button buttonClose;
		private Timer timer;

		public DlgSimulation(CncGraFApp aParent)
		{
			myParent = aParent;
			InitializeComponent();
			Text = "Simulation";
			radioButtonDrills.Enabled = myParent.Document.CncEditor.GetDrills().IsData();
			radioButtonVectors.Checked = myParent.Document.CncEditor.GetVectors().IsData() || !radioButtonDrills.Enabled;
			radioButtonDrills.Checked = !radioButtonVectors.Checked;
			trackBarStepSize.Value = Math.Max(trackBarStepSize.Minimum, Math.Min(trackBarStepSize.Maximum, myParent.Document.Settings.StepSize));
			labelStepSize.Text = "Step size: " + trackBarStepSize.Value;
		}

		private void InitializeComponent()
		{
			radioButtonVectors = new RadioButton();
			radioButtonVectors.Name = "radioButtonVectors";
			radioButtonVectors.Text = "Vectors";
			radioButtonVectors.SetBounds(12, 12, 100, 20);
			radioButtonDrills = new RadioButton();
			radioButtonDrills.Name = "radioButtonDrills";
			radioButtonDrills.Text = "Drills";
			radioButtonDrills.SetBounds(120, 12, 100, 20);
			labelStepSize = new Label();
			labelStepSize.Name = "labelStepSize";
			labelStepSize.SetBounds(12, 40, 236, 18);
			trackBarStepSize = new TrackBar();
			trackBarStepSize.Name = "trackBarStepSize";
			trackBarStepSize.Minimum = 1;
			trackBarStepSize.Maximum = 100;
			trackBarStepSize.TickFrequency = 10;
			trackBarStepSize.SetBounds(12, 60, 236, 45);
			trackBarStepSize.ValueChanged += new EventHandler(trackBarStepSize_ValueChanged);
			labelStatus = new Label();
			labelStatus.Name = "labelStatus";
			labelStatus.SetBounds(12, 108, 236, 36);
			buttonStart = new Button();
			buttonStart.Name = "buttonStart";
			buttonStart.Text = "Start";
			buttonStart.SetBounds(12, 150, 75, 23);
			buttonStart.Click += new EventHandler(buttonStart_Click);
			buttonAbort = new Button();
			buttonAbort.Name = "buttonAbort";
			buttonAbort.Text = "Stop";
			buttonAbort.Enabled = false;
			buttonAbort.SetBounds(93, 150, 75, 23);
			buttonAbort.Click += new EventHandler(buttonAbort_Click);
			buttonClose = new Button();
			buttonClose.Name = "buttonClose";
			buttonClose.Text = "Close";
			buttonClose.SetBounds(174, 150, 75, 23);
			buttonClose.Click += new EventHandler(buttonClose_Click);
			timer = new Timer();
			timer.Interval = 200;
			timer.Tick += new EventHandler(timer_Tick);
			Controls.AddRange(new Control[] { radioButtonVectors, radioButtonDrills, labelStepSize, trackBarStepSize, labelStatus, buttonStart, buttonAbort, buttonClose });
			ClientSize = new Size(260, 185);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			Name = "DlgSimulation";
		}

		/// <summary>
		/// The running simulation, null before the first start.
		/// </summary>
		public SimExe SimExe
		{
			get { return mySimExe; }
		}

		/// <summary>
		/// Starts a simulation of the active tools of the chosen group, unless something else runs.
		/// </summary>
		public void StartSimulation()
		{
			if (myParent.Document.RunTime.IsRun())
			{
				return;
			}
			Group aGroup = new Group(radioButtonDrills.Checked ? Group.C_Drills : Group.C_Vectors);
			TSequence aSequence = new TSequence(myParent);
			System.Collections.ArrayList aTxxList = aSequence.SetActiveTxx(aGroup);
			if (aTxxList.Count == 0)
			{
				return;
			}
			mySimExe = new SimExe(myParent);
			mySimExe.StepSize = trackBarStepSize.Value;
			myStartTime = DateTime.Now;
			mySimExe.Start(aTxxList, aSequence.TxxIndex, aGroup);
			buttonStart.Enabled = false;
			buttonAbort.Enabled = true;
			timer.Start();
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			StartSimulation();
		}

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			if (mySimExe != null)
			{
				mySimExe.Abort();
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void trackBarStepSize_ValueChanged(object sender, EventArgs e)
		{
			labelStepSize.Text = "Step size: " + trackBarStepSize.Value;
			myParent.Document.Settings.StepSize = trackBarStepSize.Value;
			if (mySimExe != null)
			{
				mySimExe.StepSize = trackBarStepSize.Value;
			}
		}

		/// <summary>
		/// Shows the line reached and the time the simulation has taken; re-enables Start at its
		/// end (the runtime polls SimExe.Check, which ends the run).
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			if (mySimExe == null)
			{
				return;
			}
			TimeSpan aTime = DateTime.Now - myStartTime;
			// The runtime holds the simulation until its Check has ended it.
			if (mySimExe.Status == 1002 && myParent.Document.RunTime.IsRun())
			{
				labelStatus.Text = "Line " + mySimExe.LastLineIndex + "   " + aTime.ToString(@"hh\:mm\:ss");
			}
			else
			{
				timer.Stop();
				labelStatus.Text = (mySimExe.Status == 1001 ? "Finished   " : "Stopped   ") + aTime.ToString(@"hh\:mm\:ss");
				buttonStart.Enabled = true;
				buttonAbort.Enabled = false;
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			timer.Stop();
			if (mySimExe != null && mySimExe.Status == 1002)
			{
				mySimExe.Abort();
			}
			base.OnFormClosing(e);
		}
	}
}
