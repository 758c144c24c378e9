namespace De.Selmerex.SMC4D.Internal.Base
{
	/// <summary>
	/// Values of the bits 0 to 7 of a byte.
	/// </summary>
	public enum Bit
	{
		Bit0 = 0x01,
		Bit1 = 0x02,
		Bit2 = 0x04,
		Bit3 = 0x08,
		Bit4 = 0x10,
		Bit5 = 0x20,
		Bit6 = 0x40,
		Bit7 = 0x80
	}
}
