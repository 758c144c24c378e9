/*
 * Maps drawing coordinates between millimetres, inches, file units and screen pixels, and keeps
 * the zoom and pan state that the screen mappings share. Zoom is millimetres per pixel and pan is
 * a pixel offset, with screen Y flipped against the drawing Y. The Zoom region sets a bounding box
 * and a ZoomType, then InitZoom (also run by SetSize) turns them into a zoom and pan that every
 * screen conversion reads. Pan and step zoom recentre on the point given to SetCentreDraw and then
 * switch the type to Redraw, so a later InitZoom leaves the view as it is.
 */
namespace De.Selmerex.Utility.Formulary
{

using System;
using System.Drawing;
using De.Selmerex.Utility.CNC;

	public class Calculation
	{
        /// <summary>
        /// Bounds for myZoom in millimetres per pixel, so the smallest value is the closest view
        /// and the largest the farthest.
        /// </summary>
        private const float C_MinZoom=0.000001F;
        private const float C_MaxZoom=10;
		/// <summary>
		/// Pixel size of the drawing area; its Height is used to flip Y in every screen conversion.
		/// </summary>
		private Size myArray;
		private SizeF myDraw;
		/// <summary>
		/// Pixel offset added after dividing by zoom; it is set only by the pan and fit methods
		/// below.
		/// </summary>
		private Point myPan;
		private PointF myCentre;
		private PointD myMax=new PointD();
		private PointD myMin=new PointD();

		private float myZoom=1;
		private float myOldZoom=1;
		private bool myMM=true;
		private bool myAbs=true;
		/// <summary>
		/// False means myMax and myMin still hold screen pixels from the four-argument
		/// SetDrawMaxMinXY, which CreateMinMaxToMM must convert before a window zoom.
		/// </summary>
		private bool myUnitCreated=true;
		private ZoomType myZoomType=ZoomType.ZoomMachine;

		#region Property
		public bool Millimeter
		{
			set{myMM=value;}
			get{return myMM;}
		}

		public bool Absolut
		{
			set{myAbs=value;}
			get{return myAbs;}
		}

		public float Zoom
		{
			get{return myZoom;}
		}
		#endregion

		#region Calculation
		/// <summary>
		/// Example with zoom 0.5, pan (0,0) and height 400: the point (10,20) mm maps to pixel (20,
		/// 400-40) = (20,360). The int cast truncates.
		/// </summary>
		public Point GetPointFromMMToScreen(double aX,double aY)
		{
			return new Point((int)(aX/myZoom+myPan.X), (int)(myArray.Height-aY/myZoom+myPan.Y));
		}
		public Point GetPointFromINCToScreen(double aX,double aY)
		{
		    PointD point=GetPointFFromINCToMM(aX,aY);
			return GetPointFromMMToScreen(point.X,point.Y);;
		}
		public PointD GetPointFromMMToFile(double aUnit,double aX,double aY)
		{
            return new PointD(aX/aUnit, aY/aUnit);
		}
		public PointD3D GetPointFromMMToFile(double aUnit,double aX,double aY,double aZ)
		{
            return new PointD3D(aX/aUnit, aY/aUnit, aZ/aUnit);
		}
		public PointD4D GetPointFromMMToFile(double aUnit, double aX, double aY, double aZ, double aA)
		{
			return new PointD4D(aX / aUnit, aY / aUnit, aZ / aUnit, aA / aUnit);
		}
		/// <summary>
		/// Converts to millimetres first, then divides by 25.4 to get inches.
		/// </summary>
		public PointF GetPointFFromScreenToINC(int aX, int aY)
		{
			PointF point=GetPointFFromScreenToMM(aX, aY);
			point.X /= 25.4F;
			point.Y /= 25.4F;
			return point;
		}
		public PointD GetPointFFromMMToINC(double aX, double aY)
		{
			return new PointD((aX/25.4F), (aY/25.4F));
		}
        public double GetNumberFromINCToMM(double aNumber)
        {
            return aNumber * 25.4F;
        }
        public PointD GetPointFFromINCToMM(double aX, double aY)
        {
            return new PointD(aX * 25.4F, aY * 25.4F);
        }
		/// <summary>
		/// A file value times its axis factor times the unit gives millimetres, which then follow
		/// the same screen formula as GetPointFromMMToScreen.
		/// </summary>
		public Point GetPointFromFileToScreen(double aUnit,PointD aFactor,double aX,double aY)
		{
			return new Point((int)(aX*aFactor.X*aUnit/myZoom + myPan.X), (int)(myArray.Height-aY*aFactor.Y*aUnit/myZoom + myPan.Y));
		}
		public PointF GetPointFFromScreenToMM(int aX, int aY)
		{
			return new PointF((aX - myPan.X) * myZoom, (myArray.Height - aY + myPan.Y) * myZoom);
		}
		public PointD GetPointFFromFileToMM(double aUnit,PointD aFactor,double aX, double aY)
		{
            return new PointD(aX*aFactor.X*aUnit,aY*aFactor.Y*aUnit);
		}
        public double GetNumberFromFileToMM(double aUnit, double aFactor, double aNumber)
        {
            return aNumber * aFactor * aUnit;
        }
		public double GetNumberFromMMToFile(double aUnit, double aFactor, double aNumber)
		{
			return aNumber / (aUnit * aFactor);
		}
		/// <summary>
		/// Inverse of GetPointFromFileToScreen: pixels to millimetres, then divided by factor times
		/// unit.
		/// </summary>
		public PointD GetPointFFromScreenToFile(double aUnit, PointD aFactor, int aX, int aY)
		{
			return new PointD((aX-myPan.X)*myZoom/(aFactor.X*aUnit), (myPan.Y+myArray.Height-aY)*myZoom/(aFactor.Y*aUnit));
		}
		public double GetNumberXFromScreenToFile(double aUnit, float aFactorX, int aX)
		{
			return (aX-myPan.X)*myZoom/(aFactorX*aUnit);
		}
		public int GetNumberXFromMMToScreen(double aX)
		{
			return (int)(aX/myZoom+myPan.X); 
		}
		/// <summary>
		/// Length only, without pan, for sizes such as radii rather than positions.
		/// </summary>
		public int GetNumberFromMMToScreen(double aX)
		{
			return (int)(aX/myZoom); 
		}
		public double GetNumberYFromScreenToFile(double aUnit, double aFactorY, int aY)
		{
            return (myPan.Y + myArray.Height - aY) * myZoom / (aFactorY * aUnit);
		}
        
