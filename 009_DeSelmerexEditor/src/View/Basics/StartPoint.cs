/*
 * Marks the first point of each down run with a small filled square.
 */
using System.Drawing;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.View.Basics
{
    /// <summary>
    /// Summary description for StartPoint.
    /// </summary>
    public class StartPoint
    {
        private bool myStartPointDown = false;
        private Size mySize = new Size(2, 2);
        private SolidBrush myBrush = new SolidBrush(Color.Blue);
        private Pen myStartPointPen = new Pen(Color.DarkGray);

        public StartPoint()
        {
        }

        public void Init(Color aColor)
        {
            myStartPointDown = false;
            myBrush = new SolidBrush(aColor);
        }

        public void DrawStartPoint(Graphics aGraphics, bool aDown, Point aPoint)
        {
            // A square is drawn only when this point is down and the previous call was not. The
            // last state is remembered, so consecutive down points draw nothing. Init clears that
            // memory and sets the fill color.
            if (!myStartPointDown)
            {
                if (aDown)
                {
                    // The square is 10 by 10 pixels, centred on the point.
                    aGraphics.DrawRectangle(myStartPointPen, new Rectangle(aPoint.X - 5, aPoint.Y - 5, 10, 10));
                    aGraphics.FillRectangle(myBrush, new Rectangle(aPoint.X - 5, aPoint.Y - 5, 10, 10));
                }
            }
            myStartPointDown = aDown;
        }
    }
}
