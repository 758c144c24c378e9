/*
 * Converts a DIN 66025 or ISEL NCP program into a stream of Polygon points, which PolygonWriter
 * writes to a temporary file and which are exposed through a PolygonList. Create reads the file
 * line by line until M30 or the end of input. CreateLine splits each line into T, M, G, F, S, L
 * and axis words, and updates one shared modal Polygon together with the relative bases, the modal
 * G code and the offsets held in fields. Moves, arc segments, dwells and G84/G86/G87 cycle points
 * all pass through InsertM03M05 and then Save, which numbers, scales and offsets a copy before
 * writing it. Subprogram lines from L words are replayed after the calling line, and IsThis reads
 * a file's first 800 characters to decide whether this reader applies.
 */
#region Using directives

using System;
using System.Collections.Generic;

using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.File.Txt;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Help;

#endregion

namespace De.Selmerex.Din66025
{
  public class Din66025Reader : I_FileReader, I_CncData
  {

    #region Members

    /// <summary>
    /// Axis flags summed into myAxisMove: each axis adds its own value once, so seeing X and Z
    /// gives 5. Save adds ZeroPosition only to the X, Y and A axes recorded here.
    /// </summary>
    private const int C_X = 1;
    private const int C_Y = 2;
    private const int C_Z = 4;
    private const int C_A = 8;

    private G86 myG86;
    private Byte myAxisMove;
    /// <summary>
    /// The modal current point: every parsed word updates this one object, so speed, tool and
    /// compensation carry from line to line until they are overwritten.
    /// </summary>
    private Polygon myPolygon     = new Polygon();
    private LxxDir myLxxDir       = null;
    private List<string> myLxxList= null;
    private DinProperties myProperties = null;
    private PolygonList myPolygonList  = null;
    private StringParser myParser      = new StringParser();
    private PolygonWriter myWriter     = null;
    private ActiveTool myActiveTool    = new ActiveTool();
    private De.Selmerex.Utility.Formulary.Arc myArc  = null;
    private NCP myNCP                  = new NCP();
    private float myCoordinate  = 0f;
    /// <summary>
    /// Bases added to incoming axis words: zero in absolute mode, and under G91 the last reached
    /// position, so each word becomes a step from there.
    /// </summary>
    private float myRelativX    = 0f;
    private float myRelativY    = 0f;
    private float myRelativZ    = 0f;
    private float myRelativA    = 0f;
    private Boolean myIsG91     = false;
    private Boolean myIsG70     = false;
    private G53G60 myG53G60     = new G53G60();
    private G87 myG87           = null;
    private G84 myG84           = null;
    /// <summary>
    /// Stack of open G25 repeat blocks; Create and G26 only touch the last entry, which is the
    /// innermost block.
    /// </summary>
    private List<G2526Loop> myLoopList = new List<G2526Loop>();
    /// <summary>
    /// Set by Coordinate when any axis word appears and consumed in CreateLine, which then saves
    /// one move for the line.
    /// </summary>
    private Boolean myNewXYZA    = false;
    private Mxx myMxx            = null;
    /// <summary>
    /// Last motion or cycle G code. It persists across lines, and CreateLine uses it to decide
    /// whether axis words are read; 101 marks a G54 to G60 line.
    /// </summary>
    private int myGxx            = 0;
    /// <summary>
    /// Become true once a saved polygon has a non-zero X or Y; Create uses them to choose the
    /// deviation axis for 4D output.
    /// </summary>
    private bool myXAxis         = false;
    private bool myYAxis         = false;
    /// <summary>
    /// Line counter stamped on each saved polygon as its ID; subprogram lines share the ID of their
    /// calling line.
    /// </summary>
    private int myID             = 0;
    private Din66025Parser myDin66025Parser = new Din66025Parser(); 
    private string myTempFile               = "";
    private bool myG40NextLine              = false;
    private long myMaxCount                 = 0;
    private string myMessage                = "";

    #endregion

    #region Constructor

    /// <summary>
    /// Builds the helpers from the given properties and opens one PolygonWriter on the temporary
    /// file; both Create and Dispose close this writer.
    /// </summary>
    public Din66025Reader(DinProperties aProperties, string aTempFile)
    {
      myProperties = aProperties;
      myTempFile   = aTempFile;
      SetInstacesWithNewProperties(); 
      myWriter     = new PolygonWriter(myTempFile);

    }

    #endregion

    #region Properties

