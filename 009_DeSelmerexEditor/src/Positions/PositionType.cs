namespace De.Selmerex.Editor.Positions
{
	/// <summary>
	/// Summary description for PositionType.
	/// </summary>
	public class PositionType
	{
		/// <summary>
		/// Fixed position kinds; the values are stored as plain ints.
		/// </summary>
		public const int C_Park = 1;
		public const int C_Measure = 2;
		public const int C_Zero = 3;

		public PositionType()
		{
		}
	}
}
