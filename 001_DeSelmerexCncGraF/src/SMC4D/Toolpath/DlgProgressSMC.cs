using System;
using System.Threading;

using De.Selmerex.CncGraF.SMC4D.Steps;

namespace De.Selmerex.CncGraF.SMC4D.Toolpath
{
	/// <summary>
	/// Fortschritt beim Erzeugen der Schrittliste. Shown modal while the step list of a job is
	/// built on its worker thread: it shows how far the step generator is and closes itself when
	/// the thread has ended. Abort asks the generator to stop (I_Steps.Abort) and waits for the
	/// thread too; the step list is then incomplete.
	/// </summary>
	public class DlgProgressSMC : Dialog.Info.DlgProgressThread
	{
		private I_Steps mySteps;

		public DlgProgressSMC(I_Steps aSteps, Thread aThread)
			: base("NC-EAS(Y)", aThread, "DlgProgressSMC")
		{
			mySteps = aSteps;
			labelText.Text = "Creating the tool path...";
			CancelButton = buttonAbort;
		}

		protected override void UpdateProgress()
		{
			int aMax = Math.Max(1, mySteps.Maximal);
			progressBar.Maximum = aMax;
			progressBar.Value = Math.Max(0, Math.Min(aMax, mySteps.Value));
		}

		protected override void Abort()
		{
			mySteps.Abort = true;
			buttonAbort.Enabled = false;
		}
	}
}
