namespace De.Selmerex
{
	/// <summary>
	/// Bit tests and sets on a command or control byte; aBit is the bit's value (1, 2, 4 … 128).
	/// </summary>
	public class BitNr
	{
		public static bool IsOne(int aBit, byte aByte)
		{
			return (aByte & aBit) != 0;
		}

		public static byte Or(int aBit, byte aByte)
		{
			return (byte)(aByte | aBit);
		}

		public static byte Reset(int aBit, byte aByte)
		{
			return (byte)(aByte & ~aBit);
		}
	}
}
