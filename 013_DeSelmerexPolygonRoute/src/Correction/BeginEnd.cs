/*
 * Trims an encoded path so that it starts and ends where an early drawn segment crosses a late
 * one. Cut pairs a drawn segment near the start with drawn segments scanned backwards from the
 * end, and asks a Cut instance whether the two cross. On the first crossing it rewrites the list
 * given to the constructor in place, so callers see the result without a copy.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.PolygonRoute.Correction
{
    public class BeginEnd
    {
        private const int C_CountCheckedLines = 10;
        private List<byte[]> myOutputList;
        private Cut myCut = new Cut();

        public BeginEnd(List<byte[]> aList)
        {
            myOutputList = aList;
        }

        public bool Cut()
        {
            int i = 0;
            // Each pass moves i forward by at least one entry, and no further pass starts once i
            // reaches 10.
            while (myOutputList.Count > i + 2 && i < C_CountCheckedLines)
            {
                // find first line
                Polygon lFirst1Polygon = null;
                Polygon lFirst2Polygon = null;
                // lFirst1 becomes the first drawn entry from i, lFirst2 is whatever entry follows
                // it, and i stops on lFirst2.
                for (; i < myOutputList.Count; i++)
                {
                    lFirst2Polygon = new Polygon(myOutputList[i]);

                    if (lFirst2Polygon.IsDown() && lFirst1Polygon == null)
                    {
                        lFirst1Polygon = lFirst2Polygon.Clone();
                    }
                    else if (lFirst1Polygon != null)
                    {
                        break;
                    }
                }

                // find last line
                Polygon lLast1Polygon = null;
                Polygon lLast2Polygon = null;
                // Stops before lFirst2's index; lLast1 is the drawn entry seen just before this
                // one, nearer the end.
                for (int k = myOutputList.Count; k > i + 1; k--)
                {
                    lLast2Polygon = new Polygon(myOutputList[k - 1]);

                    if (lLast2Polygon.IsDown())
                    {
                        if (lLast1Polygon != null &&
                            myCut.Search(lFirst1Polygon.GetPointF(), lFirst2Polygon.GetPointF(), lLast2Polygon.GetPointF(), lLast1Polygon.GetPointF()))
                        {
                            if (lFirst2Polygon.X != lLast2Polygon.X ||
                                lFirst2Polygon.Y != lLast2Polygon.Y)
                            {
                                // Example: [.., F1, F2, .., L2, L1, ..] becomes [up P, down P, F2,
                                // .., L2, down P], with P the crossing point.
                                myOutputList.RemoveRange(k, myOutputList.Count - k);
                                myOutputList.RemoveRange(0, i);
                                lFirst1Polygon.X = myCut.CutPoint.X;
                                lFirst1Polygon.Y = myCut.CutPoint.Y;
                                myOutputList.Add(lFirst1Polygon.ToByteArray());
                                myOutputList.Insert(0, lFirst1Polygon.ToByteArray());
                                lFirst1Polygon.SetUp();
                                myOutputList.Insert(0, lFirst1Polygon.ToByteArray());
                                return true;
                            }
                        }
                        lLast1Polygon = lLast2Polygon.Clone();
                    }
                }
            }
            return false;
        }
    }
}
