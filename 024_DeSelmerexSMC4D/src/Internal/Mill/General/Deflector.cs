/*
 * Moves slanted X or Y motion onto the A axis. Each step of a list is cloned, its X (or Y) value
 * is moved into A, and X (or Y) is held at the begin step's value, so the input list's steps stay
 * unchanged.
 */
using System;
using System.Collections;

using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.SMC4D.Internal.Mill.General
{
	/// <summary>
	/// Schräge X und Y Bewegungen alleweg in die A-Achse umlegen.
	/// </summary>
	public class Deflector
	{
		private SMCSettings mySettings;
		private Step        myBegin;

		/// <summary>
		/// aBegin fixes the X or Y value that every converted step keeps. Example: begin X = 5 and
		/// a step with X = 12 gives A = 12 and X = 5.
		/// </summary>
		public Deflector(SMCSettings aSettings, Step aBegin)
		{
			mySettings = aSettings;
			myBegin    = aBegin;
		}

		public ArrayList GetXToA(ArrayList aStepList)
		{
			ArrayList tStepList = new ArrayList(aStepList.Count);

			if (aStepList.Count > 0)
			{
				for (int n = 0; n < aStepList.Count; n++)
				{
					Step Step = (Step)((Step)aStepList[n]).Clone();

					Step.A = Step.X;
					Step.X = myBegin.X;

					tStepList.Add(Step);
				}
			}
			return tStepList;
		}

		public ArrayList GetYToA(ArrayList aStepList)
		{
			ArrayList tStepList = new ArrayList(aStepList.Count);

			if (aStepList.Count > 0)
			{
				for (int n = 0; n < aStepList.Count; n++)
				{
					Step Step = (Step)((Step)aStepList[n]).Clone();

					Step.A = Step.Y;
					Step.Y = myBegin.Y;

					tStepList.Add(Step);
				}
			}
			return tStepList;
		}
	}
}
