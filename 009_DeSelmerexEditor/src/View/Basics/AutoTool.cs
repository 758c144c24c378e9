/*
 * Draws the automatic tool changer positions onto the editor bitmap when Settings.AutoTool.On is
 * set. Each tool point is AutoTool.Position plus the running sum of all offsets up to that entry,
 * so hidden entries still shift the ones after them. DrawAutoTool first joins visible points with
 * dashed lines and may draw a shifted copy of that path for MoveAfterAutoToolUp. A second pass
 * repeats the same sums to draw a numbered marker at each visible point. The first active tool
 * gets a square marker and the others a circle, and the selected tool gets its own fill colour.
 */
using De.Selmerex.Utility.Formulary;
using System.Drawing;

namespace De.Selmerex.Editor.View.Basics
{
    public class AutoTool : I_BitmapCreator
    {
        #region Private Member
        /// <summary>
        /// Marker side length in pixels; each marker is centred on its tool point, 10 pixels each
        /// way.
        /// </summary>
        private const int C_ToolSize = 20;
        private CncEditor myCncEditor;
        #endregion
        #region Constructors
        public AutoTool(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }
        #endregion
        #region I_BitmapCreator Member

        public void Draw(Bitmap aBitmap)
        {
            if (myCncEditor.Settings.AutoTool.On)
            {
                DrawAutoTool(aBitmap);
            }
        }

        private void DrawAutoTool(Bitmap aBitmap)
        {
            Graphics lGraphics = Graphics.FromImage(aBitmap);
            // lPoint accumulates in millimetres, while lUsePoint holds the screen point of the
            // last visible tool and starts at the base position.
            PointD lPoint = new PointD(myCncEditor.Settings.AutoTool.Position.X, myCncEditor.Settings.AutoTool.Position.Y);
            Point lUsePoint = myCncEditor.Calculation.GetPointFromMMToScreen(myCncEditor.Settings.AutoTool.Position.X, myCncEditor.Settings.AutoTool.Position.Y);
            Point lPointPixel = new Point();
            Pen lPen = new Pen(Color.Black);
            lPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // Offsets are added for every entry, visible or not, but only a visible entry draws a
            // segment and becomes the new start. Example: base (0,0), offsets (10,0) hidden and
            // (5,0) visible give one line from 0 to 15 mm.
            for (int i = 0; i < myCncEditor.Settings.AutoTool.AutoToolOffset.Count; i++)
            {
                Settings.AutoToolOffset lAutoTool = (Settings.AutoToolOffset)myCncEditor.Settings.AutoTool.AutoToolOffset[i];
                lPoint.X += lAutoTool.Offset.X;
                lPoint.Y += lAutoTool.Offset.Y;
                if (lAutoTool.View)
                {
                    lPointPixel = myCncEditor.Calculation.GetPointFromMMToScreen(lPoint.X, lPoint.Y);
                    lGraphics.DrawLine(lPen, lUsePoint, lPointPixel);
                    lUsePoint.X = lPointPixel.X;
                    lUsePoint.Y = lPointPixel.Y;
                }
            }
            // After the loop lPointPixel holds the last visible tool's screen point, or its
            // default if none was visible; lUsePoint goes back to the base for the lines below.
            lUsePoint = myCncEditor.Calculation.GetPointFromMMToScreen(myCncEditor.Settings.AutoTool.Position.X, myCncEditor.Settings.AutoTool.Position.Y);

            // A shifted copy is drawn only when exactly one axis of MoveAfterAutoToolUp is
            // nonzero. For X, the base-to-last-tool line is repeated shifted right by the
            // converted distance and joined to both ends.
            if (myCncEditor.Settings.AutoTool.MoveAfterAutoToolUp.X != 0 &&
                myCncEditor.Settings.AutoTool.MoveAfterAutoToolUp.Y == 0)
            {
                int y = myCncEditor.Calculation.GetNumberFromMMToScreen(myCncEditor.Settings.AutoTool.MoveAfterAutoToolUp.X);
                lGraphics.DrawLine(lPen, lUsePoint.X + y, lUsePoint.Y, lPointPixel.X + y, lPointPixel.Y);
                lGraphics.DrawLine(lPen, lUsePoint.X + y, lUsePoint.Y, lUsePoint.X, lUsePoint.Y);
                lGraphics.DrawLine(lPen, lPointPixel.X + y, lPointPixel.Y, lPointPixel.X, lPointPixel.Y);
            }
            if (myCncEditor.Settings.AutoTool.MoveAfterAutoToolUp.Y != 0 &&
                myCncEditor.Settings.AutoTool.MoveAfterAutoToolUp.X == 0)
            {
                // For Y the converted distance is subtracted, which moves the horizontal line up
                // on screen; vertical connectors join it to the base and last tool points.
                int y = myCncEditor.Calculation.GetNumberFromMMToScreen(myCncEditor.Settings.AutoTool.MoveAfterAutoToolUp.Y);
                lGraphics.DrawLine(lPen, lUsePoint.X, lUsePoint.Y - y, lPointPixel.X, lUsePoint.Y - y);
                lGraphics.DrawLine(lPen, lUsePoint.X, lUsePoint.Y - y, lUsePoint.X, lUsePoint.Y);
                lGraphics.DrawLine(lPen, lPointPixel.X, lPointPixel.Y - y, lPointPixel.X, lPointPixel.Y);
            }

            Font lFont = new Font("Arial",10);
            SolidBrush lBrush = new SolidBrush(Color.White);
            lPoint = new PointD(myCncEditor.Settings.AutoTool.Position.X, myCncEditor.Settings.AutoTool.Position.Y);
            lUsePoint = myCncEditor.Calculation.GetPointFromMMToScreen(myCncEditor.Settings.AutoTool.Position.X, myCncEditor.Settings.AutoTool.Position.Y);
            // Looked up once; -1 means no active tool and never equals i + 1, so every marker is
            // then round.
            int lFirstTool = GetFirstActivTool();
            // Repeats the cumulative sum of the first loop so markers sit on the same points as
            // the dashed lines.
            for (int i = 0; i < myCncEditor.Settings.AutoTool.AutoToolOffset.Count; i++)
            {
                Settings.AutoToolOffset lAutoTool = (Settings.AutoToolOffset)myCncEditor.Settings.AutoTool.AutoToolOffset[i];
                lPoint.X += lAutoTool.Offset.X;
                lPoint.Y += lAutoTool.Offset.Y;
                if (lAutoTool.View)
                {
                    lPointPixel = myCncEditor.Calculation.GetPointFromMMToScreen(lPoint.X, lPoint.Y);
                    Rectangle lRect = new Rectangle(lPointPixel.X-C_ToolSize / 2, lPointPixel.Y-C_ToolSize /2, C_ToolSize, C_ToolSize);
                    // Ties the active tool's T number to the 1-based position i + 1 in the offset
                    // list.
                    if (lFirstTool != -1 && lFirstTool==i+1 )
                    {
                        SetRectangle(lGraphics, lRect, i);
                    }
                    else
                    {
                        SetRound(lGraphics, lRect, i);
                    }
                    // UseT0 labels tools from 0, otherwise from 1. Two-digit labels start 1 pixel
                    // right of the marker edge and one-digit labels 5, so both sit near the
                    // middle. Example: i = 3 without UseT0 prints 4 at x - 10 + 5.
                    if (myCncEditor.Settings.AutoTool.UseT0)
                    {
                        if (i>9)
                        {
                            lRect = new Rectangle(lPointPixel.X - C_ToolSize / 2 +1, lPointPixel.Y - C_ToolSize /2 +3, C_ToolSize, C_ToolSize);
                        }
                        else
                        {
                            lRect = new Rectangle(lPointPixel.X - C_ToolSize / 2 +5, lPointPixel.Y - C_ToolSize /2 +3, C_ToolSize, C_ToolSize);
                        }
                        lGraphics.DrawString(i .ToString(), lFont, lBrush, lRect);
                    }
                    else
                    {
                        if (i + 1 > 9)
                        {
                            lRect = new Rectangle(lPointPixel.X - C_ToolSize / 2 + 1, lPointPixel.Y - C_ToolSize /2 + 3, C_ToolSize, C_ToolSize);
                        }
                        else
                        {
                            lRect = new Rectangle(lPointPixel.X - C_ToolSize / 2 + 5, lPointPixel.Y - C_ToolSize /2 + 3, C_ToolSize, C_ToolSize);
                        }
                        lGraphics.DrawString((i + 1).ToString(), lFont, lBrush, lRect);
                    }
                    lUsePoint.X = lPointPixel.X;
                    lUsePoint.Y = lPointPixel.Y;
                }
            }
        }
        /// <summary>
        /// Walks ActiveTools in list order, looks each T up in Tools, and returns the T of the
        /// first whose property is Activ, or -1 if none is.
        /// </summary>
        private int GetFirstActivTool()
        {
            //alle gesetzten Tools prüfen, ob sie gesetzt sind und das erste zurückwelden
            for (int i = 0; i < myCncEditor.GetVectors().ActiveTools.Count; i++)
            {
                De.Selmerex.Utility.CNC.ToolProperty lToolProperty = myCncEditor.GetVectors().Tools.GetTool(((De.Selmerex.Utility.CNC.Txx)myCncEditor.GetVectors().ActiveTools[i]).T);
                if (lToolProperty.Activ)
                {
                    return lToolProperty.T;
                }
            }
            return -1;
        }

