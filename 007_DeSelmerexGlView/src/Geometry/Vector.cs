using System;

namespace De.Selmerex.GlView.Geometry
{
	/// <summary>
	/// A point or direction in space (x, y, z), and the vector helpers the faces use on plain arrays.
	/// </summary>
	[Serializable]
	public class Vector
	{
		public float x, y, z;

		public Vector()
		{
		}

		public Vector(float aX, float aY, float aZ)
		{
			x = aX;
			y = aY;
			z = aZ;
		}

		/// <summary>
		/// Scales to unit length; a zero vector stays zero.
		/// </summary>
		public void Normalize()
		{
			float l = (float)Math.Sqrt(x * x + y * y + z * z);
			if (l > 0)
			{
				x /= l;
				y /= l;
				z /= l;
			}
		}

		/// <summary>
		/// Normal of the plane through a, b, c: (b - a) x (c - a), not normalized. Counter-clockwise
		/// points seen from above give a normal pointing up.
		/// </summary>
		public static float[] Normal(float[] a, float[] b, float[] c)
		{
			float[] u = { b[0] - a[0], b[1] - a[1], b[2] - a[2] };
			float[] v = { c[0] - a[0], c[1] - a[1], c[2] - a[2] };
			return new float[] { u[1] * v[2] - u[2] * v[1], u[2] * v[0] - u[0] * v[2], u[0] * v[1] - u[1] * v[0] };
		}

		public static double[] Cross(double[] a, double[] b)
		{
			return new double[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
		}

		public static void Normalize(ref float[] v)
		{
			double l = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
			if (l > 0)
			{
				v[0] = (float)(v[0] / l);
				v[1] = (float)(v[1] / l);
				v[2] = (float)(v[2] / l);
			}
		}

		public static void Normalize(ref double[] v)
		{
			double l = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
			if (l > 0)
			{
				v[0] /= l;
				v[1] /= l;
				v[2] /= l;
			}
		}
	}
}
