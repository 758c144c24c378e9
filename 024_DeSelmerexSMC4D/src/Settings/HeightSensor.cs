using System;

namespace De.Selmerex.SMC4D.Settings
{
	/// <summary>
	/// Height sensor (tool length sensor and scan probe): its input pins, its offset to the
	/// spindle and the hill, the safety height Z keeps above targets before moving in X/Y.
	/// </summary>
	[Serializable]
	public class HeightSensor
	{
		private int myHill = 5;
		private bool myHillOn = false;
		private double myHillDistanceLength = 0;
		private double mySensorOffsetX = 0;
		private double mySensorOffsetY = 0;
		private byte myMeasureToolPin = 4;
		private bool myMeasureToolPinInvert = false;
		private byte myScanAreaPin = 4;
		private bool myScanAreaPinInvert = false;

		public HeightSensor()
		{
		}

		public int Hill
		{
			get { return myHill; }
			set { myHill = value; }
		}

		public bool HillOn
		{
			get { return myHillOn; }
			set { myHillOn = value; }
		}

		public double HillDistanceLength
		{
			get { return myHillDistanceLength; }
			set { myHillDistanceLength = value; }
		}

		public double SensorOffsetX
		{
			get { return mySensorOffsetX; }
			set { mySensorOffsetX = value; }
		}

		public double SensorOffsetY
		{
			get { return mySensorOffsetY; }
			set { mySensorOffsetY = value; }
		}

		/// <summary>
		/// Input pin of the tool length sensor.
		/// </summary>
		public byte MeasureToolPin
		{
			get { return myMeasureToolPin; }
			set { myMeasureToolPin = value; }
		}

		public bool MeasureToolPinInvert
		{
			get { return myMeasureToolPinInvert; }
			set { myMeasureToolPinInvert = value; }
		}

		/// <summary>
		/// Input pin of the scan probe.
		/// </summary>
		public byte ScanAreaPin
		{
			get { return myScanAreaPin; }
			set { myScanAreaPin = value; }
		}

		public bool ScanAreaPinInvert
		{
			get { return myScanAreaPinInvert; }
			set { myScanAreaPinInvert = value; }
		}
	}
}
