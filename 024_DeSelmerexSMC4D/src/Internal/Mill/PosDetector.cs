/*
 * Tracks the machine position while queued control lines are consumed. Callers append ControlLine
 * entries with Add or AddRange. UpdateGlobPosition then takes lines from the front of the queue up
 * to an advancing absolute index and adds each line's step counts to the shared GlobPosition's X,
 * Y, Z and A, with signs chosen from bits of CKR[0] and the drive inversion settings. Along the
 * way it copies the line's index, repeat count, ID and switch bytes. myIndex records which
 * absolute index the head of the queue stands for, so GetLineNumber and the update agree on the
 * same mapping.
 */
using System;
using System.Collections;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Internal.Mill.Control;

namespace De.Selmerex.SMC4D.Internal.Mill
{
	/// <summary>
	/// Summary description for PosDetector.
	/// </summary>
	public class PosDetector
	{
		/// <summary>
		/// Absolute index of the first entry still queued; absolute index aIndex sits at list
		/// position aIndex - myIndex.
		/// </summary>
		private int myIndex;		
		private ArrayList myControlList = new ArrayList();		
		/// <summary>
		/// The same object the caller passed in, so the caller sees every update; the constructor
		/// zeroes its LineIndex.
		/// </summary>
		private GlobPosition myGlobPosition;
		private SMCSettings mySettings;		
		
		public PosDetector(SMCSettings aSettings, GlobPosition aGlobPosition)
		{						
			mySettings = aSettings;
			myGlobPosition = aGlobPosition;
			myGlobPosition.LineIndex = 0;						
		}

		/// <summary>
		/// Only the offset is zeroed; queued lines remain and are mapped again starting from index
		/// 0.
		/// </summary>
		public void Reset()
		{			
			myIndex = 0;
		}

		/// <summary>
		/// Returns a clone of the first step whose LineIndex matches the line queued at aIndex, or
		/// null when none does; an unmatched index yields line number 0, which is then searched for
		/// like any other.
		/// </summary>
		public Step GetStepOfLineNumber(int aIndex, ArrayList aStepList)
		{			
			int lineNumber = GetLineNumber(aIndex);			
			foreach(Step step in  aStepList)
			{												
				if(lineNumber == step.LineIndex) return (Step)step.Clone();
			}			
			return null;
		}

		/// <summary>
		/// Lines are appended in order, because list position i is taken to be absolute index
		/// myIndex + i.
		/// </summary>
		public void AddRange(ArrayList aControlList)
		{
			myControlList.AddRange(aControlList);
		}

		public void Add(ControlLine aControlLine)
		{			
			myControlList.Add(aControlLine);
		} 

		public int GetLineNumber(int aIndex)
		{						
			// Only offsets below Count - 1 are read. Example: with 5 lines queued and myIndex 10,
			// aIndex 13 returns entry 3, while aIndex 14 returns 0.
			if(myControlList.Count-1 > aIndex - myIndex)
			{							
				return ((ControlLine)myControlList[aIndex - myIndex]).LineIndex;
			}
			return 0;
		}

		public GlobPosition GlobPosition
		{
			get { return myGlobPosition;}
		}

		public void UpdateGlobPosition(int aIndex)
		{
			lock(myThisLock)
			{
				int count = GetCount(aIndex);
							
				for(int i = 0; i < count; i++)
				{						
					// Step counts are added only for lines where ControlByte.IsOne(16, CKR[0])
					// holds. The masked value picks which axis reads CKR[11]: X for 0, Y for 32, Z
					// for 64 and A for 96. That axis trades slots with the one that normally reads
					// CKR[11].
					if(ControlByte.IsOne(16, ((ControlLine)myControlList[i]).CKR[0]))
					{
						byte b = ControlByte.Mask(96, ((ControlLine)myControlList[i]).CKR[0]);
						switch(b)
						{				
							case 0:
								Set0(i);						
								break;
					
							case 32:
								Set32(i);
								break;					
					
							case 64:
								Set64(i);
								break;					

							case 96:
								Set96(i);						
								break;																					
						}
					}
					// Runs for every consumed line, including lines whose counts were skipped, as
					// do the copies of line index, repeat, ID and switch bytes below.
					TangentialCorrection();
					myGlobPosition.LineIndex = ((ControlLine)myControlList[i]).LineIndex;
					myGlobPosition.Repeat = ((ControlLine)myControlList[i]).Repeat;
					myGlobPosition.ID = ((ControlLine)myControlList[i]).ID;
					SetSwitch(i);
				}

				if(count > 0)
				{
					// Removal happens after the loop because indices i above refer to the
					// unshifted list.
					myControlList.RemoveRange(0, count);
					myIndex = aIndex;
				}
			}
		}
		
