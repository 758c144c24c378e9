/*
 * Job execution contract: start with a Group, abort, pause, and report an integer status.
 */
namespace De.Selmerex.CncGraF.SMC4D.Mill
{
	internal interface I_JobExe
	{
		void Start(Group aGroup);
		void Abort();
		void Pause();
		int Status { get;}
	}
}
