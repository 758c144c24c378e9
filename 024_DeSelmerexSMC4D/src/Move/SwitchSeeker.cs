using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;

namespace De.Selmerex.SMC4D.Move
{
	/// <summary>
	/// Runs one axis onto a switch (reference switch, tool length sensor): with a ramp until the
	/// switch closes, then single steps back until it opens and single steps forward until it
	/// closes again, so the axis stands exactly where the switch closes. Travel counts the steps
	/// the controller made, with their signs.
	/// </summary>
	internal class SwitchSeeker : StepMove
	{
		/// <summary>
		/// Single steps per poll, so that one poll stays short.
		/// </summary>
		private const int C_StepsPerTick = 100;

		private const int C_Run = 0;
		private const int C_Back = 1;
		private const int C_Forward = 2;

		private LocationReader myReader;
		private Speed mySpeed;
		private GlobPosition myTravel = new GlobPosition();
		private int myAxis;
		private bool myPlus;
		private int myPin;
		private bool myInvert;
		private int myPhase;

		public SwitchSeeker(Connector aConnector)
			: base(aConnector)
		{
			myReader = new LocationReader(aConnector);
			mySpeed = new Speed(mySettings);
		}

		/// <summary>
		/// Steps made since the last ResetTravel.
		/// </summary>
		public GlobPosition Travel
		{
			get { return myTravel; }
		}

		public void ResetTravel()
		{
			myTravel.Reset();
		}

		/// <summary>
		/// Starts axis aAxis (X, Y, Z, A) in direction aPlus at aSpeed mm/s towards input aPin,
		/// which is on at level aInvert.
		/// </summary>
		public void Start(int aAxis, bool aPlus, double aSpeed, int aPin, bool aInvert)
		{
			myAxis = aAxis;
			myPlus = aPlus;
			myPin = aPin;
			myInvert = aInvert;
			myByteSpeed = mySpeed.GetSpeed(aAxis, aSpeed);
			myConnect.Reset();
			myReader.Reset();
			if (IsOn())
			{
				myPhase = C_Back;
			}
			else
			{
				myPhase = C_Run;
				RunStep(myAxis, myPlus, true);
			}
		}

		/// <summary>
		/// One poll; true when the axis stands at the switch.
		/// </summary>
		public bool Tick()
		{
			if (myPhase == C_Run)
			{
				Add(myReader.Get(myAxis, myPlus));
				if (!IsOn())
					return false;
				Halt();
				myPhase = C_Back;
			}
			for (int i = 0; i < C_StepsPerTick; i++)
			{
				if (myPhase == C_Back)
				{
					if (!IsOn())
					{
						myPhase = C_Forward;
						continue;
					}
					SingleStep(!myPlus);
				}
				else
				{
					if (IsOn())
						return true;
					SingleStep(myPlus);
				}
			}
			return false;
		}

		/// <summary>
		/// Stops the axis; its last steps are counted.
		/// </summary>
		public void Halt()
		{
			if (myPhase != C_Run)
				return;
			StepStop(myAxis);
			for (int i = 0; i < 100 && myConnect.IsBusy(); i++)
				System.Threading.Thread.Sleep(10);
			Add(myReader.Get(myAxis, myPlus));
		}

		private bool IsOn()
		{
			return myConnect.IsPinOn(myInvert, myPin);
		}

		private void SingleStep(bool aPlus)
		{
			RunStep(myAxis, aPlus, false);
			// the single step starts the counter again
			myReader.Reset();
			Add(myReader.Get(myAxis, aPlus));
		}

		private void Add(GlobPosition aDelta)
		{
			myTravel.X += aDelta.X;
			myTravel.Y += aDelta.Y;
			myTravel.Z += aDelta.Z;
			myTravel.A += aDelta.A;
		}
	}
}
