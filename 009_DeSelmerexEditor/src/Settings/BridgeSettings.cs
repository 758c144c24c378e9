/*
 * Holds the two length options of the bridge tool as serializable settings; they are copied into
 * the bridge dialog when it opens and read back at each bridge click.
 */
using System;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Editor.Dialogs;

namespace De.Selmerex.Editor.Settings
{
	[Serializable]
	public class BridgeSettings
	{
		private bool					myBridgeDiameterPlus1mm;
		private double					myBridgeDiameterPlus;
		
		public BridgeSettings()
		{
			// By default the fixed 1 mm margin is on and the custom margin is 2.
			myBridgeDiameterPlus1mm	 						= true;
			myBridgeDiameterPlus							= 2;
		}

		public bool BridgeDiameterPlus1mm
		{
			get
			{
				return myBridgeDiameterPlus1mm;
			}

			set
			{
				myBridgeDiameterPlus1mm						= value;
			}
		}

		public double BridgeDiameterPlus
		{
			get
			{
				return myBridgeDiameterPlus;
			}

			set
			{
				myBridgeDiameterPlus					= value;
			}
		}

		public void  UpdateToDialog(DlgBridge aDlgBridge)
		{
			aDlgBridge.BridgeIsToolDiameter				= myBridgeDiameterPlus1mm;
			aDlgBridge.BridgeIsMM						= myBridgeDiameterPlus.ToString();
		}

		public void UpdateToSettings(DlgBridge aDlgBridge)
		{
			myBridgeDiameterPlus1mm						= aDlgBridge.BridgeIsToolDiameter;
			// A decimal comma becomes a point before parsing, so 2,5 is read as 2.5.
			myBridgeDiameterPlus						= DllString.StrToD(aDlgBridge.BridgeIsMM.Replace(",", "."));
		}
	}
}
