/*
 * Draws the selection frame and its handles onto the editor bitmap, and paints live previews while
 * the selection is moved or rotated. Draw converts the selector's Min and Max from file to screen
 * coordinates into myRectangle. It then paints a dash-dot frame plus handle images taken from
 * ImageSelectorList. Move and Rotate first restore the previous bitmap with SetOldBitmapDirect,
 * then paint straight onto the control's Graphics through SelectorMove and SelectorRotate. Rotate
 * takes its centre from myRectangle, so Draw must have set that rectangle first.
 */
using System.Drawing;
using System.Drawing.Imaging;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor;
using De.Selmerex.Editor.View;

namespace De.Selmerex.Editor.Selector.Drawing
{
    public class SelectorDrawing :I_BitmapCreator
    {
        /// <summary>
        /// Edge length in pixels of each handle image. Handles are shifted by half of it so that
        /// they sit centred on their anchor point.
        /// </summary>
        private const int C_Size = 10;
        private CncEditor myCncEditor;
        private De.Selmerex.Editor.Settings.EditorSettings mySettings;
        /// <summary>
        /// Selector bounds in screen pixels, set by SetRectangle and shifted by Move.
        /// </summary>
        private Rectangle myRectangle;
        private SelectorRotate myRotate;
        private SelectorMove myMove;
        private Color mySelectorColor = Color.Black;
        private Color mySelectorFillColor = Color.LightCoral;

