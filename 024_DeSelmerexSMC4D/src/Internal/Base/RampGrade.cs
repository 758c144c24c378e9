using System;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Internal.Base
{
  public class RampGrade
  {
    // Maximalwert Rampe
    private const byte C_MaximalRamp = 3;

    protected SMCSettings mySettings;

    private AutoClockDividor myAutoClockDividor;

    public RampGrade(SMCSettings aSettings)
    {
      mySettings = aSettings;
      myAutoClockDividor = new AutoClockDividor(mySettings);
    }
    
    /// <summary>
    /// Liefert die Anzahl Gruppen zurück, die für das Abbremsen benötigt werden.
    /// </summary>
    public virtual Int32 GetBrakeWay(Int32 aAcceleration)
    {
      // The clock divisor doubles the brake way per step. With divisor 2 and acceleration 2 the
      // result is 2 * 4 * 4 = 32 groups; the highest ramp (3) jumps to 16 * 4 = 64 instead of 48,
      // and zero or negative acceleration gives 2 * 4 = 8.
      Int32 ClockDivisor = myAutoClockDividor.GetClockDividor();
      // maximale Beschleunigung rechnen
      if (aAcceleration > 0)
        if (aAcceleration == C_MaximalRamp)
          // Die letzte Rampe dient nur dem Abbremsen
          return 16 * (Int32)Math.Pow(2, ClockDivisor);
        else
          return aAcceleration * 4 * (Int32)Math.Pow(2, ClockDivisor);
      else
        return 2 * (Int32)Math.Pow(2, ClockDivisor);
    }

    /// <summary>
    /// Liefert die Anzahl Gruppen zurück, die für das Abbremsen in voller Fahrt benötigt werden.
    /// </summary>
    public virtual Int32 GetMinimalBrakeWay()
    {
      // Matches the brake way of the highest ramp, so it is never below any value GetBrakeWay
      // returns for a positive acceleration.
      Int32 ClockDivisor = myAutoClockDividor.GetClockDividor();
      // maximale Beschleunigung rechnen
      return 16 * (Int32)Math.Pow(2, ClockDivisor);
    }


    public virtual Int32 GetRampGrade(Int32 aAcceleration)
    {
      Int32 ClockDivisor = myAutoClockDividor.GetClockDividor();
      // The divisor is added, not multiplied, so acceleration 2 with divisor 1 gives grade 9.
      return aAcceleration * 4 + ClockDivisor;
    }
  }
}
