/*
 * Checks geometry against the machine and material bounds, all in millimetres. Drawing and drill
 * coordinates are converted from file units with the editor's Calculation, unit and selected XY
 * factor. They are then compared with the material rectangle, which starts at the zero material
 * position and extends by the material size. The material rectangle itself and single points are
 * checked against 0..AxisLength on each axis.
 */
using System.Collections.Generic;
using System.Drawing;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Edit
{
    public class AreaControl
    {
        private CncEditor myCncEditor;

        public AreaControl(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }

        /// <summary>
        /// Both the vector and drill lists must fit, and the drill list is checked only when the
        /// vectors pass.
        /// </summary>
        public bool IsDrawInMaterial()
        {
            if (!IsPolygonListInMaterial(myCncEditor.GetVectors()))
            {
                return false;
            }

            if (!IsPolygonListInMaterial(myCncEditor.GetDrills()))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// An empty list counts as inside. Each edge may overshoot by up to 0.1 mm: with zero X 10
        /// and material width 100, a converted minimum X of 9.95 passes (-0.05) while 9.85 fails
        /// (-0.15), and a maximum of 110.05 passes.
        /// </summary>
        private bool IsPolygonListInMaterial(PolygonList aPolygonList)
        {
            if (aPolygonList.List.Count == 0)
            {
                return true;
            }

            // Min and Max must be current before they are converted below.
            aPolygonList.UpdateMinMax();

            Position lZero = myCncEditor.Edit.Positions.GetZeroMaterial();
            PointD lPointMM = new PointD(lZero.X + myCncEditor.Settings.Material.Size.X,
                lZero.Y + myCncEditor.Settings.Material.Size.Y);
            PointD lListMinMM = myCncEditor.Calculation.GetPointFFromFileToMM(
                myCncEditor.Settings.Unit,
                    myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                        aPolygonList.Min.X,
                            aPolygonList.Min.Y);
            PointD lListMaxMM = myCncEditor.Calculation.GetPointFFromFileToMM(
                myCncEditor.Settings.Unit,
                    myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                        aPolygonList.Max.X,
                            aPolygonList.Max.Y);

            if (lListMinMM.X - lZero.X < -0.1f ||
                lListMinMM.Y - lZero.Y < -0.1f ||
                    lPointMM.X - lListMaxMM.X < -0.1f ||
                        lPointMM.Y - lListMaxMM.Y < -0.1f)
            {
                return false;
            }

            return true;
        }

        public bool IsMaterialInArea()
        {
            Position lZero = myCncEditor.Edit.Positions.GetZeroMaterial();
            PointF lMMPointF = new PointF((float)(lZero.X + myCncEditor.Settings.Material.Size.X),
                (float)(lZero.Y + myCncEditor.Settings.Material.Size.Y));

            if (0 > lZero.X || 0 > lZero.Y ||
                myCncEditor.Settings.AxisLength.X < lMMPointF.X || myCncEditor.Settings.AxisLength.Y < lMMPointF.Y)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Bounds are inclusive, so 0 and the axis length themselves count as inside.
        /// </summary>
        public bool IsPointMMInArea(PointD aMMPointF)
        {
            if (aMMPointF.X >= 0 && aMMPointF.X <= myCncEditor.Settings.AxisLength.X &&
                aMMPointF.Y >= 0 && aMMPointF.Y <= myCncEditor.Settings.AxisLength.Y)
            {
                return true;
            }
            return false;
        }
    }
}
