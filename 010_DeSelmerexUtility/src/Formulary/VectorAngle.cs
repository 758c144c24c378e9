/*
 * Measures the angle between two lines, each given by start and end points, in radians from 0 to
 * 2π. Get first takes the unsigned angle from the dot product. It then compares the sign pattern
 * and the axis angles of the two direction vectors, together with aRight, to decide whether to
 * return the reflex angle, 2π minus that value, and records the choice in RotateAngle.
 */
using System;
using System.Drawing;

namespace De.Selmerex.Utility.Formulary 
{
    /// <summary>
    /// Das Ergebnis ist im Rad variiert von -pi auf + pi.
    /// </summary>
    public class VectorAngle
    {
        #region Variablen
        /// <summary>
        /// Result of the last Get: true when it returned the reflex angle, and false before any
        /// call.
        /// </summary>
        private bool myRotateAngle = new bool();
        #endregion
        #region Konstruktor
        public VectorAngle()
        {
        }
        #endregion
        #region Öffentliche Methoden
        /// <summary>
        /// aRight flips which sign patterns yield the reflex angle, and a true aIndexDiv forces the
        /// second vector assignment below even when the lines don't meet.
        /// </summary>
        public double Get(PointF aFirst1, PointF aLast1, PointF aFirst2, PointF aLast2, bool aRight, bool aIndexDiv)
        {
            float x = aFirst1.X - aLast1.X,                   
                  y = aFirst1.Y - aLast1.Y,
                  x1 = aLast2.X - aFirst2.X,                
                  y1 = aLast2.Y - aFirst2.Y;
             
             double f = (x * x1 + y * y1),
                    f1 = Math.Sqrt(x * x + y * y),
                    f2 = Math.Sqrt(x1 * x1 + y1 * y1);
            
            // f becomes the cosine between the two vectors; a zero-length line makes it NaN, which
            // slips past both clamps and makes the result NaN.
            f /= f1 * f2;

            // Bei stumpfe Winkal Fehler.
            if(f < -1)
            {
                f = -1;
            }
            if (f > 1)
            {
                f = 1;
            }

            double myAlpha = Math.Acos(f);

            
            // Both branches use each line's vector from Last to First. They differ only in which
            // line becomes x,y and which becomes x1,y1, and that swap changes which quadrant tests
            // below match.
            if ((aFirst2.X != aLast1.X || aFirst2.Y != aLast1.Y) && aIndexDiv != true)
            {
                x1 = aFirst1.X - aLast1.X;
                y1 = aFirst1.Y - aLast1.Y;
                x = aFirst2.X - aLast2.X;
                y = aFirst2.Y - aLast2.Y;
            }
            else
            {
                x = aFirst1.X - aLast1.X;
                y = aFirst1.Y - aLast1.Y;
                x1 = aFirst2.X - aLast2.X;
                y1 = aFirst2.Y - aLast2.Y;
            }

            f1 = Math.Sqrt(x * x + y * y);
            f2 = Math.Sqrt(x1 * x1 + y1 * y1);

            // Angle of each vector to the X axis, folded into 0..π/2 by Abs, used to order two
            // vectors that share or face quadrants.
            double xDivAlpha = Math.Acos(Math.Abs(x / f1));
            double x1DivAlpha = Math.Acos(Math.Abs(x1 / f2));

            
            // X Quadrant
            if (x >= 0 && y >= 0 && x1 <= 0 && y1 <= 0)
            {
                // The blocks are tried in order and the first one that matches returns. A zero
                // component satisfies both >= 0 and <= 0, so a vector on an axis can match several
                // blocks, and their order matters.
                if ((xDivAlpha < x1DivAlpha && !aRight) || (xDivAlpha > x1DivAlpha && aRight != false))
                {
                    myRotateAngle = true;
                    return (2 * Math.PI) - myAlpha; 
                }
            }
            if (x <= 0 && y >= 0 && x1 >= 0 && y1 <= 0)
            {
                if ((xDivAlpha < x1DivAlpha && aRight != false) || (xDivAlpha > x1DivAlpha && !aRight))
                {
                    myRotateAngle = true;
                    return (2 * Math.PI) - myAlpha; 
                }
            }
            if (x <= 0 && y <= 0 && x1 >= 0 && y1 >= 0)
            {
                if ((xDivAlpha < x1DivAlpha && !aRight) || (xDivAlpha > x1DivAlpha && aRight != false))
                {
                    myRotateAngle = true;
                    return (2 * Math.PI) - myAlpha; 
                }
            }
            if (x >= 0 && y <= 0 && x1 <= 0 && y1 >= 0)
            {
                if ((xDivAlpha < x1DivAlpha && aRight != false) || (xDivAlpha > x1DivAlpha && !aRight))
                {
                    myRotateAngle = true;
                    return (2 * Math.PI) - myAlpha; 
                }
            }
            if (x >= 0 && y >= 0 && x1 >= 0 && y1 <= 0 && !aRight)
            {
                myRotateAngle = true;
                return (2 * Math.PI) - myAlpha;  
            }
            if (x <= 0 && y >= 0 && x1 <= 0 && y1 <= 0)
            {
                if (aRight)
                {
                    myRotateAngle = true;
                    return (2 * Math.PI) - myAlpha; 
                }
            }
            if (x >= 0 && y <= 0 && x1 >= 0 && y1 >= 0)
            {
                if (aRight)
                {
                    myRotateAngle = true;
                    return (2 * Math.PI) - myAlpha; 
                }
            }
            if (x <= 0 && y <= 0 && x1 <= 0 && y1 >= 0 && !aRight)
            {
                myRotateAngle = true;
                return (2 * Math.PI) - myAlpha; 
            }
            if (x >= 0 && y >= 0 && x1 >= 0 && y1 >= 0 && xDivAlpha > x1DivAlpha && !aRight)
            {
                myRotateAngle = true;
                return (2 * Math.PI) - myAlpha; 
            }
            if (x <= 0 && y <= 0 && x1 <= 0 && y1 <= 0 && xDivAlpha < x1DivAlpha)
            {
                if (aRight)
                {
                    myRotateAngle = true;
                    return (2 * Math.PI) - myAlpha; 
                }
            }
            if (x >= 0 && y <= 0 && x1 >= 0 && y1 <= 0 && xDivAlpha > x1DivAlpha)
            {
                if (aRight)
                {
                    myRotateAngle = true;
                    return (2 * Math.PI) - myAlpha; 
                }
            }
            if (x <= 0 && y >= 0 && x1 <= 0 && y1 >= 0 && xDivAlpha < x1DivAlpha && !aRight)
            {
                myRotateAngle = true;
                return (2 * Math.PI) - myAlpha; 
            }
            if (x >= 0 && y <= 0 && x1 <= 0 && y1 <= 0 && !aRight)
            {
                myRotateAngle = true;
                return (2 * Math.PI) - myAlpha; 
            }
            if (x >= 0 && y >= 0 && x1 <= 0 && y1 >= 0)
            {
                if (aRight)
                {
                    myRotateAngle = true;
                    return (2 * Math.PI) - myAlpha; 
                }
            }   
            
            // No pattern matched, so the plain angle from the dot product is returned.
            myRotateAngle = false;           
            return myAlpha;           
        }
        #endregion
        #region Property
        public bool RotateAngle
        {
            get { return myRotateAngle; }
        }
        #endregion
    }
}
