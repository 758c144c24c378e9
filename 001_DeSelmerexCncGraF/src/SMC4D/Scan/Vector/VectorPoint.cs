/*
 * Pairs a controller Step, new by default, with a Z height counted in steps; both are plain
 * read-write properties.
 */
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Vector
{
	/// <summary>
	/// VectorPoint
	/// </summary>
	public class VectorPoint
	{
		private Step myStep  = new Step();
		private int myZHighInSteps;

		public VectorPoint() {}

		public Step Step
		{
			get{return myStep;}
			set{myStep = value;}
		}
		public int ZHighInSteps
		{
			get{return myZHighInSteps;}
			set{myZHighInSteps = value;}
		}
	}
}
