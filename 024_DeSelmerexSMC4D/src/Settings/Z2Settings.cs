using System;

namespace De.Selmerex.SMC4D.Settings
{
	/// <summary>
	/// Second Z axis: on the A drive (On) or switched onto the Z drive (OnZ2toZ), its offset to the
	/// first spindle and the relay that runs its spindle.
	/// </summary>
	[Serializable]
	public class Z2Settings
	{
		private bool myOn = false;
		private bool myOnZ2toZ = false;
		private double myOffsetX = 0;
		private double myOffsetY = 0;
		private int myRelayForSpindleZ2 = 3;
		private bool myRelayOnForSpindleZ2 = false;
		private bool myRelayForSpindleZ2Invert = false;

		public Z2Settings()
		{
		}

		public bool On
		{
			get { return myOn; }
			set { myOn = value; }
		}

		public bool OnZ2toZ
		{
			get { return myOnZ2toZ; }
			set { myOnZ2toZ = value; }
		}

		public double OffsetX
		{
			get { return myOffsetX; }
			set { myOffsetX = value; }
		}

		public double OffsetY
		{
			get { return myOffsetY; }
			set { myOffsetY = value; }
		}

		/// <summary>
		/// Relay 1 to 8 of the Z2 spindle.
		/// </summary>
		public int RelayForSpindleZ2
		{
			get { return myRelayForSpindleZ2; }
			set { myRelayForSpindleZ2 = value; }
		}

		public bool RelayOnForSpindleZ2
		{
			get { return myRelayOnForSpindleZ2; }
			set { myRelayOnForSpindleZ2 = value; }
		}

		public bool RelayForSpindleZ2Invert
		{
			get { return myRelayForSpindleZ2Invert; }
			set { myRelayForSpindleZ2Invert = value; }
		}
	}
}
