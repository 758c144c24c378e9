/*
 * Represents one CNC path point as an object and maps it to and from a fixed 37-byte record. The
 * point holds X, Y, Z and A coordinates, a tool byte, three command bytes, speed, wait, ID, layer
 * and spindle speed. ToByteArray writes that record and the byte-array constructors read it back
 * through CreatePolygon, so both sides must use the same offset constants. The static methods read
 * or patch single fields inside such records, at the start of an array or at a given start index,
 * so callers can edit packed point buffers without building objects. Flags such as down, selected,
 * pause and the G41/G42 choice are stored as bit values in the command bytes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Parser;

namespace De.Selmerex.Utility.CNC
{
	[Serializable()]
	public class Polygon
	{
		#region field

		// START - Byte - positions in Polygon
		private const int	C_X_Pos = 0;
 		private const int	C_Y_Pos = 4;
 		private const int	C_Z_Pos = 8;
		/// <summary>
		/// Floats take four bytes each, so X, Y and Z fill offsets 0 to 11. The tool byte at 12 and
		/// the three command bytes at 13 to 15 come before the four-byte speed, A, wait and ID
		/// fields at 16 to 31.
		/// </summary>
		private const int	C_Txx_Pos = 12;
		private const int	C_Command1_Pos = 13;
		private const int	C_Command2_Pos = 14;
		private const int	C_Command3_Pos = 15;
		private const int	C_Speed_Pos = 16;
		private const int	C_A_Pos = 20;
		private const int	C_Wait_Pos = 24;
		private const int	C_ID_Pos = 28;
		/// <summary>
		/// LayerID is a single byte at 32 and spindle speed is a four-byte int at 33 to 36, which
		/// is why a full record is 37 bytes long.
		/// </summary>
		private const byte	C_LayerID = 32;
		private const byte	C_SpindleSpeed = 33;	// Drehzahl der Spindel

		// ENDE 
		public const int Length = 37;

		public const float C_NotUsedValue = -1e30f;

		private float myX;
		private float myY;
		private float myZ;
		private float myA;
		private byte myTx;
		/// <summary>
		/// Speed starts at -1 and ID at -1. Both keep these values when a short byte record does
		/// not reach their offsets.
		/// </summary>
		private float mySpeed = -1;
		/// <summary>
		/// Index 0 holds the down (128), selected (64) and pause (32) flags, and index 1 holds the
		/// G41 (1) and G42 (2) flags. Index 2 is only copied to and from records.
		/// </summary>
		private byte[] myCommands = new byte[3];
		private uint myWait = 0;
		private int myID = -1;
		private byte myLayerID = 0;
		private int mySpindleSpeed = 0;

		#endregion

		/// <summary>
		/// A new point starts with the down flag set; call SetUp to lift it.
		/// </summary>
		public Polygon() 
		{
			this.SetDown();
		}

		public Polygon(byte aT)
		{
			this.SetDown();
			myTx = aT;
		}

		public Polygon(float aX, float aY, float aZ, byte aT)
		{
			this.SetDown();
			myX = aX;
			myY = aY;
			myZ = aZ;
			myTx = aT;
		}

		/// <summary>
		/// Reads a record at offset 0. Unlike the other constructors it does not set the down flag;
		/// it takes every flag from the bytes.
		/// </summary>
		public Polygon(byte[] aBytes)
		{
			CreatePolygon(aBytes, 0);
		}

		public Polygon(byte[] aBytes, int aStartIndex)
		{
			CreatePolygon(aBytes,aStartIndex);
		}

		/// <summary>
		/// Each axis difference must be no larger than aTolerance, inclusive. With tolerance 0.01,
		/// a point that differs by 0.005 in X and 0.01 in A matches, while one that differs by 0.02
		/// in Z does not.
		/// </summary>
		public bool CompareXYZA(Polygon aPolygon, float aTolerance)
		{
			float aDX = Math.Abs(aPolygon.X - myX);
			float aDY = Math.Abs(aPolygon.Y - myY);
			float aDZ = Math.Abs(aPolygon.Z - myZ);
			float aDA = Math.Abs(aPolygon.A - myA);

			if(aDX <= aTolerance && aDY <= aTolerance && aDZ <= aTolerance && aDA <= aTolerance)
				return true;

			return false;
		}

		/// <summary>
		/// Uses exact float equality on all four axes; T, the flags and the other fields are not
		/// compared.
		/// </summary>
		public bool CompareXYZA(Polygon aPolygon)
		{
			if(aPolygon.X == myX && aPolygon.Y == myY && aPolygon.Z == myZ && aPolygon.A == myA)
				return true;

			return false;
		}

		public System.Drawing.PointF GetPointF()
		{
			return new PointF(myX, myY);
		}

		public De.Selmerex.Utility.Formulary.PointD GetPointD()
		{
			return new De.Selmerex.Utility.Formulary.PointD(myX, myY);
		}

		/// <summary>
		/// Casts the argument, so a non-Polygon throws InvalidCastException and null throws
		/// NullReferenceException. Besides the four axes it also needs the same tool byte and the
		/// same down flag.
		/// </summary>
		public bool EqualsXYZATDown(Object aObject)
		{			
			if(((Polygon)aObject).X==myX && ((Polygon)aObject).Y==myY && ((Polygon)aObject).Z==myZ && ((Polygon)aObject).A==myA && ((Polygon)aObject).T==myTx && ((Polygon)aObject).IsDown() == this.IsDown())
				return true;

			return false;
		}

		public bool EqualsXYZA(Object aObject)
		{			
			if(((Polygon)aObject).X==myX && ((Polygon)aObject).Y==myY && ((Polygon)aObject).Z==myZ && ((Polygon)aObject).A==myA)
				return true;

			return false;
		}

		/// <summary>
		/// Checks only X, Y and the tool byte, ignoring Z, A and the flags.
		/// </summary>
		public bool EqualsXYT(Object aObject)
		{			
			if(((Polygon)aObject).X==myX && ((Polygon)aObject).Y==myY && ((Polygon)aObject).T==myTx)
				return true;

			return false;
		}

		/// <summary>
		/// Builds fixed-width columns by padding each part with spaces and cutting the running text
		/// to 15, 30, 45 and so on up to 195 characters. C_Command3_Pos serves here only as the
		/// first width of 15, and a value longer than its column is cut by the next Substring.
		/// </summary>
		public override String ToString()
		{		
			String aText =  "X " + myX.ToString() + "                                                ";
			aText = aText.Substring(0,C_Command3_Pos);
			aText = aText + "Y " + myY.ToString() + "                                                      ";
			aText = aText.Substring(0,30);
			aText = aText + "Z " + myZ.ToString() + "                                                      ";
			aText = aText.Substring(0,45);
			aText = aText + "A " + myA.ToString() + "                                                      ";
			aText = aText.Substring(0,60);
			aText = aText + "T " + myTx.ToString() + "                                                     ";
			aText = aText.Substring(0,75);
			aText = aText + "Speed " + mySpeed.ToString() + "                                              ";
			aText = aText.Substring(0,90);
			// Only the first two command bytes appear in the text.
			aText = aText + "Commands " + myCommands[0].ToString() +" "+ myCommands[1].ToString() + "                                                             ";
			aText = aText.Substring(0,110);
			aText = aText + "Wait " + myWait.ToString() + "                                                ";
			aText = aText.Substring(0,135);
			aText = aText + "Down " + (IsDown().ToString()) + "                                              ";
			aText = aText.Substring(0,150);
			aText = aText + "ID " + myID + "                                                    ";
			aText = aText.Substring(0,165);
			aText = aText + "LayerID " + myLayerID.ToString() + "                                          ";
			aText = aText.Substring(0,180);
			aText = aText + "SpindleRotSpeed " + mySpindleSpeed.ToString() + "                             ";
			aText = aText.Substring(0,195);
			return aText;
		}

		/// <summary>
		/// Always reads the 16-byte fixed part: X, Y, Z, tool and the three command bytes. Each
		/// later field is read only if the array is longer than that field's offset, so shorter
		/// records keep the field defaults. For a 24-byte record at index 0, speed and A are read,
		/// while wait stays 0, ID -1, layer 0 and spindle speed 0.
		/// </summary>
		private void CreatePolygon(byte[] aBytes, int aStartIndex)
		{
			myX = BitConverter.ToSingle(aBytes, aStartIndex);
			myY = BitConverter.ToSingle(aBytes, aStartIndex+4);
			myZ = BitConverter.ToSingle(aBytes, aStartIndex+8);
			myTx = aBytes[aStartIndex+C_Txx_Pos];
			myCommands[0] = aBytes[aStartIndex+C_Command1_Pos];
			myCommands[1] = aBytes[aStartIndex+C_Command2_Pos];
			myCommands[2] = aBytes[aStartIndex+C_Command3_Pos];
			if(aBytes.Length>C_Speed_Pos)
				mySpeed = BitConverter.ToSingle(aBytes, aStartIndex+C_Speed_Pos);
			if(aBytes.Length>C_A_Pos)
				myA = BitConverter.ToSingle(aBytes, aStartIndex+C_A_Pos);
			if(aBytes.Length>C_Wait_Pos)
				myWait = BitConverter.ToUInt32(aBytes, aStartIndex+C_Wait_Pos);
			if(aBytes.Length>C_ID_Pos)
				myID = BitConverter.ToInt32(aBytes, aStartIndex+C_ID_Pos);
			if(aBytes.Length>C_LayerID)
				myLayerID = aBytes[aStartIndex+C_LayerID];
			if(aBytes.Length>C_SpindleSpeed)
				mySpindleSpeed = BitConverter.ToInt32(aBytes, aStartIndex+C_SpindleSpeed);
		}

		/// <summary>
		/// Reads the float at offset 0, adds aValue and writes the four bytes of the sum back in
		/// place, in the byte order BitConverter uses on this platform.
		/// </summary>
		public static void AddX(byte[] aBytes, float aValue)
		{
			int aIndex = C_X_Pos;			
			float aX = BitConverter.ToSingle(aBytes, aIndex);
			aX = aX + aValue;
			byte[] aTmp = BitConverter.GetBytes(aX);
			foreach(byte aByte in aTmp)
				aBytes[aIndex++] = aByte;				
			
		}
		
		public static void AddY(byte[] aBytes, float aValue)
		{
			int aIndex = C_Y_Pos;
			float aY = BitConverter.ToSingle(aBytes, aIndex);	
			aY = aY + aValue;
			byte[] aTmp = BitConverter.GetBytes(aY);			
			foreach(byte aByte in aTmp)
				aBytes[aIndex++] = aByte;						
		}

		/// <summary>
		/// Works like AddX above, but for a record that begins at aStartIndex inside a larger
		/// buffer. aIndex runs from 0 to 3 and is added to the start.
		/// </summary>
		public static void AddX(byte[] aBytes, float aValue, int aStartIndex)
		{
			int aIndex = C_X_Pos;			
			float aX = BitConverter.ToSingle(aBytes, aStartIndex+aIndex);
			aX = aX + aValue;
			byte[] aTmp = BitConverter.GetBytes(aX);
			foreach(byte aByte in aTmp)
				aBytes[aStartIndex+aIndex++] = aByte;						
		}
		
		public static void AddY(byte[] aBytes, float aValue, int aStartIndex)
		{
			int aIndex = C_Y_Pos;
			float aY = BitConverter.ToSingle(aBytes, aStartIndex+aIndex);	
			aY = aY + aValue;
			byte[] aTmp = BitConverter.GetBytes(aY);			
			foreach(byte aByte in aTmp)
				aBytes[aStartIndex+aIndex++] = aByte;						
		}

		/// <summary>
		/// Writes the layer byte of a record that starts at offset 0.
		/// </summary>
		public static void SetLayer(byte[] aBytes, byte aLayer)
		{
			aBytes[C_LayerID] = aLayer;
		}

		public static void SetID(byte[] aBytes, int aID)
		{
			ByteArray.Set(C_ID_Pos, aID, aBytes);
		}

		public static void SetID(byte[] aBytes, int aStartIndex, int aID)
		{
			ByteArray.Set(aStartIndex + C_ID_Pos, aID, aBytes);
		}

		public static float GetX(byte[] aBytes)
		{
			return BitConverter.ToSingle(aBytes, C_X_Pos);
		}
		
		/// <summary>
		/// X sits at offset 0 of the record, so the start index alone is the read position.
		/// </summary>
		public static float GetX(byte[] aBytes, int aStartIndex)
		{
			return BitConverter.ToSingle(aBytes, aStartIndex);
		}
		
		public static float GetY(byte[] aBytes)
		{
			return BitConverter.ToSingle(aBytes, C_Y_Pos);
		}
		
		public static float GetY(byte[] aBytes, int aStartIndex)
		{
			int aIndex = C_Y_Pos;
			return BitConverter.ToSingle(aBytes, aStartIndex+aIndex);
		}

		public static float GetZ(byte[] aBytes)
		{
			return BitConverter.ToSingle(aBytes, C_Z_Pos);
		}

		public static float GetZ(byte[] aBytes, int aStartIndex)
		{
			int aIndex = C_Z_Pos;
			return BitConverter.ToSingle(aBytes, aStartIndex+aIndex);
		}

		/// <summary>
		/// Returns 0 without reading when the array is not longer than 20 bytes and so cannot hold
		/// A.
		/// </summary>
		public static float GetA(byte[] aBytes)
		{
			if(aBytes.Length>C_A_Pos)
				return BitConverter.ToSingle(aBytes, C_A_Pos);
			return 0;
		}
		
		public static float GetA(byte[] aBytes, int aStartIndex)
		{
			if(aBytes.Length>C_A_Pos)				
				return BitConverter.ToSingle(aBytes, aStartIndex+C_A_Pos);
			return 0;
		}

		/// <summary>
		/// Returns 0 when the array is not longer than 16 bytes, which differs from the -1 default
		/// a Polygon object gets.
		/// </summary>
		public static float GetSpeed(byte[] aBytes, int aStartIndex)
		{
			if(aBytes.Length>C_Speed_Pos)	
				return BitConverter.ToSingle(aBytes, aStartIndex+C_Speed_Pos);
			return 0;
		}

		public static float GetSpeed(byte[] aBytes)
		{
			if(aBytes.Length>C_Speed_Pos)	
				return BitConverter.ToSingle(aBytes, C_Speed_Pos);
			return 0;
		}

		public static byte GetTx(byte[] aBytes)
		{
			return aBytes[C_Txx_Pos];
		}

		public static byte GetTx(byte[] aBytes, int aStartIndex)
		{
			return aBytes[aStartIndex+C_Txx_Pos];
		}

		public static int GetID(byte[] aBytes,int aStartIndex)
		{
			return BitConverter.ToInt32(aBytes, aStartIndex+C_ID_Pos);
		}

		/// <summary>
		/// Sets or clears the 64 flag of the first command byte, the same flag that IsSelected
		/// reads.
		/// </summary>
		public static void Select(byte[] aBytes, bool aSelect)
		{
			if(aSelect)
				aBytes[C_Command1_Pos]=BitNr.Or(64,aBytes[C_Command1_Pos]);
			else
				aBytes[C_Command1_Pos]=BitNr.Reset(64, aBytes[C_Command1_Pos]);
		}

		/// <summary>
		/// Copies aBytes.Length bytes from aNewBytes into aBytes in place, so aNewBytes must be at
		/// least as long. Existing references to aBytes then see the new content.
		/// </summary>
		public static void Set(byte[] aBytes, byte[] aNewBytes)
		{
			for(int i=0;i<aBytes.Length;i++)
				aBytes[i] = aNewBytes[i];
		}

		/// <summary>
		/// Writes the four bytes of aX at offsets 0 to 3.
		/// </summary>
		public static void SetX(byte[] aBytes, float aX)
		{
			byte[] aFloat = BitConverter.GetBytes(aX);
			for(int i=0;i<aFloat.Length;i++) aBytes[i] = aFloat[i];
		}
		
		public static void SetX(byte[] aBytes, int aStartIndex, float aX)
		{
			byte[] aFloat = BitConverter.GetBytes(aX);
			for(int i=0;i<aFloat.Length;i++) aBytes[aStartIndex+i] = aFloat[i];
		}

		/// <summary>
		/// Y goes to offsets 4 to 7, and below it Z goes to 8 to 11, matching C_Y_Pos and C_Z_Pos.
		/// </summary>
		public static void SetY(byte[] aBytes, float aY)
		{
			byte[] aFloat = BitConverter.GetBytes(aY);
			for(int i=0;i<aFloat.Length;i++) aBytes[i+4] = aFloat[i];
		}

		public static void SetY(byte[] aBytes, int aStartIndex, float aY)
		{
			byte[] aFloat = BitConverter.GetBytes(aY);
			for(int i=0;i<aFloat.Length;i++) aBytes[aStartIndex+i+4] = aFloat[i];
		}
		public static void SetZ(byte[] aBytes, float aZ)
		{
			byte[] aFloat = BitConverter.GetBytes(aZ);
			for(int i=0;i<aFloat.Length;i++) aBytes[i+8] = aFloat[i];
		}

		public static void SetZ(byte[] aBytes, int aStartIndex, float aZ)
		{
			byte[] aFloat = BitConverter.GetBytes(aZ);
			for(int i=0;i<aFloat.Length;i++) aBytes[aStartIndex+i+8] = aFloat[i];
		}

		public static void SetA(byte[] aBytes, float aA)
		{
			byte[] aFloat = BitConverter.GetBytes(aA);
			for(int i=0;i<aFloat.Length;i++) aBytes[i+C_A_Pos] = aFloat[i];
		}
		
		public static void SetA(byte[] aBytes, int aStartIndex, float aA)
		{
			byte[] aFloat = BitConverter.GetBytes(aA);
			for(int i=0;i<aFloat.Length;i++) aBytes[aStartIndex+i+C_A_Pos] = aFloat[i];
		}
		
		/// <summary>
		/// Clears the 128 flag of the first command byte, the flag that IsDown reads.
		/// </summary>
		public static void SetUp(byte[] aBytes)
		{
			aBytes[C_Command1_Pos] = BitNr.Reset(128,aBytes[C_Command1_Pos]);
		}
		
		public static void SetDown(byte[] aBytes)
		{
			aBytes[C_Command1_Pos] = BitNr.Or(128,aBytes[C_Command1_Pos]);
		}
		
		public static void SetTx(byte[] aBytes, byte aTxx)
		{
			aBytes[C_Txx_Pos] = aTxx;
		}

		public static void SetTx(byte[] aBytes, int aStartIndex, byte aTxx)
		{
			aBytes[aStartIndex+C_Txx_Pos] = aTxx;
		}

		public static bool IsDown(byte[] aBytes, int aStartIndex)
		{
			return BitNr.IsOne(128, aBytes[aStartIndex+C_Command1_Pos]);
		}
		
		public static bool IsDown(byte[] aBytes)
		{
			return BitNr.IsOne(128, aBytes[C_Command1_Pos]);
		}
		
		public static bool IsSelected(byte[] aBytes)
		{
			return BitNr.IsOne(64, aBytes[C_Command1_Pos]);
		}

		public static bool IsSelected(byte[] aBytes, int aStartIndex)
		{
			return BitNr.IsOne(64, aBytes[aStartIndex+C_Command1_Pos]);
		}

		/// <summary>
		/// Allocates a full 37-byte record and writes every field at its offset. The result
		/// therefore always carries the optional fields that CreatePolygon may skip when reading.
		/// </summary>
		public byte[] ToByteArray()
		{
			byte[] aPolygonAsByte = new byte[Length];
			ByteArray.Set( C_X_Pos, myX, aPolygonAsByte);
			ByteArray.Set( C_Y_Pos, myY, aPolygonAsByte);
			ByteArray.Set( C_Z_Pos, myZ, aPolygonAsByte);
			ByteArray.Set( C_A_Pos, myA, aPolygonAsByte);
			aPolygonAsByte[C_Txx_Pos] = myTx; // Tool			
			ByteArray.Set( C_Speed_Pos, mySpeed, aPolygonAsByte);
			aPolygonAsByte[C_Command1_Pos] = myCommands[0];
			aPolygonAsByte[C_Command2_Pos] = myCommands[1];
			aPolygonAsByte[C_Command3_Pos] = myCommands[2];
			ByteArray.Set( C_Wait_Pos, myWait, aPolygonAsByte);
			ByteArray.Set( C_ID_Pos, myID, aPolygonAsByte);
			aPolygonAsByte[C_LayerID]=myLayerID;
			ByteArray.Set( C_SpindleSpeed, mySpindleSpeed, aPolygonAsByte);
			return aPolygonAsByte;
		}

		/// <summary>
		/// Copies by writing a record and reading it back, which gives the clone its own command
		/// array instead of sharing this one.
		/// </summary>
		public Polygon Clone()
		{
			return new Polygon(ToByteArray());
		}

		public void SetXY(PointF aPointF)
		{
			myX = aPointF.X;
			myY = aPointF.Y;
		}
		
		public void SetDown()
		{
			myCommands[0]=BitNr.Or(128,myCommands[0]);
		}
		
		public void SetUp()
		{
			myCommands[0]=BitNr.Reset(128,myCommands[0]);
		}

		/// <summary>
		/// Clears both the 1 and the 2 flag of command byte 1.
		/// </summary>
		public void SetG40()
		{
			myCommands[1]=BitNr.Reset(1,myCommands[1]);
			myCommands[1]=BitNr.Reset(2,myCommands[1]);
		}

		/// <summary>
		/// Sets only flag 1 and leaves flag 2 as it is. GetG4142 checks flag 1 first, so when both
		/// flags are set it reports 1.
		/// </summary>
		public void SetG41()
		{
			myCommands[1]=BitNr.Or(1,myCommands[1]);
		}

		public void SetG42()
		{
			myCommands[1]=BitNr.Or(2,myCommands[1]);
		}

		/// <summary>
		/// Reads the second command byte of the record and returns 1 when flag 1 is set, 2 when
		/// flag 2 is set and 0 when neither is.
		/// </summary>
		public static int GetG4142(byte[] aBytes)
		{
			if(BitNr.IsOne(1, aBytes[C_Command2_Pos])) 
				return 1;
			if(BitNr.IsOne(2, aBytes[C_Command2_Pos]))
				return 2;
			return 0;
		}

		public int GetG4142()
		{
			if(BitNr.IsOne(1, myCommands[1])) return 1;
			if(BitNr.IsOne(2, myCommands[1])) return 2;
			return 0;
		}

		public bool IsDown()
		{
			return BitNr.IsOne(128, myCommands[0]);	
		}

		public void Select(bool aTrue)
		{
			if(aTrue)
				myCommands[0]=BitNr.Or(64, myCommands[0]);
			else
				myCommands[0]=BitNr.Reset(64, myCommands[0]);
		}

		public bool IsSelected()
		{
			return BitNr.IsOne(64, myCommands[0]);	
		}


		/// <summary>
		/// Uses the 32 flag of command byte 0.
		/// </summary>
		public void Pause(bool aTrue)
		{
			if(aTrue)
				myCommands[0]=BitNr.Or(32, myCommands[0]);
			else
				myCommands[0]=BitNr.Reset(32, myCommands[0]);
		}

		public bool IsPause()
		{
			return BitNr.IsOne(32, myCommands[0]);	
		}

		/// <summary>
		/// Edits the same flag inside a record at aStartIndex; the overload without a start index
		/// passes 0.
		/// </summary>
		public static void Pause(bool aTrue, byte[] aBytes, int aStartIndex)
		{
			if(aTrue)
				aBytes[aStartIndex + C_Command1_Pos]=BitNr.Or(32, aBytes[aStartIndex + C_Command1_Pos]);
			else
				aBytes[aStartIndex + C_Command1_Pos]=BitNr.Reset(32, aBytes[aStartIndex + C_Command1_Pos]);
		}

		public static void Pause(bool aTrue, byte[] aBytes)
		{								 
			Pause(aTrue, aBytes, 0);
		}

		public static bool IsPause(byte[] aBytes, int aStartIndex)
		{
			return BitNr.IsOne(32, aBytes[aStartIndex + C_Command1_Pos]);	
		}

		public static bool IsPause(byte[] aBytes)
		{
			return IsPause(aBytes, 0);	
		}

		public float Speed
		{
			get { return mySpeed; }
			set { mySpeed = value; }
		}
		/// <summary>
		/// The setter stores the caller's array itself, so later changes to that array show up
		/// here. ToByteArray reads indexes 0 to 2 of it.
		/// </summary>
		public byte[] Commands
		{
			get { return myCommands; }
			set { myCommands = value; }
		}
		public float X
		{
			get { return myX; }
			set { myX = value; }
		}
		public float Y
		{
			get { return myY; }
			set { myY = value; }
		}
		public float Z
		{
			get { return myZ; }
			set { myZ = value; }
		}
		public float A
		{
			get { return myA; }
			set { myA = value; }
		}
		public byte T
		{
			get { return myTx; }
			set { myTx = value; }
		}
		public uint Wait
		{
			get { return myWait; }
			set { myWait = value; }
		}
		public int ID
		{
			get { return myID; }
			set { myID = value; }
		}
		public byte LayerID
		{
			get { return myLayerID; }
			set { myLayerID = value; }
		}
		public int SpindleSpeed
		{
			get { return mySpindleSpeed; }
			set { mySpindleSpeed = value; }
		}

	}
}
