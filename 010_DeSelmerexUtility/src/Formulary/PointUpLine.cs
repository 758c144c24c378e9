/*
 * Moves aPoint onto the line from aFirst towards aLast, changing it in place and returning it. The
 * step along the line is taken from Pythagoras, with aFirst-to-aPoint as hypotenuse and aDistance
 * as the other leg.
 */
using System;
using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Utility.Formulary
{
	public class PointUpLine
	{
		public static Polygon Get(Polygon aFirst, Polygon aLast, Polygon aPoint, double aDistance)
		{
			double aQuadratDistancePointLast = (aFirst.X - aPoint.X)*(aFirst.X - aPoint.X)+(aFirst.Y - aPoint.Y)*(aFirst.Y - aPoint.Y);
			// If aDistance exceeds the aFirst-to-aPoint distance, the root is NaN and the step
			// becomes 0. Example: hypotenuse 5, aDistance 3 gives a step of 4.
			double aAHK = Math.Sqrt(aQuadratDistancePointLast - aDistance*aDistance);
			if(double.IsNaN(aAHK)) aAHK = 0;
			double aHypotenuse = Math.Sqrt((aFirst.X - aLast.X)*(aFirst.X - aLast.X)+(aFirst.Y - aLast.Y)*(aFirst.Y - aLast.Y));
			// alpha1 is the line's angle to the X axis, between 0 and π/2. The quadrant branches
			// below restore the sign of each step.
			double aCos1 = Math.Abs(aFirst.X - aLast.X )/aHypotenuse;
			double alpha1 = Math.Acos(aCos1);
			if(aFirst.X > aLast.X && aFirst.Y > aLast.Y)
			{
				aPoint.X = (float)(aFirst.X - aAHK*Math.Cos(alpha1));
				aPoint.Y = (float)(aFirst.Y - aAHK*Math.Sin(alpha1));
				return aPoint;
			}
			if(aFirst.X < aLast.X && aFirst.Y < aLast.Y)
			{
				aPoint.X = (float)(aFirst.X + aAHK*Math.Cos(alpha1));
				aPoint.Y = (float)(aFirst.Y + aAHK*Math.Sin(alpha1));
				return aPoint;
			}
			if(aFirst.X < aLast.X && aFirst.Y > aLast.Y)
			{
				aPoint.X = (float)(aFirst.X - aAHK*Math.Cos(Math.PI - alpha1));
				aPoint.Y = (float)(aFirst.Y - aAHK*Math.Sin(Math.PI - alpha1));
				return aPoint;
			}
			if(aFirst.X > aLast.X && aFirst.Y < aLast.Y)
			{
				aPoint.X = (float)(aFirst.X + aAHK*Math.Cos(Math.PI - alpha1));
				aPoint.Y = (float)(aFirst.Y + aAHK*Math.Sin(Math.PI - alpha1));
				return aPoint;
			}
			// No branch above applies on an axis-parallel line; only the matching coordinate is
			// set to aLast.
			if(aFirst.X == aLast.X)
			{
				aPoint.X = aLast.X;
			}
			if(aFirst.Y == aLast.Y)
			{
				aPoint.Y = aLast.Y;
			}
			return aPoint;
		}
	}
}
