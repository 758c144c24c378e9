namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Axis numbers of the manual moves. Z1 is the second Z (Z2) driven on the Z channel, A1 the
	/// second A (A2) on the A channel; 3 is not used.
	/// </summary>
	public class Axis
	{
		public const int X = 0;
		public const int Y = 1;
		public const int Z = 2;
		public const int A = 4;
		public const int Z1 = 8;
		public const int A1 = 9;
	}
}
