using System.Drawing;
using De.Selmerex.Editor.Settings;

namespace De.Selmerex.Editor.View.Basics
{
	/// <summary>
	/// Draw Raster on Bitmap
	/// </summary>
	public class Raster : I_BitmapCreator
	{
		/// <summary>
		/// Pixels the grid lines reach beyond the axis area at each end.
		/// </summary>
		private const int C_Border = 2;
		/// <summary>
		/// Minimum spacing in pixels; a grid step at or below this is not drawn so dense zoomed-out
		/// lines are avoided.
		/// </summary>
		private const int C_Distance = 1;

		private CncEditor myCncEditor;
		public Raster(CncEditor aCncEditor)
		{
			myCncEditor = aCncEditor;
		}

		#region I_BitmapCreator Members
		/// <summary>
		/// Draw the Raster on Bitmap if Rasterviewing on
		/// </summary>
		/// <param name="aBitmap"></param>
		public void Draw(Bitmap aBitmap)
		{
			if(myCncEditor.Settings.Raster.View && CheckDraw(C_Distance))
			{
				DrawRaster(aBitmap);
			}
		}
		/// <summary>
		/// Check the Rasterdistance if > 1
		/// </summary>
		/// <param name="aDistance"></param>
		private bool CheckDraw(int aDistance)
		{
			Point myZeroPoint = new Point(0,0);
			Point myRasterPoint = new Point(0,0);
			
			if(myCncEditor.Settings.Raster.Millimeter)
			{
				myZeroPoint = myCncEditor.Calculation.GetPointFromMMToScreen(0, 0);
				myRasterPoint = myCncEditor.Calculation.GetPointFromMMToScreen(myCncEditor.Settings.Raster.X, myCncEditor.Settings.Raster.Y);
			}
			else
			{
				myZeroPoint = myCncEditor.Calculation.GetPointFromINCToScreen(0, 0);
				myRasterPoint = myCncEditor.Calculation.GetPointFromINCToScreen(myCncEditor.Settings.Raster.X, myCncEditor.Settings.Raster.Y);
			}

			// Drawn when either axis step exceeds the minimum, so a small step on one axis alone
			// does not hide the grid.
			if(myZeroPoint.X + aDistance < myRasterPoint.X || myZeroPoint.Y + aDistance < myRasterPoint.Y)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Draw Raster on Bitmap
		/// </summary>
		/// <param name="aBitmap"></param>
		private void DrawRaster(Bitmap aBitmap)
		{
			Graphics myGraphics = Graphics.FromImage(aBitmap);
			Pen myPen = new Pen(Color.LightGray);

			DrawRasterX(myGraphics, myPen);
			DrawRasterY(myGraphics, myPen);
		}

		/// <summary>
		/// Draw Horizon Raster
		/// </summary>
		/// <param name="aGraphics"></param>
		/// <param name="aPen"></param>
		private void DrawRasterX(Graphics aGraphics, Pen aPen)
		{
			Point myFromPoint = new Point(0,0);
			Point myToPoint = new Point(0,0);
			
			float RasterDist;
			
			if(myCncEditor.Settings.Raster.Millimeter)
			{
				RasterDist = myCncEditor.Settings.Raster.X;
			}
			else
			{
				// Inch spacing is converted to millimetres because the positions below are mapped
				// with the millimetre conversion.
				RasterDist = (float)myCncEditor.Calculation.GetNumberFromINCToMM(myCncEditor.Settings.Raster.X);
			}

			float myPos = RasterDist;
			// Starts at one step, not zero, so no line is drawn on the axis itself; a step of zero
			// or below draws nothing, as it would never end this loop.
			while (RasterDist > 0 && myPos < myCncEditor.Settings.AxisLength.X)
			{
				myFromPoint = myCncEditor.Calculation.GetPointFromMMToScreen(myPos, 0);
				myToPoint = myCncEditor.Calculation.GetPointFromMMToScreen(myPos, myCncEditor.Settings.AxisLength.Y);

				aGraphics.DrawLine(aPen, myFromPoint.X, myFromPoint.Y - C_Border, myToPoint.X, myToPoint.Y + C_Border);
				myPos += RasterDist;
			}
		}

		/// <summary>
		/// Draw Vertical Raster
		/// </summary>
		/// <param name="aGraphics"></param>
		/// <param name="aPen"></param>
		private void DrawRasterY(Graphics aGraphics, Pen aPen)
		{
			Point myFromPoint = new Point(0,0);
			Point myToPoint = new Point(0,0);
			
			float RasterDist;
			
			if(myCncEditor.Settings.Raster.Millimeter)
			{
				RasterDist = myCncEditor.Settings.Raster.Y;
			}
			else
			{
				RasterDist = (float)myCncEditor.Calculation.GetNumberFromINCToMM(myCncEditor.Settings.Raster.Y);
			}

			float myPos = RasterDist;
			// Same rule as for X: a spacing of zero or below draws nothing, as it would loop forever.
			while (RasterDist > 0 && myPos < myCncEditor.Settings.AxisLength.Y)
			{
				myFromPoint = myCncEditor.Calculation.GetPointFromMMToScreen(0, myPos);
				myToPoint = myCncEditor.Calculation.GetPointFromMMToScreen(myCncEditor.Settings.AxisLength.X, myPos);

				aGraphics.DrawLine(aPen, myFromPoint.X + C_Border, myFromPoint.Y, myToPoint.X - C_Border, myToPoint.Y);
				myPos += RasterDist;
			}
		}
		#endregion
	}
}
