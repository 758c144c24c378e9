using System.Threading;
using System.Windows.Forms;
using De.Selmerex.Skalp;

namespace De.Selmerex.CncGraF.Dialog.Info
{
	/// <summary>
	/// Modal window of the skalp calculation: runs SkalpCorrection.Create on a thread of its own;
	/// after Abort SkalpCalculate keeps the drawing as it was.
	/// </summary>
	public class DlgProgressSkalp : DlgProgressThread
	{
		public DlgProgressSkalp(string aCaption, SkalpCorrection aSkalp)
			: base(aCaption, new Thread(new ThreadStart(aSkalp.Create)) { Name = "SkalpCorrection.Create", IsBackground = true }, "DlgProgressSkalp")
		{
			labelText.Text = "Skalp calculation...";
			progressBar.Style = ProgressBarStyle.Marquee;
		}
	}
}
