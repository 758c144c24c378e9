/*
 * Keypad action contract: execute, terminate, and test whether it matches an index.
 */
namespace De.Selmerex.CncGraF.SMC4D.Keypad
{
	internal interface I_KeyExecute
	{
		void Execute();
		void Terminate();
		bool IsIndex(int aIndex);
	}
}
