/*
 * Adds tangential-knife angles to a list of Steps: each step's A gets the direction of travel from
 * the step before it, and extra steps are inserted where the direction turns sharply. The steps
 * come either from a caller's ArrayList, changed in place, or from a step file. A file is read
 * whole, processed, and written back through a temporary file ending in '$'. Create runs Init,
 * then runs Loop and SetFinish only when there are steps. Steps that switch the embossing-pen
 * relay are passed over, and myLastAlpha, seeded by the constructor, carries the previous angle
 * through the run.
 */
using System;
using System.Collections;
using System.IO;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Internal.Mill.Tangential
{
    public class TangentialCreator
    {

		#region MemberVariables:
		private SMCSettings mySettings;
        private ArrayList myStepList = null;

        private string myStepFile;

        private float myLastAlpha;

        StepReader myStepReader;
        StepWriter myStepWriter;

        TangentialIndex myTangentialIndex = new TangentialIndex();

        private const char C_AddExt = '$';
        private const int C_BorderArea = 20;
        private const int C_PufferSize = 250;

        /// <summary>
        /// Relay mask of the embossing pen, or -1 when the pen is off or its relay number is not
        /// mapped.
        /// </summary>
        private int myEmbossingPenRelay = -1;

		#endregion

		#region ConstructorDestructor:
		public TangentialCreator(SMCSettings aSettings, string aStepFile, float aLastAlpha)
        {
            mySettings = aSettings;

            myStepFile = aStepFile;
            myLastAlpha = aLastAlpha;

			this.InitEmbossingPenRelay();
        }

        public TangentialCreator(SMCSettings aSettings, ArrayList aStepList, float aLastAlpha)
        {
            mySettings = aSettings;

            myStepList = aStepList;
            myLastAlpha = aLastAlpha;
			
			this.InitEmbossingPenRelay();
        }
		#endregion

		#region ClassInterface:
		public void Create()
        {
            Init();
            if (myStepList.Count > 0)
            {
                Loop();
                SetFinish();
            }
        }

		private void InitEmbossingPenRelay()
		{
			if (!mySettings.EmbossingPen.ON)
			{
				myEmbossingPenRelay = -1;
				return;
			}

			// Relay numbers 3 to 8 map to the C_Control masks below; any other number leaves the
			// field at its initial -1, which disables the pen check.
			switch(mySettings.EmbossingPen.RelayEmbossingPen)
			{
					case 3:
						myEmbossingPenRelay = C_Control.Relay2;
						break;
					case 4:
						myEmbossingPenRelay = C_Control.Relay3;
						break;
					case 5:
						myEmbossingPenRelay = C_Control.Relay3;
						break;
					case 6:
						myEmbossingPenRelay = C_Control.Relay4;
						break;
					case 7:
						myEmbossingPenRelay = C_Control.Delay;
						break;
					case 8:
						myEmbossingPenRelay = C_Control.Hood;
						break;
				default:
					break;
			}
		}

		private bool IsEmbossingPenData(Step aStep)
		{
			if(myEmbossingPenRelay != -1)
			{
				// A step counts as pen data when ControlByte reports the relay bit set in either
				// of its first two output bytes.
				if (ControlByte.IsOne(myEmbossingPenRelay, aStep.OutBytes[0])
					|| ControlByte.IsOne(myEmbossingPenRelay, aStep.OutBytes[1]))
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region LocalHelper:
		private void Loop()
        {
            double aAlphaLast = 0;

            float aAlphaDiff = (float)Radian(mySettings.Tangential.RotateAngle);
            float aAlphaDiffTo = (float)Radian(mySettings.Tangential.RotateAngleTo);

            Step aLast = (Step)myStepList[0];
            Step aLastPU = null;
            // The loop bound is reread on each pass because inserted steps lengthen the list.
            for (int Idx = 1; Idx < myStepList.Count; Idx++)
            {
                Step aItem = (Step)myStepList[Idx];

				// Pen steps are skipped before the index and angle bookkeeping, so their A is not
				// changed and aLast stays on the step before them.
				if(this.IsEmbossingPenData(aItem))
				{
					continue;
				}

				myTangentialIndex.SetIndex(aItem, Idx);

                float aAlphaTang;
                if (mySettings.Tangential.DoubleEdged)
                {
                    aAlphaTang = (float)this.GetAlphaTangDoubleEdged(aLast, aItem);
                }
                else
                {
                    aAlphaTang = (float)this.GetAlphaTangSingleEdged(aLast, aItem);
                }
                aItem.A = aAlphaTang;

                if (myLastAlpha != aAlphaTang)
                {
                    aAlphaLast = aAlphaTang - myLastAlpha;

                    double dPI;
                    if (mySettings.Tangential.DoubleEdged)
                    {
                        dPI = Math.PI;
                    }
                    else
                    {
                        dPI = 2 * Math.PI;
                    }

                    // The turn is wrapped by the period dPI, which is π for a double-edged blade
                    // and 2π otherwise; single-edged, a turn of -3π/2 becomes π/2 and a turn of
                    // 3π/2 becomes -π/2.
                    if ((aAlphaLast < 0) && (Math.Abs(aAlphaLast) > dPI / 2))
                    {
                        aAlphaLast = dPI - Math.Abs(aAlphaLast);
                    }
                    else if (aAlphaLast > dPI / 2)
                    {
                        aAlphaLast = Math.Abs(aAlphaLast) - dPI;
                    }

                    // A lift is taken when the wrapped turn exceeds RotateAngle, with the extra π
                    // test for a double-edged blade, or when the pen was just lowered. With
                    // wrapping by π, previous 0 and new π-0.1 give -0.1, which stays under a 30°
                    // (0.52 rad) limit, so nothing happens.
                    if ((((float)Math.Abs(aAlphaLast) > aAlphaDiff) && (((float)(Math.PI - Math.Abs(aAlphaLast)) > aAlphaDiff) || (!mySettings.Tangential.DoubleEdged))) ||
                        (myTangentialIndex.LastPDIndex - 1 == myTangentialIndex.LastPUIndex))
                    {
                        if (aItem.Down)
                        {
                            // Just after pen-down, the steps from the last pen-up up to this one
                            // get the new angle; otherwise a lift, turn and lower sequence is
                            // inserted before this step.
                            if (myTangentialIndex.LastPDIndex - 1 == myTangentialIndex.LastPUIndex)
                            {
                                SetAlphaTang(myTangentialIndex.LastPUIndex, Idx, aAlphaTang);
                            }
                            else if (Idx > 0)
                            {
                                Idx += InsertTangSeq(Idx, aAlphaTang, aLastPU);
                            }
                        }
                    }
                    else if (aItem.Down && (float)Math.Abs(aAlphaLast) > aAlphaDiffTo && ((float)(Math.PI - Math.Abs(aAlphaLast)) > aAlphaDiffTo))
                    {
                        // Smaller turns above RotateAngleTo get one extra step that turns at the
                        // previous position; Idx++ then points at the current step, now one place
                        // later, so the loop continues after it.
                        InsertStep(aLast, aAlphaTang, Idx++);
                    }
                }

                myLastAlpha = aAlphaTang;
                aLast = aItem;
                // Pen-up steps are remembered so that inserted steps can copy their output bytes.
                if (!aItem.Down)
                {
                    aLastPU = aItem;
                }
            }
        }

        private void Init()
        {
            if (myStepFile != null && myStepFile.Length > 0)
            {
                myStepReader = new StepReader(myStepFile);
                myStepWriter = new StepWriter(myStepFile + C_AddExt);

                // Reads every step in the file, taking the file length divided by Step.Length as
                // the count.
                myStepList = myStepReader.Read((int)(myStepReader.Info.Length / Step.Length));
            }
        }

        private void SetFinish()
        {
            if (myStepFile != null && myStepFile.Length > 0)
            {
                if (myStepList.Count > 0)
                {
                    myStepWriter.Write(myStepList);
                }
                // Reader and writer are closed before the original file is deleted and the '$'
                // file is renamed in its place.
                myStepWriter.Close();
                myStepReader.Close();

                if (File.Exists(myStepFile + C_AddExt))
                {
                    File.Delete(myStepFile);
                    File.Move(myStepFile + C_AddExt, myStepFile);
                }

                // The list is released only when working from a file; a list passed to the
                // constructor stays filled with the changes.
                myStepList.Clear();
                myStepList = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// The new step copies the previous step and changes only A and Speed, so X, Y and Z stay
        /// where they were while A moves at AxisA.MaximumSpeed.
        /// </summary>
        private void InsertStep(Step aLast, float aAlpha, int aIndex)
        {
            Step aNew = (Step)aLast.Clone();
            aNew.A = aAlpha;

            aNew.Speed = mySettings.AxisA.MaximumSpeed;

            myStepList.Insert(aIndex, aNew);
        }

        /// <summary>
        /// Inserts three pen-up copies of the step before aIndex, in this order: UpZ with the old
        /// angle, UpZ with the new angle, then the new angle at the copied Z. Every insert lands at
        /// or after aIndex, so aIndex - 1 names the same step for all three clones. Loop adds the
        /// returned 2 to its index.
        /// </summary>
        private int InsertTangSeq(int aIndex, float aAlphaTang, Step aLastPU)
        {
            Step aNew;
            // 1
            aNew = (Step)((Step)myStepList[aIndex - 1]).Clone();

            aNew.Down = false;
            aNew.A = (float)myLastAlpha;
            aNew.Z = mySettings.Tangential.UpZ;

            SetOutBytes(aNew, aLastPU);
            if (mySettings.Tangential.UseSpeed)
            {
                aNew.Speed = mySettings.Tangential.SpeedOfZ;
            }
            else
            {
                aNew.Speed = mySettings.AxisZ.MaximumSpeed;
            }
            myStepList.Insert(aIndex, aNew);

            // 2
            aNew = (Step)((Step)myStepList[aIndex - 1]).Clone();
            aNew.Down = false;
            aNew.A = (float)aAlphaTang;
            aNew.Z = mySettings.Tangential.UpZ;

            SetOutBytes(aNew, aLastPU);
            if (mySettings.Tangential.UseSpeed)
            {
                aNew.Speed = mySettings.Tangential.SpeedZ;
            }
            else
            {
                aNew.Speed = mySettings.AxisZ.MaximumSpeed;
            }
            myStepList.Insert(aIndex + 1, aNew);

            // 3
            aNew = (Step)((Step)myStepList[aIndex - 1]).Clone();
            aNew.Down = false;
            aNew.A = (float)aAlphaTang;

            if (mySettings.Tangential.UseSpeed)
            {
                aNew.Speed = mySettings.Tangential.SpeedZ;
            }
            else
            {
                aNew.Speed = mySettings.AxisZ.MaximumSpeed;
            }
            SetOutBytes(aNew, aLastPU);

            myStepList.Insert(aIndex + 2, aNew);

            return 2;
        }

        /// <summary>
        /// Without a prior pen-up step, the clone keeps the output bytes of the step it was copied
        /// from.
        /// </summary>
        private void SetOutBytes(Step aNew, Step aLastPU)
        {
            if (aLastPU != null)
            {
                aNew.OutBytes[0] = aLastPU.OutBytes[0];
                aNew.OutBytes[1] = aLastPU.OutBytes[1];
            }
        }

        /// <summary>
        /// The end index is exclusive: start 5 and end 8 set steps 5, 6 and 7.
        /// </summary>
        private void SetAlphaTang(int aStartIndex, int aEndIndex, float aAlphaTang)
        {
            for (int Idx = aStartIndex; Idx < aEndIndex; Idx++)
            {
                Step aItem = (Step)myStepList[Idx];
                aItem.A = aAlphaTang;
            }
        }

        /// <summary>
        /// Degrees to radians: 180 gives π.
        /// </summary>
        private double Radian(double aAngle)
        {
            return (double)(aAngle * (Math.PI / 180));
        }

        /// <summary>
        /// Takes the angle a in [0, π/2] from |dx| divided by the length, clamped to 1 so rounding
        /// cannot make Acos return NaN. It then maps the quadrants so that a direction and its
        /// reverse match: (0,0) to (1,1) and (1,1) to (0,0) both give 2π + π/4. A zero-length move
        /// keeps myLastAlpha.
        /// </summary>
        private double GetAlphaTangDoubleEdged(Step aLast, Step aNext)
        {
            double aAlpha;
            double dValue = Math.Pow(aLast.X - aNext.X, 2) + Math.Pow(aLast.Y - aNext.Y, 2);
            if (dValue == 0)
            {
                return myLastAlpha;
            }
            else
            {
                double dValue2 = Math.Abs(aLast.X - aNext.X) / Math.Sqrt(dValue);
                if (dValue2 > 1)
                {
                    dValue2 = 1;
                }
                aAlpha = Math.Acos(dValue2);
            }

            // I.Quadrant
            if (aLast.X <= aNext.X && aLast.Y < aNext.Y)
            {
                aAlpha = 2 * Math.PI + aAlpha;
                return aAlpha;
            }
            // II.Quadrant
            else if (aLast.X > aNext.X && aLast.Y <= aNext.Y)
            {
                aAlpha = 2 * Math.PI - aAlpha;
                return aAlpha;
            }
            // III.Quadrant
            else if (aLast.X >= aNext.X && aLast.Y > aNext.Y)
            {
                aAlpha = 2 * Math.PI + aAlpha;
                return aAlpha;
            }
            // IV.Quadrant
            else if (aLast.X < aNext.X && aLast.Y >= aNext.Y)
            {
                aAlpha = 2 * Math.PI - aAlpha;
            }
            return aAlpha;
        }

        /// <summary>
        /// Uses the same base angle but keeps the direction, giving values from 0 to 2π: (0,0) to
        /// (1,1) yields π/4, and the reverse yields π + π/4.
        /// </summary>
        private double GetAlphaTangSingleEdged(Step aLast, Step aNext)
        {
            double aAlpha;
            double dValue = Math.Pow(aLast.X - aNext.X, 2) + Math.Pow(aLast.Y - aNext.Y, 2);
            if (dValue == 0)
            {
                return myLastAlpha;
            }
            else
            {
                double dValue2 = Math.Abs(aLast.X - aNext.X) / Math.Sqrt(dValue);
                if (dValue2 > 1)
                {
                    dValue2 = 1;
                }
                aAlpha = Math.Acos(dValue2);
            }

            // I.Quadrant
            if (aLast.X > aNext.X && aLast.Y <= aNext.Y)
            {
                aAlpha = Math.PI - aAlpha;
                return aAlpha;
            }
            // II.Quadrant
            else if (aLast.X >= aNext.X && aLast.Y > aNext.Y)
            {
                aAlpha = Math.PI + aAlpha;
                return aAlpha;
            }
            // III.Quadrant
            else if (aLast.X < aNext.X && aLast.Y >= aNext.Y)
            {
                aAlpha = 2 * Math.PI - aAlpha;
            }
            return aAlpha;
        }

		#endregion
	}
}
