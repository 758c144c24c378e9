/*
 * Finds the centre of a circular arc that starts at First, touches the line from First to Last
 * there, and passes through Location. The centre lies on the normal to First→Last through First,
 * at a distance equal to the radius. Which side of that line it falls on depends on the quadrants,
 * relative to First, in which Last and Location lie. GetCentre stores that side in myTurn, so Turn
 * reflects only the latest GetCentre call.
 */
namespace De.Selmerex.Utility.Formulary {
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for CurveToTangent.
	/// </summary>
	public class CurveToTangent
	{
		/// <summary>
		/// True when the last computed centre lies to the right of the direction First→Last (Y up),
		/// meaning the arc leaves First clockwise.
		/// </summary>
		bool myTurn;

		public CurveToTangent()	{	}
		
		/// <summary>
		/// b is the chord First→Location and alpha, beta are the directions of Last and Location
		/// measured from the horizontal. alpha_winkel is the angle between the chosen normal and
		/// First→Location. faktor = (b/2)/cos(alpha_winkel) is the radius, since the perpendicular
		/// bisector of that chord meets the normal at that distance. Returns null when no branch
		/// matches.
		/// </summary>
		public PointD GetCentre(PointD aFirst, PointD aLast, PointD aLocation) {
			PointD	centre = new PointD();
			double	b,c,alpha,beta, faktor;
			double alpha_winkel;

			b	= Math.Sqrt((aLocation.Y - aFirst.Y) * (aLocation.Y - aFirst.Y) + (aLocation.X - aFirst.X) * (aLocation.X - aFirst.X));
			c	= Math.Sqrt((aLast.Y - aFirst.Y) * (aLast.Y - aFirst.Y) + (aLast.X - aFirst.X) * (aLast.X - aFirst.X));
			// Both angles lie in [0, π/2] because only absolute X differences are used, and the
			// quadrant tests below restore the signs. If Last equals First, c is 0, alpha becomes
			// NaN and the returned coordinates are NaN.
			alpha = Math.Acos(Math.Abs(aLast.X - aFirst.X) / c);
			beta  = Math.Acos(Math.Abs(aFirst.X - aLocation.X) / b);
			
			alpha_winkel = 0.0;
			// Reset on every call, so a null result always leaves Turn false.
			myTurn = false;
			// Four blocks handle Last in quadrants I, II, III and IV relative to First. A Last
			// lying on an axis can satisfy two blocks, and the first one with a matching Location
			// test wins. Each block only handles the three quadrants other than its own. So when
			// Last lies strictly inside a quadrant, a Location in that same quadrant returns null.
			if ((aLast.X - aFirst.X >= 0) && ((aLast.Y - aFirst.Y >= 0))) {
				if ((aLocation.X - aFirst.X < 0) && (aLocation.Y - aFirst.Y > 0)) {
					if (beta > (Math.PI/ 2 - alpha)) {
						alpha_winkel = Math.Abs(beta + alpha - (Math.PI/2));
					}
					else {
						alpha_winkel = Math.Abs(Math.PI/2 - alpha - beta);
					}
					// Angles below 0.01 rad are raised to 0.01, which changes faktor by less than
					// 0.005%. As alpha_winkel nears π/2, meaning Location lies close to the line
					// First→Last, cos approaches 0 and the radius grows without bound.
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					// First + faktor·(−sin alpha, cos alpha) is the normal to the left of
					// First→Last when Last is in quadrant I.
					centre.X = aFirst.X  - (faktor * Math.Cos(Math.PI/ 2 - alpha));
					centre.Y = aFirst.Y  + (faktor * Math.Sin(Math.PI/ 2 - alpha));

					return centre;
				}
				else if ((aLocation.X - aFirst.X < 0) && (aLocation.Y - aFirst.Y < 0)) {
					// Which side of beta alpha falls on decides whether Location is left or right
					// of the chord line, and so which side of the normal the centre goes.
					if (beta < alpha) {
						alpha_winkel = Math.Abs(Math.PI/2 - alpha + beta);
					}
					else {
						alpha_winkel = Math.Abs(beta - alpha - Math.PI/2);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					if (beta < alpha) {
						centre.X = aFirst.X  - (faktor * Math.Cos(Math.PI/ 2 - alpha));
						centre.Y = aFirst.Y  + (faktor * Math.Sin(Math.PI/ 2 - alpha));
					}
					else {
						myTurn = true;
						centre.X = aFirst.X  + (faktor * Math.Cos(Math.PI/ 2 - alpha));
						centre.Y = aFirst.Y  - (faktor * Math.Sin(Math.PI/ 2 - alpha));
					}

					return centre;
				}
				else if ((aLocation.X - aFirst.X > 0) && (aLocation.Y - aFirst.Y < 0)) {
					if (beta > (Math.PI/ 2 - alpha)) {
						alpha_winkel = Math.Abs(beta - Math.PI/2 + alpha);
					}
					else {
						alpha_winkel = Math.Abs(Math.PI/2 - alpha - beta);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					// Worked example: First (0,0), Last (10,0), Location (5,−5). That gives alpha
					// 0, b ≈ 7.071, beta π/4, alpha_winkel π/4 and faktor 5, so the centre is
					// (0,−5) with Turn true. Both First and Location lie at distance 5 from that
					// centre.
					myTurn = true;  
					centre.X = aFirst.X  + (faktor * Math.Cos(Math.PI/ 2 - alpha));
					centre.Y = aFirst.Y  - (faktor * Math.Sin(Math.PI/ 2 - alpha));

					return centre;
				}
			}

			// Last in quadrant II (direction (−cos alpha, sin alpha)): the left normal is (−sin
			// alpha, −cos alpha) and the right normal is (sin alpha, cos alpha).
			if ((aLast.X - aFirst.X <= 0) && (aLast.Y - aFirst.Y >= 0)) {
				if ((aLocation.X - aFirst.X < 0) && (aLocation.Y - aFirst.Y < 0)) {
					if (beta < (Math.PI/ 2 - alpha)) {
						alpha_winkel = Math.Abs(Math.PI/ 2 - alpha - beta);
					}
					else {
						alpha_winkel = Math.Abs(beta - Math.PI/ 2 + alpha);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					centre.X = aFirst.X  - (faktor * Math.Cos(Math.PI/ 2 - alpha));
					centre.Y = aFirst.Y  - (faktor * Math.Sin(Math.PI/ 2 - alpha));
					return centre;
				}
				else if ((aLocation.X - aFirst.X > 0) && (aLocation.Y - aFirst.Y < 0)) {
					if (beta > (alpha)) {
						alpha_winkel = Math.Abs(Math.PI/ 2 - beta + alpha);
					}
					else {
						alpha_winkel = Math.Abs(beta + Math.PI/ 2 - alpha);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					if (beta > (alpha)) {
						centre.X = aFirst.X  - (faktor * Math.Cos(Math.PI/ 2 - alpha));
						centre.Y = aFirst.Y  - (faktor * Math.Sin(Math.PI/ 2 - alpha));
					}
					else {
						myTurn = true;
						centre.X = aFirst.X  + (faktor * Math.Cos(Math.PI/ 2 - alpha));
						centre.Y = aFirst.Y  + (faktor * Math.Sin(Math.PI/ 2 - alpha));
					}

					return centre;
				}
				else if ((aLocation.X - aFirst.X > 0) && (aLocation.Y - aFirst.Y > 0)) {
					if (beta < (Math.PI/ 2 - alpha)) {
						alpha_winkel = Math.Abs(Math.PI/ 2 - beta - alpha);
					}
					else {
						alpha_winkel = Math.Abs(beta - Math.PI/ 2 + alpha);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					myTurn = true;
					centre.X = aFirst.X  + (faktor * Math.Cos(Math.PI/ 2 - alpha));
					centre.Y = aFirst.Y  + (faktor * Math.Sin(Math.PI/ 2 - alpha));

					return centre;
				}
			}
			// Last in quadrant III: the left normal is (sin alpha, −cos alpha) and the right
			// normal is (−sin alpha, cos alpha).
			if ((aLast.X - aFirst.X <= 0) && (aLast.Y - aFirst.Y <= 0))
			{
				if ((aLocation.X - aFirst.X > 0 ) && (aLocation.Y - aFirst.Y < 0)) {
					if (beta > (Math.PI/ 2 - alpha))
					{
						alpha_winkel = Math.Abs(beta - Math.PI/ 2 + alpha);
					}
					else {
						alpha_winkel = Math.Abs(Math.PI/ 2 - alpha - beta);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					centre.X = aFirst.X  + (faktor * Math.Cos(Math.PI/ 2 - alpha));
					centre.Y = aFirst.Y  - (faktor * Math.Sin(Math.PI/ 2 - alpha));

					return centre;
				}
				if ((aLocation.X - aFirst.X > 0) && (aLocation.Y - aFirst.Y > 0)) {
					if (beta < (alpha))
					{
						alpha_winkel = Math.Abs(beta + Math.PI/ 2 - alpha);
					}
					else
					{
						alpha_winkel = Math.Abs(alpha + Math.PI/ 2 - beta);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					if (beta < (alpha)) {
						centre.X = aFirst.X  + (faktor * Math.Cos(Math.PI/ 2 - alpha));
						centre.Y = aFirst.Y  - (faktor * Math.Sin(Math.PI/ 2 - alpha));
					}
					else {
						myTurn = true;
						centre.X = aFirst.X  - (faktor * Math.Cos(Math.PI/ 2 - alpha));
						centre.Y = aFirst.Y  + (faktor * Math.Sin(Math.PI/ 2 - alpha));
					}
					return centre;
				}
				else if ((aLocation.X - aFirst.X < 0) && (aLocation.Y - aFirst.Y > 0)) {
					if (beta > (Math.PI/ 2 - alpha)) {
						alpha_winkel = Math.Abs(beta - Math.PI/ 2 + alpha);
					}
					else {
						alpha_winkel = Math.Abs(Math.PI/ 2 - alpha - beta);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else
					{
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					myTurn = true;
					centre.X = aFirst.X  - (faktor * Math.Cos(Math.PI/ 2 - alpha));
					centre.Y = aFirst.Y  + (faktor * Math.Sin(Math.PI/ 2 - alpha));

					return centre;
				}
			}
			// Last in quadrant IV: the left normal is (sin alpha, cos alpha) and the right normal
			// is (−sin alpha, −cos alpha).
			if ((aLast.X - aFirst.X >= 0) && (aLast.Y - aFirst.Y <= 0)) {
				if ((aLocation.X - aFirst.X > 0) && (aLocation.Y - aFirst.Y > 0)) {
					if (beta < (Math.PI/ 2 - alpha)) {
						alpha_winkel = Math.Abs(Math.PI/2 - beta - alpha);
					}
					else {
						alpha_winkel = Math.Abs(beta - Math.PI/2 + alpha);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
						}
					centre.X = aFirst.X  + (faktor * Math.Cos(Math.PI/ 2 - alpha));
					centre.Y = aFirst.Y  + (faktor * Math.Sin(Math.PI/ 2 - alpha));
					return centre;
				}
				else if ((aLocation.X - aFirst.X < 0) && (aLocation.Y - aFirst.Y > 0)) {
					if (beta > (alpha)) {
						alpha_winkel = Math.Abs(Math.PI/2 - beta + alpha);
					}
					else {
						alpha_winkel = Math.Abs(beta + Math.PI/2 - alpha);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					if (beta > (alpha)) {
						centre.X = aFirst.X  + (faktor * Math.Cos(Math.PI/ 2 - alpha));
						centre.Y = aFirst.Y  + (faktor * Math.Sin(Math.PI/ 2 - alpha));
					}
					else {
						myTurn = true;
						centre.X = aFirst.X  - (faktor * Math.Cos(Math.PI/ 2 - alpha));
						centre.Y = aFirst.Y  - (faktor * Math.Sin(Math.PI/ 2 - alpha));
					}

					return centre;
				}
				else if ((aLocation.X - aFirst.X < 0) && (aLocation.Y - aFirst.Y < 0)) {
					if (beta < (Math.PI/ 2 - alpha)) {
						alpha_winkel = Math.Abs(Math.PI/ 2 - alpha - beta);
					}
					else {
						alpha_winkel = Math.Abs(beta - Math.PI/ 2 + alpha);
					}
					if (alpha_winkel < 0.01) { 
						faktor = (b / 2) / Math.Cos(0.01);
					}
					else {
						faktor = (b / 2) / Math.Cos(alpha_winkel);
					}
					myTurn = true;
					centre.X = aFirst.X  - (faktor * Math.Cos(Math.PI/ 2 - alpha));
					centre.Y = aFirst.Y  - (faktor * Math.Sin(Math.PI/ 2 - alpha));

					return centre;
				}
			}
			// Reached when no branch matches, for example when Location has the same X or the same
			// Y as First, since all Location tests use strict inequalities.
			return null;
		}

		public bool Turn { get { return myTurn;}}
	}
}
