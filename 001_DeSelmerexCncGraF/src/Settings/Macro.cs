using System;
using System.Collections;
using System.Xml.Serialization;

using De.Selmerex.CncGraF.SMC4D.Macros;
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.CncGraF.Settings
{
  /// <summary>
  /// Alle Eigenschaften die beim drücken eines Keys A-D ausgeführt werden.
  /// </summary>
  [Serializable]
  public class Macro
  {
    private bool myStartIf = false;	// Nur ausführen wenn Pin aPin 'einschaltet'. In ein Hexadezimalzahl kann bis zu 7 Pins eingelesen werden
    public bool StartIf
    {
      get
      {
        return myStartIf;
      }
      set
      {
        myStartIf = value;
      }
    }

    /// <summary>
    /// By default the condition is off and uses pin 5 with inversion on.
    /// </summary>
    private byte myStartIfPin  = 5;
    public byte StartIfPin
    {
      get
      {
        return myStartIfPin;
      }
      set
      {
        myStartIfPin = value;
      }
    }

    private bool myStartIfPinInvert = true;
    public bool StartIfPinInvert
    {
      get
      {
        return myStartIfPinInvert;
      }
      set
      {
        myStartIfPinInvert = value;
      }
    }

    /// <summary>
    /// Gibt die möglichen Einstellungen für das Anfahren vor dem 
    /// Starten des Macros\n
    /// None: Es erfolgt kein Anfahren vor dem Starten des Macros\n
    /// AtBeginning: Anfahren vor dem Starten des Macros auf Position: X=0 Y=0 und Z=2 mm\n
    /// </summary>
    public enum Reference
    {
      /// <summary>
      /// Es erfolgt kein Anfahren vor dem Starten des Macros
      /// </summary>
      None = 0,
      /// <summary>
      /// Anfahren vor dem Starten des Macros auf Position: X=0 Y=0 und Z=2 mm
      /// </summary>
      AtBeginning = 1
    }

    /// <summary>
    /// The default is None, so no approach move is made before the macro unless this is changed.
    /// </summary>
    private Reference myReference = Reference.None;
    public Reference ReferenceMove
    {
      get
      {
        return myReference;
      }
      set
      {
        myReference = value;
      }
    }

    private bool mySpeedReference = false;  // False: Startet das Macro gleich mit einem Arbeitsvorschub | True: Startet erst nach der "neuen Grundstellung"
    public bool SpeedReference
    {
      get
      {
        return mySpeedReference;
      }
      set
      {
        mySpeedReference = value;
      }
    }

    /// <summary>
    /// XmlElement writes each entry as a repeated Step element directly inside Macro, with no
    /// wrapper element. Only Step is declared, so any other item type in the list makes XML
    /// serialization fail.
    /// </summary>
    private ArrayList myStepList = new ArrayList();
    /// <summary>
    /// Gibt die Stepliste zurück
    /// </summary>
    [XmlElement("Step", Type = typeof(Step))]
    public ArrayList StepList
    {
      get
      {
        return myStepList;
      }
      set
      {
        myStepList = value;
      }
    }
		
    /// <summary>
    /// There is no initializer, so MacroZero is null until it is set or loaded.
    /// </summary>
    private MacroZero myMacroZero;
    /// <summary>
    /// Set, Get
    /// </summary>
    public MacroZero MacroZero
    {
      get
      {
        return myMacroZero;
      }
      set
      {
        myMacroZero = value;
      }
    }
  }	// Class Macro
}  // namespace De.Selmerex.CncGraF.Settings
