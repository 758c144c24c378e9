/*
 * Builds controller steps that switch outputs or wait on an input, each cloned from the previous
 * step with a wait of 100 and zero speed.
 */
namespace De.Selmerex.CncGraF.SMC4D.Macros
{
	/// <summary>
	/// Summary description for Switch.
	/// </summary>
	public class Switch
	{
		public Switch()
		{
		}
		public De.Selmerex.SMC4D.Mill.Step GetSwitch(bool aRelay1, bool aRelay2, bool aRelay3, bool aRelay4, 
			De.Selmerex.SMC4D.Mill.Step aLast)
		{
			De.Selmerex.SMC4D.Mill.Step tStep = (De.Selmerex.SMC4D.Mill.Step)aLast.Clone();
			tStep.Wait = 100;
			tStep.Speed = 0;
			tStep.InByte = 0;
			tStep.OutBytes[0] = 0;
			// Each relay adds its own value to output byte 0; for example, relays 1 and 3 give 1 +
			// 8 = 9.
			if (aRelay1)
				tStep.OutBytes[0]++;
			if (aRelay2)
				tStep.OutBytes[0] += 2;
			if (aRelay3)
				tStep.OutBytes[0] += 8;
			if (aRelay4)
				tStep.OutBytes[0] += 16;
			return tStep;
		}

		public De.Selmerex.SMC4D.Mill.Step GetSwitch(bool aStop, byte aInput,
			De.Selmerex.SMC4D.Mill.Step aLast)
		{
			De.Selmerex.SMC4D.Mill.Step tStep = (De.Selmerex.SMC4D.Mill.Step)aLast.Clone();
			tStep.Wait = 100;
			tStep.Speed = 0;
			tStep.InByte = 0;
			// Stop overrides aInput and sets the input byte to 128.
			if (aStop)
				tStep.InByte = 128;
			else
				tStep.InByte = aInput;
			return tStep;
		}
	}
}
