/*
 * Turns a drawing's polygon list into machine steps for a 3-axis or 4-axis mill and writes them
 * through a StepWriter to a cnc.$$$ file in the document's directory. Create loads the polygons
 * through Initialize and records the current absolute machine position. It then has Begin34D write
 * a start line and walks the polygons from the start index, handling only those of the loaded,
 * active tool. For each polygon, SetSwitch may first write a step that only changes spindle, pump
 * and aux outputs. CreateStep then converts coordinates from file units to millimetres and applies
 * depth, lift height, speed and Z2/embossing-pen offsets, and Save range-checks and writes the
 * step. All of these share one working Step, so a coordinate or output a polygon does not set
 * keeps its earlier value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using De.Selmerex.SMC4D.Mill;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.CncGraF.SMC4D.Steps.General;
using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.CncGraF.SMC4D.Steps
{
  /// <summary>
  /// Callers call Create, follow progress through Maximal, Value and Index, and call Close when
  /// done.
  /// </summary>
  public class Step34D:StepBase,I_Steps
  {

    #region constructors
    /// <summary>
    /// Takes the measured surface height as the Z of the reference position that SetZ and SetZ2
    /// work from. It also writes the tangential lift height UpZ into the shared settings: the
    /// measured Z, plus the height-sensor hill when that is on, e.g. measured 40 and hill 3 give
    /// UpZ 43.
    /// </summary>
    public Step34D(CncGraFApp aParent,double aMeasureZ)            
    {
      myDocument = aParent.Document;

      mySettings = myDocument.Settings;
      myLineNumber = new LineNumber(aParent);

      // Only Z of the zero position is replaced; its A stays the base for the A axis in SetZ2.
      myPosition = myDocument.CncEditor.Edit.Positions.GetZero();
      myPosition.Z = aMeasureZ;     

      if (mySettings.SMC.HeightSensor.HillOn)
      {
        mySettings.SMC.Tangential.UpZ = myPosition.Z + mySettings.SMC.HeightSensor.Hill;
      }
      else
      {
        mySettings.SMC.Tangential.UpZ = myPosition.Z;
      }

      // The writer stays open across Create calls until Close is called.
      myStepWriter = new StepWriter(myDocument.CurrentDirectory+"\\cnc.$$$");
      myInitialize = new Initialize(myDocument);
    }
    #endregion constructors

    #region properties

    /// <summary>
    /// Subtracted from the reference Z (or A for the Z2 head) on every down move, so it has to be
    /// set before Create.
    /// </summary>
    public float Depth
    {
      get
      {
        return myDepth;
      }
      set
      {
        myDepth = value;
      }
    }
    #endregion properties

    #region public methodes

    /// <summary>
    /// Returns false when IsStart rejects the polygon list for tool aTxx; otherwise writes the
    /// start line and all steps and returns true. When aStep is null no start line is written and
    /// the working step keeps what it already held. aIndex is the polygon index to start from and
    /// aRepeat is copied into the step. A CNCException from Save, such as an out-of-range
    /// coordinate, ends the run and reaches the caller.
    /// </summary>
    public bool Create(Step aStep, bool aDraw,int aTxx,int aIndex,int aRepeat)
    {
      try
      {
        PolygonList polygonList = myInitialize.InitData(aDraw,aTxx);
     
        myIndex = aIndex;

        if (!IsStart(polygonList, aTxx))
        {          
          return false;
        }
        
        // Has to run before SetStartStep and the loop: Save falls back on this position for any
        // axis still marked -1e+30.
        SetActualyMachPosition();
        SetStartStep(aStep,polygonList,aIndex,myInitialize.ToolProperty.T);

        if (aStep != null)
        {
          // Seeds myLastStep so the first polygon's speed and hill decisions compare against the
          // start step.
          myLastStep = (Step) aStep.Clone();
        }

        // Reset per run so the spindle acceleration dwell is written at most once in each Create
        // call.
        mySpindleAccelerationTimePut = false;

        if (myInitialize.UsePropertiesFromTxx!=-1)
        {
          myInitialize.SetProperties();
        }

        myStep.Repeat = aRepeat;
        Create(polygonList);        
      }
      catch (CNCException m)
      {        
        throw m;        
      }     

      return true;
    }    

    /// <summary>
    /// Set from IsSpindleOn at the start step, and set to true when SetSpindle switches the spindle
    /// on.
    /// </summary>
    public bool SpindleOn
    {
      get
      {
        return mySpindle;
      }
    }
    
    /// <summary>
    /// Releases the step file opened in the constructor.
    /// </summary>
    public void Close()
    {
      myStepWriter.Close();
    }

    /// <summary>
    /// Checked once per polygon after it is handled; when true the loop returns, leaving the
    /// remaining polygons and the closing Z2 lift unwritten.
    /// </summary>
    public bool Abort
    {
      get
      {
        return myAbort;
      }
      set
      {
        myAbort = value;
      }
    }
    
    public bool IsLineNumber
    {
      get
      {
        return myLineNumber.IsLineNumber();
      }
    }
    #endregion public methodes

    #region privat methodes

    /// <summary>
    /// Fills myStartPosition, which SetToBegin uses for axes no step has set yet.
    /// </summary>
    private void SetActualyMachPosition()
    {
      myStartPosition.X = myDocument.CoordinateAdmin.GetAbsolutX();
      myStartPosition.Y = myDocument.CoordinateAdmin.GetAbsolutY();
      myStartPosition.Z = myDocument.CoordinateAdmin.GetAbsolutZ();
      myStartPosition.A = myDocument.CoordinateAdmin.GetAbsolutA();
    }

    /// <summary>
    /// -1e+30f marks an axis no step has set yet; each marked axis gets the machine position from
    /// run start. It works on Save's copy, so myStep keeps the marker until a polygon sets that
    /// axis.
    /// </summary>
    private void SetToBegin(Step aStep)
    {
      if (aStep.X == -1e+30f)
      {
        aStep.X = myStartPosition.X;
      }

      if (aStep.Y == -1e+30f)
      {
        aStep.Y = myStartPosition.Y;
      }

      if (aStep.Z == -1e+30f)
      {
        aStep.Z = myStartPosition.Z;
      }

      if (aStep.A == -1e+30f)
      {
        aStep.A = myStartPosition.A;      
      }
    }

    /// <summary>
    /// Builds the first working step from a copy of aStep at the Z axis maximum speed and lets
    /// Begin34D write the start line. With NotPUafterPause the start uses the current machine Z
    /// instead of the measured Z, on a copy so myPosition is left unchanged.
    /// </summary>
    private void SetStartStep(Step aStep,PolygonList aPolygonList,int aIndex,byte aTxx)
    {
      if (aStep != null)
      {
        myStep = (Step)aStep.Clone();

        myStep.Speed = mySettings.SMC.AxisZ.MaximumSpeed;

        if (myDocument.Settings.NotPUafterPause)
        {
          Position position = (Position)myPosition.Clone();
          position.Z = myDocument.CoordinateAdmin.GetAbsolutZ();
          myBegin3D = new Begin34D(myDocument, myStep, position);       
        }
        else
        {
          myBegin3D = new Begin34D(myDocument, myStep, myPosition);       
        }

        myBegin3D.SetStartLine(myStepWriter, aPolygonList,aIndex,aTxx);

        // IsSpindleOn may also set the spindle flag and a switch wait in myStep; it runs before
        // SetUpAllZZ2 so the lift step carries those values.
        mySpindle = IsSpindleOn();
        
        SetUpAllZZ2();
      }
    }

    /// <summary>
    /// Walks the polygons from the index Access returns to the end of the list. Polygons of other
    /// tools or inactive tools are skipped. Each handled polygon first gets its line number, ID and
    /// pause flag, then CreateStep writes it.
    /// </summary>
    private void Create(PolygonList aPolygonList)
    {
      Access access = new Access (myDocument);

      bool putted = false;

      // InitParameters writes the opening Z2 lift, so it has to come before any polygon step.
      InitParameters(access, aPolygonList);

      myIndex = access.GetStart(aPolygonList, myIndex, myInitialize.ToolProperty.T);


      while (myIndex < access.GetSize(aPolygonList))
      {
        Polygon polygon = access.GetPolygon(aPolygonList, myIndex);

        myLineNumber.Check(polygon);

        myStep.Index = myIndex;
        myStep.ID = polygon.ID;

        // With exact pause, the stored pause position in mm is converted to file units and put
        // into the first polygon reached, then cleared so later polygons keep their own X, Y and
        // A; Z is not replaced.
        if (myDocument.CncEditor.Settings.Pause.ExaktPause)
        {
          if (null != myDocument.CncEditor.Settings.Pause.Position)
          {
            PointD4D point = myDocument.CncEditor.Calculation.GetPointFromMMToFile(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Pause.Position.X, myDocument.CncEditor.Settings.Pause.Position.Y, 0, myDocument.CncEditor.Settings.Pause.Position.A);
            polygon.X = (float)point.X;
            polygon.Y = (float)point.Y;
            polygon.A = (float)point.A;
            myDocument.CncEditor.Settings.Pause.Position = null;
          }
        }

        //Pause
        if (ControlByte.IsOne(4, polygon.Commands[0]))
        {
          // Bit 4 of the first command byte marks a pause; Save writes it only into the first step
          // of this polygon and then removes it.
          myStep.InByte = 4;
        }
        else
        {
          myStep.InByte = 0;
        }

        // putted records that at least one polygon of this tool has been written.
        if (myInitialize.ToolProperty.T == polygon.T && IsActive(polygon.T))
        {
          putted = true;
          SavePolygon(polygon);
          CreateStep(polygon);
          myStep.LineIndex += 1;
        }
        else if (putted)
        {
          // For repetition jobs and *.nc;*.ncp files, the first polygon of another tool after a
          // written run ends the method, skipping the closing Z2 lift.
          if (myDocument.Settings.Job.IsRepetition(myDocument.FileType) ||
                myDocument.FileType == "*.nc;*.ncp")
          {
            return;
          }
        }
        // Progress value exposed by Value; it also advances over skipped polygons.
        myCurrent = myIndex; 

        if (myAbort)
        {
          return;
        }

        myIndex++;        
      }

      // This second call sees the myLastZ2 left by the opening call and lifts the axis that was in
      // use.
      SetUpForZ2Embossing();
    }

    /// <summary>
    /// myCount is the whole list size, used as the progress maximum, not the number of this tool's
    /// polygons.
    /// </summary>
    private void InitParameters(Access aAccess, PolygonList aPolygonList)
    {
      myCount = aAccess.GetSize(aPolygonList);
      myLineNumber.Reset();
      myZ2Step = new Z2Step(myDocument,myInitialize.ToolProperty);

      SetUpForZ2Embossing();
    }

    public int Maximal
    {
      get
      {
        return myCount;
      }
    }

    public int Value
    {
      get
      {
        return myCurrent;
      }
    }
    /// <summary>
    /// After an abort or early return it still points at the last handled polygon, since the
    /// increment is skipped.
    /// </summary>
    public int Index
    {
      get
      {
        return myIndex;
      }
    }

    /// <summary>
    /// Keeps the serialized form of each polygon that produced steps, in order.
    /// </summary>
    private void SavePolygon(Polygon aPolygon)
    {
      myPolygonList.Add(aPolygon.ToByteArray());
    }

    /// <summary>
    /// -1 leaves the tool properties as loaded; any other value makes Create call SetProperties
    /// before the run.
    /// </summary>
    public int UsePropertiesFromTxx
    {
      get
      {
        return myInitialize.UsePropertiesFromTxx;
      }
      set
      {
        myInitialize.UsePropertiesFromTxx = value;
      }
    }

    /// <summary>
    /// Looks the tool up by number and returns its Activ flag.
    /// </summary>
    private bool IsActive(int aT)
    {
      ToolProperty toolProperty = myInitialize.Tools.GetTool(aT);     

      if (toolProperty.Activ)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Turns one polygon into steps: switching first, then coordinates, speed and offsets, then
    /// Save. Axes the polygon leaves at -1e+30f keep the previous value in myStep, so the machine
    /// does not move on them.
    /// </summary>
    private void CreateStep(Polygon aPolygon)
    {
      // When the spindle flag is already on from earlier steps and the polygon has no wait of its
      // own, one extra step at the previous position is written with the acceleration time as
      // wait, once per run and not while a pause executes.
      if (!myDocument.Pause.Execute)
      {
        if (ControlByte.IsOne(mySettings.Pins.Spindle,myStep.OutBytes[0]))
        {
          if (aPolygon.Wait == 0)
          {
            //Spindel Beschleunigungszeit                     
            if (myDocument.Settings.FileType.DinProperties.SpindleAccelerationTime>0)
            {
              if (!mySpindleAccelerationTimePut)
              {
                myStep.Wait =myDocument.Settings.FileType.DinProperties.SpindleAccelerationTime;
                mySpindleAccelerationTimePut = true;
                Save();
                myStep.Index += 1;
              }
            }
          }
        }
      }


      myStep.Down = aPolygon.IsDown();

      // SetSwitch runs before the coordinates change, so any switching step it writes lies at the
      // previous position.
      SetSwitch(aPolygon);

      // X and Y use the XY factor, Z and A the general factor, each converted from file units to
      // mm.
      if (-1e+30f != aPolygon.X)
      {
        myStep.X = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().X, aPolygon.X);
      }
      if (-1e+30f != aPolygon.Y)
      {
        myStep.Y = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().Y, aPolygon.Y);
      }

      // With Z2 on, the polygon's Z drives the A axis, the Z axis or both, according to the tool's
      // head selection.
      if (-1e+30f != aPolygon.Z)
      {
        if (myDocument.Settings.SMC.Z2.On)
        {
          SetZ2(aPolygon);
        }
        else
        { 
          SetZ(aPolygon);
        }
      }

      if (-1e+30f != aPolygon.A)
      {
        myStep.A = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactor().A, aPolygon.A);
      }

      // Replaces any switch wait SetSwitch left, since SetSwitch has already written its own step.
      myStep.Wait = (int)aPolygon.Wait;

      // A move that changes only Z against the last written step takes the Z speed, any other move
      // the XY speed; down moves use the tool's working speeds, up moves the axis maxima.
      if (aPolygon.IsDown())
      {

        if (myLastStep != null &&
            myStep.Z != myLastStep.Z &&
            myStep.X == myLastStep.X &&
            myStep.Y == myLastStep.Y)
        {
          SetSpeed(aPolygon, false, myInitialize.ToolProperty.WorkingSpeedZ);
        }
        else
        {
          SetSpeed(aPolygon, false, myInitialize.ToolProperty.WorkingSpeedXY);
        }
      }
      else
      {
        if (myLastStep != null &&
            myStep.Z != myLastStep.Z &&
            myStep.X == myLastStep.X &&
            myStep.Y == myLastStep.Y)
        {
          SetSpeed(aPolygon, true, mySettings.SMC.AxisZ.MaximumSpeed);
        }
        else
        {
          SetSpeed(aPolygon, true, mySettings.SMC.MaximumSpeedXY);
        }
      }

      SetZ2EmbossingPenOffset(aPolygon);

      Save();
      myStep.Index += 1;
    }

    /// <summary>
    /// Down: Z = reference Z - depth + polygon Z in mm, e.g. 50 - 2 + 0 = 48. Up: Z = reference Z +
    /// polygon Z, raised by the hill when X or Y changed or the last Z lies below the new Z plus
    /// hill; e.g. last Z 55, new Z 50, hill 5 at the same X and Y gives 55 &lt; 55 false, so Z
    /// stays 50.
    /// </summary>
    private void SetZ(Polygon aPolygon)
    {     
      if (aPolygon.IsDown())
      {
        myStep.Z = myPosition.Z - myDepth + myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactor().Z, aPolygon.Z);
      }
      else
      {
        myStep.Z = myPosition.Z + myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactor().Z, aPolygon.Z);

        if (mySettings.SMC.HeightSensor.HillOn)
        {
          if ((myLastStep.X != myStep.X) || (myLastStep.Y != myStep.Y) ||
                (myLastStep.Z < myStep.Z + mySettings.SMC.HeightSensor.Hill))
          {
            myStep.Z += mySettings.SMC.HeightSensor.Hill;
          }
        }
      }
    }

    /// <summary>
    /// Same depth and hill rules as SetZ. For Z2 or Both, the polygon's Z, scaled with the A
    /// factor, sets the A axis from the reference A; for EmbossingPen or Both it sets the Z axis,
    /// so Both moves both heads alike.
    /// </summary>
    private void SetZ2(Polygon aPolygon)
    {     
      if ((myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2) ||
          (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both))
      {          
        if (aPolygon.IsDown())
        {
          myStep.A = myPosition.A - myDepth + myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactor().A, aPolygon.Z);
        }
        else
        {
          myStep.A = myPosition.A + myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactor().A, aPolygon.Z);

          if (mySettings.SMC.HeightSensor.HillOn)
          {
            if ((myLastStep.X != myStep.X) || (myLastStep.Y != myStep.Y) ||
                  (myLastStep.A < myStep.A + mySettings.SMC.HeightSensor.Hill))
            {
              myStep.A += mySettings.SMC.HeightSensor.Hill;
            }
          }
        }
      }

      if ((myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.EmbossingPen) ||
          (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both))
      {
        if (aPolygon.IsDown())
        {
          myStep.Z = myPosition.Z - myDepth + myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactor().Z, aPolygon.Z);
        }
        else
        {
          myStep.Z = myPosition.Z + myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactor().Z, aPolygon.Z);

          if (mySettings.SMC.HeightSensor.HillOn)
          {
            if ((myLastStep.X != myStep.X) || (myLastStep.Y != myStep.Y) ||
                  (myLastStep.Z < myStep.Z + mySettings.SMC.HeightSensor.Hill))
            {
              myStep.Z += mySettings.SMC.HeightSensor.Hill;
            }
          }
        }
      }
    }


    /// <summary>
    /// Writes a lift step to the Z axis length when Z2 is on, called once before and once after the
    /// polygon loop. In Z2 mode the first call (myLastZ2 not 2) lifts Z and the second lifts A
    /// unless the embossing pen is on; in the remaining mode the first call lifts A unless the pen
    /// is on and the second lifts Z. Both lifts Z and A each time. myLastZ2 is not reset between
    /// Create calls on one instance.
    /// </summary>
    private void SetUpForZ2Embossing()
    {
      if (myDocument.Settings.SMC.Z2.On)
      {          
        if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
        {
          myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
          myStep.A = myDocument.Settings.SMC.AxisZ.AxisLength;
          myStepWriter.Write(myStep);

          myLastZ2 = -1;
        }        
        else if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2)
        {
          if (myLastZ2 != 2)        
          {
            myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
          }
          else if (!myDocument.Settings.SMC.EmbossingPen.ON)
          {
            myStep.A = myDocument.Settings.SMC.AxisZ.AxisLength;
          }

          myStepWriter.Write(myStep);
          myLastZ2 = 2;
        }
        else
        {
          if (myLastZ2 != 1)        
          {
            if (!myDocument.Settings.SMC.EmbossingPen.ON)
            {
              myStep.A = myDocument.Settings.SMC.AxisZ.AxisLength;
            }
          }
          else
          {
            myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
          }

          myStepWriter.Write(myStep);
          myLastZ2 = 1;
        }      
      }
    }

    /// <summary>
    /// With Z2 on, lifts Z, and A unless the embossing pen is on, and writes that step straight to
    /// the writer, so Save's range check and myLastStep update do not apply.
    /// </summary>
    private void SetUpAllZZ2()
    {
      if (myDocument.Settings.SMC.Z2.On)
      {      
        myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
        if (!myDocument.Settings.SMC.EmbossingPen.ON)
        {
          myStep.A = myDocument.Settings.SMC.AxisZ.AxisLength;
        }

        myStepWriter.Write(myStep);
      }
    }

    /// <summary>
    /// Only for the Z2 head: subtracts the Z2 and embossing-pen XY offsets, each when enabled. An
    /// axis the polygon did not set still holds its already shifted value in myStep, so it is
    /// skipped to avoid shifting it twice.
    /// </summary>
    private void SetZ2EmbossingPenOffset(Polygon aPolygon)
    {
      if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2)
      {
        if (myDocument.Settings.SMC.Z2.On)
        {
          if (-1e+30f != aPolygon.X)
          {
            myStep.X -= myDocument.Settings.SMC.Z2.OffsetX;
          }
          if (-1e+30f != aPolygon.Y)
          {
            myStep.Y -= myDocument.Settings.SMC.Z2.OffsetY;
          }
        }

        if (myDocument.Settings.SMC.EmbossingPen.ON)
        {
          if (-1e+30f != aPolygon.X)
          {
            myStep.X -= myDocument.Settings.SMC.EmbossingPen.OffsetX;
          }
          if (-1e+30f != aPolygon.Y)
          {
            myStep.Y -= myDocument.Settings.SMC.EmbossingPen.OffsetY;
          }
        }
      }
    }

    /// <summary>
    /// Uses the given fixed speed in vector-tool mode, for any up move, or when the polygon has no
    /// positive speed; otherwise Speed34D scales the polygon's own speed by the DIN speed factor.
    /// </summary>
    private void SetSpeed(Polygon aPolygon,bool aUp,double aSpeed)
    {
      if (myDocument.Settings.FileType.DinProperties.UseVectorTool || aUp || (0f >= aPolygon.Speed))
      {
        myStep.Speed = aSpeed;
      }
      else
      {
        myStep.Speed = Speed34D.GetSpeed(aPolygon.Speed, myDocument.Settings.FileType.DinProperties.SpeedFactor);

      }
    }

    /// <summary>
    /// Updates spindle, pump and output bytes 1 and 2 of myStep from the polygon's commands and
    /// writes one switching step when any changed. With motor level on, byte 1 comes from the
    /// motor-level settings and the spindle speed instead of Commands[1].
    /// </summary>
    private void SetSwitch(Polygon aPolygon)
    {
      bool put = false;     
      bool sChanged = false;
      bool pChanged;      

      if (mySettings.MotorLevel.On)
      {     
        put = SetSpindle(aPolygon);                

        pChanged = SetPumpe(aPolygon);

        if (pChanged)
        {
          put = true;
        }

        mySettings.MotorLevel.SetMotorLevelOutByte(myStep, aPolygon.SpindleSpeed);
      }
      else
      {
        put = SetSpindle(aPolygon); 
        pChanged = SetPumpe(aPolygon);

        if (pChanged)
        {
          put = true;
        }

        // Byte 1 is copied whole whenever it differs, with the switch wait.
        if (myStep.OutBytes[1] != aPolygon.Commands[1])
        {
          myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
          myStep.OutBytes[1] = aPolygon.Commands[1];
          put = true;
        }
      }

      // Aux outputs are switched on by OR. If that adds nothing but the command changed since the
      // last switch, the AND switches off bits the command no longer holds: current 0110, last
      // command 0110, new 0010 gives OR 0110, unchanged, then AND 0010. A new command 1000 yields
      // 1110, switching nothing off in that step.
      byte newValue = (byte)(myStep.OutBytes[2] | aPolygon.Commands[2]);
      
      if ((myStep.OutBytes[2] == newValue) && (myLastPolygonCommands2 != aPolygon.Commands[2]))
      {
        //when activated then use aPolygon.Commands[2] to deactivate outputs        
        newValue = (byte)(newValue & aPolygon.Commands[2]);
      }


      if (myStep.OutBytes[2] != newValue)
      {
        //Aux      
        myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
        myStep.OutBytes[2] = newValue;

        // Recorded only when byte 2 changes, so it holds the command of the last switching step,
        // not of the last polygon.
        myLastPolygonCommands2 = aPolygon.Commands[2];
        
        sChanged = true;
      }

      if (put || sChanged)
      {
        Save();
        myStep.Index += 1;

        //Pause reset
        if (BitNr.IsOne(4, myStep.OutBytes[0]))
        {
          // Bit 4 of the output byte is cleared once a switching step is written, so following
          // steps do not carry it.
          myStep.OutBytes[0] = BitNr.Reset(4, myStep.OutBytes[0]);
        }
      }
    }

    /// <summary>
    /// Bit 2 of Commands[0] asks for the pump on, its absence for off. The pump pin 1 to 4 selects
    /// the output flag 1, 2, 8 or 16 in OutBytes[0]. The flag changes, with the switch wait, only
    /// when its state differs; returns true then, false for no change or any other pin value.
    /// </summary>
    private bool SetPumpe(Polygon aPolygon)
    {      
        //Einschalten?
        if (BitNr.IsOne(2, aPolygon.Commands[0]))
        {
          byte aSwitchOn = (byte)myDocument.Settings.Pins.GetPump();

          switch (aSwitchOn)
          {
            case 1:

              if (!BitNr.IsOne(1, myStep.OutBytes[0]))
              {
                myStep.OutBytes[0] = BitNr.Or(1, myStep.OutBytes[0]);
                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;                
                return true;
              }

              break;

            case 2:

              if (!BitNr.IsOne(2, myStep.OutBytes[0]))
              {
                myStep.OutBytes[0] = BitNr.Or(2, myStep.OutBytes[0]);
                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;                
                return true;
              }

              break;

            case 3:

              if (!BitNr.IsOne(8, myStep.OutBytes[0]))
              {
                myStep.OutBytes[0] = BitNr.Or(8, myStep.OutBytes[0]);
                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;                
                return true;
              }

              break;

            case 4:

              if (!BitNr.IsOne(16, myStep.OutBytes[0]))
              {
                myStep.OutBytes[0] = BitNr.Or(16, myStep.OutBytes[0]);
                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                return true;
              }
              break;
          }

          return false;
        }              

        //ausschalten?              
        byte aSwitchOff = (byte)myDocument.Settings.Pins.GetPump();

        switch (aSwitchOff)
        {
          case 1:
            if (BitNr.IsOne(1, myStep.OutBytes[0]))
            {
              myStep.OutBytes[0] = BitNr.Reset(1, myStep.OutBytes[0]);
              myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
              return true;
            }
            break;

          case 2:
            if (BitNr.IsOne(2, myStep.OutBytes[0]))
            {
              myStep.OutBytes[0] = BitNr.Reset(2, myStep.OutBytes[0]);
              myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
              return true;
            }
            break;

          case 3:
            if (BitNr.IsOne(8, myStep.OutBytes[0]))
            {
              myStep.OutBytes[0] = BitNr.Reset(8, myStep.OutBytes[0]);
              myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
              return true;
            }

            break;

          case 4:
            if (BitNr.IsOne(16, myStep.OutBytes[0]))
            {
              myStep.OutBytes[0] = BitNr.Reset(16, myStep.OutBytes[0]);
              myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
              return true;
            }
            break;
          }      

      return false;
    }

    /// <summary>
    /// Maps the spindle pin 1 to 4 to the output flag 1, 2, 8 or 16 of the start step; whenever it
    /// returns true that flag is set and the switch wait applied. Any other pin value gives false.
    /// </summary>
    private bool IsSpindleOn()
    {

      byte aSwitchOn = (byte)myDocument.Settings.Pins.GetSpindle();

      switch (aSwitchOn)
      {
        case 1:

          if (BitNr.IsOne(1, myStep.OutBytes[0]))
          {
            myStep.OutBytes[0] = BitNr.Or(1, myStep.OutBytes[0]);
            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
            return true;
          }

          break;

        case 2:

          if (!BitNr.IsOne(2, myStep.OutBytes[0]))
          {
            myStep.OutBytes[0] = BitNr.Or(2, myStep.OutBytes[0]);
            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
            return true;
          }

          break;

        case 3:

          if (!BitNr.IsOne(8, myStep.OutBytes[0]))
          {
            myStep.OutBytes[0] = BitNr.Or(8, myStep.OutBytes[0]);
            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
            return true;
          }

          break;

        case 4:

          if (!BitNr.IsOne(16, myStep.OutBytes[0]))
          {
            myStep.OutBytes[0] = BitNr.Or(16, myStep.OutBytes[0]);
            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
            return true;
          }
          break;
      }

      return false;
    }

    /// <summary>
    /// Same pattern as SetPumpe, keyed on bit 1 of Commands[0] and the spindle pin; a switch-on
    /// also sets mySpindle.
    /// </summary>
    private bool SetSpindle(Polygon aPolygon)
    {
      //Einschalten?      
      if (BitNr.IsOne(1, aPolygon.Commands[0]))
      {        

        byte aSwitchOn = (byte)myDocument.Settings.Pins.GetSpindle();
        switch (aSwitchOn)
        {
          case 1:

            if (!BitNr.IsOne(1, myStep.OutBytes[0]))
            {
              myStep.OutBytes[0] = BitNr.Or(1, myStep.OutBytes[0]);
              myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
              mySpindle = true;
              return true;
            }

            break;

          case 2:

            if (!BitNr.IsOne(2, myStep.OutBytes[0]))
            {
              myStep.OutBytes[0] = BitNr.Or(2, myStep.OutBytes[0]);
              myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
              mySpindle = true;
              return true;
            }

            break;

          case 3:

            if (!BitNr.IsOne(8, myStep.OutBytes[0]))
            {
              myStep.OutBytes[0] = BitNr.Or(8, myStep.OutBytes[0]);
              myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
              mySpindle = true;
              return true;
            }

            break;

          case 4:

            if (!BitNr.IsOne(16, myStep.OutBytes[0]))
            {
              myStep.OutBytes[0] = BitNr.Or(16, myStep.OutBytes[0]);
              myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
              mySpindle = true;
              return true;
            }
            break;
        }

        return false;
      }

      //ausschalten?          
      byte aSwitchOff = (byte)myDocument.Settings.Pins.GetSpindle();
      switch (aSwitchOff)
      {
        case 1:
          if (BitNr.IsOne(1, myStep.OutBytes[0]))
          {
            myStep.OutBytes[0] = BitNr.Reset(1, myStep.OutBytes[0]);
            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
            return true;
          }
          break;

        case 2:
          if (BitNr.IsOne(2, myStep.OutBytes[0]))
          {
            myStep.OutBytes[0] = BitNr.Reset(2, myStep.OutBytes[0]);
            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
            return true;
          }
          break;

        case 3:
          if (BitNr.IsOne(8, myStep.OutBytes[0]))
          {
            myStep.OutBytes[0] = BitNr.Reset(8, myStep.OutBytes[0]);
            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
            return true;
          }
          break;

        case 4:
          if (BitNr.IsOne(16, myStep.OutBytes[0]))
          {
            myStep.OutBytes[0] = BitNr.Reset(16, myStep.OutBytes[0]);
            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
            return true;
          }
          break;
      }

      return false;
    }

    /// <summary>
    /// Filled by SavePolygon across all Create calls on this instance; this class never clears it.
    /// </summary>
    public List<byte[]> PolygonList
    {
      get
      {
        return myPolygonList;
      }
    }

    /// <summary>
    /// Writes a copy of myStep, so marker fill-in and added flags do not alter the working step.
    /// With position checks on, X and Y must lie between 0 and their axis length and Z between 0
    /// and the Z axis length, each within 0.01, and Z not below the monitoring minimum when that is
    /// on; otherwise a CNCException with code 78 (X, Y) or 20 (Z) and the value rounded to three
    /// places is thrown before writing.
    /// </summary>
    private void Save()
    {
      Step step = (Step)myStep.Clone();

      SetToBegin(step);

      if (myDocument.Settings.Check.DrawingPosition)
      {
        if ((step.X < (0 - C_Tolerance)) || (step.X - myDocument.Settings.SMC.AxisX.AxisLength > C_Tolerance))
        {
          throw new CNCException("cncGraF_", 78, Math.Round(step.X, 3).ToString());
        }
        if ((step.Y < (0 - C_Tolerance)) || (step.Y - myDocument.Settings.SMC.AxisY.AxisLength > C_Tolerance))
        {
          throw new CNCException("cncGraF_", 78, Math.Round(step.Y, 3).ToString());
        }

        if ((step.Z < (0 - C_Tolerance)) ||
            (myDocument.Settings.SMC.AxisZ.AreaMonitoring && (step.Z < myDocument.Settings.SMC.AxisZ.MonitoringMin)))
        {
          throw new CNCException("cncGraF_", 20, Math.Round(step.Z, 3).ToString());
        }
        if (step.Z - C_Tolerance > myDocument.Settings.SMC.AxisZ.AxisLength)
        {
          throw new CNCException("cncGraF_", 20, Math.Round(step.Z, 3).ToString());          
        }
      }

      // Bits 8 and 16 are ORed in, so a step that already carries them keeps the same value.
      if (ControlByte.IsOne(8, myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte))
      {
        step.OutBytes[0] |= 8;
      }

      if (ControlByte.IsOne(16, myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte))
      {
        step.OutBytes[0] |= 16;
      }

      // This finished copy is what the next speed and hill comparisons use.
      myLastStep = (Step)step.Clone();

      myZ2Step.SetZ2Spindle(step);

      myStepWriter.Write(step);            

      // Clears the pause flag after the first write, so only the first step of a polygon carries
      // it.
      if (ControlByte.IsOne(4, myStep.InByte))
      {
        myStep.InByte -= 4;
      }
    }

    #endregion privat methodes

    #region fields
    /// <summary>
    /// Tolerance in millimetres for the range checks in Save.
    /// </summary>
    private const float C_Tolerance = 0.01f;
    private Step myLastStep;
    /// <summary>
    /// Working step shared by all methods; outputs, coordinates and speed carry from one polygon to
    /// the next.
    /// </summary>
    private Step myStep = new Step();
    private StepWriter myStepWriter;

    private bool mySpindleAccelerationTimePut;
    /// <summary>
    /// Machine position at run start; fills axes still marked -1e+30f.
    /// </summary>
    private PointD4D myStartPosition = new PointD4D();
    /// <summary>
    /// Zero position with the measured Z; base for all computed Z and A values.
    /// </summary>
    private Position myPosition;

    private List<Byte[]> myPolygonList = new List<Byte[]>();
    /// <summary>
    /// -1 at start or after Both, 2 after Z2 mode, 1 after the other mode; selects the axis
    /// SetUpForZ2Embossing lifts.
    /// </summary>
    private int myLastZ2 = -1;
    private Initialize myInitialize;
    private bool mySpindle;
    private Begin34D myBegin3D;    
    private LineNumber myLineNumber;
    private Z2Step myZ2Step;

    private float myDepth;

    private bool myAbort;
    private int myCount;
    private int myCurrent;
    private int myIndex;
    /// <summary>
    /// Aux command byte of the last switching step, used by SetSwitch to notice a changed command.
    /// </summary>
    private byte myLastPolygonCommands2;
    
    #endregion fields
  }  
  
}
