/*
 * Serializable options for automatic tool change, with helpers that read an AutoToolSettings to
 * decide put-off at the end, tool positions and which tools are in use. UseT0 decides how tool
 * numbers map to offset entries: with it, tool n is entry n; without it, tool n is entry n-1. A
 * tool's position adds the X/Y offsets of all entries up to its own onto the base position.
 */
using System;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.Settings;

namespace De.Selmerex.CncGraF.Settings.SMC4D
{
	[Serializable]
	public class AutoToolChangeSettings
	{
		private bool myReference;
		private bool mySpeedReference;
		private bool myAfterEndPutOff;
		private PointD myMoveAfterScanUP=new PointD(0,0);
		private byte myClampingDevicePin=3;
		private bool myClampingDevicePinInvert;
		private float myWay=2.0f;
		private float myWayXY=10.0f;
		private float mySpeed=1.0f;
		private float myPUSpeed=10.0f;
		private int myWaitTime=100;
		private int mySpindleWaitTime;
		private bool myFreePuffPermanently;
		private bool myWayInX=false;
		private bool myWayInY=false;
		/// <summary>
		/// Of the three way axes, only Z starts enabled. Way and WayXY default to 2.0 and 10.0.
		/// </summary>
		private bool myWayInZ=true;
		private int myFreePuffSec;
		private byte myFreePuffPin=4;
		private AutoToolHoodMonitoringSettings myHoodMonitoringSettings=new AutoToolHoodMonitoringSettings();
		private bool myRelaySpindleCheckOn;
		private bool myReferenceOnlyWithoutTool;
		private byte myRelaySpindelCheck=12;
		private bool myRelaySpindelCheckInvert=false;

		public AutoToolChangeSettings()
		{
		}

		public bool Reference
		{
			get{return myReference;}
			set{myReference=value;}
		}

		public bool SpeedReference
		{
			get{return mySpeedReference;}
			set{mySpeedReference=value;}
		}

		public bool AfterEndPutOff
		{
			get{return myAfterEndPutOff;}
			set{myAfterEndPutOff=value;}
		}
		/// <summary>
		/// Sets the same stored flag as the AfterEndPutOff setter.
		/// </summary>
		public void SetAfterEndPutOff(bool aPutOff)
		{
			myAfterEndPutOff=aPutOff;
		}

		/// <summary>
		/// Returns the stored flag only when auto tool is on and at least one offset exists;
		/// otherwise it returns false.
		/// </summary>
		public bool GetAfterEndPutOff(AutoToolSettings aAutoToolSettings)
		{
			if(!aAutoToolSettings.On ||aAutoToolSettings.AutoToolOffset.Count==0)
			{
				return false;
			}
			return myAfterEndPutOff;
		}

		public PointF3D GetPosition(AutoToolSettings aAutoToolSettings, int aTxx)
		{
			// Without UseT0, tool n uses entry n-1. Tool 0 stays at 0, so T0 and T1 share entry 0.
			if(!aAutoToolSettings.UseT0 && aTxx>0)
			{
				aTxx--;
			}
			PointF3D aP=new PointF3D(aAutoToolSettings.Position.X,aAutoToolSettings.Position.Y,aAutoToolSettings.Position.Z);

			// Offsets add up, and Z comes only from the base position. Example: base (100, 50,
			// 20), offsets (10, 0) and (10, 5), UseT0 off, tool 2 gives index 1 and the result
			// (120, 55, 20). The index must lie inside the offset list, because the loop does no
			// range check.
			for(int i=0;i<=aTxx; i++)
			{
				AutoToolOffset aOff=(AutoToolOffset)aAutoToolSettings.AutoToolOffset[i];
				aP.X+=aOff.Offset.X;
				aP.Y+=aOff.Offset.Y;
			}
			return aP;
		}

		public bool IsUsed(AutoToolSettings aAutoToolSettings, int aTxx)
		{
			AutoToolOffset aOff=null;
			// A tool number with no matching entry counts as unused; this includes tool 0 when
			// UseT0 is off.
			if(aAutoToolSettings.UseT0 && aAutoToolSettings.AutoToolOffset.Count>aTxx && aTxx>=0)
			{
				aOff=(AutoToolOffset)aAutoToolSettings.AutoToolOffset[aTxx];
			}
			else if(!aAutoToolSettings.UseT0 && aAutoToolSettings.AutoToolOffset.Count>aTxx-1 && aTxx>0)
			{
				aOff=(AutoToolOffset)aAutoToolSettings.AutoToolOffset[aTxx-1];
			}

			// An existing entry counts as used only when its View flag is set.
			if(aOff!=null && aOff.View)
			{
				return true;
			}
			return false;
		}

		public byte ClampingDevicePin
		{
			get{return myClampingDevicePin;}
			set{myClampingDevicePin=value;}
		}

		public bool ClampingDevicePinInvert
		{
			get{return false;}
			set{myClampingDevicePinInvert=value;}
		}

		public float Way
		{
			get{return myWay;}
			set{myWay=value;}
		}

		public float WayXY
		{
			get{return myWayXY;}
			set{myWayXY=value;}
		}
		public float Speed
		{
			get{return mySpeed;}
			set{mySpeed=value;}
		}
		public float PUSpeed
		{
			get{return myPUSpeed;}
			set{myPUSpeed=value;}
		}

		public int WaitTime
		{
			get{return myWaitTime;}
			set{myWaitTime=value;}
		}

		public int SpindleWaitTime
		{
			get{return mySpindleWaitTime;}
			set{mySpindleWaitTime=value;}
		}

		public bool FreePuffPermanently
		{
			get{return myFreePuffPermanently;}
			set{myFreePuffPermanently=value;}
		}

		public bool WayInX
		{
			get{return myWayInX;}
			set{myWayInX=value;}
		}
		public bool WayInY
		{
			get{return myWayInY;}
			set{myWayInY=value;}
		}
		public bool WayInZ
		{
			get{return myWayInZ;}
			set{myWayInZ=value;}
		}
		
		public int FreePuffSec
		{
			get{return myFreePuffSec;}
			set{myFreePuffSec=value;}
		}
		public byte FreePuffPin
		{
			get{return myFreePuffPin;}
			set{myFreePuffPin=value;}
		}

		public AutoToolHoodMonitoringSettings AutoToolHoodMonitoring
		{
			get {return myHoodMonitoringSettings;}
			set {myHoodMonitoringSettings=value;}
		}

		public bool RelaySpindleCheckOn
		{
			get{return myRelaySpindleCheckOn;}
			set{myRelaySpindleCheckOn=value;}
		}

		public bool ReferenceOnlyWithoutTool
		{
			get{return myReferenceOnlyWithoutTool;}
			set{myReferenceOnlyWithoutTool=value;}
		}

		public byte RelaySpindelCheck
		{
			get{return myRelaySpindelCheck;}
			set{myRelaySpindelCheck=value;}
		}

		public bool RelaySpindelCheckInvert
		{
			get{return myRelaySpindelCheckInvert;}
			set{myRelaySpindelCheckInvert=value;}
		}

		public PointD MoveAfterScanUP
		{
			get {return myMoveAfterScanUP;}
			set {myMoveAfterScanUP=value;}
		}
		
	}
}
