/*
 * Generates point lists that approximate a full circle or an arc, each point a clone of a template
 * Polygon with new X/Y, and all but the first point set down. Each Create call starts a fresh list
 * that GetArrayList returns. The detail level picks a step that is a length per segment for
 * circles and a degree step for arcs.
 */
using System;
using System.Collections.Generic;

namespace De.Selmerex.Utility.Formulary
{
	public class ArcCircle
	{
		private const int C_MAX_VECTOR = 600 ;
		
		private const int C_MIN_VECTOR = 20 ;

	    /// <summary>Vektoren Liste</summary>
		private List<CNC.Polygon> myPolygonList ;

		private CNC.Polygon myPolygon ;

		private double myNextX ;

		private double myNextY ;
		
		private int mySolution = 10 ;
		
		public ArcCircle()
		{
		}
		
		/// <summary>BeginX</summary>
		public double BeginX
		{
			// Holds the most recently computed point, not the first.
			get
			{
				return myNextX ;	
			}
		}

		/// <summary>
		/// Begin Y
		/// </summary>
		public double BeginY
		{
			get
			{
				return myNextY ;
			}
		}
		
		/// <summary>
		/// Values not listed keep the previous step, which starts at 10.
		/// </summary>
		private void SetSolution (ArcDetail aArcDetail)
		{
			switch (aArcDetail)
			{
				case ArcDetail.Low :
					mySolution = C_MIN_VECTOR ;
					break ;
				case ArcDetail.Medium :
					mySolution = 10 ;
					break ;
				case ArcDetail.High :
					mySolution = 8 ;
					break ;
				case ArcDetail.VeryHigh :
					mySolution = 4 ;
					break ;
			}
		}

		/// <summary>
		/// Erstellt ein kreis
		/// </summary>
		public void CreateCI (CNC.Polygon aPolygon,
						      float aCircle,
						      ArcDetail aArcDetail)
		{
			double a ;

			float rad = Math.Abs (aCircle) ;

			SetSolution (aArcDetail) ;
			// A negative radius starts at angle π and steps with decreasing angle; a positive one
			// starts at 0 and steps with increasing angle.
			if (aCircle < 0)
			{
				a = Math.PI ;
			}
			else
			{
				a = 0 ;
			}
			
			myPolygon = (CNC.Polygon) aPolygon.Clone () ;
			myPolygonList = new List<CNC.Polygon> () ;

			// Segments = circumference / step, clamped to 20..600; radius 50 at Medium gives
			// 314.16/10 = 31 segments, each 2π/31 radians.
			long anzahlVektoren = (long) (rad * Math.PI * 2 / mySolution)  ;

			if (anzahlVektoren > C_MAX_VECTOR)
			{
				anzahlVektoren = C_MAX_VECTOR ;
			}
			
			if (anzahlVektoren < C_MIN_VECTOR)
			{
				anzahlVektoren = C_MIN_VECTOR ;
			}
			
			double angstep = (double) (2 * Math.PI / anzahlVektoren) ;

			myPolygon.X = (float) (rad * Math.Cos (a) + aPolygon.X) ;
			myPolygon.Y = (float) (rad * Math.Sin (a) + aPolygon.Y) ;

			if (a != 0)
			{
				// The post-decrement loop runs count+1 times, so 31 segments save 32 points, and
				// the final SavePolygon saves the last point once more.
				while (anzahlVektoren-- >= 0)
				{
					a -= angstep;
					myNextX = rad * Math.Cos (a) + aPolygon.X;
					myNextY = rad * Math.Sin (a) + aPolygon.Y;
					SavePolygon () ;
				}
			}
			else
			{
				while (anzahlVektoren-- >= 0)
				{
					a += angstep ;
					myNextX = rad * Math.Cos (a) + aPolygon.X ;
					myNextY = rad * Math.Sin (a) + aPolygon.Y ;
					SavePolygon () ;
				}
			}

			SavePolygon () ;
		}
		
		/// <summary>
		/// Erstellt ein Arc vom Polygon um den Mittelpunkt x, y 
		/// über den Winkel arc (in Grad).
		/// </summary>
		public void CreateAA (CNC.Polygon aPolygon,
							  double aXEnd,
							  double aYEnd,
							  double aArc,
							  ArcDetail aArcDetail)
		{
			double lDiagonale,
				   alpha,
				   winkel = 1.0F  ;

			myPolygon = (CNC.Polygon) aPolygon.Clone () ;
			myPolygonList = new List<CNC.Polygon> ();

			SetSolution (aArcDetail) ;

			// aXEnd/aYEnd serve as the centre: the radius is the distance from aPolygon to it, and
			// the start angle comes from the quadrant aPolygon lies in around it. If the two
			// coincide, radius and angle are 0.
			double dx = Math.Abs (aPolygon.X - aXEnd) ;
			double dy = Math.Abs (aPolygon.Y - aYEnd) ;

			lDiagonale = Math.Sqrt (dx * dx + dy * dy) ;
			if (lDiagonale != 0)
			{
				dx = dx / lDiagonale ;
			}
			else
			{
				dx = 1 ;
			}

			if (aPolygon.X >= aXEnd &&
				aPolygon.Y >= aYEnd)
			{
				winkel = Math.Acos (dx) ;
			}

			if (aPolygon.X < aXEnd &&
				aPolygon.Y >= aYEnd)
			{
				winkel = Math.PI - Math.Acos (dx) ;
			}

			if (aPolygon.X < aXEnd &&
				aPolygon.Y <= aYEnd)
			{
				winkel = Math.PI + Math.Acos (dx) ;
			}

			if (aPolygon.X >= aXEnd &&
				aPolygon.Y < aYEnd)
			{
				winkel = 2 * Math.PI - Math.Acos (dx) ;
			}

			alpha = 180 / Math.PI * winkel ;

			// Steps from the start angle by the step in degrees and clamps the last step onto
			// start+aArc; start 30°, aArc 25 and Medium give points at 40°, 50° and 55°. The start
			// point itself is not saved, and aArc 0 saves nothing.
			if (aArc > 0)
			{
				aArc = aArc + alpha ;

				while (alpha < aArc)
				{
					alpha = alpha + mySolution ;
					if (alpha > aArc)
					{
						alpha = aArc ;
					}
					
					winkel = MathEx.Radian (alpha) ;
					myNextX = lDiagonale * Math.Cos (winkel) + aXEnd ;
					myNextY = lDiagonale * Math.Sin (winkel) + aYEnd ;
					SavePolygon () ;
				}
			}
			else
			{
				aArc = aArc + alpha ;

				while (alpha > aArc)
				{
					alpha = alpha - mySolution ;
					if (alpha < aArc)
					{
						alpha = aArc ;
					}
					
					winkel = MathEx.Radian (alpha) ;
					myNextX = lDiagonale * Math.Cos (winkel) + aXEnd ;
					myNextY = lDiagonale * Math.Sin (winkel) + aYEnd ;
					SavePolygon () ;
				}
			}
		}

		/// <summary>
		/// Rückgabe der Arraylist
		/// </summary>
		public List<CNC.Polygon> GetArrayList ()
		{
			// Returns the live list; the next Create call assigns a new list instead of clearing
			// this one.
			return myPolygonList ;
		}

		private void SavePolygon ()
		{
			CNC.Polygon p = myPolygon.Clone () ;

			if (myPolygonList.Count > 0)
			{
				p.SetDown () ;
			}

			p.X = (float) myNextX ;
			p.Y = (float) myNextY ;
			myPolygonList.Add (p) ;
		}
	}
}
