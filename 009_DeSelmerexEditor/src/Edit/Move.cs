/*
 * Shifts the editor's vector list, drill list or both: to an absolute place, to a place relative
 * to the zero point or material, by a raw offset, or centred on material, axes or zero point. Each
 * public method checks that the chosen list has data, optionally saves undo, then calls a private
 * placer. The placer picks the list with SetList, computes one offset and adds it to every record
 * through MovePolygons. SetList fills the shared fields myLineList and myDraw, so it must run
 * first; when vectors move, the radius list gets the same offset. RadiusListDeletedEvent is raised
 * after each change.
 */
using System.Drawing;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.Settings;

namespace De.Selmerex.Editor.Edit
{
    public class Move
    {
        /// <summary>
        /// The list the placing helpers work on; SetList reassigns it on every call, so methods
        /// that move both lists call SetList again between the two moves.
        /// </summary>
        private PolygonList myLineList;
        private Calculation myCalculation;
        private EditorSettings mySettings;
        private CncEditor myCncEditor;
        /// <summary>
        /// True when myLineList holds the vectors; then SetVectorsToPoint and SetToCentre(PointD)
        /// also shift the radius list by the same offset.
        /// </summary>
        private bool myDraw;

        /// <summary>
        /// Keeps the editor's Settings and Calculation references for all later unit conversions.
        /// </summary>
        public Move(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
            mySettings = myCncEditor.Settings;
            myCalculation = myCncEditor.Calculation;
        }

        /// <summary>
        /// Selects vectors when aVectors is true, drills otherwise. It compares the gap between the
        /// material's near edge and the list Min with the gap between the list Max and the far
        /// edge, after passing both edges through GetNumberFromMMToFile, and returns far gap minus
        /// near gap. Example: near edge 0, far edge 100, Min 10, Max 40 gives 60 - 10 = 50.
        /// </summary>
        public double GetMaterialMove(bool aX, bool aVectors)
        {
            SetList(aVectors);

            Position Zero = myCncEditor.Edit.Positions.GetZeroMaterial();

            double ToSmall;
            double ToGreat;
            double ZeroField;
            double Material;
            // With aX true the Y bounds, Y factor and material height are used; otherwise the X
            // ones.
            if (aX)
            {
                ZeroField = myCncEditor.Calculation.GetNumberFromMMToFile(mySettings.Unit, mySettings.Factor.Y, Zero.Y);
                ToSmall = (myLineList.Min.Y) - ZeroField;

                Material = myCncEditor.Calculation.GetNumberFromMMToFile(mySettings.Unit, mySettings.Factor.Y, Zero.Y + mySettings.Material.Size.Y);
                ToGreat = Material - (myLineList.Max.Y);
            }
            else
            {
                ZeroField = myCncEditor.Calculation.GetNumberFromMMToFile(mySettings.Unit, mySettings.Factor.X, Zero.X);
                ToSmall = (myLineList.Min.X) - ZeroField;

                Material = myCncEditor.Calculation.GetNumberFromMMToFile(mySettings.Unit, mySettings.Factor.X, Zero.X + mySettings.Material.Size.X);
                ToGreat = Material - (myLineList.Max.X);
            }

            return ToGreat - ToSmall;
        }

