/*
 * Holds per-axis scale factors for X, Y, Z and A plus one common factor, and a type that decides
 * which of them GetSelectedFactor and GetSelectedFactorXY return. Any type other than the single
 * or common one yields 1 on every axis.
 */
using System;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Settings
{
    /// <summary>
    /// Der Faktor wird im den Dialogeinstellungen genutzt
    /// </summary>
    [Serializable()]
    public class Factor
    {
        public const int C_FactorNone = 0;
        public const int C_FactorSingleXYZA = 1;
        public const int C_FactorXYZA = 2; // XYZA werden synchron behandelt

        /// <summary>
        /// Starts as none, so a new instance scales nothing.
        /// </summary>
        private int myType = C_FactorNone;

        private double myX = 1.0;
        private double myY = 1.0;
        private double myZ = 1.0;
        private double myA = 1.0;
        private double myXYZ = 1.0;
        private bool myResetFactor = true;

        public Factor()
        {
        }

        public Factor(PointD4D aXYZAPoint)
        {
            // A null point leaves every factor at 1.0 and the type at none.
            if (aXYZAPoint != null)
            {
                myX = aXYZAPoint.X;
                myY = aXYZAPoint.Y;
                myZ = aXYZAPoint.Z;
                myA = aXYZAPoint.A;

                // Only X, Y and Z decide the type; A is stored but not looked at here. (2, 2, 2,
                // 1) gives the common type with XYZ 2, (1, 1, 1, 5) gives none, and (1, 2, 1, 1)
                // gives single.
                if (myX == myY)
                    if (myX == myZ)
                        if (myX != 1.0)
                        {
                            myType = C_FactorXYZA;
                            myXYZ = myX;
                        }
                if ((myX == 1.0) && (myY == 1.0) && (myZ == 1.0))
                    myType = C_FactorNone;
                if ((myX != myY) || (myX != myZ))
                    myType = C_FactorSingleXYZA;
            }
        }

        public PointD4D GetSelectedFactor()
        {
            PointD4D myResult = new PointD4D(1, 1, 1, 1);
            switch (myType)
            {
                case C_FactorSingleXYZA:
                    myResult = new PointD4D(myX, myY, myZ, myA);
                    break;
                case C_FactorXYZA:
                    // With the common type A also gets the common factor, not the stored A.
                    myResult = new PointD4D(myXYZ, myXYZ, myXYZ, myXYZ);
                    break;
            }
            return myResult;
        }

        public PointD GetSelectedFactorXY()
        {
            PointD myResult = new PointD(1, 1);
            switch (myType)
            {
                case C_FactorSingleXYZA:
                    myResult = new PointD(myX, myY);
                    break;
                case C_FactorXYZA:
                    myResult = new PointD(myXYZ, myXYZ);
                    break;
            }
            return myResult;
        }

        public double X
        {
            get { return myX; }
            set { myX = value; }
        }
        public double Y
        {
            get { return myY; }
            set { myY = value; }
        }
        public double Z
        {
            get { return myZ; }
            set { myZ = value; }
        }
        public double A
        {
            get { return myA; }
            set { myA = value; }
        }
        public double XYZ
        {
            get { return myXYZ; }
            set { myXYZ = value; }
        }
        public int Type
        {
            get { return myType; }
            // Setting the type or any factor does not reclassify; the type stays as set.
            set { myType = value; }
        }
        public bool ResetFactor
        {
            get { return myResetFactor; }
            set { myResetFactor = value; }
        }
    }
}
