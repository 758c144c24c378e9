/*
 * Pins the SMC4D motion rules with worked examples: step and millimetre conversion, backlash, the
 * tangential knife's index, its corner lifts and turns, the wrap of its A position, the binary
 * step file, the manual direction byte and the speed grid. Several tests build a default
 * SMCSettings, switch on one feature and feed hand-picked numbers whose results are worked out in
 * the asserts. No state is shared; each test builds its own objects.
 */
using System;
using System.Collections;
using System.IO;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Internal.Mill;
using De.Selmerex.SMC4D.Internal.Mill.Control;
using De.Selmerex.SMC4D.Internal.Mill.General;
using De.Selmerex.SMC4D.Internal.Mill.Tangential;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Settings;
using Xunit;

namespace CncGraF.Tests.SMC4D
{
    public class MotionRulesTests
    {
        [Fact]
        public void StepCalcConvertsBetweenStepsAndMillimetres()
        {
            // With 400 and 2 the rate is 400 / 2 = 200 steps per millimetre, and the calls that
            // follow use the same pair.
            Assert.Equal(200, StepCalc.GetStepMM(400, 2));
            Assert.Equal(200 / Math.PI, StepCalc.GetRotateStepMM(200, 1), 9);
            Assert.Equal(2, StepCalc.GetSteps(400, 2, 0.0125));      // 2.5 steps: to the even one
            // This is the inverse of GetSteps: 3 steps at 200 steps per millimetre are 0.015 mm.
            Assert.Equal(0.015, StepCalc.GetMM(400, 2, 3), 9);
            Assert.Equal(0, StepCalc.GetStepMM(400, 0));              // no travel: no division by 0
            // A zero first argument also yields 0.
            Assert.Equal(0, StepCalc.GetAxisResolution(0, 2));
        }

        [Theory]
        [InlineData(true, 0.1, 20)]     // backlash in mm: 0.1 mm at 200 steps/mm
        [InlineData(false, 3, 3)]       // backlash in motor steps
        public void BacklashIsAddedOnTheFirstMoveAndOnEachReversal(bool aMM, double aBacklash, double aSteps)
        {
            // A fresh SMCSettings supplies the X resolution that turns the millimetre row's 0.1
            // into 20 steps.
            SMCSettings settings = new SMCSettings();
            settings.Backlash.On = true;
            settings.Backlash.MM = aMM;
            settings.Backlash.X = aBacklash;
            // Backlash is built after the switches are set, but the last assert shows it still
            // reads On from this same settings object later.
            Backlash backlash = new Backlash(settings);

            // The first move has no earlier direction, so it counts as a change and the backlash
            // is added on top of 1000.
            Assert.Equal(1000 + aSteps, backlash.GetDeltaX(1000), 9);
            // A second move in the same direction gets nothing extra.
            Assert.Equal(500, backlash.GetDeltaX(500), 9);
            // A zero move stays zero and adds no backlash.
            Assert.Equal(0, backlash.GetDeltaX(0), 9);
            // Turning from plus to minus subtracts the backlash, so the move grows in size: in the
            // millimetre row it is -300 - 20.
            Assert.Equal(-300 - aSteps, backlash.GetDeltaX(-300), 9);
            Assert.Equal(-300, backlash.GetDeltaX(-300), 9);
            // Switching off on the same settings object takes effect at once: 700 is a reversal
            // after the minus moves, yet no backlash is added.
            settings.Backlash.On = false;
            Assert.Equal(700, backlash.GetDeltaX(700), 9);
        }