    public long MaxCount
    {
      get { return myMaxCount; }
    }

    /// <summary>
    /// Number of lines consumed so far; together with MaxCount, which Init sets from the parser
    /// length, this gives progress during Create.
    /// </summary>
    public long CurrentCount
    {
      get { return myDin66025Parser.Counter; }
    }

    /// <summary>
    /// Shows the settings dialog non-modally, owned by aFormObject, only when ViewPropertiesDialog
    /// is set.
    /// </summary>
    public void ShowProperties(object aFormObject, HelpSettings aHelpSettings)
    {
      if(myProperties.ViewPropertiesDialog)
      {
        ImportDIN66025 myForm = new ImportDIN66025(myProperties, aHelpSettings);
        myForm.Show(aFormObject);
      }
    }

    #endregion

    #region Methods

    //*************************************************
    private void SetInstacesWithNewProperties()
    {
      // Rebuilds the helpers that depend on the properties. It runs from the constructor and again
      // at the start of each Create, so property changes between runs take effect and no Mxx or
      // cycle state is kept from an earlier file.
      myMxx          = new Mxx(myProperties);
      myArc          = new De.Selmerex.Utility.Formulary.Arc(myProperties.ArcSolution);
      myPolygonList  = new PolygonList(myTempFile,
                                       Dimension.Level3D,
                                       myProperties.Axis4InGrad,
                                       true);
      myPolygonList.DataFrom = DataFrom.Din66025; 
      myG87          = new G87(myProperties);
      myG86          = new G86();
      myG84          = new G84();
    }


    //*************************************************
    public void Create(string aFile)
    {
      SetInstacesWithNewProperties();
      try   
      {  
        myDin66025Parser.File = aFile;
        myNCP.Check(myDin66025Parser.File);
        
        // An NCP file forces G0203Relativ off, so G2G3 takes arc centres through its G91-driven
        // branch instead of relative to the current point in absolute mode.
        if (myNCP.IsNCP == true)
        {
          myProperties.G0203Relativ = false; 
        }

        // Init opens the parser and resets Mxx before the loop first tests IsM30.
        Init();
        InitStartPosition();

        System.GC.Collect();
        // Stops at the first M30 even if more lines follow. Each line passes through myNCP.Get and
        // is parsed as a main-program line, so L words may expand.
        while((myMxx.IsM30 == false) && (myDin66025Parser.Read() == true ))
        {    
          CreateLine(myNCP.Get(myDin66025Parser.Current), true);
          // After every main line, the innermost open G25 loop receives the parser position plus
          // one; a later G26 then works with that loop.
          if (myLoopList.Count > 0)
          {
            myLoopList[myLoopList.Count - 1].SetPosition(myDin66025Parser.Position + 1);
          }
          // Subprogram lines loaded by an L word on this line are parsed now, after the calling
          // line.
          InsertSubProgramm();    
		      myID++;
        }//while

        // Only for 4D output: a missing X sets AToX and a missing Y sets AToY; when both are
        // missing AToY wins because it is assigned last.
        if ( myPolygonList.GetDimension() == Dimension.Level4D )
        {
          if (myXAxis == false)
          {
            myPolygonList.DeviationAxis = DeviationAxis.AToX;
          }
          if (myYAxis == false)
          {
            myPolygonList.DeviationAxis = DeviationAxis.AToY;
          }
        }

      }//try
      catch(Exception Error)
      {
        // Only the message is kept; the caller receives a plain Exception without the original
        // type or stack.
        throw new Exception(Error.Message);
      }
      finally
      {
        // Runs whether parsing ended normally or threw, so the output writer and the input parser
        // are both closed.
        myWriter.Close();
        myDin66025Parser.Close();
        System.GC.Collect();
      }
      
    }//Create


    //*************************************************
    private void Init()
    {
      myDin66025Parser.Open();
      // TxxListWithD is cleared so that CheckDiameter does not reuse tool diameters defined by a
      // previous file.
      myMaxCount         = myDin66025Parser.Length;
      myID               = 0;
      myMxx.Reset();
      myProperties.TxxListWithD.Clear();
    }


