/*
 * Simulation contract started from a Txx list, a start index and a Group, with abort and an
 * adjustable step size.
 */
namespace De.Selmerex.CncGraF.SMC4D.Mill
{
	using System.Collections;
	using System.Windows.Forms;

	internal interface I_Simulation
	{
		void Start(ArrayList aTxxList, int aTxxIndex, Group aGroup);
		void Abort();
		int StepSize {get;set;}
	}
}
