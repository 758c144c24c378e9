using System;
using System.Collections;
using System.Threading;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Internal.Mill;
using De.Selmerex.SMC4D.Internal.Mill.General;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Mill
{
	/// <summary>
	/// Runs a step file like a job but without the controller: its control lines move the given
	/// position, StepSize lines per tick, so the drawing follows the tool. Stop requests do not
	/// halt it. Status: 1002 while running, 1001 done, 1003 aborted, or an error.
	/// </summary>
	public class Simulation
	{
		private const int C_Ready = 1001;
		private const int C_Run = 1002;
		private const int C_Aborted = 1003;
		private const int C_Interval = 50;

		private SMCSettings mySettings;
		private string myStepFile;
		private GlobPosition myGlobPosition;
		private Puffer myPuffer;
		private PosDetector myPosDetector;
		private Runner myRunner;
		private object myLock = new object();
		private int myStatus = C_Ready;
		private int myStepSize = 1;
		private int myDone;
		private int myLastLineIndex;

		public Simulation(Connector aConnector, string aStepFile, GlobPosition aGlobPosition)
		{
			mySettings = aConnector.GetSMCSettings();
			myStepFile = aStepFile;
			myGlobPosition = aGlobPosition;
			myRunner = new Runner(myLock, new ThreadStart(Tick));
		}

		/// <summary>
		/// Control lines per tick (speed of the simulation); at least 1.
		/// </summary>
		public int StepSize
		{
			get { return myStepSize; }
			set { myStepSize = Math.Max(1, value); }
		}

		public int Status
		{
			get { return myStatus; }
		}

		/// <summary>
		/// Line index of the last step of the file.
		/// </summary>
		public int LastLineIndex
		{
			get { return myLastLineIndex; }
		}

		/// <summary>
		/// The position object the simulation was given and moves (see Job.GetPosition).
		/// </summary>
		public GlobPosition GetPosition()
		{
			return myGlobPosition;
		}

		public void Start()
		{
			lock (myLock)
			{
				if (myStatus == C_Run)
					return;
				try
				{
					myLastLineIndex = Job.GetLastLineIndex(null, myStepFile);
					myPuffer = new Puffer(mySettings, myStepFile, myGlobPosition, new Backlash(mySettings));
					myPosDetector = new PosDetector(mySettings, myGlobPosition);
					myDone = 0;
					myStatus = C_Run;
					myRunner.Start(C_Interval);
				}
				catch (Exception)
				{
					myStatus = new SMCException().Status;
				}
			}
		}

		public void Abort()
		{
			lock (myLock)
			{
				if (myStatus != C_Run)
					return;
				myRunner.Stop();
				myStatus = C_Aborted;
			}
		}

		public void Dispose()
		{
			lock (myLock)
			{
				myRunner.Dispose();
				if (myPuffer != null)
					myPuffer.Dispose();
				myPuffer = null;
			}
		}

		private void Tick()
		{
			try
			{
				myPuffer.Charge(myStepSize * Internal.Mill.Control.ControlLine.C_Length, true);
				ArrayList aList = myPuffer.ControlCreator.ControlList;
				int aCount = Math.Min(myStepSize, aList.Count);
				myPosDetector.AddRange(aList.GetRange(0, aCount));
				aList.RemoveRange(0, aCount);
				myDone += aCount;
				myPosDetector.UpdateGlobPosition(myDone);
				if (aList.Count == 0 && myPuffer.GeneralCreator.InByte != 0)
					myPuffer.GeneralCreator.AllowNext();
				else if (aList.Count == 0 && myPuffer.GeneralCreator.IsEnd)
				{
					myRunner.Stop();
					myStatus = C_Ready;
				}
			}
			catch (Exception)
			{
				myRunner.Stop();
				myStatus = new SMCException().Status;
			}
		}
	}
}