    //*************************************************
    private void InitStartPosition()
    {
      //Startpunkt außerhalb des Sichtbaren Arbeitsbereichs 
      //wenn sich der Erste Move-Befehl nur auf eine Achse bezieht und
      //der Anwender keine Standartkoordinaten in den Einstellungen gesetzt hat,
      //dann kann der entstehende Zwischenraum mit der Startposition  0 / 0 / 0
      //nicht gezeichnet werden. Die Startposition muss auf den ersten Punkt gesetzt werden
      myPolygon.X      = -1000000000000000000000000000000.0f;
      // -1e30 is the "not set" marker that G91 and the NCP scaling in Save test against by exact
      // comparison; DefaultValueZero replaces it with the origin.
      myPolygon.Y      = -1000000000000000000000000000000.0f;
      myPolygon.Z      = -1000000000000000000000000000000.0f;
      myPolygon.A      = -1000000000000000000000000000000.0f;
      if ( myProperties.DefaultValueZero == true)
      {
        myPolygon.X      = 0f;
        myPolygon.Y      = 0f;
        myPolygon.Z      = 0f;
        myPolygon.A      = 0f;
      }
      // No axis has been seen yet, so Save adds no ZeroPosition until Coordinate records an axis.
      myAxisMove = 0;
    }


    //*************************************************
    private void InsertSubProgramm()
    {
      // Index 0 is skipped and each remaining line is parsed with aLxx false, so an L word inside
      // a subprogram is not expanded. The list is then dropped so it runs only once.
      if (myLxxList != null)
      {
        for (int i = 1; myLxxList.Count > i; CreateLine(myLxxList[i++], false)) ;
        myLxxList.Clear();
        myLxxList = null;
      }
    }//InsertSubProgramm


    //*************************************************
    #region Properties

    public string Message
    {
      get { return myMessage; }
    }

    public string Name
    {
      get { return "Din 66025; ISEL NCP";  }
    }

    public string FileType
    {
      get { return "*.nc;*.ncp"; }
    }

    #endregion
    //*************************************************
    public void Dispose()
    {
      myWriter.Close();
    }


    //*************************************************
    public bool IsThis(string aFile)
    {
      TxtFile myFile = new TxtFile(aFile);

      try
      {
        // Only the first 800 characters are read and upper-cased. At least two of X, Y and Z must
        // appear, and then either the NCP signature or a G0/G1 word accepts the file.
        string myString     = new string(myFile.Read(800)).ToUpper();
        Byte x = 0;
        // Count the axes X, Y, Z found in the file header
        if (IsDin(myString, "X"))
          x++;
        if (IsDin(myString, "Y"))
          x++;
        if (IsDin(myString, "Z"))
          x++;

        if (x > 1)
        {
          if (myNCP.IsThis(myString))
            return true;
        }
        if (x > 1)
        {
          if (IsDin(myString,"G00") || IsDin(myString,"G0"))
            return true;
          if (IsDin(myString,"G01") || IsDin(myString,"G1"))
            return true;
        }
      }
      catch (System.IO.IOException e)
      {
        // The message is kept for the Message property, and then the same exception is rethrown.
        myMessage = e.Message;
        throw e;
      }
      return false;
    }


    static private bool IsDin(string aString, string aCommand)
    { 
      // IndexOf gives -1 when the command is absent, so only a hit inside the first 800 characters
      // counts.
      long j = aString.IndexOf(aCommand);
      if ((j >= 0) && (j < 800))
        return true; 
      return false; 
    }


    //*************************************************
    public PolygonList GetVectors()
    {
      return myPolygonList;
    }


    //*************************************************
    public PolygonList GetDrills()
    {
      return null;
    }

    #endregion

    #region Private Methods

    // Private Methods

