/*
 * Holds three integer constants: C_No 0, C_X 1, C_Y 2.
 */
namespace De.Selmerex.Editor.Positions
{
	public class PositionRotate
	{
		public const int C_No = 0;
		public const int C_X = 1;
		public const int C_Y = 2;

        public PositionRotate()
        { }
	}
}
