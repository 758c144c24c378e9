/*
 * Sorts the corner between two consecutive path segments into one of four Fall cases, using the
 * tool diameter and the corner angle. Get computes the distance d = (diameter/2) / tan(angle/2)
 * and compares it with the two segment lengths V1 and V2 from GetV1V2. It then stores the polygons
 * that the chosen case needs in fields, which callers read through First, Second, Point1 and
 * Point2. GetV1V2 may first move segment endpoints onto the crossing of the two lines, found by
 * SearchCutPoint. Call the properties only after Get, because fields that a call does not write
 * keep their values from earlier calls.
 */
using System;
using System.Drawing;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.PolygonRoute.Correction
{
    public class Case
    {
        #region ENUM Case
        /// <summary>
        /// TangenteTangente sets none of the four fields. PointPoint fills Point1 and Point2, and
        /// the two mixed cases fill First, Second and Point1.
        /// </summary>
        public enum Fall
        {
            PointPoint,
            PointTangente,
            TangentePoint,
            TangenteTangente
        }
        #endregion

        #region VARIABLE
        /// <summary>
        /// Written by Get according to the case it returns and kept between calls, so a value from
        /// a previous corner can remain.
        /// </summary>
        private Polygon myFirst;
        private Polygon mySecond;
        private Polygon myPoint1;
        private Polygon myPoint2;
        #endregion

        public Case()
        {
        }

        public Fall Get(double aDiameter, double aAngle, Polygon aFirst, Polygon aSecond,
                        Polygon aFirst2, Polygon aSecond2, bool aIndexDif, bool aLast)
        {
            // Copy taken before GetV1V2, which can overwrite aSecond2's X and Y with the cut point
            // when the angle is above pi. Only the last-segment TangentePoint branch stores this
            // copy; the other branches store aSecond2 as it may have been changed.
            Polygon mySaveSecond2 = aSecond2.Clone();

            // A zero angle skips the distance formula, where Tan(0) would make d infinite. The
            // last segment gets TangentePoint and any other segment gets PointPoint.
            if (aAngle == 0)
            {
                if (aLast)
                {
                    myFirst = aFirst;
                    mySecond = aSecond;
                    myPoint1 = aSecond2;
                    return Fall.TangentePoint;
                }
                else
                {
                    myPoint1 = aFirst;
                    myPoint2 = aSecond2;
                    return Fall.PointPoint;
                }
            }
            else
            {
                // Example: diameter 10 and a right angle (pi/2) give tan(pi/4) = 1, so d = 5;
                // smaller angles give larger d.
                double d = ((aDiameter / 2) / Math.Tan(aAngle / 2));
                // GetV1V2 may write the cut point into the passed polygons, so objects stored
                // below can already hold moved coordinates.
                VCase myVCase = GetV1V2(aFirst, aSecond, aFirst2, aSecond2, aAngle, aIndexDif);

                // For the last segment with aIndexDif, TangenteTangente needs both lengths to
                // reach d and the angle to be below pi; otherwise the result is TangentePoint.
                // Without aIndexDif, control falls through to the general comparison.
                if (aLast)
                {
                    if (aIndexDif)
                    {
                        if (d <= myVCase.V1 && d <= myVCase.V2 && aAngle < Math.PI)
                        {
                            return Fall.TangenteTangente;
                        }
                        else
                        {
                            myFirst = aFirst;
                            mySecond = aSecond;
                            myPoint1 = mySaveSecond2;
                            return Fall.TangentePoint;
                        }
                    }
                }
                // For a non-last segment with aIndexDif, only both lengths falling short of d
                // gives PointPoint. Every other combination becomes PointTangente, including V2 <
                // d <= V1, which the general rule would turn into TangentePoint.
                if (!aLast)
                {
                    if (aIndexDif)
                    {
                        if (d > myVCase.V1 && d > myVCase.V2)
                        {
                            myPoint1 = aFirst;
                            myPoint2 = aSecond2;
                            return Fall.PointPoint;
                        }
                        else
                        {
                            myFirst = aFirst2;
                            mySecond = aSecond2;
                            myPoint1 = aFirst;
                            return Fall.PointTangente;
                        }
                    }
                }

                // General rule: each side whose segment length is at least d keeps the tangent
                // case. Example: d = 5, V1 = 8 and V2 = 3 give TangentePoint.
                if (d <= myVCase.V1 && d <= myVCase.V2)
                {
                    return Fall.TangenteTangente;
                }
                else if (d <= myVCase.V1 && d > myVCase.V2)
                {
                    myFirst = aFirst;
                    mySecond = aSecond;
                    myPoint1 = aSecond2;
                    return Fall.TangentePoint;
                }
                else if (d > myVCase.V1 && d <= myVCase.V2)
                {
                    myFirst = aFirst2;
                    mySecond = aSecond2;
                    myPoint1 = aFirst;
                    return Fall.PointTangente;
                }
                else if (d > myVCase.V1 && d > myVCase.V2)
                {
                    myPoint1 = aFirst;
                    myPoint2 = aSecond2;
                    return Fall.PointPoint;
                }
                // The four branches above cover every ordinary comparison; only a NaN d or length
                // fails all of them and ends here.
                return Fall.TangenteTangente;
            }
        }

        #region V1V2
        /// <summary>
        /// Returns V1 as the length from aFirst to aSecond and V2 as the length from aFirst2 to
        /// aSecond2. With aIndexDif and an angle that is neither 0 nor pi (at four decimals), the
        /// lines are intersected first. Above pi, aFirst and aSecond2 move onto the cut point;
        /// below pi, aSecond and aFirst2 move. These writes change the caller's objects.
        /// </summary>
        private VCase GetV1V2(Polygon aFirst, Polygon aSecond, Polygon aFirst2,
                                            Polygon aSecond2, double aAngle, bool aIndexDif)
        {
            VCase myReturn = new VCase();
            // At 0 and pi the two lines are parallel and have no single crossing.
            if (!(aAngle == 0 || (Math.Round(Math.PI, 4) == Math.Round(aAngle, 4))))
            {
                if (aIndexDif)
                {
                    myReturn.CutPoint = SearchCutPoint(aFirst, aSecond, aFirst2, aSecond2);
                    // A cut point with X or Y at or below zero is ignored, and the lengths then
                    // use the unmoved points.
                    if (myReturn.CutPoint.X > 0 && myReturn.CutPoint.Y > 0)
                    {
                        if (aAngle > Math.PI)
                        {
                            aFirst.X = myReturn.CutPoint.X;
                            aFirst.Y = myReturn.CutPoint.Y;
                            aSecond2.X = myReturn.CutPoint.X;
                            aSecond2.Y = myReturn.CutPoint.Y;
                        }
                        else
                        {
                            aSecond.X = myReturn.CutPoint.X;
                            aSecond.Y = myReturn.CutPoint.Y;
                            aFirst2.X = myReturn.CutPoint.X;
                            aFirst2.Y = myReturn.CutPoint.Y;
                        }
                    }
                }
            }
            myReturn.V1 = Math.Sqrt(Math.Pow(aFirst.X - aSecond.X, 2) + Math.Pow(aFirst.Y - aSecond.Y, 2));
            myReturn.V2 = Math.Sqrt(Math.Pow(aFirst2.X - aSecond2.X, 2) + Math.Pow(aFirst2.Y - aSecond2.Y, 2));

            return myReturn;
        }
        #endregion

        #region SEARCH CUT POINT
        /// <summary>
        /// Writes each line through its point pair as a*x + b*y + c = 0 (d, f, g for the second
        /// line) and solves for y first, then x. Example: (0,0)-(2,2) and (0,2)-(2,0) give a=2,
        /// b=-2, c=0, d=-2, f=-2, g=4, so y = -8/-8 = 1 and x = 1. Parallel lines make a
        /// denominator zero, which yields infinity or NaN in float arithmetic.
        /// </summary>
        private System.Drawing.PointF SearchCutPoint(Polygon aFirst1, Polygon aSecond1, Polygon aFirst2,
                                                Polygon aSecond2)
        {
            float a = aSecond1.Y - aFirst1.Y;
            float b = aFirst1.X - aSecond1.X;
            float c = aSecond1.X * aFirst1.Y - aFirst1.X * aSecond1.Y;

            float d = aSecond2.Y - aFirst2.Y;
            float f = aFirst2.X - aSecond2.X;
            float g = aSecond2.X * aFirst2.Y - aFirst2.X * aSecond2.Y;
            float y;
            float x;


            // With a horizontal first line (a = 0), y = -c/b directly, and x comes from the second
            // line.
            if (a == 0)
            {
                y = (float)(-c / b);
                x = -(f * y + g) / d;
            }
            else
            {
                y = (d * c - a * g) / (f * a - d * b);
                // With a vertical second line (f = 0), x = -g/d; otherwise y is substituted back
                // into the first line.
                if (f == 0)
                {
                    x = (float)(-g / d);
                }
                else
                {
                    x = (b * (a * g - d * c)) / (a * (f * a - d * b)) - c / a;
                }
            }
            return new PointF(x, y);
        }
        #endregion

        #region GET
        /// <summary>
        /// Meaningful only after Get returned a case that writes this field.
        /// </summary>
        public De.Selmerex.Utility.CNC.Polygon First
        {
            get { return myFirst; }
        }

        public De.Selmerex.Utility.CNC.Polygon Second
        {
            get { return mySecond; }
        }

        public De.Selmerex.Utility.CNC.Polygon Point1
        {
            get { return myPoint1; }
        }

        public De.Selmerex.Utility.CNC.Polygon Point2
        {
            get { return myPoint2; }
        }
        #endregion
    }
}
