/*
 * Tests whether an arc, given as centre and radius, meets a polyline stored as serialized points.
 * IsCut decodes consecutive entries, passes each through the settings, and hands each segment to
 * VectorArgCutPoints, falling back to a distance check. Index and VectorArgCutPoints then expose
 * the results of the last call.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;
using De.Selmerex.PolygonRoute.Dialogs;
using System.Drawing;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility;

namespace De.Selmerex.PolygonRoute.Correction
{
	public class VectorArg
	{
		private List<byte[]> myPolygonList;
		private VectorArgCutPoints myVectorArgCutPoints = new VectorArgCutPoints();
		private RouteSettings mySettings;
		private int myIndex;

		public VectorArg(List<byte[]> aPolygons, RouteSettings aSettings)
		{
			myPolygonList = aPolygons;
			mySettings = aSettings;
		}

		/// <summary>
		/// Scans entries aStartIndex to aCount - 1 in pairs, and the first entry only seeds p1. On
		/// a hit, Index becomes the segment's end entry; otherwise it stays -1. An aCount above the
		/// list size returns false without scanning.
		/// </summary>
		public bool IsCut(PointF aArcCentre, float aRadius, int aStartIndex, int aCount, bool aLast)
		{   
			Polygon p1 = null;
			Polygon p2 = null;
			myIndex = -1;
			if (aCount <= myPolygonList.Count)
			{
				for (int i = aStartIndex; i < aCount; i++)
				{
					p2 = new Polygon(myPolygonList[i]);
					p2 = mySettings.GetFile(p2);
					if (p1 != null)
                        if (myVectorArgCutPoints.Calculate(aArcCentre, aRadius, p1, p2).Count > 0)
						{
							myIndex = i;
							return true;
						}
						else
							if (FurtherCheck(p1, p2, aRadius, aArcCentre, aLast))
							{
								myIndex = i;
								return true;
							}
					p1 = p2;
				}
			}
			return false;
		}

		private bool FurtherCheck(Polygon aFirstPolygon, Polygon aLastPolygon, float aRadius, PointF aArcCentre, bool aLast)
		{
			// Range is whatever the preceding Calculate call left. The end point counts as inside
			// when its distance is below the radius after rounding both to 3 places, so 4.9996
			// against 5 gives false.
			if (myVectorArgCutPoints.Range)
			{
				float dist = (float)Math.Sqrt(Math.Pow(aArcCentre.X - aLastPolygon.X, 2) + Math.Pow(aArcCentre.Y - aLastPolygon.Y, 2));
				if (Math.Round(dist, 3) < Math.Round(aRadius, 3))
					return true;
			}
			return false;
		}

		public VectorArgCutPoints VectorArgCutPoints
		{
			get { return myVectorArgCutPoints; }
		}

		public int Index
		{
			get { return myIndex; }
		}
	}


    public class VCase
    {
		private bool myIsCutPoint = false;
		private PointF myCutPoint;
		private double myV1;
		private double myV2;

		public VCase() { }

		public bool IsCutPoint
		{
			get { return myIsCutPoint; }
		}

        public PointF CutPoint
        {
            set
            {
				// Setting a cut point also raises IsCutPoint, and nothing here lowers it again.
				myIsCutPoint = true;
				myCutPoint = value; 
			}
			get { return myCutPoint; }
        }

        public double V1
        {
			get { return myV1; }
			set { myV1 = value; }
		}

		public double V2
		{
			get { return myV2; }
			set { myV2 = value; }
		}
    }
}
