/*
 * Defines a provider of path vectors and drill points as polygon lists, plus enums for dimension
 * level, axis deviation and data origin.
 */
namespace De.Selmerex.Utility.CNC {
	public interface I_CncData
	{
		PolygonList GetVectors();
		PolygonList GetDrills();
	}
	#region Dimension
	public enum DeviationAxis { None, AToX, AToY}
	public enum Dimension {Unknown, Level2D, Level3D, Level4D }
	#endregion
	#region DataFrom 

	public enum DataFrom {Undefined, PhotoVec, Din66025}
	#endregion Datafrom
}
