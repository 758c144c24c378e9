// Stand-in for the OpenGL wrapper class OpenGL.gl (the GL calls and their GL_* constants).
// OpenGL is a renderer: every call is accepted and nothing is drawn. The stand-in keeps only the
// state a program reads back from GL: the model-view and projection matrices with their stacks and
// the viewport (for glu.Project and the pick matrix), the clear colour (what every pixel read back
// holds, as nothing is drawn over it), the names handed out for display lists and textures, and
// that a selection pass hits nothing. Constants carry the values of the GL headers.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace OpenGL
{
	public class gl
	{
		protected gl()
		{
		}

		#region constants
		public const int GL_POINTS = 0x0000;
		public const int GL_LINES = 0x0001;
		public const int GL_LINE_LOOP = 0x0002;
		public const int GL_LINE_STRIP = 0x0003;
		public const int GL_TRIANGLES = 0x0004;
		public const int GL_QUADS = 0x0007;
		public const int GL_POLYGON = 0x0009;
		public const int GL_COMPILE = 0x1300;
		public const int GL_LIGHTING = 0x0B50;
		public const int GL_LIGHT0 = 0x4000;
		public const int GL_POSITION = 0x1203;
		public const int GL_COLOR_MATERIAL = 0x0B57;
		public const int GL_LINE_STIPPLE = 0x0B24;
		public const int GL_BLEND = 0x0BE2;
		public const int GL_CULL_FACE = 0x0B44;
		public const int GL_DEPTH_TEST = 0x0B71;
		public const int GL_TEXTURE_2D = 0x0DE1;
		public const int GL_SRC_ALPHA = 0x0302;
		public const int GL_ONE_MINUS_SRC_ALPHA = 0x0303;
		public const int GL_FRONT = 0x0404;
		public const int GL_BACK = 0x0405;
		public const int GL_FRONT_AND_BACK = 0x0408;
		public const int GL_LINE = 0x1B01;
		public const int GL_FILL = 0x1B02;
		public const int GL_MODELVIEW = 0x1700;
		public const int GL_PROJECTION = 0x1701;
		public const int GL_RENDER = 0x1C00;
		public const int GL_SELECT = 0x1C02;
		public const int GL_RGB = 0x1907;
		public const int GL_RGBA = 0x1908;
		public const int GL_BGRA_EXT = 0x80E1;
		public const int GL_UNSIGNED_BYTE = 0x1401;
		public const int GL_PACK_ALIGNMENT = 0x0D05;
		public const int GL_LINEAR = 0x2601;
		public const int GL_TEXTURE_MAG_FILTER = 0x2800;
		public const int GL_TEXTURE_MIN_FILTER = 0x2801;
		public const int GL_COLOR_BUFFER_BIT = 0x4000;
		public const int GL_DEPTH_BUFFER_BIT = 0x0100;
		public const int GL_VIEWPORT = 0x0BA2;
		public const int GL_MODELVIEW_MATRIX = 0x0BA6;
		public const int GL_PROJECTION_MATRIX = 0x0BA7;

		// The same constants under the short names the wrapper also offers.
		public const int LINES = GL_LINES;
		public const int LINE_LOOP = GL_LINE_LOOP;
		public const int LINE_STRIP = GL_LINE_STRIP;
		public const int TRIANGLES = GL_TRIANGLES;
		public const int QUADS = GL_QUADS;
		public const int COMPILE = GL_COMPILE;
		public const int LIGHTING = GL_LIGHTING;
		public const int BLEND = GL_BLEND;
		public const int DEPTH_TEST = GL_DEPTH_TEST;
		public const int TEXTURE_2D = GL_TEXTURE_2D;
		public const int SRC_ALPHA = GL_SRC_ALPHA;
		public const int ONE_MINUS_SRC_ALPHA = GL_ONE_MINUS_SRC_ALPHA;
		public const int RGBA = GL_RGBA;
		public const int BGRA_EXT = GL_BGRA_EXT;
		public const int UNSIGNED_BYTE = GL_UNSIGNED_BYTE;
		public const int LINEAR = GL_LINEAR;
		public const int TEXTURE_MAG_FILTER = GL_TEXTURE_MAG_FILTER;
		public const int TEXTURE_MIN_FILTER = GL_TEXTURE_MIN_FILTER;
		#endregion

		#region state kept
		private static readonly Stack<double[]> myModelView = new Stack<double[]>(new[] { Identity() });
		private static readonly Stack<double[]> myProjection = new Stack<double[]>(new[] { Identity() });
		/// <summary>
		/// All state here is static and MakeCurrent ignores its window, so every window shares one
		/// set of matrices, viewport and clear colour, unlike GL, which keeps them per context.
		/// </summary>
		private static Stack<double[]> myCurrent = myModelView;
		/// <summary>
		/// The viewport starts as all zeros until Viewport is called, whereas GL sets it to the
		/// window's size when a context is first made current on it.
		/// </summary>
		private static readonly int[] myViewport = new int[4];
		private static float[] myClearColor = new float[4];
		private static uint myNextList = 1;
		private static uint myNextTexture = 1;

		internal static double[] Identity()
		{
			return new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
		}

		/// <summary>Multiplies the current matrix by aM from the right (column-major, as GL does).</summary>
		internal static void MultMatrix(double[] aM)
		{
			double[] c = myCurrent.Pop();
			double[] r = new double[16];
			for (int col = 0; col < 4; col++)
			{
				for (int row = 0; row < 4; row++)
				{
					double s = 0;
					for (int k = 0; k < 4; k++)
					{
						s += c[k * 4 + row] * aM[col * 4 + k];
					}
					r[col * 4 + row] = s;
				}
			}
			myCurrent.Push(r);
		}
		#endregion

		#region matrices and viewport
		public static void MatrixMode(uint aMode)
		{
			// Any mode other than GL_PROJECTION selects model-view here, GL_TEXTURE included,
			// which GL keeps as a stack of its own.
			myCurrent = aMode == GL_PROJECTION ? myProjection : myModelView;
		}

		public static void LoadIdentity()
		{
			myCurrent.Pop();
			myCurrent.Push(Identity());
		}

		public static void PushMatrix()
		{
			// The stacks have no depth limit here, where GL records GL_STACK_OVERFLOW past its
			// fixed depth.
			myCurrent.Push((double[])myCurrent.Peek().Clone());
		}

		public static void PopMatrix()
		{
			// Popping the last matrix is ignored without a trace here, while GL also leaves it but
			// records GL_STACK_UNDERFLOW.
			if (myCurrent.Count > 1)
			{
				myCurrent.Pop();
			}
		}

		public static void Translatef(float aX, float aY, float aZ)
		{
			double[] m = Identity();
			m[12] = aX;
			m[13] = aY;
			m[14] = aZ;
			MultMatrix(m);
		}

		public static void Scalef(float aX, float aY, float aZ)
		{
			double[] m = Identity();
			m[0] = aX;
			m[5] = aY;
			m[10] = aZ;
			MultMatrix(m);
		}

		/// <summary>Rotation by aAngle degrees about the axis (aX, aY, aZ), right-handed.</summary>
		public static void Rotatef(float aAngle, float aX, float aY, float aZ)
		{
			double len = Math.Sqrt(aX * aX + aY * aY + aZ * aZ);
			if (len == 0)
			{
				return;
			}
			double x = aX / len, y = aY / len, z = aZ / len;
			double a = aAngle * Math.PI / 180.0;
			double c = Math.Cos(a), s = Math.Sin(a), t = 1 - c;
			double[] m = Identity();
			m[0] = t * x * x + c;     m[4] = t * x * y - s * z; m[8] = t * x * z + s * y;
			m[1] = t * x * y + s * z; m[5] = t * y * y + c;     m[9] = t * y * z - s * x;
			m[2] = t * x * z - s * y; m[6] = t * y * z + s * x; m[10] = t * z * z + c;
			MultMatrix(m);
		}

		public static void Ortho(double aLeft, double aRight, double aBottom, double aTop, double aNear, double aFar)
		{
			double[] m = Identity();
			// Equal left and right, bottom and top or near and far divide by zero into infinities
			// here, where GL rejects the call with GL_INVALID_VALUE.
			m[0] = 2 / (aRight - aLeft);
			m[5] = 2 / (aTop - aBottom);
			m[10] = -2 / (aFar - aNear);
			m[12] = -(aRight + aLeft) / (aRight - aLeft);
			m[13] = -(aTop + aBottom) / (aTop - aBottom);
			m[14] = -(aFar + aNear) / (aFar - aNear);
			MultMatrix(m);
		}

		public static void Viewport(int aX, int aY, int aWidth, int aHeight)
		{
			myViewport[0] = aX;
			myViewport[1] = aY;
			myViewport[2] = aWidth;
			myViewport[3] = aHeight;
		}

		public static void GetDoublev(uint aName, double[] aParams)
		{
			// Any name but GL_PROJECTION_MATRIX gives the model-view matrix here, and GetIntegerv
			// gives the viewport for any name.
			double[] m = aName == GL_PROJECTION_MATRIX ? myProjection.Peek() : myModelView.Peek();
			Array.Copy(m, aParams, 16);
		}

		public static void GetIntegerv(uint aName, int[] aParams)
		{
			Array.Copy(myViewport, aParams, 4);
		}
		#endregion

		#region context, buffers
		public static void MakeCurrent(IntPtr aWindow)
		{
		}

		public static void SwapBuffers(IntPtr aWindow)
		{
		}

		public static void ClearColor(float aRed, float aGreen, float aBlue, float aAlpha)
		{
			myClearColor = new float[] { aRed, aGreen, aBlue, aAlpha };
		}

		public static void Clear(uint aMask)
		{
		}

		public static void Flush()
		{
		}

		public static void ReadBuffer(uint aMode)
		{
		}

		public static void PixelStorei(uint aName, int aParam)
		{
		}

		/// <summary>Nothing was drawn, so every pixel holds the clear colour.</summary>
		public static void ReadPixels(int aX, int aY, int aWidth, int aHeight, uint aFormat, uint aType, byte[] aPixels)
		{
			// Every format but GL_RGBA, GL_BGRA_EXT included, takes three bytes per pixel here,
			// and rows are packed tight, unlike GL, which pads each row to GL_PACK_ALIGNMENT (4 by
			// default).
			int n = aFormat == GL_RGBA ? 4 : 3;
			for (int i = 0; i + n <= aPixels.Length && i < aWidth * aHeight * n; i += n)
			{
				for (int k = 0; k < n; k++)
				{
					aPixels[i + k] = (byte)(myClearColor[k] * 255);
				}
			}
		}
		#endregion

		#region state switches
		public static void Enable(uint aCap)
		{
		}

		public static void Disable(uint aCap)
		{
		}

		public static void BlendFunc(uint aSFactor, uint aDFactor)
		{
		}

		public static void PolygonMode(uint aFace, uint aMode)
		{
		}

		public static void LineWidth(float aWidth)
		{
		}

		public static void LineStipple(int aFactor, ushort aPattern)
		{
		}

		public static void PointSize(float aSize)
		{
		}

		public static void Lightfv(uint aLight, uint aName, float[] aParams)
		{
		}
		#endregion

		#region primitives
		public static void Begin(uint aMode)
		{
		}

		public static void End()
		{
		}

		public static void Vertex3f(float aX, float aY, float aZ)
		{
		}

		public static void Vertex3i(int aX, int aY, int aZ)
		{
		}

		public static void Vertex3fv(float[] aV)
		{
		}

		public static void Normal3f(float aX, float aY, float aZ)
		{
		}

		public static void Normal3fv(float[] aV)
		{
		}

		public static void TexCoord2f(float aS, float aT)
		{
		}

		public static void TexCoord2fv(float[] aV)
		{
		}

		public static void Color3ub(byte aRed, byte aGreen, byte aBlue)
		{
		}

		public static void Color4ub(byte aRed, byte aGreen, byte aBlue, byte aAlpha)
		{
		}

		public static void Color3d(double aRed, double aGreen, double aBlue)
		{
		}

		public static void RasterPos3f(float aX, float aY, float aZ)
		{
		}
		#endregion

		#region display lists, text
		public static uint GenLists(int aRange)
		{
			uint first = myNextList;
			myNextList += (uint)aRange;
			return first;
		}

		public static void DeleteLists(uint aList, int aRange)
		{
		}

		public static void NewList(uint aList, uint aMode)
		{
		}

		public static void EndList()
		{
		}

		public static void CallList(uint aList)
		{
		}

		public static void ListBase(uint aBase)
		{
		}

		public static void CallLists(int aCount, uint aType, byte[] aLists)
		{
		}

		/// <summary>Fills aCount lists from aListBase with the glyphs of aFont (the window-system font call).</summary>
		public static void UseFontBitmaps(Font aFont, int aFirst, int aCount, uint aListBase)
		{
		}
		#endregion

		#region textures
		public static void GenTextures(int aCount, uint[] aTextures)
		{
			for (int i = 0; i < aCount && i < aTextures.Length; i++)
			{
				aTextures[i] = myNextTexture++;
			}
		}

		public static void BindTexture(uint aTarget, uint aTexture)
		{
		}

		public static void TexParameteri(uint aTarget, uint aName, int aParam)
		{
		}

		public static void TexImage2D(uint aTarget, int aLevel, int aInternalFormat, int aWidth, int aHeight, int aBorder, uint aFormat, uint aType, IntPtr aPixels)
		{
		}
		#endregion

		#region selection
		public static void SelectBuffer(int aSize, int[] aBuffer)
		{
		}

		/// <summary>Leaving the selection mode reports the hits: none, as nothing was drawn.</summary>
		public static int RenderMode(uint aMode)
		{
			return 0;
		}

		public static void InitNames()
		{
		}

		public static void PushName(uint aName)
		{
		}

		public static void LoadName(uint aName)
		{
		}
		#endregion
	}
}
