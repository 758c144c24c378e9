/*
 * Converts an Illustrator or EPS text file into polygon points written to a temporary file, which
 * callers then reach through GetVectors. Create reads the file line by line and turns geometry
 * parsing on after a layer or setup marker and off at a layer end. It hands each geometry line to
 * CreatePolygons, which turns move, line and curve operators into points and passes them to Save
 * for scaling and writing. Stroke colour lines and custom colour lines set the colour number T on
 * the shared current point, and CMYKCustomColor supplies the custom colour names gathered from the
 * file header.
 */
using System;
using De.Selmerex.Utility.Formulary;
using System.Drawing;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.File.Txt;
using De.Selmerex.AIEPS;

namespace De.Selmerex.AIEPS
{
    public class AIEPSReader : I_FileReader, I_CncData
    {
        const float C_ObjectUnit = 0.352778F;
        const float C_CharUnit = 0.0001F;

        private PolygonWriter myWriter;
        const string C_BeginAI = "BEGINLAYER";
        const string C_EndSetup = "ENDSETUP";
        const string C_BeginEps = "@RAX";
        const string C_EndAI = "ENDLAYER";
        const string C_EndEps = "@C";
        const string C_OBJECT = "OBJECT";
        const string C_CHAR = "CHAR";

        /// <summary>
        /// Current point in the file's own units, together with the colour number T; Save writes a
        /// scaled clone, so this keeps the raw last point that a following curve starts from.
        /// </summary>
        private Polygon myPolygon = new Polygon();
        private Bezier myBezier;
        /// <summary>
        /// True in object mode and false in character mode after a line containing CHAR; Save uses
        /// it to choose the scaling.
        /// </summary>
        private bool myIsObject = true;
        private PointF myTM = new PointF();
        private int myIndexStringList;
        /// <summary>
        /// Distinct stroke colour keys; the index Check returns numbers these colours after the
        /// custom ones.
        /// </summary>
        private StringList myStringList = new StringList();
        private TxtFile myTxtFile;
        private PolygonList myPolygonList;
        private AIProperties myProperties;
        private CMYKCustomColor myCMYKCustomColor = new CMYKCustomColor();
        /// <summary>
        /// True while lines are parsed as geometry.
        /// </summary>
        private bool myLayer;
        private string myMessage = "";
        /// <summary>
        /// Progress maximum, set to the file length when Create starts and reported through
        /// MaxCount alongside CurrentCount.
        /// </summary>
        private long myMaxCount = 100;

        /// <summary>
        /// The arc setting is read only here to build the Bezier, so later changes to
        /// aProperties.ArcSolution do not reach this instance; the polygon list and the writer
        /// share the temp file.
        /// </summary>
        public AIEPSReader(AIProperties aProperties, string aTempFile)
        {
            myProperties = aProperties;
            myBezier = new Bezier(aProperties.ArcSolution);
            myPolygonList = new PolygonList(aTempFile, Dimension.Level2D, true);
            myWriter = new PolygonWriter(aTempFile);
        }

        #region I_FileReader Members

        public string Name
        {
            get
            {
                return "AI; EPS";
            }
        }

        public string FileType
        {
            get
            {
                return "*.ai;*.eps";
            }
        }

        public string Message
        {
            get
            {
                return myMessage;
            }
        }

        #endregion

        #region I_FileReader Members


        /// <summary>
        /// The dialog can clear ViewPropertiesDialog, and once that flag is cleared, later calls
        /// here show nothing until it is set again.
        /// </summary>
        public void ShowProperties(object aFormObject, De.Selmerex.Help.HelpSettings aHelpSettings)
        {
            if (myProperties.ViewPropertiesDialog)
            {
                ImportAIEPS myImportAIEPS = new ImportAIEPS(myProperties, aHelpSettings);
                myImportAIEPS.Show(aFormObject);
            }
        }

