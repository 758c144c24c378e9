/*
 * Serializable speed and relay pair; Speed starts at 0 and Relay at -1, and both are stored
 * unchecked.
 */
using System;

namespace De.Selmerex.CncGraF.Settings
{
	[Serializable]
	public class MotorLevel
	{
		private int mySpeed = 0;
		private int myRelay = -1;

		public MotorLevel()
		{
		}

		public int Speed
		{
			get
			{
				return mySpeed;
			}
			set 
			{
				mySpeed = value;
			}
		}

		public int Relay
		{
			get 
			{
				return myRelay;
			}
			set
			{
				myRelay = value;
			}
		}
	}
}
