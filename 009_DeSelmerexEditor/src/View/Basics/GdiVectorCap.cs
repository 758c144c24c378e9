/*
 * Keeps one line segment and two pens with arrow end caps, one for the active look and one for the
 * disabled look, so that a caller can collect segments during a run and draw a single direction
 * arrow at the end. Save stores the first segment of a run as given; after that it stores a new
 * segment only if it is strictly longer. Down marks whether a run is open. Pen returns the pen
 * that matches the active flag of the run's first segment.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace De.Selmerex.Editor.View.Basics
{
    public class GdiVectorCap
    {
        private Pen myPen;
        private Pen myPenDisable;
        private int myX1;
        private int myY1;
        private int myX2;
        private int myY2;
        private bool myDown;
        private AdjustableArrowCap myArrow = new AdjustableArrowCap(6, 6);
        private bool myActive = true;

        public GdiVectorCap(int aARGB, int aRGBDisable)
        {
            myPen = new Pen(Color.FromArgb(aARGB));
            myPenDisable = new Pen(Color.FromArgb(aRGBDisable));
            myPenDisable.CustomEndCap = myArrow;
            myPenDisable.Width = 2;

            myPen.CustomEndCap = myArrow;
            myPen.Width = 2;
        }

        /// <summary>
        /// Sets both pens to the same width; the value arrives as a byte, so the usable range is 0
        /// to 255.
        /// </summary>
        public byte With
        {
            set { myPen.Width = value; 
            myPenDisable.Width  =  value;
            myArrow = new AdjustableArrowCap(myPen.Width*3, myPen.Width*3);
            
            }
        }

        /// <summary>
        /// With no open run, the segment and the active flag are stored as given. While a run is
        /// open, the stored segment is replaced only by a longer one, with both lengths truncated
        /// to int, so a tie keeps the earlier segment. Example: a stored (0,0)-(3,4) of length 5 is
        /// replaced by (0,0)-(6,8) of length 10.
        /// </summary>
        public void Save(bool aDown, Point aFirst, Point aLast,bool aActive)
        {
            if (!myDown)
            {
                myX1 = aFirst.X;
                myY1 = aFirst.Y;
                myX2 = aLast.X;
                myY2 = aLast.Y;
                myActive = aActive;
            }
            else
            {
                if ((int)Utility.Formulary.MathEx.VectorLength(myX1, myY1, myX2, myY2) < (int)Utility.Formulary.MathEx.VectorLength(aFirst, aLast))
                {
                    myX1 = aFirst.X;
                    myY1 = aFirst.Y;
                    myX2 = aLast.X;
                    myY2 = aLast.Y;
                }
            }
            // Storing aDown last means that a call with true opens the run for the next call, and
            // a call with false makes the next call start a new run.
            myDown = aDown;
        }

        public Pen Pen
        {
            get
            {
                if(myActive)
                {
                    return myPen;
                }
                return myPenDisable;
            }
        }

        public int X1
        {
            get { return myX1; }
            set { myX1 = value; }
        }

        public int Y1
        {
            get { return myY1; }
            set { myY1 = value; }
        }

        public int X2
        {
            get { return myX2; }
            set { myX2 = value; }
        }

        public int Y2
        {
            get { return myY2; }
            set { myY2 = value; }
        }
        public bool Down
        {
            get { return myDown; }
            set { myDown = value; }
        }
    }
}
