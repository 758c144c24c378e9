using System;
using System.Collections;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;


namespace De.Selmerex.Utility.Formulary
{
	public struct point
	{
		public float x;
		public float y;
		public float z;
		public float a;

		public point(float x, float y, float z, float a)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.a = a;
		}
	}

	public struct Line
	{
		public float x1;
		public float y1;
		public float z1;
		public float a1;
		public float x2;
		public float y2;
		public float z2;
		public float a2;

		public Line(float[] p1, float[] p2)
		{
			x1 = p1[0];
			y1 = p1[1];
			z1 = p1[2];
			a1 = p1[3];
			x2 = p2[0];
			y2 = p2[1];
			z2 = p2[2];
			a2 = p2[3];
		}
	}

	/// <summary>
	/// Berechnung einer Spline-Kurve mit den übergebenen Polygonen.
	/// </summary>
	public class Spline
	{
		public int Degree { set { degree = value; } }

		#region Properties
		private int degree = 3;
		/// <summary>
		/// Output accumulates across calls to Create and is never cleared by this class.
		/// </summary>
		private List<byte[]> outPolyList = new List<byte[]>();
		private Polygon poly;
		/// <summary>
		/// Only the first line added ever writes its start point; later lines add only their end
		/// point, so joints are not doubled.
		/// </summary>
		private bool myFirst = true;

		#endregion Properties

		#region Create
		/// <summary>
		/// Berechnung einer Spline-Kurve mit den übergebenen Polygonen.
		/// </summary>
		/// <param name="polylist">ArrayList in welcher die Stützpunkte der Kurve gesammelt werden.</param>
		/// <returns>Gibt die Liste der Newton-Spline Punkte zurück.</returns>
		public List<byte[]> Create(List<byte[]> polylist)
		{
			if (polylist.Count > 0)
			{
				// The first input polygon is the template whose other fields are copied into every
				// output point.
				poly = new Polygon(polylist[0]);
				bspline(null, 1, polylist);
			}
			return outPolyList;
		}
		#endregion
		#region Calculation
		/// <summary>
		/// Funktion welche die B-Spline-Kurve aus den übergebenen
		/// Polygonen erstellt.
		/// </summary>
		/// <param name="u">Die zu berechnenden Faktoren für die Interpolationsfunktion.</param>
		/// <param name="fitPNr">Eine Markierung ob das Array der Stützpunkte von Pos #1 oder #0 beginnt.</param>
		/// <param name="polyList">Die Liste der Stützpunkte der Kurve.</param>
		private void bspline(float[] u, int fitPNr, List<byte[]> polyList)
		{
			float dBegin, dStep;
			point p;
			int i;
            const int PointsQuantity = 300;

            point[] aPoints = new point[PointsQuantity];
            point first;
			bool aHasLine = false;
			float[] aP1 = new float[4];
			float[] aP = new float[4];
			Line aLine;
			// Knot vector length is control points plus degree plus one; compute_intervals fills
			// indices 0 to n + degree.
			float[] newU = new float[polyList.Count - 1 + degree + 2];
			compute_intervals(ref newU, polyList.Count - 1, degree);

			// First segment of list of output points always starts at the first fit point
			first.x = first.y = first.z = first.a = 0;

			// 298 steps of this size cover the parameter range; the final point is taken from the
			// last control point directly.
			dStep = (float)(polyList.Count - 1 - degree + 2) / (float)(PointsQuantity - 1);

			// calculate points on curve

			dBegin = 0;

			// The loop stops two short of the array, so only 298 points are sampled before the end
			// point is appended.
			for (i = 0; i < PointsQuantity - 2; i++)
			{
				if (fitPNr > 0)
				{
					compute_point(newU, dBegin, polyList, out p);
				}
				else
				{
					compute_point(u, dBegin, polyList, out p);
				}

				// place calculated point on output list
				aP[0] = aPoints[i].x = p.x;
				aP[1] = aPoints[i].y = p.y;
				aP[2] = aPoints[i].z = p.z;
				aP[3] = aPoints[i].a = p.a;

				dBegin = dBegin + dStep;

				if (aHasLine)
				{
					aLine = new Line(aP1, aP);
					// Points at the exact origin in all four axes are skipped as line ends, and
					// first then keeps the last non-origin point.
					if (aP1[0] != 0 || aP1[1] != 0 || aP1[2] != 0 || aP1[3] != 0)
						if (aP[0] != 0 || aP[1] != 0 || aP[2] != 0 || aP[3] != 0)
						{
							Add2OutputPolyList(aLine);
							first.x = aP[0];
							first.y = aP[1];
							first.z = aP[2];
							first.a = aP[3];
						}
				}
				aP1[0] = aP[0];
				aP1[1] = aP[1];
				aP1[2] = aP[2];
				aP1[3] = aP[3];
				aHasLine = true;
			}

			// The curve always ends exactly at the last control point, independent of floating
			// point error in the parameter.
			aP[0] = aPoints[PointsQuantity - 1].x = Polygon.GetX(polyList[polyList.Count - 1]);
			aP[1] = aPoints[PointsQuantity - 1].y = Polygon.GetY(polyList[polyList.Count - 1]);
			aP[2] = aPoints[PointsQuantity - 1].z = Polygon.GetZ(polyList[polyList.Count - 1]);
			aP[3] = aPoints[PointsQuantity - 1].a = Polygon.GetA(polyList[polyList.Count - 1]);

			aP1[0] = first.x;
			aP1[1] = first.y;
			aP1[2] = first.z;
			aP1[3] = first.a;
			// Closes the curve from the last accepted sample to the end point.
			aLine = new Line(aP1, aP);
			Add2OutputPolyList(aLine);
		}

		/// <summary>
		/// Berechnung der Knoten-Interval für die De-Boor-Algorythmus
		/// Funktion.
		/// </summary>
		/// <param name="u">Floating point array of control knots.</param>
		/// <param name="n">Number of points in curve minus 1.</param>
		/// <param name="t">Order of basis function.</param>
		private void compute_intervals(ref float[] u, int n, int t)
		{		
			for (int j = 0; j <= n + t; j++)
			{		
				// The first t knots are zero and the last ones equal n - t + 2, so the curve is
				// clamped to its first and last control points.
				if (j < t)
				{
					u[j] = 0;
				}
				else if ((t <= j) && (j <= n))
				{
					// Interior knots are spaced one apart, so with n = 5 and t = 3 the vector is
					// 0,0,0,1,2,3,4,4,4.
					u[j] = j - t + 1;
				}
				else if (j > n)
				{
					u[j] = n - t + 2;
				}
			}
		}

		/// <summary>
		/// Berechnung des Punktes auf der Kurve bei gegebenem Parameter.
		/// </summary>
		/// <param name="u">Ein Array der Interval Knoten.</param>
		/// <param name="v">Der Startparameter für den Angefragten Stützpunkt.</param>
		/// <param name="polyList">Polygon enhält die gefitteten Punkte, welche
		/// die Kurve beschreiben. </param>
		/// <param name="outputxyza">*&x, *&y, *&z and *&a stores the results.</param>
		private void compute_point(float[] u, float v, List<byte[]> polyList, out point outputxyza)
		{		
			outputxyza.x = 0;
			outputxyza.y = 0;
			outputxyza.z = 0;
			outputxyza.a = 0;
			for (int j = 0; j < polyList.Count; j++)
			/* Do local matrix multiplication */		
			{		
				float basisF = blend(j, degree, u, v);
				outputxyza.x = outputxyza.x + (Polygon.GetX(polyList[j]) * basisF);
				outputxyza.y = outputxyza.y + (Polygon.GetY(polyList[j]) * basisF);
				outputxyza.z = outputxyza.z + (Polygon.GetZ(polyList[j]) * basisF);
				outputxyza.a = outputxyza.a + (Polygon.GetA(polyList[j]) * basisF);
			}
		}

		/// <summary>
		/// Berechnung eines Kurvenpunktes.
		/// Parameter k = Knoten Vektor, t = Grad.
		/// Bei t-k ±1,±2 entsteht eine Interpolation geradzahlinger Grad,
		/// die normalerweise 4. Grad liegt.
		/// Bei t-k = ±1,5,±2,5 entsteht eine ungradzahlige Interpolation,
		/// die dritten Grades liegt.
		/// </summary>
		/// <param name="k">Knoten Vektor.</param>
		/// <param name="t">Der Grad der Bahn.</param>
		/// <param name="u">Knotenvektorenwert oder Knotenwert-Sequenz (Eine Liste aller Knotenvektorenwerte
		/// in einer bedeutsamen Sequenz). Struktur der Knotenvektorenwerte oder
		/// Knotenwert-Sequenz (Eine Folge aller Knotenvektorenwerte in ansteigender Ordnung),
		/// sie muss von der Form
		///	U = {{ui = 0}, m}, i: 0...m sein. 
		/// </param>
		/// <param name="v">Startparameter für den folgenden gesuchten Punkt.
		/// Von 0 bis Anzahl der Stützpunkte + Grad + 2. Wird der Punkt
		/// durch die mathematischen Funktionen nicht exakt gefunden, dann die am
		/// nächsten liegende Koordinate verwendet.</param>
		private float blend(int k, int t, float[] u, float v)
		{
			float value;
			// Degree 1 is the step function over one knot interval; the half-open test gives zero
			// at the final knot value.
			if (t == 1)
			{
				if ((u[k] <= v) && (v < u[k + 1]))
				{
					value = 1;
				}
				else
				{
					value = 0;
				}
			}
			else if ((u[k + t - 1] == u[k]) && (u[k + t] == u[k + 1]))
			{
				value = 0;
			}
			else if (u[k + t - 1] == u[k])
			{
				value = (u[k + t] - v) / (u[k + t] - u[k + 1]) * blend(k + 1, t - 1, u, v);
			}
			else if (u[k + t] == u[k + 1])
			{
				value = (v - u[k]) / (u[k + t - 1] - u[k]) * blend(k, t - 1, u, v);
			}
			else
			{
				value = (v - u[k]) / (u[k+t-1] - u[k])*blend(k, t - 1, u, v) + (u[k + t] - v) / (u[k + t] - u[k + 1]) * blend(k + 1, t - 1, u, v);
			}
			return value;
		}

		/// <summary>
		/// Fügt eine Linie der Ausgabeliste hinzu.
		/// </summary>
		/// <param name="line">Die Linie die ausgegeben werden soll.</param>
		private void Add2OutputPolyList(Line line)
		{
			if (myFirst)
			{
				poly.X = line.x1;
				poly.Y = line.y1;
				poly.Z = line.z1;
				poly.A = line.a1;

				outPolyList.Add(poly.ToByteArray());
				myFirst = false;
			}

			poly.X = line.x2;
			poly.Y = line.y2;
			poly.Z = line.z2;
			poly.A = line.a2;
			
			outPolyList.Add(poly.ToByteArray());
		}
		#endregion //Calculation
	}
}
