/*
 * Fits a cubic spline through the X and Y coordinates of a list of packed Polygon records and
 * samples it into new records. build reads the coordinates and gets the slope at each point from
 * build_polynoms. It then evaluates one cubic per segment at t steps of 0.01 and appends each
 * sample to resultPolyList.
 */
using System;
using System.Collections;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Utility.Formulary
{
	public struct polynom
	{
		public double a, b, c, d;
		public double execute(double x)
		{
			return a + b * x + c * x * x + d * x * x * x;
		}
	}

	public class Spline2
	{
		private const long largest_pc = 100;
		private long point_count;
		public polynom[] xf, yf;

		double[] p = new double [largest_pc],
			s = new double [largest_pc],
			y = new double [largest_pc],
			v = new double [largest_pc],
			q = new double [largest_pc];

		private De.Selmerex.Utility.CNC.Polygon poly;
		private float Z;
		private Byte T;

		public ArrayList resultPolyList = new ArrayList();

		/// <summary>
		/// For 100 or more points it returns early, leaving point_count at 0 and xf and yf null,
		/// because the work arrays hold at most 100 entries.
		/// </summary>
		public Spline2(long pc)
		{
			if (pc >= largest_pc) return;
			point_count = pc;
			xf = new polynom[point_count - 1];
			yf = new polynom[point_count - 1];
		}

		public void    build(System.Collections.ArrayList points)
		{
			Z = new De.Selmerex.Utility.CNC.Polygon((byte[])points[0]).Z;
			T = new De.Selmerex.Utility.CNC.Polygon((byte[])points[0]).T;
			
			for (int i = 0; i < point_count; i++)
			{
				poly = new De.Selmerex.Utility.CNC.Polygon((byte[])points[i]);
				p[i] = poly.X;
			}
			build_polynoms(p, xf);
			
			for (int i = 0; i < point_count; i++)
			{
				poly = new De.Selmerex.Utility.CNC.Polygon((byte[])points[i]);
				p[i] = poly.Y;
			}
			build_polynoms(p, yf);

			for (long i = 0; i < point_count - 1; i++)
				
				for (double t = 0.0; t <= 1.0; t+= 0.01)
				{					
					addToResult(xf[i].execute(t),  yf[i].execute(t));
				}

		}

		/// <summary>
		/// Reuses poly, the last input point read, so every sample keeps that point's speed, flags,
		/// ID and other fields, while Z and T come from the first point. ToByteArray gives each
		/// sample its own array.
		/// </summary>
		private void addToResult(double x, double y)
		{
			poly.X=(float)x;
			poly.Y=(float)y;
			poly.Z=Z;
			poly.T=T;

			resultPolyList.Add(poly.ToByteArray());
		}

		/// <summary>
		/// Solves a tridiagonal system for the slopes s with a forward sweep (v, q) and back
		/// substitution. The end rows are 2,1 and the middle rows 1,4,1. Each segment, over t from
		/// 0 to 1, starts at points[i] with slope s[i] and ends at points[i+1] with slope s[i+1].
		/// </summary>
		public void build_polynoms(double [] points, polynom [] f)
		{
			y[0] = 3.0 * (points[1] - points[0]);
			for (long i = 1; i < point_count - 1; i++)
				y[i] = 3.0 * (points[i + 1] - points[i - 1]);
			y[point_count - 1] = 3.0 * (points[point_count - 1] - points[point_count - 2]);
			v[0] = 0.5;
			q[0] = 0.5 * y[0];
			for (long i = 1; i < point_count - 1; i++) 
			{
				v[i] = 1 / (4.0 - v[i - 1]);
				q[i] = v[i] * (y[i] - q[i - 1]);
			}
			q[point_count - 1] = 1 / (2.0 - v[point_count - 2]) *  
				(y[point_count - 1] - q[point_count - 2]);
			s[point_count - 1] = q[point_count - 1];
			for (long i = point_count -  2; i >= 0; i--)
				s[i] = q[i] - v[i] * s[i + 1];

			for (long i = 0; i < point_count - 1; i++) 
			{
				f[i].a = points[i];
				f[i].b = s[i];
				f[i].c = 3.0 * points[i + 1] - 3.0 * points[i] - 2.0 * s[i] - s[i + 1];
				f[i].d = 2.0 * points[i] - 2.0 * points[i + 1] + s[i] + s[i + 1];
			}
		}
	}
}
