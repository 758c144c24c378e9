/*
 * Makes a wait step by cloning the previous step, setting the given wait and zeroing the input
 * byte and speed.
 */
using De.Selmerex.SMC4D.Mill;

using De.Selmerex.CncGraF;

namespace De.Selmerex.CncGraF.SMC4D.Macros
{
	/// <summary>
	/// Summary description for Wait.
	/// </summary>
	public class Wait
	{
		public Wait()
		{
		}
		public Step GetWait(int aWait, Step aLast)
		{
			Step tStep = (Step)aLast.Clone();
			tStep.Wait = aWait;
			tStep.InByte = 0;
			tStep.Speed = 0;
			return tStep;
		}
	}
}