        [Fact]
        public void TangentialIndexKeepsTheFirstPointOfACut()
        {
            // SetIndex sorts each step by its Down flag. Pen-up steps set LastPUIndex, and
            // pen-down steps may move LastPDIndex by the rules checked below.
            TangentialIndex index = new TangentialIndex();
            index.SetIndex(new Step(0, 0, 0, 0, false), 1);
            index.SetIndex(new Step(0, 0, 0, 0, true), 2);
            Assert.Equal(1, index.LastPUIndex);
            Assert.Equal(2, index.LastPDIndex);            // the cut starts right after the pen-up
            index.SetIndex(new Step(5, 0, 0, 0, true), 3);   // first change in the cut: skipped
            Assert.Equal(2, index.LastPDIndex);
            // The second change in the cut, from X 5 to 9, is the one that moves LastPDIndex, here
            // to 4.
            index.SetIndex(new Step(9, 0, 0, 0, true), 4);
            index.SetIndex(new Step(9, 0, 0, 0, true), 5);   // same point: not moved on
            Assert.Equal(4, index.LastPDIndex);
            // Lifting again records index 6 as LastPUIndex.
            index.SetIndex(new Step(9, 0, 0, 0, false), 6);
            Assert.Equal(6, index.LastPUIndex);
        }

        [Fact]
        public void TangentialKnifeIsLiftedAndTurnedAtASharpCorner()
        {
            // Only the tangential switch, single edge and a lift height UpZ of 5 are set;
            // everything else keeps its default.
            SMCSettings settings = new SMCSettings();
            settings.Tangential.On = true;
            settings.Tangential.DoubleEdged = false;
            settings.Tangential.UpZ = 5;
            ArrayList steps = new ArrayList();
            steps.Add(new Step(0, 0, 0, 0, false));
            steps.Add(new Step(0, 0, -1, 0, true));
            steps.Add(new Step(10, 0, -1, 0, true));      // along +X: angle 0 (2 pi)
            steps.Add(new Step(10, 10, -1, 0, true));     // turn by 90 degrees to +Y

            // Create works on the list it is given, because the asserts read the same ArrayList
            // afterwards.
            new TangentialCreator(settings, steps, 0f).Create();

            // The four input steps plus three inserted at the corner (10,0) give seven.
            Assert.Equal(7, steps.Count);
            // The first two steps come before any XY move and keep A at 0. The lift still carries
            // the old 2π, and π/2 applies from the turn at height onward.
            double[] a = { 0, 0, 2 * Math.PI, 2 * Math.PI, Math.PI / 2, Math.PI / 2, Math.PI / 2 };
            double[] z = { 0, -1, -1, 5, 5, -1, -1 };                   // up, turn, down again
            // Only A and Z are checked; the X and Y of the inserted steps are left open.
            for (int i = 0; i < 7; i++)
            {
                Assert.Equal(a[i], ((Step)steps[i]).A, 5);
                Assert.Equal(z[i], ((Step)steps[i]).Z);
            }
        }

        [Fact]
        public void KnifeTurnsTheShortWayAndItsPositionStaysWithinOneTurn()
        {
            SMCSettings settings = new SMCSettings();
            settings.Tangential.On = true;
            settings.Tangential.StepsTurn = 200;
            settings.Tangential.DoubleEdged = false;
            // 200 steps per turn of 2π radians is about 31.83 steps per radian.
            Assert.Equal(200 / (2 * Math.PI), settings.GetStepsMMA(), 9);   // A in radians
            // 150 of 200 steps forward reaches the same place as 50 back, so the shorter -50 is
            // returned.
            Assert.Equal(-50, new TangentialDelta(settings).GetDelta(150), 9);

            // The wrap by 200 asserted at the end shows A is counted in motor steps; it starts at
            // 190 of a 200-step turn.
            GlobPosition pos = new GlobPosition();
            pos.A = 190;
            ControlLine line = new ControlLine();
            line.CKR[0] = 16 + 96 + 128;                   // A leads, plus (A drive inverted: 128 = minus)
            // The 30 stored here is the amount A moves by in each assert below.
            line.CKR[11] = 30;
            PosDetector detector = new PosDetector(settings, pos);
            detector.Add(line);
            // The argument grows with the lines added: it is 1 after the first and 3 after all
            // three.
            detector.UpdateGlobPosition(1);
            Assert.Equal(190 - 30, pos.A);
            line.CKR[0] = 16 + 96;
            // The same ControlLine object is added twice and both adds count, so A gains 2 × 30 =
            // 60.
            detector.Add(line);
            detector.Add(line);
            detector.UpdateGlobPosition(3);
            Assert.Equal(160 + 60 - 200, pos.A);           // past one turn: back by a turn
        }

