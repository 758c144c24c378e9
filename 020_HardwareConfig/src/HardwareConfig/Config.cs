/*
 * Holds the settings shared between the hardware dialog and the program entry point, and stores
 * them as XML in the user's local application data folder. Load returns a fresh default instance
 * when the file is missing or cannot be read. After the dialog has closed, Save writes the
 * instance back. The dialog changes the properties while it is open, so the object passed to Save
 * is the same one Load produced.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace HardwareConfig
{
  public class Config
	{
    public const string C_NameofCncGraF = "NC-TARN(Y)";

    private bool myStarted = false;
    private bool myShowThisDialogBevorAppStart = false;
    /// <summary>
    /// Readonly, so XmlSerializer neither writes nor reads it; it and the two paths below are
    /// rebuilt on each construction.
    /// </summary>
    public readonly string ConfigFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Tarnwerk Systems\\NC-TARN(Y)\\hc.xml";
    public readonly string AppFile = Path.Combine(Application.StartupPath, "cnc.exe");
    public readonly string HCFile = Path.Combine(Application.StartupPath, "hc.exe");
    private string myCNCVersion = "";
    /// <summary>
    /// -1 means no controller chosen; the dialog uses 0 and 1 as combo box indices, so any other
    /// stored value makes the combo box throw when the dialog starts.
    /// </summary>
    private int mySelectedVersion = -1;

    public Config()
    {
    }

    public bool Started
    {
      get
      {
        return myStarted;
      }
      set
      {
        myStarted = value;
      }
    }
    
    public string CNCVersion
    {
      get
      {
        return myCNCVersion;
      }
      set
      {
        myCNCVersion = value;
      }
    }
    
    public int SelectedVersion
    {
      get
      {
        return mySelectedVersion;
      }
      set
      {
        mySelectedVersion = value;
      }
    }

    public bool ShowThisDialogBevorAppStart
    {
      get
      {
        return myShowThisDialogBevorAppStart;
      }
      set
      {
        myShowThisDialogBevorAppStart = value;
      }
    }

    public static Config Load()
    {
      Config objBuffer = new Config();
        
      if (File.Exists(objBuffer.ConfigFile))
      {
        XmlTextReader objXMLReader = null;
        try
        {
          XmlSerializer objSerializer = new XmlSerializer(typeof(Config));
          objXMLReader = new XmlTextReader(objBuffer.ConfigFile);
          objXMLReader.XmlResolver = null;

          // If the serializer throws, objBuffer keeps the defaults built above, and the final
          // return hands those back.
          objBuffer = objSerializer.Deserialize(objXMLReader) as Config;
          objSerializer = null;
  
          return objBuffer;
        }
        catch
        {
        }
        finally
        {
          // Datasource freigeben
          if (objXMLReader != null)
            objXMLReader.Close();
  
          // um sicher zu gehen den Speicher leeren.
          GC.Collect(GC.MaxGeneration);
        }
      }
      
      return objBuffer;
    }

    /// <summary>
    /// Errors are ignored. The writer does not create the folder, so it is created first.
    /// </summary>
    public static void Save(Config aConfig)
    {
      XmlTextWriter objXMLWriter = null;
      try
      {
        XmlSerializer objSerializer = new XmlSerializer(typeof(Config));
        Directory.CreateDirectory(Path.GetDirectoryName(aConfig.ConfigFile));
        objXMLWriter = new XmlTextWriter(aConfig.ConfigFile, null);
        objXMLWriter.Formatting = Formatting.Indented;
        objXMLWriter.IndentChar = ' ';

        objSerializer.Serialize(objXMLWriter, aConfig);
      }
      catch
      {
      }
      finally
      {
        // Datasource freigeben
        if (objXMLWriter != null)
          objXMLWriter.Close();
      }
    }
  }
}