        private void SetRound(Graphics aGraphics, Rectangle aRectangle, int aIndex)
        {
            // SelectedToolNumber is 1-based and aIndex 0-based, so index 2 gets the selected
            // colour when tool 3 is selected; every other index uses TxxArgb. The black outline is
            // drawn after the fill so it stays visible.
            if (aIndex != (myCncEditor.Settings.AutoTool.SelectedToolNumber - 1))
            {
                aGraphics.FillEllipse(new SolidBrush(Color.FromArgb(myCncEditor.Settings.AutoTool.TxxArgb)), aRectangle);
            }
            else
            {
                aGraphics.FillEllipse(new SolidBrush(Color.FromArgb(myCncEditor.Settings.AutoTool.SelectedTxxArgb)), aRectangle);
            }
            aGraphics.DrawEllipse(new Pen(Color.Black), aRectangle);
        }

        private void SetRectangle(Graphics aGraphics, Rectangle aRectangle, int aIndex)
        {
            // Same colour choice as SetRound, but for the square marker of the first active tool.
            if (aIndex != (myCncEditor.Settings.AutoTool.SelectedToolNumber - 1))
            {
                aGraphics.FillRectangle(new SolidBrush(Color.FromArgb(myCncEditor.Settings.AutoTool.TxxArgb)), aRectangle);
            }
            else
            {
                aGraphics.FillRectangle(new SolidBrush(Color.FromArgb(myCncEditor.Settings.AutoTool.SelectedTxxArgb)), aRectangle);
            }
            aGraphics.DrawRectangle(new Pen(Color.Black), aRectangle);
        }
        #endregion
    }
}
