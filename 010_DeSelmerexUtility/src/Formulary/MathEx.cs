/*
 * Static geometry helpers for 2D points held as Point, PointF, PointD or separate coordinates:
 * distances, angles, bounding-box corners, midpoints, tests for a point on or near a segment,
 * radian–degree conversion and percentages. The methods keep no state. Only AngleBetweenPoints
 * calls another helper, Angle(double), to turn radians into degrees. The overloads in each group
 * share one formula and differ mainly in the numeric type used for the intermediate values.
 */
using System;
using System.Drawing;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Utility.Formulary
{
	public class MathEx
	{
		public const float C_Inc = 25.4F;

		public MathEx()
		{
		}
		
		/// <summary>
		/// Vectorlänge zwischen 2 Koordinaten (Punkte ) errechnen
		/// </summary>
		/// <param name="aFirst"></param>
		/// <param name="aLast"></param>
		/// <returns></returns>
		public static double VectorLength(PointD aFirst, PointD aLast)
			{
			// Euclidean distance sqrt(dx²+dy²); from (0,0) to (3,4) it gives 5.
			double myDeltaX = aLast.X - aFirst.X;
			double myDeltaY = aLast.Y - aFirst.Y;
			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX
						+ myDeltaY * myDeltaY);

			return myLangeKante;
			}

		public static double VectorLength(PointF aFirst, PointF aLast)
			{
			// Deltas and their squares are computed in float; only the square root is taken in
			// double.
			float myDeltaX = aLast.X - aFirst.X;
			float myDeltaY = aLast.Y - aFirst.Y;
			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX
						+ myDeltaY * myDeltaY);

			return myLangeKante;
			}

		public static double VectorLength(Point aFirst, Point aLast)
		{
			float myDeltaX = aLast.X - aFirst.X;
			float myDeltaY = aLast.Y - aFirst.Y;
			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX
						+ myDeltaY * myDeltaY);

			return myLangeKante;
		}
		
		public static double VectorLength(int aX1,int aY1, int aX2, int aY2)
		{
			// The subtraction order is reversed compared with the point overloads, which makes no
			// difference because the deltas are squared.
			float myDeltaX = aX1 - aX2;
			float myDeltaY = aY1 - aY2;
			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX
						+ myDeltaY * myDeltaY);

			return myLangeKante;
		}
		public static double VectorLength(float aX1,float aY1, float aX2, float aY2)
		{
			float myDeltaX = aX1 - aX2;
			float myDeltaY = aY1 - aY2;
			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX
						+ myDeltaY * myDeltaY);

			return myLangeKante;
		}
		/// <summary>
		///  Winkel (rad) zwischen Vektor (aFirst ,aLast) und Y-Achse berechnen
		/// </summary>
		/// <param name="aFirst"></param>
		/// <param name="aLast"></param>
		/// <returns></returns>
		public static double Angle(PointF3D aFirst, PointF3D aLast)
			{
			// Only X and Y are used; Z does not affect the result.
			double myDeltaX = aLast.X - aFirst.X;
			double myDeltaY = aLast.Y - aFirst.Y;

			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX + myDeltaY * myDeltaY);

			double myAngle = 0;
			// A zero-length vector returns 0 instead of the NaN that 0/0 would give.
			if (myLangeKante != 0)
				{
				// Acos of |dx|/length, in radians, folded into 0..π/2: a horizontal vector gives
				// 0, a vertical one π/2, and (1,1) gives π/4.
				myAngle =
					Math.Acos(
						Math.Abs(myDeltaX) / myLangeKante);
				}

			return myAngle;
			}

		/// <summary>
		/// Same formula as the PointF3D overload, with float deltas.
		/// </summary>
		public static double Angle(PointF aFirst, PointF aLast)
			{
			float myDeltaX = aLast.X - aFirst.X;
			float myDeltaY = aLast.Y - aFirst.Y;

			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX + myDeltaY * myDeltaY);

			if (myLangeKante != 0)
				{
				return
					Math.Acos(
						Math.Abs(myDeltaX) / myLangeKante);
				}
				
			return 0;
			}
			

		public static double Angle(
			double aFirstX, double aFirstY, double aLastX, double aLastY)
			{
			double myDeltaX = aLastX - aFirstX;
			double myDeltaY = aLastY - aFirstY;

			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX + myDeltaY * myDeltaY);

			if (myLangeKante != 0)
				{
				return
					Math.Acos(
						Math.Abs(myDeltaX) / myLangeKante);
				}
				
			return 0;
			}

		public static double Angle(
				float aFirstX, float aFirstY, float aLastX, float aLastY)
			{
			float myDeltaX = aLastX - aFirstX;
			float myDeltaY = aLastY - aFirstY;

			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX + myDeltaY * myDeltaY);

			if (myLangeKante != 0)
				{
				return
					Math.Acos(
						Math.Abs(myDeltaX) / myLangeKante);
				}
				
			return 0;
			}

		public static double Angle(Point aFirst, Point aLast)
			{
			float myDeltaX = aLast.X - aFirst.X;
			float myDeltaY = aLast.Y - aFirst.Y;

			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX + myDeltaY * myDeltaY);

			if (myLangeKante != 0)
				{
				return
					Math.Acos(
						Math.Abs(myDeltaX) / myLangeKante);
				}
				
			return 0;
			}

		/// <summary>
		/// Winkel zwischen 2 Koordinaten (alle Quadranten) errechnen
		/// </summary>
		/// <param name="aHorizontal"></param>
		/// <param name="aNext"></param>
		/// <returns></returns>
		public static double AngleBetweenPoints(
			PointD aHorizontal, PointD aNext)
			{
			double myDeltaX = aNext.X - aHorizontal.X;
			double myDeltaY = aNext.Y - aHorizontal.Y;

			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX + myDeltaY * myDeltaY);

			double myAngle = 0;
			if (myLangeKante != 0)
				{
				// Without Abs the Acos covers 0..π, and the result is converted to degrees: next
				// (1,0) gives 0 and (-1,0) gives 180 relative to (0,0).
				myAngle = MathEx.Angle(
					Math.Acos(myDeltaX / myLangeKante));
				}

			// Mirrors the angle when next has the greater Y: (0,1) gives 90 from Acos and then
			// 270, while (0,-1) stays 90.
			if (aHorizontal.Y < aNext.Y)
				myAngle = 360 - myAngle;

			return myAngle;
			}

		public static double AngleBetweenPoints(
			Point aHorizontal, Point aNext)
			{
			// Integer deltas; dividing by the double length still gives double division.
			int myDeltaX = aNext.X - aHorizontal.X;
			int myDeltaY = aNext.Y - aHorizontal.Y;

			double
				myLangeKante = Math.Sqrt(
					myDeltaX * myDeltaX + myDeltaY * myDeltaY);

			double myAngle = 0;
			if (myLangeKante != 0)
				{
				myAngle = MathEx.Angle(
					Math.Acos(myDeltaX / myLangeKante));
				}

			if (aHorizontal.Y < aNext.Y)
				myAngle = 360 - myAngle;

			return myAngle;
			}


		/// <summary>
		/// siehe GetSize()
		/// </summary>
		/// <param name="aFirst"></param>
		/// <param name="aLast"></param>
		/// <returns></returns>
		public static Point GetMaxXY(Point aFirst, Point aLast)
			{
			// Component-wise maximum, so the result can be a corner that is neither input: (1,5)
			// and (3,2) give (3,5).
			Point myPoint = aFirst;
			if (myPoint.X < aLast.X)
				myPoint.X = aLast.X;

			if (myPoint.Y < aLast.Y)
				myPoint.Y = aLast.Y;

			return myPoint;
			}

		public static PointF GetMaxXY(PointF aFirst, PointF aLast)
			{
			PointF myPoint = aFirst;
			if (myPoint.X < aLast.X)
				myPoint.X = aLast.X;

			if (myPoint.Y < aLast.Y)
				myPoint.Y = aLast.Y;

			return myPoint;
			}

		public static PointD GetMaxXY(
			double aX1, double aY1, double aX2, double aY2)
			{
			PointD myPoint = new PointD(aX1, aY1);

			if (aX1 < aX2)
				myPoint.X = aX2;

			if (aY1 < aY2)
				myPoint.Y = aY2;

			return myPoint;
			}

		public static PointD GetMaxXY(PointD aFirst, PointD aLast)
			{
			// Works on the object returned by Clone, not on aFirst itself.
			PointD myPoint = (PointD) aFirst.Clone();

			if (myPoint.X < aLast.X)
				myPoint.X = aLast.X;

			if (myPoint.Y < aLast.Y)
				myPoint.Y = aLast.Y;

			return myPoint;
			}

		/// <summary>
		/// Radius times π, which is half a circle's circumference; a radius of 2 gives about 6.283.
		/// </summary>
		public static double GetExtent(float aRadius)
			{
			return aRadius * Math.PI;
			}

		public static PointD GetMinXY(
			double aX1, double aY1, double aX2, double aY2)
			{
			// Component-wise minimum: (1,5) and (3,2) give (1,2).
			PointD myPoint = new PointD(aX1, aY1);

			if (aX1 > aX2)
				myPoint.X = aX2;

			if (aY1 > aY2)
				myPoint.Y = aY2;

			return myPoint;
			}

		public static PointD GetMinXY(PointD aFirst, PointD aLast)
			{
			PointD myPoint = (PointD) aFirst.Clone();

			if (myPoint.X > aLast.X)
				myPoint.X = aLast.X;

			if (myPoint.Y > aLast.Y)
				myPoint.Y = aLast.Y;

			return myPoint;
			}

		public static PointF GetMinXY(PointF aFirst, PointF aLast)
			{
			PointF myPoint = aFirst;
			if (myPoint.X > aLast.X)
				myPoint.X = aLast.X;

			if (myPoint.Y > aLast.Y)
				myPoint.Y = aLast.Y;

			return myPoint;
			}

		/// <summary>
		/// nicht die vertikale Raumdiagonal sondern die horizontale 
		/// (hat immer einen positiven Wert)
		/// 
		/// </summary>
		/// <param name="aFirst"></param>
		/// <param name="aLast"></param>
		/// <returns></returns>
		public static PointF GetSize(PointF aFirst, PointF aLast)
			{
			// Width and height of the box spanned by two points, never negative whatever order the
			// points come in.
			PointF myPoint = new PointF(
				Math.Abs(aFirst.X - aLast.X), Math.Abs(aFirst.Y - aLast.Y));
			return myPoint;
			}

		public static bool PointInVector(PointF aFirst, PointF aSecond, PointF aPoint)
		{
			// On each axis, |a-p|+|b-p| equals |a-b| only when p lies between a and b; rounding to
			// 4 decimals absorbs float error. This tests the bounding box, not the line: a=(0,0),
			// b=(4,4), p=(1,3) returns true.
			if (Math.Round(Math.Abs(aFirst.X - aPoint.X) + Math.Abs(aSecond.X - aPoint.X),4)
				== Math.Round(Math.Abs(aFirst.X - aSecond.X),4)
				&& Math.Round(Math.Abs(aFirst.Y - aPoint.Y) + Math.Abs(aSecond.Y - aPoint.Y),4)
				== Math.Round(Math.Abs(aFirst.Y - aSecond.Y),4))
			return true;
						
			return false;
		}
		public static bool CutPoint(
			PointF aFirst, PointF aSecond, PointF aPoint, float aTolerance)
			{
			// Cross product of (second-first) and (point-first); it is zero when the point lies on
			// the line and grows with its distance times the segment length.
			float myValue = (aSecond.Y - aFirst.Y) * (aPoint.X - aFirst.X)
				- (aSecond.X - aFirst.X) * (aPoint.Y - aFirst.Y);

			// The Y range check runs only when the segment spans more than the tolerance in Y, so
			// a nearly horizontal segment skips it; the range itself is not widened.
			if (Math.Abs(aSecond.Y - aFirst.Y) > aTolerance)
				{
				if (aFirst.Y < aSecond.Y)
					{
					if (aPoint.Y < aFirst.Y || aPoint.Y > aSecond.Y)
						return false;
					}
				else
					{
					if (aPoint.Y < aSecond.Y || aPoint.Y > aFirst.Y)
						return false;
					}
				}

			if (Math.Abs(aSecond.X - aFirst.X) > aTolerance)
				{
				if (aFirst.X < aSecond.X)
					{
					if (aPoint.X < aFirst.X || aPoint.X > aSecond.X)
						return false;
					}
				else
					{
					if (aPoint.X < aSecond.X || aPoint.X > aFirst.X)
						return false;
					}
				}

			// The products |dy|·|dx|/2 cancel, leaving tolerance·(|dx|+|dy|). For (0,0)-(4,0) with
			// tolerance 0.5 the threshold is 2, and myValue = -4·py, so the point passes when |py|
			// ≤ 0.5.
			float myTolerance =
				(float) (Math.Abs(aSecond.Y - aFirst.Y)
				* (Math.Abs(aSecond.X - aFirst.X) / 2 + aTolerance)
				- Math.Abs(aSecond.X - aFirst.X)
				* (Math.Abs(aSecond.Y - aFirst.Y) / 2 - aTolerance));

			if (Math.Abs(myValue) <= myTolerance)
				return true;

			return false;
			}

		public static bool IsInArea(PointF aPoint, PointD aMin, PointD aMax)
			{
			// Inclusive on all four bounds, so points on the edge count as inside.
			if (
				aPoint.X >= aMin.X && aPoint.X <= aMax.X
				&& aPoint.Y >= aMin.Y && aPoint.Y <= aMax.Y)
				return true;
			return false;
			}

		/// <summary>
		/// siehe GetSize()
		/// </summary>
		/// <param name="aFirst"></param>
		/// <param name="aLast"></param>
		/// <returns></returns>
		public static Point GetMinXY(Point aFirst, Point aLast)
			{
			Point myPoint = aFirst;
			if (myPoint.X > aLast.X)
				myPoint.X = aLast.X;

			if (myPoint.Y > aLast.Y)
				myPoint.Y = aLast.Y;
			return myPoint;
			}

		public static PointF GetCentre(Rectangle aRectangle)
		{
		
			// Width/2 is integer division, so X=0 with Width=5 gives a centre X of 2, not 2.5.
			return new PointF(
						aRectangle.X 
					+ (int)(aRectangle.Width / 2)
						,
						aRectangle.Y 
					+ (int)(aRectangle.Height / 2));
		}
		
		public static PointD GetCentre(
			double aMaxX, double aMaxY, double aMinX, double aMinY)
			{
			// The maximum comes first in the parameter list; max (10,4) with min (2,0) gives
			// (6,2).
			return new PointD(
						aMinX 
					+ (aMaxX - aMinX) / 2
						,
						aMinY 
					+ (aMaxY - aMinY) / 2);
			}

		public static PointF GetCentre(
			float aMaxX, float aMaxY, float aMinX, float aMinY)
			{
			return new PointF(
						aMinX 
					+ (aMaxX - aMinX) / 2
						,
						aMinY 
					+ (aMaxY - aMinY) / 2);
			}

		public static PointF GetCentre(Point aMax, Point aMin)
			{
			// The integer division happens before conversion to float: max X 5 and min X 0 give 2.
			return new PointF(
						aMin.X 
					+ (aMax.X - aMin.X) / 2
						,
						aMin.Y 
					+ (aMax.Y - aMin.Y) / 2);
			}

		public static PointD GetCentre(PointD aMax, PointD aMin)
			{
			return new PointD(
						aMin.X 
					+ (aMax.X - aMin.X) / 2
						,
						aMin.Y 
					+ (aMax.Y - aMin.Y) / 2);
			}

		public static PointF GetCentre(PointF aMax, PointF aMin)
			{
			return new PointF(
						aMin.X 
					+ (aMax.X - aMin.X) / 2
						,
						aMin.Y 
					+ (aMax.Y - aMin.Y) / 2);
			}

		public static double Angle(double aRadian)
			{
			// Radians to degrees; π gives 180.
			return aRadian * (180 / Math.PI);
			}
			
		public static double Radian(double aAngle)
			{
			// Degrees to radians; 180 gives π.
			return aAngle * (Math.PI / 180);
			}
		
		/// <summary>
		/// Prozent basierend der Angaben: aMaxNumber und aCurrent ausrechnen
		/// </summary>
		/// <param name="aMaxNumber"></param>
		/// <param name="aCurrent">Prozente, der aktuelle %-Wert</param>
		/// <returns></returns>
		public static int GetPercent(double aMaxNumber, double aCurrent)
			{
			// Guards against division by zero.
			if (aMaxNumber == 0)
				return 0;
				
			// Clamps the result at 100.
			if (aCurrent >= aMaxNumber)
				return 100;
			
			// The cast truncates: 1 of 3 gives 33. A negative aCurrent is not clamped and gives a
			// negative result.
			return
				(int) (aCurrent * 100 / aMaxNumber);
			}

	}
}
