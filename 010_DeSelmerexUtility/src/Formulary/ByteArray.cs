/*
 * Static helpers that copy a value's BitConverter bytes, in the machine's byte order, into a
 * target array at a start offset. They also convert strings to and from ISO-8859-1 bytes, one byte
 * per character.
 */
using System;
using System.Text;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Summary description for ByteArray.
	/// </summary>
	public class ByteArray
	{
		public ByteArray()
		{
		}

		/// <summary>
		/// Writes 4 bytes; the double, int, uint and bool overloads write 8, 4, 4 and 1.
		/// </summary>
		public static void Set (int aStartIndex,
			float aValue,
			byte[] aBytes)
		{
			byte[] b = BitConverter.GetBytes (aValue) ;
			Buffer.BlockCopy (b, 0, aBytes, aStartIndex, b.Length) ;
		}
		
		public static void Set (int aStartIndex,
							    double aValue,
							    byte[] aBytes)
		{
			byte[] b = BitConverter.GetBytes (aValue) ;
			Buffer.BlockCopy (b, 0, aBytes, aStartIndex, b.Length) ;
		}
		
		public static void Set (int aStartIndex,
							    int aValue,
							    byte[] aBytes)
		{
			byte[] b = BitConverter.GetBytes (aValue) ;
			Buffer.BlockCopy (b, 0, aBytes, aStartIndex, b.Length) ;
		}
		
		public static void Set (int aStartIndex,
								uint aValue,
								byte[] aBytes)
		{
			byte[] b = BitConverter.GetBytes (aValue) ;
			Buffer.BlockCopy (b, 0, aBytes, aStartIndex, b.Length) ;
		}
		
		public static void Set (int aStartIndex,
								bool aValue,
								byte[] aBytes)
		{
			byte[] b = BitConverter.GetBytes (aValue) ;
			Buffer.BlockCopy (b, 0, aBytes, aStartIndex, b.Length) ;
		}

		public static void Set (int aStartIndex,
							    string aValue,
							    byte[] aBytes)
		{
			try
			{
				byte[] b = StringToByteArray (aValue) ;

				// schreiben
				Buffer.BlockCopy (b, 0, aBytes, aStartIndex, b.Length) ;
			}
			catch (Exception e)
			{
				throw e ;
			}
		}

		/// <summary>
		/// Copies exactly aLength bytes of the encoded string, so a string that encodes to fewer
		/// bytes makes BlockCopy throw.
		/// </summary>
		public static void Set (int aStartIndex,
			string aValue,
			byte[] aBytes,
			int aLength)
		{
			try
			{
				byte[] b = StringToByteArray (aValue) ;

				Buffer.BlockCopy (b, 0, aBytes, aStartIndex, aLength) ;
			}
			catch (Exception e)
			{
				throw e ;
			}
		}

		/// <summary>
		/// Characters outside Latin-1 are encoded as '?' by the default fallback.
		/// </summary>
		public static byte[] StringToByteArray (string aStr)
		{
			return Encoding.GetEncoding ("ISO-8859-1").GetBytes (aStr) ;
		}

		public static string ByteArrayToString (byte[] aArray)
		{
			return Encoding.GetEncoding ("ISO-8859-1").GetString (aArray) ;
		}

		/// <summary>
		/// Copies all of aOutBytes into aInBytes, starting at aStartIndex.
		/// </summary>
		public static void Set (int aStartIndex,
			byte[] aOutBytes ,
			byte[] aInBytes)
		{
			try
			{
				Buffer.BlockCopy (aOutBytes, 0, aInBytes, aStartIndex, aOutBytes.Length) ;
			}
			catch (Exception e)
			{
				throw e ;
			}
		}

		public static string GetString (byte[] aBytes,
			int aStartIndex,
			int aLength)
		{
			byte[] b = new byte[aLength ] ;

			Buffer.BlockCopy (aBytes, aStartIndex, b, 0, b.Length) ;

			// Trailing NUL characters are trimmed, so a zero-padded fixed-length field reads back
			// as just its text.
			return ByteArrayToString (b).TrimEnd (new char[]{'\0'}) ;
		}
	}
}
