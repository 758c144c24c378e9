/*
 * Copies a polygon list, passing each unbroken run of entries whose IsDown() is true through
 * Spline.Create and copying every other entry unchanged. A run is flushed before the next non-down
 * entry and once more at the end, so the output keeps input order. Bounds and active tool numbers
 * are then recomputed on the new list.
 */
using System.Collections.Generic;
using System.Drawing;
using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.PolygonRoute.Optimization
{
    public class Round
    {
        public Round()
        {
        }

        public PolygonList Create(PolygonList aPolygonList)
        {
            PolygonList tmpPolygonList = new PolygonList(aPolygonList.GetDimension());
            List<byte[]> tmpBuffer = new List<byte[]>();
            // The new list takes the input's Tools value.
            tmpPolygonList.Tools = aPolygonList.Tools;
            Polygon tmpPolygon;

            foreach (byte[] tmpByteArray in aPolygonList.List)
            {
                tmpPolygon = new Polygon(tmpByteArray);

                if (tmpPolygon.IsDown())
                {
                    tmpBuffer.Add(tmpPolygon.ToByteArray());
                }
                else
                {
                    // Flushing first puts the spline output ahead of this entry, e.g. down, down,
                    // up gives the spline points and then the up entry.
                    if (tmpBuffer.Count > 0)
                    {
                        Spline tmpSpline = new Spline();
                        tmpPolygonList.List.AddRange(tmpSpline.Create(tmpBuffer));
                        tmpBuffer.Clear();
                    }
                    tmpPolygonList.List.Add(tmpPolygon.ToByteArray());
                }
            }

            // Without this final flush, a run that ends the list would be lost.
            if (tmpBuffer.Count > 0)
            {
                Spline tmpSpline = new Spline();
                tmpPolygonList.List.AddRange(tmpSpline.Create(tmpBuffer));
                tmpBuffer.Clear();
            }

            tmpPolygonList.UpdateMinMax();
            tmpPolygonList.UpdateActiveToolNumbers();

            return tmpPolygonList;
        }

        private PointF GetPointF(Polygon thePolygon, float aUnit)
        {
            PointF tmpPoint = thePolygon.GetPointF();

            // Scales both coordinates by aUnit, e.g. (2, 3) with 0.5 gives (1, 1.5).
            tmpPoint.X = tmpPoint.X * aUnit;
            tmpPoint.Y = tmpPoint.Y * aUnit;

            return tmpPoint;
        }
    }
}
