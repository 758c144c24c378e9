/*
 * Draws the drill list onto a bitmap or Graphics. Each active down record becomes a filled circle
 * with a diagonal cross sized by its tool diameter, and pause records get a yellow square. When
 * enabled, up records are first collected as neutral-line points into the base path. Colours come
 * from the tool, the selection state, or the shared Argb colour. For DIN 66025 vector data, points
 * where Z falls and rises again at one X, Y and tool can also be marked.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Collections.Generic;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.View.Basics
{
    public class Drill : Path, I_BitmapCreator
    {
        private Pen myPen;
        private SolidBrush myBrush;
        /// <summary>
        /// Set by DrawPause and cleared at the start of DrawDrills; while it is true and Pause is
        /// on, circles and neutral lines use myArgb.
        /// </summary>
        private bool myPauseSeated;
        private bool mySameColor;
        private bool myPause;
        /// <summary>
        /// Fill and outline colour for selected records.
        /// </summary>
        private int mySelectArgbColor = Color.LightGray.ToArgb();

        private ColorTypical myColorTypical = new ColorTypical();
        private int myArgb = Color.Black.ToArgb();
        #region Constructor

        public Drill(CncEditor aCncEditor)
            : base(aCncEditor)
        {
        }

        #endregion

        public ColorTypical ColorTypical
        {
            get { return myColorTypical; }
        }
        #region Implementation of I_BitmapCreator

        public void Draw(Bitmap aBitmap)
        {
            // Needs a non-null drill list with List records; drills held only as Bytes are not
            // drawn here.
            if (myCncEditor.GetDrills() != null && myCncEditor.GetDrills().List.Count > 0)
            {
                Graphics Gfx = Graphics.FromImage(aBitmap);
                if (myCncEditor.Settings.View.ShowNeutralLines)
                {
                    Init();
                    DrawNeutralLines(new Point(0, 0), myCncEditor.GetDrills().List);
                    CreateBitmap(Gfx);
                }

                DrawDrills(Gfx, myCncEditor.GetDrills().List, new Point(0, 0));
            }

            // Crosses depend on the vectors' data origin, not on drills, so they are drawn even
            // when the drill list is empty.
            if (myCncEditor.Settings.View.ViewPointsAsCrossesDIN66025 && myCncEditor.GetVectors().DataFrom == DataFrom.Din66025)
            {
                CreateCrosses(Graphics.FromImage(aBitmap));
            }
        }

        /// <summary>
        /// Compares each vector record with the one before it. Within a run of equal X, Y and tool,
        /// a Z drop arms aDraw, and a later Z rise draws one circle at the lower record. aXYDraw
        /// blocks a second circle in the same run, and any change of X, Y or tool resets both
        /// flags. Example: Z 5, 0, 5 at one point draws one circle.
        /// </summary>
        private void CreateCrosses(Graphics aGraphics)
        {
            bool aDraw = false;
            bool aXYDraw = false;
            Polygon aLineBefore = null;
            Polygon aLine = null;
            for (int i = 0; i < myCncEditor.GetVectors().List.Count; i++)
            {
                aLine = new Polygon((byte[])myCncEditor.GetVectors().List[i]);
                if (aLineBefore != null && aLine != null)
                {
                    if (aLineBefore.EqualsXYT(aLine))
                    {
                        if (aLineBefore.Z > aLine.Z)
                        {
                            aDraw = true;
                        }
                        if (aLineBefore.Z < aLine.Z)
                        {
                            if (aDraw && !aXYDraw)
                            {
                                DrawCircle(aGraphics, aLineBefore, new Point(0, 0), myCncEditor.GetVectors().Tools.GetTool(aLineBefore.T));
                                aXYDraw = true;
                            }
                        }
                    }
                    else
                    {
                        aDraw = false;
                        aXYDraw = false;
                    }
                }

                aLineBefore = aLine;
            }
        }
        public void Draw(Graphics aGraphics, List<byte[]> aList)
        {
            if (aList != null && aList.Count > 0)
            {
                if (myCncEditor.Settings.View.ShowNeutralLines)
                {
                    Init();
                    DrawNeutralLines(new Point(0, 0), aList);
                    CreateBitmap(aGraphics);
                }

                DrawDrills(aGraphics, aList, new Point(0, 0));
            }
        }
        /// <summary>
        /// Draws a given list instead of the editor's drills; aMove is added to every screen point.
        /// </summary>
        public void Draw(Graphics aGraphics, PolygonList aPolygonList, Point aMove)
        {
            if (aPolygonList != null && aPolygonList.List.Count > 0)
            {
                if (myCncEditor.Settings.View.ShowNeutralLines)
                {
                    Init();
                    DrawNeutralLines(aMove, aPolygonList.List);
                    CreateBitmap(aGraphics);
                }

                DrawDrills(aGraphics, aPolygonList.List, aMove);
            }
        }
        public void Draw(Graphics aGraphics, PolygonList aPolygonList)
        {
            if (aPolygonList != null && aPolygonList.List.Count > 0)
            {
                if (myCncEditor.Settings.View.ShowNeutralLines)
                {
                    Init();
                    DrawNeutralLines(new Point(0, 0), aPolygonList.List);
                    CreateBitmap(aGraphics);
                }

                DrawDrills(aGraphics, aPolygonList.List, new Point(0, 0));
            }
        }

        /// <summary>
        /// Adds one point for each record that is not down to myUpPath, converted to screen with
        /// the selected factor and shifted by aMove, then stores the path through SavePath.
        /// </summary>
        private void DrawNeutralLines(Point aMove, List<byte[]> aList)
        {
            foreach (byte[] b in aList)
            {
                if (!Polygon.IsDown(b))
                {
                    Polygon Line = new Polygon(b);

                    Point Point = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(), Line.X, Line.Y);
                    // Start and end are the same point, so each up record adds a zero-length line.
                    myUpPath.AddLine(GetMoved(Point, aMove), GetMoved(Point, aMove));
                }
            }
            SavePath();
        }

        private Point GetMoved(Point aPoint, Point aMove)
        {
            return new Point(aPoint.X + aMove.X, aPoint.Y + aMove.Y);
        }

        /// <summary>
        /// Stores a clone, so later changes to myUpPath do not alter the saved path; an empty path
        /// is not stored.
        /// </summary>
        private void SavePath()
        {
            if (myUpPath.PointCount > 0)
            {
                int aArgb = myCncEditor.Settings.View.NeutralLineColor;
                // && binds tighter than ||, so the shared colour applies when SameColor is on, or
                // when Pause is on and a pause was seen. Neutral lines are built before
                // DrawDrills, so this reads the flag left by the previous pass.
                if (mySameColor || myPause && myPauseSeated)
                {
                    aArgb = myArgb;
                }
                myPaths.Add(new GraphPath((GraphicsPath)myUpPath.Clone(), aArgb, false));
            }
        }

        public bool SameColor
        {
            get { return mySameColor; }
            set { mySameColor = value; }
        }
        public int Argb
        {
            get { return myArgb; }
            set { myArgb = value; }
        }
        public bool Pause
        {
            get { return myPause; }
            set { myPause = value; }
        }

        private void DrawDrills(Graphics aGraphics, List<byte[]> aList, Point aMove)
        {
            Polygon lineOld = null;

            myPauseSeated = false;
            ArrayList ToolList = myCncEditor.GetDrills().Tools.List;
            foreach (byte[] b in aList)
            {
                Polygon Line = new Polygon(b);

                // ToolList is indexed by the number CreateToolNumber gives for the record's tool;
                // inactive tools and records that are not down are skipped.
                int aNumber = myCncEditor.GetDrills().Tools.CreateToolNumber(Line.T);
                if (((ToolProperty)ToolList[aNumber]).Activ && Line.IsDown())
                {
                    // A down record at the same X and Y as the last drawn one is not drawn again,
                    // so repeated records at one hole give one circle; lineOld advances only on
                    // active down records.
                    if ((lineOld == null) || (lineOld.X != Line.X) || (lineOld.Y != Line.Y))
                    {
                        Point aPoint = DrawCircle(aGraphics, Line, aMove, (ToolProperty)ToolList[aNumber]);
                        if (Line.IsPause())
                        {
                            DrawPause(aGraphics, aPoint);
                        }
                    }

                    lineOld = Line.Clone();
                }
            }
        }

        /// <summary>
        /// A 10-pixel square centred on the hole; setting myPauseSeated here changes the colours of
        /// circles drawn after it in the same pass.
        /// </summary>
        private void DrawPause(Graphics aGraphics, Point aPoint)
        {
            aGraphics.FillRectangle(new SolidBrush(Color.Yellow), aPoint.X - 5, aPoint.Y - 5, 10, 10);
            aGraphics.DrawRectangle(new Pen(Color.Black), aPoint.X - 5, aPoint.Y - 5, 10, 10);
            myPauseSeated = true;
        }

        /// <summary>
        /// Converts the tool diameter from millimetres and takes the corners at the hole position
        /// plus and minus half of it. Both corners are mapped to screen and shifted by aMove, and
        /// the method returns the centre of their box in pixels.
        /// </summary>
        private Point DrawCircle(Graphics aGraphics, Polygon aLine, Point aMove, ToolProperty aTool)
        {
            PointD Diameter = myCncEditor.Calculation.GetPointFromMMToFile(myCncEditor.Settings.Unit, aTool.Diameter, aTool.Diameter);

            Point Point1 = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, new PointD(myCncEditor.Settings.Factor.GetSelectedFactor().X, myCncEditor.Settings.Factor.GetSelectedFactor().Y), aLine.X - (Diameter.X / 2.0f), aLine.Y - (Diameter.Y / 2.0f));
            Point Point2 = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, new PointD(myCncEditor.Settings.Factor.GetSelectedFactor().X, myCncEditor.Settings.Factor.GetSelectedFactor().Y), aLine.X + (Diameter.X / 2.0f), aLine.Y + (Diameter.Y / 2.0f));

            Point1 = GetMoved(Point1, aMove);
            Point2 = GetMoved(Point2, aMove);

            SetColors(aTool, aLine);

            Point MinP = MathEx.GetMinXY(Point1, Point2);
            int Breite = Math.Abs(Point1.X - Point2.X);
            // Width and height are at least 1 pixel, so very small holes still show at low zoom.
            if (Breite == 0)
            {
                Breite = 1;
            }
            int Hoehe = Math.Abs(Point1.Y - Point2.Y);
            if (Hoehe == 0)
            {
                Hoehe = 1;
            }

            aGraphics.FillEllipse(myBrush, MinP.X, MinP.Y, Breite, Hoehe);
            aGraphics.DrawEllipse(myPen, MinP.X, MinP.Y, Breite, Hoehe);

            // The two diagonals of the box form the cross over the circle.
            aGraphics.DrawLine(myPen, Point1.X, Point1.Y, Point2.X, Point2.Y);
            aGraphics.DrawLine(myPen, Point1.X, Point2.Y, Point2.X, Point1.Y);

            return new Point(MinP.X + (Breite / 2), MinP.Y + (Hoehe / 2));
        }

        /// <summary>
        /// Selected records use the select colour for fill and outline and return early. Otherwise
        /// the shared colour applies when SameColor is on and IsTxxColorTypical is false, or when
        /// Pause is on and a pause was drawn. Any other record gets the tool's colour with a black
        /// outline.
        /// </summary>
        private void SetColors(ToolProperty aTool, Polygon aPolygon)
        {
            if (aPolygon.IsSelected())
            {
                myBrush = new SolidBrush(Color.FromArgb(mySelectArgbColor));
                myPen = new Pen(Color.FromArgb(mySelectArgbColor));
                return;
            }

            myColorTypical.ToolProperty = aTool;
            if ((mySameColor && !myColorTypical.IsTxxColorTypical()) || myPause && myPauseSeated)
            {
                myBrush = new SolidBrush(Color.FromArgb(myArgb));
                myPen = new Pen(Color.FromArgb(myArgb));
            }
            else
            {
                myBrush = new SolidBrush(Color.FromArgb(aTool.Argb));
                myPen = new Pen(Color.Black);
            }

            // When fill and outline match, the outline becomes dark gray so the edge stays
            // visible; selected records return before this and keep both colours equal.
            if (myBrush.Color == myPen.Color)
            {
                myPen = new Pen(Color.DarkGray);
            }
        }
        #endregion
    }
}
