using De.Selmerex.SMC4D.Messages;

namespace De.Selmerex.SMC4D.Move
{
	/// <summary>
	/// Status values of a move as the switch assistant (001 DlgSwitchAssist) asks them of
	/// ManualMove.Status.
	/// </summary>
	public class State
	{
		/// <summary>
		/// A move is running (EMessage.WaitOfStepEnd), as ManualMoveStati.INTERPOLATION.
		/// </summary>
		public const int Running = (int)EMessage.WaitOfStepEnd;
	}
}
