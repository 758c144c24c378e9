/*
 * Rounds the sharp corners of tool paths by replacing a qualifying corner point with the points of
 * an arc. Create groups the input polygons by the tool's T value and clears doubled polygons from
 * the grouped lines. SetRoundedCorner then rounds each line into myArrayList, and GroupSorter
 * flattens those lines back into the byte-array list exposed by List. A corner is rounded only
 * when it and its two neighbours differ in XYZA and are all down, and when the formulary
 * RoundCorner returns a result for aD and aFromAngle.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;
using De.Selmerex.PolygonRoute.Dialogs;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.PolygonRoute.Optimization
{
    public class RoundCorner
    {
        /// <summary>
        /// Returns the arc start Point1, the end Point2, the circle centre and the G2 flag for a
        /// corner, or null when that corner is left sharp.
        /// </summary>
        De.Selmerex.Utility.Formulary.RoundCorner myRoundCorner = new De.Selmerex.Utility.Formulary.RoundCorner();
        /// <summary>
        /// Reused for every corner. SetParams is called before each Create, and PolygonList is read
        /// right after it.
        /// </summary>
        Arc myArc = new Arc(ArcDetail.High);
        Group myGroup = new Group();
        /// <summary>
        /// Holds one rounded polygon list per input line. It is cleared and rebuilt on each
        /// SetRoundedCorner call.
        /// </summary>
        List<List<Polygon>> myArrayList = new List<List<Polygon>>();
        /// <summary>
        /// Holds the result of the latest Create and stays empty until Create runs.
        /// </summary>
        List<byte[]> myList = new List<byte[]>();

        public RoundCorner()
        {
            RouteSettings theSettings = new RouteSettings();
            theSettings.RouteConnectOn = false;
        }

        /// <summary>
        /// The order matters. SetRoundedCorner reads myGroup.Lines only after doubles are cleared,
        /// and GroupSorter.Create consumes the myArrayList that SetRoundedCorner fills.
        /// </summary>
        public void Create(List<byte[]> aPolygons, ToolProperty aToolProperty, double aD, double aFromAngle)
        {          
            myGroup.Create(aPolygons, aToolProperty.T);
            GroupSorter groupSorter = new GroupSorter();
            groupSorter.ClearDoublePolygons(myGroup.Lines);
            SetRoundedCorner(aD, aFromAngle);
            myList = groupSorter.Create(myArrayList, myGroup.ID);
        }

        /// <summary>
        /// Walks each line with a three-point window. polygon1 is the carried previous point, and
        /// after a rounding it is the last arc point; polygon2 and polygon3 are the next two
        /// original points. polygon1 is written at the start of every window, so a corner that is
        /// not rounded reaches Liste as the next window's polygon1.
        /// </summary>
        private void SetRoundedCorner(double aD, double aFromAngle)
        {
            Polygon polygon1 = null;
            Polygon polygon2 = null;
            Polygon polygon3 = null;
            Polygon polygon4 = null;
            RCOutput theRCOutput = null;
            myArrayList.Clear();

            foreach (List<Polygon> lines in myGroup.Lines)
            {
                polygon3 = null;
                polygon2 = null;
                polygon1 = null;
                List<Polygon> Liste = new List<Polygon>();
                // Set when the latest window ended in an arc whose last point is already in Liste.
                // The tail uses it to avoid adding that point again.
                bool arcEnd = false;

                for (int i = 0; i < lines.Count; i++)
                {
                    // Windows run only while two points follow i. Otherwise the code below copies
                    // the tail and ends the line.
                    if (i + 2 < lines.Count)
                    {
                        if (polygon1 == null)
                        {
                            polygon1 = lines[i].Clone();
                        }
                        polygon2 = lines[i + 1].Clone();
                        polygon3 = lines[i + 2].Clone();
                        Liste.Add(polygon1.Clone());
                        arcEnd = false;
                        if (!polygon1.EqualsXYZA(polygon2) && !polygon2.EqualsXYZA(polygon3) && !polygon3.EqualsXYZA(polygon1))
                        {
                            if (polygon1.IsDown() && polygon2.IsDown() && polygon3.IsDown())
                            {
                                theRCOutput = myRoundCorner.Create(polygon1, polygon2, polygon3, aD, aFromAngle);
                                if (theRCOutput != null)
                                {
                                    // The arc's start polygon is a pen-up copy of the corner moved
                                    // to Point1, so it keeps the corner's other fields, such as Z.
                                    polygon4 = polygon2.Clone();
                                    polygon4.X = (float)theRCOutput.Point1.X;
                                    polygon4.Y = (float)theRCOutput.Point1.Y;
                                    polygon4.SetUp();
                                    if (theRCOutput.G2)
                                    {
                                        // Uses direction code 2 when the G2 flag is set and 3
                                        // otherwise, the G-code numbers for clockwise and
                                        // counter-clockwise arcs.
                                        myArc.SetParams(theRCOutput.CentreCircle.X, theRCOutput.CentreCircle.Y, theRCOutput.Point2.X, theRCOutput.Point2.Y, 0.0, 2, polygon4, false, 0f, 0f);
                                    }
                                    else
                                    {
                                        myArc.SetParams(theRCOutput.CentreCircle.X, theRCOutput.CentreCircle.Y, theRCOutput.Point2.X, theRCOutput.Point2.Y, 0.0, 3, polygon4, false, 0f, 0f);
                                    }
                                    myArc.Create();
                                    // An arc of one point or fewer counts as no rounding, and the
                                    // corner is kept. Otherwise the corner point itself is never
                                    // added. The arc's last point becomes polygon1, so the next
                                    // corner is measured from where the arc ends.
                                    if (myArc.PolygonList.Count > 1)
                                    {
                                        foreach (byte[] polygonList in myArc.PolygonList)
                                        {
                                            Liste.Add(new Polygon(polygonList));
                                        }
                                        polygon1 = new Polygon(myArc.PolygonList[myArc.PolygonList.Count - 1]);
                                        arcEnd = true;
                                    }
                                    else
                                    {
                                        polygon1 = polygon2;
                                    }
                                }
                                else
                                {
                                    polygon1 = polygon2;
                                }
                                continue;
                            }
                            polygon1 = polygon2;
                            continue;
                        }
                        polygon1 = polygon2;
                        continue;
                    }
                    // Example with three down points A, B and C: window i=0 adds A and the arc for
                    // B and leaves arcEnd true. At i=1 only C is then added, giving A, the arc
                    // points, C.
                    if (polygon1 != null)
                    {
                        if (!arcEnd)
                        {
                            Liste.Add(polygon1.Clone());
                        }
                        for (int n = i + 1; n < lines.Count; n++)
                        {
                            Liste.Add(lines[n].Clone());
                        }
                    }
                    else
                    {
                        // Lines shorter than three points never open a window and are copied
                        // unchanged.
                        for (int n = i; n < lines.Count; n++)
                        {
                            Liste.Add(lines[n].Clone());
                        }
                    }
                    break;
                }

                if (Liste.Count > 2 && lines.Count > 2)
                {
                    Polygon theFirstPolygon = lines[0];
                    Polygon theLastPolygon = lines[lines.Count - 1];
                    // For a closed line, the start and end point is also a corner. It is tested
                    // using the second-last output point, the first output point and the second.
                    if (theFirstPolygon.EqualsXYT(theLastPolygon))
                    {
                        // Sonderfall Erster Punkt = Letzter Punkt
                        polygon1 = Liste[Liste.Count - 2].Clone();
                        polygon2 = Liste[0].Clone();
                        polygon3 = Liste[1].Clone();
                        if (!polygon1.EqualsXYZA(polygon2) && !polygon2.EqualsXYZA(polygon3))
                        {
                            if (polygon1.IsDown() && polygon2.IsDown() && polygon3.IsDown())
                            {
                                theRCOutput = myRoundCorner.Create(polygon1, polygon2, polygon3, aD, aFromAngle);
                                if (theRCOutput != null)
                                {
                                    polygon4 = polygon2.Clone();
                                    polygon4.X = (float)theRCOutput.Point1.X;
                                    polygon4.Y = (float)theRCOutput.Point1.Y;
                                    polygon4.SetUp();
                                    if (theRCOutput.G2)
                                    {
                                        myArc.SetParams(theRCOutput.CentreCircle.X, theRCOutput.CentreCircle.Y, theRCOutput.Point2.X, theRCOutput.Point2.Y, 0.0, 2, polygon4, false, 0f, 0f);
                                    }
                                    else
                                    {
                                        myArc.SetParams(theRCOutput.CentreCircle.X, theRCOutput.CentreCircle.Y, theRCOutput.Point2.X, theRCOutput.Point2.Y, 0.0, 3, polygon4, false, 0f, 0f);
                                    }
                                    myArc.Create();
                                    // Drops the old start point and the closing point, appends the
                                    // arc, then closes the line again with a copy of the new first
                                    // point, which was the old second one.
                                    Liste.RemoveAt(0);
                                    Liste.RemoveAt(Liste.Count - 1);
                                    foreach (byte[] polygonList in myArc.PolygonList)
                                    {
                                        Liste.Add(new Polygon(polygonList));
                                    }
                                    Liste.Add(Liste[0].Clone());
                                }
                            }
                        }
                    }
                }
                // Lines that produced no points are not passed to GroupSorter.
                if (Liste.Count > 0)
                {
                    myArrayList.Add(Liste);
                }
            }

        }

        /// <summary>
        /// Brackets a list of more than two entries with pen-up copies of its first and last
        /// entries. Lists of two or fewer are left unchanged.
        /// </summary>
        private void AddPU(List<byte[]> aList)
        {
            if (aList.Count > 2)
            {
                Polygon polygon = new Polygon(aList[0]);
                polygon.SetUp();
                aList.Insert(0, polygon.ToByteArray());
                polygon = new Polygon(aList[aList.Count - 1]);
                polygon.SetUp();
                aList.Add(polygon.ToByteArray());
            }
        }

        /// <summary>
        /// Returns the list from the latest Create, which assigns it anew on each call.
        /// </summary>
        public List<byte[]> List
        {
            get
            {
                return myList;
            }
        }
    }
}
