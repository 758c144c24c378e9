/*
 * Run control contract: abort, pause, tact up or down, check, plus status, name and dialog-lock
 * queries.
 */
namespace De.Selmerex.CncGraF.SMC4D
{
	internal interface I_Runtime
	{
		void Abort();
		void Pause();
		void TactPlus();
		void TactMinus();
		int Status {get;}
		string RunName {get;}
		void Check();
		bool LockDialog { get;}
	}
}
