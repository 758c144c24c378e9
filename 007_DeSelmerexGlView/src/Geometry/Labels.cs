using System;

namespace De.Selmerex.GlView.Geometry
{
	/// <summary>
	/// Texts shown in the scene at a point in space.
	/// </summary>
	public class Labels
	{
		/// <summary>
		/// A label that is only a text, drawn where its point appears on the screen.
		/// </summary>
		[Serializable]
		public class TextOnly
		{
			public float x, y, z;
			public string text;

			public TextOnly(float aX, float aY, float aZ, string aText)
			{
				x = aX;
				y = aY;
				z = aZ;
				text = aText;
			}

			/// <summary>
			/// Where the point (aX, aY, aZ) of the model appears with the current camera: aWinX,
			/// aWinY in window pixels counted from the lower left, aWinZ the depth (0 near, 1 far).
			/// </summary>
			public static void Project(float aX, float aY, float aZ, out float aWinX, out float aWinY, out float aWinZ)
			{
				double[] model = new double[16];
				double[] projection = new double[16];
				int[] viewport = new int[4];
				gl.GetDoublev(OpenGL.GL_MODELVIEW_MATRIX, model);
				gl.GetDoublev(OpenGL.GL_PROJECTION_MATRIX, projection);
				gl.GetIntegerv(OpenGL.GL_VIEWPORT, viewport);
				double wx, wy, wz;
				glu.Project(aX, aY, aZ, model, projection, viewport, out wx, out wy, out wz);
				aWinX = (float)wx;
				aWinY = (float)wy;
				aWinZ = (float)wz;
			}
		}
	}
}
