/*
 * Wraps an A-axis step delta to the shorter way round when tangential mode is on, so a turn never
 * exceeds half of FullCircle; otherwise the delta passes through unchanged.
 */
using System;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Internal.Mill.Tangential
{
  public class TangentialDelta
  {
    private SMCSettings mySettings;

    public TangentialDelta(SMCSettings aSettings)
    {
      mySettings = aSettings;
    }

    public double GetDelta(double aDelta)
    {
      if (mySettings.Tangential.On)
      {
        double FullCircle;
        // With a double-edged setting a half turn counts as a full cycle.
        if (mySettings.Tangential.DoubleEdged)
          FullCircle = Math.PI * mySettings.GetStepsMMA();
        else
          FullCircle = 2 * Math.PI * mySettings.GetStepsMMA();
        // Hälfte eines Vollkreises überschritten?
        if ((aDelta < 0) && (Math.Abs(aDelta) > FullCircle / 2))
        {
          // With FullCircle 100, -70 becomes 30 here and 70 becomes -30 below; exactly ±50 stays.
          aDelta = FullCircle - Math.Abs(aDelta);
        }
        else
        {
          if (aDelta > FullCircle / 2)
            aDelta = Math.Abs(aDelta) - FullCircle;
        }
      }
      return aDelta;
    }


  }
}
