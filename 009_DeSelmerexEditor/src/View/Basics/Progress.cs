/*
 * Draws the run progress of a CNC job on top of the editor picture. Entries are collected with
 * AddPolygonList, and SetVector or SetDrill report the current index and position and choose
 * between vector and drill drawing. DrawDiference draws only the entries between LastIndex and
 * Index onto a bitmap and straight onto the picture box, then moves LastIndex forward. Draw
 * repaints the progress so far. Draw, DrawDiference and Clear share one static lock, so they never
 * run at the same time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace De.Selmerex.Editor.View.Basics
{
    /* **************************************
     * 
     * This class is for all the things
     * that are neccesary for to create
     * an progress
     * 
     * **************************************
     */
    public class Progress : I_BitmapCreator
    {
        // Number of lines which should be replayed with the next draw
        private const int C_ReplayLines = 2;

        private CncEditor myCncEditor;
        /// <summary>
        /// Holds the collected entries, the current and last drawn index, and the positions; Clear
        /// replaces it whole.
        /// </summary>
        private ProgData myProgData = new ProgData();

        private Drill myDrill;
        private Vector myVector;

        private bool myVectors = true;
        private bool myProgressRun = false;
        /// <summary>
        /// Tool number of the current entry; it stays -1 until an index inside the list has been
        /// set.
        /// </summary>
        private int myTxx = -1;

        /// <summary>
        /// Static, so every Progress instance shares this one lock.
        /// </summary>
        private static object myThisLock = new object();

        public Progress(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
            myDrill = new Drill(myCncEditor);
            myVector = new Vector(myCncEditor, false, false);
        }

        public void SetDrill(int aIndex, float aX, float aY)
        {
            myProgData.Index = aIndex;
            myProgData.Position = new PointF(aX, aY);

            // The tool number is only updated for an index inside the collected list; otherwise
            // the previous value stays.
            if (myProgData.PolygonList.Count > aIndex)
            {
                myTxx = De.Selmerex.Utility.CNC.Polygon.GetTx(myProgData.PolygonList[aIndex]);
            }
            myVectors = false;
        }

        public void SetVector(int aIndex, float aX, float aY)
        {
            myProgData.Index = aIndex;
            myProgData.Position = new PointF(aX, aY);

            if (myProgData.PolygonList.Count > aIndex)
            {
                myTxx = De.Selmerex.Utility.CNC.Polygon.GetTx(myProgData.PolygonList[aIndex]);
            }
            myVectors = true;
        }

        public void AddPolygonList(List<byte[]> aPolygonList)
        {
            myProgData.PolygonList.AddRange(aPolygonList);
        }

        public int Txx { get { return myTxx; } }

        public bool IsDraw
        {
            get
            {
                // Becomes true once LastIndex has moved forward, which UpdateIndex allows only
                // from Index 3 on.
                if (myProgData.PolygonList.Count > 0 && myProgData.LastIndex > 0) return true;
                return false;
            }
        }
        /// <summary>
        /// Clear the progress.
        /// Delete the List with vectors or drills.
        /// And release the unused resources with GC.Collect().
        /// </summary>
        public void Clear()
        {
            Action(null, true);
        }

        public PointF LastPosition { get { return myProgData.LastPosition; } }

        /// <summary>
        /// With this ID
        /// you can identify the Progressrun
        /// </summary>
        public int ID { get { return myProgData.ID; } }

        /// <summary>
        /// ProzessorRun
        /// </summary>
        public bool ProgressRun { get { return myProgressRun; } }

        private void UpdateIndex()
        {
            // LastIndex trails Index by C_ReplayLines, so the next difference redraws the last two
            // entries: Index 10 with LastIndex 0 gives LastIndex 8. It never moves back, and it
            // stays put while Index is at or beyond the end of the list.
            if (myProgData.Index - C_ReplayLines > myProgData.LastIndex
                && myProgData.PolygonList.Count > myProgData.Index)
            {
                myProgData.LastIndex = myProgData.Index - C_ReplayLines;
            }
        }

        private void UpdateLastPosition()
        {
            // The entry at position GetCount() only has to exist, because its X and Y are
            // overwritten. LastPosition therefore becomes Position converted from millimetres to
            // file units with the selected factor.
            if (myProgData.PolygonList.Count > GetCount())
            {
                De.Selmerex.Utility.CNC.Polygon _Polygon = new De.Selmerex.Utility.CNC.Polygon(myProgData.PolygonList[GetCount()]);

                _Polygon.X = (float)myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit,
                    myCncEditor.Settings.Factor.GetSelectedFactor().X, myProgData.Position.X);
                _Polygon.Y = (float)myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit,
                    myCncEditor.Settings.Factor.GetSelectedFactor().Y, myProgData.Position.Y);

                myProgData.LastPosition = new PointF(_Polygon.X, _Polygon.Y);
            }
        }

        public void Draw(Bitmap aBitmap)
        {
            // Nothing is drawn without a bitmap or collected entries.
            if(aBitmap != null && myProgData.PolygonList.Count > 0)
            {
                    lock (myThisLock)
                    {

                        UpdateIndex();
                        UpdateLastPosition();
                        if (myVectors)
                        {
                            // Vectors are drawn up to Index, but drills only up to LastIndex.
                            myVector.Draw(aBitmap, myProgData.PolygonList.GetRange(0, Math.Min(myProgData.Index, myProgData.PolygonList.Count)));
                        }
                        else
                        {
                            // LastIndex stays below the list count, because UpdateIndex only sets
                            // it while Index is inside the list.
                            myDrill.Draw(Graphics.FromImage(aBitmap), myProgData.PolygonList.GetRange(0, myProgData.LastIndex));

                        }
                    }
            }
        }

        public void DrawDiference(Bitmap aBitmap)
        {
            Action(aBitmap, false);
        }

        /// <summary>
        /// Clear and DrawDiference share this method; aClear chooses between resetting and drawing
        /// the new part.
        /// </summary>
        private void Action(Bitmap aBitmap, bool aClear)
        {
            if (!aClear)
            {
                if (aBitmap != null && myProgData.PolygonList.Count > 0)
                {
                    lock (myThisLock)
                    {
                        int _Count; // Unteschied zwischen Punkten von Zeichnung und Fortschritt


                        myProgressRun = true;

                        UpdateLastPosition();
                        // The count is capped so GetRange stays inside the list. With 20 entries,
                        // LastIndex 8 and Index 25, GetCount gives 17 and the cap gives 12.
                        _Count = Math.Min(GetCount(), myProgData.PolygonList.Count - myProgData.LastIndex);

                        if (_Count > 0)
                        {
                                if (myVectors)
                                {
                                    myVector.Draw(aBitmap, myProgData.PolygonList.GetRange(myProgData.LastIndex, _Count));
                                    // Drawing straight onto the picture box as well shows the new
                                    // part at once, besides keeping it in the bitmap.
                                    myVector.Draw(myCncEditor.PictureBox.CreateGraphics(), myProgData.PolygonList.GetRange(myProgData.LastIndex, _Count));
                                }
                                else
                                {
                                    myDrill.Draw(Graphics.FromImage(aBitmap), myProgData.PolygonList.GetRange(myProgData.LastIndex, _Count));
                                    myDrill.Draw(myCncEditor.PictureBox.CreateGraphics(), myProgData.PolygonList.GetRange(myProgData.LastIndex, _Count));

                                }
                                // LastIndex moves only after the part has been drawn, so the next
                                // call starts two entries before the new Index.
                                UpdateIndex();
                        }
                    }

             }
            }
            else
            {
                lock (myThisLock)
                {
                    myProgressRun = false;
                    // A new ProgData drops the collected list and both indexes together, and
                    // GC.Collect then asks the runtime to reclaim them.
                    myProgData = new ProgData();
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Number of entries not yet drawn; never negative.
        /// </summary>
        private int GetCount()
        {
            int _Count = myProgData.Index - myProgData.LastIndex;
            if (_Count < 0) return 0;
            return _Count;
        }
    }
}
