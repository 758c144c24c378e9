/*
 * Replaces the corner at the middle of three polygon points with an arc. Create measures the angle
 * at that point and returns null if it lies outside the accepted range. Otherwise it derives a
 * distance D along each segment and a radius. It then places the two arc points and the centre
 * case by case, from the sign pattern of the two segment vectors. The result is an RCOutput, which
 * simply holds the radius, the centre, both points and the G2 flag. The one VectorAngle instance
 * is reused for both angle measurements in each call.
 */
using System;
using System.Collections;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Ersetzt einen Windungspunkt durch einen Kreisbogen
	/// </summary>
	public class RoundCorner
	{
		/// <summary>
		/// Shared by both angle measurements in Create; it is not reset between calls.
		/// </summary>
		private VectorAngle myVectorAngle = new VectorAngle();
		private ArrayList myArrayList = new ArrayList();

		/// <summary>
		/// Zuweisung 
		/// </summary>
		public RoundCorner()
		{
		}

		/// <summary>
		/// Erzeuge den berechnet Bogen
		/// </summary>
		/// <param name="aD">Abstand der Bogenpunkte vom Eckpunkt</param>
		/// <returns>Die Bogendaten oder null, falls der Winkel außerhalb des zulässigen Bereichs liegt</returns>
		public RCOutput Create(CNC.Polygon aPolygon1, CNC.Polygon aPolygon2, CNC.Polygon aPolygon3, double aD, double aFromAngle)
		{
			// Führe Berechnung erst durch, wenn der Winkel > aFromAngle ist
			double Winkel	= myVectorAngle.Get(aPolygon1.GetPointF(), aPolygon2.GetPointF(), aPolygon2.GetPointF(), aPolygon3.GetPointF(), true, true);
			// Same four points as the call above; only the first flag differs. The smaller of the
			// two results is then kept as Winkel.
			double Winkel2	= myVectorAngle.Get(aPolygon1.GetPointF(), aPolygon2.GetPointF(), aPolygon2.GetPointF(), aPolygon3.GetPointF(), false, true);

			// The lower limit passes through MathEx.Radian before it is compared with Winkel, and
			// the upper bound 3.135 below is applied to Winkel as is.
			double myFromAngle	= MathEx.Radian(aFromAngle);

			if (Winkel > Winkel2)
			{
				// Keeps the smaller of the two measured angles, so the range check and all later
				// formulas work on one value.
				Winkel = Winkel2;
			}

			// Wenn der Winkel größer 3.135 wird, dann ist es ein Hakenweg, dies soll es nicht geben.
			if (Winkel > 3.135 || Winkel < myFromAngle)
			{
				// Callers must test for null. No RCOutput is produced for an angle at or above the
				// limit or below aFromAngle.
				return null;
			}

			// Distance from the corner to each arc point. Example: Winkel = π/2 gives cos(π/4) ≈
			// 0.7071 and sqrt(1 − 0.7071) ≈ 0.5412. With aD = 1, D = 2 · 0.5412 / 0.7071 ≈ 1.531.
			double D = (aD + aD) * Math.Sqrt(1 - Math.Cos(Winkel / 2)) / Math.Cos(Winkel / 2);
			// Segment lengths come from GetPointD, while the vector components below use X and Y.
			double Length1 = MathEx.VectorLength(aPolygon1.GetPointD(), aPolygon2.GetPointD());
			double Length2 = MathEx.VectorLength(aPolygon2.GetPointD(), aPolygon3.GetPointD());

			// myLength becomes the shorter of the two segments, because both arc points sit at the
			// same distance D from the corner.
			double myLength = Length1;
			if (Length1 > Length2)
			{
				myLength = Length2;
			}
			// Ist der D größer als die halbe Vectorlänge dann setze auf die halbe Vektorlänge
			if (myLength < 2 * D)
			{
				// Caps D so that neither arc point runs past the middle of the shorter segment.
				// Example: D ≈ 1.531 with a shorter segment of 2 gives 2 < 3.06, so D becomes 1.
				D = myLength / 2;
			}
			
			RCOutput Output = new RCOutput();
			// D / tan(π/2 − W/2) equals D · tan(W/2). For Winkel = π/2, tan(π/4) = 1, so the
			// radius equals D (1 after the cap in the example above).
			Output.Radius = D / Math.Tan(Math.PI/2 - Winkel / 2);
			
			// v1 = p1 − p2 points from the corner back toward the first point. v2 = p2 − p3 points
			// from the third point toward the corner, so the way from the corner to p3 is −v2.
			double VectorX1 = aPolygon1.X - aPolygon2.X;
			double VectorY1 = aPolygon1.Y - aPolygon2.Y;
			double VectorX2 = aPolygon2.X - aPolygon3.X;
			double VectorY2 = aPolygon2.Y - aPolygon3.Y;
			// H1 and H2 are the slope angles of the segments with signs dropped, each in [0, π/2].
			// Each case puts the signs back by adding or subtracting D·cos and D·sin. Example: v1
			// = (3, 4), L = 5 gives cos H1 = 0.6 and sin H1 = 0.8, so with D = 1 Point1 = p2 +
			// (0.6, 0.8).
			double H1 = Math.Acos(Math.Abs(VectorX1 / Length1));
			double H2 = Math.Acos(Math.Abs(VectorX2 / Length2));

			// This branch handles v1 and v2 lying in different quadrants. If both lie strictly in
			// the same quadrant, no case here fires, and Output keeps its initial points and
			// centre with G2 true.
			if (Winkel < Math.PI/2)
			{
				if (VectorX1 >= 0 && VectorY1 >= 0 && VectorX2 <= 0 && VectorY2 <= 0)
				{
					// Point1 lies on the first segment and Point2 on the second, each D away from
					// the corner, moving toward p1 and toward p3.
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);

					// With opposite or equal quadrants, the side the path turns to (the sign of
					// the cross product of v1 and v2) depends on which segment is steeper, so H1
					// and H2 are compared. With adjacent quadrants the signs alone fix that side.
					if (H1 < H2)
					{
						// cos(π/2 − H2) = sin H2 and sin(π/2 − H2) = cos H2. The offset (±sin H2,
						// ∓cos H2) is therefore perpendicular to the second segment, placing the
						// centre Radius away from Point2 on the inner side.
						Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = true;
					}
					else 
					{					
						Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = false;
					}
				}


				// These blocks are plain ifs, not else-ifs. Where a component is exactly zero,
				// several inclusive conditions can hold (for example v1 = (0, 3) and v2 = (0, −2)
				// match both this first case and a later one), and the last one that holds sets
				// the final values.
				if (VectorX1 > 0 && VectorY1 > 0 && VectorX2 < 0 && VectorY2 > 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
					Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = false;
				}

				if (VectorX1 > 0 && VectorY1 < 0 && VectorX2 < 0 && VectorY2 < 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
					Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = true;
				}

				// Same scheme as the first case, mirrored: v1 points down-right and the way toward
				// p3 points down-left, so the Y offsets of both points are subtracted.
				if (VectorX1 >= 0 && VectorY1 <= 0 && VectorX2 <= 0 && VectorY2 >= 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);

					if (H1 < H2)
					{
						Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = false;
					}
					else 
					{					
						Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = true;
					}
				}

				if (VectorX1 > 0 && VectorY1 < 0 && VectorX2 > 0 && VectorY2 > 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
					Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = false;
				}


				if (VectorX1 < 0 && VectorY1 < 0 && VectorX2 < 0 && VectorY2 > 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
					Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = true;
				}

				// Both vectors are compared by slope again here because v1 and −v2 point into
				// opposite quadrants.
				if (VectorX1 <= 0 && VectorY1 <= 0 && VectorX2 >= 0 && VectorY2 >= 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
					if (H1 < H2)
					{
						Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = true;
					}
					else 
					{					
						Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = false;
					}
				}

				if (VectorX1 < 0 && VectorY1 > 0 && VectorX2 > 0 && VectorY2 > 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
					Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = true;
				}

				if (VectorX1 < 0 && VectorY1 < 0 && VectorX2 > 0 && VectorY2 < 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
					Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = false;
				}

				if (VectorX1 <= 0 && VectorY1 >= 0 && VectorX2 >= 0 && VectorY2 <= 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);

					if (H1 < H2)
					{
						Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = false;
					}
					else 
					{					
						Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = true;
					}
				}

				if (VectorX1 < 0 && VectorY1 > 0 && VectorX2 < 0 && VectorY2 < 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
					Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = false;
				}

				if (VectorX1 > 0 && VectorY1 > 0 && VectorX2 > 0 && VectorY2 < 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
					Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = true;
				}
			}
			else
			{
				// Punkt1 und Punkt2 berechnen
				if (VectorX1 <= 0 && VectorY1 <= 0 && VectorX2 <= 0 && VectorY2 <= 0)
				{
					// In this branch the points and the centre are set in two separate passes with
					// different groupings. The point cases cover v1 and v2 in the same or adjacent
					// quadrants; opposite-quadrant patterns leave the defaults.
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
				}

				if (VectorX1 >= 0 && VectorY1 >= 0 && VectorX2 >= 0 && VectorY2 >= 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
				}
				
				if (VectorX1 >= 0 && VectorY1 <= 0 && VectorX2 >= 0 && VectorY2 <= 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
				}

				if (VectorX1 <= 0 && VectorY1 >= 0 && VectorX2 <= 0 && VectorY2 >= 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
				}

				// Adjacent-quadrant cases follow the strict same-quadrant ones. Each sign of v1
				// and v2 decides whether D·cos and D·sin are added or subtracted, as in the first
				// branch.
				if (VectorX1 < 0 && VectorY1 < 0 && VectorX2 < 0 && VectorY2 > 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
				}

				if (VectorX1 > 0 && VectorY1 < 0 && VectorX2 > 0 && VectorY2 > 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
				}

				if (VectorX1 < 0 && VectorY1 > 0 && VectorX2 < 0 && VectorY2 < 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
				}

				if (VectorX1 > 0 && VectorY1 > 0 && VectorX2 > 0 && VectorY2 < 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
				}

				if (VectorX1 > 0 && VectorY1 > 0 && VectorX2 < 0 && VectorY2 > 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
				}

				if (VectorX1 > 0 && VectorY1 < 0 && VectorX2 < 0 && VectorY2 < 0)
				{
					Output.Point1.X = aPolygon2.X + D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X + D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
				}

				if (VectorX1 < 0 && VectorY1 > 0 && VectorX2 > 0 && VectorY2 > 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y + D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y - D * Math.Sin(H2);
				}

				if (VectorX1 < 0 && VectorY1 < 0 && VectorX2 > 0 && VectorY2 < 0)
				{
					Output.Point1.X = aPolygon2.X - D * Math.Cos(H1);
					Output.Point1.Y = aPolygon2.Y - D * Math.Sin(H1);
					Output.Point2.X = aPolygon2.X - D * Math.Cos(H2);
					Output.Point2.Y = aPolygon2.Y + D * Math.Sin(H2);
				}

				// Mittelpunkt des Kreisbogens
				if (VectorX1 <= 0 && VectorY1 >= 0 && VectorX2 <= 0 && VectorY2 <= 0)
				{
					// The centre blocks read Point2, so they must stay after the point blocks
					// above. Each one offsets Point2 by Radius perpendicular to the second segment
					// and sets G2 for that turn side.
					Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = false;
				}

				if (VectorX1 >= 0 && VectorY1 >= 0 && VectorX2 >= 0 && VectorY2 <= 0)
				{
					Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = true;
				}
				
				if (VectorX1 <= 0 && VectorY1 >= 0 && VectorX2 >= 0 && VectorY2 >= 0)
				{
					Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = true;
				}

				if (VectorX1 <= 0 && VectorY1 <= 0 && VectorX2 >= 0 && VectorY2 <= 0)
				{
					Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = false;
				}

				if (VectorX1 <= 0 && VectorY1 <= 0 && VectorX2 <= 0 && VectorY2 >= 0)
				{
					Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = true;
				}

				if (VectorX1 >= 0 && VectorY1 <= 0 && VectorX2 >= 0 && VectorY2 >= 0)
				{
					Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = false;
				}

				if (VectorX1 >= 0 && VectorY1 <= 0 && VectorX2 <= 0 && VectorY2 <= 0)
				{
					Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = true;
				}

				if (VectorX1 >= 0 && VectorY1 >= 0 && VectorX2 <= 0 && VectorY2 >= 0)
				{
					Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
					Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
					Output.G2 = false;
				}

				if (VectorX1 < 0 && VectorY1 < 0 && VectorX2 < 0 && VectorY2 < 0)
				{
					// Same quadrant for v1 and v2: the turn side, and with it the centre side and
					// G2, follows from whether the first segment is flatter than the second.
					if (H1 < H2)
					{
						Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = false;
					}
					else 
					{					
						Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = true;
					}
				}

				if (VectorX1 > 0 && VectorY1 > 0 && VectorX2 > 0 && VectorY2 > 0)
				{
					if (H1 < H2)
					{
						Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = false;
					}
					else 
					{					
						Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = true;
					}
				}
				
				// As above, with v1 and v2 both down-right; the H1 < H2 comparison swaps centre
				// side and G2 relative to the up-right case.
				if (VectorX1 > 0 && VectorY1 < 0 && VectorX2 > 0 && VectorY2 < 0)
				{
					if (H1 < H2)
					{
						Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = true;
					}
					else 
					{					
						Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = false;
					}
				}

				if (VectorX1 < 0 && VectorY1 > 0 && VectorX2 < 0 && VectorY2 > 0)
				{
					if (H1 < H2)
					{
						Output.CentreCircle.X = Output.Point2.X - Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y - Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = true;
					}
					else 
					{					
						Output.CentreCircle.X = Output.Point2.X + Output.Radius * Math.Cos(Math.PI/2 - H2);				
						Output.CentreCircle.Y = Output.Point2.Y + Output.Radius * Math.Sin(Math.PI/2 - H2);				
						Output.G2 = false;
					}
				}
			}
			// If no case matched, Output still carries the radius but keeps the initial points,
			// centre and G2 = true.
			return Output;
		}
	}

	/// <summary>
	/// Ergebnis der Eckenverrundung
	/// </summary>
	public class RCOutput
	{
		private double myRadius;
		/// <summary>
		/// The points are created up front so that Create can set X and Y through the properties
		/// without building new points.
		/// </summary>
		private PointD myCentreCircle = new PointD();
		private PointD myPoint1 = new PointD();
		private PointD myPoint2 = new PointD();
		/// <summary>
		/// Defaults to true, which is what callers see when Create matched no case.
		/// </summary>
		private bool myG2 = true;

		/// <summary>
		/// Zuweisung
		/// </summary>
		public RCOutput()
		{
		}

		/// <summary>
		/// Der Radius des passenden Kreises
		/// </summary>
		public double Radius
		{
			get
			{
				return myRadius;
			}
			set
			{
				myRadius = value;
			}
		}

		/// <summary>
		/// Mittelpunkt des passenden Kreises
		/// </summary>
		public PointD CentreCircle
		{
			get
			{
				return myCentreCircle;
			}
			set
			{
				myCentreCircle = value;
			}
		}

		/// <summary>
		/// Anfangspunkt des passenden Bogens
		/// </summary>
		public PointD Point1
		{
			// Set by Create to the point on the first segment, D away from the corner.
			get
			{
				return myPoint1;
			}
			set
			{
				myPoint1 = value;
			}
		}

		/// <summary>
		/// Endpunkt des passenden Bogens
		/// </summary>
		public PointD Point2
		{
			// Create uses this point as the base from which it offsets the centre.
			get
			{
				return myPoint2;
			}
			set
			{
				myPoint2 = value;
			}
		}

		/// <summary>
		/// Bogenrichtung
		/// </summary>
		public bool G2
		{
			get
			{
				return myG2;
			}
			set
			{
				myG2 = value;
			}
		}
	}
}