        public SelectorDrawing(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
            mySettings = myCncEditor.Settings;
            myRotate = new SelectorRotate(myCncEditor);
            myMove = new SelectorMove(myCncEditor);
        }
        public void Move(Point aMouse)
        {
            // Nothing is painted unless the selector is in move mode.
            if (myCncEditor.Edit.SelectorRectPreparer.MoveModus)
	        {
                Graphics graphics;
                graphics = myCncEditor.CreateGraphics();
                myCncEditor.View.SetOldBitmapDirect();

                Point move;
                // The offset is the mouse position minus the drag start, after the start has been
                // converted to screen pixels.
                move = GetMove(aMouse, myCncEditor.Edit.SelectorRectPreparer.StartMousePosition);
                myRectangle.X += move.X;
                myRectangle.Y += move.Y;

                myMove.DrawSelected(graphics, myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList, move);
                myMove.DrillSelected(graphics, myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList, move);
	        }
        }
        public void Rotate(Point aMouse)
        {
            if (myCncEditor.Edit.SelectorRectPreparer.RotateModus)
            {
                Graphics graphics;
                graphics = myCncEditor.CreateGraphics();
                myCncEditor.View.SetOldBitmapDirect();

                PointF pointF;
                double angle;
                Point point;

                pointF = MathEx.GetCentre(myRectangle);
                // The centre is truncated to whole pixels before the angle to the mouse is
                // measured.
                point = new Point((int)pointF.X, (int)pointF.Y);
                angle = MathEx.AngleBetweenPoints(point, aMouse);
                myRotate.Rotate(angle);
                myRotate.Draw(graphics);
            }
        }
        public void SetDefaultRotate()
        {
            myRotate.SetDefaultAngle();
        }
        public void ResetRotate()
        {
            myRotate.Reset();
        }
        private void SetRectangle ()
        {
            Point pMin = myCncEditor.Calculation.GetPointFromFileToScreen(mySettings.Unit, 
                mySettings.Factor.GetSelectedFactorXY(), myCncEditor.Edit.SelectorRectPreparer.Min.X, myCncEditor.Edit.SelectorRectPreparer.Min.Y);

            Point pMax = myCncEditor.Calculation.GetPointFromFileToScreen(mySettings.Unit,
                mySettings.Factor.GetSelectedFactorXY(), myCncEditor.Edit.SelectorRectPreparer.Max.X, myCncEditor.Edit.SelectorRectPreparer.Max.Y);

            // Taking min and max per axis gives a non-negative width and height whichever corner
            // the conversion puts first. For example, pMin (40,300) and pMax (140,100) give min
            // (40,100), max (140,300) and a 100x200 rectangle.
            Point min = MathEx.GetMinXY (pMin, pMax);
            Point max = MathEx.GetMaxXY (pMin, pMax);

            myRectangle = new Rectangle(min.X, min.Y, max.X - min.X, max.Y - min.Y);
        }
        private Point GetMove(Point aMouse, PointD aStartPosition)
        {
	        PointD PD;
	        Point P;
	
	        PD = aStartPosition;
	        P = myCncEditor.Calculation.GetPointFromFileToScreen(mySettings.Unit, mySettings.Factor.GetSelectedFactorXY(), PD.X, PD.Y);
	
	        // Example: a start that converts to (100,80) with the mouse at (130,70) gives a move
	        // of (30,-10).
	        return new Point(aMouse.X - P.X, aMouse.Y - P.Y);
        }
        public void Draw(Bitmap aBitmap)
        {
            if (myCncEditor.Edit.SelectorRectPreparer.Enabled)
            {
                Graphics graphics;
                graphics = Graphics.FromImage(aBitmap);

                SetRectangle();
                DrawSelector(graphics, false);
            }
        }
        private void DrawSelector(Graphics aGraphics, bool aDefaultColor)
        {
            SelectorRect selectorRect;

            selectorRect = new SelectorRect(myCncEditor);
            // A new SelectorRect is built from myRectangle on every draw, and the handles are
            // placed from its MinRect and MaxRect.
            selectorRect.SetMinMaxRect (myRectangle);
            DrawRectangle(aGraphics, selectorRect);
            DrawPoints(aGraphics, selectorRect, GetBitmapIndex(aDefaultColor));
        }
        /// <summary>
        /// Returns image index 2 when the default colour is asked for, and 0 otherwise.
        /// </summary>
        private int GetBitmapIndex(bool aDefaultColor)
        {
            int result;

            result = 0;
            if (aDefaultColor)
            {
                result = 2;
            }      
            return result;
        }
        private void DrawRectangle(Graphics aGraphics, SelectorRect aRect)
        {
            int width;
            int height;
            Pen pen;

            width = System.Math.Abs(aRect.MaxRect.X - aRect.MinRect.X);
            height = System.Math.Abs(aRect.MaxRect.Y - aRect.MinRect.Y);

            pen = new Pen (mySelectorColor);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            // The frame uses myRectangle and a dash-dot pen in mySelectorColor.
            aGraphics.DrawRectangle(pen, myRectangle);
        }
        private void DrawPoints(Graphics aGraphics, SelectorRect aRect, int aIndex)
        {
	        int width;
	        int height;
	
	        width = System.Math.Abs(aRect.MaxRect.X - aRect.MinRect.X);
	        height = System.Math.Abs(aRect.MaxRect.Y - aRect.MinRect.Y);

            // The four corners come first, then the midpoints of the top and bottom edges, then
            // those of the left and right edges. With MinRect (100,50), MaxRect (200,150) and size
            // 10, the top-left handle lands at (95,45) and the top-middle one at (145,45).
            myCncEditor.ImageSelectorList.Draw(aGraphics, aRect.MinRect.X - (C_Size / 2), aRect.MinRect.Y - (C_Size / 2), C_Size, C_Size, aIndex);
            myCncEditor.ImageSelectorList.Draw(aGraphics, aRect.MinRect.X - (C_Size / 2), aRect.MaxRect.Y - (C_Size / 2), C_Size, C_Size, aIndex);
            myCncEditor.ImageSelectorList.Draw(aGraphics, aRect.MaxRect.X - (C_Size / 2), aRect.MaxRect.Y - (C_Size / 2), C_Size, C_Size, aIndex);
            myCncEditor.ImageSelectorList.Draw(aGraphics, aRect.MaxRect.X - (C_Size / 2), aRect.MinRect.Y - (C_Size / 2), C_Size, C_Size, aIndex);

            myCncEditor.ImageSelectorList.Draw(aGraphics, aRect.MinRect.X + width / 2 - (C_Size / 2), aRect.MinRect.Y - (C_Size / 2), C_Size, C_Size, aIndex);
            myCncEditor.ImageSelectorList.Draw(aGraphics, aRect.MinRect.X + width / 2 - (C_Size / 2), aRect.MaxRect.Y - (C_Size / 2), C_Size, C_Size, aIndex);
            myCncEditor.ImageSelectorList.Draw(aGraphics, aRect.MinRect.X - (C_Size / 2), aRect.MinRect.Y + System.Math.Abs(aRect.MaxRect.Y - aRect.MinRect.Y) / 2 - (C_Size / 2), C_Size, C_Size, aIndex);
            myCncEditor.ImageSelectorList.Draw(aGraphics, aRect.MaxRect.X - (C_Size / 2), aRect.MinRect.Y + System.Math.Abs(aRect.MaxRect.Y - aRect.MinRect.Y) / 2 - (C_Size / 2), C_Size, C_Size, aIndex);


            // The centre handle uses the next image index. It appears only with index 0 and when
            // no radius vectors are selected.
            if (aIndex == 0 && myCncEditor.Edit.SelectorRectPreparer.SelectedRadiusVectorList.List.Count == 0)
            {
                myCncEditor.ImageSelectorList.Draw(aGraphics, aRect.MinRect.X + width / 2 - (C_Size / 2), aRect.MinRect.Y + height / 2 - (C_Size / 2), C_Size, C_Size, aIndex + 1);
            }
        }
    }
}
