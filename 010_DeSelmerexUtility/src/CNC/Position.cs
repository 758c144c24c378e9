/*
 * Holds one machine position with its fields: a type code, X/Y/Z/A coordinates plus second Z2 and
 * A2 values, material height, tool length, a text label and a used flag. The constructors fill
 * different subsets of these fields and leave the rest at their defaults. Clone copies a position,
 * and Equals compares the coordinates and the type.
 */
namespace De.Selmerex.Utility.CNC {
	using System;
	using System.Xml.Serialization;
	using De.Selmerex.Utility;
	using De.Selmerex.Utility.Formulary;
	using De.Selmerex.Help;

	#region Position
	/// <summary>
	/// Summary description for Position.
	/// </summary>
	/// 
	[Serializable]
	public class Position : ICloneable {
		public const double C_DefaulInitialValue = 999.999;
		public enum TypeEnum { ParkPoint = 1, ToolMeasurePoint = 2, ZeroPoint = 3 }	// values of Type, as PositionAdmin tests them
		private bool myUsed;
		private int myType;
		private double myX;
		private double myY;
		private double myZ;
		private double myZ2;
		private double myA;
		private double myA2;
		private double myMaterialHeight;
		private double myToolLength;
		private string myText = "";
	
		public Position() {}

		public Position(int aType) {
			myType = aType;
		}

		/// <summary>
		/// Only X, Y, Z and A are taken from the point; Z2, A2, Text and Used keep their defaults
		/// of 0, "" and false.
		/// </summary>
		public Position(int aType, PointD4D aPointD4D) {
			myType = aType;
			myX = aPointD4D.X;
			myY = aPointD4D.Y;
			myZ = aPointD4D.Z;
			myA = aPointD4D.A;
		}


		public Position(int aType, double aX, double aY, double aZ, double aA)
		{
			myType		= aType;
			myX			= aX;
			myY			= aY;
			myZ			= aZ;
			myA			= aA;
		}


		public Position(int aType, double aX, double aY, double aZ, double aA, string aText, bool aUsed)
		{
			myType		= aType;
			myX			= aX;
			myY			= aY;
			myZ			= aZ;
			myA			= aA;
			myText		= aText;
			myUsed		= aUsed;
		}

		public static string Name { get { return "NameXXX"; } }

		/// <summary>
		/// Every field is a value type or an immutable string, so changing the copy never changes
		/// the original.
		/// </summary>
		public object Clone() { return this.MemberwiseClone(); }

		/// <summary>
		/// Only X, Y, Z, A and Type are compared, so two positions that differ only in Z2, A2,
		/// Text, Used, MaterialHeight or ToolLength count as equal.
		/// </summary>
		public bool Equals(object obj) {
			if (myX == ((Position)obj).X && myY == ((Position)obj).Y && myZ == ((Position)obj).Z && myA == ((Position)obj).A && myType == ((Position)obj).Type ) {
				return true;
			}
			return false;
		}

		public bool Used {	get { return myUsed;	} set { myUsed = value; }}
		public string Text { get { return myText; }	set { myText = value; }	}
		public int Type { get { return myType;	}	set { myType = value; }	}
		public double X { get { return myX; } set { myX = value; } }
		public double Y { get { return myY; } set { myY = value; } }
		public double Z { get { return myZ; } set { myZ = value; } }
		public double Z2 { get { return myZ2; } set { myZ2 = value; } }
		public double A { get { return myA; } set { myA = value; } }
		public double A2 { get { return myA2; } set { myA2 = value; } }


		public double MaterialHeight { get { return myMaterialHeight; } set { myMaterialHeight = value; } }
		public double ToolLength { get { return myToolLength; } set { myToolLength = value; } }
		
	}
	#endregion

}
