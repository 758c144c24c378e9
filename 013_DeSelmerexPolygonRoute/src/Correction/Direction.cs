/*
 * Holds four signed byte values, X1, Y1, X2 and Y2, each starting at 1; Reset returns all four to
 * 1 so that one instance can be reused.
 */
namespace De.Selmerex.PolygonRoute.Correction
{
    public class Direction
    {
		public Direction()
		{
        }

        /// <summary>
        /// Must match the field initialisers below, so that a reset object equals a new one.
        /// </summary>
        public void Reset()
        {
            myX1 = 1;
            myY1 = 1;
            myX2 = 1;
            myY2 = 1;
        }

        private sbyte myX1 = 1;
        public sbyte X1
        {
            set { myX1 = value; }
            get { return myX1; }
        }

        private sbyte myY1 = 1;
        public sbyte Y1
        {
            set { myY1 = value; }
            get { return myY1; }
        }

        private sbyte myX2 = 1;
        public sbyte X2
        {
            set { myX2 = value; }
            get { return myX2; }
        }

        private sbyte myY2 = 1;
        public sbyte Y2
        {
            set { myY2 = value; }
            get { return myY2; }
        }
    }
}
