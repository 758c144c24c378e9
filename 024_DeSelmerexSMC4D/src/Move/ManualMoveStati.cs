using De.Selmerex.SMC4D.Messages;

namespace De.Selmerex.SMC4D.Move
{
	/// <summary>
	/// Status values of ManualMove as the manual move panel asks them.
	/// </summary>
	public class ManualMoveStati
	{
		/// <summary>
		/// A move is running (EMessage.WaitOfStepEnd).
		/// </summary>
		public const int INTERPOLATION = (int)EMessage.WaitOfStepEnd;
	}

	/// <summary>
	/// Axes of ManualMove.Step by name.
	/// </summary>
	public enum AXES
	{
		X = De.Selmerex.SMC4D.Basics.Axis.X
	}
}
