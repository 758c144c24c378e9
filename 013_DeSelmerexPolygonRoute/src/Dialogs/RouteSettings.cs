/*
 * Holds the routing and correction options, with defaults in the field initialisers, and copies
 * them to and from four dialog types. Each UpdateToDialog and UpdateToSettings pair moves a
 * different subset of options. Numbers go to the dialogs as text and are parsed on the way back.
 * Unit and Factor scale coordinates per axis: GetFile multiplies by Unit times Factor, and GetMM,
 * GetMMX and GetMMY divide by it.
 */
using System;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.PolygonRoute.Dialogs
{
    /// <summary>
    /// Serializable lets .NET formatters store every field, private ones included, so renaming or
    /// retyping fields changes what stored instances contain.
    /// </summary>
    [Serializable()]
    public class RouteSettings
    {
        private bool myMakeRound = false;
        private bool myIntersect = false;
        private int myIntersectType = 0;
        private Boolean mySynchronizeWithDirection = true;
        private bool myTurnRadiusCalculacion = true;
        private Boolean myRouteOn = true;
        private Boolean myCollisionMonitoring = true;
        private Boolean myRouteConnectOn = true;
        /// <summary>
        /// The join distance Group.Bind uses when RouteConnectOn is true.
        /// </summary>
        private Double myRouteConnectValue = 0.01;
        private Boolean mySmoothOn = true;
        /// <summary>
        /// Kept as a byte; GetSmoothFactor divides it by 1000, so the default 15 becomes 0.015.
        /// </summary>
        private Byte mySmoothFactor = 15;
        private Int32 myIntersectValue = 3;

        /// <summary>
        /// With Unit and both Factor axes at 1, the scaling methods leave coordinates unchanged.
        /// </summary>
        private double myUnit = 1;
        private PointD myFactor = new PointD(1, 1);

        public RouteSettings()
        {
        }

        public Boolean SynchronizeWithDirection
        {
            get { return mySynchronizeWithDirection; }
            set { mySynchronizeWithDirection = value; }
        }

        public Boolean TurnRadiusCalculacion
        {
            get { return myTurnRadiusCalculacion; }
            set { myTurnRadiusCalculacion = value; }
        }

        public Boolean MakeRound
        {
            get { return myMakeRound; }
            set { myMakeRound = value; }
        }

        public Boolean RouteOn
        {
            get { return myRouteOn; }
            set { myRouteOn = value; }
        }

        public Boolean CollisionMonitoring
        {
            get { return myCollisionMonitoring; }
            set { myCollisionMonitoring = value; }
        }

        public Boolean RouteConnectOn
        {
            get { return myRouteConnectOn; }
            set { myRouteConnectOn = value; }
        }

        public double RouteConnectValue
        {
            get { return myRouteConnectValue; }
            set { myRouteConnectValue = value; }
        }

        public Boolean SmoothOn
        {
            get { return mySmoothOn; }
            set { mySmoothOn = value; }
        }

        public Byte SmoothFactor
        {
            get { return mySmoothFactor; }
            set { mySmoothFactor = value; }
        }
        public double GetSmoothFactor()
        {
            return (double)mySmoothFactor / 1000.0;
        }

        public Boolean Intersect
        {
            get { return myIntersect; }
            set { myIntersect = value; }
        }

        public int IntersectType
        {
            get { return myIntersectType; }
            set { myIntersectType = value; }
        }

        public Int32 IntersectValue
        {
            get { return myIntersectValue; }
            set { myIntersectValue = value; }
        }

        public double Unit
        {
            get { return myUnit; }
            set { myUnit = value; }
        }

        public PointD Factor
        {
            get { return myFactor; }
            set { myFactor = value; }
        }

        public float GetMMX(float aNumber)
        {
            // Example: Unit 10 and Factor.X 1 turn 50 into 5. A zero Unit or Factor makes the
            // float division give infinity or NaN rather than throw.
            aNumber = aNumber / (float)(this.myUnit * this.myFactor.X);
            return aNumber;
        }

        public float GetMMY(float aNumber)
        {
            aNumber = aNumber / (float)(this.myUnit * this.myFactor.Y);
            return aNumber;
        }

        /// <summary>
        /// Changes the given polygon in place and returns that same object, so the caller's
        /// instance is scaled.
        /// </summary>
        public Polygon GetMM(Polygon aPolygon)
        {
            aPolygon.X = aPolygon.X / (float)(this.myUnit * this.myFactor.X);
            aPolygon.Y = aPolygon.Y / (float)(this.myUnit * this.myFactor.Y);
            return aPolygon;
        }

        /// <summary>
        /// The inverse of GetMM. Example: Unit 10 and Factor 1 turn X 5 into 50.
        /// </summary>
        public Polygon GetFile(Polygon aPolygon)
        {
            aPolygon.X = aPolygon.X * (float)(this.myUnit * this.myFactor.X);
            aPolygon.Y = aPolygon.Y * (float)(this.myUnit * this.myFactor.Y);
            return aPolygon;
        }

        /// <summary>
        /// This dialog carries smoothing, intersection, turn-radius and collision settings, but no
        /// route-connect values.
        /// </summary>
        public void UpdateToDialog(DlgRadiusSelected aDlgRadius)
        {
            aDlgRadius.SmoothFactor = mySmoothFactor;
            aDlgRadius.SmoothOn = mySmoothOn;
            aDlgRadius.Intersect = myIntersect;
            aDlgRadius.IntersectType = myIntersectType;
            aDlgRadius.IntersectValue = myIntersectValue.ToString();
            aDlgRadius.TurnRadiusCalculacion = myTurnRadiusCalculacion;
            aDlgRadius.CollisionMonitoring = myCollisionMonitoring;
        }

        public void UpdateToSettings(DlgRadiusSelected aDlgRadius)
        {
            mySmoothFactor = aDlgRadius.SmoothFactor;
            mySmoothOn = aDlgRadius.SmoothOn;
            myIntersect = aDlgRadius.Intersect;
            myIntersectType = aDlgRadius.IntersectType;
            // Int32.Parse throws FormatException on non-numeric text; the fields above have
            // already been copied by then and stay changed.
            myIntersectValue = Int32.Parse(aDlgRadius.IntersectValue);
            myTurnRadiusCalculacion = aDlgRadius.TurnRadiusCalculacion;
            myCollisionMonitoring = aDlgRadius.CollisionMonitoring;
        }

        /// <summary>
        /// Adds route connect and RouteOn. SynchronizeWithDirection is only read from this dialog,
        /// in UpdateToSettings.
        /// </summary>
        public void UpdateToDialog(DlgRadius aDlgRadius)
        {           
            aDlgRadius.SmoothOn = mySmoothOn;
            aDlgRadius.SmoothFactor = mySmoothFactor;
            aDlgRadius.Intersect = myIntersect;
            aDlgRadius.IntersectType = myIntersectType;
            aDlgRadius.IntersectValue = myIntersectValue.ToString();
            aDlgRadius.RouteConnect = myRouteConnectOn;
            aDlgRadius.RouteConnectValue = myRouteConnectValue.ToString();
            aDlgRadius.RouteOn = myRouteOn;
            aDlgRadius.CollisionMonitoring = myCollisionMonitoring;
        }

        public void UpdateToSettings(DlgRadius aDlgRadius)
        {
            mySmoothOn = aDlgRadius.SmoothOn;
            mySmoothFactor = aDlgRadius.SmoothFactor;
            myIntersect = aDlgRadius.Intersect;
            myIntersectType = aDlgRadius.IntersectType;
            myIntersectValue = Int32.Parse(aDlgRadius.IntersectValue);
            myRouteConnectOn = aDlgRadius.RouteConnect;
            // Commas become dots before StrToD, so a user's "0,05" arrives as "0.05".
            myRouteConnectValue = DllString.StrToD(aDlgRadius.RouteConnectValue.Replace(",", "."));
            myRouteOn = aDlgRadius.RouteOn;
            myCollisionMonitoring = aDlgRadius.CollisionMonitoring;
            mySynchronizeWithDirection = aDlgRadius.SynchronizeWithDirection;
        }

        /// <summary>
        /// The G-code dialog carries only smoothing and collision monitoring.
        /// </summary>
        public void UpdateToDialog(DlgRadiusGCode aDlgRadius)
        {
            aDlgRadius.SmoothFactor = mySmoothFactor;
            aDlgRadius.SmoothOn = mySmoothOn;            
            aDlgRadius.CollisionMonitoring = myCollisionMonitoring;
        }

        public void UpdateToSettings(DlgRadiusGCode aDlgRadius)
        {
            mySmoothFactor = aDlgRadius.SmoothFactor;
            mySmoothOn = aDlgRadius.SmoothOn;           
            myCollisionMonitoring = aDlgRadius.CollisionMonitoring;
        }

        /// <summary>
        /// The route dialog carries smoothing, MakeRound, route connect and RouteOn.
        /// </summary>
        public void UpdateToDialog(DlgRoute aDlgRoute)
        {
            aDlgRoute.SmoothOn = mySmoothOn;
            aDlgRoute.SmoothFactor = mySmoothFactor;
            aDlgRoute.MakeRound = myMakeRound;
            aDlgRoute.RouteConnect = myRouteConnectOn;
            aDlgRoute.RouteConnectValue = myRouteConnectValue.ToString();
            aDlgRoute.RouteOn = myRouteOn;         
        }

        public void UpdateToSettings(DlgRoute aDlgRoute)
        {
            mySmoothOn = aDlgRoute.SmoothOn;
            mySmoothFactor = aDlgRoute.SmoothFactor;
            myMakeRound = aDlgRoute.MakeRound; 
            myRouteConnectOn = aDlgRoute.RouteConnect;
            myRouteConnectValue = DllString.StrToD(aDlgRoute.RouteConnectValue.Replace(",", "."));
            myRouteOn = aDlgRoute.RouteOn;          
        }
    }
}
