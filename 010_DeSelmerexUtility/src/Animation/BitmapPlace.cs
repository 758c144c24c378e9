/*
 * Draws a symbol bitmap onto a Graphics at a point. From the second call on, it first repaints the
 * background bitmap over the area recorded at the previous draw, so the symbol can move without
 * leaving copies behind.
 */
using System.Drawing;

namespace De.Selmerex.Utility.Animation
{
	/// <summary>
	/// Summary description for BitmapPlace.
	/// </summary>
	public class BitmapPlace
	{
		/// <summary>
		/// Static, so all instances share this one lock.
		/// </summary>
		private static object myThisLock = new object();

		public const int C_Centre = 1 ;

		public const int C_Zero = 2 ;

		private Rectangle myLastRectangle ;

		private bool myDrawn ;

		public BitmapPlace()
		{
		}
		
		public void Draw (Graphics aGraphics,
						  Bitmap aBitmap,
						  Bitmap aSymbol,
						  Point aPoint,
						  int aTyp)
		{
			lock(myThisLock)
			{
				if (myDrawn)
				{
					Redraw (aBitmap, aGraphics) ;
				}
				else
				{
					myDrawn = true ;
				}

				int x = aPoint.X ;
				int y = aPoint.Y ;

				if (aTyp == C_Centre)
				{
					x = aPoint.X - (aSymbol.Size.Width/2) ;
					y = aPoint.Y - (aSymbol.Size.Height/2) ;
				}

				// A 10x6 symbol drawn at corner (5,5) records (5,5,20,12), twice the symbol size;
				// each Redraw then widens it by 1 in both directions.
				myLastRectangle = new Rectangle (x, y, aSymbol.Size.Width * 2, aSymbol.Size.Height * 2) ;
				try
				{
					aGraphics.DrawImage (aSymbol, x, y) ;
				}
				catch
				{
				}
			}
		}

		public void Redraw (Bitmap aBitmap, Graphics aGraphics)
		{
			lock(myThisLock)
			{
				myLastRectangle.Width += 1 ;
				myLastRectangle.Height += 1 ;
				
				aGraphics.SetClip (myLastRectangle) ;
				aGraphics.DrawImage (aBitmap, 0, 0) ;
				aGraphics.ResetClip () ;
			}
		}
	}
}
