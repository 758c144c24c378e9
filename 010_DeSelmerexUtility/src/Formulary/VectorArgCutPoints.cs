/*
 * Intersects a circle with the segment between two Polygons and returns up to two PointF cut
 * points in a shared ArrayList that each call clears. Range reports whether the line passes
 * through the circle at all.
 */
using System;
using System.Collections;
using System.Drawing;

namespace De.Selmerex.Utility.Formulary
{
	public class VectorArgCutPoints
	{
		private bool myRange ;

		private ArrayList myResult = new ArrayList (2) ;
		
		public VectorArgCutPoints()
		{
		}
		
		public ArrayList Calculate (PointF aArcCentre,
							 float aRadius,
							 CNC.Polygon aFirst,
							 CNC.Polygon aSecond)
		{
			myResult.Clear () ;

			// Describes the line through the two points as gx1·x + gx2·y + gx3 = 0; both points
			// satisfy it.
			double gx1 = aSecond.Y - aFirst.Y ;
			double gx2 = aFirst.X - aSecond.X ;
			double gx3 = aFirst.Y * aSecond.X - aSecond.Y * aFirst.X ;

			double local1 = aArcCentre.X * aArcCentre.X + aArcCentre.Y * aArcCentre.Y - aRadius * aRadius ;

			double local2 = gx1 * gx1 + gx2 * gx2 ;

			double abstand = Math.Abs (gx1 * aArcCentre.X + gx2 * aArcCentre.Y + gx3) / Math.Sqrt (local2) ;

			myRange = false ;
			
			// Only a clear secant counts: the centre-to-line distance plus about 0.0001 must be
			// below the radius, so a tangent line gives no points. If both points coincide, the
			// distance is 0/0, which is NaN, and nothing is computed.
			if ((abstand + 0.000099999997473788f) < aRadius)
			{
				myRange = true ;

				double Discr ;
				double yy1 ;
				double yy2 ;
				double xx1 ;
				double xx2 ;

				// Horizontal and vertical lines fix one coordinate and take the other as centre ±
				// √(r² − offset²). Otherwise x is substituted from the line equation and the
				// quadratic in y is solved.
				if (gx1 == 0)
				{
					yy1 = yy2 = -gx3 / gx2 ;
					local1 = aArcCentre.X * aArcCentre.X + yy1 * yy1 - 2 * yy1 * aArcCentre.Y + aArcCentre.Y * aArcCentre.Y - aRadius * aRadius ;
					Discr = Math.Sqrt (aArcCentre.X * aArcCentre.X - local1) ;
					xx1 = (aArcCentre.X + Discr) ;
					xx2 = (aArcCentre.X - Discr) ;
				}
				else if (gx2 == 0)
				{
					xx2 = xx1 = -gx3 / gx1 ;
					local1 = aArcCentre.Y * aArcCentre.Y + xx2 * xx2 - 2 * xx2 * aArcCentre.X + aArcCentre.X * aArcCentre.X - aRadius * aRadius ;
					Discr = Math.Sqrt (aArcCentre.Y * aArcCentre.Y - local1) ;
					yy1 = (aArcCentre.Y + Discr) ;
					yy2 = (aArcCentre.Y - Discr) ;
				}
				else
				{
					double lp = (2 * aArcCentre.X * gx1 * gx2 - 2 * aArcCentre.Y * gx1 * gx1 + 2 * gx2 * gx3) ;
					double st = gx3 * gx3 + 2 * aArcCentre.X * gx1 * gx3 + gx1 * gx1 * local1 ;
					Discr = Math.Sqrt (lp * lp - 4 * local2 * st) ;
					yy1 = (-lp + Discr) / (2 * local2) ;
					yy2 = (-lp - Discr) / (2 * local2) ;
					xx1 = (-gx2 * yy1 - gx3) / (gx1) ;
					xx2 = (-gx2 * yy2 - gx3) / (gx1) ;
				}

				if (IsCutPoint (aFirst, aSecond, new PointF ((float) xx1, (float) yy1)))
				{
					myResult.Add (new PointF ((float) xx1, (float) yy1)) ;
				}
				
				if (IsCutPoint (aFirst, aSecond, new PointF ((float) xx2, (float) yy2)))
				{
					myResult.Add (new PointF ((float) xx2, (float) yy2)) ;
				}	
			}	



			return myResult;	
		}
		
		/// <summary>
		/// True when the point lies between the two Polygons on each axis, to 3 decimals, but not
		/// within 0.001 of the first one. For segment (0,0)-(10,0), the point (4,0) gives 6+4 ≤ 10
		/// and passes, while (0,0) is rejected.
		/// </summary>
		public bool IsCutPoint (CNC.Polygon aFirstPolygon,
								CNC.Polygon aSecondPolygon,
								PointF aCutPoint)
		{
			if ( (Math.Round (Math.Abs (aSecondPolygon.X - aCutPoint.X) + Math.Abs (aFirstPolygon.X - aCutPoint.X), 3) <=
				Math.Round (Math.Abs (aFirstPolygon.X - aSecondPolygon.X) , 3)) &&
				 (Math.Round (Math.Abs (aSecondPolygon.Y - aCutPoint.Y) + Math.Abs (aFirstPolygon.Y - aCutPoint.Y) , 3) <=
				Math.Round (Math.Abs (aFirstPolygon.Y - aSecondPolygon.Y) , 3)))
			{
				// Eine art tollernaz einbauen (keine Komma zahlen), Problem bei -30.09 zu -30.93 exat 30
				if (Math.Abs (aFirstPolygon.X - aCutPoint.X) < 0.001 &&
					Math.Abs (aFirstPolygon.Y - aCutPoint.Y) < 0.001)
				{
					return false ;
				}
				return true ;
			}
			return false ;
		}
		
		public bool Range
		{
			get
			{
				return myRange ;
			}
		}
		
		public ArrayList Result
		{
			get 
			{
				return myResult ;
			}
		}
	}
}
