/*
 * A 3D point that keeps doubles in memory but serializes each coordinate as a 4-byte float: 12
 * bytes in X, Y, Z order, and reads back the same layout.
 */
using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Summary description for PointF3D.
	/// </summary>
	[Serializable]
	public class PointF3D : ICloneable
	{

		public const int Length = 12 ; // == 3 float

		private double myX ;

		private double myY ;

		private double myZ ;
		
		public PointF3D ()
		{
		}

		public PointF3D (double aX,
						 double aY,
						 double aZ)
		{
			myX = aX ;
			myY = aY ;
			myZ = aZ ;
		}

		public PointF3D (byte[] aBytes,
						 int aStartIndex)
		{
			// Reads the three floats at aStartIndex, +4 and +8.
			myX = BitConverter.ToSingle (aBytes, aStartIndex) ;
			myY = BitConverter.ToSingle (aBytes, aStartIndex += 4) ;
			myZ = BitConverter.ToSingle (aBytes, aStartIndex += 4) ;
		}

		public object Clone ()
		{
			return this.MemberwiseClone () ;
		}

		public byte[] ToByteArray ()
		{
			byte[] bytes = new byte[Length] ;
			int index = 0 ;

			// Casting to float drops precision, so a value such as 0.1 does not read back exactly
			// as the original double.
			ByteArray.Set (index, (float) myX, bytes) ;
			ByteArray.Set (index += 4, (float) myY, bytes) ;
			ByteArray.Set (index += 4, (float) myZ, bytes) ;

			return bytes ;
		}

		public double X
		{
			get
			{
				return myX ; 
			}
			set
			{
				myX = value ;
			}
		}
		
		public double Y
		{
			get
			{
				return myY ; 
			}
			set
			{
				myY = value ;
			}
		}
		
		public double Z
		{
			get
			{
				return myZ ; 
			}
			set
			{
				myZ = value ;
			}
		}
	}
}
