/*
 * Builds a radius-corrected tool path. Each consecutive pair of input points is offset by
 * VectorRadius and, with collision monitoring on, adjusted by VectorCut, and the results are
 * stored in myOutputPolygons. CreateLR drives the walk through Pass and calls FirstPoint and
 * SecondPoint for each segment. Afterwards it can smooth the list and trim a crossing at the start
 * with DelBeginCut. Points are handled in file units from GetFile and converted with GetMM before
 * they are stored. Init must run first, because it replaces the output list and creates the Pass,
 * VectorRadius and VectorCut objects that use it.
 */
using System;
using System.Collections.Generic;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.PolygonRoute.Dialogs;
using De.Selmerex.PolygonRoute.Optimization;

namespace De.Selmerex.PolygonRoute.Correction
{
    public class RadiusLR
    {
        #region VARIABLE STRUCT
        /// <summary>
        /// DelBeginCut moves its start segment forward only while its index is below this value.
        /// </summary>
        private const int C_CountCheckedLines = 10;
        #endregion

        #region VARIABLE
        private List<byte[]> myInPolygons;
        private VectorRadius myVectorRadius;
        private VectorCut myVectorCut;

        private Optimization.Smooth mySmooth;
        private Pass myPass;
        /// <summary>
        /// When true, Save puts an up copy before the first stored point, and DelBeginCut puts one
        /// before the new start.
        /// </summary>
        private bool myAddPUs = false;
        protected RouteSettings mySettings;
        /// <summary>
        /// Set by a subclass before CreateLR. It gates VectorCut adjustments, arcs and DelBeginCut.
        /// </summary>
        protected bool myCollisionMonitoring = false;
        #endregion

        #region VARIABLE OUT
        /// <summary>
        /// Init replaces its List on every CreateLR, so a reference to an earlier List does not see
        /// new output.
        /// </summary>
        protected PolygonList myOutputPolygons = new PolygonList(Dimension.Level3D);
        #endregion

        #region VARIABLE - RECHTNECKE
        private Arc myArc = new Arc(ArcDetail.Low);  // 6 degree steps: 30 points on a half turn
        private Cut myCut = new Cut(0.01f);
        private Distance myDistance = new Distance();
        #endregion

        public RadiusLR(RouteSettings aSettings)
        {
            mySettings = aSettings;
            mySmooth = new Smooth();
        }

        #region CREATE
        protected void CreateLR(List<byte[]> aPolygons, ToolProperty aToolProperty,
                                bool aRight, bool aAddPUs)
        {
            Polygon myFirst = null;
            myInPolygons = aPolygons;
            myAddPUs = aAddPUs;


            Init(aToolProperty, aRight);

            // myFirst holds the previous point, so each iteration handles one segment from Pass.
            while (myPass.IsNext())
            {
                Polygon mySecond = mySettings.GetFile(myPass.Current);

                // Segments of zero length in X and Y, and points whose tool number T differs, add
                // nothing, but myFirst still moves on.
                if (myFirst != null)
                    if (myFirst.X != mySecond.X || myFirst.Y != mySecond.Y)
                    {
                        if (aToolProperty.T == mySecond.T)
                        {
                            myVectorRadius.Calculate(myFirst, mySecond, aToolProperty);
                            FirstPoint(aToolProperty, myFirst, mySecond, aRight);

                            // The segment end is stored on every step except the last one, and on
                            // that step it is still stored unless Pass reports IsDisplaced.
                            if (!myPass.IsLast() || !myPass.IsDisplaced)
                            {
                                SecondPoint(myFirst, mySecond);
                            }

                        }
                    }

                myFirst = mySecond;
            }

            // Smoothing runs before DelBeginCut, so the trimming works on the smoothed list.
            if (mySettings.SmoothOn)
            {
                myOutputPolygons.List = mySmooth.Create(myOutputPolygons.List, mySettings.GetSmoothFactor(), mySettings.Unit);
            }

            if (myCollisionMonitoring)
            {
                DelBeginCut();
            }
        }
        #endregion

        #region DEL BEGIN CUT

