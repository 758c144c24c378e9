/*
 * A 2D point of doubles that serializes to 16 bytes, X at offset 0 and Y at offset 8, and can be
 * read back from any offset in a buffer.
 */
using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Summary description for PointD.
	/// </summary>
	[Serializable]
	public class PointD : ICloneable
	{
		public const int Length = 16 ; // == 2 double

		private double myX ;

		private double myY ;

		public PointD()
		{
		}

		public PointD (double aX,
						 double aY)
		{
			myX = aX ;
			myY = aY ;
		}

		public PointD (byte[] aBytes,
						 int aStartIndex)
		{
			myX = BitConverter.ToDouble (aBytes, aStartIndex) ;
			myY = BitConverter.ToDouble (aBytes, aStartIndex += 8) ;
		}

		public byte[] ToByteArray ()
		{
			byte[] bytes = new byte[Length] ;
			int index = 0 ;

			ByteArray.Set (index, myX, bytes) ;
			ByteArray.Set (index += 8, myY, bytes) ;

			return bytes ;
		}

		public object Clone ()
		{
			// Both fields are values, so the shallow copy is independent of the original.
			return this.MemberwiseClone () ;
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
	}
}
