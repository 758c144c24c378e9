/*
 * Divides the straight move between two Polygons into steps of a given size and returns each
 * intermediate point, serialized, in a shared list that each call clears. The first Polygon is
 * moved in place towards the last, so the caller's object ends at the final step.
 */
using System;
using System.Collections;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Utility.Formulary
{
	public class Split
	{
		private double myLength ;

		private ArrayList myList = new ArrayList () ;
		
		public Split()
		{
		}
		
		public double Length
		{
			get
			{
				return myLength ;
			}
		}

		public ArrayList GetSplintered (Polygon aFirst,
							     Polygon aLast,
							     float aSplit)
		{
			myList.Clear () ;

			myLength = MathEx.VectorLength (aFirst.GetPointF (), aLast.GetPointF ()) ;

			// A segment no longer than aSplit returns an empty list.
			if (myLength > aSplit)
			{
				double dx = Math.Abs (aFirst.X - aLast.X) ;
				double dy = Math.Abs (aFirst.Y - aLast.Y) ;
				double x ;
				double y ;
				
				// The larger axis gets the full step and the other a proportional share. From
				// (0,0) to (30,10) with step 10 the step is (10, 3.33), giving (10,3.33),
				// (20,6.67), then (30,10) itself.
				if (dx > dy)
				{
					x = aSplit ;
					y = dy * x / dx ;
				}
				else
				{
					y = aSplit ;
					x = dx * y / dy ;
				}

				aFirst.SetDown () ;

				while (GetPercentaged (aFirst, aLast, (float) x, (float) y) != null)
				{
					myList.Add (aFirst.ToByteArray()) ;
				}

				// The end point is added only when the last step did not land on it.
				if (!aFirst.CompareXYZA (aLast))
				{
					myList.Add (aLast.ToByteArray()) ;
				}
			}

			return myList ;
		}

		/// <summary>
		/// Moves aFirst one step towards aLast, following the signs of the coordinate differences,
		/// only if the new point stays strictly short of aLast on every moving axis. Otherwise, or
		/// when both points coincide, it returns null and leaves aFirst as it is.
		/// </summary>
		private Polygon GetPercentaged (Polygon aFirst,
								 Polygon aLast,
								 float aSplitX,
								 float aSplitY)
		{
			if ( (aFirst.X - aLast.X) < 0 && (aFirst.Y - aLast.Y) < 0)
			{
				if ( (aFirst.X + aSplitX) < aLast.X &&
					 (aFirst.Y + aSplitY) < aLast.Y)
				{
					aFirst.X = aFirst.X + aSplitX ;
					aFirst.Y = aFirst.Y + aSplitY ;
					return aFirst ;
				}
				return null ;
			}
			else if (aFirst.X - aLast.X > 0 && aFirst.Y - aLast.Y > 0)
			{
				if ( (aFirst.X - aSplitX) > aLast.X &&
					 (aFirst.Y - aSplitY) > aLast.Y)
				{
					aFirst.X = aFirst.X - aSplitX ;
					aFirst.Y = aFirst.Y - aSplitY ;
					return aFirst ;
				}
				return null ;
			}
			else if (aFirst.X - aLast.X < 0 && aFirst.Y - aLast.Y > 0)
			{
				if ( (aFirst.X + aSplitX) < aLast.X &&
					 (aFirst.Y - aSplitY) > aLast.Y)
				{
					aFirst.X = aFirst.X + aSplitX ;
					aFirst.Y = aFirst.Y - aSplitY ;
					return aFirst ;
				}
				return null ;
			}
			else if (aFirst.X - aLast.X > 0 && aFirst.Y - aLast.Y < 0)
			{
				if ( (aFirst.X - aSplitX) > aLast.X &&
					 (aFirst.Y + aSplitY) < aLast.Y)
				{
					aFirst.X = aFirst.X - aSplitX ;
					aFirst.Y = aFirst.Y + aSplitY ;
					return aFirst ;
				}
				return null ;
			}
			else if (aFirst.X - aLast.X < 0 && aFirst.Y - aLast.Y == 0)
			{
				if ( (aFirst.X + aSplitX) < aLast.X)
				{
					aFirst.X = aFirst.X + aSplitX ;
					return aFirst ;
				}
				return null ;
			}
			else if (aFirst.X - aLast.X > 0 && aFirst.Y - aLast.Y == 0)
			{
				if ( (aFirst.X - aSplitX) > aLast.X )
				{
					aFirst.X = aFirst.X - aSplitX ;
					return aFirst ;
				}
				return null ;
			}
			else if (aFirst.X - aLast.X == 0 && aFirst.Y - aLast.Y < 0)
			{
				if ( (aFirst.Y + aSplitY) < aLast.Y)
				{
					aFirst.Y = aFirst.Y + aSplitY ;
					return aFirst ;
				}
				return null ;
			}
			else if (aFirst.X - aLast.X == 0 && aFirst.Y - aLast.Y > 0)
			{
				if ( (aFirst.Y - aSplitY) > aLast.Y)
				{
					aFirst.Y = aFirst.Y - aSplitY ;
					return aFirst ;
				}
				return null ;
			}
			return null ;
		}
	}
}
