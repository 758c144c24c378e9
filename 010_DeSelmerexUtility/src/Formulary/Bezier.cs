using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Berechnet Bezier Kurven.
	/// </summary>
	public class Bezier
	{
		/// The Number of Line-Points per Curve
		const int Low_LINE_POINTS_PER_CURVE = 5;
		/// the Step size = 1 / Low_LINE_POINTS_PER_CURVE;
		const float Low_PARAM_CURVE_STEP = 0.2f;

		/// The Number of Line-Points per Curve
		const int Medium_LINE_POINTS_PER_CURVE = 15;
		/// the Step size = 1 / Medium_LINE_POINTS_PER_CURVE;
		const float Medium_PARAM_CURVE_STEP = 0.06666667f;

		/// The Number of Line-Points per Curve
		const int High_LINE_POINTS_PER_CURVE = 20;
		/// the Step size = 1 / High_LINE_POINTS_PER_CURVE;
		const float High_PARAM_CURVE_STEP = 0.05f;

		/// The Number of Line-Points per Curve
		const int VeryHigh_LINE_POINTS_PER_CURVE = 30;
		/// the Step size = 1 / VeryHigh_LINE_POINTS_PER_CURVE;
		const float VeryHigh_PARAM_CURVE_STEP = 0.033333335f;
		#region Class Member (Defaults)
		/// The Number of Line-Points per Curve
		int myLINE_POINTS_PER_CURVE = Medium_LINE_POINTS_PER_CURVE;
		/// the Step size = 1 / myLINE_POINTS_PER_CURVE;
		float myPARAM_CURVE_STEP = Medium_PARAM_CURVE_STEP;
		#endregion Class Member (Defaults)
		/// <summary>
		/// Ein Bezier Kurven Objekt mit den entsprechenden
		/// Einstellungen für die Genauigkeit der Berechnung.
		/// </summary>
		/// <param name="aArcSolution">Die Genauigkeit der Berechnung der Kurve.</param>
		public Bezier(ArcDetail aArcSolution)
		{
			SetSolution(aArcSolution);
		}
		/// <summary>
		/// Einstellen der Genauigkeit.
		/// </summary>
		public ArcDetail ArcSolution {set {SetSolution(value);}}
		/// <summary>
		/// Einstellen der Genauigkeit.
		/// </summary>
		/// <param name="aArcSolution">Die Genauigkeit der Berechnung der Kurve.</param>
		private void SetSolution(ArcDetail aArcSolution)
		{
			// An unknown value leaves the previous step settings in place.
			switch(aArcSolution)
			{
				case ArcDetail.Low:
					myLINE_POINTS_PER_CURVE = Low_LINE_POINTS_PER_CURVE;
					myPARAM_CURVE_STEP = Low_PARAM_CURVE_STEP;
					break;
				case ArcDetail.Medium:
					myLINE_POINTS_PER_CURVE = Medium_LINE_POINTS_PER_CURVE;
					myPARAM_CURVE_STEP = Medium_PARAM_CURVE_STEP;
					break;
				case ArcDetail.High:
					myLINE_POINTS_PER_CURVE = High_LINE_POINTS_PER_CURVE;
					myPARAM_CURVE_STEP = High_PARAM_CURVE_STEP;
					break;
				case ArcDetail.VeryHigh:
					myLINE_POINTS_PER_CURVE = VeryHigh_LINE_POINTS_PER_CURVE;
					myPARAM_CURVE_STEP = VeryHigh_PARAM_CURVE_STEP;
					break;
			}
		}
		/// <summary>
		/// Berechnung einer zwischen den 4 Stützpunkten
		/// liegenden Bezier-Kurve.
		/// </summary>
		/// <param name="ptB0">erster Punkt</param>
		/// <param name="ptB1">zweiter Punkt</param>
		/// <param name="ptB2">dritter Punkt</param>
		/// <param name="ptB3">Vierter Punkt</param>
		/// <returns>PointD Array mit allen Punkten der Kurve</returns>
		public PointD[] Get(PointD ptB0, PointD ptB1, PointD ptB2, PointD ptB3)
		{
			// One slot per step plus the start point; with Medium that is 16 entries, indices 0 to
			// 15.
			PointD[] arPt = new PointD[myLINE_POINTS_PER_CURVE + 1];

			arPt[0] = new PointD(ptB0.X, ptB0.Y);

			int j = 1;
			// The loop stops below 1.0, so the end point is never evaluated here and is set after
			// the loop instead.
			for (float fParam = myPARAM_CURVE_STEP; fParam < 1.0; fParam += myPARAM_CURVE_STEP)
			{
				// X(s) = s^3*X0 + 3s^2*(1-s)X1 + 3s*(1-s)^2*X2 + (1-s)^3*X3
				// Y(s) = s^3*Y0 + 3s^2*(1-s)Y1 + 3s*(1-s)^2*Y2 + (1-s)^3*Y3
				double s0 = 1 - fParam;
				// This weight belongs to ptB0 and equals one at parameter zero, so the curve
				// starts at ptB0 and ends at ptB3.
				double s03 = s0 * s0 * s0;
				double s13 = 3 * fParam * s0 * s0;
				double s32 = 3 * fParam * fParam * s0;
				double s3 = fParam * fParam * fParam;
				double fX = s03 * ptB0.X + s13 * ptB1.X + s32 * ptB2.X + s3 * ptB3.X;
				double fY = s03 * ptB0.Y + s13 * ptB1.Y + s32 * ptB2.Y + s3 * ptB3.Y;
				arPt[j] = new PointD(fX, fY);
				j++;
			}//for
			// The last slot is always overwritten with ptB3, which keeps the end point exact
			// whatever float rounding did to the step count.
			arPt[myLINE_POINTS_PER_CURVE] = new PointD(ptB3.X, ptB3.Y);
			return arPt;
		}
		/// <summary>
		/// Berechnung der Bezier-Kurve einer List von Punkten, welche komprimiert
		/// als 1 Stützpunkt, im Abstand von 3 (Kontrollpunkte x2/ y2)
		/// enthält..
		/// </summary>
		/// <param name="ptsCurve">Liste der Stützpunkte </param>
		/// <returns>Die Berechneten Punkte einer Bezier-Kurve.</returns>
		private PointD[] Get(PointD[] ptsCurve)
		{
			if (ptsCurve == null || ptsCurve.Length < 4)
				return null;

			// Consecutive curves share their end point, so a valid list has 4 + 3k entries; 7
			// points give two curves.
			int iNumCurves = ptsCurve.Length - 4;
			if (iNumCurves > 0 && iNumCurves % 3 != 0)
				return null;

			// Each curve needs myLINE_POINTS_PER_CURVE + 1 slots, because shared joint points are
			// written once per curve.
			iNumCurves = 1 + iNumCurves / 3;
			int nB = 0;
			int i = 0;
			PointD[] retPolyPts = new PointD[iNumCurves*(myLINE_POINTS_PER_CURVE + 1)];

			while (nB < ptsCurve.Length - 1) 
			{
				PointD ptB0 = ptsCurve[nB++];
				PointD ptB1 = ptsCurve[nB++];
				PointD ptB2 = ptsCurve[nB++];
				// nB is not advanced past ptB3, so the next curve starts from this point.
				PointD ptB3 = ptsCurve[nB];

				retPolyPts[i++] = new PointD(Convert.ToDouble(ptB0.X), Convert.ToDouble(ptB0.Y));

				for (float fParam = myPARAM_CURVE_STEP; fParam < 1.0; fParam += myPARAM_CURVE_STEP)
				{
					// X(s) = s^3*X0 + 3s^2*(1-s)X1 + 3s*(1-s)^2*X2 + (1-s)^3*X3
					// Y(s) = s^3*Y0 + 3s^2*(1-s)Y1 + 3s*(1-s)^2*Y2 + (1-s)^3*Y3
					var s0 = 1 - fParam;
					float s03 = s0 * s0 * s0;
					float s13 = 3 * fParam * s0 * s0;
					float s32 = 3 * fParam * fParam * s0;
					float s3 = fParam * fParam * fParam;
					double fX = s03 * ptB0.X + s13 * ptB1.X + s32 * ptB2.X + s3 * ptB3.X;
					double fY = s03 * ptB0.Y + s13 * ptB1.Y + s32 * ptB2.Y + s3 * ptB3.Y;
					retPolyPts[i++] = new PointD(Convert.ToDouble(fX), Convert.ToDouble(fY));
				}//for
				retPolyPts[i++] = new PointD(Convert.ToDouble(ptB3.X), Convert.ToDouble(ptB3.Y));
			}//while
			return retPolyPts;
		}//function
	}//class
}//namespace
