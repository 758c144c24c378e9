/*
 * Computes a point offset from aPoint relative to the segment from aFirst to aSecond, using the
 * tool diameter. Check derives a perpendicular offset a and an along-segment offset u from the
 * tool radius, and finds the segment's angle to the x axis. SetDirection then picks the sign of
 * each offset from the segment's quadrant, the side flag and the case. The signs live in the
 * shared myDirection field, so SetDirection must run before the new point is built.
 */
using System;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.PolygonRoute.Correction.State
{
	public class TangentPoint
	{
		private ToolProperty myToolProperty;
		private bool myRight;
		/// <summary>
		/// Overwritten by SetDirection on every Check call and read straight after. X1 and Y1 sign
		/// the along-segment term, and X2 and Y2 sign the perpendicular term.
		/// </summary>
		private Direction myDirection = new Direction();

		public TangentPoint(ToolProperty aToolProperty, bool aRight)
		{
			myToolProperty = aToolProperty;
			myRight = aRight;
		}

		public Polygon Check(Polygon aFirst, Polygon aSecond, Polygon aPoint, Case.Fall aFall)
		{
			double a = DistancePointStraightLine.Get(aFirst.GetPointF(), aSecond.GetPointF(), aPoint.GetPointF());
			// Clamping to the diameter keeps h within plus or minus the radius for any a from 0
			// up, so u below cannot go negative.
			if (a > myToolProperty.Diameter)
				a = myToolProperty.Diameter;

			double h = myToolProperty.Diameter / 2.0 - a;
			// u is the half-chord: radius squared minus h squared. For example, diameter 10 and a
			// = 2 give h = 3 and u = sqrt(25 - 9) = 4. Rounding to 5 places turns tiny residues
			// into zero, and a zero u skips the square root.
			double u = Math.Round(Math.Pow(myToolProperty.Diameter / 2.0, 2) - Math.Pow(h, 2), 5);
			if (u != 0)
				u = Math.Sqrt(u);
			double d = Math.Sqrt(Math.Pow(aFirst.X - aSecond.X, 2) + Math.Pow(aFirst.Y - aSecond.Y, 2));
			// The absolute value folds gamma into 0 to pi/2. Identical endpoints give d = 0 and a
			// NaN gamma, which the check below turns into an exception.
			double gamma = Math.Acos(Math.Abs(aFirst.X - aSecond.X) / d);

			SetDirection(aFirst, aSecond, aFall);
			Polygon p = new Polygon();
			p.SetDown();
			// Since cos(pi/2 - gamma) equals sin(gamma), the a term runs perpendicular to the
			// segment and the u term runs along it. SetDirection only supplies the signs.
			p.X = (float)(aPoint.X + myDirection.X2 * a * Math.Cos(Math.PI / 2 - gamma) + myDirection.X1 * u * Math.Cos(gamma));
			p.Y = (float)(aPoint.Y + myDirection.Y2 * a * Math.Sin(Math.PI / 2 - gamma) + myDirection.Y1 * u * Math.Sin(gamma));
			// A NaN or infinite coordinate, for example from a zero-length segment, ends the
			// calculation with an exception instead of returning a point.
			if (float.IsNaN(p.X) || float.IsNaN(p.Y) || float.IsInfinity(p.X) || float.IsInfinity(p.Y))
				throw new Exception();
			if (p.X < -1 || p.Y < -1)
				throw new Exception();
			return p;
		}

		/// <summary>
		/// Resets the signs, then sets them from the signs of aFirst minus aSecond. In each branch
		/// the four tests split every non-zero difference into exclusive cases, so exactly one
		/// applies. Equal points leave the reset values.
		/// </summary>
		private void SetDirection(Polygon aFirst, Polygon aSecond, Case.Fall aFall)
		{
			myDirection.Reset();
			// The right and left branches use boundary tests mirrored in Y. Within each branch,
			// PointTangente flips the X1 and Y1 signs compared with the other case and keeps X2
			// and Y2.
			if (myRight)
			{
				if (aFall == Case.Fall.PointTangente)
				{
					if (aFirst.X - aSecond.X >= 0 && aFirst.Y - aSecond.Y > 0)
					{
						myDirection.X1 = -1;
						myDirection.Y1 = -1;
						myDirection.X2 = 1;
						myDirection.Y2 = -1;
					}
					if (aFirst.X - aSecond.X > 0 && aFirst.Y - aSecond.Y <= 0)
					{
						myDirection.X1 = -1;
						myDirection.Y1 = 1;
						myDirection.X2 = -1;
						myDirection.Y2 = -1;
					}
					if (aFirst.X - aSecond.X <= 0 && aFirst.Y - aSecond.Y < 0)
					{
						myDirection.X1 = 1;
						myDirection.Y1 = 1;
						myDirection.X2 = -1;
						myDirection.Y2 = 1;
					}
					if (aFirst.X - aSecond.X < 0 && aFirst.Y - aSecond.Y >= 0)
					{
						myDirection.X1 = 1;
						myDirection.Y1 = -1;
						myDirection.X2 = 1;
						myDirection.Y2 = 1;
					}
				}
				else
				{
					if (aFirst.X - aSecond.X >= 0 && aFirst.Y - aSecond.Y > 0)
					{
						myDirection.X1 = 1;
						myDirection.Y1 = 1;
						myDirection.X2 = 1;
						myDirection.Y2 = -1;
					}
					if (aFirst.X - aSecond.X > 0 && aFirst.Y - aSecond.Y <= 0)
					{
						myDirection.X1 = 1;
						myDirection.Y1 = -1;
						myDirection.X2 = -1;
						myDirection.Y2 = -1;
					}
					if (aFirst.X - aSecond.X <= 0 && aFirst.Y - aSecond.Y < 0)
					{
						myDirection.X1 = -1;
						myDirection.Y1 = -1;
						myDirection.X2 = -1;
						myDirection.Y2 = 1;
					}
					if (aFirst.X - aSecond.X < 0 && aFirst.Y - aSecond.Y >= 0)
					{
						myDirection.X1 = -1;
						myDirection.Y1 = 1;
						myDirection.X2 = 1;
						myDirection.Y2 = 1;
					}
				}
			}
			else
			{
				if (aFall == Case.Fall.PointTangente)
				{
					if (aFirst.X - aSecond.X >= 0 && aFirst.Y - aSecond.Y < 0)
					{
						myDirection.X1 = -1;
						myDirection.Y1 = 1;
						myDirection.X2 = 1;
						myDirection.Y2 = 1;
					}
					if (aFirst.X - aSecond.X > 0 && aFirst.Y - aSecond.Y >= 0)
					{
						myDirection.X1 = -1;
						myDirection.Y1 = -1;
						myDirection.X2 = -1;
						myDirection.Y2 = 1;
					}
					if (aFirst.X - aSecond.X <= 0 && aFirst.Y - aSecond.Y > 0)
					{
						myDirection.X1 = 1;
						myDirection.Y1 = -1;
						myDirection.X2 = -1;
						myDirection.Y2 = -1;
					}
					if (aFirst.X - aSecond.X < 0 && aFirst.Y - aSecond.Y <= 0)
					{
						myDirection.X1 = 1;
						myDirection.Y1 = 1;
						myDirection.X2 = 1;
						myDirection.Y2 = -1;
					}
				}
				else
				{
					if (aFirst.X - aSecond.X >= 0 && aFirst.Y - aSecond.Y < 0)
					{
						myDirection.X1 = 1;
						myDirection.Y1 = -1;
						myDirection.X2 = 1;
						myDirection.Y2 = 1;
					}
					if (aFirst.X - aSecond.X > 0 && aFirst.Y - aSecond.Y >= 0)
					{
						myDirection.X1 = 1;
						myDirection.Y1 = 1;
						myDirection.X2 = -1;
						myDirection.Y2 = 1;
					}
					if (aFirst.X - aSecond.X <= 0 && aFirst.Y - aSecond.Y > 0)
					{
						myDirection.X1 = -1;
						myDirection.Y1 = 1;
						myDirection.X2 = -1;
						myDirection.Y2 = -1;
					}
					if (aFirst.X - aSecond.X < 0 && aFirst.Y - aSecond.Y <= 0)
					{
						myDirection.X1 = -1;
						myDirection.Y1 = -1;
						myDirection.X2 = 1;
						myDirection.Y2 = -1;
					}
				}
			}
		}
	}
}