		/// <summary>
		/// Returns false only when both endpoints lie beyond the same edge, so the line is surely
		/// off screen; a true result can still be a line that misses the area.
		/// </summary>
		public bool LineInArray(Point aFirst, Point aLast)
		{
			int i;
			i=GetPointValue(aFirst);
			int j;
			j=GetPointValue(aLast);
			if((i&j)==0)
				return true;
			return false;
		}
		/// <summary>
		/// Outcode bits are 8 for above the top, 4 for below the bottom, 2 for right and 1 for
		/// left. Example: (-5,10) and (-3,50) both give 1, the AND is 1, and the line is rejected.
		/// </summary>
		private int GetPointValue(Point aPoint)
		{
			int i=0;
			if(aPoint.Y<0)
				i=1;
			i<<=3;
			int j=0;
			if(aPoint.Y>myArray.Height)
				j=1;
			j<<=2;
			int k=0;
			if(aPoint.X>myArray.Width)
				k=1;
			k<<=1;
			int l=0;
			if(aPoint.X<0)
				l=1;
			return i+j+k+l;
		}
		#endregion

		#region Zoom
		/// <summary>
		/// Stores raw screen pixels, for example a dragged window, and marks them unconverted for
		/// CreateMinMaxToMM.
		/// </summary>
		public void SetDrawMaxMinXY(double aMaxX, double aMaxY, double aMinX, double aMinY)
		{
			myMax=new PointD(aMaxX,aMaxY);
			myMin=new PointD(aMinX,aMinY);
			myUnitCreated=false;
		}
		public void SetDrawMaxMinXY(double aUnit, PointD aFaktor, double aMaxX, double aMaxY, double aMinX, double aMinY)
		{
			myMax.X=aMaxX*aUnit*aFaktor.X;
			myMax.Y=aMaxY*aUnit*aFaktor.Y;
			myMin.X=aMinX*aUnit*aFaktor.X;
			myMin.Y=aMinY*aUnit*aFaktor.Y;
		}
		/// <summary>
		/// Bounds reset to zero, so with no vectors and no drills the box is empty. Only X and Y of
		/// the factor are used. When drills exist, each axis takes the wider of the two boxes, or
		/// the drill value alone if the vector list is empty.
		/// </summary>
		public void SetDrawMaxMinXY(PolygonList aVectors, PolygonList aDrills, double aUnit,PointD4D aFactor)
		{
			bool extended=false;
			ResetMinMax();
			if(aVectors.List.Count>0 || aVectors.Bytes!=null)
			{
				extended=true;
                myMax.X = aVectors.Max.X * aUnit * aFactor.X;
                myMax.Y = aVectors.Max.Y * aUnit * aFactor.Y;
                myMin.X = aVectors.Min.X * aUnit * aFactor.X;
                myMin.Y = aVectors.Min.Y * aUnit * aFactor.Y;
			}
			if(aDrills.List.Count>0 || aDrills.Bytes!=null)
			{
                PointD drillsMax = new PointD(aDrills.Max.X * aUnit * aFactor.X, aDrills.Max.Y * aUnit * aFactor.Y);
                PointD drillsMin = new PointD(aDrills.Min.X * aUnit * aFactor.X, aDrills.Min.Y * aUnit * aFactor.Y);
				if(extended==false)
				{
                    myMax.X = drillsMax.X;
                    myMax.Y = drillsMax.Y;
                    myMin.X = drillsMin.X;
                    myMin.Y = drillsMin.Y;
				}
				else
				{
                    if (myMax.X < drillsMax.X || aVectors.List.Count == 0)
					{
                        myMax.X = drillsMax.X;
					}
                    if (myMax.Y < drillsMax.Y || aVectors.List.Count == 0)
					{
                        myMax.Y = drillsMax.Y;
					}
                    if (myMin.X > drillsMin.X || aVectors.List.Count == 0)
					{
                        myMin.X = drillsMin.X;
					}
                    if (myMin.Y > drillsMin.Y || aVectors.List.Count == 0)
					{
                        myMin.Y = drillsMin.Y;
					}
				}
			}
		}
		public PointD GetMaxDraw()
		{
			return myMax;
		}
		public PointD GetMinDraw()
		{
			return myMin;
		}
		public PointD GetSize()
		{
			return new PointD(Math.Abs(myMax.X-myMin.X),Math.Abs(myMax.Y-myMin.Y));
		}
		private void ResetMinMax()
		{
			myMax.X=0;
			myMax.Y=0;
			myMin.X=0;
			myMin.Y=0;
		}
		
