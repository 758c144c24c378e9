/*
 * Wraps one image that becomes an OpenGL 2D texture. The constructor records an index into a
 * caller-supplied array of texture names, plus a source. Load takes the GL name from that array,
 * reads the bitmap from embedded resources or from disk, and uploads it through LoadIt. The four
 * public corner arrays hold texture coordinates that drawing code reads.
 */
using System.Drawing;
using System.Drawing.Imaging;
using OpenGL;

namespace De.Selmerex.GlView
{
	public class Texture
	{
		public Texture(int textureID, string textureFilename, sourceType source)
		{
			id=textureID;
			filename=textureFilename;
			loadFrom=source;

			// The corners default to the unit square: bottomLeft (0,0), bottomRight (1,0),
			// topRight (1,1), topLeft (0,1); the remaining components are 0 from array
			// initialization.
			topRight[0]=1.0f;
			topRight[1]=1.0f;
			topLeft[1]=1.0f;
			bottomRight[0]=1.0f;
		}

		private int id;
		private uint name;
		private string filename;
		private sourceType loadFrom;
		public float[] bottomLeft=new float[2];
		public float[] bottomRight=new float[2];
		public float[] topRight=new float[2];
		public float[] topLeft=new float[2];

		public enum sourceType : int
		{
			Resources,
			Disk
		};

		public uint Name
		{
			get { return name; }
		}

		public string Filename
		{
			get {return filename;}
		}

		public bool IsValid()
		{
			return id!=0;
		}

		public Size Load(uint[] textureNames, int param)
		{
			// id indexes textureNames, so it must be below the array's length. A Texture with id 0
			// reports IsValid false.
			name=textureNames[id];
			gl.Enable(gl.TEXTURE_2D);

			Bitmap bitmap=null;
			switch (loadFrom)
			{
				case sourceType.Resources:
					bitmap=new Bitmap(this.GetType(), filename);
					break;
				default:
					bitmap=new Bitmap(filename);
					break;
			}
			LoadIt(bitmap, param);

			gl.Disable(gl.TEXTURE_2D);

			return new Size(bitmap.Width, bitmap.Height);
		}

		private void LoadIt(Bitmap bitmap, int param)
		{
			// Rotate180FlipX amounts to a vertical flip, needed because GDI+ stores the top row
			// first while OpenGL treats the first row as the bottom.
			bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);

			System.Drawing.Rectangle rect=new Rectangle(0, 0, bitmap.Width, bitmap.Height);
			// In memory, Format32bppArgb stores bytes as B, G, R, A, which is why the upload uses
			// BGRA_EXT.
			System.Drawing.Imaging.BitmapData bitmapData=bitmap.LockBits(rect, ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

			gl.BindTexture(gl.TEXTURE_2D, name);
			// One filter serves both minification and magnification. Only level 0 is uploaded, so
			// passing a mipmap filter would leave the texture incomplete.
			gl.TexParameteri(gl.TEXTURE_2D, gl.TEXTURE_MIN_FILTER, param);
			gl.TexParameteri(gl.TEXTURE_2D, gl.TEXTURE_MAG_FILTER, param);
			gl.TexImage2D(gl.TEXTURE_2D, 0, gl.RGBA, bitmapData.Width, bitmapData.Height, 0, gl.BGRA_EXT, gl.UNSIGNED_BYTE, bitmapData.Scan0);

			// TexImage2D copies the pixels during the call, so the bits can be unlocked right
			// after.
			bitmap.UnlockBits(bitmapData);
		}
	}
}
