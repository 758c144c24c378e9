using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Data-Structure for the Axis (X,Y,Z,A) Position-Coordinates.
	/// </summary>
	[Serializable]
	public class Point4D : ICloneable
	{
		/// <summary>
		/// Axis positions are stored as whole numbers only.
		/// </summary>
		int myX, myY, myZ, myA;

		public Point4D()
		{
		}

		/// <summary>
		/// The parameterless constructor leaves all four axes at zero.
		/// </summary>
		public Point4D(int aX, int aY, int aZ, int aA)
		{
			myX = aX;
			myY = aY;
			myZ = aZ;
			myA = aA;
		}
		#region ICloneable Member

		/// <summary>
		/// Erstellt ein Objekt als Kopie 
		/// </summary>
		/// <returns>Eine Objeklt Kopie.</returns>
		public object Clone()
		{
			// A shallow copy is a full copy here because every field is an int.
			return this.MemberwiseClone();
		}
		#endregion
		/// <summary>Eigenschaft des Point4D Objektes, X</summary>
		public int X
		{
			get{return myX;}
			set{myX = value;}
		}
		/// <summary>Eigenschaft des Point4D Objektes, Y</summary>
		public int Y
		{
			get{return myY;}
			set{myY = value;}
		}
		/// <summary>Eigenschaft des Point4D Objektes, Z</summary>
		public int Z
		{
			get{return myZ;}
			set{myZ = value;}
		}
		/// <summary>Eigenschaft des Point4D Objektes, A</summary>
		public int A
		{
			get{return myA;}
			set{myA = value;}
		}
	}
}
