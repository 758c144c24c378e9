/*
 * Works out the editor's scroll range in screen pixels and applies it to the horizontal and
 * vertical scroll bars. SetPosition takes the bounding box of the drawing and, when area view is
 * on, widens it by the machine area. It then places the centre at the middle of the picture box,
 * clamped into that box, and marks the bars for update. Update writes the range and value once,
 * and only while enabled. SetXPosition and SetYPosition move the centre as the user scrolls.
 */
using System;
using System.Drawing;

using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.View
{
    public class VHScrollBar
    {
        private CncEditor myCncEditor;
        /// <summary>
        /// Set by SetPosition and cleared by Update, so each computed range is pushed to the bars
        /// once.
        /// </summary>
        private bool myUpdateScroll = false;
        private Point myMin;
        private Point myMax;
        private Point myCentre = new Point(0, 0);
        private bool myEnable = true;

        public VHScrollBar(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }

        public void SetPosition()
        {
            myMin = GetMinDraw();
            myMax = GetMaxDraw();
            if (myCncEditor.Settings.Area.View)
            {
                Point aMinArea = GetMinArea();
                Point aMaxArea = GetMaxArea();

                myMin = GetMin(aMinArea, myMin);
                myMax = GetMax(aMaxArea, myMax);

                myCentre = GetCentre(myMin, myMax);
            }
            else
            {
                myCentre = GetCentre(myMin, myMax);
            }
            
            myUpdateScroll = true;
        }

        public int SetXPosition(int aXPosition)
        {  
            // The returned move is the unclamped difference from the old centre, while the stored
            // centre is clamped to the bar's current bounds. Example: with centre 100 and new
            // position 130 the result is 30; with Maximum 120 the centre ends at 120 and the
            // result is still 30.
            int aMove = aXPosition - myCentre.X;            
            myCentre.X = aXPosition;

            if (myCentre.X < myCncEditor.HScrollBar.Minimum)
            { myCentre.X = myCncEditor.HScrollBar.Minimum; }
            else if (myCentre.X > myCncEditor.HScrollBar.Maximum)
            {
                myCentre.X = myCncEditor.HScrollBar.Maximum;
            }

            return aMove;
        }

        public int SetYPosition(int aYPosition)
        {
            int aMove = aYPosition - myCentre.Y;           
            myCentre.Y = aYPosition;

            if (myCentre.Y < myCncEditor.VScrollBar.Minimum)
            { myCentre.Y = myCncEditor.VScrollBar.Minimum; }
            else if (myCentre.Y > myCncEditor.VScrollBar.Maximum)
            {
                myCentre.Y = myCncEditor.VScrollBar.Maximum;
            }

            return aMove;
        }

        public void Update()
        {
            // Does nothing while disabled, or if SetPosition has not computed a new range since
            // the last update.
            if (myUpdateScroll && myEnable)
            {
                myUpdateScroll = false;

                // X is clamped into the new range first, because ScrollBar.Value rejects values
                // outside Minimum to Maximum.
                if (myCentre.X < myMin.X)
                { myCentre.X = myMin.X; }
                if (myCentre.X > myMax.X)
                { myCentre.X = myMax.X; }

                // A range no wider than LargeChange fits in one page, so the bar is disabled and
                // hidden. Example: min 0 and max 300 with a LargeChange of 400 hides the bar.
                if (Math.Abs(myMax.X - myMin.X) <= myCncEditor.HScrollBar.LargeChange)
                {
                    myCncEditor.HScrollBar.Enabled = false;
                    myCncEditor.HScrollBar.Visible = false;
                }
                else
                {
                    myCncEditor.HScrollBar.Enabled = true;
                    myCncEditor.HScrollBar.Visible = true;
                    // Minimum is set before Maximum, and Value is set last, once the new bounds
                    // are in place.
                    myCncEditor.HScrollBar.Minimum = myMin.X;
                    myCncEditor.HScrollBar.Maximum = myMax.X;

                    myCncEditor.HScrollBar.Value = myCentre.X;
                }

                if (Math.Abs(myMax.Y - myMin.Y) <= myCncEditor.VScrollBar.LargeChange)
                {
                    myCncEditor.VScrollBar.Enabled = false;
                    myCncEditor.VScrollBar.Visible = false;
                }
                else
                {
                    myCncEditor.VScrollBar.Enabled = true;
                    myCncEditor.VScrollBar.Visible = true;
                    myCncEditor.VScrollBar.Minimum = myMin.Y;
                    myCncEditor.VScrollBar.Maximum = myMax.Y;

                    myCncEditor.VScrollBar.Value = myCentre.Y;
                }                
            }
        }

        /// <summary>
        /// Visibility changes at once. While disabled, Update leaves the bars alone, and after
        /// re-enabling, a pending range is applied only when Update next runs.
        /// </summary>
        public void Enable(bool aEnable)
        {
             myEnable = aEnable;
             myCncEditor.HScrollBar.Visible = aEnable;
             myCncEditor.VScrollBar.Visible = aEnable;            
        }

        private Point GetCentre(Point aMin, Point aMax)
        {
            Point aCentre;

            Size aSizeA = myCncEditor.PictureBox.Size;                
            // Starts at the picture box centre, then clamps each axis into [min, max]. Example: a
            // 600x400 box gives (300, 200); with a min X of 350 the centre becomes (350, 200).
            aCentre = new Point(aSizeA.Width / 2, myCncEditor.PictureBox.Size.Height/ 2);

            if (aCentre.X < aMin.X)
            { aCentre.X = aMin.X; }
            else if (aCentre.X > aMax.X)
            { aCentre.X = aMax.X; }

            if (aCentre.Y < aMin.Y)
            { aCentre.Y = aMin.Y; }
            else if (aCentre.Y > aMax.Y)
            { aCentre.Y = aMax.Y; }

            return aCentre;
        }

        /// <summary>
        /// Takes the smaller value on each axis, which gives the low corner of the union of the
        /// area and drawing extents.
        /// </summary>
        private Point GetMin(Point aMinArea, Point aMinDraw)
        {
            Point aMin = new Point(0, 0);
            if (aMinArea.X < aMinDraw.X)
            { aMin.X = aMinArea.X; }
            else { aMin.X = aMinDraw.X; }

            if (aMinArea.Y < aMinDraw.Y)
            { aMin.Y = aMinArea.Y; }
            else { aMin.Y = aMinDraw.Y; }

            return aMin;
        }

        /// <summary>
        /// Takes the larger value on each axis, which gives the high corner of that union.
        /// </summary>
        private Point GetMax(Point aMaxArea, Point aMaxDraw)
        {
            Point aMax = new Point(0, 0);
            if (aMaxArea.X > aMaxDraw.X)
            { aMax.X = aMaxArea.X; }
            else { aMax.X = aMaxDraw.X; }

            if (aMaxArea.Y > aMaxDraw.Y)
            { aMax.Y = aMaxArea.Y; }
            else { aMax.Y = aMaxDraw.Y; }

            return aMax;
        }

        /// <summary>
        /// Converts the origin and the far axis-length corner to screen coordinates and keeps the
        /// smaller coordinate on each axis; GetMaxArea keeps the larger one.
        /// </summary>
        private Point GetMinArea()
        {
            Point aMin = myCncEditor.Calculation.GetPointFromMMToScreen(0.0, 0.0);
            Point aMax = myCncEditor.Calculation.GetPointFromMMToScreen((double)myCncEditor.Settings.AxisLength.X, (double)myCncEditor.Settings.AxisLength.Y);

            if (aMin.X > aMax.X)
            {
                aMin.X = aMax.X;
            }

            if (aMin.Y > aMax.Y)
            {
                aMin.Y = aMax.Y;
            }

            return aMin;
        }

        private Point GetMaxArea()
        {
            Point aMin = myCncEditor.Calculation.GetPointFromMMToScreen(0.0, 0.0); 
            Point aMax = myCncEditor.Calculation.GetPointFromMMToScreen((double)myCncEditor.Settings.AxisLength.X, (double)myCncEditor.Settings.AxisLength.Y);

            if (aMin.X > aMax.X)
            {
                aMax.X = aMin.X;
            }

            if (aMin.Y > aMax.Y)
            {
                aMax.Y = aMin.Y;
            }

            return aMax;
        }

        /// <summary>
        /// Uses the same ordering for the converted drawing extent, keeping the larger screen
        /// coordinate on each axis, because after conversion either corner can hold the larger
        /// value.
        /// </summary>
        private Point GetMaxDraw()
        {
            PointD aMin = myCncEditor.Calculation.GetMinDraw();
            Point aPMin = myCncEditor.Calculation.GetPointFromMMToScreen(aMin.X, aMin.Y);
            
            PointD aMax = myCncEditor.Calculation.GetMaxDraw();
            Point aPMax = myCncEditor.Calculation.GetPointFromMMToScreen(aMax.X, aMax.Y);
            if (aPMin.X > aPMax.X)
            {
                aPMax.X = aPMin.X;
            }

            if (aPMin.Y > aPMax.Y)
            {
                aPMax.Y = aPMin.Y;
            }

            return aPMax;
        }

        private Point GetMinDraw()
        {
            PointD aMin = myCncEditor.Calculation.GetMinDraw();
            Point aPMin = myCncEditor.Calculation.GetPointFromMMToScreen(aMin.X, aMin.Y);

            PointD aMax = myCncEditor.Calculation.GetMaxDraw();
            Point aPMax = myCncEditor.Calculation.GetPointFromMMToScreen(aMax.X, aMax.Y);
            if (aPMin.X > aPMax.X)
            {
                aPMin.X = aPMax.X;
            }

            if (aPMin.Y > aPMax.Y)
            {
                aPMin.Y = aPMax.Y;
            }

            return aPMin;
        }
    }
}
