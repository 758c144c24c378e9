/*
 * Draws a scan-area overlay onto a bitmap: a rectangle whose corner is the material zero position
 * shifted by the material offset, and a grid of small crosses at the scan points inside it.
 * Nothing is drawn unless scan display is on and a zero position exists. Draw sets mySelectedZero
 * and myStep, which the helper methods read, so they are only valid after Draw has set both.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using De.Selmerex.Editor;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.View.Basics
{
	public class Scan : I_BitmapCreator
	{
		CncEditor myCncEditor;

		PointF myStep = new PointF(0,0);
		Position mySelectedZero;


		public Scan(CncEditor aCncEditor)
		{
			this.myCncEditor=aCncEditor;
		}

		#region Allgemein

		public void Draw(Bitmap aBitmap)
		{
			mySelectedZero = (Position) myCncEditor.Edit.Positions.GetZeroMaterial();
			if(mySelectedZero!=null)
			{
				mySelectedZero.X+=myCncEditor.Settings.MaterialOffset.X;
				mySelectedZero.Y+=myCncEditor.Settings.MaterialOffset.Y;
			}

			// Step size is recalculated on every draw, so changed settings show at once.
			if(myCncEditor.Settings.ScanSettings.ScanShow && mySelectedZero!=null)			
			{
				Graphics graphics = Graphics.FromImage(aBitmap);
				CalculateStepSize();
				DrawScanArea(graphics);
				DrawScanPoints(graphics);
			}
		}

		private void DrawScanArea(Graphics aGraphics)
		{
			Pen pen = new Pen(Color.FromArgb(myCncEditor.Settings.ScanSettings.Argb));
			PointF sp = (PointF) myCncEditor.Calculation.GetPointFromMMToScreen(mySelectedZero.X, mySelectedZero.Y);
			// The opposite corner lies AreaX and AreaY millimetres from the zero; the four lines
			// form the frame.
			PointF ep = (PointF) myCncEditor.Calculation.GetPointFromMMToScreen(
				mySelectedZero.X+myCncEditor.Settings.ScanSettings.AreaX, 
				mySelectedZero.Y+myCncEditor.Settings.ScanSettings.AreaY);

			aGraphics.DrawLine(pen, sp.X, sp.Y, ep.X, sp.Y);
			aGraphics.DrawLine(pen, sp.X, sp.Y, sp.X,  ep.Y);
			aGraphics.DrawLine(pen, ep.X, sp.Y, ep.X,  ep.Y);
			aGraphics.DrawLine(pen, sp.X, ep.Y, ep.X,  ep.Y);
		}

		private void DrawScanPoints(Graphics aGraphics)
		{
			Pen pen = new Pen(Color.FromArgb(myCncEditor.Settings.ScanSettings.Argb));
			// The grid has DivX+1 columns and DivY+1 rows, visited row by row: when divCounter
			// reaches the column count, X resets and Y moves one step. Example: DivX=2, DivY=1
			// gives 3 x 2 = 6 points.
			int sizeZ = myCncEditor.Settings.ScanSettings.DivX+1;
			int sizeS = myCncEditor.Settings.ScanSettings.DivY+1;
			PointF StartP = GetStartPosition();
			
			int divCounter=0;
			for(int i=0; i<sizeZ*sizeS; i++)
			{
				if(divCounter==sizeZ)
				{
					divCounter=0;
					StartP.X=GetStartPosition().X;
					StartP.Y+=myStep.Y;
				}

				PointF sp = (PointF) myCncEditor.Calculation.GetPointFromMMToScreen(StartP.X, StartP.Y);
				// Each point is a plus sign spanning three pixels.
				aGraphics.DrawLine(pen, sp.X-1, sp.Y, sp.X+1, sp.Y);
				aGraphics.DrawLine(pen, sp.X, sp.Y-1, sp.X, sp.Y+1);

				StartP.X+=myStep.X;

				divCounter++;
			}
		}

		private void CalculateStepSize()
		{
			Settings.ScanSettings s = myCncEditor.Settings.ScanSettings;
			// Points spread evenly between the borders: AreaX 100, BorderX 10, DivX 4 gives a step
			// of 20, so columns sit at zero.X+10, 30, 50, 70 and 90.
			myStep.X = (s.AreaX - 2*s.BorderX)/s.DivX;
			myStep.Y = (s.AreaY - 2*s.BorderY)/s.DivY;
		}

		private PointF GetStartPosition()
		{
			return new PointF(
				(float) (mySelectedZero.X + myCncEditor.Settings.ScanSettings.BorderX),
				(float) (mySelectedZero.Y + myCncEditor.Settings.ScanSettings.BorderY));
		}


		#endregion
	}
}
