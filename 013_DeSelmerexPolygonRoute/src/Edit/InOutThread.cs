/*
 * Turns a flat outline into a helical thread path and adds approach and retract moves around it.
 * CreateThread repeats the outline point by point and lowers Z a fixed step per point until the
 * requested depth is reached. InsertInsideStartEnd then prepends moves from the start polygon at
 * safety height to the bounding-box centre and down to Z 0. It also appends moves from the last
 * thread point back to the centre and up to safety height. Create runs the two in that order
 * because the centre comes from the finished thread's bounds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using De.Selmerex.PolygonRoute.Dialogs;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.PolygonRoute.Edit
{
    public class InOutThread
    {
        public InOutThread()
        {
        }

        /// <summary>
        /// aUnit and aFactor are passed unchanged to GetNumberFromMMToFile for every Z value. The
        /// result is a new 3D list, and aFirst is cloned rather than modified.
        /// </summary>
        public PolygonList Create(PolygonList aPolygonList, ThreadSettings aSettings, Polygon aFirst, double aUnit, double aFactor)
        {
            aPolygonList.UpdateMinMax();
            PolygonList aInsideList = CreateThread(aPolygonList, aSettings, aUnit, aFactor);
            InsertInsideStartEnd(aInsideList, aSettings, aFirst, aUnit, aFactor);
            return aInsideList;
        }

        private void InsertInsideStartEnd(PolygonList theInsideList, ThreadSettings aSettings, Polygon aFirst, double aUnit, double aFactor)
        {
            Calculation calculation = new Calculation();
            // Bounds are computed before any insert, so Min, Max and the centre cover only the
            // thread points.
            theInsideList.UpdateMinMax();
            Polygon polygon = aFirst.Clone();
            polygon.SetUp();
            polygon.Select(false);
            polygon.Z = (float)calculation.GetNumberFromMMToFile(aUnit, aFactor, aSettings.SafetyDistance);
            // Inserts at indices 0 to 3 in turn: the start point at safety height, the Min corner,
            // the centre, and then the centre at Z 0. All four keep the pen-up state set above.
            theInsideList.List.Insert(0, polygon.ToByteArray());
            polygon.X = (float)theInsideList.Min.X;
            polygon.Y = (float)theInsideList.Min.Y;
            theInsideList.List.Insert(1, polygon.ToByteArray());
            PointF centre = MathEx.GetCentre(theInsideList.Max.X, theInsideList.Max.Y, theInsideList.Min.X, theInsideList.Min.Y);
            polygon.X = centre.X;
            polygon.Y = centre.Y;
            theInsideList.List.Insert( 2, polygon.ToByteArray());
            polygon.Z = 0f;
            theInsideList.List.Insert(3, polygon.ToByteArray());
            // The retract starts from a copy of the last, deepest thread point. It moves to the
            // centre at the same Z and then rises to safety height.
            polygon = new Polygon(theInsideList.List[theInsideList.List.Count - 1] );
            polygon.SetUp();
            polygon.Select(false);
            polygon.X = centre.X;
            polygon.Y = centre.Y;
            theInsideList.List.Add(polygon.ToByteArray());
            polygon.Z = (float)calculation.GetNumberFromMMToFile(aUnit, aFactor, aSettings.SafetyDistance);
            theInsideList.List.Add(polygon.ToByteArray());
        }

        private PolygonList CreateThread(PolygonList aPolygonList, ThreadSettings aSettings, double aUnit, double aFactor)
        {
            Calculation calculation = new Calculation();
            PolygonList aList = new PolygonList(Dimension.Level3D);
            aList.Tools = aPolygonList.Tools;
            // Dividing Pitch by the point count makes one full pass over the outline descend
            // exactly one pitch. For Pitch 2 and 4 points, each point drops 0.5, so Depth 10 gives
            // 20 points over 5 passes, ending at -10.
            float theD = aSettings.Pitch / (float) aPolygonList.List.Count;
            float theSome = 0f;
            // The loop condition rounds the total to two decimals, so float drift that leaves it
            // just below Depth does not start another pass.
            do
            {
                foreach (byte[] bytes in aPolygonList.List )
                {
                    Polygon polygon = new Polygon(bytes);
                    polygon.Select(false);
                    polygon.SetDown();
                    theSome -= theD;
                    polygon.Z = (float)calculation.GetNumberFromMMToFile(aUnit, aFactor, theSome);
                    aList.List.Add(polygon.ToByteArray());
                    // Stops mid-pass once the accumulated depth reaches Depth, so the last pass
                    // can be partial.
                    if (Math.Abs(theSome) >= aSettings.Depth)
                    {
                        break;
                    }
                }
            }
            while (Math.Round((double)Math.Abs(theSome), 2) < aSettings.Depth);
      
            return aList;
        }
    }
}
