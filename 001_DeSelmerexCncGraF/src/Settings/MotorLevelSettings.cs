/*
 * Maps a spindle speed to one of 15 motor levels and writes that level into the output bytes of a
 * step or a position, plus an optional relay bit for each level. The level's four bit tests are
 * written inverted. They are split over two bytes when MotorLevelEAS is on and SMCInfo names
 * "smc4d-ul"; otherwise they are packed into the upper half of one byte. myLastRelay carries the
 * last relay bit across calls, so that a later level without a relay can switch it off.
 */
using System;
using System.Xml.Serialization;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Summary description for MotorLevelSettings.
	/// </summary>
	[Serializable]
	public class MotorLevelSettings
	{
		public const byte C_Levels=15;
		private bool myOn;
		private byte myManuellLevelSpeed=5;
		/// <summary>
		/// Holds 15 levels once filled by InitMotorLevelList; level n is entry n-1.
		/// </summary>
		private System.Collections.Generic.List<MotorLevel> myMotorLevel=new System.Collections.Generic.List<MotorLevel>(C_Levels);
		
		private bool myMotorLevelEAS=true;
		/// <summary>
		/// Bit value of the relay switched on last (16, 32, 64 or 128), or -1 when there is none.
		/// Both SetRelay overloads share it.
		/// </summary>
		private int myLastRelay=-1;

		public MotorLevelSettings()
		{
		}
		
		/// <summary>
		/// Each list entry is written as its own Level element in XML.
		/// </summary>
		[XmlElement("Level", Type=typeof(MotorLevel))]
		public System.Collections.Generic.List<MotorLevel> MotorLevel
		{
			get{return myMotorLevel; }
			set{myMotorLevel=value;}
		}
		public bool On
		{
			get{return myOn; }
			set{myOn=value;}
		}
		public byte ManuellLevelSpeed
		{
			get{return myManuellLevelSpeed; }
			set{myManuellLevelSpeed=value;}
		}
		
		/// <summary>
		/// With the default list, a spindle speed of 5000 first reaches 6000 at index 2, and so
		/// drives level 3.
		/// </summary>
		public void SetMotorLevelOutByte(Step aStep, int aSpindleSpeed)
		{
			byte aSp=GetLevel(aSpindleSpeed);
			SetMotorLevelOutByte(aStep, aSp);
		}
		
		public void SetMotorLevelOutByte(Step aStep, byte aLevel)
		{
			if(myMotorLevelEAS && SMCInfo.GetSMCName()=="smc4d-ul")
			{
				aStep.OutBytes[0]=GetOutByte1(aStep.OutBytes[0], aLevel);
				aStep.OutBytes[1]=GetOutByte2(aLevel);
			}
			else
			{
				// Starts from 240, with the upper four bits set, and clears one of them for each
				// level test (1, 2, 4, 8) that passes. If IsOne reports 1 and 4, the result is 240
				// - 16 - 64 = 160.
				byte aOB=240;
				if(ControlByte.IsOne(1,aLevel))
				{
					aOB-=(byte)16;
				}
				if(ControlByte.IsOne(2,aLevel))
				{
					aOB-=(byte)32;
				}
				if(ControlByte.IsOne(4,aLevel))
				{
					aOB-=(byte)64;
				}
				if(ControlByte.IsOne(8,aLevel))
				{
					aOB-=(byte)128;
				}
				aStep.OutBytes[1]=aOB;
			}
			SetRelay(aStep, aLevel);
		}
		
		public void SetMotorLevelOutByte(GlobPosition aGlobPosition, byte aLevel)
		{
			if(myMotorLevelEAS && SMCInfo.GetSMCName()=="smc4d-ul")
			{
				aGlobPosition.SwitchByte=GetOutByte1(aGlobPosition.SwitchByte, aLevel);
				aGlobPosition.SwitchByte2=GetOutByte2(aLevel);
			}
			else
			{
				byte aOB=240;
				if(ControlByte.IsOne(1,aLevel))
				{
					aOB-=(byte)16;
				}
				if(ControlByte.IsOne(2,aLevel))
				{
					aOB-=(byte)32;
				}
				if(ControlByte.IsOne(4,aLevel))
				{
					aOB-=(byte)64;
				}
				if(ControlByte.IsOne(8,aLevel))
				{
					aOB-=(byte)128;
				}

				aGlobPosition.SwitchByte2=aOB;
			}
			SetRelay(aGlobPosition, aLevel);
		}

		private void SetRelay(Step aStep, byte aLevel)
		{
			// Level 0 and levels beyond the list are ignored, and myLastRelay stays as it was.
			if(MotorLevel.Count>(aLevel-1) && aLevel>0)
			{
				MotorLevel aML=(MotorLevel)this.MotorLevel[aLevel-1];
				int aR=aML.Relay;
				if(aR!=-1)
				{
					// Relays 14 to 17 switch on and remember bits 16, 32, 64 and 128. Any other
					// relay number changes nothing.
					switch(aR)
					{
						case 14:
							aStep.SetRelay14(true);
							myLastRelay=16;
							break;
						case 15:
							aStep.SetRelay15(true);
							myLastRelay=32;
							break;
						case 16:
							aStep.SetRelay16(true);
							myLastRelay=64;
							break;
						case 17:
							aStep.SetRelay17(true);
							myLastRelay=128;
							break;
					}
				}
				else
				{
					// A level without a relay turns off the remembered relay, if it is still on,
					// and then forgets it.
					if(myLastRelay!=-1)
					{
						if(aStep.IsRelayOn((byte)myLastRelay))
						{
							aStep.SetRelay(false, (byte)myLastRelay);
						}
					}
					myLastRelay=-1;
				}
			}
		}

		private void SetRelay(GlobPosition aGlobPosition, byte aLevel)
		{
			if(MotorLevel.Count>(aLevel-1) && aLevel>0)
			{
				MotorLevel aML=(MotorLevel)this.MotorLevel[aLevel-1];
				int aR=aML.Relay;
				if(aR!=-1)
				{
					switch(aR)
					{
						case 14:
							// Adds the bit only when it is absent, so a repeated call cannot carry
							// into a neighbouring bit.
							if(!ControlByte.IsOne(16, aGlobPosition.SwitchByte3))
							{
								aGlobPosition.SwitchByte3+=16;
							}
							myLastRelay=16;
							break;
						case 15:
							if(!ControlByte.IsOne(32, aGlobPosition.SwitchByte3))
							{
								aGlobPosition.SwitchByte3+=32;
							}
							myLastRelay=32;
							break;
						case 16:
							if(!ControlByte.IsOne(64, aGlobPosition.SwitchByte3))
							{
								aGlobPosition.SwitchByte3+=64;
							}
							myLastRelay=64;
							break;
						case 17:
							if(!ControlByte.IsOne(128, aGlobPosition.SwitchByte3))
							{
								aGlobPosition.SwitchByte3+=128;
							}
							myLastRelay=128;
							break;
					}
				}
				else
				{
						
					if(myLastRelay==16 && ControlByte.IsOne(16, aGlobPosition.SwitchByte3))
					{
						aGlobPosition.SwitchByte3-=16;
					}
					if(myLastRelay==32 && ControlByte.IsOne(32, aGlobPosition.SwitchByte3))
					{
						aGlobPosition.SwitchByte3-=32;
					}
					if(myLastRelay==64 && ControlByte.IsOne(64, aGlobPosition.SwitchByte3))
					{
						aGlobPosition.SwitchByte3-=64;
					}
					if(myLastRelay==128 && ControlByte.IsOne(128, aGlobPosition.SwitchByte3))
					{
						aGlobPosition.SwitchByte3-=128;
					}
					myLastRelay=-1;

				}
			}
		}

		/// <summary>
		/// Creates levels with speeds 2000, 4000 and so on up to 30000, with no relay. It adds only
		/// while the list holds fewer than 15, so calling it on a full list adds nothing.
		/// </summary>
		public void InitMotorLevelList()
		{
			int aSpeed=2000;
			for(byte i=0; i<C_Levels;i++)
			{
				MotorLevel aML=new MotorLevel();
				aML.Speed=aSpeed;
				aML.Relay=-1;
				if(myMotorLevel.Count<C_Levels)
				{
					myMotorLevel.Add(aML);
				}
				aSpeed+=2000;
			}
		}

		private byte GetLevel(int aSpindleSpeed)
		{
			for(int i=0;i<myMotorLevel.Count;i++)
			{
				MotorLevel aML=(MotorLevel)myMotorLevel[i];
				if(aML.Speed>=aSpindleSpeed)
				{
					return (byte)(i+1);
				}
			}
			// A speed above every entry, or an empty list, gives the top level, 15.
			return (byte)15;
		}

		/// <summary>
		/// Keeps the other bits of the byte and sets bits 8 and 16 inverted from level tests 1 and
		/// 2. A passing test clears the bit; a failing test sets it.
		/// </summary>
		private byte GetOutByte1(byte aOutByte, byte aLevel)
		{

			if(ControlByte.IsOne(1,aLevel))
			{
				if(ControlByte.IsOne(8,aOutByte))
				{
					aOutByte-=(byte)8;
				}
			
			}
			else
			{
				if(!ControlByte.IsOne(8,aOutByte))
				{
					aOutByte+=(byte)8;
				}
			}

			if(ControlByte.IsOne(2,aLevel))
			{
				if(ControlByte.IsOne(16,aOutByte))
				{
					aOutByte-=(byte)16;
				}
			}
			else
			{
				if(!ControlByte.IsOne(16,aOutByte))
				{
					aOutByte+=(byte)16;
				}
			}
			return aOutByte;
		}

		private byte GetOutByte2(byte aLevel)
		{
			// Starts at 192, with bits 64 and 128 set, and clears 64 for level test 4 and 128 for
			// test 8. If both tests pass, the result is 0.
			byte aOutByte2=(byte)192;
			if(ControlByte.IsOne(4,aLevel))
			{
				aOutByte2-=(byte)64;
			}

			if(ControlByte.IsOne(8,aLevel))
			{
				aOutByte2-=128;
			}
			return aOutByte2;
		}

		public bool MotorLevelEAS
		{
			get{return myMotorLevelEAS; }
			set{myMotorLevelEAS=value;}
		}
	}
}