        [Fact]
        public void StepFileKeepsEveryStepAndEndsWithNull()
        {
            // GetTempFileName creates an empty file, which StepWriter then fills.
            string file = Path.GetTempFileName();
            Step step = new Step(1.5, -2, 3, 0.25, true);
            step.Speed = 12.5;
            step.Wait = 100;
            step.SetRelay3(true);
            step.MOT7 = 9;
            step.SetRelay16(true);
            step.InByte = 4;
            step.LineIndex = 7;
            StepWriter writer = new StepWriter(file);
            // A default Step goes first, so the filled step is the second record, at index 1.
            writer.Write(new Step());
            writer.Write(step);
            // The writer is closed before the reader opens the same file.
            writer.Close();

            StepReader reader = new StepReader(file);
            // The file holds two records of Step.Length bytes and nothing else: there is no
            // header, and a default Step takes as much room as a filled one.
            Assert.Equal(2 * Step.Length, reader.Info.Length);
            Step read = reader.ReadStep(1);
            // After ReadStep(1) the reader is at the end, so the next sequential Read finds
            // nothing.
            Assert.Null(reader.Read());
            // Index 2 is past the last record and gives null rather than an exception.
            Assert.Null(reader.ReadStep(2));
            Assert.NotNull(reader.ReadStep(0));
            Assert.Single(reader.Read(5));                 // reading goes on after ReadStep
            reader.Close();
            File.Delete(file);

            // Wait and LineIndex box as int and InByte as byte, so the expected values use the
            // same types; otherwise the boxed values would not compare equal.
            Assert.Equal(new object[] { 1.5, -2.0, 3.0, 0.25, 12.5, 100, true, (byte)4, 7 },
                new object[] { read.X, read.Y, read.Z, read.A, read.Speed, read.Wait, read.Down, read.InByte, read.LineIndex });
            Assert.True(read.IsRelay3On() && !read.IsRelay4On() && read.IsRelayOn(0x40));
            // The relay and MOT7 setters are checked only through these read-back output bytes.
            Assert.Equal(new byte[] { 8, 0, 0x49 }, read.OutBytes);
        }

        [Fact]
        public void DirectionByteOfAManualMove()
        {
            // Two objects are built to show that an inverted plus move and a plain minus move give
            // the same byte.
            DirectionByte plusInverted = new DirectionByte(), minus = new DirectionByte();
            plusInverted.SetXDirection(true, true);
            minus.SetXDirection(false, false);
            Assert.Equal(minus.Direction, plusInverted.Direction);   // 17: X moving minus
            // Setting Y replaces the X bits rather than adding to them: the result 42 = 32 + 8 + 2
            // contains neither the 16 nor the 1 from the earlier 17.
            minus.SetYDirection(true, false);
            minus.SetSingleStep();
            Assert.Equal(32 + 8 + 2, minus.Direction);             // Y leads, plus, one step
            Assert.True(minus.IsSingleStep());
            // SetMultipleStep clears the single-step flag again.
            minus.SetMultipleStep();
            Assert.False(minus.IsSingleStep());
        }

        [Fact]
        public void SpeedAreaPutsASpeedOnTheControllersSpeedGrid()
        {
            SpeedArea area = new SpeedArea(new SMCSettings());   // clock divider 8: 22 steps/s per unit
            // VMin is one grid unit: 22 steps per second over 200 steps per millimetre gives 0.11.
            double vMin = area.GetVMin(200);
            Assert.Equal(0.11, vMin, 9);
            // The grid tops out at 254 units.
            Assert.Equal(254 * 0.11, area.GetVMax(200), 9);
            // 10 / 0.11 is about 90.9, which rounds to 91 units, or 10.01.
            Assert.Equal(10.01, area.GetRound(vMin, 20, 10), 9);     // 91 units
            // A request below one unit is raised to VMin.
            Assert.Equal(vMin, area.GetRound(vMin, 20, 0.01));
            // A request above the second argument, 20, is capped at it.
            Assert.Equal(20, area.GetRound(vMin, 20, 25));
        }
    }
}