        /// <summary>
        /// Tests an early down segment of the output against segments built from down points taken
        /// backwards from the end. On the first crossing, it drops points before the start
        /// segment's end and after the crossing end segment, puts the cut point at both ends, and
        /// returns. If nothing crosses, the outer loop moves to the next start segment. It does so
        /// while more than two points lie past the current index and the index is below
        /// C_CountCheckedLines.
        /// </summary>
        private void DelBeginCut()
        {
            int myActLine = 0;
            myCut.Tolerance = 0;

            while (myOutputPolygons.List.Count > myActLine + 2 && myActLine < C_CountCheckedLines)
            {
                Polygon myStart = null;
                Polygon myStart2 = null;

                // The first down point from myActLine becomes the segment start. The point after
                // it, down or not, becomes the segment end, and myActLine is left on that end
                // point.
                for (; myActLine < myOutputPolygons.List.Count; myActLine++)
                {
                    myStart2 = new Polygon(myOutputPolygons.List[myActLine]);
                    if (myStart2.IsDown() && myStart == null)
                    {
                        myStart = myStart2.Clone();
                    }
                    else if (myStart != null)
                    {
                        break;
                    }
                }


                Polygon myEnd = null;
                Polygon myEnd2 = null;

                // Walks back from the last point while d - 1 is at or after the start segment's
                // end. Each down point is paired with the down point seen just before in this
                // walk, which lies later in the list.
                for (int d = myOutputPolygons.List.Count; d > myActLine + 1; d--)
                {
                    myEnd = new Polygon(myOutputPolygons.List[d - 1]);
                    if (myEnd.IsDown())
                    {
                        if (myEnd2 != null)
                            if (myCut.Search(myStart.GetPointF(), myStart2.GetPointF(), myEnd.GetPointF(), myEnd2.GetPointF()))
                            {
                                // A segment beginning at the start segment's end point touches it
                                // there, so that crossing is skipped.
                                if (myStart2.X != myEnd.X || myStart2.Y != myEnd.Y)
                                {
                                    // The tail is removed first so that index d still refers to
                                    // the unchanged list. Afterwards the list runs from myStart2
                                    // to myEnd.
                                    myOutputPolygons.List.RemoveRange(d, myOutputPolygons.List.Count - d);
                                    myOutputPolygons.List.RemoveRange(0, myActLine);
                                    myStart.X = myCut.CutPoint.X;
                                    myStart.Y = myCut.CutPoint.Y;

                                    // The cut point goes in at both ends: first with the start
                                    // point's other values, then with the end point's speed.
                                    myOutputPolygons.List.Insert(0, myStart.ToByteArray());

                                    myStart.Speed = myEnd.Speed;
                                    myOutputPolygons.List.Add(myStart.ToByteArray());

                                    if (myAddPUs)
                                    {
                                        myStart.SetUp();
                                        myOutputPolygons.List.Insert(0, myStart.ToByteArray());
                                    }

                                    return;
                                }
                            }
                        myEnd2 = myEnd.Clone();
                    }
                }
            }
        }
        #endregion

        #region FIRST POINT
        /// <summary>
        /// Stores the offset start of the segment. While VectorCut.IgnorePoints is positive, the
        /// call only decrements it, so FirstPoint and SecondPoint each use up one skipped point.
        /// Any exception inside the try drops just this point.
        /// </summary>
        private void FirstPoint(ToolProperty aToolProperty, Polygon aFirst,
                                Polygon aSecond,
                                bool aRight)
        {

            if (myVectorCut.IgnorePoints == 0)
            {

                Polygon myPolygon = aFirst.Clone();
                myPolygon.SetXY(myVectorRadius.NewFirst);

                try
                {
                    if (myCollisionMonitoring)
                    {
                        myPolygon = myVectorCut.Create(myVectorRadius, aFirst,
                                                        aSecond, myPolygon, false);
                    }

                    // Points flagged by IgnoreStart, or lying within 0.05 of the last stored
                    // point, are not stored.
                    if (!myVectorCut.IgnoreStart && !IsEqual(myPolygon))
                    {

                        myPolygon = mySettings.GetMM(myPolygon);

                        // An arc is added before the point only when Pass.Index is above 1 and
                        // output already exists.
                        if (myCollisionMonitoring && myVectorCut.CreateArc && myPass.Index > 1 && myOutputPolygons.List.Count > 0)
                        {
                            CreateArc(aFirst, myPolygon, aToolProperty, aRight);
                        }

                        if (myPolygon != null)
                        {
                            Save(myPolygon);
                        }

                    }
                }
                catch { }
            }
            else
            {
                myVectorCut.IgnorePoints -= 1;
            }
        }
        #endregion

