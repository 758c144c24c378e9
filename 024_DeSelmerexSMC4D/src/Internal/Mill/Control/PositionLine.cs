/*
 * Holds one position record, X, Y, Z and A as doubles plus a line number, which can be copied with
 * Clone.
 */
using System;

namespace De.Selmerex.SMC4D.Internal.Mill.Control
{
    public class PositionLine : ICloneable
    {
        private int myLineNumber = 0;
        private double myX = 0;
        private double myY = 0;
        private double myA = 0;
        private double myZ = 0;

        public PositionLine()
        {
        }

        /// <summary>
        /// The float constructors set X, Y, Z and, in the second form, the line number; A stays 0
        /// until its setter is used.
        /// </summary>
        public PositionLine(float aX, float aY, float aZ)
        {
            this.myX = aX;
            this.myY = aY;

            this.myZ = aZ;
        }

        public PositionLine(float aX, float aY, float aZ, int aLineNumber)
        {
            this.myX = aX;
            this.myY = aY;

            this.myZ = aZ;

            this.myLineNumber = aLineNumber;
        }

        /// <summary>
        /// MemberwiseClone is enough here because every field is a value type, so the copy shares
        /// nothing with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public int LineNumber
        {
            get { return this.myLineNumber; }
            set { this.myLineNumber = value; }
        }
        public double X
        {
            get { return this.myX; }
            set { this.myX = value; }
        }
        public double Y
        {
            get { return this.myY; }
            set { this.myY = value; }
        }

        public double A
        {
            get { return this.myA; }
            set { this.myA = value; }
        }
        public double Z
        {
            get { return this.myZ; }
            set { this.myZ = value; }
        }
    }
}
