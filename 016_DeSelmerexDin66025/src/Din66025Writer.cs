using System;
using System.IO;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Din66025
{
    /// <summary>
    /// Writes a <see cref="PolygonList"/> to a file in Din66025.
    /// </summary>
    public class Din66025Writer : I_FileWriter
    {
        /// <summary>
        /// Source tool paths; each entry in List is a byte array decoded into a Polygon, one output
        /// block per entry.
        /// </summary>
        private PolygonList myList= null;
        private Position myZero= null;
        private DinProperties myProperties= null;
        private string myFile= null;
        private int myCurrentCount= 0;
        private string myMessage= "";
        private bool mySaved= false;
        /// <summary>
        /// Every coordinate and depth is rounded to three decimal places before being written.
        /// </summary>
        private const int C_Decimals= 3;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aList">owner.</param>
        /// <param name="aZero">See <see cref="Position"/> for more details.</param>
        /// <param name="aProperties">See <see cref="DinProperties"/> for more details.</param>
        /// <param name="aFile">file to write.</param>
        public Din66025Writer(PolygonList aList, Position aZero, DinProperties aProperties, string aFile)
        {
            myList= aList;
            myZero= aZero;
            myProperties= aProperties;
            myFile= aFile;
        } // constructor

        /// <summary>
        /// Saves the polygons to the given file.
        /// </summary>
        public void Save()
        {
            string line= "";

            // Last emitted feed, tool and spindle speed; F, T and S are written only when a
            // polygon's value differs from these.
            float lastSpeed= 0.0f;
            int lastTool= 0;
            int lastSpindle= 0;
            int ncounting= myProperties.GCodeNCountingStart;

            // Last emitted spindle and coolant states, used to write M03/M05 and M08/M09 only on a
            // change.
            bool isOn= false;
            bool isPumpOn= false;

            // True while the tool is up (rapid move); starts true, so the first cutting move
            // plunges to depth first.
            bool nobody= true;
            bool endHasChanged= true;

            // True only for the first polygon, which gets its own block holding just the line
            // number and starting tool.
            bool go0= true;

            ToolProperty aTool= new ToolProperty();
            myCurrentCount= 0;

            mySaved= false;
            StreamWriter sw= null;
            try
            {
                // Overwrites any existing file rather than appending.
                sw= new StreamWriter(myFile, false);
                foreach (byte[] data in myList.List)
                {
                    Polygon aPolygon= new Polygon(data);
                    myCurrentCount++;

                    // line number and tool
                    if (go0)
                    {
                        line= "N"+ncounting;
                        line+= " T"+aPolygon.T;
                        lastTool= aPolygon.T;
                        sw.WriteLine(line);
                        ncounting+= myProperties.GCodeNCounting;
                        go0= false;
                    } // if
                    line= "N"+ncounting;
                    // Depth used for plunges comes from this polygon's tool, so a tool change
                    // on the plunging move already takes the new depth.
                    aTool= myList.Tools.GetTool(aPolygon.T);

                    // G0, G1, ...
                    if (aPolygon.IsDown())
                    {
                        // A value of -1e30 marks an axis with no value. A plunge block is written
                        // only when Z is given and the tool was up before.
                        if ((aPolygon.Z != -1e30f) &&
                            ((nobody) || (endHasChanged))
                          )
                        {
                            // Depth is negated so a positive tool depth moves below the Z0
                            // surface.
                            line+= " G01 Z "+Math.Round(-aTool.Depth, C_Decimals);

                            // The decimal point is forced, since the current culture may format
                            // doubles with a comma.
                            sw.WriteLine(line.Replace(",", "."));
                            ncounting+= myProperties.GCodeNCounting;
                            line= "N"+ncounting;
                        } // if
                        line+= " G01";
                        nobody= false;
                        endHasChanged= false;
                    }
                    else
                    {
                        // Leaving cutting mode with Z given first writes a separate rapid retract
                        // to Z0.
                        if ((aPolygon.Z != -1e30f) &&
                            ((!nobody) || (endHasChanged)))
                        {
                            line+= " G00 Z0.000 ";

                            sw.WriteLine(line.Replace(",", "."));
                            ncounting+= myProperties.GCodeNCounting;
                            line= "N"+ncounting;
                        } // if
                        line+= " G00";
                        nobody= true;
                        endHasChanged= false;
                    }

                    // X
                    if (aPolygon.X != -1e30f)
                    {
                        // X, Y and A are written relative to the zero position; Z is written
                        // absolute.
                        line+= " X "+Math.Round(aPolygon.X - myZero.X, C_Decimals);
                    } // if

                    // Y
                    if (aPolygon.Y != -1e30f)
                    {
                        line+= " Y "+Math.Round(aPolygon.Y - myZero.Y, C_Decimals);
                    } // if

                    // Z
                    if (aPolygon.Z != -1e30f)
                    {
                        line+= " Z "+Math.Round(aPolygon.Z, C_Decimals);
                    } // if

                    // A
                    if (aPolygon.A != -1e30f)
                    {
                        line = line+" "+myProperties.CharacterFor4Axis+" "+Math.Round(aPolygon.A  - myZero.A, C_Decimals);
                    } // if

                    // T
                    if (lastTool != aPolygon.T)
                    {
                        line += " T" + aPolygon.T;
                        lastTool = aPolygon.T;
                    } // if

                    // F
                    if ((lastSpeed != aPolygon.Speed) && (aPolygon.Speed >= 0))
                    {
                        line+= " F"+aPolygon.Speed;
                        lastSpeed= aPolygon.Speed;
                    } // if

                    // S
                    if ((lastSpindle != aPolygon.SpindleSpeed) && (aPolygon.SpindleSpeed >= 0))
                    {
                        line += " S" + aPolygon.SpindleSpeed;
                        lastSpindle = aPolygon.SpindleSpeed;
                    } // if

                    // M03
                    if (isOn != IsSpindleOn(aPolygon))
                    {
                        // The state is assigned and tested in the same expression, so it tracks
                        // what was last written.
                        if ((isOn= IsSpindleOn(aPolygon)) == true)
                        {
                            line+= " M03";
                        }
                        else
                        {
                            line+= " M05";
                        }
                    } // if

                    // M08
                    if (isPumpOn != IsPumpOn(aPolygon))
                    {
                        if ((isPumpOn= IsPumpOn(aPolygon)) == true)
                        {
                            line+= " M08";
                        }
                        else
                        {
                            line+= " M09";
                        }
                    } // if

                    sw.WriteLine(line.Replace(",", "."));

                    // Every block advances the line number by the configured step, including the
                    // extra plunge and retract blocks above.
                    ncounting+= myProperties.GCodeNCounting;
                } // foreach

                // The spindle is stopped before program end only if it is still on.
                if (isOn)
                {
                    sw.WriteLine("M05 M30");
                }
                else
                {
                    sw.WriteLine("M30");
                }
                mySaved= true;
            }
            catch (Exception ex)
            {
                // Any failure is kept in Message and Saved stays false; the exception is not
                // rethrown.
                myMessage= ex.Message;
            }
            finally
            {
                // The file is closed even when writing fails part way, so a partial file may
                // remain.
                if (sw != null)
                {
                    sw.Close();
                }
            }
        } // Save

        /// <summary>
        /// Checks if spindle is on.
        /// </summary>
        /// <param name="aPolygon">owner.</param>
        /// <returns>if spindle is on.</returns>
        private bool IsSpindleOn(Polygon aPolygon)
        {
            // Bit 1 of the first command byte holds the spindle state; bit 2 holds the coolant
            // state below.
            return BitNr.IsOne(1, aPolygon.Commands[0]);
        } // Is SpindleOn

        /// <summary>
        /// Checks if pump is on.
        /// </summary>
        /// <param name="aPolygon">owner.</param>
        /// <returns>if pump is on.</returns>
        private bool IsPumpOn(Polygon aPolygon)
        {
            return BitNr.IsOne(2, aPolygon.Commands[0]);
        } // IsPumpOn

        /// <summary>
        /// Gets the current count of the lines written.
        /// </summary>
        public long CurrentCount
        {
            // Counts polygons processed, not file lines, so it can be compared against MaxCount
            // for progress.
            get { return myCurrentCount; }
        } // CurrentCount

        /// <summary>
        /// Gets the maximal count of lines to write for the write process.
        /// </summary>
        public long MaxCount
        {
            get { return myList.List.Count; }
        } // MaxCount

        /// <summary>
        /// Gets some message to display after the file was written.
        /// </summary>
        public string Message
        {
            get { return myMessage; }
        } // Message

        /// <summary>
        /// Gets if the file was saved successfully.
        /// </summary>
        public bool Saved
        {
            get { return mySaved; }
        } // Saved
    } // Din66025Writer
} // De.Selmerex.Din66025
