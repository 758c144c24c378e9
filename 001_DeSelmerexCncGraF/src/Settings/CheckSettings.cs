/*
 * Serializable set of thirteen on/off flags. Each flag is exposed as a property whose setter
 * stores the value unchecked, so any meaning the flags carry lies in the code that reads them.
 */
using System;

namespace De.Selmerex.CncGraF.Settings
 {
  [Serializable]
  public class CheckSettings
   {
    /// <summary>
    /// Defaults for a new instance: ten flags start true, while CloseMessage,
    /// ReferenceBevorProgrammEnd and SpindleOn start false.
    /// </summary>
    private bool myAutoToolStatus = true;
    private bool myCloseMessage = false;
    private bool myReferenceBevorProgrammEnd = false;
    private bool mySpindleOn = false;
    private bool myClampingDevice = true;
    private bool myStartReference = true;
    private bool myDrawingPosition = true;
    private bool myMaterialPosition = true;
    private bool myM03 = true;
    private bool myZeroXOverride = true;
    private bool myZeroYOverride = true;
    private bool myZeroZOverride = true;
    private bool myZeroAOverride = true;

    /// <summary>
    /// The parameterless constructor leaves every flag at its field default.
    /// </summary>
    public CheckSettings ()
     {

     }

    public bool AutoToolStatus
     {
      get { return myAutoToolStatus; }
      set { myAutoToolStatus = value; }
     }

    public bool CloseMessage
     {
      get { return myCloseMessage; }
      set { myCloseMessage = value; }
     }

    public bool ReferenceBevorProgrammEnd
     {
      get { return myReferenceBevorProgrammEnd; }
      set { myReferenceBevorProgrammEnd = value; }
     }

    public bool SpindleOn
     {
      get { return mySpindleOn; }
      set { mySpindleOn = value; }
     }

    public bool ClampingDevice
     {
      get { return myClampingDevice; }
      set { myClampingDevice = value; }
     }

    public bool StartReference
     {
      get { return myStartReference; }
      set { myStartReference = value; }
     }

    public bool DrawingPosition
     {
      get { return myDrawingPosition; }
      set { myDrawingPosition = value; }
     }

    public bool MaterialPosition
     {
      get { return myMaterialPosition; }
      set { myMaterialPosition = value; }
     }

    public bool M03
     {
      get { return myM03; }
      set { myM03 = value; }
     }

    /// <summary>
    /// The four override flags for X, Y, Z and A all start true and are set independently of each
    /// other.
    /// </summary>
    public bool ZeroXOverride
     {
      get { return myZeroXOverride; }
      set { myZeroXOverride = value; }
     }

    public bool ZeroYOverride
     {
      get { return myZeroYOverride; }
      set { myZeroYOverride = value; }
     }

    public bool ZeroZOverride
     {
      get { return myZeroZOverride; }
      set { myZeroZOverride = value; }
     }

    public bool ZeroAOverride
     {
      get { return myZeroAOverride; }
      set { myZeroAOverride = value; }
     }
   }
 }
