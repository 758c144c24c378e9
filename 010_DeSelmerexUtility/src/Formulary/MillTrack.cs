/*
 * Computes the two side lines of a milling track. Given a segment from a first to a last point and
 * a radius, it shifts both endpoints sideways by the radius to give left and right start and end
 * points. These are stored in four fields and read through properties. The direction comes from
 * MathEx.Angle, and the sign pattern is picked by the quadrant of the difference vector. Each
 * Create call overwrites all four points, and a zero-length segment resets them to the origin.
 */
namespace De.Selmerex.Utility.Formulary
{
	using System;
	using System.Drawing;
	using De.Selmerex.Utility.CNC;
	using CNC = De.Selmerex.Utility.CNC.C_Basics;

	public class MillTrack
	{
		public MillTrack()
		{
			
		}

		/// <summary>
		/// Endpoints of the left (L) and right (R) offset lines. PointF is a struct, so the
		/// properties below return copies, not references.
		/// </summary>
		private PointF myFirstL = new PointF();
		private PointF myLastL = new PointF();
		private PointF myFirstR = new PointF();
		private PointF myLastR = new PointF();


		public void Create(Polygon aFirst, Polygon aLast, double aRadius)
		{
			Create(aFirst.X, aFirst.Y, aLast.X, aLast.Y, aRadius);
		}

		public void Create(PointF aFirst, PointF aLast, double aRadius)
		{
			Create(aFirst.X, aFirst.Y, aLast.X, aLast.Y, aRadius);
		}

		public void Create(float aFirstX, float aFirstY, float aLastX, float aLastY, double aRadius)
		{
			// The factors used below reduce to Sin(angle) for Cos(π/2−angle) and Cos(angle) for
			// Sin(π/2−angle). Each branch only flips their signs between L and R.
			double angle = MathEx.Angle(aFirstX, aFirstY, aLastX, aLastY);
			double diffX = aLastX	- aFirstX;
			double diffY = aLastY	- aFirstY;

			// This branch takes the +X axis and the first quadrant. For example, first (0,0) and
			// last (10,0) give diffX 10 and diffY 0: L moves by −sin in X and +cos in Y, and R
			// moves the opposite way.
			if (diffX > 0 && diffY >= 0)
			{
				myFirstL.X = (float)(aFirstX - aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myFirstL.Y = (float)(aFirstY + aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myLastL.X = (float)(aLastX - aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myLastL.Y = (float)(aLastY + aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myFirstR.X = (float)(aFirstX + aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myFirstR.Y = (float)(aFirstY - aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myLastR.X = (float)(aLastX + aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myLastR.Y = (float)(aLastY - aRadius * Math.Sin(CNC.C_PIBy2 - angle));
			}
			else if (diffX <= 0 && diffY > 0)
			{
				myFirstL.X = (float)(aFirstX - aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myFirstL.Y = (float)(aFirstY - aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myLastL.X = (float)(aLastX - aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myLastL.Y = (float)(aLastY - aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myFirstR.X = (float)(aFirstX + aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myFirstR.Y = (float)(aFirstY + aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myLastR.X = (float)(aLastX + aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myLastR.Y = (float)(aLastY + aRadius * Math.Sin(CNC.C_PIBy2 - angle));
			}
			else if (diffX < 0 && diffY <= 0)
			{
				myFirstL.X = (float)(aFirstX + aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myFirstL.Y = (float)(aFirstY - aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myLastL.X = (float)(aLastX + aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myLastL.Y = (float)(aLastY - aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myFirstR.X = (float)(aFirstX - aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myFirstR.Y = (float)(aFirstY + aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myLastR.X = (float)(aLastX - aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myLastR.Y = (float)(aLastY + aRadius * Math.Sin(CNC.C_PIBy2 - angle));
			}
			else if (diffX >= 0 && diffY < 0)
			{
				myFirstL.X = (float)(aFirstX + aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myFirstL.Y = (float)(aFirstY + aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myLastL.X = (float)(aLastX + aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myLastL.Y = (float)(aLastY + aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myFirstR.X = (float)(aFirstX - aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myFirstR.Y = (float)(aFirstY - aRadius * Math.Sin(CNC.C_PIBy2 - angle));
				myLastR.X = (float)(aLastX - aRadius * Math.Cos(CNC.C_PIBy2 - angle));
				myLastR.Y = (float)(aLastY - aRadius * Math.Sin(CNC.C_PIBy2 - angle));
			}
			else
				Clear();
		}

		private void Clear()
		{
			myFirstL.X = 0;
			myFirstL.Y = 0;
			myLastL.X = 0;
			myLastL.Y = 0;

			myFirstR.X = 0;
			myFirstR.Y = 0;
			myLastR.X = 0;
			myLastR.Y = 0;
		}

		public PointF FirstL
		{
			get{return myFirstL;}
		}
		public PointF LastL
		{
			get{return myLastL;}
		}
		public PointF FirstR
		{
			get{return myFirstR;}
		}
		public PointF LastR
		{
			get{return myLastR;}
		}


	}
}
