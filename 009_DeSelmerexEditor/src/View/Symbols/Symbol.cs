/*
 * Draws editor symbols. The four Create methods convert a file coordinate to screen pixels and
 * hand a marker bitmap from a Cross or Embossing to a BitmapPlace, drawing through graphics
 * created from the picture box. Each marker has its own generator and BitmapPlace, so their cached
 * bitmaps and rotation angles do not interfere. Create methods draw only when symbol display is on
 * and the picture box is alive. Draw paints park, measure and zero position icons onto a given
 * bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using De.Selmerex.Editor;
using De.Selmerex.Editor.Edit;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.Animation;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.View.Symbols
{
	public class Symbol : I_BitmapCreator 
	{
		CncEditor myCncEditor;

		
		BitmapPlace mySpindleBitmap = new BitmapPlace();
		BitmapPlace mySpindle2Bitmap = new BitmapPlace();
		BitmapPlace myEmbossingBitmap = new BitmapPlace();
		BitmapPlace myTanBitmap = new BitmapPlace();

		Cross myCross1;
		Cross myCross2;
		Embossing myEmbossing;
		Cross myTangential;

		Graphics myGraphics;

		public Symbol(CncEditor aCncEditor)
		{
			this.myCncEditor=aCncEditor;
			// Created once and reused for every marker; it belongs to the picture box, which is
			// why each Create method checks that box before drawing.
			myGraphics = myCncEditor.PictureBox.CreateGraphics();

			myCross1 = new Cross(myCncEditor.Calculation);
			myCross2 = new Cross(myCncEditor.Calculation);
			myEmbossing = new Embossing(myCncEditor.Calculation);
			myTangential = new Cross(myCncEditor.Calculation);
		}

		public void CreateCross1(Bitmap aBitmap, PointD3D aPoint, bool aRotate)
		{
			if(myCncEditor.Settings.Symbols.View)
			{
				// The point is converted from file units in Settings.Unit to screen pixels.
				Point sp = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, new PointD(1,1), aPoint.X, aPoint.Y);
				// Skipped while the picture box is being or has been disposed, since myGraphics
				// comes from it.
				if(!myCncEditor.PictureBox.Disposing && !myCncEditor.PictureBox.IsDisposed)
					mySpindleBitmap.Draw(myGraphics, aBitmap, myCross1.Create(aPoint, aRotate), sp, 1);
			}
		}

		public void CreateCross2(Bitmap aBitmap, PointD3D aPoint, bool aRotate)
		{
			if(myCncEditor.Settings.Symbols.View)
			{
				Point sp = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, new PointD(1,1), aPoint.X, aPoint.Y);
				if(!myCncEditor.PictureBox.Disposing && !myCncEditor.PictureBox.IsDisposed)
					mySpindle2Bitmap.Draw(myGraphics, aBitmap, myCross2.Create(aPoint, aRotate), sp, 1);
			}
		}

		/// <summary>
		/// Embossing.Create takes only the point, so aRotate has no effect here.
		/// </summary>
		public void CreateEmbossing(Bitmap aBitmap, PointD3D aPoint, bool aRotate)
		{
			if(myCncEditor.Settings.Symbols.View)
			{
				Point sp = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, new PointD(1,1), aPoint.X, aPoint.Y);
				if(!myCncEditor.PictureBox.Disposing && !myCncEditor.PictureBox.IsDisposed)
					myEmbossingBitmap.Draw(myGraphics, aBitmap, myEmbossing.Create(aPoint), sp, 1);
			}
		}

		/// <summary>
		/// The tangential marker reuses the Cross drawing with its own instance and BitmapPlace.
		/// </summary>
		public void CreateTangetial(Bitmap aBitmap, PointD3D aPoint, bool aRotate)
		{
			if(myCncEditor.Settings.Symbols.View)
			{
				Point sp = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, new PointD(1,1), aPoint.X, aPoint.Y);
				if(!myCncEditor.PictureBox.Disposing && !myCncEditor.PictureBox.IsDisposed)
					myTanBitmap.Draw(myGraphics, aBitmap, myTangential.Create(aPoint, aRotate), sp, 1);
			}
		}


		/// <summary>
		/// Only positions flagged Used are drawn; the position's millimetre coordinates are
		/// converted to screen pixels.
		/// </summary>
		public void Draw(Bitmap aBitmap)
		{
			Graphics graphics = Graphics.FromImage(aBitmap);
			foreach(Position position in myCncEditor.Settings.PositionList)
			{
				if(position.Used)
				{
					Position temp = (Position) position.Clone();
					Point ScreenPoint = myCncEditor.Calculation.GetPointFromMMToScreen(temp.X,temp.Y);
					DrawPosition(graphics, position, ScreenPoint);
				}
			}
		}

		private void DrawPosition(Graphics aGraphics, Position aPosition, Point aPoint)
		{
			// Centres the icon on the point: (200, 150) with a 16 x 16 image gives a top-left
			// corner of (192, 142).
			Point point = new Point(
				aPoint.X - myCncEditor.ImageSymbolList.ImageSize.Width/2, 
				aPoint.Y  - myCncEditor.ImageSymbolList.ImageSize.Height/2);

			// Type 1 draws image 1 (park), 2 draws image 2 (measure), 3 draws image 0 (zero); any
			// other type draws nothing.
			switch(aPosition.Type)
			{
				case 1:
					DrawPark( aGraphics, aPosition, point );
					break;
				case 2:
					DrawMeasure(aGraphics, aPosition, point);
					break;
				case 3:
					DrawZero(aGraphics, aPosition, point);
					break;
			}
		}

		private void DrawPark(Graphics aGraphics, Position aPosition, Point aPoint)
		{
			myCncEditor.ImageSymbolList.Draw(
				aGraphics, 
				aPoint.X, 
				aPoint.Y, 
				myCncEditor.ImageSymbolList.ImageSize.Width, 
				myCncEditor.ImageSymbolList.ImageSize.Height,
				1);
		}

		private void DrawZero(Graphics aGraphics, Position aPosition, Point aPoint)
		{
			myCncEditor.ImageSymbolList.Draw(
				aGraphics, 
				aPoint.X, 
				aPoint.Y, 
				myCncEditor.ImageSymbolList.ImageSize.Width, 
				myCncEditor.ImageSymbolList.ImageSize.Height,
				0);
		}

		private void DrawMeasure(Graphics aGraphics, Position aPosition, Point aPoint)
		{
			myCncEditor.ImageSymbolList.Draw(
				aGraphics, 
				aPoint.X, 
				aPoint.Y, 
				myCncEditor.ImageSymbolList.ImageSize.Width, 
				myCncEditor.ImageSymbolList.ImageSize.Height,
				2);
		}
	}
}
