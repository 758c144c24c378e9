/*
 * Merges groups of points into one output list with a greedy nearest-start order. Starting at the
 * origin, Next picks the group whose first point is nearest the current position, writes it
 * through AddToOut, moves the position to that group's last point and removes the group from the
 * input. AddToOut marks the first point up, skips consecutive duplicates, numbers written points
 * upward from the ID given to Create, and closes each group with an up copy of the last written
 * entry. ClearDoublePolygons is a separate pass that removes consecutive duplicates within each
 * group.
 */
using System.Collections.Generic;
using System.Drawing;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.PolygonRoute.Optimization
{
    public class GroupSorter
    {
        #region OBJECT-VARIABLE
        /// <summary>
        /// Create clears and returns this same list, so a later Create also empties the list an
        /// earlier caller received.
        /// </summary>
        private List<byte[]> myArrayList = new List<byte[]>();
        private PointF myStart = new PointF(0, 0);
        private Distance myDistance = new Distance();
        /// <summary>
        /// Next ID to assign; it keeps counting across groups within one Create.
        /// </summary>
        private int myID = -1;
        #endregion

        public GroupSorter()
        {
        }

        public List<byte[]> Create(List<List<Polygon>> aGroupList, int aID)
        {
            myID = aID;
            myStart = new PointF(0, 0);
            myArrayList.Clear();
            // Runs Next until no group is left, so aGroupList is empty afterwards.
            do { } while (Next(aGroupList));
            return myArrayList;
        }

        #region NEXT
        private bool Next(List<List<Polygon>> aGroupList)
        {
            int mySaveI = -1;
            List<Polygon> myPolygonObject = null;

            // mySaveI is the best group so far. SearchNext accepts the first index unconditionally
            // and later ones only when strictly nearer, so ties keep the earlier group.
            for (int i = 0; i < aGroupList.Count; i++)
            {
                if (SearchNext(aGroupList, mySaveI, i))
                {
                    mySaveI = i;
                }
            }
            if (mySaveI != -1)
            {
                myPolygonObject = aGroupList[mySaveI];
                AddToOut(myPolygonObject);
                // The next search measures from the end of the group just written.
                myStart = myPolygonObject[myPolygonObject.Count - 1].GetPointF();
                aGroupList.RemoveAt(mySaveI);
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool SearchNext(List<List<Polygon>> aGroupList, int aAdjacencyIndex,
                                int aIndex)
        {
            Polygon myFirst;
            Polygon mySecond;
            if (aAdjacencyIndex == -1) return true;

            myFirst = aGroupList[aAdjacencyIndex][0];
            mySecond = aGroupList[aIndex][0];

            if (myDistance.Get(myStart, myFirst) > myDistance.Get(myStart, mySecond))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region CLEAR DOUBLE POLYGONS
        /// <summary>
        /// A point equal to the kept point before it (EqualsXYZATDown) is removed. i steps back so
        /// the next point is compared with the same kept point.
        /// </summary>
        public void ClearDoublePolygons(List<List<Polygon>> aGroupList)
        {
            Polygon myLast = null;
            Polygon myActual = null;

            foreach (List<Polygon> aList in aGroupList)
            {
                myActual = null;
                for (int i = 0; i < aList.Count; i++)
                {
                    if (myActual == null)
                    {
                        myActual = aList[i];
                    }
                    else
                    {
                        myLast = aList[i];
                        if (myActual.EqualsXYZATDown(myLast))
                        {
                            aList.RemoveAt(i);
                            i--;
                        }
                        else
                        {
                            myActual = myLast;
                        }
                    }
                }
            }
        }
        #endregion

        #region ADD TO OUT
        private void AddToOut(List<Polygon> aLine)
        {
            Polygon myLast = null;
            Polygon myFirst = null;

            for (int i = 0; i < aLine.Count; i++)
            {
                myFirst = aLine[i];

                if (myLast == null)
                {
                    // The first point of each group is marked up and always written, even if it
                    // matches the previous group's end.
                    myFirst.SetUp();
                    myFirst.ID = myID++;
                    myArrayList.Add(myFirst.ToByteArray());
                }
                else if (!myLast.EqualsXYZATDown(myFirst))
                {
                    myFirst.ID = myID++;
                    myArrayList.Add(myFirst.ToByteArray());
                }


                myLast = myFirst;
            }

            // Appends an up copy of the last entry in the whole shared list, which after an empty
            // group is the previous group's end.
            if (myArrayList.Count > 0)
            {
                myFirst = new Polygon(myArrayList[myArrayList.Count - 1]);
                myFirst.SetUp();
                myArrayList.Add(myFirst.ToByteArray());
            }
        }
        #endregion
    }
}