        public void MoveVectorsRelative(double aXFromFile, double aYFromFile, bool aUndo)
        {
            // Works only when the vector list has records or raw Bytes are present; otherwise no
            // undo state is saved and no event is raised.
            if (myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetVectors().Bytes != null)
            {
                // The undo state is saved before the shift, so restoring it returns the positions
                // from before this move.
                Undo(aUndo);
                SetList(true);
                // The given values are added to every record as they are, with no unit or factor
                // conversion, unlike the placing methods that take millimetres.
                MovePolygonsTo(myLineList, new PointD(aXFromFile, aYFromFile));
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        /// <summary>
        /// Places the vectors so their Min lands at the zero point plus the given millimetres and
        /// MaterialOffset, or at the given millimetres if there is no zero point.
        /// </summary>
        public void SetVectorsToZeroPoint(double aXMillimeter, double aYMillimeter, bool aUndo)
        {
            if (myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetVectors().Bytes != null)
            {
                Undo(aUndo);
                SetToZeroPoint(true, aXMillimeter, aYMillimeter);
                myCncEditor.RadiusListDeletedEvent();
            }
        }
        /// <summary>
        /// Like SetVectorsToZeroPoint, but measured from the material zero returned by
        /// GetZeroMaterial.
        /// </summary>
        public void SetVectorsToMaterial(double aXMillimeter, double aYMillimeter, bool aUndo)
        {
            if (myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetVectors().Bytes != null)
            {
                Undo(aUndo);
                SetToMaterial(true, aXMillimeter, aYMillimeter);
                myCncEditor.RadiusListDeletedEvent();
            }
        }
        /// <summary>
        /// Places the vectors' Min at the given millimetres as an absolute target, ignoring zero
        /// point and material.
        /// </summary>
        public void SetVectorsToArea(double aXMillimeter, double aYMillimeter, bool aUndo)
        {
            if (myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetVectors().Bytes != null)
            {
                Undo(aUndo);
                SetToArea(true, aXMillimeter, aYMillimeter);
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        /// <summary>
        /// Moves the centre of the vectors' bounds onto the point returned by GetZero.
        /// </summary>
        public void SetVectorsToCentreOfZeroPoint(bool aUndo)
        {
            if (myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetVectors().Bytes != null)
            {
                Undo(aUndo);

                // SetToCentre(PointD) reads myLineList and myDraw, so the list must be selected
                // here first.
                SetList(true);

                Position Zero = myCncEditor.Edit.Positions.GetZero();
                SetToCentre(new PointD(Zero.X, Zero.Y));
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        /// <summary>
        /// aMaterial true centres on the material; false centres on the middle of the axis lengths.
        /// </summary>
        public void SetVectorsToCentre(bool aMaterial, bool aUndo)
        {
            if (myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetVectors().Bytes != null)
            {
                Undo(aUndo);
                SetToCentre(true, aMaterial);
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        /// <summary>
        /// Same as MoveVectorsRelative for the drill list; the radius list is not moved because
        /// SetList(false) clears myDraw.
        /// </summary>
        public void MoveDrillsRelative(double aXFromFile, double aYFromFile, bool aUndo)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetDrills().Bytes != null)
            {
                Undo(aUndo);
                SetList(false);
                MovePolygonsTo(myLineList, new PointD(aXFromFile, aYFromFile));
                myCncEditor.RadiusListDeletedEvent();
            }
        }
        public void SetDrillsToZeroPoint(double aXMillimeter, double aYMillimeter, bool aUndo)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetDrills().Bytes != null)
            {
                Undo(aUndo);
                SetToZeroPoint(false, aXMillimeter, aYMillimeter);
                myCncEditor.RadiusListDeletedEvent();
            }
        }
        /// <summary>
        /// Saves an undo state only when aUndo is true; callers run it before changing any
        /// positions.
        /// </summary>
        private void Undo(bool aUndo)
        {
            if (aUndo)
            {
                myCncEditor.Edit.Undo.Save();
            }
        }
        public void SetDrillsToMaterial(double aXMillimeter, double aYMillimeter, bool aUndo)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetDrills().Bytes != null)
            {
                Undo(aUndo);
                SetToMaterial(false, aXMillimeter, aYMillimeter);
                myCncEditor.RadiusListDeletedEvent();
            }
        }
        public void SetDrillsToArea(double aXMillimeter, double aYMillimeter, bool aUndo)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetDrills().Bytes != null)
            {
                Undo(aUndo);
                SetToArea(false, aXMillimeter, aYMillimeter);
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        public void SetDrillsToCentreOfZeroPoint(bool aUndo)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetDrills().Bytes != null)
            {
                Undo(aUndo);

                SetList(false);

                Position Zero = myCncEditor.Edit.Positions.GetZero();
                SetToCentre(new PointD(Zero.X, Zero.Y));
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        public void SetDrillsToCentre(bool aMaterial, bool aUndo)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetDrills().Bytes != null)
            {
                Undo(aUndo);
                SetToCentre(false, aMaterial);
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        /// <summary>
        /// Both lists get the same raw offset; the guard passes if either list has data, and
        /// MovePolygons leaves an empty list untouched.
        /// </summary>
        public void MoveAllRelative(double aXFromFile, double aYFromFile, bool aUndo)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetDrills().Bytes != null || myCncEditor.GetVectors().Bytes != null)
            {
                Undo(aUndo);
                SetList(true);
                MovePolygonsTo(myLineList, new PointD(aXFromFile, aYFromFile));

                SetList(false);
                MovePolygonsTo(myLineList, new PointD(aXFromFile, aYFromFile));

                myCncEditor.RadiusListDeletedEvent();
            }
        }

