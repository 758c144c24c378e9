/*
 * Draws each switched-on restricted area from the settings as a dark grey rectangle outline with
 * one diagonal, using the Path base class. Draw resets the shared state, CreateAreaPath adds the
 * shapes, and CreateBitmap paints them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.View.Basics
{
    public class RestrictedArea : Path, I_BitmapCreator
    {
        private const int C_Shadow = 4;
        private bool myView = true;
     
        public RestrictedArea(CncEditor aCncEditor) : base(aCncEditor) 
        {}

        #region I_BitmapCreator Member

        public void Draw(Bitmap aBitmap)
        {
            Init();
            
            CreateAreaPath();
            
            CreateBitmap(Graphics.FromImage(aBitmap)); 
        }

        private void CreateAreaPath()
        {            
            myDownPath.Reset();

            foreach (De.Selmerex.SMC4D.Settings.RestrictedArea aRestrictedArea in myCncEditor.Settings.RestrictedArea.Area)
            {
                if (aRestrictedArea.On)
                {
                    // The corners are normalised to minimum and maximum first, so an area given by
                    // either pair of opposite corners produces the same rectangle.
                    PointD aMin = MathEx.GetMinXY(aRestrictedArea.X1, aRestrictedArea.Y1, aRestrictedArea.X2, aRestrictedArea.Y2);
                    PointD aMax = MathEx.GetMaxXY(aRestrictedArea.X1, aRestrictedArea.Y1, aRestrictedArea.X2, aRestrictedArea.Y2);

                    Point aMinA = myCncEditor.Calculation.GetPointFromMMToScreen(aMin.X, aMin.Y);
                    Point aMaxA = myCncEditor.Calculation.GetPointFromMMToScreen(aMax.X, aMax.Y);

                    // The top edge comes from the converted maximum corner's Y, and the sizes are
                    // absolute differences, so width and height are never negative whichever
                    // direction the conversion maps to.
                    myDownPath.AddRectangle(new Rectangle(aMinA.X, aMaxA.Y, System.Math.Abs(aMaxA.X - aMinA.X), System.Math.Abs(aMaxA.Y - aMinA.Y)));
                    myPaths.Add(new GraphPath(myDownPath, Color.DarkGray.ToArgb(), false));

                    // The diagonal goes into the same myDownPath that already holds the rectangle,
                    // and a GraphPath entry is added after each shape.
                    myDownPath.AddLine(aMinA.X, aMinA.Y, aMaxA.X, aMaxA.Y);
                    myPaths.Add(new GraphPath(myDownPath, Color.DarkGray.ToArgb(), false));
                }
            } 
        }

        #endregion

        public bool View
        {
            get{return myView;}
            set{myView=value;}
        }
    }
}
