/*
 * Holds the object passed to Set and routes every command to it through one method guarded by a
 * static lock. Calls from different threads, and from all RunTime instances, therefore run one at
 * a time. Set stores an object that is cast to I_Runtime and stops the external start signal. Kill
 * raises OnRunTimeKilled, clears the object and restarts the signal. Pause, the tact commands,
 * IsRun and Check act only while the object's Status is 1002.
 */
using System;

namespace De.Selmerex.CncGraF.SMC4D
{
	/// <summary>
	/// Summary description for RunTime.
	/// </summary>
	public class RunTime
	{
		// Run -------------------
		private const byte C_Set = 0;
		private const byte C_Kill = 1;
		private const byte C_Abort = 2;
		private const byte C_Pause = 3;
		private const byte C_IsRun = 4;
		private const byte C_Check = 5;
		private const byte C_TactPlus = 6;
		private const byte C_TactMinus = 7;
		private const byte C_Tact = 8;

		private CncGraFApp myParent;
		private Object myObject;

		public delegate void RunTimeEventHandler(object source, RunTimeEventArgs e);
		public event RunTimeEventHandler OnRunTimeKilled;

		/// <summary>
		/// When true, Check sets the run dialog status to false once nothing with Status 1002 is
		/// set. Kill, Abort and Pause set this back to true.
		/// </summary>
		private bool myAfterEndDialogStatusDefault = true;

		public RunTime(CncGraFApp aParent)
		{
			myParent = aParent;
		}
		public void Set(Object aObject)
		{
			Serialize(C_Set, aObject);
		}
		public bool AfterEndDialogStatusDefault
		{
			get { return myAfterEndDialogStatusDefault; }
			set { myAfterEndDialogStatusDefault = value; }
		}
		public void Kill()
		{
			Serialize(C_Kill, null);
		}
		public void Abort()
		{
			Serialize(C_Abort, null);
		}
		public void Pause()
		{
			Serialize(C_Pause, null);
		}
		public void TactPlus()
		{
			Serialize(C_TactPlus, null);
		}
		public void TactMinus()
		{
			Serialize(C_TactMinus, null);
		}
		public bool IsRun()
		{
			return Serialize(C_IsRun, null);
		}
		public void Check()
		{
			Serialize(C_Check, null);
		}
		private static object myThisLock = new object();
		/// <summary>
		/// Only IsRun can return false; every other command returns true. The lock is reentrant on
		/// the same thread, so a Kill reached from inside Check does not block.
		/// </summary>
		private bool Serialize(byte aCommand, Object aObject)
		{	
			lock (myThisLock)
			{
				RunTimeEventArgs args;
				switch(aCommand)
				{
					case C_Set :
						// The signal stays stopped from Set until Kill restarts it.
						myParent.Document.ExtStartSignal.Stop();
						myObject = aObject;
						return true;
					case C_Kill :
						if(OnRunTimeKilled != null && myObject != null)
						{
							// The handler is called only when a job has been set, because its
							// RunName is read.
							args = new RunTimeEventArgs(((I_Runtime)myObject).RunName);
							OnRunTimeKilled(this, args);
						}
						myObject = null;
						myAfterEndDialogStatusDefault = true;

						myParent.Document.ExtStartSignal.Start();
						return true;
					case C_Abort :
						if(myObject != null)
						{
							((I_Runtime)myObject).Abort();
						}
						myAfterEndDialogStatusDefault = true;
						return true;
					case C_Pause :
						if(myObject != null)
						{
							if(((I_Runtime)myObject).Status == 1002)
							{
								((I_Runtime)myObject).Pause();
							}
						}
						myAfterEndDialogStatusDefault = true;
						return true;
					case C_TactPlus :
						if(myObject != null)
						{
							if(((I_Runtime)myObject).Status == 1002)
							{
								((I_Runtime)myObject).TactPlus();
							}
						}
						return true;
					case C_TactMinus :
						if(myObject != null)
						{
							if(((I_Runtime)myObject).Status == 1002)
							{
								((I_Runtime)myObject).TactMinus();
							}
						}
						return true;
					case C_IsRun :
						if(myObject != null)
						{
							if(((I_Runtime)myObject).Status == 1002)
							{
								return true;
							}
						}
						return false;
					case C_Check :
						if(myObject != null)
						{
							if(((I_Runtime)myObject).Status == 1002)
							{
								((I_Runtime)myObject).Check();
								// Check may end the run (Kill), which clears myObject.
								myParent.RunDialogStatus(myObject != null && ((I_Runtime)myObject).LockDialog);
								return true;
							}
						}
						// This point is reached when no object is set or its Status is not 1002.
						if(myAfterEndDialogStatusDefault)
						{
							myParent.RunDialogStatus(false);
						}

						return true;
				}
				return true;
			}
		}
	}
}
