/*
 * A plain holder of a list of byte-array entries with two indexes, two points and an ID. All
 * properties are unchecked get/set pairs. The list starts empty, the points at the origin, the
 * indexes at zero and ID at -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace De.Selmerex.Editor.View.Basics
{
	public class ProgData
	{
		public ProgData()
		{

		}

		private List<byte[]> myPolygonList = new List<Byte[]>();

		public List<byte[]> PolygonList
		{
			get{ return myPolygonList; }
			set{ myPolygonList = value; }
		}

		private int myIndex;

		public int Index
		{
			get{ return myIndex; }
			set{ myIndex = value; }
		}

		private int myLastIndex;

		public int LastIndex
		{
			get{ return myLastIndex; }
			set{ myLastIndex = value; }
		}

		private PointF myPosition = new PointF(0, 0);

		public PointF Position
		{
			get{ return myPosition; }
			set{ myPosition = value; }
		}

		private PointF myLastPosition = new PointF(0, 0);
		
		public PointF LastPosition
		{
			get{ return myLastPosition; }
			set{ myLastPosition = value; }
		}

		private int myID = -1;

		public int ID
		{
			get{ return myID; }
			set{ myID = value; }
		}
	}
}
