/*
 * Holds one undo state as three PolygonList references, for the draw, drill and radius lists.
 * Nothing is copied here, and the assigned objects are kept as given.
 */
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Edit
{
	public class UndoMoment
	{
		private PolygonList myDrawList;

		public PolygonList DrawList
		{
			get{ return myDrawList; }
			set{ myDrawList = value; }
		}

		private PolygonList myDrillList;

		public PolygonList DrillList
		{
			get{ return myDrillList; }
			set{ myDrillList = value; }
		}

		private PolygonList myRadiusList;

		public PolygonList RadiusList
		{
			get{ return myRadiusList; }
			set{ myRadiusList = value; }
		}
	}
}
