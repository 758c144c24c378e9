/*
 * Collects byte constants: a device number and three command values, action codes numbered 0x00
 * through 0x0A, and Pin0 to Pin7, where Pin n has only bit n set (Pin3 = 0x08), so pins can be
 * combined with bitwise OR into one byte.
 */
namespace De.Selmerex.SMC4D.Internal.Base
{
    public class C_USB
    {
        public const byte DevNum    = 0x00;
        public const byte SetDrkt   = 0x42;
        public const byte ResDrkt   = 0xA0;
        public const byte InitMemory = 0x5F;

        public const byte Action_Inp        = 0x00;
        public const byte Action_OutMove    = 0x01;
        public const byte Action_OutMill    = 0x02;
        public const byte Action_Out        = 0x03;
        public const byte Action_InitMemory = 0x04;
        public const byte Action_Pause      = 0x05;
        public const byte Action_SN         = 0x06;
        public const byte Action_OutMoveX2  = 0x07;
        public const byte Action_Enable     = 0x08;
        public const byte Action_DevicePresent = 0x09;
        public const byte Action_DeviceInitialized = 0x0A;
        public const byte Pin0  = 0x01;
        public const byte Pin1  = 0x02;
        public const byte Pin2  = 0x04;
        public const byte Pin3  = 0x08;
        public const byte Pin4  = 0x10;
        public const byte Pin5  = 0x20;
        public const byte Pin6  = 0x40;
        public const byte Pin7  = 0x80;
    }
}
