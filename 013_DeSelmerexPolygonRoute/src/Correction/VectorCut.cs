/*
 * Moves an arc centre for tool-radius correction when a circle of half the tool diameter around it
 * cuts later segments of the input point list. Create calls VectorCorrection again and again. Each
 * call finds the cut segment through VectorArg.IsCut, sorts the corner into one of four cases with
 * VectorAngle and Case, and moves the centre with the TangentTangent, TangentPoint or PointPoint
 * helper, until the circle cuts nothing more. The results are the returned centre, IgnorePoints
 * (how many following points the new centre replaces) and CreateArc (whether an arc is still to be
 * made). myNoneCut stays set across calls on the same instance.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.PolygonRoute.Correction.State;

namespace De.Selmerex.PolygonRoute.Correction
{
    public class VectorCut
    {
        /// <summary>
        /// Nothing resets this flag. Once it is true, later corrections go ahead however far ahead
        /// the cut segment lies.
        /// </summary>
        private bool myNoneCut;
        private Case myCase = new Case();
        private VectorAngle myVectorAngle = new VectorAngle();
        private De.Selmerex.PolygonRoute.Dialogs.RouteSettings mySettings;
        private double myAngle;
        /// <summary>
        /// False on the first pass of Create and true after it. It changes how VectorAngle and Case
        /// judge the corner and which IgnorePoints formula is used.
        /// </summary>
        private bool myIndexDif;
        private List<Byte[]> myInPolygons;
        private ToolProperty myToolProperty;
        private TangentTangent myTangentTangent;
        private PointPoint myPointPoint;
        private TangentPoint myTangentPoint;
        private VectorArg myVectorArg;
        private Pass myPass;
        private bool myRight;
        private bool myIgnoreStart;
        /// <summary>
        /// Set by every branch that moves the centre. The caller reads it through IgnorePoints and
        /// may overwrite it there.
        /// </summary>
        private int myIgnorePoints;
        private Boolean myCreateArc;

        public VectorCut(List<Byte[]> aPolygons, De.Selmerex.PolygonRoute.Dialogs.RouteSettings aSettings,
            ToolProperty aToolProperty, Pass aPass, bool aRight)
        {
            myInPolygons = aPolygons;
            mySettings = aSettings;
            myToolProperty = aToolProperty;
            myPass = aPass;
            myRight = aRight;
            myVectorArg = new VectorArg(myInPolygons, aSettings);
            myTangentTangent = new TangentTangent(aToolProperty, aRight);
            myPointPoint = new PointPoint(aToolProperty, aRight);
            myTangentPoint = new TangentPoint(aToolProperty, aRight);

        }

        /// <summary>
        /// Starts from a clone of aArcCentre and repeats the correction while the latest centre
        /// still cuts a segment, each time resuming at the segment index VectorArg found last.
        /// aFirst and aSecond are cloned on every pass, so the helpers never get the caller's
        /// objects.
        /// </summary>
        public Polygon Create(VectorRadius aVectorRadius,
            Polygon aFirst, Polygon aSecond, Polygon aArcCentre, Boolean aLast)
        {
            Polygon vArcCentre = Init(aArcCentre);
            Int32 vIndex = myPass.Index;

            do
            {
                vArcCentre = VectorCorrection(aVectorRadius, aFirst.Clone(), aSecond.Clone(),
                    vArcCentre, vIndex, aLast);
                // A null step drops every move made so far and returns the caller's untouched
                // centre.
                if (vArcCentre == null) return aArcCentre;
                vIndex = myVectorArg.Index;
                myIndexDif = true;

            } while (myVectorArg.IsCut(vArcCentre.GetPointF(),
                (float)(myToolProperty.Diameter / 2.0), vIndex, myInPolygons.Count, aLast));

            return vArcCentre;

        }

        /// <summary>
        /// Clears the per-call flags. Cloning keeps the loop's changes off the caller's centre.
        /// </summary>
        private Polygon Init(Polygon aArcCentre)
        {
            myIndexDif = false;
            myIgnoreStart = false;
            return aArcCentre.Clone();

        }

        /// <summary>
        /// Returns a moved centre, the same centre when the corner needs no move, or null when
        /// nothing is cut, when the cut is not usable yet, or when PointPoint finds no centre in
        /// the tangent-point case.
        /// </summary>
        private Polygon VectorCorrection(VectorRadius aVectorRadius,
            Polygon aFirst, Polygon aSecond, Polygon aArcCentre, Int32 aStartIndex, Boolean aLast)
        {
            Polygon vArcCentre;
            // Defaults to true; only the near-straight corner and the tangent-tangent case clear
            // it.
            myCreateArc = true;          
            if (myVectorArg.IsCut(aArcCentre.GetPointF(), (float)(
                myToolProperty.Diameter / 2.0), aStartIndex, myInPolygons.Count, aLast))
            {
                // A cut is handled only on the segment right after aStartIndex, or once myNoneCut
                // is set. Example: aStartIndex 4 with VectorArg.Index 5 passes, while Index 7
                // passes only if myNoneCut is already true.
                if (myNoneCut || (myVectorArg.Index - aStartIndex) == 1)
                {
                    myNoneCut = true;
                    // The cut segment runs from point Index-1 to point Index, and GetPolygon
                    // scales both points into file units.
                    Polygon vFirstT = GetPolygon(myVectorArg.Index - 1);
                    Polygon vSecondT = GetPolygon(myVectorArg.Index);
                    if ((myVectorArg.Index - aStartIndex) > 1)
                    {
                        myIndexDif = true;
                    }
                    myAngle = myVectorAngle.Get(aFirst.GetPointF(), aSecond.GetPointF(),
                        vFirstT.GetPointF(), vSecondT.GetPointF(), myRight, myIndexDif);
                    // An angle within 0.01 of π, on any segment but the last, keeps the centre and
                    // suppresses the arc.
                    if (Math.Abs(myAngle - Math.PI) < 0.01f && aLast == false)
                    {
                        myCreateArc = false;
                        return aArcCentre;
                    }
                    // Case also fills in First, Second, Point1 and Point2, which the branches
                    // below read.
                    Case.Fall vFall = myCase.Get(myToolProperty.Diameter, myAngle,
                        aFirst, aSecond, vFirstT, vSecondT, myIndexDif, aLast);
                    if (vFall == Case.Fall.TangenteTangente)
                    {
                        vArcCentre = myTangentTangent.Check(aFirst, aSecond, aLast, aArcCentre,
                            aVectorRadius.Alpha, myAngle);                                               
                        if (myIndexDif)
                        {
                            // Example: pass index 3 and cut index 6 give (6-3)*2-1 = 5 ignored
                            // points; a single-segment correction ignores 1.
                            myIgnorePoints = (myVectorArg.Index - myPass.Index) * 2 - 1;
                        }
                        else
                        {
                            myIgnorePoints = 1;
                        }
                        myCreateArc = false;
                        return vArcCentre;
                    }
                    else if (vFall == Case.Fall.TangentePoint)
                    {
                        // The tangent point counts only if it lies on the segment from Case.First
                        // to Case.Second; otherwise the centre is returned unmoved.
                        Polygon vAngleP = myTangentPoint.Check(myCase.First, myCase.Second, myCase.Point1, vFall);
                        if (MathEx.PointInVector(myCase.First.GetPointF(), myCase.Second.GetPointF(), vAngleP.GetPointF()))
                        {
                            vArcCentre = myPointPoint.Check(aArcCentre, vAngleP, myCase.Point1);
                            // This null goes up to Create, which then falls back to the original
                            // centre.
                            if (vArcCentre == null) return null;
                            if (myIndexDif)
                            {
                                // Example: pass index 3 and cut index 5 give (5-3)*2 = 4; without
                                // spanning, 2.
                                myIgnorePoints = (myVectorArg.Index - myPass.Index) * 2;
                            }
                            else
                            {
                                myIgnorePoints = 2;
                            }
                            return vArcCentre;
                        }
                        else
                        {
                            return aArcCentre;
                        }
                    }
                    else if (vFall == Case.Fall.PointTangente)
                    {
                        Polygon vAngleP = myTangentPoint.Check(myCase.First, myCase.Second, myCase.Point1, vFall);
                        if (MathEx.PointInVector(myCase.First.GetPointF(), myCase.Second.GetPointF(), vAngleP.GetPointF()))
                        {
                            // Same as the tangent-point branch, but the helper points are passed
                            // to PointPoint in the opposite order.
                            vArcCentre = myPointPoint.Check(aArcCentre, myCase.Point1, vAngleP);
                            if (myIndexDif)
                            {
                                myIgnorePoints = (myVectorArg.Index - myPass.Index) * 2;
                            }
                            else
                            {
                                myIgnorePoints = 2;
                            }                           
                            return vArcCentre;
                        }
                        else
                        {
                            return aArcCentre;
                        }
                    }
                    else if (vFall == Case.Fall.PointPoint)
                    {
                        vArcCentre = myPointPoint.Check(aArcCentre, myCase.Point1, myCase.Point2);
                        if (myIndexDif)
                        {
                            // Example: pass index 2 and cut index 4 give (4-2)*2+1 = 5; without
                            // spanning, 3.
                            myIgnorePoints = (myVectorArg.Index - myPass.Index) * 2 + 1;
                        }
                        else
                        {
                            myIgnorePoints = 3;
                        }                      
                        return vArcCentre;
                    }
                }
            }
            else
            {
                // With no cut, null tells Create to keep the centre it was given.
                myNoneCut = true;
            }         
            return null;
        }

        public Boolean IgnoreStart
        {
            get { return myIgnoreStart; }
        }

        public int IgnorePoints
        {
            get { return myIgnorePoints; }
            set { myIgnorePoints = value; }
        }

        public Boolean CreateArc
        {
            get { return myCreateArc; }
        }

        /// <summary>
        /// Builds a point from its raw bytes and scales it into file units with
        /// RouteSettings.GetFile.
        /// </summary>
        private Polygon GetPolygon(Int32 aIndex)
        {
            Polygon vPolygon = new Polygon(myInPolygons[aIndex]);
            vPolygon = mySettings.GetFile(vPolygon);
            return vPolygon;
        }

    }
}
