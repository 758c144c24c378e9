/*
 * Draws a marker bitmap, a yellow disc with a black outline and a cross at its centre, sized by
 * the zoom. Create returns a cached bitmap and calls Draw only when the location or size changes.
 * Draw builds a new bitmap only when the size differs, since the drawing does not depend on the
 * location.
 */
using De.Selmerex.Utility.Formulary;
using System.Drawing;

namespace De.Selmerex.Editor.View.Symbols
{
	public class Embossing
	{
		private const int				C_Size			= 2;
		private const int				C_MinSize		= 14;
		private const int				C_MaxSize		= 28;

		private Calculation				myCalculation;

		private Bitmap					myBitmap;
		private Graphics				myGraphics;
		private int						mySize;
		
		private Rectangle				myRectangle;

		private PointD3D				myLocation;
		
		public Embossing(Calculation aCalculation)
		{
			myCalculation					= aCalculation;

			myLocation						= new PointD3D(0, 0, 0);
			myRectangle						= new Rectangle(0, 0, 0, 0);
		}

		public Bitmap Create(PointD3D aLocation)
		{
			int						mySize	= GetSize();
			if (myLocation.X != aLocation.X ||
				myLocation.Y != aLocation.Y ||
				myLocation.Z != aLocation.Z ||
				this.mySize != mySize)
			{
				SetLocation(aLocation);
				Draw(mySize);
			}

			return myBitmap;
		}

		private void SetLocation(PointD3D aLocation)
		{
            myLocation.X					= aLocation.X;
			myLocation.Y					= aLocation.Y;
			myLocation.Z					= aLocation.Z;
		}

		private int GetSize()
		{
			// Example: a zoom of 0.1 gives 20; a zoom of 1 gives 2, clamped up to 14.
			int			mySize				= (int) (C_Size / myCalculation.Zoom);
			
			if (mySize < C_MinSize)
				mySize						= C_MinSize;
			else if (mySize > C_MaxSize)
				mySize						= C_MaxSize;
			
			return mySize;
		}

		private void Draw(int aSize)
		{
			if (this.mySize != aSize || myGraphics == null)
			{
				if (myGraphics != null)
					myGraphics.Dispose();

				myBitmap						= new Bitmap(aSize, aSize);
				myGraphics						= Graphics.FromImage(myBitmap);
				this.mySize						= aSize;

				Pen								myPen = new Pen(Color.Yellow);
				// One less than the bitmap size keeps the right and bottom edge of the outline
				// inside the bitmap.
				myRectangle.Width				= myBitmap.Size.Width - 1;
				myRectangle.Height				= myBitmap.Size.Height - 1;
				myGraphics.FillEllipse(myPen.Brush, myRectangle);

				myPen							= new Pen(Color.Black);
				
				myGraphics.DrawEllipse(myPen, myRectangle);
				PointF							myPointF = MathEx.GetCentre(myRectangle);
				// The cross arms reach 2 pixels either side of the centre.
				myGraphics.DrawLine(myPen, myPointF.X - 2, myPointF.Y, myPointF.X + 2, myPointF.Y);
				myGraphics.DrawLine(myPen, myPointF.X, myPointF.Y - 2, myPointF.X, myPointF.Y + 2);
			}
		}
	}
}
