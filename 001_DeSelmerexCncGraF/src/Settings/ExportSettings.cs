/*
 * Serializable export options: a flight height kept as text with default "2", and three flags that
 * start true.
 */
using System;

namespace De.Selmerex.CncGraF.Settings
 {
  [Serializable]
  public class ExportSettings
   {
    /// <summary>
    /// Stored as a string and not parsed here, so any text is accepted.
    /// </summary>
    private string myDinFlightHeight = "2";
    private bool myDinVectors = true;
    private bool myDxfVectors = true;
    private bool myFace3D = true;

    public ExportSettings ()
     { }

    public string DinFlightHeight
     {
      get { return myDinFlightHeight; }
      set { myDinFlightHeight = value; }
     }

    public bool DinVectors
     {
      get { return myDinVectors; }
      set { myDinVectors = value; }
     }

    public bool DxfVectors
     {
      get { return myDxfVectors; }
      set { myDxfVectors = value; }
     }

    public bool Face3D
     {
      get { return myFace3D; }
      set { myFace3D = value; }
     }
   }
 }
