/*
 * Holds two integer constants, C_Absolut = 2 and C_Relativ = 3; the class carries no state.
 */
using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor;
using De.Selmerex.Editor.Edit;

namespace De.Selmerex.Editor.Positions
{
	public class PositionValue
	{
		#region publics
		public const int C_Absolut = 2;
		public const int C_Relativ = 3;
		#endregion
		public PositionValue()
		{
		}
	}
}
