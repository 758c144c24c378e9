/*
 * Bit masks for one control byte: two multiplexer bits, four relays, Delay and Hood, one bit each,
 * with MUX01 = MUX0 | MUX1 (0x03) selecting both multiplexer bits.
 */
using System.Windows.Forms;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.SMC4D.Internal.Mill
{
	public class C_Control
	{
        public const int MUX0   = 0x01;
        public const int MUX1   = 0x02;
        public const int Relay1 = 0x04;
        public const int Relay2 = 0x08;
        public const int Relay3 = 0x10;
        public const int Relay4 = 0x20;
        public const int Delay  = 0x40;
        public const int Hood   = 0x80;

        public const int MUX01  = 0x03;
	}
}
