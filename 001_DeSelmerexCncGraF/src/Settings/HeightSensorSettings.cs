namespace De.Selmerex.CncGraF.Settings {

    #region using
    using System;
    #endregion

    #region public class HeightSensorSettings
    [Serializable()]
    public class HeightSensorSettings {

        #region private member
        private bool myCalibrated;
        private double myHeightZ;
        private double myTableHeightZ;
        #endregion

        public HeightSensorSettings() {
        }

        #region public
        public bool Calibrated {
            get { return myCalibrated; }
            set { myCalibrated = value; }
        } 

        /// <summary>
        /// Nulleinstellung des HeightSensor
        /// </summary>
        public double HeightZ {
            get { return myHeightZ; }
            set { myHeightZ = value; }
        }

        /// <summary>
        /// TableHeight bei der Kalibrierung
        /// </summary>
        public double TableHeightZ {
            get { return myTableHeightZ; }
            set { myTableHeightZ = value; }
        }

        /// <summary>
        /// Berechnet vom Tischnullpunkt aus, nicht wie die Kalibrierung von Oben.
        /// </summary>
        private double GetHeightMess() {
            // Sensor height measured from the table zero; for example HeightZ 50 and TableHeightZ
            // 10 give 40.
            return myHeightZ - myTableHeightZ;
        }

        /// <summary>
        /// liefert relativ zum Tischnullpunkt die Materialhöhe mit der Werkzeuglänge.
        /// </summary>
        public double GetMaterialHeight(double aZ, double aToolLength) {
            // For example aZ 5, measured height 40 and tool length 20 give 25.
            return aZ + GetHeightMess() - aToolLength;
        }

        /// <summary>
        ///  liefert relativ zum Tischnullpunkt die Werkzeugnullpunktsdifferenz
        /// </summary>
        public double GetZZero(double aMaterialThickness, double aToolLength) {
            // The result is rounded to float precision before being returned as a double.
            return (float)(aMaterialThickness - GetHeightMess() + aToolLength);
        }
        #endregion
    }
    #endregion
}
