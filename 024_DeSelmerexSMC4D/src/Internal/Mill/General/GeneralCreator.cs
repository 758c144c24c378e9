/*
 * Turns a sequence of Step coordinates into GeneralLine records that hold per-axis step deltas, a
 * speed and an end speed. The steps come from an in-memory list or are read in chunks from a step
 * file. Next drives Create in batches: each step is scaled to motor steps and skipped if it
 * repeats the last one; otherwise it produces wait lines or a motion line through Delta. Each new
 * motion line lowers the previous line's end speed according to the corner angle between the two
 * moves. Batching stops when the input is exhausted, an input byte halts it, or the line before
 * last ends slow enough; the last line is then held back and re-added on the next call. After a
 * halt, AllowNext must clear the input byte before Next does any more work.
 */
using System;
using System.Collections;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.SMC4D.Internal.Mill.General
{
	/// <summary>
	/// Erstellt eine Liste mit allgemeinen Zeilen.
	/// </summary>
	public class GeneralCreator
	{
		private const float C_TimeInterval = 5.35f;

		private ArrayList          myStepList;
		private StepReader         myStepReader;
		private GeneralLine        myGeneralLine;
		private GeneralRamp        myGeneralRamp;
		/// <summary>
		/// Current step, already scaled to motor steps by CreateCoordinate.
		/// </summary>
		private Step               myNext;
		/// <summary>
		/// Previous accepted step, the base for deltas and repeat detection.
		/// </summary>
		private Step               myLast;
		private Speed              mySpeed;
		private SMCSettings        mySettings;
		private Delta              myDelta;
		/// <summary>
		/// Length of the previous move vector, paired with the current one in CreateAlpha.
		/// </summary>
		private float              myWParamOld;
		private Deflector          myDeflector;
		/// <summary>
		/// Total steps to process; IsEnd compares it with myStepIndex, the count consumed so far.
		/// </summary>
		private int                myStepCount;
		private int                myStepIndex;
		/// <summary>
		/// Last line withheld by CanInterrupt and restored by SetBegin at the start of the next
		/// batch.
		/// </summary>
		private GeneralLine        mySavedLast;
		private ArrayList          myGeneralList;
		private bool               myUseDeflectorA;
		/// <summary>
		/// Nonzero halts Create and Next until AllowNext resets it.
		/// </summary>
		private byte               myInByte;
		private AAxisUnit          myAAxisUnit;
		private double             myRadius;


		/// <summary>
		/// Deflector runs before the UseDeflectorA setter can be called, so the list passes through
		/// unchanged. It is the caller's own list object, and Create consumes it from the front.
		/// </summary>
		public GeneralCreator(SMCSettings aSettings, ArrayList aStepList, Backlash aBacklash)
		{
			mySettings = aSettings;
			mySpeed    = new Speed(mySettings);

			myStepList = this.Deflector(aStepList);
			Init(aBacklash);
		}

		/// <summary>
		/// myStepList stays null here; Init creates it empty and SetBegin fills it chunk by chunk
		/// from the reader.
		/// </summary>
		public GeneralCreator(SMCSettings aSettings, string aStepFile, Backlash aBacklash)
		{
			mySettings = aSettings;
			mySpeed    = new Speed(mySettings);

			myStepReader = new StepReader(aStepFile);

			Init(aBacklash);
		}

		public ArrayList GeneralList
		{
			get { return myGeneralList; }
		}

		/// <summary>
		/// Returns false without work when finished or halted. The first batch reads aCount steps
		/// and every later one reads 5, until CanInterrupt allows a break.
		/// </summary>
		public bool Next(int aCount, bool aIgnoreStop)
		{
			if (this.IsEnd == false && myInByte == 0)
			{
				do
				{
					Create(aCount, aIgnoreStop);
					aCount = 5;
				} while (this.CanInterrupt() == false);

				// GeneralRamp shares myGeneralList and works on the lines just produced.
				myGeneralRamp.SetRamp();

				return true;
			}

			return false;
		}

		private bool CanInterrupt()
		{
			// The threshold is the start/stop speed converted by GetSpeedX, or the step's own
			// speed when that is lower; the byte cast truncates it.
			byte StartStopSpeed = (byte)mySpeed.GetSpeedX(mySettings.StartStopSpeed);

			if (myNext.Speed < mySettings.StartStopSpeed)
				StartStopSpeed = (byte)mySpeed.GetSpeedX(myNext.Speed);

			if (this.IsEnd == true)
				return true;

			if (myInByte != 0)
				return true;

			// The last line's EndSpeed can still be lowered by the next move's corner handling, so
			// it is withheld. A break is allowed only once the line before it ends at or below the
			// threshold.
			if ((myGeneralList.Count > 1) && ((GeneralLine)myGeneralList[myGeneralList.Count-2]).EndSpeed <= StartStopSpeed)
			{
				mySavedLast = (GeneralLine)myGeneralList[myGeneralList.Count-1];
				myGeneralList.RemoveAt(myGeneralList.Count - 1);
				return true;
			}

			return false;
		}

		public bool IsEnd
		{
			get
			{
				if (myStepCount <= myStepIndex)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Clears only the output list; a withheld line in mySavedLast survives and returns on the
		/// next batch.
		/// </summary>
		public void Clear()
		{
			myGeneralList.Clear();
		}

		public void Dispose()
		{
			if (myGeneralList != null)
			{
				myGeneralList.Clear();
				myGeneralList = null;
			}
			if (myStepReader != null)
			{
				myStepReader.Close();
				myStepReader = null;
			}
			System.GC.Collect();
		}

		private void Create(int aCount, bool aIgnoreStop)
		{
			int Counter = 0;

			if (myInByte == 0)
			{
				try
				{
					// Must run first: it loads file steps, seeds myLast and restores the withheld
					// line.
					this.SetBegin(aCount);

					while (Counter < aCount)
					{
						// The list may hold fewer steps than requested, for example at the end of
						// the file.
						if (myStepList.Count <= Counter)
							break;

						myNext = this.CreateCoordinate(Counter);

						// Steps equal to the last one produce nothing. The first step must still
						// pass, because SetBegin seeds myLast from that same step.
						if (this.IsUnequal(myLast, myNext) || myStepIndex == 0)
						{
							this.SetOutByte();
							this.SetInByte(aIgnoreStop);

							// A wait emits two wait lines, 10 and then the step's wait, and leaves
							// myLast unchanged.
							if (myNext.Wait > 0)
							{
								this.CreateWait(10);
								this.CreateWait(myNext.Wait);
								myNext.Wait = 0;
							}
							else
							{
								// Only when Delta accepts the move is myLast advanced and a line
								// produced. CreateLine runs before Save, so corner handling still
								// sees the previous line as the list's last entry.
								if (myDelta.CreateDeltaXYZA(myLast, myNext) == true)
								{
									myLast = (Step)myNext.Clone();
									this.CreateLine();
									this.Save(myStepList.Count, Counter);
								}
							}
						}
						// On a halt, the triggering step still counts as consumed, so it is not
						// processed again.
						if (myInByte != 0)
						{
							Counter++;
							myStepIndex++;
							break;
						}
						Counter++;
						myStepIndex++;
					}
					// Drops the consumed steps so the next batch starts again at index 0.
					this.myStepList.RemoveRange(0, Counter);
				}
				catch (Exception e)
				{
					if (this.myStepReader != null)
						this.myStepReader.Close();

					throw e;
				}
			}
		}

		private void SetBegin(int aCount)
		{
			if (myStepReader != null)
			{
				// Read chunks pass through Deflector here, so UseDeflectorA set after construction
				// applies in file mode.
				ArrayList tStepList = myStepReader.Read(aCount);
				myStepList.AddRange(Deflector(tStepList));
			}

			if (myLast == null)
				myLast = this.CreateCoordinate(0);

			if (mySavedLast != null)
			{
				myGeneralList.Add(((GeneralLine)mySavedLast).Clone());
				mySavedLast = null;
			}
		}

		public bool UseDeflectorA
		{
			get { return myUseDeflectorA; }
			set { myUseDeflectorA = value; }
		}

		/// <summary>
		/// The Deflector is created once, from the first step of the first non-empty list, so later
		/// chunks keep that begin point. X rotation takes precedence over Y.
		/// </summary>
		private ArrayList Deflector(ArrayList aStepList)
		{
			if (myUseDeflectorA == true && aStepList.Count > 0)
			{
				if (myDeflector == null)
					myDeflector = new Deflector(mySettings, (Step)aStepList[0]);

				if (mySettings.Rotate.On == true && mySettings.Rotate.XAxis == true)
					return myDeflector.GetXToA(aStepList);

				if (mySettings.Rotate.On == true && mySettings.Rotate.YAxis == true)
					return myDeflector.GetYToA(aStepList);
			}

			return aStepList;
		}

		private void Init(Backlash aBacklash)
		{
			myGeneralList = new ArrayList();
			myGeneralLine = new GeneralLine();
			myDelta       = new Delta(mySettings, aBacklash);
			myGeneralRamp = new GeneralRamp(myGeneralList, mySettings);

			if (myStepReader == null && myStepList != null)
			{
				myStepCount = myStepList.Count;
			}
			else if (myStepReader.Info.Length != 0 && myStepList == null)
			{
				// A file shorter than one Step leaves myStepCount at 0, so IsEnd is true at once.
				// Example: if Step.Length were 40, a 1000-byte file would give 25 steps.
				if (myStepReader.Info.Length >= Step.Length)
					myStepCount = (int)(myStepReader.Info.Length / Step.Length);

				myStepList = new ArrayList();
			}

			myStepIndex = 0;
		}

		private bool IsUnequal(Step aLast, Step aNext)
		{
			if (aNext.X       != aLast.X   || aNext.Y != aLast.Y ||
			    aNext.A       != aLast.A   || aNext.Z != aLast.Z ||
					aNext.Wait    != aLast.Wait ||
				  aNext.OutBytes != aLast.OutBytes)
				return true;

			return false;
		}

		/// <summary>
		/// myGeneralLine is reused for every line, so each flag is explicitly set or reset from the
		/// step's OutBytes. Otherwise the previous line's state would carry over.
		/// </summary>
		private void SetOutByte()
		{
			if (ControlByte.IsOne(1, myNext.OutBytes[0]))
				myGeneralLine.OutByte[0] = ControlByte.Or(4, myGeneralLine.OutByte[0]);
			else
				myGeneralLine.OutByte[0] = ControlByte.Reset(4, myGeneralLine.OutByte[0]);

			if (ControlByte.IsOne(2, myNext.OutBytes[0])) // X-Endschalter
				myGeneralLine.OutByte[0] = ControlByte.Or(8, myGeneralLine.OutByte[0]);
			else
				myGeneralLine.OutByte[0] = ControlByte.Reset(8, myGeneralLine.OutByte[0]);

			if (ControlByte.IsOne(8, myNext.OutBytes[0])) // Y-Endschalter
				myGeneralLine.OutByte[0] = ControlByte.Or(16, myGeneralLine.OutByte[0]);
			else
				myGeneralLine.OutByte[0] = ControlByte.Reset(16, myGeneralLine.OutByte[0]);

			if (ControlByte.IsOne(16, myNext.OutBytes[0])) // Z-Endschalter
				myGeneralLine.OutByte[0] = ControlByte.Or(32, myGeneralLine.OutByte[0]);
			else
				myGeneralLine.OutByte[0] = ControlByte.Reset(32, myGeneralLine.OutByte[0]);

			if (ControlByte.IsOne(16, myNext.OutBytes[1]))  // Mess (Out $87, bit 4)
				myGeneralLine.OutByte[1] = ControlByte.Or(16, myGeneralLine.OutByte[1]);
			else
				myGeneralLine.OutByte[1] = ControlByte.Reset(16, myGeneralLine.OutByte[1]);

			if (ControlByte.IsOne(32, myNext.OutBytes[1]))  // Messrichtung rechts (Out $87, Bit 5)
				myGeneralLine.OutByte[1] = ControlByte.Or(32, myGeneralLine.OutByte[1]);
			else
				myGeneralLine.OutByte[1] = ControlByte.Reset(32, myGeneralLine.OutByte[1]);

			if (ControlByte.IsOne(64, myNext.OutBytes[1])) // Messrichtung Nordseite draufsehen (Out $87, Bit 6)
				myGeneralLine.OutByte[1] = ControlByte.Or(64, myGeneralLine.OutByte[1]); //nach unten messen
			else
				myGeneralLine.OutByte[1] = ControlByte.Reset(64, myGeneralLine.OutByte[1]); //nach oben messen

			if (ControlByte.IsOne(128, myNext.OutBytes[1])) // Messrichtung Osten (Out $87, Bit 7)
				myGeneralLine.OutByte[1] = ControlByte.Or(128, myGeneralLine.OutByte[1]); //nach rechts messen
			else
				myGeneralLine.OutByte[1] = ControlByte.Reset(128, myGeneralLine.OutByte[1]); //nach links messen

		}

		public byte InByte
		{
			get { return myInByte; }
		}

		/// <summary>
		/// Also resets Delta's old delta, which CreateLine uses to decide whether there is a
		/// previous move for corner handling.
		/// </summary>
		public void AllowNext()
		{
			myInByte = 0;
			myDelta.ResetOldDelta();
		}
 
		private void SetInByte(bool aIgnoreStop)	//Abfrage nach Endschaltern, falls es innerhalb False wird
		{                                       //erfolgt ein Stopp
			myInByte = myNext.InByte;

			// Flag 4 in OutBytes[0] adds 4 to the input byte unless aIgnoreStop is true.
			if (aIgnoreStop == false && ControlByte.IsOne(4, myNext.OutBytes[0]))
				myInByte += 4;
		}

		/// <summary>
		/// Deltas are zeroed and the wait value goes into Delta[0], so Save's nonzero check passes.
		/// Flag 64 is set only for the saved clone and then reset, so later lines do not carry it.
		/// </summary>
		private void CreateWait(int aWait)
		{
			this.DeleteDeltas(myGeneralLine);

			myGeneralLine.Delta[0] = aWait;
			myGeneralLine.Speed    = myGeneralLine.EndSpeed;

			myGeneralLine.OutByte[0] = ControlByte.Or(64, myGeneralLine.OutByte[0]);
			this.Save(1, 0);
			myGeneralLine.OutByte[0] = ControlByte.Reset(64, myGeneralLine.OutByte[0]);
		} 

		/// <summary>
		/// Converts millimetres to motor steps on a clone, leaving the list entry unchanged.
		/// Example: X = 12.34 with 200 steps/mm gives 2468. Math.Round rounds midpoints to even,
		/// and a disabled axis is 0.
		/// </summary>
		private Step CreateCoordinate(int aIndex)
		{
			Step MyStep;

			MyStep = (Step)((Step)myStepList[aIndex]).Clone();

			if (mySettings.AxisX.On == true)
			{
				MyStep.X *= mySettings.GetStepsMMX();
				MyStep.X  = Math.Round(MyStep.X, 0);
			}
			else
				MyStep.X = 0;

			if (mySettings.AxisY.On == true)
			{
				MyStep.Y *= mySettings.GetStepsMMY();
				MyStep.Y  = Math.Round(MyStep.Y, 0);
			}
			else
				MyStep.Y = 0;

			if (mySettings.AxisZ.On == true)
			{
				MyStep.Z *= mySettings.GetStepsMMZ();
				MyStep.Z  = Math.Round(MyStep.Z, 0);
			}
			else
				MyStep.Z = 0;

			if (mySettings.AxisA.On == true)
			{
				MyStep.A *= mySettings.GetStepsMMA(myAAxisUnit);
				MyStep.A  = Math.Round(MyStep.A, 0);
			}
			else
				MyStep.A = 0;

			return MyStep;
		}


		public AAxisUnit AAxisUnit
		{
			get { return myAAxisUnit; }
			set { myAAxisUnit = value; }
		}

		/// <summary>
		/// SetDelta puts the largest-magnitude delta into Delta[0], so a zero there means no motion
		/// on any axis and nothing is stored. A clone is stored because myGeneralLine is reused.
		/// </summary>
		private void Save(int aCount, int aIndex)
		{
			if (myGeneralLine.Delta[0] != 0)
			{
				myGeneralLine.ID         = myNext.ID;
				myGeneralLine.LineIndex  = myNext.LineIndex;
				myGeneralLine.Repeat     = myNext.Repeat;

				myGeneralList.Add(myGeneralLine.Clone());
			}
		}

		private void CreateLine()
		{
			float WParam;

			this.SetDelta();

			WParam = this.CreateSpeed();

			// All-zero old deltas mean there is no previous move, so the previous line's end speed
			// is left as it is.
			if (myDelta.XOld != 0 || myDelta.YOld != 0 || myDelta.ZOld != 0 || myDelta.AOld != 0)
			{
				float Alpha = CreateAlpha(WParam);

				if (Alpha > 2.1f)
					SetFullSpeed(Alpha);
				else
					SetSlowSpeed(Alpha);
			}

			// Saved after the corner handling so that the next move compares against this one.
			myDelta.SaveOldDelta();
			myWParamOld     = WParam;
		}

		/// <summary>
		/// The cosine of the angle comes from the dot product of the two deltas divided by the
		/// product of their lengths. Example: previous (100,0) and current (100,100) give cos
		/// 0.7071. Then Length = 100, PartA = 100, NeedQ = 100, radius = 141.42·100/100 = 141.42
		/// and Alpha ≈ 0.785.
		/// </summary>
		private float CreateAlpha(float aWParam)
		{
			double CosAlpha          = 1;

			// If either length is 0, the cosine stays 1, so Alpha becomes the 0.018 minimum.
			if (aWParam != 0 && myWParamOld != 0)
			{
				CosAlpha  = ((double)myDelta.XOld * (double)myDelta.X) + ((double)myDelta.YOld * (double)myDelta.Y);
				CosAlpha += ((double)myDelta.ZOld * (double)myDelta.Z) + ((double)myDelta.AOld * (double)myDelta.A);
				CosAlpha /= ((double)aWParam *  (double)myWParamOld);

				if (CosAlpha < -1) // no right "-"
					CosAlpha = -1;
			}

			myRadius = 10000;

			// A full reversal (-1) or a right angle (0) keeps the default radius of 10000.
			if (Math.Round(CosAlpha, 6) > -1 && CosAlpha != 0)
			{
				double Length= Math.Sqrt(myWParamOld * myWParamOld + aWParam * aWParam - 2 * aWParam * myWParamOld * CosAlpha);
				double PartA = (aWParam * aWParam - myWParamOld * myWParamOld + Length * Length) / (2 * Length);
				double NeedQ = (Math.Sqrt(aWParam * aWParam - PartA * PartA));

				myRadius = (aWParam * myWParamOld) / NeedQ;
			}

			float Alpha = (float)Math.Acos(CosAlpha);

			if (Alpha < 0.018f)
				Alpha = 0.018f;

			return Alpha;
		}

		private void SetFullSpeed(float aAlpha)
		{
			float Speed          = mySpeed.GetSpeed((float)myNext.Speed, myDelta.X, myDelta.Y, myDelta.Z, myDelta.A);
			float StartStopSpeed = mySpeed.GetSpeed((float)mySettings.StartStopSpeed, myDelta.X, myDelta.Y, myDelta.Z, myDelta.A);

			if (myNext.Speed < mySettings.StartStopSpeed)
				StartStopSpeed = mySpeed.GetSpeed((float)myNext.Speed, myDelta.X, myDelta.Y, myDelta.Z, myDelta.A);

			if (Speed < StartStopSpeed)
					StartStopSpeed = Speed;

			float tMaxSpeed = 0;
			float tSine = (float)Math.Sin(Math.Round(aAlpha, 2));
			// The constant converts AngleDiff from degrees to radians. Only a sine above it
			// applies the start/stop-over-sine limit. Example: start/stop 20 and Alpha 2.5 give 20
			// / 0.598 ≈ 33.
			float tAlpha = (float)((mySettings.AngleDiff) * 0.0174532925199433);
			if (tSine > tAlpha)
			{
				tMaxSpeed = (float)(Math.Abs(StartStopSpeed / tSine));
				if (tMaxSpeed > Speed)
				{
					tMaxSpeed = Speed;
				}
				if (mySettings.CurveSpeed > 0)
				{
					// The curve limit grows with the radius and also caps the previous line's own
					// Speed; the byte casts truncate.
					int tCurveSpeed = (int)((myRadius / mySettings.CurveSpeed) + StartStopSpeed);
					if (tCurveSpeed < ((GeneralLine)myGeneralList[myGeneralList.Count - 1]).Speed)
					{
						((GeneralLine)myGeneralList[myGeneralList.Count - 1]).Speed = (byte)tCurveSpeed;
					}
					if (tCurveSpeed < tMaxSpeed)
					{
						tMaxSpeed = tCurveSpeed;
					}
				}
			}
			else
			{
				tMaxSpeed = Speed;
			}
			// Sets the previous line's EndSpeed to the lower of its Speed and tMaxSpeed, or to 0
			// if its Speed is 0.
			if (myGeneralList.Count > 0)
			{
				if (((GeneralLine)myGeneralList[myGeneralList.Count - 1]).Speed == 0)
				{
					((GeneralLine)myGeneralList[myGeneralList.Count - 1]).EndSpeed = 0;
				}
				else
				{
					if (((GeneralLine)myGeneralList[myGeneralList.Count - 1]).Speed < tMaxSpeed)
					{
						((GeneralLine)myGeneralList[myGeneralList.Count - 1]).EndSpeed = ((GeneralLine)myGeneralList[myGeneralList.Count - 1]).Speed;
					}
					else
					{
						((GeneralLine)myGeneralList[myGeneralList.Count - 1]).EndSpeed = (byte)tMaxSpeed;
					}
				}
			}
		}

		private void SetSlowSpeed(float aAlpha)
		{
			if (myGeneralList.Count > 0)
			{
				double StartStopSpeed = mySpeed.GetSpeedX(mySettings.StartStopSpeed);

				if (myNext.Speed < mySettings.StartStopSpeed)
					StartStopSpeed = mySpeed.GetSpeedX(myNext.Speed);

				if (StartStopSpeed > ((GeneralLine)myGeneralList[myGeneralList.Count - 1]).Speed)
					StartStopSpeed  = ((GeneralLine)myGeneralList[myGeneralList.Count - 1]).Speed;

				if (((GeneralLine)myGeneralList[myGeneralList.Count - 1]).Speed == 0)
				{
					((GeneralLine)myGeneralList[myGeneralList.Count - 1]).EndSpeed = 0;
				}
				else
				{
					// CreateAlpha never returns less than 0.018, so in practice only 1.7 to 2.1
					// falls through. Example: start/stop 40 and Alpha 0.785 give (28.3 + 40) / 2 =
					// 34.
					if (aAlpha >= 0.018f && aAlpha < 1.7f)
						((GeneralLine)myGeneralList[myGeneralList.Count - 1]).EndSpeed = (byte)(((StartStopSpeed * Math.Sin(aAlpha)) + StartStopSpeed) / 2);
					else
						((GeneralLine)myGeneralList[myGeneralList.Count - 1]).EndSpeed = (byte)StartStopSpeed;
				}
			}
		}

		private float CreateSpeed()
		{
			// Euclidean length of the move in motor steps; for example, (300,400,0,0) gives 500.
			float WParam = (float)Math.Sqrt((double)myDelta.X * (double)myDelta.X + (double)myDelta.Y * (double)myDelta.Y + (double)myDelta.Z * (double)myDelta.Z + (double)myDelta.A * (double)myDelta.A);

			if (mySettings.ConstantWorkingSpeed == true)
				myGeneralLine.Speed = mySpeed.GetConstSpeed(myNext.Speed, myDelta.X, myDelta.Y, myDelta.Z, myDelta.A, WParam);
			else
				myGeneralLine.Speed = mySpeed.GetSpeed(myNext.Speed, myDelta.X, myDelta.Y, myDelta.Z, myDelta.A);

			if (myGeneralLine.Speed == 0)
			{
				myGeneralLine.EndSpeed   = 0;
			}
			else
			{
				// Default end speed: the converted start/stop speed (or the lower step speed),
				// capped at the line's Speed. The next move's corner handling may lower it
				// further.
				myGeneralLine.EndSpeed   = (byte)mySpeed.GetSpeedX(mySettings.StartStopSpeed);

				if (myNext.Speed < mySettings.StartStopSpeed)
					myGeneralLine.EndSpeed = (byte)mySpeed.GetSpeedX(myNext.Speed);

				if (myGeneralLine.EndSpeed > myGeneralLine.Speed)
					myGeneralLine.EndSpeed = myGeneralLine.Speed;
			}

			return WParam;
		}

		/// <summary>
		/// The largest-magnitude axis is swapped into Delta[0], keeping its sign. Reset(3) first
		/// clears the previous axis code; Or(1), Or(2) or Or(3) then marks Y, Z or A as leading,
		/// and X leads with no code. Ties go to X, then Y, then Z. Example: (10,-50,5,0) gives
		/// Delta [-50,10,5,0] with code 1.
		/// </summary>
		private void SetDelta()
		{
			DeleteDeltas(myGeneralLine);

			myGeneralLine.OutByte[0] = ControlByte.Reset(3, myGeneralLine.OutByte[0]);

			if (myDelta.XAbs >= myDelta.YAbs && myDelta.XAbs >= myDelta.ZAbs && myDelta.XAbs >= myDelta.AAbs)
			{
				myGeneralLine.Delta[0] = (int)myDelta.X;
				myGeneralLine.Delta[1] = (int)myDelta.Y;
				myGeneralLine.Delta[2] = (int)myDelta.Z;
				myGeneralLine.Delta[3] = (int)myDelta.A;
			}

			if (myDelta.YAbs > myDelta.XAbs && myDelta.YAbs >= myDelta.ZAbs && myDelta.YAbs >= myDelta.AAbs) // X = Y
			{
				myGeneralLine.Delta[0] = (int)myDelta.Y;
				myGeneralLine.Delta[1] = (int)myDelta.X;
				myGeneralLine.Delta[2] = (int)myDelta.Z;
				myGeneralLine.Delta[3] = (int)myDelta.A;

				myGeneralLine.OutByte[0] = ControlByte.Or(1, myGeneralLine.OutByte[0]);
			}

			if (myDelta.ZAbs > myDelta.XAbs && myDelta.ZAbs > myDelta.YAbs && myDelta.ZAbs >= myDelta.AAbs) //X = Z
			{
				myGeneralLine.Delta[0] = (int)myDelta.Z;
				myGeneralLine.Delta[1] = (int)myDelta.Y;
				myGeneralLine.Delta[2] = (int)myDelta.X;
				myGeneralLine.Delta[3] = (int)myDelta.A;

				myGeneralLine.OutByte[0] = ControlByte.Or(2, myGeneralLine.OutByte[0]);
			}

			if (myDelta.AAbs > myDelta.XAbs && myDelta.AAbs > myDelta.YAbs && myDelta.AAbs > myDelta.ZAbs) // X = A
			{
				myGeneralLine.Delta[0] = (int)myDelta.A;
				myGeneralLine.Delta[1] = (int)myDelta.Y;
				myGeneralLine.Delta[2] = (int)myDelta.Z;
				myGeneralLine.Delta[3] = (int)myDelta.X;

				myGeneralLine.OutByte[0] = ControlByte.Or(3, myGeneralLine.OutByte[0]);
			}
		}

		/// <summary>
		/// Needed because myGeneralLine is reused, so old deltas would otherwise leak into the next
		/// line.
		/// </summary>
		private void DeleteDeltas(GeneralLine aGeneralLine)
		{
			for (int n = 0; n < aGeneralLine.Delta.Length; n++)
				aGeneralLine.Delta[n] = 0;
		}
	}
}
