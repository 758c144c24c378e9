namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Bit tests and sets on the controller's control and switch bytes. IsOne, Or and Reset come
	/// from BitNr; a bit is given by its value (1, 2, 4 … 128), several bits as their sum.
	/// </summary>
	public class ControlByte : BitNr
	{
		public const byte BIT00 = 0x01;
		public const byte BIT01 = 0x02;
		public const byte BIT02 = 0x04;
		public const byte BIT03 = 0x08;
		public const byte BIT04 = 0x10;
		public const byte BIT05 = 0x20;
		public const byte BIT06 = 0x40;
		public const byte BIT07 = 0x80;

		/// <summary>
		/// The bits of aByte that are also set in aMask, e.g. And(64, 0x55) gives 64.
		/// </summary>
		public static byte And(byte aMask, byte aByte)
		{
			return (byte)(aByte & aMask);
		}

		/// <summary>
		/// Cuts a bit field out of aByte, e.g. Mask(96, 0x7F) gives 96 and Mask(96, 0x35) gives 32.
		/// </summary>
		public static byte Mask(int aMask, byte aByte)
		{
			return And((byte)aMask, aByte);
		}
	}
}
