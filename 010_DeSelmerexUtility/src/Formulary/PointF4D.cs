/*
 * A point of four floats X, Y, Z and A that serializes to 16 bytes at offsets 0, 4, 8 and 12 and
 * can be rebuilt from any offset in a buffer.
 */
using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Summary description for PointF4D.
	/// </summary>
	[Serializable]
	public class PointF4D : ICloneable
	{
		/// <summary>
		/// The same length as PointD.Length but a different layout, so the two byte forms cannot be
		/// read as each other.
		/// </summary>
		public const int Length = 16 ; // == 4 float

		private float myX ;

		private float myY ;

		private float myZ ;

		private float myA ;

		public PointF4D()
		{
		}

		public PointF4D (float aX,
						 float aY,
				         float aZ,
				         float aA)
		{
			myX = aX ;
			myY = aY ;
			myZ = aZ ;
			myA = aA ;
		}

		public PointF4D (byte[] aBytes,
						 int aStartIndex)
		{
			myX = BitConverter.ToSingle (aBytes, aStartIndex) ;
			myY = BitConverter.ToSingle (aBytes, aStartIndex += 4) ;
			myZ = BitConverter.ToSingle (aBytes, aStartIndex += 4) ;
			myA = BitConverter.ToSingle (aBytes, aStartIndex += 4) ;
		}

		public byte[] ToByteArray ()
		{
			byte[] bytes = new byte[Length] ;
			int index = 0 ;

			ByteArray.Set (index, myX, bytes) ;
			ByteArray.Set (index += 4, myY, bytes) ;
			ByteArray.Set (index += 4, myZ, bytes) ;
			ByteArray.Set (index += 4, myA, bytes) ;

			return bytes ;
		}

		public object Clone ()
		{
			// All fields are floats, so the shallow copy is fully independent.
			return this.MemberwiseClone () ;
		}

		public float X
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
		
		public float Y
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
		
		public float Z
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
		
		public float A
		{
			get
			{
				return myA ; 
			}
			set
			{
				myA = value ;
			}
		}
	}
}
