/*
 * Appends an overlap to a point list by repeating the list's opening segments at its end until a
 * target length is covered. Create reads consecutive points from the start, converts them with
 * GetFile, and passes each segment to Split. Split returns either the segment's end point or a
 * first split point. Create converts the result back with GetMM and adds it to the end of the same
 * list. The target comes from GetLength, and myLength carries the length used so far between
 * Create and Split.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.PolygonRoute.Dialogs;

namespace De.Selmerex.PolygonRoute.Correction
{
    public class Intersect
    {
        #region VARIABLE
        /// <summary>
        /// Length already appended in the current Create run; Create resets it and Split increases
        /// it.
        /// </summary>
        private RouteSettings mySettings;
        private float myLength;

        #endregion

        #region OBJECT-VARIABLE
        private Split mySplit = new Split();
        #endregion

        public Intersect(RouteSettings aSettings)
        {
            mySettings = aSettings;
        }

        #region CREATE
        public void Create(PolygonList aPolygonList, ToolProperty aToolProperty)
        {
            if (aPolygonList != null)
            {
                if (aPolygonList.List.Count > 2)
                {
                    int i = 0;
                    Polygon myFirstPolygon = new Polygon(aPolygonList.List[0]);
                    // i is still 0 here, so this reads the last point of the list.
                    Polygon mySecondPolygon = new Polygon(aPolygonList.List[aPolygonList.List.Count - 1 - i]);
                    // Nothing is appended only when the first and last points differ in XYZA and
                    // both are down; matching ends, or an end that is not down, proceed.
                    if (!(!myFirstPolygon.CompareXYZA(mySecondPolygon) && myFirstPolygon.IsDown() && mySecondPolygon.IsDown()))
                    {
                        double myLengthMilling = GetLength(aToolProperty);
                        myLength = 0;

                        // Each pass handles segment i to i+1. The loop stops once 0.5 or less of
                        // the target remains or no next point exists; the list grows by one entry
                        // per pass.
                        do
                        {
                            myFirstPolygon = mySettings.GetFile(new Polygon(aPolygonList.List[i]));
                            mySecondPolygon = mySettings.GetFile(new Polygon(aPolygonList.List[i + 1]));
                            Polygon myPolygon = Split(myFirstPolygon,
                                        mySecondPolygon, (float)(myLengthMilling - myLength));

                            if (myPolygon != null)
                            {
                                myPolygon = mySettings.GetMM(myPolygon);
                                aPolygonList.List.Add(myPolygon.ToByteArray());
                            }
                            else
                            {
                                return;
                            }
                            i++;
                        } while (myLengthMilling - myLength > 0.5 && i + 1 < aPolygonList.List.Count);
                    }
                }
            }
        }
        #endregion

        #region GET LENGTH
        /// <summary>
        /// IntersectType 0 gives half the diameter, 1 gives the full diameter, and any other value
        /// gives IntersectValue. For diameter 6 the first two give 3 and 6.
        /// </summary>
        private double GetLength(ToolProperty aToolProperty)
        {
            if (mySettings.IntersectType == 0)
            {
                return aToolProperty.Diameter / 2;
            }
            else if (mySettings.IntersectType == 1)
            {
                return aToolProperty.Diameter;
            }
            else
            {
                return mySettings.IntersectValue;
            }
        }
        #endregion

        #region SPLIT
        /// <summary>
        /// When GetSplintered returns fewer than two entries, the whole segment is taken: its
        /// length is added and aLast is returned. Otherwise the first entry is returned and aLength
        /// is counted in full. That leaves a remainder of zero in Create and ends its loop.
        /// </summary>
        private Polygon Split(Polygon aFirst, Polygon aLast, float aLength)
        {

            ArrayList myArray = mySplit.GetSplintered(aFirst, aLast, aLength);

            if (myArray.Count < 2)
            {
                myLength += (float)mySplit.Length;
                return aLast;
            }

            myLength += aLength;
            return new Polygon((byte[])myArray[0]);
        }
        #endregion
    }
}
