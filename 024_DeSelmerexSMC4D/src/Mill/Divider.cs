/*
 * Splits one line's four per-axis deltas into equal steps. Set and SetAbs first reset all arrays,
 * then derive the step divisor DivValue from axis 0's delta and aDivCount. They store each axis's
 * whole per-step amount in PTC and its leftover fraction in Rest. Sum and NewRest are only zeroed
 * here and are left for callers to fill.
 */
using System;

namespace De.Selmerex.SMC4D.Internal.Mill.General {
    internal class Divider {
        float[] myRest = new float[4];
        float[] myNewRest = new float[4];
        float[] myPTC = new float[4];
        long[] mySum = new long[4];
        long myDivValue = 1;


        public float[] Rest { get { return myRest; } set { myRest = value; } }
        public float[] NewRest { get { return myNewRest; } set { myNewRest = value; } }
        public float[] PTC { get { return myPTC; } set { myPTC = value; } }
        public long[] Sum { get { return mySum; } set { mySum = value; } }
        public long DivValue { get { return myDivValue; } }


        public Divider() {
        }

        public void SetAbs(GeneralLine aGeneralLine, int aDivCount) {
            Clear();
            // The +1 keeps the divisor above zero for any positive aDivCount. For example,
            // Delta[0]=10 and aDivCount=3 give 10/3+1=4, so tmp=2.5, PTC[0]=2 and Rest[0]=0.5.
            myDivValue = Math.Abs(aGeneralLine.Delta[0]) / aDivCount +1;
            
            if (myDivValue != 0) {
                float tmp = Math.Abs((float)aGeneralLine.Delta[0] / (float)myDivValue );
                // The (int) cast truncates toward zero, so this splits tmp into a whole part and a
                // fraction below 1.
                myRest[0] = tmp - (int)tmp;
                myPTC[0] = (int)tmp;
                for (int i = 1; i < 4; i++) {
                    myPTC[i] = Math.Abs((float)aGeneralLine.Delta[i] / (float)myDivValue);
                    myRest[i] = myPTC[i] - (int)myPTC[i];
                    myPTC[i] = (int)myPTC[i];
                }
            }
        }
        public void Set(GeneralLine aGeneralLine, int aDivCount) {
            Clear();
            // Without the +1, a |Delta[0]| smaller than aDivCount yields 0, and every array then
            // stays cleared.
            myDivValue = Math.Abs(aGeneralLine.Delta[0]) / aDivCount;

            if (myDivValue != 0) {
                // Signs are kept here, so for negative deltas the truncated Rest is negative:
                // -10/3 gives PTC -3 and Rest ≈ -0.333.
                float tmp = (float)aGeneralLine.Delta[0] / (float)myDivValue;
                myRest[0] = tmp - (int)tmp;
                myPTC[0] = (int)tmp;
                for (int i = 1; i < 4; i++) {
                    myPTC[i] = (float)aGeneralLine.Delta[i] / (float)myDivValue;
                    myRest[i] = myPTC[i] - (int)myPTC[i];
                    myPTC[i] = (int)myPTC[i];
                }
            }
        }

        private void Clear() {
            for(int i=0;i<4;i++) {
                myRest[i] = 0;
                myPTC[i] = 0;
                mySum[i]=0;
                myNewRest[i]=0;
            }
            // Clear resets the divisor to 1, but Set and SetAbs overwrite it immediately
            // afterwards.
            myDivValue = 1;
        }
    


    }
}