    //************************************************
    private void CreateLine(string aLine, bool aLxx)
    {
      // Bracketed text is removed first; lines of zero or one character are ignored.
      aLine = myParser.RemoveBrace(aLine);
      if( aLine.Length > 1)
      {
        // T and M words are taken before G words, so cycles and moves on the same line see the new
        // tool and M state. A G25 or G26 line returns here before its F, S and axis words are
        // read.
        Txx(aLine);
        Mxx(aLine);
        
        if(Gxx(aLine))
          return;

        Fxx(aLine);
        Sxx(aLine);

        // Nothing more is done on an L line that was expanded, or while the modal G code is 25 or
        // 26.
        if(Lxx(aLine, aLxx) || (myGxx == 25) || (myGxx == 26))
        {
        }
        else
        {
          // Axis words are read only when G2G3 did not take the line as an arc and the modal code
          // is not G84, G87 or a G54 to G60 offset, whose handlers read their own parameters.
          if(!(G2G3(aLine) ||((myGxx == 87) || (myGxx == 84)) || (myGxx == 101)))
          {
            Coordinate('X', aLine);
            Coordinate('Y', aLine);
            Coordinate('Z', aLine);
            Coordinate(myProperties.CharacterFor4Axis, aLine);
          }

          // At most one move is saved per line, with tool numbers updated, even when several axis
          // words appeared.
          if(myNewXYZA == true)
          {   
            myNewXYZA = false;
            InsertM03M05(myPolygon);
            Save(myPolygon, true);
          }
        }
        // Applies a deferred G40 after the move. With G40NextLine, the move on the G40 line keeps
        // the previous compensation unless a Z word applied the G40 earlier.
        G40();
      } //if(aLine.Length > 1)
    } //void CreateLine()

   
    //*************************************************
    private bool Gxx(string aLine)
    {
      // Scans every G word; StrToL reads the number after it and i moves past the word. Example
      // G90G01X10: the G at 0 gives 90 and i = 2, the G at 3 gives 1 and i = 4, then no G remains
      // and the method returns false.
      int i = 0;

      do
      {
        i = aLine.IndexOf('G', i);

        if(i != -1)
        {
          int j = DllString.StrToL(aLine.Substring(i + 1));
          switch(j)
          {
            case 0: //Rapid move 
              myGxx = 0;
              myPolygon.SetUp();
              i +=2;
              break;

            case 1: //Linear move 
              myGxx = 1;
              myPolygon.SetDown();
              i++;
              break;

            case 2:  //Circular move Clockwise
              myGxx = 2;
              i+=2;
              break;

            case 3: //Circular move Counter clockwise
              myGxx = 3;
              i++;
              break;

            case 4: //Dwell 
              G4(aLine, i + 1);
              i+=2;
              break;
               
            // G25 and G26 return at once, so later G words on the same line are not processed and
            // CreateLine skips the rest of the line.
            case 25: //Beginning of a repeat sequence 
				      {
					      myGxx = 25;
					      G2526Loop myG25 = new G2526Loop();
					      // The loop is pushed only if G25 accepts the line's parameters.
					      if(myG25.G25(aLine) == true)
					      {
						      myLoopList.Add(myG25);
					      }
				      }
				      return true;

            case 26: //End of a repeat sequence 
              myGxx = 26;
				      if(myLoopList.Count > 0)
				      {
					      // A false result from G26 pops the innermost loop.
					      if(myLoopList[myLoopList.Count - 1].G26(myDin66025Parser) == false)
					      {
						      myLoopList.RemoveAt(myLoopList.Count - 1);
					      }
				      }
              return true; 

				    case 40:
               // With G40NextLine, the cancel is only flagged here and applied by G40() before a Z
               // word or at the end of the line.
               if (myProperties.G40NextLine == true)
                 myG40NextLine = true;
               else
                 myPolygon.SetG40();
               i+=2;
				      break;

            case 41:   
              myPolygon.SetG41();
				      // Starting compensation records the current tool in the list of G41/G42
				      // tools.
				      myActiveTool.UpdateG4243ToolList(myPolygon, myPolygonList.G41G42Tools); 
              i+=2;
              break;

            case 42:  
              myPolygon.SetG42();
				      myActiveTool.UpdateG4243ToolList(myPolygon, myPolygonList.G41G42Tools); 
              i++;
              break;

            case 53:  
              myG53G60.SetG53();
				      i += 2;
				      break;

			      case 54:
				    case 55:
				    case 56:
				    case 57:
				    case 58:
				    case 59:
              // Marks an offset line so that CreateLine does not read its axis words as a move;
              // SetG54_G59 returns the index to continue scanning from.
              myGxx = 101;
				      i = myG53G60.SetG54_G59(j, aLine, i+1);
				      break;

			      case 60:
              myGxx = 101;
				      myG53G60.SetG60();
				      i += 2;
				      break;

            case 80: //End G84 or G87
              // Ends the G84 cycle; setting myGxx back to 0 lets axis words be read as moves
              // again.
              myG84.Reset();
              myGxx = 0;
              i += 2;
              break;

            case 84: //loop
              {
              myGxx = 84;
				      // The cycle builds points from the current polygon and the rest of the line,
				      // and each point is saved without a tool-number update. The foreach variable
				      // hides the myPolygon field.
				      i = myG84.Set(myPolygon, aLine, i+1);
				      foreach(Polygon myPolygon in myG84.Polygons)  
				      {
					      InsertM03M05(myPolygon);
					      Save(myPolygon,false);
				      }//foreach
              }
              break;

            case 86: //drill
				      myGxx = 86;
				      i = SetG86(aLine, i);               
				      break; 

            case 87: //contour
				      myGxx = 87;
				      i = SetG87(aLine, i);               
              break; 

			      case 90:
				      // Absolute mode: the bases go to zero, so axis words are positions.
				      myRelativX = 0;
				      myRelativY = 0;
				      myRelativZ = 0;
              myRelativA = 0;
              myIsG91 = false;
				      i+=2;
				      break;

			      case 91:
				      // Takes the current position as the base for each axis that has a real
				      // value; an unset axis keeps its old base. Example: at X=10, G91 followed by
				      // X5 gives X=15 and a new base of 15.
				      if(myPolygon.X != -1000000000000000000000000000000.0f)
					      myRelativX = myPolygon.X;
				      if(myPolygon.Y != -1000000000000000000000000000000.0f)
					      myRelativY = myPolygon.Y;
				      if(myPolygon.Z != -1000000000000000000000000000000.0f)
					      myRelativZ = myPolygon.Z;
              if (myPolygon.A != -1000000000000000000000000000000.0f)
                myRelativA = myPolygon.A;
              myIsG91 = true;
              i++;
				      break;

            case 70:
              // Only passed to the writer in Save; the axis values themselves are not converted.
              myIsG70 = true;
				      i+=2;
              break;

            case 71:
              myIsG70 = false;
				      i+=2;
              break;

            default:
                // Unknown G numbers are skipped one character at a time.
                i++;
              break;
          }//switch
        } 
      } while(i != -1);
      return (false);
    }//Gxx
    
