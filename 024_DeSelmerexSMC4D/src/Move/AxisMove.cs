using System.Threading;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Move
{
	/// <summary>
	/// Measuring runs of Z: down until the tool length sensor (RunMeasureToolZDepth, at
	/// MeasureToolSpeed) or the scan probe (RunScanHeightZDepth, at MeasureScanSpeed) switches,
	/// see SwitchSeeker. GlobPosition.Z is the depth gone down, in steps, since ResetCoordinate.
	/// The outputs are switched off when the run starts (ResetSwitches), or else when it ends.
	/// A run that would take Z below the bottom of its travel stops with 1007.
	/// Status: 1001 done, 1002 running, 1003 aborted, 1004 paused, or an error.
	/// </summary>
	public class AxisMove
	{
		public delegate void SMCStatusEventHandler(object source, SMCStatusEventArgs e);
		public event SMCStatusEventHandler OnSMCStatusEventHandler;

		private const int C_Ready = 1001;
		private const int C_Run = 1002;
		private const int C_Aborted = 1003;
		private const int C_Paused = 1004;
		private const int C_AreaLimit = 1007;
		private const int C_Interval = 20;

		private Connector myConnector;
		private SMCSettings mySettings;
		private SwitchSeeker mySeeker;
		private InputWatch myInputWatch;
		private Runner myRunner;
		private object myLock = new object();
		private GlobPosition myGlobPosition = new GlobPosition();
		private int myStatus = C_Ready;
		private bool myResetSwitches = true;
		private int myStartZ;

		public AxisMove(Connector aConnector)
		{
			myConnector = aConnector;
			mySettings = aConnector.GetSMCSettings();
			mySeeker = new SwitchSeeker(aConnector);
			myInputWatch = new InputWatch(mySettings);
			myRunner = new Runner(myLock, new ThreadStart(Tick));
		}

		public int Status
		{
			get { return myStatus; }
		}

		/// <summary>
		/// Way of the runs since ResetCoordinate; Z counts down.
		/// </summary>
		public GlobPosition GlobPosition
		{
			get { return myGlobPosition; }
		}

		/// <summary>
		/// True (default): outputs off when the run starts; false: they stay on during the run
		/// (e.g. air blowing the sensor clean) and go off when it ends.
		/// </summary>
		public bool ResetSwitches
		{
			get { return myResetSwitches; }
			set { myResetSwitches = value; }
		}

		public void ResetCoordinate()
		{
			lock (myLock)
			{
				myGlobPosition.Reset();
			}
		}

		public void RunMeasureToolZDepth()
		{
			Run(mySettings.MeasureToolSpeed, mySettings.HeightSensor.MeasureToolPin, mySettings.HeightSensor.MeasureToolPinInvert);
		}

		public void RunScanHeightZDepth()
		{
			Run(mySettings.MeasureScanSpeed, mySettings.HeightSensor.ScanAreaPin, mySettings.HeightSensor.ScanAreaPinInvert);
		}

		public void Abort()
		{
			Stop(C_Aborted);
		}

		public void Pause()
		{
			Stop(C_Paused);
		}

		public void Dispose()
		{
			Abort();
			myRunner.Dispose();
		}

		private void Run(double aSpeed, int aPin, bool aInvert)
		{
			lock (myLock)
			{
				if (myStatus == C_Run)
					return;
				myStatus = C_Run;
				try
				{
					if (myResetSwitches)
						myConnector.Get().ResetSwitches();
					mySeeker.ResetTravel();
					myStartZ = myGlobPosition.Z;
					// down is minus
					mySeeker.Start(Axis.Z, false, aSpeed, aPin, aInvert);
					myRunner.Start(C_Interval);
				}
				catch (SMCException e)
				{
					End(e.Status);
				}
			}
		}

		private void Tick()
		{
			try
			{
				int aStop = myInputWatch.CheckFreeSignals(myConnector.Get().ReadInputs());
				if (aStop != 0)
				{
					mySeeker.Halt();
					End(aStop);
					return;
				}
				bool aDone = mySeeker.Tick();
				myGlobPosition.Z = myStartZ - mySeeker.Travel.Z;
				if (aDone)
				{
					End(C_Ready);
				}
				else if (IsAtBottom())
				{
					mySeeker.Halt();
					myGlobPosition.Z = myStartZ - mySeeker.Travel.Z;
					End(C_AreaLimit);
				}
			}
			catch (SMCException e)
			{
				End(e.Status);
			}
		}

		/// <summary>
		/// True when the monitored Z has gone below the bottom of its travel.
		/// </summary>
		private bool IsAtBottom()
		{
			GlobPosition aPosition = myConnector.GlobPosition;
			return mySettings.AxisZ.AreaMonitoring && aPosition != null &&
				aPosition.Z - myGlobPosition.Z < -mySettings.AxisZ.AreaMonitoringTolerance * mySettings.GetStepsMMZ();
		}

		private void Stop(int aStatus)
		{
			lock (myLock)
			{
				if (myStatus != C_Run)
					return;
				myRunner.Stop();
				try
				{
					mySeeker.Halt();
					myGlobPosition.Z = myStartZ - mySeeker.Travel.Z;
				}
				catch (SMCException)
				{
				}
				End(aStatus);
			}
		}

		private void End(int aStatus)
		{
			myRunner.Stop();
			if (!myResetSwitches)
			{
				try
				{
					myConnector.Get().ResetSwitches();
				}
				catch (SMCException)
				{
				}
			}
			myStatus = aStatus;
			SMCStatusEventArgs aArgs = new SMCStatusEventArgs(aStatus);
			myRunner.Post(delegate
			{
				SMCStatusEventHandler aHandler = OnSMCStatusEventHandler;
				if (aHandler != null)
					aHandler(this, aArgs);
			});
		}
	}
}
