namespace De.Selmerex.Utility.CNC
{
    /// <summary>
    /// Flag masks for one command byte, one bit each, so several can be combined with | and tested
    /// with &amp;. ToolProperty.Relay uses the same bit values.
    /// </summary>
    public class C_Commands1
    {
        public const byte SpindleOn = 1;                    // (Ein/Aus) 0=Aus (1=Automatisch Online) 1 = Ein 
        public const byte PumpOn = 2;                       // (Ein/Aus) 0=Aus 1=Ein
        public const byte StopOn = 4;      // (Ein/Aus) 0=Ein 1=Aus
        public const byte Relay3 = 8;      // (Ein/Aus) 0=Aus 1=Ein
        public const byte Relay4 = 16;     // (Ein/Aus) 0=Aus 1=Ein
        public const byte Pause = 32;      // (Ein/Aus) 0=Aus 1=Ein
        public const byte Selected = 64;   // Selektiert.
        public const byte Down = 128;      // Unten.        
    }
}
