/*
 * Wraps a byte array in a BitArray so single bits can be read by index; bit i comes from byte i/8,
 * least significant bit first.
 */
using System.Collections;

namespace De.Selmerex.Utility.CNC
{
	public class BitPolygon
		{
		public const int C_SelectPos = 110;  // siehe Polygon
		public const int C_DownPos = 111;   // siehe Polygon
		
		private BitArray myBitArray;

		public BitPolygon(byte [] theBytes)
			{
			myBitArray = new BitArray(theBytes);
			}
			
		public bool Get(int aBitPolygon)
			{
			// An index at or beyond eight times the byte count makes BitArray.Get throw
			// ArgumentOutOfRangeException.
			return myBitArray.Get(aBitPolygon);
			}
		}
}
