/*
 * Renders a round marker into a cached square bitmap: a circle outline and two opposite 50 degree
 * pie segments in two colours. Create redraws only when the location or the zoom-derived size
 * changes; otherwise it returns the same bitmap, and rotation advances only on a redraw. mySize
 * starts at 0 and GetSize never returns less than 20, so the first call always draws.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.View.Symbols
{
	public class Cross
	{
		const int C_Size=2; 
		const int C_MinSize=20;
		const int C_MaxSize=75;
		const int C_Turn=50;		// Grad

		PointD3D myLocation = new PointD3D(0,0,0);
		Calculation myCalculation;
		GraphicsPath myPath = new GraphicsPath();
		float myStartAngle;
		Pen myPen = new Pen(Color.Black);
		SolidBrush mySolidBrush = new SolidBrush(Color.Black);
		Color myColorOne; 
		Color myColorTwo;
		Rectangle myRectangle = new Rectangle(0,0,0,0);
		Bitmap myBitmap;
		Graphics myGraphics;
		int mySize;


		public Cross(Calculation aCalculation)
		{
			this.myCalculation=aCalculation;

			myColorOne = Color.FromArgb(0,0,250);
			myColorTwo = Color.FromArgb(50,50,100);
		}

		#region Methoden

		public Bitmap Create(PointD3D aLocation, bool aRotate)
		{
			int size=GetSize();

			if( myLocation.X!=aLocation.X ||
				myLocation.Y!=aLocation.Y ||
				myLocation.Z!=aLocation.Z ||
				mySize!=size )
			{
				SetLocation(aLocation);
				
				if(aRotate)
				myStartAngle = NextAngle(myStartAngle);
				
				DrawTurn(myStartAngle,size);
			}
			return myBitmap;
		}
		#endregion

		#region Routinen

		private void SetLocation(PointD3D aLocation)
		{
			myLocation.X=aLocation.X;
			myLocation.Y=aLocation.Y;
			myLocation.Z=aLocation.Z;
		}

		private int GetSize()
		{
			// Size is 2 divided by the zoom, clamped to 20..75 pixels: zoom 0.05 gives 40, zoom 1
			// gives 2 and is raised to 20.
			int size = (int)(C_Size / myCalculation.Zoom);
			if(size<C_MinSize)
			{
				size=C_MinSize;
			}
			else if(size>C_MaxSize)
			{
				size=C_MaxSize;
			}

			return size;
		}

		private void DrawTurn(float aStartAngle,int aSize)
		{
			// A new size needs a new bitmap and graphics; the old graphics is disposed first.
			if(mySize != aSize || myGraphics==null)
			{
				if(myGraphics!=null)
				{
					myGraphics.Dispose();
				}

				myBitmap = new Bitmap(aSize,aSize);
				myGraphics=Graphics.FromImage(myBitmap);
				
				mySize=aSize;

				myPen.Color=myColorOne;

				// One pixel smaller so the outline stays inside the bitmap.
				myRectangle.Width=myBitmap.Size.Width-1;
				myRectangle.Height=myBitmap.Size.Height-1;
			}
			else
			{
				// Same size: the bitmap is cleared and drawn over.
				myGraphics.Clear(Color.Transparent);
			}

			myGraphics.DrawEllipse(myPen,myRectangle);
			
			DrawPie(aStartAngle, myColorOne);
			// The 180 degree offset puts the second segment opposite the first.
			DrawPie(aStartAngle + 180, myColorTwo);
		}

		private void DrawPie(float aStartAngle, Color aColor)
		{
			myPath.Reset();
			myPath.AddPie(myRectangle, aStartAngle, C_Turn);
			myPath.CloseFigure();
			
			mySolidBrush.Color=aColor;

			myGraphics.FillPath(mySolidBrush, myPath);
		}

		private float NextAngle(float aStartAngle)
		{
			// Steps by 60 degrees: 60, 120 and so on up to 360, then 420 exceeds 360 and wraps to
			// 60, giving six positions.
			aStartAngle=aStartAngle + 60;
				
			if(aStartAngle > 360) 
			{
				aStartAngle=60; 
			}

			return aStartAngle;
		}
		#endregion
	}
}
