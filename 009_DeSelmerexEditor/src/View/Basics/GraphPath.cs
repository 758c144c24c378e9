/*
 * Bundles a GraphicsPath with the colour, pen width and fill choice used to draw it, so drawing
 * code can pass them around as one item.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace De.Selmerex.Editor.View.Basics
{
    /* *****************************************************
     * This class if for all the things 
     * that are for to create an graph
     * *****************************************************
     */
    public class GraphPath
    {
        private GraphicsPath myPath = new GraphicsPath();
        /// <summary>
        /// Colour is a packed ARGB int, as returned by Color.ToArgb, and defaults to opaque black.
        /// </summary>
        private int myArgb = System.Drawing.Color.Black.ToArgb();
        /// <summary>
        /// Stays 0 unless set through the four-argument constructor or PenWidth.
        /// </summary>
        private int myPenWidth = 0;
        private bool myFillRectangle = false;

        public GraphPath(){}

        /// <summary>
        /// Leaves the pen width at 0.
        /// </summary>
        public GraphPath(GraphicsPath aPath, int aArgb, bool aFillRectangle)
        {
            myPath = aPath;
            myArgb = aArgb;
            myFillRectangle = aFillRectangle;
        }

        public GraphPath(GraphicsPath aPath, int aArgb, bool aFillRectangle, int aPenWidth)
        {
            myPath = aPath;
            myArgb = aArgb;
            myFillRectangle = aFillRectangle;
            myPenWidth = aPenWidth;
        }

        /* ******************
         * Getters / Setters
         * ******************
         */

        public int Argb
        {
            get { return myArgb; }
            set { myArgb = value; }
        }

        public int PenWidth
        {
            get { return myPenWidth; }
            set { myPenWidth = value; }
        }

        public GraphicsPath GraphicsPath
        {
            get { return myPath; }
            set { myPath = value; }
        }

        /// <summary>
        /// Tells drawing code whether the path is filled rather than only outlined.
        /// </summary>
        public bool FillRectangle
        {
            get { return myFillRectangle; }
            set { myFillRectangle = value; }
        }
    }
}
