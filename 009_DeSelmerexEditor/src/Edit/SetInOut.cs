/*
 * Lets the user add a lead-in or lead-out move to a contour of the CNC program with the mouse.
 * Start opens a modeless dialog whose events pick the mode. In that mode the first click in
 * CreateInOut selects a contour and records its first and last points. Mouse moves call DrawInOut
 * to preview a line or tangent arc and keep it as a move list. The next click splices that list
 * into the contour and writes the result back into the program with undo, while Abort clears
 * selections between steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using De.Selmerex.Editor.Dialogs;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Edit
{
    public class SetInOut
    {
        /// <summary>
        /// Length in screen pixels of the contour stretch that DrawDirectionInfo marks, since it
        /// sums distances between screen points.
        /// </summary>
        private const int C_Length = 100;
        private CncEditor myCncEditor = null;
        private DlgSetInOut myDlgSetInOut = null;
        /// <summary>
        /// Black pen for the lead line or arc preview.
        /// </summary>
        private Pen myPen = new Pen(Color.Black);
        /// <summary>
        /// Measures screen-point distances in DrawDirectionInfo and file-coordinate distances in
        /// GetLast.
        /// </summary>
        private Distance myDistance = new Distance();
        private SelectorPointPreparer mySelectorPointPreparer = null;
        /// <summary>
        /// The three green pens differ only in caps, set in the constructor: arrow at the start,
        /// arrow at the end, or none; all are 3 pixels wide.
        /// </summary>
        private Pen myPenDirectionWithStartArrow = new Pen(Color.LawnGreen);
        private Pen myPenDirectionWithEndArrow = new Pen(Color.LawnGreen);
        private Pen myPenDirectionWithoutArrow = new Pen(Color.LawnGreen);
        /// <summary>
        /// Moves of the latest preview in file coordinates; DrawInOut rebuilds it and InsertInOut
        /// splices it in, so an empty list on the second click means there is nothing to insert.
        /// </summary>
        private List<byte[]> myPolygonList = new List<byte[]>();
        /// <summary>
        /// Copies of the first and last entries of the picked contour; they anchor the lead-in and
        /// lead-out and stay null until a contour is picked.
        /// </summary>
        private Utility.CNC.Polygon myFirst = null;
        private Utility.CNC.Polygon myLast = null;
        /// <summary>
        /// Built in Start from the given ArcDetail and reused for every curve preview.
        /// </summary>
        private Utility.Formulary.Arc myArc = null;
        private CurveToTangent myCurveToTangent = new CurveToTangent();
        private StartPoint myStartPoint = new StartPoint();
        /// <summary>
        /// -1 until a contour is picked; afterwards the program position at which the edited
        /// contour is reinserted.
        /// </summary>
        private int myStartIndex = -1;
        /// <summary>
        /// Mode flags set by the dialog handlers, which always set one and clear the other.
        /// </summary>
        private bool myEnd = false;
        private bool myStart = false;

        /// <summary>
        /// Only prepares pens and the point selector; nothing is shown until Start is called.
        /// </summary>
        public SetInOut(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
            mySelectorPointPreparer = new SelectorPointPreparer(myCncEditor);
            myPenDirectionWithEndArrow.Width = 3;
            // AdjustableArrowCap sizes are multiples of the pen width, so with width 3 each arrow
            // is about 18 pixels wide and long.
            myPenDirectionWithEndArrow.CustomEndCap = new AdjustableArrowCap(6, 6);
            myPenDirectionWithoutArrow.Width = 3;
            myPenDirectionWithStartArrow.CustomStartCap = new AdjustableArrowCap(6, 6);
            myPenDirectionWithStartArrow.Width = 3;
        }

        /// <summary>
        /// Does nothing while a dialog is already open; the Disposed handler clears the field so a
        /// later call opens a fresh dialog. The ArcDetail is only taken when the dialog is created.
        /// </summary>
        public void Start(ArcDetail aDetail)
        {
            if (myDlgSetInOut == null)
            {
                myDlgSetInOut = new DlgSetInOut();
                myDlgSetInOut.OnStartLineEventHandler += new DlgSetInOut.StartLineEventHandler(OnStartLineEventHandler);
                myDlgSetInOut.OnEndLineEventHandler += new DlgSetInOut.EndLineEventHandler(OnEndLineEventHandler);
                myDlgSetInOut.OnAbortEventHandler += new DlgSetInOut.AbortEventHandler(OnAbortEventHandler);
                myDlgSetInOut.Disposed += new EventHandler(Disposed);
                myArc = new Arc(aDetail);
                // Switches the point selector on so clicks in CreateInOut can pick a contour.
                mySelectorPointPreparer.SetOn();
                // Shown modeless and owned by the editor's parent form, so the editor keeps
                // receiving mouse input.
                myDlgSetInOut.Show((IWin32Window)myCncEditor.ParentForm);
            }
        }

        public DlgSetInOut DlgSetInOut
        {
            get { return myDlgSetInOut; }
        }

        /// <summary>
        /// True only while the dialog is open and a lead-in or lead-out mode is chosen.
        /// </summary>
        public bool IsOn()
        {
            if (myDlgSetInOut != null)
            {
                if (myStart == true || myEnd == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles a click in two stages. Without a picked contour it converts the click to file
        /// coordinates, lets the selector pick one, may move its start to the clicked point, and
        /// records anchors and program position. With a contour picked it inserts the previewed
        /// move list or, if the preview is empty, aborts.
        /// </summary>
        public void CreateInOut(Point aLocation)
        {
            if (myStart == true || myEnd == true)
            {
                if (mySelectorPointPreparer.SelectedVectorList.List.Count == 0 ||
                   myFirst == null || myLast == null)
                {
                    PointD aP = myCncEditor.Calculation.GetPointFFromScreenToFile(myCncEditor.Settings.Unit,
                                                                                 myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                                 aLocation.X,
                                                                                 aLocation.Y);
                    if (mySelectorPointPreparer.Select(aP, false) == true)
                    {
                        // A tolerance of 1 mm converted to file units, used to find the contour
                        // segment under the click.
                        double aLength = myCncEditor.Calculation.
                                          GetNumberFromMMToFile(myCncEditor.Settings.Unit,
                                          myCncEditor.Settings.Factor.X,
                                          1);
                        // aIndex is the near segment's index in the selected list, or -1 when no
                        // segment lies within the tolerance.
                        int aIndex = PolygonList.GetNearLine(mySelectorPointPreparer.SelectedVectorList.List,
                                                            aLength,
                                                            new PointF((float)aP.X, (float)aP.Y));
                        // The start is only moved for a lead-in, when the dialog allows more than
                        // the existing start point, StartPoint accepts the contour and a segment
                        // was hit.
                        if (myStart == true && myDlgSetInOut.StartEndOnly == false && 
                            myStartPoint.IsCase(mySelectorPointPreparer.SelectedVectorList.List) == true && 
                            aIndex != -1)
                        {
                            myStartIndex = InsertStart(aIndex, 
                                                       aP, 
                                                       mySelectorPointPreparer.SelectedVectorList.List);
                            // An index past the end of the list falls back to the first polygon;
                            // either way the stored start index becomes the contour's program position.
                            if (myStartIndex < mySelectorPointPreparer.SelectedVectorList.List.Count)
                            {
                                myFirst = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[myStartIndex]);
                                myLast = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[mySelectorPointPreparer.SelectedVectorList.List.Count - 1]);
                                myStartIndex = mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex;
                            }
                            else
                            {
                                myFirst = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[0]);
                                myLast = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[mySelectorPointPreparer.SelectedVectorList.List.Count - 1]);
                                myStartIndex = mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex;
                            }
                        }
                        else
                        {
                            // Without moving the start, the lead-in or lead-out is anchored at the
                            // contour's existing ends.
                            myStartIndex = mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex;
                            myFirst = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[0]);
                            myLast = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[mySelectorPointPreparer.SelectedVectorList.List.Count - 1]);
                        }
                    }
                }
                else
                {
                    // Second click: an empty move list means the preview failed or produced no
                    // arc, so the selection is dropped instead.
                    if (myPolygonList != null && myPolygonList.Count > 0)
                    {
                        InsertInOut();
                    }
                    else
                    {
                        Abort();
                    }
                }
            }
        }

        /// <summary>
        /// Makes the clicked point on segment aStartIndex an entry in aList and returns where the
        /// contour should start. A point snaps to a segment end when both X and Y from
        /// MathEx.GetSize stay below a 2 mm tolerance; this is tested for the click itself and then
        /// for its projection onto the segment. Otherwise the projected point is inserted after
        /// aStartIndex. When StartPoint accepts the list it moves the start there and 0 is
        /// returned; otherwise the point's index is returned.
        /// </summary>
        private int InsertStart(int aStartIndex, 
                                PointD aLocation,
                                List<byte[]> aList)
        {
            float aLength = (float)myCncEditor.Calculation.
                              GetNumberFromMMToFile(myCncEditor.Settings.Unit, 
                              myCncEditor.Settings.Factor.GetSelectedFactorXY().X,
                              2);
            // An index outside the list leaves it unchanged and is returned as is.
            if (aList.Count > aStartIndex)
            {
                Utility.CNC.Polygon aP1 = new Utility.CNC.Polygon(aList[aStartIndex]);
                Utility.CNC.Polygon aP2 = new Utility.CNC.Polygon(aList[aStartIndex + 1]);
                PointF aS = MathEx.GetSize(aP1.GetPointF(),
                                           new PointF((float)aLocation.X, 
                                                      (float)aLocation.Y));
                if (aS.X < aLength && aS.Y < aLength)
                {
                    if (myStartPoint.IsCase(aList) == true)
                    {
                        myStartPoint.Set(aList, aStartIndex);
                        return 0;
                    }
                    else
                    {
                        return aStartIndex;
                    }
                }
                aS = MathEx.GetSize(aP2.GetPointF(),
                                    new PointF((float)aLocation.X,
                                               (float)aLocation.Y));
                if (aS.X < aLength && aS.Y < aLength)
                {
                    if (myStartPoint.IsCase(aList) == true)
                    {
                        myStartPoint.Set(aList, aStartIndex + 1);
                        return 0;
                    }
                    else
                    {
                        return aStartIndex + 1;
                    }
                }
                // The new point is a copy of the segment's end point, so it keeps that point's
                // other values, such as Z, with only X and Y moved.
                Utility.CNC.Polygon aP = aP2.Clone();
                aP.X = (float)aLocation.X;
                aP.Y = (float)aLocation.Y;
                // Projects the click onto the line through aP1 and aP2 using the selector's
                // point-to-line distance.
                aP = PointUpLine.Get(aP1, aP2, aP, mySelectorPointPreparer.SelectorPoint.DistanceBetweenPiontAndLine);
                aS = MathEx.GetSize(aP1.GetPointF(),
                                    new PointF((float)aP.X,
                                               (float)aP.Y));
                if (aS.X < aLength && aS.Y < aLength)
                {
                    if (myStartPoint.IsCase(aList) == true)
                    {
                        myStartPoint.Set(aList, aStartIndex);
                        return 0;
                    }
                    else
                    {
                        return aStartIndex;
                    }
                }
                aS = MathEx.GetSize(aP2.GetPointF(),
                                    new PointF((float)aP.X,
                                               (float)aP.Y));
                if (aS.X < aLength && aS.Y < aLength)
                {
                    if (myStartPoint.IsCase(aList) == true)
                    {
                        myStartPoint.Set(aList, aStartIndex + 1);
                        return 0;
                    }
                    else
                    {
                        return aStartIndex + 1;
                    }
                }

                // Example: for aStartIndex 3 and a projection farther than the tolerance from both
                // ends, the point is inserted at index 4 and 4 is returned, unless StartPoint
                // moves the start to the front.
                aList.Insert(aStartIndex + 1, aP.ToByteArray());
                if (myStartPoint.IsCase(aList) == true)
                {
                    myStartPoint.Set(aList, aStartIndex + 1);
                    return 0;
                }
                else
                {
                    return aStartIndex + 1;
                }
            }
            else
            {
                return aStartIndex;
            }
        }

        /// <summary>
        /// Previews on mouse move, only with a picked contour in a chosen mode: it restores the
        /// picture box image to erase the last preview and draws the new one.
        /// </summary>
        public void DrawInOut(PictureBox aPictureBox, Graphics aGraphics, Point aLocation)
        {
            if (mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
            {
                if (myStart == true || myEnd == true)
                {
                    if (myFirst != null && myLast != null)
                    {
                        Redraw(aPictureBox.Image, aGraphics);
                        DrawInOut(aGraphics, aLocation);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the previewed moves. It saves undo state and merges the moves into the selected
        /// copy of the contour. It then clears that copy's selection and inserts it at the stored
        /// program position, into the radius list if that has entries and otherwise into the vector
        /// list. Finally it deletes all selected entries and resets for the next pick.
        /// </summary>
        private void InsertInOut()
        {
            if (myStartIndex != -1)
            {
                myCncEditor.Edit.Undo.Save();
                AddToSelcted();
                mySelectorPointPreparer.SelectedVectorList.RemoveSelect();
                if (myCncEditor.GetRadius().List.Count > 0)
                {
                    myCncEditor.GetRadius().List.InsertRange(myStartIndex,
                                                            mySelectorPointPreparer.SelectedVectorList.List);
                }
                else
                {
                    if (myCncEditor.GetVectors().List.Count > 0)
                    {
                        myCncEditor.GetVectors().List.InsertRange(myStartIndex,
                                                                 mySelectorPointPreparer.SelectedVectorList.List);
                    }
                }
                myCncEditor.Edit.Del.DelAllSelected(true);
                mySelectorPointPreparer.RemoveSelect();
                // Clearing the anchors makes the next click in CreateInOut pick a new contour.
                myFirst = myLast = null;
                myStartIndex = -1;
            }
        }

        /// <summary>
        /// Splices myPolygonList into the selected contour. For a lead-out it goes right after the
        /// last pen-down entry, searching backwards down to index 1. For a lead-in the entries
        /// before the first pen-down one are dropped and the moves are put in front. A pen-up copy
        /// of the new first entry is then prepended so the tool arrives raised.
        /// </summary>
        private void AddToSelcted()
        {
            if (myEnd)
            {
                for (int aC = mySelectorPointPreparer.SelectedVectorList.List.Count - 1; aC > 0; aC--)
                {
                    Utility.CNC.Polygon aP = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[aC]);
                    if (aP.IsDown() == true)
                    {
                        if (aC == mySelectorPointPreparer.SelectedVectorList.List.Count - 1)
                        {
                            mySelectorPointPreparer.SelectedVectorList.List.AddRange(myPolygonList);
                            break;
                        }
                        else
                        {
                            mySelectorPointPreparer.SelectedVectorList.List.InsertRange(aC + 1, myPolygonList);
                            break;
                        }
                    }
                }
            }
            else
            {
                for (int aC = 0; aC < mySelectorPointPreparer.SelectedVectorList.List.Count; aC++)
                {
                    if (Utility.CNC.Polygon.IsDown(mySelectorPointPreparer.SelectedVectorList.List[aC]) == true)
                    {
                        if (aC != 0)
                        {
                            mySelectorPointPreparer.SelectedVectorList.List.RemoveRange(0, aC);
                        }
                        mySelectorPointPreparer.SelectedVectorList.List.InsertRange(0, myPolygonList);
                        Utility.CNC.Polygon aP = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[0]);
                        aP.SetUp();
                        // Example: [up A, down B] with lead-in [P, F] becomes [B], then [P, F, B],
                        // then [P up, P, F, B].
                        mySelectorPointPreparer.SelectedVectorList.List.Insert(0, aP.ToByteArray());
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Drawing the stored image over the surface erases the previous preview.
        /// </summary>
        private void Redraw(Image aImage, Graphics aGraphics)
        {
            aGraphics.DrawImage(aImage, 0, 0);
        }

        /// <summary>
        /// Clears the move list, then rebuilds it from the anchor, myFirst for a lead-in and myLast
        /// otherwise. It draws the direction marker, then a straight line or a tangent arc as the
        /// dialog's AsLine selects.
        /// </summary>
        private void DrawInOut(Graphics aGraphics, Point aLocation)
        {
            // Any exception is swallowed; as the list was cleared first, a failed preview leaves
            // it empty and the next click aborts.
            try
            {
                myPolygonList.Clear();
                if (myStart == true && myFirst != null)
                {
                    Point aFirst = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit,
                                                                                    myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                                    myFirst.X,
                                                                                    myFirst.Y);
                    DrawDirectionInfo(aGraphics, aFirst);
                    if (myDlgSetInOut.AsLine == true)
                    {
                        myPolygonList = DrawLine(aGraphics, aFirst, aLocation);
                    }
                    else
                    {
                        myPolygonList = DrawCurve(aGraphics, myFirst, aLocation);
                    }
                }
                else
                {
                    Point aFirst = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit,
                                                                                    myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                                    myLast.X,
                                                                                    myLast.Y);
                    DrawDirectionInfo(aGraphics, aFirst);
                    if (myDlgSetInOut.AsLine == true)
                    {
                        myPolygonList = DrawLine(aGraphics, aFirst, aLocation);
                    }
                    else
                    {
                        myPolygonList = DrawCurve(aGraphics, myLast, aLocation);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the straight preview and returns two moves in file coordinates, both cloned from
        /// the anchor so they keep its other values. A lead-in is a pen-up entry at the mouse point
        /// followed by a pen-down entry at myFirst. A lead-out is a pen-down entry at the mouse
        /// point followed by a pen-up copy of myLast.
        /// </summary>
        private List<byte[]> DrawLine(Graphics aGraphics, Point aFirst, Point aLocation)
        {
            List<byte[]> aList = new List<byte[]>();
            aGraphics.DrawLine(myPen, aFirst, aLocation);
            PointD aP = myCncEditor.Calculation.GetPointFFromScreenToFile(myCncEditor.Settings.Unit,
                                                                         myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                         aLocation.X,
                                                                         aLocation.Y);
            Utility.CNC.Polygon aPolygon = null;
            if (myStart == true)
            {
                aPolygon = myFirst.Clone();
                aPolygon.SetDown();
                aList.Add(aPolygon.ToByteArray());
                aPolygon.SetUp();
                aPolygon.X = (float)aP.X;
                aPolygon.Y = (float)aP.Y;
                aList.Insert(0, aPolygon.ToByteArray());
            }
            else
            {
                aPolygon = myLast.Clone();
                aPolygon.SetUp();
                aList.Add(aPolygon.ToByteArray());
                aPolygon.SetDown();
                aPolygon.X = (float)aP.X;
                aPolygon.Y = (float)aP.Y;
                aList.Insert(0, aPolygon.ToByteArray());
            }
            return aList;
        }

        /// <summary>
        /// Gives the neighbouring contour point that sets the tangent for DrawCurve. A lead-in
        /// takes the first entry after index 0 whose distance from myFirst is positive. A lead-out
        /// scans from the second-to-last entry down to index 1 with the same test against myFirst.
        /// With no such entry the anchor point itself is returned.
        /// </summary>
        private PointD GetLast()
        {
            if (myStart == true)
            {
                for (int aC = 1; aC < mySelectorPointPreparer.SelectedVectorList.List.Count; aC++)
                {
                    Utility.CNC.Polygon aP = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[aC]);
                    if (myDistance.Get(myFirst.GetPointF(), aP.GetPointF()) > 0)
                    {
                        return aP.GetPointD();
                    }
                }
            }
            else
            {
                for (int aC = mySelectorPointPreparer.SelectedVectorList.List.Count - 2; aC > 0; aC--)
                {
                    Utility.CNC.Polygon aP = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[aC]);
                    if (myDistance.Get(myFirst.GetPointF(), aP.GetPointF()) > 0)
                    {
                        return aP.GetPointD();
                    }
                }
            }
            return myFirst.GetPointD();
        }

        /// <summary>
        /// Builds an arc tangent to the contour at aFirst, from the mouse point to aFirst. A null
        /// centre gives an empty list, so no preview is drawn and nothing can be inserted.
        /// </summary>
        private List<byte[]> DrawCurve(Graphics aGraphics, Utility.CNC.Polygon aFirst, Point aLocation)
        {
            PointD aP = myCncEditor.Calculation.GetPointFFromScreenToFile(myCncEditor.Settings.Unit,
                                                                         myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                         aLocation.X,
                                                                         aLocation.Y);
            // The centre comes from the anchor, its neighbour and the mouse point; Turn then picks
            // G02 (clockwise) or G03 (counter-clockwise).
            PointD aCe = myCurveToTangent.GetCentre(aFirst.GetPointD(),
                                                    GetLast(),
                                                    aP);
            if (aCe == null)
            {
                return new List<byte[]>();
            }
            // The arc's end entry is a pen-down copy of the anchor moved to the mouse point.
            Utility.CNC.Polygon aE = aFirst.Clone();
            aE.SetDown();
            aE.X = (float)aP.X;
            aE.Y = (float)aP.Y;
            if (myCurveToTangent.Turn == true)
            {
                myArc.SetParams(aCe.X,
                                aCe.Y,
                                aFirst.X,
                                aFirst.Y,
                                aFirst.Z,
                                Utility.Formulary.Arc.C_G02,
                                aE,
                                false,
                                0,
                                0);
                myArc.Create();
            }
            else
            {
                myArc.SetParams(aCe.X,
                                aCe.Y,
                                aFirst.X,
                                aFirst.Y,
                                aFirst.Z,
                                Utility.Formulary.Arc.C_G03,
                                aE,
                                false,
                                0,
                                0);
                myArc.Create();
            }
            if (myStart == false)
            {
                // The arc is always built from the mouse point to the contour point; for a lead-out
                // it is reversed so cutting ends at the mouse point.
                myArc.PolygonList.Reverse();
            }
            // aRestore marks the first point, which only seeds aPrev; each later point is joined
            // to the previous one on screen.
            bool aRestore = true;
            Point aPrev = new Point();
            Point aAct = new Point();
            foreach (byte[] aByte in myArc.PolygonList)
            {
                aAct = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit,
                                                                         myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                         Utility.CNC.Polygon.GetX(aByte),
                                                                         Utility.CNC.Polygon.GetY(aByte));
                if (aRestore == false)
                {
                    aGraphics.DrawLine(myPen, aPrev, aAct);
                }
                aPrev = new Point(aAct.X, aAct.Y);
                aRestore = false;
            }
            return myArc.PolygonList;
        }

        /// <summary>
        /// Marks the cutting direction with a thick green polyline along the contour from the
        /// anchor, about C_Length pixels long. A lead-in walks forward from index 1 and ends in an
        /// arrow. A lead-out walks backward from the last entry, with an arrow only on its first
        /// drawn segment. Zero-length steps are skipped.
        /// </summary>
        private void DrawDirectionInfo(Graphics aGraphics, Point aFirst)
        {
            Point aNew = new Point(aFirst.X, aFirst.Y);
            double aLen = 0;
            double aDist = 0;
            bool aRestore = true;
            // The loop stops once the summed length reaches C_Length or the list runs out.
            for (int aC = 1; mySelectorPointPreparer.SelectedVectorList.List.Count > aC && aLen < C_Length; aC++)
            {
                Utility.CNC.Polygon aP = null;
                if (myStart == true)
                {
                    if (mySelectorPointPreparer.SelectedVectorList.List.Count > aC)
                    {
                        aP = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[aC]);
                    }
                }
                else
                {
                    if (mySelectorPointPreparer.SelectedVectorList.List.Count > aC)
                    {
                        aP = new Utility.CNC.Polygon(mySelectorPointPreparer.SelectedVectorList.List[mySelectorPointPreparer.SelectedVectorList.List.Count - aC]);
                    }
                }
                if (aP != null)
                {
                    Point aSecond = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit,
                                                                                       myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                                       aP.X,
                                                                                       aP.Y);
                    aDist = myDistance.Get(aNew, aSecond);
                    if (aDist > 0)
                    {
                        aLen = aLen + aDist;
                        // && binds tighter than ||, so for a lead-out this is always true. Example
                        // lead-in with segments of 30, 40 and 50 pixels: sums 30 and 70 draw
                        // plain, and 120 reaches the limit, so that segment gets the end arrow.
                        if (aLen < C_Length && mySelectorPointPreparer.SelectedVectorList.List.Count > aC + 1 || myStart == false)
                        {
                            if (aRestore == true && myStart == false)
                            {
                                aGraphics.DrawLine(myPenDirectionWithStartArrow, aNew, aSecond);
                                aRestore = false;
                            }
                            else
                            {
                                aGraphics.DrawLine(myPenDirectionWithoutArrow, aNew, aSecond);
                            }
                            aNew = aSecond;
                        }
                        else
                        {
                            aGraphics.DrawLine(myPenDirectionWithEndArrow, aNew, aSecond);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the dialog is closed: clearing the field lets Start open a new dialog, and
        /// both modes are turned off before selections are cleared.
        /// </summary>
        private void Disposed(object sender, EventArgs e)
        {
            myDlgSetInOut = null;
            myStart = false;
            myEnd = false; 
            Abort();
        }

        /// <summary>
        /// Switching mode drops any picked selection so the next click picks afresh.
        /// </summary>
        private void OnEndLineEventHandler()
        {
            myEnd = true;
            myStart = false;
            Abort();
        }

        private void OnStartLineEventHandler()
        {
            myStart = true;
            myEnd = false;
            Abort();
        }

        private void OnAbortEventHandler()
        {
            Abort();
        }

        /// <summary>
        /// Clears selections in the radius and vector lists when they have entries, and in the
        /// point selector, then redraws the view; mode flags and the dialog stay as they are.
        /// </summary>
        private void Abort()
        {
            if (myCncEditor.GetRadius().List.Count > 0)
            {
                myCncEditor.GetRadius().RemoveSelect();
            }
            if (myCncEditor.GetVectors().List.Count > 0)
            {
                myCncEditor.GetVectors().RemoveSelect();
            }
            mySelectorPointPreparer.RemoveSelect();
            myCncEditor.View.Redraw();
        }
    }
}
