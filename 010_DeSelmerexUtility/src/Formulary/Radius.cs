/*
 * Computes, for three points with P2 as the corner, the radius of the circle through all three and
 * the angle at P2. Both entry points run CreateDelta, CreateParam and CreateK in that order. Each
 * step fills instance fields that the next step reads, so one instance must not serve two calls at
 * once.
 */
using System;

namespace De.Selmerex.Utility.Formulary
{
    public class Radius
    {
        /// <summary>
        /// Vectors from P2 to P1 and from P2 to P3, overwritten on every call.
        /// </summary>
        private PointD myDelta1;
        private PointD myDelta2;
        
        private double myWParam1;
        private double myWParam2;    
         
        public Radius()
        {
        }         
        
        /// <summary>
        /// Das Ergebnis der Berechnung ist immer ein positiver Wert egal welcher Radius.
        /// </summary>
        public double Get(double aX1, double aY1, double aX2, double aY2, double aX3, double aY3)
        {
            double myRadius = 0;
            
            this.CreateDelta(aX1, aY1, aX2, aY2, aX3, aY3);            
            this.CreateParam();

            double myK = CreateK();
            
            // K is the cosine of the angle at P2. When it rounds to -1, the points lie on a
            // straight line through P2 and the result stays 0.
            if (Math.Round(myK, 6) > -1)
            {
                // C is the distance P1 to P3 by the law of cosines, A the distance from P3 to the
                // foot of the height from P2, and H that height.
                double myC = Math.Sqrt(myWParam1 * myWParam1 + myWParam2 * myWParam2 - 2 * myWParam1 * myWParam2 * myK);
                double myA = (myWParam2 * myWParam2 - myWParam1 * myWParam1 + myC * myC) / (2 * myC);
                double myH = Math.Sqrt((myWParam2 * myWParam2) - (myA * myA));
               
                // Uses R = W1*W2/(2H). Example with P1(1,0), P2(0,0), P3(0,1): W1=W2=1, K=0, C=√2,
                // A=H=1/√2, so the radius is √2/2 ≈ 0.707.
                myRadius = (myWParam2 * myWParam1) / (2 * myH);                                    
            }
            return myRadius;
        }
        
        public double GetAngle(double aX1, double aY1, double aX2, double aY2, double aX3, double aY3)
        {
            this.CreateDelta(aX1, aY1, aX2, aY2, aX3, aY3);

            this.CreateParam();
            
            double myK = CreateK();
            
            // Returns the angle at P2 in radians, from 0 to π; a zero-length side makes CreateK
            // return 1 and the angle 0.
            return Math.Acos(myK);
        }
        
        public double Get(PointD aP1, PointD aP2, PointD aP3)
        {
            return Get(aP1.X, aP1.Y, aP2.X, aP2.Y, aP3.X, aP3.Y);
        }

        public double GetAngle(PointD aP1, PointD aP2, PointD aP3)
        {
            return GetAngle(aP1.X, aP1.Y, aP2.X, aP2.Y, aP3.X, aP3.Y);
        }
        
        private void CreateDelta(double aX1, double aY1, double aX2, double aY2, double aX3, double aY3)
        {
            // Erzeuge P2 nach P1            
            myDelta1 = new PointD(aX1 - aX2, aY1 - aY2);
                       
            // P1 nach P3
            myDelta2 = new PointD(aX3 - aX2, aY3 - aY2);
        }     
        
        private void CreateParam()
        {            
            // W1 ( P2 --> + P1 )
            myWParam1 = Math.Sqrt(myDelta1.X*myDelta1.X + myDelta1.Y*myDelta1.Y);
            
            // W2 ( P1 --> + P3 )
            myWParam2 = Math.Sqrt(myDelta2.X*myDelta2.X + myDelta2.Y*myDelta2.Y);            
        }
        
        private double CreateK()
        {
            double myK = 1;
            
            // If either side has zero length, K stays 1 and no division by zero occurs.
            if(myWParam2 != 0 && myWParam1 != 0)
            {
                myK = myDelta1.X*myDelta2.X + myDelta1.Y*myDelta2.Y;
                
                myK /= myWParam2 * myWParam1;
                
                // Rounding can push the quotient just below -1; clamping keeps Math.Acos and the
                // check in Get in range.
                if(myK < -1)
                {
                    myK = -1;
                }
            }
            return myK;
        }        
    }    
}
