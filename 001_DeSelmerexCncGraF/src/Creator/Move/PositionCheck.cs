using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Move;

namespace De.Selmerex.CncGraF.Creator.Move
{
	/// <summary>
	/// Positionstest: eine Referenzfahrt, deren Ergebnis mit der gespeicherten Position verglichen
	/// wird. Position test: a reference run whose switch positions are compared with the position
	/// the program held before; the dialog shows the drift of each axis.
	/// </summary>
	public class PositionCheck
	{
		private CncGraFApp myParent;
		private De.Selmerex.SMC4D.Move.Reference myReference;

		public PositionCheck(CncGraFApp aParent)
		{
			myParent = aParent;
			myReference = new De.Selmerex.SMC4D.Move.Reference(myParent.Document.Connector);
		}

		public De.Selmerex.SMC4D.Move.Reference Reference { get { return myReference; } }

		/// <summary>
		/// aStart true starts the run as soon as the dialog opens; otherwise the user starts it
		/// there. The external start signal is stopped while the dialog is open.
		/// </summary>
		public void Start(IWin32Window aOwner, CncGraFApp aParent, bool aStart)
		{
			aParent.Document.ExtStartSignal.Stop();

			DlgPositionCheck aDlg = new DlgPositionCheck(myReference, aParent);
			// The rotary axis gets its own label, as in the reference dialog.
			if (aParent.Document.Settings.SMC.Rotate.On && aParent.Document.Settings.SMC.Rotate.XAxis && !aParent.Document.Settings.SMC.AxisA.On)
			{
				aDlg.CheckBoxX = aParent.Document.GetResourceString("cncGraF_135");
			}
			else if (aParent.Document.Settings.SMC.Rotate.On && aParent.Document.Settings.SMC.Rotate.YAxis && !aParent.Document.Settings.SMC.AxisA.On)
			{
				aDlg.CheckBoxY = aParent.Document.GetResourceString("cncGraF_136");
			}
			else if (aParent.Document.Settings.SMC.Rotate.On && aParent.Document.Settings.SMC.AxisA.On)
			{
				aDlg.CheckBoxA = aParent.Document.GetResourceString("cncGraF_137");
			}
			aDlg.ShowRefDialog(aOwner, aStart);

			aParent.Document.ExtStartSignal.Start();
			aParent.UpdatePinStatusInManualMove();
		}
	}
}
