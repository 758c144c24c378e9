/*
 * Serialisable settings holding an on flag and four axis distances X, Y, Z and A, all 0 by
 * default. IsDistance reports whether any distance is non-zero, without looking at On.
 */
namespace De.Selmerex.CncGraF.Settings {

    #region using
    using System;
    #endregion

    #region public class MoveFromReferenceSwichSettings
    [Serializable()]
    public class MoveFromReferenceSwitchSettings {

        #region private member
        private bool myOn;
        private double myX;
        private double myY;
        private double myZ;
        private double myA;
        #endregion

        public MoveFromReferenceSwitchSettings() {
        }

        #region public
        public bool On {
            get {
                return myOn;
            }
            set {
                myOn = value;
            }
        }

        public double X {
            get {
                return myX;
            }
            set {
                myX = value;
            }
        }

        public double Y {
            get {
                return myY;
            }
            set {
                myY = value;
            }
        }

        public double Z {
            get {
                return myZ;
            }
            set {
                myZ = value;
            }
        }

        public double A {
            get {
                return myA;
            }
            set {
                myA = value;
            }
        }

        public bool IsDistance() {
            // Exact comparison, so even -0.001 counts as a distance; only all four exactly 0 gives
            // false.
            if (myX != 0 || myY != 0 || myZ != 0 || myA != 0) {
                return true;
            }
            return false;
        }
        #endregion

    }
    #endregion
}
