/*
 * Collects scan points into one list. Backward points are appended and move the insertion mark to
 * the end. Forward points are inserted at that mark.
 */
namespace De.Selmerex.CncGraF.SMC4D.Scan.Area
{
	public class ScanSaver
	{
		private System.Collections.ArrayList myList = new System.Collections.ArrayList();
		private int myCount;

		public ScanSaver()
		{
		
		}

		public void Save(double aX, double aY, double aZ, bool aBackwards)
		{
			ScanPoint aScanPoint = new ScanPoint();
			aScanPoint.X = aX;
			aScanPoint.Y = aY;
			aScanPoint.Z = aZ;
			if (aBackwards == true)
			{
				myList.Add(aScanPoint);
				myCount = myList.Count;
			}
			else
			{
				// Example: after a backward point C the list is [..,C] and the mark is 3. Forward
				// points D and then E give [..,C,E,D], so each forward run is stored in reverse
				// order.
				myList.Insert(myCount, aScanPoint);
			}
		}
		public System.Collections.ArrayList ScanList
		{
			get
			{
				return myList;
			}
		}
	}
}
