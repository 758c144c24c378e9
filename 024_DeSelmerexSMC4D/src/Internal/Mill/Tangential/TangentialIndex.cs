/*
 * Tracks, for the tangential pass, the list index of the latest pen-up step and of the latest
 * recorded pen-down position; the caller reads LastPDIndex - 1 == LastPUIndex as the pen having
 * just gone down.
 */
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.SMC4D.Internal.Mill.Tangential
{
    public class TangentialIndex
    {

		#region MemberVariables:
		private Step myLastPD = null;

        private int myPUIndex = -1;
        private int myPDIndex = -1;

        private bool myFirst = true;
		#endregion

		#region ConstructorDestructor:
		public TangentialIndex()
		{
		}
		#endregion

		#region Properties:
		public int LastPUIndex
        {
            get { return myPUIndex; }
        }
        public int LastPDIndex
        {
            get { return myPDIndex; }
        }
		#endregion

		#region ClassInterface:
		public void SetIndex(Step aStep, int aIndex)
        {
            if (aStep.Down)
            {
                if ((myLastPD == null) ||
                    (myLastPD.X != aStep.X || myLastPD.Y != aStep.Y))
                {
                    if (myLastPD != null)
                    {
                        // After a pen-up, the first down step is recorded and the next distinct
                        // position is skipped once, so the match with LastPUIndex holds for two
                        // down steps. Down steps at the recorded X and Y are ignored.
                        if (myFirst)
                        {
                            myFirst = false;
                            return;
                        }
                    }

                    myLastPD = (Step)aStep.Clone();
                    myPDIndex = aIndex;
                }
            }
            else
            {
                myFirst = true;
                myLastPD = null;
                myPUIndex = aIndex;
            }
        }

        /// <summary>
        /// Only the indices return to -1; the stored step and the first flag are kept.
        /// </summary>
        public void Reset()
        {
            myPUIndex = -1;
            myPDIndex = -1;
        }
		#endregion
    }
}