    //*************************************************
    private void G40()
    {
      // Consumes the deferred cancel that a G40 word sets when G40NextLine is on.
      if (myG40NextLine == true)
      {
        myPolygon.SetG40();
        myG40NextLine = false;
      }
    }//G40


    //*************************************************
    private int SetG87(string aLine, int aIndex)
    {
      // A diameter given in this file through T..D takes precedence over the configured tool
      // table, and is stored in ToolDiameter before G87.Set runs.
      if (CheckDiameter(myPolygon) == true)
      {
        myProperties.ToolDiameter = myPolygonList.Tools.GetTool((int)myPolygon.T).Diameter;
      }
      else
      {
        myProperties.ToolDiameter = myProperties.Tools.GetTool((int)myPolygon.T).Diameter;
      }
      // Returns the index after the cycle's parameters so that Gxx continues from there.
      aIndex = myG87.Set(myPolygon, aLine, aIndex + 1);
      foreach(Polygon myPolygon in myG87.Polygons)  
      {
				InsertM03M05(myPolygon);
				Save(myPolygon,false);
      }//foreach
      return aIndex;
    }//SetG87


    //*************************************************
    private int SetG86(string aLine, int aIndex)
    {
      // Chooses the diameter as SetG87 does, then saves each point generated by G86 one by one.
      if (CheckDiameter(myPolygon) == true)
      {
        myProperties.ToolDiameter = myPolygonList.Tools.GetTool((int)myPolygon.T).Diameter;
      }
      else
      {
        myProperties.ToolDiameter = myProperties.Tools.GetTool((int)myPolygon.T).Diameter;
      }
      aIndex = myG86.Set(myPolygon, aLine, aIndex + 1);
      foreach(Polygon myPolygon in myG86.Polygons)  
      {
				InsertM03M05(myPolygon);
				Save(myPolygon,false);
      }//foreach
      return aIndex;
    }//SetG86


    //*************************************************
    private bool CheckDiameter(Polygon aPolygon)
    {
      // True when the current tool received a D value in this file through Txx.
      foreach(byte i in myProperties.TxxListWithD)
      {
        if (i == aPolygon.T)
        {
          return true;
        }
      }//foreach
      return false;
    }//CheckDiameter


