using System.Drawing;

// 	Berechnet den Abstand von einem Punkt und einer Linie
// 	Wenn der Abstand kleiner als Fang ist, wird wahr zurückgegeben

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Checks whether a point lies within Fang of a line. Distance is updated only when the result
	/// is true.
	/// </summary>
	public class DistancePointLine
		{
		double myFang;
		double myDistance;
		DistancePointStraightLine myDistancePointStraightLine
			= new DistancePointStraightLine();
			
			
		public DistancePointLine()
			{
			}

		public DistancePointLine(double aFang)
			{
			myFang = aFang;
			}
		
		public double Fang
			{
			get {return myFang;}
			set {myFang = value;}
			}
		
		public double Distance 
			{
			get {return myDistance;}
			set {myDistance = value;}
			}
			
		/// <summary>
		/// Ermitteln, ob der Abstand zwischen Linie (aP1,aP2) 
		/// und aPoint zu NAh ist (kleiner als Fang)
		/// </summary>
		/// <param name="aP1"></param>
		/// <param name="aP2"></param>
		/// <param name="aPoint"></param>
		/// <returns></returns>	
		public bool ISNearLine(PointF aP1, PointF aP2, PointF aPoint)
			{
			// The bounding box corners define the regions checked below. The distance is
			// measured to the straight line through the endpoints.
			PointF myMinPoint = MathEx.GetMinXY(aP1,aP2);
			PointF myMaxPoint = MathEx.GetMaxXY(aP1,aP2);
				
			double myDistance = DistancePointStraightLine.Get(
				aP1,aP2, aPoint);
							
			if (myDistance < myFang)
				{
				// Each branch accepts one region relative to the box. Points in a corner region
				// are never accepted.
				if (aPoint.X < myMinPoint.X && aPoint.X < myMaxPoint.X
					&& aPoint.Y > myMinPoint.Y && aPoint.Y < myMaxPoint.Y)
						{
						this.myDistance = myDistance;
						return true;
						}
						
				if (aPoint.X > myMinPoint.X && aPoint.X > myMaxPoint.X
					&& aPoint.Y > myMinPoint.Y && aPoint.Y < myMaxPoint.Y)
						{
						this.myDistance = myDistance;
						return true;
						}
				
				if (aPoint.X > myMinPoint.X && aPoint.X < myMaxPoint.X
					&& aPoint.Y > myMinPoint.Y && aPoint.Y > myMaxPoint.Y)
						{
						this.myDistance = myDistance;
						return true;
						}
						
				if (aPoint.X > myMinPoint.X && aPoint.X < myMaxPoint.X
					&& aPoint.Y < myMinPoint.Y && aPoint.Y < myMaxPoint.Y)
						{
						this.myDistance = myDistance;
						return true;
						}
						
				if (aPoint.X >= myMinPoint.X && aPoint.X <= myMaxPoint.X
					&& aPoint.Y >= myMinPoint.Y && aPoint.Y <= myMaxPoint.Y)
						{
						this.myDistance = myDistance;
						return true;
						}
				}
			return false;
			}
		}
}
