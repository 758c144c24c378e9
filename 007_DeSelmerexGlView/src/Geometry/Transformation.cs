using System;

namespace De.Selmerex.GlView.Geometry
{
	/// <summary>
	/// A placement in space: a rotation followed by a shift, kept as a 3 x 4 matrix (the rotation
	/// in the first three columns, the shift in the last). Apply maps a point in place.
	/// </summary>
	[Serializable]
	public class Transformation
	{
		private double[,] myMatrix = new double[3, 4];

		private Transformation()
		{
		}

		/// <summary>
		/// Turns about the x, then the y, then the z axis (degrees), then shifts by (aDx, aDy,
		/// aDz). For example (0, 0, 90, 10, 0, 0) takes (1, 0, 0) to (10, 1, 0).
		/// </summary>
		public Transformation(float aRotX, float aRotY, float aRotZ, float aDx, float aDy, float aDz)
		{
			double a = aRotX * Math.PI / 180, b = aRotY * Math.PI / 180, c = aRotZ * Math.PI / 180;
			double[,] rx = { { 1, 0, 0 }, { 0, Math.Cos(a), -Math.Sin(a) }, { 0, Math.Sin(a), Math.Cos(a) } };
			double[,] ry = { { Math.Cos(b), 0, Math.Sin(b) }, { 0, 1, 0 }, { -Math.Sin(b), 0, Math.Cos(b) } };
			double[,] rz = { { Math.Cos(c), -Math.Sin(c), 0 }, { Math.Sin(c), Math.Cos(c), 0 }, { 0, 0, 1 } };
			double[,] r = Mult3(rz, Mult3(ry, rx));
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					myMatrix[i, j] = r[i, j];
				}
			}
			myMatrix[0, 3] = aDx;
			myMatrix[1, 3] = aDy;
			myMatrix[2, 3] = aDz;
		}

		/// <summary>
		/// A coordinate system with origin aO and the axes aX and aY (unit length, at right
		/// angles); its z axis is aX x aY. Apply takes a point given in this system to world
		/// coordinates: aO + x * aX + y * aY + z * aZ.
		/// </summary>
		public Transformation(double[] aO, double[] aX, double[] aY)
		{
			double[] z = Vector.Cross(aX, aY);
			for (int i = 0; i < 3; i++)
			{
				myMatrix[i, 0] = aX[i];
				myMatrix[i, 1] = aY[i];
				myMatrix[i, 2] = z[i];
				myMatrix[i, 3] = aO[i];
			}
		}

		public void Apply(ref float x, ref float y, ref float z)
		{
			double nx = myMatrix[0, 0] * x + myMatrix[0, 1] * y + myMatrix[0, 2] * z + myMatrix[0, 3];
			double ny = myMatrix[1, 0] * x + myMatrix[1, 1] * y + myMatrix[1, 2] * z + myMatrix[1, 3];
			double nz = myMatrix[2, 0] * x + myMatrix[2, 1] * y + myMatrix[2, 2] * z + myMatrix[2, 3];
			x = (float)nx;
			y = (float)ny;
			z = (float)nz;
		}

		public Transformation Duplicate()
		{
			Transformation t = new Transformation();
			t.myMatrix = (double[,])myMatrix.Clone();
			return t;
		}

		/// <summary>
		/// Appends aT: afterwards Apply does what this did, then what aT does.
		/// </summary>
		public void Add(Transformation aT)
		{
			double[,] m = new double[3, 4];
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					double s = j == 3 ? aT.myMatrix[i, 3] : 0;
					for (int k = 0; k < 3; k++)
					{
						s += aT.myMatrix[i, k] * myMatrix[k, j];
					}
					m[i, j] = s;
				}
			}
			myMatrix = m;
		}

		private static double[,] Mult3(double[,] a, double[,] b)
		{
			double[,] r = new double[3, 3];
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j];
				}
			}
			return r;
		}
	}
}
