/*
 * Picks a power-of-two clock divider exponent for the XY axes from a fixed constant and the X
 * steps-per-mm setting; GetSpeedDividor turns that exponent into the divider itself.
 */
using System;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Internal.Base
{
    public class AutoClockDividor
    {
        private SMCSettings mySettings;

        public AutoClockDividor(SMCSettings aSettings)
        {
            mySettings = aSettings;
        }

        public int GetClockDividor()
        {
            int aClockDividor;
            float aMaximumFrequencyXY;
            for (int Idx = 3; Idx >= 0; Idx--)
            {
                aClockDividor = (int)Math.Pow(2, Idx);
                // Dividers 8, 4, 2 and 1 are tried in that order, and the first exponent whose
                // frequency still exceeds MaximumSpeedXY is returned: with GetStepsMMX 100 and
                // limit 50, 46482/8/100 ≈ 58.1 already passes, so 3 is returned.
                aMaximumFrequencyXY = (float)46482 / (float)aClockDividor / (float)mySettings.GetStepsMMX();
                if (aMaximumFrequencyXY > mySettings.MaximumSpeedXY)
                {
                    return Idx;
                }
            }
            return 0;
        }

        public int GetSpeedDividor()
        {
            int aClockDividor = GetClockDividor();
            return (int)Math.Pow(2, aClockDividor);
        }
    }
}
