/*
 * Finds entries of a PolygonList that fall in a rectangle or near a point, copies them into a
 * second list and marks the originals selected. All searches feed shared state: myEnabled, the
 * Min/Max box through SetMinMax and the tool list through SetSelectedTools. This state keeps
 * growing across calls until Reset. Callers then read Min, Max, Centre and GetSelectedTxx and
 * raise the selected or deselected events. SearchPolygon takes one whole polygon, finds its start
 * index and copies it with SetPolygon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Selector
{
	public class SelectorPoint
	{
		public delegate void PropertyEventHandler(object source, PropertyEventArgs e);
		public event PropertyEventHandler OnSelectedEventHandler;
		public delegate void DeSelectEventHandler();
		public event DeSelectEventHandler OnDeSelectedEventHandler;


		public SelectorPoint()
		{
		}

		/// <summary>
		/// Holds one Txx per distinct tool number seen since the last Reset.
		/// </summary>
		List<Txx> mySelectedTxxList = new List<Txx>();
		bool myEnabled;
		public bool Enabled{ get{ return myEnabled; } }

		/// <summary>
		/// Makes the first SetMinMax call initialise the box instead of extending stale values.
		/// </summary>
		bool myFirstPoint = true;

		PointF myMinXY;

		public PointF Min
		{
			get{ return myMinXY; }
		}
		
		PointF myMaxXY;

		public PointF Max
		{
			get{ return myMaxXY; }
		}

		public PointF Centre
		{
			get
			{
				// Example: Min (2,4) and Max (10,8) give a centre of (6,6).
				return new PointF(myMinXY.X + (myMaxXY.X - myMinXY.X) / 2, myMinXY.Y + (myMaxXY.Y - myMinXY.Y) / 2);
			}
		}

		/// <summary>
		/// Min and Max keep their old values, but the next SetMinMax overwrites them because
		/// myFirstPoint is true again.
		/// </summary>
		public void Reset()
		{
			myEnabled = false;
			myFirstPoint = true;
			mySelectedTxxList = new List<Txx>();
		}

		/// <summary>
		/// Search Draws With Tool Enabled
		/// </summary>
		public bool SearchPoints(PolygonList aList, PolygonList aCopy, PointD aMin, PointD aMax)
		{
			ToolProperty property = null;
			bool found = false;
			foreach(byte[] bytes in aList.List)
			{
				Polygon polygon = new Polygon(bytes);
				bool inArea = MathEx.IsInArea(new PointF(polygon.X, polygon.Y), aMin, aMax);

				//der not null fall ist fr die Symole, die auf einem anderen toll laufen, als sie angehngt sind.
				if(property == null || property.T != polygon.T)
				{
					// The tool lookup is repeated only when the tool number changes from the
					// previous entry.
					property = aList.Tools.GetTool(polygon.T);
				}
				
				// The copy receives bytes rebuilt from the parsed polygon, while Select marks the
				// original bytes in aList.
				if(inArea && property.Activ)
				{
					myEnabled = true;
					SetMinMax(polygon);
					SetSelectedTools(polygon.T);

					aCopy.List.Add(polygon.ToByteArray());
					Polygon.Select(bytes, true);
					found = true;
				}
			}

			return found;
		}

		/// <summary>
		/// Search Vectors With Tool Enabled
		/// </summary>
		public bool SearchVectors(PolygonList aList, PolygonList aCopy, PointD aMin, PointD aMax)
		{
			Polygon cncFirst = null;
			Byte[] saveFirst = null;
			ToolProperty property = null;

			Area area = new Area(new RectangleF((float)aMin.X, (float)aMin.Y, (float)(aMax.X - aMin.X), (float)(aMax.Y - aMin.Y)));


			bool done = false;
			// pump becomes true after any pair outside the area, including the first entry, which
			// has no predecessor, so each new run of hits saves its start point.
			bool pump = false;
			bool inArea;
			foreach(byte[] bytes in aList.List)
			{
				Polygon polygonFirst = new Polygon(bytes);
				inArea = false;
				
				if(cncFirst != null)
				{
					if(property == null || property.T != cncFirst.T)
					{
						property = aList.Tools.GetTool(cncFirst.T);
					}

					if(property.Activ)
					{
						// && binds before ||, so a pair hits either when both ends are down and
						// the segment is in the area, or when IsInAreaSimple alone is true.
						if(cncFirst.IsDown() && polygonFirst.IsDown() && area.IsInArea(cncFirst.GetPointF(), polygonFirst.GetPointF()) || area.IsInAreaSimple(cncFirst.GetPointF(), polygonFirst.GetPointF()))
						{
							myEnabled = true;
							inArea = true;

							if(polygonFirst.IsDown())
							{
								// Passing done as aSetUp inserts a lifted copy of the start point
								// whenever something was already saved, so separate runs are not
								// joined. Passing pump as aFirst lets that start point extend the
								// box even when it is up.
								if(pump || done == false)
								{
									Save(saveFirst, aCopy, cncFirst, done, pump);
									pump = false;
								}
							}

							Save(bytes, aCopy, polygonFirst, false, false);
							done = true;
						}
					}
				}

				if(!inArea)
				{
					pump = true;
				}

				cncFirst = polygonFirst;
				saveFirst = bytes;
			}

			return done;
		}

		private void Save(Byte[] aBytes, PolygonList aCopy, Polygon aPoint, bool aSetUp, bool aFirst)
		{
			SetSelectedTools(aPoint.T);

			if(aSetUp)
			{
				Polygon cncStart = aPoint.Clone();
				cncStart.SetUp();
				aCopy.List.Add(cncStart.ToByteArray());
			}

			aCopy.List.Add(aPoint.ToByteArray());
			Polygon.Select(aBytes, true);
			
			// Up points extend the box only when aFirst is set.
			if(aPoint.IsDown() || aFirst)
			{
				SetMinMax(aPoint);
			}
		}

		public void SearchPolygon(PolygonList aList, PolygonList aCopy, PointD aMin, PointD aMax)
		{
			ToolProperty property = null;
			Area area = new Area(new RectangleF((float)aMin.X, (float)aMin.Y, (float)Math.Abs(aMax.X - aMin.X), (float)Math.Abs(aMax.Y - aMin.Y)));

			Polygon cncFirst = null;
			for(int i = 0;i < aList.List.Count;i++)
			{
				Polygon polygon = new Polygon(aList.List[i]);

				//der not null fall ist fr die Symole, die auf einem anderen toll laufen, als sie angehngt sind.
				if(property == null || property.T != polygon.T)
				{
					property = aList.Tools.GetTool(polygon.T);
				}

				// Only a down segment whose end point uses an active tool can start a selection.
				if(cncFirst != null && polygon.IsDown() && property.Activ)
				{
					//Fr den Selected Rahmen
					bool inArea = area.IsInArea(cncFirst.GetPointF(), polygon.GetPointF());

					if(inArea)
					{
						myEnabled = true;
						mySelectedPolygonStartIndex = GetStartPolygon(aList.List, i);

						// The method returns after the first hit, so at most one polygon is
						// selected per call.
						SetPolygon(aList.List, aCopy.List);
						
						//fr eine bessere Performance, wenn sie den anderen nicht mehr brauchen knnen sie ausgeschstet werden.
						return;
					}
				}

				cncFirst = polygon;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="aList">List of Draws</param>
		/// <param name="aCopy">Selected</param>
		/// <param name="aLocation">Mouse position</param>
		public void SearchPolygon(PolygonList aList, PolygonList aCopy, double aFang, PointD aLocation, bool aSelected)
		{
			// The reset makes a miss report -1 as the distance.
			myDistanceBetweenPiontAndLine = -1;
			int crossLine = aList.GetNearLine(aFang, aLocation, aSelected);

			if(crossLine != -1)
			{
				myDistanceBetweenPiontAndLine = aList.DistanceBetweenPiontAndLine;
				mySelectedPolygonStartIndex = aList.GetStartPolygon(crossLine);

				SetPolygon(aList.List, aCopy.List);
			}
		}

		double myDistanceBetweenPiontAndLine = -1;

		public double DistanceBetweenPiontAndLine
		{
			get{ return myDistanceBetweenPiontAndLine; }
		}

		private int mySelectedPolygonStartIndex;

		public int SelectedPolygonStartIndex
		{
			get{ return mySelectedPolygonStartIndex; }
		}

		/// <summary>
		/// Walks back while entries are down and share the tool. Example: [up T1, down T1, down T1]
		/// with aIndex 2 returns 0, the leading up entry. A tool change instead returns the index
		/// just after it.
		/// </summary>
		private int GetStartPolygon(List<Byte[]> aList, int aIndex)
		{
			int tx = Polygon.GetTx(aList[aIndex]);
			for(int a = aIndex;a >= 0;a--)
			{
				if(Polygon.IsDown(aList[a]) == false || tx != Polygon.GetTx(aList[a]))
				{
					if(tx != Polygon.GetTx(aList[a]))
					{
						return a + 1;
					}

					return a;
				}
			}

			return 0;
		}

		/// <summary>
		/// Copies from the start index onward and stops at the first up entry or tool change after
		/// a down entry. Example: [up, down, down, up] copies entries 0 to 2.
		/// </summary>
		private void SetPolygon(List<Byte[]> aList, List<Byte[]> aCopy)
		{
			bool first = false;
			Polygon cncFirst = null;
			
			int tx = Polygon.GetTx(aList[mySelectedPolygonStartIndex]);

			for(int i = mySelectedPolygonStartIndex;i < aList.Count;i++)
			{
				cncFirst = new Polygon(aList[i]);

				if(cncFirst.IsDown())
				{
					first = true;
				}

				//Eigentlich sollte die zweite Bedingung nciht aufgerufen werden, da der Next befehl schon vorher isUp bleiben soll.
				if(cncFirst.IsDown() == false || tx != cncFirst.T)
				{
					if(first)
					{
						return;
					}
				}

				aCopy.Add(cncFirst.ToByteArray());
				Polygon.Select(aList[i], true);

				SetMinMax(cncFirst);

				SetSelectedTools(cncFirst.T);
			}
		}

		/// <summary>
		/// A linear search keeps the list free of duplicate tool numbers.
		/// </summary>
		private void SetSelectedTools(byte aTxx)
		{
			bool txx = true;

			foreach(Txx tool in mySelectedTxxList)
			{
				if(tool.T == aTxx)
				{
					txx = false;
					break;
				}
			}

			if(txx)
			{
				mySelectedTxxList.Add(new Txx((int)aTxx));
			}
		}

		/// <summary>
		/// The event is raised only when a handler is attached, and its Txx argument may be null.
		/// </summary>
		public void SetSelectedEvent(SelectorMode aModus)
		{
			if(OnSelectedEventHandler != null)
			{
				PropertyEventArgs args = new PropertyEventArgs(GetSelectedTxx(), aModus);
				OnSelectedEventHandler(this, args);
			}
		}

		public void SetSelectedEvent(PointD aLocation, SelectorMode aModus)
		{
			if(OnSelectedEventHandler != null)
			{
				PropertyEventArgs args = new PropertyEventArgs(GetSelectedTxx(), aModus);
				args.Location = aLocation;
				OnSelectedEventHandler(this, args);
			}
		}

		public void SetDeSelectedEvent()
		{
			if(OnDeSelectedEventHandler != null)
			{
				OnDeSelectedEventHandler();
			}
		}

		public Txx GetSelectedTxx()
		{
			// Returns null when no tool is recorded, the single Txx when there is one, and a new
			// Txx(254) when there are several.
			switch(mySelectedTxxList.Count)
			{
				case 0:
					return null;

				case 1:
					return (Txx)mySelectedTxxList[0];

				default:
					return new Txx(254);
			}
		}

		public Txx GetFirstTxx()
		{
			if(mySelectedTxxList.Count > 0)
			{
				return (Txx)mySelectedTxxList[0];
			}

			return null;
		}

		private bool SearchVector(Polygon aFirst, Polygon aLast, float aX, float aY, float aTolerance)
		{
			PointF searchPoint = new PointF(aX, aY);

			return MathEx.CutPoint(new PointF(aFirst.X, aFirst.Y), new PointF(aLast.X, aLast.Y), searchPoint, aTolerance); 
		}

		/// <summary>
		/// The box grows only outward; later points never shrink it.
		/// </summary>
		private void SetMinMax(Polygon aPolygon)
		{
			if(myFirstPoint)
			{
				myMinXY = new PointF(aPolygon.X, aPolygon.Y);
				myMaxXY = new PointF(aPolygon.X, aPolygon.Y);

				myFirstPoint = false;
			}
			else
			{
				if(myMinXY.X > aPolygon.X)
				{
					myMinXY.X = aPolygon.X;
				}

				if(myMinXY.Y > aPolygon.Y)
				{
					myMinXY.Y = aPolygon.Y;
				}

				if(myMaxXY.X < aPolygon.X)
				{
					myMaxXY.X = aPolygon.X;
				}

				if(myMaxXY.Y < aPolygon.Y)
				{
					myMaxXY.Y = aPolygon.Y;
				}
			}
		}
	}
}
