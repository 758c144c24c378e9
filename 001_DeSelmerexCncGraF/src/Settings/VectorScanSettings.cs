/*
 * Holds vector scan options with their defaults: first scan point kept, repeat on, a scan lift of
 * 2.0 and a Z height of 20 for G00 moves. The properties only store and return values, with no
 * range checks.
 */
using System;

namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Zusammenfassung für VectorScanSettings.
	/// </summary>
	[Serializable]
	public class VectorScanSettings
	{
		private bool myIgnoreFirstScanPoint=false;
		private bool myRepeat=true;
		private float myScanLift=2.0F;
		private int myZHeightforG00=20;

		public VectorScanSettings()
		{
		}

		public bool IgnoreFirstScanPoint 
		{
			set 
			{
				myIgnoreFirstScanPoint = value;
			}
			get 
			{
				return myIgnoreFirstScanPoint;
			}
		}

		public bool Repeat 
		{
			set 
			{
				myRepeat = value;
			}
			get 
			{
				return myRepeat;
			}
		}

		public float ScanLift 
		{
			set 
			{
				myScanLift = value;
			}
			get 
			{
				return myScanLift;
			}
		}

		public int ZHeightforG00 
		{
			set 
			{
				myZHeightforG00=value;
			}
			get 
			{
				return myZHeightforG00;
			}
		}
	}
}
