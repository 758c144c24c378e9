/*
 * Holds Windows power-broadcast event codes as public static int fields under their Win32 PBT
 * names. The class has no other members besides an empty constructor.
 */
namespace De.Selmerex.Utility.WMI
{
    /// <summary>
    /// Powerbroadcast-Konstanten
    /// </summary>
    public class POWERBROADCAST
    {
        public POWERBROADCAST()
        {

        }

        public static int PBT_APMQUERYSUSPEND = 0x0000;
        public static int PBT_APMQUERYSTANDBY = 0x0001;
        public static int PBT_APMQUERYSUSPENDFAILED = 0x0002;
        public static int PBT_APMQUERYSTANDBYFAILED = 0x0003;
        public static int PBT_APMSUSPEND = 0x0004;
        public static int PBT_APMSTANDBY = 0x0005;
        public static int PBT_APMRESUMECRITICAL = 0x0006;
        public static int PBT_APMRESUMESUSPEND = 0x0007;
        public static int PBT_APMRESUMESTANDBY = 0x0008;
        /// <summary>
        /// Its value 1 is also the value of PBT_APMQUERYSTANDBY, so comparing a received number
        /// alone cannot tell the two apart.
        /// </summary>
        public static int PBTF_APMRESUMEFROMFAILURE = 0x00000001;
        public static int PBT_APMBATTERYLOW = 0x0009;
        public static int PBT_APMPOWERSTATUSCHANGE = 0x000A;
        public static int PBT_APMOEMEVENT = 0x000B;
        public static int PBT_APMRESUMEAUTOMATIC = 0x0012;
    }
}
