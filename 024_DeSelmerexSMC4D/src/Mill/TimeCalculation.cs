using System;
using System.Collections;
using System.Threading;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Internal.Mill;
using De.Selmerex.SMC4D.Internal.Mill.Control;
using De.Selmerex.SMC4D.Internal.Mill.General;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Mill
{
	/// <summary>
	/// Time a step file takes on the machine: its control lines, as a job makes them, each take
	/// CKR[11] ticks at CKR[1] * (183 >> CKR[5]) ticks per second (steps of the leading axis, or
	/// the ticks of a wait). Runs in the background; Time grows while it runs.
	/// </summary>
	public class TimeCalculation
	{
		private const int C_Chunk = 256;

		private SMCSettings mySettings;
		private string myStepFile;
		private GlobPosition myGlobPosition;
		private Thread myThread;
		private volatile bool myAbort;
		private double myTime;
		private int myCurrentLineIndex;
		private int myLastLineIndex;

		public TimeCalculation(Connector aConnector, string aStepFile, GlobPosition aGlobPosition)
		{
			mySettings = aConnector.GetSMCSettings();
			myStepFile = aStepFile;
			myGlobPosition = aGlobPosition;
		}

		/// <summary>
		/// Seconds of the lines calculated so far.
		/// </summary>
		public double Time
		{
			get { return myTime; }
		}

		/// <summary>
		/// Line index of the step calculated last.
		/// </summary>
		public int CurrentLineIndex
		{
			get { return myCurrentLineIndex; }
		}

		/// <summary>
		/// Line index of the last step of the file (known after Start).
		/// </summary>
		public int LastLineIndex
		{
			get { return myLastLineIndex; }
		}

		public bool IsRun()
		{
			Thread aThread = myThread;
			return aThread != null && aThread.IsAlive;
		}

		public void Start()
		{
			if (IsRun())
				return;
			myAbort = false;
			myTime = 0;
			myCurrentLineIndex = 0;
			myLastLineIndex = Job.GetLastLineIndex(null, myStepFile);
			myThread = new Thread(new ThreadStart(Calculate));
			myThread.IsBackground = true;
			myThread.Start();
		}

		public void Abort()
		{
			myAbort = true;
			Thread aThread = myThread;
			if (aThread != null)
				aThread.Join();
		}

		/// <summary>
		/// Seconds the controller needs for aLine.
		/// </summary>
		internal static double GetTime(ControlLine aLine)
		{
			double aRate = Math.Max((int)aLine.CKR[1], 1) * (Speed.C_Speed >> aLine.CKR[5]);
			return aLine.CKR[11] / aRate;
		}

		private void Calculate()
		{
			Puffer aPuffer = new Puffer(mySettings, myStepFile, (GlobPosition)myGlobPosition.Clone(), new Backlash(mySettings));
			try
			{
				while (!myAbort)
				{
					aPuffer.Charge(C_Chunk * ControlLine.C_Length, true);
					ArrayList aList = aPuffer.ControlCreator.ControlList;
					foreach (ControlLine aLine in aList)
					{
						myTime += GetTime(aLine);
						myCurrentLineIndex = aLine.LineIndex;
					}
					aList.Clear();
					if (aPuffer.GeneralCreator.InByte != 0)
						aPuffer.GeneralCreator.AllowNext();
					else if (aPuffer.GeneralCreator.IsEnd)
						break;
				}
			}
			catch (Exception)
			{
				// a step file that cannot be read ends the calculation with the time so far
			}
			finally
			{
				aPuffer.Dispose();
			}
		}
	}
}
