namespace De.Selmerex.CncGraF.SMC4D.Scan.Area
{
	/// <summary>
	/// Höhenabweichung einer Materialabtastung: how far the scanned heights of the material
	/// differ, the highest minus the lowest point (mm).
	/// </summary>
	public class ScanDeviation
	{
		private ScanData myScanData;

		public ScanDeviation(ScanData aScanData)
		{
			myScanData = aScanData;
		}

		/// <summary>
		/// 0 when there is no point.
		/// </summary>
		public double GetDeviation()
		{
			if (myScanData == null || myScanData.ScanList == null || myScanData.ScanList.Count == 0)
			{
				return 0;
			}
			double aMin = double.MaxValue;
			double aMax = double.MinValue;
			foreach (ScanPoint aPoint in myScanData.ScanList)
			{
				if (aPoint.Z < aMin)
				{
					aMin = aPoint.Z;
				}
				if (aPoint.Z > aMax)
				{
					aMax = aPoint.Z;
				}
			}
			return System.Math.Round(aMax - aMin, 3);
		}
	}
}
