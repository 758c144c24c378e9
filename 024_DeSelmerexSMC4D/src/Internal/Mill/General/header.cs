/*
 * Turns a list of motion lines into speed-ramped pieces, scales axis deltas, and wraps a USB
 * device behind numbered command calls. GeneralRamp runs a forward pass and then a backward pass
 * over the caller's list, and edits that list in place. The forward pass splits lines whose speed
 * jumps above the previous end speed into rising pieces. The backward pass splits lines so their
 * speed falls toward the end speed of the line after them. DeltaRotate multiplies X, Y and A
 * deltas by factors from ScalRotate; USBBase sends each device operation through one USBSerialize
 * instance, and USBDLL declares the native entry points. Puffer pairs a GeneralCreator with a
 * ControlCreator and fills the control list on demand through Charge.
 */
using System;
using System.Runtime.InteropServices;
namespace De.Selmerex.SMC4D.Internal.Mill.General {
    /// <summary>
    /// Step speed and piece size are fixed in the constructor. The two last-end-speed fields carry
    /// a speed from line to line and are never reset, so a second SetRamp call starts from the
    /// speeds the first one left behind.
    /// </summary>
    public class GeneralRamp
    {
        /// <summary>
        /// Base value from which twice JobAcceleration is subtracted to get the speed rise per ramp
        /// piece.
        /// </summary>
        private const int C_SpeedInterval = 24;
        /// <summary>
        /// Divisor applied, together with the clock's speed divider, to Delta[0] of lines the brake
        /// pass does not ramp.
        /// </summary>
        private const float C_TimeInterval = 5.35f;
        /// <summary>
        /// The caller's list; both passes remove and insert lines in it directly.
        /// </summary>
        private System.Collections.ArrayList myGeneralList;
        /// <summary>
        /// Scratch list that each SetRamp call clears and refills with the pieces of one line.
        /// </summary>
        private System.Collections.ArrayList myRampList = new System.Collections.ArrayList();
        private De.Selmerex.SMC4D.Settings.SMCSettings mySettings;
        private Divider myDivider = new Divider();
        private int myStepSpeed;
        /// <summary>
        /// Piece size handed to Divider.Set. InitStepSpeed changes it by clock divider: 1 gives 32
        /// + 16 * 2 = 64, 2 gives 48, and 3 leaves 32.
        /// </summary>
        private int myDeltaStep = 32;
        private byte myLastAccelerationEndSpeed;
        private byte myLastBrakeEndSpeed;
        /// <summary>
        /// True until the first piece of a brake ramp has had its speed set; SetBackwardSpeed reads
        /// and clears it.
        /// </summary>
        private bool myRampStart = true;
        public GeneralRamp(System.Collections.ArrayList aGeneralList, De.Selmerex.SMC4D.Settings.SMCSettings aSettings) {
            myGeneralList = aGeneralList;
            mySettings = aSettings;
            myStepSpeed = InitStepSpeed();
        }
        /// <summary>
        /// Derives the per-piece speed rise from JobAcceleration and, as a side effect, writes a
        /// matching level into SMCJobAcceleration; each higher band subtracts more from the raw
        /// value.
        /// </summary>
        private int InitStepSpeed() {
            // Example: JobAcceleration 5 gives 24 - 10 = 14, which misses every band below, so 6
            // is subtracted, 8 is returned and the level stays 3. JobAcceleration 8 gives 8, so
            // the third band returns 4 and sets level 2.
            int stepSpeed = C_SpeedInterval - mySettings.JobAcceleration * 2;
            // Raw values of 1 or less, including negatives from a large JobAcceleration, become 1,
            // which then falls into the first band.
            if (stepSpeed < 2) {
                stepSpeed = 1;
            }
            De.Selmerex.SMC4D.Internal.Base.AutoClockDividor clockDividor = new De.Selmerex.SMC4D.Internal.Base.AutoClockDividor(mySettings);
            // Changes the field itself, so each call adjusts the piece size again; it runs only
            // from the constructor.
            myDeltaStep += myDeltaStep / 2 * (3 - clockDividor.GetClockDividor());
            // Level 3 belongs to the last band; each earlier band overwrites it before returning.
            mySettings.SMCJobAcceleration = 3;
            if (stepSpeed < 4) {
                mySettings.SMCJobAcceleration = 0;
                return stepSpeed;
            }
            if (stepSpeed < 8) {
                stepSpeed -= 2;
                mySettings.SMCJobAcceleration = 1;
                return stepSpeed;
            }
            if (stepSpeed < 14) {
                stepSpeed -= 4;
                mySettings.SMCJobAcceleration = 2;
                return stepSpeed;
            }
            stepSpeed -= 6;
            return stepSpeed;
        }
        /// <summary>
        /// Acceleration must run first, because the brake pass works backward over the speeds and
        /// pieces it leaves behind.
        /// </summary>
        public void SetRamp() {
            SetAcceleration();
            SetBrake();
        }
        private void SetAcceleration() {
            // After pieces are inserted, index is moved past them, and Count is read again on each
            // iteration as the list grows.
            for (int index = 0; index < myGeneralList.Count; index++) {
                GeneralLine line = (GeneralLine)myGeneralList[index];
                // Only lines that fail IsOne(64, OutByte[0]) and have a nonzero Delta[0] are
                // ramped; any other line can only lower the carried end speed.
                if (!De.Selmerex.SMC4D.Basics.ControlByte.IsOne(64, line.OutByte[0]) && line.Delta[0] != 0) {
                    // A line no faster than the carried end speed needs no ramp and just passes
                    // its own end speed on.
                    if (line.Speed > myLastAccelerationEndSpeed) {
                        SetRamp(line, myLastAccelerationEndSpeed, line.Speed, true);
                        if (myRampList.Count > 0) {
                            // The original line is replaced by its pieces, and index then points
                            // at the last piece so the carried speed is taken from it.
                            myGeneralList.RemoveAt(index);
                            // When the ramp stops short of full speed, the last piece ends at its
                            // own speed instead of the line's end speed.
                            if (!IsMaxSpeed(myRampList, line)) {
                                ((GeneralLine)myRampList[myRampList.Count - 1]).EndSpeed = ((GeneralLine)myRampList[myRampList.Count - 1]).Speed;
                            }
                            myGeneralList.InsertRange(index, myRampList);
                            index += myRampList.Count - 1;
                        } else {
                            // No pieces were produced, so the line stays whole and its speed is
                            // capped to the rise its length allows.
                            SetAccelerationDelta(line, myLastAccelerationEndSpeed);
                        }
                    }
                    // Reads from the list rather than from line, so after an insertion this is the
                    // last piece's end speed.
                    myLastAccelerationEndSpeed = ((GeneralLine)myGeneralList[index]).EndSpeed;
                } else if (line.EndSpeed < myLastAccelerationEndSpeed) {
                    myLastAccelerationEndSpeed = line.EndSpeed;
                }
            }
        }
        private void SetAccelerationDelta(De.Selmerex.SMC4D.Internal.Mill.General.GeneralLine aGeneralLine, byte aLastEndSpeed) {
            // The allowed rise grows with line length. Delta[0] 100, step speed 8 and piece size
            // 64 give 800 / 64 = 12, so after end speed 10 a faster line is capped at 22.
            int speedIncrease = Math.Abs(aGeneralLine.Delta[0] * myStepSpeed) / myDeltaStep;
            if (aGeneralLine.Speed > (byte)(aLastEndSpeed + speedIncrease)) {
                aGeneralLine.Speed = (byte)(aLastEndSpeed + speedIncrease);
                // After the cap, EndSpeed is never left above the capped speed.
                if (aGeneralLine.Speed < aGeneralLine.EndSpeed) {
                    aGeneralLine.EndSpeed = aGeneralLine.Speed;
                }
            }
        }
        /// <summary>
        /// Walks from the end so each line is limited by the end speed of the line after it; pieces
        /// inserted at index lie behind the next index visited.
        /// </summary>
        private void SetBrake() {
            myRampStart = true;
            for (int index = myGeneralList.Count - 1; index >= 0; index--) {
                GeneralLine line = (GeneralLine)myGeneralList[index];
                if (!De.Selmerex.SMC4D.Basics.ControlByte.IsOne(64, line.OutByte[0]) && line.Delta[0] != 0) {
                    // A carried speed of zero is replaced by the line's own end speed, so the last
                    // moving line starts the chain.
                    if (myLastBrakeEndSpeed == 0) {
                        myLastBrakeEndSpeed = line.EndSpeed;
                    }
                    // A ramp is needed when the line is faster than what follows it or than its
                    // own end speed; when it exceeds the carried speed, that speed is the target.
                    if (line.Speed > myLastBrakeEndSpeed || line.Speed > line.EndSpeed) {
                        myRampStart = true;
                        if (line.Speed > myLastBrakeEndSpeed) {
                            // The ramp is built rising from the target toward the line speed and
                            // is reversed below, so it falls in travel order.
                            SetRamp(line, myLastBrakeEndSpeed, line.Speed, false);
                        } else {
                            SetRamp(line, line.EndSpeed, line.Speed, false);
                        }
                        if (myRampList.Count > 0) {
                            // After reversal the first piece is the fastest, and the last piece
                            // sits at the target speed.
                            myRampList.Reverse();
                            myGeneralList.RemoveAt(index);
                            ((GeneralLine)myRampList[0]).EndSpeed = ((GeneralLine)myRampList[0]).Speed;
                            myGeneralList.InsertRange(index, myRampList);
                            // The removed line object takes the first piece's end speed, which the
                            // end of the loop body then carries to the line before it.
                            line.EndSpeed = ((GeneralLine)myRampList[0]).EndSpeed;
                        } else if (line.Speed > myLastBrakeEndSpeed) {
                            // Without pieces, the line is capped directly, using the same choice
                            // of target as the ramp.
                            SetBrakeDelta(line, myLastBrakeEndSpeed);
                        } else {
                            SetBrakeDelta(line, line.EndSpeed);
                        }
                    } else {
                        Console.WriteLine("");
                        if (line.EndSpeed == 1) {
                            Console.WriteLine("");
                        }
                    }
                } else {
                    // Lines outside the ramp rule take the carried speed as both speed and end
                    // speed, and Delta[0] is rescaled by the clock's speed divider and
                    // C_TimeInterval.
                    De.Selmerex.SMC4D.Internal.Base.AutoClockDividor clockDividor = new De.Selmerex.SMC4D.Internal.Base.AutoClockDividor(mySettings);
                    int speedDividor = clockDividor.GetSpeedDividor();
                    GeneralLine current = (GeneralLine)myGeneralList[index];
                    current.Speed = myLastBrakeEndSpeed;
                    current.EndSpeed = myLastBrakeEndSpeed;
                    // Example: Delta[0] 1000, speed divider 2 and carried speed 10 give 500 by
                    // integer division, then 500 / 5.35 ≈ 93.46, times 10 ≈ 934.6, truncated to
                    // 934. With carried speed 0 the multiply is skipped and 93 results.
                    if (myLastBrakeEndSpeed == 0) {
                        current.Delta[0] = (int)(current.Delta[0] / speedDividor / C_TimeInterval);
                    } else {
                        current.Delta[0] = (int)(current.Delta[0] / speedDividor / C_TimeInterval * myLastBrakeEndSpeed);
                    }
                    // A rescaled value of zero is raised to 1.
                    if (current.Delta[0] == 0) {
                        current.Delta[0] = 1;
                    }
                }
                // Carries this line's end speed to the line before it; for a ramped line this is
                // the first piece's speed, and for an unramped non-moving line it stays the same.
                myLastBrakeEndSpeed = line.EndSpeed;
                // Leaves each visited line object with Speed equal to EndSpeed.
                line.Speed = line.EndSpeed;
            }
        }
        private void SetBrakeDelta(De.Selmerex.SMC4D.Internal.Mill.General.GeneralLine aGeneralLine, byte aLastEndSpeed) {
            // Integer quotient: piece size 64 and step speed 8 give 8 delta units per speed step.
            int stepsPerSpeed = myDeltaStep / myStepSpeed;
            // Example: Delta[0] 40 allows a rise of 5. After end speed 10, a line at speed 20
            // becomes speed 15 with end speed 15, while a line at 12 keeps 12 and gets end speed
            // 12.
            int speedIncrease = Math.Abs(aGeneralLine.Delta[0] / stepsPerSpeed);
            if (aGeneralLine.Speed > (byte)(aLastEndSpeed + speedIncrease)) {
                aGeneralLine.Speed = (byte)(aLastEndSpeed + speedIncrease);
                aGeneralLine.EndSpeed = (byte)(aLastEndSpeed + speedIncrease);
                return;
            }
            aGeneralLine.EndSpeed = aGeneralLine.Speed;
        }
        /// <summary>
        /// Returns false when the last piece is slower than both the line's speed and its end
        /// speed, or slower than its own end speed; SetAcceleration then pins that piece's end
        /// speed to its speed.
        /// </summary>
        private bool IsMaxSpeed(System.Collections.ArrayList aList, De.Selmerex.SMC4D.Internal.Mill.General.GeneralLine aGeneralLine) {
            GeneralLine last = (GeneralLine)aList[aList.Count - 1];
            if (last.Speed < aGeneralLine.EndSpeed && last.Speed < aGeneralLine.Speed) {
                return false;
            }
            if (last.Speed < last.EndSpeed) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Splits the line through Divider into cloned pieces, each with its own share of the four
        /// axis deltas and a speed stepped from aBeginSpeed toward aEndSpeed; the results go into
        /// myRampList.
        /// </summary>
        private void SetRamp(De.Selmerex.SMC4D.Internal.Mill.General.GeneralLine aGeneralLine, byte aBeginSpeed, byte aEndSpeed, bool aForward) {
            myRampList.Clear();
            myDivider.Set(aGeneralLine, myDeltaStep);
            GeneralLine rampLine = (GeneralLine)aGeneralLine.Clone();
            // Example, forward from 0 to 20 with step speed 8: pieces get speeds 8, 16 and 20,
            // then a closing piece at 20 takes the rest of each axis delta, if DivValue allows
            // that many.
            rampLine.Speed = aBeginSpeed;
            // DivValue bounds the number of pieces, and the loop returns earlier once the speed
            // reaches aEndSpeed.
            for (long remaining = myDivider.DivValue; remaining > 0L; remaining--) {
                // Checked before the speed step, so the piece that first reaches the target is
                // followed by one more piece carrying all undelivered delta.
                if (SetLastGeneralLine(rampLine, aEndSpeed, aGeneralLine, myDivider)) {
                    if (aForward) {
                        // A forward ramp gives the line's original end speed to its closing piece.
                        rampLine.EndSpeed = aGeneralLine.EndSpeed;
                    }
                    // The working object itself is added rather than a clone, because the method
                    // returns right after.
                    myRampList.Add(rampLine);
                    return;
                }
                // The last allowed piece takes whatever delta the divider has not yet handed out,
                // so the pieces add up exactly to the line's delta.
                if (remaining == 1L) {
                    for (int axis = 0; axis < 4; axis++) {
                        rampLine.Delta[axis] = (int)(aGeneralLine.Delta[axis] - myDivider.Sum[axis]);
                        myDivider.Sum[axis] += aGeneralLine.Delta[axis] - myDivider.Sum[axis];
                    }
                    SetRampSpeed(aForward, rampLine, aEndSpeed);
                    if (aForward) {
                        rampLine.EndSpeed = aGeneralLine.EndSpeed;
                    }
                } else {
                    for (int axis = 0; axis < 4; axis++) {
                        // The share plus carried remainders is truncated to int, and the lost
                        // fraction goes back into NewRest for the next piece.
                        rampLine.Delta[axis] = (int)(float)(myDivider.PTC[axis] + myDivider.Rest[axis] + myDivider.NewRest[axis]);
                        myDivider.Sum[axis] += rampLine.Delta[axis];
                        myDivider.NewRest[axis] = myDivider.PTC[axis] + myDivider.Rest[axis] + myDivider.NewRest[axis] - rampLine.Delta[axis];
                    }
                    SetRampSpeed(aForward, rampLine, aEndSpeed);
                }
                // A clone is stored because rampLine is reused for the next piece.
                myRampList.Add(rampLine.Clone());
            }
        }
        private void SetRampSpeed(bool aForward, De.Selmerex.SMC4D.Internal.Mill.General.GeneralLine aGeneralLine, byte aEndSpeed) {
            if (!aForward) {
                SetBackwardSpeed(aGeneralLine, aEndSpeed);
                return;
            }
            SetForwardSpeed(aGeneralLine, aEndSpeed);
        }
        private void SetForwardSpeed(De.Selmerex.SMC4D.Internal.Mill.General.GeneralLine aGeneralLine, byte aEndSpeed) {
            // The sums are computed as int, so the 254 bound is tested before the byte add; a step
            // that would reach or pass aEndSpeed is clamped to it.
            if (aGeneralLine.Speed + myStepSpeed < 254 && aGeneralLine.Speed + myStepSpeed < aEndSpeed) {
                aGeneralLine.Speed += (byte)myStepSpeed;
            } else {
                aGeneralLine.Speed = aEndSpeed;
            }
            aGeneralLine.EndSpeed = aGeneralLine.Speed;
        }
        private void SetBackwardSpeed(De.Selmerex.SMC4D.Internal.Mill.General.GeneralLine aGeneralLine, byte aEndSpeed) {
            // The first braking piece keeps its start speed, so the ramp begins exactly at the
            // target end speed. The flag is reset at the start of each brake ramp.
            if (myRampStart) {
                aGeneralLine.EndSpeed = aGeneralLine.Speed;
                myRampStart = false;
                return;
            }
            // Later pieces step up just as forward ones do; once SetBrake reverses the list, this
            // rise reads as a fall.
            if (aGeneralLine.Speed + myStepSpeed < 254 && aGeneralLine.Speed + myStepSpeed < aEndSpeed) {
                aGeneralLine.Speed += (byte)myStepSpeed;
            } else {
                aGeneralLine.Speed = aEndSpeed;
            }
            aGeneralLine.EndSpeed = aGeneralLine.Speed;
        }
        private bool SetLastGeneralLine(De.Selmerex.SMC4D.Internal.Mill.General.GeneralLine aAktuell, byte aEndSpeed, De.Selmerex.SMC4D.Internal.Mill.General.GeneralLine aBegin, De.Selmerex.SMC4D.Internal.Mill.General.Divider aDivider) {
            // Once the piece speed reaches the target, it is clamped and given every axis's
            // undelivered remainder, which ends the ramp.
            if (aAktuell.Speed >= aEndSpeed) {
                aAktuell.Speed = aEndSpeed;
                for (int axis = 0; axis < 4; axis++) {
                    aAktuell.Delta[axis] = (int)(aBegin.Delta[axis] - aDivider.Sum[axis]);
                }
                return true;
            }
            return false;
        }
    }
}
namespace De.Selmerex.SMC4D.Internal.Mill.General {
    /// <summary>
    /// Scales X, Y and A deltas by factors fetched from its ScalRotate on each call.
    /// </summary>
    public class DeltaRotate
    {
        private De.Selmerex.SMC4D.Settings.SMCSettings mySettings;
        private De.Selmerex.SMC4D.Internal.Mill.General.ScalRotate myScalRotate;
        public DeltaRotate(De.Selmerex.SMC4D.Settings.SMCSettings aSettings) {
            mySettings = aSettings;
            myScalRotate = new ScalRotate(mySettings);
        }
        public double GetDeltaXRotate(double aDeltaX) {
            double scale = myScalRotate.GetScalXRotate();
            return aDeltaX * scale;
        }
        public double GetDeltaYRotate(double aDeltaY) {
            double scale = myScalRotate.GetScalYRotate();
            return aDeltaY * scale;
        }
        public double GetDeltaARotate(double aDeltaA) {
            double scale = myScalRotate.GetScalARotate();
            return aDeltaA * scale;
        }
    }
}
namespace De.Selmerex.SMC4D.Internal.Base {
    /// <summary>
    /// Each method passes its own fixed command code to the shared USBSerialize.Serialize, adding
    /// data and a pin byte where the command uses them.
    /// </summary>
    public class USBBase {
        /// <summary>
        /// Set only by Inp, from bytes 5 and 4 of the reply.
        /// </summary>
        protected byte myPinPortA;
        protected byte myPinPortB;
        private De.Selmerex.SMC4D.Internal.Base.USBSerialize mySerialize;
        public USBBase() {
            mySerialize = new USBSerialize();
        }
        /// <summary>
        /// SMCException is rethrown to the caller, and other exceptions propagate as they are.
        /// </summary>
        protected void OutMove(byte[] aArray) {
            try {
                mySerialize.Serialize(1, aArray, 0);
            } catch (De.Selmerex.SMC4D.Basics.SMCException ex) {
                throw ex;
            }
        }
        public void Pause() {
            try {
                mySerialize.Serialize(5, null, 0);
            } catch (De.Selmerex.SMC4D.Basics.SMCException ex) {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the Serialize reply unchanged.
        /// </summary>
        public byte[] GetSN() {
            try {
                return mySerialize.Serialize(6, null, 0);
            } catch (De.Selmerex.SMC4D.Basics.SMCException ex) {
                throw ex;
            }
        }
        public void SendBytes(byte[] aArray) {
            try {
                mySerialize.Serialize(2, aArray, 0);
            } catch (De.Selmerex.SMC4D.Basics.SMCException ex) {
                throw ex;
            }
        }
        protected void Out(byte[] aArray, byte aPins) {
            try {
                mySerialize.Serialize(3, aArray, aPins);
            } catch (De.Selmerex.SMC4D.Basics.SMCException ex) {
                throw ex;
            }
        }
        /// <summary>
        /// Any exception is treated as failure and yields false; a normal return yields true.
        /// </summary>
        public bool Enable() {
            try {
                mySerialize.Serialize(8, null, 0);
                return true;
            } catch {
                return false;
            }
        }
        public bool DevicePresent() {
            try {
                mySerialize.Serialize(9, null, 0);
                return true;
            } catch {
                return false;
            }
        }
        public bool DeviceInitialized() {
            try {
                mySerialize.Serialize(10, null, 0);
                return true;
            } catch {
                return false;
            }
        }
        protected byte[] Inp() {
            // This array is replaced by the Serialize reply; a reply shorter than six bytes makes
            // the indexing below throw.
            byte[] data = new byte[8];
            try {
                data = mySerialize.Serialize(0, null, 0);
                myPinPortA = data[5];
                myPinPortB = data[4];
            } catch (De.Selmerex.SMC4D.Basics.SMCException ex) {
                throw ex;
            }
            return data;
        }
        public void Reset() {
            try {
                mySerialize.Serialize(4, null, 0);
            } catch (De.Selmerex.SMC4D.Basics.SMCException ex) {
                throw ex;
            }
        }
    }
    /// <summary>
    /// Native entry points with ANSI marshalling; each takes a device number first and returns a
    /// byte status.
    /// </summary>
    public class USBDLL
    {
        public USBDLL() { }
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbInit", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte Init(byte aDevNum);
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbSetPortC", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte SetPortC(byte aDevNum, byte aPortC);
        /// <summary>
        /// The caller passes an array of at least aLen bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbParIn", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte ParIn(byte aDevNum, byte[] aPData, int aLen);
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbParOut", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte ParOut(byte aDevNum, byte[] aPData, int aLen);
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbDevicePresent", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte DevicePresent(byte aDevNum);
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbDeviceInitialized", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte DeviceInitialized(byte aDevNum);
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbParOutWithAdr", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte ParOutWithPortC(byte aDevNum, byte aPortC, byte[] aPData, int aLen);
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbParInWithAdr", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte ParInWithPortC(byte aDevNum, byte aPortC, byte[] aPData, int aLen);
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbParByteOut", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte ParByteOut(byte aDevNum, byte aPData);
        /// <summary>
        /// The single byte comes back through the ref parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbParByteIn", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte ParByteIn(byte aDevNum, ref byte aPData);
        /// <summary>
        /// aLen is a byte, so one call covers at most 255 bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbEEpWrite", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte EEpWrite(byte aDevNum, ushort aStartAdr, byte[] aData, byte aLen);
        [System.Runtime.InteropServices.DllImport("usb1.dll", EntryPoint="UsbEEpRead", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern byte EEpRead(byte aDevNum, ushort aStartAdr, byte[] aData, byte aLen);
    }
}
namespace De.Selmerex.SMC4D.Internal.Mill {
    /// <summary>
    /// Couples a GeneralCreator, which produces motion lines from a step list or file, with a
    /// ControlCreator that turns them into control lines; the third constructor leaves both null
    /// until SetStepList runs.
    /// </summary>
    public class Puffer
    {
        /// <summary>
        /// Passed to GeneralCreator.Next on every Charge round.
        /// </summary>
        private const int C_VectorSteps = 25;
        private De.Selmerex.SMC4D.Settings.SMCSettings mySettings;
        private De.Selmerex.SMC4D.Internal.Mill.Control.ControlCreator myControlCreator;
        private De.Selmerex.SMC4D.Internal.Mill.General.GeneralCreator myGeneralCreator;
        private De.Selmerex.SMC4D.Basics.GlobPosition myGlobPosition;
        private De.Selmerex.SMC4D.Internal.Mill.General.Backlash myBacklash;
        public Puffer(De.Selmerex.SMC4D.Settings.SMCSettings aSettings, System.Collections.ArrayList aStepList, De.Selmerex.SMC4D.Basics.GlobPosition aGlobPosition, De.Selmerex.SMC4D.Internal.Mill.General.Backlash aBacklash) {
            mySettings = aSettings;
            myGlobPosition = aGlobPosition;
            myBacklash = aBacklash;
            SetStepList(aStepList);
        }
        public Puffer(De.Selmerex.SMC4D.Settings.SMCSettings aSettings, string aStepFile, De.Selmerex.SMC4D.Basics.GlobPosition aGlobPosition, De.Selmerex.SMC4D.Internal.Mill.General.Backlash aBacklash) {
            mySettings = aSettings;
            myGlobPosition = aGlobPosition;
            myBacklash = aBacklash;
            SetStepList(aStepFile);
        }
        public Puffer(De.Selmerex.SMC4D.Settings.SMCSettings aSettings, De.Selmerex.SMC4D.Basics.GlobPosition aGlobPosition, De.Selmerex.SMC4D.Internal.Mill.General.Backlash aBacklash) {
            mySettings = aSettings;
            myGlobPosition = aGlobPosition;
            myBacklash = aBacklash;
        }
        /// <summary>
        /// With tangential mode on, the list first goes through TangentialCreator with the GetMMA
        /// value cast to float; new creators then replace any earlier ones.
        /// </summary>
        public void SetStepList(System.Collections.ArrayList aStepList) {
            if (mySettings.Tangential.On) {
                De.Selmerex.SMC4D.Internal.Mill.Tangential.TangentialCreator tangentialCreator = new De.Selmerex.SMC4D.Internal.Mill.Tangential.TangentialCreator(mySettings, aStepList, (float)myGlobPosition.GetMMA(mySettings));
                tangentialCreator.Create();
            }
            myGeneralCreator = new De.Selmerex.SMC4D.Internal.Mill.General.GeneralCreator(mySettings, aStepList, myBacklash);
            myControlCreator = new De.Selmerex.SMC4D.Internal.Mill.Control.ControlCreator(mySettings);
        }
        public void SetStepList(string aStepFile) {
            if (mySettings.Tangential.On) {
                De.Selmerex.SMC4D.Internal.Mill.Tangential.TangentialCreator tangentialCreator = new De.Selmerex.SMC4D.Internal.Mill.Tangential.TangentialCreator(mySettings, aStepFile, (float)myGlobPosition.GetMMA(mySettings));
                tangentialCreator.Create();
            }
            myGeneralCreator = new De.Selmerex.SMC4D.Internal.Mill.General.GeneralCreator(mySettings, aStepFile, myBacklash);
            myControlCreator = new De.Selmerex.SMC4D.Internal.Mill.Control.ControlCreator(mySettings);
        }
        public void Charge(int aControlBytes, bool aIgnoreStop) {
            // Charging continues while the count times 16 is below aControlBytes. For 100 bytes,
            // six lines (96) keep it filling and seven lines (112) stop it.
            while (myControlCreator.ControlList.Count * 16 < aControlBytes) {
                // A false return ends charging early.
                if (!myGeneralCreator.Next(C_VectorSteps, aIgnoreStop)) {
                    break;
                }
                myControlCreator.Next(myGeneralCreator, myGeneralCreator.InByte);
            }
        }
        /// <summary>
        /// Clears the general side, then the control side; both creators must already exist.
        /// </summary>
        public void Clear(De.Selmerex.SMC4D.Internal.Mill.Control.ControlLine aControlLine) {
            myGeneralCreator.Clear();
            myControlCreator.Clear(aControlLine);
        }
        /// <summary>
        /// The null checks let Dispose run on an instance built without a step list.
        /// </summary>
        public void Dispose() {
            if (myGeneralCreator != null) {
                myGeneralCreator.Dispose();
            }
            if (myControlCreator != null) {
                myControlCreator.Dispose();
            }
        }
        public De.Selmerex.SMC4D.Internal.Mill.General.GeneralCreator GeneralCreator { get { return myGeneralCreator; } }
        public De.Selmerex.SMC4D.Internal.Mill.Control.ControlCreator ControlCreator { get { return myControlCreator; } }
    }
}
