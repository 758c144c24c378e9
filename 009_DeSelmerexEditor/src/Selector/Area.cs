using System;
using System.Drawing;

namespace De.Selmerex.Editor.Selector
{
	/// <summary>
	/// The selection window in file units; tests whether a vector from aFirst to aLast is caught by it.
	/// </summary>
	public class Area
	{
		private float myLeft;
		private float myRight;
		private float myBottom;
		private float myTop;

		public Area(RectangleF aRectangle)
		{
			myLeft = Math.Min(aRectangle.Left, aRectangle.Right);
			myRight = Math.Max(aRectangle.Left, aRectangle.Right);
			myBottom = Math.Min(aRectangle.Top, aRectangle.Bottom);
			myTop = Math.Max(aRectangle.Top, aRectangle.Bottom);
		}

		/// <summary>
		/// True when the vector touches the window: one end lies inside or the line crosses an edge.
		/// </summary>
		public bool IsInArea(PointF aFirst, PointF aLast)
		{
			if(IsIn(aFirst) || IsIn(aLast))
				return true;

			// Clip the line (Liang-Barsky): t runs from 0 at aFirst to 1 at aLast.
			double dx = aLast.X - aFirst.X;
			double dy = aLast.Y - aFirst.Y;
			double tMin = 0d;
			double tMax = 1d;
			if(!Clip(-dx, aFirst.X - myLeft, ref tMin, ref tMax)) return false;
			if(!Clip(dx, myRight - aFirst.X, ref tMin, ref tMax)) return false;
			if(!Clip(-dy, aFirst.Y - myBottom, ref tMin, ref tMax)) return false;
			if(!Clip(dy, myTop - aFirst.Y, ref tMin, ref tMax)) return false;
			return tMin <= tMax;
		}

		/// <summary>
		/// True when the whole vector lies inside the window (both ends inside).
		/// </summary>
		public bool IsInAreaSimple(PointF aFirst, PointF aLast)
		{
			return IsIn(aFirst) && IsIn(aLast);
		}

		private bool IsIn(PointF aPoint)
		{
			return aPoint.X >= myLeft && aPoint.X <= myRight && aPoint.Y >= myBottom && aPoint.Y <= myTop;
		}

		private static bool Clip(double aDenominator, double aNumerator, ref double aMin, ref double aMax)
		{
			if(aDenominator == 0d)
				return aNumerator >= 0d;

			double t = aNumerator / aDenominator;
			if(aDenominator < 0d)
			{
				if(t > aMax) return false;
				if(t > aMin) aMin = t;
			}
			else
			{
				if(t < aMin) return false;
				if(t < aMax) aMax = t;
			}
			return true;
		}
	}
}
