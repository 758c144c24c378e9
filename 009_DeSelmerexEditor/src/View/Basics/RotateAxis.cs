/*
 * Draws a rotation-axis marker onto a bitmap when Settings.Rotate.Axis is 1 or 2; other non-zero
 * values draw nothing. It clones the position from GetSelected(3) and converts it and an offset
 * point to screen pixels. It then draws a thick line with a length label and dashed guides toward
 * the axis length point.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.Selector;

namespace De.Selmerex.Editor.View.Basics
{
	public class RotateAxis : I_BitmapCreator
	{
		private CncEditor myCncEditor;

		public RotateAxis(CncEditor aCncEditor)
		{
			myCncEditor = aCncEditor;
		}

		public void Draw(Bitmap aBitmap)
		{
			if(myCncEditor.Settings.Rotate.Axis != 0)
			{
				//Drehen
				Position p = (Position)myCncEditor.Edit.Positions.GetSelected(3).Clone();
				Point pp1 = myCncEditor.Calculation.GetPointFromMMToScreen(p.X, p.Y);
				// pp2 is offset by the extent in both X and Y. Case 1 uses only its X for a
				// horizontal line, and case 2 uses only its Y for a vertical one.
				float extent = (float)MathEx.GetExtent(myCncEditor.Settings.Rotate.Diameter);
				Point pp2 = myCncEditor.Calculation.GetPointFromMMToScreen(p.X+extent, p.Y+extent);
				Point axisPoint = myCncEditor.Calculation.GetPointFromMMToScreen(myCncEditor.Settings.AxisLength.X, myCncEditor.Settings.AxisLength.Y);
				
				Graphics g = Graphics.FromImage(aBitmap);
				Pen pRedAxis = new Pen(new SolidBrush(Color.Black), 3);
				Font f = new Font("Times New Roman", 8);
				Pen pAuxiliaryLine = new Pen(new SolidBrush(Color.Black), 1);
				pAuxiliaryLine.DashStyle = DashStyle.Dash;

				switch(myCncEditor.Settings.Rotate.Axis)
				{
					case 1:
						// Rounding affects only the label text; the line ends were already
						// computed from the unrounded extent.
						extent = (float)Math.Round(extent, 2);
						g.DrawString("U= " + extent.ToString() + " mm", f, new SolidBrush(Color.Black), pp2.X+2, pp1.Y-12);
						g.DrawLine(pRedAxis, pp1.X, pp1.Y, pp2.X, pp1.Y);

						// Dashed guides run from both line ends to the screen Y of the axis
						// length.
						g.DrawLine(pAuxiliaryLine, pp1.X, pp1.Y, pp1.X, axisPoint.Y);
						g.DrawLine(pAuxiliaryLine, pp2.X, pp1.Y, pp2.X, axisPoint.Y);
						break;
					case 2:
						extent = (float)Math.Round(extent, 2);
						g.DrawString("U= " + extent.ToString() + " mm", f, new SolidBrush(Color.Black), pp1.X, pp2.Y-12);
						g.DrawLine(pRedAxis, pp1.X, pp1.Y, pp1.X, pp2.Y);

						// The same guides for the vertical case, running to the screen X of the
						// axis length.
						g.DrawLine(pAuxiliaryLine, pp1.X, pp1.Y, axisPoint.X, pp1.Y);
						g.DrawLine(pAuxiliaryLine, pp1.X, pp2.Y, axisPoint.X, pp2.Y);
						break;
				}
			}
		}
	}
}
