using System;
using System.Collections.Generic;
namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Starterzeugung für die CNC-Maschine
	/// </summary>
	public class StartPoint
		{
		
		public StartPoint()
		{
		}
		
		/// <summary>
		/// Wenn der letzte Punkt == dem ersten Punkt ist 
		/// werden alle Punkte bis zum DownPosition des 
		/// letzten Punktes verschoben und der letzte Punkt
		/// (die DownPosition) wird an den Anfang gesetzt.
		/// </summary>
		/// <param name="aList"></param>
		public bool IsCase(List<byte[]> aList)
			{
			if (aList.Count <= 2)
				return false;
			
			Polygon myPolygonFirst = new Polygon(aList[0]);
			Polygon myPolygonLast = new Polygon(aList[aList.Count-1]);
			
			if(!myPolygonFirst.CompareXYZA(myPolygonLast))
				return false;		
			
			if (!myPolygonLast.IsDown())
				return false;
				
			bool myDown = false;
			bool myUp = false;
			foreach (byte [] myByte in aList)
								{
								if (Polygon.IsDown(myByte))
									{
									if (!myDown)
										{
										if (myUp)
											return false;
										}

									myDown = true;
									myUp = true;
									}
								else
									myDown = false;
								}
			
			return true;
			}
			
		/// <summary>
		/// Rotates a closed path so that it starts at aStartIndex. The list is changed in place,
		/// and it is left untouched when the case does not apply or the index is too large.
		/// </summary>
		public void Set(List<byte[]> aList, int aStartIndex)
			{
			if (!IsCase(aList))
				return;

			if (aList.Count <= aStartIndex + 1)
				return;
				
			List<byte[]> myNewList = new List<byte[]>();
						
			myNewList.AddRange(
				aList.GetRange(aStartIndex,aList.Count - aStartIndex));
				
			// When the first entry is down, it is kept again. Otherwise it is skipped, because the
			// last entry already repeats it.
			if (Polygon.IsDown(aList[0]))
				myNewList.AddRange(aList.GetRange(0,aStartIndex+1));
			else
				myNewList.AddRange(aList.GetRange(1,aStartIndex));
			
			aList.Clear();
			aList.AddRange(myNewList);
			}
		}

	}
