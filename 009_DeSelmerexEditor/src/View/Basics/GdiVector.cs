/*
 * Renders polygon records onto a Graphics as screen lines. One Create overload takes a list of
 * byte records and the other a flat byte array. Each valid point is mapped from file to screen
 * coordinates, shifted by aMove, and joined by a line to the previous valid point. Selected
 * records use the selection pen; other records use a pen tinted by tool colour and Z through
 * ArgbVector, inactive tools a dashed grey pen, and up moves neutral lines. DrawLine stores a
 * direction cap in GdiVectorCap, which DrawCap draws when a path ends and again after the loop.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.View.Basics
{
	/// <summary>
	/// Summary description for GdiVector.
	/// </summary>
	public class GdiVector
	{
		private CncEditor myCncEditor;
		private Color mySameArgbColor;
		private Pen mySamePen;
		private GdiVectorCap myGdiVectorCap;
		private bool myViewDirection;
		private Pen myDisableToolPen;
		private SolidBrush myVectorPoint;
		private SolidBrush myVectorPointDisableBrush;
		private bool myViewVectorPoints = true;
		private Pen myNeutralLinePen;
		/// <summary>
		/// Set once DrawPause draws a marker in the current pass. While Pause is on, later lines
		/// and points then use the same-colour pen.
		/// </summary>
		private bool myPauseSeated;
		private ArgbVector myArgbVector;
		private StartPoint myStartPoint;
		private ColorTypical myColorTypical;

		public GdiVector(CncEditor aCncEditor, ArgbVector aArgbVector, bool aViewDirection,
			bool aViewVectorPoints)
		{
			myCncEditor = aCncEditor;
			myArgbVector = aArgbVector;
			myViewDirection = aViewDirection;
			myViewVectorPoints = aViewVectorPoints;
			mySameArgbColor = Color.Black;
			mySamePen = new Pen(mySameArgbColor);
			myDisableToolPen = new Pen(Color.LightGray);
			myDisableToolPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			myDisableToolPen.DashPattern = new float[]{4, 4};
			myStartPoint = new StartPoint();
			myColorTypical = new ColorTypical();
		}

		public void Create(Graphics aGraphics, List<Byte[]> aPolygonList,
			Point aMove)
		{

			Color actualArgb = Color.Black;
			Point lastReal = new Point(0, 0);
			Point actualP = new Point();
			PointF actualPointF = new PointF(0, 0);
			PointF lastRealPointF = new PointF(0, 0);
			// Built from SelectArgbColor on each call, so a changed selection colour shows on the
			// next Create.
			Pen selectPen = new Pen(Color.FromArgb(mySelectArgbColor));

			float actualZ = 0;
			// Starting at -1 makes the first unselected segment build its pen, unless a tool
			// number is -1. actualZ and actualT then track when the pen must change.
			int actualT = -1;

			bool actStart = false;
			// Per-pass reset: InitObjects rebuilds pens and brushes from the current view
			// settings, and myPauseSeated is cleared so a marker from the previous pass has no
			// effect.
			myArgbVector.Factor();
			InitObjects();
			myPauseSeated = false;
			myStartPoint.Init(Color.FromArgb(myCncEditor.Settings.View.StartPointsColor));
			try
			{
				for (int i = 0; i < aPolygonList.Count; i++)
				{
					Byte[] polygonBytes = aPolygonList[i];
					actualPointF = new PointF(Polygon.GetX(polygonBytes), Polygon.GetY(polygonBytes));
					// Records whose X or Y equals -1e+30f are skipped and don't become the
					// previous point, so the next line starts from the last valid point.
					if (actualPointF.X != -1e+30f && 
						actualPointF.Y != -1e+30f)
					{
						// Looked up for every record, because the tool decides the colour, whether
						// the tool is active and whether ViewOffTools matters.
						myColorTypical.ToolProperty =
							GetToolProperty(Polygon.GetTx(polygonBytes));
            
						actualP = Get(actualPointF, aMove);
						// The first valid point only sets the start; no line ends there.
						if (actStart)
						{
							// Records of inactive tools are drawn only when ViewOffTools is set;
							// otherwise they still move the previous point.
							if (myColorTypical.ToolProperty.Activ ||
								myCncEditor.Settings.View.ViewOffTools)
							{
								if (myCncEditor.Calculation.LineInArray(lastReal, actualP))
								{
									// if selected
									if (Polygon.IsSelected(polygonBytes))
									{
										// A down record at the same file coordinates as the
										// previous point has no length, so it is drawn as a dot.
										if (lastRealPointF.X == actualPointF.X &&
											lastRealPointF.Y == actualPointF.Y &&
											Polygon.IsDown(polygonBytes))
										{
											DrawPoint(aGraphics, selectPen, lastReal);
										}
										else
										{
											DrawLine(aGraphics, Polygon.IsDown(polygonBytes), selectPen, selectPen, lastReal, actualP);
										}
									}

										// if other color
									else
									{
										float actualP3 = Polygon.GetZ(polygonBytes);

										// The pen is rebuilt only when Z or the tool changes. The
										// base colour is reloaded only on a tool change, and
										// ArgbVector.Set combines it with Z. For example, staying
										// on one active tool while Z goes from 0 to -1 keeps the
										// base colour but builds a new pen.
										if (actualP3 != actualZ ||
											actualT != myColorTypical.ToolProperty.T)
										{
											if (actualT != myColorTypical.ToolProperty.T)
											{
												actualArgb = Color.FromArgb(myColorTypical.ToolProperty.Argb);
											}
											myArgbVector.Set(actualP3, actualArgb);
											actualZ = actualP3;
											actualT = myColorTypical.ToolProperty.T;
											if (myColorTypical.ToolProperty.Activ)
											{
												myPen = new Pen(
													Color.FromArgb(255, myArgbVector.R, myArgbVector.G, myArgbVector.B));
													myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
											}
											else
											{
												myPen = myDisableToolPen;
											}
										}

										if (lastRealPointF.X == actualPointF.X &&
											lastRealPointF.Y == actualPointF.Y &&
											Polygon.IsDown(polygonBytes))
										{
											DrawPoint(aGraphics, myPen, lastReal);
										}
										else
										{
											DrawLine(aGraphics, Polygon.IsDown(polygonBytes), myPen, mySamePen, lastReal, actualP);
										}

										// IsPause is read at offset 0 of this record. The marker
										// goes at the previous point or at the configured pause
										// position.
										if (Polygon.IsPause(polygonBytes, 0))
										{
											DrawPause(aGraphics, lastReal);
										}
									}
								}
								// Start points are drawn even when LineInArray rejected the
								// segment, but not while a progress run is active.
								if (myCncEditor.Settings.View.ShowStartPoints &&
									!myCncEditor.View.Progress.ProgressRun)
								{
									myStartPoint.DrawStartPoint(aGraphics, Polygon.IsDown(polygonBytes), lastReal);
								}
							}
						}
						// Only valid points reach here, so lastReal tracks the last point that was
						// not skipped.
						lastReal = actualP;
						lastRealPointF = actualPointF;
						actStart = true;
					}
				}
			}
			catch
			{
			}

			// close path.
			DrawCap(aGraphics);
		}

		
		/// <summary>
		/// Draws the same way as the list overload, reading records from aBytes at offsets 0, 37,
		/// 74 and so on. Its pen is a local variable, so the Pen property keeps its value, and the
		/// pause marker is drawn before the segment.
		/// </summary>
		public void Create(Graphics aGraphics, byte[] aBytes, Point aMove)
		{

			Color actualArgb = Color.Black;
			Point lastReal = new Point(0, 0);
			Point actualP;
			PointF actualPointF = new PointF(0, 0);
			PointF lastRealPointF = new PointF(0, 0);
			Pen selectPen = new Pen(Color.FromArgb(mySelectArgbColor));
			Pen myPen = new Pen(Color.Black);

			float actualZ = 0;
			int actualT = -1;
			bool actStart = false;

			myStartPoint.Init(Color.FromArgb(myCncEditor.Settings.View.StartPointsColor));
			myArgbVector.Factor();
			InitObjects();
			myPauseSeated = false;

			for (int i = 0; i < aBytes.Length; i += 37)
			{
				if (Polygon.GetX(aBytes, i) != -1e+30f &&
					Polygon.GetY(aBytes, i) != -1e+30f)
				{
					myColorTypical.ToolProperty =
						GetToolProperty(Polygon.GetTx(aBytes, i));
					actualPointF = new PointF(Polygon.GetX(aBytes, i), Polygon.GetY(aBytes, i));
					actualP = Get(actualPointF, aMove);
					if (actStart && (myColorTypical.ToolProperty.Activ ||
						myCncEditor.Settings.View.ViewOffTools))
					{
						if (myCncEditor.Calculation.LineInArray(lastReal, actualP))
						{
							// if selected
							if (Polygon.IsSelected(aBytes, i))
							{
								if (lastRealPointF.X == actualPointF.X &&
									lastRealPointF.Y == actualPointF.Y &&
									Polygon.IsDown(aBytes, i))
								{
									DrawPoint(aGraphics, selectPen, lastReal);
								}
								else
								{
									DrawLine(aGraphics, Polygon.IsDown(aBytes, i), selectPen, selectPen, lastReal, actualP);
								}
							}

								// if other color
							else
							{
								float actualP3 = Polygon.GetZ(aBytes, i);
								if (actualP3 != actualZ ||
									actualT != myColorTypical.ToolProperty.T)
								{
									if (actualT != myColorTypical.ToolProperty.T)
									{
										actualArgb = Color.FromArgb(myColorTypical.ToolProperty.Argb);
									}
									myArgbVector.Set(actualP3, actualArgb);
									actualZ = actualP3;
									actualT = myColorTypical.ToolProperty.T;
							
									if (myColorTypical.ToolProperty.Activ)
									{
										myPen = new Pen(
											Color.FromArgb(255, myArgbVector.R, myArgbVector.G, myArgbVector.B));
											myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
									}
									else
									{
										myPen = myDisableToolPen;
									}
								}

								if (Polygon.IsPause(aBytes, i))
								{
									DrawPause(aGraphics, lastReal);
								}

								if (lastRealPointF.X == actualPointF.X &&
									lastRealPointF.Y == actualPointF.Y &&
									Polygon.IsDown(aBytes, i))
								{
									DrawPoint(aGraphics, selectPen, lastReal);
								}
								else
								{
									DrawLine(aGraphics, Polygon.IsDown(aBytes, i), myPen, mySamePen, lastReal, actualP);
								}
							}
						}
						if (myCncEditor.Settings.View.ShowStartPoints &&
							!myCncEditor.View.Progress.ProgressRun)
						{
							myStartPoint.DrawStartPoint(aGraphics, Polygon.IsDown(aBytes, i), lastReal);
						}
					}
					lastReal = actualP;
					lastRealPointF = actualPointF;
					actStart = true;
				}
			}
			// close path.
			DrawCap(aGraphics);
		}

		/// <summary>
		/// Draws a 10 by 10 yellow square with a small black cross. It is centred on the pause
		/// position converted by GetPointFromMMToScreen when one is set, otherwise on aFirst. It
		/// then sets myPauseSeated.
		/// </summary>
		private void DrawPause(Graphics aGraphics, Point aFirst)
		{
			Pen pausePen = new Pen(Color.Black);
			SolidBrush pauseBrush = new SolidBrush(Color.Yellow);

			if (myCncEditor.Settings.Pause.Position != null)
			{
				Point point = myCncEditor.Calculation.GetPointFromMMToScreen(myCncEditor.Settings.Pause.Position.X, myCncEditor.Settings.Pause.Position.Y);

				aGraphics.FillRectangle(pauseBrush, point.X - 5, point.Y - 5, 10, 10);
				aGraphics.DrawRectangle(pausePen, point.X - 5, point.Y - 5, 10, 10);
				aGraphics.DrawLine(pausePen, point.X - 2, point.Y, point.X + 2, point.Y);
				aGraphics.DrawLine(pausePen, point.X, point.Y - 2, point.X, point.Y + 2);
			}
			else
			{
				aGraphics.FillRectangle(pauseBrush, aFirst.X - 5, aFirst.Y - 5, 10, 10);
				aGraphics.DrawRectangle(pausePen, aFirst.X - 5, aFirst.Y - 5, 10, 10);
				aGraphics.DrawLine(pausePen, aFirst.X - 2, aFirst.Y, aFirst.X + 2, aFirst.Y);
				aGraphics.DrawLine(pausePen, aFirst.X, aFirst.Y - 2, aFirst.X, aFirst.Y + 2);
			}
			myPauseSeated = true;
		}

		/// <summary>
		/// Maps file coordinates to screen through the unit and the selected XY factor, then adds
		/// aMove.
		/// </summary>
		private Point Get(PointF aPoint, Point aMove)
		{
			Point actualP = myCncEditor.Calculation.GetPointFromFileToScreen(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(),
				aPoint.X, aPoint.Y);
			actualP = GetMoved(actualP, aMove);
			return (actualP);
		}

		/// <summary>
		/// Called at the start of each Create, so colour changes in the view settings take effect
		/// on the next pass.
		/// </summary>
		private void InitObjects()
		{
			myNeutralLinePen = new Pen(Color.FromArgb(myCncEditor.Settings.View.NeutralLineColor));
			myGdiVectorCap = new GdiVectorCap(myCncEditor.Settings.View.MillDirectionColor, Color.DarkGray.ToArgb());
			myVectorPoint = new SolidBrush(Color.FromArgb(myCncEditor.Settings.View.VectorSegmentColor));
			myVectorPointDisableBrush = new SolidBrush(Color.DarkGray);
		}

		/// <summary>
		/// Because &amp;&amp; binds tighter than ||, a down line uses aSamePen either when
		/// SameColor is on and IsTxxColorTypical is false, or when Pause is on and a marker is
		/// already drawn. It then gets no cap or end squares. Otherwise the line uses aPen, saves a
		/// direction cap and marks both ends with 4 by 4 squares, grey for inactive tools.
		/// </summary>
		private void DrawLine(System.Drawing.Graphics aGraphics, Boolean aDown, Pen aPen, 
			Pen aSamePen, System.Drawing.Point aFirst, System.Drawing.Point aLast)
		{
			try
			{
				if (aDown)
				{
					if (mySameColor && !myColorTypical.IsTxxColorTypical() ||
						myPause && myPauseSeated)
					{
						aGraphics.DrawLine(aSamePen, aFirst, aLast);
					}
					else
					{
						aGraphics.DrawLine(aPen, aFirst, aLast);
						if (myViewDirection && 
							myCncEditor.Settings.View.ShowMillDirection)
						{
							myGdiVectorCap.Save(true, aFirst, aLast, myColorTypical.ToolProperty.Activ);
						}
						if (myViewVectorPoints &&
							myCncEditor.Settings.View.ShowVectorSegment)
						{
							if (myColorTypical.ToolProperty.Activ)
							{
								aGraphics.FillRectangle(myVectorPoint, 
									aFirst.X - 2, aFirst.Y - 2, 4, 4);
								aGraphics.FillRectangle(myVectorPoint, 
									aLast.X - 2, aLast.Y - 2, 4, 4);
							}
							else
							{
								aGraphics.FillRectangle(myVectorPointDisableBrush, 
									aFirst.X - 2, aFirst.Y - 2, 4, 4);
								aGraphics.FillRectangle(myVectorPointDisableBrush, 
									aLast.X - 2, aLast.Y - 2, 4, 4);
							}
						}
					}
				}
				else
				{
					// close path.
					DrawCap(aGraphics);
					// An up move ends the path, so the pending cap is drawn first. For neutral
					// lines the same-colour test also requires RadiusC to be false.
					if (myCncEditor.Settings.View.ShowNeutralLines)
					{
						if (myRadiusC == false && mySameColor && !myColorTypical.IsTxxColorTypical() ||
							myPause && myPauseSeated)
						{
							aGraphics.DrawLine(aSamePen, aFirst, aLast);
						}
						else
						{
							aGraphics.DrawLine(myNeutralLinePen, aFirst, aLast);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws the stored cap line only when one is pending, and clears Down so it is drawn once.
		/// </summary>
		private void DrawCap(Graphics aGraphics)
		{
			if (myViewDirection && 
				myCncEditor.Settings.View.ShowMillDirection && 
				myGdiVectorCap.Down)
			{
				myGdiVectorCap.Down = false;
				aGraphics.DrawLine(myGdiVectorCap.Pen,
					myGdiVectorCap.X1, myGdiVectorCap.Y1, myGdiVectorCap.X2, myGdiVectorCap.Y2);
			}
		}

		/// <summary>
		/// A one-degree arc in a 1 by 1 box yields a single dot, chosen by the same pen rule as in
		/// DrawLine.
		/// </summary>
		private void DrawPoint(Graphics aGraphics, Pen aPen, System.Drawing.Point aPoint)
		{
			if (mySameColor && !myColorTypical.IsTxxColorTypical() ||
				myPause && myPauseSeated)
			{
				aGraphics.DrawArc(mySamePen, aPoint.X, aPoint.Y, 1, 1, 0, 1);
			}
			else
			{
				aGraphics.DrawArc(aPen, aPoint.X, aPoint.Y, 1, 1, 0, 1);
			}
		}

		/// <summary>
		/// Tool numbers without an entry fall back to tool 0.
		/// </summary>
		private ToolProperty GetToolProperty(int aT)
		{
			ToolProperty mToolProperty = myCncEditor.GetVectors().Tools.GetTool(aT);
			if (mToolProperty == null)
			{
				mToolProperty = myCncEditor.GetVectors().Tools.GetTool(0);
			}

			return (mToolProperty);
		}

		public ColorTypical ColorTypical
		{
			get
			{
				return (myColorTypical);
			}
		}

		/// <summary>
		/// Write-only; read when Create builds its selection pen.
		/// </summary>
		public int SelectArgbColor
		{
			set
			{
				mySelectArgbColor = value;
			}
		}

		int mySelectArgbColor = Color.LightGray.ToArgb();

		public bool RadiusC
		{
			set
			{
				myRadiusC = value;
			}
			get
			{
				return (myRadiusC);
			}
		}
		/// <summary>
		/// When true, neutral lines no longer switch to the same-colour pen through SameColor; the
		/// pause condition still applies.
		/// </summary>
		bool myRadiusC;

		public bool SameColor
		{
			set
			{
				mySameColor = value;
			}
			get
			{
				return (mySameColor);
			}
		}
		bool mySameColor;

		/// <summary>
		/// Setting this rebuilds the same-colour pen that DrawLine and DrawPoint use.
		/// </summary>
		public int Argb
		{
			set
			{
				myArgb = value;
				mySameArgbColor = Color.FromArgb(myArgb);
				mySamePen = new Pen(mySameArgbColor);
			}
			get
			{
				return (myArgb);
			}
		}
		int myArgb = Color.Black.ToArgb();

		/// <summary>
		/// Reduces both sides by the scrollbar height plus one, but only when both exceed that
		/// amount. For example, a 400 by 300 box with a 17-pixel scrollbar gives 382 by 282.
		/// </summary>
		public System.Drawing.Size GetSize()
		{
			int scrollSize = myCncEditor.HScrollBar.Height + 1;
			Size size = myCncEditor.PictureBox.Size;
			if (size.Width > scrollSize &&
				size.Height > scrollSize)
			{
				size.Width -= scrollSize;
				size.Height -= scrollSize;
			}

			return (size);
		}
		private Point GetMoved(Point aPoint, Point aMove)
		{
			Point point = new Point(aPoint.X + aMove.X, aPoint.Y + aMove.Y);

			return (point);
		}

		public bool Pause
		{
			set
			{
				myPause = value;
			}
			get
			{
				return (myPause);
			}
		}
		bool myPause;
		/// <summary>
		/// The list overload of Create replaces this pen whenever Z or the tool changes, so after a
		/// pass it holds the last pen chosen.
		/// </summary>
		public Pen Pen
		{
			set
			{
				myPen = value;
			}
			get
			{
				return (myPen);
			}
		}
		// normal pen.
		Pen myPen = new Pen(Color.Black);
	}
}
