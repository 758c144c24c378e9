/*
 * Writes and reads CNC drawing files through format-specific writer and reader objects, each run
 * under a modal progress dialog. FileWriter picks a GRF4, HPGL or DIN writer, shows a DlgWriter
 * over it, and turns an abort or an unsaved result into a FileException. FileReader builds one
 * reader per supported format up front, together with a file-dialog filter string and a parallel
 * list of file-type patterns limited by the requested dimension. Open then finds the reader for
 * the chosen type, or detects it when the type is "*.*". It hands a thread running Read to a
 * DlgReader, and afterwards rethrows any error recorded during detection or reading. Results are
 * read back through Vectors, Drills or Grf4Data, so callers need Open to finish first.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using De.Selmerex.CncGraF.Dialog.File;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Din66025;
using De.Selmerex.Grf4;
using De.Selmerex.Hpgl;
using De.Selmerex.AIEPS;
using De.Selmerex.SiebMaier;
using De.Selmerex.DXF;

namespace De.Selmerex.CncGraF.Document
{
    public class FileWriter
    {
        /// <summary>
        /// Holds the progress dialog of the latest Save, which is replaced on each call.
        /// </summary>
        private DlgWriter myDlgWriter;
        private string myFullPath = "";

        public FileWriter()
        {
        }
        public string FileName
        {
            get { return myFullPath; }
        }
        /// <summary>
        /// Returns true on success; every failure is reported only by throwing FileException, so
        /// the return value is never false.
        /// </summary>
        public bool Save(object aParent, String aFullPath, string aCaption, Grf4Data aData)
        {
            myFullPath = aFullPath;
            Grf4Writer myWriter = new Grf4Writer(aFullPath, aData);
            myDlgWriter = new DlgWriter(myWriter);
            myDlgWriter.Text = aCaption;
            // The parent is cast to IWin32Window, so it must be a window object or the cast throws
            // InvalidCastException.
            myDlgWriter.ShowDialog((IWin32Window)aParent);
            if (myDlgWriter.Aborted)
            {
                throw new FileException(FileException.READ_ABORT);
            }
            // A run that was not cancelled can still fail; the writer's Message is passed on so
            // the caller can show why.
            if (myWriter.Saved == false)
            {
                throw new FileException(FileException.READ_ABORT, myWriter.Message);
            }
            return true;
        }
        /// <summary>
        /// aFilter 2 selects HPGL; any other value, including unknown ones, falls through to DIN
        /// 66025.
        /// </summary>
        public bool Save(CncGraFApp aParent, String aFullPath, string aCaption, PolygonList aList, int aFilter)
        {
            I_FileWriter myWriter = null;
            myFullPath = aFullPath;
            switch (aFilter)
            {
                case 2:
                    {
                        // The HPGL writer gets the zero point unconverted, and its last flag is
                        // true only when the document's file type is exactly "*.plt".
                        myWriter = new HpglWirter(aList, aParent.Document.CncEditor.Edit.Positions.GetZero(), aParent.Document.Settings.FileType.HpglProperties, aFullPath, (aParent.Document.FileType == "*.plt"));
                    }
                    break;
                default:
                    {
                        Position myZeroPoint = aParent.Document.CncEditor.Edit.Positions.GetZero();
                        // The DIN writer needs the zero point in the file's unit, so X and Y are
                        // converted from millimetres using the editor's unit setting.
                        PointD4D af = aParent.Document.CncEditor.Calculation.GetPointFromMMToFile(aParent.Document.CncEditor.Settings.Unit, myZeroPoint.X, myZeroPoint.Y, myZeroPoint.Z, myZeroPoint.A);
                        myZeroPoint.X = af.X;
                        myZeroPoint.Y = af.Y;
                        // Only the converted X and Y are kept; Z and A are forced to 0 for the DIN
                        // zero point.
                        myZeroPoint.Z = 0;
                        myZeroPoint.A = 0;
                        myWriter = new Din66025Writer(aList, myZeroPoint, aParent.Document.Settings.FileType.DinProperties, aFullPath);
                        break;
                    }
            }
            // Both branches assign myWriter, so the dialog always receives a writer.
            myDlgWriter = new DlgWriter(myWriter);
            myDlgWriter.Text = aCaption;
            myDlgWriter.ShowDialog((IWin32Window)aParent);
            if (myDlgWriter.Aborted)
            {
                throw new FileException(FileException.READ_ABORT);
            }
            if (myWriter.Saved == false)
            {
                throw new FileException(FileException.READ_ABORT, myWriter.Message);
            }
            return true;
        }
    }

    /// <summary>
    /// The caller must call Open before reading Vectors, Drills, Grf4Data or FileType, which hold
    /// the last Open's results.
    /// </summary>
    public class FileReader
    {
        /// <summary>
        /// Used both as a filter pattern for the "All" entry and as the signal to detect the format
        /// from the file's contents.
        /// </summary>
        public const string C_UnknownType = "*.*";
        /// <summary>
        /// Holds every reader built in InitFormats, in the order DIN, HPGL, Sieb &amp; Meier,
        /// Adobe, DXF and then GRF4, whether or not the dimension lists them in the filter.
        /// </summary>
        private ArrayList myInterpreters = new ArrayList();
        private string myOpenFilter = "";
        /// <summary>
        /// Parallel to the pairs in myOpenFilter: the k-th "Name|pattern" pair, counting from zero,
        /// matches myFilters[k]. For example, with Dimension.Unknown, index 0 is "*.*" and index 1
        /// is the DIN pattern.
        /// </summary>
        private ArrayList myFilters = new ArrayList();
        private I_FileReader myI_InterprObject;
        private object myInterprObject;
        private string myFullPath = "";
        private string myFileType = "";
        private DlgReader myDlgReader;
        /// <summary>
        /// Set on the detection or worker path and rethrown by Open after the dialog closes, since
        /// an exception inside the worker thread would not reach Open's caller.
        /// </summary>
        private FileException myFileException;
        private bool myShowImportProperties;
        private Grf4Data myGrf4Data = new Grf4Data();
        private DxfReader myDxfInterpreter;
        /// <summary>
        /// When true, Open skips the import-properties dialog so a reload reuses the reader's
        /// current settings.
        /// </summary>
        private bool myReload;
        private PolygonList myVectors;
        private PolygonList myDrills;

        public FileReader(CncGraFDoc aDocument, FileProperties  aTypeSettings, ToolList aToolList, string aTempFile, bool aAddGRF, bool aAddPotoVec, bool aShowImportProperties)
        {
            // Dimension.Unknown offers every format, with an "All" entry first.
            InitFormats(aDocument, aTypeSettings, aToolList, aTempFile, Dimension.Unknown, aAddGRF, aAddPotoVec);
            myShowImportProperties = aShowImportProperties;
        }

        /// <summary>
        /// Limits the offered formats to aDimension; the readers themselves are still all created.
        /// </summary>
        public FileReader(CncGraFDoc aDocument, FileProperties aTypeSettings, ToolList aToolList, string aTempFile, Dimension aDimension, bool aAddGRF, bool aAddPotoVec, bool aShowImportProperties)
        {
            InitFormats(aDocument, aTypeSettings, aToolList, aTempFile, aDimension, aAddGRF, aAddPotoVec);
            myShowImportProperties = aShowImportProperties;
        }

        /// <summary>
        /// Clears only myFilters; myOpenFilter is overwritten only for Dimension.Unknown, so this
        /// relies on running once per FileReader.
        /// </summary>
        private void InitFormats(CncGraFDoc aDocument, FileProperties aTypeSettings, ToolList aToolList, string aTempFile, Dimension aDimension, bool aAddGRF, bool aAddPotoVec)
        {
            myFilters.Clear();
            if (aDimension == Dimension.Unknown)
            {
                myOpenFilter = "All (*.*)|*.*";
                myFilters.Add(C_UnknownType);
            }

            /*DIN*/
            aTypeSettings.DinProperties.Tools = aToolList;
            // The DIN properties get the tool list and the Lxx folder under the configuration
            // directory before the reader is built from them.
            aTypeSettings.DinProperties.LxxDirectory = (new C_cncGraF()).ConfigDirectory + "\\Lxx";
            Din66025Reader Din66025 = new Din66025Reader(aTypeSettings.DinProperties, aTempFile);
            switch (aDimension)
            {
                case Dimension.Level3D:
                    // In Level3D and Level4D this is the first pair and has no leading "|". A
                    // leading separator would give an odd number of pieces, which the file dialog
                    // rejects as an invalid filter.
                    myOpenFilter += Din66025.Name + " (" + Din66025.FileType + ")|" + Din66025.FileType;
                    myFilters.Add(Din66025.FileType);
                    break;
                case Dimension.Level4D:
                    myOpenFilter += Din66025.Name + " (" + Din66025.FileType + ")|" + Din66025.FileType;
                    myFilters.Add(Din66025.FileType);
                    break;
                case Dimension.Unknown:
                    myOpenFilter += "|" + Din66025.Name + " (" + Din66025.FileType + ")|" + Din66025.FileType;
                    myFilters.Add(Din66025.FileType);
                    break;
            }
            // Added for every dimension, including Level2D, so DIN can still be picked when the
            // type is detected from content.
            myInterpreters.Add(Din66025);

            /*HPGL*/
            HpglReader Hpgl = new HpglReader(aTypeSettings.HpglProperties, aTempFile);
            switch (aDimension)
            {
                case Dimension.Level2D:
                    // In Level2D DIN is skipped, so HPGL begins the filter string and likewise
                    // takes no leading "|".
                    myOpenFilter += Hpgl.Name + " (" + Hpgl.FileType + ")|" + Hpgl.FileType;
                    myFilters.Add(Hpgl.FileType);
                    break;
                case Dimension.Unknown:
                    myOpenFilter += "|" + Hpgl.Name + " (" + Hpgl.FileType + ")|" + Hpgl.FileType;
                    myFilters.Add(Hpgl.FileType);
                    break;
            }
            myInterpreters.Add(Hpgl);

            /*Sieb & Meier*/
            SiebMaierReader SiebMaier = new SiebMaierReader(aTypeSettings.SiebMaierProperties, aTempFile);
            // Sieb & Meier is offered in every dimension and never starts the string, so it always
            // takes a leading "|".
            myOpenFilter += "|" + SiebMaier.Name + " (" + SiebMaier.FileType + ")|" + SiebMaier.FileType;
            myInterpreters.Add(SiebMaier);
            myFilters.Add(SiebMaier.FileType);

            /*Adobe*/
            AIEPSReader AdobeIllustrator = new AIEPSReader(aTypeSettings.AIProperties, aTempFile);
            switch (aDimension)
            {
                case Dimension.Level2D:
                    myOpenFilter += "|" + AdobeIllustrator.Name + " (" + AdobeIllustrator.FileType + ")|" + AdobeIllustrator.FileType;
                    myFilters.Add(AdobeIllustrator.FileType);
                    break;
                case Dimension.Unknown:
                    myOpenFilter += "|" + AdobeIllustrator.Name + " (" + AdobeIllustrator.FileType + ")|" + AdobeIllustrator.FileType;
                    myFilters.Add(AdobeIllustrator.FileType);
                    break;
            }
            myInterpreters.Add(AdobeIllustrator);

            /*DXF*/
            aTypeSettings.DXFProperties.ToolList = aToolList;
            // DXF text needs a font folder, which is taken from the document's current directory
            // at construction time.
            aTypeSettings.DXFProperties.CNCFontDirectory = aDocument.CurrentDirectory;
            DxfReader Dxf = new DxfReader(aTypeSettings.DXFProperties, "0", aTempFile);
            switch (aDimension)
            {
                case Dimension.Level2D:
                    myOpenFilter += "|" + Dxf.Name + ",2D (" + Dxf.FileType + ")|" + Dxf.FileType;
                    myFilters.Add(Dxf.FileType);
                    break;
                case Dimension.Level3D:
                    myOpenFilter += "|" + Dxf.Name + ",3D (" + Dxf.FileType + ")|" + Dxf.FileType;
                    myFilters.Add(Dxf.FileType);
                    break;
                case Dimension.Unknown:
                    myOpenFilter += "|" + Dxf.Name + " (" + Dxf.FileType + ")|" + Dxf.FileType;
                    myFilters.Add(Dxf.FileType);
                    break;
            }
            // Kept separately so callers can reach the DXF reader's settings through
            // DxfInterpreter.
            myDxfInterpreter = Dxf;
            myInterpreters.Add(Dxf);

            // GRF4 is optional; without it, no reader can match "*.grf4" and Open ends with
            // UNKNOWN_TYPE only when detecting.
            if (aAddGRF)
            {
                /*GRF*/
                Grf4Reader Grf4 = new Grf4Reader();
                switch (aDimension)
                {
                    case Dimension.Level2D:
                        myOpenFilter += "|" + Grf4.Name + ",2D (" + Grf4.FileType + ")|" + Grf4.FileType;
                        myFilters.Add(Grf4.FileType);
                        break;
                    case Dimension.Level3D:
                        myOpenFilter += "|" + Grf4.Name + ",3D (" + Grf4.FileType + ")|" + Grf4.FileType;
                        myFilters.Add(Grf4.FileType);
                        break;
                    case Dimension.Unknown:
                        myOpenFilter += "|" + Grf4.Name + " (" + Grf4.FileType + ")|" + Grf4.FileType;
                        myFilters.Add(Grf4.FileType);
                        break;
                }
                myInterpreters.Add(Grf4);
            }

            if (aAddPotoVec)
            {
                // JPG and BMP get filter entries but no reader, so Open finds no interpreter for
                // them. It returns without error, leaving Vectors and Drills null.
                myOpenFilter += "|JPG (*.jpg)|*.jpg|BMP (*.bmp)|*.bmp";
                myFilters.Add("*.jpg");
                myFilters.Add("*.bmp");
            }
        }

        public DxfReader DxfInterpreter
        {
            get { return myDxfInterpreter; }
        }

        public string OpenFilter
        {
            get { return myOpenFilter; }
        }

        public ArrayList Filters
        {
            get { return myFilters; }
        }

        public bool Reload
        {
            get { return myReload; }
            set { myReload = value; }
        }

        /// <summary>
        /// aFileType is normally an entry of Filters; passing C_UnknownType asks for detection,
        /// which rewrites FileType to the detected reader's pattern.
        /// </summary>
        public void Open(object aParent, De.Selmerex.Help.HelpSettings aHelpSettings, String aFullPath, string aFileType, string aCaption)
        {
            myFullPath = aFullPath;
            myFileType = aFileType;

            // Also clears the previous Vectors, Drills and stored exception.
            myInterprObject = FindInterpreter();
            if (myInterprObject != null)
            {
                myI_InterprObject = (I_FileReader)myInterprObject;

                // Properties are shown before the read starts, so the user's choices apply to this
                // read.
                if (myShowImportProperties&&(myReload == false))
                {
                    myI_InterprObject.ShowProperties(aParent, aHelpSettings);
                }

                // The thread is only built here; DlgReader receives it together with the reader
                // and the bare file name to drive the read.
                System.Threading.ThreadStart threadStart = new System.Threading.ThreadStart(Read);
                System.Threading.Thread myThread = new System.Threading.Thread(threadStart);
                myThread.Name = "De.Selmerex.File.FileReader.Open(...)";
                myDlgReader = new DlgReader(myThread, myInterprObject, Path.GetFileName(myFullPath));
             
                myDlgReader.Text = aCaption;
                myDlgReader.ShowDialog((IWin32Window)aParent);
            }
            // An abort outranks any stored read error.
            if (myDlgReader != null)
            {
                if (myDlgReader.Aborted)
                {
                    // An aborted read is reported as Cancel, not READ_ABORT.
                    throw new FileException(FileException.Cancel);
                }
            }
            if (myFileException != null)
            {
                throw myFileException;
            }
            // Still "*.*" here means no reader claimed the file, so the format is reported as
            // unknown.
            if (myFileType == FileReader.C_UnknownType)
            {
                throw new FileException(FileException.UNKNOWN_TYPE);
            }
        }
        public String FileName
        {
            get { return myFullPath; }
        }

        /// <summary>
        /// With a known type, it returns the first reader whose FileType equals it, or null if none
        /// does. With "*.*", it asks each reader's IsThis in list order, and the first to claim the
        /// file wins and sets myFileType.
        /// </summary>
        private object FindInterpreter()
        {
            myDrills = null;
            myVectors = null;
            myFileException = null;
            object myObject = null;
            foreach (object interpreter in myInterpreters)
            {
                try
                {
                    I_FileReader myI_FileReader = (I_FileReader)interpreter;
                    // Checked per reader, and stays true until a reader claims the file.
                    if (myFileType == FileReader.C_UnknownType)
                    {
                        if (myI_FileReader.IsThis(myFullPath))
                        {
                            myFileType = myI_FileReader.FileType;
                            return interpreter;
                        }
                    }
                    else
                        if (myFileType == myI_FileReader.FileType)
                    {
                        // The loop stops at the first exact match, so only the earliest reader
                        // with a given pattern is ever used.
                        myObject = interpreter;
                        break;
                    }
                }
                catch
                {
                    // If any reader throws while being tested, the search stops there; that
                    // reader's Message is recorded and null is returned.
                    myFileException = new FileException(FileException.READ_ABORT, ((I_FileReader)interpreter).Message);
                    myObject = null;
                    break;
                }
            }
            return myObject;
        }

        /// <summary>
        /// Runs on the worker thread, so it reports failure only through myFileException, which
        /// Open reads after the dialog returns.
        /// </summary>
        private void Read()
        {
            try
            {
                myI_InterprObject.Create(myFullPath);
                // Every reader except GRF4 is treated as I_CncData and yields vector and drill
                // lists; GRF4 yields a Grf4Data instead.
                if (myI_InterprObject.FileType != "*.grf4")
                {
                    myVectors = ((I_CncData)myInterprObject).GetVectors();
                    myDrills = ((I_CncData)myInterprObject).GetDrills();
                }
                else
                {
                    myGrf4Data = ((I_GrfData)myInterprObject).Grf4Data;
                }
            }
            catch
            {
                // Vectors and Drills may stay null after a failed Create, since they were cleared
                // in FindInterpreter.
                myFileException = new FileException(FileException.READ_ABORT, myI_InterprObject.Message);
            }
        }

        public PolygonList Vectors
        {
            get { return myVectors; }
        }
        public PolygonList Drills
        {
            get { return myDrills; }
        }
        public string FileType
        {
            get { return myFileType; }
        }
        /// <summary>
        /// Starts as an empty Grf4Data and is replaced only by a successful GRF4 read.
        /// </summary>
        public Grf4Data Grf4Data
        {
            get { return myGrf4Data; }
        }
    }
}