    //*************************************************
    private bool G2G3(string aLine)
    { 
      //falls Vektor
	    if( ((myGxx == 2) || (myGxx == 3))
          && 
        ( (aLine.IndexOf('I') != -1) ||
		      (aLine.IndexOf('J') != -1) ||
		      (aLine.IndexOf('K') != -1)	 
        )
      )
      {
        // The line is an arc only under modal G2/G3 with an I, J or K word. With G0203Relativ in
        // absolute mode the current point is the centre base; otherwise the G91 flag and the
        // relative bases are passed.
        if((myProperties.G0203Relativ == true) && (myIsG91 == false))
        {
          myArc.SetParams(aLine,myGxx, myPolygon, false , myPolygon.X, myPolygon.Y, myPolygon.Z);
        }
        else
        {
          myArc.SetParams(aLine,myGxx, myPolygon, myIsG91, myRelativX, myRelativY, myRelativZ);
        }
      
        // Create fills PolygonList with point records, and each record becomes a Polygon saved
        // without a tool update.
        myArc.Create();
        if(myArc.PolygonList.Count > 0)
        {
          foreach(byte[] myArcPolygon in myArc.PolygonList)   
          {
            Polygon myPolygon = new Polygon(myArcPolygon);
            InsertM03M05(myPolygon);
            Save(myPolygon, false);
          }//foreach
          // The last arc point becomes the new modal polygon with bit 4 of its first command byte
          // cleared, as Save does after a write; under G91 it also becomes the relative base.
          myPolygon = new Polygon(myArc.PolygonList[myArc.PolygonList.Count-1]);
          myPolygon.Commands[0] = BitNr.Reset(4, myPolygon.Commands[0]);
          if(myIsG91 == true)
          {
            myRelativX = myPolygon.X;
            myRelativY = myPolygon.Y;
            myRelativZ = myPolygon.Z;
            myRelativA = myPolygon.A;
          }
			    myActiveTool.UpdateActiveToolNumbers(myPolygon, myPolygonList.ActiveTools);   
			    myActiveTool.UpdateActiveToolNumbersSequenceFromFile(myPolygon, myPolygonList.ActiveToolsSequenceFromFile);
        }
        // Returns true even when no points were produced, so CreateLine still skips the line's
        // axis words.
        return true;

      }
      else
      {
        return false;
      }
	
    }//G2G3
    
    
	
    //*************************************************
    private void InsertM03M05(Polygon aPolygon)
    {
      // Acts only with AddM03M05 and compares the pen state with the last polygon written. A
      // change to down sets bit 1 of the first command byte and applies the AddG04 dwell, and a
      // change to up clears bit 1. With nothing written yet, a down polygon gets the bit and the
      // dwell.
      Polygon myLastPolygon = null;
      if(myProperties.AddM03M05 == true)
      {
        myLastPolygon = myWriter.LastPolygon;      	
        if(myLastPolygon != null)
        {
          if((aPolygon.IsDown() != myLastPolygon.IsDown()) && aPolygon.IsDown())
          {
            aPolygon.Commands[0] = BitNr.Or(1, aPolygon.Commands[0]);
			      if(myProperties.AddG04 > 0)
				      aPolygon.Wait = (uint)myProperties.AddG04;
			      return;
          }
          if((aPolygon.IsDown() != myLastPolygon.IsDown()) && (aPolygon.IsDown() == false))
          {
            aPolygon.Commands[0] = BitNr.Reset(1, aPolygon.Commands[0]);
          }
        }
        else
        {
          if(aPolygon.IsDown() == true)
          {
			      if(myProperties.AddG04 > 0)
				      aPolygon.Wait = (uint)myProperties.AddG04;
            aPolygon.Commands[0] = BitNr.Or(1, aPolygon.Commands[0]);
          }
        }
      }
		}

    
    //*************************************************
    private void Fxx(string aLine)
    {
      // Only the first F on the line is read, and the speed stays on the modal polygon.
      int i = aLine.IndexOf('F');
      if(i != -1)
      {
        myPolygon.Speed  = DllString.StrToF(aLine.Substring(i+1));
      }
    } //void Fxx(string aLine)

    
    //*************************************************
    private void Mxx(string aLine)
    {
      // Every M word on the line is passed to Mxx together with the modal polygon.
      int i = 0;
      do
      {
        i = aLine.IndexOf('M', i);
        if(i != -1)
        {
          myMxx.SetMxx(DllString.StrToL(aLine.Substring(i+1)), myPolygon);
          i++;
        }
      } while(i != -1);

    }//void Mxx(string aLine)
    
    
    //*************************************************
    private void Txx(string aLine)
    {
      // Only the first T is read; GetNumber turns a number outside 0 to 99 into tool 0.
      int pos = aLine.IndexOf('T');
	    if(pos != -1)
	    {
        myPolygon.T = GetNumber(DllString.StrToL(aLine.Substring(pos+1)));

	      // The D search starts two characters after T, so in T1D3 it finds D at 2. The diameter
	      // is stored in the file's tool list, and the tool is marked for CheckDiameter.
	      pos = aLine.IndexOf('D', pos + 2);
	      if(pos != -1)
        {
	        double d               = DllString.StrToD(aLine.Substring(pos+1));
	        ToolProperty myTool    = myPolygonList.Tools.GetTool(myPolygon.T);
	        myTool.Diameter        = d;
          myPolygonList.Tools.UpdateTool(myTool);
          myProperties.TxxListWithD.Add(myPolygon.T);
        }
        
	    } 
    } //void Txx(string aLine)
    
    
    //*************************************************
    private void Sxx(string aLine)
    {
      int i = aLine.IndexOf('S');
      if(i != -1)
      {
        myPolygon.SpindleSpeed  = DllString.StrToL(aLine.Substring(i+1));
      }
    } //void Sxx(string aLine)

    
    //*************************************************
    private bool Lxx(string aLine, bool aLxx)
    {
	    // Subprogram lines cannot call further subprograms.
	    if(aLxx == false)
		    return false;
	
      int i = aLine.IndexOf('L');
	    // An L word counts only when at most two characters follow it: L12 at the end of a line
	    // qualifies, but L123 does not.
	    if((i != - 1) && (aLine.Length <= (i + 3))) 
	    {
		    int j    = DllString.StrToL(aLine.Substring(i+1));
		    Lxx myLxx = new Lxx();
		    // A subprogram defined in the program file is used first; otherwise the numbered
		    // subprogram is loaded from LxxDirectory, whose LxxDir is created on first use.
		    myLxx.ReadLxx(myDin66025Parser);
	    	
		    myLxxList = myLxx.GetLxx(j);
		    if(myLxxList != null)  
		    {
			    return true;
		    }
		
		    if(myLxxDir == null)
		    {
			    myLxxDir = new LxxDir(myProperties.LxxDirectory);
		    }
		    myLxxList = myLxxDir.Get(j);
		    // Returns true even if neither lookup found the subprogram, so the line is not treated
		    // as a move.
		    return true;
	    }
      return false;
    } //bool Lxx(string aLine, bool aLxx)