		/// <summary>
		/// Capped at the queue length; a negative result leaves the loop empty.
		/// </summary>
		private int GetCount(int aIndex)
		{
			int count = aIndex-myIndex;
			if(count > myControlList.Count) count = myControlList.Count;
			return count;
		}

		/// <summary>
		/// The subtraction happens in int and the cast keeps the low eight bits, so a value below
		/// 128 wraps (100 gives 228). The result is XORed with the configured SwitchByte before
		/// ControlByte.Reset(64, ...) is applied.
		/// </summary>
		private void SetSwitch(int aIndex)
		{
			myGlobPosition.SwitchByte = (byte)(((ControlLine)myControlList[aIndex]).CKR[3]-128);			
			myGlobPosition.SwitchByte = (byte)(myGlobPosition.SwitchByte^mySettings.SwitchByte);
			myGlobPosition.SwitchByte = ControlByte.Reset(64, myGlobPosition.SwitchByte);		
			myGlobPosition.SwitchByte2 = (byte)(((ControlLine)myControlList[aIndex]).CKR[4]-4);						
		}

		/// <summary>
		/// Wraps A by one turn only per call once it passes plus or minus StepsTurn. Example:
		/// StepsTurn 3600 and A at 3700 give 100; A at exactly 3600 stays.
		/// </summary>
		private void TangentialCorrection()
		{
			if(mySettings.Tangential.On)
			{
				if(myGlobPosition.A < -mySettings.Tangential.StepsTurn)
				{					
					myGlobPosition.A += mySettings.Tangential.StepsTurn;
				}
				else if(myGlobPosition.A > mySettings.Tangential.StepsTurn)
				{							
					myGlobPosition.A -= mySettings.Tangential.StepsTurn;
				}
			}
		}

