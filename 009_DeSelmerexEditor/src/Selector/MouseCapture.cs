using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Selector
{
	/// <summary>
	/// Two-click rubber band: the first left click stores the anchor, the second finishes the
	/// rectangle, a right click cancels.
	/// </summary>
	public class MouseCapture
	{
		private const int C_Standard = 0;
		private const int C_Select = 1;

		private Point myFirstPoint;

		private Rectangle myLastRectangle;
		private bool myFirstPointOn = false;
		private bool myMouseCapture = false;
		private CncEditor myCncEditor;
		private bool myRedrawAfterCreateMouseCapture = true;
		private Rectangle myRectangle;

		public MouseCapture(CncEditor aCncEditor)
		{
			myCncEditor = aCncEditor;
		}

		/// <summary>
		/// Always drops a pending first point, so turning capture on or off starts over; the cursor
		/// look is 1 while capturing, 0 otherwise.
		/// </summary>
		public void Capture(bool aCapture)
		{
			myFirstPointOn = false;
			myMouseCapture = aCapture;
			if(myMouseCapture == false)
				myCncEditor.View.CursorLook.Look = C_Standard;
			else
				myCncEditor.View.CursorLook.Look = C_Select;
		}

		public bool IsCaptured
		{
			get
			{
				return myMouseCapture;
			}
		}

		public bool RedrawAfterCreateMouseCapture
		{
			get
			{
				return myRedrawAfterCreateMouseCapture;
			}
			set
			{
				myRedrawAfterCreateMouseCapture = value;
			}
		}

		public Rectangle ReadyMouseCapture
		{
			get
			{
				return myRectangle;
			}
		}

		/// <summary>
		/// Returns true only on the completing left click; ReadyMouseCapture then holds a rectangle
		/// built from the smaller corner and absolute sizes, e.g. clicks at (50,80) then (20,30)
		/// give X 20, Y 30, W 30, H 50. aPictureBox.Image must be set whenever a redraw happens.
		/// </summary>
		public bool CreateMouseCapture(PictureBox aPictureBox, Graphics aGraphics, MouseEventArgs e)
		{
			if(myMouseCapture == true)
			{
				//Schauen ob der LeftMouseButton gedrⁿckt wurde
				if(e.Button == MouseButtons.Left)
				{
					//Ist es der erste Klick, dann ersten Punkt merken.
					if(myFirstPointOn == false)
					{
						//Point erstellen	
						myFirstPoint = new Point(e.X, e.Y);
						//Den ersten Punkt als vorhanden dokumentieren.
						myFirstPointOn = true;
					}
					//Sonst
					else
					{
						//Einen minimalen Punkt erstellen
						Point min = MathEx.GetMinXY(myFirstPoint, new Point(e.X, e.Y));
						//Rechteck mit dem minimalen Windows-Point aus 
						//aktuellem Point und FirstPoint erstellen
						myRectangle = new Rectangle(min.X, min.Y, Math.Abs(myFirstPoint.X - e.X),
							Math.Abs(myFirstPoint.Y - e.Y));
						//Wenn gezeichnet werden soll
						if(myRedrawAfterCreateMouseCapture == true)
						{
							//Halt Neuzeichnen
							Redraw(aPictureBox.Image, aGraphics, e);
						}
						//Rⁿcksetzen
						Reset();
						//Wahrheitswert zurⁿckgeben, dass alles fertg ist.
						return true;
					}
				}
				//Schauen ob der MouseButton rⁿcksetzen oder eine ⁿnderung
				//vornehemen mⁿchte.
				//Oder halt rechte Maustaste gedrⁿckt wurde,
				//handelt sich nur um das rⁿcksetzen.
				if(e.Button == MouseButtons.Right)
				{
					//Wenn gezeichnet werden soll
					if(myRedrawAfterCreateMouseCapture == true)
					{
						//Halt Neuzeichnen
						Redraw(aPictureBox.Image, aGraphics, e);
					}
					// A right click also ends a pending capture; the next left click sets a new
					// anchor.
					Reset();
				}
			}
			//Wahrheitswert zurⁿckgeben, dass alles noch nicht fertig ist.
			return false;
		}

		//Hilfsmethoden
		//--------------------------------------------------------------------------------------------
		//Rⁿcksetzen
		private void Reset()
		{
			//Den ersten Punkt als nicht vorhanden dokumentieren.
			myFirstPointOn = false;
		}
		//--------------------------------------------------------------------------------------------

		public void MoveMouseCapture(PictureBox aPictureBox, Graphics aGraphics, MouseEventArgs e)
		{
			//Ist ein MouseCapture vorhanden und der erste Punkt schon gesetzt
			if(myMouseCapture == true && myFirstPointOn == true)
			{
				//Einen minimalen Punkt erstellen
				Point min = MathEx.GetMinXY(myFirstPoint, new Point(e.X, e.Y));
				//Neu zeichnen halt auf die alte stelle, das alte bild zeichnen.
				Redraw(aPictureBox.Image, aGraphics, e);
				
				//Mit MouseMove eine gestrichelte Rechteck erstellen
				myLastRectangle = new Rectangle(min.X, min.Y, Math.Abs(myFirstPoint.X - e.X),
					Math.Abs(myFirstPoint.Y - e.Y));
				
				// The old band was already covered by Redraw above; drawing first would have the
				// new band erased too.
				Pen p = new Pen(Color.Black);
				p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
				aGraphics.DrawRectangle(p, myLastRectangle.X, myLastRectangle.Y, myLastRectangle.Width, 
					myLastRectangle.Height);
			}
		}

		/// <summary>
		/// Repaints the last band's area from the image at 0,0, so the Graphics must map the image
		/// unscaled. The extra pixel covers the right and bottom edges that DrawRectangle paints
		/// one pixel beyond Width and Height.
		/// </summary>
		private void Redraw(Image aImage, Graphics aGraphics, MouseEventArgs e)
		{
			//Gr澨e auch noch mit einbeziehen
			myLastRectangle.Height = myLastRectangle.Height + 1;
			myLastRectangle.Width = myLastRectangle.Width + 1;
				
			//Schneide halt den Pa & Hintergrund raus
			aGraphics.SetClip(myLastRectangle);
			//Lege danach von Anfang an das Bild mem Rectangle wieder drauf
			//halt neu zeichnen
			aGraphics.DrawImage(aImage, 0, 0);
			//Resete den SchnittRahmen wieder
			aGraphics.ResetClip();
		}
	}
}
