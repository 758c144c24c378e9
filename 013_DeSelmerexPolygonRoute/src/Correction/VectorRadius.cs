/*
 * Offsets a line segment sideways by the tool radius, to the right or to the left. Calculate
 * records the segment's angle from MathEx.Angle and its X and Y deltas. CalculatePoints then picks
 * a formula by the signs of the deltas and the side, and moves both end points by the same offset.
 * NewFirst, NewSecond and Alpha hold the values of the latest Calculate call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.PolygonRoute.Correction
{
	public class VectorRadius
	{
        private float myDeltaX;
        private float myDeltaY;        
        private double myAlpha;
        private bool myRight;
        /// <summary>
        /// Before any Calculate call these hold the default PointF (0, 0).
        /// </summary>
        private PointF myNewFirst;  
        private PointF myNewSecond;

        public VectorRadius(bool aRight)
        {
            myRight = aRight;
		}
        
        public void Calculate(PointF aFirst, PointF aSecond, ToolProperty aToolProperty)
        {
            myAlpha = MathEx.Angle(aFirst, aSecond);
            myNewFirst = new PointF(aFirst.X, aFirst.Y);
            myNewSecond = new PointF(aSecond.X, aSecond.Y);
            // The deltas must be set before CalculatePoints, which branches on their signs.
            myDeltaX = aSecond.X - aFirst.X;
            myDeltaY = aSecond.Y - aFirst.Y;
            CalculatePoints(aFirst, aSecond, aToolProperty);
        }

        /// <summary>
        /// Same steps as the PointF overload, reading the coordinates from the polygons.
        /// </summary>
        public void Calculate(Polygon aFirst, Polygon aSecond, ToolProperty aToolProperty)
        {
            myAlpha = MathEx.Angle(aFirst.GetPointF(), aSecond.GetPointF());
            myNewFirst = new PointF(aFirst.X, aFirst.Y);
            myNewSecond = new PointF(aSecond.X, aSecond.Y);
            myDeltaX = aSecond.X - aFirst.X;
            myDeltaY = aSecond.Y - aFirst.Y;
            CalculatePoints(aFirst.GetPointF(), aSecond.GetPointF(), aToolProperty);
        }
       
        /// <summary>
        /// Angle of the latest calculated segment as returned by MathEx.Angle, or 0 before any
        /// call.
        /// </summary>
        public double Alpha
        {
            get
            {
                return myAlpha;
            }
        }

        private void CalculatePoints(PointF aFirst, PointF aSecond, ToolProperty aToolProperty)
        {
            // In every branch the two coordinate terms combine into an offset vector of exactly
            // this length.
            float lToolRadius = (float)(aToolProperty.Diameter / 2);            

            // Branches are tried in order, so a zero-length segment (both deltas 0) takes this
            // first branch; together the four tests cover every sign combination.
            if (myDeltaX >= 0 && myDeltaY >= 0)
            {
                // Here the offset reduces to r·(sin α, −cos α) for the right side and to its exact
                // negative for the left. With α = 0 and a diameter of 4, the right side moves both
                // points to y − 2 and leaves x unchanged, keeping the segment parallel.
                if (myRight)
                {
                    myNewFirst.Y = (float)(lToolRadius * Math.Sin((3 * Math.PI) / 2 - myAlpha) + aFirst.Y);
                    myNewFirst.X = (float)(lToolRadius * Math.Cos(Math.PI / 2 - myAlpha) + aFirst.X);
                    myNewSecond.Y = (float)(lToolRadius * Math.Sin((3 * Math.PI) / 2 - myAlpha) + aSecond.Y);
                    myNewSecond.X = (float)(lToolRadius * Math.Cos(Math.PI / 2 - myAlpha) + aSecond.X);
                }
                else
                {
                    myNewFirst.Y = (float)(lToolRadius * Math.Sin(Math.PI / 2 - myAlpha) + aFirst.Y);
                    myNewFirst.X = (float)(lToolRadius * Math.Cos(myAlpha + Math.PI / 2) + aFirst.X);
                    myNewSecond.Y = (float)(lToolRadius * Math.Sin(Math.PI / 2 - myAlpha) + aSecond.Y);
                    myNewSecond.X = (float)(lToolRadius * Math.Cos(myAlpha + Math.PI / 2) + aSecond.X);                    
                }
            }
            else 
            	if (myDeltaX < 0 && myDeltaY > 0)
            {
                if (myRight)
                {
                    myNewFirst.Y = (float)(lToolRadius * Math.Sin(Math.PI / 2 - myAlpha) + aFirst.Y);
                    myNewFirst.X = (float)(lToolRadius * Math.Cos(Math.PI / 2 - myAlpha) + aFirst.X);
                    myNewSecond.Y = (float)(lToolRadius * Math.Sin(Math.PI / 2 - myAlpha) + aSecond.Y);
                    myNewSecond.X = (float)(lToolRadius * Math.Cos(Math.PI / 2 - myAlpha) + aSecond.X);
                }
                else
                {
                    myNewFirst.Y = (float)(lToolRadius * Math.Sin((3 * Math.PI) / 2 - myAlpha) + aFirst.Y);
                    myNewFirst.X = (float)(lToolRadius * Math.Cos((3 * Math.PI) / 2 - myAlpha) + aFirst.X);
                    myNewSecond.Y = (float)(lToolRadius * Math.Sin((3 * Math.PI) / 2 - myAlpha) + aSecond.Y);
                    myNewSecond.X = (float)(lToolRadius * Math.Cos((3 * Math.PI) / 2 - myAlpha) + aSecond.X);                    
                }
            }
            else 
            	if (myDeltaX <= 0 && myDeltaY <= 0)
            {
                if (myRight)
                {
                    myNewFirst.Y = (float)(lToolRadius * Math.Sin(Math.PI / 2 - myAlpha) + aFirst.Y);
                    myNewFirst.X = (float)(lToolRadius * Math.Cos(myAlpha + Math.PI / 2) + aFirst.X);
                    myNewSecond.Y = (float)(lToolRadius * Math.Sin(Math.PI / 2 - myAlpha) + aSecond.Y);
                    myNewSecond.X = (float)(lToolRadius * Math.Cos(myAlpha + Math.PI / 2) + aSecond.X);
                }
                else
                {
                    myNewFirst.Y = (float)(lToolRadius * Math.Sin(myAlpha - Math.PI / 2) + aFirst.Y);
                    myNewFirst.X = (float)(lToolRadius * Math.Cos(Math.PI / 2 - myAlpha) + aFirst.X);
                    myNewSecond.Y = (float)(lToolRadius * Math.Sin(myAlpha - Math.PI / 2) + aSecond.Y);
                    myNewSecond.X = (float)(lToolRadius * Math.Cos(Math.PI / 2 - myAlpha) + aSecond.X);
                }
            }
            else 
            	if (myDeltaX > 0 && myDeltaY < 0)
            {
                if (myRight)
                {
                    myNewFirst.Y = (float)(lToolRadius * Math.Sin((3 * Math.PI) / 2 - myAlpha) + aFirst.Y);
                    myNewFirst.X = (float)(lToolRadius * Math.Cos((3 * Math.PI) / 2 - myAlpha) + aFirst.X);
                    myNewSecond.Y = (float)(lToolRadius * Math.Sin((3 * Math.PI) / 2 - myAlpha) + aSecond.Y);
                    myNewSecond.X = (float)(lToolRadius * Math.Cos((3 * Math.PI) / 2 - myAlpha) + aSecond.X);
                }
                else
                {
                    myNewFirst.Y = (float)(lToolRadius * Math.Sin(myAlpha + Math.PI / 2) + aFirst.Y);
                    myNewFirst.X = (float)(lToolRadius * Math.Cos(Math.PI / 2 - myAlpha) + aFirst.X);
                    myNewSecond.Y = (float)(lToolRadius * Math.Sin(myAlpha + Math.PI / 2) + aSecond.Y);
                    myNewSecond.X = (float)(lToolRadius * Math.Cos(Math.PI / 2 - myAlpha) + aSecond.X);
                }            
            }
        }
        
		/// <summary>
		/// PointF is a struct, so callers get a copy and cannot change the stored result.
		/// </summary>
		public PointF NewFirst
		{
			get
			{
				return myNewFirst;
			}
		}
		
		public PointF NewSecond
		{
			get
			{
				return myNewSecond;
			}
		}
	}
}
