/*
 * A four-coordinate double point (X, Y, Z, A) that round-trips through a fixed 32-byte block of
 * four 8-byte doubles in X, Y, Z, A order. The byte constructor reads what ToByteArray writes, so
 * both must keep the same offsets and order.
 */
namespace De.Selmerex.Utility.Formulary
{
	using System;
	using System.Windows.Forms;

	/** 
	 * 4D Double Punktklasse
	* **/
	[Serializable]
	public class PointD4D	 : System.ICloneable
	{
		public const int Length = 32;

		public PointD4D()
		{
		}

		public PointD4D (double aX, double aY, double aZ, double aA)
		{
			myX = aX;
			myY = aY;
			myZ = aZ;
			myA = aA;
		}

		public PointD4D(byte[] aBytes, int aStartIndex)
		{
			myX = BitConverter.ToDouble(aBytes, aStartIndex);
			// The compound assignment advances the offset before each read, giving offsets 0, 8,
			// 16 and 24, so aBytes needs 32 bytes from aStartIndex.
			myY = BitConverter.ToDouble(aBytes, aStartIndex += 8);
			myZ = BitConverter.ToDouble(aBytes, aStartIndex += 8);
			myA = BitConverter.ToDouble(aBytes, aStartIndex += 8);
		}

		public byte[] ToByteArray()
		{
			byte[] retVal = new byte[Length];

			int startIndex = 0;
			ByteArray.Set(startIndex, myX, retVal);
			ByteArray.Set(startIndex += 8, myY, retVal);
			ByteArray.Set(startIndex += 8, myZ, retVal);
			ByteArray.Set(startIndex += 8, myA, retVal);

			return retVal;
		}

		private double myX;
		public double X
		{
			get{return myX;}
			set{myX = value;}
		}

		private double myY;
		public double Y
		{
			get{return myY;}
			set{myY = value;}
		}

		private double myZ;
		public double Z
		{
			get{return myZ;}
			set{myZ = value;}
		}

		private double myA;
		public double A
		{
			get{return myA;}
			set{myA = value;}
		}

		#region ICloneable Members

		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
}
