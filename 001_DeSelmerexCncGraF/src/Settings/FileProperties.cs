/*
 * Serializable file-related options: flags for reopening and file type, the last file type, a size
 * value, and one nested property object per file format. Each nested object is created by its
 * field initializer, so a new instance returns no null from those getters unless a setter stores
 * null.
 */
using System;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.Settings
 {
  [Serializable]
  public class FileProperties
   {
    private bool myLoadLastFileAutomatically = false;
    private bool mySetLastFileType = false;
    private bool myViewUnitScalWindow = false;

    /// <summary>
    /// Kept with its leading dot; the default is ".plt".
    /// </summary>
    private string myLastFileType = ".plt";

    // Größe der Dateien
    private int myFileSize = 30;

    //SiebMaier File
    private SiebMaierProperties mySiebMaierProperties = new SiebMaierProperties ();

    // Din File
    private DinProperties myDinProperties = new DinProperties ();
    
    // DXF
    private DXFProperties myDXFProperties = new DXFProperties ();

    // AI File                           
    private AIProperties myAIProperties = new AIProperties ();
    
    // Hpgl
    private HpglProperties myHpglProperties = new HpglProperties ();
    
    /// <summary>
    /// Relies entirely on the field initializers for defaults, including FileSize 30 and all three
    /// flags false.
    /// </summary>
    public FileProperties ()
     { }

    public bool LoadLastFileAutomatically
     {
      get { return myLoadLastFileAutomatically; }
      set { myLoadLastFileAutomatically = value; }
     }

    public bool SetLastFileType
     {
      get { return mySetLastFileType; }
      set { mySetLastFileType = value; }
     }
    
    public string LastFileType
     {
      get { return myLastFileType; }
      set { myLastFileType = value; }
     }

    public bool ViewUnitScalWindow
     {
      get { return myViewUnitScalWindow; }
      set { myViewUnitScalWindow = value; }
     }
       
    public int FileSize
     {
      get { return myFileSize; }
      set { myFileSize = value; }
     }
    
    /// <summary>
    /// The format setters replace the nested object as a whole rather than merging its values.
    /// </summary>
    public SiebMaierProperties SiebMaierProperties
     {
      get { return mySiebMaierProperties; }
      set { mySiebMaierProperties = value; }
     }

    public DinProperties DinProperties
     {
      get { return myDinProperties; }
      set { myDinProperties = value; }
     }
    
    public DXFProperties DXFProperties
     {
      get { return myDXFProperties; }
      set { myDXFProperties = value; }
     }
    
    public AIProperties AIProperties
     {
      get { return myAIProperties; }
      set { myAIProperties = value; }
     }
    
    public HpglProperties HpglProperties
     {
      get { return myHpglProperties; }
      set { myHpglProperties = value; }
     }
   }
 }