        /// <summary>
        /// Liest eine Postscript- oder Illustator-Datei in eine temp-Datei
        /// mit Polygonen und Windows.Point aus.
        /// </summary>
        /// <param name="aFile">Die Postscript-Datei (Enscapsulated Postscript - *.eps)
        /// oder Illustrator-Datei (*.ai).</param>
        public void Create(string aFile)
        {
            string myLine = "";
            myLayer = false;
            myTxtFile = new TxtFile(aFile);
            // Clears the custom colour list and the header state before this file is read.
            myCMYKCustomColor.Begin();
            
            try
            {
                myMaxCount = myTxtFile.Length;
                while (myTxtFile.ReadLine())
                {
                    myLine = myTxtFile.Current.ToUpper().Trim();
                    // The layer end is tested before parsing, so an ENDLAYER line is never parsed
                    // as geometry.
                    if (myLine.IndexOf(C_EndAI) != -1)
                    {
                        myLayer = false;
                    }
                    // Lines outside a layer, and lines of one character or less, go to the colour
                    // collector instead; the length check also lets CreatePolygons read the last
                    // character safely.
                    if (myLayer && (myLine.Length > 1))
                    {
                        CreatePolygons(myLine);
                    }
                    else
                    {
                        myCMYKCustomColor.IsNewColor(myLine);
                    }

                    // The start markers are tested after parsing, so a marker that switches
                    // parsing on is not itself parsed as geometry, and parsing begins with the
                    // following line.
                    if ((myLine.IndexOf(C_BeginAI) != -1) ||
                        (myLine.IndexOf(C_BeginEps) != -1) ||
                        (myLine.IndexOf(C_EndSetup) != -1))
                    {
                        myLayer = true;
                    }
                }
            }
            catch (Exception e)
            {
                // The message is kept for the Message property before the exception is raised
                // again; the finally block still closes both files.
                myMessage = e.Message;
                throw new Exception(myMessage);
            }
            finally
            {
                myWriter.Close();
                myTxtFile.Close();
            }
        }

        private void CreatePolygons(string aLine)
        {
            string[] myStrings;
            // Any line containing CHAR switches to character mode and any line containing OBJECT
            // switches back; the rest of the line is still processed afterwards.
            if ((aLine.IndexOf(C_CHAR) != -1) && (myIsObject == true))
            {
                myIsObject = false;
            }
            else if ((aLine.IndexOf(C_OBJECT) != -1) && (myIsObject == false))
            {
                myIsObject = true;
            }

            int myIndex = aLine.IndexOf("@TM");
            // @TM must end the line, and this test comes before the M branch because a line ending
            // in @TM also ends in M.
            if (myIndex != -1 && myIndex == aLine.Length - 3)
            {
                // With at most 7 parts, "1 0 0 1 100 200 @TM" gives 100 and 200 at indexes 4 and
                // 5, for an offset of 35.2778, 70.5556; any other token count leaves the offset
                // unchanged.
                myStrings = aLine.Split(new char[] { ' ' }, 7);
                if (myStrings.Length == 7)
                {
                    myTM.X = DllString.StrToF(myStrings[4]);
                    myTM.Y = DllString.StrToF(myStrings[5]);
                    myTM.X *= C_ObjectUnit;
                    myTM.Y *= C_ObjectUnit;
                }
                return;
            }

            if (aLine[aLine.Length - 1] == 'M')
            {
                // Only lines of exactly three tokens, as in "x y M", count; the point is marked
                // with SetUp before it is saved.
                myStrings = aLine.Split(new char[] { ' ' }, 5);
                if (myStrings.Length == 3)
                {
                    myPolygon.SetUp();
                    myPolygon.X = DllString.StrToF(myStrings[0]);
                    myPolygon.Y = DllString.StrToF(myStrings[1]);
                    Save();
            }
                return;
            }

            if (aLine[aLine.Length - 1] == 'L')
            {
                // "x y L" is stored the same way as a move, but marked with SetDown.
                myStrings = aLine.Split(new char[] { ' ' }, 5);
                if (myStrings.Length == 3)
                {
                    myPolygon.SetDown();
                    myPolygon.X = DllString.StrToF(myStrings[0]);
                    myPolygon.Y = DllString.StrToF(myStrings[1]);
                    Save();
                }
                return;
            }

            if (aLine[aLine.Length - 1] == 'K')
            {
                // With a split limit of 4, "0 0 0 1 K" gives "0", "0", "0" and "1 K", so the key
                // is "0001 K"; lines with fewer parts are ignored.
                myStrings = aLine.Split(new char[] { ' ' }, 4);
                if (myStrings.Length == 4)
                {
                    myIndexStringList = myStringList.Check(myStrings[0] + myStrings[1] + myStrings[2] + myStrings[3]);
                    // Stroke colours are numbered after the custom colours: with 2 custom colours,
                    // key index 0 gives T = 3. A number of 255 or more leaves T unchanged, which
                    // keeps the byte cast in range.
                    if (myIndexStringList + 1 + myCMYKCustomColor.ColorCount < 255)
                    {
                        myPolygon.T = (byte)(myIndexStringList + 1 + myCMYKCustomColor.ColorCount);
                    }
                }
            }

            // After the header, a line naming a listed custom colour sets T to that colour's
            // position plus one.
            if (myCMYKCustomColor.IsNewColor(aLine))
            {
                if (myCMYKCustomColor.ColorIndex + 1 < 255)
                {
                    myPolygon.T = (byte)(myCMYKCustomColor.ColorIndex + 1);
                }
            }

            if (aLine[aLine.Length - 1] == 'C')
            {
                // "x1 y1 x2 y2 x3 y3 C" gives exactly 7 parts. The curve starts at the raw current
                // point, each point that Bezier.Get returns is saved with SetDown, and the current
                // point ends at the last returned point.
                myStrings = aLine.Split(new char[] { ' ' }, 8);
                if (myStrings.Length == 7)
                {
                    PointD myControlPoint1 = new PointD((double)DllString.StrToF(myStrings[0]),
                        (double)DllString.StrToF(myStrings[1]));
                    PointD myControlPoint2 = new PointD((double)DllString.StrToF(myStrings[2]),
                        (double)DllString.StrToF(myStrings[3]));
                    PointD myEndPoint = new PointD((double)DllString.StrToF(myStrings[4]),
                        (double)DllString.StrToF(myStrings[5]));
                    PointD[] myPoints = myBezier.Get(new PointD((double)myPolygon.X, (double)myPolygon.Y),
                        myControlPoint1, myControlPoint2, myEndPoint);
                    myPolygon.SetDown();
                    foreach (PointD myPoint in myPoints)
                    {
                        myPolygon.X = (float)myPoint.X;
                        myPolygon.Y = (float)myPoint.Y;
                        Save();
                    }
                }
            }
        }

