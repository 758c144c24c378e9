namespace De.Selmerex.Utility.Formulary
{
	// Berechnung des Kreismittelpunktes bei 3 Punkten
	//1.	myCentre.Y = (2*(x3-x2)*(x2^2+y2^2-x1^2-y1^2)-2*(x2-x1)*(x3^2+y3^2-x2^2-y2^2))/(2*(y2-y1)*(x3-x2)-2*(y3-y2)*(x2-x1))
	//2.	myCentre.X = (2*(y3-y2)*(x2^2+y2^2-x1^2-y1^2)-2*(y2-y1)*(x3^2+y3^2-x2^2-y2^2))/(2*(x2-x1)*(y3-y2)-2*(x3-x2)*(y2-y1))
	public class CenterPoint
	{
		private PointD myCentre = new PointD();

		public CenterPoint()
		{
		}

/// <summary>
/// Berechnung des Kreismittelpunktes bei 3 Punkten
/// Y = (2*(x3-x2)*(x2^2+y2^2-x1^2-y1^2)-2*(x2-x1)*(x3^2+y3^2-x2^2-y2^2))/(2*(y2-y1)*(x3-x2)-2*(y3-y2)*(x2-x1))
/// X = (2*(y3-y2)*(x2^2+y2^2-x1^2-y1^2)-2*(y2-y1)*(x3^2+y3^2-x2^2-y2^2))/(2*(x2-x1)*(y3-y2)-2*(x3-x2)*(y2-y1))
/// </summary>
		public PointD Get(double aX1, double aY1, double aX2, double aY2, double aX3, double aY3)
		{
			double x = 2*aX2-2*aX1;
			double y = 2*aY2-2*aY1;
			double z = aX1*aX1 + aY1*aY1-aX2*aX2-aY2*aY2;
			double u = 2*aX3-2*aX2;
			double g = 2*aY3-2*aY2;
			double h = aX2*aX2+aY2*aY2-aX3*aX3-aY3*aY3;
			// Collinear points make the denominator zero, so the result is infinite or NaN.
			myCentre.Y = (u*z-h*x)/(g*x-y*u);
			// X is solved from whichever of the two line equations is chosen by this comparison;
			// both give the same centre when the equations hold.
			if(System.Math.Abs(x) < System.Math.Abs(u))
			{
				myCentre.X = (-h-myCentre.Y*g)/u;
			}
			else
			{
				myCentre.X = (-z-myCentre.Y*y)/x;
			}
			// The same instance is returned on every call, so a later call changes the point held
			// by earlier callers.
			return myCentre;
		}
	}
}
