/*
 * Builds polylines from the runs of lowered points that belong to one tool, then joins polylines
 * whose ends meet. Create walks the raw point list and starts a line at each run of down points
 * with the given tool number, taking the point just before the run as its start. Bind merges lines
 * end to end, on exact coordinate match or, when a connect distance is given, when Fang.IsFang
 * accepts the two points at that distance. Merged lines are removed from the passed list in place.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.PolygonRoute.Dialogs;

namespace De.Selmerex.PolygonRoute.Optimization
{
    public class Group
    {
        private List<List<Polygon>> myLines = new List<List<Polygon>>();
        private Fang myDistancePointPoint;
        private RouteSettings mySettings;
        /// <summary>
        /// Stays -1 until a point with the tool is seen. Create never resets it, so a later Create
        /// keeps the first ID.
        /// </summary>
        private int myID = -1;

        public Group()
        {
            mySettings = new RouteSettings();
        }

        public void Create(List<Byte[]> aPolygonList, byte aTxx)
        {
            bool vNew = true;
            List<Polygon> vLine = null;
            Polygon vTempPoly = null;
            Polygon vPolygon = null;
            myLines.Clear();
            for (int vIndex = 0; vIndex < aPolygonList.Count; vIndex++)
            {
                vPolygon = new Polygon(aPolygonList[vIndex]);
                if (vPolygon.T == aTxx && myID == -1)
                {
                    myID = vPolygon.ID;
                }
                // Example: A up, B down, C down, D up, all with the tool, give the line A, B, C,
                // with A also marked down. D ends the run.
                if (vTempPoly != null && vPolygon.T == aTxx && vPolygon.IsDown())
                {
                    if (vNew)
                    {
                        if (vLine != null)
                        {
                            myLines.Add(vLine);
                        }
                        vLine = new List<Polygon>();
                        vTempPoly.SetDown();
                        vLine.Add(vTempPoly);
                    }
                    vPolygon.SetDown();
                    vLine.Add(vPolygon);
                    vNew = false;
                }
                else
                {
                    vNew = true;
                }
                vTempPoly = vPolygon;
            }
            if (vLine != null && vLine.Count > 0)
            {
                myLines.Add(vLine);
            }
        }

        public void Clear()
        {
            myLines.Clear();
            // Forces a full garbage collection after the lines are dropped.
            GC.Collect();
        }

        public int ID
        {
            get { return myID; }
        }

        public List<List<Polygon>> Lines
        {
            get { return myLines; }
        }

        public void Bind(List<List<Polygon>> aLines, double aValue)
        {
            mySettings.RouteConnectOn = true;
            mySettings.RouteConnectValue = aValue;
            GenerateGroup(aLines);
        }

        public void Bind(List<List<Polygon>> aLines)
        {
            mySettings.RouteConnectOn = false;
            GenerateGroup(aLines);
        }

        /// <summary>
        /// For each line, tries to attach a later line at its start and, only if that fails, at its
        /// end. On success the index steps back, so the grown line is tried again until nothing
        /// more fits.
        /// </summary>
        private void GenerateGroup(List<List<Polygon>> aLines)
        {
            if (mySettings.RouteConnectOn)
            {
                myDistancePointPoint = new Fang();
            }
            else
            {
                myDistancePointPoint = null;
            }
            for (int vIndex = 0; vIndex < aLines.Count; vIndex++)
            {
                List<Polygon> vLine1 = aLines[vIndex];
                if (Link(aLines, vIndex, vLine1[0], true) || Link(aLines, vIndex, vLine1[vLine1.Count - 1], false))
                {
                    vIndex--;
                }
            }
        }

        /// <summary>
        /// Scans only the lines after aIndex, testing each one's first point and then its last
        /// point against aPolygon, and merges the first match into aLines[aIndex].
        /// </summary>
        private bool Link(List<List<Polygon>> aLines, int aIndex, Polygon aPolygon, bool aFirst)
        {
            Polygon vPolygon1 = null;
            Polygon vPolygon2 = null;
            List<Polygon> vLine3 = null;
            List<Polygon> vLine4 = null;
            for (int vIndex1 = aIndex + 1; vIndex1 < aLines.Count; vIndex1++)
            {
                vLine4 = aLines[vIndex1];
                vPolygon1 = vLine4[0];
                vPolygon2 = vLine4[vLine4.Count - 1];
                if ((myDistancePointPoint != null && myDistancePointPoint.IsFang(
                    aPolygon, vPolygon1, mySettings.RouteConnectValue)) || aPolygon.CompareXYZA(vPolygon1))
                {
                    vLine3 = aLines[aIndex];
                    if (aFirst)
                    {
                        // Reversing puts the matching point next to aPolygon. Example: line P,Q
                        // and line P',R at the start give R,P',P,Q; both matching points are kept.
                        vLine4.Reverse();
                        vLine3.InsertRange(0, vLine4);
                    }
                    else
                    {
                        vLine3.AddRange(vLine4);
                    }
                    aLines.RemoveAt(vIndex1);
                    return true;
                }
                else if ((myDistancePointPoint != null && myDistancePointPoint.IsFang(
                    aPolygon, vPolygon2, mySettings.RouteConnectValue)) || aPolygon.CompareXYZA(vPolygon2))
                {
                    vLine3 = aLines[aIndex];
                    if (aFirst)
                    {
                        vLine3.InsertRange(0, vLine4);
                    }
                    else
                    {
                        // Example: line P,Q and line R,Q' matched at the end give P,Q,Q',R.
                        vLine4.Reverse();
                        vLine3.AddRange(vLine4);
                    }
                    aLines.RemoveAt(vIndex1);
                    return true;
                }
            }
            return false;
        }

    }
}
