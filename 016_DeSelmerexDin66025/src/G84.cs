/*
 * Expands one G84 line into polygon moves at the given polygon's X/Y. Set runs Init, which writes
 * X and Y into the passed polygon and Z, D, H, E and F into fields. Then Create rebuilds the
 * shared list: rise to H, feed down in D steps to Z, return to H between steps, and finish with an
 * optional dwell and a retract. Parsed fields persist between Set calls until Reset.
 */
using System;
using System.Collections;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Parser;

namespace De.Selmerex.Din66025
{
	public class G84
	{
		/// <summary>
		/// The returned value is the position of F in aLine, or -1 when the line has no F, because
		/// Init returns its last search result.
		/// </summary>
		public int Set(Polygon aPolygon, string aLine, int aIndex)
		{
			int	myIndex = Init(aPolygon, aLine, aIndex);
			
			Create(aPolygon);
			
			return myIndex;
		}
		
		/// <summary>
		/// Init only overwrites words present on the line, so without Reset a following line that
		/// omits Z, D, H or E reuses the previous value.
		/// </summary>
		public void Reset()
		{
			myZ = 0;
			myD = 0;
			myD = 0;
			myH = 0;
			myE = 0;
			myF = 0;
		}

		public ArrayList Polygons
		{
			get { return myArrayList; }
		}

		public double Z
		{
			get { return myZ; }
		}
		
		public double H
		{
			get { return myH; }
		}
		
		public double D
		{
			get { return myD; }
		}

		public uint E
		{
			get { return myE; }
		}
		
		public float F
		{
			get { return myF; }
		}

		private void Create(Polygon aPolygon)
		{
			CreateFirstDown(aPolygon);
			
			bool	myFirst		= true;
			float	myZ;
			float	myLastZ		= 0;
			
			// The local myZ shadows the field, and this.myZ is the target depth. Z=-5 with D=2
			// gives passes at -2, -4 and -5, and the last pass assigns the target exactly, so the
			// != test ends. With Z=0 the body never runs.
			for (myZ = 0;  myZ != (float)this.myZ; )
			{
				if (!myFirst)
					CreateStartEbene(aPolygon, false);
					
				if (myZ - myD > this.myZ)
					myZ -= (float)myD;
				else
					myZ = (float)this.myZ;
				
				CreateEbene(aPolygon, myZ, myLastZ);
				
				myFirst = false;
				myLastZ = myZ;
			}
			
			CreateEnd(aPolygon, true);
		}
		
		private void CreateFirstDown(Polygon aPolygon)
		{
			myArrayList.Clear();

			Polygon		myPolygon = (Polygon)aPolygon.Clone();
			
			myArrayList.Add(myPolygon.Clone());
			
			myPolygon.Z	= (float)myH;
			myPolygon.SetUp();

			myArrayList.Add(myPolygon);
		}
		
		private void CreateEbene(Polygon aPolygon, float aZ, float aLastZ)
		{
			Polygon		myPolygon = (Polygon)aPolygon.Clone();
			
			// A non-zero aLastZ marks a later pass: the tool first moves rapidly down to the
			// previous depth, then feeds from there at speed F.
			if (aLastZ != 0)
			{
				myPolygon.Z	= aLastZ;
				myPolygon.SetUp();

				myArrayList.Add(myPolygon);		// G00 auf letzte Z-Point

				// neues Polygon fr G84 initialiseren
				
				myPolygon = (Polygon)aPolygon.Clone();
			}
			
			myPolygon.Z	= aZ;
			myPolygon.Speed = myF;
			myPolygon.SetDown();

			myArrayList.Add(myPolygon);		// G01
		}
		
		private void CreateStartEbene(Polygon aPolygon, bool aE)
		{
			Polygon		myPolygon = (Polygon)aPolygon.Clone();
			
			if (aE && myE != 0)
			{
				myPolygon.Wait = myE;
				myArrayList.Add(myPolygon.Clone());
				myPolygon.Wait = 0;
			}

			myPolygon.Z	= (float)myH;
			myPolygon.SetUp();

			myArrayList.Add(myPolygon);		// G00 auf H-Wert
		}
		
		private void CreateEnd(Polygon aPolygon, bool aE)
		{
			Polygon		myPolygon = (Polygon)aPolygon.Clone();
			
			if (aE && myE != 0)
			{
				myPolygon.Wait = myE;
				myArrayList.Add(myPolygon.Clone());
				myPolygon.Wait = 0;
			}
			
			myPolygon.SetUp();

			myArrayList.Add(myPolygon.Clone());		// G00 auf 1.Position
		}

		private int Init(Polygon aPolygon, string aLine, int aIndex)
		{
			int	myIndex	= aLine.IndexOf(C_Din66025.X.ToString(), aIndex);
			
			if (myIndex != -1)
				aPolygon.X = DllString.StrToF(aLine.Substring(myIndex + 1));
				
			myIndex	= aLine.IndexOf(C_Din66025.Y.ToString(), aIndex);

			if (myIndex != -1)
				aPolygon.Y = DllString.StrToF(aLine.Substring(myIndex + 1));

			myIndex = aLine.IndexOf(C_Din66025.Z.ToString(), aIndex);

			if (myIndex != -1)
				myZ = DllString.StrToF(aLine.Substring(myIndex + 1));

			myIndex = aLine.IndexOf(C_Din66025.Dxx.ToString(), aIndex);

			if (myIndex != -1)
				myD = Math.Abs(DllString.StrToF(aLine.Substring(myIndex + 1)));

			// Without D, or with D=0, the step equals |Z|, so the depth is reached in one pass.
			if (myD == 0)
				myD = Math.Abs(myZ);

			myIndex = aLine.IndexOf("H", aIndex);

			if (myIndex != -1)
				myH = DllString.StrToF(aLine.Substring(myIndex + 1));
				
			myIndex = aLine.IndexOf("E", aIndex);

			if (myIndex != -1)
			{
				myE = (uint)DllString.StrToL(aLine.Substring(myIndex + 1));
				// E is stored multiplied by 1000, so E2 becomes 2000 in Wait.
				myE *= 1000;
			}
			
			myIndex = aLine.IndexOf(C_Din66025.F.ToString(), aIndex);

			if (myIndex != -1)
				myF = DllString.StrToF(aLine.Substring(myIndex + 1));
			else
				myF = aPolygon.Speed;

			return myIndex;
		}

		private double		myZ;
		private double		myH;
		private double		myD;
		private uint		myE;
		private float		myF;

		private ArrayList myArrayList = new ArrayList();
	}
}
