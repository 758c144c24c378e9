/*
 * Thins a route of encoded points by dropping middle points that lie nearly on a line with their
 * neighbours at the same Z. SmoothList makes one pass over disjoint triples of down points, and
 * Create repeats passes until nothing more is removed.
 */
using System;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using System.Drawing;
using System.Collections.Generic;

using De.Selmerex.PolygonRoute.Optimization;

namespace De.Selmerex.PolygonRoute.Optimization
{
	/// <summary>
	/// Description of Smooth.
	/// </summary>
	public class Smooth
	{
		public Smooth()
		{
		}		

		private List< byte[]> SmoothList(List< byte[]> aList, double aD, double aUnit)
		{
			int w = 0;
			Polygon iPointC = null,iPointB=null;
			List< byte[]> solution= new List<byte[]>();
			Polygon p;
			
			// The first point is always copied, since a triple starts only once solution is
			// non-empty.
			foreach (byte[] g in aList) {
				p = new Polygon(g);
				if(p.IsDown() & solution.Count>0)
				{							
					switch(w)
					{
						case 0:
							iPointC=p;
							w++;
							continue;
						case 1:
							iPointB=p;
							w++;
							continue;
						case 2:
							// Coordinates are scaled by aUnit first, so aD is in scaled units.
							var NeiP =DistancePointStraightLine.Get(GetPointF(iPointC,(float)aUnit),GetPointF(p,(float)aUnit),GetPointF(iPointB,(float)aUnit));
							if(NeiP<aD & iPointC.Z==iPointB.Z & iPointB.Z==p.Z){
								solution.Add(iPointC.ToByteArray());
								solution.Add(p.ToByteArray());
							}
							else{
								solution.Add(iPointC.ToByteArray());
								solution.Add(iPointB.ToByteArray());																				
								solution.Add(p.ToByteArray());
							}
							w=0;
							continue; 
						default:
							continue;
					}
				}
				// A point that is not down flushes the buffered C and B first, in order, without
				// dropping them.
				switch(w)
				{
					case 1:
						solution.Add(iPointC.ToByteArray());
						break;
					case 2:
						solution.Add(iPointC.ToByteArray());
						solution.Add(iPointB.ToByteArray());
						break;
				}
				solution.Add(p.ToByteArray());
				w=0;
			}
			if (w==1)
				solution.Add(iPointC.ToByteArray());
			if (w==2)
			{
				solution.Add(iPointC.ToByteArray());
				solution.Add(iPointB.ToByteArray());
			}
			return solution;
		}
		public  List< byte[]> Create(List< byte[]> aPolygonList, double aD, double aUnit)
		{			
			var Size= aPolygonList.Count;
			var solution = SmoothList(aPolygonList,aD,aUnit);
			// A pass never outputs more points than it reads, so this stops once the count holds;
			// five collinear down points give 4, then 3, then 3.
			for (; Size > solution.Count; Size=solution.Count,solution = SmoothList(solution,aD,aUnit))
				;
			return solution;
		}
		private PointF GetPointF(Polygon thePolygon, float aUnit)
		{
			PointF p =thePolygon.GetPointF();
			p.X*=aUnit;p.Y*=aUnit;
			return p;
		}
	}
}
