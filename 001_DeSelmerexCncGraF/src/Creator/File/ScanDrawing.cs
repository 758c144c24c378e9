/*
 * Lets the user set the repeat count and scan lift for a vector scan, then starts the scan. Create
 * fills the dialog from the document's vector-scan settings and shows it modally over the parent
 * window. Only on OK does it write the values back, build a VectorScanExe, register it with the
 * document's RunTime and start it. Cancel leaves the settings unchanged and starts nothing.
 */
using System.Windows.Forms;
using De.Selmerex.CncGraF.SMC4D.Scan.Vector;
using De.Selmerex.CncGraF.Dialog.Move;

namespace De.Selmerex.CncGraF.Creator.File
{
	/// <summary>
	/// Summary description for ScanDrawing.
	/// </summary>
	public class ScanDrawing
	{
		private CncGraFApp myParent;
		public ScanDrawing(CncGraFApp aParent)
		{
			myParent = aParent;
		}
		public void Create()
		{
			DlgScanVector dsv = new DlgScanVector();
			UpdateToDlgScanVector(dsv);
			DialogResult dr = dsv.ShowDialog(myParent);
			if (dr == DialogResult.OK)
			{
				UpdateFromDlgScanVector(dsv);
				VectorScanExe vse = new VectorScanExe(myParent);
				myParent.Document.RunTime.Set(vse);
				vse.Start();
			}
		}
		private void UpdateToDlgScanVector(DlgScanVector aDlgScanVector)
		{
			aDlgScanVector.Repeat = myParent.Document.Settings.VectorScan.Repeat;
			// The dialog holds ScanLift as text, and UpdateFromDlgScanVector parses it back with
			// float.Parse.
			aDlgScanVector.ScanLift = myParent.Document.Settings.VectorScan.ScanLift.ToString();
		}
		private void UpdateFromDlgScanVector(DlgScanVector aDlgScanVector)
		{
			myParent.Document.Settings.VectorScan.Repeat = aDlgScanVector.Repeat;
			myParent.Document.Settings.VectorScan.ScanLift = float.Parse(aDlgScanVector.ScanLift);
		}
	}
}
