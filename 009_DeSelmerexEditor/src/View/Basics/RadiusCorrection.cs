/*
 * Draws the radius correction list onto the editor bitmap as circles of each tool's radius. Create
 * walks the list, takes each entry's first point in screen coordinates and looks up the entry's
 * tool. It passes the previous entry's point to DrawLine, which draws a circle only for down
 * entries.
 */
using System.Collections.Generic;
using System.Drawing;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.View.Basics
{
    public class RadiusCorrection: I_BitmapCreator
    {
        private CncEditor myCncEditor;

        private int mySelectArgbColor = Color.LightGray.ToArgb();

        public RadiusCorrection(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }

        public void Draw(Bitmap aBitmap)
        {
            if (myCncEditor.GetRadius().List.Count > 0)
            {
                Create(Graphics.FromImage(aBitmap), myCncEditor.GetRadius().List);
            }
        }

        private void Create(Graphics aGraphics, List<byte[]> aPolygonList)
        {
            bool lGo = false;
            // byte.MaxValue as the starting tool makes the first active tool set the pen colour,
            // unless that tool is itself 255.
            byte lT = byte.MaxValue;
            Pen lPen = new Pen(Color.DarkGray);
            ToolProperty lToolProperty = null; ;
            Pen lSelectPen = new Pen(Color.FromArgb(mySelectArgbColor));
            Point lStartPoint = new Point(0, 0);

            for (int i = 0; i < aPolygonList.Count; i++)
            {
                byte[] lPolygon = aPolygonList[i];

                Point lPoint = Get(lPolygon);
                // The tool lookup is repeated only when the tool number changes between
                // consecutive entries.
                if (lToolProperty == null || lToolProperty.T != Polygon.GetTx(lPolygon))
                {
                    lToolProperty = GetToolProperty(Polygon.GetTx(lPolygon));
                }
                
                // The first entry draws nothing. Each later entry draws at lStartPoint, the
                // previous entry's point, using this entry's tool and down state, while inactive
                // tools and selected entries are skipped.
                if (lGo && lToolProperty.Activ)
                {
                    if (lToolProperty.T != lT)
                    {
                        lT = lToolProperty.T;
                        lPen.Color = Color.FromArgb(lToolProperty.Argb);
                    }
                    
                    if (!Polygon.IsSelected(lPolygon))
                    {
                        DrawLine(aGraphics, lToolProperty, Polygon.IsDown(lPolygon), lPen, lStartPoint);
                    }
                }
                lStartPoint = lPoint;
                lGo = true;                
            }
        }

        private void DrawLine(Graphics aGraphics, ToolProperty aToolProperty, bool aDown, Pen aPen, Point aPoint)
        {
            if (aDown)
            {
                try
                {
                    // The radius is half the diameter converted to pixels, with a minimum of 1, so
                    // a tool that scales to 0 px still draws a 2 px circle. Any exception while
                    // drawing is ignored.
                    int lD = myCncEditor.Calculation.GetNumberFromMMToScreen((float)(aToolProperty.Diameter / 2f));
                    if (lD < 1)
                    {
                        lD = 1;
                    }
                    aGraphics.DrawEllipse(aPen, aPoint.X - lD, aPoint.Y - lD, lD * 2, lD * 2);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Tools missing from the vector list's tool table fall back to tool 0.
        /// </summary>
        private ToolProperty GetToolProperty(int aT)
        {
            ToolProperty lToolProperty = myCncEditor.GetVectors().Tools.GetTool(aT);

            if (lToolProperty == null)
            {
                lToolProperty = myCncEditor.GetVectors().Tools.GetTool(0);
            }

            return lToolProperty;
        }

        /// <summary>
        /// Uses coordinate index 0 of the entry, converted from file units to screen with the
        /// current unit and XY factor.
        /// </summary>
        private Point Get(byte[] aBytes)
        {
            return myCncEditor.Calculation.GetPointFromFileToScreen(
                myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                    Polygon.GetX(aBytes, 0), Polygon.GetY(aBytes, 0));
        }
    }
}
