using System;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.SMC4D.Internal.Base
{
  public class Speed
  {
    /// <summary>
    /// Hier ist der grundsätzliche Geschwindigkeitswert definiert. Dieser wird in Schritte pro MMinute transformiert.
    /// Der Wert ist auch die maximale Relativgeschwindigkeit bei einer X/Y Bewegung
    /// </summary>
    public const byte C_Speed = 183;
    
    /// <summary>
    /// Maximalwert, um 254 Takte/MS zu enveichen
    /// </summary>
    public const byte C_MaxSpeed = 254;

    private SMCSettings mySettings;

    private AutoClockDividor myAutoClockDividor;

    private Int32 LocateConstSpeed()
    {
      // Integer division, so the result is truncated and the speed divisor must not be zero or
      // larger than 183, or the axis conversions divide by zero.
      return C_Speed / myAutoClockDividor.GetSpeedDividor();
    }

    public Speed(SMCSettings aSettings)
    {
      mySettings = aSettings;
      myAutoClockDividor = new AutoClockDividor(mySettings);
    }

    /// <summary>
    /// Es werden die Geschwindigkeiten X,Y,Z,A berechnet, wobei hier die maximale Geschwindigkeit aus X,Y,Z,A ausgewählt wird.
    /// Aus dieser werden entsprechende Geschwindigkeiten berechnet
    /// </summary>
    public byte GetSpeed(double aSpeed, double aDeltaX, double aDeltaY, double aDeltaZ, double aDeltaA)
    {
      double ResultXSpeed = 0;
      double ResultYSpeed = 0;
      double ResultZSpeed = 0;
      double ResultASpeed = 0;
      if (aDeltaX != 0)
      {
        // Each moving axis gets the requested feed, then is capped by its own configured maximum
        // speed; axes that do not move stay at zero.
        ResultXSpeed = GetSpeedX(aSpeed);
        double MaxOfX = GetSpeedX(mySettings.AxisX.MaximumSpeed);
        if (MaxOfX < ResultXSpeed)
          ResultXSpeed = MaxOfX;
      }
      if (aDeltaY != 0)
      {
        ResultYSpeed = GetSpeedY(aSpeed);
        double MaxOfY = GetSpeedY(mySettings.AxisY.MaximumSpeed);
        if (MaxOfY < ResultYSpeed)
          ResultYSpeed = MaxOfY;
      }
      if (aDeltaZ != 0)
      {
        ResultZSpeed = GetSpeedZ(aSpeed);
        double MaxOfZ = GetSpeedZ(mySettings.AxisZ.MaximumSpeed);
        if (MaxOfZ < ResultZSpeed)
          ResultZSpeed = MaxOfZ;
      }
      if (aDeltaA != 0)
      {
        ResultASpeed = GetSpeedA(aSpeed);
        double MaxOfA = GetSpeedA(mySettings.AxisA.MaximumSpeed);
        if (MaxOfA < ResultASpeed)
          ResultASpeed = MaxOfA;
      }

      // The largest delta selects the dominant axis. On a tie the first of the tied axes in
      // X, Y, Z, A order is taken as dominant.
      if ((aDeltaX != 0) && (Math.Abs(aDeltaX) >= Math.Abs(aDeltaY)) && (Math.Abs(aDeltaX) >= Math.Abs(aDeltaZ)) && (Math.Abs(aDeltaX) >= Math.Abs(aDeltaA)))
        return (byte)GetSpeed(aDeltaX, ResultXSpeed, new double[] { ResultYSpeed, ResultZSpeed, ResultASpeed }, 
                                                          new double[] { aDeltaY, aDeltaZ, aDeltaA });
      if ((aDeltaY != 0) && (Math.Abs(aDeltaY) >= Math.Abs(aDeltaX)) && (Math.Abs(aDeltaY) >= Math.Abs(aDeltaZ)) && (Math.Abs(aDeltaY) >= Math.Abs(aDeltaA)))
        return (byte)GetSpeed(aDeltaY, ResultYSpeed, new double[] { ResultXSpeed, ResultZSpeed, ResultASpeed }, 
                                                          new double[] { aDeltaX, aDeltaZ, aDeltaA });
      if ((aDeltaZ != 0) && (Math.Abs(aDeltaZ) >= Math.Abs(aDeltaX)) && (Math.Abs(aDeltaZ) >= Math.Abs(aDeltaY)) && (Math.Abs(aDeltaZ) >= Math.Abs(aDeltaA)))
        return (byte)GetSpeed(aDeltaZ, ResultZSpeed, new double[] { ResultXSpeed, ResultYSpeed, ResultASpeed }, 
                                                          new double[] { aDeltaX, aDeltaY, aDeltaA });
      if ((aDeltaA != 0) && (Math.Abs(aDeltaA) >= Math.Abs(aDeltaX)) && (Math.Abs(aDeltaA) >= Math.Abs(aDeltaY)) && (Math.Abs(aDeltaA) >= Math.Abs(aDeltaZ)))
        return (byte)GetSpeed(aDeltaA, ResultASpeed, new double[] { ResultXSpeed, ResultYSpeed, ResultZSpeed }, 
                                                          new double[] { aDeltaX, aDeltaY, aDeltaZ });
      // Achse auswählen
      if ((byte)ResultXSpeed != 0)
        return (byte)ResultXSpeed;
      // Achse Y
      if ((byte)ResultYSpeed != 0)
        return (byte)ResultYSpeed;
      // Achse Z
      if ((byte)ResultZSpeed != 0)
        return (byte)ResultZSpeed;
      // Achse A
      return (byte)ResultASpeed;
    }
    
    /// <summary>
    /// Liefert eine Geschwindigkeit für eine lange AchsWinkel
    /// </summary>
    private double GetSpeed(double aMaxDelta, double aMaxDeltaSpeed, double[] aSpeed, double[] aDelta)
    {
      // Starts at the dominant axis speed and lowers it so no other axis has to exceed its own
      // limit. Example: dominant delta 100 at speed 200, other delta 50 capped at 60 gives 60 *
      // 100 / 50 = 120.
      double Result = aMaxDeltaSpeed;

      for (int i = 0; i < 3; i++)
        if (aMaxDeltaSpeed * Math.Abs(aDelta[i]) != 0) //division durch null verhindern
        {
          double TempSpeed = aSpeed[i] * Math.Abs(aMaxDelta) / Math.Abs(aDelta[i]);
          if (Result > TempSpeed)
            Result = TempSpeed;
      }
      return Result;
    }

    /// <summary>
    /// Bestimmt die Relativgeschwindigkeit zur Rotationsbewegung in Kreisbögen
    /// </summary>
    public Double GetSpeed(double aSpeed, double aDeltaX, double aDeltaY, byte aCKR0)
    {
      // Only a pure Z arc, with bit 6 set and no X or Y movement, is converted with the Z steps
      // per millimetre; everything else uses X.
      byte ThirdQuadrant = ControlByte.And((byte)Bit.Bit6, aCKR0);
      if ((ThirdQuadrant == (byte)Bit.Bit6) && (aDeltaX == 0) && (aDeltaY == 0))
        return GetSpeedZ(aSpeed);
      return GetSpeedX(aSpeed);
    }
    
    /// <summary>
    /// Anpassung der Geschwindigkeitsangabe bei Stetiggeschwindigkeit
    /// </summary>
    public byte GetConstSpeed(double aSpeed, double aDeltaX, double aDeltaY, double aDeltaZ, double aDeltaA, double aWParam)
    {
      // With a zero parameter no scaling takes place and the requested speed is only truncated to
      // a byte, without the 254 limit.
      if (aWParam != 0)
      {
        // Ties go to the first tied axis in X, Y, Z, A order, as in GetSpeed. The factor |delta| /
        // aWParam scales the feed to the share of the dominant axis.
        if ((aDeltaX != 0) && Math.Abs(aDeltaX) >= Math.Abs(aDeltaY) && Math.Abs(aDeltaX) >= Math.Abs(aDeltaZ) && Math.Abs(aDeltaX) >= Math.Abs(aDeltaA))
        {
          aSpeed = aSpeed * mySettings.GetStepsMMX() / LocateConstSpeed() * (Math.Abs(aDeltaX) / aWParam);
          if ((int)aSpeed > C_MaxSpeed)
            return C_MaxSpeed;
        }
        if ((aDeltaY != 0) && Math.Abs(aDeltaY) > Math.Abs(aDeltaX) && Math.Abs(aDeltaY) >= Math.Abs(aDeltaZ) && Math.Abs(aDeltaY) >= Math.Abs(aDeltaA))
        {
          aSpeed = aSpeed * mySettings.GetStepsMMY() / LocateConstSpeed() * (Math.Abs(aDeltaY) / aWParam);
          if ((int)aSpeed > C_MaxSpeed)
            return C_MaxSpeed;
        }
        if ((aDeltaZ != 0) && Math.Abs(aDeltaZ) > Math.Abs(aDeltaX) && Math.Abs(aDeltaZ) > Math.Abs(aDeltaY) && Math.Abs(aDeltaZ) >= Math.Abs(aDeltaA))
        {
          aSpeed = aSpeed * mySettings.GetStepsMMZ() / LocateConstSpeed() * (Math.Abs(aDeltaZ) / aWParam);
          if ((int)aSpeed > C_MaxSpeed)
            return C_MaxSpeed;
        }
        if ((aDeltaA != 0) && Math.Abs(aDeltaA) > Math.Abs(aDeltaX) && Math.Abs(aDeltaA) > Math.Abs(aDeltaY) && Math.Abs(aDeltaA) > Math.Abs(aDeltaZ))
        {
          aSpeed = aSpeed * mySettings.GetStepsMMA() / LocateConstSpeed() * (Math.Abs(aDeltaA) / aWParam);
          if ((int)aSpeed > C_MaxSpeed)
            return C_MaxSpeed;
        }
      }
      // Values under the limit are truncated, not rounded; negative results wrap round in the byte
      // cast.
      return (byte)aSpeed;
    }
    
    /// <summary>
    /// Axis: 0=X 1=Y 2Z -  4=A 5=X 7=Z 6=Z
    /// </summary>
    public byte GetSpeed(Int32 aAxis, double aSpeed)
    {
      // Unlisted axis numbers, including 3, give speed 0.
      double Result = 0;
      switch (aAxis)
      {
        case 0: Result = GetSpeedX(aSpeed); break;
        case 1: Result = GetSpeedY(aSpeed); break;
        case 2: Result = GetSpeedZ(aSpeed); break;
        case 4: Result = GetSpeedA(aSpeed); break;
        case 5: Result = GetSpeedX(aSpeed); break;
        case 7: Result = GetSpeedZ(aSpeed); break;
        case 6: Result = GetSpeedZ(aSpeed); break;
      }
      return (byte)Result;
    }
    
    public double GetSpeedX(double aSpeed)
    {
      // Feed times steps per millimetre divided by the base constant. Example: feed 10 with 100
      // steps/mm and divisor 1 gives 1000 / 183, about 5.46, which stays below the 254 limit.
      double Result = aSpeed * mySettings.GetStepsMMX() / LocateConstSpeed();
      if ((int)Result > C_MaxSpeed)
        return C_MaxSpeed;
      return Result;
    }

    public double GetSpeedY(double aSpeed)
    {
      double Result = aSpeed * mySettings.GetStepsMMY() / LocateConstSpeed();
      if ((int)Result > C_MaxSpeed)
        return C_MaxSpeed;
      return Result;
    }

    public double GetSpeedZ(double aSpeed)
    {
      double Result = aSpeed * mySettings.GetStepsMMZ() / LocateConstSpeed();
      if ((int)Result > C_MaxSpeed)
        return C_MaxSpeed;
      return Result;
    }

    public double GetSpeedA(double aSpeed)
    {
      double Result = aSpeed * mySettings.GetStepsMMA() / LocateConstSpeed();
      if ((int)Result > C_MaxSpeed)
        return C_MaxSpeed;
      return Result;
    }    
  }
}
