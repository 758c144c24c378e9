/*
 * Generates a circular pocket path for a G87 command, centred on the given polygon's X/Y. For each
 * depth from 0 to Z in steps of D, CreateEbene spirals outward from the centre to R minus half the
 * tool diameter and then runs one full circle at that radius. CreateStartEbene adds the Arc points
 * computed from the last point and the centre. The helpers share state through myPolygon,
 * myNextX/Y and myAbsRadVar, so their order matters. Create ends with a point at height H and lets
 * SetSpeed assign E or F.
 */
using System;
using System.Collections;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Din66025
{
	public class G87Arc
	{
		/// <summary>
		/// myArc takes ArcSolution once here, while GetSolution rereads it on every pass.
		/// </summary>
		public G87Arc(DinProperties aDinProperties)
		{
			myDinProperties = aDinProperties;
			myArc = new Arc(myDinProperties.ArcSolution);
		}

		public double BeginX
		{
			get { return myNextX; }
		}
		
		public double BeginY
		{
			get { return myNextY; }
		}
		
		private void Init(Polygon aPolygon)
		{
			myPolygon = (Polygon)aPolygon.Clone();
			myAbsRadVar = 0;
		}
		
		public void Create(Polygon aPolygon, G87 aG87)
		{
			bool		myFirst		= true;
			float		myZ;
			float		myLastZ		= 0;
			
			myPolygonList = new ArrayList();
			
			// The float != test ends because the last step assigns exactly (float)aG87.Z. If Z is
			// 0 the body runs once.
			for (myZ = 0;  myFirst || myZ != (float)aG87.Z; )
			{
				if (!myFirst)
					CreateStartEbene(myLastZ);
			
				// With D<=0 the first pass goes straight to Z; Z=-3 with D=1 gives passes at -1,
				// -2 and -3.
				if (aG87.D > 0 && myZ - aG87.D > aG87.Z)
					myZ -= (float)aG87.D;
				else
					myZ = (float)aG87.Z;
				
				CreateEbene(aPolygon, aG87, myZ);
				
				myFirst = false;
				myLastZ = myZ;
			}
			
			CreateStartEbene(myZ);
			CreateEnd(myZ, (float)aG87.H);
			SetSpeed(aG87);
		}
		
		private void SetSpeed(G87 aG87)
		{
			// The first polygon keeps its speed; each later one gets E when its Z differs from the
			// previous polygon's, otherwise F.
			if (aG87.E != 0 || aG87.F != 0)
			{
				Polygon myLastPolygon = null;
				
				foreach (Polygon myPolygon in myPolygonList)
				{
					if (myLastPolygon != null)
					{
						if (myLastPolygon.Z != myPolygon.Z)
							myPolygon.Speed = (float)aG87.E;
						else
							myPolygon.Speed = (float)aG87.F;
					}
					
					myLastPolygon = myPolygon;
				}
			}
		}
		
		private void CreateEnd(float aZ, float aH)
		{
			Polygon myEndPolygon = (Polygon)myPolygon.Clone();
			
			myEndPolygon.Z	= aH;
			
			myPolygonList.Add(myEndPolygon);
		}
		
		private void CreateStartEbene(float aZ)
		{
			double	myMiddleX = myNextX + (myPolygon.X - myNextX) / 2;
			double	myMiddleY = myNextY + (myPolygon.Y - myNextY) / 2;
			
			myArc.SetParams(	myMiddleX, myMiddleY,
								myPolygon.X, myPolygon.Y, aZ, 
								2, 
								new Polygon((float)myNextX, (float)myNextY, aZ, myPolygon.T), 
								false, 0, 0);
			myArc.Create();
			
			foreach (byte[] myArray in myArc.PolygonList)
			{
				Polygon myBeginArcPolygon = new Polygon(myArray);

				myBeginArcPolygon.Commands[0] = myPolygon.Commands[0];
				myBeginArcPolygon.Commands[1] = myPolygon.Commands[1];
				myBeginArcPolygon.Commands[2] = myPolygon.Commands[2];
						
				myPolygonList.Add(myBeginArcPolygon);
			}
		}
		
		private void CreateEbene(Polygon aPolygon, G87 aG87, float aZ)
		{
			Init(aPolygon);
			
			int		mySolution	= GetSolution();
			double	myRadVar	= 0;
			// Example: R=10 with tool diameter 4 gives 8; K=3 then steps 3, 6, 8, and K<=0 goes
			// straight to 8, which also ends the loop.
			double	myAbsRad	= aG87.R - myDinProperties.ToolDiameter / 2.0;

			do
			{
				if (aG87.K > 0 && myRadVar + aG87.K < myAbsRad)
					myRadVar += aG87.K;
				else
					myRadVar = myAbsRad;

				CreateCircle(myRadVar, mySolution, aZ);
			
			} while (myRadVar<myAbsRad);

			CreateEndArc(myAbsRad, mySolution, aZ);
		}

		private void CreateCircle(double aRadius, int aSolution, float aZ)
		{
			double	myPhi			= 0;
			double	myPhiVar;

			// The point count scales with how far the radius grows: 0 to 3 with factor 2 gives 60
			// points, 6 degrees apart, with the radius growing 0.05 per point. A count of 0 adds
			// no points and only sets the radius.
			long	myPolygoneCount	= (long)(Math.Abs(aRadius - myAbsRadVar) * 10 * aSolution);


			// Berechnen Winkelvariabel aus der Polygonanzahl
			myPhiVar = 2 * Math.PI / myPolygoneCount;
			float	mySpeed	= (float)(Math.Abs(aRadius - myAbsRadVar) / myPolygoneCount);

			while (myPolygoneCount-->0)
			{
				myPhi -= myPhiVar;
				
				myNextX = myAbsRadVar * Math.Cos(myPhi) + myPolygon.X;
				myNextY = myAbsRadVar * Math.Sin(myPhi) + myPolygon.Y;

				myAbsRadVar += mySpeed;

				SavePolygon(aZ);
			}

			myAbsRadVar = aRadius;
		}
		
		private void CreateEndArc(double aRadius, int aSolution, float aZ)
		{
			double	myPhi			= 0;
			double	myPhiVar		= 0;
			// The loop below post-decrements and tests >=0, so it runs count+1 times and the
			// circle ends one angle step past its start.
			long	myPolygoneCount	= (long)(Math.Abs(aRadius) * 10 * aSolution);

			
			// Berechnen Winkelvariabel aus der Polygonanzahl
			myPhiVar = 2 * Math.PI / myPolygoneCount;
			
			// Bahn abfahren
			while (myPolygoneCount-->=0)
			{
				myPhi -= myPhiVar;
				
				myNextX = aRadius * Math.Cos(myPhi) + myPolygon.X;
				myNextY = aRadius * Math.Sin(myPhi) + myPolygon.Y;

				SavePolygon(aZ);
			}
		}
		
		/// <summary>
		/// Richtig Aufl|sung abhnagig von Property
		/// </summary>
		private int GetSolution()
		{
			// The factor multiplies the point counts in CreateCircle and CreateEndArc; an unlisted
			// ArcSolution falls back to 2.
			switch((int)myDinProperties.ArcSolution)
			{
				case (int)ArcDetail.VeryHigh:
					return 2;
	
				case (int)ArcDetail.High:
					return 5;
					
				case (int)ArcDetail.Medium:
					return 8;
					
				case (int)ArcDetail.Low:
					return 16;
					
				default:
					return 2;
			}	
		}
		
		public ArrayList GetArrayList()
		{
			return myPolygonList;
		}
		
		/// <summary>
		/// Erstellt das Polygon und speichert es ab.
		/// </summary>
		private void SavePolygon(float aZ)
		{
			Polygon	myPolygon1 = (Polygon)myPolygon.Clone();

			// Only the first entry of the list stays without SetDown; every later point is set
			// down.
			if (myPolygonList.Count > 0)   //	1.Pos keine G01 (G01SetDown)
				myPolygon1.SetDown();	

			// Berechnetes Polygon
			myPolygon1.X = (float)myNextX;
			myPolygon1.Y = (float)myNextY;
			myPolygon1.Z = aZ;
			
			myPolygonList.Add(myPolygon1);
		}

		private DinProperties	myDinProperties;
		private Arc				myArc;

		/// <summary>
		/// Create replaces this list, so a list returned earlier by GetArrayList is not changed by
		/// later calls.
		/// </summary>
		private ArrayList		myPolygonList;		// Rckgabeliste Polygone G87
		private Polygon			myPolygon;
		private double			myAbsRadVar;		// Lfd. radius
		private double			myNextX;			// Lfd. x-Position
		private double			myNextY;			// Lfd. y-Position
	}
}
