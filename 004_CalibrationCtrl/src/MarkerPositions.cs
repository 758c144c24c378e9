using System;
using System.Collections.Generic;
using System.Drawing;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace CalibrationCtrl
{
    /// <summary>
    /// Finds the markers of a drawing: the figures cut with the marker tool (Txx), each starting
    /// where the tool goes down after a lift. They are ordered from left to right (by their
    /// smallest X, then Y), so the first marker is the leftmost one. Positions are in the
    /// drawing's units.
    /// </summary>
    public class MarkerPositions
    {
        /// <summary>
        /// The smallest X and Y of the first marker (its circle's lower left corner); (0,0) when
        /// the drawing has no marker with that tool.
        /// </summary>
        public PointD GetFirstMarkerMinXYPostion(PolygonList aVectors, int aTxx)
        {
            List<RectangleF> markers = getMarkers(aVectors, aTxx);
            if (markers.Count < 1)
                return new PointD();
            return new PointD(markers[0].X, markers[0].Y);
        }

        /// <summary>
        /// How far the second marker lies from the first; (0,0), i.e. no move, when the drawing has
        /// fewer than two markers with that tool.
        /// </summary>
        public PointD GetMarkerOffsetForDrawingPostion(PolygonList aVectors, byte aTxx)
        {
            List<RectangleF> markers = getMarkers(aVectors, aTxx);
            if (markers.Count < 2)
                return new PointD();
            return new PointD(markers[1].X - markers[0].X, markers[1].Y - markers[0].Y);
        }

        /// <summary>
        /// The bounding boxes of the marker figures, ordered by their smallest X, then Y. Only
        /// lowered points count, as for the drawing's extent.
        /// </summary>
        private List<RectangleF> getMarkers(PolygonList aVectors, int aTxx)
        {
            List<RectangleF> markers = new List<RectangleF>();
            bool inFigure = false;
            float minX = 0, minY = 0, maxX = 0, maxY = 0;

            foreach (byte[] line in aVectors.List)
            {
                Polygon p = new Polygon(line);
                if (p.T != aTxx || !p.IsDown())
                {
                    // a lift or another tool ends the figure
                    if (inFigure)
                        markers.Add(RectangleF.FromLTRB(minX, minY, maxX, maxY));
                    inFigure = false;
                    continue;
                }

                if (!inFigure)
                {
                    minX = maxX = p.X;
                    minY = maxY = p.Y;
                    inFigure = true;
                }
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }
            if (inFigure)
                markers.Add(RectangleF.FromLTRB(minX, minY, maxX, maxY));

            markers.Sort(delegate(RectangleF a, RectangleF b)
            {
                int c = a.X.CompareTo(b.X);
                return c != 0 ? c : a.Y.CompareTo(b.Y);
            });
            return markers;
        }
    }
}
