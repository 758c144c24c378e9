/*
 * Pass walks a list of byte-array polygon records one entry at a time. Callers loop on IsNext,
 * which decodes the next input entry into a Polygon exposed as Current and moves Index up from -1.
 * IsLast reports when no further entry remains, and IsData reports whether the paired output list
 * holds anything. C_Constants holds a resource base name and a -1 constant.
 */
using System;
using System.Collections.Generic;

using De.Selmerex.Utility.CNC;
using De.Selmerex.List;

namespace De.Selmerex.PolygonRoute.Correction
{
    /// <summary>
    /// A pass representates pre and post list of polygonss
    /// </summary>
    public class Pass
    {
        #region fields (8)

        /// <summary>
        /// input polygons of a pass
        /// </summary>
        private List<byte[]> myInputList;

        /// <summary>
        /// output polygons of a pass
        /// </summary>
        private List<byte[]> myOutputList;
        /// <summary>
        /// count of input lines
        /// </summary>
        private int myCount;
        private Polygon myFirst;
        private Polygon myLast;
        /// <summary>
        /// Starts at -1 so that the first IsNext call moves to entry 0 and Index then reads 0.
        /// </summary>
        private int myIndex = -1;
        private bool myDisplaced;
        /// <summary>
        /// Polygon decoded by the latest successful IsNext; it is set back to null once the input
        /// is exhausted.
        /// </summary>
        private Polygon myNext;
        #endregion



        #region constructors (1)

        /// <summary>
        /// Both lists are kept by reference, and Count is fixed at the input size at construction,
        /// so entries added to the input later are never walked.
        /// </summary>
        public Pass(List<byte[]> aInputList, List<byte[]> aOutputList)
        {
            myInputList = aInputList;
            myOutputList = aOutputList;
            myCount = myInputList.Count;
            // Lists with two or fewer entries leave myFirst and myLast null.
            if (myInputList.Count > 2)
            {
                myFirst = new Polygon((byte[])myInputList[0]);
                myLast = new Polygon((byte[])myInputList[myInputList.Count - 1]);
            }
        }

        #endregion



        #region properties (4)

        public bool IsDisplaced
        {
            get { return myDisplaced; }
        }

        public Polygon Current
        {
            get { return myNext; }
        }

        public int Index
        {
            get { return myIndex; }
        }

        public int Count
        {
            get { return myCount; }
        }
        #endregion



        #region methods (3)

        /// <summary>
        /// Looks only at the output list given to the constructor, not at the input or the current
        /// position.
        /// </summary>
        public bool IsData()
        {
            if (this.myOutputList.Count == 0) return false;
            return true;
        }

        public bool IsNext()
        {
            // Example with three entries: the first three calls move the index to 0, 1 and 2 and
            // return true; the fourth finds 2+1 >= 3, clears Current and returns false without
            // moving the index.
            if (this.myIndex + 1 >= this.myCount)
            {
                this.myNext = null;
                return false;
            }
            this.myNext = new Polygon((byte[])this.myInputList[++myIndex]);
            return true;
        }

        public bool IsLast()
        {
            // True once the current entry is the last one, and also before any IsNext on an empty
            // list; it never advances.
            if (this.myIndex + 1 >= this.myCount) return true;
            return false;
        }
        #endregion

    }

    public class C_Constants
    {
        public const string ResourceLink = "De.Selmerex.PolygonRoute.Res.WinFormStrings";
        public const int NEG_VALUE = -1;
    }

}
