/*
 * Scales drawing vectors and drills so their extent fills either the material or the whole axis
 * area, minus a border on each side, then hands positioning to the Move helper. StretchData picks
 * the list through SetList and derives an X and a Y factor from the list's Min/Max extent in
 * millimetres. Create then multiplies every stored coordinate by those factors. Axes are scaled
 * independently, so proportions are not kept.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.Settings;

namespace De.Selmerex.Editor.Edit
{
    public class Stretch
    {
        private Calculation myCalculation;
        private EditorSettings mySettings;
        private CncEditor myCncEditor;

        public Stretch(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
            mySettings = myCncEditor.Settings;
            myCalculation = myCncEditor.Calculation;
        }

        /// <summary>
        /// Does nothing when both lists are empty. After scaling, SetAllToMaterial places the data
        /// by the same borders, and RemoveLast drops the newest undo entry, which StretchAllToArea
        /// does not do.
        /// </summary>
        public void StretchAllToMaterial(float aBorderX, float aBorderY)
        {
            if (myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetDrills().List.Count > 0)
            {
                myCncEditor.Edit.Undo.Save();
                // The radius list is cleared before the vectors change, while
                // RadiusListDeletedEvent is raised only after the move.
                myCncEditor.RadiusListClear();

                StretchData(true, false, aBorderX, aBorderY);
                StretchData(false, false, aBorderX, aBorderY);
                
                myCncEditor.Edit.Move.SetAllToMaterial(aBorderX, aBorderY);
                myCncEditor.RadiusListDeletedEvent();
                myCncEditor.Edit.Undo.RemoveLast();
            }
        }

        public void StretchAllToArea(float aBorderX, float aBorderY)
        {
            if (myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetDrills().List.Count > 0)
            {
                myCncEditor.Edit.Undo.Save();
                myCncEditor.RadiusListClear();

                StretchData(true, true, aBorderX, aBorderY);
                StretchData(false, true, aBorderX, aBorderY);

                myCncEditor.Edit.Move.SetAllToArea(aBorderX, aBorderY, false);
                myCncEditor.RadiusListDeletedEvent();
            }
        }

        private void StretchData(bool aVectors, bool aArea, float aBorderX, float aBorderY)
        {
            PointD lFaktor = new PointD(0.0f, 0.0f);

            if (aArea)
            {
                lFaktor.X = GetXFaktor(SetList(aVectors), aBorderX, mySettings.AxisLength.X);
                lFaktor.Y = GetYFaktor(SetList(aVectors), aBorderY, mySettings.AxisLength.Y);
            }
            else
            {
                lFaktor.X = GetXFaktor(SetList(aVectors), aBorderX, mySettings.Material.Size.X);
                lFaktor.Y = GetYFaktor(SetList(aVectors), aBorderY, mySettings.Material.Size.Y);
            }

            // Each list gets its own factors, so vectors and drills are each stretched to the full
            // target size.
            Create(lFaktor, SetList(aVectors));
        }

        private PolygonList SetList(bool aVectors)
        {
            PolygonList lList = null;

            if (aVectors)
            {
                lList = myCncEditor.GetVectors();
            }
            else
            {
                lList = myCncEditor.GetDrills();
            }
            return lList;
        }

        /// <summary>
        /// Coordinates are multiplied directly, not relative to Min, so the data also shifts toward
        /// or away from the origin; the following Move call positions it again. Values equal to
        /// -1e+30f are left as they are, so that marker survives scaling.
        /// </summary>
        private void Create(PointD aFaktor, PolygonList aList)
        {
            for (int i = 0; i < aList.List.Count; i++)
            {
                float lX = Polygon.GetX(aList.List[i]);
                float lY = Polygon.GetY(aList.List[i]);

                if (lX != -1e+30f)
                {
                    lX *= (float)aFaktor.X;
                    Polygon.SetX(aList.List[i], (float)lX);
                }
                if (lY != -1e+30f)
                {
                    lY *= (float)aFaktor.Y;
                    Polygon.SetY(aList.List[i], (float)lY);
                }
            }

            aList.UpdateMinMax();
        }

        /// <summary>
        /// Factor = (target length - 2 * border) / extent in mm; for example, axis X 300, border 10
        /// and extent 140 mm give 280 / 140 = 2. A zero extent returns 0, which Create turns into
        /// every X coordinate becoming 0.
        /// </summary>
        private double GetXFaktor(PolygonList aList, double aBorderX, double aXAreay)
        {
            double lX = myCalculation.GetNumberFromFileToMM(mySettings.Unit,
                mySettings.Factor.GetSelectedFactor().X, Math.Abs(aList.Max.X - aList.Min.X));

            if (lX == 0)
            {
                return 0;
            }

            return ((aXAreay - (aBorderX * 2)) / lX);
        }

        /// <summary>
        /// Same rule as GetXFaktor, applied to the Y axis with the Y component of the selected
        /// factor.
        /// </summary>
        private double GetYFaktor(PolygonList aList, double aBorderY, double aYAreay)
        {
            double lY = myCalculation.GetNumberFromFileToMM(mySettings.Unit,
                mySettings.Factor.GetSelectedFactor().Y, Math.Abs(aList.Max.Y - aList.Min.Y));

            if (lY == 0)
            {
                return 0;
            }

            return ((aYAreay - (aBorderY * 2)) / lY);
        }
    }
}
