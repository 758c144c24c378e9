/*
 * Holds the controller settings as a tree of sub-settings objects, each exposed through a plain
 * get/set property. Every field starts with its own default instance, so a new
 * CustomerControlSettings returns no null from its getters until a setter stores null. The two
 * small serializable classes keep a password name and clause, and an adjust value.
 */
using System;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.Editor.Settings;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.Settings.SMC4D
{
  /// <summary>
  /// The public parameterless constructor and settable properties let serializers such as
  /// XmlSerializer create and fill this object.
  /// </summary>
  [Serializable]
  public class PasswordSettings
  {
    /// <summary>
    /// Strings start empty rather than null, so callers can read Length or compare them without a
    /// null check.
    /// </summary>
    private string myName = "";
    public PasswordSettings()
    {}
    public string Name
    {
      get
      {
        return myName;
      }
      set
      {
        myName = value;
      }
    }
    private string myClause = "";
    public string Clause
    {
      get
      {
        return myClause;
      }
      set
      {
        myClause = value;
      }
    }
  }
  [Serializable]
  public class DoubleX2Y2Settings
  {
    /// <summary>
    /// Stays 0.0 until it is set.
    /// </summary>
    private double myAdjust;
    public DoubleX2Y2Settings()
    {}
    public double Adjust
    {
      get
      {
        return myAdjust;
      }
      set
      {
        myAdjust = value;
      }
    }
  }
  /// <summary>
  /// Alle Eigenschaften des SMC4D
  /// </summary>
  public class CustomerControlSettings
  {
    private SMCSettings mySMCSettings = new SMCSettings();	    
    public SMCSettings SMCSettings
    {
      get
      {
        return mySMCSettings;
      }
      // Setters replace the whole sub-object; code that kept a reference to the previous instance
      // still sees its old values.
      set
      {
        mySMCSettings = value;
      }
    }

    private DoubleX2Y2Settings myDoubleX2Y2Settings = new DoubleX2Y2Settings();
    public DoubleX2Y2Settings DoubleX2Y2Settings
    {
      get
      {
        return myDoubleX2Y2Settings;
      }
      set
      {
        myDoubleX2Y2Settings = value;
      }
    }

    private ExternStartSignals myExternStartSignals = new ExternStartSignals();
    public ExternStartSignals ExternStartSignals
    {
      get
      {
        return myExternStartSignals;
      }
      set
      {
        myExternStartSignals = value;
      }
    }

    private AutoToolChangeSettings myAutoToolChangeSettings = new AutoToolChangeSettings();
    public AutoToolChangeSettings AutoToolChangeSettings
    {
      get
      {
        return myAutoToolChangeSettings;
      }
      set
      {
        myAutoToolChangeSettings = value;
      }
    }

    private AutoToolSettings myAutoToolSettings = new AutoToolSettings();
    public AutoToolSettings AutoToolSettings
    {
      get
      {
        return myAutoToolSettings;
      }
      set
      {
        myAutoToolSettings = value;
      }
    }

    private Z2Settings myZ2Settings = new Z2Settings();
    public Z2Settings Z2Settings
    {
      get
      {
        return myZ2Settings;
      }
      set
      {
        myZ2Settings = value;
      }
    }

    private ReferenceSMCSettings myReferenceSettings = new ReferenceSMCSettings();
    public ReferenceSMCSettings ReferenceSettings
    {
      get
      {
        return myReferenceSettings;
      }			
      set
      {
        myReferenceSettings = value;
      }
    }

    /// <summary>
    /// Each settings object creates its own Point4D default, so changing one object's axis lengths
    /// does not change another's.
    /// </summary>
    private Point4D myAxisLength = new Point4D(240 /*X_240*/, 330/*Y_330*/, 70/*Z_70*/, 20/*B_20*/);
    public Point4D AxisLength
    {
      get
      {
        return myAxisLength;
      }
      set
      {
        myAxisLength = value;
      }
    }
		
    private AutomaticallyMeasureZforZeroPointSettings myAutomaticallyMeasureZforZeroPointSettings = new AutomaticallyMeasureZforZeroPointSettings();
    public AutomaticallyMeasureZforZeroPointSettings AutomaticallyMeasureZforZeroPointSettings
    {
      get
      {
        return myAutomaticallyMeasureZforZeroPointSettings;
      }
      set
      {
        myAutomaticallyMeasureZforZeroPointSettings = value;
      }
    }

    private Pins myPins = new Pins();
    public Pins Pins
    {
      get
      {
        return myPins;
      }
      set
      {
        myPins = value;
      }
    }
  }  
}
