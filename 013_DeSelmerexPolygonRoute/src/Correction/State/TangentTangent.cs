/*
 * Computes a shifted arc centre for a corner between two tangent segments, offset by the tool
 * radius. Check stores the corner angle and seeds the alpha fields from the given angle. Case1 to
 * Case4 then overwrite the two working angles according to the direction from the first to the
 * second point and the chosen side. CreateNewCentre places the centre from those angles, and all
 * of this state is overwritten on each Check call.
 */
using System;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.PolygonRoute.Correction.State
{
    public class TangentTangent
    {
        private ToolProperty myToolProperty;
        private double myAngle;
        private double myAlpha;
        private double myAlpha1;
        private double myAlpha2;
        private bool myRight;

        public TangentTangent(ToolProperty aToolProperty, bool aRight)
        {
            myToolProperty = aToolProperty;
            myRight = aRight;
        }

        public Polygon Check(Polygon aFirst, Polygon aSecond, bool aLast, Polygon aArcCentre, double aAlpha, double aAngle)
        {
            myAngle = aAngle;
            InitAlpha(aAlpha);

            // The four cases cover every sign combination of the deltas, so both working angles
            // are always replaced; a zero delta on both axes matches Case1 and then Case3, and
            // Case3 wins because it runs later.
            Case1(aFirst, aSecond);
            Case2(aFirst, aSecond);
            Case3(aFirst, aSecond);
            Case4(aFirst, aSecond);

            return CreateNewCentre(aFirst, aSecond, aArcCentre, (float)(myToolProperty.Diameter / 2), aLast);
        }

        private void InitAlpha(double aAlpha)
        {
            myAlpha = aAlpha;
            myAlpha1 = aAlpha;
            myAlpha2 = aAlpha;
        }

        private void Case1(Polygon aFirstPolygon, Polygon aLastPolygon)
        {
            if (aLastPolygon.X - aFirstPolygon.X >= 0 && aLastPolygon.Y - aFirstPolygon.Y >= 0)
            {
                if (myRight)
                {
                    myAlpha2 = myAlpha + myAngle / 2 - Math.PI;
                    myAlpha1 = -myAlpha - myAngle / 2;
                }
                else
                {
                    myAlpha2 = myAlpha - myAngle / 2 + Math.PI;
                    myAlpha1 = myAlpha - myAngle / 2 - Math.PI;
                }
            }
        }

        private void Case2(Polygon aFirstPolygon, Polygon aLastPolygon)
        {
            if (aLastPolygon.X - aFirstPolygon.X < 0 && aLastPolygon.Y - aFirstPolygon.Y > 0)
            {
                if (myRight)
                {
                    myAlpha2 = -myAlpha + myAngle / 2;
                    myAlpha1 = myAngle / 2 - myAlpha;
                }
                else
                {
                    myAlpha2 = -myAngle / 2 - myAlpha;
                    myAlpha1 = -myAngle / 2 - myAlpha;
                }
            }
        }

        private void Case3(Polygon aFirstPolygon, Polygon aLastPolygon)
        {
            if (aLastPolygon.X - aFirstPolygon.X <= 0 && aLastPolygon.Y - aFirstPolygon.Y <= 0)
            {
                if (myRight)
                {
                    myAlpha2 = myAlpha + myAngle / 2;
                    myAlpha1 = myAlpha + myAngle / 2;
                }
                else
                {
                    myAlpha2 = myAlpha - myAngle / 2;
                    myAlpha1 = myAlpha - myAngle / 2;
                }
            }
        }

        private void Case4(Polygon aFirstPolygon, Polygon aLastPolygon)
        {
            if (aLastPolygon.X - aFirstPolygon.X > 0 && aLastPolygon.Y - aFirstPolygon.Y < 0)
            {
                if (myRight)
                {
                    myAlpha2 = myAngle / 2 - myAlpha - Math.PI;
                    myAlpha1 = Math.PI + myAngle / 2 - myAlpha;
                }
                else
                {
                    myAlpha2 = -myAngle / 2 - myAlpha + Math.PI;
                    myAlpha1 = myAngle / 2 + myAlpha;
                }
            }
        }

        private Polygon CreateNewCentre(Polygon aFirstPolygon, Polygon aLastPolygon, Polygon aArcCentre, float aRadius, bool aLast)
        {
            // Cloning keeps the other properties of the given arc centre; only X and Y change, and
            // the argument itself is untouched.
            Polygon newCentre = aArcCentre.Clone();
            // Distance from the corner point to the new centre: with a diameter of 4 (radius 2)
            // and an angle of π/2, delta2 = 2 / sin(π/4) ≈ 2.83.
            double delta2 = aRadius / Math.Sin(myAngle / 2);

            // aLast picks which segment end the offset starts from; X uses alpha2 through cosine
            // while Y uses alpha1 through sine, so the two coordinates come from separate angles.
            if (aLast)
            {
                newCentre.X = (float)(aLastPolygon.X + delta2 * Math.Cos(myAlpha2));
                newCentre.Y = (float)(aLastPolygon.Y + delta2 * Math.Sin(myAlpha1));
            }
            else
            {
                newCentre.X = (float)(aFirstPolygon.X + delta2 * Math.Cos(myAlpha2));
                newCentre.Y = (float)(aFirstPolygon.Y + delta2 * Math.Sin(myAlpha1));
            }

            // An angle of 0 makes the sine 0 and delta2 infinite, which ends up here as an
            // exception.
            if (float.IsNaN(newCentre.X) || float.IsNaN(newCentre.Y) || float.IsInfinity(newCentre.X) || float.IsInfinity(newCentre.Y))
                throw new Exception();

            // Coordinates below -1 are also rejected with an exception.
            if (newCentre.X < -1 || newCentre.Y < -1)
                throw new Exception();
            
            return newCentre;
        }

    }
}
