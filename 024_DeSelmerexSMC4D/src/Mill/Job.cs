using System;
using System.Collections;
using System.Threading;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Internal.Mill;
using De.Selmerex.SMC4D.Internal.Mill.Control;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Mill
{
	/// <summary>
	/// Runs a step list (or step file) on the controller: the steps become control lines
	/// (Puffer: GeneralCreator with ramps, ControlCreator) that go into the job memory of the
	/// controller as it has room, and the lines it reports done move the machine position
	/// (PosDetector). A step with a stop request (M00) halts the job until Continue.
	/// Status: 1002 while running, 1001 done, 1003 aborted, 1004 paused, 1007 stopped at a
	/// monitored travel end or a restricted area (RestrictedArea), 1018/1019 stopped by a free
	/// input, or an error (1008 controller lost).
	/// </summary>
	public class Job
	{
		public delegate void SMCStatusEventHandler(object source, SMCStatusEventArgs e);
		public event SMCStatusEventHandler OnSMCStatusEventHandler;

		private const int C_Ready = 1001;
		private const int C_Run = 1002;
		private const int C_Aborted = 1003;
		private const int C_Paused = 1004;
		private const int C_AreaLimit = 1007;
		private const int C_Interval = 20;
		/// <summary>
		/// Lines of one transfer (their count goes in one byte).
		/// </summary>
		private const int C_MaxLines = 255;

		private Connector myConnector;
		private USB20 myUSB;
		private SMCSettings mySettings;
		private GlobPosition myGlobPosition;
		private RestrictedAreaExcept myRestrictedAreaExcept;
		private ArrayList myStepList;
		private string myStepFile;

		private Puffer myPuffer;
		private PosDetector myPosDetector;
		private Monitoring myMonitoring;
		private InputWatch myInputWatch;
		private Runner myRunner;
		private object myLock = new object();

		private AAxisUnit myAAxisUnit = AAxisUnit.UNIT_DEGREE;
		private bool myUseDeflectorA;
		private bool myIgnoreMonitoring;
		private bool myMoveOnlyX2;
		private int myStatus = C_Ready;
		private int mySent;
		private int myTact = 100;
		private int myLastStepLineIndex;
		private RestrictedArea myRestrictedArea;
		private RestrictedArea myStartArea;
		private bool[] myBeyond = new bool[3];

		/// <summary>
		/// A job without steps yet; it only tells the position. aAdjustTan marks a move that aligns
		/// the tangential knife; its A values come in AAxisUnit.UNIT_SECOND, set by the caller.
		/// </summary>
		public Job(Connector aConnector, GlobPosition aGlobPosition, RestrictedAreaExcept aRestrictedAreaExcept, bool aAdjustTan)
		{
			myConnector = aConnector;
			myUSB = aConnector.Get();
			mySettings = aConnector.GetSMCSettings();
			myGlobPosition = aGlobPosition;
			myRestrictedAreaExcept = aRestrictedAreaExcept;
			myMonitoring = new Monitoring(mySettings);
			myInputWatch = new InputWatch(mySettings);
			myRunner = new Runner(myLock, new ThreadStart(Tick));
		}

		public Job(Connector aConnector, ArrayList aStepList, GlobPosition aGlobPosition, RestrictedAreaExcept aRestrictedAreaExcept, bool aAdjustTan)
			: this(aConnector, aGlobPosition, aRestrictedAreaExcept, aAdjustTan)
		{
			myStepList = aStepList;
		}

		public Job(Connector aConnector, string aStepFile, GlobPosition aGlobPosition, RestrictedAreaExcept aRestrictedAreaExcept, bool aAdjustTan)
			: this(aConnector, aGlobPosition, aRestrictedAreaExcept, aAdjustTan)
		{
			myStepFile = aStepFile;
		}

		/// <summary>
		/// Unit of the A values of the steps.
		/// </summary>
		public AAxisUnit AAxisUnit
		{
			get { return myAAxisUnit; }
			set { myAAxisUnit = value; }
		}

		/// <summary>
		/// X (or Y) of the steps turns the rotary axis (SMCSettings.Rotate).
		/// </summary>
		public bool UseDeflectorA
		{
			get { return myUseDeflectorA; }
			set { myUseDeflectorA = value; }
		}

		/// <summary>
		/// Runs without area monitoring and restricted areas.
		/// </summary>
		public bool IgnoreMonitoring
		{
			get { return myIgnoreMonitoring; }
			set { myIgnoreMonitoring = value; }
		}

		/// <summary>
		/// The steps only square the second drive of a double X axis: the machine position stays.
		/// </summary>
		public bool MoveOnlyX2
		{
			get { return myMoveOnlyX2; }
			set { myMoveOnlyX2 = value; }
		}

		public int Status
		{
			get { return myStatus; }
		}

		/// <summary>
		/// The restricted area the job was stopped at, else null.
		/// </summary>
		public RestrictedArea RestrictedArea
		{
			get { return myRestrictedArea; }
		}

		/// <summary>
		/// Line index of the last step.
		/// </summary>
		public int LastStepLineIndex
		{
			get { return myLastStepLineIndex; }
		}

		/// <summary>
		/// Prepares the steps (with AAxisUnit and UseDeflectorA as set); Start does it if needed.
		/// </summary>
		public void Init()
		{
			lock (myLock)
			{
				if (myPuffer != null)
					myPuffer.Dispose();
				myPuffer = null;
				myLastStepLineIndex = GetLastLineIndex(myStepList, myStepFile);
				if (myStepList != null)
					myPuffer = new Puffer(mySettings, myStepList, myGlobPosition, myConnector.Backlash);
				else if (myStepFile != null)
					myPuffer = new Puffer(mySettings, myStepFile, myGlobPosition, myConnector.Backlash);
				if (myPuffer != null)
				{
					myPuffer.GeneralCreator.AAxisUnit = myAAxisUnit;
					myPuffer.GeneralCreator.UseDeflectorA = myUseDeflectorA;
				}
				// with MoveOnlyX2 the lines are counted on a copy
				myPosDetector = new PosDetector(mySettings, myMoveOnlyX2 ? (GlobPosition)myGlobPosition.Clone() : myGlobPosition);
			}
		}

		public void Start()
		{
			lock (myLock)
			{
				if (myStatus == C_Run)
					return;
				if (myPosDetector == null)
					Init();
				myRestrictedArea = null;
				myStatus = C_Run;
				if (myPuffer == null)
				{
					End(C_Ready);
					return;
				}
				try
				{
					myUSB.Reset();
					myPosDetector.Reset();
					mySent = 0;
					myStartArea = myMonitoring.InRestrictedArea(myGlobPosition, (int)myRestrictedAreaExcept);
					for (int i = 0; i < myBeyond.Length; i++)
						myBeyond[i] = IsBeyond(i);
					myUSB.SetMotorPower(true);
					myRunner.Start(C_Interval);
				}
				catch (SMCException e)
				{
					End(e.Status);
				}
			}
		}

		/// <summary>
		/// The job waits at a stop request (M00) with every line before it done.
		/// </summary>
		public bool IsHalt()
		{
			lock (myLock)
			{
				return myStatus == C_Run && myPuffer.GeneralCreator.InByte != 0 &&
					myPuffer.ControlCreator.ControlList.Count == 0 && myPosDetector.CountPosition == 0;
			}
		}

		/// <summary>
		/// Goes on after a stop request.
		/// </summary>
		public void Continue()
		{
			lock (myLock)
			{
				if (myPuffer != null)
					myPuffer.GeneralCreator.AllowNext();
			}
		}

		/// <summary>
		/// Stops the job after the line running now; the position (GetPosition) tells where to go on.
		/// </summary>
		public void Pause()
		{
			Stop(C_Paused);
		}

		public void Abort()
		{
			Stop(C_Aborted);
		}

		/// <summary>
		/// Speed in percent of the programmed speed, for the lines not yet sent.
		/// </summary>
		public void Tact(int aPercent)
		{
			myTact = Math.Max(1, Math.Min(100, aPercent));
		}

		public void TactPlus()
		{
			Tact(myTact + 1);
		}

		public void TactMinus()
		{
			Tact(myTact - 1);
		}

		/// <summary>
		/// Speed in percent (see Tact).
		/// </summary>
		public float GetSpeed()
		{
			return myTact;
		}

		/// <summary>
		/// The machine position with the line index, repeat and ID of the last line done: the
		/// position object the job was given (the caller shows it as the absolute position and
		/// keeps that object, which the manual moves go on counting in).
		/// </summary>
		public GlobPosition GetPosition()
		{
			return myGlobPosition;
		}

		public void SetMotorPowerOff()
		{
			try
			{
				myUSB.SetMotorPower(false);
			}
			catch (SMCException)
			{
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

		/// <summary>
		/// Line index of the last step of a list or file, 0 without steps.
		/// </summary>
		internal static int GetLastLineIndex(ArrayList aStepList, string aStepFile)
		{
			if (aStepList != null)
				return aStepList.Count == 0 ? 0 : ((Step)aStepList[aStepList.Count - 1]).LineIndex;
			if (aStepFile == null)
				return 0;
			StepReader aReader = new StepReader(aStepFile);
			try
			{
				Step aStep = aReader.ReadStep((int)(aReader.Info.Length / Step.Length) - 1);
				return aStep == null ? 0 : aStep.LineIndex;
			}
			finally
			{
				aReader.Close();
			}
		}

		private void Tick()
		{
			try
			{
				long aDone;
				int aFree = myUSB.ReadFree(out aDone);
				myPosDetector.UpdateGlobPosition((int)aDone);

				int aInputs = myUSB.ReadInputs();
				int aStop = myInputWatch.CheckFreeSignals(aInputs);
				if (aStop != 0)
				{
					Halt(aStop);
					return;
				}
				if (myInputWatch.IsPause(aInputs))
				{
					Halt(C_Paused);
					return;
				}
				if (!myIgnoreMonitoring && IsOutside())
				{
					Halt(C_AreaLimit);
					return;
				}

				Send(aFree);

				if (myPuffer.GeneralCreator.IsEnd && myPuffer.ControlCreator.ControlList.Count == 0 && aDone >= mySent)
					End(C_Ready);
			}
			catch (SMCException e)
			{
				End(e.Status);
			}
			catch (Exception)
			{
				End(new SMCException().Status);
			}
		}

		/// <summary>
		/// Fills up to aFree lines of the controller's job memory.
		/// </summary>
		private void Send(int aFree)
		{
			myPuffer.Charge(aFree * ControlLine.C_Length, false);
			ArrayList aList = myPuffer.ControlCreator.ControlList;
			int aCount = Math.Min(Math.Min(aFree, C_MaxLines), aList.Count);
			if (aCount == 0)
				return;
			byte[] aData = new byte[aCount * ControlLine.C_Length];
			for (int i = 0; i < aCount; i++)
			{
				ControlLine aLine = (ControlLine)aList[i];
				aLine.CKR.CopyTo(aData, i * ControlLine.C_Length);
				// a moving line runs at the tact; waits keep their time
				if (ControlByte.IsOne(16, aLine.CKR[0]))
					aData[i * ControlLine.C_Length + 1] = (byte)Math.Max(1, aLine.CKR[1] * myTact / 100);
			}
			myUSB.SendBytes(aData);
			myPosDetector.AddRange(aList.GetRange(0, aCount));
			aList.RemoveRange(0, aCount);
			mySent += aCount;
		}

		/// <summary>
		/// True when the job has just gone beyond a monitored travel end or into a restricted area
		/// it may not enter.
		/// </summary>
		private bool IsOutside()
		{
			for (int i = 0; i < myBeyond.Length; i++)
			{
				if (!myBeyond[i] && IsBeyond(i))
					return true;
			}
			RestrictedArea aArea = myMonitoring.InRestrictedArea(myGlobPosition, (int)myRestrictedAreaExcept);
			if (aArea != null && aArea != myStartArea)
			{
				myRestrictedArea = aArea;
				return true;
			}
			return false;
		}

		private bool IsBeyond(int aAxis)
		{
			return myMonitoring.IsBeyond(aAxis, myGlobPosition, true) || myMonitoring.IsBeyond(aAxis, myGlobPosition, false);
		}

		private void Stop(int aStatus)
		{
			lock (myLock)
			{
				if (myStatus != C_Run)
					return;
				try
				{
					Halt(aStatus);
				}
				catch (SMCException e)
				{
					End(e.Status);
				}
			}
		}

		/// <summary>
		/// Stops the controller after its running line, takes the lines it has done into the
		/// position and empties its job memory.
		/// </summary>
		private void Halt(int aStatus)
		{
			myRunner.Stop();
			myUSB.Pause();
			long aDone;
			myUSB.ReadFree(out aDone);
			myPosDetector.UpdateGlobPosition((int)aDone);
			myUSB.Reset();
			End(aStatus);
		}

		private void End(int aStatus)
		{
			myRunner.Stop();
			if (myPosDetector != null)
				myUSB.TakeOutputs(myPosDetector.GlobPosition.SwitchByte, myPosDetector.GlobPosition.SwitchByte2);
			myStatus = aStatus;
			SMCStatusEventArgs aArgs = new SMCStatusEventArgs(aStatus, myRestrictedArea == null ? "" : myRestrictedArea.Text);
			myRunner.Post(delegate
			{
				SMCStatusEventHandler aHandler = OnSMCStatusEventHandler;
				if (aHandler != null)
					aHandler(this, aArgs);
			});
		}
	}
}
