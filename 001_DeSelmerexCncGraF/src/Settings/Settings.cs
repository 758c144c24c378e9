/*
 * Holds two serializable settings classes. TeachInSettings keeps an HPGL spline flag and a DIN
 * spline flag, both false by default. InsertSettings keeps an insert position, starting at (0, 0),
 * and an OriginalPosition flag. Every property stores and returns its value without validation.
 */
using System;
using System.Drawing;

namespace De.Selmerex.CncGraF.Settings
{
    [Serializable()]
    public class TeachInSettings
    {
        #region Description
        /// <summary>
        ///  Settings der TeachIn_Programmierung
        /// </summary>
        #endregion

        #region Members and Constructors
        private bool myHpglSpline;
        private bool myDINSpline;

        public TeachInSettings()
        {
        }
        #endregion
        #region Properties
        public bool HpglSpline
        {
            set
            {
                myHpglSpline = value;
            }
            get
            {
                return myHpglSpline;
            }
        }
        public bool DINSpline
        {
            set
            {
                myDINSpline = value;
            }
            get
            {
                return myDINSpline;
            }
        }

        #endregion
    }
    [Serializable()]
    public class InsertSettings
    {
        #region Members and Constructors
        /// <summary>
        /// PointF is a value type, so the Position getter returns a copy. Changing X or Y on that
        /// copy leaves the stored point unchanged; assign a whole new PointF instead.
        /// </summary>
        private PointF myInsert = new PointF(0, 0);
        private bool myOriginalPosition;

        public InsertSettings()
        {
        }
        #endregion
        #region Properties
        public PointF Position
        {
            set
            {
                myInsert = value;
            }
            get
            {
                return myInsert;
            }
        }
        public bool OriginalPosition
        {
            set
            {
                myOriginalPosition = value;
            }
            get
            {
                return myOriginalPosition;
            }
        }

        #endregion
    }
}
