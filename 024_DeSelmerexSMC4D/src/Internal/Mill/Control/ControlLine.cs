namespace De.Selmerex.SMC4D.Internal.Mill.Control
{
	/// <summary>
	/// One line of 16 control bytes (CKR) for the controller's job memory, and the step line it
	/// was made from.
	/// CKR[0]: direction bits (1 X minus, 2 Y plus, 4 Z plus, 128 A plus for a drive that is not
	/// inverted), 16 for a moving line, the leading axis on bits 32/64 (0 X, 32 Y, 64 Z, 96 A);
	/// a line without bit 16 waits CKR[11] ticks. CKR[1] speed, CKR[2] stop request, CKR[3] 128 +
	/// first output byte, CKR[4] 4 + second output byte, CKR[5] clock divider exponent,
	/// CKR[11] steps of the leading axis, CKR[12] to CKR[14] steps of the other axes in the order
	/// of PosDetector.
	/// </summary>
	public class ControlLine
	{
		public const int C_Length = 16;

		private byte[] myCKR = new byte[C_Length];
		private int myLineIndex;
		private int myRepeat;
		private int myID;

		public ControlLine()
		{
		}

		public byte[] CKR
		{
			get { return myCKR; }
		}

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

		public int ID
		{
			get { return myID; }
			set { myID = value; }
		}
	}
}