        private void Save()
        {
            Polygon aPolygon = myPolygon.Clone();
            if (myIsObject == true)
            {
                aPolygon.X *= C_ObjectUnit;
                aPolygon.Y *= C_ObjectUnit;
            }
            else
            {
                aPolygon.X *= C_CharUnit;
                aPolygon.Y *= C_CharUnit;
                aPolygon.X += myTM.X;
                aPolygon.Y += myTM.Y;
            }
            myWriter.Write(aPolygon);
        }

        public PolygonList GetVectors()
        {
            return myPolygonList;
        }

        public PolygonList GetDrills()
        {
            // These files supply no drill data.
            return null;
        }

        /// <summary>
        /// Looks only at the first 500 characters, uppercased, for an Illustrator or EPS 3.0
        /// header; on a read error the message is kept and the exception raised again.
        /// </summary>
        public bool IsThis(string aFile)
        {
            TxtFile myFile = new TxtFile(aFile);
            try
            {
                string myString = new string(myFile.Read(500)).ToUpper();
                if (myString.IndexOf("ADOBE ILLUSTRATOR") != -1)
                {
                    return true;
                }

                if (myString.IndexOf("PS-ADOBE-3.0 EPSF-3.0") != -1)
                {
                    return true;
                }

            }
            catch (Exception aException)
            {
                myMessage = aException.Message;
                throw aException;
            }
            return false;
        }

#endregion


        #region I_FileReader Members


        public long MaxCount
        {
            get
            {
                return myMaxCount;
            }
        }

        #endregion

        #region I_FileReader Members


        public long CurrentCount
        {
            get
            {
                // Uses the input's Counter, paired with MaxCount for progress; returns 0 before
                // any Create.
                if (myTxtFile != null)
                {
                    return myTxtFile.Counter;
                }
                else
                {
                    return 0;
                }
            }
        }

        #endregion
    }
}
