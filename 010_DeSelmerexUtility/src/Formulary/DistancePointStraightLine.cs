/*
 * Perpendicular distance of aPoint from the infinite line through aP1 and aP2, using the line form
 * m·x + d·y + c = 0.
 */
using System;
using System.Drawing;

namespace De.Selmerex.Utility.Formulary
{
	public class DistancePointStraightLine
	{
		
		public DistancePointStraightLine()
		{
		}

		public static double Get(PointF aP1, PointF aP2, PointF aPoint)
		{
			double m = aP2.Y - aP1.Y;
			double d = aP1.X - aP2.X;
			double c = aP2.X * aP1.Y - aP1.X * aP2.Y;
			return Math.Abs(m * aPoint.X + d * aPoint.Y + c) / Math.Sqrt(Math.Pow(m,2) + Math.Pow(d,2));
		}
	}
}
