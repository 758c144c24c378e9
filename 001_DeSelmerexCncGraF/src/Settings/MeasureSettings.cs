/*
 * Serializable measuring options: two flags for moves after measuring that start true,
 * FreePuffPermanently starting false, and SecurityZHeight defaulting to 5.
 */
using System;

namespace De.Selmerex.CncGraF.Settings
 {
  [Serializable]
  public class MeasureSettings
   {
    private bool myFreePuffPermanently = false;
    private bool myAfterMeasureMoveFromRestrictedArea = true;
    /// <summary>
    /// An int with no range check, so zero or negative values are stored as given.
    /// </summary>
    private int mySecurityZHeight = 5;
    private bool myAfterMeasureMoveToZeroPoint = true;

    public MeasureSettings ()
     {

     }

    public bool AfterMeasureMoveFromRestrictedArea
     {
      get { return myAfterMeasureMoveFromRestrictedArea; }
      set { myAfterMeasureMoveFromRestrictedArea = value; }
     }

    public int SecurityZHeight
     {
      get { return mySecurityZHeight; }
      set { mySecurityZHeight = value; }
     }

    public bool FreePuffPermanently
     {
      get { return myFreePuffPermanently; }
      set { myFreePuffPermanently = value; }
     }
    public bool AfterMeasureMoveToZeroPoint
     {
      get { return myAfterMeasureMoveToZeroPoint; }
      set { myAfterMeasureMoveToZeroPoint = value; }
     }
   }
 }
