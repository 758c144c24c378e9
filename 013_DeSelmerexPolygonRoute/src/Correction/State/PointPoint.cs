/*
 * Finds a point whose distance from both aFirst and aSecond is half the tool diameter, that is, a
 * crossing of two circles of that radius around them. It returns that point as a copy of
 * aArcCentre with new X and Y. GetDirection picks one of the two solutions from the segment
 * direction and the side in myRight. Null is returned when a coordinate is NaN or infinite, or
 * below -1.
 */
using System;

using De.Selmerex.Utility.CNC;

namespace De.Selmerex.PolygonRoute.Correction.State
{
    public class PointPoint
    {
        #region VARIABLE
        private ToolProperty myToolProperty;
        private bool myRight;

        #endregion

        public PointPoint(ToolProperty aToolProperty, bool aRight)
        {
            myToolProperty = aToolProperty;
            myRight = aRight;
        }

        /// <summary>
        /// Subtracting the two circle equations gives the line c*x + d*y + dcn = 0. Substituting x
        /// from it into the circle around aFirst, multiplied by c squared, gives the quadratic
        /// a*y^2 + b*y + e = 0 solved below.
        /// </summary>
        public Polygon Check(Polygon aArcCentre, Polygon aFirst, Polygon aSecond)
        {
            double dcn = Math.Pow(aFirst.X, 2) - Math.Pow(aSecond.X, 2) +
                        Math.Pow(aFirst.Y, 2) - Math.Pow(aSecond.Y, 2);
            double c = 2 * (aSecond.X - aFirst.X);
            double d = 2 * (aSecond.Y - aFirst.Y);
            double a = (Math.Pow(d, 2)) + (Math.Pow(c, 2));
            double b = 2 * d * dcn + aFirst.X * 2 * d * c - 2 * aFirst.Y * (Math.Pow(c, 2));
            double e = (Math.Pow(dcn, 2)) + 2 * aFirst.X * c * dcn + (Math.Pow(c, 2)) *
                        (Math.Pow(aFirst.X, 2)) + (Math.Pow(c, 2)) *
                        (Math.Pow(aFirst.Y, 2)) - (Math.Pow(c, 2)) *
                        (Math.Pow((myToolProperty.Diameter / 2), 2));

            Polygon myCutPoint = aArcCentre.Clone();

            Direction val = GetDirection(aFirst, aSecond);

            // val.Y1 chooses the sign of the root. Example: aFirst (0,0), aSecond (6,0) and
            // diameter 10 give a=144, b=0, e=-2304, so y = ±1152/288 = ±4 and then x = 3. Right
            // gives (3,-4) and left gives (3,4).
            myCutPoint.Y = (float)((-b + (val.Y1 * Math.Sqrt(Math.Abs(Math.Pow(b, 2) - 4 * a * e)))) / (2 * a));


            b = -2 * aSecond.X;
            e = Math.Pow(aSecond.X, 2) + Math.Pow(aSecond.Y, 2) - 2 * myCutPoint.Y * aSecond.Y +
                Math.Pow(myCutPoint.Y, 2) - Math.Pow((myToolProperty.Diameter / 2), 2);

            // With c = 0 (equal X, a vertical segment) the line gives no x. x then comes from the
            // circle around aSecond, with val.X1 choosing the root; otherwise x follows from the
            // line.
            if (c == 0)
                myCutPoint.X = (float)((-b + val.X1 * Math.Sqrt(Math.Abs(Math.Pow(b, 2) - 4 * e))) / 2);
            else
                myCutPoint.X = (float)((-(myCutPoint.Y * d + dcn)) / c);


            // Coinciding points make a = 0, and the division then yields NaN here.
            if (float.IsNaN(myCutPoint.X) || float.IsNaN(myCutPoint.Y) ||
                (float.IsInfinity(myCutPoint.X) || float.IsInfinity(myCutPoint.Y)))
            {
                return null;
            }
            if (myCutPoint.X < -1 || myCutPoint.Y < -1)
            {
                return null;
            }

            return myCutPoint;
        }

        /// <summary>
        /// Maps the signs of aFirst minus aSecond to root signs, mirrored between the right and
        /// left sides. A segment running in +X hits the last right-side test and gives -1 for both
        /// signs. On the left, the first test gives X1 = -1 and Y1 = 1.
        /// </summary>
        private Direction GetDirection(Polygon aFirst, Polygon aSecond)
        {
            Direction myDirection = new Direction();
            if (myRight)
            {
                if (aFirst.X - aSecond.X <= 0 && aFirst.Y - aSecond.Y < 0)
                {
                    myDirection.X1 = 1;
                    myDirection.Y1 = -1;
                }
                if (aFirst.X - aSecond.X > 0 && aFirst.Y - aSecond.Y <= 0)
                {
                    myDirection.X1 = 1;
                    myDirection.Y1 = 1;
                }

                if (aFirst.X - aSecond.X >= 0 && aFirst.Y - aSecond.Y > 0)
                {
                    myDirection.X1 = -1;
                    myDirection.Y1 = 1;
                }
                if (aFirst.X - aSecond.X < 0 && aFirst.Y - aSecond.Y >= 0)
                {
                    myDirection.X1 = -1;
                    myDirection.Y1 = -1;
                }
            }
            else
            {
                if (aFirst.X - aSecond.X <= 0 && aFirst.Y - aSecond.Y <= 0)
                {
                    myDirection.X1 = -1;
                    myDirection.Y1 = 1;
                }
                if (aFirst.X - aSecond.X > 0 && aFirst.Y - aSecond.Y < 0)
                {
                    myDirection.X1 = -1;
                    myDirection.Y1 = -1;
                }

                if (aFirst.X - aSecond.X >= 0 && aFirst.Y - aSecond.Y >= 0)
                {
                    myDirection.X1 = 1;
                    myDirection.Y1 = -1;
                }
                if (aFirst.X - aSecond.X < 0 && aFirst.Y - aSecond.Y > 0)
                {
                    myDirection.X1 = 1;
                    myDirection.Y1 = 1;
                }
            }
            return myDirection;
        }
    }
}