		/// <summary>
		/// Runs at most once per window set. Because Y is flipped, the pixel max can become the
		/// millimetre min, so each axis is reordered after conversion.
		/// </summary>
		public void CreateMinMaxToMM()
		{
			if(myUnitCreated==false)
			{
				PointF point1=GetPointFFromScreenToMM((int)myMax.X, (int)myMax.Y);
				PointF point2=GetPointFFromScreenToMM((int)myMin.X, (int)myMin.Y);
				if(point1.X>point2.X)
					myMax.X=point1.X;
				else
					myMax.X=point2.X;
				if(point1.Y>point2.Y)
					myMax.Y=point1.Y;
				else
					myMax.Y=point2.Y;
				if(point1.X<point2.X)
					myMin.X=point1.X;
				else
					myMin.X=point2.X;
				if(point1.Y<point2.Y)
					myMin.Y=point1.Y;
				else
					myMin.Y=point2.Y;
				myUnitCreated=true;
			}
		}
		public ZoomType Type
		{
			set{myZoomType=value;}
			get{return myZoomType;}
		}
		public void SetCentreDraw(PointF aPoint)
		{
			myCentre = aPoint;
		}
		/// <summary>
		/// Resizing recomputes the view from the current ZoomType, so after a pan or step zoom the
		/// type is Redraw and nothing changes.
		/// </summary>
		public void SetSize(Size aSize)
		{
			myArray = aSize;
			InitZoom();
		}
		/// <summary>
		/// The fit types all fit the stored bounds, and only ZoomWindow first converts them from
		/// pixels. Redraw and Draw change nothing.
		/// </summary>
		public void InitZoom()
		{
			switch(myZoomType)
			{
				case ZoomType.ZoomWindow:
					CreateMinMaxToMM();
					SetZoomToSelectedArray();
					break;
				case ZoomType.ZoomAll:
					SetZoomToSelectedArray();
					break;
				case ZoomType.ZoomMaterial:
					SetZoomToSelectedArray();
					break;
				case ZoomType.ZoomMachine:
					SetZoomToSelectedArray();
					break;
				// Saving the old zoom makes the ratio in SetPan equal 1, so panning only moves the
				// centre point to the middle of the screen.
				case ZoomType.ZoomPan:
					myOldZoom=myZoom;
					SetPan();
					myZoomType=ZoomType.Redraw;
					break;
				case ZoomType.ZoomPanX:
					myOldZoom=myZoom;
					SetPanX();
					myZoomType=ZoomType.Redraw;
					break;
				case ZoomType.ZoomPanY:
					myOldZoom=myZoom;
					SetPanY();
					myZoomType=ZoomType.Redraw;
					break;
				case ZoomType.ZoomPlus:
					SetZoomKey(ZoomType.ZoomPlus);
					myZoomType=ZoomType.Redraw;
					break;
				case ZoomType.ZoomMinus:
					SetZoomKey(ZoomType.ZoomMinus);
					myZoomType=ZoomType.Redraw;
					break;
				default:	// Unlösbar Fall
					break;
			}
		}
		/// <summary>
		/// ZoomPlus divides by 1.2 and magnifies, while ZoomMinus multiplies by 1.2, and both are
		/// clamped. SetPan then keeps the centre point under the new scale.
		/// </summary>
		private void SetZoomKey(ZoomType aDrawing)
		{
			myOldZoom=myZoom;
			switch(aDrawing)
			{
				case ZoomType.ZoomMinus:
					myZoom*=1.2F;
					if(myZoom > C_MaxZoom)
						myZoom = C_MaxZoom;
					break;
				case ZoomType.ZoomPlus:
					myZoom/=1.2F;
					if(myZoom < C_MinZoom)
						myZoom=C_MinZoom;
					break;
			}
			SetPan();
		}
		/// <summary>
		/// Takes the larger of the width and height ratios so both axes fit. Example: a 200x100 mm
		/// drawing on 400x400 pixels gives 0.5 and 0.25, so zoom 0.5.
		/// </summary>
		private void SetZoomToSelectedArray()
		{
			CreateDrawSize();
			myZoom = myDraw.Width/myArray.Width;
			float height=myDraw.Height/myArray.Height;
			if(height>myZoom)
				myZoom = height;
			if(myZoom < C_MinZoom)
				myZoom = C_MinZoom;
			else if(myZoom > C_MaxZoom)
				myZoom = C_MaxZoom;
			SetPanForZoomAll();
		}
		private void CreateDrawSize()
		{
			myDraw = new SizeF((float)Math.Abs(myMax.X-myMin.X),(float)Math.Abs(myMax.Y-myMin.Y));
		}
		/// <summary>
		/// Centres the box: the screen X of myMin.X becomes (Width - drawWidth/zoom)/2. Example:
		/// width 400, drawing 200 mm, zoom 0.5 and min 10 mm give pan.X = -20, so 10 mm lands on
		/// pixel 0.
		/// </summary>
		private void SetPanForZoomAll()
		{
			myPan = new Point((int)((myArray.Width-myDraw.Width/myZoom)/2-myMin.X/myZoom),
			  (int)((0-myArray.Height+myDraw.Height/myZoom)/2+myMin.Y/myZoom));
		}
		/// <summary>
		/// With r = zoom/oldZoom, the millimetre point that was under the pixel myCentre lands at
		/// the middle of the screen. SetPanX and SetPanY apply one half of this.
		/// </summary>
		private void SetPan()
		{
			myPan = new Point((int)(myArray.Width/2 - myCentre.X/(myZoom/myOldZoom) + myPan.X/(myZoom/myOldZoom)),
				(int)( myPan.Y/(myZoom/myOldZoom) - myArray.Height/2 + (myArray.Height-myCentre.Y)/(myZoom/myOldZoom)));
		}
		private void SetPanX()
		{
			myPan.X = (int)(myArray.Width/2 - myCentre.X/(myZoom/myOldZoom) + myPan.X/(myZoom/myOldZoom));
		}
		private void SetPanY()
		{
			myPan.Y = (int)( myPan.Y/(myZoom/myOldZoom) - myArray.Height/2 + (myArray.Height-myCentre.Y)/(myZoom/myOldZoom));
		}
		#endregion
		#region Coordinate
		/// <summary>
		/// In relative mode the material origin, given in millimetres, is subtracted, after
		/// conversion to inches when in inch mode. Numbers are formatted with the current culture.
		/// </summary>
		public string GetCoordinate(Point aMouse, PointD aMaterial)
		{
			PointF point;
			if(myMM)
			{
				point = GetPointFFromScreenToMM(aMouse.X, aMouse.Y);
				if(myAbs==false)
				{
					point.X-=(float)aMaterial.X;
					point.Y-=(float)aMaterial.Y;
				}
			}
			else
			{
				point = GetPointFFromScreenToINC(aMouse.X, aMouse.Y);
				if(myAbs==false)
				{
				    PointD materialInch=GetPointFFromMMToINC(aMaterial.X,aMaterial.Y);
					point.X-=(float)materialInch.X;
					point.Y-=(float)materialInch.Y;
				}
			}
			return "X= "+point.X.ToString()+" Y= "+point.Y.ToString();
		}
		#endregion
		/// <summary>
		/// Selects what InitZoom does. Redraw and Draw fall to its default case and leave zoom and
		/// pan unchanged.
		/// </summary>
		public enum ZoomType
		{
			Redraw			= 0,
			ZoomAll			= 1,
			ZoomMaterial	= 2,
			ZoomMachine		= 3,
			ZoomPlus		= 5,
			ZoomMinus		= 6,
			ZoomWindow		= 7,
			ZoomPan			= 8,
			Draw			= 9,
			ZoomPanX		= 10,
			ZoomPanY		= 11
		}; // enum ZoomType
	} // class Calculation
} // End Namespace Formulary
