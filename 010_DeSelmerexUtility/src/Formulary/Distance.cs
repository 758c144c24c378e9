/*
 * Euclidean distance in the XY plane between pairs of points, polygons or a mix of both. A
 * polygon's Z and A values are ignored.
 */
using System;
using System.Drawing;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Summary description for Distance.
	/// </summary>
	public class Distance
	{
		public Distance()
		{
		}
		
		public double Get(PointF aFirst, PointF aTwo)
		{
			return Math.Sqrt(Math.Pow((aFirst.X - aTwo.X),2)+Math.Pow((aFirst.Y - aTwo.Y),2));
		}
		public double Get(Polygon aFirst, Polygon aTwo)
		{
			return Math.Sqrt(Math.Pow((aFirst.X - aTwo.X),2)+Math.Pow((aFirst.Y - aTwo.Y),2));
		}
		public double Get(PointF aFirst, Polygon aTwo)
		{
			return Math.Sqrt(Math.Pow((aFirst.X - aTwo.X),2)+Math.Pow((aFirst.Y - aTwo.Y),2));
		}
		/// <summary>
		/// Integer differences are squared as doubles, so (0,0) to (3,4) gives 5.
		/// </summary>
		public double Get(Point aFirst, Point aTwo)
		{
			return Math.Sqrt(Math.Pow((aFirst.X-aTwo.X),2)+Math.Pow((aFirst.Y-aTwo.Y),2));
		}
	}
}