    //*************************************************
    private void G4(string aLine, int aIndex)
    {       
      // Looks for H after the G4 word, and the value times 1000 becomes Wait, so H2.5 gives 2500.
      // An extra polygon is then saved at the current point, and Save clears Wait again
      // afterwards.
      int i  = aLine.IndexOf("H", aIndex);
      if(i != -1)
      {
		    float myValue = DllString.StrToF(aLine.Substring(i+1));
		    if(myValue != 0)
		    {
			    myPolygon.Wait = (uint)(myValue * 1000);
			    InsertM03M05(myPolygon);
			    Save(myPolygon,false);
		    }
      }
    }//G4
    
    
    //*************************************************
    private void Coordinate(char aCoordinate, string aLine)
    {
      // Only the first occurrence of the letter is used. The value is added to the axis base, and
      // under G91 the result becomes the new base.
      int i = aLine.IndexOf(aCoordinate);
      if(i != - 1)
      {
        myCoordinate = DllString.StrToF(aLine.Substring(i+1));
        switch(aCoordinate)
        {
          case 'X':
            myPolygon.X = (float)(myCoordinate + myRelativX);
            if(myIsG91 == true)
              myRelativX = myPolygon.X;
				    // The X flag is added only once per Create, and from then on Save adds
				    // ZeroPosition.X to every point.
				    if(BitNr.IsOne(C_X, myAxisMove) == false)
					    myAxisMove++;
            myNewXYZA = true;
            break;

          case 'Y':
            myPolygon.Y = (float)(myCoordinate + myRelativY);
            if(myIsG91 == true)
              myRelativY = myPolygon.Y;                           
            if(BitNr.IsOne(C_Y, myAxisMove) == false)
					    myAxisMove +=2;
		        myNewXYZA = true;
            break;

          case 'Z': 
            // A Z word applies a deferred G40 before this move is saved.
            G40();   
				    // With ZPresageChange the sign of the Z word is flipped before adding the
				    // relative base, so relative Z steps also flip.
				    if(myProperties.ZPresageChange)
						    myPolygon.Z = myRelativZ - myCoordinate;
				    else
					    myPolygon.Z = myCoordinate + myRelativZ;
            if(myIsG91 == true)
              myRelativZ = myPolygon.Z;
            if(BitNr.IsOne(C_Z, myAxisMove) == false)
					    myAxisMove +=4;
            myNewXYZA = true;
            break;
        }//switch 

        // The fourth axis is handled after the switch, and a blank CharacterFor4Axis disables it.
        if((myProperties.CharacterFor4Axis == aCoordinate) && (myProperties.CharacterFor4Axis != ' '))
        {
        	myPolygon.A = myCoordinate + myRelativA;
          if(myIsG91 == true)
            myRelativA = myPolygon.A;
          if(BitNr.IsOne(C_A, myAxisMove) == false)
            myAxisMove +=8;
          myNewXYZA = true;
        } 

      }//if
    }//Coordinate
    

