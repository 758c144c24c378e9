using De.Selmerex.CncGraF.SMC4D.Mill;

namespace De.Selmerex.CncGraF
{
	/// <summary>
	/// Values the job runner compares: the end status of a move and the kind of a group.
	/// </summary>
	public class Types
	{
		public class Status
		{
			/// <summary>
			/// A move (Location, auto tool change, measuring run) ended as it should.
			/// </summary>
			public const int ON_OK = 1001;
		}

		/// <summary>
		/// The kind of a Group.
		/// </summary>
		public class GroupType
		{
			public const int VECTORS = Group.C_Vectors;
			public const int DRILLS = Group.C_Drills;
		}
	}
}
