/*
 * Builds the next machine step by cloning the previous one, setting its four axes and speed,
 * zeroing Wait and InByte, and advancing LineIndex by one.
 */
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.CncGraF.SMC4D.Macros {
	public class Vector {
		public Vector() {
		}

		public Step GetVector(float aX, float aY, float aZ, float aA, float aSpeed, Step aLast) {
			Step myStep = (Step)aLast.Clone();
			myStep.X = aX;
			myStep.Y = aY;
			myStep.Z = aZ;
			myStep.A = aA;
			myStep.Wait = 0;
			myStep.InByte = 0;
			myStep.Speed = aSpeed;
			myStep.LineIndex += 1;
			return myStep;
		}
	}
}
