/*
 * Turns serialized Polygon records into connected lines and orders them for output. CreateGroups
 * splits the records into lines. LinkGroups stores the list it is given and joins lines whose ends
 * meet. ClearDoubleLines and CreateOutList then work on that stored list in place; CreateOutList
 * drains it in nearest-start order and serializes each point into the byte list that List returns.
 * LinkGroups must run first, because only it sets the stored list.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace De.Selmerex.Utility.CNC
{
	public class PolygonGroup
	{
		private List<List<Polygon>> myLines ;

		private PointF myStart = new PointF (0,0);

		private int myID = -1;

		private Formulary.Distance myDistance = new Formulary.Distance ();

		private Formulary.Fang myDistancePointPoint = new Formulary.Fang ();

		private List<byte[]> myArrayList = new List<byte[]> () ;

		/// <summary>
		/// CTOR
		/// </summary>
		public PolygonGroup ()
		{
		}
		
		/// <summary>
		/// Erstellt die gruppen
		/// wird für den optimer benötigt
		/// </summary>
		public List<List<Polygon>> CreateGroups (List<byte[]> aPolygonList)
		{
				// A line opens at a down record whose X/Y differs from the previous record, and
				// that previous record becomes its first point; a record that is not down, or that
				// repeats the X/Y, closes the line. Records A, B, C, D, E with only B, C and E
				// down give [[A,B,C],[D,E]], with A and D set down.
				bool first = true ;
				
				List<Polygon> lines = null ;
				
				Polygon polygon1 = null ;
				Polygon polygon2 = null ;
				List<List<Polygon>> list = new List<List<Polygon>> () ;
				
				for (int i = 0 ; i < aPolygonList.Count ; i++)
				{
					polygon2 = new Polygon (aPolygonList[i]) ;

						if ((polygon1 != null) && polygon2.IsDown ())
						{
							if ((polygon1.X != polygon2.X) || (polygon1.Y != polygon2.Y))
							{
								if (first)
								{
									if (lines != null)
									{
										list.Add (lines) ;
									}
									lines = new List<Polygon> () ;
									polygon1.SetDown () ;
									lines.Add (polygon1) ;
								}
								polygon2.SetDown () ;
								lines.Add (polygon2) ;
								first = false ;
							}
							else
							{
								first = true ;
							}
						}
						else
						{
							first = true ;
						}
							polygon1 = polygon2 ;
				}

				if ((lines != null) && (lines.Count > 0))
				{
					list.Add (lines) ;
				}	
				return list ;
		}
		
		
		/// <summary>
		/// Each line removes at most one later line that has the same point count and matching
		/// points in the same order.
		/// </summary>
		public void ClearDoubleLines ()
		{

			for (int i = 0 ; i < myLines.Count ; i++)
			{
				List<Polygon> line = myLines[i] ;
				
				Compare (i, line) ;
			}
		}

		private void Compare (int aIndex,
						   List<Polygon> aLine)
		{

			for (int i = aIndex + 1 ; i < myLines.Count ; i++)
			{
				List<Polygon> line = myLines[i] ;

				if (aLine.Count == line.Count)
				{
					bool compare = true ;

					for (int p = 0 ; p < line.Count ; p++)
					{
						Polygon v1 = (Polygon) aLine[p] ;

						if (!v1.CompareXYZA (line[p]))
						{
							compare = false ;
							break ;
						}
					}

					if (compare)
					{
						myLines.RemoveAt (i) ;
						return ;
					}
				}
			}
		}
		
		/// <summary>
		/// When a join succeeds, i is stepped back so the grown line is tried again with its new
		/// ends; the second Link is tried only if the first found nothing.
		/// </summary>
		public void LinkGroups (List<List<Polygon>> aList,
							double aFangDolerence)
		{
			myLines = aList ;
			for (int i = 0 ; i < myLines.Count ; i++)
			{
				List<Polygon> v = myLines[i] ;
				Polygon p1 = v[0];
				Polygon p2 = v[v.Count-1] ;

				if (Link (i, p1, true, aFangDolerence) ||
					Link (i, p2, false, aFangDolerence))
				{
						i-- ;	
				}
				
			}
		}

		/// <summary>
		/// Joins the first later line whose start or end matches aPolygon, exactly or within the
		/// tolerance, and flips it where needed so the shared ends meet; both matching points are
		/// kept. With line i [P,Q] and a later [R,S] where S matches P, the result is [R,S,P,Q].
		/// </summary>
		private bool Link (int aIndex,
						   Polygon aPolygon,
						   bool aFirst,
						   double aFangDolerence)
		{
			Polygon p1 = null ;
			Polygon p2 = null ;

			List<Polygon> v1 = null ;
			List<Polygon> v2 = null ;

			for (int p = aIndex + 1 ; p < myLines.Count ; p++)
			{
				v2 = myLines[p] ;
				p1 = (Polygon) v2[0] ;
				p2 = (Polygon) v2[v2.Count-1] ;

				if ( (myDistancePointPoint != null && myDistancePointPoint.IsFang(aPolygon, p1, aFangDolerence )) || aPolygon.CompareXYZA (p1))
				{
					v1 = myLines[aIndex] ;
 
					if (aFirst)
					{
						v2.Reverse () ;
						v1.InsertRange (0, v2) ;
						}
						else
						{
							v1.AddRange (v2) ;
					}

					myLines.RemoveAt (p) ;
					return true ;
				}
				
				if ( (myDistancePointPoint != null && myDistancePointPoint.IsFang(aPolygon, p2, aFangDolerence)) || aPolygon.CompareXYZA (p2))
				{
					v1 = myLines[aIndex] ;

					if (aFirst)
					{
						v1.InsertRange (0, v2) ;
					}
					else
					{
						v2.Reverse () ;
						v1.AddRange (v2) ;
					}

					myLines.RemoveAt (p) ;

					return true ;
				}
			}
			
			return false ;
		}
		
		public void CreateOutList ()
		{
			// Startpunkt ist 0/0
			myStart = new PointF (0,0) ;

			do
			{
			} while (Next ()) ;
		}

		/// <summary>
		/// Picks the remaining line whose first point is nearest the current start, taking the
		/// lower index on ties. It emits that line and moves the start to the line's last point,
		/// and it returns false once no line is left.
		/// </summary>
		private bool Next ()
		{
			int ind = -1 ;
			List<Polygon> v = null ;

			for (int i = 0 ; i < myLines.Count ; i++)
			{
				if (SearchNext (ind, i))
				{
					ind = i ;
				}
			}

			if (ind != -1)
			{
				v = myLines[ind] ;
				AddToOut (v) ;
				myStart = ((Polygon) v[v.Count - 1]).GetPointF () ;
				myLines.RemoveAt (ind) ;

				return true ;
			}

			return false ;
		}

		private bool SearchNext (int aAdjacencyIndex,
								 int aIndex)
		{
			if (aAdjacencyIndex == -1)
			{
				return true ;
			}

			Polygon p1 = ((List<Polygon>) myLines[aAdjacencyIndex])[0] ;
			Polygon p2 = ((List<Polygon>) myLines[aIndex])[0] ;

			if (myDistance.Get (myStart, p1) >
				myDistance.Get (myStart, p2))
			{
				return true ;
			}

			return false ;
		}
		
		/// <summary>
		/// A point equal to the preceding one per EqualsXYZATDown is skipped. IDs are read before
		/// incrementing, so the first one written is -1.
		/// </summary>
		private void AddToOut (List<Polygon> aLine)
		{
			Polygon last = null ;
			Polygon p = null ;

			for (int i = 0 ; i < aLine.Count ; i++)
			{
				p = (Polygon) aLine[i];

				if (last == null)
				{
					p.SetUp () ;
					p.ID = myID++ ;
					myArrayList.Add (p.ToByteArray ()) ;
				}
				else
				{
					if (!last.EqualsXYZATDown (p))
					{
						p.ID = myID++ ;
						myArrayList.Add (p.ToByteArray ()) ;
					}
				}
				last = p ;
			}

			// The last record written is appended once more, set up; myArrayList is never cleared,
			// so output accumulates across calls.
			if (myArrayList.Count > 0)
			{
				p = new Polygon ((byte[]) myArrayList[myArrayList.Count - 1]) ;
				p.SetUp () ;
				myArrayList.Add (p.ToByteArray ()) ;
			}
		}
		
		/// <summary>
		/// Liefert die vollständige Liste
		/// </summary>

		public List<byte[]> List
		{
			get
			{
				return myArrayList ;
			}
		}
	}
}
