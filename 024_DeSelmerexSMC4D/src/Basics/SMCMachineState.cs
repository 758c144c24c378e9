namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Status codes the controller classes report while they work.
	/// </summary>
	public class SMCMachineState
	{
		/// <summary>
		/// A reference run (or any other operation) is running.
		/// </summary>
		public const int ReferenceRun = 1002;
	}
}