    //*************************************************
    private void Save(Polygon aPolygon, bool aUpdateToolNumbers)
    {
      // The axis-seen flags test the modal, unscaled values.
      if(aPolygon.X != 0)
      {
        myXAxis     = true;
      }
      if(aPolygon.Y != 0)
      { 
        myYAxis     = true;
      }

      aPolygon.ID = myID;
      // Scaling and offsets are applied to the written copy, while the modal polygon keeps program
      // coordinates.
      Polygon myNcPolygon = aPolygon.Clone();

      if(myNCP.IsNCP == true)
      {
        //if it's a NCP-file the data is in MicroMeter
        if (myNcPolygon.X != -1000000000000000000000000000000.0f)
        {
          // Example: 12500 becomes 12.5. Axes still at the unset marker are not scaled.
          myNcPolygon.X *= 0.001f;
        }

        if (myNcPolygon.Y != -1000000000000000000000000000000.0f)
        { 
          myNcPolygon.Y *= 0.001f;
        }

        if (myNcPolygon.Z != -1000000000000000000000000000000.0f)
        {
          myNcPolygon.Z *= 0.001f;
        }

        if (myNcPolygon.A != -1000000000000000000000000000000.0f)
        {
          myNcPolygon.A *= 0.001f;
        }
      }
      else
      {
        // Files that are not NCP get the G53/G54 to G60 offset on X, Y and Z.
        myNcPolygon.X += (float)myG53G60.PointXYZ.X;
        myNcPolygon.Y += (float)myG53G60.PointXYZ.Y;
        myNcPolygon.Z += (float)myG53G60.PointXYZ.Z;
      }
	    
	    // ZeroPosition is added only for axes seen since the start, and Z gets none here.
	    if(BitNr.IsOne(C_X, myAxisMove) == true)
	    {
		    myNcPolygon.X += (float)myProperties.ZeroPosition.X;
	    }

	    if(BitNr.IsOne(C_Y, myAxisMove) == true)
	    {
		    myNcPolygon.Y += (float)myProperties.ZeroPosition.Y;						
	    }

	    if(BitNr.IsOne(C_A, myAxisMove) == true)
	    {
		    myNcPolygon.A += (float)myProperties.ZeroPosition.A;						
	    }

    	// The G70 state is passed to the writer with each point.
    	myWriter.Write(myNcPolygon, myIsG70);
        if(aUpdateToolNumbers == true)
        {
			    myActiveTool.UpdateActiveToolNumbers(aPolygon, myPolygonList.ActiveTools);  
			    myActiveTool.UpdateActiveToolNumbersSequenceFromFile(aPolygon, myPolygonList.ActiveToolsSequenceFromFile);
        }
        // Bit 4 and Wait are cleared on the modal polygon after writing, so neither carries into
        // the next saved polygon.
        aPolygon.Commands[0] = BitNr.Reset(4, aPolygon.Commands[0]);            
		aPolygon.Wait = 0;
    }//Save


    //*************************************************
    private byte GetNumber(int aT)
	  {
		  // Numbers outside 0 to 99 are recorded in FailedTools and replaced by tool 0; for
		  // example, T150 gives 0.
		  int myMax = 99;
		  int myMin = 0;
		  if ( (aT > myMax) || (aT < myMin ))
		  {
			  Txx myFailTxx = new Txx(aT);
			  myPolygonList.FailedTools.Add(myFailTxx);
			  return 0;
		  }
		  return (byte)aT;
	  }//GetNumber        

    #endregion
  } //public class Din66025Reader
} //namespace De.Selmerex.Din66025
