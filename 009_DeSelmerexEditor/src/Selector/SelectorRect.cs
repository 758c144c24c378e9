/*
 * Keeps the on-screen hit box of the current selection and a small square at its centre, and tests
 * whether the mouse lies in either. SetMinMaxRect() reads the selection's Min and Max from the
 * editor's SelectorRectPreparer and converts them from file to screen coordinates. It passes the
 * resulting rectangle to SetMinMaxRect(Rectangle), which stores the corners, enforces a minimum
 * size and derives the centre square. Both hit tests read only these stored corners, so they
 * reflect the last SetMinMaxRect call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Selector
{
    public class SelectorRect
    {
        #region Private Member

        #region Const
        /// <summary>
        /// Smallest width or height in pixels the hit box may have; a narrower side is widened
        /// around its midpoint.
        /// </summary>
        private const int C_MinSize = 30;
        /// <summary>
        /// Side length in pixels of the centre square.
        /// </summary>
        private const int C_CentreSize = 10;
        #endregion
        private CncEditor myCncEditor;
        private Settings.EditorSettings mySettings;
        /// <summary>
        /// The Centre points bound the centre square, and the Min and Max points are the top-left
        /// and bottom-right screen corners of the hit box.
        /// </summary>
        private Point myCentreMaxRect = new Point(0, 0);
        private Point myCentreMinRect = new Point(0, 0);
        private Point myMinRect = new Point(0, 0);
        private Point myMaxRect = new Point(0, 0);
        #endregion
        #region Constructors
        public SelectorRect(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
            mySettings = myCncEditor.Settings;
        }
        #endregion
        #region Methods
        public void SetMinMaxRect()
        {
            Point lMinPoint = myCncEditor.Calculation.GetPointFromFileToScreen(mySettings.Unit, mySettings.Factor.GetSelectedFactorXY(),
                                        myCncEditor.Edit.SelectorRectPreparer.Min.X, myCncEditor.Edit.SelectorRectPreparer.Min.Y);
            Point lMaxPoint = myCncEditor.Calculation.GetPointFromFileToScreen(mySettings.Unit, mySettings.Factor.GetSelectedFactorXY(),
                                        myCncEditor.Edit.SelectorRectPreparer.Max.X, myCncEditor.Edit.SelectorRectPreparer.Max.Y);
            // The converted points need not be ordered, so the MathEx results serve as origin and
            // opposite corner, and width and height are absolute differences that are never
            // negative.
            Point lUseMinPoint = MathEx.GetMinXY(lMinPoint, lMaxPoint);
            Point lUseMaxPoint = MathEx.GetMaxXY(lMinPoint, lMaxPoint);
            SetMinMaxRect(new Rectangle(lUseMinPoint.X, lUseMinPoint.Y, Math.Abs(lUseMaxPoint.X - lUseMinPoint.X),Math.Abs(lUseMaxPoint.Y - lUseMinPoint.Y)));
        }

        public bool IsInSelector()
        {
            PointF lPoint = new PointF(myCncEditor.Mouse.X, myCncEditor.Mouse.Y);
            // Bounds are inclusive on every side, so a mouse exactly on the border counts as
            // inside.
            if (lPoint.X >= myMinRect.X && lPoint.Y >= myMinRect.Y &&
                lPoint.X <= myMaxRect.X && lPoint.Y <= myMaxRect.Y)
            {
                return true;
            }
            return false;
        }

        public bool IsInCentreSelector()
        {
            PointF lPoint = new PointF(myCncEditor.Mouse.X, myCncEditor.Mouse.Y);
            if (lPoint.X >= myCentreMinRect.X && lPoint.Y >= myCentreMinRect.Y &&
                lPoint.X <= myCentreMaxRect.X && lPoint.Y <= myCentreMaxRect.Y)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region Properties
        public void SetMinMaxRect(Rectangle aRec)
        {
            myMinRect = new Point(aRec.X,aRec.Y);
            myMaxRect = new Point(aRec.X+ aRec.Width,aRec.Y+ aRec.Height);

            //Abfrage auf Mindestgröße
            if (aRec.Width < C_MinSize)
            {
                // Example: X from 100 to 120 (width 20) has midpoint 110 and becomes 95 to 125, a
                // 30-pixel span.
                int lHalf = myMinRect.X + (myMaxRect.X - myMinRect.X) / 2;
                myMinRect.X = lHalf-15;
                myMaxRect.X = lHalf +15;
            }
            if (aRec.Height < C_MinSize)
            {
                int lHalf = myMinRect.Y + (myMaxRect.Y - myMinRect.Y) / 2;
                myMinRect.Y = lHalf - 15;
                myMaxRect.Y = lHalf + 15;
            }

            // The square reaches C_CentreSize / 2 = 5 pixels each way from the midpoint, so a box
            // from (100,40) to (140,70) gives (115,50) to (125,60). It is computed after the
            // minimum-size step so it stays centred on the widened box.
            myCentreMinRect.X = myMinRect.X + (myMaxRect.X - myMinRect.X) / 2 - C_CentreSize / 2;
            myCentreMinRect.Y = myMinRect.Y + (myMaxRect.Y - myMinRect.Y) / 2 - C_CentreSize / 2;
            myCentreMaxRect.X = myMinRect.X + (myMaxRect.X - myMinRect.X) / 2 + C_CentreSize / 2;
            myCentreMaxRect.Y = myMinRect.Y + (myMaxRect.Y - myMinRect.Y) / 2 + C_CentreSize / 2;
        }
        public Point CentreMaxRect
        {
            get { return myCentreMaxRect; }
        }
        public Point CentreMinRect
        {
            get { return myCentreMinRect; }
        }

        public Point MinRect
        {
            get { return myMinRect; }
        }
        public Point MaxRect
        {
            get { return myMaxRect; }
        }
        #endregion
    }
}
