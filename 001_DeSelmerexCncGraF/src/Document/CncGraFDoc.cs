/*
 * Acts as the document controller between the main application object and the CNC editor, opening,
 * reloading, inserting, saving and exporting drawing files and then rebuilding the editor, views
 * and syntax editor from the result. A file read goes from Load or the file dialog into Set, which
 * records path and type and calls Create; Create runs the data, unit, tool, editor-init, drawing
 * and 3D-update steps in a fixed order. The myActive flag is cleared during every file operation
 * so that FileChange, which watches the loaded file's write time, does not start a reload in the
 * middle of one. It also loads tool lists and resource strings and icons, and checks whether
 * points or the drawing fit the machine or scan area.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Drawing;

namespace De.Selmerex.CncGraF.Document
{
	using Help;
	using Utility.Formulary;
	using Utility.CNC;
	using Settings;
	using SMC4D;
	using SMC4D.Positions;
	using Dialog;
	using Creator.Settings;
	using Creator.File;
	using Utility.Tools;
	using Editor;
	using GlView;
	using Editor.Selector;
	using Editor.Edit;
	using SMC4D.Joystick;
	using SMC4D.Keypad;
	using SMC4D.Scan.Area;
	using Grf4;
  using De.Selmerex.SMC4D.Basics;
  
  
	public class CncGraFDoc
    {
    /// <summary>
    /// Configuration folder that tool lists, scan settings and the reader's scratch file are read
    /// from and written to, fixed once per instance.
    /// </summary>
    public readonly string CurrentDirectory = new C_cncGraF().ConfigDirectory;

    #region member
	  /// <summary>
	  /// Owning application; nearly every UI, view and editor call is routed through it, and the
	  /// CncEditor property reads the editor from it on each access.
	  /// </summary>
	  private CncGraFApp myParent = null;
		private Pause myPause = new Pause();
    private string myFullPath = "";
    private string myFileType = "";
    private string myFullDrillPath = "";
    /// <summary>
    /// Set once the current file's text is in the syntax editor, so that LoadTextToSyntaxEditor
    /// does nothing on later calls until DeleteTextInSyntaxEditor clears it.
    /// </summary>
    private bool myTextLoaded = false;
		private GeneralSettings mySettings = new GeneralSettings();
    private DialogUpdater myDialogUpdater = null;
    private CoordinateAdmin myCoordinateAdmin = null;
    private ExtStartSignal myExtStartSignal = null;
    /// <summary>
    /// Snapshot of the loaded file taken in Set; FileChange compares its LastWriteTime with the
    /// file on disk, and a null value disables that check.
    /// </summary>
    private FileInfo myFileInfo = null;
    private RunTime myRunTime = null;
    private JoystickExecutor myJoystickExecutor = null;
    private KeyExecutor myKeyExecutor = null;
    private KeyManager myKeyManager = null;
    private ScanData myScanData = null;
    private Connector myConnector = null;
    /// <summary>
    /// Cleared for the length of each load, save, insert or export and restored in finally blocks,
    /// so that FileChange ignores the file while this class is using it.
    /// </summary>
    private bool myActive = true;
    /// <summary>
    /// Records whether the last single-argument GetResourceString call reached the resource manager
    /// without an exception.
    /// </summary>
    private bool myIsResourceString = false;
    #endregion member

    #region constructor
    /// <summary>
    /// A null settings argument is replaced by fresh GeneralSettings, so Settings is never null
    /// after construction; RunTime is the only helper built here, and the rest wait for Init.
    /// </summary>
    public CncGraFDoc(CncGraFApp aParent, GeneralSettings aSettings)
    {
      myParent = aParent;
      if (aSettings == null)
        mySettings = new GeneralSettings();
      else
        mySettings = aSettings;

      myRunTime = new RunTime(myParent);
    }
    #endregion constructor

    #region property
    public JoystickExecutor JoystickExecutor
    {
      get { return myJoystickExecutor; }
    }

    public KeyExecutor KeyExecutor
    {
      get { return myKeyExecutor; }
    }

    public KeyManager KeyManager
    {
      get { return myKeyManager; }
    }

    public ScanData ScanData
    {
      get { return myScanData; }
      set { myScanData = value; }
    }


    /// <summary>
    /// Returns true only when the drawing's extents, converted to millimetres, lie inside the scan
    /// rectangle that starts at the editor's zero position. Example: zero X 10 and AreaX 100 accept
    /// drawing X values from 10 to 110, while a maximum X of 111 returns false. Without scan data
    /// the result is always false.
    /// </summary>
    public bool IsDrawingInScanArea()
    {
      if (myScanData == null)
        return false;

      // The file-unit maximum and minimum of the vectors are scaled by the selected XY factor into
      // millimetres, so they can be compared with the machine-side zero and the scan area.
      PointD aMax = CncEditor.Calculation.GetPointFFromFileToMM(CncEditor.Settings.Unit,
                                                                CncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                CncEditor.GetVectors().Max.X, CncEditor.GetVectors().Max.Y);
      PointD aMin = CncEditor.Calculation.GetPointFFromFileToMM(CncEditor.Settings.Unit,
                                                                CncEditor.Settings.Factor.GetSelectedFactorXY(),
                                                                CncEditor.GetVectors().Min.X, CncEditor.GetVectors().Min.Y);
      Position aPosition = CncEditor.Edit.Positions.GetZero();

      // The upper bounds are zero plus area size, and the lower bounds are the zero position
      // itself. Being exactly on a bound still counts as inside.
      if (myScanData.ScanSettings.AreaX+aPosition.X < aMax.X || myScanData.ScanSettings.AreaY+aPosition.Y < aMax.Y
          || aMin.X < aPosition.X || aMin.Y < aPosition.Y)
        return false;

      return true;
    }


		public DialogUpdater Dialog
		{
      get { return myDialogUpdater; }
		}

    public CoordinateAdmin CoordinateAdmin
    {
      get { return myCoordinateAdmin; }
      set { myCoordinateAdmin = value; }
    }

    public Editor.CncEditor CncEditor
    {
      get { return myParent.CNCEditor; }
    }

    public string FullPath
    {
      get { return myFullPath; }
      set { myFullPath = value; }
    }

    public string FileType
    {
      get { return myFileType; }
      set { myFileType = value; }
    }

    public string FullDrillPath
    {
      get { return myFullDrillPath; }
      set { myFullDrillPath = value; }
    }

		public GeneralSettings Settings
		{
			get	{	return mySettings; }
			set { mySettings = value; }
		}

		public Connector Connector
		{
			get { return myConnector; }
		}

    public Pause Pause
    {
      get { return myPause; }
      set { myPause = value; }
    }

    public RunTime RunTime
    {
      get{ return myRunTime; }
    }

    public ExtStartSignal ExtStartSignal
    {
      get { return myExtStartSignal; }
    }
    #endregion property

    #region method
    /// <summary>
    /// Init.SandDockManager
    /// </summary>
    private void InitSandDockManager()
    {
      // An empty stored layout leaves the dock manager untouched. Exceptions from applying a
      // stored layout are swallowed, so a layout that cannot be applied does not stop Init.
      if (mySettings.SandDockLayout303.Length > 0)
      {
        try
        {
          myParent.SandDockManager.SetLayout(mySettings.SandDockLayout303);
        }
        catch
        {}
      }
    }


    /// <summary>
    /// Replaces the pause object and clears the pause state in both the milling polygon list and
    /// the drill list, so none of them keeps the old pause.
    /// </summary>
    public void DelPause()
    {
      myPause = new Pause();
      this.CncEditor.Edit.Radius.GetMillPolygonList().DelPause();
      this.CncEditor.GetDrills().DelPause();
    }


    /// <summary>
    /// Must run before Create or any file load, because Create relies on the dialog updater, and
    /// the connector is given the coordinate admin's absolute global position. The free
    /// serial-number list is passed through to the connector unchanged.
    /// </summary>
    public void Init(string[] aFreeSNList)
    {
      InitSandDockManager();

      //Init Dialog Updater
      myDialogUpdater = new DialogUpdater(this);
      //Init Coordinate-Class
      myCoordinateAdmin = new CoordinateAdmin(myParent, 4);
      //Init Connector-Class
			myConnector = new Connector(this.Settings.SMC,
																	myCoordinateAdmin.AbsolutGlobPosition, aFreeSNList);
			//Init ExtStartSignal-Class
			myExtStartSignal = new ExtStartSignal(myParent);
    }

    /// <summary>
    /// Init input devices keypad and joystick
    /// </summary>
    public void CreateInputDevices()
    {
      // Guarded by the key manager, so the keypad and joystick objects are built only on the first
      // call even though Create calls this for every file.
      if (myKeyManager == null)
      {
        myKeyManager = new KeyManager(this);
        myKeyExecutor = new KeyExecutor(myParent);

        // Joystick errors are swallowed. If the constructor throws, the executor stays null; if
        // only Init throws, it stays set but its Init did not finish.
        try
        {
          myJoystickExecutor = new JoystickExecutor(myParent);
          myJoystickExecutor.Init();
        }
        catch
        {}
      }
    }


    /// <summary>
    /// Load File-Data and Init CncEditor
    /// </summary>
    /// <param name="aFileReader">FileReader-Instance</param>
		/// <param name="aViewUnitDialog">View Unit Dialog</param>
    public void Create(FileReader aFileReader, bool aViewUnitDialog, bool aTextLoad, bool aRedraw)
    {
			//Init Coordinates
			InitCoordinates();

      //Init Data-Class
			Data aData = new Data(myParent, myDialogUpdater);
			// Hands the reader's data to the editor before tools are loaded, so the later Check
			// call sees both the file data and the tool lists.
			aData.Set(aFileReader);

			//SetUnitDialog
			if (aViewUnitDialog)
      {
        // With ResetFactor on, the factor type is set back to 0 before the unit is applied, so the
        // unit dialog starts from that type and not from the previous file's choice.
        if(myParent.Document.Settings.Editor.Factor.ResetFactor)
        {
          mySettings.Editor.Factor.Type = 0; // Last Factor
        }

				// When aViewUnitDialog is false, as for Reload(bool), this step is skipped and the
				// unit from the previous file stays in effect.
				aData.SetUnit(myParent, aFileReader);

				// The scaling window opens only when the unit dialog was requested and the
				// file-type settings allow it.
				if (mySettings.FileType.ViewUnitScalWindow)
        {
          UnitSettings aUnitSettings = new UnitSettings(myParent);
          aUnitSettings.Show(false, false);
        }
			}

      //Init input devices
      CreateInputDevices();

      //Load Tools
      LoadTools(aFileReader);

      //Check and get ToolList and ToolTable
			aData.Check(myParent, aFileReader, IsGrfFile());

			//Init CncEditor-Class
			CncEditor.Init(new PointF3D((float)myCoordinateAdmin.GetAbsolutX(),
												(float)myCoordinateAdmin.GetAbsolutY(),
												(float)myCoordinateAdmin.GetAbsolutZ()));

      //DarwingStartPosition
      if (myFileType.Length > 0 && myFileType != "*.grf4")
      {
        // Drawing start positions are applied only for files with a known type other than the
        // native grf4 format.
        StartPosition aStartPosition = new StartPosition(this);
        aStartPosition.Set();
      }
        
      //Init Messages
      InitMessages();
          
      //Draw and show
      if (CncEditor.GetVectors().G41G42Tools.Count == 0)
      {
        // Drawing and the 3D update are skipped while the file uses G41/G42 radius tools; in that
        // case Set opens the radius-correction dialog after Create returns. aRedraw is true for
        // reloads, which zoom to fit, and false for first loads, which redraw the current view.
        if (aRedraw)
          myParent.CNCEditor.View.Draw(Editor.View.Drawing.ZoomAll);
        else
          myParent.CNCEditor.View.Draw(Editor.View.Drawing.Redraw);
      }

			//Load Textfile to Syntax-Editor
			if (aTextLoad)
			{
        // The old text is always cleared on a text load, but the new text is read only while the
        // editor window is open; otherwise myTextLoaded stays false and a later
        // LoadTextToSyntaxEditor call can fill it.
        DeleteTextInSyntaxEditor();
        if (myParent.DockableWindowEditor.IsOpen)
          LoadTextToSyntaxEditor();
			}
      
      //Show Basic-Line in 3D-View
      if (CncEditor.GetVectors().G41G42Tools.Count == 0)
      {
        if (aRedraw)
          myParent.Update3Dlines(GLView.ZommType.Redraw);
        else
          myParent.Update3Dlines(GLView.ZommType.GetZCenter);

        //Update 3D-View and Position-Dialog
        myParent.Update3DViewAndPositions(true);
      }

			//Enable CncGraF-Dialog if Closed
			myParent.EnableDialogs(true);

      //force garbage collection and release all unused classes
      GC.Collect();
    }


    private void InitMessages()
    {
      // Editor selection and edit events are forwarded to the status dialog and the 3D line view.
      // The subscriptions are made on each Create call.
      CncEditor.Edit.SelectorRectPreparer.OnSelectedModus += new SelectorRectPreparer.SelectedModusEvent(Selector_OnSelectedModus);
      CncEditor.Edit.SelectorRectPreparer.SelectorMake.OnEditorEventHandler += new SelectorMake.EditorEventHandler(SelectorMake_OnEditorEventHandler);
      CncEditor.Edit.Insert.OnEditorEventHandler += new Editor.Edit.Insert.EditorEventHandler(SelectorMake_OnEditorEventHandler);
    }


    /// <summary>
    /// Write selectr-point to Status-bar
    /// </summary>
    private void Selector_OnSelectedModus(object source, SelectedEventArgs e)
    {
      //Write selectr-point to Status-bar
      myParent.SelectDialog(e.SelectModus);
    }

    /// <summary>
    /// Update 3D-View after editor change
    /// </summary>
    private void SelectorMake_OnEditorEventHandler(object source, EditorEventArgs e)
    {
      // Any edit made through the selector or an insert rebuilds the 3D lines with a redraw zoom,
      // so the 3D view follows the 2D editor.
      myParent.Update3Dlines(GLView.ZommType.Redraw);
    }
   

    /// <summary>
    /// Load file content to SyntaxEditor
    /// </summary>
    public void LoadTextToSyntaxEditor()
    {
			// Runs only for a file with a path that has not yet been loaded into the syntax
			// editor.
			if (myFullPath.Length > 0 && ! myTextLoaded)
			{
        FileInfo fi = new FileInfo(myFullPath);
				// The size limit setting is counted in units of 1,000,000 bytes; a setting of 2
				// accepts files smaller than 2,000,000 bytes. Larger files leave the editor empty
				// and myTextLoaded false.
				if (fi.Length < mySettings.TextEditor.SyntaxEditorMaxFileSize * 1000000)
				{
					// The flag is set even for types whose text is not loaded, so a grf4 or other
					// file does not retry on each call.
					myTextLoaded = true;
					if (myFileType == "*.nc;*.ncp")
					{
						myParent.SyntaxEditor.Document.LoadFile(myFullPath);
            myParent.LoadSyntaxEditorXmlLanguageDefinition(CncGraFApp.Language.Din66025);
					}
					if (myFileType == "*.plt")
					{
						myParent.SyntaxEditor.Document.LoadFile(myFullPath);
            myParent.LoadSyntaxEditorXmlLanguageDefinition(CncGraFApp.Language.Hpgl);
					}
					// Only the two text formats, DIN (nc/ncp) and HPGL (plt), get their content
					// and matching syntax colouring; all other types just switch the colouring
					// off.
					if (myFileType != "*.nc;*.ncp" && myFileType != "*.plt")
            myParent.LoadSyntaxEditorXmlLanguageDefinition(CncGraFApp.Language.None);
				}
			}
    }


    /// <summary>
    /// Delete content in Syntax-Editor
    /// </summary>
    private void DeleteTextInSyntaxEditor()
    {
      myParent.SyntaxEditor.Text = "";
      myTextLoaded = false;
    }


    /// <summary>
    /// Load Tools
    /// </summary>
    /// <param name="aFileReader">Data from Loaded File</param>
    public void LoadTools(FileReader aFileReader)
    {
      //Load Ask
      if (myFileType == "*.grf4")
      {
        // For a grf4 file the user is asked first. A Yes answer returns at once and keeps the tool
        // lists the file reader loaded, so the stored tools are not read.
        if (myParent.ShowYesNo("cncGraF_90",
                               90, "'" + Path.GetFileName(myFullPath) + "'",
                               MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
        {
          return;
        }
      }
      
      ToolSettings aToolSettings = new ToolSettings(myParent);
      
      //Load Vector-Tools
      ToolList aVectorTools = aToolSettings.Load(CurrentDirectory + "\\vectortools.xml");
      
      //Load Drill-Tools
      CncEditor.GetDrills().Tools = aToolSettings.Load(CurrentDirectory + "\\drilltools.xml");

      //Get DIN-Tool-Diameter if exist
      if ((myFileType == "*.nc;*.ncp") && (aFileReader != null))
      {
        // For DIN files, each tool number in the TxxListWithD setting is used as an index into
        // both lists, and the diameter read from the file replaces the stored one. Example: if 3
        // is in the list, stored tool 3 takes the diameter of tool 3 from the file.
        foreach (byte aToolNo in this.mySettings.FileType.DinProperties.TxxListWithD)
        {
          ((ToolProperty)aVectorTools.List[aToolNo]).Diameter = ((ToolProperty)aFileReader.Vectors.Tools.List[aToolNo]).Diameter;
        }
      }
      CncEditor.GetVectors().Tools = aVectorTools;
    }



    /// <summary>
    /// Load Blank        
    /// </summary>
    public void LoadDefaultScan()
    {
      // A missing scan.xml is not an error; the scan settings are simply left as they are.
      if (File.Exists(CurrentDirectory + "\\scan.xml"))
      {
        ScanMaterial aScanMaterial = new ScanMaterial(myParent);
        aScanMaterial.Load(CurrentDirectory + "\\scan.xml");
      }
    }


    /// <summary>
    /// Load File
    /// </summary>
    public void Load(string aFileName, string aType, bool aViewUnitDialog, bool aTextLoad, bool aReload)
    {
      // Blocks FileChange until the finally block runs, so the file being read does not look like
      // an outside change.
      myActive = false;

      //Set ZeroPosition for (g) or (G) Code
      SetStartPositionForGCodes();

      // The reader is given the editor's current vector tools and a scratch file in the
      // configuration folder; it is created before the try block, so the catch can still name the
      // file in its message.
      FileReader aFileReader = new FileReader(this,
                                                this.mySettings.FileType,
                                                this.myParent.CNCEditor.GetVectors().Tools,
                                                this.CurrentDirectory + "\\cnc.$$$", true, true, true);
      aFileReader.Reload = aReload;

      try
			{
				aFileReader.Open(myParent, this.myParent.Document.GetHelpSettings("Options.htm"), aFileName, aType, "NC-EAS(Y)");
				// Only FileException is handled here; other exceptions pass to the caller, but the
				// finally block still sets myActive back to true.
				this.Set(aFileReader, aViewUnitDialog, aTextLoad, aReload);
			}
			catch (FileException aEx)
			{
				this.SetFileException(aFileReader, aEx);
			}
			finally
      {
        myActive = true;
      }
    }


    /// <summary>
    /// Set ZeroPosition for (g) or (G) Code
    /// </summary>
    private void SetStartPositionForGCodes()
    {
      // DIN files are read relative to the zero position: a used zero is converted from
      // millimetres to file units with factor 1.0, and an unused zero makes the offset 0 on all
      // four axes.
      if (this.CncEditor.Edit.Positions.IsZeroUsed())
      {
        Position aZeroPosition = this.CncEditor.Edit.Positions.GetZero();
        PointD4D aZeroPositionFromMM = this.CncEditor.Calculation.GetPointFromMMToFile(1.0, aZeroPosition.X,
                                                                                       aZeroPosition.Y,
                                                                                       aZeroPosition.Z,
                                                                                       aZeroPosition.A);

        this.mySettings.FileType.DinProperties.ZeroPosition.X = aZeroPositionFromMM.X;
        this.mySettings.FileType.DinProperties.ZeroPosition.Y = aZeroPositionFromMM.Y;
        this.mySettings.FileType.DinProperties.ZeroPosition.Z = aZeroPositionFromMM.Z;
        this.mySettings.FileType.DinProperties.ZeroPosition.A = aZeroPositionFromMM.A;
      }
      else
      {
        this.mySettings.FileType.DinProperties.ZeroPosition.X = 0;
        this.mySettings.FileType.DinProperties.ZeroPosition.Y = 0;
        this.mySettings.FileType.DinProperties.ZeroPosition.Z = 0;
        this.mySettings.FileType.DinProperties.ZeroPosition.A = 0;
      }

    }


    /// <summary>
    /// Load File
    /// </summary>
    public void Load(string aFileName, bool aReload)
    {
      // Files that do not exist are ignored without a message, and the type "*.*" leaves it to the
      // reader to detect the format.
      if (File.Exists(aFileName))
        Load(aFileName, "*.*", true, true, aReload);
    }


    /// <summary>
    /// Load File from Last-File list
    /// </summary>
    public void Load(int aNumber, bool aReload)
    {
      // aNumber must be a valid index into the last-file list. A file that no longer exists is
      // reported, removed from the list and the menu is refreshed, so later indices move down by
      // one.
      LastFileInfo aFileInfo = (LastFileInfo)this.mySettings.LastFile[aNumber];
      if (File.Exists(aFileInfo.FullPath))
        Load(aFileInfo.FullPath, aFileInfo.FileType, true, true, aReload);
      else
      {
        myParent.ShowOK("cncGraF_6", 6, aFileInfo.FullPath, MessageBoxIcon.Exclamation);
        this.mySettings.LastFile.RemoveAt(aNumber);
        myDialogUpdater.UpdateLastFiles(myParent);
      }
    }


    /// <summary>
    /// Load File from OpenVenteFile-Dialog
    /// </summary>
    public void Load(bool aReload)
    {
      DialogResult aDR;
      // The dialog object is built once outside the loop, so a retry reopens the same dialog and
      // keeps the start folder.
      FileChoice aFileChoice = new FileChoice(myParent, true, true);
      if (this.mySettings.BaseDirectory.Use && this.mySettings.BaseDirectory.Directory.Length > 0)
        aFileChoice.InitialDirectory = this.mySettings.BaseDirectory.Directory;

      // Only a No result ends the loop. A successful open or a cancelled dialog leaves aDR at No,
      // and a Yes from the error question opens the dialog again.
      do
      {
        aDR = DialogResult.No;
        myActive = false;
        try
        {
          //Set ZeroPosition for (g) or (G) Code
          SetStartPositionForGCodes();
          // The Open and OpenEx dialog calls are chosen by Windows version; either way, a chosen
          // file goes through Set in the same way.
          if (WinOS.GetOS() >= WinOS.Win7)
          {
						if (aFileChoice.Open("NC-EAS(Y)"))
						{
							this.Set(aFileChoice.FileReader, true, true, aReload);
						}
                  
          }
          else
          {
						if (aFileChoice.OpenEx("NC-EAS(Y)"))
						{
							this.Set(aFileChoice.FileReader, true, true, aReload);
						}
          }
          
        }
        catch (FileException aEx)
        {
					aDR = this.SetFileException(aFileChoice.FileReader, aEx);
        }
        finally
        {
          myActive = true;
        }
      }
      while (aDR != DialogResult.No);
    }


    /// <summary>
    /// Check file changes
    /// </summary>
    public void FileChange()
    {
      // Skipped for grf4 files, missing files, files not yet loaded (myFileInfo null) and while
      // another file operation has cleared myActive.
      if (! IsGrfFile() && File.Exists(myFullPath) 
          && myActive && myFileInfo != null)
      {
				myActive = false;
				FileInfo aFileInfo = new FileInfo(myFullPath);
				aFileInfo.Refresh();
				// Only a changed write time triggers the reload question. The snapshot is updated
				// first, so declining the reload does not bring the question back until the file
				// changes again.
				if (! aFileInfo.LastWriteTime.Equals(myFileInfo.LastWriteTime))
				{
          myFileInfo = aFileInfo;
          Reload("cncGraF_38", 38);
				}
        myActive = true;
      }
    }


    /// <summary>
    /// Reload loaded file
    /// </summary>
    public void Reload(string aResource, int aValueId)
    {
			// Reloads with the unit dialog and text shown, and only if the user agrees; the
			// resource name and id choose the question text.
			if(myParent.ShowYesNo(aResource, aValueId, this.myFullPath,
													MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
			{
        Load(myFullPath, myFileType, true, true, true);
      }
    }


    /// <summary>
    /// Silent reload that keeps the current unit (no unit dialog) and zooms to fit.
    /// </summary>
    public void Reload(bool aTextLoad)
    {
      Load(myFullPath, myFileType, false, aTextLoad, true);
    }


    /// <summary>
    /// Insert file into actual file
    /// </summary>
    public void Insert()
    {
      DialogResult aDR;
      // The dialog is limited to the current drawing's dimension and adds the chosen file's data
      // to the open drawing without replacing path, type or tools.
      FileChoice aFileChoice = new FileChoice(myParent, this.myParent.CNCEditor.GetVectors().GetDimension(), false, false);
      // Same retry loop as Load(bool): a Yes to the error question repeats the dialog, and
      // anything that leaves aDR at No ends it.
      do 
      {
        aDR = DialogResult.No;
        myActive = false;
				try
				{
          if (aFileChoice.Open("NC-EAS(Y)"))
					{
            Data aData = new Data(myParent, myDialogUpdater);
            aData.Insert(myParent, aFileChoice.FileReader);

            //Check and get ToolList and ToolTable
						aData.Check(myParent, aFileChoice.FileReader, false);
					}
				}
				catch (FileException aEx)
				{
					aDR = this.SetFileException(aFileChoice.FileReader, aEx);
				}
				finally
				{
					myActive = true;
				}
      }
      while (aDR != DialogResult.No);
    }


    /// <summary>
		/// Set finish dialog for exception that occurs during an file operation
		/// </summary>
		/// <param name="aEx">Ocurred exception instance</param>
		/// <param name="aFileReader">FileReader-Instance</param>
    /// <returns></returns>
		private DialogResult SetFileException(FileReader aFileReader, FileException aEx)
		{
			// Only the default branch asks the user. Its return value is Yes to retry or No to
			// stop, with No as the default button. The cancel and read-abort branches only show a
			// message and return OK.
			switch (aEx.Status)
			{
				case FileException.Cancel:
					this.myParent.ShowOK("cncGraF_17", 17, aFileReader.FileName,
																 MessageBoxIcon.Asterisk);
					break;

				case FileException.READ_ABORT:
					this.myParent.ShowOK("cncGraF_15", 15,
						                     new string[]{aFileReader.FileName, aEx.Message},
                                 MessageBoxIcon.Asterisk);
					break;

				default:
					if (myParent.ShowYesNo("cncGraF_5", 5, aFileReader.FileName,
																 "\n\r"+this.GetResourceString("cncGraF_61"),
																 MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) 
					{
						return DialogResult.Yes ;
					}
					return DialogResult.No;
			}

			return DialogResult.OK;
		}


    /// <summary>
    /// Write Graph-File
    /// </summary>
    public void Save(string aFullPath)
    {
      // Only a grf4 document with a known path is written in place; any other type or an empty
      // path goes to SaveAs, because the other types cannot be written back in their own format.
      if (IsGrfFile() && aFullPath.Length > 0)
      {
        FileWriter aFileWriter = new FileWriter();

        myActive = false;
        try 
        {
          // The editor state is packed by the private Set() and passed to the writer. Only a
          // successful save hands the writer to Data.Set.
          if (aFileWriter.Save(myParent, aFullPath, "NC-EAS(Y)", this.Set()))
          {
						Data aData = new Data(myParent, myDialogUpdater);
						aData.Set(aFileWriter);
          }
        }
        catch (FileException aEx)
        {
          this.SetFileException(aFileWriter, aEx);
        }
        finally
        {
          myActive = true;
        }
      }
      else
        SaveAs();
    }


    /// <summary>
    /// Write file with FileDialog
    /// </summary>
    public void SaveAs()
    {
      // Cleared before the dialog is built, so FileChange is held off for the whole dialog and
      // write.
      myActive = false;
      FileChoice aFileChoice = new FileChoice(myParent, true, false);
      try 
      {
        if (aFileChoice.Save("NC-EAS(Y)", this.Set()))
        {
          Data aData = new Data(myParent, myDialogUpdater);
          aData.Set(aFileChoice.FileWriter);
          // The last-file menu is refreshed only after a successful save, because the new path
          // becomes a recent file.
          myDialogUpdater.UpdateLastFiles(myParent);
        }
      }
      catch (FileException aEx)
      {
        SetFileException(aFileChoice.FileWriter, aEx);
      }
      finally
      {
        myActive = true;
      }
    }


    /// <summary>
    /// Export with SaveVektorFile-Dialog
    /// </summary>
    public void Export()
    {
      // The export's success result is not used. Only FileException is reported, and the document
      // keeps its current path and type.
      myActive = false;
      FileChoice aFileChoice = new FileChoice(myParent, true, false);
      try 
      {
        //Open Save Dialog
        aFileChoice.Save("NC-EAS(Y)");
      }
      catch (FileException aEx)
      {
        SetFileException(aFileChoice.FileWriter, aEx);
      }
      finally
      {
        myActive = true;
      }
    }

    /// <summary>
    /// Set finish dialog for exception that occurs during an file operation
    /// </summary>
    /// <param name="aEx">Ocurred exception instance</param>
    /// <param name="aFileWriter">FileWriter-Instance</param>
    private void SetFileException(FileWriter aFileWriter, FileException aEx)
    {
      // Every write error uses one message with the file name and the exception text, and there is
      // no retry question.
      myParent.ShowOK("cncGraF_19", 19, new string[]{aFileWriter.FileName, aEx.Message}, 
                       MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Set log. data
    /// </summary>
    /// <param name="aFileReader">FileReader-Instance</param>
    public void Set(FileReader aFileReader, bool aViewUnitDialog, bool aTextLoad, bool aRedraw)
    {
      // Path and type are stored before Create, because Create, LoadTools and IsGrfFile all decide
      // by myFileType.
      myActive = false;
      //Get full path and file type
      myFullPath = aFileReader.FileName;
      myFileType = aFileReader.FileType;

      //Init all dates
      this.Create(aFileReader, aViewUnitDialog, aTextLoad, aRedraw);

      // The write-time snapshot is taken after loading, so the file's own load is not seen as an
      // outside change by FileChange.
      myFileInfo = new FileInfo(myFullPath);
			myFileInfo.Refresh();
      myDialogUpdater.UpdateLastFiles(myParent);

      myActive = true;
      // When the file uses G41/G42 radius tools, Create skipped drawing, and the radius-correction
      // dialog takes over that step.
      if (CncEditor.GetVectors().G41G42Tools.Count > 0)
      {
				Creator.Edit.RadiusCorrection aRadiusCorrection = new Creator.Edit.RadiusCorrection(myParent);
				aRadiusCorrection.Show(false);
      }
    }


    /// <summary>
    /// Set Log.Data to FileManager-Dll
    /// </summary>
    private Grf4Data Set()
    {
      // Builds the data a grf4 save writes: zero is the material zero with the A axis set to 0,
      // together with the editor's drills, vectors, radius correction, and the unit, factor and
      // material offset from the settings.
      return new Grf4Data()
      {
        Zero = new Utility.Formulary.PointD4D(CncEditor.Edit.Positions.GetZeroMaterial().X, 
                                              CncEditor.Edit.Positions.GetZeroMaterial().Y, 
                                              CncEditor.Edit.Positions.GetZeroMaterial().Z, 0),
        Drills = CncEditor.GetDrills(),
        Vectors = CncEditor.GetVectors(),
        RadiusCorrection = CncEditor.GetRadius(),
        Unit = mySettings.Editor.Unit,
        Factor = mySettings.Editor.Factor.GetSelectedFactor(),
        FactorType = mySettings.Editor.Factor.Type,
        Offset = CncEditor.Settings.MaterialOffset
      };
    }


    /// <summary>
    /// Call Editor with Curr. file
    /// </summary>
    public void StartExternEditor()
    {
      // Does nothing for grf4 files. An editor path that is set but missing and an empty editor
      // path each show their own message.
      if (! IsGrfFile())
      {
        if (mySettings.TextEditor.ExternalEditor.Length > 0
            && ! File.Exists(mySettings.TextEditor.ExternalEditor))
        {
          myParent.ShowOK("cncGraF_37", 37, mySettings.TextEditor.ExternalEditor, MessageBoxIcon.Hand);
          return;
        }

        if (mySettings.TextEditor.ExternalEditor.Length == 0)
        {
          myParent.ShowOK("cncGraF_67", 67, MessageBoxIcon.Hand);
          return;
        }

        try
        {
          // The path is wrapped in quotes so that a file path with spaces reaches the external
          // editor as one argument. Start errors are shown instead of thrown.
          Process.Start(mySettings.TextEditor.ExternalEditor, "\"" + myFullPath + "\"");
        }
        catch (Exception ex)
        {
          MessageBox.Show(myParent, ex.Message, "NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
    }


    /// <summary>
    /// Remove Drillings
    /// </summary>
    public void RemoveDrills()
    {
      // The drills are replaced by an empty 2D list, then the editor is initialised again at the
      // current absolute position and zoomed to fit, so drawing extents no longer include drills.
      if (CncEditor.GetDrills() != null)
      {
        CncEditor.SetDrills(new PolygonList(Dimension.Level2D));
        PointF3D aMaterial = new PointF3D((float)myCoordinateAdmin.GetAbsolutX(),
          (float)myCoordinateAdmin.GetAbsolutY(),
          (float)myCoordinateAdmin.GetAbsolutZ());
        this.CncEditor.Init(aMaterial);
        this.CncEditor.View.Draw(Editor.View.Drawing.ZoomAll);
      }
    }


    /// <summary>
    /// Chk. filetype
    /// </summary>
    private bool IsGrfFile()
    {
      // Uses an exact, case-sensitive match on the type string as the reader reports it.
      if (myFileType.Equals("*.grf4"))
        return true;
      return false;
    }


    /// <summary>
    /// Show help page
    /// </summary>
    public void ShowHelp(string aTopicID, Control aControl)
    {
      // The help file is chosen by culture in the program folder; CultureName "de-DE" gives
      // help.de-DE.chm. Only IOException is caught and shown as a missing-file message.
      string aHelpFile = System.Windows.Forms.Application.StartupPath + "\\help." + this.mySettings.CultureName + ".chm";
      try
      {
        CHM aHelp = new CHM();
        aHelp.Show(aHelpFile, aTopicID, aControl);
      }
      catch (IOException)
      {
        myParent.ShowOK("cncGraF_6", 6, aHelpFile, MessageBoxIcon.Exclamation);
      }
    }


		/// <summary>
		/// Get help-settings for Syntax-Editor
		/// </summary>
		/// <param name="aTopicID">help-ID in chm-File</param>
		/// <returns>help settings</returns>
		public HelpSettings GetHelpSettings(string aTopicID)
		{
			HelpSettings aHelpSettings = new HelpSettings(System.Windows.Forms.Application.StartupPath +
                                                    "\\help." + this.mySettings.CultureName + ".chm", aTopicID);
      return aHelpSettings; 
		}


    /// <summary>
    /// Chk. point for area
    /// </summary>
    public bool IsAtArea(double aX, double aY, double aZ, bool aRelativ)
    {
      // With aRelativ set, the point is shifted by the current absolute position before the check,
      // so relative moves are tested at their target. Example: X 5 relative to absolute X 20 is
      // tested at 25.
      PointD aP = new PointD(aX, aY);
      if (aRelativ)
      {
        aP.X += (float)myCoordinateAdmin.GetAbsolutX();
        aP.Y += (float)myCoordinateAdmin.GetAbsolutY();
        aZ += (float)myCoordinateAdmin.GetAbsolutZ();
      }
      if (! CncEditor.Edit.AreaControl.IsPointMMInArea(aP))
        return false;
      // Z must lie from 0 to the configured Z axis length, both ends included; a negative or
      // too-large Z fails even when XY is inside the area.
      if (mySettings.Editor.AxisLength.Z < aZ || aZ < 0)
        return false;
      return true;
    }


    /// <summary>
    /// Init for new file
    /// </summary>
    public void New()
    {
      // Clears path, drill path and type, so FileChange, Save and IsGrfFile treat the document as
      // unsaved; then the editor, syntax text and views are reset.
      myFullPath = "";
      myFullDrillPath = "";
      myParent.StatusBarFormat = "";
      myFileType = "";
      myParent.ReadOnly.Image = null;
			myParent.SetProductName();
			DeleteTextInSyntaxEditor();
      myParent.CNCEditor.Clear();
      myParent.CNCEditor.View.Redraw();
      myParent.SaveDlg(false);
			myParent.Reset3DView();
    }


    /// <summary>
    /// save tools
    /// </summary>
    public void SaveTools()
    {
      //Save active vector-Tools
      ToolSettings aToolSettings = new ToolSettings(myParent);
      // Writes both current tool lists back to the same XML files LoadTools reads, so edits
      // persist across loads.
      aToolSettings.Save(CurrentDirectory + "\\vectortools.xml", this.myParent.Document.CncEditor.GetVectors().Tools);
      aToolSettings.Save(CurrentDirectory + "\\drilltools.xml", this.myParent.Document.CncEditor.GetDrills().Tools);
    }


    /// <summary>
    /// Init Coordinate-Classes
    /// </summary>
    private void InitCoordinates()
    {
      // Keeps an admin already built by Init, so Create does not replace the position object the
      // connector was given.
      if (myCoordinateAdmin == null)
      {
				myCoordinateAdmin = new CoordinateAdmin(myParent, 4);
      }
    }


    /// <summary>
    /// Get string from Resource
    /// </summary>
    /// <param name="aName">resource-string-name</param>
    /// <returns>resource-string</returns>
    public string GetResourceString(string aName)
    {
      try
      {
        // The resource manager is built on each call. The success flag is set before the lookup,
        // so it stays true when the name is missing and GetString returns null without an
        // exception.
        ResourceManager aResMan = new ResourceManager("De.Selmerex.CncGraF.WinFormStrings", typeof(CncGraFApp).Assembly);
        this.myIsResourceString = true;
        return aResMan.GetString(aName, new CultureInfo(this.mySettings.CultureName));
      }
      catch
      {
        // Exceptions such as an invalid culture name or a missing resource set give a placeholder
        // text instead of an exception, and IsResourceString reports false.
        this.myIsResourceString = false;
        return "Resource error, string " + aName + " not found!";
      }
    }


    /// <summary>
    /// Get icon from resource
    /// </summary>
    /// <param name="aName">resource-icon-name</param>
    /// <returns>icon</returns>
    public Icon GetResourceIcon(string aName)
    {
      ResourceManager aResMan = new ResourceManager("De.Selmerex.CncGraF.WinFormStrings", typeof(CncGraFApp).Assembly);
      // There is no error handling here, and a missing or non-icon resource fails at the lookup or
      // the cast to the caller.
      return (Icon)aResMan.GetObject(aName, new CultureInfo(this.mySettings.CultureName));
    }

    /// <summary>
    /// Get string from Resource
    /// </summary>
    /// <param name="aName">resource-string-name</param>
    /// <param name="aCulture">cultur-name</param>
    /// <returns>resource-string</returns>
    public string GetResourceString(string aName, CultureInfo aCulture)
    {
      ResourceManager aResMan = new ResourceManager("De.Selmerex.CncGraF.WinFormStrings", typeof(CncGraFApp).Assembly);
      string aBack = aResMan.GetString(aName, aCulture);
      // A missing name returns null from GetString; it is replaced by a text naming the key and
      // the culture, so callers always get a string.
      if (aBack == null)
        aBack = "String " + aName + "," + aCulture.DisplayName+ " not found!";
      return aBack;
    }

    #endregion method

    /// <summary>
    /// Reflects only the most recent call of the single-argument GetResourceString, not the culture
    /// overload or the icon lookup.
    /// </summary>
    public bool IsResourceString
    {
      get
      {
        return myIsResourceString;
      }
    }
  }
}
