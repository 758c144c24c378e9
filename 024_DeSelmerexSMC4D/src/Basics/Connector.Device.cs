using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Internal.Mill.General;
using De.Selmerex.SMC4D.License;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Connection state of the controller: the program polls Enable, and after a new connection
	/// calls Init; Disable before it ends.
	/// </summary>
	public partial class Connector
	{
		/// <summary>
		/// Status of a working connection, as reported by Enable.
		/// </summary>
		public const int C_Ready = 1001;

		private bool myEnabled;
		private bool myReferenceCreated;
		private SMCLicense myLic;
		private Backlash myBacklash;

		/// <summary>
		/// True after the last Enable found the controller ready.
		/// </summary>
		public bool Enabled
		{
			get { return myEnabled; }
		}

		/// <summary>
		/// True once a reference run of all axes has finished on this connection.
		/// </summary>
		public bool ReferenceCreated
		{
			get { return myReferenceCreated; }
		}

		internal void SetReferenceCreated()
		{
			myReferenceCreated = true;
		}

		/// <summary>
		/// The licence of the controller (its serial number and licence file).
		/// </summary>
		public SMCLicense Lic
		{
			get
			{
				if (myLic == null)
					myLic = new SMCLicense(this, myFreeSNList);
				return myLic;
			}
		}

		/// <summary>
		/// The machine position the moves update.
		/// </summary>
		internal GlobPosition GlobPosition
		{
			get { return myGlobPosition; }
		}

		/// <summary>
		/// Backlash of the drives, kept over all jobs of this connection.
		/// </summary>
		internal Backlash Backlash
		{
			get
			{
				if (myBacklash == null)
					myBacklash = new Backlash(mySettings);
				return myBacklash;
			}
		}

		/// <summary>
		/// Looks for the controller and initializes it if needed. Returns 1001 when it is ready,
		/// else the error status (1008: no controller at the USB port). Losing the connection
		/// also loses the reference.
		/// </summary>
		public int Enable()
		{
			if (myUSB.DevicePresent() && (myUSB.DeviceInitialized() || myUSB.Enable()))
			{
				myEnabled = true;
				return C_Ready;
			}
			myEnabled = false;
			myReferenceCreated = false;
			return USBSerialize.C_USBError;
		}

		/// <summary>
		/// Brings a newly connected controller into its rest state: job memory empty, every output
		/// off, motor power off.
		/// </summary>
		public void Init()
		{
			myUSB.Reset();
			myUSB.ResetSwitches();
			myUSB.SetMotorPower(false);
		}

		/// <summary>
		/// Leaves the controller at rest (outputs and motor power off) before the program ends.
		/// </summary>
		public void Disable()
		{
			try
			{
				if (myEnabled)
				{
					myUSB.ResetSwitches();
					myUSB.SetMotorPower(false);
				}
			}
			catch (SMCException)
			{
				// the controller is gone already
			}
			myEnabled = false;
		}
	}
}