        /// <summary>
        /// Always saves undo. The drills are placed at the target plus the millimetre distance
        /// between drill Min and vector Min, so they keep their offset to the vectors once the
        /// vectors' Min reaches the target.
        /// </summary>
        public void SetAllToMaterial(double aXMillimeter, double aYMillimeter)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetDrills().Bytes != null || myCncEditor.GetVectors().Bytes != null)
            {
                this.Undo(true);
                // Drills must be placed before vectors: the offset reads GetVectors().Min, which
                // would already be moved if the vectors went first.
                SetToMaterial(false, aXMillimeter + myCalculation.GetNumberFromFileToMM(mySettings.Unit, mySettings.Factor.GetSelectedFactor().X, myCncEditor.GetDrills().Min.X - myCncEditor.GetVectors().Min.X), aYMillimeter + myCalculation.GetNumberFromFileToMM(mySettings.Unit, mySettings.Factor.GetSelectedFactor().Y, myCncEditor.GetDrills().Min.Y - myCncEditor.GetVectors().Min.Y));
                SetToMaterial(true, aXMillimeter, aYMillimeter);
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        public void SetAllToArea(double aXMillimeter, double aYMillimeter, bool aUndo)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetDrills().Bytes != null || myCncEditor.GetVectors().Bytes != null)
            {
                Undo(aUndo);
                // Same ordering as in SetAllToMaterial. Example with absolute targets: if the Min
                // difference converts to 15 mm and the target is 5 mm, drills go to 20 mm and
                // vectors to 5 mm.
                SetToArea(false, aXMillimeter + myCalculation.GetNumberFromFileToMM(mySettings.Unit, mySettings.Factor.GetSelectedFactor().X, myCncEditor.GetDrills().Min.X - myCncEditor.GetVectors().Min.X), aYMillimeter + myCalculation.GetNumberFromFileToMM(mySettings.Unit, mySettings.Factor.GetSelectedFactor().Y, myCncEditor.GetDrills().Min.Y - myCncEditor.GetVectors().Min.Y));
                SetToArea(true, aXMillimeter, aYMillimeter);
                myCncEditor.RadiusListDeletedEvent();
            }
        }
        /// <summary>
        /// Always saves undo. Each list's own Min, converted to millimetres, is added to the
        /// requested values, so the target is measured from where that list currently starts.
        /// Vectors and drills are handled independently.
        /// </summary>
        public void SetAllRelToArea(double aXMillimeter, double aYMillimeter)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetDrills().Bytes != null || myCncEditor.GetVectors().Bytes != null)
            {
                this.Undo(true);
                PointD Point = myCncEditor.Calculation.GetPointFFromFileToMM(myCncEditor.Settings.Unit, mySettings.Factor.GetSelectedFactorXY(), myCncEditor.GetVectors().Min.X, myCncEditor.GetVectors().Min.Y);
                SetToArea(true, aXMillimeter + Point.X, aYMillimeter + Point.Y);
                Point = myCncEditor.Calculation.GetPointFFromFileToMM(myCncEditor.Settings.Unit, mySettings.Factor.GetSelectedFactorXY(), myCncEditor.GetDrills().Min.X, myCncEditor.GetDrills().Min.Y);
                SetToArea(false, aXMillimeter + Point.X, aYMillimeter + Point.Y);
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        /// <summary>
        /// Each list is centred on its own bounds, so both centres move to the same point, which
        /// can change the drills' position relative to the vectors.
        /// </summary>
        public void SetAllToCentre(bool aMaterial)
        {
            if (myCncEditor.GetDrills().List.Count > 0 || myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetDrills().Bytes != null || myCncEditor.GetVectors().Bytes != null)
            {
                Undo(true);
                SetToCentre(true, aMaterial);
                SetToCentre(false, aMaterial);
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        private void SetToMaterial(bool aDraw, double aXMillimeter, double aYMillimeter)
        {
            SetList(aDraw);

            Position Zero = myCncEditor.Edit.Positions.GetZeroMaterial();
            if (Zero != null)
            {
                // With a material zero, the target for the list's Min is zero + requested +
                // MaterialOffset; e.g. zero X 100, requested 5 and offset 2 give 107 mm.
                SetVectorsToPoint(new PointD(Zero.X + aXMillimeter + mySettings.MaterialOffset.X, Zero.Y + aYMillimeter + mySettings.MaterialOffset.Y));
            }
            else
            {
                // Without a material zero the requested values are absolute millimetres and
                // MaterialOffset is not applied.
                SetVectorsToPoint(new PointD(aXMillimeter, aYMillimeter));
            }
        }

        /// <summary>
        /// Same as SetToMaterial, but measured from the zero point returned by GetZero;
        /// MaterialOffset is still added.
        /// </summary>
        private void SetToZeroPoint(bool aDraw, double aXMillimeter, double aYMillimeter)
        {
            SetList(aDraw);

            Position Zero = myCncEditor.Edit.Positions.GetZero();
            if (Zero != null)
            {
                SetVectorsToPoint(new PointD(Zero.X + aXMillimeter + mySettings.MaterialOffset.X, Zero.Y + aYMillimeter + mySettings.MaterialOffset.Y));
            }
            else
            {
                SetVectorsToPoint(new PointD(aXMillimeter, aYMillimeter));
            }
        }

        private void SetToArea(bool aDraw, double aXMillimeter, double aYMillimeter)
        {
            SetList(aDraw);
            SetVectorsToPoint(new PointD(aXMillimeter, aYMillimeter));
        }

        private void SetToCentre(bool aDraw, bool aMaterial)
        {
            SetList(aDraw);

            if (aMaterial)
            {
                Position Zero = myCncEditor.Edit.Positions.GetZeroMaterial();
                // Material centre is zero plus half the material size; e.g. zero 10 and size 200
                // give 110.
                SetToCentre(new PointD((mySettings.Material.Size.X) / 2 + Zero.X, (mySettings.Material.Size.Y) / 2 + Zero.Y));
            }
            else
            {
                // Axis centre is half of each axis length, with no zero-point offset.
                SetToCentre(new PointD(mySettings.AxisLength.X / 2, mySettings.AxisLength.Y / 2));
            }
        }

        /// <summary>
        /// Selects vectors when aDraw is true, drills otherwise; it must precede any helper that
        /// reads myLineList or myDraw.
        /// </summary>
        private void SetList(bool aDraw)
        {
            if (aDraw)
            {
                myLineList = myCncEditor.GetVectors();
            }
            else
            {
                myLineList = myCncEditor.GetDrills();
            }
            myDraw = aDraw;
        }

        /// <summary>
        /// Converts the millimetre target with GetPointFromMMToFile, then solves per axis for the
        /// offset that moves the bounds centre P onto it: offset = (target - P * factor) / factor.
        /// </summary>
        private void SetToCentre(PointD aMMPoint)
        {
            if (myLineList != null)
            {
                PointF P = MathEx.GetCentre(myLineList.Max.X, myLineList.Max.Y, myLineList.Min.X, myLineList.Min.Y);

                PointD NewPoint = myCalculation.GetPointFromMMToFile(mySettings.Unit, aMMPoint.X, aMMPoint.Y);

                // Example: target 300, P.X 100 and factor 2 give (300 - 200) / 2 = 50, so the
                // centre moves to 150, which times the factor is 300.
                NewPoint.X = (NewPoint.X - P.X * mySettings.Factor.GetSelectedFactor().X) / mySettings.Factor.GetSelectedFactor().X;
                NewPoint.Y = (NewPoint.Y - P.Y * mySettings.Factor.GetSelectedFactor().Y) / mySettings.Factor.GetSelectedFactor().Y;

                MovePolygons(myLineList, NewPoint);
                if (myDraw)
                {
                    MovePolygons(myCncEditor.GetRadius(), NewPoint);
                }
            }
        }

        /// <summary>
        /// Serves both lists, not only vectors. It moves the list so that Min times the selected
        /// factor equals the converted target, and does nothing if myLineList is null.
        /// </summary>
        private void SetVectorsToPoint(PointD aMMPoint)
        {
            if (myLineList != null)
            {
                PointD NewPoint = myCalculation.GetPointFromMMToFile(mySettings.Unit, aMMPoint.X, aMMPoint.Y);

                // Example: target 200, Min.X 50 and factor 2 give (200 - 100) / 2 = 50, so Min.X
                // becomes 100.
                NewPoint.X = (NewPoint.X - (myLineList.Min.X) * mySettings.Factor.GetSelectedFactor().X) / mySettings.Factor.GetSelectedFactor().X;
                NewPoint.Y = (NewPoint.Y - (myLineList.Min.Y) * mySettings.Factor.GetSelectedFactor().Y) / mySettings.Factor.GetSelectedFactor().Y;

                MovePolygons(myLineList, NewPoint);
                if (myDraw)
                {
                    // The radius list follows the vectors so it stays aligned with them.
                    MovePolygons(myCncEditor.GetRadius(), NewPoint);
                }
            }
        }

        /// <summary>
        /// Adds a relative offset; the same shift as MovePolygons, so the bounds follow the move.
        /// </summary>
        private void MovePolygonsTo(PolygonList aList, PointD aMMPoint)
        {
            MovePolygons(aList, aMMPoint);
        }

        /// <summary>
        /// Adds the offset to every point and shifts the cached bounds, so that later placing and
        /// centring calls see the new extent.
        /// </summary>
        private void MovePolygons(PolygonList aList, PointD aMMPoint)
        {

            // Records in List take precedence; Bytes is shifted only when List is empty. With both
            // empty nothing changes, bounds included.
            if (aList.List.Count > 0)
            {
                for (int i = 0; i < aList.List.Count; i++)
                {
                    // A coordinate equal to -1e+30f is left as it is; only the other axis of that
                    // record is shifted.
                    if (Polygon.GetX((byte[])aList.List[i]) != -1e+30f)
                    {
                        Polygon.AddX(((byte[])aList.List[i]), (float)aMMPoint.X);
                    }
                    if (Polygon.GetY((byte[])aList.List[i]) != -1e+30f)
                    {
                        Polygon.AddY(((byte[])aList.List[i]), (float)aMMPoint.Y);
                    }
                }

                aList.Max.X += (float)aMMPoint.X;
                aList.Min.X += (float)aMMPoint.X;
                aList.Max.Y += (float)aMMPoint.Y;
                aList.Min.Y += (float)aMMPoint.Y;
            }
            else if (aList.Bytes != null)
            {
                // Bytes is walked as consecutive 37-byte records, with i as each record's start
                // offset.
                for (int i = 0; i < aList.Bytes.Length; i += 37)
                {
                    if (Polygon.GetX(aList.Bytes, i) != -1e+30f)
                    {
                        Polygon.AddX(aList.Bytes, (float)aMMPoint.X, i);
                    }
                    if (Polygon.GetY(aList.Bytes, i) != -1e+30f)
                    {
                        Polygon.AddY(aList.Bytes, (float)aMMPoint.Y, i);
                    }
                }

                aList.Max.X += (float)aMMPoint.X;
                aList.Min.X += (float)aMMPoint.X;
                aList.Max.Y += (float)aMMPoint.Y;
                aList.Min.Y += (float)aMMPoint.Y;
            }
        }
    }
}
