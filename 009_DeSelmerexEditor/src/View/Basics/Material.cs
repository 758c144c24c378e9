/*
 * Draws the material outline onto the editor bitmap and, when enabled in the settings, moves the
 * drawing along when the material's zero position changes. Draw resets the base path state with
 * Init, builds the rectangle path, then renders the collected paths with CreateBitmap.
 */
using System;
using System.Drawing;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.Edit;

namespace De.Selmerex.Editor.View.Basics
{
	public class Material: Path, I_BitmapCreator
	{
		private const int C_Shadow = 4;

        private Position myZeroPosition;

		public Material(CncEditor aCncEditor)
            : base(aCncEditor)
        {}

		public void Draw(Bitmap aBitmap)
		{
			Init();
            CreateMaterialPath();
			CreateBitmap(Graphics.FromImage(aBitmap));
		}

		private void CreateMaterialPath()
		{
			myDownPath.Reset();

            Position lMaterialPosition = myCncEditor.Edit.Positions.GetZeroMaterial();

            // Both the drawn rectangle and the zero-change check use the zero material position
            // plus MaterialOffset.
            lMaterialPosition.X += myCncEditor.Settings.MaterialOffset.X;
            lMaterialPosition.Y += myCncEditor.Settings.MaterialOffset.Y;

			if (myCncEditor.Settings.Material.View)
			{
				Point lZeroPoint = myCncEditor.Calculation.GetPointFromMMToScreen(lMaterialPosition.X, lMaterialPosition.Y);
                Point lP = myCncEditor.Calculation.GetPointFromMMToScreen(myCncEditor.Settings.Material.Size.X + lMaterialPosition.X,
                    myCncEditor.Settings.Material.Size.Y + lMaterialPosition.Y);
				
                // Absolute differences keep the width and height positive whatever the screen axis
                // direction.
                myDownPath.AddRectangle(new Rectangle(lZeroPoint.X, lP.Y,
                        Math.Abs(lP.X - lZeroPoint.X), Math.Abs(lZeroPoint.Y - lP.Y)));

				myPaths.Add(new GraphPath((System.Drawing.Drawing2D.GraphicsPath)myDownPath.Clone(), myCncEditor.Settings.Material.Color, true));
            }

            MoveDrawAfterChangeZero(lMaterialPosition);
		}

        /// <summary>
        /// Runs on every Draw, even with the material hidden. The first call only records a clone
        /// of the position. Later calls with MoveAfterZeroChange set shift everything by the
        /// difference: a move from (10, 10) to (15, 10) gives SetAllRelToArea(5, 0).
        /// </summary>
        private void MoveDrawAfterChangeZero(Position aZeroPosition)
        {
            if (myCncEditor.Settings.MoveAfterZeroChange && (myZeroPosition != null))
            {
                if (myZeroPosition.X != aZeroPosition.X || myZeroPosition.Y != aZeroPosition.Y)
                {
                    myCncEditor.Edit.Move.SetAllRelToArea((float)(aZeroPosition.X - myZeroPosition.X),
                        (float)(aZeroPosition.Y - myZeroPosition.Y));
                }
            }

            myZeroPosition = (Position)aZeroPosition.Clone();
        }
	}
}
