using System;

namespace De.Selmerex.Utility.Formulary
{
	[Serializable]
	public class Point3D : ICloneable
	{
		/// <summary>
		/// Coordinates are whole numbers only.
		/// </summary>
		int myX, myY, myZ;

		public Point3D()
		{
		}

		public Point3D(int aX, int aY, int aZ)
		{
			myX = aX;
			myY = aY;
			myZ = aZ;
		}
		#region ICloneable Member

		/// <summary>
		/// Erstellt ein Objekt als Kopie 
		/// </summary>
		/// <returns>Eine Objeklt Kopie.</returns>
		public object Clone()
		{
			// A shallow copy is enough because all fields are value types.
			return this.MemberwiseClone();
		}
		#endregion
		/// <summary>Eigenschaft des Point3D Objektes, X</summary>
		public int X
		{
			get{return myX;}
			set{myX = value;}
		}
		/// <summary>Eigenschaft des Point3D Objektes, Y</summary>
		public int Y
		{
			get{return myY;}
			set{myY = value;}
		}
		/// <summary>Eigenschaft des Point3D Objektes, Z</summary>
		public int Z
		{
			get{return myZ;}
			set{myZ = value;}
		}
	}
}
