/*
 * Bit flags for when a macro runs; as distinct bits, they combine with OR.
 */
namespace De.Selmerex.CncGraF.Settings
{
    public class C_MacroExecute
    {
        public const byte AT_THE_BEGINNING = 0x01;
        public const byte AT_THE_END = 0x02;
        public const byte AFTER_PROCESSING = 0x04;
    }
}
