/*
 * Takes a Z height from a measure dialog and applies it to the Z of the document's zero point. It
 * needs a calibrated height sensor and a zero point in use, and shows a message when either is
 * missing. After OK it refreshes relative coordinates and shows a confirmation.
 */
using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate;
using De.Selmerex.CncGraF.SMC4D.Mill;
using De.Selmerex.Utility.CNC;
using De.Selmerex.CncGraF.Creator;

namespace De.Selmerex.CncGraF.Creator.Move
{
	/// <summary>
	/// Summary description for MeasureTool.
	/// </summary>
	public class MeasureTool
	{
		private CncGraFApp myParent;
		public MeasureTool(CncGraFApp aParent)
		{
			myParent = aParent;
		}
		/// <summary>
		/// Returns true only when a height was taken and applied. The external start signal is
		/// restarted after OK or cancel, but not when a precondition message is shown.
		/// </summary>
		public bool Scan()
		{
			if (!myParent.Document.Settings.HeightSensor.Calibrated)
			myParent.ShowOK("cncGraF_87", 87, MessageBoxIcon.Asterisk); else
			if (myParent.Document.CncEditor.Edit.Positions.IsZeroUsed())
			{
				DlgMeasure dmt = new DlgMeasure(myParent);
				dmt.ShowDialog(myParent);
				if (dmt.DialogResIsOK)
				{
					ZeroZ zz = new ZeroZ(myParent.Document.CncEditor.Edit.Positions.GetZero().Z, myParent.Document.Settings.HeightSensor);
					zz.UpdateZ(dmt.ZHeight, myParent.Document.CncEditor.Edit.Positions.GetZero());
			 		myParent.Document.CncEditor.Edit.Positions.UpdateZero((float)dmt.ZHeight, zz.GetZeroZ());
				  myParent.Document.CoordinateAdmin.UpdateRelative();
					myParent.ShowOK("cncGraF_104", 104, MessageBoxIcon.Asterisk);
					myParent.Document.ExtStartSignal.Start();
					return true;
				} else myParent.Document.ExtStartSignal.Start();
			} else myParent.ShowOK("cncGraF_165", 165, MessageBoxIcon.Asterisk);
			return false;
		}
	}
}
