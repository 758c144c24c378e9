using System.Threading;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Messages;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Move
{
	/// <summary>
	/// Moves one axis, or X and Y together, by hand: with an interval of 0 the axis runs with a
	/// ramp until Stop, with an interval it makes one step per interval until Stop. The steps the
	/// controller counts are added to the absolute and relative position while the move runs.
	/// Monitored travel ends and restricted areas (which do not allow manual moves) stop the move
	/// with status StepEnd. The status event reports only such stops and errors.
	/// </summary>
	public class ManualMove : StepMove
	{
		public delegate void SMCStatusEventHandler(object source, SMCStatusEventArgs e);
		public event SMCStatusEventHandler OnSMCStatusEventHandler;

		private const int C_ReadInterval = 50;
		/// <summary>
		/// After Stop the drive brakes on its ramp; polls of 10 ms until it rests.
		/// </summary>
		private const int C_BrakePolls = 100;

		private GlobPosition myAbsolut;
		private GlobPosition myRelativ;
		private LocationReader myReader;
		private Monitoring myMonitoring;
		private Speed mySpeed;
		private Runner myRunner;
		private object myLock = new object();

		private int myStatus = (int)EMessage.Ready;
		private bool myStepByStep;
		private bool mySlantwise;
		private bool myIgnoreMonitoring;
		private int myAxis;
		private bool myPlus;
		private bool myXPlus;
		private bool myYPlus;
		private RestrictedArea myStartArea;

		public ManualMove(Connector aConnector)
			: this(aConnector, aConnector.GlobPosition, null)
		{
		}

		public ManualMove(Connector aConnector, GlobPosition aAbsolut, GlobPosition aRelativ)
			: base(aConnector)
		{
			myAbsolut = aAbsolut;
			myRelativ = aRelativ;
			myReader = new LocationReader(aConnector);
			myMonitoring = new Monitoring(mySettings);
			mySpeed = new Speed(mySettings);
			myRunner = new Runner(myLock, new ThreadStart(Tick));
		}

		/// <summary>
		/// EMessage: Ready, WaitOfStepEnd while a move runs, StepEnd after a stop at a monitored
		/// end.
		/// </summary>
		public int Status
		{
			get { return myStatus; }
		}

		/// <summary>
		/// The last move makes one step per interval.
		/// </summary>
		public bool StepByStep
		{
			get { return myStepByStep; }
		}

		/// <summary>
		/// The last move runs X and Y together.
		/// </summary>
		public bool Slantwise
		{
			get { return mySlantwise; }
		}

		/// <summary>
		/// Moves without area monitoring, e.g. to find the reference switches.
		/// </summary>
		public bool IgnoreMonitoring
		{
			get { return myIgnoreMonitoring; }
			set { myIgnoreMonitoring = value; }
		}

		/// <summary>
		/// Moves axis aAxis (Axis: X, Y, Z, A, Z1 for Z2 and A1 for A2) at aSpeed mm/s, with a
		/// ramp until Stop (aInterval 0) or one step every aInterval ms. Ignored while a move runs.
		/// </summary>
		public void Step(int aAxis, bool aPlus, float aSpeed, int aInterval)
		{
			lock (myLock)
			{
				if (myStatus == (int)EMessage.WaitOfStepEnd)
					return;
				mySlantwise = false;
				myAxis = aAxis;
				myPlus = aPlus;
				myByteSpeed = mySpeed.GetSpeed(GetDrive(aAxis), aSpeed);
				Begin(aInterval);
			}
		}

		/// <summary>
		/// Moves X and Y together (45°), like Step.
		/// </summary>
		public void StepXY(bool aXPlus, bool aYPlus, float aSpeed, int aInterval)
		{
			lock (myLock)
			{
				if (myStatus == (int)EMessage.WaitOfStepEnd)
					return;
				mySlantwise = true;
				myXPlus = aXPlus;
				myYPlus = aYPlus;
				myByteSpeed = mySpeed.GetSpeed(Axis.X, aSpeed);
				Begin(aInterval);
			}
		}

		/// <summary>
		/// Ends the running move; the axis brakes and its last steps are counted.
		/// </summary>
		public void Stop()
		{
			lock (myLock)
			{
				if (myStatus != (int)EMessage.WaitOfStepEnd)
					return;
				myRunner.Stop();
				try
				{
					if (!myStepByStep)
						Halt();
					myStatus = (int)EMessage.Ready;
				}
				catch (SMCException e)
				{
					End(e.Status, "");
				}
			}
		}

		/// <summary>
		/// Switches output aPin (spindle, pump, relay) on or off; an error is reported by the
		/// status event.
		/// </summary>
		public void SetRelay(byte aPin, bool aOn)
		{
			try
			{
				myConnect.SetPin(aPin, aOn);
			}
			catch (SMCException e)
			{
				Raise(e.Status, "");
			}
		}

		private void Begin(int aInterval)
		{
			myStepByStep = aInterval > 0;
			myStartArea = myIgnoreMonitoring ? null : myMonitoring.InRestrictedArea(myAbsolut, Monitoring.C_ManualMove);
			if (IsAtEnd())
			{
				End((int)EMessage.StepEnd, "");
				return;
			}
			myStatus = (int)EMessage.WaitOfStepEnd;
			try
			{
				if (myStepByStep)
				{
					SingleStep();
					myRunner.Start(aInterval);
				}
				else
				{
					myConnect.Reset();
					myReader.Reset();
					if (mySlantwise)
						RunStepXY(myXPlus, myYPlus, true);
					else
						RunStep(myAxis, myPlus, true);
					myRunner.Start(C_ReadInterval);
				}
			}
			catch (SMCException e)
			{
				End(e.Status, "");
			}
		}

		private void Tick()
		{
			try
			{
				if (myStepByStep)
					SingleStep();
				else
					Read();
				RestrictedArea aArea = myIgnoreMonitoring ? null : myMonitoring.InRestrictedArea(myAbsolut, Monitoring.C_ManualMove);
				if (IsAtEnd() || (aArea != null && aArea != myStartArea))
				{
					if (!myStepByStep)
						Halt();
					End((int)EMessage.StepEnd, aArea == null ? "" : aArea.Text);
				}
			}
			catch (SMCException e)
			{
				End(e.Status, "");
			}
		}

		/// <summary>
		/// True when a moving axis stands beyond its monitored travel in the direction it moves.
		/// </summary>
		private bool IsAtEnd()
		{
			if (myIgnoreMonitoring)
				return false;
			if (mySlantwise)
				return myMonitoring.IsBeyond(Axis.X, myAbsolut, myXPlus) || myMonitoring.IsBeyond(Axis.Y, myAbsolut, myYPlus);
			return myMonitoring.IsBeyond(myAxis, myAbsolut, myPlus);
		}

		private void SingleStep()
		{
			if (mySlantwise)
				RunStepXY(myXPlus, myYPlus, false);
			else
				RunStep(myAxis, myPlus, false);
			// the single step starts the counter again
			myReader.Reset();
			Read();
		}

		private void Halt()
		{
			if (mySlantwise)
				StepStopXY();
			else
				StepStop(myAxis);
			for (int i = 0; i < C_BrakePolls && myConnect.IsBusy(); i++)
				Thread.Sleep(10);
			Read();
		}

		/// <summary>
		/// Adds the steps counted since the last reading to the positions.
		/// </summary>
		private void Read()
		{
			GlobPosition aDelta = mySlantwise ? myReader.GetXY(myXPlus, myYPlus) : myReader.Get(GetDrive(myAxis), myPlus);
			if (aDelta == null)
				return;
			if (myAxis == Axis.Z1 && !mySlantwise)
			{
				aDelta.Z2 = aDelta.Z;
				aDelta.Z = 0;
			}
			if (myAxis == Axis.A1 && !mySlantwise)
			{
				aDelta.A2 = aDelta.A;
				aDelta.A = 0;
			}
			Add(myAbsolut, aDelta);
			Add(myRelativ, aDelta);
		}

		private static void Add(GlobPosition aPosition, GlobPosition aDelta)
		{
			if (aPosition == null)
				return;
			aPosition.X += aDelta.X;
			aPosition.Y += aDelta.Y;
			aPosition.Z += aDelta.Z;
			aPosition.A += aDelta.A;
			aPosition.Z2 += aDelta.Z2;
			aPosition.A2 += aDelta.A2;
		}

		/// <summary>
		/// Z2 runs on the Z drive, A2 on the A drive.
		/// </summary>
		private static int GetDrive(int aAxis)
		{
			if (aAxis == Axis.Z1)
				return Axis.Z;
			if (aAxis == Axis.A1)
				return Axis.A;
			return aAxis;
		}

		/// <summary>
		/// Ends the move with aStatus and reports it; after an error the next move may start.
		/// </summary>
		private void End(int aStatus, string aText)
		{
			myRunner.Stop();
			myStatus = aStatus == (int)EMessage.StepEnd ? aStatus : (int)EMessage.Ready;
			Raise(aStatus, aText);
		}

		private void Raise(int aStatus, string aText)
		{
			SMCStatusEventArgs aArgs = new SMCStatusEventArgs(aStatus, aText);
			myRunner.Post(delegate
			{
				SMCStatusEventHandler aHandler = OnSMCStatusEventHandler;
				if (aHandler != null)
					aHandler(this, aArgs);
			});
		}
	}
}
