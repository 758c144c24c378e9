/*
 * Base for layers that render vector paths. Init passes the drawable size to the editor's
 * Calculation and empties the entry list and both GraphicsPath objects. Derived classes then fill
 * myPaths with GraphPath entries, and CreateBitmap paints those entries in list order.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;

namespace De.Selmerex.Editor.View.Basics
{
    public class Path
    {
        protected CncEditor myCncEditor;

        protected GraphicsPath myUpPath = new GraphicsPath();
        protected GraphicsPath myDownPath = new GraphicsPath();
        protected ArrayList myPaths = new ArrayList();

        public Path(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }

        protected void Init()
        {
            myCncEditor.Calculation.SetSize(GetSize());
            myPaths.Clear();
            myUpPath.Reset();
            myDownPath.Reset();
        }

        /// <summary>
        /// Subtracts the horizontal scroll bar height plus two pixels from both dimensions, but
        /// only when both dimensions exceed that margin. Example: a 500x400 picture box with a
        /// 17-pixel bar gives 481x381, while a 15x400 box comes back unchanged.
        /// </summary>
        public Size GetSize()
        {
            int aScrollBarHeight = myCncEditor.HScrollBar.Height + 2;
            Size aSize = myCncEditor.PictureBox.Size;

            if (aSize.Width > aScrollBarHeight && aSize.Height > aScrollBarHeight)
            {
                aSize.Width -= aScrollBarHeight;
                aSize.Height -= aScrollBarHeight;
            }

            return aSize;
        }

        protected void CreateBitmap(Graphics aGraphics)
        {
            aGraphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            aGraphics.CompositingMode = CompositingMode.SourceOver;            

            foreach(GraphPath aGraphPath in myPaths)
            {
                // Each entry is either filled with its ARGB color or outlined with a pen of its
                // own width.
                if (aGraphPath.FillRectangle)
                {
                    aGraphics.FillPath(new SolidBrush(Color.FromArgb(aGraphPath.Argb)), aGraphPath.GraphicsPath);
                }
                else
                {
                    aGraphics.DrawPath(new Pen(Color.FromArgb(aGraphPath.Argb), aGraphPath.PenWidth), aGraphPath.GraphicsPath);
                }
            } 
        }

        public ArrayList PathList
        {
            get { return myPaths; }
        }
    }
}
