using System;
using System.IO;

using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.SMC4D.Mill
{
	/// <summary>
	/// One target point of a move: coordinates in mm (A in the unit of the job), the speed in mm/s
	/// to get there, or a wait in ms instead of a move, and the outputs to set.
	/// OutBytes[0]: relays 1 to 4 on bits 1, 2, 8, 16 and a stop (pause, M00) on bit 4;
	/// OutBytes[1]: relays 5 to 8 on bits 16 to 128; OutBytes[2]: the motor switch (MOT7) on
	/// bits 1 to 8 and relays 14 to 17 on bits 16 to 128.
	/// </summary>
	public class Step : ICloneable
	{
		/// <summary>
		/// Bytes of one step in a step file (see Write).
		/// </summary>
		public const int Length = 81;

		private double myX;
		private double myY;
		private double myZ;
		private double myA;
		private double myZ2;
		private double myA2;
		private double mySpeed;
		private int myWait;
		private byte[] myOutBytes = new byte[3];
		private byte myInByte;
		private int myID;
		private int myLineIndex;
		private int myRepeat;
		private int myIndex;
		private bool myDown;

		public Step()
		{
		}

		public Step(double aX, double aY, double aZ, double aA)
		{
			myX = aX;
			myY = aY;
			myZ = aZ;
			myA = aA;
		}

		/// <summary>
		/// aDown tells a cutting move (tool down) from a travel move.
		/// </summary>
		public Step(double aX, double aY, double aZ, double aA, bool aDown)
			: this(aX, aY, aZ, aA)
		{
			myDown = aDown;
		}

		public double X
		{
			get { return myX; }
			set { myX = value; }
		}

		public double Y
		{
			get { return myY; }
			set { myY = value; }
		}

		public double Z
		{
			get { return myZ; }
			set { myZ = value; }
		}

		public double A
		{
			get { return myA; }
			set { myA = value; }
		}

		public double Z2
		{
			get { return myZ2; }
			set { myZ2 = value; }
		}

		public double A2
		{
			get { return myA2; }
			set { myA2 = value; }
		}

		public double Speed
		{
			get { return mySpeed; }
			set { mySpeed = value; }
		}

		/// <summary>
		/// Wait in ms; a step with a wait makes no move.
		/// </summary>
		public int Wait
		{
			get { return myWait; }
			set { myWait = value; }
		}

		public byte[] OutBytes
		{
			get { return myOutBytes; }
			set { myOutBytes = value; }
		}

		/// <summary>
		/// Stop request of the step: the job halts after it until it is continued (bit 4: M00).
		/// </summary>
		public byte InByte
		{
			get { return myInByte; }
			set { myInByte = value; }
		}

		public int ID
		{
			get { return myID; }
			set { myID = value; }
		}

		/// <summary>
		/// Line of the program (or index of the polygon) the step was made from.
		/// </summary>
		public int LineIndex
		{
			get { return myLineIndex; }
			set { myLineIndex = value; }
		}

		public int Repeat
		{
			get { return myRepeat; }
			set { myRepeat = value; }
		}

		public int Index
		{
			get { return myIndex; }
			set { myIndex = value; }
		}

		public bool Down
		{
			get { return myDown; }
			set { myDown = value; }
		}

		/// <summary>
		/// Motor switch on the low four bits of OutBytes[2], e.g. 9 turns the Z drive to Z2.
		/// </summary>
		public byte MOT7
		{
			get { return (byte)(myOutBytes[2] & 0x0F); }
			set { myOutBytes[2] = (byte)((myOutBytes[2] & 0xF0) | (value & 0x0F)); }
		}

		public bool IsPause()
		{
			return ControlByte.IsOne(4, myOutBytes[0]);
		}

		public bool IsRelay1On() { return ControlByte.IsOne(1, myOutBytes[0]); }
		public bool IsRelay2On() { return ControlByte.IsOne(2, myOutBytes[0]); }
		public bool IsRelay3On() { return ControlByte.IsOne(8, myOutBytes[0]); }
		public bool IsRelay4On() { return ControlByte.IsOne(16, myOutBytes[0]); }
		public bool IsRelay5On() { return ControlByte.IsOne(0x10, myOutBytes[1]); }
		public bool IsRelay6On() { return ControlByte.IsOne(0x20, myOutBytes[1]); }
		public bool IsRelay7On() { return ControlByte.IsOne(0x40, myOutBytes[1]); }
		public bool IsRelay8On() { return ControlByte.IsOne(0x80, myOutBytes[1]); }

		public void SetRelay1(bool aOn) { myOutBytes[0] = Set(aOn, 1, myOutBytes[0]); }
		public void SetRelay2(bool aOn) { myOutBytes[0] = Set(aOn, 2, myOutBytes[0]); }
		public void SetRelay3(bool aOn) { myOutBytes[0] = Set(aOn, 8, myOutBytes[0]); }
		public void SetRelay4(bool aOn) { myOutBytes[0] = Set(aOn, 16, myOutBytes[0]); }
		public void SetRelay14(bool aOn) { SetRelay(aOn, 0x10); }
		public void SetRelay15(bool aOn) { SetRelay(aOn, 0x20); }
		public void SetRelay16(bool aOn) { SetRelay(aOn, 0x40); }
		public void SetRelay17(bool aOn) { SetRelay(aOn, 0x80); }

		/// <summary>
		/// Relays 14 to 17 by their bit (16 to 128) in OutBytes[2].
		/// </summary>
		public bool IsRelayOn(byte aRelay)
		{
			return ControlByte.IsOne(aRelay, myOutBytes[2]);
		}

		public void SetRelay(bool aOn, byte aRelay)
		{
			myOutBytes[2] = Set(aOn, aRelay, myOutBytes[2]);
		}

		private static byte Set(bool aOn, int aBit, byte aByte)
		{
			return aOn ? ControlByte.Or(aBit, aByte) : ControlByte.Reset(aBit, aByte);
		}

		/// <summary>
		/// A copy with its own OutBytes.
		/// </summary>
		public object Clone()
		{
			Step aClone = (Step)this.MemberwiseClone();
			aClone.myOutBytes = (byte[])myOutBytes.Clone();
			return aClone;
		}

		/// <summary>
		/// Writes the step as Length bytes.
		/// </summary>
		internal void Write(BinaryWriter aWriter)
		{
			aWriter.Write(myX);
			aWriter.Write(myY);
			aWriter.Write(myZ);
			aWriter.Write(myA);
			aWriter.Write(myZ2);
			aWriter.Write(myA2);
			aWriter.Write(mySpeed);
			aWriter.Write(myWait);
			aWriter.Write(myOutBytes, 0, 3);
			aWriter.Write(myInByte);
			aWriter.Write(myID);
			aWriter.Write(myLineIndex);
			aWriter.Write(myRepeat);
			aWriter.Write(myIndex);
			aWriter.Write(myDown);
		}

		internal static Step Read(BinaryReader aReader)
		{
			Step aStep = new Step();
			aStep.myX = aReader.ReadDouble();
			aStep.myY = aReader.ReadDouble();
			aStep.myZ = aReader.ReadDouble();
			aStep.myA = aReader.ReadDouble();
			aStep.myZ2 = aReader.ReadDouble();
			aStep.myA2 = aReader.ReadDouble();
			aStep.mySpeed = aReader.ReadDouble();
			aStep.myWait = aReader.ReadInt32();
			aStep.myOutBytes = aReader.ReadBytes(3);
			aStep.myInByte = aReader.ReadByte();
			aStep.myID = aReader.ReadInt32();
			aStep.myLineIndex = aReader.ReadInt32();
			aStep.myRepeat = aReader.ReadInt32();
			aStep.myIndex = aReader.ReadInt32();
			aStep.myDown = aReader.ReadBoolean();
			return aStep;
		}
	}
}
