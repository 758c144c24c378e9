/*
 * A serializable 3D point of doubles that can be read from and written to a 24-byte block, with X,
 * Y and Z at byte offsets 0, 8 and 16.
 */
namespace De.Selmerex.Utility.Formulary {
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Summary description for PointD3D.
	/// </summary>
	[ Serializable ]
	public class PointD3D : ICloneable {
		/// <summary>
		/// Three doubles of 8 bytes each.
		/// </summary>
		public const int Length = 3 * 8;
		private double myX;
		private double myY;
		private double myZ;

		public PointD3D() { }

		public PointD3D(double aX, double aY, double aZ) {
			myX = aX; myY = aY; myZ = aZ;
		}

		/// <summary>
		/// Reads X, Y and Z at aStartIndex, +8 and +16, so the array must hold at least aStartIndex
		/// + 24 bytes; BitConverter uses the machine's byte order.
		/// </summary>
		public PointD3D(byte[] aBytes, int aStartIndex) {
			myX = BitConverter.ToDouble(aBytes, aStartIndex);        
			myY = BitConverter.ToDouble(aBytes, aStartIndex += 8);        
			myZ = BitConverter.ToDouble(aBytes, aStartIndex += 8);
		}

		public object Clone() {	return this.MemberwiseClone();}

		/// <summary>
		/// Writes X, Y and Z at offsets 0, 8 and 16, the same offsets the byte-array constructor
		/// reads at start index 0.
		/// </summary>
		public byte[] ToByteArray() {
			byte[] bytes = new byte[Length];
			int index = 0;
			ByteArray.Set(index, myX, bytes);
			ByteArray.Set(index += 8, myY, bytes);
			ByteArray.Set(index += 8, myZ, bytes);
			return bytes;
		}

		public double X	{	get { return myX;	}	set { myX = value; }	}
		public double Y	{	get { return myY;	}	set { myY = value; }	}
		public double Z	{	get { return myZ;	}	set { myZ = value; }	}
	}
}