        #region SECOND POINT
        private void SecondPoint(Polygon aFirst, Polygon aSecond)
        {
            if (myVectorCut.IgnorePoints == 0)
            {

                Polygon myPolygon = aSecond.Clone();
                myPolygon.SetXY(myVectorRadius.NewSecond);

                try
                {
                    if (myCollisionMonitoring)
                    {
                        myPolygon = myVectorCut.Create(myVectorRadius, aFirst,
                                                         aSecond, myPolygon, true);
                    }

                    if (!myVectorCut.IgnoreStart && !IsEqual(myPolygon))
                    {
                        myPolygon = mySettings.GetMM(myPolygon);
                        Save(myPolygon);
                    }
                }
                catch { }
            }
            else
            {
                myVectorCut.IgnorePoints -= 1;
            }
        }
        #endregion

        #region SAVE
        /// <summary>
        /// On an empty list with myAddPUs set, an up copy goes in first. SetDown then makes the
        /// stored point down whatever its earlier state.
        /// </summary>
        private void Save(Polygon aPolygon)
        {
            if (myOutputPolygons.List.Count == 0 && myAddPUs)
            {
                aPolygon.SetUp();
                myOutputPolygons.List.Add(aPolygon.ToByteArray());
                aPolygon.SetDown();
            }

            myOutputPolygons.List.Add(aPolygon.ToByteArray());
        }
        #endregion

        #region IS EQUAL
        /// <summary>
        /// aPolygon is still in file units here, so the last stored point is converted back with
        /// GetFile before comparing. Distances under 0.05 count as equal; for example, a shift of
        /// (0.03, 0.03) gives about 0.042.
        /// </summary>
        private bool IsEqual(Polygon aPolygon)
        {
            double myX;
            double myY;
            double myDis;

            if (myOutputPolygons.List.Count == 0) return false;

            Polygon myFirst = new Polygon(myOutputPolygons.List[myOutputPolygons.List.Count - 1]);
            myFirst = mySettings.GetFile(myFirst);
            myX = (myFirst.X - aPolygon.X);
            myY = (myFirst.Y - aPolygon.Y);
            myDis = Math.Sqrt(Math.Pow(myX, 2) + Math.Pow(myY, 2));

            if (myDis < ((float)0.05000))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region INIT
        /// <summary>
        /// Pass and VectorCut receive the same input list, and Pass also receives the fresh output
        /// list it writes to.
        /// </summary>
        private void Init(ToolProperty aToolProperty, bool aRight)
        {
            myOutputPolygons.List = new List<byte[]>();

            myPass = new Pass(myInPolygons, myOutputPolygons.List);
            myVectorRadius = new VectorRadius(aRight);
            myVectorCut = new VectorCut(myInPolygons, mySettings, aToolProperty, myPass,
                                            aRight);
        }
        #endregion

        #region CREATE ARC
        /// <summary>
        /// Adds an arc around aCentrePolygon from the last stored point to aPolygon when the gap is
        /// large enough. The arc uses direction argument 3 for a right offset and 2 for a left one.
        /// </summary>
        private void CreateArc(Polygon aCentrePolygon,
                                Polygon aPolygon,
                                ToolProperty aToolProperty,
                                bool aRight)
        {
            if (myOutputPolygons.List.Count > 0)
            {
                Polygon myPolygon = new Polygon(myOutputPolygons.List[myOutputPolygons.List.Count - 1]);
                // The distance is measured from NewFirst and has 1 added. With diameter 10, a raw
                // distance of 4.5 gives 5.5, which is above 5, so an arc is made.
                double myDistance = this.myDistance.Get(myVectorRadius.NewFirst, myPolygon) + 1;
                if (myDistance > aToolProperty.Diameter / 2)
                {
                    // The centre is converted with GetMMX and GetMMY because aPolygon has already
                    // been converted and the centre has not.
                    if (aRight)
                        myArc.SetParams(mySettings.GetMMX(aCentrePolygon.X),
                                mySettings.GetMMY(aCentrePolygon.Y), aPolygon.X, aPolygon.Y,
                                aPolygon.Z, 3, myPolygon, false, 0, 0);
                    else
                        myArc.SetParams(mySettings.GetMMX(aCentrePolygon.X),
                                mySettings.GetMMY(aCentrePolygon.Y), aPolygon.X, aPolygon.Y,
                                aPolygon.Z, 2, myPolygon, false, 0, 0);

                    myArc.Create();
                    myOutputPolygons.List.AddRange(myArc.PolygonList);
                }
            }
        }
        #endregion


    }
}
