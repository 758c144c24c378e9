using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Grf4
{
	/// <summary>
	/// Lets a reader expose the loaded data without callers depending on the concrete reader type.
	/// </summary>
	public interface I_GrfData
	{
		Grf4Data Grf4Data
		{
			get;
		}
    }

    /// <summary>
    /// Hauptklasse der Grf.
    /// </summary>
    public class Grf4Data
    {
        private int myFactorType;

        /// <summary>
        /// The radius-correction list is built with Dimension.Level2D, while vectors and drills use the
        /// default constructor.
        /// </summary>
        private De.Selmerex.Utility.CNC.PolygonList myRadiusCorrection = new De.Selmerex.Utility.CNC.PolygonList(De.Selmerex.Utility.CNC.Dimension.Level2D);
        private De.Selmerex.Utility.CNC.PolygonList myVectors = new De.Selmerex.Utility.CNC.PolygonList();
        private De.Selmerex.Utility.CNC.PolygonList myDrills = new De.Selmerex.Utility.CNC.PolygonList();

        private De.Selmerex.Utility.Formulary.PointD4D myFactor = new PointD4D();
        private De.Selmerex.Utility.Formulary.PointD3D myOffset = new PointD3D();
        /// <summary>
        /// Defaults to 1 so data read without a Unit element keeps its values unscaled.
        /// </summary>
        private double myUnit = 1;
        /// <summary>
        /// Zero, Factor and Offset start as new points, so a file missing those header elements
        /// still leaves them non-null.
        /// </summary>
        private De.Selmerex.Utility.Formulary.PointD4D myZero = new PointD4D();

        /// <summary>
		/// Standardkonstruktor
		/// </summary>
		public Grf4Data()
		{
		}

        /// <summary>
        /// Veektorliste für Rdiuskorrektur.
        /// </summary>
        public De.Selmerex.Utility.CNC.PolygonList RadiusCorrection
        {
            get
            {   
                return myRadiusCorrection;
            }
            // The setters replace the whole list; the reader assigns freshly built lists here,
            // dropping the defaults.
            set
            {   myRadiusCorrection = value;
            }
        }

        /// <summary>
        /// Vektorliste für Fahrvektoren.
        /// </summary>
        public De.Selmerex.Utility.CNC.PolygonList Vectors
        {
            get
            {   
                return myVectors;
            }
            set
            {   myVectors = value;
            }
        }

        /// <summary>
        /// Bohrliste.
        /// </summary>
        public De.Selmerex.Utility.CNC.PolygonList Drills
        {
            get
            {   
                return myDrills;
            }
            set
            {   myDrills = value;
            }
        }

        /// <summary>
        /// Faktor zur Rotation und Skalierung der Daten im CNC-Editor.
        /// </summary>
        public De.Selmerex.Utility.Formulary.PointD4D  Factor
        {
            get
            {   
                return myFactor;
            }
            set
            {   myFactor = value;
            }
        }

        /// <summary>
        /// Richtung, mit der der Faktor gedreht wurde.
        /// </summary>
        public int FactorType
        {
            get
            {   
                return myFactorType;
            }
            set
            {   myFactorType = value;
            }
        }

        /// <summary>
        /// Offset der Grf-Daten.
        /// </summary>
        public De.Selmerex.Utility.Formulary.PointD3D  Offset
        {
            get
            {   
                return myOffset;
            }
            set
            {   myOffset = value;
            }
        }

        /// <summary>
        /// Umrechnung der Grf-Daten auf mm, falls Grafik nicht in mm ist.
        /// </summary>
        public double Unit
        {
            get
            {   
                return myUnit;
            }
            set
            {   myUnit = value;
            }
        }

        /// <summary>
        /// Nullpunkt des Teils.
        /// </summary>
        public De.Selmerex.Utility.Formulary.PointD4D  Zero
        {
            get
            {   
                return myZero;
            }
            set
            {   myZero = value;
            }
        }

    }
}