		/// <summary>
		/// Slot layout: X from CKR[11], Y from 12, Z from 13 and A from 14. X subtracts when bit 1
		/// is set without inversion. Y (bit 2), Z (bit 4) and A (bit 128) subtract when their bit
		/// is clear without inversion. Inverting a drive swaps its case.
		/// </summary>
		private void Set0(int aIndex)
		{
			if(mySettings.GetXDriveDirectionInvert())
			{				
				if(!ControlByte.IsOne(1, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.X -= ((ControlLine)myControlList[aIndex]).CKR[11];
				else myGlobPosition.X += ((ControlLine)myControlList[aIndex]).CKR[11];
			}
			else
			{
				if(ControlByte.IsOne(1, ((ControlLine)myControlList[aIndex]).CKR[0]))myGlobPosition.X -= ((ControlLine)myControlList[aIndex]).CKR[11];
				else myGlobPosition.X += ((ControlLine)myControlList[aIndex]).CKR[11];
			}

			if(mySettings.GetYDriveDirectionInvert())
			{								
				if(ControlByte.IsOne(2, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Y -= ((ControlLine)myControlList[aIndex]).CKR[12];
				else myGlobPosition.Y += ((ControlLine)myControlList[aIndex]).CKR[12];
			}
			else
			{
				if(!ControlByte.IsOne(2, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Y -= ((ControlLine)myControlList[aIndex]).CKR[12];
				else myGlobPosition.Y += ((ControlLine)myControlList[aIndex]).CKR[12];			
			}			

			if(mySettings.GetZDriveDirectionInvert())
			{
				if(ControlByte.IsOne(4, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Z -= ((ControlLine)myControlList[aIndex]).CKR[13];
				else myGlobPosition.Z += ((ControlLine)myControlList[aIndex]).CKR[13];							
			}
			else
			{
				if(!ControlByte.IsOne(4, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Z -= ((ControlLine)myControlList[aIndex]).CKR[13];
				else myGlobPosition.Z += ((ControlLine)myControlList[aIndex]).CKR[13];							
			}					
			if(mySettings.GetADriveDirectionInvert())
			{				
				if(ControlByte.IsOne(128, ((ControlLine)myControlList[aIndex]).CKR[0]))
				{					
					myGlobPosition.A -= ((ControlLine)myControlList[aIndex]).CKR[14];						
					SetRotateMinus(aIndex, 14);
				}
				else
				{					
					myGlobPosition.A += ((ControlLine)myControlList[aIndex]).CKR[14];						
					SetRotatePlus(aIndex, 14);
				}									
			}
			else
			{					
				if(!ControlByte.IsOne(128, ((ControlLine)myControlList[aIndex]).CKR[0]))
				{
					myGlobPosition.A -= ((ControlLine)myControlList[aIndex]).CKR[14];						
					SetRotateMinus(aIndex, 14);
				}
				else
				{
					myGlobPosition.A += ((ControlLine)myControlList[aIndex]).CKR[14];
					SetRotatePlus(aIndex, 14);
				}				
			}	
		}

		/// <summary>
		/// Mirrors A steps onto X, or else onto Y, only while the A axis is off and Rotate is on; X
		/// wins when both Rotate.XAxis and Rotate.YAxis are set.
		/// </summary>
		private void SetRotateMinus(int aIndex, int aCKR)
		{
			if(mySettings.AxisA.On == false && mySettings.Rotate.On && mySettings.Rotate.XAxis)
			{
				myGlobPosition.X -= ((ControlLine)myControlList[aIndex]).CKR[aCKR]; 
			}
			else if(mySettings.AxisA.On == false && mySettings.Rotate.On && mySettings.Rotate.YAxis)
			{
				myGlobPosition.Y -= ((ControlLine)myControlList[aIndex]).CKR[aCKR]; 
			} 
		}

		private void SetRotatePlus(int aIndex, int aCKR)
		{
			if(mySettings.AxisA.On == false && mySettings.Rotate.On && mySettings.Rotate.XAxis)
			{
				myGlobPosition.X += ((ControlLine)myControlList[aIndex]).CKR[aCKR]; 
			}
			else if(mySettings.AxisA.On == false && mySettings.Rotate.On && mySettings.Rotate.YAxis)
			{
				myGlobPosition.Y += ((ControlLine)myControlList[aIndex]).CKR[aCKR]; 
			} 
		}

		/// <summary>
		/// Same sign rules as Set0, but Y reads CKR[11] and X reads CKR[12].
		/// </summary>
		private void Set32(int aIndex)
		{
			if(mySettings.GetYDriveDirectionInvert())
			{
				if(ControlByte.IsOne(2, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Y -= ((ControlLine)myControlList[aIndex]).CKR[11];
				else myGlobPosition.Y += ((ControlLine)myControlList[aIndex]).CKR[11];
			}
			else
			{
				if(!ControlByte.IsOne(2, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Y -= ((ControlLine)myControlList[aIndex]).CKR[11];
				else myGlobPosition.Y += ((ControlLine)myControlList[aIndex]).CKR[11];			
			}			

			if(mySettings.GetXDriveDirectionInvert())
			{
				if(!ControlByte.IsOne(1, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.X -= ((ControlLine)myControlList[aIndex]).CKR[12];
				else myGlobPosition.X += ((ControlLine)myControlList[aIndex]).CKR[12];
			}
			else
			{
				if(ControlByte.IsOne(1, ((ControlLine)myControlList[aIndex]).CKR[0]))myGlobPosition.X -= ((ControlLine)myControlList[aIndex]).CKR[12];
				else myGlobPosition.X += ((ControlLine)myControlList[aIndex]).CKR[12];
			}

			if(mySettings.GetZDriveDirectionInvert())
			{
				if(ControlByte.IsOne(4, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Z -= ((ControlLine)myControlList[aIndex]).CKR[13];
				else myGlobPosition.Z += ((ControlLine)myControlList[aIndex]).CKR[13];							
			}
			else
			{
				if(!ControlByte.IsOne(4, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Z -= ((ControlLine)myControlList[aIndex]).CKR[13];
				else myGlobPosition.Z += ((ControlLine)myControlList[aIndex]).CKR[13];							
			}
				

			if(mySettings.GetADriveDirectionInvert())
			{				
				if(ControlByte.IsOne(128, ((ControlLine)myControlList[aIndex]).CKR[0]))
				{
					myGlobPosition.A -= ((ControlLine)myControlList[aIndex]).CKR[14];
					SetRotateMinus(aIndex, 14);
				}
				else
				{
					myGlobPosition.A += ((ControlLine)myControlList[aIndex]).CKR[14];
					SetRotatePlus(aIndex, 14);
				}
			}
			else
			{					
				if(!ControlByte.IsOne(128, ((ControlLine)myControlList[aIndex]).CKR[0]))
				{
					myGlobPosition.A -= ((ControlLine)myControlList[aIndex]).CKR[14];
					SetRotateMinus(aIndex, 14);
				}
				else
				{
					myGlobPosition.A += ((ControlLine)myControlList[aIndex]).CKR[14];
					SetRotatePlus(aIndex, 14);
				}				
			}			
		}
        
		/// <summary>
		/// Same sign rules as Set0, but Z reads CKR[11] and X reads CKR[13].
		/// </summary>
		private void Set64(int aIndex)
		{
			if(mySettings.GetZDriveDirectionInvert())
			{
				if(ControlByte.IsOne(4, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Z -= ((ControlLine)myControlList[aIndex]).CKR[11];
				else myGlobPosition.Z += ((ControlLine)myControlList[aIndex]).CKR[11];							
			}
			else
			{
				if(!ControlByte.IsOne(4, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Z -= ((ControlLine)myControlList[aIndex]).CKR[11];
				else myGlobPosition.Z += ((ControlLine)myControlList[aIndex]).CKR[11];							
			}			

			if(mySettings.GetYDriveDirectionInvert())
			{								
				if(ControlByte.IsOne(2, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Y -= ((ControlLine)myControlList[aIndex]).CKR[12];
				else myGlobPosition.Y += ((ControlLine)myControlList[aIndex]).CKR[12];
			}
			else
			{
				if(!ControlByte.IsOne(2, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Y -= ((ControlLine)myControlList[aIndex]).CKR[12];
				else myGlobPosition.Y += ((ControlLine)myControlList[aIndex]).CKR[12];			
			}

			if(mySettings.GetXDriveDirectionInvert())
			{				
				if(!ControlByte.IsOne(1, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.X -= ((ControlLine)myControlList[aIndex]).CKR[13];
				else myGlobPosition.X += ((ControlLine)myControlList[aIndex]).CKR[13];
			}
			else
			{
				if(ControlByte.IsOne(1, ((ControlLine)myControlList[aIndex]).CKR[0]))myGlobPosition.X -= ((ControlLine)myControlList[aIndex]).CKR[13];
				else myGlobPosition.X += ((ControlLine)myControlList[aIndex]).CKR[13];			
			}

			
			if(mySettings.GetADriveDirectionInvert())
			{			
				if(ControlByte.IsOne(128, ((ControlLine)myControlList[aIndex]).CKR[0]))
				{
					myGlobPosition.A -= ((ControlLine)myControlList[aIndex]).CKR[14];						
					SetRotateMinus(aIndex, 14);
				}
				else
				{
					myGlobPosition.A += ((ControlLine)myControlList[aIndex]).CKR[14];						
					SetRotatePlus(aIndex, 14);
				}				
			}
			else
			{					
				if(!ControlByte.IsOne(128, ((ControlLine)myControlList[aIndex]).CKR[0]))
				{
					myGlobPosition.A -= ((ControlLine)myControlList[aIndex]).CKR[14];						
					SetRotateMinus(aIndex, 14);
				}
				else
				{
					myGlobPosition.A += ((ControlLine)myControlList[aIndex]).CKR[14];
					SetRotatePlus(aIndex, 14);
				}								
			}			
		}

		/// <summary>
		/// Same sign rules as Set0, but A and its rotate mirror read CKR[11] and X reads CKR[14].
		/// </summary>
		private void Set96(int aIndex)
		{							
			if(mySettings.GetADriveDirectionInvert())
			{
				if(ControlByte.IsOne(128, ((ControlLine)myControlList[aIndex]).CKR[0]))
				{							
					myGlobPosition.A -= ((ControlLine)myControlList[aIndex]).CKR[11];						
					SetRotateMinus(aIndex, 11);
				}
				else
				{
					myGlobPosition.A += ((ControlLine)myControlList[aIndex]).CKR[11];						
					SetRotatePlus(aIndex, 11);
				}				
			}
			else
			{					
				if(!ControlByte.IsOne(128, ((ControlLine)myControlList[aIndex]).CKR[0]))
				{
					myGlobPosition.A -= ((ControlLine)myControlList[aIndex]).CKR[11];						
					SetRotateMinus(aIndex, 11);
				}
				else
				{
					myGlobPosition.A += ((ControlLine)myControlList[aIndex]).CKR[11];
					SetRotatePlus(aIndex, 11);
				}				
			}			


			if(mySettings.GetYDriveDirectionInvert())
			{								
				if(ControlByte.IsOne(2, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Y -= ((ControlLine)myControlList[aIndex]).CKR[12];
				else myGlobPosition.Y += ((ControlLine)myControlList[aIndex]).CKR[12];
			}
			else
			{
				if(!ControlByte.IsOne(2, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Y -= ((ControlLine)myControlList[aIndex]).CKR[12];
				else myGlobPosition.Y += ((ControlLine)myControlList[aIndex]).CKR[12];			
			}

			if(mySettings.GetZDriveDirectionInvert())
			{
				if(ControlByte.IsOne(4, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Z -= ((ControlLine)myControlList[aIndex]).CKR[13];
				else myGlobPosition.Z += ((ControlLine)myControlList[aIndex]).CKR[13];							
			}
			else
			{
				if(!ControlByte.IsOne(4, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.Z -= ((ControlLine)myControlList[aIndex]).CKR[13];
				else myGlobPosition.Z += ((ControlLine)myControlList[aIndex]).CKR[13];							
			}			
			if(mySettings.GetXDriveDirectionInvert())
			{				
				if(!ControlByte.IsOne(1, ((ControlLine)myControlList[aIndex]).CKR[0])) myGlobPosition.X -= ((ControlLine)myControlList[aIndex]).CKR[14];
				else myGlobPosition.X += ((ControlLine)myControlList[aIndex]).CKR[14];
			}
			else
			{
				if(ControlByte.IsOne(1, ((ControlLine)myControlList[aIndex]).CKR[0]))myGlobPosition.X -= ((ControlLine)myControlList[aIndex]).CKR[14];
				else myGlobPosition.X += ((ControlLine)myControlList[aIndex]).CKR[14];
			}			
		}		
		/// <summary>
		/// Static, so UpdateGlobPosition calls on different PosDetector instances also wait for one
		/// another.
		/// </summary>
		private static object myThisLock = new object();		

		/// <summary>
		/// Number of lines queued but not yet consumed by UpdateGlobPosition.
		/// </summary>
		public int CountPosition
		{
			get { return myControlList.Count; }
		}
	}
}
