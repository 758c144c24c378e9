/*
 * Draws the machine's working area onto the editor bitmap as a white face with a black outline and
 * two black shadow strips. Draw calls the inherited Init, then fills the inherited path list in
 * CreateAreaPath, then hands the list to CreateBitmap with a Graphics for the target bitmap.
 */
using System;
using System.Drawing;

namespace De.Selmerex.Editor.View.Basics
{
    public class Area : Path, I_BitmapCreator
    {
        #region Private Member
        /// <summary>
        /// Thickness and offset in pixels of both shadow strips.
        /// </summary>
        private const int C_Shadow = 4;
        private bool myView = true;
        #endregion
        #region Constructors

        public Area(CncEditor aCncEditor)
            : base(aCncEditor)
        {

        }
        #endregion
        #region I_BitmapCreator Member

        public void Draw(Bitmap aBitmap)
        {
            // Only the settings' Area.View flag decides whether anything is drawn here.
            if (myCncEditor.Settings.Area.View)
            {
                Init();
                CreateAreaPath();
                CreateBitmap(Graphics.FromImage(aBitmap));
            }
        }
        #endregion
        #region Properties
        public bool View
        {
            get { return myView; }
            set { myView = value; }
        }
        #endregion
        #region Methods
        private void CreateAreaPath()
        {
            // Reset clears the previous shape so each shape below starts from an empty path.
            myDownPath.Reset();
            
            // A is the millimetre origin and B the far end of both axes; the face starts at (A.X,
            // B.Y), taking B.Y as its upper screen edge.
            Point lPointA = myCncEditor.Calculation.GetPointFromMMToScreen(0, 0);
            Point lPointB = myCncEditor.Calculation.GetPointFromMMToScreen(myCncEditor.Settings.AxisLength.X,myCncEditor.Settings.AxisLength.Y);
            // A vertical strip on B's side shifted down by C_Shadow, then a horizontal strip along
            // A's edge shifted right by C_Shadow; they enter the list before the face.
            myDownPath.AddRectangle(new Rectangle(lPointB.X, lPointB.Y + C_Shadow, C_Shadow, Math.Abs(lPointB.Y - lPointA.Y)));
            myPaths.Add(new GraphPath(myDownPath, Color.Black.ToArgb(), true));
            
            myDownPath.Reset();
            myDownPath.AddRectangle(new Rectangle(lPointA.X + C_Shadow, lPointA.Y, Math.Abs(lPointB.X - lPointA.X), C_Shadow));
            myPaths.Add(new GraphPath(myDownPath, Color.Black.ToArgb(), true));

            myDownPath.Reset();
            myDownPath.AddRectangle(new Rectangle(lPointA.X, lPointB.Y, Math.Abs(lPointB.X - lPointA.X), Math.Abs(lPointB.Y - lPointA.Y)));
            myPaths.Add(new GraphPath(myDownPath, Color.White.ToArgb(), true));

            myDownPath.Reset();
            // The outline is four separate lines from corners A and B, added last and unfilled.
            myDownPath.AddLine(lPointA.X, lPointA.Y, lPointB.X, lPointA.Y);
            myDownPath.AddLine(lPointA.X, lPointA.Y, lPointA.X, lPointB.Y);
            myDownPath.AddLine(lPointB.X, lPointB.Y, lPointA.X, lPointB.Y);
            myDownPath.AddLine(lPointB.X, lPointB.Y, lPointB.X, lPointA.Y);
            myPaths.Add(new GraphPath(myDownPath, Color.Black.ToArgb(), false));
        }
        #endregion
    }
}
