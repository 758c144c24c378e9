namespace De.Selmerex.CncGraF.SMC4D.AutoTool
{
	/// <summary>
	/// Zusammenfassung für CourseStatus.
	/// </summary>
	public class CourseStatus
	{
		/// <summary>
		/// Status holds one of these codes, but the setter does not check it, so any int is
		/// accepted.
		/// </summary>
		public const int Neutral=0;
		public const int Wait=2;
		public const int MoveToAutoTool=3;
		public const int MoveZDownAutoTool=4;
		public const int MoveZUpAutoTool=5;
		public const int RelaisOn=6;
		public const int RelaisOff=7;

		// The steps of fetching a tool (AutoToolFetch) by name.
		public const int MOVE_TO_TOOL=MoveToAutoTool;
		public const int MOVE_UP=MoveZDownAutoTool;
		public const int WAIT_SPINDEL_ON=Wait;

		private int myStatus;

		public CourseStatus()
		{
		}
		public int Status
		{
			get
			{
				return myStatus;
			}
			set
			{
				myStatus=value;
			}
		}
	}
}
