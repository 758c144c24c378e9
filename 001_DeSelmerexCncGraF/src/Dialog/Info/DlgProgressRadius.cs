using System;
using System.Threading;
using De.Selmerex.CncGraF.Creator.Edit;

namespace De.Selmerex.CncGraF.Dialog.Info
{
	/// <summary>
	/// Modal window of the tool diameter correction: runs the calculation thread, shows the tool
	/// being worked on (RadiusCorrection.Label) and Current of Maximum tools. After Abort
	/// RadiusCorrection drops the partly built paths.
	/// </summary>
	public class DlgProgressRadius : DlgProgressThread
	{
		private RadiusCorrection myRadiusCorrection;

		public DlgProgressRadius(string aCaption, Thread aThread, RadiusCorrection aRadiusCorrection)
			: base(aCaption, aThread, "DlgProgressRadius")
		{
			aThread.IsBackground = true;
			myRadiusCorrection = aRadiusCorrection;
		}

		protected override void UpdateProgress()
		{
			labelText.Text = myRadiusCorrection.Label;
			if (myRadiusCorrection.Maximum > 0)
			{
				progressBar.Value = Math.Max(0, Math.Min(100, myRadiusCorrection.Current * 100 / myRadiusCorrection.Maximum));
			}
		}
	}
}
