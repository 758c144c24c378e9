/*
 * Appends the moves toward a target Position to a StepList, for whichever of the X, Y and A axes
 * the flags select. Depending on aMoveSettings, SetAxis either adds separate single-axis steps in
 * a fixed order or, for any other value, one combined step. X and Y steps use the XY maximum speed
 * from the settings, and a single A step uses the A axis maximum speed.
 */
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Positions
 {
  public class LocationAxis
   {
    private SMCSettings mySettings;

    public LocationAxis (SMCSettings aSettings)
     {
      mySettings = aSettings;
     }

    /// <summary>
    /// Value 1 adds X, Y, A; 2 adds Y, X, A; 3 adds A, X, Y; 4 adds A, Y, X; any other value goes
    /// to SetDirectAxis. Axes whose flag is false are skipped, so with 3, aX and aA true and aY
    /// false, AddA and then AddX are appended.
    /// </summary>
    public void SetAxis (StepList aMove, Position aPosition, bool aX, bool aY, bool aA, int aMoveSettings)
     {
      switch (aMoveSettings)
       { 
        case 3 :
         SetZAXYAxis (aMove, aPosition, aX, aY, aA);
         break;
         
        case 4 :
         SetZAYXAxis (aMove, aPosition, aX, aY, aA);
         break;
         
        case 1 :
         SetZXYAAxis (aMove, aPosition, aX, aY, aA);
         break;
         
        case 2 :
         SetZYXAAxis (aMove, aPosition, aX, aY, aA);
         break;
         
        default :
         SetDirectAxis (aMove, aPosition, aX, aY, aA);
         break;
       }       
     }

    private void SetZYXAAxis (StepList aMove, Position aPosition, bool aX, bool aY, bool aA)
     {
      if (aY)
       {
       	aMove.AddY ((float) aPosition.Y, (float) mySettings.MaximumSpeedXY);
       }
      if (aX)
       {
      	aMove.AddX ((float) aPosition.X, (float) mySettings.MaximumSpeedXY);
       }
      if (aA) 
       {
      	aMove.AddA ((float) aPosition.A, (float) mySettings.AxisA.MaximumSpeed);
       }
     }

    private void SetZXYAAxis (StepList aMove, Position aPosition, bool aX, bool aY, bool aA)
     {
      if (aX)
       {
      	aMove.AddX (aPosition.X, mySettings.MaximumSpeedXY);
       }
      if (aY)
       {
       	aMove.AddY (aPosition.Y, mySettings.MaximumSpeedXY);
       }
      if (aA) 
       {
      	aMove.AddA (aPosition.A, mySettings.AxisA.MaximumSpeed);
       }
     }

    private void SetZAYXAxis (StepList aMove, Position aPosition, bool aX, bool aY, bool aA)
     {
      if (aA)
       {
      	aMove.AddA (aPosition.A, mySettings.AxisA.MaximumSpeed);
       }
      if (aY)
       {
       	aMove.AddY (aPosition.Y, mySettings.MaximumSpeedXY);
       }
      if (aX)
       {
      	aMove.AddX (aPosition.X, mySettings.MaximumSpeedXY);
       }
     }

    private void SetZAXYAxis (StepList aMove, Position aPosition, bool aX, bool aY, bool aA)
     {
      if (aA)
       {
      	aMove.AddA (aPosition.A, mySettings.AxisA.MaximumSpeed);
       }
      if (aX)
       {
      	aMove.AddX (aPosition.X, mySettings.MaximumSpeedXY);
       }
      if (aY)
       {
      	aMove.AddY (aPosition.Y, mySettings.MaximumSpeedXY);
       }
     }

    /// <summary>
    /// Picks the one call that covers all set flags, testing the widest combination first; for
    /// example, aX and aA true gives a single AddXA. Combined calls use the XY maximum speed even
    /// when A is included, and only a lone A uses the A axis speed. With no flag set, nothing is
    /// added.
    /// </summary>
    private void SetDirectAxis (StepList aMove, Position aPosition, bool aX, bool aY, bool aA)
     {
      if (aX && aY && aA)
       {
      	aMove.AddXYA (aPosition.X, aPosition.Y, aPosition.A, mySettings.MaximumSpeedXY); 
       }
      else if (aX && aY)
       {
      	aMove.AddXY (aPosition.X, aPosition.Y, mySettings.MaximumSpeedXY);
       }
      else if (aX && aA)
       {
      	aMove.AddXA (aPosition.X, aPosition.A, mySettings.MaximumSpeedXY);
       }      
      else if (aY && aA)
       {
      	aMove.AddYA (aPosition.Y, aPosition.A, mySettings.MaximumSpeedXY);
       }
      else if (aX)
       {
      	aMove.AddX (aPosition.X, mySettings.MaximumSpeedXY);
       }
      else if (aY)
       {
      	aMove.AddY (aPosition.Y, mySettings.MaximumSpeedXY);
       }
      else if (aA)
       {
      	aMove.AddA (aPosition.A, mySettings.AxisA.MaximumSpeed);
       }
     }

   } // class end
 } // namespace end
