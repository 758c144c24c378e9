/*
 * Draws the tool-path segments from the editor's radius list onto a bitmap, with tool colors,
 * selection highlighting, pause markers and optional mill-direction arrows. When the list has
 * entries, Draw clears the previous points, creates a fresh GdiVectorCap and hands the records to
 * Create. Create walks the byte records in order, treating each record as the end point of a
 * segment that starts at the previous record. A segment is drawn only when its end point is down
 * and its tool is active; any other record closes the current arrow run through DrawCap. Each
 * run's arrow is the longest segment that GdiVectorCap collected, drawn when the run breaks and
 * once more after the loop.
 */
using System.Drawing;
using System.Collections.Generic;


namespace De.Selmerex.Editor.View.Basics
{
    public class RadiusLCorrection : I_BitmapCreator
    {
        private CncEditor myCncEditor;

        private Utility.CNC.Polygon myFirstPoint;
        private Utility.CNC.Polygon myLastPoint;

        private Pen myPenOrigin = new Pen(Color.Red);
        private GdiVectorCap myGdiVectorCap;

        private float myRadius = 0;

        private int mySelectArgbColor = Color.LightGray.ToArgb();

        /// <summary>
        /// Set once a pause marker has been drawn in the current Create pass. Together with Pause,
        /// it switches all later segments to the selection pen.
        /// </summary>
        private bool myPauseSeated = false;
        private bool myPause = false;

        public RadiusLCorrection(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }

        #region I_BitmapCreator Member

        public void Draw(Bitmap aBitmap)
        {
            // An empty list draws nothing and keeps the previous points.
            if (myCncEditor.GetRadius().List.Count > 0)
            {
                Clear();
                myGdiVectorCap = new GdiVectorCap(myCncEditor.Settings.View.MillDirectionColor, Color.DarkGray.ToArgb());
                Create(Graphics.FromImage(aBitmap), myCncEditor.GetRadius().List);
            }
            
        }
        #endregion

        private void Create(Graphics aGraphics,List<byte[]> aPolygonList)
        {
            // Holds the last tool number seen. Starting at 255 makes the first drawn segment load
            // its tool's color and radius, unless that tool number is itself 255.
            byte aT=255;
            Pen aPen = new Pen(Color.FromArgb(myCncEditor.Settings.View.RadiusCorrectionColor));
            Pen aPenSelect = new Pen(Color.FromArgb(mySelectArgbColor));

            // Starting with no open run means the first collected segment begins a fresh arrow.
            // The arrow pens are one unit wider than the radius lines.
            myGdiVectorCap.Down = false;
            myGdiVectorCap.With = (byte)(myCncEditor.Settings.View.RadiusThickness+1);
            aPen.Width = myCncEditor.Settings.View.RadiusThickness;
           

            myPauseSeated = false;

            for (int aLine = 0; aLine < aPolygonList.Count; aLine++)
            {
                myLastPoint = new Utility.CNC.Polygon(aPolygonList[aLine]); 

                Utility.CNC.ToolProperty aToolProperty = GetToolProperty(myLastPoint.T);
                

                if (myFirstPoint != null && myLastPoint.IsDown() && aToolProperty.Activ)
                {
                    if (aToolProperty.T != aT)
                    {
                        aT = aToolProperty.T;

                        // The tool's own color is used only when the single radius color setting
                        // is off.
                        if (!myCncEditor.Settings.View.RadiusColorOn)
                        {
                            aPen.Color = Color.FromArgb(aToolProperty.Argb);
                        }

                        // Half of the tool diameter, after converting it from millimetres into
                        // file units.
                        myRadius = (float)myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit, 1, aToolProperty.Diameter) / 2;
                    }
                    
                    if(!Utility.CNC.Polygon.IsSelected(aPolygonList[aLine]))
                    {
                    DrawLine(aGraphics, aPen, aPenSelect);
                    }
                    else
                    {
                        DrawLine(aGraphics, aPenSelect, aPenSelect);
                    }
                    
                }
                else
                {
                    DrawCap(aGraphics);
                }
                // The current record becomes the start of the next segment whether or not a line
                // was drawn to it.
                myFirstPoint = myLastPoint;


                if (myFirstPoint.IsPause())
                {
                    DrawPause(aGraphics);
                }
            }
            DrawCap(aGraphics);
        }

        private void DrawPause(Graphics aGraphics)
        {
            // A point whose X or Y equals 999.999, or is not positive, gets no marker. Otherwise a
            // yellow 10x10 square with a black border is centred on the point.
            if (myFirstPoint.X != 999.999f && myFirstPoint.Y != 999.999f &&
                    myFirstPoint.X > 0 && myFirstPoint.Y > 0)
            {
                Point aStart = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(), myFirstPoint.X, myFirstPoint.Y);
                aGraphics.FillRectangle(new SolidBrush(Color.Yellow), aStart.X - 5, aStart.Y - 5, 10, 10);
                aGraphics.DrawRectangle(new Pen(Color.Black), aStart.X - 5, aStart.Y - 5, 10, 10);
                myPauseSeated = true;
            }
        }


        public bool Pause
        {
            get { return myPause; }
            set { myPause = value; }
        }

        public void Clear()
        {
            myFirstPoint = null;
            myLastPoint = null;
        }

        public Utility.CNC.Polygon FirstPoint
        {
            get { return myFirstPoint; }
        }

        public Utility.CNC.Polygon LastPoint
        {
            get{return myLastPoint;}
        }

        private void DrawLine(Graphics aGraphics, Pen aInLine, Pen aSamePen)
        {
            // Any exception from the conversion or the drawing is swallowed, so Create carries on
            // with the next record.
            try
            {
                Point aStart = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(), myFirstPoint.X, myFirstPoint.Y);
                Point aEnd = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(), myLastPoint.X, myLastPoint.Y);

                // The segment feeds the arrow run only when mill direction is shown; passing true
                // opens the run and, on the first segment, keeps the active pen.
                if (myCncEditor.Settings.View.ShowMillDirection)
                {
                    myGdiVectorCap.Save(true, aStart, aEnd,true);
                }

                // In pause view, once a pause marker has appeared in this pass, segments are drawn
                // with aSamePen instead of their tool pen.
                if (myPause && myPauseSeated)
                {                   
                    aGraphics.DrawLine(aSamePen, aStart, aEnd);
                }
                else
                {
                    aGraphics.DrawLine(aInLine, aStart, aEnd);
                }
            }
            catch { }
        }

        private void DrawCap(Graphics aGraphics)
        {
            if (myCncEditor.Settings.View.ShowMillDirection  && myGdiVectorCap.Down)
            {
                // Down is cleared before drawing, so the next segment starts a new run and the
                // same arrow is not drawn twice.
                myGdiVectorCap.Down = false;
                aGraphics.DrawLine(myGdiVectorCap.Pen, myGdiVectorCap.X1, myGdiVectorCap.Y1, myGdiVectorCap.X2, myGdiVectorCap.Y2);
            }
        }

        private Utility.CNC.ToolProperty GetToolProperty(int aT)
        {
            Utility.CNC.ToolProperty aToolProperty = myCncEditor.GetVectors().Tools.GetTool(aT);
            // An unknown tool number falls back to tool 0.
            if (aToolProperty == null)
            {
                aToolProperty = myCncEditor.GetVectors().Tools.GetTool(0);
            }
            return aToolProperty;
        }
    }
}
