// Stand-in for the OpenGL wrapper class OpenGL.glu (the GL utility calls). Like gl it draws
// nothing; its matrices go onto the current matrix that gl keeps, and Project maps a point with
// the matrices given, as the utility library does.
using System;

namespace OpenGL
{
	public class glu
	{
		protected glu()
		{
		}

		/// <summary>Restricts drawing to a region aWidth x aHeight centred on (aX, aY) in window coordinates.</summary>
		public static void PickMatrix(double aX, double aY, double aWidth, double aHeight, int[] aViewport)
		{
			if (aWidth <= 0 || aHeight <= 0)
			{
				return;
			}
			double[] m = gl.Identity();
			m[0] = aViewport[2] / aWidth;
			m[5] = aViewport[3] / aHeight;
			m[12] = (aViewport[2] - 2 * (aX - aViewport[0])) / aWidth;
			m[13] = (aViewport[3] - 2 * (aY - aViewport[1])) / aHeight;
			gl.MultMatrix(m);
		}

		/// <summary>Perspective projection with the vertical opening aFovY in degrees.</summary>
		public static void Perspective(double aFovY, double aAspect, double aNear, double aFar)
		{
			double f = 1.0 / Math.Tan(aFovY * Math.PI / 360.0);
			double[] m = new double[16];
			m[0] = f / aAspect;
			m[5] = f;
			m[10] = (aFar + aNear) / (aNear - aFar);
			m[11] = -1;
			m[14] = 2 * aFar * aNear / (aNear - aFar);
			gl.MultMatrix(m);
		}

		/// <summary>Maps an object point to window coordinates (y from the bottom, z from 0 near to 1 far).</summary>
		public static bool Project(double aObjX, double aObjY, double aObjZ, double[] aModel, double[] aProjection, int[] aViewport,
			out double aWinX, out double aWinY, out double aWinZ)
		{
			double[] v = { aObjX, aObjY, aObjZ, 1 };
			double[] e = Mult(aModel, v);
			double[] c = Mult(aProjection, e);
			aWinX = aWinY = aWinZ = 0;
			if (c[3] == 0)
			{
				return false;
			}
			aWinX = aViewport[0] + aViewport[2] * (c[0] / c[3] + 1) / 2;
			aWinY = aViewport[1] + aViewport[3] * (c[1] / c[3] + 1) / 2;
			aWinZ = (c[2] / c[3] + 1) / 2;
			return true;
		}

		private static double[] Mult(double[] aM, double[] aV)
		{
			double[] r = new double[4];
			for (int row = 0; row < 4; row++)
			{
				r[row] = aM[row] * aV[0] + aM[4 + row] * aV[1] + aM[8 + row] * aV[2] + aM[12 + row] * aV[3];
			}
			return r;
		}
	}
}
