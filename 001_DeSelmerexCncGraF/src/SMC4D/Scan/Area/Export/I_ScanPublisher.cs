/*
 * Single-method contract that saves a ScanData under a given file name.
 */
namespace De.Selmerex.CncGraF.SMC4D.Scan.Area.Export
{
	public interface I_ScanPublisher
	{
		void Save(string aFileName, ScanData aScanData);
	}
}
