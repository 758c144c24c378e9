using System.Collections;
using System.Threading;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Move
{
	/// <summary>
	/// Reference run: the chosen axes (RX, RY, RZ, RA) one after the other, in the order of
	/// SMCSettings.ReferenceSequence, each onto its reference switch (see SwitchSeeker). X runs to
	/// the right side for the reference corners RO/RU, else to the left; Y to the top for LO/RO,
	/// else to the bottom; Z up; A minus; each with its ReferenceDriveDirectionInvert in place of
	/// its DriveDirectionInvert. GlobPosition is the way the axes went. Status: 1002 while
	/// running, 1001 done, 1003 aborted, 1018/1019 stopped by a free input, or an error.
	/// </summary>
	public class Reference
	{
		public const int X = Axis.X;
		public const int Y = Axis.Y;
		public const int Z = Axis.Z;
		public const int A = Axis.A;

		public delegate void SMCStatusEventHandler(object source, SMCStatusEventArgs e);
		public delegate void SMCRefEventHandler(object source, SMCRefEventArgs e);

		/// <summary>
		/// The run has ended (with Status).
		/// </summary>
		public event SMCStatusEventHandler OnSMCStatusEventHandler;
		/// <summary>
		/// An axis starts its reference run.
		/// </summary>
		public event SMCRefEventHandler OnSMCRunRefenceEventHandler;
		/// <summary>
		/// An axis stands at its reference switch.
		/// </summary>
		public event SMCRefEventHandler OnSMCReferencedEventHandler;

		private const int C_Ready = 1001;
		private const int C_Run = 1002;
		private const int C_Aborted = 1003;
		private const int C_Interval = 20;

		private static readonly int[][] myOrders = {
			new int[] { Z, X, Y, A }, new int[] { Z, Y, X, A }, new int[] { X, Z, Y, A },
			new int[] { Y, Z, X, A }, new int[] { Z, A, X, Y }, new int[] { Z, A, Y, X } };

		private Connector myConnector;
		private SMCSettings mySettings;
		private SwitchSeeker mySeeker;
		private InputWatch myInputWatch;
		private Runner myRunner;
		private object myLock = new object();
		private ArrayList myAxes = new ArrayList();
		private int myIndex;
		private int myStatus = C_Ready;
		private bool myRX = true;
		private bool myRY = true;
		private bool myRZ = true;
		private bool myRA;

		public Reference(Connector aConnector)
		{
			myConnector = aConnector;
			mySettings = aConnector.GetSMCSettings();
			mySeeker = new SwitchSeeker(aConnector);
			myInputWatch = new InputWatch(mySettings);
			myRunner = new Runner(myLock, new ThreadStart(Tick));
		}

		public bool RX { get { return myRX; } set { myRX = value; } }
		public bool RY { get { return myRY; } set { myRY = value; } }
		public bool RZ { get { return myRZ; } set { myRZ = value; } }
		public bool RA { get { return myRA; } set { myRA = value; } }

		public int Status
		{
			get { return myStatus; }
		}

		/// <summary>
		/// Steps the axes went in the last run.
		/// </summary>
		public GlobPosition GlobPosition
		{
			get { return mySeeker.Travel; }
		}

		public void Run()
		{
			lock (myLock)
			{
				if (myStatus == C_Run)
					return;
				myAxes.Clear();
				foreach (int aAxis in myOrders[(int)mySettings.ReferenceSequence])
				{
					if ((aAxis == X && myRX) || (aAxis == Y && myRY) || (aAxis == Z && myRZ) || (aAxis == A && myRA))
						myAxes.Add(aAxis);
				}
				mySeeker.ResetTravel();
				myIndex = 0;
				myStatus = C_Run;
				try
				{
					if (StartAxis())
						myRunner.Start(C_Interval);
				}
				catch (SMCException e)
				{
					End(e.Status);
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
				try
				{
					mySeeker.Halt();
				}
				catch (SMCException)
				{
				}
				End(C_Aborted);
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
				if (!mySeeker.Tick())
					return;
				RaiseRef(OnSMCReferencedEventHandler, (int)myAxes[myIndex]);
				myIndex++;
				StartAxis();
			}
			catch (SMCException e)
			{
				End(e.Status);
			}
		}

		/// <summary>
		/// Starts the next axis; false (and the run done) when there is none.
		/// </summary>
		private bool StartAxis()
		{
			if (myIndex >= myAxes.Count)
			{
				myConnector.Get().Reset();
				if (myRX && myRY && myRZ && (myRA || !mySettings.AxisA.On))
					myConnector.SetReferenceCreated();
				End(C_Ready);
				return false;
			}
			int aAxis = (int)myAxes[myIndex];
			RaiseRef(OnSMCRunRefenceEventHandler, aAxis);

			SMCAxis aSettings;
			bool aPlus;
			bool aDriveInvert;
			bool aSwitchInvert;
			bool aReferenceInvert;
			bool aRotate = mySettings.Rotate.On && !mySettings.AxisA.On;
			switch (aAxis)
			{
				case X:
					aSettings = mySettings.AxisX;
					aPlus = mySettings.ReferencePosition.ReferenceRO || mySettings.ReferencePosition.ReferenceRU;
					aDriveInvert = mySettings.GetXDriveDirectionInvert();
					aRotate = aRotate && mySettings.Rotate.XAxis;
					break;
				case Y:
					aSettings = mySettings.AxisY;
					aPlus = mySettings.ReferencePosition.ReferenceLO || mySettings.ReferencePosition.ReferenceRO;
					aDriveInvert = mySettings.GetYDriveDirectionInvert();
					aRotate = aRotate && mySettings.Rotate.YAxis;
					break;
				case Z:
					aSettings = mySettings.AxisZ;
					aPlus = true;
					aDriveInvert = mySettings.GetZDriveDirectionInvert();
					aRotate = false;
					break;
				default:
					aSettings = mySettings.AxisA;
					aPlus = false;
					aDriveInvert = mySettings.GetADriveDirectionInvert();
					aRotate = mySettings.Rotate.On;
					break;
			}
			aSwitchInvert = aRotate ? mySettings.Rotate.ReferenceSwitchInvert : aSettings.ReferenceSwitchInvert;
			aReferenceInvert = aRotate ? mySettings.Rotate.ReferenceDriveDirectionInvert : aSettings.ReferenceDriveDirectionInvert;
			// the drive runs with its reference direction instead of its working direction
			if (aReferenceInvert != aDriveInvert)
				aPlus = !aPlus;
			mySeeker.Start(aAxis, aPlus, aSettings.ReferenceSpeed, aSettings.ReferencePinNumber + 1, aSwitchInvert);
			return true;
		}

		private void End(int aStatus)
		{
			myRunner.Stop();
			myStatus = aStatus;
			SMCStatusEventArgs aArgs = new SMCStatusEventArgs(aStatus);
			myRunner.Post(delegate
			{
				SMCStatusEventHandler aHandler = OnSMCStatusEventHandler;
				if (aHandler != null)
					aHandler(this, aArgs);
			});
		}

		private void RaiseRef(SMCRefEventHandler aHandler, int aAxis)
		{
			if (aHandler == null)
				return;
			SMCRefEventArgs aArgs = new SMCRefEventArgs((SMCAxisType)aAxis);
			myRunner.Post(delegate { aHandler(this, aArgs); });
		}
	}
}
