/*
 * Holds a depth and a count for one repetition setting, and Reset sets both back to zero.
 */
namespace De.Selmerex.CncGraF.SMC4D.Mill
{
	public class Repeat
    {
        private float myDepth;
        private int myNumber;

        public Repeat()
        {
        }
        /// <summary>
        /// MemberwiseClone yields a fully independent copy here because both fields are value
        /// types.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        public float Depth
        {
            get
            {
                return myDepth;
            }
            set
            {
                myDepth = value;
            }
        }
        public int Number
        {
            get
            {
                return myNumber;
            }
            set
            {
                myNumber = value;
            }
        }
        public void Reset()
        {
            myDepth = 0;
            myNumber = 0;
        }
    }
}
