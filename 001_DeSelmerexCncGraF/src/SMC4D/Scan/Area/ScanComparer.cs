/*
 * Orders scan Steps along the axis on which the constructor's two reference steps differ most,
 * ties going to Y. The direction runs from the first step toward the next; for example, a first X
 * larger than the next X sorts descending.
 */
using System;
using De.Selmerex.SMC4D.Mill;
using System.Collections;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Area
{
	/// <summary>
	/// Summary description for ScanComparer.
	/// </summary>
	public class ScanComparer : IComparer
	{
		private bool myToBig;
		private bool myX;
		public ScanComparer(Step aFirst, Step aNext)
		{
			if ( Math.Abs(aFirst.X - aNext.X) > Math.Abs(aFirst.Y - aNext.Y))
			{
				myX = true;
				if (aFirst.X < aNext.X)
				{
					myToBig = true;
				} else myToBig = false;
			} else
			{
				myX = false;
				if (aFirst.Y < aNext.Y)
				{
					myToBig = true;
				} else myToBig = false;
			}
		}
		public int Compare(object aFirst, object aLast)
		{
			if (myX) return SortX(aFirst, aLast);
			else return SortY(aFirst, aLast);
		}
		private int SortX(object aFirst, object aLast)
		{
			// Scaling by 1000 and truncating to int makes positions closer than 0.001 equal; X
			// 2.0004 against 2.0 gives 0.4, which truncates to 0.
			int r = (int)(((Step)aFirst).X * 1000 - ((Step)aLast).X * 1000);
			if (myToBig) return r;
			else return -r;
		}
		private int SortY(object aFirst, object aLast)
		{
			int r = (int)(((Step)aFirst).Y * 1000 - ((Step)aLast).Y * 1000);
			if (myToBig) return r;
			else return -r;
		}
	}
}
