/*
 * Tests whether two line segments cross, within a tolerance, and stores the crossing point in
 * CutPoint. Search first rejects pairs whose X or Y extents lie fully apart. It then solves the
 * two line equations with a determinant and handles parallel lines only when one segment's end
 * meets the other's start. Last, it checks that the computed point lies inside both segments' X
 * and Y ranges, widened by the tolerance. CutPoint is written during Search, so read it right
 * after a call that returned true.
 */
using System.Drawing;

//  Prüft, ob 2 Linien sich überschneiden

namespace De.Selmerex.Utility.Formulary
{
	public class Cut
		{
		/// <summary>
		/// Starts at (0,0) and keeps its previous value whenever Search returns before computing a
		/// point, such as after the extent test.
		/// </summary>
		private PointF myCutPoint = new PointF(0,0);

		/// <summary>
		/// Stays zero when the parameterless constructor is used, which makes every comparison
		/// below exact.
		/// </summary>
		private float myTolerance;

		public Cut()
		{
		}

		public Cut(float aTolerance)
			{
			myTolerance = aTolerance;
			}

		public PointF CutPoint
			{
			get {return myCutPoint;}
			}

		public float Tolerance
			{
			get {return myTolerance; }
			set {myTolerance = value; }
			}

		/// <summary>
		/// prüft, ob 2 Linen sich schneidenen
		/// </summary>
		/// <param name="aFirst1"></param>
		/// <param name="aSecond1"></param>
		/// <param name="aFirst2"></param>
		/// <param name="aSecond2"></param>
		/// <returns></returns>
		public bool Search(
			PointF aFirst1, PointF aSecond1, PointF aFirst2, PointF aSecond2)
			{
			// Rejects the pair when both ends of segment 1 lie beyond both ends of segment 2 on
			// one axis by more than twice the tolerance; with tolerance 0.5, X ranges [0,1] and
			// [3,4] give 1.5 < 2.5, so the pair is rejected.
			if (
				(aFirst1.X + myTolerance < aFirst2.X - myTolerance
				&& aFirst1.X + myTolerance < aSecond2.X - myTolerance
				&& aSecond1.X + myTolerance < aFirst2.X - myTolerance
				&& aSecond1.X + myTolerance < aSecond2.X - myTolerance )
				|| (aFirst1.X - myTolerance > aFirst2.X + myTolerance
				&& aFirst1.X - myTolerance > aSecond2.X + myTolerance
				&& aSecond1.X - myTolerance > aFirst2.X + myTolerance
				&& aSecond1.X - myTolerance > aSecond2.X + myTolerance )
				|| (aFirst1.Y + myTolerance < aFirst2.Y - myTolerance
				&& aFirst1.Y + myTolerance < aSecond2.Y - myTolerance
				&& aSecond1.Y + myTolerance < aFirst2.Y - myTolerance
				&& aSecond1.Y + myTolerance < aSecond2.Y - myTolerance )
				|| (aFirst1.Y - myTolerance > aFirst2.Y + myTolerance
				&& aFirst1.Y - myTolerance > aSecond2.Y + myTolerance
				&& aSecond1.Y - myTolerance > aFirst2.Y + myTolerance
				&& aSecond1.Y - myTolerance > aSecond2.Y + myTolerance ))
				{
				return false;   // gar kein Schnittpunkt möglich
				}

			double myU;
			double myOldX1 = aSecond1.X - aFirst1.X;
			double myNewX1, myNewX2;
			double myOldY1 = aSecond1.Y - aFirst1.Y;
			myNewX1 = aSecond2.X - aFirst2.X;
			double myNewY1 = aSecond2.Y - aFirst2.Y;
			myNewX2 = aFirst2.X - aFirst1.X;
			double myNewY12 = aFirst2.Y - aFirst1.Y;

			// Cross product of the two direction vectors; it is zero exactly when the lines are
			// parallel or a segment has zero length.
			double mySolution = myOldX1 * myNewY1 - myOldY1 * myNewX1;  // Determinant
			double mySolutionU = myNewX2 * myNewY1 - myNewY12 * myNewX1;

			if (mySolution != 0)
				{
				// Parameter along segment 1. For (0,0)-(2,0) and (1,-1)-(1,1): determinant
				// 2*2-0*0=4, numerator 1*2-(-1)*0=2, u=0.5, giving the point (1,0).
				myU = mySolutionU / mySolution;
				}
			else
				{
				// Parallel case with exact float equality and no tolerance: only segment 2 ending
				// on segment 1's start, or starting on its end, counts as a hit.
				if (aSecond2.X == aFirst1.X && aSecond2.Y == aFirst1.Y)
					{
					myCutPoint.X = aFirst1.X;
					myCutPoint.Y = aFirst1.Y;
					return true;
					}

				if (aFirst2.X == aSecond1.X && aFirst2.Y == aSecond1.Y)
					{
					myCutPoint.X = aSecond1.X;
					myCutPoint.Y = aSecond1.Y;
					return true;
					}

				return false;
				}

			// The point lies on the infinite line through segment 1; the checks below limit it to
			// both segments.
			myCutPoint = new PointF(
				(float)(aFirst1.X + (myU * myOldX1)),
				(float)(aFirst1.Y + (myU * myOldY1)));

			// Each block orders the segment's two coordinates and rejects a point that falls
			// outside that range, widened by the tolerance on both sides.
			if (aFirst1.Y > aSecond1.Y)
				{
				if (aFirst1.Y < myCutPoint.Y - myTolerance
					|| aSecond1.Y > myCutPoint.Y + myTolerance)
						return false;
				}
			else
				{
				if (aFirst1.Y > myCutPoint.Y + myTolerance
					|| aSecond1.Y < myCutPoint.Y - myTolerance)
						return false;
				}

			if (aFirst2.Y > aSecond2.Y)
				{
				if (aFirst2.Y < myCutPoint.Y - myTolerance
					|| aSecond2.Y > myCutPoint.Y + myTolerance)
						return false;
				}
			else
				{
				if (aFirst2.Y > myCutPoint.Y + myTolerance
					|| aSecond2.Y < myCutPoint.Y - myTolerance)
						return false;
				}

			if (aFirst1.X > aSecond1.X)
				{
				if (aFirst1.X < myCutPoint.X - myTolerance
					|| aSecond1.X > myCutPoint.X + myTolerance)
						return false;
				}
			else
				{
				if (aFirst1.X > myCutPoint.X + myTolerance
					|| aSecond1.X < myCutPoint.X - myTolerance)
						return false;
				}

			if (aFirst2.X > aSecond2.X)
				{
				if (aFirst2.X < myCutPoint.X - myTolerance
					|| aSecond2.X > myCutPoint.X + myTolerance)
						return false;
				}
			else
				{
				if (aFirst2.X > myCutPoint.X + myTolerance
					|| aSecond2.X < myCutPoint.X - myTolerance)
						return false;
				}

			// Reached only when the point lies within all four widened ranges.
			return true;
			}
		}
}
